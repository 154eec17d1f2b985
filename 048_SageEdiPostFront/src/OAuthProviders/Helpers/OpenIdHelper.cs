using System;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http;
using IdentityModel.Client;

namespace Sage.EdiPostFront.OAuthProviders.Helpers
{
    public static class OpenIdHelper
    {
        /// <summary>
        /// Asks the userinfo endpoint of the token's issuer for the user's claims.
        /// </summary>
        public static UserInfoResponse GetOAuthUserInfosResponse(string accessToken)
        {
            var issuer = new JwtSecurityToken(accessToken).Issuer;
            using (var client = new HttpClient())
            {
                return client.GetUserInfoAsync(new UserInfoRequest { Address = issuer.TrimEnd('/') + "/userinfo", Token = accessToken }).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Expiry (UTC) of a JWT access token, or null if it doesn't read as one.
        /// </summary>
        public static DateTime? GetValidToFromAccessToken(string accessToken)
        {
            try
            {
                return new JwtSecurityToken(accessToken).ValidTo;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
