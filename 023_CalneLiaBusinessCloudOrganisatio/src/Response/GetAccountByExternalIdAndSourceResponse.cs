/*
 * Converts the service model for an account found by external source and id into the library's
 * account response. GetAccountIdByExternalIdAndSourceAsync returns the result, or null on 403.
 */
using CalneLia.BusinessCloud.Organisation.Infrastructure;
using CalneLia.BusinessCloud.Organisation.Models;
using System.Linq;

namespace CalneLia.BusinessCloud.Organisation.Response
{
    public class GetAccountByExternalIdAndSourceResponse : BaseAccountResponseModel
    {
        /// <summary>
        /// Copies each base property one to one. AccountSettings becomes a new list of
        /// AccountSetting.From results, so a null AccountSettings makes Select throw
        /// ArgumentNullException. AdditionalProperties is assigned directly, so the response shares
        /// that dictionary with the service model.
        /// </summary>
        internal static GetAccountByExternalIdAndSourceResponse From(V1GetAccountByExternalIdAndSourceResponseModel response)
        {
            return new GetAccountByExternalIdAndSourceResponse {
                Id = response.Id,
                UserId = response.UserId,
                ExternalId = response.ExternalId,
                ExternalSource = response.ExternalSource,
                CreatedAt = response.CreatedAt,
                CreatedBy = response.CreatedBy,
                UpdatedAt = response.UpdatedAt,
                UpdatedBy = response.UpdatedBy,
                DeletedAt = response.DeletedAt,
                DeletedBy = response.DeletedBy,
                AccountSettings = response.AccountSettings.Select(AccountSetting.From).ToList(),
                AdditionalProperties = response.AdditionalProperties };
        }
    }
}
