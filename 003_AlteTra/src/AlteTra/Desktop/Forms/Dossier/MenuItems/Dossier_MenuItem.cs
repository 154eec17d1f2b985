/*
 * Menu entry opening AccueilDossier, with the Dossier title and text from the Dossier resources
 * and no image set.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.Dossier.MenuItems
{
    internal class Dossier_MenuItem : PaieMenuItem
    {
        public Dossier_MenuItem()
        {
            Titre = Dossier.MenuItem_Dossier_Titre;
            Contenu = Dossier.MenuItem_Dossier_Contenu;
            Ecran = typeof(AlteTra.Desktop.Forms.Dossier.AccueilDossier);
        }
    }
}
