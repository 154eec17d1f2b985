using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Site
{
    /// <summary>
    /// A profile of rights the collaborators of the site are given: its values give, by name of
    /// right, its level (0 none, 1 read, 2 write); the GED rights are in the dictionary of its
    /// "droitsGed" value.
    /// </summary>
    public class ProfilUtilisateur : ObjetLangageGOO
    {
        public static ProfilUtilisateurClass profilUtilisateurClass = new ProfilUtilisateurClass();

        public ProfilUtilisateur(string nom)
        {
            Nom = nom;
            InitValeurs();
        }

        public override CoalaClass ThisClass
        {
            get { return profilUtilisateurClass; }
        }

        public override string Nom { get; set; }

        /// <summary>
        /// The level of the right of that name, 0 when the profile does not give it.
        /// </summary>
        public int DroitPourChaine_(string droit)
        {
            return Valeurs.At_(droit) is int niveau ? niveau : 0;
        }

        public bool DroitPourApplication(string application)
        {
            return DroitPourChaine_(application) > 0;
        }

        public bool DroitGedPourApplication_(string application)
        {
            return (Valeurs.At_("droitsGed") as CoalaDictionary)?.At_(application) is int niveau && niveau > 0;
        }
    }

    public class ProfilUtilisateurClass : ObjetLangageGOOClass
    {
        /// <summary>
        /// The profile given when none is named: the site's "Défaut" profile, one with no right
        /// while the site has none.
        /// </summary>
        public ProfilUtilisateur _Defaut()
        {
            return SiteCoala.siteCoalaClass._LeSite().ProfilDeNom_("Défaut") ?? new ProfilUtilisateur("Défaut");
        }

        public override object NewInstance()
        {
            return new ProfilUtilisateur(null);
        }
    }
}
