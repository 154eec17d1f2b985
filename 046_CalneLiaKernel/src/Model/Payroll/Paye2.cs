using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Payroll
{
    /// <summary>
    /// The payroll of a dossier: its employees and its reports.
    /// </summary>
    public class Paye2 : ObjetLangageGOO
    {
        public static Paye2Class paye2Class = new Paye2Class();

        public override CoalaClass ThisClass
        {
            get { return paye2Class; }
        }
    }

    public class Paye2Class : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Paye2();
        }
    }
}
