using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Accounting
{
    /// <summary>
    /// An accounting line of a journal: an amount on an account, in debit or in credit (Sens
    /// true), with its date, piece number, label and lettering.
    /// </summary>
    public class LigneComptable : ObjetGOO
    {
        public static LigneComptableClass ligneComptableClass = new LigneComptableClass();

        private Compte compte;
        private int date;
        private string libelle;
        private string numeroDePiece;
        private int lettrage;
        private bool sens;

        public override CoalaClass ThisClass
        {
            get { return ligneComptableClass; }
        }

        public override Compte _Compte
        {
            get { return compte; }
            set { compte = value; }
        }

        /// <summary>
        /// The journal the line is in.
        /// </summary>
        public Journal _Journal { get; set; }

        public override int Date
        {
            get { return date; }
            set { date = value; }
        }

        public override string Libelle
        {
            get { return libelle; }
            set { libelle = value; }
        }

        public override string NumeroDePiece
        {
            get { return numeroDePiece; }
            set { numeroDePiece = value; }
        }

        public override string NumeroCompte
        {
            get { return compte?.Numero(); }
            set { }
        }

        public override int Lettrage
        {
            get { return lettrage; }
            set { lettrage = value; }
        }

        /// <summary>
        /// False for a debit, true for a credit.
        /// </summary>
        public override bool Sens
        {
            get { return sens; }
            set { sens = value; }
        }

        public double Montant { get; set; }

        /// <summary>
        /// Id of the line, kept by the programs it was exchanged with.
        /// </summary>
        public string Uuid { get; set; } = System.Guid.NewGuid().ToString();
    }

    public class LigneComptableClass : ObjetGOOClass
    {
        public override object NewInstance()
        {
            return new LigneComptable();
        }
    }
}
