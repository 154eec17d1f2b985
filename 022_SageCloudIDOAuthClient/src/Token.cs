namespace Sage.CloudID.OAuthClient
{
    using System;
    using System.Security;

    /// <summary>
    /// Represents a token obtained from authorisation.
    /// </summary>
    public class Token
    {
        /// <summary>
        /// Gets the raw token.
        /// </summary>
        public SecureString RawToken { get; }

        /// <summary>
        /// Gets the token expiration information.
        /// </summary>
        public Expiry Expiry { get; }

        /// <summary>
        /// Initialises a new instance of the <see cref="Token"/> class.
        /// </summary>
        /// <param name="rawToken">The raw access token.</param>
        /// <param name="expiry">The expiry information.</param>
        public Token(SecureString rawToken, Expiry expiry)
        {
            // Both values are required. The SecureString is kept by reference, so disposing it
            // elsewhere also affects this token.
            this.RawToken = rawToken ?? throw new ArgumentNullException(nameof(rawToken));
            this.Expiry = expiry ?? throw new ArgumentNullException(nameof(expiry));
        }
    }
}
