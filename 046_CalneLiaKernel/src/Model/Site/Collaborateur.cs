using CalneLia.Kernel.Core.Common;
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
    }

    public class CollaborateurClass : ObjetLangageGOOClass
    {
        public override object NewInstance()
        {
            return new Collaborateur();
        }
    }
}
