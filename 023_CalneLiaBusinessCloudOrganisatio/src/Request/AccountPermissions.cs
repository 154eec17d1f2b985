namespace CalneLia.BusinessCloud.Organisation.Request
{
    /// <summary>
    /// All allowed permissions for the user.
    /// </summary>
    public class AccountPermissions
    {
        /// <summary>
        /// Gets or sets a value indicating whether the user can manage other users.
        /// </summary>
        public bool UserManagement { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the user can manage subscriptions.
        /// </summary>
        public bool SubscriptionManagement { get; set; }

        /// <inheritdoc />
        public override string ToString()
        {
            // Used when requests are formatted with ToString, such as those in UpdateUserRequest
            // and InviteUserRequest.
            return $"{nameof(this.UserManagement)}: {this.UserManagement}, {nameof(this.SubscriptionManagement)}: {this.SubscriptionManagement}";
        }
    }
}
