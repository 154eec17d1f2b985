namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier représentant les informations d'un logiciel édi
    /// </summary>
    public sealed class Logiciel
    {
        /// <summary>
        /// Code application
        /// </summary>
        public string CodeApplication { get; set; }

        /// <summary>
        /// Nom de l'application comptable
        /// </summary>
        public string NomApplication { get; set; }

        /// <summary>
        /// Version de l'application comptable
        /// </summary>
        public string VersionApplication { get; set; }

        /// <summary>
        /// Numéro de série de l'application comptable
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// Code OpCo de l'application comptable
        /// </summary>
        public OpCoCode OpCoCode { get; set; }
    }
}
