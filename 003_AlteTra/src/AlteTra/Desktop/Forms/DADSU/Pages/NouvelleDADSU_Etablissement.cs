/*
 * Lays out the establishment page of the new DADS-U wizard as a page title over three sections:
 * identification, declarative specifics and DADS-U specifics. Each section is a 32-pixel sub-title
 * above a 100-pixel body with a 200-pixel Labels strip on its left. As on the emitter page, panels
 * are added to the content panel bottom-first, so docking places the title at y=10 and the
 * sub-titles at 42, 174 and 306. InitializeComponent also reloads the inherited image list from
 * the form's resources and names its first image "Selected".
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    /// <summary>
    /// Leaves Profile at the base class default, unlike the emitter page.
    /// </summary>
    internal class NouvelleDADSU_Etablissement : PaieWizardPageContenu
    {
        #region Attributs
        private System.ComponentModel.IContainer components;
        private PaiePanel _panelTitrePageEtablissement;
        private PaiePanel _panelTitreIdentification;
        private PaiePanel _paneIdentification;
        private PaiePanel _panelLeftIdentification;
        private PaiePanel _panelSpecificitesDeclaratives;
        private PaiePanel _panelTitreSpecificitesDeclaratives;
        private PaiePanel _panelSpecificitesDADSU;
        private PaiePanel _panelLeftSpecificitesDADSU;
        private PaiePanel _panelTitreSpecificitesDADSU;
        private PaiePanel _panelLeftSpecificitesDeclaratives;
        #endregion

        #region Constructeurs

        public NouvelleDADSU_Etablissement()
		{
			// Cet appel est requis par le Concepteur de Windows Forms.
			InitializeComponent();
		}
        #endregion

        #region Methodes
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NouvelleDADSU_Etablissement));
            this._panelTitrePageEtablissement = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelTitreIdentification = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._paneIdentification = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelLeftIdentification = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelTitreSpecificitesDeclaratives = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelSpecificitesDeclaratives = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelLeftSpecificitesDeclaratives = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelTitreSpecificitesDADSU = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelSpecificitesDADSU = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._panelLeftSpecificitesDADSU = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.panelContenuPage.SuspendLayout();
            this._paneIdentification.SuspendLayout();
            this._panelSpecificitesDeclaratives.SuspendLayout();
            this._panelSpecificitesDADSU.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContenuPage
            // 
            this.panelContenuPage.AutoScroll = true;
            this.panelContenuPage.Controls.Add(this._panelSpecificitesDADSU);
            this.panelContenuPage.Controls.Add(this._panelTitreSpecificitesDADSU);
            this.panelContenuPage.Controls.Add(this._panelSpecificitesDeclaratives);
            this.panelContenuPage.Controls.Add(this._panelTitreSpecificitesDeclaratives);
            this.panelContenuPage.Controls.Add(this._paneIdentification);
            this.panelContenuPage.Controls.Add(this._panelTitreIdentification);
            this.panelContenuPage.Controls.Add(this._panelTitrePageEtablissement);
            // 
            // imagesListe
            // 
            this.imagesListe.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagesListe.ImageStream")));
            this.imagesListe.Images.SetKeyName(0, "Selected");
            // 
            // _panelTitrePageEtablissement
            // 
            this._panelTitrePageEtablissement.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this._panelTitrePageEtablissement.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.TitrePageFiche;
            this._panelTitrePageEtablissement.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTitrePageEtablissement.Image = null;
            this._panelTitrePageEtablissement.Location = new System.Drawing.Point(10, 10);
            this._panelTitrePageEtablissement.Name = "_panelTitrePageEtablissement";
            this._panelTitrePageEtablissement.Selected = false;
            this._panelTitrePageEtablissement.Size = new System.Drawing.Size(434, 32);
            this._panelTitrePageEtablissement.TabIndex = 0;
            this._panelTitrePageEtablissement.Titre = "Etablissement";
            // 
            // _panelTitreIdentification
            // 
            this._panelTitreIdentification.BackColor = System.Drawing.Color.Transparent;
            this._panelTitreIdentification.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.SousTitre;
            this._panelTitreIdentification.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTitreIdentification.Image = null;
            this._panelTitreIdentification.Location = new System.Drawing.Point(10, 42);
            this._panelTitreIdentification.Name = "_panelTitreIdentification";
            this._panelTitreIdentification.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._panelTitreIdentification.Selected = false;
            this._panelTitreIdentification.Size = new System.Drawing.Size(434, 32);
            this._panelTitreIdentification.TabIndex = 1;
            this._panelTitreIdentification.Titre = "Identification";
            // 
            // _paneIdentification
            // 
            this._paneIdentification.BackColor = System.Drawing.Color.Transparent;
            this._paneIdentification.Controls.Add(this._panelLeftIdentification);
            this._paneIdentification.Dock = System.Windows.Forms.DockStyle.Top;
            this._paneIdentification.Image = null;
            this._paneIdentification.Location = new System.Drawing.Point(10, 74);
            this._paneIdentification.Name = "_paneIdentification";
            this._paneIdentification.Selected = false;
            this._paneIdentification.Size = new System.Drawing.Size(434, 100);
            this._paneIdentification.TabIndex = 2;
            this._paneIdentification.Titre = null;
            // 
            // _panelLeftIdentification
            // 
            this._panelLeftIdentification.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._panelLeftIdentification.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Labels;
            this._panelLeftIdentification.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLeftIdentification.Image = null;
            this._panelLeftIdentification.Location = new System.Drawing.Point(0, 0);
            this._panelLeftIdentification.Name = "_panelLeftIdentification";
            this._panelLeftIdentification.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLeftIdentification.Selected = false;
            this._panelLeftIdentification.Size = new System.Drawing.Size(200, 100);
            this._panelLeftIdentification.TabIndex = 0;
            this._panelLeftIdentification.Titre = null;
            // 
            // _panelTitreSpecificitesDeclaratives
            // 
            this._panelTitreSpecificitesDeclaratives.BackColor = System.Drawing.Color.Transparent;
            this._panelTitreSpecificitesDeclaratives.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.SousTitre;
            this._panelTitreSpecificitesDeclaratives.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTitreSpecificitesDeclaratives.Image = null;
            this._panelTitreSpecificitesDeclaratives.Location = new System.Drawing.Point(10, 174);
            this._panelTitreSpecificitesDeclaratives.Name = "_panelTitreSpecificitesDeclaratives";
            this._panelTitreSpecificitesDeclaratives.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._panelTitreSpecificitesDeclaratives.Selected = false;
            this._panelTitreSpecificitesDeclaratives.Size = new System.Drawing.Size(434, 32);
            this._panelTitreSpecificitesDeclaratives.TabIndex = 3;
            this._panelTitreSpecificitesDeclaratives.Titre = "Spécificités déclaratives";
            // 
            // _panelSpecificitesDeclaratives
            // 
            this._panelSpecificitesDeclaratives.BackColor = System.Drawing.Color.Transparent;
            this._panelSpecificitesDeclaratives.Controls.Add(this._panelLeftSpecificitesDeclaratives);
            this._panelSpecificitesDeclaratives.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelSpecificitesDeclaratives.Image = null;
            this._panelSpecificitesDeclaratives.Location = new System.Drawing.Point(10, 206);
            this._panelSpecificitesDeclaratives.Name = "_panelSpecificitesDeclaratives";
            this._panelSpecificitesDeclaratives.Selected = false;
            this._panelSpecificitesDeclaratives.Size = new System.Drawing.Size(434, 100);
            this._panelSpecificitesDeclaratives.TabIndex = 4;
            this._panelSpecificitesDeclaratives.Titre = null;
            // 
            // _panelLeftSpecificitesDeclaratives
            // 
            this._panelLeftSpecificitesDeclaratives.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._panelLeftSpecificitesDeclaratives.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Labels;
            this._panelLeftSpecificitesDeclaratives.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLeftSpecificitesDeclaratives.Image = null;
            this._panelLeftSpecificitesDeclaratives.Location = new System.Drawing.Point(0, 0);
            this._panelLeftSpecificitesDeclaratives.Name = "_panelLeftSpecificitesDeclaratives";
            this._panelLeftSpecificitesDeclaratives.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLeftSpecificitesDeclaratives.Selected = false;
            this._panelLeftSpecificitesDeclaratives.Size = new System.Drawing.Size(200, 100);
            this._panelLeftSpecificitesDeclaratives.TabIndex = 0;
            this._panelLeftSpecificitesDeclaratives.Titre = null;
            // 
            // _panelTitreSpecificitesDADSU
            // 
            this._panelTitreSpecificitesDADSU.BackColor = System.Drawing.Color.Transparent;
            this._panelTitreSpecificitesDADSU.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.SousTitre;
            this._panelTitreSpecificitesDADSU.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelTitreSpecificitesDADSU.Image = null;
            this._panelTitreSpecificitesDADSU.Location = new System.Drawing.Point(10, 306);
            this._panelTitreSpecificitesDADSU.Name = "_panelTitreSpecificitesDADSU";
            this._panelTitreSpecificitesDADSU.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._panelTitreSpecificitesDADSU.Selected = false;
            this._panelTitreSpecificitesDADSU.Size = new System.Drawing.Size(434, 32);
            this._panelTitreSpecificitesDADSU.TabIndex = 5;
            this._panelTitreSpecificitesDADSU.Titre = "Spécificités DADS-U";
            // 
            // _panelSpecificitesDADSU
            // 
            this._panelSpecificitesDADSU.BackColor = System.Drawing.Color.Transparent;
            this._panelSpecificitesDADSU.Controls.Add(this._panelLeftSpecificitesDADSU);
            this._panelSpecificitesDADSU.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelSpecificitesDADSU.Image = null;
            this._panelSpecificitesDADSU.Location = new System.Drawing.Point(10, 338);
            this._panelSpecificitesDADSU.Name = "_panelSpecificitesDADSU";
            this._panelSpecificitesDADSU.Selected = false;
            this._panelSpecificitesDADSU.Size = new System.Drawing.Size(434, 100);
            this._panelSpecificitesDADSU.TabIndex = 6;
            this._panelSpecificitesDADSU.Titre = null;
            // 
            // _panelLeftSpecificitesDADSU
            // 
            this._panelLeftSpecificitesDADSU.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._panelLeftSpecificitesDADSU.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Labels;
            this._panelLeftSpecificitesDADSU.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLeftSpecificitesDADSU.Image = null;
            this._panelLeftSpecificitesDADSU.Location = new System.Drawing.Point(0, 0);
            this._panelLeftSpecificitesDADSU.Name = "_panelLeftSpecificitesDADSU";
            this._panelLeftSpecificitesDADSU.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLeftSpecificitesDADSU.Selected = false;
            this._panelLeftSpecificitesDADSU.Size = new System.Drawing.Size(200, 100);
            this._panelLeftSpecificitesDADSU.TabIndex = 0;
            this._panelLeftSpecificitesDADSU.Titre = null;
            // 
            // NouvelleDADSU_Etablissement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NouvelleDADSU_Etablissement";
            this.panelContenuPage.ResumeLayout(false);
            this._paneIdentification.ResumeLayout(false);
            this._panelSpecificitesDeclaratives.ResumeLayout(false);
            this._panelSpecificitesDADSU.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
