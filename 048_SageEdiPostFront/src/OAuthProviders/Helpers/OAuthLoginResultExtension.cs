/*
 * Formats an OIDC LoginResult as text: first the raw id, access and refresh tokens, then one
 * "type: value" line per claim of the signed-in user. A null token prints as an empty value after
 * its label.
 */
using System.Security.Claims;
using System.Text;
using IdentityModel.OidcClient;

namespace Sage.EdiPostFront.OAuthProviders.Helpers
{
    public static class OAuthLoginResultExtension
    {
        public static string GetLoginResultDetails(this LoginResult result)
        {
            var output = new StringBuilder();

            output.AppendLine("Tokens");
            output.AppendLine("------");
            output.AppendLine("id_token: " + result.IdentityToken);
            output.AppendLine("access_token: " + result.AccessToken);
            output.AppendLine("refresh_token: " + result.RefreshToken);
            output.AppendLine();

            output.AppendLine("Claims");
            output.AppendLine("------");
            foreach (Claim claim in result.User.Claims)
            {
                output.AppendLine(claim.Type + ": " + claim.Value);
            }

            return output.ToString();
        }
    }
}
