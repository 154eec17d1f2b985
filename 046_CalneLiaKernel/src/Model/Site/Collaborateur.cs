using System.Collections.Generic;
using System.IO;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// A collaborator of the practice, who signs in to the site.
    /// </summary>
    public class Collaborateur : ObjetLangageGOO
    {
        public static CollaborateurClass collaborateurClass = new CollaborateurClass();

        private readonly string motDePasse;

        public Collaborateur()
        {
        }

        public Collaborateur(string nom, string motDePasse)
        {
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

        /// <summary>
        /// What is known of the dossiers of the site, without loading them; the physical path of
        /// a dossier is its folder under "dossiers" in the site.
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
                    Chemin = Path.Combine(site.Repertoire, "dossiers", d.Code)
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
