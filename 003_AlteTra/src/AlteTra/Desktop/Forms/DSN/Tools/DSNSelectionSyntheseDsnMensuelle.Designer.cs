namespace AlteTra.Desktop.Forms.DSN.Tools {
  partial class DSNSelectionSyntheseDsnMensuelle {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNSelectionSyntheseDsnMensuelle));
      Janus.Windows.GridEX.GridEXLayout _grilleRubriqueCalcul_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout _cbSalariesA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout _cbSalariesDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this._pnChoixRubriques = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
      this._panelRubriquesSelectionnees = new AlteTra.Winforms.Controls.UbiPanel();
      this._pnAutresValeurs = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
      this._pnGrilleValeurs = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
      this._grilleRubriqueCalcul = new AlteTra.Desktop.Forms.Tools.PaieGrille();
      this._pnMemoRubriques = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
      this._tbListeRubriquesSelectionnees = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
      this.Contenu = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
      this._Affichage = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
      this._cbEnumPresentation = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
      this.paieLabelNew1 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
      this._panelChoixDonnees = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
      this._ckImprimerNumRubrique = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
      this._ckVersementsDeCotisations = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
      this._ckAutresSuspensions = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
      this._ckFinDeContrat = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
      this._ckArretdeTravail = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
      this._ckSalaries = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
      this._Filtres = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
      this._lbSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
      this._cbSalariesA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
      this._cbSalariesDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
      this._lbSalariesA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
      this._lbSalarieDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
      this.PnChoixContainer.SuspendLayout();
      this.PnFicheContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
      this.PnContenu.SuspendLayout();
      this.PnActions.SuspendLayout();
      this._pnChoixRubriques.PnContenu.SuspendLayout();
      this._pnChoixRubriques.SuspendLayout();
      this._panelRubriquesSelectionnees.SuspendLayout();
      this._pnAutresValeurs.SuspendLayout();
      this._pnGrilleValeurs.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._grilleRubriqueCalcul)).BeginInit();
      this._pnMemoRubriques.SuspendLayout();
      this._Affichage.PnContenu.SuspendLayout();
      this._Affichage.SuspendLayout();
      this._panelChoixDonnees.PnContenu.SuspendLayout();
      this._panelChoixDonnees.SuspendLayout();
      this._Filtres.PnContenu.SuspendLayout();
      this._Filtres.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
      this.SuspendLayout();
      // 
      // PnChoixContainer
      // 
      this.PnChoixContainer.Controls.Add(this._pnChoixRubriques);
      this.PnChoixContainer.Controls.Add(this._panelChoixDonnees);
      this.PnChoixContainer.Controls.Add(this._Filtres);
      this.PnChoixContainer.Controls.Add(this._Affichage);
      this.PnChoixContainer.Size = new System.Drawing.Size(569, 540);
      // 
      // PnFicheContainer
      // 
      this.PnFicheContainer.Size = new System.Drawing.Size(572, 661);
      // 
      // BtOK
      // 
      this.BtOK.Location = new System.Drawing.Point(270, 13);
      this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
      this.BtOK.Click += new System.EventHandler(this.BtOK_Click);
      // 
      // PnContenu
      // 
      this.PnContenu.Size = new System.Drawing.Size(592, 661);
      this.PnContenu.Controls.SetChildIndex(this.PnChoixContainer, 0);
      this.PnContenu.Controls.SetChildIndex(this.PnActions, 0);
      // 
      // PnActions
      // 
      this.PnActions.Location = new System.Drawing.Point(0, 661);
      this.PnActions.Size = new System.Drawing.Size(592, 42);
      // 
      // _pnChoixRubriques
      // 
      this._pnChoixRubriques.Dock = System.Windows.Forms.DockStyle.Fill;
      this._pnChoixRubriques.Location = new System.Drawing.Point(0, 259);
      this._pnChoixRubriques.Name = "_pnChoixRubriques";
      // 
      // _pnChoixRubriques.PnContenu
      // 
      this._pnChoixRubriques.PnContenu.Controls.Add(this._panelRubriquesSelectionnees);
      this._pnChoixRubriques.PnContenu.Controls.Add(this._pnMemoRubriques);
      this._pnChoixRubriques.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
      this._pnChoixRubriques.PnContenu.Location = new System.Drawing.Point(0, 30);
      this._pnChoixRubriques.PnContenu.Name = "Contenu";
      this._pnChoixRubriques.PnContenu.Size = new System.Drawing.Size(569, 251);
      this._pnChoixRubriques.Size = new System.Drawing.Size(569, 281);
      this._pnChoixRubriques.TabIndex = 10;
      this._pnChoixRubriques.Titre = "Choix des rubriques";
      // 
      // _panelRubriquesSelectionnees
      // 
      this._panelRubriquesSelectionnees.Controls.Add(this._pnAutresValeurs);
      this._panelRubriquesSelectionnees.Dock = System.Windows.Forms.DockStyle.Fill;
      this._panelRubriquesSelectionnees.Location = new System.Drawing.Point(0, 0);
      this._panelRubriquesSelectionnees.Name = "_panelRubriquesSelectionnees";
      this._panelRubriquesSelectionnees.Size = new System.Drawing.Size(569, 134);
      this._panelRubriquesSelectionnees.TabIndex = 55;
      // 
      // _pnAutresValeurs
      // 
      this._pnAutresValeurs.Controls.Add(this._pnGrilleValeurs);
      this._pnAutresValeurs.Dock = System.Windows.Forms.DockStyle.Fill;
      this._pnAutresValeurs.Location = new System.Drawing.Point(0, 0);
      this._pnAutresValeurs.Name = "_pnAutresValeurs";
      this._pnAutresValeurs.Size = new System.Drawing.Size(569, 134);
      this._pnAutresValeurs.TabIndex = 52;
      // 
      // _pnGrilleValeurs
      // 
      this._pnGrilleValeurs.Controls.Add(this._grilleRubriqueCalcul);
      this._pnGrilleValeurs.Dock = System.Windows.Forms.DockStyle.Fill;
      this._pnGrilleValeurs.Location = new System.Drawing.Point(0, 0);
      this._pnGrilleValeurs.Name = "_pnGrilleValeurs";
      this._pnGrilleValeurs.Size = new System.Drawing.Size(569, 134);
      this._pnGrilleValeurs.TabIndex = 13;
      // 
      // _grilleRubriqueCalcul
      // 
      this._grilleRubriqueCalcul.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
      this._grilleRubriqueCalcul.AutoFit = true;
      this._grilleRubriqueCalcul.BuiltInTextsData = resources.GetString("_grilleRubriqueCalcul.BuiltInTextsData");
      this._grilleRubriqueCalcul.CellToolTip = Janus.Windows.GridEX.CellToolTip.Show;
      this._grilleRubriqueCalcul.ColumnAutoResize = true;
      _grilleRubriqueCalcul_DesignTimeLayout.LayoutString = resources.GetString("_grilleRubriqueCalcul_DesignTimeLayout.LayoutString");
      this._grilleRubriqueCalcul.DesignTimeLayout = _grilleRubriqueCalcul_DesignTimeLayout;
      this._grilleRubriqueCalcul.Dock = System.Windows.Forms.DockStyle.Fill;
      this._grilleRubriqueCalcul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._grilleRubriqueCalcul.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
      this._grilleRubriqueCalcul.GroupByBoxVisible = false;
      this._grilleRubriqueCalcul.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._grilleRubriqueCalcul.Location = new System.Drawing.Point(0, 0);
      this._grilleRubriqueCalcul.Name = "_grilleRubriqueCalcul";
      this._grilleRubriqueCalcul.Size = new System.Drawing.Size(569, 134);
      this._grilleRubriqueCalcul.TabIndex = 5;
      this._grilleRubriqueCalcul.RowCheckStateChanged += new Janus.Windows.GridEX.RowCheckStateChangeEventHandler(this._grilleRubriqueCalcul_RowCheckStateChanged);
      // 
      // _pnMemoRubriques
      // 
      this._pnMemoRubriques.Controls.Add(this._tbListeRubriquesSelectionnees);
      this._pnMemoRubriques.Dock = System.Windows.Forms.DockStyle.Bottom;
      this._pnMemoRubriques.Location = new System.Drawing.Point(0, 134);
      this._pnMemoRubriques.Name = "_pnMemoRubriques";
      this._pnMemoRubriques.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
      this._pnMemoRubriques.Size = new System.Drawing.Size(569, 117);
      this._pnMemoRubriques.TabIndex = 8;
      // 
      // _tbListeRubriquesSelectionnees
      // 
      this._tbListeRubriquesSelectionnees.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.ReadOnlyMemo;
      this._tbListeRubriquesSelectionnees.Dock = System.Windows.Forms.DockStyle.Fill;
      this._tbListeRubriquesSelectionnees.Font = new System.Drawing.Font("Tahoma", 9F);
      this._tbListeRubriquesSelectionnees.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._tbListeRubriquesSelectionnees.Location = new System.Drawing.Point(0, 10);
      this._tbListeRubriquesSelectionnees.Name = "_tbListeRubriquesSelectionnees";
      this._tbListeRubriquesSelectionnees.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
      this._tbListeRubriquesSelectionnees.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
      this._tbListeRubriquesSelectionnees.Size = new System.Drawing.Size(569, 22);
      this._tbListeRubriquesSelectionnees.TabIndex = 0;
      this._tbListeRubriquesSelectionnees.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      // 
      // Contenu
      // 
      this.Contenu.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Contenu.Location = new System.Drawing.Point(0, 30);
      this.Contenu.Name = "Contenu";
      this.Contenu.Size = new System.Drawing.Size(674, 204);
      this.Contenu.TabIndex = 1;
      // 
      // _Affichage
      // 
      this._Affichage.Dock = System.Windows.Forms.DockStyle.Top;
      this._Affichage.Location = new System.Drawing.Point(0, 0);
      this._Affichage.Name = "_Affichage";
      // 
      // _Affichage.PnContenu
      // 
      this._Affichage.PnContenu.Controls.Add(this._cbEnumPresentation);
      this._Affichage.PnContenu.Controls.Add(this.paieLabelNew1);
      this._Affichage.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
      this._Affichage.PnContenu.Location = new System.Drawing.Point(0, 30);
      this._Affichage.PnContenu.Name = "Contenu";
      this._Affichage.PnContenu.Size = new System.Drawing.Size(569, 36);
      this._Affichage.Size = new System.Drawing.Size(569, 66);
      this._Affichage.TabIndex = 0;
      this._Affichage.Titre = "Affichage";
      // 
      // _cbEnumPresentation
      // 
      this._cbEnumPresentation.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
      this._cbEnumPresentation.EnumDatasource = null;
      this._cbEnumPresentation.FilterEnumDataSource = null;
      this._cbEnumPresentation.Font = new System.Drawing.Font("Tahoma", 9F);
      this._cbEnumPresentation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._cbEnumPresentation.Location = new System.Drawing.Point(151, 6);
      this._cbEnumPresentation.Name = "_cbEnumPresentation";
      this._cbEnumPresentation.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
      this._cbEnumPresentation.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
      this._cbEnumPresentation.SelectInDataSource = true;
      this._cbEnumPresentation.Size = new System.Drawing.Size(248, 22);
      this._cbEnumPresentation.TabIndex = 13;
      this._cbEnumPresentation.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
      // 
      // paieLabelNew1
      // 
      this.paieLabelNew1.AutoEllipsis = true;
      this.paieLabelNew1.AutoSize = true;
      this.paieLabelNew1.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
      this.paieLabelNew1.Font = new System.Drawing.Font("Tahoma", 9F);
      this.paieLabelNew1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this.paieLabelNew1.Location = new System.Drawing.Point(9, 8);
      this.paieLabelNew1.Name = "paieLabelNew1";
      this.paieLabelNew1.Size = new System.Drawing.Size(76, 14);
      this.paieLabelNew1.TabIndex = 5;
      this.paieLabelNew1.Text = "Présentation";
      // 
      // _panelChoixDonnees
      // 
      this._panelChoixDonnees.Dock = System.Windows.Forms.DockStyle.Top;
      this._panelChoixDonnees.Location = new System.Drawing.Point(0, 131);
      this._panelChoixDonnees.Name = "_panelChoixDonnees";
      // 
      // _panelChoixDonnees.PnContenu
      // 
      this._panelChoixDonnees.PnContenu.Controls.Add(this._ckImprimerNumRubrique);
      this._panelChoixDonnees.PnContenu.Controls.Add(this._ckVersementsDeCotisations);
      this._panelChoixDonnees.PnContenu.Controls.Add(this._ckAutresSuspensions);
      this._panelChoixDonnees.PnContenu.Controls.Add(this._ckFinDeContrat);
      this._panelChoixDonnees.PnContenu.Controls.Add(this._ckArretdeTravail);
      this._panelChoixDonnees.PnContenu.Controls.Add(this._ckSalaries);
      this._panelChoixDonnees.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
      this._panelChoixDonnees.PnContenu.Location = new System.Drawing.Point(0, 30);
      this._panelChoixDonnees.PnContenu.Name = "Contenu";
      this._panelChoixDonnees.PnContenu.Size = new System.Drawing.Size(569, 98);
      this._panelChoixDonnees.Size = new System.Drawing.Size(569, 128);
      this._panelChoixDonnees.TabIndex = 9;
      this._panelChoixDonnees.Titre = "Choix des données";
      // 
      // _ckImprimerNumRubrique
      // 
      this._ckImprimerNumRubrique.AutoSize = true;
      this._ckImprimerNumRubrique.Font = new System.Drawing.Font("Tahoma", 9F);
      this._ckImprimerNumRubrique.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._ckImprimerNumRubrique.Location = new System.Drawing.Point(23, 76);
      this._ckImprimerNumRubrique.Name = "_ckImprimerNumRubrique";
      this._ckImprimerNumRubrique.Size = new System.Drawing.Size(210, 18);
      this._ckImprimerNumRubrique.TabIndex = 16;
      this._ckImprimerNumRubrique.Text = "Imprimer le numéro des rubriques";
      this._ckImprimerNumRubrique.UseVisualStyleBackColor = true;
      // 
      // _ckVersementsDeCotisations
      // 
      this._ckVersementsDeCotisations.AutoSize = true;
      this._ckVersementsDeCotisations.Font = new System.Drawing.Font("Tahoma", 9F);
      this._ckVersementsDeCotisations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._ckVersementsDeCotisations.Location = new System.Drawing.Point(23, 52);
      this._ckVersementsDeCotisations.Name = "_ckVersementsDeCotisations";
      this._ckVersementsDeCotisations.Size = new System.Drawing.Size(170, 18);
      this._ckVersementsDeCotisations.TabIndex = 15;
      this._ckVersementsDeCotisations.Text = "Versements de cotisations";
      this._ckVersementsDeCotisations.UseVisualStyleBackColor = true;
      // 
      // _ckAutresSuspensions
      // 
      this._ckAutresSuspensions.AutoSize = true;
      this._ckAutresSuspensions.Font = new System.Drawing.Font("Tahoma", 9F);
      this._ckAutresSuspensions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._ckAutresSuspensions.Location = new System.Drawing.Point(279, 28);
      this._ckAutresSuspensions.Name = "_ckAutresSuspensions";
      this._ckAutresSuspensions.Size = new System.Drawing.Size(130, 18);
      this._ckAutresSuspensions.TabIndex = 14;
      this._ckAutresSuspensions.Text = "Autres suspensions";
      this._ckAutresSuspensions.UseVisualStyleBackColor = true;
      // 
      // _ckFinDeContrat
      // 
      this._ckFinDeContrat.AutoSize = true;
      this._ckFinDeContrat.Font = new System.Drawing.Font("Tahoma", 9F);
      this._ckFinDeContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._ckFinDeContrat.Location = new System.Drawing.Point(156, 28);
      this._ckFinDeContrat.Name = "_ckFinDeContrat";
      this._ckFinDeContrat.Size = new System.Drawing.Size(108, 18);
      this._ckFinDeContrat.TabIndex = 13;
      this._ckFinDeContrat.Text = "Fins de contrat";
      this._ckFinDeContrat.UseVisualStyleBackColor = true;
      // 
      // _ckArretdeTravail
      // 
      this._ckArretdeTravail.AutoSize = true;
      this._ckArretdeTravail.Font = new System.Drawing.Font("Tahoma", 9F);
      this._ckArretdeTravail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._ckArretdeTravail.Location = new System.Drawing.Point(23, 28);
      this._ckArretdeTravail.Name = "_ckArretdeTravail";
      this._ckArretdeTravail.Size = new System.Drawing.Size(112, 18);
      this._ckArretdeTravail.TabIndex = 12;
      this._ckArretdeTravail.Text = "Arrêts de travail";
      this._ckArretdeTravail.UseVisualStyleBackColor = true;
      // 
      // _ckSalaries
      // 
      this._ckSalaries.AutoSize = true;
      this._ckSalaries.Font = new System.Drawing.Font("Tahoma", 9F);
      this._ckSalaries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._ckSalaries.Location = new System.Drawing.Point(23, 4);
      this._ckSalaries.Name = "_ckSalaries";
      this._ckSalaries.Size = new System.Drawing.Size(65, 18);
      this._ckSalaries.TabIndex = 11;
      this._ckSalaries.Text = "Salariés";
      this._ckSalaries.UseVisualStyleBackColor = true;
      // 
      // _Filtres
      // 
      this._Filtres.Dock = System.Windows.Forms.DockStyle.Top;
      this._Filtres.Location = new System.Drawing.Point(0, 66);
      this._Filtres.Name = "_Filtres";
      // 
      // _Filtres.PnContenu
      // 
      this._Filtres.PnContenu.Controls.Add(this._lbSalarie);
      this._Filtres.PnContenu.Controls.Add(this._cbSalariesA);
      this._Filtres.PnContenu.Controls.Add(this._cbSalariesDe);
      this._Filtres.PnContenu.Controls.Add(this._lbSalariesA);
      this._Filtres.PnContenu.Controls.Add(this._lbSalarieDe);
      this._Filtres.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
      this._Filtres.PnContenu.Location = new System.Drawing.Point(0, 30);
      this._Filtres.PnContenu.Name = "Contenu";
      this._Filtres.PnContenu.Size = new System.Drawing.Size(569, 35);
      this._Filtres.Size = new System.Drawing.Size(569, 65);
      this._Filtres.TabIndex = 3;
      this._Filtres.Titre = "Filtres";
      // 
      // _lbSalarie
      // 
      this._lbSalarie.AutoEllipsis = true;
      this._lbSalarie.AutoSize = true;
      this._lbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
      this._lbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._lbSalarie.Location = new System.Drawing.Point(9, 11);
      this._lbSalarie.Name = "_lbSalarie";
      this._lbSalarie.Size = new System.Drawing.Size(46, 14);
      this._lbSalarie.TabIndex = 4;
      this._lbSalarie.Text = "Salariés";
      // 
      // _cbSalariesA
      // 
      this._cbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
      this._cbSalariesA.DataSourceExterne = null;
      _cbSalariesA_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
      this._cbSalariesA.DesignTimeLayout = _cbSalariesA_DesignTimeLayout;
      this._cbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
      this._cbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._cbSalariesA.Location = new System.Drawing.Point(331, 6);
      this._cbSalariesA.Name = "_cbSalariesA";
      this._cbSalariesA.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
      this._cbSalariesA.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
      this._cbSalariesA.SelectedIndex = -1;
      this._cbSalariesA.SelectedItem = null;
      this._cbSalariesA.Size = new System.Drawing.Size(97, 22);
      this._cbSalariesA.TabIndex = 8;
      this._cbSalariesA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      // 
      // _cbSalariesDe
      // 
      this._cbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
      this._cbSalariesDe.DataSourceExterne = null;
      _cbSalariesDe_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesDe_DesignTimeLayout.LayoutString");
      this._cbSalariesDe.DesignTimeLayout = _cbSalariesDe_DesignTimeLayout;
      this._cbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
      this._cbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._cbSalariesDe.Location = new System.Drawing.Point(180, 6);
      this._cbSalariesDe.Name = "_cbSalariesDe";
      this._cbSalariesDe.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
      this._cbSalariesDe.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
      this._cbSalariesDe.SelectedIndex = -1;
      this._cbSalariesDe.SelectedItem = null;
      this._cbSalariesDe.Size = new System.Drawing.Size(97, 22);
      this._cbSalariesDe.TabIndex = 6;
      this._cbSalariesDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      // 
      // _lbSalariesA
      // 
      this._lbSalariesA.AutoEllipsis = true;
      this._lbSalariesA.AutoSize = true;
      this._lbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
      this._lbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._lbSalariesA.Location = new System.Drawing.Point(304, 11);
      this._lbSalariesA.Name = "_lbSalariesA";
      this._lbSalariesA.Size = new System.Drawing.Size(21, 14);
      this._lbSalariesA.TabIndex = 7;
      this._lbSalariesA.Text = "à :";
      // 
      // _lbSalarieDe
      // 
      this._lbSalarieDe.AutoEllipsis = true;
      this._lbSalarieDe.AutoSize = true;
      this._lbSalarieDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
      this._lbSalarieDe.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbSalarieDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._lbSalarieDe.Location = new System.Drawing.Point(144, 11);
      this._lbSalarieDe.Name = "_lbSalarieDe";
      this._lbSalarieDe.Size = new System.Drawing.Size(30, 14);
      this._lbSalarieDe.TabIndex = 5;
      this._lbSalarieDe.Text = "De :";
      // 
      // DSNSelectionSyntheseDsnMensuelle
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(592, 763);
      this.Name = "DSNSelectionSyntheseDsnMensuelle";
      this.Text = "Sélectionnez...";
      this.Load += new System.EventHandler(this.DSNSelectionSyntheseDsnMensuelle_Load);
      this.PnChoixContainer.ResumeLayout(false);
      this.PnFicheContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
      this.PnContenu.ResumeLayout(false);
      this.PnActions.ResumeLayout(false);
      this._pnChoixRubriques.PnContenu.ResumeLayout(false);
      this._pnChoixRubriques.ResumeLayout(false);
      this._panelRubriquesSelectionnees.ResumeLayout(false);
      this._pnAutresValeurs.ResumeLayout(false);
      this._pnGrilleValeurs.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._grilleRubriqueCalcul)).EndInit();
      this._pnMemoRubriques.ResumeLayout(false);
      this._pnMemoRubriques.PerformLayout();
      this._Affichage.PnContenu.ResumeLayout(false);
      this._Affichage.PnContenu.PerformLayout();
      this._Affichage.ResumeLayout(false);
      this._panelChoixDonnees.PnContenu.ResumeLayout(false);
      this._panelChoixDonnees.PnContenu.PerformLayout();
      this._panelChoixDonnees.ResumeLayout(false);
      this._Filtres.PnContenu.ResumeLayout(false);
      this._Filtres.PnContenu.PerformLayout();
      this._Filtres.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _Affichage;
    private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _Filtres;
    private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelChoixDonnees;
    private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckImprimerNumRubrique;
    private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckVersementsDeCotisations;
    private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckAutresSuspensions;
    private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckFinDeContrat;
    private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckArretdeTravail;
    private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckSalaries;
    private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew Contenu;
    private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalarie;
    private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesA;
    private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesDe;
    private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesA;
    private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalarieDe;    
    private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew paieLabelNew1;
    private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbEnumPresentation;
    private Winforms.Controls.UbiPanel _panelRubriquesSelectionnees;
    private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnMemoRubriques;
    private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbListeRubriquesSelectionnees;
    private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnChoixRubriques;
    private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnAutresValeurs;
    private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrilleValeurs;
    private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleRubriqueCalcul;
  }
}
