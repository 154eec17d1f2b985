/*
 * Models one journal line in its JSON form and works out the members that depend on other values
 * when it is serialized. The account reference shown to the journal and the entry reference are in
 * effect read-only, because their setters discard input. The balance contribution is computed from
 * the amounts, and the linked account and entry objects are left out of the JSON, with only their
 * references written.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class FinancialAccountJournalLine : AccountingObject
    {
        /// <summary>
        /// The enum is written and read as the member name rather than its number.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        [JsonConverter(typeof(StringEnumConverter))]
        public LineStatus Status { get; set; }

        [JsonIgnore]
        public FinancialAccount FinancialAccount { get; set; }

        [JsonProperty(PropertyName = "operatingCompanyReference")]
        public string OperatingCompanyReference { get; set; }

        [JsonProperty(PropertyName = "operatingPremiseReference")]
        public string OperatingPremiseReference { get; set; }

        [JsonProperty(PropertyName = "financialAccountJournalReference")]
        public string FinancialAccountJournalReference { get; set; }

        [JsonProperty(PropertyName = "financialAccountReference")]
        public string FinancialAccountReference { get; set; }

        [JsonProperty(PropertyName = "accountReferenceForJournal")]
        public string AccountReferenceForJournal
        {
            get
            {
                // The trading account wins whenever TradingAccountReference is not null, even when
                // it is an empty string, whereas EntryLine.ToString switches only on non-empty
                // values.
                return TradingAccountReference != null ? TradingAccountReference : FinancialAccountReference;
            }
            set
            {
            }
        }

        [JsonProperty(PropertyName = "tradingAccountReference")]
        public string TradingAccountReference { get; set; }

        [JsonIgnore]
        public TradingAccount TradingAccount { get; set; }

        [JsonProperty(PropertyName = "date")]
        public DateTime Date { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        [JsonProperty(PropertyName = "debit")]
        public decimal Debit { get; set; }

        [JsonProperty(PropertyName = "credit")]
        public decimal Credit { get; set; }

        [JsonProperty(PropertyName = "currency")]
        public string Currency { get; set; }

        [JsonProperty(PropertyName = "lineType")]
        public string LineType { get; set; }

        [JsonProperty(PropertyName = "originalDocumentReference")]
        public string OriginalDocumentReference { get; set; }

        [JsonProperty(PropertyName = "attachmentOrigin")]
        public string AttachmentOrigin { get; set; }

        [JsonProperty(PropertyName = "attachmentReference")]
        public string AttachmentReference { get; set; }

        [JsonProperty(PropertyName = "letteringReference")]
        public string LetteringReference { get; set; }

        [JsonIgnore]
        public decimal SoldeContribution
        {
            get
            {
                // The result is positive for a credit line and negative for a debit line, so Debit
                // 120 with Credit 0 gives -120.
                return Credit - Debit;
            }
        }

        [JsonProperty(PropertyName = "accountSold")]
        public decimal AccountSold { get; set; }

        [JsonIgnore]
        public FinancialAccountJournalEntry Entry { get; set; }

        [JsonProperty(PropertyName = "entryReference")]
        public Guid EntryReference
        {
            // Returns Guid.Empty when no Entry is attached, and otherwise the entry's Uuid at the
            // moment of reading, so ComputeUuid on the entry has to run first.
            get
            {
                if (Entry != null)
                {
                    return Entry.Uuid;
                }
                return Guid.Empty;
            }

            set
            {
            }
        }
    }
}
