namespace Sage.CloudID.OAuthClient
{
    using System;
    using Auth0.OidcClient;
    using IdentityModel.OidcClient.Browser;

    /// <summary>
    /// Base class to create a Auth0 client instance for the OAuthClient
    /// </summary>
    public abstract class Auth0ClientFactory : IAuth0ClientFactory
    {
        /// <summary>
        /// Gets a value indicating where the browser that is used for the authorisation request.
        /// </summary>
        protected IBrowser Browser { get; }

        /// <summary>
        /// Gets the Auth0 domain.
        /// </summary>
        public string Domain { get; }

        /// <summary>
        /// Gets the Auth0 Client ID.
        /// </summary>
        public string ClientID { get; }

        /// <summary>
        /// Gets the Auth0 scope. This is a space-separated list of special scopes associated with a resource server.
        /// </summary>
        public string Scope { get; }

        /// <summary>
        /// Initialises a new instance of the <see cref="Auth0ClientFactory"/> class.
        /// </summary>
        /// <param name="domain">The Auth0 domain.</param>
        /// <param name="clientID">The Auth0 client ID.</param>
        /// <param name="scope">The Auth0 scope.</param>
        protected Auth0ClientFactory(string domain, string clientID, string scope)
        {
            // This overload leaves Browser null, so a derived factory built this way must not use
            // Browser when it creates a client. Only null is rejected here; an empty domain,
            // client ID or scope is accepted.
            this.Domain = domain ?? throw new ArgumentNullException(nameof(domain));
            this.ClientID = clientID ?? throw new ArgumentNullException(nameof(clientID));
            this.Scope = scope ?? throw new ArgumentNullException(nameof(scope));
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="Auth0ClientFactory"/> class.
        /// </summary>
        /// <param name="domain">The Auth0 domain.</param>
        /// <param name="clientID">The Auth0 client ID.</param>
        /// <param name="scope">The Auth0 scope.</param>
        /// <param name="browser">The browser.</param>
        protected Auth0ClientFactory(string domain, string clientID, string scope, IBrowser browser)
        {
            // This overload applies the same null checks and also requires a browser.
            this.Domain = domain ?? throw new ArgumentNullException(nameof(domain));
            this.ClientID = clientID ?? throw new ArgumentNullException(nameof(clientID));
            this.Scope = scope ?? throw new ArgumentNullException(nameof(scope));
            // Browser has no setter, so this is the only place where it can become non-null.
            this.Browser = browser ?? throw new ArgumentNullException(nameof(browser));
        }

        /// <summary>
        /// Creates a new instance of an Auth0Client. This should be disposed when done using.
        /// </summary>
        /// <returns>An instance of a Auth0Client.</returns>
        public abstract IAuth0Client CreateClientInstance();
    }
}
