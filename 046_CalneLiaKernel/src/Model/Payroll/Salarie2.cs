using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Payroll
{
    /// <summary>
    /// An employee of the payroll, with his payslips.
    /// </summary>
    public class Salarie2 : ObjetLangageGOO
    {
        public static Salarie2Class salarie2Class = new Salarie2Class();

        public override CoalaClass ThisClass
        {
            get { return salarie2Class; }
        }
    }

    public class Salarie2Class : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Salarie2();
        }
    }
}
