namespace CalneLia.BusinessCloud.Organisation.Response
{
    using System;

    using CalneLia.BusinessCloud.Organisation.Infrastructure;

    /// <summary>
    /// Response from an invite (if autoaccept is false).
    /// </summary>
    public class InviteUserResponse
    {
        /// <summary>
        /// Gets or sets the user token.
        /// </summary>
        public Guid? Token { get; set; }

        /// <summary>
        /// Creates a new instance of <see cref="InviteUserResponse"/> from a 
        /// <see cref="Response115"/>.
        /// </summary>
        /// <param name="response">The webclient response.</param>
        /// <returns>A response.</returns>
        internal static InviteUserResponse From(Response115 response)
        {
            // Token stays null when the service sends none. The class summary ties that to invites
            // that are auto accepted.
            return new InviteUserResponse { Token = response.Token };
        }
    }
}
