using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Payroll;

namespace CalneLia.Kernel.Model.Dossier
{
    /// <summary>
    /// A dossier of the site: a client company, with its accounts and its payroll.
    /// </summary>
    public class Dossier : ObjetLangageGOO
    {
        public static DossierClass dossierClass = new DossierClass();

        public override CoalaClass ThisClass
        {
            get { return dossierClass; }
        }

        /// <summary>
        /// Name of the dossier, its code in the site.
        /// </summary>
        public override string Nom { get; set; }

        private ComptabiliteGenerale comptabilite;
        private Paye2 paye2;

        /// <summary>
        /// The general accounts of the dossier.
        /// </summary>
        public ComptabiliteGenerale Comptabilite
        {
            get
            {
                if (comptabilite == null)
                    comptabilite = new ComptabiliteGenerale { _Dossier = this };
                return comptabilite;
            }
        }

        /// <summary>
        /// The permanent file of the dossier.
        /// </summary>
        public DossierPermanent DossierPermanent { get; } = new DossierPermanent();

        /// <summary>
        /// The payroll of the dossier, null when it has none.
        /// </summary>
        public Paye2 Paye2
        {
            get { return paye2; }
            set { paye2 = value; }
        }

        /// <summary>
        /// 1 when the dossier has a payroll, 0 otherwise.
        /// </summary>
        public int GetPaye2Presente()
        {
            return paye2 == null ? 0 : 1;
        }
    }

    public class DossierClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Dossier();
        }
    }
}
