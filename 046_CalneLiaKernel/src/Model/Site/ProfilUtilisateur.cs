namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// A profile of rights the collaborators of the site are given.
    /// </summary>
    public class ProfilUtilisateur
    {
        public ProfilUtilisateur(string nom)
        {
            Nom = nom;
        }

        public string Nom { get; private set; }
    }
}
