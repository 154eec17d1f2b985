/*
 * Builds user-scoped settings from two generated shapes, UserSettings4 and UserSettings6. Each
 * copies UserId together with the key, value, owner, access modes, schema and audit fields
 * inherited from the base setting.
 */
using System;
using CalneLia.BusinessCloud.Organisation.Infrastructure;

namespace CalneLia.BusinessCloud.Organisation.Models
{
    public class UserSetting : BaseSetting
    {
        public Guid UserId { get; set; }
        
        internal static UserSetting From(UserSettings4 userSettings) => new UserSetting
		{
			UserId = userSettings.UserId,
			Key = userSettings.Key,
			Value = userSettings.Value,
			OwnerId = userSettings.OwnerId,
			ReadMode = userSettings.ReadMode,
			WriteMode = userSettings.WriteMode,
			Schema = userSettings.Schema,
			CreatedAt = userSettings.CreatedAt,
			CreatedBy = userSettings.CreatedBy,
			UpdatedAt = userSettings.UpdatedAt,
			UpdatedBy = userSettings.UpdatedBy
		};
        /// <summary>
        /// Same body as the overload above. The two must change together, since nothing shared
        /// enforces that both copy the same fields.
        /// </summary>
        internal static UserSetting From(UserSettings6 userSettings) => new UserSetting
		{
			UserId = userSettings.UserId,
			Key = userSettings.Key,
			Value = userSettings.Value,
			OwnerId = userSettings.OwnerId,
			ReadMode = userSettings.ReadMode,
			WriteMode = userSettings.WriteMode,
			Schema = userSettings.Schema,
			CreatedAt = userSettings.CreatedAt,
			CreatedBy = userSettings.CreatedBy,
			UpdatedAt = userSettings.UpdatedAt,
			UpdatedBy = userSettings.UpdatedBy
		};
    }
}
