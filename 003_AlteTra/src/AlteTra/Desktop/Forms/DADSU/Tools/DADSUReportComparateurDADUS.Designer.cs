namespace AlteTra.Desktop.Forms.DADSU.Tools
{
	partial class DADSUReportComparateurDADUS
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout _cbSalariesDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbEtablissementsDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbSalariesA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbEtablissementsA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DADSUReportComparateurDADUS));
			Janus.Windows.GridEX.GridEXLayout _grilleAutresValeurs_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.Contenu = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._pnFiltres = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._pnSaisieFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._lbSalariesDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._lbSalariesA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._lbEtablissementsDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._lbEtablissementsA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._cbSalariesDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._cbEtablissementsDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._cbSalariesA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._cbEtablissementsA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._pnLabelsFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._lbSalaries = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._lbEtablissements = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._cbDetailPeriodes = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
			this._cbChangePageParValeurs = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
			this._cbAvecNumeroRubrique = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
			this._pnChoixDonnees = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._pnAutresValeurs = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._pnGrilleValeurs = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._grilleAutresValeurs = new AlteTra.Desktop.Forms.Tools.PaieGrille();
			this._lbAutresValeurs = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._pnMemoRubriques = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._tbListeRubriquesSelectionnees = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._pnValeursPredefinies = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._cbReductionCICE = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
			this._cbBasesImpots = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
			this._cbHeures = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
			this._cbExonerationTEPA = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
			this._cbReductionFillon = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
			this._cbBasesSecu = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
			this._pnEcarts = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._pnLabelEcart = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._lbEcart = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._tbEcart = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._cbEcartSeulement = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
			this.PnChoixContainer.SuspendLayout();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this._pnFiltres.PnContenu.SuspendLayout();
			this._pnFiltres.SuspendLayout();
			this._pnSaisieFiltres.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsDe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsA)).BeginInit();
			this._pnLabelsFiltres.SuspendLayout();
			this._pnChoixDonnees.PnContenu.SuspendLayout();
			this._pnChoixDonnees.SuspendLayout();
			this._pnAutresValeurs.SuspendLayout();
			this._pnGrilleValeurs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._grilleAutresValeurs)).BeginInit();
			this._pnMemoRubriques.SuspendLayout();
			this._pnValeursPredefinies.SuspendLayout();
			this._pnEcarts.PnContenu.SuspendLayout();
			this._pnEcarts.SuspendLayout();
			this._pnLabelEcart.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnChoixContainer
			// 
			this.PnChoixContainer.Controls.Add(this._pnChoixDonnees);
			this.PnChoixContainer.Controls.Add(this._pnEcarts);
			this.PnChoixContainer.Controls.Add(this._pnFiltres);
			this.PnChoixContainer.Size = new System.Drawing.Size(821, 429);
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Size = new System.Drawing.Size(824, 550);
			// 
			// BtOK
			// 
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
			this.BtOK.Click += new System.EventHandler(this.BtOK_Click);
			// 
			// PnContenu
			// 
			this.PnContenu.Size = new System.Drawing.Size(844, 550);
			// 
			// PnActions
			// 
			this.PnActions.Location = new System.Drawing.Point(0, 550);
			this.PnActions.Size = new System.Drawing.Size(844, 50);
			// 
			// Contenu
			// 
			this.Contenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Contenu.Location = new System.Drawing.Point(0, 30);
			this.Contenu.Name = "Contenu";
			this.Contenu.Size = new System.Drawing.Size(674, 204);
			this.Contenu.TabIndex = 1;
			// 
			// _pnFiltres
			// 
			this._pnFiltres.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnFiltres.Location = new System.Drawing.Point(0, 0);
			this._pnFiltres.Name = "_pnFiltres";
			// 
			// _pnFiltres.Contenu
			// 
			this._pnFiltres.PnContenu.Controls.Add(this._pnSaisieFiltres);
			this._pnFiltres.PnContenu.Controls.Add(this._pnLabelsFiltres);
			this._pnFiltres.PnContenu.Controls.Add(this._cbDetailPeriodes);
			this._pnFiltres.PnContenu.Controls.Add(this._cbChangePageParValeurs);
			this._pnFiltres.PnContenu.Controls.Add(this._cbAvecNumeroRubrique);
			this._pnFiltres.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnFiltres.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._pnFiltres.PnContenu.Name = "Contenu";
			this._pnFiltres.PnContenu.Size = new System.Drawing.Size(821, 102);
			this._pnFiltres.Size = new System.Drawing.Size(821, 132);
			this._pnFiltres.TabIndex = 6;
			this._pnFiltres.Titre = "Filtres";
			// 
			// _pnSaisieFiltres
			// 
			this._pnSaisieFiltres.Controls.Add(this._lbSalariesDe);
			this._pnSaisieFiltres.Controls.Add(this._lbSalariesA);
			this._pnSaisieFiltres.Controls.Add(this._lbEtablissementsDe);
			this._pnSaisieFiltres.Controls.Add(this._lbEtablissementsA);
			this._pnSaisieFiltres.Controls.Add(this._cbSalariesDe);
			this._pnSaisieFiltres.Controls.Add(this._cbEtablissementsDe);
			this._pnSaisieFiltres.Controls.Add(this._cbSalariesA);
			this._pnSaisieFiltres.Controls.Add(this._cbEtablissementsA);
			this._pnSaisieFiltres.Location = new System.Drawing.Point(106, 2);
			this._pnSaisieFiltres.Name = "_pnSaisieFiltres";
			this._pnSaisieFiltres.Size = new System.Drawing.Size(365, 68);
			this._pnSaisieFiltres.TabIndex = 20;
			// 
			// _lbSalariesDe
			// 
			this._lbSalariesDe.AutoEllipsis = true;
			this._lbSalariesDe.AutoSize = true;
			this._lbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbSalariesDe.Location = new System.Drawing.Point(13, 14);
			this._lbSalariesDe.Name = "_lbSalariesDe";
			this._lbSalariesDe.Size = new System.Drawing.Size(21, 14);
			this._lbSalariesDe.TabIndex = 10;
			this._lbSalariesDe.Text = "de";
			// 
			// _lbSalariesA
			// 
			this._lbSalariesA.AutoEllipsis = true;
			this._lbSalariesA.AutoSize = true;
			this._lbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbSalariesA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbSalariesA.Location = new System.Drawing.Point(130, 14);
			this._lbSalariesA.Name = "_lbSalariesA";
			this._lbSalariesA.Size = new System.Drawing.Size(13, 14);
			this._lbSalariesA.TabIndex = 12;
			this._lbSalariesA.Text = "à";
			// 
			// _lbEtablissementsDe
			// 
			this._lbEtablissementsDe.AutoEllipsis = true;
			this._lbEtablissementsDe.AutoSize = true;
			this._lbEtablissementsDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbEtablissementsDe.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbEtablissementsDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbEtablissementsDe.Location = new System.Drawing.Point(13, 41);
			this._lbEtablissementsDe.Name = "_lbEtablissementsDe";
			this._lbEtablissementsDe.Size = new System.Drawing.Size(21, 14);
			this._lbEtablissementsDe.TabIndex = 14;
			this._lbEtablissementsDe.Text = "de";
			// 
			// _lbEtablissementsA
			// 
			this._lbEtablissementsA.AutoEllipsis = true;
			this._lbEtablissementsA.AutoSize = true;
			this._lbEtablissementsA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbEtablissementsA.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbEtablissementsA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbEtablissementsA.Location = new System.Drawing.Point(130, 41);
			this._lbEtablissementsA.Name = "_lbEtablissementsA";
			this._lbEtablissementsA.Size = new System.Drawing.Size(13, 14);
			this._lbEtablissementsA.TabIndex = 16;
			this._lbEtablissementsA.Text = "à";
			// 
			// _cbSalariesDe
			// 
			this._cbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbSalariesDe.DataSourceExterne = null;
			_cbSalariesDe_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesDe_DesignTimeLayout.LayoutString");
			this._cbSalariesDe.DesignTimeLayout = _cbSalariesDe_DesignTimeLayout;
			this._cbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbSalariesDe.Location = new System.Drawing.Point(40, 9);
			this._cbSalariesDe.Name = "_cbSalariesDe";
			this._cbSalariesDe.SelectedIndex = -1;
			this._cbSalariesDe.SelectedItem = null;
			this._cbSalariesDe.Size = new System.Drawing.Size(84, 22);
			this._cbSalariesDe.TabIndex = 11;
			this._cbSalariesDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			this._cbSalariesDe.ValueChanged += new System.EventHandler(this._cbSalariesDe_ValueChanged);
			// 
			// _cbEtablissementsDe
			// 
			this._cbEtablissementsDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbEtablissementsDe.DataSourceExterne = null;
			_cbEtablissementsDe_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDe_DesignTimeLayout.LayoutString");
			this._cbEtablissementsDe.DesignTimeLayout = _cbEtablissementsDe_DesignTimeLayout;
			this._cbEtablissementsDe.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbEtablissementsDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbEtablissementsDe.Location = new System.Drawing.Point(40, 36);
			this._cbEtablissementsDe.Name = "_cbEtablissementsDe";
			this._cbEtablissementsDe.SelectedIndex = -1;
			this._cbEtablissementsDe.SelectedItem = null;
			this._cbEtablissementsDe.Size = new System.Drawing.Size(84, 22);
			this._cbEtablissementsDe.TabIndex = 15;
			this._cbEtablissementsDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _cbSalariesA
			// 
			this._cbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbSalariesA.DataSourceExterne = null;
			_cbSalariesA_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
			this._cbSalariesA.DesignTimeLayout = _cbSalariesA_DesignTimeLayout;
			this._cbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbSalariesA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbSalariesA.Location = new System.Drawing.Point(149, 9);
			this._cbSalariesA.Name = "_cbSalariesA";
			this._cbSalariesA.SelectedIndex = -1;
			this._cbSalariesA.SelectedItem = null;
			this._cbSalariesA.Size = new System.Drawing.Size(84, 22);
			this._cbSalariesA.TabIndex = 13;
			this._cbSalariesA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			this._cbSalariesA.ValueChanged += new System.EventHandler(this._cbSalariesA_ValueChanged);
			// 
			// _cbEtablissementsA
			// 
			this._cbEtablissementsA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbEtablissementsA.DataSourceExterne = null;
			_cbEtablissementsA_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsA_DesignTimeLayout.LayoutString");
			this._cbEtablissementsA.DesignTimeLayout = _cbEtablissementsA_DesignTimeLayout;
			this._cbEtablissementsA.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbEtablissementsA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbEtablissementsA.Location = new System.Drawing.Point(149, 36);
			this._cbEtablissementsA.Name = "_cbEtablissementsA";
			this._cbEtablissementsA.SelectedIndex = -1;
			this._cbEtablissementsA.SelectedItem = null;
			this._cbEtablissementsA.Size = new System.Drawing.Size(84, 22);
			this._cbEtablissementsA.TabIndex = 17;
			this._cbEtablissementsA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _pnLabelsFiltres
			// 
			this._pnLabelsFiltres.Controls.Add(this._lbSalaries);
			this._pnLabelsFiltres.Controls.Add(this._lbEtablissements);
			this._pnLabelsFiltres.Location = new System.Drawing.Point(4, 2);
			this._pnLabelsFiltres.Name = "_pnLabelsFiltres";
			this._pnLabelsFiltres.Size = new System.Drawing.Size(96, 68);
			this._pnLabelsFiltres.TabIndex = 10;
			// 
			// _lbSalaries
			// 
			this._lbSalaries.AutoEllipsis = true;
			this._lbSalaries.AutoSize = true;
			this._lbSalaries.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
			this._lbSalaries.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbSalaries.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbSalaries.Location = new System.Drawing.Point(3, 12);
			this._lbSalaries.Name = "_lbSalaries";
			this._lbSalaries.Size = new System.Drawing.Size(46, 14);
			this._lbSalaries.TabIndex = 6;
			this._lbSalaries.Text = "Salariés";
			// 
			// _lbEtablissements
			// 
			this._lbEtablissements.AutoEllipsis = true;
			this._lbEtablissements.AutoSize = true;
			this._lbEtablissements.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
			this._lbEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbEtablissements.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbEtablissements.Location = new System.Drawing.Point(3, 40);
			this._lbEtablissements.Name = "_lbEtablissements";
			this._lbEtablissements.Size = new System.Drawing.Size(87, 14);
			this._lbEtablissements.TabIndex = 6;
			this._lbEtablissements.Text = "Etablissements";
			// 
			// _cbDetailPeriodes
			// 
			this._cbDetailPeriodes.AutoSize = true;
			this._cbDetailPeriodes.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbDetailPeriodes.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbDetailPeriodes.Location = new System.Drawing.Point(12, 76);
			this._cbDetailPeriodes.Name = "_cbDetailPeriodes";
			this._cbDetailPeriodes.Size = new System.Drawing.Size(217, 18);
			this._cbDetailPeriodes.TabIndex = 30;
			this._cbDetailPeriodes.Text = "Avec détail des périodes d'activités";
			this._cbDetailPeriodes.UseVisualStyleBackColor = true;
			// 
			// _cbChangePageParValeurs
			// 
			this._cbChangePageParValeurs.AutoSize = true;
			this._cbChangePageParValeurs.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbChangePageParValeurs.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbChangePageParValeurs.Location = new System.Drawing.Point(250, 76);
			this._cbChangePageParValeurs.Name = "_cbChangePageParValeurs";
			this._cbChangePageParValeurs.Size = new System.Drawing.Size(182, 18);
			this._cbChangePageParValeurs.TabIndex = 40;
			this._cbChangePageParValeurs.Text = "Changer de page par valeurs";
			this._cbChangePageParValeurs.UseVisualStyleBackColor = true;
			// 
			// _cbAvecNumeroRubrique
			// 
			this._cbAvecNumeroRubrique.AutoSize = true;
			this._cbAvecNumeroRubrique.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbAvecNumeroRubrique.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbAvecNumeroRubrique.Location = new System.Drawing.Point(450, 76);
			this._cbAvecNumeroRubrique.Name = "_cbAvecNumeroRubrique";
			this._cbAvecNumeroRubrique.Size = new System.Drawing.Size(210, 18);
			this._cbAvecNumeroRubrique.TabIndex = 50;
			this._cbAvecNumeroRubrique.Text = "Imprimer le numéro des rubriques";
			this._cbAvecNumeroRubrique.UseVisualStyleBackColor = true;
			// 
			// _pnChoixDonnees
			// 
			this._pnChoixDonnees.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnChoixDonnees.Location = new System.Drawing.Point(0, 132);
			this._pnChoixDonnees.Name = "_pnChoixDonnees";
			// 
			// _pnChoixDonnees.Contenu
			// 
			this._pnChoixDonnees.PnContenu.Controls.Add(this._pnAutresValeurs);
			this._pnChoixDonnees.PnContenu.Controls.Add(this._pnValeursPredefinies);
			this._pnChoixDonnees.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnChoixDonnees.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._pnChoixDonnees.PnContenu.Name = "Contenu";
			this._pnChoixDonnees.PnContenu.Size = new System.Drawing.Size(821, 175);
			this._pnChoixDonnees.Size = new System.Drawing.Size(821, 205);
			this._pnChoixDonnees.TabIndex = 7;
			this._pnChoixDonnees.Titre = "Choix des données";
			// 
			// _pnAutresValeurs
			// 
			this._pnAutresValeurs.Controls.Add(this._pnGrilleValeurs);
			this._pnAutresValeurs.Controls.Add(this._lbAutresValeurs);
			this._pnAutresValeurs.Controls.Add(this._pnMemoRubriques);
			this._pnAutresValeurs.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnAutresValeurs.Location = new System.Drawing.Point(229, 0);
			this._pnAutresValeurs.Name = "_pnAutresValeurs";
			this._pnAutresValeurs.Size = new System.Drawing.Size(592, 175);
			this._pnAutresValeurs.TabIndex = 51;
			// 
			// _pnGrilleValeurs
			// 
			this._pnGrilleValeurs.Controls.Add(this._grilleAutresValeurs);
			this._pnGrilleValeurs.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnGrilleValeurs.Location = new System.Drawing.Point(0, 14);
			this._pnGrilleValeurs.Name = "_pnGrilleValeurs";
			this._pnGrilleValeurs.Size = new System.Drawing.Size(592, 81);
			this._pnGrilleValeurs.TabIndex = 13;
			// 
			// _grilleAutresValeurs
			// 
			this._grilleAutresValeurs.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this._grilleAutresValeurs.AutoFit = true;
			this._grilleAutresValeurs.BuiltInTextsData = resources.GetString("_grilleAutresValeurs.BuiltInTextsData");
			this._grilleAutresValeurs.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
			this._grilleAutresValeurs.ColumnAutoResize = true;
			_grilleAutresValeurs_DesignTimeLayout.LayoutString = resources.GetString("_grilleAutresValeurs_DesignTimeLayout.LayoutString");
			this._grilleAutresValeurs.DesignTimeLayout = _grilleAutresValeurs_DesignTimeLayout;
			this._grilleAutresValeurs.Dock = System.Windows.Forms.DockStyle.Fill;
			this._grilleAutresValeurs.GroupByBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
			this._grilleAutresValeurs.GroupByBoxVisible = false;
			this._grilleAutresValeurs.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._grilleAutresValeurs.Location = new System.Drawing.Point(0, 0);
			this._grilleAutresValeurs.Name = "_grilleAutresValeurs";
			this._grilleAutresValeurs.Size = new System.Drawing.Size(592, 81);
			this._grilleAutresValeurs.TabIndex = 4;
			this._grilleAutresValeurs.RowCheckStateChanged += new Janus.Windows.GridEX.RowCheckStateChangeEventHandler(this._grilleAutresValeurs_RowCheckStateChanged);
			// 
			// _lbAutresValeurs
			// 
			this._lbAutresValeurs.AutoEllipsis = true;
			this._lbAutresValeurs.AutoSize = true;
			this._lbAutresValeurs.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbAutresValeurs.Dock = System.Windows.Forms.DockStyle.Top;
			this._lbAutresValeurs.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbAutresValeurs.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbAutresValeurs.Location = new System.Drawing.Point(0, 0);
			this._lbAutresValeurs.Margin = new System.Windows.Forms.Padding(3);
			this._lbAutresValeurs.Name = "_lbAutresValeurs";
			this._lbAutresValeurs.Size = new System.Drawing.Size(267, 14);
			this._lbAutresValeurs.TabIndex = 7;
			this._lbAutresValeurs.Text = "Autres valeurs (Sélection de 10 valeurs max.)  :";
			// 
			// _pnMemoRubriques
			// 
			this._pnMemoRubriques.Controls.Add(this._tbListeRubriquesSelectionnees);
			this._pnMemoRubriques.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnMemoRubriques.Location = new System.Drawing.Point(0, 95);
			this._pnMemoRubriques.Name = "_pnMemoRubriques";
			this._pnMemoRubriques.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this._pnMemoRubriques.Size = new System.Drawing.Size(592, 80);
			this._pnMemoRubriques.TabIndex = 14;
			// 
			// _tbListeRubriquesSelectionnees
			// 
			this._tbListeRubriquesSelectionnees.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.ReadOnlyMemo;
			this._tbListeRubriquesSelectionnees.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tbListeRubriquesSelectionnees.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbListeRubriquesSelectionnees.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbListeRubriquesSelectionnees.Location = new System.Drawing.Point(0, 10);
			this._tbListeRubriquesSelectionnees.Multiline = true;
			this._tbListeRubriquesSelectionnees.Name = "_tbListeRubriquesSelectionnees";
			this._tbListeRubriquesSelectionnees.Size = new System.Drawing.Size(592, 70);
			this._tbListeRubriquesSelectionnees.TabIndex = 13;
			this._tbListeRubriquesSelectionnees.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _pnValeursPredefinies
			// 
			this._pnValeursPredefinies.Controls.Add(this._cbReductionCICE);
			this._pnValeursPredefinies.Controls.Add(this._cbBasesImpots);
			this._pnValeursPredefinies.Controls.Add(this._cbHeures);
			this._pnValeursPredefinies.Controls.Add(this._cbExonerationTEPA);
			this._pnValeursPredefinies.Controls.Add(this._cbReductionFillon);
			this._pnValeursPredefinies.Controls.Add(this._cbBasesSecu);
			this._pnValeursPredefinies.Dock = System.Windows.Forms.DockStyle.Left;
			this._pnValeursPredefinies.Location = new System.Drawing.Point(0, 0);
			this._pnValeursPredefinies.Name = "_pnValeursPredefinies";
			this._pnValeursPredefinies.Size = new System.Drawing.Size(229, 175);
			this._pnValeursPredefinies.TabIndex = 52;
			// 
			// _cbReductionCICE
			// 
			this._cbReductionCICE.AutoSize = true;
			this._cbReductionCICE.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbReductionCICE.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbReductionCICE.Location = new System.Drawing.Point(12, 83);
			this._cbReductionCICE.Name = "_cbReductionCICE";
			this._cbReductionCICE.Size = new System.Drawing.Size(110, 18);
			this._cbReductionCICE.TabIndex = 35;
			this._cbReductionCICE.Text = "Réduction CICE";
			this._cbReductionCICE.UseVisualStyleBackColor = true;
			this._cbReductionCICE.CheckStateChanged += new System.EventHandler(this._cbPredefinie_CheckedChanged);
			// 
			// _cbBasesImpots
			// 
			this._cbBasesImpots.AutoSize = true;
			this._cbBasesImpots.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbBasesImpots.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbBasesImpots.Location = new System.Drawing.Point(12, 35);
			this._cbBasesImpots.Name = "_cbBasesImpots";
			this._cbBasesImpots.Size = new System.Drawing.Size(98, 18);
			this._cbBasesImpots.TabIndex = 20;
			this._cbBasesImpots.Text = "Bases Impôts";
			this._cbBasesImpots.UseVisualStyleBackColor = true;
			this._cbBasesImpots.CheckedChanged += new System.EventHandler(this._cbPredefinie_CheckedChanged);
			// 
			// _cbHeures
			// 
			this._cbHeures.AutoSize = true;
			this._cbHeures.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbHeures.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbHeures.Location = new System.Drawing.Point(12, 130);
			this._cbHeures.Name = "_cbHeures";
			this._cbHeures.Size = new System.Drawing.Size(64, 18);
			this._cbHeures.TabIndex = 50;
			this._cbHeures.Text = "Heures";
			this._cbHeures.UseVisualStyleBackColor = true;
			this._cbHeures.CheckStateChanged += new System.EventHandler(this._cbPredefinie_CheckedChanged);
			// 
			// _cbExonerationTEPA
			// 
			this._cbExonerationTEPA.AutoSize = true;
			this._cbExonerationTEPA.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbExonerationTEPA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbExonerationTEPA.Location = new System.Drawing.Point(12, 106);
			this._cbExonerationTEPA.Name = "_cbExonerationTEPA";
			this._cbExonerationTEPA.Size = new System.Drawing.Size(130, 18);
			this._cbExonerationTEPA.TabIndex = 40;
			this._cbExonerationTEPA.Text = "Exonérations TEPA";
			this._cbExonerationTEPA.UseVisualStyleBackColor = true;
			this._cbExonerationTEPA.CheckStateChanged += new System.EventHandler(this._cbPredefinie_CheckedChanged);
			// 
			// _cbReductionFillon
			// 
			this._cbReductionFillon.AutoSize = true;
			this._cbReductionFillon.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbReductionFillon.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbReductionFillon.Location = new System.Drawing.Point(12, 59);
			this._cbReductionFillon.Name = "_cbReductionFillon";
			this._cbReductionFillon.Size = new System.Drawing.Size(111, 18);
			this._cbReductionFillon.TabIndex = 30;
			this._cbReductionFillon.Text = "Réduction Fillon";
			this._cbReductionFillon.UseVisualStyleBackColor = true;
			this._cbReductionFillon.CheckStateChanged += new System.EventHandler(this._cbPredefinie_CheckedChanged);
			// 
			// _cbBasesSecu
			// 
			this._cbBasesSecu.AutoSize = true;
			this._cbBasesSecu.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbBasesSecu.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbBasesSecu.Location = new System.Drawing.Point(12, 11);
			this._cbBasesSecu.Name = "_cbBasesSecu";
			this._cbBasesSecu.Size = new System.Drawing.Size(146, 18);
			this._cbBasesSecu.TabIndex = 10;
			this._cbBasesSecu.Text = "Bases Sécurité Sociale";
			this._cbBasesSecu.UseVisualStyleBackColor = true;
			this._cbBasesSecu.CheckedChanged += new System.EventHandler(this._cbPredefinie_CheckedChanged);
			// 
			// _pnEcarts
			// 
			this._pnEcarts.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnEcarts.Location = new System.Drawing.Point(0, 337);
			this._pnEcarts.Name = "_pnEcarts";
			// 
			// _pnEcarts.Contenu
			// 
			this._pnEcarts.PnContenu.Controls.Add(this._pnLabelEcart);
			this._pnEcarts.PnContenu.Controls.Add(this._tbEcart);
			this._pnEcarts.PnContenu.Controls.Add(this._cbEcartSeulement);
			this._pnEcarts.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnEcarts.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._pnEcarts.PnContenu.Name = "Contenu";
			this._pnEcarts.PnContenu.Size = new System.Drawing.Size(821, 62);
			this._pnEcarts.Size = new System.Drawing.Size(821, 92);
			this._pnEcarts.TabIndex = 8;
			this._pnEcarts.Titre = "Ecarts";
			// 
			// _pnLabelEcart
			// 
			this._pnLabelEcart.Controls.Add(this._lbEcart);
			this._pnLabelEcart.Location = new System.Drawing.Point(12, 32);
			this._pnLabelEcart.Name = "_pnLabelEcart";
			this._pnLabelEcart.Size = new System.Drawing.Size(55, 22);
			this._pnLabelEcart.TabIndex = 42;
			// 
			// _lbEcart
			// 
			this._lbEcart.AutoEllipsis = true;
			this._lbEcart.AutoSize = true;
			this._lbEcart.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
			this._lbEcart.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbEcart.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbEcart.Location = new System.Drawing.Point(3, 1);
			this._lbEcart.Name = "_lbEcart";
			this._lbEcart.Size = new System.Drawing.Size(43, 14);
			this._lbEcart.TabIndex = 31;
			this._lbEcart.Text = "Ecart :";
			// 
			// _tbEcart
			// 
			this._tbEcart.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbEcart.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbEcart.Location = new System.Drawing.Point(70, 30);
			this._tbEcart.Name = "_tbEcart";
			this._tbEcart.Size = new System.Drawing.Size(105, 22);
			this._tbEcart.TabIndex = 20;
			this._tbEcart.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _cbEcartSeulement
			// 
			this._cbEcartSeulement.AutoSize = true;
			this._cbEcartSeulement.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbEcartSeulement.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._cbEcartSeulement.Location = new System.Drawing.Point(10, 6);
			this._cbEcartSeulement.Name = "_cbEcartSeulement";
			this._cbEcartSeulement.Size = new System.Drawing.Size(233, 18);
			this._cbEcartSeulement.TabIndex = 10;
			this._cbEcartSeulement.Text = "N'imprimer que les salariés avec écarts";
			this._cbEcartSeulement.UseVisualStyleBackColor = true;
			// 
			// DADSUReportComparateurDADUS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(844, 660);
			this.Name = "DADSUReportComparateurDADUS";
			this.Text = "Comparateur DADS-U";
			this.PnChoixContainer.ResumeLayout(false);
			this.PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			this._pnFiltres.PnContenu.ResumeLayout(false);
			this._pnFiltres.PnContenu.PerformLayout();
			this._pnFiltres.ResumeLayout(false);
			this._pnSaisieFiltres.ResumeLayout(false);
			this._pnSaisieFiltres.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsDe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbEtablissementsA)).EndInit();
			this._pnLabelsFiltres.ResumeLayout(false);
			this._pnLabelsFiltres.PerformLayout();
			this._pnChoixDonnees.PnContenu.ResumeLayout(false);
			this._pnChoixDonnees.ResumeLayout(false);
			this._pnAutresValeurs.ResumeLayout(false);
			this._pnAutresValeurs.PerformLayout();
			this._pnGrilleValeurs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._grilleAutresValeurs)).EndInit();
			this._pnMemoRubriques.ResumeLayout(false);
			this._pnMemoRubriques.PerformLayout();
			this._pnValeursPredefinies.ResumeLayout(false);
			this._pnValeursPredefinies.PerformLayout();
			this._pnEcarts.PnContenu.ResumeLayout(false);
			this._pnEcarts.PnContenu.PerformLayout();
			this._pnEcarts.ResumeLayout(false);
			this._pnLabelEcart.ResumeLayout(false);
			this._pnLabelEcart.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew Contenu;
		private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnFiltres;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisieFiltres;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesDe;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesA;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissementsDe;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissementsA;
		private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesDe;
		private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbEtablissementsDe;
		private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesA;
		private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbEtablissementsA;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsFiltres;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalaries;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissements;
		private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbDetailPeriodes;
		private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbAvecNumeroRubrique;
		private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbChangePageParValeurs;
		private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnChoixDonnees;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnAutresValeurs;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrilleValeurs;
		private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleAutresValeurs;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbAutresValeurs;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnMemoRubriques;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbListeRubriquesSelectionnees;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnValeursPredefinies;
		private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbBasesImpots;
		private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbHeures;
		private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbExonerationTEPA;
		private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbReductionFillon;
		private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbBasesSecu;
		private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnEcarts;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelEcart;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEcart;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbEcart;
		private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbEcartSeulement;
		private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbReductionCICE;
	}
}
