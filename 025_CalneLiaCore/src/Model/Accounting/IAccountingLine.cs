using System.Collections.Generic;

using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;

namespace CalneLia.Core.Model.Accounting
{
    /// <summary>
    /// One debit or credit line of a journal, linked to an account.
    /// </summary>
    public interface IAccountingLine
    {
        string Uuid { get; set; }

        /// <summary>
        /// Gets the accounting account
        /// </summary>
        IAccountingAccount Account { get; }

        /// <summary>
        /// Gets the accounting journal
        /// </summary>
        IAccountingJournal Journal { get; }

        /// <summary>
        /// Get or sets the accounting account code 
        /// </summary>
        string AccountCode { get; set; }

        /// <summary>
        /// Gets the accounting Journal code 
        /// </summary>
        string JournalCode { get; }

        /// <summary>
        /// Description and Comment are separate from Commentaire.
        /// </summary>
        string Description { get; set; }

        string Comment { get; set; }

        /// <summary>
        /// Get or sets the date of the entry
        /// </summary>
        System.DateTime DateTime { get; set; }

        /// <summary>
        /// Checks if the line ins lettered
        /// </summary>
        bool IsLettered { get; }

        /// <summary>
        /// Checks if the line is locked
        /// </summary>
        bool IsLocked { get; }

        /// <summary>
        /// Intangible lines cannot be changed, like locked lines.
        /// </summary>
        bool IsIntangible { get; }

        string Origin { get; set; }

        string RefDocument { get; set; }

        string Commentaire { get; set; }

        string Reference { get; set; }

        string AttachmentOrigin { get; set; }

        string AttachmentReference { get; set; }

        string LetteringReference { get; set; }

        /// <summary>
        /// Marks lines owned by GE; the _NoUpdateOwnGe setters leave this flag untouched.
        /// </summary>
        bool IsOwnedByGE { get; set; }

        /// <summary>
        /// Get or sets the currency quantity of the line entry
        /// </summary>
        double? Quantity { get; set; }

        /// <summary>
        /// Get or sets the currency amount of the entry
        /// </summary>
        double Amount { get; set; }

        /// <summary>
        /// Get or sets the direction of the entry
        /// True for a debit, false for a credit
        /// </summary>
        bool Direction { get; set; }

        /// <summary>
        /// Gets or sets analytical section
        /// </summary>
        string AnalyticalSection { get; set; }

        /// <summary>
        /// Due dates split the line amount over several deadlines.
        /// </summary>
        List<DeadLine> DeadLines { get; set; }

        /// <summary>
        /// Get the debit value of the entry
        /// </summary>
        /// <returns>Debit amount</returns>
        double Debit();

        /// <summary>
        /// Set the debit amount of the entry
        /// </summary>
        /// <param name="debit">The new debit amount</param>
        void Debit_(double debit);
        
        /// <summary>
        /// Same as Debit_ without updating IsOwnedByGE.
        /// </summary>
        void Debit_NoUpdateOwnGe(double debit);

        /// <summary>
        /// Get the credit value of the entry
        /// </summary>
        /// <returns>Credit amount</returns>
        double Credit();

        /// <summary>
        /// Set the credit amount of the entry
        /// </summary>
        /// <param name="credit">The new credit amount</param>
        void Credit_(double credit);
        
        /// <summary>
        /// Same as Credit_ without updating IsOwnedByGE.
        /// </summary>
        void Credit_NoUpdateOwnGe(double credit);

        /// <summary>
        /// Marks the line as changed; returns false when it cannot be changed.
        /// </summary>
        bool Touch();

        string GetFinancialAccountCode();

        string GetTradingAccountCode();

        /// <summary>
        /// Picks the attachment origin for this line from the given file names.
        /// </summary>
        string GetAttachmentOrigin(List<string> attachments);

        int GetJournalStatus();

        string GetStringValue(string field);

        void SetStringValue(string field, string value);

        object GetObjectValue(string field);

        void SetObjectValue(string field, object value);

        /// <summary>
        /// Nullable getter and setter for numeric fields, e.g. Quantity.
        /// </summary>
        double? GetDoubleValue(string field);

        void SetDoubleValue(string field, double? value);

        /// <summary>
        /// Rebinds the line to another account or journal object.
        /// </summary>
        void SetAccount(IAccountingAccount account);

        void SetJournal(IAccountingJournal journal);
    }
}
