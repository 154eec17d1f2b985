namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    partial class FicheDSIJ_Envoi
    {
		#region Code généré par le Concepteur de composants

		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">True si les ressources managées doivent être supprimées.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheDSIJ_Envoi));
            Janus.Windows.GridEX.GridEXLayout _grillePiecesJointes_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnResume = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnPiècesJointes = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnPiecesJointesDroite = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnPiecesJointesGauche = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._grillePiecesJointes = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._linkPieceJointe = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._pnPiecesJointesTitre = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.lb_infosPiecesJointes2 = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.lb_infosPiecesJointes1 = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._btAjouterPJ = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._lbPiecesJointes = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnResumeArret = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbArretResumeDroit = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbArretResumeGauche = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbArretTravail = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnEmployeurEmetteur = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._coordonneesEmetteur = new AlteTra.Desktop.Forms.Commun.Tools.FicheCoordonnees_Visu();
            this._coordonneesEmployeur = new AlteTra.Desktop.Forms.Commun.Tools.FicheCoordonnees_Visu();
            this._pnEnvoi = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnEnvoiLigne4 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._btEnvoyerTEDI_Test = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btEnvoyerXml_Test = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btEnvoi = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.uiContextMenuEnvoi = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.EnvoiNormal1 = new Janus.Windows.UI.CommandBars.UICommand("EnvoiNormal");
            this.EnvoiTest1 = new Janus.Windows.UI.CommandBars.UICommand("EnvoiTest");
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.EnvoiNormal = new Janus.Windows.UI.CommandBars.UICommand("EnvoiNormal");
            this.EnvoiTest = new Janus.Windows.UI.CommandBars.UICommand("EnvoiTest");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this._pnEnvoiLigne3 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._btEditionFlux = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._lbEtOu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._btAttestationPapier = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._pnEnvoiLigne2 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._btControl = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._pnEnvoiLigne1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbEnvoi = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._pnResume.PnContenu.SuspendLayout();
            this._pnResume.SuspendLayout();
            this._pnPiècesJointes.SuspendLayout();
            this._pnPiecesJointesGauche.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grillePiecesJointes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkPieceJointe)).BeginInit();
            this._pnPiecesJointesTitre.SuspendLayout();
            this._pnResumeArret.SuspendLayout();
            this._pnEmployeurEmetteur.SuspendLayout();
            this._pnEnvoi.PnContenu.SuspendLayout();
            this._pnEnvoi.SuspendLayout();
            this._pnEnvoiLigne4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiContextMenuEnvoi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this._pnEnvoiLigne3.SuspendLayout();
            this._pnEnvoiLigne2.SuspendLayout();
            this._pnEnvoiLigne1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.DSIJBindingObject);
            this.BindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.DSIJBindingObject);
            // 
            // PnTools
            // 
            this.PnTools.Location = new System.Drawing.Point(0, 29);
            this.PnTools.Size = new System.Drawing.Size(720, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._pnEnvoi);
            this.PanelContenuFiche.Controls.Add(this._pnResume);
            this.PanelContenuFiche.Size = new System.Drawing.Size(720, 499);
            // 
            // _pnResume
            // 
            this._pnResume.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnResume.Location = new System.Drawing.Point(0, 0);
            this._pnResume.Name = "_pnResume";
            // 
            // _pnResume.PnContenu
            // 
            this._pnResume.PnContenu.Controls.Add(this._pnPiècesJointes);
            this._pnResume.PnContenu.Controls.Add(this._pnResumeArret);
            this._pnResume.PnContenu.Controls.Add(this._pnEmployeurEmetteur);
            this._pnResume.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnResume.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnResume.PnContenu.Name = "Contenu";
            this._pnResume.PnContenu.Size = new System.Drawing.Size(720, 335);
            this._pnResume.Size = new System.Drawing.Size(720, 365);
            this._pnResume.TabIndex = 8;
            this._pnResume.Titre = "Résumé de la déclaration";
            // 
            // _pnPiècesJointes
            // 
            this._pnPiècesJointes.Controls.Add(this._pnPiecesJointesDroite);
            this._pnPiècesJointes.Controls.Add(this._pnPiecesJointesGauche);
            this._pnPiècesJointes.Controls.Add(this._pnPiecesJointesTitre);
            this._pnPiècesJointes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnPiècesJointes.Location = new System.Drawing.Point(0, 232);
            this._pnPiècesJointes.Name = "_pnPiècesJointes";
            this._pnPiècesJointes.Size = new System.Drawing.Size(720, 103);
            this._pnPiècesJointes.TabIndex = 24;
            // 
            // _pnPiecesJointesDroite
            // 
            this._pnPiecesJointesDroite.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnPiecesJointesDroite.Location = new System.Drawing.Point(502, 69);
            this._pnPiecesJointesDroite.Name = "_pnPiecesJointesDroite";
            this._pnPiecesJointesDroite.Size = new System.Drawing.Size(218, 34);
            this._pnPiecesJointesDroite.TabIndex = 22;
            // 
            // _pnPiecesJointesGauche
            // 
            this._pnPiecesJointesGauche.Controls.Add(this._grillePiecesJointes);
            this._pnPiecesJointesGauche.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnPiecesJointesGauche.Location = new System.Drawing.Point(0, 69);
            this._pnPiecesJointesGauche.Name = "_pnPiecesJointesGauche";
            this._pnPiecesJointesGauche.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this._pnPiecesJointesGauche.Size = new System.Drawing.Size(502, 34);
            this._pnPiecesJointesGauche.TabIndex = 21;
            // 
            // _grillePiecesJointes
            // 
            this._grillePiecesJointes.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this._grillePiecesJointes.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
            this._grillePiecesJointes.AutoFit = true;
            this._grillePiecesJointes.BuiltInTextsData = resources.GetString("_grillePiecesJointes.BuiltInTextsData");
            this._grillePiecesJointes.CellToolTip = Janus.Windows.GridEX.CellToolTip.FormattedValue;
            this._grillePiecesJointes.ColumnAutoResize = true;
            this._grillePiecesJointes.DataSource = this._linkPieceJointe;
            _grillePiecesJointes_DesignTimeLayout.LayoutString = resources.GetString("_grillePiecesJointes_DesignTimeLayout.LayoutString");
            this._grillePiecesJointes.DesignTimeLayout = _grillePiecesJointes_DesignTimeLayout;
            this._grillePiecesJointes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grillePiecesJointes.EmptyGridInfo = "Aucune donnée.";
            this._grillePiecesJointes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._grillePiecesJointes.GroupByBoxInfo = "Glissez ici la colonne que vous souhaitez regrouper.";
            this._grillePiecesJointes.Location = new System.Drawing.Point(40, 0);
            this._grillePiecesJointes.Name = "_grillePiecesJointes";
            this._grillePiecesJointes.Size = new System.Drawing.Size(462, 34);
            this._grillePiecesJointes.TabIndex = 0;
            this._grillePiecesJointes.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this._grillePiecesJointes_LinkClicked);
            // 
            // _linkPieceJointe
            // 
            this._linkPieceJointe.AllowNew = true;
            this._linkPieceJointe.DataSourceType = null;
            this._linkPieceJointe.ParentContainer = this;
            // 
            // _pnPiecesJointesTitre
            // 
            this._pnPiecesJointesTitre.Controls.Add(this.lb_infosPiecesJointes2);
            this._pnPiecesJointesTitre.Controls.Add(this.lb_infosPiecesJointes1);
            this._pnPiecesJointesTitre.Controls.Add(this._btAjouterPJ);
            this._pnPiecesJointesTitre.Controls.Add(this._lbPiecesJointes);
            this._pnPiecesJointesTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnPiecesJointesTitre.Location = new System.Drawing.Point(0, 0);
            this._pnPiecesJointesTitre.Name = "_pnPiecesJointesTitre";
            this._pnPiecesJointesTitre.Size = new System.Drawing.Size(720, 69);
            this._pnPiecesJointesTitre.TabIndex = 20;
            // 
            // lb_infosPiecesJointes2
            // 
            this.lb_infosPiecesJointes2.AutoSize = true;
            this.lb_infosPiecesJointes2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lb_infosPiecesJointes2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lb_infosPiecesJointes2.Location = new System.Drawing.Point(15, 23);
            this.lb_infosPiecesJointes2.Name = "lb_infosPiecesJointes2";
            this.lb_infosPiecesJointes2.Size = new System.Drawing.Size(499, 14);
            this.lb_infosPiecesJointes2.TabIndex = 23;
            this.lb_infosPiecesJointes2.Text = "ainsi que le nouveau RIB de l\'établissement qui reçoit les remboursements de IJ.";
            // 
            // lb_infosPiecesJointes1
            // 
            this.lb_infosPiecesJointes1.AutoSize = true;
            this.lb_infosPiecesJointes1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lb_infosPiecesJointes1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lb_infosPiecesJointes1.Location = new System.Drawing.Point(15, 9);
            this.lb_infosPiecesJointes1.Name = "lb_infosPiecesJointes1";
            this.lb_infosPiecesJointes1.Size = new System.Drawing.Size(694, 19);
            this.lb_infosPiecesJointes1.TabIndex = 22;
            this.lb_infosPiecesJointes1.Text = "Vous avez la possibilité de joindre des justificatifs (acte de naissance, bulleti" +
                "n de salaire, convocation CPAM,...)";
            this.lb_infosPiecesJointes1.UseCompatibleTextRendering = true;
            // 
            // _btAjouterPJ
            // 
            this._btAjouterPJ.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this._btAjouterPJ.Location = new System.Drawing.Point(293, 40);
            this._btAjouterPJ.Name = "_btAjouterPJ";
            this._btAjouterPJ.Size = new System.Drawing.Size(209, 23);
            this._btAjouterPJ.TabIndex = 21;
            this._btAjouterPJ.Text = "Ajouter une pièce jointe";
            this._btAjouterPJ.Click += new System.EventHandler(this._btAjouterPJ_Click);
            // 
            // _lbPiecesJointes
            // 
            this._lbPiecesJointes.AutoSize = true;
            this._lbPiecesJointes.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPiecesJointes.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPiecesJointes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPiecesJointes.Location = new System.Drawing.Point(18, 44);
            this._lbPiecesJointes.Name = "_lbPiecesJointes";
            this._lbPiecesJointes.Size = new System.Drawing.Size(89, 14);
            this._lbPiecesJointes.TabIndex = 20;
            this._lbPiecesJointes.Text = "Pièces jointes :";
            // 
            // _pnResumeArret
            // 
            this._pnResumeArret.Controls.Add(this._lbArretResumeDroit);
            this._pnResumeArret.Controls.Add(this._lbArretResumeGauche);
            this._pnResumeArret.Controls.Add(this._lbArretTravail);
            this._pnResumeArret.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnResumeArret.Location = new System.Drawing.Point(0, 157);
            this._pnResumeArret.Name = "_pnResumeArret";
            this._pnResumeArret.Size = new System.Drawing.Size(720, 75);
            this._pnResumeArret.TabIndex = 23;
            // 
            // _lbArretResumeDroit
            // 
            this._lbArretResumeDroit.AutoSize = true;
            this._lbArretResumeDroit.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbArretResumeDroit.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbArretResumeDroit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbArretResumeDroit.Location = new System.Drawing.Point(402, 26);
            this._lbArretResumeDroit.Name = "_lbArretResumeDroit";
            this._lbArretResumeDroit.Size = new System.Drawing.Size(115, 28);
            this._lbArretResumeDroit.TabIndex = 24;
            this._lbArretResumeDroit.Text = "Dernier jour travaillé\r\nReprise\r\n";
            // 
            // _lbArretResumeGauche
            // 
            this._lbArretResumeGauche.AutoSize = true;
            this._lbArretResumeGauche.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbArretResumeGauche.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbArretResumeGauche.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbArretResumeGauche.Location = new System.Drawing.Point(38, 26);
            this._lbArretResumeGauche.Name = "_lbArretResumeGauche";
            this._lbArretResumeGauche.Size = new System.Drawing.Size(73, 42);
            this._lbArretResumeGauche.TabIndex = 23;
            this._lbArretResumeGauche.Text = "Salarié\r\nArrêt\r\nSubrogation";
            // 
            // _lbArretTravail
            // 
            this._lbArretTravail.AutoSize = true;
            this._lbArretTravail.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbArretTravail.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbArretTravail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbArretTravail.Location = new System.Drawing.Point(18, 3);
            this._lbArretTravail.Name = "_lbArretTravail";
            this._lbArretTravail.Size = new System.Drawing.Size(96, 14);
            this._lbArretTravail.TabIndex = 22;
            this._lbArretTravail.Text = "Arrêt de travail :";
            // 
            // _pnEmployeurEmetteur
            // 
            this._pnEmployeurEmetteur.Controls.Add(this._coordonneesEmetteur);
            this._pnEmployeurEmetteur.Controls.Add(this._coordonneesEmployeur);
            this._pnEmployeurEmetteur.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnEmployeurEmetteur.Location = new System.Drawing.Point(0, 0);
            this._pnEmployeurEmetteur.Name = "_pnEmployeurEmetteur";
            this._pnEmployeurEmetteur.Size = new System.Drawing.Size(720, 157);
            this._pnEmployeurEmetteur.TabIndex = 22;
            // 
            // _coordonneesEmetteur
            // 
            this._coordonneesEmetteur.Location = new System.Drawing.Point(392, 3);
            this._coordonneesEmetteur.Name = "_coordonneesEmetteur";
            this._coordonneesEmetteur.Size = new System.Drawing.Size(281, 144);
            this._coordonneesEmetteur.TabIndex = 20;
            // 
            // _coordonneesEmployeur
            // 
            this._coordonneesEmployeur.Location = new System.Drawing.Point(6, 3);
            this._coordonneesEmployeur.Name = "_coordonneesEmployeur";
            this._coordonneesEmployeur.Size = new System.Drawing.Size(281, 144);
            this._coordonneesEmployeur.TabIndex = 19;
            // 
            // _pnEnvoi
            // 
            this._pnEnvoi.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnEnvoi.Location = new System.Drawing.Point(0, 365);
            this._pnEnvoi.Name = "_pnEnvoi";
            // 
            // _pnEnvoi.PnContenu
            // 
            this._pnEnvoi.PnContenu.Controls.Add(this._pnEnvoiLigne4);
            this._pnEnvoi.PnContenu.Controls.Add(this._pnEnvoiLigne3);
            this._pnEnvoi.PnContenu.Controls.Add(this._pnEnvoiLigne2);
            this._pnEnvoi.PnContenu.Controls.Add(this._pnEnvoiLigne1);
            this._pnEnvoi.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnEnvoi.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnEnvoi.PnContenu.Name = "Contenu";
            this._pnEnvoi.PnContenu.Size = new System.Drawing.Size(720, 104);
            this._pnEnvoi.Size = new System.Drawing.Size(720, 134);
            this._pnEnvoi.TabIndex = 9;
            this._pnEnvoi.Titre = "Envoi";
            // 
            // _pnEnvoiLigne4
            // 
            this._pnEnvoiLigne4.Controls.Add(this._btEnvoyerTEDI_Test);
            this._pnEnvoiLigne4.Controls.Add(this._btEnvoyerXml_Test);
            this._pnEnvoiLigne4.Controls.Add(this._btEnvoi);
            this._pnEnvoiLigne4.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnEnvoiLigne4.Location = new System.Drawing.Point(0, 74);
            this._pnEnvoiLigne4.Name = "_pnEnvoiLigne4";
            this._pnEnvoiLigne4.Padding = new System.Windows.Forms.Padding(60, 0, 0, 0);
            this._pnEnvoiLigne4.Size = new System.Drawing.Size(720, 100);
            this._pnEnvoiLigne4.TabIndex = 25;
            // 
            // _btEnvoyerTEDI_Test
            // 
            this._btEnvoyerTEDI_Test.EnabledByBindingSource = false;
            this._btEnvoyerTEDI_Test.Location = new System.Drawing.Point(486, 7);
            this._btEnvoyerTEDI_Test.Name = "_btEnvoyerTEDI_Test";
            this._btEnvoyerTEDI_Test.Size = new System.Drawing.Size(75, 23);
            this._btEnvoyerTEDI_Test.TabIndex = 22;
            this._btEnvoyerTEDI_Test.Text = "Test TEDI";
            this._btEnvoyerTEDI_Test.Click += new System.EventHandler(this._btEnvoyerTEDI_Test_Click);
            // 
            // _btEnvoyerXml_Test
            // 
            this._btEnvoyerXml_Test.EnabledByBindingSource = false;
            this._btEnvoyerXml_Test.Location = new System.Drawing.Point(405, 7);
            this._btEnvoyerXml_Test.Name = "_btEnvoyerXml_Test";
            this._btEnvoyerXml_Test.Size = new System.Drawing.Size(75, 23);
            this._btEnvoyerXml_Test.TabIndex = 21;
            this._btEnvoyerXml_Test.Text = "Test Xml";
            this._btEnvoyerXml_Test.Click += new System.EventHandler(this._btEnvoyerXml_Test_Click);
            // 
            // _btEnvoi
            // 
            this._btEnvoi.AssociatedUICommand = "EnvoiNormal";
            this._btEnvoi.BigSize = true;
            this._btEnvoi.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.DropDown;
            this._btEnvoi.DropDownContextMenu = this.uiContextMenuEnvoi;
            this._btEnvoi.EnabledByBindingSource = false;
            this._btEnvoi.Location = new System.Drawing.Point(60, 6);
            this._btEnvoi.Name = "_btEnvoi";
            this._btEnvoi.NeedToCommitBeforeAction = true;
            this._btEnvoi.NeedToCommitBeforeActionMessage = "Vos modifications doivent être sauvegardées avant de faire l\'envoi de la déclaration." +
                "\r\nConfirmez-vous la sauvegarde ?";
            this._btEnvoi.Size = new System.Drawing.Size(227, 50);
            this._btEnvoi.TabIndex = 20;
            this._btEnvoi.Text = "Envoi de la déclaration";
            // 
            // uiContextMenuEnvoi
            // 
            this.uiContextMenuEnvoi.CommandManager = this.uiCommandManager;
            this.uiContextMenuEnvoi.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[]
                {this.EnvoiNormal1, this.EnvoiTest1});
            this.uiContextMenuEnvoi.Key = "ContextMenuEnvoi";
            this.uiContextMenuEnvoi.UseThemes = Janus.Windows.UI.InheritableBoolean.True;
            this.uiContextMenuEnvoi.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.uiContextMenuEnvoi.CommandClick +=
                new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiContextMenuEnvoi_CommandClick);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[]
                {this.EnvoiNormal, this.EnvoiTest});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[]
                {this.uiContextMenuEnvoi});
            this.uiCommandManager.Id = new System.Guid("6515c193-4167-427d-81af-dcaa2eee471a");
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 557);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(720, 0);
            // 
            // EnvoiNormal
            // 
            this.EnvoiNormal.Key = "EnvoiNormal";
            this.EnvoiNormal.Name = "EnvoiNormal";
            this.EnvoiNormal.Text = "Envoi en mode normal";
            // 
            // EnvoiTest
            // 
            this.EnvoiTest.Key = "EnvoiTest";
            this.EnvoiTest.Name = "EnvoiTest";
            this.EnvoiTest.Text = "Envoi en mode test";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 58);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 499);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(720, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 557);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(720, 0);
            // 
            // EnvoiNormal1
            // 
            this.EnvoiNormal1.Key = "EnvoiNormal";
            this.EnvoiNormal1.Name = "EnvoiNormal1";
            // 
            // EnvoiTest1
            // 
            this.EnvoiTest1.Key = "EnvoiTest";
            this.EnvoiTest1.Name = "EnvoiTest1";
            // 
            // _pnEnvoiLigne3
            // 
            this._pnEnvoiLigne3.Controls.Add(this._btEditionFlux);
            this._pnEnvoiLigne3.Controls.Add(this._lbEtOu);
            this._pnEnvoiLigne3.Controls.Add(this._btAttestationPapier);
            this._pnEnvoiLigne3.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnEnvoiLigne3.Location = new System.Drawing.Point(0, 47);
            this._pnEnvoiLigne3.Name = "_pnEnvoiLigne3";
            this._pnEnvoiLigne3.Padding = new System.Windows.Forms.Padding(60, 0, 0, 4);
            this._pnEnvoiLigne3.Size = new System.Drawing.Size(720, 27);
            this._pnEnvoiLigne3.TabIndex = 24;
            // 
            // _btEditionFlux
            // 
            this._btEditionFlux.AutoSize = true;
            this._btEditionFlux.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this._btEditionFlux.Dock = System.Windows.Forms.DockStyle.Left;
            this._btEditionFlux.EnabledByBindingSource = false;
            this._btEditionFlux.Location = new System.Drawing.Point(203, 0);
            this._btEditionFlux.Name = "_btEditionFlux";
            this._btEditionFlux.Size = new System.Drawing.Size(81, 23);
            this._btEditionFlux.TabIndex = 22;
            this._btEditionFlux.Text = "Edition du flux";
            this._btEditionFlux.Click += new System.EventHandler(this._btEditionFlux_Click);
            // 
            // _lbEtOu
            // 
            this._lbEtOu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEtOu.Dock = System.Windows.Forms.DockStyle.Left;
            this._lbEtOu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtOu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEtOu.Location = new System.Drawing.Point(157, 0);
            this._lbEtOu.Name = "_lbEtOu";
            this._lbEtOu.Size = new System.Drawing.Size(46, 23);
            this._lbEtOu.TabIndex = 24;
            this._lbEtOu.Text = "et / ou";
            this._lbEtOu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _btAttestationPapier
            // 
            this._btAttestationPapier.AutoSize = true;
            this._btAttestationPapier.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this._btAttestationPapier.Dock = System.Windows.Forms.DockStyle.Left;
            this._btAttestationPapier.EnabledByBindingSource = false;
            this._btAttestationPapier.Location = new System.Drawing.Point(60, 0);
            this._btAttestationPapier.Name = "_btAttestationPapier";
            this._btAttestationPapier.Size = new System.Drawing.Size(97, 23);
            this._btAttestationPapier.TabIndex = 23;
            this._btAttestationPapier.Text = "Attestation papier";
            this._btAttestationPapier.Click += new System.EventHandler(this._btAttestationPapier_Click);
            // 
            // _pnEnvoiLigne2
            // 
            this._pnEnvoiLigne2.Controls.Add(this._btControl);
            this._pnEnvoiLigne2.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnEnvoiLigne2.Location = new System.Drawing.Point(0, 20);
            this._pnEnvoiLigne2.Name = "_pnEnvoiLigne2";
            this._pnEnvoiLigne2.Padding = new System.Windows.Forms.Padding(60, 0, 0, 4);
            this._pnEnvoiLigne2.Size = new System.Drawing.Size(720, 27);
            this._pnEnvoiLigne2.TabIndex = 23;
            // 
            // _btControl
            // 
            this._btControl.AutoSize = true;
            this._btControl.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this._btControl.Dock = System.Windows.Forms.DockStyle.Left;
            this._btControl.EnabledByBindingSource = false;
            this._btControl.Location = new System.Drawing.Point(60, 0);
            this._btControl.Name = "_btControl";
            this._btControl.Size = new System.Drawing.Size(57, 23);
            this._btControl.TabIndex = 18;
            this._btControl.Text = "Contrôler";
            this._btControl.Click += new System.EventHandler(this._btControl_Click);
            // 
            // _pnEnvoiLigne1
            // 
            this._pnEnvoiLigne1.Controls.Add(this._lbEnvoi);
            this._pnEnvoiLigne1.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnEnvoiLigne1.Location = new System.Drawing.Point(0, 0);
            this._pnEnvoiLigne1.Name = "_pnEnvoiLigne1";
            this._pnEnvoiLigne1.Size = new System.Drawing.Size(720, 20);
            this._pnEnvoiLigne1.TabIndex = 22;
            // 
            // _lbEnvoi
            // 
            this._lbEnvoi.AutoSize = true;
            this._lbEnvoi.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEnvoi.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEnvoi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEnvoi.Location = new System.Drawing.Point(18, 0);
            this._lbEnvoi.Name = "_lbEnvoi";
            this._lbEnvoi.Size = new System.Drawing.Size(481, 14);
            this._lbEnvoi.TabIndex = 17;
            this._lbEnvoi.Text = "Avant de procéder à l\'envoi, éditez et vérifiez toutes les informations de la décl" +
                "aration.";
            // 
            // FicheDSIJ_Envoi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TopRebar1);
            this.Name = "FicheDSIJ_Envoi";
            this.Size = new System.Drawing.Size(720, 557);
            this.Controls.SetChildIndex(this.TopRebar1, 0);
            this.Controls.SetChildIndex(this.PnTools, 0);
            this.Controls.SetChildIndex(this.PanelContenuFiche, 0);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._pnResume.PnContenu.ResumeLayout(false);
            this._pnResume.ResumeLayout(false);
            this._pnPiècesJointes.ResumeLayout(false);
            this._pnPiecesJointesGauche.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grillePiecesJointes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkPieceJointe)).EndInit();
            this._pnPiecesJointesTitre.ResumeLayout(false);
            this._pnPiecesJointesTitre.PerformLayout();
            this._pnResumeArret.ResumeLayout(false);
            this._pnResumeArret.PerformLayout();
            this._pnEmployeurEmetteur.ResumeLayout(false);
            this._pnEnvoi.PnContenu.ResumeLayout(false);
            this._pnEnvoi.ResumeLayout(false);
            this._pnEnvoiLigne4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiContextMenuEnvoi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this._pnEnvoiLigne3.ResumeLayout(false);
            this._pnEnvoiLigne2.ResumeLayout(false);
            this._pnEnvoiLigne1.ResumeLayout(false);
            this._pnEnvoiLigne1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnResume;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnEnvoi;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnResumeArret;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbArretResumeDroit;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbArretResumeGauche;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbArretTravail;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnEmployeurEmetteur;
        private AlteTra.Desktop.Forms.Commun.Tools.FicheCoordonnees_Visu _coordonneesEmetteur;
        private AlteTra.Desktop.Forms.Commun.Tools.FicheCoordonnees_Visu _coordonneesEmployeur;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnPiècesJointes;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnPiecesJointesDroite;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnPiecesJointesGauche;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grillePiecesJointes;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnPiecesJointesTitre;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPiecesJointes;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnEnvoiLigne4;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnEnvoiLigne3;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtOu;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btAttestationPapier;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btEditionFlux;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnEnvoiLigne2;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btControl;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnEnvoiLigne1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEnvoi;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btAjouterPJ;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btEnvoi;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btEnvoyerTEDI_Test;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btEnvoyerXml_Test;
        private Valdera.Winforms.Binding.UbiBindingSource _linkPieceJointe;
        private Janus.Windows.UI.CommandBars.UIContextMenu uiContextMenuEnvoi;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UICommand EnvoiNormal;
        private Janus.Windows.UI.CommandBars.UICommand EnvoiTest;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UICommand EnvoiNormal1;
        private Janus.Windows.UI.CommandBars.UICommand EnvoiTest1;
        private AlteTra.Desktop.Forms.Tools.PaieLabel lb_infosPiecesJointes2;
        private AlteTra.Desktop.Forms.Tools.PaieLabel lb_infosPiecesJointes1;
	}
}
