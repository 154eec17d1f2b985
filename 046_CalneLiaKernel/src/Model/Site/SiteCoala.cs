using System.Collections.Generic;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// The Coala site: the shared folder of a practice, named by coala.ini, and the collaborator
    /// signed in to it.
    /// </summary>
    public class SiteCoala : ObjectEs
    {
        private static readonly SiteCoalaObjectClass siteCoalaObjectClass = new SiteCoalaObjectClass();

        public SiteCoala(string repertoire)
        {
            Repertoire = repertoire;
        }

        public override CoalaClass ThisClass
        {
            get { return siteCoalaObjectClass; }
        }

        /// <summary>
        /// Folder of the site.
        /// </summary>
        public string Repertoire { get; private set; }

        private readonly CoalaDictionary classes = new CoalaDictionary();
        private readonly CoalaCollection collaborateurs = new CoalaCollection();
        private readonly CoalaCollection profils = new CoalaCollection();

        /// <summary>
        /// The store of the site.
        /// </summary>
        public override DataBaseEs Database { get; } = new DataBaseEs();

        /// <summary>
        /// What the licence key allows.
        /// </summary>
        public GestionDesDroits GestionDesDroits { get; } = new GestionDesDroits();

        /// <summary>
        /// The billing entities (practices) of the site.
        /// </summary>
        public List<EntiteDeFacturation> Cabinets { get; } = new List<EntiteDeFacturation>();

        /// <summary>
        /// True for a site of the EVTEDOR edition.
        /// </summary>
        public bool EVTEDOR { get; set; }

        public bool EstEVTEDOR()
        {
            return EVTEDOR;
        }

        /// <summary>
        /// The class of that name, null when the site has none.
        /// </summary>
        public GroupeDeClasses ClasseDeNom_(string nomClasse)
        {
            return classes.At_(nomClasse) as GroupeDeClasses;
        }

        public void AjouterClasse_(GroupeDeClasses groupe)
        {
            classes.AtPut(groupe.Nom, groupe);
        }

        /// <summary>
        /// Adds a collaborator to the site.
        /// </summary>
        public void AjouterCollaborateur_(Collaborateur collaborateur)
        {
            collaborateurs.Add(collaborateur);
        }

        public CoalaCollection ListeCollaborateurs()
        {
            return collaborateurs;
        }

        /// <summary>
        /// The collaborator of that name, null when none.
        /// </summary>
        public Collaborateur CollaborateurDeNom_(string nom)
        {
            foreach (Collaborateur c in collaborateurs)
            {
                if (c.Nom == nom)
                    return c;
            }
            return null;
        }

        /// <summary>
        /// The dossiers of the site.
        /// </summary>
        public CoalaCollection Dossiers { get; } = new CoalaCollection();

        /// <summary>
        /// The dossier of that name, null when none.
        /// </summary>
        public Dossier.Dossier DossierDeNom_(string nom)
        {
            foreach (Dossier.Dossier d in Dossiers)
            {
                if (d.Nom == nom)
                    return d;
            }
            return null;
        }

        private CalneLia.Core.Services.ISiteService siteService;

        /// <summary>
        /// The record of the site.
        /// </summary>
        public CalneLia.Core.Services.ISiteService SiteService
        {
            get { return siteService ?? (siteService = new CalneLia.Kernel.DataLayer.Impl.SiteService(Repertoire)); }
        }

        /// <summary>
        /// The services of the site that its host program sets up (their implementations live
        /// in the connectors); null until it does.
        /// </summary>
        public CalneLia.Core.Services.ISfaService SfaService { get; set; }

        public CalneLia.Core.Services.Auth.IAuthService AuthService { get; set; }

        public CalneLia.Core.Services.IContactsService ContactsService { get; set; }

        /// <summary>
        /// The groups of dossiers of the site.
        /// </summary>
        public List<GroupeDeDossiers> GroupesDossiers { get; } = new List<GroupeDeDossiers>();

        /// <summary>
        /// The profile of that name, null when none.
        /// </summary>
        public ProfilUtilisateur ProfilDeNom_(string nom)
        {
            foreach (ProfilUtilisateur p in profils)
            {
                if (p.Nom == nom)
                    return p;
            }
            return null;
        }

        private Site site;

        /// <summary>
        /// The record of the site in its store; made when asked to, else null while there is none.
        /// </summary>
        public Site GetSite(bool createIfDoesNotExist)
        {
            if (site == null && createIfDoesNotExist)
                site = new Site();
            return site;
        }

        /// <summary>
        /// The file locked while the practice's link with Sage for Accountants is being changed.
        /// </summary>
        public string GetSfaLockFilePath()
        {
            return System.IO.Path.Combine(Repertoire, "local", "sfa.lock");
        }

        private ObjetLangageGOO listeDossiers;

        /// <summary>
        /// The script object of the list of the dossiers (class "ListeDossiers"): its
        /// "fieldsList" value holds the columns the list shows and exports.
        /// </summary>
        public ObjetLangageGOO ListeDossiers
        {
            get
            {
                if (listeDossiers == null)
                {
                    listeDossiers = new ObjetLangageGOO();
                    listeDossiers.InitValeurs();
                    listeDossiers.Valeurs["classe"] = "ListeDossiers";
                }
                return listeDossiers;
            }
        }

        public CoalaCollection Profils()
        {
            return profils;
        }

        /// <summary>
        /// The class side of SiteCoala: the site in use and who is signed in.
        /// </summary>
        public static class siteCoalaClass
        {
            private static SiteCoala leSite;
            private static Collaborateur collaborateurConnecte;

            /// <summary>
            /// The link to the online accounting service, null when not set up.
            /// </summary>
            public static SageOne SageOne;

            /// <summary>
            /// True while the shared accounting is being published.
            /// </summary>
            public static bool SharedAccountingServiceRun;

            private static GestionnaireCoalaHttp gestionnaireCoalaHttp;

            /// <summary>
            /// The link to the local Coala HTTP service, made on first use.
            /// </summary>
            public static GestionnaireCoalaHttp GestionnaireCoalaHttp
            {
                get
                {
                    if (gestionnaireCoalaHttp == null)
                        gestionnaireCoalaHttp = new GestionnaireCoalaHttp(new CalneLia.Kernel.DataLayer.Impl.CoalaHttpService());
                    return gestionnaireCoalaHttp;
                }
            }

            /// <summary>
            /// The site of coala.ini, opened on first use.
            /// </summary>
            public static SiteCoala _LeSite()
            {
                if (leSite == null)
                    leSite = new SiteCoala(ConfigurerCoala.configurerCoalaClass._RepertoireSite());
                return leSite;
            }

            /// <summary>
            /// The signed-in collaborator, or null.
            /// </summary>
            public static Collaborateur _CollaborateurConnecte()
            {
                return collaborateurConnecte;
            }

            public static void _CollaborateurConnecte_(Collaborateur collaborateur)
            {
                collaborateurConnecte = collaborateur;
            }
        }
    }

    /// <summary>
    /// Class object of the site; a site is made from its folder, not through its class.
    /// </summary>
    public sealed class SiteCoalaObjectClass : CoalaClass
    {
        public override object NewInstance()
        {
            throw new System.NotSupportedException("A site is made from its folder");
        }
    }
}
