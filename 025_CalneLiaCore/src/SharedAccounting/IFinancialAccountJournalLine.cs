/*
 * Journal line linking company, premise, journal, account and trading account references. It also
 * carries a date, description, original and normalized sign, an unsigned amount, currency, line
 * type, and document and lettering references.
 */
namespace CalneLia.Core.SharedAccounting
{
    public interface IFinancialAccountJournalLine
    {
        /// <summary>
        /// Typed as a string here, while the journal interface types the same reference as a Guid.
        /// </summary>
        string OperatingCompanyReference { get; set; }
        string OperatingPremiseReference { get; set; }
        string FinancialAccountJournalReference { get; set; }
        string FinancialAccountReference { get; set; }
        string AccountReferenceForJournal { get; set; }
        string TradingAccountReference { get; set; }
        /// <summary>
        /// The date is held as a string.
        /// </summary>
        string Date { get; set; }
        string Description { get; set; }
        string OriginalAccountingSign { get; set; }
        string AccountingSign { get; set; }
        /// <summary>
        /// The amount is stored without a sign, and the sign is carried in separate fields.
        /// </summary>
        double UnsignedAmount { get; set; }
        string Currency { get; set; }
        string LineType { get; set; }
        string OriginalDocumentReference { get; set; }
        string LetteringReference { get; set; }
        string OriginalLettring { get; set; }
    }
}
