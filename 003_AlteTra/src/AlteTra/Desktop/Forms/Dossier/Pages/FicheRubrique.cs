/*
 * Record form for a rubrique, built on FicheForm with no controls of its own. Its constructor runs
 * InitializeComponent and then sets TitreFiche from the FicheRubrique_TitreFenetre resource.
 */
using System.ComponentModel;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    /// <summary>
    /// Fiche d'une rubrique.
    /// </summary>
    class FicheRubrique : FicheForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Constructeurs

        /// <summary>
        /// Passes a null owner to the public constructor, so both constructors set the title.
        /// </summary>
        private FicheRubrique()
            : this(null) { }

        public FicheRubrique(PaieForm owner)
            : base(owner)
        {
            InitializeComponent();
            // Resolved once here; a later change to Dossier.Culture does not update an open form.
            this.TitreFiche = Dossier.FicheRubrique_TitreFenetre;
        }


        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FicheRubrique";
        }
    }
}
