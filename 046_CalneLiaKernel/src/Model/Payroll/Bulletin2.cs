using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Payroll
{
    /// <summary>
    /// A payslip of an employee, with its lines.
    /// </summary>
    public class Bulletin2 : ObjetLangageGOO
    {
        public static Bulletin2Class bulletin2Class = new Bulletin2Class();

        public override CoalaClass ThisClass
        {
            get { return bulletin2Class; }
        }

        /// <summary>
        /// The lines of the payslip.
        /// </summary>
        public CalneLia.Kernel.Core.CoalaType.CoalaCollection Lignes { get; } = new CalneLia.Kernel.Core.CoalaType.CoalaCollection();
    }

    public class Bulletin2Class : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Bulletin2();
        }
    }
}
