/*
 * Menu entry with the Assistant title, text and DSIJ logo. It opens DSIJ_SuiviDeclarations, the
 * same screen as the Suivi entry.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DSIJ.MenuItems
{
    internal class AssistantDSIJ_MenuItem : PaieMenuItem
    {
        public AssistantDSIJ_MenuItem()
        {
            Titre = DSIJ.MenuItem_Assistant_Titre;
            Contenu = DSIJ.MenuItem_Assistant_Contenu;
            Image = DSIJ.MenuItem_DSIJ_Logo;
            Ecran = typeof(AlteTra.Desktop.Forms.DSIJ.Pages.DSIJ_SuiviDeclarations);
        }
    }
}
