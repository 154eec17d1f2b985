namespace Sage.CloudID.OAuthClient
{
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// OAuth operations for access token authorisation, user information, and logout.
    /// </summary>
    public interface IOAuth
    {
        /// <summary>
        /// Authorises an access token for the specified Auth0 audience.
        /// </summary>
        /// <param name="clientFactory">The Auth0 client factory.</param>
        /// <param name="audience">The audience to authorise the token for.</param>
        /// <param name="options">OAuth options to control how an OAuth process should behave.</param>
        /// <param name="cancellationToken">The cancellation token for the operation.</param>
        /// <returns>
        /// Returns an <see cref="AuthorisationResult"/> containing the access token.
        /// </returns>
        Task<AuthorisationResult> AuthoriseAsync(IAuth0ClientFactory clientFactory, string audience, OAuthOptions? options = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets user information for the specified access token. This requires the '/userinfo' endpoint
        /// for the access token.
        /// </summary>
        /// <param name="clientFactory">The Auth0 client factory.</param>
        /// <param name="accessToken">The access token to use.</param>
        /// <param name="cancellationToken">The cancellation token for the operation.</param>
        /// <returns>Returns a <see cref="UserInfoResult"/> containing the user information.</returns>
        Task<UserInfoResult> GetUserInfoAsync(IAuth0ClientFactory clientFactory, Token accessToken, CancellationToken cancellationToken = default);

        /// <summary>
        /// Logs out the user and clears token storage of an existing logged in user.
        /// </summary>
        /// <param name="clientFactory">The Auth0 client factory.</param>
        /// <param name="federated">Whether the logout should happen under a federated scenario.</param>
        /// <param name="cancellationToken">The cancellation token for the operation.</param>
        /// <returns>Returns a <see cref="LogoutResult"/> indicating the result of the operation.</returns>
        Task<LogoutResult> LogoutAsync(IAuth0ClientFactory clientFactory, bool federated = false, CancellationToken cancellationToken = default);
    }
}
