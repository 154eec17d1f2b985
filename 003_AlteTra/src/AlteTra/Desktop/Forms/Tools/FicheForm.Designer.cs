namespace AlteTra.Desktop.Forms.Tools
{
    partial class FicheForm
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Janus.Windows.ExplorerBar.ExplorerBar menuGauche;
        private System.Windows.Forms.Panel panelActionsBordure;
        private System.Windows.Forms.Panel panelActions;
        private System.Windows.Forms.Panel panelContenuBordure;
        private AlteTra.Desktop.Forms.Tools.PaieButton butAnnuler;
        protected internal Valdera.Winforms.Binding.UbiBindingSource FicheBindingSource;
        private AlteTra.Desktop.Forms.Tools.PaieButton butOK;
        protected internal System.Windows.Forms.Panel panelContenu;
        private AlteTra.Desktop.Forms.Tools.PaiePanel panelPages;
        protected internal System.Windows.Forms.TabControl Pages;
        private AlteTra.Desktop.Forms.Tools.PaiePanel panelListePages;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbFicheEnCours;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup1 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            Janus.Windows.ExplorerBar.ExplorerBarGroup explorerBarGroup2 = new Janus.Windows.ExplorerBar.ExplorerBarGroup();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheForm));
            this.panelActionsBordure = new System.Windows.Forms.Panel();
            this.panelActions = new System.Windows.Forms.Panel();
            this.LbFicheEnCours = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.butAnnuler = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.FicheBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this.butOK = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.panelContenuBordure = new System.Windows.Forms.Panel();
            this.panelContenu = new System.Windows.Forms.Panel();
            this.panelPages = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.Pages = new System.Windows.Forms.TabControl();
            this.panelListePages = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.menuGauche = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.panelActionsBordure.SuspendLayout();
            this.panelActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FicheBindingSource)).BeginInit();
            this.panelContenuBordure.SuspendLayout();
            this.panelContenu.SuspendLayout();
            this.panelPages.SuspendLayout();
            this.panelListePages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuGauche)).BeginInit();
            this.SuspendLayout();
            // 
            // panelActionsBordure
            // 
            this.panelActionsBordure.Controls.Add(this.panelActions);
            this.panelActionsBordure.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelActionsBordure.Location = new System.Drawing.Point(0, 0);
            this.panelActionsBordure.Name = "panelActionsBordure";
            this.panelActionsBordure.Size = new System.Drawing.Size(589, 49);
            this.panelActionsBordure.TabIndex = 0;
            // 
            // panelActions
            // 
            this.panelActions.Controls.Add(this.LbFicheEnCours);
            this.panelActions.Controls.Add(this.butAnnuler);
            this.panelActions.Controls.Add(this.butOK);
            this.panelActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelActions.Location = new System.Drawing.Point(0, 0);
            this.panelActions.Name = "panelActions";
            this.panelActions.Size = new System.Drawing.Size(589, 49);
            this.panelActions.TabIndex = 0;
            // 
            // LbFicheEnCours
            // 
            this.LbFicheEnCours.AutoSize = true;
            this.LbFicheEnCours.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieLabel.PaieStyle.Titre;
            this.LbFicheEnCours.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.LbFicheEnCours.ForeColor = System.Drawing.Color.SteelBlue;
            this.LbFicheEnCours.IsMandatory = false;
            this.LbFicheEnCours.Location = new System.Drawing.Point(12, 17);
            this.LbFicheEnCours.Name = "LbFicheEnCours";
            this.LbFicheEnCours.Size = new System.Drawing.Size(69, 13);
            this.LbFicheEnCours.TabIndex = 2;
            this.LbFicheEnCours.Text = "paieLabel1";
            // 
            // butAnnuler
            // 
            this.butAnnuler.Action = AlteTra.Winforms.Controls.UbiUIRulesHelper.UIAction.FicheCancel;
            this.butAnnuler.ActionBindingSource = this.FicheBindingSource;
            this.butAnnuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butAnnuler.AutoSize = true;
            this.butAnnuler.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butAnnuler.Location = new System.Drawing.Point(473, 14);
            this.butAnnuler.Name = "butAnnuler";
            this.butAnnuler.Size = new System.Drawing.Size(76, 23);
            this.butAnnuler.TabIndex = 1;
            this.butAnnuler.Text = "Annuler";
            // 
            // FicheBindingSource
            // 
            this.FicheBindingSource.AllowNew = true;
            this.FicheBindingSource.DataSourceProfile = Valdera.Winforms.Binding.UbiBindingSource.DataSourceProfileEnum.SimpleElement;
            this.FicheBindingSource.ParentContainer = this;
            this.FicheBindingSource.CurrentItemChanged += new System.EventHandler(this.FicheBindingSource_CurrentItemChanged);
            // 
            // butOK
            // 
            this.butOK.Action = AlteTra.Winforms.Controls.UbiUIRulesHelper.UIAction.FicheOK;
            this.butOK.ActionBindingSource = this.FicheBindingSource;
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOK.AutoSize = true;
            this.butOK.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butOK.Image = ((System.Drawing.Image)(resources.GetObject("butOK.Image")));
            this.butOK.Location = new System.Drawing.Point(374, 14);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(94, 23);
            this.butOK.TabIndex = 0;
            this.butOK.Text = "Enregistrer";
            // 
            // panelContenuBordure
            // 
            this.panelContenuBordure.Controls.Add(this.panelContenu);
            this.panelContenuBordure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContenuBordure.Location = new System.Drawing.Point(0, 49);
            this.panelContenuBordure.Name = "panelContenuBordure";
            this.panelContenuBordure.Padding = new System.Windows.Forms.Padding(10);
            this.panelContenuBordure.Size = new System.Drawing.Size(589, 354);
            this.panelContenuBordure.TabIndex = 1;
            // 
            // panelContenu
            // 
            this.panelContenu.Controls.Add(this.panelPages);
            this.panelContenu.Controls.Add(this.panelListePages);
            this.panelContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContenu.Location = new System.Drawing.Point(10, 10);
            this.panelContenu.Margin = new System.Windows.Forms.Padding(0);
            this.panelContenu.Name = "panelContenu";
            this.panelContenu.Size = new System.Drawing.Size(569, 334);
            this.panelContenu.TabIndex = 0;
            // 
            // panelPages
            // 
            this.panelPages.BackColor = System.Drawing.Color.Transparent;
            this.panelPages.Controls.Add(this.Pages);
            this.panelPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPages.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.panelPages.Image = null;
            this.panelPages.Location = new System.Drawing.Point(180, 0);
            this.panelPages.Margin = new System.Windows.Forms.Padding(0);
            this.panelPages.Name = "panelPages";
            this.panelPages.PanelAOuvrirFermer = null;
            this.panelPages.Selected = false;
            this.panelPages.Size = new System.Drawing.Size(389, 334);
            this.panelPages.TabIndex = 1;
            this.panelPages.Titre = null;
            // 
            // Pages
            // 
            this.Pages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pages.Location = new System.Drawing.Point(0, 0);
            this.Pages.Margin = new System.Windows.Forms.Padding(0);
            this.Pages.Name = "Pages";
            this.Pages.Padding = new System.Drawing.Point(0, 0);
            this.Pages.SelectedIndex = 0;
            this.Pages.Size = new System.Drawing.Size(389, 334);
            this.Pages.TabIndex = 0;
            // 
            // panelListePages
            // 
            this.panelListePages.BackColor = System.Drawing.Color.Transparent;
            this.panelListePages.Controls.Add(this.menuGauche);
            this.panelListePages.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelListePages.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.panelListePages.Image = null;
            this.panelListePages.Location = new System.Drawing.Point(0, 0);
            this.panelListePages.Name = "panelListePages";
            this.panelListePages.PanelAOuvrirFermer = null;
            this.panelListePages.Selected = false;
            this.panelListePages.Size = new System.Drawing.Size(180, 334);
            this.panelListePages.TabIndex = 0;
            this.panelListePages.Titre = null;
            // 
            // menuGauche
            // 
            this.menuGauche.Dock = System.Windows.Forms.DockStyle.Fill;
            explorerBarGroup1.Key = "MenuFiche";
            explorerBarGroup1.Text = "Fiche";
            explorerBarGroup2.ItemsStateStyles.FormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            explorerBarGroup2.ItemsStateStyles.FormatStyle.FontBold = Janus.Windows.ExplorerBar.TriState.True;
            explorerBarGroup2.ItemsStateStyles.FormatStyle.ForeColor = System.Drawing.Color.Orange;
            explorerBarGroup2.Key = "MenuAutres";
            explorerBarGroup2.SpecialGroup = true;
            explorerBarGroup2.Text = "Voir aussi ...";
            this.menuGauche.Groups.AddRange(new Janus.Windows.ExplorerBar.ExplorerBarGroup[] {
            explorerBarGroup1,
            explorerBarGroup2});
            this.menuGauche.KeepSelection = true;
            this.menuGauche.Location = new System.Drawing.Point(0, 0);
            this.menuGauche.Name = "menuGauche";
            this.menuGauche.Size = new System.Drawing.Size(180, 334);
            this.menuGauche.TabIndex = 0;
            this.menuGauche.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2010;
            this.menuGauche.ItemClick += new Janus.Windows.ExplorerBar.ItemEventHandler(this.menuGauche_ItemClick);
            // 
            // FicheForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 403);
            this.Controls.Add(this.panelContenuBordure);
            this.Controls.Add(this.panelActionsBordure);
            this.Name = "FicheForm";
            this.Text = "FicheForm";
            this.panelActionsBordure.ResumeLayout(false);
            this.panelActions.ResumeLayout(false);
            this.panelActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FicheBindingSource)).EndInit();
            this.panelContenuBordure.ResumeLayout(false);
            this.panelContenu.ResumeLayout(false);
            this.panelPages.ResumeLayout(false);
            this.panelListePages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuGauche)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
