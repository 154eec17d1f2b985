namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    partial class FicheDSIJ_Arret_Maladie
    {
        private System.ComponentModel.IContainer components = null;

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
            Janus.Windows.GridEX.GridEXLayout _cbSituationArret_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheDSIJ_Arret_Maladie));
            this._panelArret = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._panelSaisiesArret = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tbLibelleSituationArret = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbSituationArret = new AlteTra.Desktop.Forms.DSIJ.Tools.DSIJCBListe();
            this._linkActivite = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._dtDernierJourTravaille = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._linkArret = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._panelLabelsArret = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbSituationArret = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDernierJourTravaille = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._linkReprise = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._panelReprise = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._panelSaisiesReprise = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._ckRaisonPersonnelle = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckMotifMedical = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.paieLabelNew1 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._ckNonRepris = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._dtDateReprise = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._panelLabelsReprise = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbRepriseTempsPartiel = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbNonRepris = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDateReprise = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._panelSubrogation = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._panelSaisiesSubrogation = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnLigneSubrogation = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._btIBAN = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._dtFinSubrogation = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._linkSubrogation = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._lbFinSubrogation = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._dtDebutSubrogation = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._ckDemandeSubrogation = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._pnLigneFormulairePaternite = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnSaisiesPaternite = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._dtDateNaissance = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._linkEnfant = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._pnLabelsPaternite = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbDateNaissance = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._panelDeclaration = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnLigneTypeArret = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnSaisiesTypeArret = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._cbTypeArret = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._pnLabelsTypeArret = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbTypeArret = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnLigneFormulaireMaternite = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._panelSaisiesMaternite = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._ckRisquesParticuliers = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckTravailNuit = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._panelLabelsMaternite = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._panelArret.PnContenu.SuspendLayout();
            this._panelArret.SuspendLayout();
            this._panelSaisiesArret.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSituationArret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkActivite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkArret)).BeginInit();
            this._panelLabelsArret.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkReprise)).BeginInit();
            this._panelReprise.PnContenu.SuspendLayout();
            this._panelReprise.SuspendLayout();
            this._panelSaisiesReprise.SuspendLayout();
            this._panelLabelsReprise.SuspendLayout();
            this._panelSubrogation.PnContenu.SuspendLayout();
            this._panelSubrogation.SuspendLayout();
            this._panelSaisiesSubrogation.SuspendLayout();
            this._pnLigneSubrogation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkSubrogation)).BeginInit();
            this._pnLigneFormulairePaternite.SuspendLayout();
            this._pnSaisiesPaternite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkEnfant)).BeginInit();
            this._pnLabelsPaternite.SuspendLayout();
            this._panelDeclaration.PnContenu.SuspendLayout();
            this._panelDeclaration.SuspendLayout();
            this._pnLigneTypeArret.SuspendLayout();
            this._pnSaisiesTypeArret.SuspendLayout();
            this._pnLabelsTypeArret.SuspendLayout();
            this._pnLigneFormulaireMaternite.SuspendLayout();
            this._panelSaisiesMaternite.SuspendLayout();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_ContexteSalarie_Plus);
            this.BindingSource.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_ContexteSalarie_Plus);
            // 
            // PnTools
            // 
            this.PnTools.Size = new System.Drawing.Size(800, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._panelSubrogation);
            this.PanelContenuFiche.Controls.Add(this._panelReprise);
            this.PanelContenuFiche.Controls.Add(this._panelArret);
            this.PanelContenuFiche.Controls.Add(this._pnLigneFormulairePaternite);
            this.PanelContenuFiche.Controls.Add(this._pnLigneFormulaireMaternite);
            this.PanelContenuFiche.Controls.Add(this._panelDeclaration);
            this.PanelContenuFiche.Size = new System.Drawing.Size(800, 542);
            // 
            // _panelArret
            // 
            this._panelArret.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelArret.Location = new System.Drawing.Point(0, 123);
            this._panelArret.Name = "_panelArret";
            // 
            // _panelArret.Contenu
            // 
            this._panelArret.PnContenu.Controls.Add(this._panelSaisiesArret);
            this._panelArret.PnContenu.Controls.Add(this._panelLabelsArret);
            this._panelArret.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelArret.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelArret.PnContenu.Name = "Contenu";
            this._panelArret.PnContenu.Size = new System.Drawing.Size(800, 69);
            this._panelArret.Size = new System.Drawing.Size(800, 99);
            this._panelArret.TabIndex = 3;
            this._panelArret.Titre = "Arrêt de travail";
            // 
            // _panelSaisiesArret
            // 
            this._panelSaisiesArret.Controls.Add(this._tbLibelleSituationArret);
            this._panelSaisiesArret.Controls.Add(this._cbSituationArret);
            this._panelSaisiesArret.Controls.Add(this._dtDernierJourTravaille);
            this._panelSaisiesArret.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSaisiesArret.Location = new System.Drawing.Point(250, 0);
            this._panelSaisiesArret.Name = "_panelSaisiesArret";
            this._panelSaisiesArret.Size = new System.Drawing.Size(550, 69);
            this._panelSaisiesArret.TabIndex = 0;
            // 
            // _tbLibelleSituationArret
            // 
            this._tbLibelleSituationArret.CbAssocie = this._cbSituationArret;
            this._tbLibelleSituationArret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLibelleSituationArret.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._tbLibelleSituationArret.Location = new System.Drawing.Point(95, 35);
            this._tbLibelleSituationArret.Name = "_tbLibelleSituationArret";
            this._tbLibelleSituationArret.ReadOnly = true;
            this._tbLibelleSituationArret.Size = new System.Drawing.Size(265, 22);
            this._tbLibelleSituationArret.TabIndex = 3;
            this._tbLibelleSituationArret.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbSituationArret
            // 
            this._cbSituationArret.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSituationArret.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._linkActivite, "Statut", true));
            this._cbSituationArret.DataSourceExterne = null;
            _cbSituationArret_DesignTimeLayout.LayoutString = resources.GetString("_cbSituationArret_DesignTimeLayout.LayoutString");
            this._cbSituationArret.DesignTimeLayout = _cbSituationArret_DesignTimeLayout;
            this._cbSituationArret.DisplayMember = "Code";
            this._cbSituationArret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSituationArret.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._cbSituationArret.Location = new System.Drawing.Point(10, 35);
            this._cbSituationArret.Name = "_cbSituationArret";
            this._cbSituationArret.SelectedIndex = -1;
            this._cbSituationArret.SelectedItem = null;
            this._cbSituationArret.Size = new System.Drawing.Size(84, 22);
            this._cbSituationArret.TabIndex = 2;
            this._cbSituationArret.ValueMember = "InstanceId";
            this._cbSituationArret.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _linkActivite
            // 
            this._linkActivite.AllowNew = true;
            this._linkActivite.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_Activite);
            this._linkActivite.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_Activite);
            this._linkActivite.ParentContainer = this;
            // 
            // _dtDernierJourTravaille
            // 
            this._dtDernierJourTravaille.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this._linkArret, "DJT", true));
            this._dtDernierJourTravaille.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dtDernierJourTravaille.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
            this._dtDernierJourTravaille.Location = new System.Drawing.Point(10, 10);
            this._dtDernierJourTravaille.Name = "_dtDernierJourTravaille";
            this._dtDernierJourTravaille.Nullable = true;
            this._dtDernierJourTravaille.NullButtonText = "Aucune";
            this._dtDernierJourTravaille.Size = new System.Drawing.Size(84, 20);
            this._dtDernierJourTravaille.TabIndex = 1;
            this._dtDernierJourTravaille.TodayButtonText = "Aujourd'hui";
            this._dtDernierJourTravaille.Value = new System.DateTime(2009, 3, 25, 0, 0, 0, 0);
            this._dtDernierJourTravaille.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _linkArret
            // 
            this._linkArret.AllowNew = true;
            this._linkArret.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_ArretDeTravail);
            this._linkArret.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_ArretDeTravail);
            this._linkArret.ParentContainer = this;
            // 
            // _panelLabelsArret
            // 
            this._panelLabelsArret.BorderColor = System.Drawing.Color.Transparent;
            this._panelLabelsArret.Controls.Add(this._lbSituationArret);
            this._panelLabelsArret.Controls.Add(this._lbDernierJourTravaille);
            this._panelLabelsArret.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLabelsArret.Location = new System.Drawing.Point(0, 0);
            this._panelLabelsArret.Name = "_panelLabelsArret";
            this._panelLabelsArret.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLabelsArret.Size = new System.Drawing.Size(250, 69);
            this._panelLabelsArret.TabIndex = 0;
            // 
            // _lbSituationArret
            // 
            this._lbSituationArret.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbSituationArret.AutoSize = true;
            this._lbSituationArret.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbSituationArret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSituationArret.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbSituationArret.Location = new System.Drawing.Point(81, 40);
            this._lbSituationArret.Name = "_lbSituationArret";
            this._lbSituationArret.Size = new System.Drawing.Size(159, 14);
            this._lbSituationArret.TabIndex = 1;
            this._lbSituationArret.Text = "Situation à la date de l'arrêt";
            // 
            // _lbDernierJourTravaille
            // 
            this._lbDernierJourTravaille.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbDernierJourTravaille.AutoSize = true;
            this._lbDernierJourTravaille.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDernierJourTravaille.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDernierJourTravaille.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbDernierJourTravaille.Location = new System.Drawing.Point(125, 13);
            this._lbDernierJourTravaille.Name = "_lbDernierJourTravaille";
            this._lbDernierJourTravaille.Size = new System.Drawing.Size(115, 14);
            this._lbDernierJourTravaille.TabIndex = 0;
            this._lbDernierJourTravaille.Text = "Dernier jour travaillé";
            // 
            // _linkReprise
            // 
            this._linkReprise.AllowNew = true;
            this._linkReprise.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Class_ReprisedActivite);
            this._linkReprise.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Class_ReprisedActivite);
            this._linkReprise.ParentContainer = this;
            // 
            // _panelReprise
            // 
            this._panelReprise.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelReprise.Location = new System.Drawing.Point(0, 222);
            this._panelReprise.Name = "_panelReprise";
            // 
            // _panelReprise.Contenu
            // 
            this._panelReprise.PnContenu.Controls.Add(this._panelSaisiesReprise);
            this._panelReprise.PnContenu.Controls.Add(this._panelLabelsReprise);
            this._panelReprise.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelReprise.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelReprise.PnContenu.Name = "Contenu";
            this._panelReprise.PnContenu.Size = new System.Drawing.Size(800, 88);
            this._panelReprise.Size = new System.Drawing.Size(800, 118);
            this._panelReprise.TabIndex = 5;
            this._panelReprise.Titre = "Reprise d'activité";
            // 
            // _panelSaisiesReprise
            // 
            this._panelSaisiesReprise.Controls.Add(this._ckRaisonPersonnelle);
            this._panelSaisiesReprise.Controls.Add(this._ckMotifMedical);
            this._panelSaisiesReprise.Controls.Add(this.paieLabelNew1);
            this._panelSaisiesReprise.Controls.Add(this._ckNonRepris);
            this._panelSaisiesReprise.Controls.Add(this._dtDateReprise);
            this._panelSaisiesReprise.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSaisiesReprise.Location = new System.Drawing.Point(250, 0);
            this._panelSaisiesReprise.Name = "_panelSaisiesReprise";
            this._panelSaisiesReprise.Size = new System.Drawing.Size(550, 88);
            this._panelSaisiesReprise.TabIndex = 1;
            // 
            // _ckRaisonPersonnelle
            // 
            this._ckRaisonPersonnelle.AutoSize = true;
            this._ckRaisonPersonnelle.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkReprise, "UI_TempsPartielPersonnel", true));
            this._ckRaisonPersonnelle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckRaisonPersonnelle.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckRaisonPersonnelle.Location = new System.Drawing.Point(268, 61);
            this._ckRaisonPersonnelle.Name = "_ckRaisonPersonnelle";
            this._ckRaisonPersonnelle.Size = new System.Drawing.Size(126, 18);
            this._ckRaisonPersonnelle.TabIndex = 7;
            this._ckRaisonPersonnelle.Text = "Raison personnelle";
            this._ckRaisonPersonnelle.UseVisualStyleBackColor = true;
            // 
            // _ckMotifMedical
            // 
            this._ckMotifMedical.AutoSize = true;
            this._ckMotifMedical.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkReprise, "UI_TempsPartielMedical", true));
            this._ckMotifMedical.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckMotifMedical.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckMotifMedical.Location = new System.Drawing.Point(10, 61);
            this._ckMotifMedical.Name = "_ckMotifMedical";
            this._ckMotifMedical.Size = new System.Drawing.Size(241, 18);
            this._ckMotifMedical.TabIndex = 6;
            this._ckMotifMedical.Text = "Motif médical (avec accord de la CPAM)";
            this._ckMotifMedical.UseVisualStyleBackColor = true;
            // 
            // paieLabelNew1
            // 
            this.paieLabelNew1.AutoSize = true;
            this.paieLabelNew1.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.paieLabelNew1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkReprise, "Type", true));
            this.paieLabelNew1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.paieLabelNew1.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.paieLabelNew1.Location = new System.Drawing.Point(246, 10);
            this.paieLabelNew1.Name = "paieLabelNew1";
            this.paieLabelNew1.Size = new System.Drawing.Size(89, 14);
            this.paieLabelNew1.TabIndex = 5;
            this.paieLabelNew1.Text = "paieLabelNew1";
            // 
            // _ckNonRepris
            // 
            this._ckNonRepris.AutoSize = true;
            this._ckNonRepris.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkReprise, "UI_NonRepris", true));
            this._ckNonRepris.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckNonRepris.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._ckNonRepris.Location = new System.Drawing.Point(10, 14);
            this._ckNonRepris.Name = "_ckNonRepris";
            this._ckNonRepris.Size = new System.Drawing.Size(15, 14);
            this._ckNonRepris.TabIndex = 4;
            this._ckNonRepris.UseVisualStyleBackColor = true;
            // 
            // _dtDateReprise
            // 
            this._dtDateReprise.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this._linkReprise, "Date", true));
            this._dtDateReprise.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dtDateReprise.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._dtDateReprise.Location = new System.Drawing.Point(10, 34);
            this._dtDateReprise.Name = "_dtDateReprise";
            this._dtDateReprise.Nullable = true;
            this._dtDateReprise.NullButtonText = "Aucune";
            this._dtDateReprise.Size = new System.Drawing.Size(84, 20);
            this._dtDateReprise.TabIndex = 3;
            this._dtDateReprise.TodayButtonText = "Aujourd'hui";
            this._dtDateReprise.Value = new System.DateTime(2009, 3, 25, 0, 0, 0, 0);
            this._dtDateReprise.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _panelLabelsReprise
            // 
            this._panelLabelsReprise.Controls.Add(this._lbRepriseTempsPartiel);
            this._panelLabelsReprise.Controls.Add(this._lbNonRepris);
            this._panelLabelsReprise.Controls.Add(this._lbDateReprise);
            this._panelLabelsReprise.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLabelsReprise.Location = new System.Drawing.Point(0, 0);
            this._panelLabelsReprise.Name = "_panelLabelsReprise";
            this._panelLabelsReprise.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLabelsReprise.Size = new System.Drawing.Size(250, 88);
            this._panelLabelsReprise.TabIndex = 0;
            // 
            // _lbRepriseTempsPartiel
            // 
            this._lbRepriseTempsPartiel.AutoSize = true;
            this._lbRepriseTempsPartiel.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbRepriseTempsPartiel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbRepriseTempsPartiel.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbRepriseTempsPartiel.Location = new System.Drawing.Point(113, 62);
            this._lbRepriseTempsPartiel.Name = "_lbRepriseTempsPartiel";
            this._lbRepriseTempsPartiel.Size = new System.Drawing.Size(131, 14);
            this._lbRepriseTempsPartiel.TabIndex = 3;
            this._lbRepriseTempsPartiel.Text = "Reprise à temps partiel";
            // 
            // _lbNonRepris
            // 
            this._lbNonRepris.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbNonRepris.AutoSize = true;
            this._lbNonRepris.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbNonRepris.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNonRepris.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbNonRepris.Location = new System.Drawing.Point(126, 13);
            this._lbNonRepris.Name = "_lbNonRepris";
            this._lbNonRepris.Size = new System.Drawing.Size(114, 14);
            this._lbNonRepris.TabIndex = 2;
            this._lbNonRepris.Text = "Non repris à ce jour";
            // 
            // _lbDateReprise
            // 
            this._lbDateReprise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbDateReprise.AutoSize = true;
            this._lbDateReprise.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateReprise.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateReprise.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbDateReprise.Location = new System.Drawing.Point(207, 37);
            this._lbDateReprise.Name = "_lbDateReprise";
            this._lbDateReprise.Size = new System.Drawing.Size(33, 14);
            this._lbDateReprise.TabIndex = 1;
            this._lbDateReprise.Text = "Date";
            // 
            // _panelSubrogation
            // 
            this._panelSubrogation.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSubrogation.Location = new System.Drawing.Point(0, 340);
            this._panelSubrogation.Name = "_panelSubrogation";
            // 
            // _panelSubrogation.Contenu
            // 
            this._panelSubrogation.PnContenu.Controls.Add(this._panelSaisiesSubrogation);
            this._panelSubrogation.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSubrogation.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelSubrogation.PnContenu.Name = "Contenu";
            this._panelSubrogation.PnContenu.Size = new System.Drawing.Size(800, 172);
            this._panelSubrogation.Size = new System.Drawing.Size(800, 202);
            this._panelSubrogation.TabIndex = 7;
            this._panelSubrogation.Titre = "Demande de subrogation en cas de maintien de salaire";
            // 
            // _panelSaisiesSubrogation
            // 
            this._panelSaisiesSubrogation.Controls.Add(this._pnLigneSubrogation);
            this._panelSaisiesSubrogation.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSaisiesSubrogation.Location = new System.Drawing.Point(0, 0);
            this._panelSaisiesSubrogation.Name = "_panelSaisiesSubrogation";
            this._panelSaisiesSubrogation.Size = new System.Drawing.Size(800, 172);
            this._panelSaisiesSubrogation.TabIndex = 2;
            // 
            // _pnLigneSubrogation
            // 
            this._pnLigneSubrogation.Controls.Add(this._btIBAN);
            this._pnLigneSubrogation.Controls.Add(this._dtFinSubrogation);
            this._pnLigneSubrogation.Controls.Add(this._lbFinSubrogation);
            this._pnLigneSubrogation.Controls.Add(this._dtDebutSubrogation);
            this._pnLigneSubrogation.Controls.Add(this._ckDemandeSubrogation);
            this._pnLigneSubrogation.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnLigneSubrogation.Location = new System.Drawing.Point(0, 0);
            this._pnLigneSubrogation.Name = "_pnLigneSubrogation";
            this._pnLigneSubrogation.Padding = new System.Windows.Forms.Padding(40, 10, 0, 0);
            this._pnLigneSubrogation.Size = new System.Drawing.Size(800, 30);
            this._pnLigneSubrogation.TabIndex = 4;
            // 
            // _btIBAN
            // 
            this._btIBAN.EnabledByBindingSource = false;
            this._btIBAN.Location = new System.Drawing.Point(604, 8);
            this._btIBAN.Name = "_btIBAN";
            this._btIBAN.Size = new System.Drawing.Size(97, 23);
            this._btIBAN.TabIndex = 5;
            this._btIBAN.Text = "Autre IBAN";
            this._btIBAN.Click += new System.EventHandler(this._btIBAN_Click);
            // 
            // _dtFinSubrogation
            // 
            this._dtFinSubrogation.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this._linkSubrogation, "Fin", true));
            this._dtFinSubrogation.Dock = System.Windows.Forms.DockStyle.Left;
            this._dtFinSubrogation.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dtFinSubrogation.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._dtFinSubrogation.Location = new System.Drawing.Point(498, 10);
            this._dtFinSubrogation.Name = "_dtFinSubrogation";
            this._dtFinSubrogation.Nullable = true;
            this._dtFinSubrogation.NullButtonText = "Aucune";
            this._dtFinSubrogation.Size = new System.Drawing.Size(88, 20);
            this._dtFinSubrogation.TabIndex = 3;
            this._dtFinSubrogation.TodayButtonText = "Aujourd'hui";
            this._dtFinSubrogation.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _linkSubrogation
            // 
            this._linkSubrogation.AllowNew = true;
            this._linkSubrogation.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_SubrogationDuSalaire);
            this._linkSubrogation.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_SubrogationDuSalaire);
            this._linkSubrogation.ParentContainer = this;
            // 
            // _lbFinSubrogation
            // 
            this._lbFinSubrogation.AutoSize = true;
            this._lbFinSubrogation.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbFinSubrogation.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbFinSubrogation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFinSubrogation.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbFinSubrogation.Location = new System.Drawing.Point(464, 10);
            this._lbFinSubrogation.Name = "_lbFinSubrogation";
            this._lbFinSubrogation.Padding = new System.Windows.Forms.Padding(10, 3, 0, 0);
            this._lbFinSubrogation.Size = new System.Drawing.Size(34, 17);
            this._lbFinSubrogation.TabIndex = 2;
            this._lbFinSubrogation.Text = "au ";
            this._lbFinSubrogation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _dtDebutSubrogation
            // 
            this._dtDebutSubrogation.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this._linkSubrogation, "Debut", true));
            this._dtDebutSubrogation.Dock = System.Windows.Forms.DockStyle.Left;
            this._dtDebutSubrogation.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dtDebutSubrogation.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._dtDebutSubrogation.Location = new System.Drawing.Point(375, 10);
            this._dtDebutSubrogation.Name = "_dtDebutSubrogation";
            this._dtDebutSubrogation.Nullable = true;
            this._dtDebutSubrogation.NullButtonText = "Aucune";
            this._dtDebutSubrogation.Size = new System.Drawing.Size(89, 20);
            this._dtDebutSubrogation.TabIndex = 1;
            this._dtDebutSubrogation.TodayButtonText = "Aujourd'hui";
            this._dtDebutSubrogation.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _ckDemandeSubrogation
            // 
            this._ckDemandeSubrogation.AutoSize = true;
            this._ckDemandeSubrogation.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkSubrogation, "UI_DemandeSubrogation", true));
            this._ckDemandeSubrogation.Dock = System.Windows.Forms.DockStyle.Left;
            this._ckDemandeSubrogation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckDemandeSubrogation.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._ckDemandeSubrogation.Location = new System.Drawing.Point(40, 10);
            this._ckDemandeSubrogation.Name = "_ckDemandeSubrogation";
            this._ckDemandeSubrogation.Size = new System.Drawing.Size(335, 20);
            this._ckDemandeSubrogation.TabIndex = 0;
            this._ckDemandeSubrogation.Text = "L'employeur demande la subrogation pour la période du ";
            this._ckDemandeSubrogation.UseVisualStyleBackColor = true;
            // 
            // _pnLigneFormulairePaternite
            // 
            this._pnLigneFormulairePaternite.Controls.Add(this._pnSaisiesPaternite);
            this._pnLigneFormulairePaternite.Controls.Add(this._pnLabelsPaternite);
            this._pnLigneFormulairePaternite.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnLigneFormulairePaternite.Location = new System.Drawing.Point(0, 93);
            this._pnLigneFormulairePaternite.Name = "_pnLigneFormulairePaternite";
            this._pnLigneFormulairePaternite.Size = new System.Drawing.Size(800, 30);
            this._pnLigneFormulairePaternite.TabIndex = 7;
            // 
            // _pnSaisiesPaternite
            // 
            this._pnSaisiesPaternite.Controls.Add(this._dtDateNaissance);
            this._pnSaisiesPaternite.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesPaternite.Location = new System.Drawing.Point(250, 0);
            this._pnSaisiesPaternite.Name = "_pnSaisiesPaternite";
            this._pnSaisiesPaternite.Size = new System.Drawing.Size(550, 30);
            this._pnSaisiesPaternite.TabIndex = 1;
            // 
            // _dtDateNaissance
            // 
            this._dtDateNaissance.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this._linkEnfant, "Naissance", true));
            this._dtDateNaissance.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dtDateNaissance.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._dtDateNaissance.Location = new System.Drawing.Point(10, 5);
            this._dtDateNaissance.Name = "_dtDateNaissance";
            this._dtDateNaissance.Nullable = true;
            this._dtDateNaissance.NullButtonText = "Aucune";
            this._dtDateNaissance.Size = new System.Drawing.Size(84, 20);
            this._dtDateNaissance.TabIndex = 4;
            this._dtDateNaissance.TodayButtonText = "Aujourd'hui";
            this._dtDateNaissance.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _linkEnfant
            // 
            this._linkEnfant.AllowNew = true;
            this._linkEnfant.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Class_Pphysique);
            this._linkEnfant.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Class_Pphysique);
            this._linkEnfant.ParentContainer = this;
            // 
            // _pnLabelsPaternite
            // 
            this._pnLabelsPaternite.Controls.Add(this._lbDateNaissance);
            this._pnLabelsPaternite.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsPaternite.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsPaternite.Name = "_pnLabelsPaternite";
            this._pnLabelsPaternite.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._pnLabelsPaternite.Size = new System.Drawing.Size(250, 30);
            this._pnLabelsPaternite.TabIndex = 0;
            // 
            // _lbDateNaissance
            // 
            this._lbDateNaissance.AutoSize = true;
            this._lbDateNaissance.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateNaissance.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateNaissance.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbDateNaissance.Location = new System.Drawing.Point(78, 9);
            this._lbDateNaissance.Name = "_lbDateNaissance";
            this._lbDateNaissance.Size = new System.Drawing.Size(169, 14);
            this._lbDateNaissance.TabIndex = 1;
            this._lbDateNaissance.Text = "Date de naissance de l'enfant";
            // 
            // _panelDeclaration
            // 
            this._panelDeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelDeclaration.Location = new System.Drawing.Point(0, 0);
            this._panelDeclaration.Name = "_panelDeclaration";
            // 
            // _panelDeclaration.Contenu
            // 
            this._panelDeclaration.PnContenu.Controls.Add(this._pnLigneTypeArret);
            this._panelDeclaration.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelDeclaration.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelDeclaration.PnContenu.Name = "Contenu";
            this._panelDeclaration.PnContenu.Size = new System.Drawing.Size(800, 33);
            this._panelDeclaration.Size = new System.Drawing.Size(800, 63);
            this._panelDeclaration.TabIndex = 1;
            this._panelDeclaration.Titre = "Déclaration";
            // 
            // _pnLigneTypeArret
            // 
            this._pnLigneTypeArret.Controls.Add(this._pnSaisiesTypeArret);
            this._pnLigneTypeArret.Controls.Add(this._pnLabelsTypeArret);
            this._pnLigneTypeArret.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnLigneTypeArret.Location = new System.Drawing.Point(0, 0);
            this._pnLigneTypeArret.Name = "_pnLigneTypeArret";
            this._pnLigneTypeArret.Size = new System.Drawing.Size(800, 33);
            this._pnLigneTypeArret.TabIndex = 5;
            // 
            // _pnSaisiesTypeArret
            // 
            this._pnSaisiesTypeArret.Controls.Add(this._cbTypeArret);
            this._pnSaisiesTypeArret.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesTypeArret.Location = new System.Drawing.Point(250, 0);
            this._pnSaisiesTypeArret.Name = "_pnSaisiesTypeArret";
            this._pnSaisiesTypeArret.Size = new System.Drawing.Size(550, 33);
            this._pnSaisiesTypeArret.TabIndex = 1;
            // 
            // _cbTypeArret
            // 
            this._cbTypeArret.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbTypeArret.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this._linkArret, "UI_TypeArret", true));
            this._cbTypeArret.EnumDatasource = null;
            this._cbTypeArret.FilterEnumDataSource = null;
            this._cbTypeArret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbTypeArret.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._cbTypeArret.Location = new System.Drawing.Point(10, 5);
            this._cbTypeArret.Name = "_cbTypeArret";
            this._cbTypeArret.Size = new System.Drawing.Size(350, 22);
            this._cbTypeArret.TabIndex = 1;
            this._cbTypeArret.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // _pnLabelsTypeArret
            // 
            this._pnLabelsTypeArret.Controls.Add(this._lbTypeArret);
            this._pnLabelsTypeArret.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsTypeArret.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsTypeArret.Name = "_pnLabelsTypeArret";
            this._pnLabelsTypeArret.Size = new System.Drawing.Size(250, 33);
            this._pnLabelsTypeArret.TabIndex = 0;
            // 
            // _lbTypeArret
            // 
            this._lbTypeArret.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbTypeArret.AutoSize = true;
            this._lbTypeArret.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbTypeArret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTypeArret.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbTypeArret.Location = new System.Drawing.Point(172, 10);
            this._lbTypeArret.Name = "_lbTypeArret";
            this._lbTypeArret.Size = new System.Drawing.Size(75, 14);
            this._lbTypeArret.TabIndex = 0;
            this._lbTypeArret.Text = "Type d'arrêt";
            // 
            // _pnLigneFormulaireMaternite
            // 
            this._pnLigneFormulaireMaternite.Controls.Add(this._panelSaisiesMaternite);
            this._pnLigneFormulaireMaternite.Controls.Add(this._panelLabelsMaternite);
            this._pnLigneFormulaireMaternite.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnLigneFormulaireMaternite.Location = new System.Drawing.Point(0, 63);
            this._pnLigneFormulaireMaternite.Name = "_pnLigneFormulaireMaternite";
            this._pnLigneFormulaireMaternite.Size = new System.Drawing.Size(800, 30);
            this._pnLigneFormulaireMaternite.TabIndex = 6;
            // 
            // _panelSaisiesMaternite
            // 
            this._panelSaisiesMaternite.Controls.Add(this._ckRisquesParticuliers);
            this._panelSaisiesMaternite.Controls.Add(this._ckTravailNuit);
            this._panelSaisiesMaternite.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelSaisiesMaternite.Location = new System.Drawing.Point(250, 0);
            this._panelSaisiesMaternite.Name = "_panelSaisiesMaternite";
            this._panelSaisiesMaternite.Size = new System.Drawing.Size(550, 30);
            this._panelSaisiesMaternite.TabIndex = 1;
            // 
            // _ckRisquesParticuliers
            // 
            this._ckRisquesParticuliers.AutoSize = true;
            this._ckRisquesParticuliers.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkArret, "UI_RisquesParticuliers", true));
            this._ckRisquesParticuliers.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckRisquesParticuliers.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._ckRisquesParticuliers.Location = new System.Drawing.Point(152, 3);
            this._ckRisquesParticuliers.Name = "_ckRisquesParticuliers";
            this._ckRisquesParticuliers.Size = new System.Drawing.Size(127, 18);
            this._ckRisquesParticuliers.TabIndex = 3;
            this._ckRisquesParticuliers.Text = "Risques particuliers";
            this._ckRisquesParticuliers.UseVisualStyleBackColor = true;
            // 
            // _ckTravailNuit
            // 
            this._ckTravailNuit.AutoSize = true;
            this._ckTravailNuit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkArret, "UI_TravailNuit", true));
            this._ckTravailNuit.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckTravailNuit.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._ckTravailNuit.Location = new System.Drawing.Point(10, 3);
            this._ckTravailNuit.Name = "_ckTravailNuit";
            this._ckTravailNuit.Size = new System.Drawing.Size(103, 18);
            this._ckTravailNuit.TabIndex = 2;
            this._ckTravailNuit.Text = "Travail de nuit";
            this._ckTravailNuit.UseVisualStyleBackColor = true;
            // 
            // _panelLabelsMaternite
            // 
            this._panelLabelsMaternite.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelLabelsMaternite.Location = new System.Drawing.Point(0, 0);
            this._panelLabelsMaternite.Name = "_panelLabelsMaternite";
            this._panelLabelsMaternite.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this._panelLabelsMaternite.Size = new System.Drawing.Size(250, 30);
            this._panelLabelsMaternite.TabIndex = 0;
            // 
            // FicheDSIJ_Arret_Maladie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheDSIJ_Arret_Maladie";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._panelArret.PnContenu.ResumeLayout(false);
            this._panelArret.ResumeLayout(false);
            this._panelSaisiesArret.ResumeLayout(false);
            this._panelSaisiesArret.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSituationArret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkActivite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkArret)).EndInit();
            this._panelLabelsArret.ResumeLayout(false);
            this._panelLabelsArret.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkReprise)).EndInit();
            this._panelReprise.PnContenu.ResumeLayout(false);
            this._panelReprise.ResumeLayout(false);
            this._panelSaisiesReprise.ResumeLayout(false);
            this._panelSaisiesReprise.PerformLayout();
            this._panelLabelsReprise.ResumeLayout(false);
            this._panelLabelsReprise.PerformLayout();
            this._panelSubrogation.PnContenu.ResumeLayout(false);
            this._panelSubrogation.ResumeLayout(false);
            this._panelSaisiesSubrogation.ResumeLayout(false);
            this._pnLigneSubrogation.ResumeLayout(false);
            this._pnLigneSubrogation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkSubrogation)).EndInit();
            this._pnLigneFormulairePaternite.ResumeLayout(false);
            this._pnSaisiesPaternite.ResumeLayout(false);
            this._pnSaisiesPaternite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkEnfant)).EndInit();
            this._pnLabelsPaternite.ResumeLayout(false);
            this._pnLabelsPaternite.PerformLayout();
            this._panelDeclaration.PnContenu.ResumeLayout(false);
            this._panelDeclaration.ResumeLayout(false);
            this._pnLigneTypeArret.ResumeLayout(false);
            this._pnSaisiesTypeArret.ResumeLayout(false);
            this._pnLabelsTypeArret.ResumeLayout(false);
            this._pnLabelsTypeArret.PerformLayout();
            this._pnLigneFormulaireMaternite.ResumeLayout(false);
            this._panelSaisiesMaternite.ResumeLayout(false);
            this._panelSaisiesMaternite.PerformLayout();
            this.ResumeLayout(false);

        }

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelArret;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelLabelsArret;
        private Valdera.Winforms.Binding.UbiBindingSource _linkReprise;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dtDernierJourTravaille;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDernierJourTravaille;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLibelleSituationArret;
        private AlteTra.Desktop.Forms.DSIJ.Tools.DSIJCBListe _cbSituationArret;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelReprise;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dtDateReprise;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelLabelsReprise;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateReprise;
        private Valdera.Winforms.Binding.UbiBindingSource _linkArret;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckNonRepris;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbNonRepris;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelSubrogation;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dtFinSubrogation;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbFinSubrogation;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dtDebutSubrogation;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckDemandeSubrogation;
        private Valdera.Winforms.Binding.UbiBindingSource _linkSubrogation;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelLabelsMaternite;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckRisquesParticuliers;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckTravailNuit;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSituationArret;
        private Valdera.Winforms.Binding.UbiBindingSource _linkActivite;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelSaisiesArret;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelSaisiesReprise;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelSaisiesSubrogation;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelSaisiesMaternite;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLigneSubrogation;
        private Valdera.Winforms.Binding.UbiBindingSource _linkEnfant;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLigneFormulaireMaternite;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLigneFormulairePaternite;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesPaternite;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dtDateNaissance;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsPaternite;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateNaissance;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew paieLabelNew1;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckRaisonPersonnelle;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckMotifMedical;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbRepriseTempsPartiel;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLigneTypeArret;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesTypeArret;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbTypeArret;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsTypeArret;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTypeArret;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btIBAN;
    }
}
