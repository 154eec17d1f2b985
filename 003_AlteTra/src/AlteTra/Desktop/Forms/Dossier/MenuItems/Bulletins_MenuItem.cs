/*
 * Menu entry opening ListeResumeBulletins, with the Bulletins title and text from the Dossier
 * resources and no image set.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.Dossier.MenuItems
{
    internal class Bulletins_MenuItem : PaieMenuItem
    {
        public Bulletins_MenuItem()
        {
            Titre = Dossier.MenuItem_Bulletins_Titre;
            Contenu = Dossier.MenuItem_Bulletins_Contenu;
            Ecran = typeof(AlteTra.Desktop.Forms.Dossier.Pages.ListeResumeBulletins);
        }
    }
}
