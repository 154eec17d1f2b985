namespace AlteTra.Desktop.WebBrowser.SSO
{
    /// <summary>
    /// Serveur d'autentification
    /// </summary>
    public class SageIdAuthorisationResult
    {
        /// <summary>
        /// Succès de l'authentification
        /// </summary>
        public bool Success { get; protected set; }

        /// <summary>
        /// Token d'authentification
        /// </summary>
        public string AccessToken { get; protected set; }

        /// <summary>
        /// Success is true only for a non-null, non-empty token. Only subclasses can change either
        /// value afterwards.
        /// </summary>
        public SageIdAuthorisationResult(string accessToken)
        {
            Success = !string.IsNullOrEmpty(accessToken);
            AccessToken = accessToken;
        }
    }
}
