/*
 * Copies the nine fields of a generated UserAuths4 record into a public model whose properties are
 * all settable.
 */
using System;
using CalneLia.BusinessCloud.Organisation.Infrastructure;

namespace CalneLia.BusinessCloud.Organisation.Models
{
    public class UserAuth
    {
        public Guid? UserId { get; set; }
        public string ProviderId { get; set; }
        public string ProviderType { get; set; }
        public string PrincipalId { get; set; }
        public DateTimeOffset? LastLogin { get; set; }
        
        /// <summary>
        /// Unlike the other models here, CreatedAt is nullable, so a record without a creation time
        /// maps to null.
        /// </summary>
        public DateTimeOffset? CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }
        internal static UserAuth From(UserAuths4 userAuth) => new UserAuth
		{
			UserId = userAuth.UserId,
			ProviderId = userAuth.ProviderId,
			ProviderType = userAuth.ProviderType,
			PrincipalId = userAuth.PrincipalId,
			LastLogin = userAuth.LastLogin,
			CreatedAt = userAuth.CreatedAt,
			CreatedBy = userAuth.CreatedBy,
			UpdatedAt = userAuth.UpdatedAt,
			UpdatedBy = userAuth.UpdatedBy
		};
    }
}
