using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.MenuItems
{
    internal class SuiviDADSU_MenuItem : PaieMenuItem
    {
        public SuiviDADSU_MenuItem()
        {
            Titre = DADSU.MenuItem_SuiviDADSU_Titre;
            Contenu = DADSU.MenuItem_SuiviDADSU_Contenu;
            Image = DADSU.MenuItem_DADSU_Logo;
            Ecran = typeof(AlteTra.Desktop.Forms.DADSU.Pages.DADSU_SuiviDeclarations);
        }
    }
}
