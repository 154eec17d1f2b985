using Sage.EdiPostFront.OAuthProviders.Contracts;

namespace Sage.EdiPostFront.Configs.Model
{
    /// <summary>
    /// Addresses of the EDI services and the sign-in settings of one environment; see EnvironmentConfigsFactory.
    /// </summary>
    public class EnvironmentConfigs
    {
        public IdentityConfigs Identity { get; set; } = new IdentityConfigs();

        /// <summary>EDI posting API (authorisations, declarations).</summary>
        public string UrlEdiFront { get; set; }
        /// <summary>EDI portal (account registration, OAuthClient API).</summary>
        public string UrlEdiPortal { get; set; }
        /// <summary>EDI Online portal (follow-up of sendings).</summary>
        public string UrlEdiOnlinePortal { get; set; }
        public string UrlPas { get; set; }
        public string UrlFpoc { get; set; }
        public string EdiAudience { get; set; }

        /// <summary>
        /// Audience of the access tokens asked for the EDI services.
        /// </summary>
        public string GetEdiAudience()
        {
            return EdiAudience;
        }
    }

    public class IdentityConfigs
    {
        public IdentityMode Mode { get; set; } = IdentityMode.User;
        public IdentityEnvironment Environment { get; set; } = IdentityEnvironment.Shadow;
        public IdentityImplementation Implementation { get; set; } = IdentityImplementation.OAUthSage;
    }
}
