using System;
using System.Collections.Generic;

using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;

namespace CalneLia.Core.Model.Accounting
{
    /// <summary>
    /// A journal and its lines, with settings for references and shared accounting.
    /// </summary>
    public interface IAccountingJournal
    {
        /// <summary>
        /// The unique identifier of the accounting journal.
        /// </summary>
        string Uuid { get; set; }

        /// <summary>
        /// The accounting journal code (2 to 4 digits).
        /// </summary>
        string Code { get; }

        /// <summary>
        /// The accounting journal name.
        /// </summary>
        string Label { get; }

        /// <summary>
        /// The accounting journal type (ID, also known as FT_TYPE).
        /// </summary>
        int Type { get; }

        /// <summary>
        /// Typed form of Type, see AccountingJournalType for the character values.
        /// </summary>
        AccountingJournalType JournalType { get; }

        /// <summary>
        /// Last opening month of the journal.
        /// </summary>
        DateTime Month { get; }

        /// <summary>
        /// The accounting journal editing state.
        /// </summary>
        bool ReadOnly { get; }

        /// <summary>
        /// Closed, read-only and shared-accounting lock state all restrict writes.
        /// </summary>
        bool IsClosed { get; }

        /// <summary>
        /// Lines up to this date are locked by shared accounting.
        /// </summary>
        DateTime SharedAccountingLockEndDate { get; }

        SharedAccountingJournalMode SharedAccountingJournalMode { get; }

        string DefaultAccount { get; }

        /// <summary>
        /// Propagation flags control whether values are copied from line to line while entering.
        /// </summary>
        bool WithoutPropagation { get; }

        bool WithoutReferencePropagation { get; }

        /// <summary>
        /// References longer than this do not fit the journal.
        /// </summary>
        int ReferenceMaxLength { get; }

        /// <summary>
        /// Status code as an int; its meaning is defined by the implementation.
        /// </summary>
        int GetJournalStatus();

        /// <summary>
        /// Gets the index of an accounting line inside the accounting journal.
        /// </summary>
        /// <param name="match">Function of the accounting journal line.</param>
        /// <returns>Index of the accounting line.</returns>
        int FindLineIndex(System.Predicate<IAccountingLine> match);

        /// <summary>
        /// Gets the accounting line at the specified index.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <returns>Accounting line.</returns>
        IAccountingLine GetLineAtIndex(
            int index);

        /// <summary>
        /// Delete a line inside an accounting journal.
        /// </summary>
        /// <param name="index">Index of the line.</param>
        void RemoveLineAtIndex(
            int index);

        /// <summary>
        /// Account codes that may not be used in this journal.
        /// </summary>
        List<string> GetForbiddenAccounts();

        List<IAccountingLine> Lines { get; }

        /// <summary>
        /// Distinct from WithoutReferencePropagation; both are read independently.
        /// </summary>
        bool WithReferencePropagation { get; }

        void Impute(IAccountingLine line);

        /// <summary>
        /// Settings that drive automatic reference numbering.
        /// </summary>
        INumberingSettings GetNumberingSettings();

        void SetNumberingSettings(INumberingSettings settings);

        /// <summary>
        /// Last reference used at the given date, used as base for the next one.
        /// </summary>
        string GetLastReferenceAt(DateTime dateLigne);
    }
}
