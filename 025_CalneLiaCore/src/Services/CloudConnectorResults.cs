/*
 * Holds four update counters, for entries, trading accounts, periods and accounts, and answers
 * summary questions by combining them. The constructor fills all four, so none starts null.
 * AddCounters merges another result into this one counter by counter, and the query methods read
 * RejectedCount, IsEmpty or AreSomeDatas from each counter.
 */
using IntegrationReport = CalneLia.Core.CloudConnector.Model.IntegrationReport;

namespace CalneLia.Core.Services
{
    public class CloudConnectorResults
    {
        public IntegrationReport.UpdateCounters EntriesCounter { get; set; }
        public IntegrationReport.UpdateCounters TradingAccountsCounter { get; set; }
        public IntegrationReport.UpdateCounters PeriodsCounter { get; set; }
        public IntegrationReport.UpdateCounters AccountsCounter { get; set; }

        public CloudConnectorResults()
        {
            EntriesCounter = new IntegrationReport.UpdateCounters();
            TradingAccountsCounter = new IntegrationReport.UpdateCounters();
            PeriodsCounter = new IntegrationReport.UpdateCounters();
            AccountsCounter = new IntegrationReport.UpdateCounters();
        }

        /// <summary>
        /// Resets all four counters, accounts included.
        /// </summary>
        public void SetCountersTradingAccountsAndEntriesAndPeriodsToNull()
        {
            EntriesCounter.SetCountersToNull();
            TradingAccountsCounter.SetCountersToNull();
            PeriodsCounter.SetCountersToNull();
            AccountsCounter.SetCountersToNull();
        }

        public void AddCounters(CloudConnectorResults cloudConnectorResults)
        {
            // A null source is ignored, so merging a missing result leaves these totals unchanged.
            if (cloudConnectorResults == null)
                return;
            EntriesCounter.AddCounters(cloudConnectorResults.EntriesCounter);
            TradingAccountsCounter.AddCounters(cloudConnectorResults.TradingAccountsCounter);
            PeriodsCounter.AddCounters(cloudConnectorResults.PeriodsCounter);
            AccountsCounter.AddCounters(cloudConnectorResults.AccountsCounter);
        }

        public bool AreSomeDatasRejected()
        {
            // True when at least one of the four kinds has a rejection; for example, a single
            // rejected period with nothing else rejected is enough.
            return NumberOfAccountsRejected() > 0 || NumberOfTradingAccountsRejected() > 0 || NumberOfEntriesRejected() > 0 || NumberOfPeriodsRejected() > 0;
        }

        public bool AreDatasTradingAccountsAndEntriesRejected()
        {
            // Unlike AreSomeDatasRejected, this needs rejections in all four counters, so
            // rejections in three of them still give false.
            return AccountsCounter.RejectedCount > 0 && TradingAccountsCounter.RejectedCount > 0 && EntriesCounter.RejectedCount > 0 && PeriodsCounter.RejectedCount > 0;
        }

        public bool NoDatas()
        {
            // True only when every counter reports empty.
            return AccountsCounter.IsEmpty() && TradingAccountsCounter.IsEmpty() && EntriesCounter.IsEmpty() && PeriodsCounter.IsEmpty();
        }

        public bool AreSomeDatasAccounts()
        {
            return AccountsCounter.AreSomeDatas();
        }

        public bool AreSomeDatasTradingAccounts()
        {
            return TradingAccountsCounter.AreSomeDatas();
        }

        public bool AreSomeDatasEntries()
        {
            return EntriesCounter.AreSomeDatas();
        }

        public bool AreSomeDatasPeriods()
        {
            return PeriodsCounter.AreSomeDatas();
        }

        /// <summary>
        /// Each NumberOf method returns the stored rejected count of one counter, unchanged.
        /// </summary>
        public int NumberOfAccountsRejected()
        {
            return AccountsCounter.RejectedCount;
        }
        public int NumberOfTradingAccountsRejected()
        {
            return TradingAccountsCounter.RejectedCount;
        }


        public int NumberOfEntriesRejected()
        {
            return EntriesCounter.RejectedCount;
        }

        public int NumberOfPeriodsRejected()
        {
            return PeriodsCounter.RejectedCount;
        }
    }
}
