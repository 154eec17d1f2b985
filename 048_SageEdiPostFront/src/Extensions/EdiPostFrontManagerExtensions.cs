/*
 * Builds the identity provider that signs an EdiPostFrontManager in, choosing it by the identity
 * mode and implementation of the manager's environment and routing it through the manager's proxy.
 * The short overload asks for no user interaction and discards the login-details getter.
 */
using System;
using System.Collections.Generic;
using Sage.EdiPostFront.OAuthProviders;
using Sage.EdiPostFront.OAuthProviders.Contracts;

namespace Sage.EdiPostFront.Extensions
{
    public static class EdiPostFrontManagerExtensions
    {
        public static IIdentityServiceProxy CreateIdentityServiceProvider(this EdiPostFrontManager manager, string clientId, string clientSecret, string scope, Dictionary<string, string> extraParameters)
        {
            // The discard drops the details getter; false means the Sage path never prompts the
            // user.
            return manager.CreateIdentityServiceProvider(clientId, clientSecret, scope, extraParameters, false, null, out _);
        }

        /// <summary>
        /// Machine-to-machine mode and the standard implementation sign in through IdentityCloudIdOauthProvider;
        /// a user of the Sage implementation through IdentityCloudIdSageProvider, silently (stored or refreshed
        /// tokens only) unless userInteract. getIframeUrl is not used by these providers.
        /// </summary>
        public static IIdentityServiceProxy CreateIdentityServiceProvider(this EdiPostFrontManager manager, string clientId, string clientSecret, string scope, Dictionary<string, string> extraParameters, bool userInteract, Func<string, string> getIframeUrl, out Func<string> getLoginResultDetails)
        {
            var identity = manager.Environment.Identity;
            // Platform mode takes precedence: it selects the OAuth provider even when the
            // implementation is OAUthSage.
            if (identity.Mode.IsPlatform() || identity.Implementation == IdentityImplementation.OAUthStd)
            {
                // clientSecret and the whole extraParameters go only to this provider.
                var provider = new IdentityCloudIdOauthProvider(identity.Environment, clientId, clientSecret, scope, identity.Mode.IsPlatform(), extraParameters).SetProxy(manager.Proxy);
                getLoginResultDetails = provider.GetLoginResultDetails;
                return provider;
            }

            // audience stays null when the key is absent; a null extraParameters throws here,
            // while the OAuth path passes it on untouched.
            extraParameters.TryGetValue("audience", out var audience);
            var options = new IdentityCloudIdSageProvider.SageCloudIdOptions { SuppressUserInteraction = !userInteract };
            var sageProvider = new IdentityCloudIdSageProvider(identity.Environment, clientId, audience, scope, options, null).SetProxy(manager.Proxy);
            getLoginResultDetails = sageProvider.GetLoginResultDetails;
            return sageProvider;
        }
    }
}
