/*
 * Aggregates the period, account, trading account, journal entry and lettering sub-reports of one
 * accounting synchronization into one report. It gives them a combined status, a French text
 * rendering and conditional JSON output. The sub-reports are read here only through their Status,
 * IsEmpty, Counters and ToString members. A rejected period overrides everything; otherwise the
 * four other statuses are combined by unanimity, then by Integrated-or-NotProcessed and
 * Rejected-or-NotProcessed rules, with Partial as the fallback. The ShouldSerialize methods drop
 * null or empty sub-reports from the JSON, while the period report is always written.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using CalneLia.Core.Log;
using System.Text;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    public class AccountingBusinessIntegrationReport : IBusinessReport
    {
        public PeriodReport PeriodReport { get; set; } = new PeriodReport();
        public AccountReport AccountReport { get; set; } = new AccountReport();
        public TradingAccountReport TradingAccountReport { get; set; } = new TradingAccountReport();
        public JournalEntryReport JournalReport { get; set; } = new JournalEntryReport();
        public LetteringReport LetteringReport { get; set; } = new LetteringReport();
        /// <summary>
        /// Fixed tag exposed through Type; with no setter, every instance reports Accounting.
        /// </summary>
        private string _type = "Accounting";
        public string Type => _type;

        /// <summary>
        /// Serialized as the enum name, and computed from the sub-reports on every read rather than
        /// stored.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public IntegrationStatus Status
        {
            get
            {
                // A rejected period short-circuits the getter, so the other sub-reports are not
                // consulted whatever their status.
                if (PeriodReport.Status == IntegrationStatus.Rejected)
                {
                    return IntegrationStatus.Rejected;
                }
                // Unanimity of journal, trading account, lettering and account reports.
                if (JournalReport.Status == TradingAccountReport.Status && JournalReport.Status == LetteringReport.Status && JournalReport.Status == AccountReport.Status)
                {
                    // Nothing processed in these four is treated as a success rather than as
                    // NotProcessed.
                    return JournalReport.Status == IntegrationStatus.NotProcessed ? IntegrationStatus.Integrated : JournalReport.Status;
                }
                // The next four checks apply one rule to each sub-report in turn: one Integrated
                // and the others only Integrated or NotProcessed gives Integrated. For example,
                // journal Integrated, account NotProcessed, trading account NotProcessed and
                // lettering Integrated passes this first check.
                if (JournalReport.Status == IntegrationStatus.Integrated && (TradingAccountReport.Status == IntegrationStatus.Integrated || TradingAccountReport.Status == IntegrationStatus.NotProcessed) && (LetteringReport.Status == IntegrationStatus.Integrated || LetteringReport.Status == IntegrationStatus.NotProcessed) && (AccountReport.Status == IntegrationStatus.Integrated || AccountReport.Status == IntegrationStatus.NotProcessed))
                {
                    return IntegrationStatus.Integrated;
                }
                if (AccountReport.Status == IntegrationStatus.Integrated && (JournalReport.Status == IntegrationStatus.Integrated || JournalReport.Status == IntegrationStatus.NotProcessed) && (LetteringReport.Status == IntegrationStatus.Integrated || LetteringReport.Status == IntegrationStatus.NotProcessed) && (TradingAccountReport.Status == IntegrationStatus.Integrated || TradingAccountReport.Status == IntegrationStatus.NotProcessed))
                {
                    return IntegrationStatus.Integrated;
                }
                if (TradingAccountReport.Status == IntegrationStatus.Integrated && (JournalReport.Status == IntegrationStatus.Integrated || JournalReport.Status == IntegrationStatus.NotProcessed) && (LetteringReport.Status == IntegrationStatus.Integrated || LetteringReport.Status == IntegrationStatus.NotProcessed) && (AccountReport.Status == IntegrationStatus.Integrated || AccountReport.Status == IntegrationStatus.NotProcessed))
                {
                    return IntegrationStatus.Integrated;
                }
                if (LetteringReport.Status == IntegrationStatus.Integrated && (TradingAccountReport.Status == IntegrationStatus.Integrated || TradingAccountReport.Status == IntegrationStatus.NotProcessed) && (JournalReport.Status == IntegrationStatus.Integrated || JournalReport.Status == IntegrationStatus.NotProcessed) && (AccountReport.Status == IntegrationStatus.Integrated || AccountReport.Status == IntegrationStatus.NotProcessed))
                {
                    return IntegrationStatus.Integrated;
                }
                // These four checks mirror the Integrated ones for rejection: one Rejected and the
                // others only Rejected or NotProcessed gives Rejected.
                if (JournalReport.Status == IntegrationStatus.Rejected && (TradingAccountReport.Status == IntegrationStatus.Rejected || TradingAccountReport.Status == IntegrationStatus.NotProcessed) && (LetteringReport.Status == IntegrationStatus.Rejected || LetteringReport.Status == IntegrationStatus.NotProcessed) && (AccountReport.Status == IntegrationStatus.Rejected || AccountReport.Status == IntegrationStatus.NotProcessed))
                {
                    return IntegrationStatus.Rejected;
                }
                if (AccountReport.Status == IntegrationStatus.Rejected && (JournalReport.Status == IntegrationStatus.Rejected || JournalReport.Status == IntegrationStatus.NotProcessed) && (LetteringReport.Status == IntegrationStatus.Rejected || LetteringReport.Status == IntegrationStatus.NotProcessed) && (TradingAccountReport.Status == IntegrationStatus.Rejected || TradingAccountReport.Status == IntegrationStatus.NotProcessed))
                {
                    return IntegrationStatus.Rejected;
                }
                if (TradingAccountReport.Status == IntegrationStatus.Rejected && (JournalReport.Status == IntegrationStatus.Rejected || JournalReport.Status == IntegrationStatus.NotProcessed) && (LetteringReport.Status == IntegrationStatus.Rejected || LetteringReport.Status == IntegrationStatus.NotProcessed) && (AccountReport.Status == IntegrationStatus.Rejected || AccountReport.Status == IntegrationStatus.NotProcessed))
                {
                    return IntegrationStatus.Rejected;
                }
                if (LetteringReport.Status == IntegrationStatus.Rejected && (TradingAccountReport.Status == IntegrationStatus.Rejected || TradingAccountReport.Status == IntegrationStatus.NotProcessed) && (JournalReport.Status == IntegrationStatus.Rejected || JournalReport.Status == IntegrationStatus.NotProcessed) && (AccountReport.Status == IntegrationStatus.Rejected || AccountReport.Status == IntegrationStatus.NotProcessed))
                {
                    return IntegrationStatus.Rejected;
                }
                // This is reached for any mix that contains Partial, or both Integrated and
                // Rejected. For example, journal Integrated with account Rejected gives Partial.
                return IntegrationStatus.Partial;
            }
        }

        /// <summary>
        /// True only when all five sub-reports, the period report included, are empty.
        /// </summary>
        public bool IsEmpty()
        {
            return PeriodReport.IsEmpty() && AccountReport.IsEmpty() && TradingAccountReport.IsEmpty() && JournalReport.IsEmpty() && LetteringReport.IsEmpty();
        }

        /// <summary>
        /// The period report and the title always appear, even if no section follows. Each other
        /// section is added only when its counters hold something, preceded by a blank line, and
        /// importType goes into the title as given.
        /// </summary>
        public string ToString(bool technical, string importType, ILogger logger)
        {
            string title = "*** Synchronisation des données " + importType + " vers GE";
            StringBuilder builder = new StringBuilder();
            builder.Append(PeriodReport.ToString(technical));
            builder.Append(System.Environment.NewLine);
            builder.Append(System.Environment.NewLine);
            builder.Append(title);
            // The sub-report properties have public setters, so each section checks for null
            // before reading its counters.
            if (AccountReport != null && !AccountReport.Counters.IsEmpty())
            {
                builder.Append(System.Environment.NewLine);
                builder.Append(System.Environment.NewLine);
                builder.Append(AccountReport.ToString(technical, logger));
            }
            // The trading account and journal reports are tested by their Counters.Count, while
            // the account and lettering reports use Counters.IsEmpty.
            if (TradingAccountReport != null && TradingAccountReport.Counters.Count > 0)
            {
                builder.Append(System.Environment.NewLine);
                builder.Append(System.Environment.NewLine);
                builder.Append(TradingAccountReport.ToString(technical, logger));
            }
            if (JournalReport != null && JournalReport.Counters.Count > 0)
            {
                builder.Append(System.Environment.NewLine);
                builder.Append(System.Environment.NewLine);
                builder.Append(JournalReport.ToString(technical, logger));
            }
            if (LetteringReport != null && !LetteringReport.Counters.IsEmpty())
            {
                builder.Append(System.Environment.NewLine);
                builder.Append(System.Environment.NewLine);
                builder.Append(LetteringReport.ToString(technical, logger));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Json.NET calls ShouldSerializeX before writing property X, so returning false leaves a
        /// null or empty account report out of the JSON.
        /// </summary>
        public bool ShouldSerializeAccountReport()
        {
            return this.AccountReport != null && !this.AccountReport.IsEmpty();
        }

        /// <summary>
        /// The same rule applies to the trading account report.
        /// </summary>
        public bool ShouldSerializeTradingAccountReport()
        {
            return this.TradingAccountReport != null && !this.TradingAccountReport.IsEmpty();
        }

        /// <summary>
        /// The journal entry report is omitted from the JSON when it is null or empty.
        /// </summary>
        public bool ShouldSerializeJournalReport()
        {
            return this.JournalReport != null && !this.JournalReport.IsEmpty();
        }

        /// <summary>
        /// The lettering report is omitted from the JSON when it is null or empty.
        /// </summary>
        public bool ShouldSerializeLetteringReport()
        {
            return this.LetteringReport != null && !this.LetteringReport.IsEmpty();
        }
    }
}
