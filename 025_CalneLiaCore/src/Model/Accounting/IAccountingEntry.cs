/*
 * Builds one accounting entry. Lines are created through AddLine and removed together through
 * ClearLines. Header values are read and written either through typed accessors, such as date,
 * reference, comment, label and journal, or generically by field name as strings or objects.
 * SetJournal and SetPeriod attach the entry to its journal and period. RecordInAccounting then
 * reports the outcome of the write as a boolean.
 */
using System;
using System.Collections.Generic;

using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting;

namespace CalneLia.Core.Model.Accounting
{
    public interface IAccountingEntry
    {
        List<IAccountingLine> Lines { get; }

        IAccountingLine AddLine();

        void ClearLines();

        string GetStringValue(string field);

        void SetStringValue(string field, string value);

        object GetObjectValue(string field);

        void SetObjectValue(string field, object value);


        DateTime GetDateTime();

        void SetDateTime(DateTime date);

        string GetReference();

        /// <summary>
        /// refDoc defaults to null, so a caller may set only the reference.
        /// </summary>
        void SetReference(string reference, string refDoc = null);

        void SetCommentaire(string commentaire);

        string GetCommentaire();


        string GetLabel();

        void SetLabel(string label);

        string GetJournalCode();

        void SetJournalCode(string journalCode);

        void SetJournal(IAccountingJournal journal);

        void SetPeriod(IAccountingPeriod period);

        bool RecordInAccounting();
    }
}
