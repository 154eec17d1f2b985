/*
 * Holds one accounting line as gathered from source data, before it becomes a serializable journal
 * line. ComputeFinancialLine copies the fields a FinancialAccountJournalLine carries and attaches
 * the given period. GetAnalyticalSectionString renders the line's analytical breakdown for a given
 * movement amount, and ToString gives a semicolon-separated summary. Days, DeadLines,
 * UnsignedAmount, DateStr, Quantity and AnalyticalSections stay on this type only and are not
 * passed on to the journal line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class EntryLine
    {
        public LineStatus Status { get; set; }
        public Guid Uuid { get; set; }
        public Guid OperatingCompanyReference { get; set; }
        public Guid OperatingPremiseReference { get; set; }
        public string FinancialAccountJournalReference { get; set; }
        public string FinancialAccountReference { get; set; }
        public string AccountReferenceForJournal { get; set; }
        public FinancialAccount FinancialAccount { get; set; }
        public string TradingAccountReference { get; set; }
        public TradingAccount TradingAccount { get; set; }
        public DateTime Date { get; set; }
        public int Days { get; set; }
        public string Description { get; set; }
        public string Comment { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public List<DeadLine> DeadLines { get; set; }
        public decimal UnsignedAmount { get; set; }

        public string Currency { get; set; }
        public string LineType { get; set; }
        public string OriginalDocumentReference { get; set; }
        public string AttachmentReference { get; set; }
        public string AttachmentOrigin { get; set; }
        public string LetteringReference { get; set; }
        public string DateStr { get; set; }
        /// <summary>
        /// ComputeFinancialLine does not copy this value, because the journal line derives its own
        /// contribution as Credit minus Debit, so a value set here never reaches it.
        /// </summary>
        public decimal SoldeContribution { get; set; }
        public decimal AccountSold { get; set; }
        public FinancialAccountJournalEntry Entry { get; set; }
        public Guid EntryReference { get; set; }
        public double? Quantity { get; set; }
        public List<AnalyticalSection> AnalyticalSections { get; set; }

        /// <summary>
        /// Returns an empty string when AnalyticalSections is null or empty. A single section whose
        /// Amount is 0 or equals movement is written in the short Axe:Code form. Otherwise,
        /// including a single section with a different amount, the ToString of each section is
        /// joined with commas, so two sections give first,second.
        /// </summary>
        public string GetAnalyticalSectionString(decimal movement)
        {
            string res = "";
            if (AnalyticalSections != null && AnalyticalSections.Any())
            {
                if (AnalyticalSections.Count() == 1)
                {
                    var a = AnalyticalSections[0];
                    if (a.Amount == 0 || a.Amount == movement)
                    {
                        return a.Axe + ":" + a.Code;
                    }
                }

                foreach (var analyticale in AnalyticalSections)
                {
                    // The separator depends on whether res is still empty, so a section whose
                    // ToString is empty adds nothing and the next section starts without a leading
                    // comma.
                    res += string.IsNullOrEmpty(res) ? analyticale.ToString() : "," + analyticale.ToString();
                }
            }

            return res;
        }

        /// <summary>
        /// Builds a new journal line from this line's values with PeriodRoot set to period. The
        /// Guid references become strings in the default hyphenated form, and FinancialAccount and
        /// Entry are passed as the same object references, not copies.
        /// </summary>
        internal FinancialAccountJournalLine ComputeFinancialLine(FinancialPeriod period)
        {
            return new FinancialAccountJournalLine()
            {
                Uuid = this.Uuid,
                PeriodRoot = period,
                Status = Status,
                OperatingCompanyReference = OperatingCompanyReference.ToString(),
                OperatingPremiseReference = OperatingPremiseReference.ToString(),
                FinancialAccountJournalReference = FinancialAccountJournalReference,
                FinancialAccountReference = FinancialAccountReference,
                AccountReferenceForJournal = AccountReferenceForJournal,
                FinancialAccount = this.FinancialAccount,
                TradingAccountReference = TradingAccountReference,
                TradingAccount = this.TradingAccount,
                Date = Date,
                Description = Description,
                Comment = Comment,
                Debit = Debit,
                Credit = Credit,
                Currency = Currency,
                LineType = LineType,
                OriginalDocumentReference = OriginalDocumentReference,
                LetteringReference = LetteringReference,
                AccountSold = AccountSold,
                Entry = Entry,
                EntryReference = EntryReference,
                AttachmentOrigin = AttachmentOrigin,
                AttachmentReference = AttachmentReference
            };
        }

        /// <summary>
        /// Produces Status ; Date ; journal ; account ; Debit ; Credit, where the account is
        /// TradingAccountReference when it is non-empty and FinancialAccountReference otherwise.
        /// Date and the amounts follow the current culture's formatting.
        /// </summary>
        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder();

            strBuilder.Append(Status);
            strBuilder.Append(" ; ");
            strBuilder.Append(Date);
            strBuilder.Append(" ; ");
            strBuilder.Append(FinancialAccountJournalReference);
            strBuilder.Append(" ; ");
            strBuilder.Append(!string.IsNullOrEmpty(TradingAccountReference) ? TradingAccountReference : FinancialAccountReference);
            strBuilder.Append(" ; ");
            strBuilder.Append(Debit);
            strBuilder.Append(" ; ");
            strBuilder.Append(Credit);

            return strBuilder.ToString();
        }
    }
}
