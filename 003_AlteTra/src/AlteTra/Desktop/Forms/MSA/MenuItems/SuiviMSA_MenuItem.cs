/*
 * Menu entry that opens the MSA_SuiviDeclarations page, taking its title, text and image from the
 * MSA resources.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.MSA.MenuItems
{
    internal partial class SuiviMSA_MenuItem : PaieMenuItem
    {
        #region Constructeurs

        public SuiviMSA_MenuItem()
        {
            InitializeComponent();
            Titre = MSA.MenuItem_SuiviMSA_Titre;
            Contenu = MSA.MenuItem_SuiviMSA_Contenu;
            Image = MSA.MenuItem_DADSU_Logo;
            Ecran = typeof(Pages.MSA_SuiviDeclarations);
            // The page is opened with an empty argument array.
            Args = new object[0];
        }
        #endregion
    }
}
