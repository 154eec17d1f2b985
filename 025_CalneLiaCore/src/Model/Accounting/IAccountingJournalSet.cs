/*
 * The list of journals with lookups. FindJournal and FindJournalByCode both take a code, and
 * FindJournalsByType returns a list for one journal type.
 */
using System.Collections.Generic;

namespace CalneLia.Core.Model.Accounting
{
    public interface IAccountingJournalSet
    {
        List<IAccountingJournal> Journals { get; }

        IAccountingJournal FindJournal(string code);

        IAccountingJournal FindJournalByCode(string code);

        List<IAccountingJournal> FindJournalsByType(AccountingJournalType journalType);
    }
}
