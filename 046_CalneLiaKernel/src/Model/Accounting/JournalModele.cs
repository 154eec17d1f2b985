using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// A model journal, from which the journals of an exercice are made.
    /// </summary>
    public class JournalModele : ObjetLangageGOO
    {
        public static JournalModeleClass journalModeleClass = new JournalModeleClass();

        public override CoalaClass ThisClass
        {
            get { return journalModeleClass; }
        }
    }

    public class JournalModeleClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new JournalModele();
        }
    }
}
