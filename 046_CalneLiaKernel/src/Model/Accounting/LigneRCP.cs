/*
 * Declares the expense-report accounting line as a LigneComptable subtype, with a
 * LigneComptableClass subtype whose NewInstance yields a LigneRCP; every instance returns that
 * class object through ThisClass.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// An accounting line of an expense report.
    /// </summary>
    public class LigneRCP : LigneComptable
    {
        public static LigneRCPClass ligneRCPClass = new LigneRCPClass();

        public override CoalaClass ThisClass
        {
            get { return ligneRCPClass; }
        }
    }

    public class LigneRCPClass : LigneComptableClass
    {
        public override object NewInstance()
        {
            return new LigneRCP();
        }
    }
}
