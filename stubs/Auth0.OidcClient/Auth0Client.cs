// Stand-in for the Auth0 OIDC client (Auth0.OidcClient.Core / .WPF): the Auth0 sign-in service can't be had here.
// It plays the service in-process: it signs in one fixed test user, and only after a test has asked it to
// (SignInTestUser); otherwise every sign-in ends as cancelled by the user. Tokens it issues are unsigned JWTs
// with an expiry; refresh tokens it issued are honoured until the user signs out.
namespace Auth0.OidcClient
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Claims;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using IdentityModel.OidcClient;
    using IdentityModel.OidcClient.Browser;
    using IdentityModel.OidcClient.Results;

    public class Auth0ClientOptions
    {
        public string Domain { get; set; }
        public string ClientId { get; set; }
        public string Scope { get; set; } = "openid profile email";
        /// <summary>
        /// Never read by this stub, while Auth0's client shows the hosted sign-in and sign-out
        /// pages in this browser.
        /// </summary>
        public IBrowser Browser { get; set; }
    }

    public interface IAuth0Client
    {
        Task<LoginResult> LoginAsync(object extraParameters = null, CancellationToken cancellationToken = default);
        Task<BrowserResultType> LogoutAsync(bool federated = false, object extraParameters = null, CancellationToken cancellationToken = default);
        Task<UserInfoResult> GetUserInfoAsync(string accessToken);
        Task<RefreshTokenResult> RefreshTokenAsync(string refreshToken, object extraParameters = null, CancellationToken cancellationToken = default);
    }

    public class Auth0Client : IAuth0Client
    {
        public const string TestUserId = "auth0|test-user";
        public const string TestUserEmail = "test.user@example.invalid";
        public const string TestUserName = "Test User";

        static TimeSpan? _testUserTokenLifetime;
        static readonly ConcurrentDictionary<string, string> _refreshTokens = new ConcurrentDictionary<string, string>();
        static readonly ConcurrentDictionary<string, bool> _accessTokens = new ConcurrentDictionary<string, bool>();

        readonly Auth0ClientOptions _options;

        public Auth0Client(Auth0ClientOptions options)
        {
            _options = options ?? throw new ArgumentNullException(nameof(options));
        }

        /// <summary>Lets the fixed test user sign in; access tokens then live for the given time (negative: already expired).</summary>
        public static void SignInTestUser(TimeSpan accessTokenLifetime)
        {
            _testUserTokenLifetime = accessTokenLifetime;
        }

        /// <summary>No user can sign in any more, and the tokens issued so far are revoked.</summary>
        public static void SignOutTestUser()
        {
            _testUserTokenLifetime = null;
            _refreshTokens.Clear();
            _accessTokens.Clear();
        }

        /// <summary>
        /// Opens no browser and calls no Auth0 endpoint, unlike Auth0's client. extraParameters is
        /// read only for audience. Before SignInTestUser, the result is a UserCancel error.
        /// </summary>
        public Task<LoginResult> LoginAsync(object extraParameters = null, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            if (_testUserTokenLifetime == null)
            {
                return Task.FromResult(new LoginResult(BrowserResultType.UserCancel.ToString(), "No user signed in."));
            }
            var audience = Parameter(extraParameters, "audience");
            var refreshToken = Guid.NewGuid().ToString("N");
            _refreshTokens[refreshToken] = audience;
            var accessToken = IssueAccessToken(audience, out var expiration);
            var result = new LoginResult();
            Set(result, nameof(LoginResult.AccessToken), accessToken);
            Set(result, nameof(LoginResult.AccessTokenExpiration), expiration);
            Set(result, nameof(LoginResult.RefreshToken), refreshToken);
            Set(result, nameof(LoginResult.IdentityToken), Jwt(new Dictionary<string, object> { { "iss", Issuer }, { "sub", TestUserId }, { "aud", _options.ClientId }, { "email", TestUserEmail }, { "name", TestUserName }, { "exp", expiration.ToUnixTimeSeconds() } }));
            Set(result, nameof(LoginResult.User), new ClaimsPrincipal(new ClaimsIdentity(UserClaims(), "auth0")));
            return Task.FromResult(result);
        }

        /// <summary>
        /// Opens no browser and ends no session, unlike Auth0's client, which visits the tenant's
        /// logout endpoint. Tokens issued so far stay valid until SignOutTestUser.
        /// </summary>
        public Task<BrowserResultType> LogoutAsync(bool federated = false, object extraParameters = null, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return Task.FromResult(BrowserResultType.Success);
        }

        /// <summary>
        /// Looks the token up among those this process issued, instead of calling the tenant's
        /// userinfo endpoint.
        /// </summary>
        public Task<UserInfoResult> GetUserInfoAsync(string accessToken)
        {
            var result = new UserInfoResult();
            if (accessToken == null || !_accessTokens.ContainsKey(accessToken))
            {
                result.Error = "invalid_token";
                return Task.FromResult(result);
            }
            Set(result, nameof(UserInfoResult.Claims), UserClaims());
            return Task.FromResult(result);
        }

        /// <summary>
        /// Answers from the in-process table of refresh tokens, not from the tenant's token
        /// endpoint.
        /// </summary>
        public Task<RefreshTokenResult> RefreshTokenAsync(string refreshToken, object extraParameters = null, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var result = new RefreshTokenResult();
            if (refreshToken == null || !_refreshTokens.TryGetValue(refreshToken, out var audience) || _testUserTokenLifetime == null)
            {
                result.Error = "invalid_grant";
                return Task.FromResult(result);
            }
            Set(result, nameof(RefreshTokenResult.AccessToken), IssueAccessToken(audience, out var expiration));
            Set(result, nameof(RefreshTokenResult.AccessTokenExpiration), expiration);
            Set(result, nameof(RefreshTokenResult.ExpiresIn), (int)(expiration - DateTimeOffset.UtcNow).TotalSeconds);
            Set(result, nameof(RefreshTokenResult.RefreshToken), refreshToken);
            return Task.FromResult(result);
        }

        string Issuer => "https://" + _options.Domain + "/";

        string IssueAccessToken(string audience, out DateTimeOffset expiration)
        {
            expiration = DateTimeOffset.UtcNow.Add(_testUserTokenLifetime.Value);
            var token = Jwt(new Dictionary<string, object> { { "iss", Issuer }, { "sub", TestUserId }, { "aud", audience ?? string.Empty }, { "azp", _options.ClientId }, { "scope", _options.Scope }, { "jti", Guid.NewGuid().ToString("N") }, { "exp", expiration.ToUnixTimeSeconds() } });
            _accessTokens[token] = true;
            return token;
        }

        static IEnumerable<Claim> UserClaims()
        {
            return new[] { new Claim("sub", TestUserId), new Claim("email", TestUserEmail), new Claim("name", TestUserName) };
        }

        static string Parameter(object extraParameters, string name)
        {
            if (extraParameters is IDictionary<string, string> dictionary)
            {
                return dictionary.TryGetValue(name, out var value) ? value : null;
            }
            return extraParameters?.GetType().GetProperty(name)?.GetValue(extraParameters)?.ToString();
        }

        // The result types keep their setters internal to IdentityModel.OidcClient.
        static void Set(object target, string property, object value)
        {
            target.GetType().GetProperty(property).SetValue(target, value);
        }

        static string Jwt(IDictionary<string, object> claims)
        {
            var payload = "{" + string.Join(",", claims.Select(c => "\"" + c.Key + "\":" + (c.Value is string s ? "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"" : Convert.ToString(c.Value, System.Globalization.CultureInfo.InvariantCulture)))) + "}";
            // The header says alg none and the signature part is left empty, whereas Auth0 signs
            // the tokens it issues.
            return Base64Url("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + Base64Url(payload) + ".";
        }

        static string Base64Url(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
