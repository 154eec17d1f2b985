/*
 * Maps two generated product-instance shapes onto one model, copying identity, tenant, status and
 * audit fields and converting the nested licences through ProductLicenseModel.From. Every setter
 * is private, so the two From factories are the only way these values get set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.BusinessCloud.Organisation.Enums;
using CalneLia.BusinessCloud.Organisation.Infrastructure;

namespace CalneLia.BusinessCloud.Organisation.Models
{
    public class ProductInstanceModel
    {
        public Guid Id { get; private set; }
        public Guid AccountId { get; private set; }
        public Guid BusinessId { get; private set; }
        public Guid TenantId { get; private set; }
        public string ProductCode { get; private set; }
        public string Name { get; private set; }
        public bool? Trial { get; private set; }
        public bool Conflict { get; private set; }
        public ICollection<string> ProductLicenseTypeCodes { get; private set; }
        public ProductType? ProductType { get; private set; }
        public ProductInstanceStatus Status { get; private set; }
        public DateTimeOffset CreatedAt { get; private set; }
        public string CreatedBy { get; private set; }
        public DateTimeOffset? UpdatedAt { get; private set; }
        public string UpdatedBy { get; private set; }
        public DateTimeOffset? DeletedAt { get; private set; }
        public string DeletedBy { get; private set; }
        public ICollection<ProductLicenseModel> ProductLicenses { get; private set; }
        /// <summary>
        /// ProductLicenses is normalised: a null source list becomes an empty array, so readers can
        /// enumerate it without a null check. ProductLicenseTypeCodes is assigned as given, so it
        /// stays null when the source is null. Passing ProductLicenseModel.From as a method group
        /// lets overload resolution pick the From that matches the source element type.
        /// </summary>
        internal static ProductInstanceModel From(Anonymous11 pi) => new ProductInstanceModel
		{
			Id = pi.Id,
			AccountId = pi.AccountId,
			BusinessId = pi.BusinessId,
			TenantId = pi.TenantId,
			ProductCode = pi.ProductCode,
			Name = pi.Name,
			Trial = pi.Trial,
			Conflict = pi.Conflict,
			ProductLicenses = pi.ProductLicenses?.Select(ProductLicenseModel.From).ToArray() ?? Array.Empty<ProductLicenseModel>(),
			ProductLicenseTypeCodes = pi.ProductLicenseTypeCodes,
			ProductType = pi.ProductType == null ? null : (ProductType)pi.ProductType,
			Status = pi.Status,
			CreatedAt = pi.CreatedAt,
			CreatedBy = pi.CreatedBy,
			UpdatedAt = pi.UpdatedAt,
			UpdatedBy = pi.UpdatedBy,
			DeletedAt = pi.DeletedAt,
			DeletedBy = pi.DeletedBy
		};

        /// <summary>
        /// Same mapping as the overload above for the other source shape, and the two bodies must
        /// stay identical. ProductType is cast to the ProductType enum only when the source value
        /// is present; otherwise it stays null.
        /// </summary>
        internal static ProductInstanceModel From(Anonymous4 pi) => new ProductInstanceModel
		{
			Id = pi.Id,
			AccountId = pi.AccountId,
			BusinessId = pi.BusinessId,
			TenantId = pi.TenantId,
			ProductCode = pi.ProductCode,
			Name = pi.Name,
			Trial = pi.Trial,
			Conflict = pi.Conflict,
			ProductLicenses = pi.ProductLicenses?.Select(ProductLicenseModel.From).ToArray() ?? Array.Empty<ProductLicenseModel>(),
			ProductLicenseTypeCodes = pi.ProductLicenseTypeCodes,
			ProductType = pi.ProductType == null ? null : (ProductType)pi.ProductType,
			Status = pi.Status,
			CreatedAt = pi.CreatedAt,
			CreatedBy = pi.CreatedBy,
			UpdatedAt = pi.UpdatedAt,
			UpdatedBy = pi.UpdatedBy,
			DeletedAt = pi.DeletedAt,
			DeletedBy = pi.DeletedBy
		};
    }
}
