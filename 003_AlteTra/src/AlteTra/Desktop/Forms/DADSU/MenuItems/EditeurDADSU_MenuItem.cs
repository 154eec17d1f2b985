using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.MenuItems
{
    internal class EditeurDADSU_MenuItem : PaieMenuItem
    {
        public EditeurDADSU_MenuItem()
        {
            Titre = DADSU.MenuItem_Editeur_Titre;
            Contenu = DADSU.MenuItem_Editeur_Contenu;
            Image = DADSU.MenuItem_Editeur_Logo;
            Ecran = typeof(AlteTra.Desktop.Forms.DADSU.Pages.EditeurDADSU);
        }
    }
}
