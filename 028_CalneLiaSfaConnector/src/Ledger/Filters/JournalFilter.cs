/*
 * Four filters share one sync context and each returns its input unchanged, or null when the
 * context already holds the item's identifiers. Journals are matched by id or by a non-empty code,
 * accounts by id or code, entry groups by any line id, and related entities by id against the
 * account ids.
 */
using CalneLia.BusinessCloud.LedgerService.Models;
using CalneLia.BusinessCloud.LedgerService.Responses;
using System;
using System.Linq;

namespace CalneLia.SfaConnector.Ledger.Filters
{
    internal class JournalFilter : IFilter<TransactionType>
    {
        private readonly LedgerPeriodSyncContext context;
        public JournalFilter(LedgerPeriodSyncContext context) { this.context = context; }

        public TransactionType Execute(TransactionType input)
        {
            // A null or empty code skips the code lookup, so a journal without a code is rejected
            // only when its id is known.
            return (!this.context.ContainsJournalId(input.Id) && (string.IsNullOrEmpty(input.Code) || !this.context.ContainsJournalCode(input.Code))) ? input : null;
        }
    }

    internal class AccountFilter : IFilter<LedgerAccountOverview>
    {
        private readonly LedgerPeriodSyncContext context;
        public AccountFilter(LedgerPeriodSyncContext context) { this.context = context; }

        public LedgerAccountOverview Execute(LedgerAccountOverview input)
        {
            // The code is always looked up here, even when it is empty.
            return (!this.context.ContainsAccountId(input.Id) && !this.context.ContainsAccountCode(input.Code)) ? input : null;
        }
    }

    internal class EntryFilter : IFilter<IGrouping<Guid, LedgerEntryItem>>
    {
        private readonly LedgerPeriodSyncContext context;
        public EntryFilter(LedgerPeriodSyncContext context) { this.context = context; }

        public IGrouping<Guid, LedgerEntryItem> Execute(IGrouping<Guid, LedgerEntryItem> input)
        {
            // One known line id rejects the whole group: a group of three lines with one known id
            // returns null.
            return (!input.ToList().Any(i => this.context.ContainsLineId(i.Id))) ? input : null;
        }
    }

    internal class ThirdPartyAccountFilter : IFilter<RelatedEntity>
    {
        private readonly LedgerPeriodSyncContext context;
        public ThirdPartyAccountFilter(LedgerPeriodSyncContext context) { this.context = context; }

        public RelatedEntity Execute(RelatedEntity input)
        {
            // The id is checked against account ids, so an entity whose id matches a known account
            // is dropped.
            return (!this.context.ContainsAccountId(input.Id)) ? input : null;
        }
    }
}
