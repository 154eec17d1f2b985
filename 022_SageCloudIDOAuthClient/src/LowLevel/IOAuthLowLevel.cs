namespace Sage.CloudID.OAuthClient.LowLevel
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Auth0.OidcClient;

    /// <summary>
    /// Defines the low-level operations for the OAuth library.
    /// </summary>
    public interface IOAuthLowLevel
    {
        /// <summary>
        /// Logs a message.
        /// </summary>
        /// <param name="logCategory">The log category for the message.</param>
        /// <param name="logLevel">The log level.</param>
        /// <param name="message">The message to log.</param>
        /// <param name="parameters">Optional parameters for the format string.</param>
        void Log(string logCategory, LogLevel logLevel, string message, params object[] parameters);

        /// <summary>
        /// Logs a message.
        /// </summary>
        /// <param name="logLevel">The log level.</param>
        /// <param name="message">The message to log.</param>
        /// <param name="parameters">Optional parameters for the format string.</param>
        void Log(LogLevel logLevel, string message, params object[] parameters);

        /// <summary>
        /// Processes the thrown exception by passing it to the events and ensuring it is an <see cref="Exception"/> type.
        /// </summary>
        /// <param name="exception">The exception being thrown.</param>
        /// <param name="logCategory">An optional log category.</param>
        /// <returns>The exception to be thrown from the calling operation.</returns>
        Exception ProcessThrownException(Exception exception, string? logCategory = null);

        /// <summary>
        /// Sanitises the client ID string.
        /// </summary>
        /// <param name="clientID">The client ID.</param>
        /// <returns>The sanitised client ID.</returns>
        string SanitiseClientID(string clientID);

        /// <summary>
        /// Sanitises the scope string.
        /// </summary>
        /// <param name="scope">The OAuth scope.</param>
        /// <returns>The sanitised OAuth scope.</returns>
        string SanitiseScope(string scope);

        /// <summary>
        /// Sanitises the audience string.
        /// </summary>
        /// <param name="audience">The OAuth audience.</param>
        /// <returns>The sanitised OAuth audience.</returns>
        string SanitiseAudience(string audience);

        /// <summary>
        /// Sanitises the context hint string.
        /// </summary>
        /// <param name="contextHint">The context hint string.</param>
        /// <returns>The sanitised context hint string.</returns>
        string? SanitiseContextHint(string? contextHint);

        /// <summary>
        /// Sanitises the login hint string.
        /// </summary>
        /// <param name="loginHint">The login hint string.</param>
        /// <returns>The sanitised login hint string.</returns>
        string? SanitiseLoginHint(string? loginHint);

        /// <summary>
        /// Sanitises the data storage partition value.
        /// </summary>
        /// <param name="storagePartition">The storage partition value.</param>
        /// <returns>The sanitised storage partition value.</returns>
        string SanitiseStoragePartition(string? storagePartition);

        /// <summary>
        /// Clears the existing stored tokens.
        /// </summary>
        /// <param name="clientID">The client ID.</param>
        /// <param name="scope">The OAuth scope.</param>
        /// <param name="audience">The OAuth audience.</param>
        /// <param name="storagePartition">The storage partition value.</param>
        void ClearExistingTokens(string clientID, string scope, string audience, string? storagePartition = null);

        /// <summary>
        /// Retrieves the existing access token, if it exists.
        /// </summary>
        /// <param name="clientID">The client ID.</param>
        /// <param name="scope">The OAuth scope.</param>
        /// <param name="audience">The OAuth audience.</param>
        /// <param name="storagePartition">The storage partition value.</param>
        /// <returns>The stored access token, which could be null if no token has been stored previously.</returns>
        Token? RetrieveExistingAccessToken(string clientID, string scope, string audience, string? storagePartition = null);

        /// <summary>
        /// Retrieves the existing refresh token, if it exists.
        /// </summary>
        /// <param name="clientID">The client ID.</param>
        /// <param name="scope">The OAuth scope.</param>
        /// <param name="audience">The OAuth audience.</param>
        /// <param name="storagePartition">The storage partition value.</param>
        /// <returns>The stored refresh token, which could be null if no token has been stored previously.</returns>
        Token? RetrieveExistingRefreshToken(string clientID, string scope, string audience, string? storagePartition = null);

        /// <summary>
        /// Authorises an access token for the specified Auth0 audience.
        /// </summary>
        /// <param name="auth0Client">The instance of the Auth0 client.</param>
        /// <param name="clientID">The client id for the account.</param>
        /// <param name="scope">The OAuth scope of the operation.</param>
        /// <param name="audience">The audience to authorise the token for.</param>
        /// <param name="storagePartition">The storage partition value.</param>
        /// <param name="options">OAuth options to control how an OAuth process should behave.</param>
        /// <param name="cancellationToken">The cancellation token for the operation.</param>
        /// <returns>Returns an <see cref="AuthorisationResult"/> containing the access token.</returns>
        Task<AuthorisationResult> GetAccessTokenAsync(IAuth0Client auth0Client, string clientID, string scope, string audience, string? storagePartition = null, OAuthOptions? options = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Refreshes an access token for the specified Auth0 audience using a refresh token.
        /// </summary>
        /// <param name="auth0Client">The instance of the Auth0 client.</param>
        /// <param name="refreshToken">The refresh token to use.</param>
        /// <param name="clientID">The client id for the account.</param>
        /// <param name="scope">The OAuth scope of the operation.</param>
        /// <param name="audience">The audience to authorise the token for.</param>
        /// <param name="storagePartition">The storage partition value.</param>
        /// <param name="options">OAuth options to control how an OAuth process should behave.</param>
        /// <param name="cancellationToken">The cancellation token for the operation.</param>
        /// <returns>Returns an <see cref="AuthorisationResult"/> containing the access token.</returns>
        Task<AuthorisationResult> RefreshAccessTokenAsync(IAuth0Client auth0Client, Token refreshToken, string clientID, string scope, string audience, string? storagePartition = null, OAuthOptions? options = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets user information for the specified access token. This requires the '/userinfo' endpoint
        /// for the access token.
        /// </summary>
        /// <param name="auth0Client">The instance of the Auth0 client.</param>
        /// <param name="accessToken">The access token to use.</param>
        /// <returns>Returns a <see cref="UserInfoResult"/> containing the user information.</returns>
        Task<UserInfoResult> GetUserInfoAsync(IAuth0Client auth0Client, Token accessToken);

        /// <summary>
        /// Logs out the user and clears token storage of an existing logged in user.
        /// </summary>
        /// <param name="auth0Client">The instance of the Auth0 client.</param>
        /// <param name="federated">Whether the logout should happen under a federated scenario.</param>
        /// <param name="cancellationToken">The cancellation token for the operation.</param>
        /// <returns>Returns a <see cref="LogoutResult"/> indicating the result of the operation.</returns>
        Task<LogoutResult> LogoutAsync(IAuth0Client auth0Client, bool federated = false, CancellationToken cancellationToken = default);

        /// <summary>
        /// Begins the authorisation process.
        /// </summary>
        /// <param name="auth0Client">The instance of the Auth0 client.</param>
        /// <param name="audience">The audience to authorise the token for.</param>
        /// <param name="options">OAuth options to control how an OAuth process should behave.</param>
        /// <param name="cancellationToken">The cancellation token for the operation.</param>
        /// <returns>An <see cref="AuthorisationState"/> Task, which contains information about the authorisation state.</returns>
        /// <remarks>This method does not provide the executing environment with a mechanism to open a URL to start the authorisation process.</remarks>
        Task<AuthorisationState> BeginAuthorisationAsync(IAuth0Client auth0Client, string audience, OAuthOptions? options = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Ends the authorisation process.
        /// </summary>
        /// <param name="auth0Client">The instance of the Auth0 client.</param>
        /// <param name="authorisationState">The authorisation state.</param>
        /// <param name="authorisationResultUrl">The text of the successful URL.</param>
        /// <param name="clientID">The client ID for the account.</param>
        /// <param name="scope">The OAuth scope of the operation.</param>
        /// <param name="audience">The audience to authorise the token for.</param>
        /// <param name="storagePartition">The storage partition value.</param>
        /// <param name="cancellationToken">The cancellation token for the operation.</param>
        /// <returns>An <see cref="AuthorisationResult"/> Task, which contains the authorisation result.</returns>
        Task<AuthorisationResult> EndAuthorisationAsync(IAuth0Client auth0Client, AuthorisationState authorisationState, string authorisationResultUrl, string clientID, string scope, string audience, string? storagePartition = null, CancellationToken cancellationToken = default);
    }
}
