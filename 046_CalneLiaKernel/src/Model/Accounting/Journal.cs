using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// A journal of an exercice for one month: its code, type, label and lines.
    /// </summary>
    public class Journal : ObjetLangageGOO
    {
        public static JournalClass journalClass = new JournalClass();

        private readonly CoalaCollection lignes = new CoalaCollection();
        private string code;
        private string libelle;

        public override CoalaClass ThisClass
        {
            get { return journalClass; }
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

        /// <summary>
        /// Type of the journal: "A" purchases, "V" sales, "T" bank, "N" for a carried-forward one.
        /// </summary>
        public string Type { get; set; }

        public string ChaineType()
        {
            return Type;
        }

        /// <summary>
        /// A date of the month of the journal.
        /// </summary>
        public int Mois { get; set; }

        public ExerciceComptable Exercice { get; set; }

        /// <summary>
        /// The account its lines go to when none is given.
        /// </summary>
        public string CodeCompteParDefaut { get; set; }

        public CoalaCollection Lignes
        {
            get { return lignes; }
        }

        public override int DateDefaut()
        {
            return Mois;
        }

        /// <summary>
        /// Adds the line to the journal.
        /// </summary>
        public void AjouterLigne_(LigneComptable ligne)
        {
            ligne._Journal = this;
            lignes.Add(ligne);
            Touch();
        }
    }

    public class JournalClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Journal();
        }
    }
}
