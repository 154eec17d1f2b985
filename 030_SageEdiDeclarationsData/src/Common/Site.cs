namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier identifiant un site d'une entreprise
    /// </summary>
    public sealed class Site
    {
        /// <summary>
        /// Identifiant unique du site
        /// </summary>
        public string Identifiant { get; set; }
    }
}
