/*
 * Pairs the standard accounting report with its own shared class object, derived from
 * EtatComptableClass, that builds EtatStdComptable instances.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// A standard accounting report.
    /// </summary>
    public class EtatStdComptable : EtatComptable
    {
        public static EtatStdComptableClass etatStdComptableClass = new EtatStdComptableClass();

        /// <summary>
        /// Replaces EtatComptable's override, so these instances report etatStdComptableClass
        /// rather than etatComptableClass.
        /// </summary>
        public override CoalaClass ThisClass
        {
            get { return etatStdComptableClass; }
        }
    }

    public class EtatStdComptableClass : EtatComptableClass
    {
        public override object NewInstance()
        {
            return new EtatStdComptable();
        }
    }
}
