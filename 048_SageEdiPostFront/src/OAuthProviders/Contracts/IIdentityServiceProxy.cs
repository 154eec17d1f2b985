using System.Threading.Tasks;

namespace Sage.EdiPostFront.OAuthProviders.Contracts
{
    /// <summary>
    /// Synchronous and asynchronous members are paired so callers can use either form.
    /// </summary>
    public interface IIdentityServiceProxy
    {
        /// <summary>
        ///     Fetches the access token.
        /// </summary>
        /// <returns>The access token string.</returns>
        string GetAccessToken();

        /// <summary>
        ///     Disconnects the precedent connection if it exists.
        /// </summary>
        void Disconnect();

        /// <summary>
        ///     Fetches the access token async.
        /// </summary>
        /// <returns>A task handling the access token.</returns>
        Task<string> GetAccessTokenAsync();

        /// <summary>
        ///     Disconnects the precedent connection if it exists async.
        /// </summary>
        /// <returns>A task of disconnecting.</returns>
        Task DisconnectAsync();

        /// <summary>
        ///     Indicates whether machine-to-machine authentication is used.
        /// </summary>
        /// <returns>true if the connection is machine-to-machine mode. </returns>
        bool isM2MAuthentication();
    }
}
