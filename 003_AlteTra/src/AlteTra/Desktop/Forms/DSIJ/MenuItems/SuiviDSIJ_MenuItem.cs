/*
 * Menu entry with the Suivi title, text and DSIJ logo. It opens DSIJ_SuiviDeclarations, the same
 * screen as the Assistant entry.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DSIJ.MenuItems
{
    internal class SuiviDSIJ_MenuItem : PaieMenuItem
    {
        public SuiviDSIJ_MenuItem()
        {
            Titre = DSIJ.MenuItem_Suivi_Titre;
            Contenu = DSIJ.MenuItem_Suivi_Contenu;
            Image = DSIJ.MenuItem_DSIJ_Logo;
            Ecran = typeof(AlteTra.Desktop.Forms.DSIJ.Pages.DSIJ_SuiviDeclarations);
        }
    }
}
