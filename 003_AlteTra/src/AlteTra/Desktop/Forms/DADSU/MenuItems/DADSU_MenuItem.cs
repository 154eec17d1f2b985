using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.MenuItems
{
    internal class DADSU_MenuItem : PaieMenuItem
    {
        public DADSU_MenuItem()
        {
            Titre = DADSU.MenuItem_DADSU_Titre;
            Contenu = DADSU.MenuItem_DADSU_Contenu;
            Image = DADSU.MenuItem_DADSU_Logo;
            Ecran = typeof(AlteTra.Desktop.Forms.DADSU.AccueilDADSU);
        }
    }
}
