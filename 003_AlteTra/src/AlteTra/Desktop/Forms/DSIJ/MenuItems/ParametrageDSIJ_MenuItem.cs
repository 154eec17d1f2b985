/*
 * Menu entry whose constructor fills the inherited title, content and image from the DSIJ
 * resources and names the DSIJ parameter summary page as its screen.
 */
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DSIJ.MenuItems
{
    internal class ParametrageDSIJ_MenuItem : PaieMenuItem
    {
        private System.ComponentModel.IContainer components;

        public ParametrageDSIJ_MenuItem()
        {
            InitializeComponent();
            Titre = DSIJ.MenuItem_Parametrage_Titre;
            Contenu = DSIJ.MenuItem_Parametrage_Contenu;
            Image = DSIJ.MenuItem_DSIJ_Logo;
            // Ecran receives the page type, not an instance of it.
            Ecran = typeof(Desktop.Forms.DSIJ.Pages.ListeResumeParametrageDSIJ);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
