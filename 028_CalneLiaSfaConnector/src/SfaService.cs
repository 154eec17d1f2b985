/*
 * Answers questions about the practice's SFA state by reading the stored SfaInfo again on every
 * call, blocking on the async storage read. It also runs folder operations through the folders
 * repository and migrator, using the tenant id and user id from that info. The state checks build
 * on each other: IsSfaAllowed is IsSfaRegistered, and both IsSfaFolder and
 * IsCurrentUserAllowToUseSfa require IsSfaActivated. Nothing is cached, so two checks in one call
 * can see different stored info.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Common.OAuth2;
using CalneLia.Core.Services;
using CalneLia.MireVan.Services;
using CalneLia.SfaConnector.FolderManagement;
using CalneLia.SfaConnector.Migration.Folder;
using CalneLia.SfaConnector.Storage;

namespace CalneLia.SfaConnector
{
    /// <summary>
    /// The practice's link with Sage for Accountants: its state, read from the stored SFA information, and the
    /// folder operations against the cloud client management.
    /// </summary>
    internal class SfaService : ISfaService
    {
        private readonly ISfaInfoStorage storage;
        private readonly ISfaFoldersRepository foldersRepository;
        private readonly ISfaFolderMigrator folderMigrator;
        private readonly ICompaniesService companiesService;
        private readonly ISbcAuthenticationManager authenticationManager;

        public SfaService(ISfaAuthenticator authenticator, ILedgerService ledgerService, ISfaSettingsService settingsService,
            ISfaInfoStorage storage, ISfaFoldersRepository foldersRepository, ISfaFolderMigrator folderMigrator,
            ICompaniesService companiesService, ISbcAuthenticationManager authenticationManager)
        {
            Authenticator = authenticator;
            LedgerService = ledgerService;
            SettingsService = settingsService;
            this.storage = storage;
            this.foldersRepository = foldersRepository;
            this.folderMigrator = folderMigrator;
            this.companiesService = companiesService;
            this.authenticationManager = authenticationManager;
        }

        public ISfaAuthenticator Authenticator { get; }

        public ILedgerService LedgerService { get; }

        public ISfaSettingsService SettingsService { get; }

        /// <summary>
        /// Blocks synchronously on the async read and passes no cancellation. The state checks
        /// below use ?. on its result, so they allow null info.
        /// </summary>
        private Models.SfaInfo ReadInfo() => storage.ReadAsync(CancellationToken.None).GetAwaiter().GetResult();

        /// <summary>True once the cloud has registered the practice, so its activation may start.</summary>
        public bool IsSfaAllowed() => IsSfaRegistered();

        /// <summary>
        /// Missing info counts as None. The comparison relies on the enum's ordering: any status
        /// ordered at or above Registered passes.
        /// </summary>
        public bool IsSfaRegistered() => (ReadInfo()?.ActivationStatus ?? SfaActivationStatus.None) >= SfaActivationStatus.Registered;

        public bool IsSfaActivated()
        {
            var info = ReadInfo();
            // Both the enabled flag and the exact Activated status are required. With null info,
            // the == true comparison yields false before ActivationStatus is read.
            return info?.IsSfaEnabled == true && info.ActivationStatus == SfaActivationStatus.Activated;
        }

        public bool IsCurrentUserAllowToUseSfa()
        {
            // The subject is fetched before anything else. Because && short-circuits, an empty
            // subject or an inactive SFA means the authenticator is never asked.
            var subject = authenticationManager.GetAuthenticatedSubject(false);
            return IsSfaActivated() && !string.IsNullOrEmpty(subject) && Authenticator.IsSubjectAuthenticated(subject);
        }

        public Guid GetErmClientIdByCompanyCode(string companyCode) => foldersRepository.GetErmClientIdByCompanyCode(companyCode);

        public bool IsSfaFolder(string companyCode, out Guid ermClientId)
        {
            // Guid.Empty means the company code maps to no client. The out value is assigned even
            // when the method returns false.
            ermClientId = GetErmClientIdByCompanyCode(companyCode);
            return ermClientId != Guid.Empty && IsSfaActivated();
        }

        /// <summary>Creates the cloud client of a folder of the practice; true when it went through.</summary>
        public bool CreateSfaFolder(string companyCode)
        {
            var info = ReadInfo();
            // Runs before the company lookup, even when the stored info turns out to be null.
            companiesService.EnsureMongoMode();
            var company = companiesService.GetCompanyByCode(companyCode);
            // If either the info or the company is missing, the method returns false without
            // starting a migration.
            if (info == null || company == null)
            {
                return false;
            }

            // The one company is migrated as a one-element array, and the migrator's result
            // becomes this method's result.
            return folderMigrator.MigrateFoldersAsync(info, new[] { company }, CancellationToken.None).GetAwaiter().GetResult();
        }

        public Task<bool> GetUserHasAccessToClientAsync(Guid clientId)
        {
            var info = ReadInfo();
            // Unlike the state checks, this requires stored info that has a client management
            // product instance; null info would throw NullReferenceException here.
            return foldersRepository.GetUserHasAccessToClientAsync(info.ClientManagementProductInstance.TenantId, clientId, info.UserId, CancellationToken.None);
        }

        public void InboundSyncSfaFolder(Guid ermClientId)
        {
            var info = ReadInfo();
            // Blocks until the repository finishes. OutboundSyncSfaFolder below is identical apart
            // from the repository method it calls.
            foldersRepository.InboundSyncFolderAsync(ermClientId, info.ClientManagementProductInstance.TenantId, CancellationToken.None).GetAwaiter().GetResult();
        }

        public void OutboundSyncSfaFolder(Guid ermClientId)
        {
            var info = ReadInfo();
            foldersRepository.OutboundSyncFolderAsync(ermClientId, info.ClientManagementProductInstance.TenantId, CancellationToken.None).GetAwaiter().GetResult();
        }
    }
}
