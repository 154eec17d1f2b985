namespace CalneLia.BusinessCloud.Organisation.Request
{
    using System;
    using System.Linq;

    using CalneLia.BusinessCloud.Organisation.Infrastructure;

    /// <summary>
    /// Request to invite a new user (to a SBC+ account).
    /// </summary>
    public class InviteUserRequest
    {
        /// <summary>
        /// Generated once per instance; this is the value returned by GetRequestSignature.
        /// </summary>
        private readonly Guid signature = Guid.NewGuid();

        /// <summary>
        /// Gets or sets who issued this invite.
        /// </summary>
        public string IssuedBy { get; set; }

        /// <summary>
        /// Gets or sets the user's email address.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the user's locale.
        /// </summary>
        public string Locale { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether we should auto accept this invite.
        /// </summary>
        public bool? AutoAccept { get; set; }

        /// <summary>
        /// Gets or sets the account permissions.
        /// </summary>
        public AccountPermissions AccountPermissions { get; set; }

        /// <summary>
        /// Gets or sets the roles.
        /// </summary>
        public Role[] Roles { get; set; }

        /// <summary>
        /// Converts the request to a webclient request.
        /// </summary>
        /// <returns>A webclient request.</returns>
        internal V1CreateUserAccountInviteRequestModel ToRequest()
        {
            // A null AutoAccept is passed through unchanged, so the service decides what happens
            // by default.
            var request = new V1CreateUserAccountInviteRequestModel
            {
                IssuedBy = this.IssuedBy,
                Email = this.Email,
                Locale = this.Locale,
                AutoAccept = this.AutoAccept
            };

            if (this.AccountPermissions != null)
            {
                request.AccountPermissions = new AccountPermissions2
                {
                    SubscriptionManagement = this.AccountPermissions.SubscriptionManagement,
                    UserManagement = this.AccountPermissions.UserManagement
                };
            }

            // When the roles array is null or empty, Roles is left null rather than set to an
            // empty array.
            if (this.Roles != null && this.Roles.Any())
            {
                request.Roles = this.Roles.Select(
                    r => new Roles
                             {
                                 ProductInstanceId = r.ProductInstanceId,
                                 BusinessId = r.BusinessId,
                                 RoleId = r.RoleId,
                                 RoleName = r.RoleName,
                                 TenantId = r.TenantId,
                                 ProductCode = r.ProductCode
                             }).ToArray();
            }

            return request;
        }

        /// <summary>
        /// Request signature for overriding cache.
        /// </summary>
        /// <returns>A signature string.</returns>
        internal string GetRequestSignature()
        {
            return this.signature.ToString();
        }

        public override string ToString()
        {
            // A null Roles array is swapped for an empty one, so it prints as nothing instead of
            // throwing.
            return $"{nameof(this.IssuedBy)}: {this.IssuedBy}, {nameof(this.Email)}: {this.Email}, {nameof(this.Locale)}: {this.Locale}, {nameof(this.AutoAccept)}: {this.AutoAccept}, {nameof(this.AccountPermissions)}: {this.AccountPermissions}, {nameof(this.Roles)}: {string.Join<Role>(";", this.Roles ?? Array.Empty<Role>())}";
        }
    }
}
