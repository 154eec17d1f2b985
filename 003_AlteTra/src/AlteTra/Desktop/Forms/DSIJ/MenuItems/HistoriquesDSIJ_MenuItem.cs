/*
 * Menu entry with the Historiques title, text and DSIJ logo. It opens the
 * ListeResumeHistoriquesDSIJ screen and is not modal.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DSIJ.MenuItems
{
    internal class HistoriquesDSIJ_MenuItem : PaieMenuItem
    {
        public HistoriquesDSIJ_MenuItem()
        {
            Titre = DSIJ.MenuItem_Historiques_Titre;
            Contenu = DSIJ.MenuItem_Historiques_Contenu;
            Image = DSIJ.MenuItem_DSIJ_Logo;
            Ecran = typeof(AlteTra.Desktop.Forms.DSIJ.Pages.ListeResumeHistoriquesDSIJ);
        }
    }
}
