/*
 * A Windows Forms control that shows one record of a bound list at a time in a content panel under
 * a title bar. Previous and Next buttons move the position of ResumeBindingSource, and the open
 * button opens the form type held in Ecran on the current record. Each ListChanged event hides the
 * content panel and the open button and shows a no-data title when the list is empty, or shows
 * them again otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Winforms.Controls;
using Valdera.Winforms.Binding;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// CONTROL affichant un résumé en lignes contigues ( <see cref="panelContenu"/> )
    /// CAD qui peut contenir un nombre indefiny de label repectant une syntaxe precise pour la contential
    /// </summary>
    internal class ResumeControl : UbiUserControl
    {
        #region Champs
        /// <summary>
        /// Form type passed to UbiForm.OpenFormWithDatasource by butFiche_Click; it stays null
        /// until set through Ecran.
        /// </summary>
        protected Type _ecran = null;
        #endregion

        #region Proprietes
        [Category("Paie Configuration")]
        [Browsable(true)]
        [Description("Ecran à lancer")]
        protected internal Type Ecran
        {
            get { return _ecran; }
            set { _ecran = value; }
        }
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur afférent au designer
        /// </summary>
        public ResumeControl()
        {
            this.InitializeComponent();

            //Couleur du fond du panel
            this.panelContenu.BackColor = CstColors.ResumeBackColor;
        }
        #endregion

        #region Evenements
        /// <summary>
        /// Ouvre l'écran configuré et lui transmet l'enregistrement de DataSource en cours
        /// ATTENTION: la fermeture de l'écran parent va automatiquement fermer l'écran enfant
        /// </summary>
        private void butFiche_Click(object sender, EventArgs e)
        {
            // The target form gets the record at the current position, opened in View mode with
            // this control's parent form passed along.
            UbiForm.OpenFormWithDatasource(Ecran, UbiDataBindingManager.EditMode.View, false,
                this.ResumeBindingSource.Current, this.ParentForm, true);
        }

        /// <summary>
        /// A l'ouverture du control, 
        /// on cache tous si aucune données (DataSource) n'a été transmise
        /// </summary>
        private void ResumeBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // In the designer the list is empty, and without this return the panels would be
            // hidden at design time.
            if (this.DesignMode) return;

            if (this.ResumeBindingSource.List.Count == 0)
            {
                panelContenu.Visible = false;
                // The else branch does not touch labelTitre, so the title shown when data arrives
                // is whatever it was before.
                labelTitre.Text = Properties.Tools.ResumeControl_AucuneDonnee;
                butFiche.Visible = false; 
            }
            else
            {
                panelContenu.Visible = true;
                butFiche.Visible = true;
            }
        }

        private void butPrecedent_Click(object sender, EventArgs e)
        {
            // Stops at the first record: at position 0 the click does nothing.
            if (ResumeBindingSource.Position > 0)
            {
                ResumeBindingSource.Position--;
            }
        }

        private void butSuivant_Click(object sender, EventArgs e)
        {
            // With Count 3 the last position is 2, so a click at 2 does nothing; with an empty
            // list Count - 1 is -1 and the position never moves.
            if (ResumeBindingSource.Position < (ResumeBindingSource.Count - 1))
            {
                ResumeBindingSource.Position++;
            }
        }
        #endregion

        #region Designer
        private IContainer components;
        /// <summary>
        /// Public, so code outside the control can give it its data.
        /// </summary>
        public UbiBindingSource ResumeBindingSource;
        private PaiePanel panelTitre;
        protected internal PaieLabel labelTitre;
        private PaieButton butFiche;
        protected internal PaiePanel panelContenuBordure;
        protected internal PaiePanel panelContenu;
        private PaieButton butPrecedent;
        private PaieButton butSuivant;

        protected override void Dispose(bool disposing)
        {
            // components owns ResumeBindingSource, which was created with it, so disposing it
            // releases the binding source too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.ResumeBindingSource = new UbiBindingSource(this.components);
            this.panelTitre = new PaiePanel();
            this.butSuivant = new PaieButton();
            this.butPrecedent = new PaieButton();
            this.butFiche = new PaieButton();
            this.labelTitre = new PaieLabel();
            this.panelContenuBordure = new PaiePanel();
            this.panelContenu = new PaiePanel();
            ((ISupportInitialize)(this.ResumeBindingSource)).BeginInit();
            this.panelTitre.SuspendLayout();
            this.panelContenuBordure.SuspendLayout();
            this.SuspendLayout();
            // 
            // ResumeBindingSource
            // 
            this.ResumeBindingSource.AllowNew = false;
            this.ResumeBindingSource.DataSourceProfile = UbiBindingSource.DataSourceProfileEnum.Custom;
            this.ResumeBindingSource.DataSourceType = null;
            this.ResumeBindingSource.ParentContainer = this;
            this.ResumeBindingSource.ListChanged += new ListChangedEventHandler(this.ResumeBindingSource_ListChanged);
            // 
            // panelTitre
            // 
            this.panelTitre.BackColor = Color.Transparent;
            this.panelTitre.BorderColor = Color.Transparent;
            this.panelTitre.Controls.Add(this.butSuivant);
            this.panelTitre.Controls.Add(this.butPrecedent);
            this.panelTitre.Controls.Add(this.butFiche);
            this.panelTitre.Controls.Add(this.labelTitre);
            this.panelTitre.Dock = DockStyle.Top;
            this.panelTitre.Edge = 0;
            this.panelTitre.Id = new Guid("00000000-0000-0000-0000-000000000000");
            this.panelTitre.Image = null;
            this.panelTitre.Location = new Point(0, 0);
            this.panelTitre.Name = "panelTitre";
            this.panelTitre.PanelAOuvrirFermer = null;
            this.panelTitre.Selected = false;
            this.panelTitre.Size = new Size(512, 59);
            this.panelTitre.TabIndex = 0;
            this.panelTitre.Titre = null;
            // 
            // butSuivant
            // 
            this.butSuivant.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.butSuivant.AutoSize = true;
            this.butSuivant.CustomStyle = PaieButton.PaieStyle.LinkAndImage;
            this.butSuivant.Image = Properties.Resources.Suivant;
            this.butSuivant.Location = new Point(268, 30);
            this.butSuivant.Name = "butSuivant";
            this.butSuivant.Size = new Size(86, 23);
            this.butSuivant.TabIndex = 22;
            this.butSuivant.Text = "Suivant";
            this.butSuivant.Click += new EventHandler(this.butSuivant_Click);
            // 
            // butPrecedent
            // 
            this.butPrecedent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.butPrecedent.AutoSize = true;
            this.butPrecedent.CustomStyle = PaieButton.PaieStyle.ImageAndLink;
            this.butPrecedent.Image = Properties.Resources.Precedent;
            this.butPrecedent.Location = new Point(182, 30);
            this.butPrecedent.Name = "butPrecedent";
            this.butPrecedent.Size = new Size(91, 23);
            this.butPrecedent.TabIndex = 21;
            this.butPrecedent.Text = "Précédent";
            this.butPrecedent.Click += new EventHandler(this.butPrecedent_Click);
            // 
            // butFiche
            // 
            this.butFiche.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.butFiche.AutoSize = true;
            this.butFiche.CustomStyle = PaieButton.PaieStyle.ImageAndLink;
            this.butFiche.Image = Properties.Resources.Fiche;
            this.butFiche.Location = new Point(360, 30);
            this.butFiche.Name = "butFiche";
            this.butFiche.Size = new Size(144, 23);
            this.butFiche.TabIndex = 20;
            this.butFiche.Text = "Accès à la fiche";
            this.butFiche.Click += new EventHandler(this.butFiche_Click);
            // 
            // labelTitre
            // 
            this.labelTitre.AutoSize = true;
            this.labelTitre.Dock = DockStyle.Fill;
            this.labelTitre.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelTitre.ForeColor = Color.SteelBlue;
            this.labelTitre.IsMandatory = false;
            this.labelTitre.Location = new Point(0, 0);
            this.labelTitre.Name = "labelTitre";
            this.labelTitre.Padding = new Padding(5, 5, 0, 0);
            this.labelTitre.RegularExpression = null;
            this.labelTitre.Size = new Size(105, 22);
            this.labelTitre.TabIndex = 0;
            this.labelTitre.Text = "Titre résumé";
            // 
            // panelContenuBordure
            // 
            this.panelContenuBordure.BackColor = Color.Transparent;
            this.panelContenuBordure.BorderColor = Color.Transparent;
            this.panelContenuBordure.Controls.Add(this.panelContenu);
            this.panelContenuBordure.Dock = DockStyle.Fill;
            this.panelContenuBordure.Edge = 0;
            this.panelContenuBordure.Id = new Guid("00000000-0000-0000-0000-000000000000");
            this.panelContenuBordure.Image = null;
            this.panelContenuBordure.Location = new Point(0, 59);
            this.panelContenuBordure.Name = "panelContenuBordure";
            this.panelContenuBordure.Padding = new Padding(8);
            this.panelContenuBordure.PanelAOuvrirFermer = null;
            this.panelContenuBordure.Selected = false;
            this.panelContenuBordure.Size = new Size(512, 413);
            this.panelContenuBordure.TabIndex = 2;
            this.panelContenuBordure.Titre = null;
            // 
            // panelContenu
            // 
            this.panelContenu.BackColor = SystemColors.Control;
            this.panelContenu.BorderColor = Color.Transparent;
            this.panelContenu.Dock = DockStyle.Fill;
            this.panelContenu.Edge = 0;
            this.panelContenu.Id = new Guid("00000000-0000-0000-0000-000000000000");
            this.panelContenu.Image = null;
            this.panelContenu.Location = new Point(8, 8);
            this.panelContenu.Name = "panelContenu";
            this.panelContenu.PanelAOuvrirFermer = null;
            this.panelContenu.Selected = false;
            this.panelContenu.Size = new Size(496, 397);
            this.panelContenu.TabIndex = 2;
            this.panelContenu.Titre = null;
            // 
            // ResumeControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelContenuBordure);
            this.Controls.Add(this.panelTitre);
            this.Name = "ResumeControl";
            this.Size = new Size(512, 472);
            ((ISupportInitialize)(this.ResumeBindingSource)).EndInit();
            this.panelTitre.ResumeLayout(false);
            this.panelTitre.PerformLayout();
            this.panelContenuBordure.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
