/*
 * Signs in through an OAuth2Class channel. ControlAccesToken configures a new channel from
 * configuration, with defaults taken from EdiHelper, and gives it a PKCE verifier and challenge.
 * It tries a silent Login first, then, if interactive sign-in is allowed, runs LoginStart, polls
 * LoginWait and finishes with LoginEnd. CancelPendingRequest, called while the poll is running,
 * stops it. The last channel is kept, so ClearToken and Navigate act on it.
 */
using IdentityModel;
using Sage.EdiPostFront;
using Sage.EdiPostFront.ComModels;
using AlteTra.HelperSystem.Model;
using SageOnlineChannelLib;
using Sage.Common.Tools.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Diagnostics;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.WebBrowser.SSO
{
    public class AzureSSOConnectService : ISSOConnectService
    {
        /// <summary>
        /// Replaced on every ControlAccesToken call and null before the first one; Navigate does
        /// nothing while it is null.
        /// </summary>
        private OAuth2Class channel;
        /// <summary>
        /// Read by the polling loop in ControlAccesToken and set by CancelPendingRequest.
        /// </summary>
        private bool cancelPendingRequest;

        public AzureSSOConnectService()
        {
        }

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
            // Resetting here means a cancellation requested before this call has no effect on it.
            cancelPendingRequest = false;
            this.channel = new OAuth2Class();
            this.OpenRegistration = false;

            this.channel.resourceName = SctConfiguration.GetStringValue("Channel.ResourceName", "sageonline.cloudid.ds");

            // Configuration can override the staging flag; by default it follows EdiHelper.IsTest.
            this.channel.staging = SctConfiguration.GetBooleanValue("Channel.Staging", EdiHelper.IsTest);

            this.channel.clientId = SctConfiguration.GetStringValue("Channel.ClientID", EdiHelper.OAuthCle);
            this.channel.redirectURI = SctConfiguration.GetStringValue("Channel.RedirectURI", HelperSystemConfig.SSORedirectURI);

            // The audience is not configurable; it depends only on IsTest.
            if (EdiHelper.IsTest)
            {
                this.channel.audience = "f869abc/EdiApi"; //azure
            }
            else
            {
                this.channel.audience = "frSageEdiDS/Edi"; //azure
            }

            this.channel.AddScope("openid profile email");

            // A random 32-byte value serves as the verifier. The challenge is the base64url form
            // of the SHA-256 hash of its UTF-8 bytes, which is the S256 PKCE method.
            var byteVerifier = IdentityModel.CryptoRandom.CreateUniqueId(32);
            string code_verifier = byteVerifier;
            channel.verifierCode = code_verifier;

            string code_challenge;
            using (var sha256 = SHA256.Create())
            {
                var bytesChallenge = sha256.ComputeHash(Encoding.UTF8.GetBytes(code_verifier));
                code_challenge = Base64Url.Encode(bytesChallenge);
            }
            channel.challengeCode = code_challenge;
            UbiLog.Debug("ControlAccesToken - staging = " + channel.staging.ToString());
            UbiLog.Debug("ControlAccesToken - redirectURI = " + channel.redirectURI);
            // If Login leaves the channel signed out and interactive login is allowed, the
            // start/wait/end sequence runs.
            this.channel.Login();            

            if (!channel.isLogged && !suppressInteractive)
            {
                channel.LoginStart();

                // Checks every 50 ms and blocks the calling thread until LoginWait reports
                // completion or a cancellation arrives.
                while (!channel.LoginWait() && !cancelPendingRequest)
                {
                    System.Threading.Thread.Sleep(50);
                }
                if (cancelPendingRequest)
                {
                    UbiLog.Debug("ControlAccesToken - cancelPendingRequest");
                    // A cancelled attempt skips LoginEnd and returns a result with a null token,
                    // so Success is false.
                    return new AzureSSOAuthorisationResult();
                }

                this.channel.LoginEnd();
            }
            // Success in the result is true only when the channel's token is non-empty.
            if (this.channel.isLogged)
            {
                AzureSSOAuthorisationResult result = new AzureSSOAuthorisationResult(this.channel);

                UbiLog.Debug("ControlAccesToken - channel.isLogged - token (length) = " + channel.token.Length.ToString());

                return result;
            }
            return new AzureSSOAuthorisationResult();
        }

        /// <summary>
        /// Creates a manager for the current environment, gives it the token and asks it for the
        /// online connection address; the result is null when the factory returns no manager.
        /// </summary>
        private string GetUrlSuivi(string codeClient, SageIdAuthorisationResult authResult)
        {
            string url = null;

            EdiPostFrontManager manager = EdiPostFrontManagerFactory.CreateCloudIdEdiPostFrontManager(
                EdiHelper.IsTest ? enEnvironement.Testing : enEnvironement.Production, EdiHelper.OAuthCle, codeClient);

            if (manager != null)
            {
                manager.OnLine = true;
                manager.OAuthHelper.AccessToken = authResult.AccessToken;
                url = manager.OAuthHelper.ApiCall.GetUrlConnectToEdiOnline();
            }
            return url;
        }

        /// <summary>
        /// Supprime le token en cache afin de forcer une re-authentification la prochaine fois.
        /// </summary>
        public void ClearToken()
        {
            // Logs out the last channel when there is one; otherwise a new channel is created just
            // to call LogoutClean.
            if (channel != null)
            {
                channel.LogoutClean();
                return;
            }

            var tmpchannel = new OAuth2Class();
            tmpchannel.LogoutClean();
        }

        /// <summary>
        /// Annuler la prochaine requête (par exemple si le formulaire modal est détruit.)
        /// </summary>
        public void CancelPendingRequest()
        {
            cancelPendingRequest = true;
        }

        /// <summary>
        /// Définit l'adresse de navigation du control de navigation.
        /// </summary>
        /// <param name="url"></param>
        public void Navigate(string url)
        {
            // Uses NavigateAuth or Navigate based on the same setting that makes CreateUrl leave
            // the token out of the address.
            if (channel != null)
            {
                if (EdiHelper.UseAuthorizationHeader)
                {
                    channel.NavigateAuth(url);
                }
                else
                {
                    channel.Navigate(url);
                }
            }
        }
    }
}
