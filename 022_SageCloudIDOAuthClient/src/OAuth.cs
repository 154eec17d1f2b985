/*
 * Gets an access token for a client, scope and audience by trying the cheaper sources first. It
 * uses a stored unexpired access token, then a renewal with the stored refresh token, and only
 * then an interactive sign-in through the client the factory creates. Every token obtained goes
 * through Store, which fills both storages under the same four-part key, so the next call can
 * return early. All three public operations route their errors through Process, which logs them,
 * hands them to the exception override and throws the same object on.
 */
namespace Sage.CloudID.OAuthClient
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Auth0.OidcClient;
    using IdentityModel.OidcClient.Browser;
    using Sage.CloudID.OAuthClient.Exceptions;
    using Sage.CloudID.OAuthClient.Storage;

    /// <summary>
    /// Obtains access tokens: a stored access token that has not expired is returned as is; an expired one is
    /// renewed with the stored refresh token; only then is the user asked to sign in, unless user interaction is
    /// suppressed. Tokens obtained are stored under the client ID, scope, audience and storage partition.
    /// </summary>
    public class OAuth : IOAuth
    {
        private readonly Action<LogLevel, string>? _loggingOverride;
        private readonly IOAuthAccessTokenStorageOverride _accessTokenStorage;
        private readonly IOAuthRefreshTokenStorageOverride _refreshTokenStorage;
        private readonly IAuthorisationPrecondition? _precondition;
        private readonly Action<Exception>? _exceptionOverride;

        /// <summary>
        /// Initialises a new instance of the <see cref="OAuth"/> class.
        /// </summary>
        /// <param name="loggingOverride">Receives the log messages, if given.</param>
        /// <param name="accessTokenStorage">The access token storage; in memory if null.</param>
        /// <param name="refreshTokenStorage">The refresh token storage; persistent if null.</param>
        /// <param name="precondition">Asked before the user is sent to sign in, if given.</param>
        /// <param name="exceptionOverride">Receives every exception thrown by an operation, if given.</param>
        public OAuth(Action<LogLevel, string>? loggingOverride, IOAuthAccessTokenStorageOverride? accessTokenStorage, IOAuthRefreshTokenStorageOverride? refreshTokenStorage, IAuthorisationPrecondition? precondition, Action<Exception>? exceptionOverride)
        {
            this._loggingOverride = loggingOverride;
            // By default access tokens live only in memory. Refresh tokens go to the persistent
            // storage with no encryption handler and scope None, which that storage turns into the
            // user's store for this assembly.
            this._accessTokenStorage = accessTokenStorage ?? new InMemoryOAuthAccessTokenStorage(loggingOverride);
            this._refreshTokenStorage = refreshTokenStorage ?? new PersistentOAuthRefreshTokenStorage(loggingOverride, null, System.IO.IsolatedStorage.IsolatedStorageScope.None);
            this._precondition = precondition;
            this._exceptionOverride = exceptionOverride;
        }

        public async Task<AuthorisationResult> AuthoriseAsync(IAuth0ClientFactory clientFactory, string audience, OAuthOptions? options = null, CancellationToken cancellationToken = default)
        {
            options = options ?? OAuthOptions.Default;
            var clientID = clientFactory.ClientID;
            var scope = clientFactory.Scope;
            var partition = options.StoragePartition;
            try
            {
                var client = clientFactory.CreateClientInstance();
                // ForceUserInteraction skips both stored tokens and goes straight to the
                // interactive steps.
                if (!options.ForceUserInteraction)
                {
                    var accessToken = this._accessTokenStorage.Read(clientID, scope, audience, partition);
                    // A stored token that has expired is ignored here, not removed, and the
                    // refresh path runs next.
                    if (accessToken != null && !accessToken.Expiry.HasExpired)
                    {
                        this.Log(LogLevel.Info, "Stored access token used.");
                        return new AuthorisationResult(accessToken);
                    }

                    var refreshToken = this._refreshTokenStorage.Read(clientID, scope, audience, partition);
                    if (refreshToken != null)
                    {
                        // The stored refresh token becomes a plain string only for this request.
                        // The audience is sent with it, as with the sign-in request below.
                        var refreshed = await client.RefreshTokenAsync(refreshToken.RawToken.FromSecureString(), new Dictionary<string, string> { { "audience", audience } }, cancellationToken).ConfigureAwait(false);
                        if (!refreshed.IsError)
                        {
                            this.Log(LogLevel.Info, "Access token renewed with the stored refresh token.");
                            return this.Store(refreshed.AccessToken, refreshed.AccessTokenExpiration, refreshed.RefreshToken, null, clientID, scope, audience, partition);
                        }

                        // A refused refresh is only logged. Control falls through to the
                        // interactive steps, and the refused token stays in storage.
                        this.Log(LogLevel.Warning, "The stored refresh token was refused: " + refreshed.Error);
                    }
                }

                // Checked only after the stored tokens have failed. With both flags set,
                // ForceUserInteraction skips the stored tokens and this throws at once.
                if (options.SupressUserInteraction)
                {
                    throw new OAuthUserInteractionSuppressedException("User interaction is required to authorise client {0}.", clientID);
                }

                // The precondition is asked only when a sign-in is about to start. A false answer
                // becomes OAuthWebException before LoginAsync is called.
                if (this._precondition != null && !await this._precondition.ShouldBeginAuthorisationAsync().ConfigureAwait(false))
                {
                    throw new OAuthWebException("The authorisation server can't be reached.");
                }

                // audience is always sent. ui_locales, login_hint and connection are added only
                // when the option holds a non-empty value.
                var parameters = new Dictionary<string, string> { { "audience", audience } };
                if (!string.IsNullOrEmpty(options.UILocales))
                {
                    parameters.Add("ui_locales", options.UILocales!);
                }

                if (!string.IsNullOrEmpty(options.LoginHint))
                {
                    parameters.Add("login_hint", options.LoginHint!);
                }

                if (!string.IsNullOrEmpty(options.Connection))
                {
                    parameters.Add("connection", options.Connection!);
                }

                var login = await client.LoginAsync(parameters, cancellationToken).ConfigureAwait(false);
                if (login.IsError)
                {
                    // A cancelled sign-in is told apart from other errors by comparing Error with
                    // the name of BrowserResultType.UserCancel.
                    if (login.Error == BrowserResultType.UserCancel.ToString())
                    {
                        throw new OAuthCancelledException(true);
                    }

                    throw new OAuthCloudIDWebException(login.Error, login.ErrorDescription);
                }

                // No identity token gives null. With one, the user's claims are attached when
                // login.User is present.
                var idToken = string.IsNullOrEmpty(login.IdentityToken) ? null : login.User != null ? new IDToken(login.IdentityToken, login.User) : new IDToken(login.IdentityToken);
                return this.Store(login.AccessToken, login.AccessTokenExpiration, login.RefreshToken, idToken, clientID, scope, audience, partition);
            }
            catch (OperationCanceledException)
            {
                // Cancellation from the token or the client surfaces as OAuthCancelledException.
                // This catch comes first, so the general one below never sees the original
                // OperationCanceledException.
                throw this.Process(new OAuthCancelledException());
            }
            catch (Exception exception)
            {
                // Exceptions this method throws itself, such as
                // OAuthUserInteractionSuppressedException, also pass through here and are logged
                // once.
                throw this.Process(exception);
            }
        }

        public async Task<UserInfoResult> GetUserInfoAsync(IAuth0ClientFactory clientFactory, Token accessToken, CancellationToken cancellationToken = default)
        {
            try
            {
                // Cancellation is checked only before the request starts. An
                // OperationCanceledException here is passed on as is, not converted as in
                // AuthoriseAsync.
                cancellationToken.ThrowIfCancellationRequested();
                var result = await clientFactory.CreateClientInstance().GetUserInfoAsync(accessToken.RawToken.FromSecureString()).ConfigureAwait(false);
                if (result.IsError)
                {
                    throw new OAuthCloudIDWebException(result.Error, result.ErrorDescription);
                }

                return new UserInfoResult(result.Claims);
            }
            catch (Exception exception)
            {
                throw this.Process(exception);
            }
        }

        public async Task<LogoutResult> LogoutAsync(IAuth0ClientFactory clientFactory, bool federated = false, CancellationToken cancellationToken = default)
        {
            try
            {
                // Both enumerations list the same outcomes in the same order.
                return (LogoutResult)(int)await clientFactory.CreateClientInstance().LogoutAsync(federated, null, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                throw this.Process(exception);
            }
        }

        private AuthorisationResult Store(string accessToken, DateTimeOffset expiration, string? refreshToken, IDToken? idToken, string clientID, string scope, string audience, string? partition)
        {
            // The expiry is stored in UTC, so the Expiry check compares against universal time
            // whatever the offset of the expiration.
            var token = new Token(accessToken.ToSecureString(), new Expiry(expiration.UtcDateTime));
            this._accessTokenStorage.Store(token, clientID, scope, audience, partition);
            // An empty refresh token is not stored. A renewal that returns none therefore leaves
            // the previously stored refresh token in place.
            if (!string.IsNullOrEmpty(refreshToken))
            {
                // Refresh tokens get the largest possible expiry; only the access token is judged
                // by time.
                this._refreshTokenStorage.Store(new Token(refreshToken!.ToSecureString(), new Expiry(DateTime.MaxValue)), clientID, scope, audience, partition);
            }

            // On the refresh path idToken is null, so only an interactive sign-in yields an
            // identity token.
            return new AuthorisationResult(token, idToken);
        }

        private Exception Process(Exception exception)
        {
            // Returns the exception instead of throwing it, so callers write throw
            // this.Process(e). The override runs before the throw.
            this.Log(LogLevel.Error, exception.Message);
            this._exceptionOverride?.Invoke(exception);
            return exception;
        }

        private void Log(LogLevel logLevel, string message)
        {
            // Without an override, logging does nothing.
            this._loggingOverride?.Invoke(logLevel, message);
        }
    }
}
