using AlteTra.HelperSystem.Model;

namespace AlteTra.Desktop.WebBrowser.SSO
{
    /// <summary>
    /// Static entry point for sign-in. The implementation is chosen once, from IsDsOnline, in the
    /// static constructor, so later configuration changes are not seen.
    /// </summary>
    public static class SSOConnectHelper
    {
        private static readonly ISSOConnectService _instance;

        /// <summary>
        /// Ouvre l'enregistrement direct
        /// </summary>
        public static bool OpenRegistration
        {
            get { return _instance.OpenRegistration; }
            // Forwarded to the service. The online service resets it to false on each
            // ControlAccesToken call.
            set { _instance.OpenRegistration = value; }
        }

        static SSOConnectHelper()
        {
            if (HelperSystemConfig.IsDsOnline)
            {
                _instance = new AzureSSOConnectService();
            }
            else
            {
                _instance = new DesktopSsoSageId5ConnectService();
            }
        }

        public static SageIdAuthorisationResult ControlAccesToken(bool suppressInteractive, string codeOctave)
        {
            return _instance.ControlAccesToken(suppressInteractive, codeOctave);
        }

        /// <summary>
        /// Url de suivi des envois
        /// </summary>
        public static string GetUrlSuivi()
        {
            // Returns whatever was assigned to the service's UrlSuivi; neither service here
            // assigns it.
            return _instance.UrlSuivi;
        }

        /// <summary>
        /// Supprime le token en cache afin de forcer une re-authentification la prochaine fois.
        /// </summary>
        public static void ClearToken()
        {
            _instance.ClearToken();
        }

        /// <summary>
        /// Annuler la prochaine requête (par exemple si le formulaire modal est détruit.)
        /// </summary>
        internal static void CancelPendingRequest()
        {
            _instance.CancelPendingRequest();
        }

        /// <summary>
        /// Définit l'adresse de navigation du control de navigation.
        /// </summary>
        /// <param name="url"></param>
        internal static void Navigate(string url)
        {
            _instance.Navigate(url);
        }
    }
}
