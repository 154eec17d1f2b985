/*
 * Calls an organisation service through one lazily built Proxy and converts its results into this
 * library's request and response types. Most public methods follow one pattern: build a body and
 * request signature where needed, await a single Proxy call, map the Result with a static From
 * method, and handle failures. Some HTTP statuses count as outcomes rather than errors: 204 on
 * invite, 403 or 404 on deletes, on applies and on some lookups, which end as a no-op or a null
 * return. Other failures are rethrown wrapped in InvalidOperationException, usually after an error
 * log, and some first get a readable description from a per-method table of service error codes.
 * The GetAll methods loop page by page over the paged methods, and every call shares the same
 * Proxy instance.
 */
using CalneLia.BusinessCloud.Common;
using CalneLia.BusinessCloud.Common.HttpClient;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.BusinessCloud.Common.NSwag;
using CalneLia.BusinessCloud.Common.Result;
using CalneLia.BusinessCloud.Organisation.Infrastructure;
using CalneLia.BusinessCloud.Organisation.Models;
using CalneLia.BusinessCloud.Organisation.Request;
using CalneLia.BusinessCloud.Organisation.Response;
using CalneLia.Core.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace CalneLia.BusinessCloud.Organisation
{
    /// <summary>
    /// The only state is the two readonly fields, so concurrent calls on one instance share a
    /// single Proxy and therefore a single HttpClient.
    /// </summary>
    internal class OrganisationClient : IOrganisationClient
    {
        /// <summary>
        /// The Proxy is built on the first access to Value, not in the constructor, so constructing
        /// this client never invokes the HttpClient factory. The default Lazy mode runs the factory
        /// at most once, even when several first calls happen together. If creation throws, Lazy
        /// caches that exception and rethrows it on every later access.
        /// </summary>
        private readonly Lazy<Proxy> proxy;
        private readonly ILogger logger;

        /// <summary>
        /// orgServiceUrl becomes the Proxy BaseUrl. The logger is kept for this class's own
        /// messages and is also passed to the Proxy.
        /// </summary>
        public OrganisationClient(Func<HttpClient> httpClientFactory, ITokenResolver tokenResolver, string orgServiceUrl, ILogger<VelnoVel> logger)
        {
            this.logger = logger;
            this.proxy = new Lazy<Proxy>(() =>
            {
                // The factory is invoked only here, inside the Lazy initialiser, so each
                // OrganisationClient obtains exactly one HttpClient and sends every request
                // through it with the same token resolver.
                return new Proxy(httpClientFactory.Invoke(), tokenResolver, logger)
                {
                    BaseUrl = orgServiceUrl,
                    ReadResponseAsString = true
                };
            });
        }

        /// <summary>
        /// Sends an account invite for accountId. The request signature is passed as the argument
        /// the debug log labels idempotencyKey, so whatever GetRequestSignature returns is the
        /// value the service receives as that key.
        /// </summary>
        public async Task<InviteUserResponse> InviteUserAsync(InviteUserRequest inviteUserRequest, Guid accountId, CancellationToken cancellationToken)
        {
            var body = inviteUserRequest.ToRequest();
            var requestSignature = inviteUserRequest.GetRequestSignature();

            // The whole body is written to the debug log, including whatever ToRequest puts into
            // it.
            logger.Debug($"{nameof(Proxy.V1CreateUserAccountInviteAsync)} with idempotencyKey: {requestSignature}, {nameof(accountId)}: {accountId},  Body: {body}");

            try
            {
                var accountResponse = await proxy.Value.V1CreateUserAccountInviteAsync(body, requestSignature, accountId, cancellationToken).ConfigureAwait(false);
                return InviteUserResponse.From(accountResponse.Result);
            }
            catch (ApiException apiException) when (apiException.StatusCode == 204)
            {
                // The service's 204 reply arrives as an ApiException. This filtered catch runs
                // before the general handler, so a no-content reply counts as success: it logs the
                // invited email and returns an empty InviteUserResponse instead of throwing.
                logger.Info($"{nameof(InviteUserAsync)}, Invitation accepted for user {inviteUserRequest.Email}");
                return new InviteUserResponse();
            }
            catch (Exception e)
            {
                // adding readable error situation to the API returned errors
                var knownErrorCodes = new Dictionary<string, string>
                {
                    {"400-1-13", "The request contains one or more invalid parameter values."},
                    {"400-10-19", "The specified user is pending deletion."},
                    {"400-10-20", "The specified account is pending deletion."},
                    {"403-1-7", "The caller or invitation issuer does not have permissions to manage users."},
                    {"403-1-11", "The caller or invitation issuer does not have permissions to manage roles."},
                    {"404-1-12", "Cannot find the specified account."},
                    {"422-1-9", "Account invitation validation has failed because of an internal error: Could not get value of the required context key."},
                    {"422-1-14", "Cannot find one or more roles specified in the request."},
                    {"422-1-15", "Cannot find one or more items specified in the `Roles` array (such as product instance, business, or role)."},
                    {"422-1-16", "No roles or account permissions defined in the request."},
                    {"422-1-28", "Cannot invite user because the user owns the target account."},
                    {"422-1-36", "One or more `roles` in Roles cannot be used because they are deprecated."},
                    {"422-1-43", "The request exceeds the maximum number of users set for one or more product instances specified in the `Roles` array."},
                    {"422-6-24", "`Locale` parameter value is empty or invalid."}
                };
                // The table is only consulted when the failure is an ApiException. If its
                // SbcErrorCode is a key in the table, the text is written onto that same
                // exception's SbcErrorCodeDescription. The exception then travels as the
                // InnerException of the InvalidOperationException, so callers read the description
                // there. For example, SbcErrorCode "404-1-12" gets the account-not-found text; a
                // code missing from the table leaves the description as it was.
                if ((e as ApiException) is ApiException sbcEx && knownErrorCodes.TryGetValue(sbcEx.SbcErrorCode, out string error))
                {
                    sbcEx.SbcErrorCodeDescription = error;
                }

                logger.Error($"{nameof(InviteUserAsync)}, Error occurred while sending invite to user", e);
                // Every failure other than 204 leaves as InvalidOperationException. That includes
                // OperationCanceledException from the token, because the general catch does not
                // exclude it.
                throw new InvalidOperationException("Error occurred while sending invite to user", e);
            }
        }

        /// <summary>
        /// Updates a user within an account and returns nothing. The signature and logging follow
        /// the invite path, but no status is treated as success, and the error-code table used here
        /// is separate from the invite table.
        /// </summary>
        public async Task UpdateUserAsync(UpdateUserRequest updateUserRequest, Guid accountId, Guid userId, CancellationToken cancellationToken)
        {
            var body = updateUserRequest.ToRequest();
            var requestSignature = updateUserRequest.GetRequestSignature();

            logger.Debug($"{nameof(Proxy.V1UpdateAccountUserAsync)} with idempotencyKey: {requestSignature}, {nameof(accountId)}: {accountId},  {nameof(userId)}: {userId},  Body: {body}");

            try
            {
                await proxy.Value.V1UpdateAccountUserAsync(body, requestSignature, accountId, userId, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // adding readable error situation to the API returned errors
                var knownErrorCodes = new Dictionary<string, string>
                {
                    {"400-2-1", "The request body is empty."},
                    {"400-2-2", "The specified `ProductInstanceId` is not linked to the specified `BusinessId.`"},
                    {"400-2-6", "User specified in `UserId` cannot update account permissions because the user owns the target account."},
                    {"403-2-4", "The calling principal does not have permissions to manage roles specified in the request."},
                    {"404-2-7", "Cannot find the account specified in the request."},
                    {"404-2-8", "Cannot find the user specified in the request."},
                    {"404-3-1", "Cannot find the business related to the role."},
                    {"422-1-36", "One or more roles in `Roles` cannot be used because they are deprecated."},
                    {"422-2-9", "User with the specified `UserId` does not have any authentication configurations (`UserAuths`) set up."},
                    {"422-2-10", "One or more roles in `RolesAdded` cannot be used because they are deprecated."}
                };
                // This is the same enrichment as the invite path: a matching code sets the
                // description on the ApiException, which then becomes the InnerException of the
                // InvalidOperationException.
                if ((e as ApiException) is ApiException sbcEx && knownErrorCodes.TryGetValue(sbcEx.SbcErrorCode, out string error))
                {
                    sbcEx.SbcErrorCodeDescription = error;
                }

                logger.Error($"{nameof(InviteUserAsync)}, Error occurred while sending invite to user", e);
                throw new InvalidOperationException("Error occurred while sending invite to user", e);
            }
        }

        /// <summary>
        /// keys defaults to null and is passed to V2GetUserByIdAsync unchanged. No status maps to
        /// null here, so any failure is logged with its exception and thrown as
        /// InvalidOperationException.
        /// </summary>
        public async Task<VelnoVelUser> GetUserByIdAsync(Guid userId, CancellationToken cancellationToken, IEnumerable<string> keys = null)
        {
            try
            {
                var account = await proxy.Value.V2GetUserByIdAsync(keys, userId, cancellationToken);
                return VelnoVelUser.From(account.Result);
            }
            catch (Exception e)
            {
                logger.Error($"{nameof(GetUserByIdAsync)}, Error occurred while retrieving user by id.", e);
                throw new InvalidOperationException("Error occurred while retrieving user by id", e);
            }
        }

        /// <summary>
        /// Deletes one business setting, addressed by BusinessId and Key, with the request
        /// signature as the first argument. A 404 is logged at debug level and swallowed, so
        /// deleting an absent setting completes normally. Other failures are wrapped without an
        /// error log.
        /// </summary>
        public async Task DeleteBusinessSettingAsync(DeleteBusinessSettingRequest deleteBusinessSettingRequest, CancellationToken cancellationToken)
        {
            try
            {
                await proxy.Value.V1RemoveBusinessSettingAsync(deleteBusinessSettingRequest.GetRequestSignature(), deleteBusinessSettingRequest.BusinessId, deleteBusinessSettingRequest.Key, cancellationToken);
            }
            catch (ApiException ex) when (ex.StatusCode == (int)HttpStatusCode.NotFound)
            {
                logger.Debug($"{nameof(DeleteBusinessSettingAsync)}, endpoint returned {HttpStatusCode.NotFound}");
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("Error occured while delete business settings", e);
            }
        }

        /// <summary>
        /// Works like DeleteBusinessSettingAsync but is scoped to AccountId and ProductInstanceId.
        /// It also swallows 403, so a caller without permission sees the same silent completion as
        /// a successful delete.
        /// </summary>
        public async Task DeleteProductInstanceSettingAsync(DeleteProductInstanceSettingRequest deleteProductInstanceSettingRequest, CancellationToken cancellationToken)
        {
            try
            {
                await proxy.Value.V1RemoveProductInstanceSettingAsync(deleteProductInstanceSettingRequest.GetRequestSignature(), deleteProductInstanceSettingRequest.AccountId, deleteProductInstanceSettingRequest.ProductInstanceId, deleteProductInstanceSettingRequest.Key, cancellationToken);
            }
            catch (ApiException ex) when (ex.StatusCode == (int)HttpStatusCode.NotFound)
            {
                logger.Debug($"{nameof(DeleteProductInstanceSettingAsync)}, endpoint returned {HttpStatusCode.NotFound}");
            }
            catch (ApiException ex) when (ex.StatusCode == (int)HttpStatusCode.Forbidden)
            {
                logger.Debug($"{nameof(DeleteProductInstanceSettingAsync)}, endpoint returned {HttpStatusCode.Forbidden}");
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("Error occured while delete product instance settings", e);
            }
        }

        /// <summary>
        /// Sends the signature together with the ToRequest body, addressed by TenantId, ProductCode
        /// and Key. As with the product instance delete, a 404 or 403 is logged at debug level and
        /// the method returns normally, so callers cannot tell either from success.
        /// </summary>
        public async Task ApplyTenantProductSettingAsync(ApplyTenantProductSettingRequest applyTenantProductSettingRequest, CancellationToken cancellationToken)
        {
            try
            {
                await proxy.Value.V1ApplyTenantProductSettingAsync(applyTenantProductSettingRequest.GetRequestSignature(), applyTenantProductSettingRequest.ToRequest(), applyTenantProductSettingRequest.TenantId, applyTenantProductSettingRequest.ProductCode, applyTenantProductSettingRequest.Key, cancellationToken);
            }
            catch (ApiException ex) when (ex.StatusCode == (int)HttpStatusCode.NotFound)
            {
                logger.Debug($"{nameof(ApplyTenantProductSettingAsync)}, endpoint returned {HttpStatusCode.NotFound}");
            }
            catch (ApiException ex) when (ex.StatusCode == (int)HttpStatusCode.Forbidden)
            {
                logger.Debug($"{nameof(ApplyTenantProductSettingAsync)}, endpoint returned {HttpStatusCode.Forbidden}");
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("Error occured while apply tenant product setting", e);
            }
        }

        /// <summary>
        /// keys passes through unchanged to V2GetBusinessByIdAsync.
        /// </summary>
        public async Task<GetBusinessByIdResponse> GetBusinessByBusinessIdAsync(IEnumerable<string> keys, Guid businessId, CancellationToken cancellationToken)
        {
            try
            {
                var businessResult = await proxy.Value.V2GetBusinessByIdAsync(keys, businessId, cancellationToken);
                return GetBusinessByIdResponse.From(businessResult.Result);
            }
            catch (Exception e)
            {
                // The error log carries only the business id; the original exception survives only
                // as the InnerException of the throw below.
                logger.Error($"{nameof(GetBusinessByBusinessIdAsync)}, Error occured while retrieving business by business id {businessId}");
                throw new InvalidOperationException($"Error occured while retrieving business by business id {businessId}", e);
            }
        }

        public async Task<GetMainBusinessAddressResponse> GetMainBusinessAddressAsync(Guid businessId, CancellationToken cancellationToken)
        {
            try
            {
                // No key filter is sent and the address type is fixed to "main". The two null
                // arguments that follow leave those Proxy parameters unset.
                string keys = null;
                var addressType = "main";

                var businessResult = await proxy.Value.V1GetBusinessAddressesAsync(keys, addressType, null, null, businessId, cancellationToken);
                return GetMainBusinessAddressResponse.From(businessResult.Result);
            }
            catch (Exception e)
            {
                logger.Error($"{nameof(GetMainBusinessAddressAsync)}, Error occured while retrieving main business address {businessId}");
                throw new InvalidOperationException($"Error occured while retrieving main business address {businessId}", e);
            }
        }

        /// <summary>
        /// A 403 returns null instead of throwing, so callers must null-check the result. A 404 is
        /// not special here: it falls to the general catch and throws InvalidOperationException.
        /// </summary>
        public async Task<GetAccountByExternalIdAndSourceResponse> GetAccountIdByExternalIdAndSourceAsync(string externalSource, string externalId, CancellationToken cancellationToken)
        {
            try
            {
                var accountResult = await proxy.Value.V1GetAccountByExternalIdAndSourceAsync(externalSource, externalId, cancellationToken);
                return GetAccountByExternalIdAndSourceResponse.From(accountResult.Result);
            }
            catch (ApiException ex) when (ex.StatusCode == 403)
            {
                return null;
            }
            catch (Exception e)
            {
                logger.Error($"{nameof(GetAccountIdByExternalIdAndSourceAsync)}, Error occured while retrieving account by externalSource {externalSource} and externalId {externalId}");
                throw new InvalidOperationException($"Error occured while retrieving account by externalSource {externalSource} and externalId {externalId}", e);
            }
        }

        /// <summary>
        /// Here a 404 yields null, meaning no setting was returned for that key, whereas a 403
        /// throws, the reverse of the external-id lookup above.
        /// </summary>
        public async Task<AccountSetting> GetAccountSettingsAsync(Guid accountId, string key, CancellationToken cancellationToken)
        {
            try
            {
                var accountResult = await proxy.Value.V1GetAccountSettingAsync(accountId, key, cancellationToken);
                return AccountSetting.From(accountResult.Result);
            }
            catch (ApiException ex) when (ex.StatusCode == 404)
            {
                return null;
            }
            catch (Exception e)
            {
                logger.Error($"{nameof(GetAccountSettingsAsync)}, Error occured while retrieving setting {key} for the account {accountId}");
                throw new InvalidOperationException($"Error occured while retrieving setting {key} for the account {accountId}", e);
            }
        }

        /// <summary>
        /// The first three Proxy arguments are null and only the email is supplied. Both 403 and
        /// 404 give null, and the email appears in the error log and in the exception message.
        /// </summary>
        public async Task<GetAccountByOwnerEmailResponse> GetAccountByOwnerEmailAsync(string email, CancellationToken cancellationToken)
        {
            try
            {
                var orgResult = await proxy.Value.V1GetAccountByOwnerEmailAsync(null, null, null, email, cancellationToken);
                return GetAccountByOwnerEmailResponse.From(orgResult.Result);
            }
            catch (ApiException ex) when (ex.StatusCode == 403 || ex.StatusCode == 404)
            {
                return null;
            }
            catch (Exception e)
            {
                logger.Error($"{nameof(GetAccountByOwnerEmailAsync)}, Error occured while retrieving owner account by its email {email}");
                throw new InvalidOperationException($"Error occured while retrieving owner account by its email {email}", e);
            }
        }

        /// <summary>
        /// Fetches one page only, defaulting to page 1, 500 items and no business filter; this
        /// class has no looping counterpart for subscriptions. ToPagedResult takes the paging data
        /// from orgResult and the items from GetProductSubscriptionResponseModel.From.
        /// </summary>
        public async Task<IPagedResult<GetProductSubscriptionResponseModel>> GetAllProductSubscriptionsByAccountIdAsync(Guid accountId, IEnumerable<string> keys, string productCode, CancellationToken cancellationToken, int pageNumber = 1, int pageItems = 500, Guid? businessId = null)
        {
            try
            {
                var orgResult = await proxy.Value.V1GetProductSubscriptionsAsync(pageNumber, pageItems, keys, businessId, productCode, accountId, cancellationToken);
                return orgResult.ToPagedResult(orgResult.Result.Select(GetProductSubscriptionResponseModel.From));
            }
            catch (Exception e)
            {
                logger.Error($"{nameof(GetAllProductSubscriptionsByAccountIdAsync)}, Error occured while retrieving product subscriptions for the account id {accountId}");
                throw new InvalidOperationException($"Error occured while retrieving product subscriptions for the account id {accountId}", e);
            }
        }

        public async Task<GetProductSubscriptionAndItsLicencesResponse> GetProductSubscriptionAndItsLicencesByIdAsync(string subscriptionId, CancellationToken cancellationToken)
        {
            try
            {
                // subscriptionId is a string here rather than a Guid and is passed through
                // unchanged.
                var result = await proxy.Value.V1GetProductSubscriptionAndLicensesByIdAsync(subscriptionId, cancellationToken);
                return GetProductSubscriptionAndItsLicencesResponse.From(result.Result);
            }
            catch (Exception e)
            {
                logger.Error($"{nameof(GetProductSubscriptionAndItsLicencesByIdAsync)}, Error occured while retrieving subscription {subscriptionId} and its licenses");
                throw new InvalidOperationException($"Error occured while retrieving subscription {subscriptionId} and its licenses", e);
            }
        }

        public async Task<VelnoVelUser> RecordUserLoginAsync(RecordUserLoginRequest userLogin, CancellationToken cancellationToken)
        {
            try
            {
                // A new GUID string is generated on each call as the first argument, so a retried
                // login never repeats that value. The second argument is null.
                var result = await proxy.Value.V1RecordUserLoginByJWTAsync(Guid.NewGuid().ToString(), null, userLogin.ToRequest(), cancellationToken);
                return VelnoVelUser.From(result.Result);
            }
            catch (Exception e)
            {
                // The error is logged before the code check, using userLogin's string form, for
                // both known and unknown codes.
                logger.Error($"{nameof(RecordUserLoginAsync)}, Error occured while retrieving user with {userLogin}");
                var knownErrorCodes = new Dictionary<string, string>
                {
                    { "404-6-1", "Cannot find user specified in the request." },
                    { "404-6-2", "Cannot find tenant specified in the request." },
                    { "422-6-9", "Cannot perform the operation because the user is queued for deletion." }
                };
                // Unlike the invite and update paths, a known code sets the description and then
                // rethrows the original ApiException with throw, which keeps its stack trace.
                // Callers therefore receive ApiException for these three codes and
                // InvalidOperationException for everything else. For example, "422-6-9" comes back
                // as an ApiException carrying the queued-for-deletion text.
                if ((e as ApiException) is ApiException sbcEx && knownErrorCodes.TryGetValue(sbcEx.SbcErrorCode, out string error))
                {
                    sbcEx.SbcErrorCodeDescription = error;
                    throw;
                }

                throw new InvalidOperationException($"Error occured while retrieving user with {userLogin}", e);
            }
        }

        public async Task<VelnoVelUser> GetUserByAuth0Async(string auth0, CancellationToken cancellationToken)
        {
            try
            {
                // Passes the auth0 value followed by the literal "CloudId", and leaves the other
                // four arguments before the token null.
                var users = await proxy.Value.V1FindUsersAsync(
                    null,
                    auth0,
                    "CloudId",
                    null,
                    null,
                    null,
                    cancellationToken);

                // Only the first match is used and any further matches are ignored. An empty
                // result returns null instead of throwing.
                var user = users.Result.FirstOrDefault();
                if (user == null)
                {
                    return null;
                }

                return VelnoVelUser.From(user);
            }
            catch (Exception e)
            {
                logger.Error($"{nameof(GetUserByIdAsync)}, Error occurred while retrieving user by its auth0.", e);
                throw new InvalidOperationException("Error occurred while retrieving user by its auth0", e);
            }
        }

        /// <summary>
        /// Returns one page, 500 items by default, mapped through ProductInstanceModel.From.
        /// Failures are logged without the business id and wrapped.
        /// </summary>
        public async Task<IPagedResult<ProductInstanceModel>> GetBusinessProductInstancesAsync(Guid businessId, CancellationToken cancellationToken, int pageNumber = 1, int pageItems = 500)
        {
            try
            {
                var result = await proxy.Value.GetBusinessProductInstancesV2Async(pageNumber, pageItems, businessId, cancellationToken);
                return result.ToPagedResult(result.Result.Select(ProductInstanceModel.From));
            }
            catch (Exception e)
            {
                logger.Error($"{nameof(GetBusinessProductInstancesAsync)}, Error occured while retrieving business product instances by business id");
                throw new InvalidOperationException("Error occured while retrieving business product instances by business id", e);
            }
        }

        public async Task<ICollection<ProductInstanceModel>> GetAllBusinessProductInstancesAsync(Guid businessId, CancellationToken cancellationToken)
        {
            var productInstances = new List<ProductInstanceModel>();
            var pageNumber = 1;

            IPagedResult<ProductInstanceModel> result;
            // Requests pages 1, 2, 3 and so on at the default 500 items, stopping once the
            // reported PageIndex is no longer below TotalPages. If the service reports PageIndex
            // equal to the requested page and TotalPages is 3, pages 1, 2 and 3 are fetched and
            // the loop ends after the third. A failure on any page throws, and the items collected
            // so far are discarded.
            do
            {
                result = await GetBusinessProductInstancesAsync(businessId, cancellationToken, pageNumber).ConfigureAwait(false);
                productInstances.AddRange(result.Items);
                pageNumber++;
            } while (result != null && result.PageIndex < result.TotalPages);

            return productInstances;
        }

        /// <summary>
        /// Defaults to 25 items per page, fewer than the business variant, and leaves five other
        /// Proxy arguments null.
        /// </summary>
        public async Task<IPagedResult<ProductInstanceModel>> GetAccountProductInstancesAsync(Guid accountId, CancellationToken cancellationToken, int page = 1, int pageItems = 25)
        {
            try
            {
                var result = await proxy.Value.V1GetAllProductInstancesForAccountAsync(null, null, null, page, pageItems, null, null, accountId, cancellationToken);
                return result.ToPagedResult(result.Result.Select(ProductInstanceModel.From));
            }
            catch (Exception e)
            {
                logger.Error($"{nameof(GetAccountProductInstancesAsync)}, Error occurred while retrieving product instances for account {accountId}", e);
                throw new InvalidOperationException($"Error occurred while retrieving product instances for account {accountId}", e);
            }
        }

        public async Task<ICollection<ProductInstanceModel>> GetAllAccountProductInstancesAsync(Guid accountId, CancellationToken cancellationToken)
        {
            var productInstances = new List<ProductInstanceModel>();
            var pageNumber = 1;

            IPagedResult<ProductInstanceModel> result;
            do
            {
                // Uses the default of 25 per page, so 60 instances reported as TotalPages 3 take
                // three requests, gathered in page order. The same stop rule and the same
                // discard-on-failure behaviour apply as in the business loop.
                result = await GetAccountProductInstancesAsync(accountId, cancellationToken, pageNumber).ConfigureAwait(false);
                productInstances.AddRange(result.Items);
                pageNumber++;
            } while (result != null && result.PageIndex < result.TotalPages);

            return productInstances;
        }
    }
}
