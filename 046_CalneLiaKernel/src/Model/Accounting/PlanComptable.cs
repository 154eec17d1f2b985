using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// The chart of accounts of an exercice.
    /// </summary>
    public class PlanComptable : ObjetLangageGOO
    {
        public static PlanComptableClass planComptableClass = new PlanComptableClass();

        public override CoalaClass ThisClass
        {
            get { return planComptableClass; }
        }
    }

    public class PlanComptableClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new PlanComptable();
        }
    }
}
