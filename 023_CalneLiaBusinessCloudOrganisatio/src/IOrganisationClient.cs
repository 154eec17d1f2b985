/*
 * Declares the asynchronous calls to the organisation service that other code programs against,
 * covering users, businesses, accounts, settings, subscriptions and product instances. Paged
 * listings return IPagedResult, while the GetAll listings return one whole ICollection. Every call
 * takes a CancellationToken, and the optional parameters come after it.
 */
using CalneLia.BusinessCloud.Common.Result;
using CalneLia.BusinessCloud.Organisation.Models;
using CalneLia.BusinessCloud.Organisation.Request;
using CalneLia.BusinessCloud.Organisation.Response;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.BusinessCloud.Organisation
{
    /// <summary>
    /// Client of the organisation service: users, businesses, accounts, subscriptions, licences and product instances.
    /// </summary>
    public interface IOrganisationClient
    {
        Task<InviteUserResponse> InviteUserAsync(InviteUserRequest inviteUserRequest, Guid accountId, CancellationToken cancellationToken);

        Task UpdateUserAsync(UpdateUserRequest updateUserRequest, Guid accountId, Guid userId, CancellationToken cancellationToken);

        /// <summary>
        /// keys defaults to null. Here and below, optional parameters follow the cancellation
        /// token, so callers pass the token first or name the optional arguments.
        /// </summary>
        Task<VelnoVelUser> GetUserByIdAsync(Guid userId, CancellationToken cancellationToken, IEnumerable<string> keys = null);

        Task DeleteBusinessSettingAsync(DeleteBusinessSettingRequest deleteBusinessSettingRequest, CancellationToken cancellationToken);

        Task DeleteProductInstanceSettingAsync(DeleteProductInstanceSettingRequest deleteProductInstanceSettingRequest, CancellationToken cancellationToken);

        Task ApplyTenantProductSettingAsync(ApplyTenantProductSettingRequest applyTenantProductSettingRequest, CancellationToken cancellationToken);

        /// <summary>
        /// Unlike GetUserByIdAsync, keys is required here and comes before the ID.
        /// </summary>
        Task<GetBusinessByIdResponse> GetBusinessByBusinessIdAsync(IEnumerable<string> keys, Guid businessId, CancellationToken cancellationToken);

        Task<GetMainBusinessAddressResponse> GetMainBusinessAddressAsync(Guid businessId, CancellationToken cancellationToken);

        /// <summary>
        /// Both arguments are strings, source first and ID second, so swapped arguments still
        /// compile.
        /// </summary>
        Task<GetAccountByExternalIdAndSourceResponse> GetAccountIdByExternalIdAndSourceAsync(string externalSource, string externalId, CancellationToken cancellationToken);

        Task<AccountSetting> GetAccountSettingsAsync(Guid accountId, string key, CancellationToken cancellationToken);

        Task<GetAccountByOwnerEmailResponse> GetAccountByOwnerEmailAsync(string email, CancellationToken cancellationToken);

        /// <summary>
        /// Defaults to page 1 with 500 items, and businessId stays null unless given.
        /// </summary>
        Task<IPagedResult<GetProductSubscriptionResponseModel>> GetAllProductSubscriptionsByAccountIdAsync(Guid accountId, IEnumerable<string> keys, string productCode, CancellationToken cancellationToken, int pageNumber = 1, int pageItems = 500, Guid? businessId = null);

        Task<GetProductSubscriptionAndItsLicencesResponse> GetProductSubscriptionAndItsLicencesByIdAsync(string subscriptionId, CancellationToken cancellationToken);

        /// <summary>
        /// Returns a VelnoVelUser, the same type as the two user lookups.
        /// </summary>
        Task<VelnoVelUser> RecordUserLoginAsync(RecordUserLoginRequest userLogin, CancellationToken cancellationToken);

        Task<VelnoVelUser> GetUserByAuth0Async(string auth0, CancellationToken cancellationToken);

        /// <summary>
        /// Page 1 with 500 items by default. GetAllBusinessProductInstancesAsync returns the full
        /// collection instead of one page.
        /// </summary>
        Task<IPagedResult<ProductInstanceModel>> GetBusinessProductInstancesAsync(Guid businessId, CancellationToken cancellationToken, int pageNumber = 1, int pageItems = 500);

        Task<ICollection<ProductInstanceModel>> GetAllBusinessProductInstancesAsync(Guid businessId, CancellationToken cancellationToken);

        /// <summary>
        /// Here the page size defaults to 25, not the 500 of the business listing, and the first
        /// parameter is named page.
        /// </summary>
        Task<IPagedResult<ProductInstanceModel>> GetAccountProductInstancesAsync(Guid accountId, CancellationToken cancellationToken, int page = 1, int pageItems = 25);

        Task<ICollection<ProductInstanceModel>> GetAllAccountProductInstancesAsync(Guid accountId, CancellationToken cancellationToken);
    }
}
