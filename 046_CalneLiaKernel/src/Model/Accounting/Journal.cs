using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// A journal of an exercice, with its lines.
    /// </summary>
    public class Journal : ObjetLangageGOO
    {
        public static JournalClass journalClass = new JournalClass();

        public override CoalaClass ThisClass
        {
            get { return journalClass; }
        }
    }

    public class JournalClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Journal();
        }
    }
}
