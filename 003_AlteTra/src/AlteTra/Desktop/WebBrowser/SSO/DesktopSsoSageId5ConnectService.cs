using Sage.EdiPostFront;
using Sage.EdiPostFront.ComModels;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.WebBrowser.SSO
{
    /// <summary>
    /// Chosen when not online; sign-in goes through the EdiPostFront manager.
    /// </summary>
    internal class DesktopSsoSageId5ConnectService : ISSOConnectService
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
            EdiPostFrontManager manager = EdiPostFrontManagerFactory.CreateCloudIdEdiPostFrontManager(
                EdiHelper.IsTest ? enEnvironement.Testing : enEnvironement.Production, EdiHelper.OAuthCle, codeOctave);

            // Interactive sign-in is allowed unless suppressInteractive is true.
            manager.OAuthHelper.Connect(!suppressInteractive);

            var code = manager.OAuthHelper?.UserInfo?.CodeOctave;
            // A non-empty code from the signed-in user that differs from the one passed is saved
            // as the "CodeClient" user setting.
            if (!string.IsNullOrEmpty(code) && codeOctave != code)
            {
                UbiApplicationData.SetUserStringSetting("CodeClient", code);
            }

            UbiLog.Debug($"ControlAccesToken manager.LastExcetption : {manager.LastException}");
            UbiLog.Debug($"ControlAccesToken manager.LastErrorMessage : {manager.LastErrorMessage}");
            // Errors are only logged; Success follows from whether a token came back.
            return new SageIdAuthorisationResult(manager.OAuthHelper.AccessToken);
        }

        /// <summary>
        /// Supprime le token en cache afin de forcer une re-authentification la prochaine fois.
        /// </summary>
        public void ClearToken()
        {
            // Disconnects through a new manager built with no client code.
            EdiPostFrontManagerFactory.CreateCloudIdEdiPostFrontManager(
                EdiHelper.IsTest ? enEnvironement.Testing : enEnvironement.Production, EdiHelper.OAuthCle, null).OAuthHelper.Disconnect();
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
