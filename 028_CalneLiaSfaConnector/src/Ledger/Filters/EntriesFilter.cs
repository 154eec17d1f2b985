/*
 * Keeps each Guid-keyed group of ledger entries for which the wrapped EntryFilter returns a
 * non-null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalneLia.BusinessCloud.LedgerService.Responses;

namespace CalneLia.SfaConnector.Ledger.Filters
{
    internal class EntriesFilter : IFilter<IEnumerable<IGrouping<Guid, LedgerEntryItem>>>
    {
        private readonly EntryFilter entryFilter;

        public EntriesFilter(EntryFilter entryFilter)
        {
            this.entryFilter = entryFilter;
        }
        public IEnumerable<IGrouping<Guid, LedgerEntryItem>> Execute(IEnumerable<IGrouping<Guid, LedgerEntryItem>> input)
        {
            // Null or empty input is returned unchanged.
            if (input == null || input.Count() < 1)
            {
                return input;
            }

            // Where is lazy, so entryFilter runs only when the result is enumerated.
            return input.Where(entry => entryFilter.Execute(entry) != null);
        }
    }
}
