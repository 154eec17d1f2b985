/*
 * Extension helpers for the CloudID client: one maps an identity environment to its login host,
 * and the other renders an authorisation result's tokens as readable text.
 */
using System.Text;
using System.Collections.Generic;
using Sage.CloudID.OAuthClient;
using Sage.EdiPostFront.OAuthProviders.Contracts;

namespace Sage.EdiPostFront.OAuthProviders.Helpers
{
    public static class OAuthCloudIDSageExtension
    {
        /// <summary>
        /// Covers three environments; for any other value, the indexer in GetCloudIdDomain throws
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<IdentityEnvironment, string> CloudIdEnvironmentDomain = new Dictionary<IdentityEnvironment, string>()
        {
            { IdentityEnvironment.Preview, "login-preview.identity-provider.example"},
            { IdentityEnvironment.Shadow,  "login-shadow.identity-provider.example" },
            { IdentityEnvironment.Prod,    "login.identity-provider.example" }
        };

        public static string GetCloudIdDomain(this IdentityEnvironment environment)
        {
            return CloudIdEnvironmentDomain[environment];
        }


        public static string GetRawOutputText(this AuthorisationResult result)
        {
            var output = new StringBuilder();

            output.AppendLine("Tokens");
            output.AppendLine("------");
            if (result.IDToken != null)
            {
                // The ID token is optional, and its line is skipped when it is absent.
                output.AppendLine("ID Token: " + result.IDToken.RawToken);
            }
            // The access token is held as a SecureString and is converted to plain text here.
            output.AppendLine("Access Token: " + result.AccessToken.RawToken.FromSecureString());
            output.AppendLine(string.Format("Access Token Expiry: {0}", result.AccessToken.Expiry));
            output.AppendLine();

            return output.ToString();
        }

    }
}
