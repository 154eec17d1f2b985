using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.MenuItems
{
    internal class HistoriquesDADSU_MenuItem : PaieMenuItem
    {
        public HistoriquesDADSU_MenuItem()
        {
            Titre = DADSU.MenuItem_Historiques_Titre;
            Contenu = DADSU.MenuItem_Historiques_Contenu;
            Image = DADSU.MenuItem_Historiques_Logo;
            Ecran = typeof(AlteTra.Desktop.Forms.DADSU.Pages.ListeResumeDADSUs);
        }
    }
}
