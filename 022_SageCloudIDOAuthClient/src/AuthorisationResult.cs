namespace Sage.CloudID.OAuthClient
{
    using System;

    /// <summary>
    /// A result received from an authorisation request.
    /// </summary>
    public class AuthorisationResult
    {
        /// <summary>
        /// Gets the access token.
        /// </summary>
        public Token AccessToken { get; }

        /// <summary>
        /// Gets the raw token string, which can be decoded to user claims such as 'name' and 'email'.
        /// </summary>
        public IDToken? IDToken { get; }

        /// <summary>
        /// Initialises a new instance of the <see cref="AuthorisationResult"/> class
        /// </summary>
        /// <param name="accessToken">The access token.</param>
        /// <param name="idToken">The raw token, which can be decoded.</param>
        public AuthorisationResult(Token accessToken, IDToken? idToken = null)
        {
            // The access token is required. The ID token is optional and may be null, so readers
            // must check IDToken before using it.
            this.AccessToken = accessToken ?? throw new ArgumentNullException(nameof(accessToken));
            this.IDToken = idToken;
        }
    }
}
