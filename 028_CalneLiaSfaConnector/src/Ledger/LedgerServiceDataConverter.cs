/*
 * Turns grouped ledger entry items from a period sync into a flat list of accounting update
 * events: one entry event per group, plus account, third-party account and journal events for
 * whatever the filters pass. ProcessAsync filters the groups, then builds each group's lines
 * through ProcessEntryItemAsync, which may emit those side events and decides each line's account
 * code. Third-party data comes from customer, supplier or employee lookups through the ERM client.
 * Every side event is both appended to the result and registered as pending on the shared
 * LedgerPeriodSyncContext, and every event is an upsert stamped with a new Uuid and the local
 * time.
 */
using CalneLia.BusinessCloud.Erm;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.BusinessCloud.LedgerService.Responses;
using CalneLia.Core.Model;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Accounting.Injector;
using CalneLia.SfaConnector.Models.Accounting.UpdateEvents;
using CalneLia.SfaConnector.Ledger.Filters;
using CalneLia.Core.Log;
using CalneLia.BusinessCloud.Common.IoC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.SfaConnector.Models.Accounting.Payloads;
using CalneLia.BusinessCloud.LedgerService.Models;

namespace CalneLia.SfaConnector.Ledger
{
    /// <summary>
    /// Holds no per-sync state of its own: the context, filters and result list are passed into
    /// each call.
    /// </summary>
    internal class LedgerServiceDataConverter : ILedgerServiceDataConverter
    {
        /// <summary>
        /// Source of the customer, supplier and employee records used to build third-party account
        /// events.
        /// </summary>
        private readonly IErmClient ermClient;
        private readonly ILogger logger;
        /// <summary>
        /// Base address for the invoice links put in a line's Attachment; the sale and purchase
        /// links are built as activeUrl followed by /page/...
        /// </summary>
        private readonly string activeUrl;
        /// <summary>
        /// Prepended to a non-empty customer code, so customer code 123 becomes account code C123.
        /// </summary>
        private readonly char CustomerAccountPrefix = 'C';
        /// <summary>
        /// Prepended to a non-empty supplier code, giving for example F123.
        /// </summary>
        private readonly char SupplierAccountPrefix = 'F';
        /// <summary>
        /// Prepended to a non-empty employee code, giving for example S123.
        /// </summary>
        private readonly char EmployeeAccountprefix = 'S';

        /// <summary>
        /// Each dependency is required, and a null one fails construction at once with
        /// ArgumentNullException instead of failing later mid-sync.
        /// </summary>
        public LedgerServiceDataConverter(IErmClient ermClient, ILogger<VelnoVel> logger, string activeUrl)
        {
            this.ermClient = ermClient ?? throw new ArgumentNullException(nameof(ermClient));
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            this.activeUrl = activeUrl ?? throw new ArgumentNullException(nameof(activeUrl));
        }

        /// <summary>
        /// Filters are built fresh from the context on every call. Entries are awaited one after
        /// another, each appending to the same result list in order. If any third-party lookup
        /// throws, the exception leaves this method and the partly filled list is dropped. Pending
        /// events already registered on the context before the failure are not undone here.
        /// </summary>
        public async Task<IEnumerable<IAccountingUpdateEvent<IAccountingPayload>>> ProcessAsync(LedgerPeriodSyncContext context,
            IEnumerable<IGrouping<Guid, LedgerEntryItem>> entries, CancellationToken cancellationToken)
        {
            // EntryFilter is wrapped by EntriesFilter, which applies it to the whole sequence of
            // groups before any event is built.
            var entryFilter = new EntriesFilter(new EntryFilter(context));
            var accountFilter = new AccountFilter(context);
            var thirdPartyAccountFilter = new ThirdPartyAccountFilter(context);
            var journalFilter = new JournalFilter(context);

            var result = new List<IAccountingUpdateEvent<IAccountingPayload>>();
            var filteredEntries = entryFilter.Execute(entries);

            foreach (var entry in filteredEntries)
            {
                await ProcessEntryAsync(context, result, entry, accountFilter, journalFilter, thirdPartyAccountFilter, cancellationToken).ConfigureAwait(false);
            }

            return result;
        }

        /// <summary>
        /// Each group's key becomes the entry payload Id, and each of its items becomes one line.
        /// The entry event is added only after all lines are built. As a result, any account,
        /// third-party or journal events those lines emit come before this entry event in the
        /// result list.
        /// </summary>
        private async Task ProcessEntryAsync(LedgerPeriodSyncContext context, List<IAccountingUpdateEvent<IAccountingPayload>> list,
            IGrouping<Guid, LedgerEntryItem> entry, AccountFilter accountFilter,
            JournalFilter journalFilter, ThirdPartyAccountFilter thirdPartyAccountFilter, CancellationToken cancellationToken)
        {
            var entryUpdateEvent = new EntryUpdateEvent
            {
                Uuid = Guid.NewGuid(),
                Origin = "Active",
                Action = CalneLia.Core.CloudConnector.Model.IntegrationReport.UpdateAction.Upsert,
                Date = DateTime.Now,
                Payload =
                {
                    Id = entry.Key
                }
            };
            // Materialises the group once, so its items are enumerated a single time while lines
            // are built.
            var entryItems = entry.ToList();

            foreach (var entryItem in entryItems)
            {
                var line = await ProcessEntryItemAsync(context, list, entryItem, accountFilter, thirdPartyAccountFilter, journalFilter, cancellationToken)
                        .ConfigureAwait(false);
                entryUpdateEvent.Payload.Lines.Add(line);
            }

            list.Add(entryUpdateEvent);
        }

        /// <summary>
        /// Returns the line payload and may append up to three side events to the list. Account
        /// code resolution works like this: it starts as the ledger account code. When a related
        /// entity exists, it becomes the third-party code if the third-party filter passes the
        /// entity; otherwise it is whatever the context maps that entity id to.
        /// </summary>
        private async Task<LinePayload> ProcessEntryItemAsync(LedgerPeriodSyncContext context, List<IAccountingUpdateEvent<IAccountingPayload>> list, LedgerEntryItem entryItem,
            AccountFilter accountFilter, ThirdPartyAccountFilter thirdPartyAccountFilter,
            JournalFilter journalFilter, CancellationToken cancellationToken)
        {
            var accountCode = entryItem.LedgerAccount.Code;
            // A null result means no account event is produced for this item, but the line is
            // still built with the ledger account code.
            var account = accountFilter.Execute(entryItem.LedgerAccount);
            if (account != null)
            {
                ProcessAccount(context, list, account);
            }

            if (entryItem.RelatedObjects?.Entity != null)
            {
                var thirdPartyEntity = thirdPartyAccountFilter.Execute(entryItem.RelatedObjects.Entity);
                if (thirdPartyEntity != null)
                {
                    // The returned code is the prefixed customer, supplier or employee code, so
                    // the line is booked to the third-party account rather than to the ledger
                    // account.
                    accountCode = await ProcessThirdPartyAccountAsync(context, list, thirdPartyEntity, entryItem.LedgerAccount, cancellationToken).ConfigureAwait(false);
                }
                else
                {
                    // Used when the filter returns null for the entity; the code then comes from
                    // the context's mapping for that entity id.
                    accountCode = context.GetAccountCode(entryItem.RelatedObjects.Entity.Id);
                }
            }

            // The transaction type acts as the journal. When the filter returns null, no journal
            // event is emitted, but the line still carries the type's code as JournalCode.
            var journal = journalFilter.Execute(entryItem.LedgerEntry.Transaction.Type);
            if (journal != null)
            {
                ProcessJournal(context, list, journal);
            }
            // The category decides the attachment link below. For example, category Sales maps to
            // Sale, so Attachment becomes activeUrl/page/sales-invoice/{transaction
            // id}?bid={business id}&tid={tenant id}.
            var geJournalType = GetGeJournalTypeFromLedger(entryItem.LedgerEntry.Transaction.Type.Category);

            // Debit and Credit take the Base amounts of the item. Date is the entry's own date,
            // not the time of the sync.
            return new LinePayload()
            {
                Id = entryItem.Id,
                Date = entryItem.LedgerEntry.Date.DateTime,
                Reference = entryItem.LedgerEntry.Transaction.Number,
                Debit = entryItem.Debit.Base,
                Credit = entryItem.Credit.Base,
                Description = entryItem.Description,
                AccountCode = accountCode,
                JournalCode = entryItem.LedgerEntry.Transaction.Type.Code,
                Attachment = geJournalType switch
                {
                    AccountingJournalType.Sale => $"{activeUrl}/page/sales-invoice/{entryItem.LedgerEntry.Transaction.Id}?bid={context.BusinessId}&tid={context.TenantId}",
                    AccountingJournalType.Purchase => $"{activeUrl}/page/simplified-purchase-invoice/{entryItem.LedgerEntry.Transaction.Id}?bid={context.BusinessId}&tid={context.TenantId}",
                    _ => null,
                }
            };
        }

        /// <summary>
        /// The event is added to the result and also registered on the context under the ledger
        /// account id.
        /// </summary>
        private void ProcessAccount(LedgerPeriodSyncContext context, List<IAccountingUpdateEvent<IAccountingPayload>> list, LedgerAccountOverview ledgerAccount)
        {
            var accountUpdateEvent = new AccountUpdateEvent
            {
                Uuid = Guid.NewGuid(),
                Origin = "Active",
                Action = CalneLia.Core.CloudConnector.Model.IntegrationReport.UpdateAction.Upsert,
                Date = DateTime.Now,
                Payload =
                {
                    Id = ledgerAccount.Id,
                    Code = ledgerAccount.Code,
                    Name = ledgerAccount.Name
                }
            };

            list.Add(accountUpdateEvent);
            context.AddPendingAccountEvent(ledgerAccount.Id, accountUpdateEvent);
        }

        /// <summary>
        /// The match on the classification name is exact and case-sensitive. Supplier and Employee
        /// get their own lookups; every other name, including an unknown one, is treated as a
        /// customer.
        /// </summary>
        private async Task<string> ProcessThirdPartyAccountAsync(LedgerPeriodSyncContext context, List<IAccountingUpdateEvent<IAccountingPayload>> list,
            RelatedEntity thridPartyEntity, LedgerAccountOverview account, CancellationToken cancellationToken)
        {
            if (thridPartyEntity.Classification.Name == "Supplier")
            {
                return await ProcessSupplierAccountAsync(context, list, thridPartyEntity, account, cancellationToken).ConfigureAwait(false);
            }
            else if (thridPartyEntity.Classification.Name == "Employee")
            {
                return await ProcessEmployeeAccountAsync(context, list, thridPartyEntity, account, cancellationToken).ConfigureAwait(false);
            }
            else
            {
                return await ProcessCustomerAccountAsync(context, list, thridPartyEntity, account, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The third-party payload is built from the customer record, with the ledger account code
        /// kept as CollectiveAccountCode. The account code is returned so the calling line uses it.
        /// </summary>
        private async Task<string> ProcessCustomerAccountAsync(LedgerPeriodSyncContext context, List<IAccountingUpdateEvent<IAccountingPayload>> list, RelatedEntity thridPartyEntity, LedgerAccountOverview account, CancellationToken cancellationToken)
        {
            GetCustomerByIdResponse customer = null;

            try
            {
                customer = await ermClient.GetCustomerByIdAsync(context.TenantId, thridPartyEntity.Id, cancellationToken, includes: "Addresses,EmailAddresses,PhoneNumbers").ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // A failed or cancelled lookup is logged and rethrown, so no third-party event is
                // emitted and no line is built with a missing account code.
                logger.Error($"Error occurred while getting customer by id {thridPartyEntity.Id}", e);
                throw;
            }

            var thirdPartyAccountUpdateEvent = new ThirdPartyAccountUpdateEvent
            {
                Uuid = Guid.NewGuid(),
                Origin = "Active",
                Action = CalneLia.Core.CloudConnector.Model.IntegrationReport.UpdateAction.Upsert,
                Date = DateTime.Now,
                Payload =
                {
                    Id = thridPartyEntity.Id,
                }
            };

            // A null or empty customer code is passed through unchanged, so no lone prefix like C
            // is produced. A non-empty code such as 42 becomes C42.
            thirdPartyAccountUpdateEvent.Payload.Code =
                string.IsNullOrEmpty(customer?.CustomerCode) ?
                customer?.CustomerCode : $"{CustomerAccountPrefix}{customer?.CustomerCode}";
            // If the lookup returns null, these fields stay null, but the event is still emitted
            // with only Id and the collective account code.
            thirdPartyAccountUpdateEvent.Payload.Name = customer?.Name;
            thirdPartyAccountUpdateEvent.Payload.CollectiveAccountCode = account.Code;
            thirdPartyAccountUpdateEvent.Payload.FirstName = customer?.Person?.FirstNames;
            thirdPartyAccountUpdateEvent.Payload.LastName = customer?.Person?.LastNames;
            thirdPartyAccountUpdateEvent.Payload.Email = customer?.PrimaryEmailAddress;
            // Address fields all come from the first address of the record, and stay null when the
            // list is empty.
            thirdPartyAccountUpdateEvent.Payload.AdressLine1 = customer?.Addresses.FirstOrDefault()?.AddressLine1;
            thirdPartyAccountUpdateEvent.Payload.AdressLine2 = customer?.Addresses.FirstOrDefault()?.AddressLine2;
            thirdPartyAccountUpdateEvent.Payload.ZipCode = customer?.Addresses.FirstOrDefault()?.PostCode;
            thirdPartyAccountUpdateEvent.Payload.City = customer?.Addresses.FirstOrDefault()?.City;
            thirdPartyAccountUpdateEvent.Payload.Country = customer?.Addresses.FirstOrDefault()?.CountryCode;
            thirdPartyAccountUpdateEvent.Payload.Lettrable = true;

            list.Add(thirdPartyAccountUpdateEvent);
            // Registered under the third-party entity id, not the ledger account id.
            context.AddPendingAccountEvent(thridPartyEntity.Id, thirdPartyAccountUpdateEvent);

            return thirdPartyAccountUpdateEvent.Payload.Code;
        }

        /// <summary>
        /// Mirrors the customer path, but uses the supplier record and prefix; failures are logged
        /// and rethrown the same way.
        /// </summary>
        private async Task<string> ProcessSupplierAccountAsync(LedgerPeriodSyncContext context, List<IAccountingUpdateEvent<IAccountingPayload>> list, RelatedEntity thridPartyEntity, LedgerAccountOverview account, CancellationToken cancellationToken)
        {
            GetSupplierByIdResponse supplier = null;

            try
            {
                supplier = await ermClient.GetSupplierByIdAsync(context.TenantId, thridPartyEntity.Id, cancellationToken, includes: "Addresses,EmailAddresses,PhoneNumbers").ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error($"Error occurred while getting supplier by id {thridPartyEntity.Id}", e);
                throw;
            }

            var thirdPartyAccountUpdateEvent = new ThirdPartyAccountUpdateEvent
            {
                Uuid = Guid.NewGuid(),
                Origin = "Active",
                Action = CalneLia.Core.CloudConnector.Model.IntegrationReport.UpdateAction.Upsert,
                Date = DateTime.Now,
                Payload =
                {
                    Id = thridPartyEntity.Id,
                }
            };

            // As for customers: an empty or null code stays as it is, and 42 becomes F42.
            thirdPartyAccountUpdateEvent.Payload.Code =
                string.IsNullOrEmpty(supplier?.SupplierCode) ?
                supplier?.SupplierCode : $"{SupplierAccountPrefix}{supplier?.SupplierCode}";
            thirdPartyAccountUpdateEvent.Payload.Name = supplier?.Name;
            thirdPartyAccountUpdateEvent.Payload.CollectiveAccountCode = account.Code;
            thirdPartyAccountUpdateEvent.Payload.FirstName = supplier?.Person?.FirstNames;
            thirdPartyAccountUpdateEvent.Payload.LastName = supplier?.Person?.LastNames;
            thirdPartyAccountUpdateEvent.Payload.Email = supplier?.PrimaryEmailAddress;
            thirdPartyAccountUpdateEvent.Payload.AdressLine1 = supplier?.Addresses.FirstOrDefault()?.AddressLine1;
            thirdPartyAccountUpdateEvent.Payload.AdressLine2 = supplier?.Addresses.FirstOrDefault()?.AddressLine2;
            thirdPartyAccountUpdateEvent.Payload.ZipCode = supplier?.Addresses.FirstOrDefault()?.PostCode;
            thirdPartyAccountUpdateEvent.Payload.City = supplier?.Addresses.FirstOrDefault()?.City;
            thirdPartyAccountUpdateEvent.Payload.Country = supplier?.Addresses.FirstOrDefault()?.CountryCode;
            thirdPartyAccountUpdateEvent.Payload.Lettrable = true;

            list.Add(thirdPartyAccountUpdateEvent);
            context.AddPendingAccountEvent(thridPartyEntity.Id, thirdPartyAccountUpdateEvent);

            return thirdPartyAccountUpdateEvent.Payload.Code;
        }

        /// <summary>
        /// Mirrors the customer path, but uses the employee record and prefix; failures are logged
        /// and rethrown the same way.
        /// </summary>
        private async Task<string> ProcessEmployeeAccountAsync(LedgerPeriodSyncContext context, List<IAccountingUpdateEvent<IAccountingPayload>> list, RelatedEntity thridPartyEntity, LedgerAccountOverview account, CancellationToken cancellationToken)
        {
            GetEmployeeByIdResponse employee = null;

            try
            {
                employee = await ermClient.GetEmployeeByIdAsync(context.TenantId, thridPartyEntity.Id, cancellationToken, includes: "Addresses,EmailAddresses,PhoneNumbers").ConfigureAwait(false);
            }
            catch (Exception e)
            {
                logger.Error($"Error occurred while getting employee by id {thridPartyEntity.Id}", e);
                throw;
            }

            var thirdPartyAccountUpdateEvent = new ThirdPartyAccountUpdateEvent
            {
                Uuid = Guid.NewGuid(),
                Origin = "Active",
                Action = CalneLia.Core.CloudConnector.Model.IntegrationReport.UpdateAction.Upsert,
                Date = DateTime.Now,
                Payload =
                {
                    Id = thridPartyEntity.Id,
                }
            };

            // As for customers: an empty or null code stays as it is, and 42 becomes S42.
            thirdPartyAccountUpdateEvent.Payload.Code =
                string.IsNullOrEmpty(employee?.EmployeeCode) ?
                employee?.EmployeeCode : $"{EmployeeAccountprefix}{employee?.EmployeeCode}";
            thirdPartyAccountUpdateEvent.Payload.Name = employee?.Name;
            thirdPartyAccountUpdateEvent.Payload.CollectiveAccountCode = account.Code;
            thirdPartyAccountUpdateEvent.Payload.FirstName = employee?.Person?.FirstNames;
            thirdPartyAccountUpdateEvent.Payload.LastName = employee?.Person?.LastNames;
            // Unlike the customer and supplier paths, the email comes from the first entry of
            // EmailAddresses, not from a primary address field.
            thirdPartyAccountUpdateEvent.Payload.Email = employee?.EmailAddresses.FirstOrDefault()?.EmailAddress;
            thirdPartyAccountUpdateEvent.Payload.AdressLine1 = employee?.Addresses.FirstOrDefault()?.AddressLine1;
            thirdPartyAccountUpdateEvent.Payload.AdressLine2 = employee?.Addresses.FirstOrDefault()?.AddressLine2;
            thirdPartyAccountUpdateEvent.Payload.ZipCode = employee?.Addresses.FirstOrDefault()?.PostCode;
            thirdPartyAccountUpdateEvent.Payload.City = employee?.Addresses.FirstOrDefault()?.City;
            thirdPartyAccountUpdateEvent.Payload.Country = employee?.Addresses.FirstOrDefault()?.CountryCode;
            thirdPartyAccountUpdateEvent.Payload.Lettrable = true;

            list.Add(thirdPartyAccountUpdateEvent);
            context.AddPendingAccountEvent(thridPartyEntity.Id, thirdPartyAccountUpdateEvent);

            return thirdPartyAccountUpdateEvent.Payload.Code;
        }

        /// <summary>
        /// Builds the journal event from the transaction type, mapping its category to a journal
        /// type, and registers it on the context under the type's id.
        /// </summary>
        private void ProcessJournal(LedgerPeriodSyncContext context, List<IAccountingUpdateEvent<IAccountingPayload>> list, TransactionType ledgerJournal)
        {
            var journalwUpdateEvent = new JournalUpdateEvent
            {
                Uuid = Guid.NewGuid(),
                Origin = "Active",
                Action = CalneLia.Core.CloudConnector.Model.IntegrationReport.UpdateAction.Upsert,
                Date = DateTime.Now,
                Payload =
                {
                    Id = ledgerJournal.Id,
                    Code = ledgerJournal.Code,
                    Name = ledgerJournal.Name,
                    Type = GetGeJournalTypeFromLedger(ledgerJournal.Category)
                }
            };

            list.Add(journalwUpdateEvent);
            context.AddPendingJournalEvent(ledgerJournal.Id, journalwUpdateEvent);
        }

        /// <summary>
        /// Several spellings map to the same type; for example, PurchaseInvoice and
        /// PurchasesInvoice both map to Purchase. Matching is exact and case-sensitive. Any other
        /// value, including null, falls to Miscellaneous, so no attachment link is built for it.
        /// </summary>
        private AccountingJournalType GetGeJournalTypeFromLedger(string ledgerCategory)
        {
            return ledgerCategory switch
            {
                "Financial" => AccountingJournalType.Cash,
                "Carryforward" => AccountingJournalType.NewPeriod,
                "General" => AccountingJournalType.Miscellaneous,
                "Purchases" => AccountingJournalType.Purchase,
                "PurchaseInvoice" => AccountingJournalType.Purchase,
                "PurchasesInvoice" => AccountingJournalType.Purchase,
                "SalesInvoice" => AccountingJournalType.Sale,
                "Sales" => AccountingJournalType.Sale,
                "SaleInvoice" => AccountingJournalType.Sale,
                _ => AccountingJournalType.Miscellaneous
            };
        }
    }
}
