using System.Collections.Generic;

namespace CalneLia.Core.Model.Accounting
{
    /// <summary>
    /// An account of the chart, holding its imputed lines and third-party details.
    /// </summary>
    public interface IAccountingAccount
    {
        /// <summary>
        /// The unique identifier of the accounting account
        /// </summary>
        string Uuid { get; set; }

        /// <summary>
        /// Account code
        /// </summary>
        string Code { get; }

        /// <summary>
        /// Account label
        /// </summary>
        string Label { get; }

        /// <summary>
        /// Checks if the account is locked at the specific date
        /// </summary>
        /// <param name="date">The date</param>
        /// <returns>True if the account is locked</returns>
        bool IsLockedAt(
            System.DateTime date);

        /// <summary>
        /// Gets the index of an accounting line inside the accounting accounting account
        /// </summary>
        /// <param name="match">Function of the accounting account line</param>
        /// <returns>Index of the accounting line</returns>
        int FindLineIndex(System.Predicate<IAccountingLine> match);

        /// <summary>
        /// Gets the accounting line at the specified index
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>Accounting line</returns>
        IAccountingLine GetLineAtIndex(
            int index);

        /// <summary>
        /// Delete a line inside an accounting account
        /// </summary>
        /// <param name="index">Index of the line</param>
        void RemoveLineAtIndex(
            int index);

        /// <summary>
        /// Adds an accounting line inside an accounting account
        /// </summary>
        /// <param name="line">Accounting line</param>
        void Impute(IAccountingLine line);

        /// <summary>
        /// Can the account have subaccounts ?
        /// </summary>
        /// <remarks>
        /// Equivalent to account.GestionCollectif (MDP 
        /// </remarks>
        bool IsCollective { get; }

        /// <summary>
        /// Is it a trading account (MDP: CompteEchange)
        /// </summary>
        bool IsTrading { get; }

        /// <summary>
        /// Is the account supporting lettr. ? 
        /// </summary>
        bool Lettrable { get; set; }

        /// <summary>
        /// Are the quantities supported on accountingLine
        /// </summary>
        bool QuantitiesEnabled { get; }

        /// <summary>
        /// Rate used by the account; its unit is not fixed by this contract.
        /// </summary>
        double TaxRate { get; }

        /// <summary>
        /// Become the current account collective account, all the sub-accounts will have the same parameters
        /// Only the next sub-accounts created will have the same parameters
        /// </summary>
        /// <returns>The accounting account</returns>
        IAccountingAccount BecomeCollective();

        /// <summary>
        /// Attaches this account to the collective account with the given code.
        /// </summary>
        void SetCollective(string collectiveAccountCode);

        /// <summary>
        /// True when accountCode falls under this collective account, see the range getters.
        /// </summary>
        bool IsCollectiveForAccount(string accountCode);

        string GetCollectiveAccountCode();

        /// <summary>
        /// Bounds of account codes covered by the collective account.
        /// </summary>
        string GetCollectiveRangeFrom();

        string GetCollectiveRangeTo();

        /// <summary>
        /// Reads a raw field by name; unknown names are up to the implementation.
        /// </summary>
        string GetStringValue(string fieldName);

        /// <summary>
        /// Counterpart accounts proposed when entering lines on this account.
        /// </summary>
        string GetCounterPart1();

        string GetCounterPart2();

        /// <summary>
        /// Next lettering letter to hand out for matching lines.
        /// </summary>
        string GetLetteringNextLetter();

        /// <summary>
        /// Setters return a string rather than void; callers should check it.
        /// </summary>
        string SetLastName(string lastName);

        string SetFirstName(string firstName);

        string SetCompanyName(string companyName);

        string SetAddress1(string addressLine1);

        string SetAddress2(string addressLine2);

        string SetAddress3(string addressLine3);

        string SetZipCode(string zipCode);

        string SetCity(string city);

        string SetEmail(string email);

        string SetSiren(string siren);

        string SetLibelle(string libelle);

        string SetSiret(string siret);

        /// <summary>
        /// SIREN and SIRET identify the company of a third-party account.
        /// </summary>
        string GetSiren();

        string GetSiret();

        /// <summary>
        /// Maps rates to accounts for electronic-invoice amounts, split by ExcludingTax and Tax.
        /// </summary>
        List<IEInvoicingCorrelationTableItem> GetEInvoicingCorrelationTable();

        void SetEInvoicingCorrelationTable(List<IEInvoicingCorrelationTableItem> list);

        /// <summary>
        /// Returns false when the account was not updated with the given identifiers and journal.
        /// </summary>
        bool TryUpdateAccount(string mySiren, string mySiret, string myJournal);

        bool GetBooleanValue(string field);

        void SetBooleanValue(string field, bool value);
    }
}
