/*
 * Flattens three generated licence shapes into one model, which ProductInstanceModel collects per
 * product instance. Each From overload copies the same nine fields.
 */
using System;
using CalneLia.BusinessCloud.Organisation.Infrastructure;

namespace CalneLia.BusinessCloud.Organisation.Models
{
    public class ProductLicenseModel
    {
        public string Product { get; set; }
        /// <summary>
        /// The audit fields have private setters, so only the From factories can fill them. Id,
        /// Product, licence type, expiry and subscription id stay publicly settable after mapping.
        /// </summary>
        public DateTimeOffset CreatedAt { get; private set; }
        public string CreatedBy { get; private set; }
        public DateTimeOffset? UpdatedAt { get; private set; }
        public string UpdatedBy { get; private set; }
        public Guid Id { get; set; }
        public string ProductLicenseType { get; set; }
        /// <summary>
        /// Expiry is copied as is from the source, with no default or range check applied here.
        /// </summary>
        public DateTimeOffset Expires { get; set; }
        public Guid ProductSubscriptionId { get; set; }
        internal static ProductLicenseModel From(ProductLicenses pl) => new ProductLicenseModel
		{
			Id = pl.Id,
			Product = pl.Product,
			ProductLicenseType = pl.ProductLicenseType,
			Expires = pl.Expires,
			ProductSubscriptionId = pl.ProductSubscriptionId,
			CreatedAt = pl.CreatedAt,
			CreatedBy = pl.CreatedBy,
			UpdatedAt = pl.UpdatedAt,
			UpdatedBy = pl.UpdatedBy
		};
        internal static ProductLicenseModel From(ProductLicenses2 pl) => new ProductLicenseModel
		{
			Id = pl.Id,
			Product = pl.Product,
			ProductLicenseType = pl.ProductLicenseType,
			Expires = pl.Expires,
			ProductSubscriptionId = pl.ProductSubscriptionId,
			CreatedAt = pl.CreatedAt,
			CreatedBy = pl.CreatedBy,
			UpdatedAt = pl.UpdatedAt,
			UpdatedBy = pl.UpdatedBy
		};

        /// <summary>
        /// This overload takes the Licenses shape; keep it in step with the other two whenever
        /// fields change.
        /// </summary>
        internal static ProductLicenseModel From(Licenses model) => new ProductLicenseModel
		{
			Id = model.Id,
			Product = model.Product,
			ProductLicenseType = model.ProductLicenseType,
			Expires = model.Expires,
			ProductSubscriptionId = model.ProductSubscriptionId,
			CreatedAt = model.CreatedAt,
			CreatedBy = model.CreatedBy,
			UpdatedAt = model.UpdatedAt,
			UpdatedBy = model.UpdatedBy
		};
    }
}
