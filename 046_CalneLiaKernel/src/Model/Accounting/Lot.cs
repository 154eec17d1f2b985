/*
 * Declares the batch type with its class object: each Lot returns the shared static LotClass
 * through ThisClass, and LotClass.NewInstance creates a new Lot.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// A batch of accounting lines.
    /// </summary>
    public class Lot : ObjetLangageGOO
    {
        public static LotClass lotClass = new LotClass();

        public override CoalaClass ThisClass
        {
            get { return lotClass; }
        }
    }

    public class LotClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Lot();
        }
    }
}
