using System;

using CalneLia.Core.Model.Accounting.Injector;

namespace CalneLia.Core.Model.Accounting
{
    /// <summary>
    /// Period used to collect invoice entries keyed by invoice id before committing.
    /// </summary>
    public interface IAccountingPeriodDraft
    {
        DateTime StartDate { get; }

        /// <summary>
        /// Get the end date of the accounting Period
        /// </summary>
        DateTime EndDate { get; }

        /// <summary>
        /// Gets the accounting period code
        /// </summary>
        string PeriodCode { get; }

        /// <summary>
        /// Returns the entry stored for this invoice id.
        /// </summary>
        IAccountingEntry GetInvoiceEntry(string invoiceId);

        /// <summary>
        /// Create an Entry
        /// </summary>
        /// <param name="invoiceId"> Invoice Id </param>
        IAccountingEntry CreateNewInvoiceEntry(string invoiceId);

        /// <summary>
        /// Create an Entry
        /// </summary>
        IAccountingEntry CreateNewEntry();

        /// <summary>
        /// Add an Entry
        /// </summary>
        /// <param name="invoiceId"> Invoice Id </param>
        /// <param name="newEntry"> AEntry Id </param>
        /// <returns>Entry</returns>
        IAccountingEntry AddInvoiceEntry(string invoiceId, IAccountingEntry newEntry);

        /// <summary>
        /// Drops the pending entry of an invoice.
        /// </summary>
        void RemoveInvoiceEntry(string invoiceId);

        /// <summary>
        /// Make an accounting period opened
        /// </summary>
        /// <returns>True if the period can write accounting on closed months, false otherwise</returns>
        bool BeWritable();

        /// <summary>
        /// This method value the use of the accounting period, it allow to know if it has changed since the last save
        /// </summary>
        /// <returns>true if use has been successfully set, false else</returns>
        bool Touch();

        /// <summary>
        /// This method allow to save the current period to the excel file
        /// </summary>
        void Commit();

        /// <summary>
        /// True when there are changes not yet written by Commit.
        /// </summary>
        bool Touched { get; }
    }
}
