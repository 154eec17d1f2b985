namespace Sage.CloudID.OAuthClient
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Claims;
    using System.Text;

    /// <summary>
    /// Represents user information that was obtained from the user information endpoint.
    /// </summary>
    public class UserInfoResult
    {
        /// <summary>
        /// Gets the user claims.
        /// </summary>
        public Claim[] Claims { get; }

        /// <summary>
        /// Initialises a new instance of the <see cref="UserInfoResult"/> class.
        /// </summary>
        /// <param name="claims">The list of claims.</param>
        public UserInfoResult(IEnumerable<Claim> claims)
        {
            // ToArray takes a snapshot, so later changes to the source are not seen here. A null
            // sequence throws ArgumentNullException from ToArray itself.
            this.Claims = claims.ToArray() ?? throw new ArgumentNullException(nameof(claims));
        }

        /// <summary>
        /// Override for the <see cref="ToString"/> object to display the information.
        /// </summary>
        /// <returns>The string representation of the object.</returns>
        public override string ToString()
        {
            var builder = new StringBuilder();
            foreach (var c in this.Claims)
            {
                // Writes one claim per line as type and value, so the text can contain personal
                // data.
                builder.AppendLine(c.ToString());
            }

            return builder.ToString();
        }
    }
}
