namespace CalneLia.BusinessCloud.Organisation.Response
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CalneLia.BusinessCloud.Organisation.Enums;
    using CalneLia.BusinessCloud.Organisation.Infrastructure;
    using CalneLia.BusinessCloud.Organisation.Models;

    /// <summary>
    /// Response from getting the tenant product subscription and its licences.
    /// </summary>
    public class GetProductSubscriptionAndItsLicencesResponse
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
        /// Gets or sets the product licences.
        /// </summary>
        public ICollection<ProductLicenseModel> Licenses { get; set; }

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
        /// </summary>
        public DateTimeOffset? UpdatedAt { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the user who updated this record.
        /// </summary>
        public string UpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets any additional information about the product subscription.
        /// </summary>
        public IDictionary<string, object> AdditionalProperties { get; set; }

        /// <summary>
        /// Creates a new instance of <see cref="GetProductSubscriptionAndItsLicencesResponse"/> from a 
        /// <see cref="V1GetProductSubscriptionAndLicensesByIdResponseModel"/>
        /// </summary>
        /// <param name="model">The web response.</param>
        /// <returns>A product subscription.</returns>
        internal static GetProductSubscriptionAndItsLicencesResponse From(V1GetProductSubscriptionAndLicensesByIdResponseModel model)
        {
            // The licences are projected into a new list, so the result does not share that
            // collection with the model. A null Licenses on the model throws ArgumentNullException
            // from Select. AdditionalProperties, however, is passed by reference.
            return new GetProductSubscriptionAndItsLicencesResponse
            {
                Id = model.Id,
                AccountId = model.AccountId,
                ManagingAccountId = model.ManagingAccountId,
                SubscriptionId = model.SubscriptionId,
                Origin = model.Origin,
                BackOfficeId = model.BackOfficeId,
                BackOfficeSource = model.BackOfficeSource,
                Status = model.Status,
                Licenses = model.Licenses.Select(ProductLicenseModel.From).ToList(),
                CreatedAt = model.CreatedAt,
                CreatedBy = model.CreatedBy,
                UpdatedAt = model.UpdatedAt,
                UpdatedBy = model.UpdatedBy,
                AdditionalProperties = model.AdditionalProperties
            };
        }
    }
}
