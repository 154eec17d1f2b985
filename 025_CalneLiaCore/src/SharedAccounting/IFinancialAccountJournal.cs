/*
 * Journal record with the operating company reference as a Guid, long and short names, original
 * and normalized types, and two propagation flags.
 */
using System;
namespace CalneLia.Core.SharedAccounting
{
    public interface IFinancialAccountJournal
    {
        Guid OperatingCompanyReference { get; set; }
        string Name { get; set; }
        string ShortName { get; set; }
        string OriginalJournalType { get; set; }
        string NormalizedJournalType { get; set; }
        /// <summary>
        /// These flags are nullable, so an unset value stays distinct from false.
        /// </summary>
        bool? DatePropagation { get; set; }
        bool? DocumentReferencePropagation { get; set; }
    }
}
