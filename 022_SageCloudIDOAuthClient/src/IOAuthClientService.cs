namespace Sage.CloudID.OAuthClient
{
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Defines the operations for the OAuth client service.
    /// </summary>
    public interface IOAuthClientService
    {
        /// <summary>
        /// Begins the authorisation process on the server-side.
        /// </summary>
        /// <param name="clientFactory">The Auth0 client factory.</param>
        /// <param name="audience">The audience to authorise the token for.</param>
        /// <param name="options">The OAuth options to use. If null, this uses the default options.</param>
        /// <param name="cancellationToken">The cancellation token for the operation.</param>
        /// <returns>An <see cref="AuthorisationResult"/> Task, which contains the authorisation state information
        /// and authorisation result URL checker to determine if a final authorisation result URL has been reached.
        /// Note that the <see cref="AuthorisationResult"/> inside the task will be present if no user interaction was required.</returns>
        Task<ServerAuthorisationResult> BeginAuthorisationAsync(IAuth0ClientFactory clientFactory, string audience, OAuthOptions? options = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Ends the authorisation process on the server-side, after <see cref="BeginAuthorisationAsync(IAuth0ClientFactory, string, OAuthOptions?, CancellationToken)"/> has
        /// completed successfully and an authorisation result URL could be checked to indicate authorisation had ended.
        /// </summary>
        /// <param name="clientFactory">The Auth0 client factory.</param>
        /// <param name="authorisationState">The authorisation state.</param>
        /// <param name="authorisationResultUrl">The text of the successful URL.</param>
        /// <param name="audience">The audience to authorise the token for.</param>
        /// <param name="options">The OAuth options to use. If null, this uses the default options.</param>
        /// <param name="cancellationToken">The cancellation token for the operation.</param>
        /// <returns>An <see cref="AuthorisationResult"/> Task, which contains the authorisation result.</returns>
        Task<AuthorisationResult> EndAuthorisationAsync(IAuth0ClientFactory clientFactory, AuthorisationState authorisationState, string authorisationResultUrl, string audience, OAuthOptions? options = null, CancellationToken cancellationToken = default);
    }
}
