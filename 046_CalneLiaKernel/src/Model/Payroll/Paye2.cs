using CalneLia.Kernel.Core.CoalaType;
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

        private readonly CoalaCollection etats = new CoalaCollection();

        /// <summary>
        /// The employees of the payroll.
        /// </summary>
        public System.Collections.Generic.List<Salarie2> Salaries { get; } = new System.Collections.Generic.List<Salarie2>();

        /// <summary>
        /// The reports of the payroll.
        /// </summary>
        public CoalaCollection Etats()
        {
            return etats;
        }

        /// <summary>
        /// The employee of that id, null when none.
        /// </summary>
        public Salarie2 SalarieIdentifiePar_(int ident)
        {
            return Salaries.Find(s => s.Ident == ident);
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
