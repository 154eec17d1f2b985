using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// A billing entity of the site: a practice, kept as a dossier.
    /// </summary>
    public class EntiteDeFacturation : Dossier.Dossier
    {
        public static EntiteDeFacturationClass entiteDeFacturationClass = new EntiteDeFacturationClass();

        public override CoalaClass ThisClass
        {
            get { return entiteDeFacturationClass; }
        }

        /// <summary>
        /// Name of the dossier of the entity.
        /// </summary>
        public string NomDossier()
        {
            return Nom;
        }

        /// <summary>
        /// A new collaborator of that name in the entity, added to the site; null when the site
        /// already has a collaborator of that name.
        /// </summary>
        public Collaborateur AjouterCollaborateurDeNom_(string nom)
        {
            SiteCoala site = SiteCoala.siteCoalaClass._LeSite();
            if (site.CollaborateurDeNom_(nom) != null)
                return null;
            Collaborateur collaborateur = new Collaborateur(nom, null) { _Cabinet = this };
            site.AjouterCollaborateur_(collaborateur);
            return collaborateur;
        }
    }

    public class EntiteDeFacturationClass : Dossier.DossierClass
    {
        public override object NewInstance()
        {
            return new EntiteDeFacturation();
        }
    }
}
