namespace AlteTra.Desktop.WebBrowser.SSO
{
    /// <summary>
    /// Plain data holder with no rule linking its members. For example, Success can be true without
    /// a token. When UserInteractionRequired is set, UserInteractionUri is the address to open.
    /// </summary>
    public class StartAuthorisationResult
    {
        /// <summary>
        /// Succès de l'authentification
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Message d'erreur si l'authentification échoue
        /// </summary>
        public string FailureMessage { get; set; }

        /// <summary>
        /// Ouverture du navigateur pour authentification, on renvois vers le navigateur :
        /// <see cref="UserInteractionUri"/>
        /// </summary>
        public bool UserInteractionRequired { get; set; }

        /// <summary>
        /// Url a ouvrir dans le navigateur pour affecter les URL
        /// </summary>
        public string UserInteractionUri { get; set; }

        /// <summary>
        /// Token 
        /// </summary>
        public string AccessToken { get; set; }
    }
}
