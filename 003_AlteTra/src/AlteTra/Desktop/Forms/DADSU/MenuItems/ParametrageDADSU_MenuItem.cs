using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.MenuItems
{
    internal class ParametrageDADSU_MenuItem : PaieMenuItem
    {
        public ParametrageDADSU_MenuItem()
        {
            Titre = DADSU.MenuItem_Parametrage_Titre;
            Contenu = DADSU.MenuItem_Parametrage_Contenu;
            Image = DADSU.MenuItem_Parametrage_Logo;
            Ecran = typeof(AlteTra.Desktop.Forms.DADSU.Pages.ListeResumeParametrageDADSU);
        }
    }
}
