namespace CalneLia.BusinessCloud.Organisation.Response
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CalneLia.BusinessCloud.Organisation.Enums;
    using CalneLia.BusinessCloud.Organisation.Infrastructure;
    using CalneLia.BusinessCloud.Organisation.Models;

    /// <summary>
    /// Response from getting the tenant product subscription.
    /// </summary>
    public class GetProductSubscriptionResponseModel
    {
        /// <summary>
        /// Gets or sets the product subscription id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the id of the account that this subscription belongs to.
        /// </summary>
        public Guid AccountId { get; set; }

        /// <summary>
        /// Gets or sets the id of the account that contains the managing user.
        /// </summary>
        public string ManagingAccountId { get; set; }

        /// <summary>
        /// Gets or sets a unique subscription id that originated
        /// from the specified "Origin".
        /// </summary>
        public string SubscriptionId { get; set; }

        /// <summary>
        /// Gets or sets the origin of the subscription.
        /// </summary>
        public string Origin { get; set; }

        /// <summary>
        /// Gets or sets a unique ID for a product in the back office system.
        /// </summary>
        public string BackOfficeId { get; set; }

        /// <summary>
        /// Gets or sets the source of the unique “instance” ID.
        /// </summary>
        public string BackOfficeSource { get; set; }

        /// <summary>
        /// Gets or sets the product subscription status.
        /// </summary>
        public ProductSubscriptionStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the date and time when this record was created, in date time offset format.
        /// </summary>
        public DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the user who created this record.
        /// </summary>
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the date and time when this record was last updated, in date time offset format.
        /// Format: YYYY-MM-DDTHH:mm:ss.sss±hh:mm.
        /// Example: 2007-01-02T12:13:14.777-08:00.
        /// </summary>
        public DateTimeOffset? UpdatedAt { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the user who updated this record.
        /// </summary>
        public string UpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets the product settings.
        /// </summary>
        public ICollection<ProductSubscriptionSetting> Settings { get; set; }

        /// <summary>
        /// Gets or sets any additional information about the product subscription.
        /// </summary>
        public IDictionary<string, object> AdditionalProperties { get; set; }

        /// <summary>
        /// Creates a new instance of <see cref="GetProductSubscriptionResponseModel"/> from a 
        /// <see cref="Anonymous18"/>
        /// </summary>
        /// <param name="model">The web response.</param>
        /// <returns>A product subscription.</returns>
        internal static GetProductSubscriptionResponseModel From(Anonymous18 model)
        {
            // Unlike the licences response, this mapping never sets AdditionalProperties, so it
            // stays null. A null Settings collection throws from Select.
            return new GetProductSubscriptionResponseModel
            {
                Id = model.Id,
                AccountId = model.AccountId,
                ManagingAccountId = model.ManagingAccountId,
                SubscriptionId = model.SubscriptionId,
                Origin = model.Origin,
                BackOfficeId = model.BackOfficeId,
                BackOfficeSource = model.BackOfficeSource,
                Status = model.Status,
                CreatedAt = model.CreatedAt,
                CreatedBy = model.CreatedBy,
                UpdatedAt = model.UpdatedAt,
                UpdatedBy = model.UpdatedBy,
                Settings = model.Settings.Select(ProductSubscriptionSetting.From).ToList()
            };
        }
    }
}
