using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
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

        /// <summary>
        /// Code of the dossier: its name in the site.
        /// </summary>
        public string Code
        {
            get { return Nom; }
            set { Nom = value; }
        }

        /// <summary>
        /// The company name of the dossier ("nom" value), its code when it has none.
        /// </summary>
        public string GetNom()
        {
            return GetValueIdFor_date_("nom", CoalaDateTime.Aujourdhui()) as string ?? Nom;
        }

        /// <summary>
        /// True for a prospect's dossier ("prospect" value 1), not yet a client.
        /// </summary>
        public bool EstProspect()
        {
            return GetValueLongFor_date_("prospect", CoalaDateTime.Aujourdhui()) == 1;
        }

        /// <summary>
        /// Name of the group of dossiers the dossier belongs to ("groupe" value).
        /// </summary>
        public string GetGroupe()
        {
            return GetValueIdFor_date_("groupe", CoalaDateTime.Aujourdhui()) as string;
        }

        /// <summary>
        /// Identifier of the dossier's establishment ("id" value).
        /// </summary>
        public string Id()
        {
            return GetValueIdFor_date_("id", CoalaDateTime.Aujourdhui()) as string;
        }

        /// <summary>
        /// The folder of the dossier: its code under "dossiers" in the site.
        /// </summary>
        public string Chemin
        {
            get { return System.IO.Path.Combine(Site.SiteCoala.siteCoalaClass._LeSite().Repertoire, "dossiers", Code); }
        }

        /// <summary>
        /// The files of the store holding the parts of the dossier, each in its own folder of the
        /// dossier's folder.
        /// </summary>
        public string ClusterCompta => System.IO.Path.Combine(Chemin, "compta", "compta");
        public string ClusterAnalytique => System.IO.Path.Combine(Chemin, "analytique", "analytique");
        public string ClusterImmos2 => System.IO.Path.Combine(Chemin, "immos", "espace");
        public string ClusterPaye => System.IO.Path.Combine(Chemin, "paye", "paye");
        public string ClusterPaye2 => System.IO.Path.Combine(Chemin, "paye2", "paye");
        public string ClusterGestion => System.IO.Path.Combine(Chemin, "dp", "dp");
        public string ClusterConseil => System.IO.Path.Combine(Chemin, "conseil", "conseil");

        /// <summary>
        /// Id of the contact of the dossier in the contacts ("idContact" value).
        /// </summary>
        public string GetContactId()
        {
            return GetValueIdFor_date_("idContact", CoalaDateTime.Aujourdhui()) as string;
        }

        /// <summary>
        /// Reads the contacts of the dossier again from the contacts service at their next use:
        /// the "contacts" value they are kept in once read is dropped.
        /// </summary>
        public void ReloadContacts()
        {
            Valeurs?.Remove("contacts");
        }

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
        /// 1 when the dossier has the first payroll module ("paye" value 1), 0 otherwise.
        /// </summary>
        public int GetPayePresente()
        {
            return GetValueLongFor_date_("paye", CoalaDateTime.Aujourdhui()) == 1 ? 1 : 0;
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
