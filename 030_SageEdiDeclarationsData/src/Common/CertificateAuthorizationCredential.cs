namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier définissant les informations d'authentification par certificat
    /// </summary>
    public sealed class CertificateAuthorizationCredential
    {
        /// <summary>
        /// Type de flux
        /// </summary>
        public TypeFlux TypeFlux { get; set; }

        /// <summary>
        /// Token du certificat
        /// </summary>
        public string TokenCertificate { get; set; }
    }
}
