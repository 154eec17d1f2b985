/*
 * Builds account-scoped settings from two generated account-settings types and a get-setting
 * response model, copying the same eleven fields in each case. The key, value, owner, access
 * modes, schema and audit fields are inherited, and only AccountId is declared here.
 */
using System;
using CalneLia.BusinessCloud.Organisation.Infrastructure;

namespace CalneLia.BusinessCloud.Organisation.Models
{
    public class AccountSetting : BaseSetting
    {
        public Guid AccountId { get; set; }
        
        /// <summary>
        /// Each overload is internal, so code outside the assembly can receive an AccountSetting
        /// but cannot call these factories with the infrastructure types. A field added to one
        /// overload has to be added to all three to keep them in step.
        /// </summary>
        internal static AccountSetting From(AccountSettings4 accountSettings) => new AccountSetting
		{
			AccountId = accountSettings.AccountId,
			Key = accountSettings.Key,
			Value = accountSettings.Value,
			OwnerId = accountSettings.OwnerId,
			ReadMode = accountSettings.ReadMode,
			WriteMode = accountSettings.WriteMode,
			Schema = accountSettings.Schema,
			CreatedAt = accountSettings.CreatedAt,
			CreatedBy = accountSettings.CreatedBy,
			UpdatedAt = accountSettings.UpdatedAt,
			UpdatedBy = accountSettings.UpdatedBy
		};
        internal static AccountSetting From(AccountSettings5 accountSettings) => new AccountSetting
		{
			AccountId = accountSettings.AccountId,
			Key = accountSettings.Key,
			Value = accountSettings.Value,
			OwnerId = accountSettings.OwnerId,
			ReadMode = accountSettings.ReadMode,
			WriteMode = accountSettings.WriteMode,
			Schema = accountSettings.Schema,
			CreatedAt = accountSettings.CreatedAt,
			CreatedBy = accountSettings.CreatedBy,
			UpdatedAt = accountSettings.UpdatedAt,
			UpdatedBy = accountSettings.UpdatedBy
		};

        internal static AccountSetting From(V1GetAccountSettingResponseModel model) => new AccountSetting
		{
			AccountId = model.AccountId,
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
