namespace Sage.CloudID.OAuthClient
{
    using System;
    using System.Security.Claims;

    /// <summary>
    /// Represents an identity token, which provides the <see cref="ClaimsPrincipal"/> user identification information.
    /// </summary>
    public class IDToken
    {
        /// <summary>
        /// Gets the raw identity token.
        /// </summary>
        public string RawToken { get; }

        /// <summary>
        /// Gets the user claim principal.
        /// </summary>
        public ClaimsPrincipal? User { get; }

        /// <summary>
        /// Initialises a new instance of the <see cref="IDToken"/> class.
        /// </summary>
        /// <param name="rawToken">The raw identity token.</param>
        public IDToken(string rawToken)
        {
            // With this overload User stays null, so readers must check User. A null raw token is
            // rejected, while an empty one is accepted.
            this.RawToken = rawToken ?? throw new ArgumentNullException(nameof(rawToken));
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="IDToken"/> class.
        /// </summary>
        /// <param name="rawToken">The raw identity token.</param>
        /// <param name="user">The user claim principal.</param>
        public IDToken(string rawToken, ClaimsPrincipal user)
        {
            this.RawToken = rawToken ?? throw new ArgumentNullException(nameof(rawToken));
            // The principal is required here, so User is always non-null when this overload was
            // used.
            this.User = user ?? throw new ArgumentNullException(nameof(user));
        }
    }
}
