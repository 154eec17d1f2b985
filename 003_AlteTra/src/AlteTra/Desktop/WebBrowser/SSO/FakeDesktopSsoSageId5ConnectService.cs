using Sage.EdiPostFront;

namespace AlteTra.Desktop.WebBrowser.SSO
{
    /// <summary>
    /// Every member does nothing, and SSOConnectHelper never selects this class.
    /// </summary>
    internal class FakeDesktopSsoSageId5ConnectService : ISSOConnectService
    {
        /// <summary>
        /// Url de suivi des envois
        /// </summary>
        public string UrlSuivi { get; set; }

        /// <summary>
        /// Ouvre l'enregistrement direct
        /// </summary>
        public bool OpenRegistration { get; set; }

        /// <summary>
        /// Tente de se connecter sur le service SageId, initialise le paramètrage et mets en chache le token
        /// </summary>
        public SageIdAuthorisationResult ControlAccesToken(bool suppressInteractive, string codeOctave)
        {
            // Returns null, not a result object, so a caller reading Success would need a null
            // check.
            return null;
        }

        /// <summary>
        /// Supprime le token en cache afin de forcer une re-authentification la prochaine fois.
        /// </summary>
        public void ClearToken()
        {
        }

        /// <summary>
        /// Annuler la prochaine requête (par exemple si le formulaire modal est détruit.)
        /// </summary>
        public void CancelPendingRequest()
        {
            //can't cancel pending OAuth2 request for now
        }

        /// <summary>
        /// Définit l'adresse de navigation du control de navigation.
        /// </summary>
        /// <param name="url"></param>
        public void Navigate(string url)
        {
        }
    }
}
