/*
 * Formats a TokenResponse's id, access and refresh tokens as text, in the same layout as the
 * login-result helper but without claims; a null token prints as an empty value.
 */
using System.Text;
using IdentityModel.Client;

namespace Sage.EdiPostFront.OAuthProviders.Helpers
{
    public static class OAuthTokenResponseExtension
    {
        public static string GetTokenResponseDetails(this TokenResponse result)
        {
            var output = new StringBuilder();

            output.AppendLine("Tokens");
            output.AppendLine("------");
            output.AppendLine("id_token: " + result.IdentityToken);
            output.AppendLine("access_token: " + result.AccessToken);
            output.AppendLine("refresh_token: " + result.RefreshToken);
            output.AppendLine();

            return output.ToString();
        }
    }
}
