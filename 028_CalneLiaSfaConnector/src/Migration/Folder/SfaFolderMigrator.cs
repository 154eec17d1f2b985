/*
 * Turns companies read from the companies service into ERM clients, one company at a time. The
 * entry point loads the companies in Mongo mode. The migration loop fetches the tenant's address
 * locales once, starts the progress tracker with the total count, and migrates each company in
 * order. A company without an ERM id gets a new client, and that id is written back. A company
 * with an id has its ERM client updated when the local contact is more than 30 seconds newer.
 * Legal entities are then connected to the desktop product. Failures are counted per company, and
 * the overall result is true only when every company succeeded.
 */
namespace CalneLia.SfaConnector.Migration.Folder
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using CalneLia.BusinessCloud.ClientManagement;
	using CalneLia.BusinessCloud.ClientManagement.Requests;
	using CalneLia.BusinessCloud.Common.IoC;
	using CalneLia.BusinessCloud.Common.Result;
	using CalneLia.BusinessCloud.Erm;
	using CalneLia.BusinessCloud.Erm.Requests;
	using CalneLia.BusinessCloud.Erm.Responses;
	using CalneLia.Core.Log;
	using CalneLia.Core.Model.Contact;
	using CalneLia.Core.Services;
	using CalneLia.MireVan.Services;
	using CalneLia.MireVan.Services.Models;
	using CalneLia.SfaConnector.FolderManagement;
	using CalneLia.SfaConnector.Migration.Folder.Extensions;
	using CalneLia.SfaConnector.Models;

	internal class SfaFolderMigrator : ISfaFolderMigrator
	{
		private readonly ILogger<VelnoVel> logger;
		private readonly ISfaContactUpdater sfaContactUpdater;
		private readonly ICompaniesService companiesService;
		private readonly IErmClient ermClient;
		private readonly IClientManagementClient clientManagementClient;
		private readonly IMigrationProgressTracker<MigrationData> migrationProgressTracker;
		private readonly IContactsService contactsService;
		private readonly ISfaFolderUpdater folderUpdater;
		private readonly ISfaFoldersSyncContext syncContext;

		public SfaFolderMigrator(
			ILogger<VelnoVel> logger,
			ISfaContactUpdater sfaContactUpdater,
			ICompaniesService companiesService,
			IErmClient ermClient,
			IClientManagementClient clientManagementClient,
			IMigrationProgressTracker<MigrationData> migrationProgressTracker,
			IContactsService contactsService,
			ISfaFolderUpdater folderUpdater,
			ISfaFoldersSyncContext syncContext)
		{
			this.logger = logger;
			this.sfaContactUpdater = sfaContactUpdater;
			this.companiesService = companiesService;
			this.ermClient = ermClient;
			this.clientManagementClient = clientManagementClient;
			this.migrationProgressTracker = migrationProgressTracker;
			this.contactsService = contactsService;
			this.folderUpdater = folderUpdater;
			this.syncContext = syncContext;
		}

		public async Task<bool> PrepareAndMigrateFoldersAsync(SfaInfo sfaInfo, CancellationToken cancellationToken)
		{
			// Materialized so the count can be handed to the progress tracker before migration
			// starts.
			var companies = GetCompaniesAndPostalAddresses().ToArray();
			return await MigrateFoldersAsync(sfaInfo, companies, cancellationToken);
		}

		public async Task<bool> MigrateFoldersAsync(SfaInfo sfaInfo, Company[] folders, CancellationToken cancellationToken)
		{
			// Runs before StartNewMigration, so a failure while paging locales propagates out and
			// no progress is recorded.
			var migrationLookups = await GetMigrationLookups(sfaInfo.ClientManagementProductInstance.TenantId, cancellationToken);
			migrationProgressTracker.StartNewMigration(MigrationData.Folders, folders.Length);
			// One slot per company. With no companies, All returns true.
			bool[] migratedFolders = new bool[folders.Length];
			int i = 0;
			foreach (var folder in folders)
			{
				// Companies are awaited one after another. MigrateFolderAsync catches its own
				// exceptions, so one bad company does not stop the loop.
				migratedFolders[i++] = await this.MigrateFolderAsync(sfaInfo, folder, migrationLookups, cancellationToken).ConfigureAwait(false);
			}

			migrationProgressTracker.ValidateState(MigrationData.Folders);
			return migratedFolders.All((x) => x);
		}

		/// <summary>
		/// Returns true once the company is counted as processed. Returns false after it is counted
		/// as failed, either in the explicit not-found branch or in the catch.
		/// </summary>
		private async Task<bool> MigrateFolderAsync(SfaInfo sfaInfo, Company company, MigrationLookups migrationLookups, CancellationToken cancellationToken)
		{
			try
			{
				if (company.Contact == null)
				{
					// Thrown into the catch below, so the company is counted as failed.
					throw new Exception("Company contact is null, cannot migrate folder.");
				}

				Guid companyErmId = company.ErmId;
				if (companyErmId == Guid.Empty)
				{
					// There is no erm client linked to company, creating one and the link
					logger.Debug($"Company {company.IdEtablissement}/{company.Code} does not have an ErmClientId, creating new client.");
					var createClientRequest = company.ToCreateClientRequest(migrationLookups, logger, this.contactsService);
					var response = await ermClient.CreateClientAsync(sfaInfo.ClientManagementProductInstance.TenantId, createClientRequest, cancellationToken).ConfigureAwait(false);
					// Writes the new ERM id back to the company record, so a later run takes the
					// existing-client branch instead of creating another client.
					var updated = await this.sfaContactUpdater.UpdateErmClientIdAsync(company.IdEtablissement, response.Id).ConfigureAwait(false);
					companyErmId = response.Id;
					// A failed write-back throws before the product connection, so that step is
					// skipped.
					if (!updated)
					{
						// We need an Ermclient if a link to a product cannot be created & Mirevan folder cannot be updatd, the company shall be skipped
						throw new Exception($"Could not update folder with ErmClientId {companyErmId} for company {company.IdEtablissement}/{company.Code}, skipping company.");
					}
				}
				else
				{
					{
						// Check if contact information is different from erm
						var ermClientResponse = await ermClient.GetClientByIdAsync(
							sfaInfo.ClientManagementProductInstance.TenantId,
							companyErmId,
							cancellationToken,
							"AdditionalRegistrationNumbers,Addresses,Dimensions,EmailAddresses,PhoneNumbers,Relationships").ConfigureAwait(false);
						// A stored id with no matching client is logged, counted as failed and
						// skipped.
						if (ermClientResponse == null)
						{
							migrationProgressTracker.IncrementFailed(MigrationData.Folders, company.Code);
							logger.Error($"Could not find Erm Client for company {company.IdEtablissement}/{company.Code}, skipping company.");
							return false;
						}

						logger.Debug($"Found existing Erm Client for company {company.IdEtablissement}/{company.Code} with ErmClientId {ermClientResponse.Id}");

						// Is contact information different from erm
						var contactModifiedTime = DateTimeOffset.FromUnixTimeMilliseconds(ermClientResponse.UpdatedAt ?? ermClientResponse.CreatedAt).ToUniversalTime().DateTime;
						var contactUpdatedAt = company.Contact.UpdatedAt.ToUniversalTime();
						// When there is no person, MinValue makes deltaPerson hugely negative, so
						// only the contact timestamp can trigger an update.
						var personUpdated = company.Contact.Person?.UpdatedAt.ToUniversalTime() ?? DateTime.MinValue;
						var deltaContact = contactUpdatedAt - contactModifiedTime;
						var deltaPerson = personUpdated - contactModifiedTime;
						// ERM time comes from UpdatedAt, or CreatedAt when UpdatedAt is null, in
						// Unix milliseconds. Example: a contact updated 40 s after that time gives
						// a delta of 40 s, above 30, so ERM is updated. At 20 s nothing is sent.
						if (deltaContact > TimeSpan.FromSeconds(30) || deltaPerson > TimeSpan.FromSeconds(30))
						{
							// Update Erm Client
							logger.Debug($"Updating existing Erm Client for company {company.IdEtablissement}/{company.Code} with contact information.");
							// Stores the freshly fetched ERM client first, so the TryGet that
							// follows can return it. If TryGet still fails, no update is sent and
							// the company still counts as processed.
							syncContext.AddOrUpdate(ermClientResponse);
							if (syncContext.TryGet(companyErmId, out var syncCompany))
							{
								await folderUpdater.UpdateErmClientFromContactAsync(
									sfaInfo.ClientManagementProductInstance.TenantId,
									companyErmId,
									syncCompany,
									company.Contact,
									cancellationToken).ConfigureAwait(false);
							}
						}
						else
						{
							logger.Debug($"No update needed for existing Erm Client for company {company.IdEtablissement}/{company.Code}.");
						}
					}
				}

				// Confirm Mirevan client is connected to CalneLia
				if (company.LegalPerson == "Personne morale")
				{
					// Only companies whose legal person is "Personne morale" are connected to the
					// desktop product code.
					var connectProductResponse = await clientManagementClient.ConnectProductToClientAsync(
						sfaInfo.ClientManagementProductInstance.TenantId,
						companyErmId,
						new ConnectProductToClientRequest { ProductCode = sfaInfo.DesktopProductInstance.ProductCode },
						cancellationToken).ConfigureAwait(false);
					// A false response is only logged. The company is still counted as processed
					// and returns true.
					if (!connectProductResponse)
					{
						logger.Error($"Could not connect product to client on Company {company.IdEtablissement}/{company.Code}, skipping company.");
					}
				}

				migrationProgressTracker.IncrementProcessed(MigrationData.Folders);

				return true;
			}
			catch (Exception ex)
			{
				// Any exception from the steps above, including ERM and client management calls,
				// ends here.
				migrationProgressTracker.IncrementFailed(MigrationData.Folders, company.Code);
				logger.Error($"Error migrating folders for company {company.IdEtablissement}/{company.Code}", ex);
				return false;
			}
		}

		/// <summary>
		/// Only address locales are loaded, keyed by Name. Duplicate names would make ToDictionary
		/// throw.
		/// </summary>
		private async Task<MigrationLookups> GetMigrationLookups(Guid tenantId, CancellationToken cancellationToken)
		{
			var migrationLookups = new MigrationLookups
			{
				AddressLocales = (await GetAllAddressLocalesAsync()).ToDictionary(x => x.Name),
			};
			return migrationLookups;

			async Task<AddressLocale[]> GetAllAddressLocalesAsync()
			{
				var addressLocales = new List<AddressLocale>();
				int index = 1;
				IPagedResult<AddressLocale> response;
				do
				{
					// Pages are 1-based with 25 items each. Example: 60 locales give 3 pages, so
					// pages 1, 2 and 3 are requested. If TotalPages is 0, the first request is the
					// only one.
					response = await ermClient.GetAddressLocalesAsync(tenantId, cancellationToken, null, null, index, 25);
					addressLocales.AddRange(response.Items);
					index++;
				}
				while (response.PageIndex < response.TotalPages);

				return addressLocales.ToArray();
			}
		}

		private IEnumerable<Company> GetCompaniesAndPostalAddresses()
		{
			// Mongo mode is switched on before reading, so the companies come from that store.
			companiesService.EnsureMongoMode();
			return companiesService.GetCompanies();
		}
	}
}
