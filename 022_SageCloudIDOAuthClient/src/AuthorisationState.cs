namespace Sage.CloudID.OAuthClient
{
    using System;

    /// <summary>
    /// Represents the current authorisation state.
    /// </summary>
    public class AuthorisationState
    {
        /// <summary>
        /// Gets the start URL.
        /// </summary>
        public string StartUrl { get; }

        /// <summary>
        /// Gets the state. See <see href="http://tools.ietf.org/html/rfc7636#section-4">
        /// RFC 7636 section 4</see> for more information.
        /// </summary>
        public string State { get; }

        /// <summary>
        /// Gets the code verifier. See <see href="http://tools.ietf.org/html/rfc7636#section-4.1">
        /// RFC 7636 section 4.1</see> for more information.
        /// </summary>
        public string CodeVerifier { get; }

        /// <summary>
        /// Gets the redirect URI, used by CloudID to determine when the authorisation process has completed.
        /// </summary>
        public string RedirectUri { get; }

        /// <summary>
        /// Initialises a new instance of the <see cref="AuthorisationState"/> class.
        /// </summary>
        /// <param name="startUrl">The start URL.</param>
        /// <param name="state">The state. See <see href="http://tools.ietf.org/html/rfc7636#section-4">
        /// RFC 7636 section 4</see> for more information.</param>
        /// <param name="codeVerifier">The code verifier. See <see href="http://tools.ietf.org/html/rfc7636#section-4.1">
        /// RFC 7636 section 4.1</see> for more information.</param>
        /// <param name="redirectUri">The redirect URI, used by CloudID to determine when the authorisation process
        /// has completed.</param>
        public AuthorisationState(string startUrl, string state, string codeVerifier, string redirectUri)
        {
            // All four values are required, and each null throws naming its parameter, so a
            // constructed state is always complete. Empty strings are accepted. Under PKCE the
            // code verifier is sent when the code is exchanged, so it must stay paired with the
            // state and start URL from the same request.
            this.StartUrl = startUrl ?? throw new ArgumentNullException(nameof(startUrl));
            this.State = state ?? throw new ArgumentNullException(nameof(state));
            this.CodeVerifier = codeVerifier ?? throw new ArgumentNullException(nameof(codeVerifier));
            this.RedirectUri = redirectUri ?? throw new ArgumentNullException(nameof(redirectUri));
        }
    }
}
