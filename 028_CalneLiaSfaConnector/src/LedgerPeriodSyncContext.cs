/*
 * Caches one accounting period's active sale lines, accounts and journals, keyed by the Guid
 * parsed from each Uuid. It also holds account and journal update events that are queued but not
 * yet applied, so sync code can check ids and resolve account codes without rescanning the period.
 * The constructor fills the three caches once. Later additions go through AddLine and the
 * AddPending methods, and each one replaces any earlier value under the same id. Lookups by code
 * bypass the caches and ask the period directly.
 */
using System;
using System.Collections.Concurrent;
using CalneLia.Core.Model.Accounting;
using CalneLia.Core.Model.Accounting.Injector;
using CalneLia.Core.Model.Injector;
using CalneLia.SfaConnector.Models.Accounting.UpdateEvents;

namespace CalneLia.SfaConnector
{
    internal class LedgerPeriodSyncContext : IDisposable
    {
        /// <summary>
        /// Holds sale lines whose Origin is "Active", plus any lines added later through AddLine.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, IAccountingLine> map;
        private readonly ConcurrentDictionary<Guid, IAccountingAccount> accountMap;
        private readonly ConcurrentDictionary<Guid, IAccountingJournal> journalMap;
        /// <summary>
        /// Queued account events. ContainsAccountId checks these alongside accountMap, and
        /// GetAccountCode reads them only when accountMap has no entry for the id.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, IUpdateEvent<IAccountingPayload>> pendingAccountEvents;
        private readonly ConcurrentDictionary<Guid, JournalUpdateEvent> pendingJournalEvents;
        private readonly IAccountingPeriod accountingPeriod;

        public LedgerPeriodSyncContext(IAccountingPeriod accountingPeriod, Guid businessId, Guid tenantId, Guid financialYearId)
        {
            // Null periods and periods flagged read-only or locked are rejected before any cache
            // is built.
            if (accountingPeriod == null || accountingPeriod.IsReadOnly || accountingPeriod.IsLocked) throw new InvalidOperationException("Invalid accounting period");
            map = new ConcurrentDictionary<Guid, IAccountingLine>();
            accountMap = new ConcurrentDictionary<Guid, IAccountingAccount>();
            journalMap = new ConcurrentDictionary<Guid, IAccountingJournal>();
            pendingAccountEvents = new ConcurrentDictionary<Guid, IUpdateEvent<IAccountingPayload>>();
            pendingJournalEvents = new ConcurrentDictionary<Guid, JournalUpdateEvent>();

            InitializeMapForSales(accountingPeriod);
            InitializeMapForAccounts(accountingPeriod);
            InitializeMapForJournals(accountingPeriod);

            this.accountingPeriod = accountingPeriod;
            BusinessId = businessId;
            TenantId = tenantId;
            FinancialYearId = financialYearId;
        }

        public Guid BusinessId { get; }

        public Guid TenantId { get; }

        public Guid FinancialYearId { get; }

        private void InitializeMapForSales(IAccountingPeriod accountingPeriod)
        {
            var sales = accountingPeriod.GetLinesByJournalType(AccountingJournalType.Sale);
            if (sales != null)
            {
                foreach (var line in sales)
                {
                    // Lines with a non-Guid Uuid or any other Origin are skipped. A duplicate Guid
                    // keeps the later line.
                    if (Guid.TryParse(line.Uuid, out Guid lineId) && line.Origin == "Active")
                    {
                        map.AddOrUpdate(lineId, line, (k, oldV) => line);
                    }
                }
            }
        }

        private void InitializeMapForAccounts(IAccountingPeriod accountingPeriod)
        {
            var accounts = accountingPeriod.GetAccountSet().Accounts;
            if (accounts != null)
            {
                foreach (var account in accounts)
                {
                    // Accounts with a non-Guid Uuid are left out, so ContainsAccountId reports
                    // false for them even when ContainsAccountCode finds them by code.
                    if (Guid.TryParse(account.Uuid, out Guid accountId))
                    {
                        accountMap.AddOrUpdate(accountId, account, (k, oldV) => account);
                    }
                }
            }
        }

        private void InitializeMapForJournals(IAccountingPeriod accountingPeriod)
        {
            var journals = accountingPeriod.GetJournalSet().Journals;
            if (journals == null) return;

            foreach (var journal in journals)
            {
                if (Guid.TryParse(journal.Uuid, out var journalId))
                {
                    journalMap.AddOrUpdate(journalId, journal, (k, v) => journal);
                }
            }
        }

        public bool ContainsLineId(Guid lineId)
        {
            return map.ContainsKey(lineId);
        }

        public bool ContainsAccountId(Guid accountId)
        {
            // An id queued through AddPendingAccountEvent counts as present before it exists in
            // the period.
            return pendingAccountEvents.ContainsKey(accountId) || accountMap.ContainsKey(accountId);
        }

        public bool ContainsAccountCode(string accountCode)
        {
            // Unlike the id checks, this asks the period directly, so queued events with that code
            // are not seen.
            var account = accountingPeriod.FindAccount(accountCode);
            return account != null;
        }

        public bool ContainsJournalId(Guid journalId)
        {
            return pendingJournalEvents.ContainsKey(journalId) || journalMap.ContainsKey(journalId);
        }

        public bool ContainsJournalCode(string journalCode)
        {
            // Journals are matched as at the period's start date.
            var journal = accountingPeriod.FindJournal(journalCode, accountingPeriod.StartDate);
            return journal != null;
        }

        public string GetAccountCode(Guid accountId)
        {
            // A period account wins over a pending event with the same id.
            if (accountMap.ContainsKey(accountId))
            {
                var account = accountMap[accountId];
                return account?.Code;
            }

            if (pendingAccountEvents.ContainsKey(accountId))
            {
                var updateEvent = pendingAccountEvents[accountId];
                // For an id known only through a pending third-party account event, this returns
                // that payload's Code, or null if the payload is null.
                if (updateEvent is IAccountingThirdPartyAccountUpdateEvent<IAccountingThirdPartyAccountPayload> tpae)
                {
                    return tpae.Payload?.Code;
                }
                else if (updateEvent is IAccountingAccountUpdateEvent<IAccountingAccountPayload> ae)
                {
                    return ae.Payload?.Code;
                }
            }
            // Empty string means the id was found nowhere, or its pending event is of neither
            // recognized type. This differs from null, which comes from a missing payload or code.
            return string.Empty;
        }

        public void AddLine(Guid lineId, IAccountingLine line)
        {
            // Overwrites any line already stored under the same id.
            map.AddOrUpdate(lineId, line, (k, ov) => line);
        }

        public void AddPendingAccountEvent(Guid accountId, IUpdateEvent<IAccountingPayload> updateEvent)
        {
            pendingAccountEvents.AddOrUpdate(accountId, updateEvent, (k, ov) => updateEvent);
        }

        public void AddPendingJournalEvent(Guid journalId, JournalUpdateEvent updateEvent)
        {
            pendingJournalEvents.AddOrUpdate(journalId, updateEvent, (k, ov) => updateEvent);
        }

        /// <summary>
        /// Only empties the caches; the period object itself is left untouched.
        /// </summary>
        public void Dispose()
        {
            map.Clear();
            accountMap.Clear();
            journalMap.Clear();
            pendingAccountEvents.Clear();
            pendingJournalEvents.Clear();
        }

    }
}
