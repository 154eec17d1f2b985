/*
 * Declares the numbering setting line and its class object: ThisClass hands back the single static
 * LigneParamIncrementationClass, whose NewInstance creates another LigneParamIncrementation.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// A line setting how piece numbers increase.
    /// </summary>
    public class LigneParamIncrementation : ObjetLangageGOO
    {
        /// <summary>
        /// Created once and shared by every instance.
        /// </summary>
        public static LigneParamIncrementationClass ligneParamIncrementationClass = new LigneParamIncrementationClass();

        public override CoalaClass ThisClass
        {
            get { return ligneParamIncrementationClass; }
        }
    }

    public class LigneParamIncrementationClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new LigneParamIncrementation();
        }
    }
}
