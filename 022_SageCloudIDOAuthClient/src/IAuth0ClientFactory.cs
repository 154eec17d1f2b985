namespace Sage.CloudID.OAuthClient
{
    using Auth0.OidcClient;

    /// <summary>
    /// Represents an Auth0 client factory.
    /// </summary>
    public interface IAuth0ClientFactory
    {
        /// <summary>
        /// Gets the Auth0 domain.
        /// </summary>
        string Domain { get; }

        /// <summary>
        /// Gets the Auth0 Client ID.
        /// </summary>
        string ClientID { get; }

        /// <summary>
        /// Gets the Auth0 scope. This is a space-separated list of special scopes associated with a resource server.
        /// </summary>
        string Scope { get; }

        /// <summary>
        /// Creates a new instance of an Auth0Client. This should be disposed when done using.
        /// </summary>
        /// <returns>An instance of a Auth0Client.</returns>
        IAuth0Client CreateClientInstance();
    }
}
