namespace CalneLia.BusinessCloud.Organisation.Request
{
    using System;
    using System.Linq;

    using CalneLia.BusinessCloud.Organisation.Infrastructure;

    /// <summary>
    /// Request to update an existing user (within a SBC+ account).
    /// </summary>
    public class UpdateUserRequest
    {
        /// <summary>
        /// Created once per instance, so the signature stays the same for the lifetime of the
        /// request.
        /// </summary>
        private readonly Guid signature = Guid.NewGuid();

        /// <summary>
        /// Gets or sets the account permissions.
        /// </summary>
        public AccountPermissions AccountPermissions { get; set; }

        /// <summary>
        /// Gets or sets a list of roles to add.
        /// </summary>
        public Role[] RolesToAdd { get; set; }

        /// <summary>
        /// Gets or sets a list of roles to remove.
        /// </summary>
        public Role[] RolesToRemove { get; set; }

        /// <summary>
        /// Converts the request to a webclient request.
        /// </summary>
        /// <returns>A webclient request.</returns>
        internal V1UpdateAccountUserRequestModel ToRequest()
        {
            var request = new V1UpdateAccountUserRequestModel();

            // When AccountPermissions is null, the permissions are left unset in the body.
            if (this.AccountPermissions != null)
            {
                request.AccountPermissions = new AccountPermissions4
                {
                    SubscriptionManagement = this.AccountPermissions.SubscriptionManagement,
                    UserManagement = this.AccountPermissions.UserManagement
                };
            }

            // Null and empty arrays are both treated the same way, and RolesAdded is left null. No
            // empty array is ever sent.
            if (this.RolesToAdd != null && this.RolesToAdd.Any())
            {
                request.RolesAdded = this.RolesToAdd.Select(
                    r => new RolesAdded2
                             {
                                 ProductInstanceId = r.ProductInstanceId,
                                 BusinessId = r.BusinessId,
                                 RoleId = r.RoleId,
                                 RoleName = r.RoleName,
                                 TenantId = r.TenantId,
                                 ProductCode = r.ProductCode
                             }).ToArray();
            }

            // Works the same as adding roles: if nothing is given for removal, RolesRemoved is
            // left null.
            if (this.RolesToRemove != null && this.RolesToRemove.Any())
            {
                request.RolesRemoved = this.RolesToRemove.Select(
                    r => new RolesRemoved2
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
            var roles = string.Empty;

            // A null role array prints as an empty string. A null element inside the array prints
            // as an empty entry.
            if (this.RolesToAdd != null)
            {
                roles = string.Join<Role>(";", RolesToAdd);
            }

            var rolesToRemove = string.Empty;

            if (this.RolesToRemove != null)
            {
                rolesToRemove = string.Join<Role>(";", this.RolesToRemove);
            }

            return $"{nameof(this.AccountPermissions)}: {this.AccountPermissions}, {nameof(this.RolesToAdd)}: {roles}, {nameof(this.RolesToRemove)}: {rolesToRemove}";
        }
    }

    /// <summary>
    /// Role to add or remove.
    /// </summary>
    public class Role
    {
        /// <summary>
        /// Gets or sets the product instance id.
        /// </summary>
        public Guid? ProductInstanceId { get; set; }

        /// <summary>
        /// Gets or sets the business id.
        /// </summary>
        public Guid? BusinessId { get; set; }

        /// <summary>
        /// Gets or sets the role id.
        /// </summary>
        public Guid? RoleId { get; set; }

        /// <summary>
        /// Gets or sets the role name.
        /// </summary>
        public string RoleName { get; set; }

        /// <summary>
        /// Gets or sets the tenant id.
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// Gets or sets the product code.
        /// </summary>
        public string ProductCode { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            // Roles are joined with ';', so one role appears as "ProductInstanceId: x, BusinessId:
            // y, ..." and each role is separated by a semicolon.
            var productInstanceId = this.ProductInstanceId;

            return $"{nameof(this.ProductInstanceId)}: {productInstanceId}, {nameof(this.BusinessId)}: {this.BusinessId}, {nameof(this.RoleId)}: {this.RoleId}, {nameof(this.RoleName)}: {this.RoleName}, {nameof(this.TenantId)}: {this.TenantId}, {nameof(this.ProductCode)}: {this.ProductCode}";
        }
    }
}
