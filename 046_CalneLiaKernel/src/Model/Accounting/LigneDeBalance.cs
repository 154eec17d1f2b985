/*
 * Gives the trial balance line a single shared class object that creates a fresh LigneDeBalance on
 * each NewInstance call.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// A line of a trial balance.
    /// </summary>
    public class LigneDeBalance : ObjetLangageGOO
    {
        /// <summary>
        /// Created once for the type; every instance's ThisClass returns this field.
        /// </summary>
        public static LigneDeBalanceClass ligneDeBalanceClass = new LigneDeBalanceClass();

        public override CoalaClass ThisClass
        {
            get { return ligneDeBalanceClass; }
        }
    }

    public class LigneDeBalanceClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new LigneDeBalance();
        }
    }
}
