namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe de résultats de l'envoi de la DSN
    /// </summary>
    public class EdiPostResult 
    {
        /// <summary>
        /// Id de l'envoi de la DSN
        /// </summary>
        public string IdEnvoi { get; set; }
    }
}
