using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// The chart of accounts of an exercice, the accounts by number; numbers are written on a
    /// fixed length, padded with zeros on the right.
    /// </summary>
    public class PlanComptable : ObjetLangageGOO
    {
        public static PlanComptableClass planComptableClass = new PlanComptableClass();

        private readonly CoalaDictionary comptes = new CoalaDictionary();

        public override CoalaClass ThisClass
        {
            get { return planComptableClass; }
        }

        /// <summary>
        /// Length of the account numbers.
        /// </summary>
        public int TailleCodeCompte { get; set; } = 8;

        public CoalaDictionary Comptes
        {
            get { return comptes; }
        }

        public void AjouterCompte_(Compte compte)
        {
            compte.Plan = this;
            comptes.AtPut(FormaterNumeroCompte_(compte.Code), compte);
        }

        /// <summary>
        /// The account of that number, null when none.
        /// </summary>
        public Compte CompteDeNumero_(string numero)
        {
            return numero == null ? null : comptes.At_(FormaterNumeroCompte_(numero)) as Compte;
        }

        /// <summary>
        /// The number written on the length of the chart.
        /// </summary>
        public string FormaterNumeroCompte_(string numero)
        {
            string n = (numero ?? string.Empty).Trim();
            return n.Length >= TailleCodeCompte ? n : CoalaString.ZerosADroiteTaille_(n, TailleCodeCompte);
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
