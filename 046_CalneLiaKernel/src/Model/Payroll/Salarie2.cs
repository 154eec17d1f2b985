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

        /// <summary>
        /// Id of the employee in the payroll.
        /// </summary>
        public int Ident { get; set; }

        public override string Nom { get; set; }

        /// <summary>
        /// The payslips of the employee.
        /// </summary>
        public System.Collections.Generic.List<Bulletin2> Bulletins { get; } = new System.Collections.Generic.List<Bulletin2>();

        /// <summary>
        /// The establishments of the employee, each from its date.
        /// </summary>
        public System.Collections.Generic.SortedList<int, Etablissement2> Etablissements { get; } = new System.Collections.Generic.SortedList<int, Etablissement2>();

        /// <summary>
        /// The establishment the employee is in at the date, null when none.
        /// </summary>
        public Etablissement2 GetEtablissement_(int date)
        {
            Etablissement2 result = null;
            foreach (System.Collections.Generic.KeyValuePair<int, Etablissement2> e in Etablissements)
            {
                if (e.Key > date)
                    break;
                result = e.Value;
            }
            return result;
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
