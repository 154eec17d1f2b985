/*
 * Pulls financial years and sales-invoice ledger entries for a business from a ledger service and
 * injects them into a local accounting model. A caller first gets a sync context from
 * GetSyncContextForActiveAsync, which looks up a tenant id through the organisation client and
 * leaves it null when none is found. SyncAccountingFromActiveAsync then runs two steps in a fixed
 * order. SyncPeriodsAsync creates missing periods and stores the current financial year id on the
 * context. SyncSalesEntryItemsAsync reads that id to fetch entry items, convert and inject them,
 * add the report counters to a per-business results registry and archive the report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CalneLia.Core.Services;
using CalneLia.Core.Services.Accounting;
using System.Threading.Tasks;
using CalneLia.Core.Log;
using CalneLia.BusinessCloud.LedgerService;
using CalneLia.BusinessCloud.Erm;
using CalneLia.BusinessCloud.Organisation;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Accounting.Injector;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport;
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.BusinessCloud.LedgerService.Models;
using CalneLia.BusinessCloud.Organisation.Enums;
using CalneLia.BusinessCloud.LedgerService.Responses;

namespace CalneLia.SfaConnector.Ledger
{
    /// <summary>
    /// Synchronize with the ledger
    /// </summary>
    internal class LedgerService : ILedgerService
    {
        private readonly ILogger _logger;
        private readonly ILedgerServiceClient _ledgerServiceClient;
        private readonly IErmClient _ermClient;
        private readonly IOrganisationClient _organisationClient;
        private readonly IAccountingInjector _accountingInjector;
        private readonly ILedgerServiceDataConverter _dataConverter;
        private readonly IIntegrationReportAchiver _reportArchiver;

        /// <summary>
        /// Every dependency is required; passing null for any of them throws ArgumentNullException
        /// at construction.
        /// </summary>
        public LedgerService(
            ILedgerServiceClient ledgerServiceClient, 
            IErmClient ermClient,
            IOrganisationClient organisationClient,
            IAccountingInjector accountingInjector,
            ILedgerServiceDataConverter dataConverter,
            IIntegrationReportAchiver reportArchiver,
            ILogger<VelnoVel> logger)
        {
            _ledgerServiceClient = ledgerServiceClient ?? throw new ArgumentNullException(nameof(ledgerServiceClient));
            _ermClient = ermClient ?? throw new ArgumentNullException(nameof(ermClient));
            _organisationClient = organisationClient ?? throw new ArgumentNullException(nameof(organisationClient));
            _accountingInjector = accountingInjector ?? throw new ArgumentNullException(nameof(accountingInjector));
            _dataConverter = dataConverter ?? throw new ArgumentNullException(nameof(dataConverter));
            _reportArchiver = reportArchiver ?? throw new ArgumentNullException(nameof(reportArchiver));

            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// Always returns a context rather than null. When no sync is possible, the tenant id is
        /// null; an empty businessId skips the organisation lookup entirely.
        /// </summary>
        public async Task<ILedgerSyncContext> GetSyncContextForActiveAsync(Guid businessId, CancellationToken cancellationToken)
        {
            if (businessId == Guid.Empty)
            {
                _logger.Debug("Sync not enabled because businessId is missing");

                return new LedgerSyncContext(businessId, null);
            }

            // GetActiveTenantIdAsync swallows lookup errors and returns null, so a failing
            // organisation call also yields a context with a null tenant id.
            Guid? activeTenantId = await GetActiveTenantIdAsync(businessId, cancellationToken).ConfigureAwait(false);
            if (activeTenantId == null)
            {
                _logger.Debug("Sync not enabled because there is no active product instance for Active product");

                return new LedgerSyncContext(businessId, null);
            }

            return new LedgerSyncContext(businessId, activeTenantId);

        }

        public async Task SyncAccountingFromActiveAsync(ILedgerSyncContext syncContext, IAccountingPeriod accountingPeriod, CancellationToken cancellationToken)
        {
           // A null or disabled context ends the call quietly with only a debug log, so callers
           // get no error for a skipped sync.
           if (syncContext == null || !syncContext.Enabled)
            {
                _logger.Debug("Sync canceled because not enabled");
                return;
            }

            _logger.Debug($"Syncing accounting from Active {syncContext.BusinessId} {syncContext.TenantId}");

            // Any exception from either step is logged and not rethrown. This includes the
            // InvalidOperationException thrown by SyncPeriodsAsync and cancellation, so the
            // returned task completes normally even when the sync failed.
            try
            {
                // The context is disposed once both steps finish, so it serves a single sync run.
                using (var context = syncContext as LedgerSyncContext)
                {
                    // Order matters: SyncPeriodsAsync calls SetFinancialYearContext, and
                    // SyncSalesEntryItemsAsync reads the resulting FinancialYearId for its ledger
                    // queries.
                    await SyncPeriodsAsync(context, accountingPeriod, cancellationToken).ConfigureAwait(false);
                    await SyncSalesEntryItemsAsync(context, accountingPeriod, cancellationToken).ConfigureAwait(false);
                }
                _logger.Debug("Sync accounting from Active complete");
            }
            catch(Exception e)
            {
                _logger.Error("Sync accounting from Active failed", e);
            }
          
        }
        
        private async Task<Guid?> GetActiveTenantIdAsync(Guid businessId, CancellationToken cancellationToken)
        {
            if (businessId == Guid.Empty)
            {
                return null;
            }

            try
            {
                // Picks the first product instance with the given product code and Current status
                // that holds at least one license of the given type. A null list or no match
                // yields a null tenant id.
                var productInstances = await _organisationClient.GetAllBusinessProductInstancesAsync(businessId, cancellationToken).ConfigureAwait(false);
                // Only Sage Active Starter Client have access to the ledger
                var instance = productInstances?.FirstOrDefault(sa => sa.ProductCode == "eureka" && sa.Status == ProductInstanceStatus.Current &&
                                                                sa.ProductLicenses.Any(pl => pl.ProductLicenseType == "sage_active_starter_client_edition"));

                return instance?.TenantId;
            }
            catch (Exception e)
            {
                // After logging, control falls through to the final return, so errors look the
                // same to the caller as "no tenant".
                _logger.Error($"Error occured while retrieving Sage Active tenant id for businessId {businessId}", e);
            }

            return null;
        }

        private async Task SyncPeriodsAsync(LedgerSyncContext context, IAccountingPeriod accountingPeriod, CancellationToken cancellationToken)
        {
            var accounting = accountingPeriod.GetAccounting();

            // Asks only for financial years starting on or after the period start, ordered by
            // start date. The date is formatted as yyyy-MM-dd inside the filter expression.
            var financialYearsOverview = await _ledgerServiceClient.GetAllFinancialYearsAsync(context.TenantId, cancellationToken, $"StartDate ge {accountingPeriod.StartDate.ToString("yyyy-MM-dd")}", "StartDate").ConfigureAwait(false);
            foreach (var financialYear in financialYearsOverview)
            {
                // Years already present locally are skipped, so running the sync again does not
                // create duplicate periods.
                if (accounting.PeriodExists(financialYear.StartDate.DateTime, financialYear.EndDate.DateTime))
                {
                    _logger.Debug($"Accounting period exists {financialYear.StartDate.DateTime} - {financialYear.EndDate.DateTime}");
                    continue;
                }

                _logger.Debug($"Creating accounting period {financialYear.StartDate.DateTime} - {financialYear.EndDate.DateTime}...");
                var period = accounting.CreatePeriod(financialYear.StartDate.DateTime, financialYear.EndDate.DateTime, financialYear.Id);
                // A null result aborts the whole sync by throwing. This method does not roll back
                // periods created earlier in the loop.
                if (period == null)
                {
                    _logger.Error($"Creating accounting period failed {financialYear.StartDate.DateTime} - {financialYear.EndDate.DateTime} - {financialYear.Id}");
                    throw new InvalidOperationException($"Could not create accounting period: {financialYear.StartDate.DateTime} - {financialYear.EndDate.DateTime} - {financialYear.Id}");
                }

                // Tags the new period with the ledger's financial year id so the local period can
                // be matched to it.
                period.PeriodUuid = financialYear.Id;
            }

            // The current year must match the accounting period's start and end exactly. For
            // example, a ledger year that starts on the same day but ends a day later is not
            // matched, and the method throws.
            var currentFinancialYear = financialYearsOverview.FirstOrDefault(y => y.StartDate.DateTime == accountingPeriod.StartDate && y.EndDate.DateTime == accountingPeriod.EndDate);
            if (currentFinancialYear == null)
            {
                _logger.Error($"Could not find corresponding financial year {accountingPeriod.StartDate} - {accountingPeriod.EndDate}");
                throw new InvalidOperationException($"Could not find corresponding financial year: {accountingPeriod.StartDate} - {accountingPeriod.EndDate}");
            }
            // Stores the matched year id on the shared context for the entry-item step that
            // follows.
            context.SetFinancialYearContext(currentFinancialYear.Id);
        }

        private async Task SyncSalesEntryItemsAsync(LedgerSyncContext context, IAccountingPeriod accountingPeriod, CancellationToken cancellationToken)
        {
            // The period context returned here is what the data converter receives alongside the
            // grouped entry items.
            var periodContext = context.TryAdd(accountingPeriod);

            // Reloads the current financial year by the id stored in SyncPeriodsAsync so its list
            // of periods can be walked.
            var financialYear = await _ledgerServiceClient.GetFinancialYearByIdAsync(context.TenantId, context.FinancialYearId, cancellationToken).ConfigureAwait(false);

            // Collects sales-invoice entry items from periods whose posting type is Open, ordered
            // by ledger entry date and including related objects. Items in other periods are
            // ignored, and a null result for a period adds nothing.
            async Task<IEnumerable<LedgerEntryItem>> GetAllSalesEntryItemsAsync()
            {
                var allEntryItems = new List<LedgerEntryItem>();
                foreach (var period in financialYear.Periods)
                {
                   if (period.PeriodPostingType == PeriodsPeriodPostingType.Open)
                    {
                        var sageActiveTenantId = new Guid("00000000-0000-0000-0000-000000000000");
                        var items = await _ledgerServiceClient.GetAllLedgerEntryItemsAsync(context.TenantId,sageActiveTenantId, cancellationToken, context.FinancialYearId, period.Id, "Transaction.Category eq SalesInvoice", "LedgerEntry.Date", "RelatedObjects").ConfigureAwait(false);

                        if (items != null)
                        {
                            allEntryItems.AddRange(items);
                        }
                    }
                }
                return allEntryItems;
            }

            // Adds the injector's update counters into the per-business results registry. Account
            // counters are added once, while every entry of the journal, trading-account and
            // period counter dictionaries is added to the matching total. A null report changes
            // nothing.
            void ReportToRefDicoOfKpiV2(AccountingBusinessIntegrationReport report)
            {
                if (report != null)
                {
                    var injectorJournalDataParts = new Dictionary<string, Core.CloudConnector.Model.IntegrationReport.UpdateCounters>(report?.JournalReport?.Counters);
                    var injectorAccountDataPart = report?.AccountReport?.Counters;
                    var injectorTradingAccountDataParts = new Dictionary<string, Core.CloudConnector.Model.IntegrationReport.UpdateCounters>(report?.TradingAccountReport?.Counters);
                    var injectorPeriodDataParts = new Dictionary<string, Core.CloudConnector.Model.IntegrationReport.UpdateCounters>(report?.PeriodReport?.Counters);

                    RefDicoCloudConnectorResults.GetDicoCloudConnectorResults().GetOneCloudConnectorResults(context.BusinessId).AccountsCounter.AddCounters(injectorAccountDataPart);
                    if (injectorJournalDataParts.Any())
                    {
                        foreach (var injectorJournalCodeDataParts in injectorJournalDataParts)
                        {
                            RefDicoCloudConnectorResults.GetDicoCloudConnectorResults().GetOneCloudConnectorResults(context.BusinessId).EntriesCounter.AddCounters(injectorJournalCodeDataParts.Value);
                        }

                    }
                    if (injectorTradingAccountDataParts.Any())
                    {
                        foreach (var injectorTradingAccountCodeDataParts in injectorTradingAccountDataParts)
                        {
                            RefDicoCloudConnectorResults.GetDicoCloudConnectorResults().GetOneCloudConnectorResults(context.BusinessId).TradingAccountsCounter.AddCounters(injectorTradingAccountCodeDataParts.Value);
                        }
                    }

                    if (injectorPeriodDataParts.Any())
                    {
                        foreach (var injectorPeriodDataPart in injectorPeriodDataParts)
                        {
                            RefDicoCloudConnectorResults.GetDicoCloudConnectorResults().GetOneCloudConnectorResults(context.BusinessId).PeriodsCounter.AddCounters(injectorPeriodDataPart.Value);
                        }
                    }
                }
            }

            // Groups items by ledger entry id so all lines of one entry reach the converter
            // together. For example, three items where two share entry A and one belongs to B give
            // two groups.
            var salesLedgerEntryItems = (await GetAllSalesEntryItemsAsync().ConfigureAwait(false)).GroupBy(x => x.LedgerEntry.Id);
            var payloads = await _dataConverter.ProcessAsync(periodContext, salesLedgerEntryItems, cancellationToken);

            // When the converter returns no payloads, nothing is injected, no counters are added
            // and no report is archived.
            if (payloads.Any())
            {
                var injectContext = new LedgerInjectorContext(accountingPeriod);
                // The payload sequence is materialised into a list before injection, so the
                // converter's result is enumerated again here after the Any check.
                var report = _accountingInjector.Process(injectContext, payloads.ToList());

                ReportToRefDicoOfKpiV2(report);

                // Each run gets a fresh batch id and is labelled with the period's company code so
                // archived reports can be told apart.
                var integrationReport = new PayloadInjectorReport(_logger)
                {
                    ApplicationName = "Active",
                    Company = accountingPeriod.CompanyCode,
                    BatchId = Guid.NewGuid(),
                    BusinessReport = report
                };
                
                await _reportArchiver.ArchiveReportAsync(integrationReport, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Adapts the accounting period to the injector's context interface. Account and journal
        /// creation stay false because nothing here sets them, while third-party accounts are
        /// always reported as linked to a collective account.
        /// </summary>
        class LedgerInjectorContext : IAccountingInjectorContext
        {
            IAccountingPeriod period;

            public LedgerInjectorContext(IAccountingPeriod period)
            {
                this.period = period;
            }

            public bool WithAccountCreation { get; set; }
            public bool WithJournalCreation { get; set; }
            public bool ThirdPartyAccountLinkedToCollectiveAccount { get; } = true;
            public IAccountingPeriod Root => period;
        }
    }
}
