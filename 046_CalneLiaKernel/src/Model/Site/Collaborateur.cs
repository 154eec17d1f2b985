using System.Collections.Generic;
using System.IO;
using CalneLia.Core.Model.Site;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// A collaborator of the practice, who signs in to the site.
    /// </summary>
    public class Collaborateur : ObjetLangageGOO, ICollaborator
    {
        public static CollaborateurClass collaborateurClass = new CollaborateurClass();

        private string motDePasse;

        public Collaborateur()
        {
            InitValeurs();
        }

        public Collaborateur(string nom, string motDePasse)
        {
            InitValeurs();
            Nom = nom;
            this.motDePasse = motDePasse;
        }

        public override CoalaClass ThisClass
        {
            get { return collaborateurClass; }
        }

        public override string Nom { get; set; }

        public string MotDePasse()
        {
            return motDePasse;
        }

        public void MotDePasse_(string nouveauMotDePasse)
        {
            motDePasse = nouveauMotDePasse;
            Touch();
        }

        /// <summary>
        /// The billing entity (practice) the collaborator belongs to.
        /// </summary>
        public EntiteDeFacturation _Cabinet { get; set; }

        public string Name
        {
            get { return Nom; }
        }

        public string Profile
        {
            get { return Profil(); }
        }

        public string Entity
        {
            get { return _Cabinet?.Nom; }
        }

        /// <summary>
        /// True for an administrator of the site ("estAdministrateur" value 1).
        /// </summary>
        public bool IsAdministrator
        {
            get { return GetValueLongFor_date_("estAdministrateur", CoalaDateTime.Aujourdhui()) == 1; }
        }

        /// <summary>
        /// True when the collaborator may no longer sign in ("estBloque" value 1).
        /// </summary>
        public bool IsBlocked
        {
            get { return GetValueLongFor_date_("estBloque", CoalaDateTime.Aujourdhui()) == 1; }
        }

        /// <summary>
        /// Gives the collaborator the profile of that name.
        /// </summary>
        public void Profil_(string nomProfil)
        {
            SetValueFor_withId_type_date_noFuture_touch_("profil", nomProfil, 0, CoalaDateTime.Aujourdhui(), false, true);
        }

        /// <summary>
        /// Name of the profile of rights of the collaborator ("profil" value).
        /// </summary>
        public string Profil()
        {
            return GetValueIdFor_date_("profil", CoalaDateTime.Aujourdhui()) as string;
        }

        public ProfilUtilisateur _ProfilUtilisateur()
        {
            return SiteCoala.siteCoalaClass._LeSite().ProfilDeNom_(Profil());
        }

        /// <summary>
        /// True for the system collaborator ("estSysteme" value 1), who has every right.
        /// </summary>
        public bool EstSysteme()
        {
            return GetValueLongFor_date_("estSysteme", CoalaDateTime.Aujourdhui()) == 1;
        }

        public int DroitComptabilite_(Dossier.Dossier dossier)
        {
            return DroitSurDossier_("Comptabilité", dossier);
        }

        public int DroitAnalytique_(Dossier.Dossier dossier)
        {
            return DroitSurDossier_("Comptabilité Analytique", dossier);
        }

        public int DroitOpenRevision_(Dossier.Dossier dossier)
        {
            return DroitSurDossier_("OpenRevision", dossier);
        }

        public int DroitImmobilisations_(Dossier.Dossier dossier)
        {
            return DroitSurDossier_("Immobilisations", dossier);
        }

        public int DroitPaye_(Dossier.Dossier dossier)
        {
            return DroitSurDossier_("Gestion Personnel", dossier);
        }

        public int DroitPaye2_(Dossier.Dossier dossier)
        {
            return DroitSurDossier_("Gestion Personnel", dossier);
        }

        public int DroitBudget_(Dossier.Dossier dossier)
        {
            return DroitSurDossier_("Budgets", dossier);
        }

        public int DroitConseil_(Dossier.Dossier dossier)
        {
            return DroitSurDossier_("Conseil", dossier);
        }

        public int DroitGestionDossier_(Dossier.Dossier dossier)
        {
            return DroitSurDossier_("Gestion Dossier", dossier);
        }

        public int DroitFacturation()
        {
            return EstSysteme() ? 2 : _ProfilUtilisateur()?.DroitPourChaine_("Facturation") ?? 0;
        }

        public int DroitSaisieDesTemps()
        {
            return EstSysteme() ? 2 : _ProfilUtilisateur()?.DroitPourChaine_("Saisie des temps") ?? 0;
        }

        /// <summary>
        /// The level of the right of the application on the dossier: the highest the profile
        /// gives on all dossiers ("application Tous Dossiers"), on the dossiers of the groups the
        /// collaborator may open ("... Dossiers Groupe") and on his own dossiers, whose
        /// "collaborateur" value is his name ("... Dossiers Propres").
        /// </summary>
        private int DroitSurDossier_(string application, Dossier.Dossier dossier)
        {
            if (EstSysteme())
                return 2;
            ProfilUtilisateur profil = _ProfilUtilisateur();
            if (profil == null)
                return 0;
            int droit = profil.DroitPourChaine_(application + " Tous Dossiers");
            foreach (GroupeDeDossiers groupe in SiteCoala.siteCoalaClass._LeSite().GroupesDossiers)
            {
                if (groupe.Nom == dossier.GetGroupe() && groupe.Valeurs.At_(Nom.ToLower()) is int acces && acces == 1)
                    droit = System.Math.Max(droit, profil.DroitPourChaine_(application + " Dossiers Groupe"));
            }
            if (dossier.GetValueIdFor_date_("collaborateur", CoalaDateTime.Aujourdhui()) as string == Nom)
                droit = System.Math.Max(droit, profil.DroitPourChaine_(application + " Dossiers Propres"));
            return droit;
        }

        /// <summary>
        /// What is known of the dossiers of the site, without loading them.
        /// </summary>
        public List<InfosDossier> DossiersSansChargementBis()
        {
            SiteCoala site = SiteCoala.siteCoalaClass._LeSite();
            List<InfosDossier> result = new List<InfosDossier>();
            foreach (Dossier.Dossier d in site.Dossiers)
            {
                result.Add(new InfosDossier
                {
                    Code = d.Code,
                    Nom = d.GetNom(),
                    Groupe = d.GetGroupe(),
                    Siret = d.GetValueIdFor_date_("siret", CoalaDateTime.Aujourdhui()) as string,
                    Id = d.Id(),
                    Chemin = d.Chemin
                });
            }
            return result;
        }
    }

    public class CollaborateurClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Collaborateur();
        }
    }
}
