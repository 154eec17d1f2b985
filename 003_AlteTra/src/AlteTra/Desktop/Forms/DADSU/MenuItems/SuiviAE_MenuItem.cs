using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.MenuItems
{
    internal class SuiviAE_MenuItem : PaieMenuItem
    {
        public SuiviAE_MenuItem()
        {
            Titre = DADSU.MenuItem_SuiviAE_Titre;
            Contenu = DADSU.MenuItem_SuiviAE_Contenu;
            Image = DADSU.MenuItem_DADSU_Logo;
            Ecran = typeof(AlteTra.Desktop.Forms.DADSU.Pages.AED_SuiviDeclarations);
        }
    }
}
