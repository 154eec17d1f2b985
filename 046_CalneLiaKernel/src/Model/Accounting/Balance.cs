using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// A trial balance of an exercice.
    /// </summary>
    public class Balance : ObjetLangageGOO
    {
        public static BalanceClass balanceClass = new BalanceClass();

        public override CoalaClass ThisClass
        {
            get { return balanceClass; }
        }
    }

    public class BalanceClass : ObjetLangageGOOClass
    {
        /// <summary>
        /// Number of months the balance in work covers, int.MinValue when none is.
        /// </summary>
        public static int DureeBalance = int.MinValue;

        public int _DureeBalance()
        {
            return DureeBalance;
        }

        public override object NewInstance()
        {
            return new Balance();
        }
    }
}
