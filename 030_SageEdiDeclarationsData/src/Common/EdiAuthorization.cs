namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier représentent les informations pour transmettre
    /// les réponses à communiquer sur les portails
    /// </summary>
    public class EdiAuthorization  
    {
        /// <summary>
        /// Location of the declaration the response refers to.
        /// </summary>
        public string DeclarationPath { get; set; }
    }
}
