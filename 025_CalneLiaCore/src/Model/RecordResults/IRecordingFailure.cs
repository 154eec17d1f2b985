namespace CalneLia.Core.Model.RecordResults
{
    /// <summary>
    /// A single validation error, identified by the field name it relates to.
    /// </summary>
    public interface IRecordingFailure
    {
        /// <summary>
        /// Message complet lié à la validation des Ids
        /// </summary>
        string ErrorMessage { get; set; }

        /// <summary>
        /// Nom du champ spécifique à l'erreur
        /// </summary>
        string ErrorCode { get; set; }
    }
}
