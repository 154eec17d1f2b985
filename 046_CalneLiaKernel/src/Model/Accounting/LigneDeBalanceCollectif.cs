/*
 * Pairs the collective-account balance line with its class object: every instance reports the one
 * static LigneDeBalanceCollectifClass through ThisClass, and that object's NewInstance builds new
 * lines of this type.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// A line of a trial balance for a collective account.
    /// </summary>
    public class LigneDeBalanceCollectif : LigneDeBalance
    {
        /// <summary>
        /// Static, so every collective line shares this one class object.
        /// </summary>
        public static LigneDeBalanceCollectifClass ligneDeBalanceCollectifClass = new LigneDeBalanceCollectifClass();

        public override CoalaClass ThisClass
        {
            get { return ligneDeBalanceCollectifClass; }
        }
    }

    public class LigneDeBalanceCollectifClass : LigneDeBalanceClass
    {
        public override object NewInstance()
        {
            return new LigneDeBalanceCollectif();
        }
    }
}
