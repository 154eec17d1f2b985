/*
 * Gives the rounding-difference line one shared class object, derived from LigneComptableClass,
 * whose NewInstance returns a new LigneComptableArrondi.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// An accounting line that carries a rounding difference.
    /// </summary>
    public class LigneComptableArrondi : LigneComptable
    {
        public static LigneComptableArrondiClass ligneComptableArrondiClass = new LigneComptableArrondiClass();

        /// <summary>
        /// Overrides the base line's ThisClass, so instances report this class rather than the
        /// plain line class.
        /// </summary>
        public override CoalaClass ThisClass
        {
            get { return ligneComptableArrondiClass; }
        }
    }

    public class LigneComptableArrondiClass : LigneComptableClass
    {
        public override object NewInstance()
        {
            return new LigneComptableArrondi();
        }
    }
}
