namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// A collaborator of the practice, who signs in to the site.
    /// </summary>
    public class Collaborateur
    {
        private readonly string motDePasse;

        public Collaborateur(string nom, string motDePasse)
        {
            Nom = nom;
            this.motDePasse = motDePasse;
        }

        public string Nom { get; private set; }

        public string MotDePasse()
        {
            return motDePasse;
        }
    }
}
