namespace AlteTra.Desktop.Forms.DSN.Pages
{
	partial class DSN_SuiviDeclarations
	{
		#region Code généré par le Concepteur de composants

		/// <summary> 
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSN_SuiviDeclarations));
            Janus.Windows.GridEX.GridEXLayout _grilleDeclarations_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.Common.Layouts.JanusLayoutReference _grilleDeclarations_DesignTimeLayout_Reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.FormatConditions.Condition0.FormatStyle.BackgroundImage");
            Janus.Windows.GridEX.GridEXLayout CbListePeriode_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.btHonorairesMenu = new Janus.Windows.Ribbon.DropDownCommand();
            this.btBeneficiaires = new Janus.Windows.Ribbon.DropDownCommand();
            this.btHonoraires = new Janus.Windows.Ribbon.DropDownCommand();
            this.btImportPnm = new Janus.Windows.Ribbon.DropDownCommand();
            this.separatorCommand1 = new Janus.Windows.Ribbon.SeparatorCommand();
            this.btImportsMenu = new Janus.Windows.Ribbon.DropDownCommand();
            this.btImportBeneficiaires = new Janus.Windows.Ribbon.DropDownCommand();
            this.btImportHonoraires = new Janus.Windows.Ribbon.DropDownCommand();
            this._imprimerDSNControlesMetiers = new System.Windows.Forms.ToolStripMenuItem();
            this._btImprimerDSNControlesMetiers = new Janus.Windows.Ribbon.DropDownCommand();
            this._imprimerDSNFicheInformationSalarieCNIL = new System.Windows.Forms.ToolStripMenuItem();
            this._btDSNFicheInformationSalarieCNIL = new Janus.Windows.Ribbon.DropDownCommand();
            this._repriseHistoriqueItem = new System.Windows.Forms.ToolStripMenuItem();
            this._annuleRemplaceItem = new System.Windows.Forms.ToolStripMenuItem();
            this._annuleItem = new System.Windows.Forms.ToolStripMenuItem();
            this._creerFractionnementItem = new System.Windows.Forms.ToolStripMenuItem();
            this._coherenceDSNItem = new System.Windows.Forms.ToolStripMenuItem();
            this._identifiantsEnvois = new System.Windows.Forms.ToolStripMenuItem();
            this._imprimerDSNItem = new System.Windows.Forms.ToolStripMenuItem();
            this._imprimerEtatAnnuelPASItem = new System.Windows.Forms.ToolStripMenuItem();
            this._btImprimerDSN = new Janus.Windows.Ribbon.DropDownCommand();
            this._btImprimerEtatAnnuelPAS = new Janus.Windows.Ribbon.DropDownCommand();
            this._imprimerDSNComparateurItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imprimerSyntheseMontantsDSNItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btImprimerSyntheseMontantsDSN = new Janus.Windows.Ribbon.DropDownCommand();
            this._btImprimerDSNCotisationsURSSAF = new Janus.Windows.Ribbon.DropDownCommand();
            this._btImprimerDSNComparateur = new Janus.Windows.Ribbon.DropDownCommand();
            this._btImprimerVersements = new Janus.Windows.Ribbon.DropDownCommand();
            this._btImprimerVersementsOrganisme = new Janus.Windows.Ribbon.DropDownCommand();
            this._imprimerDSNCotisationsURSSAFItem = new System.Windows.Forms.ToolStripMenuItem();
            this._imprimerVersementsItem = new System.Windows.Forms.ToolStripMenuItem();
            this._imprimerVersementsOrganismeItem = new System.Windows.Forms.ToolStripMenuItem();
            this._btEvenementsDSN = new Janus.Windows.Ribbon.DropDownCommand();
            this._btEvntArretTravail = new Janus.Windows.Ribbon.DropDownCommand();
            this._btEvntAmorcageDonnees = new Janus.Windows.Ribbon.DropDownCommand();
            this._btEvntFinContrat = new Janus.Windows.Ribbon.DropDownCommand();
            this._btEvntChomage = new Janus.Windows.Ribbon.DropDownCommand();
            this._btContratsTravail = new Janus.Windows.Ribbon.DropDownCommand();
            this._btnActionnariat = new Janus.Windows.Ribbon.DropDownCommand();
            this._btActions = new Janus.Windows.Ribbon.DropDownCommand();
            this._btOptions = new Janus.Windows.Ribbon.DropDownCommand();
            this._btBonsSouscription = new Janus.Windows.Ribbon.DropDownCommand();
            this._btImportActionsOptionsBons = new Janus.Windows.Ribbon.DropDownCommand();
            this._btImportActions = new Janus.Windows.Ribbon.DropDownCommand();
            this._btImportOptions = new Janus.Windows.Ribbon.DropDownCommand();
            this._btImportBonsSouscription = new Janus.Windows.Ribbon.DropDownCommand();
            this._btCreerFractionnement = new Janus.Windows.Ribbon.ButtonCommand();
            this._btAnnuleRemplace = new Janus.Windows.Ribbon.ButtonCommand();
            this._btAnnule = new Janus.Windows.Ribbon.ButtonCommand();
            this._dsnCtlItem = new System.Windows.Forms.ToolStripMenuItem();
            this._dsnFPOCItem = new System.Windows.Forms.ToolStripMenuItem();
            this._dsneCtlItem = new System.Windows.Forms.ToolStripMenuItem();
            this._switchCTItem = new System.Windows.Forms.ToolStripMenuItem();
            this._modifierAssistantItem = new System.Windows.Forms.ToolStripMenuItem();
            this._modifierGrilleItem = new System.Windows.Forms.ToolStripMenuItem();
            this._modifierGrilleEtablissementsItem = new System.Windows.Forms.ToolStripMenuItem();
            this._modifierGrilleSalariesItem = new System.Windows.Forms.ToolStripMenuItem();
            this._btModifierAssistant = new Janus.Windows.Ribbon.DropDownCommand();
            this._btModifierGrille = new Janus.Windows.Ribbon.DropDownCommand();
            this.btModifierGrilleEtablissements = new Janus.Windows.Ribbon.DropDownCommand();
            this.btModifierGrilleSalaries = new Janus.Windows.Ribbon.DropDownCommand();
            this._separatorDsnEasyItem = new System.Windows.Forms.ToolStripSeparator();
            this._dsnEasyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._detailMontantsUrssafItem = new System.Windows.Forms.ToolStripMenuItem();
            this._analyseMontantsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versementItem = new System.Windows.Forms.ToolStripMenuItem();
            this._btDsnToutes = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btDsnMensuelles = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btDsnArretsTravail = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btDsnFinsContrat = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btDsnHistoriques = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btDsnAmorcageDonnees = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._webBrowser = new Microsoft.Web.WebView2.WinForms.WebView2();
            this._separatorDsnEasy = new Janus.Windows.Ribbon.SeparatorCommand();
            this._btDsnEasyMenu = new Janus.Windows.Ribbon.DropDownCommand();
            this._btDetailMontantsUrssaf = new Janus.Windows.Ribbon.DropDownCommand();
            this._btAnalyseMontants = new Janus.Windows.Ribbon.DropDownCommand();
            this.btVersements = new Janus.Windows.Ribbon.DropDownCommand();
            this._btDsnSuivi = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btSyntheseDsnMensuelle = new Janus.Windows.Ribbon.DropDownCommand();
            this._syntheseDsnMensuelleItem = new System.Windows.Forms.ToolStripMenuItem();
            this._btnClearToken = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.separatorCommand2 = new Janus.Windows.Ribbon.SeparatorCommand();
            this.btConnexionEdi = new Janus.Windows.Ribbon.ButtonCommand();
            this._btDsnVersements = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btDsnVersementsRetraite = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btDsnVersementsOC = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.btnVersements = new Janus.Windows.Ribbon.ButtonCommand();
            this.btnRegularisations = new Janus.Windows.Ribbon.ButtonCommand();
            ((System.ComponentModel.ISupportInitialize)(this.ListeDeclarations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._grilleDeclarations)).BeginInit();
            this.PnDroiteContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.PnGaucheContenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._splitter)).BeginInit();
            this._splitter.SuspendLayout();
            this.PnTabs.SuspendLayout();
            this.PnRibbon.SuspendLayout();
            this.PnTabsEtendu.SuspendLayout();
            this.SuspendLayout();
            // 
            // RbGroupDeclaration
            // 
            this.RbGroupDeclaration.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this._btCreerFractionnement,
            this._btAnnuleRemplace,
            this._btAnnule,
            this._separatorDsnEasy,
            this._btDsnEasyMenu});
            this.RbGroupDeclaration.DialogButtonSuperTipSettings.ImageListProvider = this.RbGroupDeclaration;
            this.RbGroupDeclaration.SuperTipSettings.ImageListProvider = this.RbGroupDeclaration;
            // 
            // BtModifier
            // 
            this.BtModifier.Enabled = false;
            this.BtModifier.SuperTipSettings.ImageListProvider = this.BtModifier;
            // 
            // ListeDeclarations
            // 
            this.ListeDeclarations.DataSource = null;
            // 
            // BtModifierMenu
            // 
            this.BtModifierMenu.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this._btModifierAssistant,
            this._btModifierGrille});
            this.BtModifierMenu.Enabled = false;
            this.BtModifierMenu.SuperTipSettings.ImageListProvider = this.BtModifierMenu;
            // 
            // RbGroupOutils
            // 
            this.RbGroupOutils.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btConnexionEdi,
            this.separatorCommand2,
            this._btEvenementsDSN,
            this.btnVersements,
            this.btHonorairesMenu,
            this._btnActionnariat,
            this.btnRegularisations});
            this.RbGroupOutils.DialogButtonSuperTipSettings.ImageListProvider = this.RbGroupOutils;
            this.RbGroupOutils.SuperTipSettings.ImageListProvider = this.RbGroupOutils;
            // 
            // BtParametrageCalculs
            // 
            this.BtParametrageCalculs.SuperTipSettings.ImageListProvider = this.BtParametrageCalculs;
            // 
            // BtCreer
            // 
            this.BtCreer.Enabled = false;
            this.BtCreer.SuperTipSettings.ImageListProvider = this.BtCreer;
            // 
            // BtEnvoyer
            // 
            this.BtEnvoyer.Enabled = false;
            this.BtEnvoyer.SuperTipSettings.ImageListProvider = this.BtEnvoyer;
            // 
            // BtParametrageDeclarations
            // 
            this.BtParametrageDeclarations.Enabled = false;
            this.BtParametrageDeclarations.SuperTipSettings.ImageListProvider = this.BtParametrageDeclarations;
            // 
            // _btImporter
            // 
            this._btImporter.SuperTipSettings.ImageListProvider = this._btImporter;
            // 
            // _grilleDeclarations
            // 
            _grilleDeclarations_DesignTimeLayout_Reference_0.Instance = resources.GetObject("_grilleDeclarations_DesignTimeLayout_Reference_0.Instance");
            _grilleDeclarations_DesignTimeLayout.LayoutReferences.AddRange(new Janus.Windows.Common.Layouts.JanusLayoutReference[] {
            _grilleDeclarations_DesignTimeLayout_Reference_0});
            _grilleDeclarations_DesignTimeLayout.LayoutString = resources.GetString("_grilleDeclarations_DesignTimeLayout.LayoutString");
            this._grilleDeclarations.DesignTimeLayout = _grilleDeclarations_DesignTimeLayout;
            this._grilleDeclarations.Size = new System.Drawing.Size(560, 373);
            // 
            // BtSuiviDossiers
            // 
            this.BtSuiviDossiers.SuperTipSettings.ImageListProvider = this.BtSuiviDossiers;
            // 
            // BtSupprimer
            // 
            this.BtSupprimer.Enabled = false;
            this.BtSupprimer.SuperTipSettings.ImageListProvider = this.BtSupprimer;
            // 
            // BtImprimerMenu
            // 
            this.BtImprimerMenu.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this._btImprimerDSN,
            this._btImprimerDSNComparateur,
            this.btImprimerSyntheseMontantsDSN,
            this._btSyntheseDsnMensuelle,
            this._btImprimerDSNControlesMetiers,
            this._btImprimerDSNCotisationsURSSAF,
            this._btImprimerVersements,
            this._btImprimerVersementsOrganisme,
            this._btDSNFicheInformationSalarieCNIL,
            this._btImprimerEtatAnnuelPAS});
            this.BtImprimerMenu.Enabled = false;
            this.BtImprimerMenu.SuperTipSettings.ImageListProvider = this.BtImprimerMenu;
            this.BtImprimerMenu.Visible = false;
            // 
            // BtImprimerSeul
            // 
            this.BtImprimerSeul.Enabled = false;
            this.BtImprimerSeul.SuperTipSettings.ImageListProvider = this.BtImprimerSeul;
            // 
            // DpPeriodeDe
            // 
            this.DpPeriodeDe.DropDownCalendar.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this.DpPeriodeDe.DropDownCalendar.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this.DpPeriodeDe.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // DpPeriodeA
            // 
            this.DpPeriodeA.DropDownCalendar.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this.DpPeriodeA.DropDownCalendar.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this.DpPeriodeA.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // PnListeContainer
            // 
            this.PnListeContainer.Size = new System.Drawing.Size(560, 413);
            // 
            // CbListePeriode
            // 
            CbListePeriode_DesignTimeLayout.LayoutString = resources.GetString("CbListePeriode_DesignTimeLayout.LayoutString");
            this.CbListePeriode.DesignTimeLayout = CbListePeriode_DesignTimeLayout;
            // 
            // PnDroiteContenu
            // 
            this.PnDroiteContenu.Location = new System.Drawing.Point(5, 40);
            this.PnDroiteContenu.Size = new System.Drawing.Size(563, 416);
            // 
            // BtFermer
            // 
            this.BtFermer.Location = new System.Drawing.Point(846, 13);
            this.BtFermer.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnGaucheContenu
            // 
            this.PnGaucheContenu.Controls.Add(this._webBrowser);
            this.PnGaucheContenu.Location = new System.Drawing.Point(10, 40);
            this.PnGaucheContenu.Size = new System.Drawing.Size(367, 416);
            // 
            // Ribbon
            // 
            this.Ribbon.ControlBoxMenu.SuperTipSettings.ImageListProvider = this.Ribbon.ControlBoxMenu;
            this.Ribbon.SuperTipComponent.AutoPopDelay = 2000;
            this.Ribbon.SuperTipComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ribbon.SuperTipComponent.ImageList = null;
            // 
            // PnGaucheTitre
            // 
            this.PnGaucheTitre.Size = new System.Drawing.Size(367, 30);
            // 
            // PnDroiteTitre
            // 
            this.PnDroiteTitre.Size = new System.Drawing.Size(563, 30);
            // 
            // _splitter
            // 
            this._splitter.Size = new System.Drawing.Size(964, 466);
            this._splitter.SplitterDistance = 382;
            // 
            // PnTabs
            // 
            this.PnTabs.Controls.Add(this._btnClearToken);
            this.PnTabs.Controls.Add(this._btDsnSuivi);
            this.PnTabs.Controls.Add(this._btDsnVersements);
            this.PnTabs.Controls.Add(this._btDsnAmorcageDonnees);
            this.PnTabs.Controls.Add(this._btDsnHistoriques);
            this.PnTabs.Controls.Add(this._btDsnFinsContrat);
            this.PnTabs.Controls.Add(this._btDsnArretsTravail);
            this.PnTabs.Controls.Add(this._btDsnMensuelles);
            this.PnTabs.Controls.Add(this._btDsnToutes);
            this.PnTabs.Size = new System.Drawing.Size(964, 40);
            // 
            // PnTabsEtendu
            // 
            this.PnTabsEtendu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PnTabsEtendu.Controls.Add(this._btDsnVersementsOC);
            this.PnTabsEtendu.Controls.Add(this._btDsnVersementsRetraite);
            this.PnTabsEtendu.Location = new System.Drawing.Point(0, 72);
            this.PnTabsEtendu.Size = new System.Drawing.Size(964, 39);
            // 
            // btHonorairesMenu
            // 
            this.btHonorairesMenu.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btBeneficiaires,
            this.btHonoraires,
            this.btImportPnm,
            this.separatorCommand1,
            this.btImportsMenu});
            this.btHonorairesMenu.Key = "HonorairesMenu";
            this.btHonorairesMenu.Name = "btHonorairesMenu";
            this.btHonorairesMenu.SuperTipSettings.ImageListProvider = this.btHonorairesMenu;
            this.btHonorairesMenu.Text = "Honoraires";
            // 
            // btBeneficiaires
            // 
            this.btBeneficiaires.Key = "Beneficiaires";
            this.btBeneficiaires.Name = "btBeneficiaires";
            this.btBeneficiaires.SuperTipSettings.ImageListProvider = this.btBeneficiaires;
            this.btBeneficiaires.Text = "Bénéficiaires";
            this.btBeneficiaires.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btBeneficiaires_Click);
            // 
            // btHonoraires
            // 
            this.btHonoraires.Key = "Honoraires";
            this.btHonoraires.Name = "btHonoraires";
            this.btHonoraires.SuperTipSettings.ImageListProvider = this.btHonoraires;
            this.btHonoraires.Text = "Honoraires";
            this.btHonoraires.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btHonoraires_Click);
            // 
            // btImportPnm
            // 
            this.btImportPnm.Key = "ImportHonoraires";
            this.btImportPnm.Name = "btImportPnm";
            this.btImportPnm.SuperTipSettings.ImageListProvider = this.btImportPnm;
            this.btImportPnm.Text = "Import";
            this.btImportPnm.Visible = false;
            this.btImportPnm.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btImportHonoraires_Click);
            // 
            // separatorCommand1
            // 
            this.separatorCommand1.Key = "separatorCommand1";
            this.separatorCommand1.Name = "separatorCommand1";
            // 
            // btImportsMenu
            // 
            this.btImportsMenu.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btImportBeneficiaires,
            this.btImportHonoraires});
            this.btImportsMenu.Key = "btImportsMenu";
            this.btImportsMenu.Name = "btImportsMenu";
            this.btImportsMenu.SuperTipSettings.ImageListProvider = this.btImportsMenu;
            this.btImportsMenu.Text = "Imports";
            // 
            // btImportBeneficiaires
            // 
            this.btImportBeneficiaires.Key = "btImportBeneficiaires";
            this.btImportBeneficiaires.Name = "btImportBeneficiaires";
            this.btImportBeneficiaires.SuperTipSettings.ImageListProvider = this.btImportBeneficiaires;
            this.btImportBeneficiaires.Text = "Bénéficiaires";
            this.btImportBeneficiaires.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btImportBeneficiaires_Click);
            // 
            // btImportHonoraires
            // 
            this.btImportHonoraires.Key = "btImportHonoraires";
            this.btImportHonoraires.Name = "btImportHonoraires";
            this.btImportHonoraires.SuperTipSettings.ImageListProvider = this.btImportHonoraires;
            this.btImportHonoraires.Text = "Honoraires";
            this.btImportHonoraires.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btImportHonoraires_Click);
            // 
            // _imprimerDSNControlesMetiers
            // 
            this._imprimerDSNControlesMetiers.Name = "_imprimerDSNControlesMetiers";
            this._imprimerDSNControlesMetiers.Size = new System.Drawing.Size(220, 22);
            this._imprimerDSNControlesMetiers.Text = "Contrôles métiers";
            this._imprimerDSNControlesMetiers.Click += new System.EventHandler(this._imprimerDSNControlesMetiers_Click);
            // 
            // _btImprimerDSNControlesMetiers
            // 
            this._btImprimerDSNControlesMetiers.Key = "ImprimerDSNControlesMetiers";
            this._btImprimerDSNControlesMetiers.Name = "_btImprimerDSNControlesMetiers";
            this._btImprimerDSNControlesMetiers.SuperTipSettings.ImageListProvider = this._btImprimerDSNControlesMetiers;
            this._btImprimerDSNControlesMetiers.Text = "Contrôles métiers";
            this._btImprimerDSNControlesMetiers.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerDSNControlesMetiers_Click);
            // 
            // _imprimerDSNFicheInformationSalarieCNIL
            // 
            this._imprimerDSNFicheInformationSalarieCNIL.Name = "_imprimerDSNFicheInformationSalarieCNIL";
            this._imprimerDSNFicheInformationSalarieCNIL.Size = new System.Drawing.Size(220, 22);
            this._imprimerDSNFicheInformationSalarieCNIL.Text = "Fiche d\'information salarié";
            this._imprimerDSNFicheInformationSalarieCNIL.Click += new System.EventHandler(this._imprimerDSNFicheInformationSalarieCNIL_Click);
            // 
            // _btDSNFicheInformationSalarieCNIL
            // 
            this._btDSNFicheInformationSalarieCNIL.Key = "ImprimerDSNFicheInformationSalarieCNIL";
            this._btDSNFicheInformationSalarieCNIL.Name = "_btDSNFicheInformationSalarieCNIL";
            this._btDSNFicheInformationSalarieCNIL.SuperTipSettings.ImageListProvider = this._btDSNFicheInformationSalarieCNIL;
            this._btDSNFicheInformationSalarieCNIL.Text = "Fiche d\'information salarié";
            this._btDSNFicheInformationSalarieCNIL.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btDSNFicheInformationSalarieCNIL_Click);
            // 
            // _repriseHistoriqueItem
            // 
            this._repriseHistoriqueItem.Name = "_repriseHistoriqueItem";
            this._repriseHistoriqueItem.Size = new System.Drawing.Size(252, 22);
            this._repriseHistoriqueItem.Text = "Nouvelles déclarations de reprise d\'historique";
            this._repriseHistoriqueItem.Click += new System.EventHandler(this._repriseHistoriqueItem_Click);
            // 
            // _annuleRemplaceItem
            // 
            this._annuleRemplaceItem.Name = "_annuleRemplaceItem";
            this._annuleRemplaceItem.Size = new System.Drawing.Size(252, 22);
            this._annuleRemplaceItem.Text = "Annuler et remplacer la déclaration";
            this._annuleRemplaceItem.Click += new System.EventHandler(this._annuleRemplaceItem_Click);
            // 
            // _annuleItem
            // 
            this._annuleItem.Name = "_annuleItem";
            this._annuleItem.Size = new System.Drawing.Size(252, 22);
            this._annuleItem.Text = "Annuler la déclaration";
            this._annuleItem.Click += new System.EventHandler(this._annuleItem_Click);
            // 
            // _creerFractionnementItem
            // 
            this._creerFractionnementItem.Name = "_creerFractionnementItem";
            this._creerFractionnementItem.Size = new System.Drawing.Size(252, 22);
            this._creerFractionnementItem.Text = "Créer une déclaration fractionnée";
            this._creerFractionnementItem.Click += new System.EventHandler(this._creerFractionnementItem_Click);
            // 
            // _coherenceDSNItem
            // 
            this._coherenceDSNItem.Name = "_coherenceDSNItem";
            this._coherenceDSNItem.Size = new System.Drawing.Size(252, 22);
            this._coherenceDSNItem.Text = "Cohérence DSN";
            this._coherenceDSNItem.Click += new System.EventHandler(this._coherenceDSNItem_Click);
            // 
            // _identifiantsEnvois
            // 
            this._identifiantsEnvois.Name = "_identifiantsEnvois";
            this._identifiantsEnvois.Size = new System.Drawing.Size(252, 22);
            this._identifiantsEnvois.Text = "Voir les identifiants d\'envois";
            this._identifiantsEnvois.Click += new System.EventHandler(this._identifiantsEnvois_Click);
            // 
            // _imprimerDSNItem
            // 
            this._imprimerDSNItem.Name = "_imprimerDSNItem";
            this._imprimerDSNItem.Size = new System.Drawing.Size(220, 22);
            this._imprimerDSNItem.Text = "Edition globale";
            this._imprimerDSNItem.Click += new System.EventHandler(this._imprimerDSNItem_Click);
            // 
            // _imprimerEtatAnnuelPASItem
            // 
            this._imprimerEtatAnnuelPASItem.Name = "_imprimerEtatAnnuelPASItem";
            this._imprimerEtatAnnuelPASItem.Size = new System.Drawing.Size(220, 22);
            this._imprimerEtatAnnuelPASItem.Text = "Etat annuel PAS";
            this._imprimerEtatAnnuelPASItem.Click += new System.EventHandler(this._imprimerEtatAnnuelPASItem_Click);
            // 
            // _btImprimerDSN
            // 
            this._btImprimerDSN.Key = "ImprimerDSN";
            this._btImprimerDSN.Name = "_btImprimerDSN";
            this._btImprimerDSN.SuperTipSettings.ImageListProvider = this._btImprimerDSN;
            this._btImprimerDSN.Text = "Edition globale";
            this._btImprimerDSN.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerDSN_Click);
            // 
            // _btImprimerEtatAnnuelPAS
            // 
            this._btImprimerEtatAnnuelPAS.Key = "ImprimerEtatAnnuelPAS";
            this._btImprimerEtatAnnuelPAS.Name = "_btImprimerEtatAnnuelPAS";
            this._btImprimerEtatAnnuelPAS.SuperTipSettings.ImageListProvider = this._btImprimerEtatAnnuelPAS;
            this._btImprimerEtatAnnuelPAS.Text = "Etat annuel PAS";
            this._btImprimerEtatAnnuelPAS.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerEtatAnnuelPAS_Click);
            // 
            // _imprimerDSNComparateurItem
            // 
            this._imprimerDSNComparateurItem.Name = "_imprimerDSNComparateurItem";
            this._imprimerDSNComparateurItem.Size = new System.Drawing.Size(220, 22);
            this._imprimerDSNComparateurItem.Text = "Contrôle montants DSN";
            this._imprimerDSNComparateurItem.Click += new System.EventHandler(this._imprimerDSNComparateurItem_Click);
            // 
            // imprimerSyntheseMontantsDSNItem
            // 
            this.imprimerSyntheseMontantsDSNItem.Name = "imprimerSyntheseMontantsDSNItem";
            this.imprimerSyntheseMontantsDSNItem.Size = new System.Drawing.Size(220, 22);
            this.imprimerSyntheseMontantsDSNItem.Text = "Synthèse montants DSN";
            this.imprimerSyntheseMontantsDSNItem.Click += new System.EventHandler(this.imprimerSyntheseMontantsDSNItem_Click);
            // 
            // btImprimerSyntheseMontantsDSN
            // 
            this.btImprimerSyntheseMontantsDSN.Key = "ImprimerSyntheseMontantsDSN";
            this.btImprimerSyntheseMontantsDSN.Name = "btImprimerSyntheseMontantsDSN";
            this.btImprimerSyntheseMontantsDSN.SuperTipSettings.ImageListProvider = this.btImprimerSyntheseMontantsDSN;
            this.btImprimerSyntheseMontantsDSN.Text = "Synthèse montants DSN";
            this.btImprimerSyntheseMontantsDSN.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btImprimerSyntheseMontantsDSN_Click);
            // 
            // _btImprimerDSNCotisationsURSSAF
            // 
            this._btImprimerDSNCotisationsURSSAF.Key = "ImprimerDSNCotisationsURSSAF";
            this._btImprimerDSNCotisationsURSSAF.Name = "_btImprimerDSNCotisationsURSSAF";
            this._btImprimerDSNCotisationsURSSAF.SuperTipSettings.ImageListProvider = this._btImprimerDSNComparateur;
            this._btImprimerDSNCotisationsURSSAF.Text = "Cotisations URSSAF";
            this._btImprimerDSNCotisationsURSSAF.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerDSNCotisationsURSSAF_Click);
            // 
            // _btImprimerDSNComparateur
            // 
            this._btImprimerDSNComparateur.Key = "ImprimerDSNComparateur";
            this._btImprimerDSNComparateur.Name = "_btImprimerDSNComparateur";
            this._btImprimerDSNComparateur.SuperTipSettings.ImageListProvider = this._btImprimerDSNComparateur;
            this._btImprimerDSNComparateur.Text = "Contrôle montants DSN";
            this._btImprimerDSNComparateur.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerDSNComparateur_Click);
            // 
            // _btImprimerVersements
            // 
            this._btImprimerVersements.Key = "ImprimerVersements";
            this._btImprimerVersements.Name = "_btImprimerVersements";
            this._btImprimerVersements.SuperTipSettings.ImageListProvider = this._btImprimerDSNComparateur;
            this._btImprimerVersements.Text = "Préparation versements";
            this._btImprimerVersements.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerVersements_Click);
            // 
            // _btImprimerVersementsOrganisme
            // 
            this._btImprimerVersementsOrganisme.Key = "ImprimerVersementsOrganisme";
            this._btImprimerVersementsOrganisme.Name = "_btImprimerVersementsOrganisme";
            this._btImprimerVersementsOrganisme.SuperTipSettings.ImageListProvider = this._btImprimerDSNComparateur;
            this._btImprimerVersementsOrganisme.Text = "Versements par organisme";
            this._btImprimerVersementsOrganisme.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerVersementsOrganisme_Click);
            // 
            // _imprimerDSNCotisationsURSSAFItem
            // 
            this._imprimerDSNCotisationsURSSAFItem.Name = "_imprimerDSNCotisationsURSSAFItem";
            this._imprimerDSNCotisationsURSSAFItem.Size = new System.Drawing.Size(220, 22);
            this._imprimerDSNCotisationsURSSAFItem.Text = "Cotisations URSSAF";
            this._imprimerDSNCotisationsURSSAFItem.Click += new System.EventHandler(this._imprimerDSNCotisationsURSSAFItem_Click);
            // 
            // _imprimerVersementsItem
            // 
            this._imprimerVersementsItem.Name = "_imprimerVersementsItem";
            this._imprimerVersementsItem.Size = new System.Drawing.Size(220, 22);
            this._imprimerVersementsItem.Text = "Préparation versements";
            this._imprimerVersementsItem.Click += new System.EventHandler(this._imprimerVersementsItem_Click);
            // 
            // _imprimerVersementsOrganismeItem
            // 
            this._imprimerVersementsOrganismeItem.Name = "_imprimerVersementsOrganismeItem";
            this._imprimerVersementsOrganismeItem.Size = new System.Drawing.Size(220, 22);
            this._imprimerVersementsOrganismeItem.Text = "Versements par organisme";
            this._imprimerVersementsOrganismeItem.Click += new System.EventHandler(this._imprimerVersementsOrganismeItem_Click);
            // 
            // _btEvenementsDSN
            // 
            this._btEvenementsDSN.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this._btEvntArretTravail,
            this._btEvntFinContrat,
            this._btEvntAmorcageDonnees,
            this._btEvntChomage,
            this.separatorCommand1,
            this._btContratsTravail});
            this._btEvenementsDSN.Key = "_btEvenementsDSN";
            this._btEvenementsDSN.Name = "_btEvenementsDSN";
            this._btEvenementsDSN.SuperTipSettings.ImageListProvider = this._btEvenementsDSN;
            this._btEvenementsDSN.Text = "Evènements";
            this._btEvenementsDSN.DropDownOpening += new Janus.Windows.Ribbon.CommandCancelEventHandler(this._btEvenementsDSN_DropDownOpening);
            // 
            // _btEvntArretTravail
            // 
            this._btEvntArretTravail.Key = "EvntArretTravail";
            this._btEvntArretTravail.Name = "_btEvntArretTravail";
            this._btEvntArretTravail.SuperTipSettings.ImageListProvider = this._btEvntArretTravail;
            this._btEvntArretTravail.Text = "Arrêts de travail";
            this._btEvntArretTravail.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btEvntArretTravail_Click);
            // 
            // _btEvntAmorcageDonnees
            // 
            this._btEvntAmorcageDonnees.Key = "EvntAmorcageDonnees";
            this._btEvntAmorcageDonnees.Name = "_btEvntAmorcageDonnees";
            this._btEvntAmorcageDonnees.SuperTipSettings.ImageListProvider = this._btEvntAmorcageDonnees;
            this._btEvntAmorcageDonnees.Text = "Amorçage des données variables";
            this._btEvntAmorcageDonnees.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btEvntAmorcageDonnees_Click);
            // 
            // _btEvntFinContrat
            // 
            this._btEvntFinContrat.Key = "EvntFinContrat";
            this._btEvntFinContrat.Name = "_btEvntFinContrat";
            this._btEvntFinContrat.SuperTipSettings.ImageListProvider = this._btEvntFinContrat;
            this._btEvntFinContrat.Text = "FCT/FCTU";
            this._btEvntFinContrat.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btEvntFinContrat_Click);
            // 
            // _btEvntChomage
            // 
            this._btEvntChomage.Key = "EvntChomage";
            this._btEvntChomage.Name = "_btEvntChomage";
            this._btEvntChomage.SuperTipSettings.ImageListProvider = this._btEvntChomage;
            this._btEvntChomage.Text = "Périodes de chômage";
            this._btEvntChomage.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btEvntChomage_Click);
            // 
            // _btContratsTravail
            // 
            this._btContratsTravail.Key = "ContratsTravail";
            this._btContratsTravail.Name = "_btContratsTravail";
            this._btContratsTravail.SuperTipSettings.ImageListProvider = this._btContratsTravail;
            this._btContratsTravail.Text = "Contrats de travail";
            this._btContratsTravail.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btContratsTravail_Click);
            // 
            // _btnActionnariat
            // 
            this._btnActionnariat.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this._btActions,
            this._btOptions,
            this._btBonsSouscription,
            this._btImportActionsOptionsBons});
            this._btnActionnariat.Key = "_btnActionnariat";
            this._btnActionnariat.Name = "_btnActionnariat";
            this._btnActionnariat.SuperTipSettings.ImageListProvider = this._btnActionnariat;
            this._btnActionnariat.Text = "Actionnariat";
            // 
            // _btActions
            // 
            this._btActions.Key = "ActionsPubliques";
            this._btActions.Name = "_btActions";
            this._btActions.SuperTipSettings.ImageListProvider = this._btActions;
            this._btActions.Text = "Actions";
            this._btActions.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btActions_Click);
            // 
            // _btOptions
            // 
            this._btOptions.Key = "Options";
            this._btOptions.Name = "_btOptions";
            this._btOptions.SuperTipSettings.ImageListProvider = this._btOptions;
            this._btOptions.Text = "Options";
            this._btOptions.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btOptions_Click);
            // 
            // _btBonsSouscription
            // 
            this._btBonsSouscription.Key = "BonsSouscription";
            this._btBonsSouscription.Name = "_btBonsSouscription";
            this._btBonsSouscription.SuperTipSettings.ImageListProvider = this._btBonsSouscription;
            this._btBonsSouscription.Text = "Bons de souscription";
            this._btBonsSouscription.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btBonsSoucription_Click);
            // 
            // _btImportActionsOptionsBons
            // 
            this._btImportActionsOptionsBons.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this._btImportActions,
            this._btImportOptions,
            this._btImportBonsSouscription});
            this._btImportActionsOptionsBons.Key = "ImportActionsOptionsBons";
            this._btImportActionsOptionsBons.Name = "_btImportActionsOptionsBons";
            this._btImportActionsOptionsBons.SuperTipSettings.ImageListProvider = this._btImportActionsOptionsBons;
            this._btImportActionsOptionsBons.Text = "Import";
            // 
            // _btImportActions
            // 
            this._btImportActions.Key = "ImportActionsPubliques";
            this._btImportActions.Name = "_btImportActions";
            this._btImportActions.SuperTipSettings.ImageListProvider = this._btImportActions;
            this._btImportActions.Text = "Actions";
            this._btImportActions.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImportActions_Click);
            // 
            // _btImportOptions
            // 
            this._btImportOptions.Key = "ImportOptions";
            this._btImportOptions.Name = "_btImportOptions";
            this._btImportOptions.SuperTipSettings.ImageListProvider = this._btImportOptions;
            this._btImportOptions.Text = "Options";
            this._btImportOptions.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImportOptions_Click);
            // 
            // _btImportBonsSouscription
            // 
            this._btImportBonsSouscription.Key = "ImportBonsSouscription";
            this._btImportBonsSouscription.Name = "_btImportBonsSouscription";
            this._btImportBonsSouscription.SuperTipSettings.ImageListProvider = this._btImportOptions;
            this._btImportBonsSouscription.Text = "Bons de souscription";
            this._btImportBonsSouscription.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImportBonsSouscription_Click);
            // 
            // _btCreerFractionnement
            // 
            this._btCreerFractionnement.Key = "Fractionnement";
            this._btCreerFractionnement.Name = "_btCreerFractionnement";
            this._btCreerFractionnement.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this._btCreerFractionnement.SuperTipSettings.ImageListProvider = this._btCreerFractionnement;
            this._btCreerFractionnement.Text = "Fractionnement";
            this._btCreerFractionnement.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btCreerFractionnement_Click);
            // 
            // _btAnnuleRemplace
            // 
            this._btAnnuleRemplace.Key = "AnnuleRemplace";
            this._btAnnuleRemplace.Name = "_btAnnuleRemplace";
            this._btAnnuleRemplace.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this._btAnnuleRemplace.SuperTipSettings.ImageListProvider = this._btAnnuleRemplace;
            this._btAnnuleRemplace.Text = "Annule et remplace";
            this._btAnnuleRemplace.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btAnnuleRemplace_Click);
            // 
            // _btAnnule
            // 
            this._btAnnule.Key = "Annule";
            this._btAnnule.Name = "_btAnnule";
            this._btAnnule.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this._btAnnule.SuperTipSettings.ImageListProvider = this._btAnnule;
            this._btAnnule.Text = "Annule";
            this._btAnnule.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btAnnule_Click);
            // 
            // _dsnCtlItem
            // 
            this._dsnCtlItem.Name = "_dsnCtlItem";
            this._dsnCtlItem.Size = new System.Drawing.Size(246, 22);
            this._dsnCtlItem.Text = "DSN-Val";
            this._dsnCtlItem.Click += new System.EventHandler(this._dsnCtlItem_Click);
            // 
            // _dsnFPOCItem
            // 
            this._dsnFPOCItem.Name = "_dsnFPOCItem";
            this._dsnFPOCItem.Size = new System.Drawing.Size(246, 22);
            this._dsnFPOCItem.Text = "DSN-FPOC";
            this._dsnFPOCItem.Click += new System.EventHandler(this._dsnFPOCItem_Click);
            // 
            // _dsneCtlItem
            // 
            this._dsneCtlItem.Name = "_dsneCtlItem";
            this._dsneCtlItem.Size = new System.Drawing.Size(246, 22);
            this._dsneCtlItem.Text = "eContrôles";
            this._dsneCtlItem.Click += new System.EventHandler(this._dsneCtlItem_Click);
            // 
            // _switchCTItem
            // 
            this._switchCTItem.Name = "_switchCTItem";
            this._switchCTItem.Size = new System.Drawing.Size(246, 22);
            this._switchCTItem.Text = "Transformer en CT2025";
            this._switchCTItem.Click += new System.EventHandler(this._switchCTItem_Click);
            // 
            // _modifierAssistantItem
            // 
            this._modifierAssistantItem.Name = "_modifierAssistantItem";
            this._modifierAssistantItem.Size = new System.Drawing.Size(233, 22);
            this._modifierAssistantItem.Text = "Modifier avec l\'assistant";
            this._modifierAssistantItem.Click += new System.EventHandler(this._modifierAssistantItem_Click);
            // 
            // _modifierGrilleItem
            // 
            this._modifierGrilleItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._modifierGrilleEtablissementsItem,
            this._modifierGrilleSalariesItem});
            this._modifierGrilleItem.Name = "_modifierGrilleItem";
            this._modifierGrilleItem.Size = new System.Drawing.Size(233, 22);
            this._modifierGrilleItem.Text = "Modifier avec la grille";
            // 
            // _modifierGrilleEtablissementsItem
            // 
            this._modifierGrilleEtablissementsItem.Name = "_modifierGrilleEtablissementsItem";
            this._modifierGrilleEtablissementsItem.Size = new System.Drawing.Size(152, 22);
            this._modifierGrilleEtablissementsItem.Text = "Etablissements";
            this._modifierGrilleEtablissementsItem.Click += new System.EventHandler(this._modifierGrilleEtablissementsItem_Click);
            // 
            // _modifierGrilleSalariesItem
            // 
            this._modifierGrilleSalariesItem.Name = "_modifierGrilleSalariesItem";
            this._modifierGrilleSalariesItem.Size = new System.Drawing.Size(152, 22);
            this._modifierGrilleSalariesItem.Text = "Salariés";
            this._modifierGrilleSalariesItem.Click += new System.EventHandler(this._modifierGrilleSalariesItem_Click);
            // 
            // _btModifierAssistant
            // 
            this._btModifierAssistant.Key = "ModifierAssistant";
            this._btModifierAssistant.Name = "_btModifierAssistant";
            this._btModifierAssistant.SuperTipSettings.ImageListProvider = this._btModifierAssistant;
            this._btModifierAssistant.Text = "Assistant";
            this._btModifierAssistant.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btModifierAssistant_Click);
            // 
            // _btModifierGrille
            // 
            this._btModifierGrille.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btModifierGrilleEtablissements,
            this.btModifierGrilleSalaries});
            this._btModifierGrille.Key = "ModifierGrille";
            this._btModifierGrille.Name = "_btModifierGrille";
            this._btModifierGrille.SuperTipSettings.ImageListProvider = this._btModifierGrille;
            this._btModifierGrille.Text = "Grille";
            // 
            // btModifierGrilleEtablissements
            // 
            this.btModifierGrilleEtablissements.Key = "ModifierGrilleEtablissements";
            this.btModifierGrilleEtablissements.Name = "btModifierGrilleEtablissements";
            this.btModifierGrilleEtablissements.SuperTipSettings.ImageListProvider = this.btModifierGrilleEtablissements;
            this.btModifierGrilleEtablissements.Text = "Etablissements";
            this.btModifierGrilleEtablissements.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btModifierGrilleEtablissements_Click);
            // 
            // btModifierGrilleSalaries
            // 
            this.btModifierGrilleSalaries.Key = "ModifierGrilleSalaries";
            this.btModifierGrilleSalaries.Name = "btModifierGrilleSalaries";
            this.btModifierGrilleSalaries.SuperTipSettings.ImageListProvider = this.btModifierGrilleSalaries;
            this.btModifierGrilleSalaries.Text = "Salariés";
            this.btModifierGrilleSalaries.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btModifierGrilleSalaries_Click);
            // 
            // _separatorDsnEasyItem
            // 
            this._separatorDsnEasyItem.Name = "_separatorDsnEasyItem";
            this._separatorDsnEasyItem.Size = new System.Drawing.Size(220, 22);
            // 
            // _dsnEasyMenuItem
            // 
            this._dsnEasyMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._detailMontantsUrssafItem,
            this._analyseMontantsItem,
            this.versementItem});
            this._dsnEasyMenuItem.Name = "_dsnEasyMenuItem";
            this._dsnEasyMenuItem.Size = new System.Drawing.Size(233, 22);
            this._dsnEasyMenuItem.Text = "DSN Easy";
            // 
            // _detailMontantsUrssafItem
            // 
            this._detailMontantsUrssafItem.Name = "_detailMontantsUrssafItem";
            this._detailMontantsUrssafItem.Size = new System.Drawing.Size(229, 22);
            this._detailMontantsUrssafItem.Text = "Détail des cotisations URSSAF";
            this._detailMontantsUrssafItem.Click += new System.EventHandler(this._detailMontantsUrssafItem_Click);
            // 
            // _analyseMontantsItem
            // 
            this._analyseMontantsItem.Name = "_analyseMontantsItem";
            this._analyseMontantsItem.Size = new System.Drawing.Size(229, 22);
            this._analyseMontantsItem.Text = "Analyse des montants";
            this._analyseMontantsItem.Click += new System.EventHandler(this._analyseMontantsItem_Click);
            // 
            // versementItem
            // 
            this.versementItem.Name = "versementItem";
            this.versementItem.Size = new System.Drawing.Size(229, 22);
            this.versementItem.Text = "Analyse des versements";
            this.versementItem.Click += new System.EventHandler(this.VersementItem_Click);
            // 
            // _btDsnToutes
            // 
            this._btDsnToutes.Location = new System.Drawing.Point(10, 6);
            this._btDsnToutes.Name = "_btDsnToutes";
            this._btDsnToutes.Size = new System.Drawing.Size(75, 23);
            this._btDsnToutes.TabIndex = 0;
            this._btDsnToutes.Text = "Toutes";
            // 
            // _btDsnMensuelles
            // 
            this._btDsnMensuelles.Location = new System.Drawing.Point(91, 6);
            this._btDsnMensuelles.Name = "_btDsnMensuelles";
            this._btDsnMensuelles.Size = new System.Drawing.Size(75, 23);
            this._btDsnMensuelles.TabIndex = 1;
            this._btDsnMensuelles.Text = "Mensuelles";
            // 
            // _btDsnArretsTravail
            // 
            this._btDsnArretsTravail.Location = new System.Drawing.Point(172, 6);
            this._btDsnArretsTravail.Name = "_btDsnArretsTravail";
            this._btDsnArretsTravail.Size = new System.Drawing.Size(75, 23);
            this._btDsnArretsTravail.TabIndex = 2;
            this._btDsnArretsTravail.Text = "Arrêts de travail";
            // 
            // _btDsnFinsContrat
            // 
            this._btDsnFinsContrat.Location = new System.Drawing.Point(253, 6);
            this._btDsnFinsContrat.Name = "_btDsnFinsContrat";
            this._btDsnFinsContrat.Size = new System.Drawing.Size(75, 23);
            this._btDsnFinsContrat.TabIndex = 3;
            this._btDsnFinsContrat.Text = "FCT/FCTU";
            // 
            // _btDsnHistoriques
            // 
            this._btDsnHistoriques.Location = new System.Drawing.Point(415, 6);
            this._btDsnHistoriques.Name = "_btDsnHistoriques";
            this._btDsnHistoriques.Size = new System.Drawing.Size(75, 23);
            this._btDsnHistoriques.TabIndex = 5;
            this._btDsnHistoriques.Text = "Historiques";
            // 
            // _btDsnAmorcageDonnees
            // 
            this._btDsnAmorcageDonnees.Location = new System.Drawing.Point(450, 6);
            this._btDsnAmorcageDonnees.Name = "_btDsnAmorcageDonnees";
            this._btDsnAmorcageDonnees.Size = new System.Drawing.Size(75, 23);
            this._btDsnAmorcageDonnees.TabIndex = 6;
            this._btDsnAmorcageDonnees.Text = "Amorçages";
            // 
            // _webBrowser
            // 
            this._webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this._webBrowser.Location = new System.Drawing.Point(1, 1);
            this._webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this._webBrowser.Name = "_webBrowser";
            this._webBrowser.Size = new System.Drawing.Size(364, 413);
            this._webBrowser.TabIndex = 1;
            // 
            // _separatorDsnEasy
            // 
            this._separatorDsnEasy.Key = "_separatorDsnEasy";
            this._separatorDsnEasy.Name = "_separatorDsnEasy";
            // 
            // _btDsnEasyMenu
            // 
            this._btDsnEasyMenu.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this._btDetailMontantsUrssaf,
            this._btAnalyseMontants,
            this.btVersements});
            this._btDsnEasyMenu.Key = "btDsnEasyMenu";
            this._btDsnEasyMenu.Name = "_btDsnEasyMenu";
            this._btDsnEasyMenu.SuperTipSettings.ImageListProvider = this._btDsnEasyMenu;
            this._btDsnEasyMenu.Text = "DSN Easy";
            // 
            // _btDetailMontantsUrssaf
            // 
            this._btDetailMontantsUrssaf.Key = "btDetailMontantsUrssaf";
            this._btDetailMontantsUrssaf.Name = "_btDetailMontantsUrssaf";
            this._btDetailMontantsUrssaf.SuperTipSettings.ImageListProvider = this._btDetailMontantsUrssaf;
            this._btDetailMontantsUrssaf.Text = "Détail des cotisations URSSAF";
            this._btDetailMontantsUrssaf.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btDetailMontantsUrssaf_Click);
            // 
            // _btAnalyseMontants
            // 
            this._btAnalyseMontants.Key = "btAnalyseMontants";
            this._btAnalyseMontants.Name = "_btAnalyseMontants";
            this._btAnalyseMontants.SuperTipSettings.ImageListProvider = this._btAnalyseMontants;
            this._btAnalyseMontants.Text = "Analyse des montants";
            this._btAnalyseMontants.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btAnalyseMontants_Click);
            // 
            // btVersements
            // 
            this.btVersements.Key = "btVersements";
            this.btVersements.Name = "btVersements";
            this.btVersements.SuperTipSettings.ImageListProvider = this._btAnalyseMontants;
            this.btVersements.Text = "Analyse des versements";
            this.btVersements.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.BtVersements_Click);
            // 
            // _btDsnSuivi
            // 
            this._btDsnSuivi.Location = new System.Drawing.Point(334, 6);
            this._btDsnSuivi.Name = "_btDsnSuivi";
            this._btDsnSuivi.Size = new System.Drawing.Size(75, 23);
            this._btDsnSuivi.TabIndex = 4;
            this._btDsnSuivi.Text = "Suivi des envois";
            this._btDsnSuivi.Visible = false;
            this._btDsnSuivi.Click += new System.EventHandler(this._btDsnSuivi_Click);
            // 
            // _btSyntheseDsnMensuelle
            // 
            this._btSyntheseDsnMensuelle.Key = "btSyntheseDsnMensuelle";
            this._btSyntheseDsnMensuelle.Name = "_btSyntheseDsnMensuelle";
            this._btSyntheseDsnMensuelle.SuperTipSettings.ImageListProvider = this._btSyntheseDsnMensuelle;
            this._btSyntheseDsnMensuelle.Text = "Synthèse DSN Mensuelle";
            this._btSyntheseDsnMensuelle.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btSyntheseDsnMensuelle_Click);
            // 
            // _syntheseDsnMensuelleItem
            // 
            this._syntheseDsnMensuelleItem.Name = "_syntheseDsnMensuelleItem";
            this._syntheseDsnMensuelleItem.Size = new System.Drawing.Size(220, 22);
            this._syntheseDsnMensuelleItem.Text = "Synthèse DSN Mensuelle";
            this._syntheseDsnMensuelleItem.Click += new System.EventHandler(this._syntheseDsnMensuelleItem_Click);
            // 
            // _btnClearToken
            // 
            this._btnClearToken.Location = new System.Drawing.Point(843, 6);
            this._btnClearToken.Name = "_btnClearToken";
            this._btnClearToken.Size = new System.Drawing.Size(88, 26);
            this._btnClearToken.TabIndex = 7;
            this._btnClearToken.Text = "Clear Token";
            this._btnClearToken.Click += new System.EventHandler(this._btnClearToken_Click);
            // 
            // separatorCommand2
            // 
            this.separatorCommand2.Key = "separatorCommand2";
            this.separatorCommand2.Name = "separatorCommand2";
            // 
            // btConnexionEdi
            // 
            this.btConnexionEdi.Key = "buttonCommand1";
            this.btConnexionEdi.Name = "btConnexionEdi";
            this.btConnexionEdi.SuperTipSettings.ImageListProvider = this.btConnexionEdi;
            this.btConnexionEdi.Text = "Sage EDI";
            this.btConnexionEdi.Visible = false;
            this.btConnexionEdi.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btConnexionEdi_Click);
            // 
            // _btDsnVersements
            // 
            this._btDsnVersements.Location = new System.Drawing.Point(496, 6);
            this._btDsnVersements.Name = "_btDsnVersements";
            this._btDsnVersements.Size = new System.Drawing.Size(75, 23);
            this._btDsnVersements.TabIndex = 6;
            this._btDsnVersements.Text = "Préparation versements";
            // 
            // _btDsnVersementsRetraite
            // 
            this._btDsnVersementsRetraite.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Onglet_Niveau2;
            this._btDsnVersementsRetraite.Location = new System.Drawing.Point(10, 10);
            this._btDsnVersementsRetraite.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this._btDsnVersementsRetraite.Name = "_btDsnVersementsRetraite";
            this._btDsnVersementsRetraite.Size = new System.Drawing.Size(75, 23);
            this._btDsnVersementsRetraite.TabIndex = 8;
            this._btDsnVersementsRetraite.Text = "Retraite";
            // 
            // _btDsnVersementsOC
            // 
            this._btDsnVersementsOC.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Onglet_Niveau2;
            this._btDsnVersementsOC.Location = new System.Drawing.Point(91, 10);
            this._btDsnVersementsOC.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this._btDsnVersementsOC.Name = "_btDsnVersementsOC";
            this._btDsnVersementsOC.Size = new System.Drawing.Size(75, 23);
            this._btDsnVersementsOC.TabIndex = 9;
            this._btDsnVersementsOC.Text = "Organismes complémentaires";
            this._btDsnVersementsOC.Visible = false;
            // 
            // btnVersements
            // 
            this.btnVersements.Key = "buttonCommand1";
            this.btnVersements.Name = "btnVersements";
            this.btnVersements.SuperTipSettings.ImageListProvider = this.btnVersements;
            this.btnVersements.Text = "Cotisations Etablissements";
            this.btnVersements.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnVersements_Click);
            // 
            // btnRegularisations
            // 
            this.btnRegularisations.Key = "btnRegularisations";
            this.btnRegularisations.Name = "btnRegularisations";
            this.btnRegularisations.SuperTipSettings.ImageListProvider = this.btnVersements;
            this.btnRegularisations.Text = "Régularisations";
            this.btnRegularisations.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnRegularisations_Click);
            // 
            // DSN_SuiviDeclarations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 722);
            this.Name = "DSN_SuiviDeclarations";
            this.Text = "DSN_SuiviDeclarations";
            ((System.ComponentModel.ISupportInitialize)(this.ListeDeclarations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._grilleDeclarations)).EndInit();
            this.PnDroiteContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.PnGaucheContenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._splitter)).EndInit();
            this._splitter.ResumeLayout(false);
            this.PnTabs.ResumeLayout(false);
            this.PnRibbon.ResumeLayout(false);
            this.PnTabsEtendu.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
