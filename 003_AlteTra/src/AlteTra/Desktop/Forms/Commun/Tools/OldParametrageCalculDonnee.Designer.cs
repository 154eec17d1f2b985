using AlteTra.Desktop.Forms.Tools;
using AlteTra.Report.BindingObjects;
namespace AlteTra.Desktop.Forms.Commun.Tools
{
    partial class OldParametrageCalculDonnee
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParametrageCalculDonnee));
            Janus.Windows.GridEX.GridEXLayout _grilleElements_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pageDescription = new System.Windows.Forms.TabPage();
            this._pnPageDescription = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._pnCalculContenu = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._tbDonneeExterne = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbDonneeExterne = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._btChoixZoneDeclaration = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._tbFormule = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbFormule = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._cbTypeCalcul = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._lbTypeCalcul = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbZoneDeclaration = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbZoneDeclaration = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._pnCalculLeft = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._pnCalculTitre = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._pnNomContenu = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._tbLibellé = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbLibelle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbCode = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbCode = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._pnlNomLeft = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._pnNomTitre = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._pnPageDescriptionTitre = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._pageParametrage = new System.Windows.Forms.TabPage();
            this._pnPageParametrage = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._grilleElements = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._listeElements = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._pnlBoutons = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._btAjouterCumul = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btAjouterRubrique = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._pnElementSelectionne = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._lbLibelleElement = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._cbElement = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._lbElement = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbDonnee = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._cbSens = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._lbSens = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._pnPageParametrageTitre = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            ((System.ComponentModel.ISupportInitialize)(this.FicheBindingSource)).BeginInit();
            this.Pages.SuspendLayout();
            this._pageDescription.SuspendLayout();
            this._pnPageDescription.SuspendLayout();
            this._pnCalculContenu.SuspendLayout();
            this._pnCalculLeft.SuspendLayout();
            this._pnNomContenu.SuspendLayout();
            this._pnlNomLeft.SuspendLayout();
            this._pageParametrage.SuspendLayout();
            this._pnPageParametrage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleElements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._listeElements)).BeginInit();
            this._pnlBoutons.SuspendLayout();
            this._pnElementSelectionne.SuspendLayout();
            this.SuspendLayout();
            // 
            // FicheBindingSource
            // 
            this.FicheBindingSource.DataSource = typeof(CalculDonneeBindingObject);
            this.FicheBindingSource.DataSourceType = typeof(CalculDonneeBindingObject);
            this.FicheBindingSource.CurrentChanged += new System.EventHandler(this.FicheBindingSource_CurrentChanged);
            // 
            // Pages
            // 
            this.Pages.Controls.Add(this._pageDescription);
            this.Pages.Controls.Add(this._pageParametrage);
            // 
            // _pageDescription
            // 
            this._pageDescription.Controls.Add(this._pnPageDescription);
            this._pageDescription.Location = new System.Drawing.Point(4, 5);
            this._pageDescription.Name = "_pageDescription";
            this._pageDescription.Size = new System.Drawing.Size(381, 325);
            this._pageDescription.TabIndex = 0;
            this._pageDescription.Text = "Description";
            this._pageDescription.UseVisualStyleBackColor = true;
            // 
            // _pnPageDescription
            // 
            this._pnPageDescription.BackColor = System.Drawing.Color.White;
            this._pnPageDescription.BorderColor = System.Drawing.Color.Transparent;
            this._pnPageDescription.Controls.Add(this._pnCalculContenu);
            this._pnPageDescription.Controls.Add(this._pnCalculTitre);
            this._pnPageDescription.Controls.Add(this._pnNomContenu);
            this._pnPageDescription.Controls.Add(this._pnNomTitre);
            this._pnPageDescription.Controls.Add(this._pnPageDescriptionTitre);
            this._pnPageDescription.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.PageFiche;
            this._pnPageDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnPageDescription.Edge = 0;
            this._pnPageDescription.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnPageDescription.Image = null;
            this._pnPageDescription.Location = new System.Drawing.Point(0, 0);
            this._pnPageDescription.Name = "_pnPageDescription";
            this._pnPageDescription.PanelAOuvrirFermer = null;
            this._pnPageDescription.Selected = false;
            this._pnPageDescription.Size = new System.Drawing.Size(381, 325);
            this._pnPageDescription.TabIndex = 0;
            this._pnPageDescription.Titre = null;
            // 
            // _pnCalculContenu
            // 
            this._pnCalculContenu.BackColor = System.Drawing.Color.Transparent;
            this._pnCalculContenu.BorderColor = System.Drawing.Color.Transparent;
            this._pnCalculContenu.Controls.Add(this._tbDonneeExterne);
            this._pnCalculContenu.Controls.Add(this._btChoixZoneDeclaration);
            this._pnCalculContenu.Controls.Add(this._tbFormule);
            this._pnCalculContenu.Controls.Add(this._cbTypeCalcul);
            this._pnCalculContenu.Controls.Add(this._tbZoneDeclaration);
            this._pnCalculContenu.Controls.Add(this._pnCalculLeft);
            this._pnCalculContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnCalculContenu.Edge = 0;
            this._pnCalculContenu.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnCalculContenu.Image = null;
            this._pnCalculContenu.Location = new System.Drawing.Point(0, 171);
            this._pnCalculContenu.Name = "_pnCalculContenu";
            this._pnCalculContenu.PanelAOuvrirFermer = null;
            this._pnCalculContenu.Selected = false;
            this._pnCalculContenu.Size = new System.Drawing.Size(381, 154);
            this._pnCalculContenu.TabIndex = 4;
            this._pnCalculContenu.Titre = null;
            // 
            // _tbDonneeExterne
            // 
            this._tbDonneeExterne.CbAssocie = null;
            this._tbDonneeExterne.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "DonneeExterne", true));
            this._tbDonneeExterne.Font = new System.Drawing.Font("Tahoma", 8F);
            this._tbDonneeExterne.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._tbDonneeExterne.IsMandatory = false;
            this._tbDonneeExterne.Label = this._lbDonneeExterne;
            this._tbDonneeExterne.Location = new System.Drawing.Point(132, 37);
            this._tbDonneeExterne.Name = "_tbDonneeExterne";
            this._tbDonneeExterne.ProprieteAssociee = null;
            this._tbDonneeExterne.RegularExpression = null;
            this._tbDonneeExterne.Size = new System.Drawing.Size(246, 20);
            this._tbDonneeExterne.TabIndex = 5;
            // 
            // _lbDonneeExterne
            // 
            this._lbDonneeExterne.AutoSize = true;
            this._lbDonneeExterne.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbDonneeExterne.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbDonneeExterne.IsMandatory = false;
            this._lbDonneeExterne.Location = new System.Drawing.Point(23, 42);
            this._lbDonneeExterne.Name = "_lbDonneeExterne";
            this._lbDonneeExterne.RegularExpression = null;
            this._lbDonneeExterne.Size = new System.Drawing.Size(85, 13);
            this._lbDonneeExterne.TabIndex = 3;
            this._lbDonneeExterne.Text = "Donnée externe";
            // 
            // _btChoixZoneDeclaration
            // 
            this._btChoixZoneDeclaration.ActionBindingSource = this.FicheBindingSource;
            this._btChoixZoneDeclaration.Location = new System.Drawing.Point(358, 11);
            this._btChoixZoneDeclaration.Name = "_btChoixZoneDeclaration";
            this._btChoixZoneDeclaration.Size = new System.Drawing.Size(20, 20);
            this._btChoixZoneDeclaration.TabIndex = 4;
            this._btChoixZoneDeclaration.Text = "...";
            this._btChoixZoneDeclaration.Click += new System.EventHandler(this._btChoixZoneDeclaration_Click);
            // 
            // _tbFormule
            // 
            this._tbFormule.CbAssocie = null;
            this._tbFormule.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "Formule", true));
            this._tbFormule.Font = new System.Drawing.Font("Tahoma", 8F);
            this._tbFormule.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._tbFormule.IsMandatory = false;
            this._tbFormule.Label = this._lbFormule;
            this._tbFormule.Location = new System.Drawing.Point(133, 89);
            this._tbFormule.Multiline = true;
            this._tbFormule.Name = "_tbFormule";
            this._tbFormule.ProprieteAssociee = null;
            this._tbFormule.RegularExpression = null;
            this._tbFormule.Size = new System.Drawing.Size(245, 62);
            this._tbFormule.TabIndex = 3;
            // 
            // _lbFormule
            // 
            this._lbFormule.AutoSize = true;
            this._lbFormule.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbFormule.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbFormule.IsMandatory = false;
            this._lbFormule.Location = new System.Drawing.Point(23, 92);
            this._lbFormule.Name = "_lbFormule";
            this._lbFormule.RegularExpression = null;
            this._lbFormule.Size = new System.Drawing.Size(45, 13);
            this._lbFormule.TabIndex = 2;
            this._lbFormule.Text = "Formule";
            // 
            // _cbTypeCalcul
            // 
            this._cbTypeCalcul.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.FicheBindingSource, "TypeCalcul", true));
            this._cbTypeCalcul.EnumDatasource = null;
            this._cbTypeCalcul.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._cbTypeCalcul.IsMandatory = false;
            this._cbTypeCalcul.Label = this._lbTypeCalcul;
            this._cbTypeCalcul.Location = new System.Drawing.Point(133, 63);
            this._cbTypeCalcul.Name = "_cbTypeCalcul";
            this._cbTypeCalcul.RegularExpression = null;
            this._cbTypeCalcul.Size = new System.Drawing.Size(103, 20);
            this._cbTypeCalcul.TabIndex = 2;
            this._cbTypeCalcul.Text = "paieCBEnum1";
            this._cbTypeCalcul.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _lbTypeCalcul
            // 
            this._lbTypeCalcul.AutoSize = true;
            this._lbTypeCalcul.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbTypeCalcul.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbTypeCalcul.IsMandatory = false;
            this._lbTypeCalcul.Location = new System.Drawing.Point(23, 67);
            this._lbTypeCalcul.Name = "_lbTypeCalcul";
            this._lbTypeCalcul.RegularExpression = null;
            this._lbTypeCalcul.Size = new System.Drawing.Size(75, 13);
            this._lbTypeCalcul.TabIndex = 1;
            this._lbTypeCalcul.Text = "Type de calcul";
            // 
            // _tbZoneDeclaration
            // 
            this._tbZoneDeclaration.CbAssocie = null;
            this._tbZoneDeclaration.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "ZoneCalculee", true));
            this._tbZoneDeclaration.Font = new System.Drawing.Font("Tahoma", 8F);
            this._tbZoneDeclaration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._tbZoneDeclaration.IsMandatory = false;
            this._tbZoneDeclaration.Label = this._lbZoneDeclaration;
            this._tbZoneDeclaration.Location = new System.Drawing.Point(132, 11);
            this._tbZoneDeclaration.Name = "_tbZoneDeclaration";
            this._tbZoneDeclaration.ProprieteAssociee = null;
            this._tbZoneDeclaration.RegularExpression = null;
            this._tbZoneDeclaration.Size = new System.Drawing.Size(223, 20);
            this._tbZoneDeclaration.TabIndex = 1;
            // 
            // _lbZoneDeclaration
            // 
            this._lbZoneDeclaration.AutoSize = true;
            this._lbZoneDeclaration.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbZoneDeclaration.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbZoneDeclaration.IsMandatory = false;
            this._lbZoneDeclaration.Location = new System.Drawing.Point(23, 14);
            this._lbZoneDeclaration.Name = "_lbZoneDeclaration";
            this._lbZoneDeclaration.RegularExpression = null;
            this._lbZoneDeclaration.Size = new System.Drawing.Size(87, 13);
            this._lbZoneDeclaration.TabIndex = 0;
            this._lbZoneDeclaration.Text = "Zone à alimenter";
            // 
            // _pnCalculLeft
            // 
            this._pnCalculLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._pnCalculLeft.BorderColor = System.Drawing.Color.Transparent;
            this._pnCalculLeft.Controls.Add(this._lbDonneeExterne);
            this._pnCalculLeft.Controls.Add(this._lbFormule);
            this._pnCalculLeft.Controls.Add(this._lbTypeCalcul);
            this._pnCalculLeft.Controls.Add(this._lbZoneDeclaration);
            this._pnCalculLeft.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Labels;
            this._pnCalculLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnCalculLeft.Edge = 0;
            this._pnCalculLeft.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnCalculLeft.Image = null;
            this._pnCalculLeft.Location = new System.Drawing.Point(0, 0);
            this._pnCalculLeft.Name = "_pnCalculLeft";
            this._pnCalculLeft.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._pnCalculLeft.PanelAOuvrirFermer = null;
            this._pnCalculLeft.Selected = false;
            this._pnCalculLeft.Size = new System.Drawing.Size(126, 154);
            this._pnCalculLeft.TabIndex = 0;
            this._pnCalculLeft.Titre = null;
            // 
            // _pnCalculTitre
            // 
            this._pnCalculTitre.BackColor = System.Drawing.Color.Transparent;
            this._pnCalculTitre.BorderColor = System.Drawing.Color.Transparent;
            this._pnCalculTitre.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Titre;
            this._pnCalculTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnCalculTitre.Edge = 0;
            this._pnCalculTitre.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnCalculTitre.Image = ((System.Drawing.Image)(resources.GetObject("_pnCalculTitre.Image")));
            this._pnCalculTitre.Location = new System.Drawing.Point(0, 139);
            this._pnCalculTitre.Name = "_pnCalculTitre";
            this._pnCalculTitre.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._pnCalculTitre.PanelAOuvrirFermer = null;
            this._pnCalculTitre.Selected = false;
            this._pnCalculTitre.Size = new System.Drawing.Size(381, 32);
            this._pnCalculTitre.TabIndex = 3;
            this._pnCalculTitre.Titre = "Calcul";
            // 
            // _pnNomContenu
            // 
            this._pnNomContenu.BackColor = System.Drawing.Color.Transparent;
            this._pnNomContenu.BorderColor = System.Drawing.Color.Transparent;
            this._pnNomContenu.Controls.Add(this._tbLibellé);
            this._pnNomContenu.Controls.Add(this._tbCode);
            this._pnNomContenu.Controls.Add(this._pnlNomLeft);
            this._pnNomContenu.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnNomContenu.Edge = 0;
            this._pnNomContenu.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnNomContenu.Image = null;
            this._pnNomContenu.Location = new System.Drawing.Point(0, 64);
            this._pnNomContenu.Name = "_pnNomContenu";
            this._pnNomContenu.PanelAOuvrirFermer = null;
            this._pnNomContenu.Selected = false;
            this._pnNomContenu.Size = new System.Drawing.Size(381, 75);
            this._pnNomContenu.TabIndex = 2;
            this._pnNomContenu.Titre = null;
            // 
            // _tbLibellé
            // 
            this._tbLibellé.CbAssocie = null;
            this._tbLibellé.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "Libelle", true));
            this._tbLibellé.Font = new System.Drawing.Font("Tahoma", 8F);
            this._tbLibellé.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._tbLibellé.IsMandatory = false;
            this._tbLibellé.Label = this._lbLibelle;
            this._tbLibellé.Location = new System.Drawing.Point(132, 38);
            this._tbLibellé.Name = "_tbLibellé";
            this._tbLibellé.ProprieteAssociee = null;
            this._tbLibellé.RegularExpression = null;
            this._tbLibellé.Size = new System.Drawing.Size(246, 20);
            this._tbLibellé.TabIndex = 2;
            // 
            // _lbLibelle
            // 
            this._lbLibelle.AutoSize = true;
            this._lbLibelle.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbLibelle.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbLibelle.IsMandatory = false;
            this._lbLibelle.Location = new System.Drawing.Point(23, 41);
            this._lbLibelle.Name = "_lbLibelle";
            this._lbLibelle.RegularExpression = null;
            this._lbLibelle.Size = new System.Drawing.Size(36, 13);
            this._lbLibelle.TabIndex = 1;
            this._lbLibelle.Text = "Libellé";
            // 
            // _tbCode
            // 
            this._tbCode.CbAssocie = null;
            this._tbCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "Code", true));
            this._tbCode.Font = new System.Drawing.Font("Tahoma", 8F);
            this._tbCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._tbCode.IsMandatory = false;
            this._tbCode.Label = this._lbCode;
            this._tbCode.Location = new System.Drawing.Point(132, 11);
            this._tbCode.Name = "_tbCode";
            this._tbCode.ProprieteAssociee = null;
            this._tbCode.RegularExpression = null;
            this._tbCode.Size = new System.Drawing.Size(100, 20);
            this._tbCode.TabIndex = 1;
            // 
            // _lbCode
            // 
            this._lbCode.AutoSize = true;
            this._lbCode.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbCode.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbCode.IsMandatory = false;
            this._lbCode.Location = new System.Drawing.Point(23, 14);
            this._lbCode.Name = "_lbCode";
            this._lbCode.RegularExpression = null;
            this._lbCode.Size = new System.Drawing.Size(32, 13);
            this._lbCode.TabIndex = 0;
            this._lbCode.Text = "Code";
            // 
            // _pnlNomLeft
            // 
            this._pnlNomLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._pnlNomLeft.BorderColor = System.Drawing.Color.Transparent;
            this._pnlNomLeft.Controls.Add(this._lbLibelle);
            this._pnlNomLeft.Controls.Add(this._lbCode);
            this._pnlNomLeft.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Labels;
            this._pnlNomLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnlNomLeft.Edge = 0;
            this._pnlNomLeft.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnlNomLeft.Image = null;
            this._pnlNomLeft.Location = new System.Drawing.Point(0, 0);
            this._pnlNomLeft.Name = "_pnlNomLeft";
            this._pnlNomLeft.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._pnlNomLeft.PanelAOuvrirFermer = null;
            this._pnlNomLeft.Selected = false;
            this._pnlNomLeft.Size = new System.Drawing.Size(126, 75);
            this._pnlNomLeft.TabIndex = 0;
            this._pnlNomLeft.Titre = null;
            // 
            // _pnNomTitre
            // 
            this._pnNomTitre.BackColor = System.Drawing.Color.Transparent;
            this._pnNomTitre.BorderColor = System.Drawing.Color.Transparent;
            this._pnNomTitre.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.SousTitre;
            this._pnNomTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnNomTitre.Edge = 0;
            this._pnNomTitre.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnNomTitre.Image = null;
            this._pnNomTitre.Location = new System.Drawing.Point(0, 32);
            this._pnNomTitre.Name = "_pnNomTitre";
            this._pnNomTitre.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._pnNomTitre.PanelAOuvrirFermer = null;
            this._pnNomTitre.Selected = false;
            this._pnNomTitre.Size = new System.Drawing.Size(381, 32);
            this._pnNomTitre.TabIndex = 1;
            this._pnNomTitre.Titre = "Nom";
            // 
            // _pnPageDescriptionTitre
            // 
            this._pnPageDescriptionTitre.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this._pnPageDescriptionTitre.BorderColor = System.Drawing.Color.Transparent;
            this._pnPageDescriptionTitre.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.TitrePageFiche;
            this._pnPageDescriptionTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnPageDescriptionTitre.Edge = 0;
            this._pnPageDescriptionTitre.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnPageDescriptionTitre.Image = null;
            this._pnPageDescriptionTitre.Location = new System.Drawing.Point(0, 0);
            this._pnPageDescriptionTitre.Name = "_pnPageDescriptionTitre";
            this._pnPageDescriptionTitre.PanelAOuvrirFermer = null;
            this._pnPageDescriptionTitre.Selected = false;
            this._pnPageDescriptionTitre.Size = new System.Drawing.Size(381, 32);
            this._pnPageDescriptionTitre.TabIndex = 0;
            this._pnPageDescriptionTitre.Titre = "Description";
            // 
            // _pageParametrage
            // 
            this._pageParametrage.Controls.Add(this._pnPageParametrage);
            this._pageParametrage.Location = new System.Drawing.Point(4, 5);
            this._pageParametrage.Name = "_pageParametrage";
            this._pageParametrage.Size = new System.Drawing.Size(381, 325);
            this._pageParametrage.TabIndex = 1;
            this._pageParametrage.Text = "Paramétrage";
            this._pageParametrage.UseVisualStyleBackColor = true;
            // 
            // _pnPageParametrage
            // 
            this._pnPageParametrage.BackColor = System.Drawing.Color.White;
            this._pnPageParametrage.BorderColor = System.Drawing.Color.Transparent;
            this._pnPageParametrage.Controls.Add(this._grilleElements);
            this._pnPageParametrage.Controls.Add(this._pnlBoutons);
            this._pnPageParametrage.Controls.Add(this._pnElementSelectionne);
            this._pnPageParametrage.Controls.Add(this._pnPageParametrageTitre);
            this._pnPageParametrage.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.PageFiche;
            this._pnPageParametrage.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnPageParametrage.Edge = 0;
            this._pnPageParametrage.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnPageParametrage.Image = null;
            this._pnPageParametrage.Location = new System.Drawing.Point(0, 0);
            this._pnPageParametrage.Name = "_pnPageParametrage";
            this._pnPageParametrage.PanelAOuvrirFermer = null;
            this._pnPageParametrage.Selected = false;
            this._pnPageParametrage.Size = new System.Drawing.Size(381, 325);
            this._pnPageParametrage.TabIndex = 0;
            this._pnPageParametrage.Titre = null;
            // 
            // _grilleElements
            // 
            this._grilleElements.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this._grilleElements.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._grilleElements.BuiltInTextsData = resources.GetString("_grilleElements.BuiltInTextsData");
            this._grilleElements.ColumnAutoResize = true;
            this._grilleElements.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this._grilleElements.DataSource = this._listeElements;
            _grilleElements_DesignTimeLayout.LayoutString = resources.GetString("_grilleElements_DesignTimeLayout.LayoutString");
            this._grilleElements.DesignTimeLayout = _grilleElements_DesignTimeLayout;
            this._grilleElements.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleElements.FocusCellDisplayMode = Janus.Windows.GridEX.FocusCellDisplayMode.UseSelectedFormatStyle;
            this._grilleElements.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._grilleElements.GroupByBoxVisible = false;
            this._grilleElements.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this._grilleElements.Location = new System.Drawing.Point(0, 72);
            this._grilleElements.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this._grilleElements.Name = "_grilleElements";
            this._grilleElements.Size = new System.Drawing.Size(381, 160);
            this._grilleElements.TabIndex = 5;
            this._grilleElements.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _listeElements
            // 
            this._listeElements.AllowNew = true;
            this._listeElements.DataSource = typeof(AlteTra.Model.Declarations.DeclarationsHelper.ElementCalculDonnee);
            this._listeElements.DataSourceType = typeof(AlteTra.Model.Declarations.DeclarationsHelper.ElementCalculDonnee);
            this._listeElements.ParentContainer = this;
            // 
            // _pnlBoutons
            // 
            this._pnlBoutons.BackColor = System.Drawing.Color.Transparent;
            this._pnlBoutons.BorderColor = System.Drawing.Color.Transparent;
            this._pnlBoutons.Controls.Add(this._btAjouterCumul);
            this._pnlBoutons.Controls.Add(this._btAjouterRubrique);
            this._pnlBoutons.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlBoutons.Edge = 0;
            this._pnlBoutons.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnlBoutons.Image = null;
            this._pnlBoutons.Location = new System.Drawing.Point(0, 32);
            this._pnlBoutons.Name = "_pnlBoutons";
            this._pnlBoutons.PanelAOuvrirFermer = null;
            this._pnlBoutons.Selected = false;
            this._pnlBoutons.Size = new System.Drawing.Size(381, 40);
            this._pnlBoutons.TabIndex = 2;
            this._pnlBoutons.Titre = null;
            // 
            // _btAjouterCumul
            // 
            this._btAjouterCumul.ActionBindingSource = this.FicheBindingSource;
            this._btAjouterCumul.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Link;
            this._btAjouterCumul.Location = new System.Drawing.Point(170, 7);
            this._btAjouterCumul.Name = "_btAjouterCumul";
            this._btAjouterCumul.Size = new System.Drawing.Size(153, 23);
            this._btAjouterCumul.TabIndex = 1;
            this._btAjouterCumul.Text = "Ajouter des cumuls";
            this._btAjouterCumul.Click += new System.EventHandler(this._btAjouterCumul_Click);
            // 
            // _btAjouterRubrique
            // 
            this._btAjouterRubrique.ActionBindingSource = this.FicheBindingSource;
            this._btAjouterRubrique.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Link;
            this._btAjouterRubrique.Location = new System.Drawing.Point(0, 7);
            this._btAjouterRubrique.Name = "_btAjouterRubrique";
            this._btAjouterRubrique.Size = new System.Drawing.Size(147, 23);
            this._btAjouterRubrique.TabIndex = 0;
            this._btAjouterRubrique.Text = "Ajouter des rubriques";
            this._btAjouterRubrique.Click += new System.EventHandler(this._btAjouterRubrique_Click);
            // 
            // _pnElementSelectionne
            // 
            this._pnElementSelectionne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this._pnElementSelectionne.BorderColor = System.Drawing.Color.Transparent;
            this._pnElementSelectionne.Controls.Add(this._lbLibelleElement);
            this._pnElementSelectionne.Controls.Add(this._cbElement);
            this._pnElementSelectionne.Controls.Add(this._lbElement);
            this._pnElementSelectionne.Controls.Add(this._lbDonnee);
            this._pnElementSelectionne.Controls.Add(this._cbSens);
            this._pnElementSelectionne.Controls.Add(this._lbSens);
            this._pnElementSelectionne.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Labels;
            this._pnElementSelectionne.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnElementSelectionne.Edge = 0;
            this._pnElementSelectionne.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnElementSelectionne.Image = null;
            this._pnElementSelectionne.Location = new System.Drawing.Point(0, 232);
            this._pnElementSelectionne.Name = "_pnElementSelectionne";
            this._pnElementSelectionne.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._pnElementSelectionne.PanelAOuvrirFermer = null;
            this._pnElementSelectionne.Selected = false;
            this._pnElementSelectionne.Size = new System.Drawing.Size(381, 93);
            this._pnElementSelectionne.TabIndex = 4;
            this._pnElementSelectionne.Titre = null;
            // 
            // _lbLibelleElement
            // 
            this._lbLibelleElement.AutoSize = true;
            this._lbLibelleElement.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._listeElements, "Libelle", true));
            this._lbLibelleElement.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbLibelleElement.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbLibelleElement.IsMandatory = false;
            this._lbLibelleElement.Location = new System.Drawing.Point(85, 14);
            this._lbLibelleElement.Name = "_lbLibelleElement";
            this._lbLibelleElement.RegularExpression = null;
            this._lbLibelleElement.Size = new System.Drawing.Size(58, 13);
            this._lbLibelleElement.TabIndex = 6;
            this._lbLibelleElement.Text = "paieLabel1";
            // 
            // _cbElement
            // 
            this._cbElement.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this._listeElements, "ElementRubrique", true));
            this._cbElement.EnumDatasource = null;
            this._cbElement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._cbElement.IsMandatory = false;
            this._cbElement.Location = new System.Drawing.Point(88, 55);
            this._cbElement.Name = "_cbElement";
            this._cbElement.RegularExpression = null;
            this._cbElement.Size = new System.Drawing.Size(103, 20);
            this._cbElement.TabIndex = 5;
            this._cbElement.Text = "paieCBEnum1";
            this._cbElement.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._cbElement.SelectedIndexChanged += new System.EventHandler(this._cbElement_SelectedIndexChanged);
            // 
            // _lbElement
            // 
            this._lbElement.AutoSize = true;
            this._lbElement.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbElement.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbElement.IsMandatory = false;
            this._lbElement.Location = new System.Drawing.Point(16, 59);
            this._lbElement.Name = "_lbElement";
            this._lbElement.RegularExpression = null;
            this._lbElement.Size = new System.Drawing.Size(45, 13);
            this._lbElement.TabIndex = 4;
            this._lbElement.Text = "Elément";
            // 
            // _lbDonnee
            // 
            this._lbDonnee.AutoSize = true;
            this._lbDonnee.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbDonnee.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbDonnee.IsMandatory = false;
            this._lbDonnee.Location = new System.Drawing.Point(16, 14);
            this._lbDonnee.Name = "_lbDonnee";
            this._lbDonnee.RegularExpression = null;
            this._lbDonnee.Size = new System.Drawing.Size(44, 13);
            this._lbDonnee.TabIndex = 0;
            this._lbDonnee.Text = "Donnée";
            // 
            // _cbSens
            // 
            this._cbSens.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this._listeElements, "Sens", true));
            this._cbSens.EnumDatasource = null;
            this._cbSens.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._cbSens.IsMandatory = false;
            this._cbSens.Label = this._lbSens;
            this._cbSens.Location = new System.Drawing.Point(88, 34);
            this._cbSens.Name = "_cbSens";
            this._cbSens.RegularExpression = null;
            this._cbSens.Size = new System.Drawing.Size(103, 20);
            this._cbSens.TabIndex = 3;
            this._cbSens.Text = "paieCBEnum1";
            this._cbSens.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._cbSens.SelectedIndexChanged += new System.EventHandler(this._cbSens_SelectedIndexChanged);
            // 
            // _lbSens
            // 
            this._lbSens.AutoSize = true;
            this._lbSens.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbSens.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbSens.IsMandatory = false;
            this._lbSens.Location = new System.Drawing.Point(16, 38);
            this._lbSens.Name = "_lbSens";
            this._lbSens.RegularExpression = null;
            this._lbSens.Size = new System.Drawing.Size(30, 13);
            this._lbSens.TabIndex = 2;
            this._lbSens.Text = "Sens";
            // 
            // _pnPageParametrageTitre
            // 
            this._pnPageParametrageTitre.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this._pnPageParametrageTitre.BorderColor = System.Drawing.Color.Transparent;
            this._pnPageParametrageTitre.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.TitrePageFiche;
            this._pnPageParametrageTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnPageParametrageTitre.Edge = 0;
            this._pnPageParametrageTitre.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnPageParametrageTitre.Image = null;
            this._pnPageParametrageTitre.Location = new System.Drawing.Point(0, 0);
            this._pnPageParametrageTitre.Name = "_pnPageParametrageTitre";
            this._pnPageParametrageTitre.PanelAOuvrirFermer = null;
            this._pnPageParametrageTitre.Selected = false;
            this._pnPageParametrageTitre.Size = new System.Drawing.Size(381, 32);
            this._pnPageParametrageTitre.TabIndex = 0;
            this._pnPageParametrageTitre.Titre = "Paramétrage";
            // 
            // ParametrageCalculDonnee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 403);
            this.Name = "ParametrageCalculDonnee";
            this.Text = "ParametrageCalculDonnee";
            ((System.ComponentModel.ISupportInitialize)(this.FicheBindingSource)).EndInit();
            this.Pages.ResumeLayout(false);
            this._pageDescription.ResumeLayout(false);
            this._pnPageDescription.ResumeLayout(false);
            this._pnCalculContenu.ResumeLayout(false);
            this._pnCalculContenu.PerformLayout();
            this._pnCalculLeft.ResumeLayout(false);
            this._pnCalculLeft.PerformLayout();
            this._pnNomContenu.ResumeLayout(false);
            this._pnNomContenu.PerformLayout();
            this._pnlNomLeft.ResumeLayout(false);
            this._pnlNomLeft.PerformLayout();
            this._pageParametrage.ResumeLayout(false);
            this._pnPageParametrage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleElements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._listeElements)).EndInit();
            this._pnlBoutons.ResumeLayout(false);
            this._pnElementSelectionne.ResumeLayout(false);
            this._pnElementSelectionne.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage _pageDescription;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnPageDescription;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnPageDescriptionTitre;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnNomTitre;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnNomContenu;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLibellé;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbLibelle;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbCode;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbCode;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnlNomLeft;
        private System.Windows.Forms.TabPage _pageParametrage;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnPageParametrage;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnPageParametrageTitre;
        private Valdera.Winforms.Binding.UbiBindingSource _listeElements;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnlBoutons;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnElementSelectionne;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btAjouterCumul;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btAjouterRubrique;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbDonnee;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbSens;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbSens;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbElement;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbElement;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleElements;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbLibelleElement;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnCalculTitre;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnCalculContenu;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnCalculLeft;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbZoneDeclaration;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbZoneDeclaration;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbTypeCalcul;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbTypeCalcul;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btChoixZoneDeclaration;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbFormule;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbFormule;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbDonneeExterne;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbDonneeExterne;
    }
}
