/*
 * Signs a user in and out through the CloudID OAuth client using an embedded browser window, and
 * reads the user's profile claims. Each operation builds a fresh client wired to the shared
 * TokenStorage stores, keyed by client id, scope, audience and storage partition. The async
 * methods do the work, and their blocking twins run them on a dedicated STA thread through
 * AsyncUtil. State is shared between calls: _cancellationTokenSource marks a running operation,
 * sign-in keeps _accessToken for the parameterless GetUserInfoAsync, and _loginResultDetails holds
 * text from the last sign-in or user-info call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using IdentityModel.OidcClient.Browser;
using Sage.CloudID.OAuthClient;
using Sage.CloudID.OAuthClient.Exceptions;
using Sage.CloudID.OAuthClient.WPF;
using Sage.EdiPostFront.OAuthProviders.Contracts;
using Sage.EdiPostFront.OAuthProviders.Helpers;

namespace Sage.EdiPostFront.OAuthProviders
{
    public class IdentityCloudIdSageProvider : IIdentityServiceProxy, IIdentityUserInfos
    {
        /// <summary>
        /// Optional sign-in settings. A null flag leaves the client's own default in place, and
        /// DeviceName is applied only when it is non-empty.
        /// </summary>
        public class SageCloudIdOptions
        {
            public bool? ForceUserInteraction { get; set; }

            public bool? SuppressUserInteraction { get; set; }

            public string StoragePartition { get; set; }

            public string UiLocales { get; set; }

            public string DeviceName { get; set; }
        }

        /// <summary>
        /// Always requested; GetScope appends the constructor's extra scopes after these.
        /// </summary>
        private const string _defaultScopes = "openid email profile token access_token offline_access";
        /// <summary>
        /// Non-null only while an operation runs, and each operation resets it to null in its
        /// finally block. StartCancelAuthorisationAsync treats a non-null value as a pending
        /// sign-in and cancels it.
        /// </summary>
        private System.Threading.CancellationTokenSource _cancellationTokenSource = null;

        private readonly Action<LogLevel, string> _loggingOverride = null;

        private readonly IdentityEnvironment _platform;
        private readonly string _clientId;
        private readonly string _audience;
        private readonly string _extraScope;
        private readonly SageCloudIdOptions _options;

        private IWebProxy _proxy = null;
        private CloudID.OAuthClient.Token _accessToken;
        private string _loginResultDetails;

        /// <summary>
        /// clientId and audience are required; scope, options and loggingOverride may be null.
        /// </summary>
        public IdentityCloudIdSageProvider(IdentityEnvironment platform
            , string clientId
            , string audience
            , string scope
            , SageCloudIdOptions options
            , Action<LogLevel, string> loggingOverride
        )
        {
            this._platform = platform;
            this._clientId = clientId ?? throw new ArgumentNullException(nameof(clientId));
            this._audience = audience ?? throw new ArgumentNullException(nameof(audience));
            this._extraScope = scope;
            this._options = options;
            this._loggingOverride = loggingOverride;
        }

        /// <summary>
        /// Returns this, so it can be chained after the constructor.
        /// </summary>
        public IdentityCloudIdSageProvider SetProxy(IWebProxy proxy)
        {
            this._proxy = proxy;
            return this;
        }

        /// <summary>
        /// A null result means this call found a sign-in already in progress and cancelled it; that
        /// case is reported here as a failure.
        /// </summary>
        public async Task<string> GetAccessTokenAsync()
        {
            AuthorisationResult result = await StartCancelAuthorisationAsync();
            if (result == null)
            {
                throw new OAuthCloudIdException("Impossible d'obtenir le token d'authorisation.");
            }
            return result.AccessToken.RawToken.FromSecureString();
        }
        public async Task DisconnectAsync()
        {
            await LogoutAsync();
        }
        /// <summary>
        /// Blocking form: the sign-in runs on a new STA thread whose own loop resumes its awaits,
        /// while .Result blocks the caller. Errors arrive wrapped in AggregateException.
        /// </summary>
        public string GetAccessToken()
        {
            return AsyncUtil.StartSTATaskInvoke(async () => { return await GetAccessTokenAsync(); }).Result;
        }

        public void Disconnect()
        {
            // Blocks until logout completes; the logout result is discarded.
            var _ = AsyncUtil.StartSTATaskInvoke(async () => { return await LogoutAsync(); }).Result;
        }

        public string GetLoginResultDetails()
        {
            return _loginResultDetails;
        }

        /// <summary>
        /// Works as a toggle. If a sign-in already holds _cancellationTokenSource, this call
        /// cancels it and returns null without starting another. Otherwise it checks the key parts
        /// and copies the options. It then runs the browser sign-in, keeps the access token, and
        /// builds _loginResultDetails from the tokens plus the stored refresh token.
        /// </summary>
        private async Task<AuthorisationResult> StartCancelAuthorisationAsync()
        {
            if (_cancellationTokenSource != null)
            {
                _cancellationTokenSource.Cancel();
                _cancellationTokenSource.Dispose();
                _cancellationTokenSource = null;
                return null;
            }

            try
            {
                var clientId = _clientId;
                var scopeString = GetScope();
                var audience = _audience;

                if (string.IsNullOrWhiteSpace(clientId))
                    throw new OAuthCloudIdException("Le client ID n'est pas défini.");
                if (string.IsNullOrWhiteSpace(scopeString))
                    throw new OAuthCloudIdException("Aucun scope n'est pas défini.");
                if (string.IsNullOrWhiteSpace(audience))
                    throw new OAuthCloudIdException("Aucune audience n'est pas définie.");

                try
                {
                    // Cleared first, so a failed attempt leaves no details from an earlier
                    // sign-in.
                    _loginResultDetails = string.Empty;

                    OAuthOptions oauthOptions = new OAuthOptions()
                    {
                        StoragePartition = _options?.StoragePartition,
                        UILocales = _options?.UiLocales,
                    };

                    // Only flags that were set explicitly override the OAuthOptions defaults.
                    if (this._options?.ForceUserInteraction != null)
                    {
                        oauthOptions.ForceUserInteraction = (bool)this._options.ForceUserInteraction;
                    }
                    if (this._options?.SuppressUserInteraction != null)
                    {
                        oauthOptions.SupressUserInteraction = (bool)this._options.SuppressUserInteraction;
                    }

                    if (!string.IsNullOrEmpty(this._options?.DeviceName))
                    {
                        oauthOptions.DeviceName = this._options.DeviceName;
                    }

                    var auth = BuildOAuthClient();
                    // false selects the visible sign-in browser rather than the minimised sign-out
                    // one.
                    var auth0SignInWebBrowserClientFactory = this.BuildBrowserAuth0WPFClientFactory(scopeString, false);

                    // Set before AuthoriseAsync, so a second call made while the browser is open
                    // finds it and cancels this sign-in.
                    _cancellationTokenSource = new System.Threading.CancellationTokenSource();
                    var authTask = auth.AuthoriseAsync(auth0SignInWebBrowserClientFactory, audience, oauthOptions, _cancellationTokenSource.Token);
                    // await binds tighter than ??, so an authorisation that completes with null
                    // throws instead of returning.
                    AuthorisationResult result = await authTask ?? throw new OAuthCloudIdException("L'authorisation a echoué ou été rejetée.");
                    _accessToken = result.AccessToken;

                    // Reads back the refresh token stored under this same key, only to add it to
                    // the details text.
                    var refreshToken = TokenStorage.RefreshTokenStorage.Read(clientId, scopeString, audience, _options?.StoragePartition);
                    var refreshString = refreshToken.RawToken.FromSecureString();

                    _loginResultDetails = result.GetRawOutputText() + Environment.NewLine + "Refresh Token: " + refreshString;
                    return result;
                }
                catch (OAuthCancelledException) { throw; }
                catch (OAuthCloudIDWebException) { throw; }
                catch (OAuthException) { throw; }
                catch (Exception) { throw; }
            }
            finally
            {
                // Runs whether sign-in succeeded, failed or was cancelled, so the next call starts
                // a fresh sign-in rather than cancelling one.
                if (_cancellationTokenSource != null)
                {
                    _cancellationTokenSource.Cancel();
                    _cancellationTokenSource.Dispose();
                    _cancellationTokenSource = null;
                }
            }
        }

        /// <summary>
        /// Needs a successful sign-in earlier in this instance; logout clears _accessToken again.
        /// </summary>
        public async Task<UserInfoResult> GetUserInfoAsync()
        {
            if (_accessToken == null) { throw new OAuthCloudIdException("Un access token est nécessaire."); }
            return await GetUserInfoAsync(_accessToken);
        }

        /// <summary>
        /// Uses the default scopes and a factory without a browser. The result's text replaces
        /// _loginResultDetails.
        /// </summary>
        public async Task<UserInfoResult> GetUserInfoAsync(Token accessToken)
        {
            if (accessToken == null)
                throw new ArgumentNullException(nameof(accessToken));
            try
            {
                var auth = BuildOAuthClient();
                var auth0SignInWebBrowserClientFactory = BuildAuth0WPFClientFactory(_defaultScopes);

                _cancellationTokenSource = new System.Threading.CancellationTokenSource();
                var userInfoTask = auth.GetUserInfoAsync(auth0SignInWebBrowserClientFactory, accessToken, _cancellationTokenSource.Token);
                UserInfoResult userInfoResult = await userInfoTask;

                _loginResultDetails = userInfoResult.ToString();

                return userInfoResult;
            }
            finally
            {
                if (_cancellationTokenSource != null)
                {
                    _cancellationTokenSource.Cancel();
                    _cancellationTokenSource.Dispose();
                    _cancellationTokenSource = null;
                }
            }
        }

        /// <summary>
        /// Builds a Token from a raw string. When no expiry can be read from it, GetValueOrDefault
        /// gives DateTime.MinValue as the expiry.
        /// </summary>
        public async Task<IEnumerable<Claim>> GetUserInfoAsync(string accessToken)
        {
            DateTime validTo = OpenIdHelper
                .GetValidToFromAccessToken(accessToken)
                .GetValueOrDefault();
            var token = new Token(rawToken: accessToken.ToSecureString(), expiry: new Expiry(validTo));

            var userInfo = await GetUserInfoAsync(token);
            return userInfo.Claims;
        }

        public IEnumerable<Claim> GetUserInfo(string accessToken)
        {
            // Blocking form run on a new STA thread; failures reach the caller as an
            // AggregateException.
            return AsyncUtil.StartSTATaskResult(async () => { return await GetUserInfoAsync(accessToken); });
        }

        /// <summary>
        /// Signs out through a minimised browser, then clears both stored tokens for this key and
        /// ends the WinINet session. The clearing steps run only if the sign-out call returns
        /// normally.
        /// </summary>
        private async Task<LogoutResult?> LogoutAsync()
        {
            try
            {
                var scopeString = GetScope();
                var auth = BuildOAuthClient();
                var auth0WPFWebBrowserClientFactory = BuildBrowserAuth0WPFClientFactory(scopeString, true);

                _cancellationTokenSource = new System.Threading.CancellationTokenSource();

                var logoutResultDetails = await auth.LogoutAsync(auth0WPFWebBrowserClientFactory, false, _cancellationTokenSource.Token);

                DoClearStoredAccessTokens();
                DoClearStoredRefreshTokens();

                // Suppress cookies
                NativeMethods.EndBrowserSession();

                return logoutResultDetails;
            }
            finally
            {
                if (_cancellationTokenSource != null)
                {
                    _cancellationTokenSource.Cancel();
                    _cancellationTokenSource.Dispose();
                    _cancellationTokenSource = null;
                }
            }
        }

        /// <summary>
        /// Clears only when all three key parts are non-blank, trimming each one. It also resets
        /// the in-memory access token and the details text.
        /// </summary>
        private void DoClearStoredAccessTokens()
        {
            var clientId = _clientId;
            var scope = this.GetScope();
            var audience = _audience;

            if (!string.IsNullOrWhiteSpace(clientId) &&
                !string.IsNullOrWhiteSpace(scope) &&
                !string.IsNullOrWhiteSpace(audience))
            {
                clientId = clientId.Trim();
                scope = scope.Trim();
                audience = audience.Trim();

                TokenStorage.AccessTokenStorage.Clear(clientId, scope, audience, _options?.StoragePartition);
                _accessToken = null;
                _loginResultDetails = string.Empty;
            }
        }

        /// <summary>
        /// Applies the same key rule as DoClearStoredAccessTokens to the persistent refresh-token
        /// store.
        /// </summary>
        private void DoClearStoredRefreshTokens()
        {
            var clientId = _clientId;
            var scope = this.GetScope();
            var audience = _audience;

            if (!string.IsNullOrWhiteSpace(clientId) &&
                !string.IsNullOrWhiteSpace(scope) &&
                !string.IsNullOrWhiteSpace(audience))
            {
                clientId = clientId.Trim();
                scope = scope.Trim();
                audience = audience.Trim();

                TokenStorage.RefreshTokenStorage.Clear(clientId, scope, audience, _options?.StoragePartition);
            }
        }
        /// <summary>
        /// Builds a fresh client on each call; tokens outlive it because the stores passed in are
        /// static and shared.
        /// </summary>
        private IOAuth BuildOAuthClient()
        {
            return new OAuth(_loggingOverride, TokenStorage.AccessTokenStorage, TokenStorage.RefreshTokenStorage, null, null);
        }

        /// <summary>
        /// When disconnect is true, a minimised sign-out browser is used; otherwise a sign-in
        /// browser window is shown. Both go to the login host of _platform.
        /// </summary>
        private Auth0WPFClientFactory BuildBrowserAuth0WPFClientFactory(string scope, bool disconnect)
        {
            const string v = "Authentification EDI Online";
            var cloudIdDomain = OAuthCloudIDSageExtension.GetCloudIdDomain(this._platform);

            bool suppressCookieBehaviorForSignIn = false;
            IBrowser browser;
            if (disconnect)
            {
                browser = new SignOutWebBrowserChromium(WindowState.Minimized, suppressCookieBehaviorForSignIn, null);
            }
            else
            {
                browser = new SignInWebBrowserChromium(v, 1024, 768, true, null, true);
            }
            return new Auth0WPFClientFactory(cloudIdDomain, this._clientId, scope, browser);
        }
        /// <summary>
        /// A factory without a browser, used here only for user-info requests.
        /// </summary>
        private Auth0WPFClientFactory BuildAuth0WPFClientFactory(string scope)
        {
            var cloudIdDomain = OAuthCloudIDSageExtension.GetCloudIdDomain(this._platform);
            return new Auth0WPFClientFactory(cloudIdDomain, this._clientId, scope);
        }
        /// <summary>
        /// Example: the extra scope "api.read api.write" gives "openid email profile token
        /// access_token offline_access api.read api.write". A blank extra scope gives the defaults
        /// alone.
        /// </summary>
        private string GetScope()
        {
            string scopeString = _defaultScopes;
            if (!string.IsNullOrWhiteSpace(_extraScope))
            {
                var scopes = _extraScope.Split(' ');
                var sb = new StringBuilder(scopeString);
                foreach (var scope in scopes)
                {
                    if (sb.Length > 0) { sb.Append(" "); }
                    sb.Append(scope);
                }
                scopeString = sb.ToString();
            }
            return scopeString;
        }

        /// <summary>
        /// Always false for this browser-based provider.
        /// </summary>
        public bool isM2MAuthentication()
        {
            return false;
        }
    }
}
