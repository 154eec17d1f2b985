/*
 * Builds a subscription-scoped setting from the generated Settings2 shape, copying the inherited
 * setting fields plus the subscription id.
 */
using System;
using CalneLia.BusinessCloud.Organisation.Infrastructure;

namespace CalneLia.BusinessCloud.Organisation.Models
{
    public class ProductSubscriptionSetting : BaseSetting
	{
		/// <summary>
		/// Declared private, so the id set by From is readable only inside this class.
		/// </summary>
		private Guid ProductSubscriptionId { get; set; }

		internal static ProductSubscriptionSetting From(Settings2 model) => new ProductSubscriptionSetting
		{
			ProductSubscriptionId = model.ProductSubscriptionId,
			Key = model.Key,
			Value = model.Value,
			OwnerId = model.OwnerId,
			ReadMode = model.ReadMode,
			WriteMode = model.WriteMode,
			Schema = model.Schema,
			CreatedAt = model.CreatedAt,
			CreatedBy = model.CreatedBy,
			UpdatedAt = model.UpdatedAt,
			UpdatedBy = model.UpdatedBy
		};
    }
}
