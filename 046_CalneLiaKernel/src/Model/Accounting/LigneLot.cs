/*
 * Declares the batch line type and its class object: each LigneLot returns the shared static
 * LigneLotClass from ThisClass, and that object's NewInstance creates a new LigneLot.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// A line of a batch.
    /// </summary>
    public class LigneLot : ObjetLangageGOO
    {
        public static LigneLotClass ligneLotClass = new LigneLotClass();

        public override CoalaClass ThisClass
        {
            get { return ligneLotClass; }
        }
    }

    public class LigneLotClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new LigneLot();
        }
    }
}
