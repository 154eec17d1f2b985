// Stands in for the Sage ID sign-in library's authorization result: the tokens are JWTs whose
// payload gives the subject ("sub"), the expiry ("exp"), "email" and "name".
using System;
using System.Text;
using CalneLia.Core.CloudId;
using CalneLia.Core.Log;
using Newtonsoft.Json.Linq;

namespace Sage.Authorisation.SageId.CloudId
{
    internal class AuthorizationResult : IAuthorizationResult, ICloudIdentity
    {
        public IToken AccessToken { get; private set; }
        public IToken IdToken { get; private set; }
        public ICloudIdentity Identity => this;
        public string CloudId { get; private set; }
        public Guid SageId { get; private set; }
        public string Email { get; private set; }
        public string Name { get; private set; }

        internal static AuthorizationResult FromTokens(string accessToken, string idToken)
        {
            JObject access = ReadPayload(accessToken);
            JObject id = idToken == null ? access : ReadPayload(idToken);
            Guid.TryParse((string)access["sub"], out Guid sageId);
            return new AuthorizationResult
            {
                AccessToken = new Token(accessToken, (long)access["exp"]),
                IdToken = idToken == null ? null : new Token(idToken, (long)id["exp"]),
                CloudId = (string)access["sub"],
                SageId = sageId,
                Email = (string)id["email"],
                Name = (string)id["name"]
            };
        }

        /// <summary>The JSON of a JWT's second part, base64url encoded.</summary>
        internal static JObject ReadPayload(string jwt)
        {
            string payload = jwt.Split('.')[1].Replace('-', '+').Replace('_', '/');
            payload += new string('=', (4 - payload.Length % 4) % 4);
            return JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)));
        }
    }

    internal class Token : IToken, IExpiry
    {
        public Token(string rawToken, long expiryUnixSeconds)
        {
            RawToken = rawToken;
            ExpiryUTC = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(expiryUnixSeconds);
        }

        public string RawToken { get; }
        public IExpiry Expiry => this;
        public DateTime ExpiryUTC { get; }
        public TimeSpan ExpiresIn => ExpiryUTC - DateTime.UtcNow;
        public bool HasExpired => ExpiresIn <= TimeSpan.Zero;
    }

    internal class UserInfoResult : IUserInfoResult
    {
        public UserInfoResult(string email)
        {
            Email = email;
        }

        public string Email { get; }
    }

    public static class AuthorizationResultExtensions
    {
        /// <summary>The subject ("sub") of the access token.</summary>
        public static string GetSubject(this IAuthorizationResult authorization)
        {
            return (string)AuthorizationResult.ReadPayload(authorization.AccessToken.RawToken)["sub"];
        }

        /// <summary>True when there is no authorization or its access token has expired.</summary>
        public static bool IsExpired(this IAuthorizationResult authorization, ILogger logger)
        {
            bool expired = authorization?.AccessToken?.Expiry == null || authorization.AccessToken.Expiry.HasExpired;
            logger?.Debug($"Authorization expired: {expired}");
            return expired;
        }
    }
}
