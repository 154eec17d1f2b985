/*
 * Gives the journal-creating import command a single shared class object, which creates a new
 * CommandeCreerJournal on each NewInstance call.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// Import command that creates a journal.
    /// </summary>
    public class CommandeCreerJournal : ObjetLangageGOO
    {
        public static CommandeCreerJournalClass commandeCreerJournalClass = new CommandeCreerJournalClass();

        public override CoalaClass ThisClass
        {
            get { return commandeCreerJournalClass; }
        }
    }

    /// <summary>
    /// Overrides NewInstance alone; everything else is inherited from ObjetLangageGOOClass.
    /// </summary>
    public class CommandeCreerJournalClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new CommandeCreerJournal();
        }
    }
}
