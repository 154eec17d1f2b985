/*
 * Gives the accounting report a single shared class object, derived from EtatDeComptabiliteClass,
 * whose NewInstance creates a new EtatComptable.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// An accounting report of an exercice.
    /// </summary>
    public class EtatComptable : EtatDeComptabilite
    {
        public static EtatComptableClass etatComptableClass = new EtatComptableClass();

        public override CoalaClass ThisClass
        {
            get { return etatComptableClass; }
        }
    }

    /// <summary>
    /// EtatStdComptableClass derives from this class, so anything defined here is shared by both.
    /// </summary>
    public class EtatComptableClass : EtatDeComptabiliteClass
    {
        public override object NewInstance()
        {
            return new EtatComptable();
        }
    }
}
