namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier représentent les credentials pour transmettre
    /// les réponses à communiquer sur le portal DSN
    /// </summary>
    public sealed class EdiAuthorizationCredential
    {
        /// <summary>
        /// Identifiant unique des cabinets comptables
        /// </summary>
        public string CodeOctave { get; set; }

        /// <summary>
        /// Type de flux
        /// </summary>
        public TypeFlux TypeFlux { get; set; }

        /// <summary>
        /// Token SSO encapsulant les informations d'authentification
        /// </summary>
        public string TokenSSO { get; set; }
    }
}
