using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// An accounting line of a journal, on an account.
    /// </summary>
    public class LigneComptable : ObjetGOO
    {
        public static LigneComptableClass ligneComptableClass = new LigneComptableClass();

        public override CoalaClass ThisClass
        {
            get { return ligneComptableClass; }
        }
    }

    public class LigneComptableClass : ObjetGOOClass
    {
        public override object NewInstance()
        {
            return new LigneComptable();
        }
    }
}
