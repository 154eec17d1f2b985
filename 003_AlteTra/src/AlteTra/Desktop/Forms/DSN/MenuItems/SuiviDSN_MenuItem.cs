/*
 * Menu entry taking its title, text and image from DSN resources and naming its target screen
 * type.
 */
using AlteTra.Model;

namespace AlteTra.Desktop.Forms.DSN.MenuItems
{
    internal partial class SuiviDSN_MenuItem : AlteTra.Desktop.Forms.Tools.PaieMenuItem
    {
        public SuiviDSN_MenuItem()
        {
            InitializeComponent();
            Titre = DSN.MenuItem_SuiviDSN_Titre;
            Contenu = DSN.MenuItem_SuiviDSN_Contenu;
            Image = DSN.MenuItem_DADSU_Logo;
            Ecran = typeof(AlteTra.Desktop.Forms.DSN.Pages.DSN_SuiviDeclarations);
            // Arguments paired with that screen: the monthly nature, then false.
            Args = new object[] { Model.DeclarationDSN.NatureDSN.Mensuelle, false };
        }
    }
}
