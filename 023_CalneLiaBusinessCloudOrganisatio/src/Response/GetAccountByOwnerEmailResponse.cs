/*
 * Converts the service model for an account looked up by its owner's email into the library's
 * account response. GetAccountByOwnerEmailAsync returns the result, or null on 403 or 404.
 */
using CalneLia.BusinessCloud.Organisation.Infrastructure;
using CalneLia.BusinessCloud.Organisation.Models;
using System.Linq;

namespace CalneLia.BusinessCloud.Organisation.Response
{
    public class GetAccountByOwnerEmailResponse : BaseAccountResponseModel
    {
        /// <summary>
        /// Builds the response field for field from the service model. AccountSettings is rebuilt
        /// as a new list through AccountSetting.From, which throws ArgumentNullException when the
        /// source collection is null, while the AdditionalProperties dictionary is shared rather
        /// than copied.
        /// </summary>
        internal static GetAccountByOwnerEmailResponse From(V1GetAccountByOwnerEmailResponseModel response)
        {
            return new GetAccountByOwnerEmailResponse {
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
