namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class EditeurDADSUOld
    {
        /// <summary>
        ///   Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///   Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name = "disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout grilleParents_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditeurDADSUOld));
            Janus.Windows.ButtonBar.ButtonBarGroup buttonBarGroup1 = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarGroup buttonBarGroup2 = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarGroup ListeDeclarations_Group_0 = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.ButtonBar.ButtonBarGroup ListeDeclarations_Group_1 = new Janus.Windows.ButtonBar.ButtonBarGroup();
            Janus.Windows.GridEX.GridEXLayout grilleEnfants_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.ConteneurDADSU = new Janus.Windows.ButtonBar.ButtonBarContainerControl();
            this.grilleParents = new Janus.Windows.GridEX.GridEX();
            this.bindingSourceParents = new System.Windows.Forms.BindingSource(this.components);
            this.DeclarationsEnCours = new Janus.Windows.ButtonBar.ButtonBarContainerControl();
            this.ListeDeclarationsEnCours = new Janus.Windows.ButtonBar.ButtonBar();
            this.DeclarationsEnvoyees = new Janus.Windows.ButtonBar.ButtonBarContainerControl();
            this.ListeDeclarationsEnvoyees = new Janus.Windows.ButtonBar.ButtonBar();
            this.panelTop = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.panelEnvoi = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.butEnvoyer = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.panelVerificationEnvoi = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.imgEtapeSuivant2 = new System.Windows.Forms.PictureBox();
            this.panelVerification = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.butSwitchErreurs = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.ckLBGravite = new System.Windows.Forms.CheckedListBox();
            this.butTester = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.panelPreparationVerification = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.imgEtapeSuivante1 = new System.Windows.Forms.PictureBox();
            this.panelPreparation = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.butAnnuler = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.butModifier = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.butEnregistrer = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.cbMessage = new AlteTra.Winforms.Controls.UbiJanusUIComboBox();
            this.butRegenerer = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.panelMain = new System.Windows.Forms.Panel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.ListeDeclarations = new Janus.Windows.ButtonBar.ButtonBar();
            this.splitContainerLeft = new System.Windows.Forms.SplitContainer();
            this.panelGrilleEnfants = new System.Windows.Forms.Panel();
            this.grilleEnfants = new Janus.Windows.GridEX.GridEX();
            this.bindingSourceEnfants = new System.Windows.Forms.BindingSource(this.components);
            this.panelTitreEnfant = new System.Windows.Forms.Panel();
            this.lbTitreEnfant = new System.Windows.Forms.Label();
            this.panelVueContainer = new System.Windows.Forms.Panel();
            this.panelVue = new System.Windows.Forms.Panel();
            this.splitVue = new System.Windows.Forms.SplitContainer();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.rtbErreur = new System.Windows.Forms.RichTextBox();
            this.butFiche = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.butAide = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.tbValeur = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.bindingSourceRubrique = new System.Windows.Forms.BindingSource(this.components);
            this.tbNom = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.tbNumero = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.lbErreur = new System.Windows.Forms.Label();
            this.lbValeur = new System.Windows.Forms.Label();
            this.lbNumero = new System.Windows.Forms.Label();
            this.lbNom = new System.Windows.Forms.Label();
            this.panelAide = new AlteTra.Desktop.Forms.Tools.PaiePanel();
            this.rtbAide = new System.Windows.Forms.RichTextBox();
            this.panelValeur = new System.Windows.Forms.Panel();
            this.ConteneurDADSU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grilleParents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceParents)).BeginInit();
            this.DeclarationsEnCours.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListeDeclarationsEnCours)).BeginInit();
            this.ListeDeclarationsEnCours.SuspendLayout();
            this.DeclarationsEnvoyees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListeDeclarationsEnvoyees)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panelEnvoi.SuspendLayout();
            this.panelVerificationEnvoi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgEtapeSuivant2)).BeginInit();
            this.panelVerification.SuspendLayout();
            this.panelPreparationVerification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgEtapeSuivante1)).BeginInit();
            this.panelPreparation.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ListeDeclarations)).BeginInit();
            this.ListeDeclarations.SuspendLayout();
            this.splitContainerLeft.Panel1.SuspendLayout();
            this.splitContainerLeft.Panel2.SuspendLayout();
            this.splitContainerLeft.SuspendLayout();
            this.panelGrilleEnfants.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grilleEnfants)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEnfants)).BeginInit();
            this.panelTitreEnfant.SuspendLayout();
            this.panelVueContainer.SuspendLayout();
            this.panelVue.SuspendLayout();
            this.splitVue.Panel1.SuspendLayout();
            this.splitVue.Panel2.SuspendLayout();
            this.splitVue.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceRubrique)).BeginInit();
            this.panelAide.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConteneurDADSU
            // 
            this.ConteneurDADSU.Controls.Add(this.grilleParents);
            this.ConteneurDADSU.Location = new System.Drawing.Point(1, 23);
            this.ConteneurDADSU.Name = "ConteneurDADSU";
            this.ConteneurDADSU.Size = new System.Drawing.Size(278, 396);
            this.ConteneurDADSU.TabIndex = 2;
            // 
            // grilleParents
            // 
            this.grilleParents.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grilleParents.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grilleParents.DataSource = this.bindingSourceParents;
            grilleParents_DesignTimeLayout.LayoutString = resources.GetString("grilleParents_DesignTimeLayout.LayoutString");
            this.grilleParents.DesignTimeLayout = grilleParents_DesignTimeLayout;
            this.grilleParents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grilleParents.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.grilleParents.GroupByBoxVisible = false;
            this.grilleParents.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.grilleParents.Location = new System.Drawing.Point(0, 0);
            this.grilleParents.Name = "grilleParents";
            this.grilleParents.Size = new System.Drawing.Size(278, 396);
            this.grilleParents.TabIndex = 2;
            this.grilleParents.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.grilleParents.SelectionChanged += new System.EventHandler(this.grilleParents_SelectionChanged);
            // 
            // bindingSourceParents
            // 
            this.bindingSourceParents.DataSource = typeof(AlteTra.CalculsDADSU.Donnees.RubriqueBase);
            this.bindingSourceParents.BindingComplete += new System.Windows.Forms.BindingCompleteEventHandler(this.bindingSourceParents_BindingComplete);
            this.bindingSourceParents.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bindingSourceParents_ListChanged);
            // 
            // DeclarationsEnCours
            // 
            this.DeclarationsEnCours.Controls.Add(this.ListeDeclarationsEnCours);
            this.DeclarationsEnCours.Location = new System.Drawing.Point(1, 23);
            this.DeclarationsEnCours.Name = "DeclarationsEnCours";
            this.DeclarationsEnCours.Padding = new System.Windows.Forms.Padding(3);
            this.DeclarationsEnCours.Size = new System.Drawing.Size(286, 426);
            this.DeclarationsEnCours.TabIndex = 2;
            // 
            // ListeDeclarationsEnCours
            // 
            this.ListeDeclarationsEnCours.Controls.Add(this.ConteneurDADSU);
            this.ListeDeclarationsEnCours.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonBarGroup1.Container = true;
            buttonBarGroup1.ContainerControl = this.ConteneurDADSU;
            buttonBarGroup1.Key = "GroupeVide";
            this.ListeDeclarationsEnCours.Groups.AddRange(new Janus.Windows.ButtonBar.ButtonBarGroup[] {
            buttonBarGroup1});
            this.ListeDeclarationsEnCours.Location = new System.Drawing.Point(3, 3);
            this.ListeDeclarationsEnCours.Name = "ListeDeclarationsEnCours";
            this.ListeDeclarationsEnCours.Size = new System.Drawing.Size(280, 420);
            this.ListeDeclarationsEnCours.TabIndex = 2;
            this.ListeDeclarationsEnCours.Text = "buttonBar1";
            this.ListeDeclarationsEnCours.VisualStyle = Janus.Windows.ButtonBar.VisualStyle.Office2010;
            this.ListeDeclarationsEnCours.GroupSelected += new System.EventHandler(this.ListeDeclarationsEnCours_GroupSelected);
            // 
            // DeclarationsEnvoyees
            // 
            this.DeclarationsEnvoyees.Controls.Add(this.ListeDeclarationsEnvoyees);
            this.DeclarationsEnvoyees.Location = new System.Drawing.Point(1, 45);
            this.DeclarationsEnvoyees.Name = "DeclarationsEnvoyees";
            this.DeclarationsEnvoyees.Padding = new System.Windows.Forms.Padding(3);
            this.DeclarationsEnvoyees.Size = new System.Drawing.Size(286, 426);
            this.DeclarationsEnvoyees.TabIndex = 3;
            // 
            // ListeDeclarationsEnvoyees
            // 
            this.ListeDeclarationsEnvoyees.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonBarGroup2.Key = "Group1";
            buttonBarGroup2.Text = "Aucune déclaration.";
            this.ListeDeclarationsEnvoyees.Groups.AddRange(new Janus.Windows.ButtonBar.ButtonBarGroup[] {
            buttonBarGroup2});
            this.ListeDeclarationsEnvoyees.Location = new System.Drawing.Point(3, 3);
            this.ListeDeclarationsEnvoyees.Name = "ListeDeclarationsEnvoyees";
            this.ListeDeclarationsEnvoyees.Size = new System.Drawing.Size(280, 420);
            this.ListeDeclarationsEnvoyees.TabIndex = 0;
            this.ListeDeclarationsEnvoyees.Text = "buttonBar1";
            this.ListeDeclarationsEnvoyees.VisualStyle = Janus.Windows.ButtonBar.VisualStyle.Office2010;
            this.ListeDeclarationsEnvoyees.GroupSelected += new System.EventHandler(this.ListeDeclarationsEnvoyees_GroupSelected);
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.Ivory;
            this.panelTop.BorderColor = System.Drawing.Color.Transparent;
            this.panelTop.Controls.Add(this.panelEnvoi);
            this.panelTop.Controls.Add(this.panelVerificationEnvoi);
            this.panelTop.Controls.Add(this.panelVerification);
            this.panelTop.Controls.Add(this.panelPreparationVerification);
            this.panelTop.Controls.Add(this.panelPreparation);
            this.panelTop.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Control;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Edge = 0;
            this.panelTop.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.panelTop.Image = null;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.PanelAOuvrirFermer = null;
            this.panelTop.Selected = false;
            this.panelTop.Size = new System.Drawing.Size(874, 87);
            this.panelTop.TabIndex = 3;
            this.panelTop.Titre = null;
            // 
            // panelEnvoi
            // 
            this.panelEnvoi.BackColor = System.Drawing.Color.Transparent;
            this.panelEnvoi.BorderColor = System.Drawing.Color.Transparent;
            this.panelEnvoi.Controls.Add(this.butEnvoyer);
            this.panelEnvoi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEnvoi.Edge = 0;
            this.panelEnvoi.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.panelEnvoi.Image = null;
            this.panelEnvoi.Location = new System.Drawing.Point(665, 0);
            this.panelEnvoi.Name = "panelEnvoi";
            this.panelEnvoi.PanelAOuvrirFermer = null;
            this.panelEnvoi.Selected = false;
            this.panelEnvoi.Size = new System.Drawing.Size(209, 87);
            this.panelEnvoi.TabIndex = 26;
            this.panelEnvoi.Titre = null;
            // 
            // butEnvoyer
            // 
            this.butEnvoyer.AutoSize = true;
            this.butEnvoyer.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butEnvoyer.Image = global::AlteTra.Desktop.Properties.Resources.Send;
            this.butEnvoyer.Location = new System.Drawing.Point(66, 20);
            this.butEnvoyer.Name = "butEnvoyer";
            this.butEnvoyer.Size = new System.Drawing.Size(74, 26);
            this.butEnvoyer.TabIndex = 17;
            this.butEnvoyer.Text = "Envoyer";
            this.butEnvoyer.Click += new System.EventHandler(this.butEnvoyer_Click);
            // 
            // panelVerificationEnvoi
            // 
            this.panelVerificationEnvoi.BackColor = System.Drawing.Color.Transparent;
            this.panelVerificationEnvoi.BorderColor = System.Drawing.Color.Transparent;
            this.panelVerificationEnvoi.Controls.Add(this.imgEtapeSuivant2);
            this.panelVerificationEnvoi.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelVerificationEnvoi.Edge = 0;
            this.panelVerificationEnvoi.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.panelVerificationEnvoi.Image = null;
            this.panelVerificationEnvoi.Location = new System.Drawing.Point(627, 0);
            this.panelVerificationEnvoi.Name = "panelVerificationEnvoi";
            this.panelVerificationEnvoi.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.panelVerificationEnvoi.PanelAOuvrirFermer = null;
            this.panelVerificationEnvoi.Selected = false;
            this.panelVerificationEnvoi.Size = new System.Drawing.Size(38, 87);
            this.panelVerificationEnvoi.TabIndex = 25;
            this.panelVerificationEnvoi.Titre = null;
            // 
            // imgEtapeSuivant2
            // 
            this.imgEtapeSuivant2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgEtapeSuivant2.Image = global::AlteTra.Desktop.Properties.Resources.EtapeSuivante;
            this.imgEtapeSuivant2.InitialImage = global::AlteTra.Desktop.Properties.Resources.EtapeSuivante;
            this.imgEtapeSuivant2.Location = new System.Drawing.Point(0, 20);
            this.imgEtapeSuivant2.Name = "imgEtapeSuivant2";
            this.imgEtapeSuivant2.Size = new System.Drawing.Size(38, 67);
            this.imgEtapeSuivant2.TabIndex = 0;
            this.imgEtapeSuivant2.TabStop = false;
            // 
            // panelVerification
            // 
            this.panelVerification.BackColor = System.Drawing.Color.Transparent;
            this.panelVerification.BorderColor = System.Drawing.Color.Transparent;
            this.panelVerification.Controls.Add(this.butSwitchErreurs);
            this.panelVerification.Controls.Add(this.ckLBGravite);
            this.panelVerification.Controls.Add(this.butTester);
            this.panelVerification.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelVerification.Edge = 0;
            this.panelVerification.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.panelVerification.Image = null;
            this.panelVerification.Location = new System.Drawing.Point(329, 0);
            this.panelVerification.Name = "panelVerification";
            this.panelVerification.PanelAOuvrirFermer = null;
            this.panelVerification.Selected = false;
            this.panelVerification.Size = new System.Drawing.Size(298, 87);
            this.panelVerification.TabIndex = 24;
            this.panelVerification.Titre = null;
            // 
            // butSwitchErreurs
            // 
            this.butSwitchErreurs.AutoSize = true;
            this.butSwitchErreurs.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butSwitchErreurs.Image = global::AlteTra.Desktop.Properties.Resources.Switch;
            this.butSwitchErreurs.Location = new System.Drawing.Point(21, 55);
            this.butSwitchErreurs.Name = "butSwitchErreurs";
            this.butSwitchErreurs.Size = new System.Drawing.Size(141, 26);
            this.butSwitchErreurs.TabIndex = 23;
            this.butSwitchErreurs.Text = "Ne voir que les erreurs";
            this.butSwitchErreurs.Click += new System.EventHandler(this.butSwitchErreurs_Click);
            // 
            // ckLBGravite
            // 
            this.ckLBGravite.BackColor = System.Drawing.SystemColors.Window;
            this.ckLBGravite.CheckOnClick = true;
            this.ckLBGravite.FormattingEnabled = true;
            this.ckLBGravite.Location = new System.Drawing.Point(172, 7);
            this.ckLBGravite.Name = "ckLBGravite";
            this.ckLBGravite.Size = new System.Drawing.Size(120, 64);
            this.ckLBGravite.TabIndex = 22;
            // 
            // butTester
            // 
            this.butTester.AutoSize = true;
            this.butTester.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butTester.Image = global::AlteTra.Desktop.Properties.Resources.Valider;
            this.butTester.Location = new System.Drawing.Point(21, 7);
            this.butTester.Name = "butTester";
            this.butTester.Size = new System.Drawing.Size(65, 26);
            this.butTester.TabIndex = 21;
            this.butTester.Text = "Tester";
            this.butTester.Click += new System.EventHandler(this.butTester_Click);
            // 
            // panelPreparationVerification
            // 
            this.panelPreparationVerification.BackColor = System.Drawing.Color.Transparent;
            this.panelPreparationVerification.BorderColor = System.Drawing.Color.Transparent;
            this.panelPreparationVerification.Controls.Add(this.imgEtapeSuivante1);
            this.panelPreparationVerification.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelPreparationVerification.Edge = 0;
            this.panelPreparationVerification.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.panelPreparationVerification.Image = null;
            this.panelPreparationVerification.Location = new System.Drawing.Point(291, 0);
            this.panelPreparationVerification.Name = "panelPreparationVerification";
            this.panelPreparationVerification.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.panelPreparationVerification.PanelAOuvrirFermer = null;
            this.panelPreparationVerification.Selected = false;
            this.panelPreparationVerification.Size = new System.Drawing.Size(38, 87);
            this.panelPreparationVerification.TabIndex = 23;
            this.panelPreparationVerification.Titre = null;
            // 
            // imgEtapeSuivante1
            // 
            this.imgEtapeSuivante1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgEtapeSuivante1.Image = global::AlteTra.Desktop.Properties.Resources.EtapeSuivante;
            this.imgEtapeSuivante1.InitialImage = global::AlteTra.Desktop.Properties.Resources.EtapeSuivante;
            this.imgEtapeSuivante1.Location = new System.Drawing.Point(0, 20);
            this.imgEtapeSuivante1.Name = "imgEtapeSuivante1";
            this.imgEtapeSuivante1.Size = new System.Drawing.Size(38, 67);
            this.imgEtapeSuivante1.TabIndex = 0;
            this.imgEtapeSuivante1.TabStop = false;
            // 
            // panelPreparation
            // 
            this.panelPreparation.BackColor = System.Drawing.Color.Transparent;
            this.panelPreparation.BorderColor = System.Drawing.Color.Transparent;
            this.panelPreparation.Controls.Add(this.butAnnuler);
            this.panelPreparation.Controls.Add(this.butModifier);
            this.panelPreparation.Controls.Add(this.butEnregistrer);
            this.panelPreparation.Controls.Add(this.cbMessage);
            this.panelPreparation.Controls.Add(this.butRegenerer);
            this.panelPreparation.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelPreparation.Edge = 0;
            this.panelPreparation.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.panelPreparation.Image = null;
            this.panelPreparation.Location = new System.Drawing.Point(0, 0);
            this.panelPreparation.Name = "panelPreparation";
            this.panelPreparation.PanelAOuvrirFermer = null;
            this.panelPreparation.Selected = false;
            this.panelPreparation.Size = new System.Drawing.Size(291, 87);
            this.panelPreparation.TabIndex = 22;
            this.panelPreparation.Titre = null;
            // 
            // butAnnuler
            // 
            this.butAnnuler.AutoSize = true;
            this.butAnnuler.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butAnnuler.Image = global::AlteTra.Desktop.Properties.Resources.Cancel;
            this.butAnnuler.Location = new System.Drawing.Point(192, 46);
            this.butAnnuler.Name = "butAnnuler";
            this.butAnnuler.Size = new System.Drawing.Size(71, 26);
            this.butAnnuler.TabIndex = 26;
            this.butAnnuler.Text = "Annuler";
            this.butAnnuler.Click += new System.EventHandler(this.butAnnuler_Click);
            // 
            // butModifier
            // 
            this.butModifier.AutoSize = true;
            this.butModifier.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butModifier.Image = global::AlteTra.Desktop.Properties.Resources.Edit;
            this.butModifier.Location = new System.Drawing.Point(15, 47);
            this.butModifier.Name = "butModifier";
            this.butModifier.Size = new System.Drawing.Size(72, 26);
            this.butModifier.TabIndex = 25;
            this.butModifier.Text = "Modifier";
            this.butModifier.Click += new System.EventHandler(this.butModifier_Click);
            // 
            // butEnregistrer
            // 
            this.butEnregistrer.AutoSize = true;
            this.butEnregistrer.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butEnregistrer.Image = global::AlteTra.Desktop.Properties.Resources.Update;
            this.butEnregistrer.Location = new System.Drawing.Point(97, 47);
            this.butEnregistrer.Name = "butEnregistrer";
            this.butEnregistrer.Size = new System.Drawing.Size(85, 26);
            this.butEnregistrer.TabIndex = 24;
            this.butEnregistrer.Text = "Enregistrer";
            this.butEnregistrer.Click += new System.EventHandler(this.butEnregistrer_Click);
            // 
            // cbMessage
            // 
            this.cbMessage.EnumDatasource = null;
            this.cbMessage.Location = new System.Drawing.Point(98, 20);
            this.cbMessage.Name = "cbMessage";
            this.cbMessage.Size = new System.Drawing.Size(170, 20);
            this.cbMessage.TabIndex = 23;
            this.cbMessage.SelectedIndexChanged += new System.EventHandler(this.cbMessage_SelectedIndexChanged);
            // 
            // butRegenerer
            // 
            this.butRegenerer.Image = global::AlteTra.Desktop.Properties.Resources.Insert;
            this.butRegenerer.Location = new System.Drawing.Point(16, 19);
            this.butRegenerer.Name = "butRegenerer";
            this.butRegenerer.Size = new System.Drawing.Size(75, 23);
            this.butRegenerer.TabIndex = 22;
            this.butRegenerer.Text = "Générer";
            this.butRegenerer.Click += new System.EventHandler(this.butGenerer_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.splitContainer);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 87);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(874, 478);
            this.panelMain.TabIndex = 4;
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.Color.SteelBlue;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.ListeDeclarations);
            this.splitContainer.Panel1.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.splitContainerLeft);
            this.splitContainer.Size = new System.Drawing.Size(874, 478);
            this.splitContainer.SplitterDistance = 291;
            this.splitContainer.TabIndex = 0;
            // 
            // ListeDeclarations
            // 
            this.ListeDeclarations.Controls.Add(this.DeclarationsEnCours);
            this.ListeDeclarations.Controls.Add(this.DeclarationsEnvoyees);
            this.ListeDeclarations.Dock = System.Windows.Forms.DockStyle.Fill;
            ListeDeclarations_Group_0.Container = true;
            ListeDeclarations_Group_0.ContainerControl = this.DeclarationsEnCours;
            ListeDeclarations_Group_0.Image = ((System.Drawing.Image)(resources.GetObject("ListeDeclarations_Group_0.Image")));
            ListeDeclarations_Group_0.Key = "EnCours";
            ListeDeclarations_Group_0.Text = "Déclarations en cours";
            ListeDeclarations_Group_0.TextAlignment = Janus.Windows.ButtonBar.Alignment.Near;
            ListeDeclarations_Group_1.Container = true;
            ListeDeclarations_Group_1.ContainerControl = this.DeclarationsEnvoyees;
            ListeDeclarations_Group_1.Image = ((System.Drawing.Image)(resources.GetObject("ListeDeclarations_Group_1.Image")));
            ListeDeclarations_Group_1.Key = "Envoyees";
            ListeDeclarations_Group_1.Text = "Déclarations envoyées";
            ListeDeclarations_Group_1.TextAlignment = Janus.Windows.ButtonBar.Alignment.Near;
            this.ListeDeclarations.Groups.AddRange(new Janus.Windows.ButtonBar.ButtonBarGroup[] {
            ListeDeclarations_Group_0,
            ListeDeclarations_Group_1});
            this.ListeDeclarations.GroupsStateStyles.FormatStyle.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.ListeDeclarations.GroupsStateStyles.FormatStyle.FontBold = Janus.Windows.ButtonBar.TriState.True;
            this.ListeDeclarations.GroupsStateStyles.FormatStyle.ForeColor = System.Drawing.Color.White;
            this.ListeDeclarations.Location = new System.Drawing.Point(3, 3);
            this.ListeDeclarations.Name = "ListeDeclarations";
            this.ListeDeclarations.Size = new System.Drawing.Size(288, 472);
            this.ListeDeclarations.TabIndex = 1;
            this.ListeDeclarations.Text = "buttonBar1";
            this.ListeDeclarations.VisualStyle = Janus.Windows.ButtonBar.VisualStyle.VS2005;
            // 
            // splitContainerLeft
            // 
            this.splitContainerLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLeft.Location = new System.Drawing.Point(0, 0);
            this.splitContainerLeft.Name = "splitContainerLeft";
            this.splitContainerLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerLeft.Panel1
            // 
            this.splitContainerLeft.Panel1.Controls.Add(this.panelGrilleEnfants);
            this.splitContainerLeft.Panel1.Controls.Add(this.panelTitreEnfant);
            // 
            // splitContainerLeft.Panel2
            // 
            this.splitContainerLeft.Panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.splitContainerLeft.Panel2.Controls.Add(this.panelVueContainer);
            this.splitContainerLeft.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.splitContainerLeft.Size = new System.Drawing.Size(579, 478);
            this.splitContainerLeft.SplitterDistance = 274;
            this.splitContainerLeft.TabIndex = 1;
            // 
            // panelGrilleEnfants
            // 
            this.panelGrilleEnfants.Controls.Add(this.grilleEnfants);
            this.panelGrilleEnfants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrilleEnfants.Location = new System.Drawing.Point(0, 31);
            this.panelGrilleEnfants.Name = "panelGrilleEnfants";
            this.panelGrilleEnfants.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.panelGrilleEnfants.Size = new System.Drawing.Size(579, 243);
            this.panelGrilleEnfants.TabIndex = 4;
            // 
            // grilleEnfants
            // 
            this.grilleEnfants.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>Glisser une colonne ici pour regrouper la liste sur cette colonne</GroupByBoxInfo></LocalizableData>";
            this.grilleEnfants.DataSource = this.bindingSourceEnfants;
            grilleEnfants_DesignTimeLayout.LayoutString = resources.GetString("grilleEnfants_DesignTimeLayout.LayoutString");
            this.grilleEnfants.DesignTimeLayout = grilleEnfants_DesignTimeLayout;
            this.grilleEnfants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grilleEnfants.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grilleEnfants.Location = new System.Drawing.Point(0, 0);
            this.grilleEnfants.Name = "grilleEnfants";
            this.grilleEnfants.Size = new System.Drawing.Size(576, 243);
            this.grilleEnfants.TabIndex = 2;
            this.grilleEnfants.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.grilleEnfants.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.grilleEnfants_EndCustomEdit);
            this.grilleEnfants.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.grilleEnfants_InitCustomEdit);
            this.grilleEnfants.SelectionChanged += new System.EventHandler(this.grilleEnfants_SelectionChanged);
            // 
            // bindingSourceEnfants
            // 
            this.bindingSourceEnfants.DataSource = typeof(AlteTra.CalculsDADSU.Donnees.RubriqueBase);
            this.bindingSourceEnfants.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bindingSourceEnfants_ListChanged);
            // 
            // panelTitreEnfant
            // 
            this.panelTitreEnfant.Controls.Add(this.lbTitreEnfant);
            this.panelTitreEnfant.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitreEnfant.Location = new System.Drawing.Point(0, 0);
            this.panelTitreEnfant.Name = "panelTitreEnfant";
            this.panelTitreEnfant.Size = new System.Drawing.Size(579, 31);
            this.panelTitreEnfant.TabIndex = 3;
            // 
            // lbTitreEnfant
            // 
            this.lbTitreEnfant.AutoSize = true;
            this.lbTitreEnfant.BackColor = System.Drawing.Color.Transparent;
            this.lbTitreEnfant.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitreEnfant.ForeColor = System.Drawing.Color.White;
            this.lbTitreEnfant.Location = new System.Drawing.Point(10, 7);
            this.lbTitreEnfant.Name = "lbTitreEnfant";
            this.lbTitreEnfant.Size = new System.Drawing.Size(52, 17);
            this.lbTitreEnfant.TabIndex = 3;
            this.lbTitreEnfant.Text = "label1";
            this.lbTitreEnfant.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelVueContainer
            // 
            this.panelVueContainer.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelVueContainer.Controls.Add(this.panelVue);
            this.panelVueContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVueContainer.Location = new System.Drawing.Point(0, 0);
            this.panelVueContainer.Name = "panelVueContainer";
            this.panelVueContainer.Padding = new System.Windows.Forms.Padding(5);
            this.panelVueContainer.Size = new System.Drawing.Size(576, 197);
            this.panelVueContainer.TabIndex = 4;
            // 
            // panelVue
            // 
            this.panelVue.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelVue.Controls.Add(this.splitVue);
            this.panelVue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVue.Location = new System.Drawing.Point(5, 5);
            this.panelVue.Name = "panelVue";
            this.panelVue.Padding = new System.Windows.Forms.Padding(3);
            this.panelVue.Size = new System.Drawing.Size(566, 187);
            this.panelVue.TabIndex = 4;
            // 
            // splitVue
            // 
            this.splitVue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitVue.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitVue.Location = new System.Drawing.Point(3, 3);
            this.splitVue.Name = "splitVue";
            // 
            // splitVue.Panel1
            // 
            this.splitVue.Panel1.Controls.Add(this.panelLeft);
            // 
            // splitVue.Panel2
            // 
            this.splitVue.Panel2.Controls.Add(this.panelAide);
            this.splitVue.Size = new System.Drawing.Size(560, 181);
            this.splitVue.SplitterDistance = 349;
            this.splitVue.TabIndex = 23;
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.panelValeur);
            this.panelLeft.Controls.Add(this.rtbErreur);
            this.panelLeft.Controls.Add(this.butFiche);
            this.panelLeft.Controls.Add(this.butAide);
            this.panelLeft.Controls.Add(this.tbValeur);
            this.panelLeft.Controls.Add(this.tbNom);
            this.panelLeft.Controls.Add(this.tbNumero);
            this.panelLeft.Controls.Add(this.lbErreur);
            this.panelLeft.Controls.Add(this.lbValeur);
            this.panelLeft.Controls.Add(this.lbNumero);
            this.panelLeft.Controls.Add(this.lbNom);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(349, 181);
            this.panelLeft.TabIndex = 11;
            // 
            // rtbErreur
            // 
            this.rtbErreur.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbErreur.Location = new System.Drawing.Point(66, 88);
            this.rtbErreur.Name = "rtbErreur";
            this.rtbErreur.Size = new System.Drawing.Size(272, 54);
            this.rtbErreur.TabIndex = 20;
            this.rtbErreur.Text = "";
            // 
            // butFiche
            // 
            this.butFiche.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butFiche.AutoSize = true;
            this.butFiche.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butFiche.Image = global::AlteTra.Desktop.Properties.Resources.Fiche;
            this.butFiche.Location = new System.Drawing.Point(166, 148);
            this.butFiche.Name = "butFiche";
            this.butFiche.Size = new System.Drawing.Size(111, 26);
            this.butFiche.TabIndex = 19;
            this.butFiche.Text = "Accès à la fiche";
            this.butFiche.Click += new System.EventHandler(this.butFiche_Click);
            // 
            // butAide
            // 
            this.butAide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butAide.AutoSize = true;
            this.butAide.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.ImageAndLink;
            this.butAide.Image = global::AlteTra.Desktop.Properties.Resources.Help;
            this.butAide.Location = new System.Drawing.Point(13, 148);
            this.butAide.Name = "butAide";
            this.butAide.Size = new System.Drawing.Size(105, 26);
            this.butAide.TabIndex = 18;
            this.butAide.Text = "Aide à la saisie";
            this.butAide.Click += new System.EventHandler(this.butAide_Click);
            // 
            // tbValeur
            // 
            this.tbValeur.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceRubrique, "Valeur", true));
            this.tbValeur.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tbValeur.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this.tbValeur.Location = new System.Drawing.Point(8, 121);
            this.tbValeur.Name = "tbValeur";
            this.tbValeur.Size = new System.Drawing.Size(46, 20);
            this.tbValeur.TabIndex = 15;
            this.tbValeur.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // bindingSourceRubrique
            // 
            this.bindingSourceRubrique.AllowNew = true;
            this.bindingSourceRubrique.DataSource = typeof(AlteTra.CalculsDADSU.Donnees.RubriqueDonnee);
            this.bindingSourceRubrique.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bindingSourceRubrique_ListChanged);
            // 
            // tbNom
            // 
            this.tbNom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceRubrique, "Nom", true));
            this.tbNom.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tbNom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this.tbNom.Location = new System.Drawing.Point(66, 36);
            this.tbNom.Name = "tbNom";
            this.tbNom.Size = new System.Drawing.Size(272, 20);
            this.tbNom.TabIndex = 14;
            this.tbNom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // tbNumero
            // 
            this.tbNumero.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceRubrique, "Numero", true));
            this.tbNumero.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tbNumero.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this.tbNumero.Location = new System.Drawing.Point(66, 10);
            this.tbNumero.Name = "tbNumero";
            this.tbNumero.Size = new System.Drawing.Size(272, 20);
            this.tbNumero.TabIndex = 13;
            this.tbNumero.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // lbErreur
            // 
            this.lbErreur.AutoSize = true;
            this.lbErreur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbErreur.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbErreur.Location = new System.Drawing.Point(10, 92);
            this.lbErreur.Name = "lbErreur";
            this.lbErreur.Size = new System.Drawing.Size(41, 13);
            this.lbErreur.TabIndex = 12;
            this.lbErreur.Text = "Erreur";
            // 
            // lbValeur
            // 
            this.lbValeur.AutoSize = true;
            this.lbValeur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbValeur.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbValeur.Location = new System.Drawing.Point(10, 66);
            this.lbValeur.Name = "lbValeur";
            this.lbValeur.Size = new System.Drawing.Size(43, 13);
            this.lbValeur.TabIndex = 11;
            this.lbValeur.Text = "Valeur";
            // 
            // lbNumero
            // 
            this.lbNumero.AutoSize = true;
            this.lbNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNumero.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbNumero.Location = new System.Drawing.Point(10, 13);
            this.lbNumero.Name = "lbNumero";
            this.lbNumero.Size = new System.Drawing.Size(50, 13);
            this.lbNumero.TabIndex = 9;
            this.lbNumero.Text = "Numéro";
            // 
            // lbNom
            // 
            this.lbNom.AutoSize = true;
            this.lbNom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNom.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbNom.Location = new System.Drawing.Point(10, 39);
            this.lbNom.Name = "lbNom";
            this.lbNom.Size = new System.Drawing.Size(32, 13);
            this.lbNom.TabIndex = 10;
            this.lbNom.Text = "Nom";
            // 
            // panelAide
            // 
            this.panelAide.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.panelAide.BorderColor = System.Drawing.Color.Transparent;
            this.panelAide.Controls.Add(this.rtbAide);
            this.panelAide.CustomStyle = AlteTra.Desktop.Forms.Tools.PaiePanel.PaieStyle.Help;
            this.panelAide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAide.Edge = 0;
            this.panelAide.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.panelAide.Image = null;
            this.panelAide.Location = new System.Drawing.Point(0, 0);
            this.panelAide.Name = "panelAide";
            this.panelAide.Padding = new System.Windows.Forms.Padding(8);
            this.panelAide.PanelAOuvrirFermer = null;
            this.panelAide.Selected = false;
            this.panelAide.Size = new System.Drawing.Size(207, 181);
            this.panelAide.TabIndex = 21;
            this.panelAide.Titre = null;
            // 
            // rtbAide
            // 
            this.rtbAide.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbAide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbAide.Location = new System.Drawing.Point(8, 8);
            this.rtbAide.Name = "rtbAide";
            this.rtbAide.ReadOnly = true;
            this.rtbAide.Size = new System.Drawing.Size(191, 165);
            this.rtbAide.TabIndex = 1;
            this.rtbAide.Text = "";
            // 
            // panelValeur
            // 
            this.panelValeur.Location = new System.Drawing.Point(66, 62);
            this.panelValeur.Name = "panelValeur";
            this.panelValeur.Size = new System.Drawing.Size(272, 20);
            this.panelValeur.TabIndex = 2;
            // 
            // EditeurDADSUOld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 565);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTop);
            this.Name = "EditeurDADSUOld";
            this.Text = "TraitementDADSU";
            this.ConteneurDADSU.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grilleParents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceParents)).EndInit();
            this.DeclarationsEnCours.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ListeDeclarationsEnCours)).EndInit();
            this.ListeDeclarationsEnCours.ResumeLayout(false);
            this.DeclarationsEnvoyees.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ListeDeclarationsEnvoyees)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelEnvoi.ResumeLayout(false);
            this.panelVerificationEnvoi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgEtapeSuivant2)).EndInit();
            this.panelVerification.ResumeLayout(false);
            this.panelPreparationVerification.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgEtapeSuivante1)).EndInit();
            this.panelPreparation.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ListeDeclarations)).EndInit();
            this.ListeDeclarations.ResumeLayout(false);
            this.splitContainerLeft.Panel1.ResumeLayout(false);
            this.splitContainerLeft.Panel2.ResumeLayout(false);
            this.splitContainerLeft.ResumeLayout(false);
            this.panelGrilleEnfants.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grilleEnfants)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceEnfants)).EndInit();
            this.panelTitreEnfant.ResumeLayout(false);
            this.panelTitreEnfant.PerformLayout();
            this.panelVueContainer.ResumeLayout(false);
            this.panelVue.ResumeLayout(false);
            this.splitVue.Panel1.ResumeLayout(false);
            this.splitVue.Panel2.ResumeLayout(false);
            this.splitVue.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.panelLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceRubrique)).EndInit();
            this.panelAide.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSourceParents;
        private AlteTra.Desktop.Forms.Tools.PaiePanel panelTop;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.BindingSource bindingSourceEnfants;
        private System.Windows.Forms.SplitContainer splitContainerLeft;
        private System.Windows.Forms.Panel panelTitreEnfant;
        private System.Windows.Forms.Label lbTitreEnfant;
        private System.Windows.Forms.Panel panelGrilleEnfants;
        private Janus.Windows.GridEX.GridEX grilleEnfants;
        private System.Windows.Forms.Panel panelVueContainer;
        private System.Windows.Forms.Panel panelVue;
        private Janus.Windows.ButtonBar.ButtonBar ListeDeclarations;
        private Janus.Windows.ButtonBar.ButtonBarContainerControl DeclarationsEnCours;
        private System.Windows.Forms.SplitContainer splitVue;
        private System.Windows.Forms.Panel panelLeft;
        private AlteTra.Desktop.Forms.Tools.PaieButton butFiche;
        private AlteTra.Desktop.Forms.Tools.PaieButton butAide;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox tbValeur;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox tbNom;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox tbNumero;
        private System.Windows.Forms.Label lbErreur;
        private System.Windows.Forms.Label lbValeur;
        private System.Windows.Forms.Label lbNumero;
        private System.Windows.Forms.Label lbNom;
        private AlteTra.Desktop.Forms.Tools.PaiePanel panelAide;
        private System.Windows.Forms.RichTextBox rtbAide;
        private System.Windows.Forms.BindingSource bindingSourceRubrique;
        private Janus.Windows.ButtonBar.ButtonBar ListeDeclarationsEnCours;
        private Janus.Windows.ButtonBar.ButtonBarContainerControl ConteneurDADSU;
        private Janus.Windows.GridEX.GridEX grilleParents;
        private Janus.Windows.ButtonBar.ButtonBarContainerControl DeclarationsEnvoyees;
        private Janus.Windows.ButtonBar.ButtonBar ListeDeclarationsEnvoyees;
        private AlteTra.Desktop.Forms.Tools.PaiePanel panelPreparation;
        private AlteTra.Desktop.Forms.Tools.PaiePanel panelPreparationVerification;
        private AlteTra.Desktop.Forms.Tools.PaieButton butAnnuler;
        private AlteTra.Desktop.Forms.Tools.PaieButton butModifier;
        private AlteTra.Desktop.Forms.Tools.PaieButton butEnregistrer;
        private AlteTra.Winforms.Controls.UbiJanusUIComboBox cbMessage;
        private AlteTra.Desktop.Forms.Tools.PaieButton butRegenerer;
        private System.Windows.Forms.PictureBox imgEtapeSuivante1;
        private AlteTra.Desktop.Forms.Tools.PaiePanel panelVerification;
        private AlteTra.Desktop.Forms.Tools.PaieButton butSwitchErreurs;
        private System.Windows.Forms.CheckedListBox ckLBGravite;
        private AlteTra.Desktop.Forms.Tools.PaieButton butTester;
        private AlteTra.Desktop.Forms.Tools.PaiePanel panelEnvoi;
        private AlteTra.Desktop.Forms.Tools.PaieButton butEnvoyer;
        private AlteTra.Desktop.Forms.Tools.PaiePanel panelVerificationEnvoi;
        private System.Windows.Forms.PictureBox imgEtapeSuivant2;
        private System.Windows.Forms.RichTextBox rtbErreur;
        private System.Windows.Forms.Panel panelValeur;
    }
}
