using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// An account of the chart of accounts: its code, label and totals; a collective account
    /// groups the auxiliary ones.
    /// </summary>
    public class Compte : ObjetALignesComptables
    {
        public static CompteClass compteClass = new CompteClass();

        private string code;
        private string libelle;

        public override CoalaClass ThisClass
        {
            get { return compteClass; }
        }

        public override string Code
        {
            get { return code; }
            set { code = value; }
        }

        public override string Libelle
        {
            get { return libelle; }
            set { libelle = value; }
        }

        public double TotalDebit { get; set; }

        public double TotalCredit { get; set; }

        /// <summary>
        /// The chart of accounts the account is in.
        /// </summary>
        public PlanComptable Plan { get; set; }

        /// <summary>
        /// The collective account of an auxiliary one, null otherwise.
        /// </summary>
        public Compte Collectif { get; set; }

        /// <summary>
        /// The exercice of the chart the account is in.
        /// </summary>
        public ExerciceComptable Exercice { get; set; }

        public ExerciceComptable Comptabilite()
        {
            return Exercice;
        }

        /// <summary>
        /// Dates up to which the account is locked: none when int.MinValue.
        /// </summary>
        public int DateVerrouillage { get; set; } = int.MinValue;

        public bool EstVerrouilleAu_(int date)
        {
            return DateVerrouillage != int.MinValue && date <= DateVerrouillage;
        }

        private int derniereLettre;

        /// <summary>
        /// The next lettering code of the account.
        /// </summary>
        public int ProchaineLettre()
        {
            derniereLettre++;
            Touch();
            return derniereLettre;
        }

        /// <summary>
        /// The number of the account: its code.
        /// </summary>
        public string Numero()
        {
            return code;
        }
    }
}
