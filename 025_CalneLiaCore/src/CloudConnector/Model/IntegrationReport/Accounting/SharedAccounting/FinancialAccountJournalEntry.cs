/*
 * Groups the lines of one accounting entry and derives the entry's identity, header fields, change
 * tag and consistency checks from them. The header properties and ComputeUuid read the first
 * EntryLine when that list has items and fall back to the first serialized Line otherwise, so they
 * throw from First() when both lists are empty. ComputeEtag, ToString and the IsUnique and
 * IsBalanced checks look only at Lines.
 */
using CalneLia.Core.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CalneLia.Core.Model.Accounting.Injector;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public class FinancialAccountJournalEntry : AccountingObject, IAccountingPayload
    {
        [JsonProperty(PropertyName = "lines")]
        public List<FinancialAccountJournalLine> Lines { get; private set; } = new List<FinancialAccountJournalLine>();

        public List<EntryLine> EntryLines { get; private set; } = new List<EntryLine>();

        public string FinancialAccountJournalReference
        {
            get
            {
                if (EntryLines == null || EntryLines.Count == 0)
                {
                    return Lines.First().FinancialAccountJournalReference;
                }
                return EntryLines.First().FinancialAccountJournalReference;
            }
        }

        public DateTime Date
        {
            get
            {
                if (EntryLines == null || EntryLines.Count == 0)
                {
                    return Lines.First().Date;
                }
                return EntryLines.First().Date;
            }
        }

        public string OriginalDocumentReference
        {
            get
            {
                if (EntryLines == null || EntryLines.Count == 0)
                {
                    return Lines.First().OriginalDocumentReference;
                }
                return EntryLines.First().OriginalDocumentReference;
            }
        }

        /// <summary>
        /// Concatenates the Etag of each line in list order and hashes the result. The lines' Etags
        /// must therefore be set first, and reordering the same lines gives a different value.
        /// </summary>
        public void ComputeEtag()
        {
            StringBuilder sb = new StringBuilder();
            Lines.ForEach(l => sb.Append(l.Etag));
            Etag = MD5Helper.GetHash(sb.ToString());
        }

        /// <summary>
        /// Each line whose Entry is this object reports this Uuid as its EntryReference, so the
        /// Uuid needs to be computed before those lines are serialized.
        /// </summary>
        public void ComputeUuid()
        {
            if (EntryLines == null || EntryLines.Count == 0) {
                Uuid = Lines.First().Uuid;
                return;
            }

            Uuid = EntryLines.First().Uuid;
        }

        [JsonIgnore]
        public bool IsUniqueDate
        {
            get
            {
                return Lines.Select(l => l.Date).Distinct().Count() == 1;
            }
        }

        /// <summary>
        /// Checks years and months separately: lines on the 5th and the 20th of one month pass,
        /// while the same month in two different years fails at the year check. An empty Lines list
        /// gives false here, as it does for the other IsUnique checks.
        /// </summary>
        [JsonIgnore]
        public bool IsUniqueMonthDate
        {
            get
            {
                bool ok = Lines.Select(l => l.Date.Year).Distinct().Count() == 1;
                if (ok)
                {
                    return Lines.Select(l => l.Date.Month).Distinct().Count() == 1;
                }
                return false;
            }
        }

        [JsonIgnore]
        public bool IsUniqueJournal
        {
            get
            {
                return Lines.Select(l => l.FinancialAccountJournalReference).Distinct().Count() == 1;
            }
        }

        [JsonIgnore]
        public bool IsUniqueDocumentReference
        {
            get
            {
                return Lines.Select(l => l.OriginalDocumentReference).Distinct().Count() == 1;
            }
        }

        /// <summary>
        /// Sums Credit minus Debit over all lines: a 100 debit with a 100 credit gives 0 and
        /// passes, while a 100 debit against a 90 credit gives -10 and fails. An entry with no
        /// lines counts as balanced.
        /// </summary>
        [JsonIgnore]
        public bool IsBalanced
        {
            get
            {
                decimal soldeContribution = Lines.Sum(l => l.SoldeContribution);

                return soldeContribution == 0;
            }
        }

        public string ToString()
        {
            StringBuilder sb = new StringBuilder();
            Lines.ForEach(line => sb.AppendLine(line.ToString()));
            return sb.ToString();
        }
    }
}
