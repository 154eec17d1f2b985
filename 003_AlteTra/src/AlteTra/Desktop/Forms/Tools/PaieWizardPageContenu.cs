/*
 * Base user control for one wizard step: a title bar on top, a progress column on the left, a
 * framed content area in the middle and Précédent, Suivant, Terminer and Quitter buttons at the
 * bottom. Profile decides which of Précédent and Suivant are enabled. PaieWizard.AddPage docks it
 * in a PaieWizardPage and copies the wizard title into Titre; the buttons then climb Parent twice
 * to reach that PaieWizard and hand it navigation, cancel and finish.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.Tools
{
    internal class PaieWizardPageContenu : UbiUserControl
    {
        #region CTOR
        /// <summary>
        /// InitializeComponent must run first, since the colour lines use the panels it creates.
        /// Padded outer panels get a different colour from their inner panel, so the padding shows
        /// as a border. _profile starts at FirstPage, the enum's zero value, so Précédent starts
        /// disabled.
        /// </summary>
        public PaieWizardPageContenu()
        {
            InitializeComponent();

            this.BackColor = CstColors.AssistantBackColor;
            panelTop.BackColor = CstColors.SplitterColor;
            panelContenu.BackColor = CstColors.FicheBordure;
            panelContenuPage.BackColor = CstColors.FicheBackColor;
            panelBottomBordure.BackColor = CstColors.SplitterColor;
            panelBottom.BackColor = CstColors.ListeActionsBackColor;
            panelLeftBordure.BackColor = CstColors.SplitterColor;
            panelLeft.BackColor = CstColors.HelpBackColor;
            labelTitre.ForeColor = CstColors.AssistantBackColor;

            _designPage();
        }


        #endregion

        #region PROFILE
        /// <summary>
		/// Profil de la page en cours
		/// </summary>
        public enum PageProfile
        {
            FirstPage,
            LastPage,
            MiddlePage
        }

        private PageProfile _profile;
        [Category("Paie Configuration"), DefaultValue(PageProfile.FirstPage), Description("Profile de la page.")]
        public PageProfile Profile
        {
            get
            {
                return _profile;
            }
            set
            {
                _profile = value;
                // Re-applies button states at once, so setting Profile later needs no other call.
                _designPage();
            }
        }
        #endregion

        #region TITRE
        /// <summary>
		/// Texte du titre de la page
		/// </summary>
		internal String Titre
        {
            // Copied from the wizard's Titre once, in AddPage; a later change to the wizard title
            // does not reach pages already added.
            get { return labelTitre.Text; }
            set { labelTitre.Text = value; }
        }
        #endregion

        #region ASSISTANT
        private PaieWizardPage _assistantPage = null;

        protected PaieWizardPage AssistantPage
        {
            get
            {
                if (_assistantPage == null)
                {
                    // Cached only once Parent is set; a null Parent is retried on the next read,
                    // and a parent that is not a PaieWizardPage throws on the cast.
                    _assistantPage = (PaieWizardPage)Parent;
                }
                return _assistantPage;
            }
        }

        private PaieWizard _assistant = null;

        protected PaieWizard Assistant
        {
            get
            {
                if (_assistant == null && AssistantPage != null)
                {
                    // Stays null until the control is hosted in a wizard tab, which the click
                    // handlers check.
                    _assistant = (PaieWizard)AssistantPage.Parent;
                }
                return _assistant;
            }
        }
        #endregion

        /// <summary>
        /// PaieWizard.FinaliseAffichage calls this on every registered page before selecting the
        /// first tab.
        /// </summary>
        internal void FinaliseAffichage()
        {
            this._designPage();
        }

        private void _designPage()
        {
            // Quitter and Terminer are enabled for all three profiles; only Précédent and Suivant
            // change.
            switch (this.Profile)
            {
                case PageProfile.FirstPage:
                    this.butPrecedent.Enabled = false;
                    this.butSuivant.Enabled = true;
                    this.butQuitter.Enabled = true;
                    this.butTerminer.Enabled = true;
                    break;
                case PageProfile.MiddlePage:
                    this.butPrecedent.Enabled = true;
                    this.butSuivant.Enabled = true;
                    this.butQuitter.Enabled = true;
                    this.butTerminer.Enabled = true;
                    break;
                case PageProfile.LastPage:
                    this.butPrecedent.Enabled = true;
                    this.butSuivant.Enabled = false;
                    this.butQuitter.Enabled = true;
                    this.butTerminer.Enabled = true;
                    break;
            }
        }

        #region EVENEMENTS

        private void butPrecedent_Click(object sender, EventArgs e)
        {
            if (Assistant != null)
            {
                // Goes to PreviousPage's result if set, else the current index minus one; an
                // out-of-range index keeps the current tab.
                Assistant.SelectPreviousTab();
            }
        }

        private void butSuivant_Click(object sender, EventArgs e)
        {
            if (Assistant != null)
            {
                Assistant.SelectNextTab();
            }
        }

        /// <summary>
        /// Wired to butQuitter's Click.
        /// </summary>
        private void butAnnuler_Click(object sender, EventArgs e)
        {
            if (Assistant != null)
            {
                Assistant.Cancel();
            }
        }

        private void butTerminer_Click(object sender, EventArgs e)
        {
            if (Assistant != null)
            {
                // The page is closed only when TraitementFin is set and returns true.
                Assistant.End();
            }
        }

        #endregion

        #region CONTROLINIT
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Total 715x514: top 60 + main 404 + bottom 50. The left column is 220 wide with 6 px
        /// right padding as a border; content is 715 - 220 = 495, the inner page 471x380 after 12
        /// px padding. panelMain is added first, so docking places bottom and top before it fills
        /// the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaieWizardPageContenu));
            this.panelBottomBordure = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.butQuitter = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.butTerminer = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.butPrecedent = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.butSuivant = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelTopTitre = new System.Windows.Forms.Panel();
            this.labelTitre = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelContenu = new System.Windows.Forms.Panel();
            this.panelContenuPage = new System.Windows.Forms.Panel();
            this.panelLeftBordure = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelLeftAvancementBordure = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.panelLeftAvancement = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.imagesListe = new System.Windows.Forms.ImageList(this.components);
            this.panelBottomBordure.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelTopTitre.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelContenu.SuspendLayout();
            this.panelLeftBordure.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelLeftAvancementBordure.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottomBordure
            // 
            this.panelBottomBordure.Controls.Add(this.panelBottom);
            this.panelBottomBordure.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottomBordure.Location = new System.Drawing.Point(0, 464);
            this.panelBottomBordure.Name = "panelBottomBordure";
            this.panelBottomBordure.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.panelBottomBordure.Size = new System.Drawing.Size(715, 50);
            this.panelBottomBordure.TabIndex = 0;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.butQuitter);
            this.panelBottom.Controls.Add(this.butTerminer);
            this.panelBottom.Controls.Add(this.butPrecedent);
            this.panelBottom.Controls.Add(this.butSuivant);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(0, 6);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(715, 44);
            this.panelBottom.TabIndex = 0;
            // 
            // butQuitter
            // 
            this.butQuitter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butQuitter.AutoSize = true;
            this.butQuitter.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butQuitter.Image = global::AlteTra.Desktop.Properties.Resources.Cancel;
            this.butQuitter.Location = new System.Drawing.Point(599, 9);
            this.butQuitter.Name = "butQuitter";
            this.butQuitter.Size = new System.Drawing.Size(76, 23);
            this.butQuitter.TabIndex = 2;
            this.butQuitter.Text = "Quitter";
            this.butQuitter.Click += new System.EventHandler(this.butAnnuler_Click);
            // 
            // butTerminer
            // 
            this.butTerminer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butTerminer.AutoSize = true;
            this.butTerminer.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butTerminer.Image = global::AlteTra.Desktop.Properties.Resources.Valider;
            this.butTerminer.Location = new System.Drawing.Point(519, 9);
            this.butTerminer.Name = "butTerminer";
            this.butTerminer.Size = new System.Drawing.Size(82, 23);
            this.butTerminer.TabIndex = 3;
            this.butTerminer.Text = "Terminer";
            this.butTerminer.Click += new System.EventHandler(this.butTerminer_Click);
            // 
            // butPrecedent
            // 
            this.butPrecedent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butPrecedent.AutoSize = true;
            this.butPrecedent.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butPrecedent.Image = global::AlteTra.Desktop.Properties.Resources.Precedent;
            this.butPrecedent.Location = new System.Drawing.Point(301, 9);
            this.butPrecedent.Name = "butPrecedent";
            this.butPrecedent.Size = new System.Drawing.Size(91, 23);
            this.butPrecedent.TabIndex = 0;
            this.butPrecedent.Text = "Précédent";
            this.butPrecedent.Click += new System.EventHandler(this.butPrecedent_Click);
            // 
            // butSuivant
            // 
            this.butSuivant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butSuivant.AutoSize = true;
            this.butSuivant.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.LinkAndImage;
            this.butSuivant.Image = global::AlteTra.Desktop.Properties.Resources.Suivant;
            this.butSuivant.Location = new System.Drawing.Point(398, 9);
            this.butSuivant.Name = "butSuivant";
            this.butSuivant.Size = new System.Drawing.Size(76, 23);
            this.butSuivant.TabIndex = 1;
            this.butSuivant.Text = "Suivant";
            this.butSuivant.Click += new System.EventHandler(this.butSuivant_Click);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.panelTopTitre);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Padding = new System.Windows.Forms.Padding(5);
            this.panelTop.Size = new System.Drawing.Size(715, 60);
            this.panelTop.TabIndex = 1;
            // 
            // panelTopTitre
            // 
            this.panelTopTitre.Controls.Add(this.labelTitre);
            this.panelTopTitre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTopTitre.Location = new System.Drawing.Point(5, 5);
            this.panelTopTitre.Margin = new System.Windows.Forms.Padding(0);
            this.panelTopTitre.Name = "panelTopTitre";
            this.panelTopTitre.Padding = new System.Windows.Forms.Padding(15, 10, 0, 0);
            this.panelTopTitre.Size = new System.Drawing.Size(705, 50);
            this.panelTopTitre.TabIndex = 0;
            // 
            // labelTitre
            // 
            this.labelTitre.AutoSize = true;
            this.labelTitre.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitre.Location = new System.Drawing.Point(15, 10);
            this.labelTitre.Name = "labelTitre";
            this.labelTitre.Size = new System.Drawing.Size(52, 24);
            this.labelTitre.TabIndex = 0;
            this.labelTitre.Text = "Titre";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelContenu);
            this.panelMain.Controls.Add(this.panelLeftBordure);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 60);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(715, 404);
            this.panelMain.TabIndex = 3;
            // 
            // panelContenu
            // 
            this.panelContenu.Controls.Add(this.panelContenuPage);
            this.panelContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContenu.Location = new System.Drawing.Point(220, 0);
            this.panelContenu.Name = "panelContenu";
            this.panelContenu.Padding = new System.Windows.Forms.Padding(12);
            this.panelContenu.Size = new System.Drawing.Size(495, 404);
            this.panelContenu.TabIndex = 1;
            // 
            // panelContenuPage
            // 
            this.panelContenuPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContenuPage.Location = new System.Drawing.Point(12, 12);
            this.panelContenuPage.Name = "panelContenuPage";
            this.panelContenuPage.Padding = new System.Windows.Forms.Padding(10);
            this.panelContenuPage.Size = new System.Drawing.Size(471, 380);
            this.panelContenuPage.TabIndex = 0;
            // 
            // panelLeftBordure
            // 
            this.panelLeftBordure.Controls.Add(this.panelLeft);
            this.panelLeftBordure.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftBordure.Location = new System.Drawing.Point(0, 0);
            this.panelLeftBordure.Name = "panelLeftBordure";
            this.panelLeftBordure.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.panelLeftBordure.Size = new System.Drawing.Size(220, 404);
            this.panelLeftBordure.TabIndex = 0;
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.panelLeftAvancementBordure);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(214, 404);
            this.panelLeft.TabIndex = 0;
            // 
            // panelLeftAvancementBordure
            // 
            this.panelLeftAvancementBordure.BackColor = System.Drawing.Color.Transparent;
            this.panelLeftAvancementBordure.Controls.Add(this.panelLeftAvancement);
            this.panelLeftAvancementBordure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftAvancementBordure.Image = null;
            this.panelLeftAvancementBordure.Location = new System.Drawing.Point(0, 0);
            this.panelLeftAvancementBordure.Name = "panelLeftAvancementBordure";
            this.panelLeftAvancementBordure.Padding = new System.Windows.Forms.Padding(12);
            this.panelLeftAvancementBordure.Selected = false;
            this.panelLeftAvancementBordure.Size = new System.Drawing.Size(214, 404);
            this.panelLeftAvancementBordure.TabIndex = 0;
            this.panelLeftAvancementBordure.Titre = null;
            // 
            // panelLeftAvancement
            // 
            this.panelLeftAvancement.BackColor = System.Drawing.Color.Transparent;
            this.panelLeftAvancement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftAvancement.Image = null;
            this.panelLeftAvancement.Location = new System.Drawing.Point(12, 12);
            this.panelLeftAvancement.Name = "panelLeftAvancement";
            this.panelLeftAvancement.Selected = false;
            this.panelLeftAvancement.Size = new System.Drawing.Size(190, 380);
            this.panelLeftAvancement.TabIndex = 1;
            this.panelLeftAvancement.Titre = null;
            // 
            // imagesListe
            // 
            this.imagesListe.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagesListe.ImageStream")));
            this.imagesListe.TransparentColor = System.Drawing.Color.Transparent;
            this.imagesListe.Images.SetKeyName(0, "Selected");
            // 
            // PaieWizardPageContenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottomBordure);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PaieWizardPageContenu";
            this.Size = new System.Drawing.Size(715, 514);
            this.panelBottomBordure.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTopTitre.ResumeLayout(false);
            this.panelTopTitre.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panelContenu.ResumeLayout(false);
            this.panelLeftBordure.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.panelLeftAvancementBordure.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelBottomBordure;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelTopTitre;
        private System.Windows.Forms.Label labelTitre;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelLeftBordure;
        private System.Windows.Forms.Panel panelLeft;
        private AlteTra.Desktop.Forms.Tools.PaieButton butSuivant;
        private AlteTra.Desktop.Forms.Tools.PaieButton butPrecedent;
        private AlteTra.Desktop.Forms.Tools.PaieButton butTerminer;
        private AlteTra.Desktop.Forms.Tools.PaieButton butQuitter;
        private System.Windows.Forms.Panel panelContenu;
        protected internal System.Windows.Forms.Panel panelContenuPage;
        private AlteTra.Desktop.Forms.Tools.PaiePanel panelLeftAvancementBordure;
        /// <summary>
        /// PaieWizard reads this and panelLeftAvancement when a tab is selected and passes them to
        /// SetAvancement; it holds one image keyed Selected.
        /// </summary>
        protected internal System.Windows.Forms.ImageList imagesListe;
        protected internal AlteTra.Desktop.Forms.Tools.PaiePanel panelLeftAvancement;

        #endregion
    }
}
