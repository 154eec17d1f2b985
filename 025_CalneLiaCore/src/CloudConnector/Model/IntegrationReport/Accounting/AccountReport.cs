/*
 * Accumulates account integration results into counters and a list of rejection details, derives
 * an overall status from those counters, and renders a French summary block. AddDetail is the
 * write path: each result is tallied, and each failure is also kept as an AccountRejectedDetails.
 * Status and ToString read the same counters, so both reflect every result added so far.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.IntegrationResult.Account;
using CalneLia.Core.Log;
using System.Collections.Generic;
using System.Text;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting
{
    public class AccountReport
    {
        public readonly UpdateCounters Counters = new UpdateCounters();
        public readonly List<AccountRejectedDetails> RejectedDetails = new List<AccountRejectedDetails>();

        /// <summary>
        /// Serialized as the enum name rather than its number. With 3 added and 1 rejected the
        /// status is Partial, with 0 successes and 2 rejected it is Rejected, and with no counts at
        /// all it is NotProcessed.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public IntegrationStatus Status
        {
            get
            {
                int successCount = 0;
                int errorCount = 0;
                if (!IsEmpty())
                {
                    // Updates and deletions count as successes too, though AddDetail here only
                    // ever raises AddedCount.
                    successCount = Counters.AddedCount + Counters.UpdatedCount + Counters.DeletedCount;
                    errorCount = Counters.RejectedCount;
                }
                if (errorCount == 0 && successCount == 0)
                {
                    return IntegrationStatus.NotProcessed;
                }
                if (errorCount == 0)
                {
                    return IntegrationStatus.Integrated;
                }
                if (successCount > 0)
                {
                    return IntegrationStatus.Partial;
                }
                return IntegrationStatus.Rejected;
            }
        }

        public bool IsEmpty()
        {
            return Counters.IsEmpty();
        }

        public string ToString(bool technical, ILogger logger)
        {
            StringBuilder builder = new StringBuilder();
            // An empty report renders as an empty string.
            if (!IsEmpty())
            {
                builder.Append("*** Compte ***");
                builder.Append(System.Environment.NewLine);
                builder.Append($"\t- {Counters.AddedCount} comptes créés");
                builder.Append(System.Environment.NewLine);
                builder.Append($"\t- {Counters.UpdatedCount} comptes modifiés");
                builder.Append(System.Environment.NewLine);
                builder.Append($"\t- {Counters.DeletedCount} comptes supprimés");
                builder.Append(System.Environment.NewLine);
                builder.Append($"\t- {Counters.RejectedCount} comptes rejetés");
                builder.Append(System.Environment.NewLine);
                builder.Append(System.Environment.NewLine);
                if (RejectedDetails.Count > 0)
                {
                    builder.Append("\tDetail des rejets :");
                    builder.Append(System.Environment.NewLine);
                    foreach (AccountRejectedDetails detail in RejectedDetails)
                    {
                        // Rendering a detail may also log its failure through the logger, so each
                        // call to this method can log again.
                        builder.Append("\t\t- " + detail.ToString(technical, logger));
                        builder.Append(System.Environment.NewLine);
                    }
                    builder.Append(System.Environment.NewLine);
                }
            }
            return builder.ToString();
        }

        public void AddDetail(AbstractAccountExecuteResult result)
        {
            // Every success is counted as an addition, and a result that is neither a success nor
            // a failure is ignored.
            if (result is SuccessAccountEvent)
            {
                Counters.AddedCount++;
            }
            else if (result is FailureAccountEvent details)
            {
                Counters.RejectedCount++;
                RejectedDetails.Add(new AccountRejectedDetails(details));
            }
        }
    }
}
