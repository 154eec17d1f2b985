/*
 * Drives a practice's SFA activation against the business cloud through a chain of steps that each
 * read and rewrite one persisted SfaInfo record. Registration marks the record as registering and
 * turns the "ge_provisioning" setting back on for a client management tenant, and
 * RegisterAccountAsync records the business, user and client management ids.
 * ProvisionThenHydrateAccountAsync holds a lock file while it provisions through the connected
 * bridge, migrates folders and invites users, and links the business to the default entity.
 * ActivateAccountAsync then turns the setting off, marks the record activated, records the session
 * and removes the lock file. ActivationStatus moves from Registering to Registered, Provisioned,
 * Hydrated and Activated along this path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using CalneLia.BusinessCloud.Common.HttpClient;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.BusinessCloud.Common.OAuth2;
using CalneLia.BusinessCloud.ConnectedBridge;
using CalneLia.BusinessCloud.ConnectedBridge.Request;
using CalneLia.BusinessCloud.Organisation;
using CalneLia.BusinessCloud.Organisation.Enums;
using CalneLia.BusinessCloud.Organisation.Request;
using CalneLia.Core.Log;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Site;
using CalneLia.SfaConnector.Migration;
using CalneLia.SfaConnector.Migration.Folder;
using CalneLia.SfaConnector.Migration.User;
using CalneLia.SfaConnector.Models;
using CalneLia.SfaConnector.Storage;
using Sage.Expert.Kernel.Service.Http;
using LanvaFen.Tools;

namespace CalneLia.SfaConnector
{
    /// <summary>
    /// Every public operation starts by reading SfaInfo from storage, so state between calls lives
    /// in storage, not in instance fields.
    /// </summary>
    internal class SfaActivator : ISfaActivator
    {
        private readonly IConnectedBridgeClient connectedBridgeClient;
        private readonly ILogger logger;
        private readonly ISfaFolderMigrator folderMigrator;

        private readonly ISfaUserMigrator userMigrator;
        private readonly ISfaInfoStorage storage;

        private readonly IOrganisationClient organisationClient;
        private readonly FolderManagement.ISfaContactUpdater sfaContactUpdater;

        /// <summary>
        /// Both trackers are reset at the start of each provision run, so their progress only
        /// reflects the current run.
        /// </summary>
        private readonly IProvisionProgressTracker provisionProgressTracker;
        private readonly IMigrationProgressTracker<MigrationData> migrationProgressTracker;
        /// <summary>
        /// The session service and authentication manager are only used by ActivateAccountAsync to
        /// record the session once activation is stored.
        /// </summary>
        private readonly ISfaSessionService sessionService;
        private readonly ISbcAuthenticationManager authenticationManager;

        /// <summary>
        /// Dependencies are stored without null checks, so a missing dependency only fails when a
        /// method first uses it.
        /// </summary>
        public SfaActivator(IConnectedBridgeClient connectedBridgeClient, ISfaInfoStorage storage,
            ILogger<VelnoVel> logger, ISfaFolderMigrator folderMigrator,
            ISfaUserMigrator userMigrator, IOrganisationClient organisationClient,
            FolderManagement.ISfaContactUpdater sfaContactUpdater, IProvisionProgressTracker provisionProgressTracker,
            IMigrationProgressTracker<MigrationData> migrationProgressTracker,
            ISfaSessionService sessionService, ISbcAuthenticationManager authenticationManager)
        {
            this.connectedBridgeClient = connectedBridgeClient;
            this.storage = storage;
            this.logger = logger;
            this.folderMigrator = folderMigrator;
            this.userMigrator = userMigrator;
            this.organisationClient = organisationClient;
            this.sfaContactUpdater = sfaContactUpdater;
            this.provisionProgressTracker = provisionProgressTracker;
            this.migrationProgressTracker = migrationProgressTracker;
            this.sessionService = sessionService;
            this.authenticationManager = authenticationManager;
        }

        /// <summary>
        /// Creates the record if storage holds none and stamps it with the practice id and the
        /// owner as collaborator. It stores the Registering status before resetting any existing
        /// account, so that status is persisted even when the reset returns false. practiceInfo and
        /// its Owner must be non-null.
        /// </summary>
        public async Task<bool> StartRegisterAccountAsync(PracticeInfo practiceInfo, CancellationToken cancellationToken)
        {
            SfaInfo sfaInfo = await storage.ReadAsync(cancellationToken).ConfigureAwait(false);

            sfaInfo ??= new SfaInfo();

            sfaInfo.EntityId = practiceInfo.Id;
            sfaInfo.CollaboratorId = practiceInfo.Owner.Id;
            sfaInfo.ActivationStatus = SfaActivationStatus.Registering;
            await storage.StoreAsync(sfaInfo, cancellationToken).ConfigureAwait(false);

            // The result is false when no client management instance is known or found, or when
            // the setting call throws.
            return await ResetExistingAccountAsync(sfaInfo, practiceInfo, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Repeated calls with the same ids are harmless: once complete provision info is stored,
        /// the method only checks that the ids match and returns true without writing anything.
        /// Otherwise it looks up the business's active client management instance, checks it
        /// against the given tenant, and stores the ids.
        /// </summary>
        public async Task<bool> RegisterAccountAsync(Guid businessId, Guid clientManagementTenantId, Guid userId,
            CancellationToken cancellationToken)
        {
            SfaInfo sfaInfo = await storage.ReadAsync(cancellationToken).ConfigureAwait(false);

            // if sfa details already stored, skip client management init step
            if (ContainsProvisionInfo(sfaInfo))
            {
                // Any one of the three ids differing from the stored values is treated as a
                // conflict and throws, rather than overwriting a provisioned record.
                if (sfaInfo.BusinessId != businessId ||
                    sfaInfo.ClientManagementProductInstance.TenantId != clientManagementTenantId ||
                    sfaInfo.UserId != userId)
                {
                    logger.Error("Client management stored info does not match with wakeup parameters");
                    throw new InvalidOperationException("Client management stored info does not match with wakeup parameters");
                }

                logger.Debug("Client management info already stored");
                return true;
            }

            // else init client management info
            logger.Debug("Initializing client management info");

            // A null collection from the client falls through the ?. below to a null instance and
            // so to the exception.
            ICollection<CalneLia.BusinessCloud.Organisation.Models.ProductInstanceModel> businessProductInstances =
                await organisationClient.GetAllBusinessProductInstancesAsync(businessId, cancellationToken).ConfigureAwait(false);

            // If several active client management instances exist, the first one returned is used.
            var clientManagementProductInstance = businessProductInstances?.FirstOrDefault(sa =>
                sa.ProductCode == "sbc_client_management" && sa.Status == ProductInstanceStatus.Active);

            if (clientManagementProductInstance == null)
            {
                logger.Error("Client management active product instance not found");
                throw new InvalidOperationException("Client management active product instance not found");
            }

            // The wakeup tenant id must equal the tenant of the instance actually found for the
            // business, or registration stops here.
            if (clientManagementTenantId != clientManagementProductInstance.TenantId)
            {
                logger.Error($"Inconsistent Client Management IDs : {clientManagementTenantId} <> {clientManagementProductInstance.TenantId}");
                throw new InvalidOperationException("Inconsistent Client Management IDs");
            }

            // Reusing a stored record keeps EntityId and CollaboratorId written by
            // StartRegisterAccountAsync; a new record is only created when nothing was stored.
            sfaInfo ??= new SfaInfo();
            sfaInfo.ActivationStatus = SfaActivationStatus.Registered;
            sfaInfo.AccountId = clientManagementProductInstance.AccountId;
            sfaInfo.BusinessId = businessId;
            sfaInfo.ClientManagementProductInstance = new ProductInstanceInfo
            {
                Id = clientManagementProductInstance.Id,
                ProductCode = "sbc_client_management",
                TenantId = clientManagementTenantId
            };
            // Replacing the desktop instance with a fresh object discards any desktop details
            // previously stored; provisioning supplies them later.
            sfaInfo.DesktopProductInstance = new ProductInstanceInfo();
            sfaInfo.UserId = userId;
            
            await storage.StoreAsync(sfaInfo, cancellationToken).ConfigureAwait(false);
            logger.Debug("Client management info stored");
            return true;
        }

        /// <summary>
        /// Returns (provisioned, hydrated). Hydration and the entity update run only when
        /// provisioning succeeded, so a provisioning failure gives (false, false). The entity
        /// update also runs when hydration fails, and its result is not part of the returned tuple.
        /// </summary>
        public async Task<(bool, bool)> ProvisionThenHydrateAccountAsync(PracticeInfo practiceInfo, CancellationToken cancellationToken)
        {
            var lockFilePath = GetLockFilePath();

            // A lock file that is still held by another run makes this call throw instead of
            // starting a second migration alongside it.
            if (FileHelper.IsLocked(lockFilePath))
            {
                logger.Error("SFA Migration is launched while operation already in progress");
                throw new InvalidOperationException("Migration is already in progress");
            }

            // FileMode.Create creates or truncates the file, and FileShare.None keeps it exclusive
            // while the stream is open for the whole run. Disposing the stream leaves the file on
            // disk; ActivateAccountAsync deletes it.
            using (File.Open(lockFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                migrationProgressTracker.Reset();
                provisionProgressTracker.Reset();

                SfaInfo sfaInfo = await storage.ReadAsync(cancellationToken).ConfigureAwait(false);

                (bool provisionResult, SfaInfo provisionedInfo) = await ProvisionAccountAsync(sfaInfo, practiceInfo, cancellationToken).ConfigureAwait(false);
                // Later steps must use the returned record, because provisioning rebuilds it from
                // the bridge response and then re-reads it from storage.
                sfaInfo = provisionedInfo;

                bool hydrationResult = false;

                if (provisionResult)
                {
                    hydrationResult = await HydrateAccountAsync(sfaInfo, practiceInfo, cancellationToken)
                        .ConfigureAwait(false);

                    await UpdateEntityAsync(sfaInfo,
                        practiceInfo, cancellationToken).ConfigureAwait(false);

                }

                return (provisionResult, hydrationResult);
            }
        }

        /// <summary>
        /// When the stored record already holds complete provision info, no remote call is made and
        /// success is reported. Otherwise it sends the owner, the fixed product licence, the
        /// back-office code and the business address to the connected bridge. Only
        /// InvalidOperationException becomes a false result; any other exception propagates out of
        /// ProvisionThenHydrateAccountAsync.
        /// </summary>
        private async Task<(bool, SfaInfo)> ProvisionAccountAsync(SfaInfo sfaInfoIn, PracticeInfo practiceInfo,
            CancellationToken cancellationToken)
        {
            this.provisionProgressTracker.StartProvision();
            var sfaInfo = sfaInfoIn;

            if (!ContainsProvisionInfo(sfaInfo))
            {
                logger.Info("Provisioning account...");

                try
                {
                    var result =
                        await connectedBridgeClient.ProvisionAccountAsync(new ProvisionAccountRequest
                        {
                            User = new User
                            {
                                FirstName = practiceInfo.Owner.FirstName,
                                LastName = practiceInfo.Owner.LastName,
                                Email = practiceInfo.Owner.Email,
                                Locale = "fr_FR"
                            },
                            ProductLicences = new[]
                            {
                                    new ProductLicence
                                    {
                                        Product = "generation_experts", ProductLicenseType = "generation_experts_standard"
                                    }
                            },
                            ProductSubscription = new ProductSubscription
                            {
                                BackOfficeId = practiceInfo.OctaveCode,
                                BackOfficeSource = "sage.fr.IT.octave.V3"
                            },
                            Business = new Business
                            {
                                Id = sfaInfoIn.BusinessId,
                                Name = practiceInfo.Name,
                                RegisteredCountry = "FR",
                                RegisteredLocation = "FR",
                                RegistrationNumber = practiceInfo.RegistrationNumber,
                                Address = new BusinessAddress
                                {
                                    Line1 = practiceInfo.Address.Address1,
                                    Line2 = practiceInfo.Address.Address2,
                                    Type = "Principal",
                                    City = practiceInfo.Address.City,
                                    PostCode = practiceInfo.Address.PostCode,
                                    Country = "FR"
                                }
                            }
                        }, cancellationToken).ConfigureAwait(false);

                    logger.Info($"Connected bridge result {JsonConvert.SerializeObject(result)}");

                    // ReadFromResult builds a new record, so fields held only in the stored record
                    // are not carried over except CollaboratorId and EntityId, which are copied
                    // back explicitly.
                    sfaInfo = ReadFromResult(result);
                    sfaInfo.ActivationStatus = SfaActivationStatus.Provisioned;
                    sfaInfo.CollaboratorId = sfaInfoIn.CollaboratorId;
                    sfaInfo.EntityId = sfaInfoIn.EntityId;

                    logger.Info($"SfaInfo result {JsonConvert.SerializeObject(sfaInfo)}");

                    await storage.StoreAsync(sfaInfo, cancellationToken).ConfigureAwait(false);

                    // Reading back after storing makes the returned record match exactly what
                    // storage persisted.
                    sfaInfo = await storage.ReadAsync(cancellationToken).ConfigureAwait(false);
                    logger.Info($"SfaInfo after read from storage {JsonConvert.SerializeObject(sfaInfo)}");
                    logger.Info("Account provisioned");
                }
                catch (InvalidOperationException ex)
                {
                    // The error code reported to the tracker comes from an inner ApiException when
                    // there is one; for any other inner exception the tracker receives null.
                    this.provisionProgressTracker.ProvisionFailed((ex.InnerException as ApiException)?.SbcErrorCode);
                    logger.Error("Account provisioning failed", ex);
                    // The record returned is whatever was assigned when the exception occurred:
                    // the input, or the rebuilt one if the failure came after ReadFromResult.
                    return (false, sfaInfo);
                }
            }
            else
            {
                logger.Info("Account already provisioned");
            }

            // Reached both on the already-provisioned path and after a successful provisioning
            // call.
            this.provisionProgressTracker.ProvisionSucceeded();
            return (true, sfaInfo);
        }

        /// <summary>
        /// Migrates folders and then invites users, and treats the account as hydrated only when
        /// both report success. Only then is Hydrated stored. Any exception is logged and turned
        /// into false, leaving the stored status as it was.
        /// </summary>
        private async Task<bool> HydrateAccountAsync(SfaInfo sfaInfo, PracticeInfo practiceInfo, CancellationToken cancellationToken)
        {
            try
            {
                logger.Info("Hydrating account...");

                var preMigrationCompletedWithoutError = await folderMigrator
                    .PrepareAndMigrateFoldersAsync(sfaInfo, cancellationToken).ConfigureAwait(false);

                // InviteUsersAsync sits on the left of &&, so invitations run even when folder
                // migration failed. With the operands swapped, a folder failure would skip the
                // invitations entirely.
                preMigrationCompletedWithoutError = await userMigrator
                    .InviteUsersAsync(sfaInfo, practiceInfo.Owner.Email, cancellationToken).ConfigureAwait(false) && preMigrationCompletedWithoutError;

                logger.Info($"Account hydrated {(preMigrationCompletedWithoutError ? "without error" : "with error")}");

                if (preMigrationCompletedWithoutError)
                {
                    sfaInfo.ActivationStatus = SfaActivationStatus.Hydrated;
                    await storage.StoreAsync(sfaInfo, cancellationToken).ConfigureAwait(false);
                }

                return preMigrationCompletedWithoutError;
            }
            catch (Exception ex)
            {
                logger.Error("Account hydration failed", ex);
                return false;
            }
        }

        /// <summary>
        /// Writes the business id onto the practice's default entity. An empty business id or a
        /// null update result is only logged. The method returns true in every case, so callers
        /// cannot detect a failed update from it.
        /// </summary>
        private async Task<bool> UpdateEntityAsync(SfaInfo sfaInfo, PracticeInfo practiceInfo,
            CancellationToken cancellationToken)
        {
            logger.Info("Updating entity...");

            if (sfaInfo.BusinessId != Guid.Empty)
            {
                var updateResult = await
                    sfaContactUpdater.UpdateDefaultEntityOnActivation(practiceInfo.Id, sfaInfo.BusinessId,
                        cancellationToken).ConfigureAwait(false);

                if (updateResult == null)
                {
                    logger.Error($"Error storing the business id {sfaInfo.BusinessId} on the default entity {practiceInfo.Id}");
                }
            }
            else
            {
                logger.Error($"Impossible to store the business id {sfaInfo.BusinessId} on the default entity {practiceInfo.Id}");
            }
            return true;

        }

        /// <summary>
        /// The lock file location comes from the current site, so each site has its own lock.
        /// </summary>
        private string GetLockFilePath()
        {
            return SiteCoala.siteCoalaClass._LeSite().GetSfaLockFilePath();
        }

        /// <summary>
        /// Provision info counts as complete only when the record exists, all four ids are
        /// non-empty, and both product instances exist with non-empty tenant ids. A single empty
        /// field makes this false, which sends ProvisionAccountAsync back to the connected bridge.
        /// </summary>
        private bool ContainsProvisionInfo(SfaInfo sfaInfo)
        {
            return sfaInfo != null &&
                   sfaInfo.BusinessId != Guid.Empty &&
                   sfaInfo.AccountId != Guid.Empty &&
                   sfaInfo.UserId != Guid.Empty &&
                   sfaInfo.ProductSubscriptionId != Guid.Empty &&
                   sfaInfo.DesktopProductInstance != null &&
                   sfaInfo.DesktopProductInstance.TenantId != Guid.Empty &&
                   sfaInfo.ClientManagementProductInstance != null &&
                   sfaInfo.ClientManagementProductInstance.TenantId != Guid.Empty;
        }

        /// <summary>
        /// Maps the bridge response onto a new record. Each product instance is matched by product
        /// code, taking the first match. An instance missing from the response leaves the
        /// corresponding property unassigned. Licence fields come from the first licence only;
        /// without one, the id is Guid.Empty, the type is null and the expiry is default.
        /// </summary>
        private SfaInfo ReadFromResult(ProvisionAccountResponse result)
        {
            CalneLia.BusinessCloud.ConnectedBridge.Response.ProductInstance GetProductInstance(string productCode)
            {
                return result.ProductInstances
                    .FirstOrDefault(pi => pi.ProductCode == productCode);
            }

            SfaInfo sfaInfo = new SfaInfo
            {
                UserId = result.UserId,
                AccountId = result.AccountId,
                BusinessId = result.BusinessId,
                ProductSubscriptionId = result.ProductSubscriptionId
            };

            var desktop = GetProductInstance("generation_experts");

            if (desktop != null)
            {
                var productLicence = desktop.ProductLicences.FirstOrDefault();
                sfaInfo.DesktopProductInstance = new ProductInstanceInfo
                {
                    Id = desktop.Id,
                    TenantId = desktop.TenantId,
                    ProductCode = desktop.ProductCode,
                    ProductLicenseId = productLicence?.Id ?? Guid.Empty,
                    ProductLicenseType = productLicence?.ProductLicenseType,
                    ProductLicenseExpires = productLicence?.Expires?.DateTime.ToLocalTime() ?? default
                };
            }

            var clientManagement = GetProductInstance("sbc_client_management");

            if (clientManagement != null)
            {

                var productLicence = clientManagement.ProductLicences.FirstOrDefault();
                sfaInfo.ClientManagementProductInstance = new ProductInstanceInfo
                {
                    Id = clientManagement.Id,
                    TenantId = clientManagement.TenantId,
                    ProductCode = clientManagement.ProductCode,
                    ProductLicenseId = productLicence?.Id ?? Guid.Empty,
                    ProductLicenseType = productLicence?.ProductLicenseType,
                    ProductLicenseExpires = productLicence?.Expires?.DateTime.ToLocalTime() ?? default
                };
            }

            return sfaInfo;
        }

        /// <summary>
        /// Requires a stored record with a client management instance, because the tenant and
        /// product code are read from it without checks. The remote setting is applied before the
        /// status is stored, so if that call throws, the record stays unactivated and the lock file
        /// remains.
        /// </summary>
        public async Task<bool> ActivateAccountAsync(CancellationToken cancellationToken)
        {
            var lockFilePath = GetLockFilePath();

            SfaInfo sfaInfo = await storage.ReadAsync(cancellationToken).ConfigureAwait(false);
            await
                this.organisationClient.ApplyTenantProductSettingAsync(
                    new ApplyTenantProductSettingRequest
                    {
                        TenantId = sfaInfo.ClientManagementProductInstance.TenantId,
                        ProductCode = sfaInfo.ClientManagementProductInstance.ProductCode,
                        Key = "ge_provisioning", Value = "false"
                    }, cancellationToken).ConfigureAwait(false);
            sfaInfo.ActivationStatus = SfaActivationStatus.Activated;
            sfaInfo.IsSfaEnabled = true;
            await storage.StoreAsync(sfaInfo, cancellationToken).ConfigureAwait(false);

            // record SFA session
            var userIdAsSubject = authenticationManager.GetAuthenticatedSubject(false);
            if (!string.IsNullOrEmpty(userIdAsSubject))
            {
                this.sessionService.RegisterSession(userIdAsSubject, new SfaSessionInfo
                {
                    HttpPort = CoalaHTTP.SocketPort,
                    ProcessSignature = ProcessHelper.PidAndCreationDate()
                });
            }

            // Removing the file ends the guard set up by ProvisionThenHydrateAccountAsync, so a
            // later migration can start.
            if (File.Exists(lockFilePath))
            {
                File.Delete(lockFilePath);
            }

            return true;
        }

        /// <summary>
        /// Turns the "ge_provisioning" setting back on for an existing client management tenant.
        /// The stored instance is preferred, and the search runs only when the record or its
        /// instance is null. Any exception is swallowed and reported as false; true means the
        /// setting call completed.
        /// </summary>
        private async Task<bool> ResetExistingAccountAsync(SfaInfo sfaInfo, PracticeInfo practiceInfo, CancellationToken cancellationToken)
        {
            try
            {
                var clientManagementProductInstance = sfaInfo?.ClientManagementProductInstance ??
                                                      await SearchExistingAccountAsync(practiceInfo, cancellationToken).ConfigureAwait(false);

                if (clientManagementProductInstance == null)
                {
                    logger.Info("No active Client Management product instance found, nothing to reset.");
                    return false;
                }

                await
                    this.organisationClient.ApplyTenantProductSettingAsync(
                        new ApplyTenantProductSettingRequest
                        {
                            TenantId = clientManagementProductInstance.TenantId,
                            ProductCode = clientManagementProductInstance.ProductCode,
                            Key = "ge_provisioning", Value = "true"
                        }, cancellationToken).ConfigureAwait(false);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Finds the account linked to the practice's Octave code and groups that account's product
        /// instances by business. It keeps only businesses that have both an active
        /// "generation_experts" instance and an active "sbc_client_management" instance. Example:
        /// business A has both active and business B only client management, so only A remains and
        /// A's client management instance is returned. If A and B both qualify, the match is
        /// ambiguous and null is returned.
        /// </summary>
        private async Task<ProductInstanceInfo> SearchExistingAccountAsync(PracticeInfo practiceInfo, CancellationToken cancellationToken)
        {
            try
            {
                CalneLia.BusinessCloud.Organisation.Response.GetAccountByExternalIdAndSourceResponse accountMatchingOctaveCode = 
                    (await this.organisationClient.GetAccountIdByExternalIdAndSourceAsync("sage.fr.IT.octave.V3", practiceInfo.OctaveCode, cancellationToken)
                        .ConfigureAwait(false));

                if (accountMatchingOctaveCode == null)
                {
                    logger.Info($"No existing account found for Octave code {practiceInfo.OctaveCode}");
                    return null;
                }

                var businessWithManagementAndAtlasBusinessProductInstances = (await organisationClient
                    .GetAllAccountProductInstancesAsync(accountMatchingOctaveCode.Id, cancellationToken)
                    .ConfigureAwait(false)).GroupBy(pi => pi.BusinessId)
                    .Where(g => g.Any(pi =>
                                pi.ProductCode ==
                                "generation_experts" &&
                                pi.Status == ProductInstanceStatus.Active) &&
                            g.Any(pi =>
                                pi.ProductCode == "sbc_client_management" &&
                                pi.Status == ProductInstanceStatus.Active)).ToList();

                if (!businessWithManagementAndAtlasBusinessProductInstances.Any())
                {
                    logger.Info("No existing business found for SFA");
                    return null;
                }

                // More than one qualifying business is treated like none, so nothing is reset
                // rather than guessing which business to use.
                if (businessWithManagementAndAtlasBusinessProductInstances.Count() > 1)
                {
                    logger.Info("Several businesses found for SFA");
                    return null;
                }

                var group = businessWithManagementAndAtlasBusinessProductInstances.FirstOrDefault();

                var desktopProductInstances =
                    group?.Where(pi => pi.ProductCode == "generation_experts"
                    && pi.Status == ProductInstanceStatus.Active).ToList();

                var clientManagementProductInstances =
                    group?.Where(pi => pi.ProductCode == "sbc_client_management" &&
                                       pi.Status == ProductInstanceStatus.Active).ToList();

                if (desktopProductInstances?.FirstOrDefault() == null)
                {
                    logger.Info("No active Generation Experts product instance found, nothing to reset.");
                    return null;
                }

                var clientManagementProductInstance =
                    clientManagementProductInstances?.FirstOrDefault();

                if (clientManagementProductInstance == null)
                {
                    logger.Info("No active Client Management product instance found, nothing to reset.");
                    return null;
                }

                // Licence details come from the first licence; without one, the id is Guid.Empty,
                // the type is null and the expiry is default.
                return new ProductInstanceInfo
                {
                    Id = clientManagementProductInstance.Id,
                    TenantId = clientManagementProductInstance.TenantId,
                    ProductCode = clientManagementProductInstance.ProductCode,
                    ProductLicenseId = clientManagementProductInstance.ProductLicenses.FirstOrDefault()?.Id ?? Guid.Empty,
                    ProductLicenseType = clientManagementProductInstance.ProductLicenses.FirstOrDefault()?.ProductLicenseType,
                    ProductLicenseExpires = clientManagementProductInstance.ProductLicenses.FirstOrDefault()?.Expires.DateTime.ToLocalTime() ?? default
                };
            }
            catch (Exception e)
            {
                // Errors become null, which ResetExistingAccountAsync treats as having nothing to
                // reset.
                logger.Error("Error searching for existing account", e);
                return null;
            }
        }
    }
}
