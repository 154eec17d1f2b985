/*
 * Binds the management accounting line to a single shared class object, derived from
 * LigneComptableClass, that creates LigneComptableDeGestion instances.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// An accounting line of the management accounts.
    /// </summary>
    public class LigneComptableDeGestion : LigneComptable
    {
        public static LigneComptableDeGestionClass ligneComptableDeGestionClass = new LigneComptableDeGestionClass();

        /// <summary>
        /// Overrides LigneComptable's ThisClass, so these lines report their own class object.
        /// </summary>
        public override CoalaClass ThisClass
        {
            get { return ligneComptableDeGestionClass; }
        }
    }

    public class LigneComptableDeGestionClass : LigneComptableClass
    {
        public override object NewInstance()
        {
            return new LigneComptableDeGestion();
        }
    }
}
