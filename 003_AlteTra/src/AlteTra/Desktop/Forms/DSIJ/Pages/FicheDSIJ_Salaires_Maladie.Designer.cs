using System;
using System.Windows.Forms;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Desktop.Forms.DSIJ.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using Valdera.Winforms;
using System.Drawing;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    class FicheDSIJ_Salaires_Maladie : DSIJFicheControl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this._panelJustificatifDroits = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._panelSaisiesJustificatifDroits = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnRightJustificatifDroits = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbNotifyReload = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._linkJustificatifDroits = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._lbFinDroits = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDebutDroits = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnMiddleJustificatifDroits = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbAccolade = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._tbMontantCotisation = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._ckHeuresTravaillees = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._lbMontantCotisation = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnLeftJustificatifDroits = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._rbCasParticulier = new PaieRadioButton();
            this._rbCasGeneral = new PaieRadioButton();
            this._panelSalaires = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._panelSaisiesSalaires = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbSalairesTpsPartiel = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnTableauSalaires = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tableSalaires = new AlteTra.Desktop.Forms.Tools.Controls.PaieTableau();
            this._pnEnteteSalairesPeriodes = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._btSalairesPeriodes = new PaieButton();
            this._lbEnteteSalairesPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteSalairesBase = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteSalairesInterruptions = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteSalairesMontant = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteSalairesMotif = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteSalairesNbHeuresEffectuees = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteSalairesNbHeuresComplet = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEnteteSalairesRetabli = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._linkRappel2 = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._linkRappel1 = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._linkRevenu = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._panelRegularisations = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._panelSaisiesRegularisations = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnRegularisationLigne2 = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._tbSommeRegularisation2 = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbMontantRegularisation2 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbFinRegularisation2 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDebutRegularisation2 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnRegularisationLigne1 = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this._btDetailSalaires = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._tbSommeRegularisation1 = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbMontantRegularisation1 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbFinRegularisation1 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDebutRegularisation1 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._panelJustificatifDroits.PnContenu.SuspendLayout();
            this._panelJustificatifDroits.SuspendLayout();
            this._panelSaisiesJustificatifDroits.SuspendLayout();
            this._pnRightJustificatifDroits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkJustificatifDroits)).BeginInit();
            this._pnMiddleJustificatifDroits.SuspendLayout();
            this._pnLeftJustificatifDroits.SuspendLayout();
            this._panelSalaires.PnContenu.SuspendLayout();
            this._panelSalaires.SuspendLayout();
            this._panelSaisiesSalaires.SuspendLayout();
            this._pnTableauSalaires.SuspendLayout();
            this._tableSalaires.SuspendLayout();
            this._pnEnteteSalairesPeriodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkRappel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkRappel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkRevenu)).BeginInit();
            this._panelRegularisations.PnContenu.SuspendLayout();
            this._panelRegularisations.SuspendLayout();
            this._panelSaisiesRegularisations.SuspendLayout();
            this._pnRegularisationLigne2.SuspendLayout();
            this._pnRegularisationLigne1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(Package_ContexteSalarie_Plus);
            this.BindingSource.DataSourceType = typeof(Package_ContexteSalarie_Plus);
            // 
            // PnTools
            // 
            this.PnTools.Size = new System.Drawing.Size(720, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._panelRegularisations);
            this.PanelContenuFiche.Controls.Add(this._panelSalaires);
            this.PanelContenuFiche.Controls.Add(this._panelJustificatifDroits);
            this.PanelContenuFiche.Size = new System.Drawing.Size(720, 442);
            // 
            // _panelJustificatifDroits
            // 
            this._panelJustificatifDroits.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelJustificatifDroits.Location = new System.Drawing.Point(0, 0);
            this._panelJustificatifDroits.Name = "_panelJustificatifDroits";
            this._panelJustificatifDroits.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._panelJustificatifDroits.PnContenu.Controls.Add(this._panelSaisiesJustificatifDroits);
            this._panelJustificatifDroits.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelJustificatifDroits.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelJustificatifDroits.PnContenu.Name = "Contenu";
            this._panelJustificatifDroits.PnContenu.Size = new System.Drawing.Size(720, 52);
            this._panelJustificatifDroits.Size = new System.Drawing.Size(720, 85);
            this._panelJustificatifDroits.TabIndex = 0;
            this._panelJustificatifDroits.Titre = "Renseignements permettant l\'étude des droits";
            // 
            // _panelSaisiesJustificatifDroits
            // 
            this._panelSaisiesJustificatifDroits.Controls.Add(this._pnRightJustificatifDroits);
            this._panelSaisiesJustificatifDroits.Controls.Add(this._pnMiddleJustificatifDroits);
            this._panelSaisiesJustificatifDroits.Controls.Add(this._pnLeftJustificatifDroits);
            this._panelSaisiesJustificatifDroits.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSaisiesJustificatifDroits.Location = new System.Drawing.Point(0, 0);
            this._panelSaisiesJustificatifDroits.Name = "_panelSaisiesJustificatifDroits";
            this._panelSaisiesJustificatifDroits.Size = new System.Drawing.Size(720, 52);
            this._panelSaisiesJustificatifDroits.TabIndex = 1;
            // 
            // _pnRightJustificatifDroits
            // 
            this._pnRightJustificatifDroits.Controls.Add(this._lbNotifyReload);
            this._pnRightJustificatifDroits.Controls.Add(this._lbFinDroits);
            this._pnRightJustificatifDroits.Controls.Add(this._lbDebutDroits);
            this._pnRightJustificatifDroits.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnRightJustificatifDroits.Location = new System.Drawing.Point(450, 0);
            this._pnRightJustificatifDroits.Name = "_pnRightJustificatifDroits";
            this._pnRightJustificatifDroits.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this._pnRightJustificatifDroits.Size = new System.Drawing.Size(270, 52);
            this._pnRightJustificatifDroits.TabIndex = 11;
            // 
            // _lbNotifyReload
            // 
            this._lbNotifyReload.AutoSize = true;
            this._lbNotifyReload.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbNotifyReload.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkJustificatifDroits, "UI_ReloadSalaires", true));
            this._lbNotifyReload.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNotifyReload.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbNotifyReload.Location = new System.Drawing.Point(170, 35);
            this._lbNotifyReload.Name = "_lbNotifyReload";
            this._lbNotifyReload.Size = new System.Drawing.Size(89, 14);
            this._lbNotifyReload.TabIndex = 8;
            this._lbNotifyReload.Text = "paieLabelNew1";
            this._lbNotifyReload.TextChanged += new System.EventHandler(this._lbNotifyReload_TextChanged);
            // 
            // _linkJustificatifDroits
            // 
            this._linkJustificatifDroits.AllowNew = true;
            this._linkJustificatifDroits.DataSource = typeof(Package_JustificatifDeDroits);
            this._linkJustificatifDroits.DataSourceType = typeof(Package_JustificatifDeDroits);
            this._linkJustificatifDroits.ParentContainer = this;
            // 
            // _lbFinDroits
            // 
            this._lbFinDroits.AutoSize = true;
            this._lbFinDroits.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbFinDroits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkJustificatifDroits, "Fin", true));
            this._lbFinDroits.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbFinDroits.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFinDroits.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbFinDroits.Location = new System.Drawing.Point(107, 15);
            this._lbFinDroits.Name = "_lbFinDroits";
            this._lbFinDroits.Size = new System.Drawing.Size(20, 14);
            this._lbFinDroits.TabIndex = 7;
            this._lbFinDroits.Text = "au";
            // 
            // _lbDebutDroits
            // 
            this._lbDebutDroits.AutoSize = true;
            this._lbDebutDroits.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbDebutDroits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkJustificatifDroits, "Debut", true));
            this._lbDebutDroits.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbDebutDroits.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDebutDroits.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbDebutDroits.Location = new System.Drawing.Point(0, 15);
            this._lbDebutDroits.Name = "_lbDebutDroits";
            this._lbDebutDroits.Size = new System.Drawing.Size(107, 14);
            this._lbDebutDroits.TabIndex = 5;
            this._lbDebutDroits.Text = "Pour la période du";
            // 
            // _pnMiddleJustificatifDroits
            // 
            this._pnMiddleJustificatifDroits.Controls.Add(this._lbAccolade);
            this._pnMiddleJustificatifDroits.Controls.Add(this._tbMontantCotisation);
            this._pnMiddleJustificatifDroits.Controls.Add(this._ckHeuresTravaillees);
            this._pnMiddleJustificatifDroits.Controls.Add(this._lbMontantCotisation);
            this._pnMiddleJustificatifDroits.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnMiddleJustificatifDroits.Location = new System.Drawing.Point(180, 0);
            this._pnMiddleJustificatifDroits.Name = "_pnMiddleJustificatifDroits";
            this._pnMiddleJustificatifDroits.Size = new System.Drawing.Size(270, 52);
            this._pnMiddleJustificatifDroits.TabIndex = 10;
            // 
            // _lbAccolade
            // 
            this._lbAccolade.CustomStyle = PaieLabelNew.PaieStyle.Custom;
            this._lbAccolade.Font = new System.Drawing.Font("Tahoma", 30F);
            this._lbAccolade.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbAccolade.Location = new System.Drawing.Point(230, -6);
            this._lbAccolade.Name = "_lbAccolade";
            this._lbAccolade.Size = new System.Drawing.Size(39, 48);
            this._lbAccolade.TabIndex = 8;
            this._lbAccolade.Text = "}";
            // 
            // _tbMontantCotisation
            // 
            this._tbMontantCotisation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkJustificatifDroits, "Cotisations", true));
            this._tbMontantCotisation.Font = new System.Drawing.Font("Tahoma", 8F);
            this._tbMontantCotisation.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
            this._tbMontantCotisation.Location = new System.Drawing.Point(140, 5);
            this._tbMontantCotisation.Name = "_tbMontantCotisation";
            this._tbMontantCotisation.Size = new System.Drawing.Size(81, 20);
            this._tbMontantCotisation.TabIndex = 3;
            this._tbMontantCotisation.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._tbMontantCotisation.EnabledChanged += new System.EventHandler(this._tbMontantCotisation_EnabledChanged);
            // 
            // _ckHeuresTravaillees
            // 
            this._ckHeuresTravaillees.AutoSize = true;
            this._ckHeuresTravaillees.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkJustificatifDroits, "UI_PlusHeures", true));
            this._ckHeuresTravaillees.Font = new System.Drawing.Font("Tahoma", 8F);
            this._ckHeuresTravaillees.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
            this._ckHeuresTravaillees.Location = new System.Drawing.Point(0, 30);
            this._ckHeuresTravaillees.Name = "_ckHeuresTravaillees";
            this._ckHeuresTravaillees.Size = new System.Drawing.Size(150, 17);
            this._ckHeuresTravaillees.TabIndex = 4;
            this._ckHeuresTravaillees.Text = "Plus xxx heures de travail";
            this._ckHeuresTravaillees.UseVisualStyleBackColor = true;
            // 
            // _lbMontantCotisation
            // 
            this._lbMontantCotisation.AutoSize = true;
            this._lbMontantCotisation.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbMontantCotisation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbMontantCotisation.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbMontantCotisation.Location = new System.Drawing.Point(0, 7);
            this._lbMontantCotisation.Name = "_lbMontantCotisation";
            this._lbMontantCotisation.Size = new System.Drawing.Size(139, 14);
            this._lbMontantCotisation.TabIndex = 2;
            this._lbMontantCotisation.Text = "Montant de la cotisation";
            // 
            // _pnLeftJustificatifDroits
            // 
            this._pnLeftJustificatifDroits.Controls.Add(this._rbCasParticulier);
            this._pnLeftJustificatifDroits.Controls.Add(this._rbCasGeneral);
            this._pnLeftJustificatifDroits.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLeftJustificatifDroits.Location = new System.Drawing.Point(0, 0);
            this._pnLeftJustificatifDroits.Name = "_pnLeftJustificatifDroits";
            this._pnLeftJustificatifDroits.Size = new System.Drawing.Size(180, 52);
            this._pnLeftJustificatifDroits.TabIndex = 9;
            // 
            // _rbCasParticulier
            // 
            this._rbCasParticulier.AutoSize = true;
            this._rbCasParticulier.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkJustificatifDroits, "UI_CasParticulier", true));
            this._rbCasParticulier.Font = new System.Drawing.Font("Tahoma", 8F);
            this._rbCasParticulier.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._rbCasParticulier.Location = new System.Drawing.Point(30, 29);
            this._rbCasParticulier.Name = "_rbCasParticulier";
            this._rbCasParticulier.Size = new System.Drawing.Size(93, 17);
            this._rbCasParticulier.TabIndex = 1;
            this._rbCasParticulier.TabStop = true;
            this._rbCasParticulier.Text = "Cas particulier";
            this._rbCasParticulier.UseVisualStyleBackColor = true;
            // 
            // _rbCasGeneral
            // 
            this._rbCasGeneral.AutoSize = true;
            this._rbCasGeneral.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkJustificatifDroits, "UI_CasGeneral", true));
            this._rbCasGeneral.Font = new System.Drawing.Font("Tahoma", 8F);
            this._rbCasGeneral.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._rbCasGeneral.Location = new System.Drawing.Point(30, 6);
            this._rbCasGeneral.Name = "_rbCasGeneral";
            this._rbCasGeneral.Size = new System.Drawing.Size(82, 17);
            this._rbCasGeneral.TabIndex = 0;
            this._rbCasGeneral.TabStop = true;
            this._rbCasGeneral.Text = "Cas général";
            this._rbCasGeneral.UseVisualStyleBackColor = true;
            // 
            // _panelSalaires
            // 
            this._panelSalaires.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelSalaires.Location = new System.Drawing.Point(0, 85);
            this._panelSalaires.Name = "_panelSalaires";
            this._panelSalaires.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._panelSalaires.PnContenu.Controls.Add(this._panelSaisiesSalaires);
            this._panelSalaires.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSalaires.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelSalaires.PnContenu.Name = "Contenu";
            this._panelSalaires.PnContenu.Size = new System.Drawing.Size(720, 287);
            this._panelSalaires.Size = new System.Drawing.Size(720, 320);
            this._panelSalaires.TabIndex = 2;
            this._panelSalaires.Titre = "Salaires de référence";
            // 
            // _panelSaisiesSalaires
            // 
            this._panelSaisiesSalaires.Controls.Add(this._lbSalairesTpsPartiel);
            this._panelSaisiesSalaires.Controls.Add(this._pnTableauSalaires);
            this._panelSaisiesSalaires.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSaisiesSalaires.Location = new System.Drawing.Point(0, 0);
            this._panelSaisiesSalaires.Name = "_panelSaisiesSalaires";
            this._panelSaisiesSalaires.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._panelSaisiesSalaires.Size = new System.Drawing.Size(720, 287);
            this._panelSaisiesSalaires.TabIndex = 3;
            // 
            // _lbSalairesTpsPartiel
            // 
            this._lbSalairesTpsPartiel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._lbSalairesTpsPartiel.AutoSize = true;
            this._lbSalairesTpsPartiel.CustomStyle = PaieLabelNew.PaieStyle.Custom;
            this._lbSalairesTpsPartiel.Font = new System.Drawing.Font("Tahoma", 8F);
            this._lbSalairesTpsPartiel.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbSalairesTpsPartiel.Location = new System.Drawing.Point(425, 272);
            this._lbSalairesTpsPartiel.Name = "_lbSalairesTpsPartiel";
            this._lbSalairesTpsPartiel.Size = new System.Drawing.Size(293, 13);
            this._lbSalairesTpsPartiel.TabIndex = 2;
            this._lbSalairesTpsPartiel.Text = "(*) Salaires concernant la période de reprise à temps partiel";
            // 
            // _pnTableauSalaires
            // 
            this._pnTableauSalaires.AutoSize = true;
            this._pnTableauSalaires.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnTableauSalaires.Controls.Add(this._tableSalaires);
            this._pnTableauSalaires.Location = new System.Drawing.Point(5, 3);
            this._pnTableauSalaires.Name = "_pnTableauSalaires";
            this._pnTableauSalaires.Size = new System.Drawing.Size(686, 96);
            this._pnTableauSalaires.TabIndex = 1;
            // 
            // _tableSalaires
            // 
            this._tableSalaires.AutoSize = true;
            this._tableSalaires.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tableSalaires.BackColor = System.Drawing.Color.SteelBlue;
            this._tableSalaires.ColumnCount = 6;
            this._tableSalaires.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this._tableSalaires.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._tableSalaires.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this._tableSalaires.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this._tableSalaires.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this._tableSalaires.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._tableSalaires.Controls.Add(this._pnEnteteSalairesPeriodes, 0, 1);
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesBase, 0, 0);
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesInterruptions, 2, 0);
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesMontant, 1, 1);
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesMotif, 2, 1);
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesNbHeuresEffectuees, 3, 1);
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesNbHeuresComplet, 4, 1);
            this._tableSalaires.Controls.Add(this._lbEnteteSalairesRetabli, 5, 1);
            this._tableSalaires.DataRowCount = 0;
            this._tableSalaires.DataRowStyle = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F);
            this._tableSalaires.HeaderRowCount = 0;
            this._tableSalaires.Location = new System.Drawing.Point(0, 0);
            this._tableSalaires.Name = "_tableSalaires";
            this._tableSalaires.RowActions = false;
            this._tableSalaires.RowCount = 3;
            this._tableSalaires.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableSalaires.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this._tableSalaires.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._tableSalaires.Size = new System.Drawing.Size(683, 93);
            this._tableSalaires.TabIndex = 2;
            this._tableSalaires.VisibleRowCount = -1;
            // 
            // _pnEnteteSalairesPeriodes
            // 
            this._pnEnteteSalairesPeriodes.Controls.Add(this._btSalairesPeriodes);
            this._pnEnteteSalairesPeriodes.Controls.Add(this._lbEnteteSalairesPeriode);
            this._pnEnteteSalairesPeriodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnEnteteSalairesPeriodes.Location = new System.Drawing.Point(2, 22);
            this._pnEnteteSalairesPeriodes.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._pnEnteteSalairesPeriodes.Name = "_pnEnteteSalairesPeriodes";
            this._pnEnteteSalairesPeriodes.Size = new System.Drawing.Size(149, 49);
            this._pnEnteteSalairesPeriodes.TabIndex = 14;
            // 
            // _btSalairesPeriodes
            // 
            this._btSalairesPeriodes.CustomStyle = PaieButton.PaieStyle.CellLink;
            this._btSalairesPeriodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._btSalairesPeriodes.Location = new System.Drawing.Point(0, 19);
            this._btSalairesPeriodes.Name = "_btSalairesPeriodes";
            this._btSalairesPeriodes.Size = new System.Drawing.Size(149, 30);
            this._btSalairesPeriodes.TabIndex = 6;
            this._btSalairesPeriodes.Text = "Modifier les périodes";
            this._btSalairesPeriodes.Click += new System.EventHandler(this._btSalairesPeriodes_Click);
            // 
            // _lbEnteteSalairesPeriode
            // 
            this._lbEnteteSalairesPeriode.CustomStyle = PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesPeriode.Dock = System.Windows.Forms.DockStyle.Top;
            this._lbEnteteSalairesPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesPeriode.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbEnteteSalairesPeriode.Location = new System.Drawing.Point(0, 0);
            this._lbEnteteSalairesPeriode.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesPeriode.Name = "_lbEnteteSalairesPeriode";
            this._lbEnteteSalairesPeriode.Size = new System.Drawing.Size(149, 19);
            this._lbEnteteSalairesPeriode.TabIndex = 5;
            this._lbEnteteSalairesPeriode.Text = "Période";
            this._lbEnteteSalairesPeriode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteSalairesBase
            // 
            this._tableSalaires.SetColumnSpan(this._lbEnteteSalairesBase, 2);
            this._lbEnteteSalairesBase.CustomStyle = PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesBase.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesBase.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbEnteteSalairesBase.Location = new System.Drawing.Point(2, 2);
            this._lbEnteteSalairesBase.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesBase.Name = "_lbEnteteSalairesBase";
            this._lbEnteteSalairesBase.Size = new System.Drawing.Size(229, 19);
            this._lbEnteteSalairesBase.TabIndex = 2;
            this._lbEnteteSalairesBase.Text = "Salaire de base";
            this._lbEnteteSalairesBase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteSalairesInterruptions
            // 
            this._tableSalaires.SetColumnSpan(this._lbEnteteSalairesInterruptions, 4);
            this._lbEnteteSalairesInterruptions.CustomStyle = PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesInterruptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesInterruptions.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesInterruptions.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbEnteteSalairesInterruptions.Location = new System.Drawing.Point(232, 2);
            this._lbEnteteSalairesInterruptions.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesInterruptions.Name = "_lbEnteteSalairesInterruptions";
            this._lbEnteteSalairesInterruptions.Size = new System.Drawing.Size(449, 19);
            this._lbEnteteSalairesInterruptions.TabIndex = 3;
            this._lbEnteteSalairesInterruptions.Text = "L\'assuré n\'a pas travaillé à temps complet pendant la période de référence";
            this._lbEnteteSalairesInterruptions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteSalairesMontant
            // 
            this._lbEnteteSalairesMontant.CustomStyle = PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesMontant.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesMontant.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesMontant.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbEnteteSalairesMontant.Location = new System.Drawing.Point(152, 22);
            this._lbEnteteSalairesMontant.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesMontant.Name = "_lbEnteteSalairesMontant";
            this._lbEnteteSalairesMontant.Size = new System.Drawing.Size(79, 49);
            this._lbEnteteSalairesMontant.TabIndex = 7;
            this._lbEnteteSalairesMontant.Text = "Montant";
            this._lbEnteteSalairesMontant.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteSalairesMotif
            // 
            this._lbEnteteSalairesMotif.CustomStyle = PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesMotif.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesMotif.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesMotif.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbEnteteSalairesMotif.Location = new System.Drawing.Point(232, 22);
            this._lbEnteteSalairesMotif.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesMotif.Name = "_lbEnteteSalairesMotif";
            this._lbEnteteSalairesMotif.Size = new System.Drawing.Size(219, 49);
            this._lbEnteteSalairesMotif.TabIndex = 8;
            this._lbEnteteSalairesMotif.Text = "Motif de l\'absence";
            this._lbEnteteSalairesMotif.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteSalairesNbHeuresEffectuees
            // 
            this._lbEnteteSalairesNbHeuresEffectuees.CustomStyle = PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesNbHeuresEffectuees.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesNbHeuresEffectuees.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesNbHeuresEffectuees.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbEnteteSalairesNbHeuresEffectuees.Location = new System.Drawing.Point(452, 22);
            this._lbEnteteSalairesNbHeuresEffectuees.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesNbHeuresEffectuees.Name = "_lbEnteteSalairesNbHeuresEffectuees";
            this._lbEnteteSalairesNbHeuresEffectuees.Size = new System.Drawing.Size(74, 49);
            this._lbEnteteSalairesNbHeuresEffectuees.TabIndex = 9;
            this._lbEnteteSalairesNbHeuresEffectuees.Text = "Nombre d\'heures réellement  effectuées";
            this._lbEnteteSalairesNbHeuresEffectuees.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteSalairesNbHeuresComplet
            // 
            this._lbEnteteSalairesNbHeuresComplet.CustomStyle = PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesNbHeuresComplet.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesNbHeuresComplet.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesNbHeuresComplet.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbEnteteSalairesNbHeuresComplet.Location = new System.Drawing.Point(527, 22);
            this._lbEnteteSalairesNbHeuresComplet.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesNbHeuresComplet.Name = "_lbEnteteSalairesNbHeuresComplet";
            this._lbEnteteSalairesNbHeuresComplet.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbEnteteSalairesNbHeuresComplet.Size = new System.Drawing.Size(74, 49);
            this._lbEnteteSalairesNbHeuresComplet.TabIndex = 10;
            this._lbEnteteSalairesNbHeuresComplet.Text = "Nb d\'heures correspondant à un travail à temps complet";
            this._lbEnteteSalairesNbHeuresComplet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lbEnteteSalairesRetabli
            // 
            this._lbEnteteSalairesRetabli.CustomStyle = PaieLabelNew.PaieStyle.CellEntete;
            this._lbEnteteSalairesRetabli.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbEnteteSalairesRetabli.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnteteSalairesRetabli.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbEnteteSalairesRetabli.Location = new System.Drawing.Point(602, 22);
            this._lbEnteteSalairesRetabli.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this._lbEnteteSalairesRetabli.Name = "_lbEnteteSalairesRetabli";
            this._lbEnteteSalairesRetabli.Size = new System.Drawing.Size(79, 49);
            this._lbEnteteSalairesRetabli.TabIndex = 11;
            this._lbEnteteSalairesRetabli.Text = "Salaire rétabli";
            this._lbEnteteSalairesRetabli.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _linkRappel2
            // 
            this._linkRappel2.AllowNew = true;
            this._linkRappel2.DataSource = typeof(Class_RappelDeSalaire);
            this._linkRappel2.DataSourceType = typeof(Class_RappelDeSalaire);
            this._linkRappel2.ParentContainer = this;
            // 
            // _linkRappel1
            // 
            this._linkRappel1.AllowNew = true;
            this._linkRappel1.DataSource = typeof(Class_RappelDeSalaire);
            this._linkRappel1.DataSourceType = typeof(Class_RappelDeSalaire);
            this._linkRappel1.ParentContainer = this;
            // 
            // _linkRevenu
            // 
            this._linkRevenu.AllowNew = true;
            this._linkRevenu.DataSource = typeof(Package_Revenu);
            this._linkRevenu.DataSourceType = typeof(Package_Revenu);
            this._linkRevenu.ParentContainer = this;
            // 
            // _panelRegularisations
            // 
            this._panelRegularisations.BackColor = System.Drawing.Color.Transparent;
            this._panelRegularisations.BorderColor = System.Drawing.Color.Transparent;
            this._panelRegularisations.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelRegularisations.Location = new System.Drawing.Point(0, 405);
            this._panelRegularisations.Name = "_panelRegularisations";
            this._panelRegularisations.PnContenu.Controls.Add(this._panelSaisiesRegularisations);
            this._panelRegularisations.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelRegularisations.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelRegularisations.PnContenu.Name = "Contenu";
            this._panelRegularisations.PnContenu.Size = new System.Drawing.Size(720, 7);
            this._panelRegularisations.Size = new System.Drawing.Size(720, 37);
            this._panelRegularisations.TabIndex = 4;
            this._panelRegularisations.Titre = "Sommes ayant donné lieu à régularisation de cotisations";
            // 
            // _panelSaisiesRegularisations
            // 
            this._panelSaisiesRegularisations.Controls.Add(this._pnRegularisationLigne2);
            this._panelSaisiesRegularisations.Controls.Add(this._pnRegularisationLigne1);
            this._panelSaisiesRegularisations.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSaisiesRegularisations.Location = new System.Drawing.Point(0, 0);
            this._panelSaisiesRegularisations.Name = "_panelSaisiesRegularisations";
            this._panelSaisiesRegularisations.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this._panelSaisiesRegularisations.Size = new System.Drawing.Size(720, 7);
            this._panelSaisiesRegularisations.TabIndex = 5;
            // 
            // _pnRegularisationLigne2
            // 
            this._pnRegularisationLigne2.BackColor = System.Drawing.Color.Transparent;
            this._pnRegularisationLigne2.BorderColor = System.Drawing.Color.Transparent;
            this._pnRegularisationLigne2.Controls.Add(this._tbSommeRegularisation2);
            this._pnRegularisationLigne2.Controls.Add(this._lbMontantRegularisation2);
            this._pnRegularisationLigne2.Controls.Add(this._lbFinRegularisation2);
            this._pnRegularisationLigne2.Controls.Add(this._lbDebutRegularisation2);
            this._pnRegularisationLigne2.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnRegularisationLigne2.Edge = 0;
            this._pnRegularisationLigne2.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnRegularisationLigne2.Image = null;
            this._pnRegularisationLigne2.Location = new System.Drawing.Point(0, 32);
            this._pnRegularisationLigne2.Name = "_pnRegularisationLigne2";
            this._pnRegularisationLigne2.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this._pnRegularisationLigne2.PanelAOuvrirFermer = null;
            this._pnRegularisationLigne2.Selected = false;
            this._pnRegularisationLigne2.Size = new System.Drawing.Size(720, 22);
            this._pnRegularisationLigne2.TabIndex = 5;
            this._pnRegularisationLigne2.Titre = null;
            // 
            // _tbSommeRegularisation2
            // 
            this._tbSommeRegularisation2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkRappel2, "Montant", true));
            this._tbSommeRegularisation2.Dock = System.Windows.Forms.DockStyle.Left;
            this._tbSommeRegularisation2.Font = new System.Drawing.Font("Tahoma", 8F);
            this._tbSommeRegularisation2.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
            this._tbSommeRegularisation2.Location = new System.Drawing.Point(196, 0);
            this._tbSommeRegularisation2.Name = "_tbSommeRegularisation2";
            this._tbSommeRegularisation2.Size = new System.Drawing.Size(100, 20);
            this._tbSommeRegularisation2.TabIndex = 3;
            this._tbSommeRegularisation2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbMontantRegularisation2
            // 
            this._lbMontantRegularisation2.AutoSize = true;
            this._lbMontantRegularisation2.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbMontantRegularisation2.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbMontantRegularisation2.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbMontantRegularisation2.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbMontantRegularisation2.Location = new System.Drawing.Point(134, 0);
            this._lbMontantRegularisation2.Name = "_lbMontantRegularisation2";
            this._lbMontantRegularisation2.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this._lbMontantRegularisation2.Size = new System.Drawing.Size(62, 18);
            this._lbMontantRegularisation2.TabIndex = 2;
            this._lbMontantRegularisation2.Text = "montant :";
            // 
            // _lbFinRegularisation2
            // 
            this._lbFinRegularisation2.AutoSize = true;
            this._lbFinRegularisation2.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbFinRegularisation2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkRappel2, "Fin", true));
            this._lbFinRegularisation2.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbFinRegularisation2.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFinRegularisation2.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbFinRegularisation2.Location = new System.Drawing.Point(114, 0);
            this._lbFinRegularisation2.Name = "_lbFinRegularisation2";
            this._lbFinRegularisation2.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this._lbFinRegularisation2.Size = new System.Drawing.Size(20, 18);
            this._lbFinRegularisation2.TabIndex = 1;
            this._lbFinRegularisation2.Text = "au";
            // 
            // _lbDebutRegularisation2
            // 
            this._lbDebutRegularisation2.AutoSize = true;
            this._lbDebutRegularisation2.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbDebutRegularisation2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkRappel2, "Debut", true));
            this._lbDebutRegularisation2.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbDebutRegularisation2.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDebutRegularisation2.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbDebutRegularisation2.Location = new System.Drawing.Point(40, 0);
            this._lbDebutRegularisation2.Name = "_lbDebutRegularisation2";
            this._lbDebutRegularisation2.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this._lbDebutRegularisation2.Size = new System.Drawing.Size(74, 18);
            this._lbDebutRegularisation2.TabIndex = 0;
            this._lbDebutRegularisation2.Text = "Période, du ";
            // 
            // _pnRegularisationLigne1
            // 
            this._pnRegularisationLigne1.BackColor = System.Drawing.Color.Transparent;
            this._pnRegularisationLigne1.BorderColor = System.Drawing.Color.Transparent;
            this._pnRegularisationLigne1.Controls.Add(this._btDetailSalaires);
            this._pnRegularisationLigne1.Controls.Add(this._tbSommeRegularisation1);
            this._pnRegularisationLigne1.Controls.Add(this._lbMontantRegularisation1);
            this._pnRegularisationLigne1.Controls.Add(this._lbFinRegularisation1);
            this._pnRegularisationLigne1.Controls.Add(this._lbDebutRegularisation1);
            this._pnRegularisationLigne1.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnRegularisationLigne1.Edge = 0;
            this._pnRegularisationLigne1.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._pnRegularisationLigne1.Image = null;
            this._pnRegularisationLigne1.Location = new System.Drawing.Point(0, 10);
            this._pnRegularisationLigne1.Name = "_pnRegularisationLigne1";
            this._pnRegularisationLigne1.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this._pnRegularisationLigne1.PanelAOuvrirFermer = null;
            this._pnRegularisationLigne1.Selected = false;
            this._pnRegularisationLigne1.Size = new System.Drawing.Size(720, 22);
            this._pnRegularisationLigne1.TabIndex = 4;
            this._pnRegularisationLigne1.Titre = null;
            // 
            // _btDetailSalaires
            // 
            this._btDetailSalaires.EnabledByBindingSource = false;
            this._btDetailSalaires.Location = new System.Drawing.Point(600, 0);
            this._btDetailSalaires.Name = "_btDetailSalaires";
            this._btDetailSalaires.Size = new System.Drawing.Size(97, 23);
            this._btDetailSalaires.TabIndex = 5;
            this._btDetailSalaires.Text = "Détail des salaires";
            this._btDetailSalaires.Click += new System.EventHandler(this._btDetailSalaires_Click);
            // 
            // _tbSommeRegularisation1
            // 
            this._tbSommeRegularisation1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkRappel1, "Montant", true));
            this._tbSommeRegularisation1.Dock = System.Windows.Forms.DockStyle.Left;
            this._tbSommeRegularisation1.Font = new System.Drawing.Font("Tahoma", 8F);
            this._tbSommeRegularisation1.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
            this._tbSommeRegularisation1.Location = new System.Drawing.Point(196, 0);
            this._tbSommeRegularisation1.Name = "_tbSommeRegularisation1";
            this._tbSommeRegularisation1.Size = new System.Drawing.Size(100, 20);
            this._tbSommeRegularisation1.TabIndex = 3;
            this._tbSommeRegularisation1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbMontantRegularisation1
            // 
            this._lbMontantRegularisation1.AutoSize = true;
            this._lbMontantRegularisation1.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbMontantRegularisation1.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbMontantRegularisation1.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbMontantRegularisation1.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbMontantRegularisation1.Location = new System.Drawing.Point(134, 0);
            this._lbMontantRegularisation1.Name = "_lbMontantRegularisation1";
            this._lbMontantRegularisation1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this._lbMontantRegularisation1.Size = new System.Drawing.Size(62, 18);
            this._lbMontantRegularisation1.TabIndex = 2;
            this._lbMontantRegularisation1.Text = "montant :";
            // 
            // _lbFinRegularisation1
            // 
            this._lbFinRegularisation1.AutoSize = true;
            this._lbFinRegularisation1.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbFinRegularisation1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkRappel1, "Fin", true));
            this._lbFinRegularisation1.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbFinRegularisation1.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFinRegularisation1.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbFinRegularisation1.Location = new System.Drawing.Point(114, 0);
            this._lbFinRegularisation1.Name = "_lbFinRegularisation1";
            this._lbFinRegularisation1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this._lbFinRegularisation1.Size = new System.Drawing.Size(20, 18);
            this._lbFinRegularisation1.TabIndex = 1;
            this._lbFinRegularisation1.Text = "au";
            // 
            // _lbDebutRegularisation1
            // 
            this._lbDebutRegularisation1.AutoSize = true;
            this._lbDebutRegularisation1.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbDebutRegularisation1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkRappel1, "Debut", true));
            this._lbDebutRegularisation1.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbDebutRegularisation1.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDebutRegularisation1.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbDebutRegularisation1.Location = new System.Drawing.Point(40, 0);
            this._lbDebutRegularisation1.Name = "_lbDebutRegularisation1";
            this._lbDebutRegularisation1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this._lbDebutRegularisation1.Size = new System.Drawing.Size(74, 18);
            this._lbDebutRegularisation1.TabIndex = 0;
            this._lbDebutRegularisation1.Text = "Période, du ";
            // 
            // FicheDSIJ_Salaires_Maladie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheDSIJ_Salaires_Maladie";
            this.Size = new System.Drawing.Size(720, 500);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._panelJustificatifDroits.PnContenu.ResumeLayout(false);
            this._panelJustificatifDroits.ResumeLayout(false);
            this._panelSaisiesJustificatifDroits.ResumeLayout(false);
            this._pnRightJustificatifDroits.ResumeLayout(false);
            this._pnRightJustificatifDroits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkJustificatifDroits)).EndInit();
            this._pnMiddleJustificatifDroits.ResumeLayout(false);
            this._pnMiddleJustificatifDroits.PerformLayout();
            this._pnLeftJustificatifDroits.ResumeLayout(false);
            this._pnLeftJustificatifDroits.PerformLayout();
            this._panelSalaires.PnContenu.ResumeLayout(false);
            this._panelSalaires.ResumeLayout(false);
            this._panelSaisiesSalaires.ResumeLayout(false);
            this._panelSaisiesSalaires.PerformLayout();
            this._pnTableauSalaires.ResumeLayout(false);
            this._pnTableauSalaires.PerformLayout();
            this._tableSalaires.ResumeLayout(false);
            this._pnEnteteSalairesPeriodes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._linkRappel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkRappel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkRevenu)).EndInit();
            this._panelRegularisations.PnContenu.ResumeLayout(false);
            this._panelRegularisations.ResumeLayout(false);
            this._panelSaisiesRegularisations.ResumeLayout(false);
            this._pnRegularisationLigne2.ResumeLayout(false);
            this._pnRegularisationLigne2.PerformLayout();
            this._pnRegularisationLigne1.ResumeLayout(false);
            this._pnRegularisationLigne1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public override string Titre
        {
            get
            {
                return "Salaires";
            }
        }

        public FicheDSIJ_Salaires_Maladie()
        {
            InitializeComponent();
            
            this._tableSalaires.HeaderRowCount = 2;
            this._tableSalaires.VisibleRowCount = 12;

            this._tableSalaires.ColumnsDesc.Add(new ColumnDescriptor("UI_LabelPeriode", this._linkRevenu, "Salaires", typeof(Package_Salaire), ColumnDescriptor.ControlTypeEnum.ReadOnlyTextBox));
            this._tableSalaires.ColumnsDesc.Add(new ColumnDescriptor("Montant", this._linkRevenu, "Salaires", typeof(Package_Salaire), ColumnDescriptor.ControlTypeEnum.TextBox));
            this._tableSalaires.ColumnsDesc.Add(new ColumnDescriptor("UI_Interruption_Motifs", this._linkRevenu, "Salaires", typeof(Package_Salaire), ColumnDescriptor.ControlTypeEnum.CkListe, new ColumnDescriptor.LoadDataSourceDelegate(_loadCkbMotif)));
            this._tableSalaires.ColumnsDesc.Add(new ColumnDescriptor("UI_Interruption_TravailleReel", this._linkRevenu, "Salaires", typeof(Package_Salaire), ColumnDescriptor.ControlTypeEnum.TextBox));
            this._tableSalaires.ColumnsDesc.Add(new ColumnDescriptor("UI_Interruption_TravailleTheorique", this._linkRevenu, "Salaires", typeof(Package_Salaire), ColumnDescriptor.ControlTypeEnum.TextBox));
            this._tableSalaires.ColumnsDesc.Add(new ColumnDescriptor("UI_Interruption_SalaireRetabli", this._linkRevenu, "Salaires", typeof(Package_Salaire), ColumnDescriptor.ControlTypeEnum.TextBox));

            this._rbCasGeneral.BindingComplete               += this._rbCasGeneral_BindingComplete;
            this._ckHeuresTravaillees.BindingComplete        += this._ckHeuresTravaillees_BindingComplete;

            this._lbDebutDroits.                DataBindings["Text"].Format  += this._debutPeriodeDroitsConverter;
            this._lbFinDroits.                    DataBindings["Text"].Format  += this._finPeriodeDroitsConverter;
            this._lbDebutRegularisation1.       DataBindings["Text"].Format  += this._debutPeriodeRegularisationConverter;
            this._lbFinRegularisation1.           DataBindings["Text"].Format  += this._finPeriodeRegularisationConverter;
            this._lbDebutRegularisation2.       DataBindings["Text"].Format  += this._debutPeriodeRegularisationConverter;
            this._lbFinRegularisation2.           DataBindings["Text"].Format  += this._finPeriodeRegularisationConverter;

            this._tbMontantCotisation.AfterLoad                                += this._tbMontantCotisation_AfterLoad;
            this._tbMontantCotisation.DataBindings.Add("Enabled", this._linkJustificatifDroits, "UI_CotisationEnabled", true);


            // style + cachette
            this._lbNotifyReload.CustomStyle    = PaieLabelNew.PaieStyle.Custom;
            this._lbNotifyReload.ForeColor        = this._lbNotifyReload.Parent.BackColor;
            this._lbNotifyReload.AutoSize       = false; this._lbNotifyReload.Width = 1; this._lbNotifyReload.Height = 1;
        }
        public override void Init()
        {
            base.Init();
            this._tableSalaires.CellsGeneration_Panel(false);
        }

        #region Divers comportements
        private void _loadCkbMotif(Control cb)
        {
            DSIJCheckedComboBox.LoadDataSource((PaieCheckedComboBox)cb, DSIJPaieManager, Table.MotifArret);
        }

        
        public override void LoadDataSources()
        {
            BindingSource.DataSource                     = this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie;
            this._linkJustificatifDroits.SetDataMember   (BindingSource, "JustificatifsDeDroits", 0);
            this._linkRevenu.SetDataMember               (BindingSource, "Revenu", 0);
            this._linkRappel1.SetDataMember              (this._linkRevenu, "RappelDeSalaires", 0);
            this._linkRappel2.SetDataMember              (this._linkRevenu, "RappelDeSalaires", 1);

            // __________________________________________________
            // nombres de salaires  
            this._synchroniseNombreLignesSalaire(((Package_ContexteSalarie_Plus)BindingSource.DataSource).Revenu.PeriodesReelles_Maladie);
        }
        private void _debutPeriodeRegularisationConverter(object sender, ConvertEventArgs e)
        {
            e.Value = String.Format("Période, du {0:d}", e.Value);
        }
        private void _finPeriodeRegularisationConverter(object sender, ConvertEventArgs e)
        {
            e.Value = String.Format("au {0:d},", e.Value);
        }
        private void _debutPeriodeDroitsConverter(object sender, ConvertEventArgs e)
        {
            e.Value = String.Format("Pour la période du {0:d}", e.Value);
        }
        private void _finPeriodeDroitsConverter(object sender, ConvertEventArgs e)
        {
            e.Value = String.Format("au {0:d}", e.Value);
        }
        private void _synchroniseNombreLignesSalaire(System.Collections.Generic.List<Package_Revenu.Periode> periodes)
        {
            Package_JustificatifDeDroits JD = (Package_JustificatifDeDroits)_linkJustificatifDroits.Current;
            if (JD != null)
            {
                int recul = JD.CalculNombrePeriodesRegularisation();
                
                this._pnRegularisationLigne1.Visible = recul >= 1;
                this._pnRegularisationLigne2.Visible = recul >= 2;
            
                this.SuspendLayout();
                this._pnTableauSalaires.SuspendLayout();

                if ((this._tableSalaires.DataLoaded == true) && (periodes == null))
                {
                    this._pnTableauSalaires.ResumeLayout();
                    this.ResumeLayout();
                    return; //__________________________________________
                }
                if (periodes != null)
                {
                    this.DSIJPaieManager.Remplit_Salaires_Maladie(periodes);
                }
                int nbLignes = this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Revenu.Salaires.Count;
                this._tableSalaires.DataRowCount = nbLignes;
                this._tableSalaires.RowsDataBind(true);

                this._pnTableauSalaires.ResumeLayout();
                this.ResumeLayout();
            }
        }
        #endregion

        #region Les handlers

        private void _btSalairesPeriodes_Click(object sender, EventArgs e)
        {
            DSIJSaisiePeriodes saisiePeriodes = new DSIJSaisiePeriodes(this.PaieParentForm);
            foreach (Package_Salaire salaire in this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Revenu.Salaires)
            {
                saisiePeriodes.Periodes.Add(new Package_Revenu.Periode(salaire.Debut, salaire.Fin));
            }
            if (saisiePeriodes.ShowDialog(this) == DialogResult.OK)
            {
                _synchroniseNombreLignesSalaire(saisiePeriodes.Periodes);
                if (_tableSalaires.DataRowCount == 0)
                {
                    _btSalairesPeriodes.Text = "Ajouter des périodes";
                }
                else
                {
                    _btSalairesPeriodes.Text = "Modifier les périodes";
                }
            }
        }

        private void _rbCasGeneral_BindingComplete(object sender, EventArgs e)
        {
            if (this._rbCasGeneral.Checked == true)
            {
                this._ckHeuresTravaillees.Text = "Plus de 200 heures de travail";
            }
            else
            {
                this._ckHeuresTravaillees.Text = "Plus de 800 heures de travail";
            }
        }

        private void _ckHeuresTravaillees_BindingComplete(object sender, EventArgs e)
        {
        }

        private void _tbMontantCotisation_AfterLoad(object sender, EventArgs e)
        {
            this._tbMontantCotisation.Enabled = (this.BindingSource.IsReadOnlyMode == false) && (((Package_JustificatifDeDroits)this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.JustificatifsDeDroits[0]).UI_CotisationEnabled);
        }

        private void _btDetailSalaires_Click(object sender, EventArgs e)
        {
            AlteTra.Desktop.Forms.DSIJ.Tools.DSIJDetailSalaires detailSalaires = new Tools.DSIJDetailSalaires(this.DSIJPaieManager.AttestationDeSalaireManager.Salarie, new Valdera.Kernel.DateTime.UbiDate(1900,1,1), new Valdera.Kernel.DateTime.UbiDate(2100,1,1), this.PaieParentForm);
            detailSalaires.ShowDialog();
        }

        /// <summary>
        /// Notification de celui qui change :
        /// - les nombres de lignes utiles
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _lbNotifyReload_TextChanged(object sender, EventArgs e)
        {
            this._synchroniseNombreLignesSalaire(this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Revenu.PeriodesReelles_Maladie);
        }
        private void _tbMontantCotisation_EnabledChanged(object sender, EventArgs e)
        {
            Package_JustificatifDeDroits JD = (Package_JustificatifDeDroits)this._linkJustificatifDroits.Current;
            if (JD.UI_CotisationEnabled == true)
            {
                // necessaire pour la raz...
                if (JD.Cotisations.HasValue == false)
                {
                    this.DSIJPaieManager.Remplit_JustificatifDroits_Maladie();
                }
            }
        }
        #endregion

        #region Les variables privées

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelJustificatifDroits;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelSaisiesSalaires;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelSalaires;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelSaisiesJustificatifDroits;
        private Valdera.Winforms.Binding.UbiBindingSource _linkJustificatifDroits;
        private PaieRadioButton _rbCasParticulier;
        private PaieRadioButton _rbCasGeneral;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbMontantCotisation;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckHeuresTravaillees;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbMontantCotisation;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDebutDroits;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbFinDroits;
        private Valdera.Winforms.Binding.UbiBindingSource _linkRevenu;
        private Valdera.Winforms.Binding.UbiBindingSource _linkRappel2;
        private Valdera.Winforms.Binding.UbiBindingSource _linkRappel1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbAccolade;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelRegularisations;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelSaisiesRegularisations;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnRegularisationLigne2;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbSommeRegularisation2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbMontantRegularisation2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbFinRegularisation2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDebutRegularisation2;
        private AlteTra.Desktop.Forms.Tools.PaiePanel _pnRegularisationLigne1;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbSommeRegularisation1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbMontantRegularisation1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbFinRegularisation1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDebutRegularisation1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLeftJustificatifDroits;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnMiddleJustificatifDroits;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnRightJustificatifDroits;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnTableauSalaires;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieTableau _tableSalaires;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEnteteSalairesBase;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEnteteSalairesInterruptions;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEnteteSalairesMontant;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEnteteSalairesMotif;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEnteteSalairesNbHeuresEffectuees;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEnteteSalairesNbHeuresComplet;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEnteteSalairesRetabli;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnEnteteSalairesPeriodes;
        private PaieButton _btSalairesPeriodes;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEnteteSalairesPeriode;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btDetailSalaires;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalairesTpsPartiel;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbNotifyReload;

        #endregion
    }
}
