/*
 * Declares the payroll invoicing type and its class object, which point at each other: ThisClass
 * gives the static Facturation2Class, and Facturation2Class.NewInstance gives a new Facturation2.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Payroll
{
    /// <summary>
    /// The invoicing of the payroll service.
    /// </summary>
    public class Facturation2 : ObjetLangageGOO
    {
        public static Facturation2Class facturation2Class = new Facturation2Class();

        public override CoalaClass ThisClass
        {
            get { return facturation2Class; }
        }
    }

    public class Facturation2Class : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Facturation2();
        }
    }
}
