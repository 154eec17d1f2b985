namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier encapsulant les informations d'un compte utilisateur Sage.
    /// </summary>
    public sealed class JdcConnexionInfo
    {
        /// <summary>
        /// Connexion de type compte global pour un utilisateur de type Sage Partner
        /// </summary>
        public string LoginJdc { get; set; }

        /// <summary>
        /// Mot de passe JdC
        /// </summary>
        public string PwdJdc { get; set; }

        /// <summary>
        /// Defini si l'utilisateur est connecté à son compte Sage grace à un compte global Sage Partner
        /// Default = false
        /// </summary>
        public bool CompteGlobal { get; set; }

        /// <summary>
        /// Defini si l'utilisateur choisit à la connexion que le flux sera envoyé depuis son compte Sage.
        /// </summary>
        public bool ToSendByJdc { get; set; }
    }
}
