/*
 * Menu entry with the Nouvelle title, text and DSIJ logo. It opens DSIJ_CreationPopup, and Modal
 * makes that popup open as a modal window.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DSIJ.MenuItems
{
    internal class NouvelleDSIJ_MenuItem : PaieMenuItem
    {
        public NouvelleDSIJ_MenuItem()
        {
            Titre = DSIJ.MenuItem_Nouvelle_Titre;
            Contenu = DSIJ.MenuItem_Nouvelle_Contenu;
            Image = DSIJ.MenuItem_DSIJ_Logo;
            Ecran = typeof(AlteTra.Desktop.Forms.DSIJ.Pages.DSIJ_CreationPopup);
            Modal = true;
        }
    }
}
