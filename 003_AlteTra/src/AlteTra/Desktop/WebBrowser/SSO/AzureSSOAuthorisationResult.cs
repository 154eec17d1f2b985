using SageOnlineChannelLib;

namespace AlteTra.Desktop.WebBrowser.SSO
{
    /// <summary>
    /// Resultat de l'authorisation avec le serveur Azure
    /// </summary>
    public class AzureSSOAuthorisationResult : SageIdAuthorisationResult
    {
        /// <summary>
        /// Carries no token, so Success is false.
        /// </summary>
        public AzureSSOAuthorisationResult() : base(null)
        {
        }

        /// <summary>
        /// Requires a non-null channel, because its token is read.
        /// </summary>
        public AzureSSOAuthorisationResult(OAuth2Class channel) : base(channel.token)
        {
        }
    }
}
