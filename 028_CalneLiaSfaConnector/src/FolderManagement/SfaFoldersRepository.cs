/*
 * Links local company folders, found through the contacts service, with client records fetched
 * from the ERM and organisation services. Fetching an existing folder or creating a new one, and
 * inbound sync, both start with a local lookup and a remote lookup by ERM client id. When the
 * remote client has changed, it is pulled into the local folder. Outbound sync pushes local data
 * back to ERM, but only for clients already recorded in the shared sync context. Inbound paths
 * write that record, so outbound sync depends on an earlier inbound call for the same client.
 */
using System;
using System.Linq;
using System.Threading;
using System.Runtime.CompilerServices;
using CalneLia.BusinessCloud.Common.HttpClient;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Erm;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.BusinessCloud.Organisation;
using CalneLia.BusinessCloud.Organisation.Response;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Services;
using CalneLia.SfaConnector.FolderManagement.Messaging;
using CalneLia.SfaConnector.Forms;

namespace CalneLia.SfaConnector.FolderManagement
{
    /// <summary>
    /// Each remote lookup except the access check turns 401, 403 and 404 failures into null plus a
    /// user notification. Callers therefore treat null as an unavailable remote record rather than
    /// an error.
    /// </summary>
    internal class SfaFoldersRepository : ISfaFoldersRepository
    {
        private readonly IContactsService contactsService;
        private readonly ISfaFolderCreator folderCreator;
        private readonly ISfaFoldersSyncContext syncContext;
        private readonly ISfaClientCreationPresenter clientCreationPresenter;
        private readonly IErmClient ermClient;
        private readonly ISfaContactUpdater sfaContactUpdater;
        private readonly ISfaFolderUpdater sfaFolderUpdater;
        private readonly ISfaFolderRepositoryMessagingService messagingService;
        private readonly IOrganisationClient organisationClient;

        public SfaFoldersRepository(
            IContactsService contactsService,
            ISfaFolderCreator folderCreator,
            ISfaFoldersSyncContext syncContext,
            ISfaClientCreationPresenter clientCreationPresenter,
            IErmClient ermClient,
            ISfaContactUpdater sfaContactUpdater,
            ISfaFolderUpdater sfaFolderUpdater,
            ISfaFolderRepositoryMessagingService messagingService,
            IOrganisationClient organisationClient)
        {
            this.contactsService = contactsService;
            this.folderCreator = folderCreator;
            this.syncContext = syncContext;
            this.clientCreationPresenter = clientCreationPresenter;
            this.ermClient = ermClient;
            this.sfaContactUpdater = sfaContactUpdater;
            this.sfaFolderUpdater = sfaFolderUpdater;
            this.messagingService = messagingService;
            this.organisationClient = organisationClient;
        }

        /// <summary>
        /// Throws ArgumentException when either id is Guid.Empty, which is default for Guid.
        /// Returns null when the remote client could not be fetched, when the user gives no extra
        /// data, or when folder creation returns null.
        /// </summary>
        public async Task<ICompanyRole> GetOrCreateFolderByErmClientIdAsync(Guid tenantId, Guid ermClientId, CancellationToken cancellationToken)
        {
            if (tenantId == default || ermClientId == default)
            {
                throw new ArgumentException("TenantId and ErmClientId must be provided");
            }

            var now = DateTime.UtcNow;
            var company = contactsService.GetCompanyByErmClientId(ermClientId);
            var ermCompany = await GetErmClientByIdAsync(tenantId, ermClientId, cancellationToken).ConfigureAwait(false);
            if (ermCompany != null)
            {
                if (company == null)
                {
                    // The presenter is given the remote client before it is asked for additional
                    // data. A null answer leaves company null, so no folder is created.
                    clientCreationPresenter.SetContext(ermCompany);
                    var clientCreation = clientCreationPresenter.AskForAdditionalData();
                    company = clientCreation != null
                        ? await folderCreator.CreateFolderFromSfaAsync(clientCreation.Client, clientCreation.ClientInformations, clientCreation.FiscalInformations, cancellationToken).ConfigureAwait(false)
                        : null;
                    // The new client is recorded in the sync context only after a folder was
                    // actually created. A failed or cancelled creation leaves no entry, and
                    // OutboundSyncFolderAsync then does nothing for this id.
                    if (company != null && clientCreation != null)
                    {
                        syncContext.AddOrUpdate(clientCreation.Client);
                    }
                }
                else
                {
                    company = await SyncFolderWithSfaIfRequiredAsync(ermClientId, ermCompany, company, cancellationToken, now).ConfigureAwait(false);
                }
            }
            else
            {
                // A remote failure discards the local match too, so the caller gets null even when
                // a local folder exists.
                company = null;
            }

            return company;
        }

        /// <summary>
        /// Takes ermClientId before tenantId, the reverse of GetOrCreateFolderByErmClientIdAsync,
        /// and does not validate either id. It never creates a folder: it returns null unless both
        /// the local folder and the remote client exist.
        /// </summary>
        public async Task<ICompanyRole> InboundSyncFolderAsync(Guid ermClientId, Guid tenantId, CancellationToken cancellationToken)
        {
            var now = DateTime.UtcNow;

            var company = contactsService.GetCompanyByErmClientId(ermClientId);
            var ermCompany = await GetErmClientByIdAsync(tenantId, ermClientId, cancellationToken).ConfigureAwait(false);
            if (ermCompany != null && company != null)
            {
                company = await SyncFolderWithSfaIfRequiredAsync(ermClientId, ermCompany, company, cancellationToken, now).ConfigureAwait(false);
            }
            else
            {
                company = null;
            }

            return company;
        }

        /// <summary>
        /// Does nothing unless the sync context already holds an entry for this client. The local
        /// company is looked up fresh and passed to the updater even when that lookup returns null.
        /// </summary>
        public async Task OutboundSyncFolderAsync(Guid ermClientId, Guid tenantId, CancellationToken cancellationToken)
        {
            if (syncContext.TryGet(ermClientId, out var contextEntry))
            {
                var company = contactsService.GetCompanyByErmClientId(ermClientId);
                await sfaFolderUpdater.UpdateErmClientFromContactAsync(tenantId, ermClientId, contextEntry, company, cancellationToken).ConfigureAwait(false);
            }
        }

        private async Task<ICompanyRole> SyncFolderWithSfaIfRequiredAsync(Guid ermClientId, GetClientByIdResponse ermCompany, ICompanyRole company, CancellationToken cancellationToken, DateTime now)
        {
            // UpdatedAt holds Unix milliseconds. For example, 1500 becomes 1.5 seconds after the
            // epoch at offset zero. A missing value stays null, and the sync context's NeedUpdate
            // decides what null means.
            var lastModifiedDate = ermCompany.UpdatedAt.HasValue ? (DateTimeOffset?)DateTimeOffset.FromUnixTimeMilliseconds(ermCompany.UpdatedAt.Value) : null;
            if (syncContext.NeedUpdate(ermClientId, lastModifiedDate))
            {
                // company is dereferenced here, so this path needs an existing local folder.
                // GetOrCreateFolderByErmClientIdAsync and InboundSyncFolderAsync only call this
                // when the lookup found one.
                company = await sfaContactUpdater.UpdateContactFromErmClientAsync(ermCompany, company.InstitutionId, false, cancellationToken).ConfigureAwait(false);
            }

            // The fetched client is recorded whether or not an update ran. The next NeedUpdate
            // call for this id therefore compares against this version.
            syncContext.AddOrUpdate(ermCompany);

            return company;
        }

        /// <summary>
        /// Requests the listed related collections in the same call. Only an
        /// InvalidOperationException wrapping an ApiException with status 401, 403 or 404 becomes
        /// null. Any other failure propagates to the caller.
        /// </summary>
        public async Task<GetClientByIdResponse> GetErmClientByIdAsync(Guid tenantId, Guid clientId, CancellationToken cancellationToken)
        {
            try
            {
                return await ermClient.GetClientByIdAsync(tenantId, clientId, cancellationToken,
                    "AdditionalRegistrationNumbers,Addresses,Dimensions,EmailAddresses,PhoneNumbers,Relationships"
                ).ConfigureAwait(false);
            }
            catch (InvalidOperationException ex) when (ex.InnerException is ApiException exception && new[] { 403, 401, 404 }.Contains(exception.StatusCode))
            {
                // Informs the user before returning null, so callers that get null need not report
                // it again.
                messagingService.NotifyAuthorizationErrorOnFolder();
                return null;
            }
        }

        /// <summary>
        /// Throws on Guid.Empty. Returns null without any remote call when no local entity exists.
        /// Otherwise the business and its main address are fetched one after the other, and either
        /// may be null if rejected.
        /// </summary>
        public async Task<ICompanyRole> GetEntityByBusinessIdAsync(Guid businessId, CancellationToken cancellationToken)
        {
            if (businessId == Guid.Empty)
            {
                throw new ArgumentException("BusinessId must be provided");
            }

            var entity = contactsService.GetEntityByBusinessId(businessId);
            if (entity == null)
            {
                return null;
            }

            var business = await GetOrganisationEntityByBusinessIdAsync(businessId, cancellationToken).ConfigureAwait(false);
            var address = await GetOrganisationMainBusinessAddressAsync(businessId, cancellationToken).ConfigureAwait(false);
            // Both organisation results go to the updater even when null, so it has to cope with
            // missing remote data.
            return await sfaContactUpdater.UpdateEntityFromOrganisationClientAsync(entity.InstitutionId, business, address, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Uses the same 401/403/404 filter and notification as GetErmClientByIdAsync.
        /// </summary>
        private async Task<GetBusinessByIdResponse> GetOrganisationEntityByBusinessIdAsync(Guid businessId, CancellationToken cancellationToken)
        {
            try
            {
                return await organisationClient.GetBusinessByBusinessIdAsync(new System.Collections.Generic.List<string>(), businessId, cancellationToken).ConfigureAwait(false);
            }
            catch (InvalidOperationException ex) when (ex.InnerException is ApiException exception && new[] { 403, 401, 404 }.Contains(exception.StatusCode))
            {
                messagingService.NotifyAuthorizationErrorOnFolder();
                return null;
            }
        }

        /// <summary>
        /// Fetched separately from the business record, so one call can fail with a notification
        /// while the other succeeds.
        /// </summary>
        private async Task<GetMainBusinessAddressResponse> GetOrganisationMainBusinessAddressAsync(Guid businessId, CancellationToken cancellationToken)
        {
            try
            {
                return await organisationClient.GetMainBusinessAddressAsync(businessId, cancellationToken).ConfigureAwait(false);
            }
            catch (InvalidOperationException ex) when (ex.InnerException is ApiException exception && new[] { 403, 401, 404 }.Contains(exception.StatusCode))
            {
                messagingService.NotifyAuthorizationErrorOnFolder();
                return null;
            }
        }

        /// <summary>
        /// Guid.Empty is the single not-found result: it covers a null or empty code, an unknown
        /// institution id, and a company with no ERM id.
        /// </summary>
        public Guid GetErmClientIdByCompanyCode(string companyId)
        {
            if (string.IsNullOrEmpty(companyId))
            {
                return Guid.Empty;
            }

            var company = contactsService.GetCompanyByInstitutionId(companyId);
            if (company == null)
            {
                return Guid.Empty;
            }

            return company?.ErmId ?? Guid.Empty;
        }

        /// <summary>
        /// No exception filter here, so 401, 403 and 404 failures propagate to the caller, unlike
        /// in the lookups above.
        /// </summary>
        public async Task<bool> GetUserHasAccessToClientAsync(Guid tenantId, Guid clientId, Guid userId, CancellationToken cancellationToken)
        {
            return await ermClient.GetUserHasAccessToClientAsync(tenantId, clientId, userId, cancellationToken).ConfigureAwait(false);
        }
    }
}
