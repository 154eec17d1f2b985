using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using System.Drawing;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class EditeurDADSU
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditeurDADSU));
            Janus.Windows.GridEX.GridEXLayout grilleEnfants_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout grilleParents_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            bindingSourceParents = new BindingSource(components);
            _splitterEnfants = new SplitContainer();
            grilleEnfants = new PaieGrille();
            bindingSourceEnfants = new BindingSource(components);
            _pnTitreEnfants = new PaiePanelNew();
            _lbTitreEnfants = new PaieLabelNew();
            _pnDescription = new PaiePanelNew();
            _tbTexteDescription = new PaieTextBox();
            _pnErreur = new PaiePanelNew();
            _pnErreurInner = new PaiePanelNew();
            _tbTexteErreur = new PaieTextBox();
            _pnTitreRubrique = new PaiePanelNew();
            _lbTitreRubrique = new PaieLabelNew();
            bindingSourceRubrique = new BindingSource(components);
            _btEnregistrerQuitter = new PaieButton();
            _btAnnuler = new PaieButton();
            grilleParents = new PaieGrille();
            _gpEnvoi = new Janus.Windows.Ribbon.RibbonGroup();
            _btControler = new Janus.Windows.Ribbon.ButtonCommand();
            _btDADSUCtl = new Janus.Windows.Ribbon.ButtonCommand();
            BtEnvoyer = new Janus.Windows.Ribbon.ButtonCommand();
            _ddCmdImprimer = new Janus.Windows.Ribbon.DropDownCommand();
            _ddImprimerDeclarationDADSU = new Janus.Windows.Ribbon.DropDownCommand();
            _ddImprimerControleMontantsDadsu = new Janus.Windows.Ribbon.DropDownCommand();
            _ddImprimerControleMontantsPaie = new Janus.Windows.Ribbon.DropDownCommand();
            _ddImprimerComparateurDADSU = new Janus.Windows.Ribbon.DropDownCommand();
            _ddImprimerSyntheseDADSU = new Janus.Windows.Ribbon.DropDownCommand();
            BtCmdImprimerSeul = new Janus.Windows.Ribbon.ButtonCommand();
            _gpAffichage = new Janus.Windows.Ribbon.RibbonGroup();
            _bpGpVue = new Janus.Windows.Ribbon.ButtonGroup();
            _btVueComplete = new Janus.Windows.Ribbon.ButtonCommand();
            _btVueErreur = new Janus.Windows.Ribbon.ButtonCommand();
            _cbMessageDADSU = new Janus.Windows.Ribbon.ComboBoxCommand();
            _gpVue = new Janus.Windows.Ribbon.CommandBox();
            GpOutils = new Janus.Windows.Ribbon.RibbonGroup();
            _ddCmdsActualiser = new Janus.Windows.Ribbon.DropDownCommand();
            _ddCmdActualiserTotal = new Janus.Windows.Ribbon.DropDownCommand();
            _ddCmdActualiserSalaries = new Janus.Windows.Ribbon.DropDownCommand();
            _ddCmdRecalculMontants = new Janus.Windows.Ribbon.DropDownCommand();
            _btRegenerer = new Janus.Windows.Ribbon.ButtonCommand();
            _btImporter = new Janus.Windows.Ribbon.DropDownCommand();
            _ddImportEtablissements = new Janus.Windows.Ribbon.DropDownCommand();
            _ddImportSalaries = new Janus.Windows.Ribbon.DropDownCommand();
            separatorCommand1 = new Janus.Windows.Ribbon.SeparatorCommand();
            GpDonnees = new Janus.Windows.Ribbon.RibbonGroup();
            _btMenuSalarie = new Janus.Windows.Ribbon.DropDownCommand();
            _btSelectionSalaries = new Janus.Windows.Ribbon.DropDownCommand();
            _btSelectionEvenements = new Janus.Windows.Ribbon.DropDownCommand();
            _btSelectionEtablissements = new Janus.Windows.Ribbon.ButtonCommand();
            _btSelectionHonoraires = new Janus.Windows.Ribbon.ButtonCommand();
            _btEnregistrer = new PaieButton();
            PnDroiteContenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Ribbon).BeginInit();
            PnActions.SuspendLayout();
            PnGaucheContenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bindingSourceParents).BeginInit();
            _splitterEnfants.Panel1.SuspendLayout();
            _splitterEnfants.Panel2.SuspendLayout();
            _splitterEnfants.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grilleEnfants).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindingSourceEnfants).BeginInit();
            _pnTitreEnfants.SuspendLayout();
            _pnDescription.SuspendLayout();
            _pnErreur.SuspendLayout();
            _pnErreurInner.SuspendLayout();
            _pnTitreRubrique.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bindingSourceRubrique).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grilleParents).BeginInit();
            SuspendLayout();
            // 
            // RibbonTab
            // 
            RibbonTab.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] { GpDonnees, _gpEnvoi, _gpAffichage, GpOutils });
            // 
            // PnDroiteContenu
            // 
            PnDroiteContenu.BackColor = Color.Transparent;
            PnDroiteContenu.BorderColor = Color.Empty;
            PnDroiteContenu.Controls.Add(_splitterEnfants);
            PnDroiteContenu.Size = new Size(671, 482);
            // 
            // Ribbon
            // 
            Ribbon.ControlBoxMenu.SuperTipSettings.ImageListProvider = Ribbon.ControlBoxMenu;
            Ribbon.ShowQuickCustomizeMenu = false;
            Ribbon.Size = new Size(975, 92);
            Ribbon.SuperTipComponent.AutoPopDelay = 2000;
            Ribbon.SuperTipComponent.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Ribbon.SuperTipComponent.ImageList = null;
            // 
            // PnActions
            // 
            PnActions.Controls.Add(_btEnregistrerQuitter);
            PnActions.Controls.Add(_btEnregistrer);
            PnActions.Controls.Add(_btAnnuler);
            PnActions.Location = new Point(0, 518);
            PnActions.Size = new Size(995, 50);
            PnActions.Controls.SetChildIndex(_btAnnuler, 0);
            PnActions.Controls.SetChildIndex(_btEnregistrer, 0);
            PnActions.Controls.SetChildIndex(_btEnregistrerQuitter, 0);
            PnActions.Controls.SetChildIndex(BtFermer, 0);
            // 
            // BtFermer
            // 
            BtFermer.Location = new Point(20789, 15);
            BtFermer.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
            // 
            // PnGaucheContenu
            // 
            PnGaucheContenu.Controls.Add(grilleParents);
            PnGaucheContenu.Size = new Size(290, 482);
            // 
            // bindingSourceParents
            // 
            bindingSourceParents.DataSource = typeof(RubriqueBase);
            bindingSourceParents.ListChanged += new System.ComponentModel.ListChangedEventHandler(bindingSourceParents_ListChanged);
            // 
            // _splitterEnfants
            // 
            _splitterEnfants.Dock = DockStyle.Fill;
            _splitterEnfants.Location = new Point(1, 1);
            _splitterEnfants.Name = "_splitterEnfants";
            _splitterEnfants.Orientation = Orientation.Horizontal;
            _splitterEnfants.Panel1.Controls.Add(grilleEnfants);
            _splitterEnfants.Panel1.Controls.Add(_pnTitreEnfants);
            _splitterEnfants.Panel1.Padding = new Padding(0, 0, 0, 2);
            _splitterEnfants.Panel2.Controls.Add(_pnDescription);
            _splitterEnfants.Panel2.Controls.Add(_pnErreur);
            _splitterEnfants.Panel2.Controls.Add(_pnTitreRubrique);
            _splitterEnfants.Panel2.Padding = new Padding(0, 2, 0, 0);
            _splitterEnfants.Size = new Size(668, 479);
            _splitterEnfants.SplitterDistance = 286;
            _splitterEnfants.TabIndex = 0;
            // 
            // grilleEnfants
            // 
            grilleEnfants.Actions = PaieGrille.PaieAction.Aucune;
            grilleEnfants.AutoFit = true;
            grilleEnfants.BuiltInTextsData = resources.GetString("grilleEnfants.BuiltInTextsData");
            grilleEnfants.CellToolTip = Janus.Windows.GridEX.CellToolTip.UseFetchCellToolTipTextEvent;
            grilleEnfants.ColumnAutoResize = true;
            grilleEnfants.DataSource = bindingSourceEnfants;
            grilleEnfants_DesignTimeLayout.LayoutString = resources.GetString("grilleEnfants_DesignTimeLayout.LayoutString");
            grilleEnfants.DesignTimeLayout = grilleEnfants_DesignTimeLayout;
            grilleEnfants.Dock = DockStyle.Fill;
            grilleEnfants.Font = new Font("Microsoft Sans Serif", 8.25F);
            grilleEnfants.Location = new Point(0, 29);
            grilleEnfants.Name = "grilleEnfants";
            grilleEnfants.Size = new Size(668, 255);
            grilleEnfants.TabIndex = 20;
            grilleEnfants.FetchCellToolTipText += new Janus.Windows.GridEX.FetchCellToolTipTextEventHandler(grilleEnfants_FetchCellToolTipText);
            grilleEnfants.SelectionChanged += new System.EventHandler(grilleEnfants_SelectionChanged);
            // 
            // bindingSourceEnfants
            // 
            bindingSourceEnfants.DataSource = typeof(RubriqueBase);
            bindingSourceEnfants.ListChanged += new System.ComponentModel.ListChangedEventHandler(bindingSourceEnfants_ListChanged);
            // 
            // _pnTitreEnfants
            // 
            _pnTitreEnfants.BackColor = Color.FromArgb(156, 156, 156);
            _pnTitreEnfants.Controls.Add(_lbTitreEnfants);
            _pnTitreEnfants.Dock = DockStyle.Top;
            _pnTitreEnfants.Location = new Point(0, 0);
            _pnTitreEnfants.Name = "_pnTitreEnfants";
            _pnTitreEnfants.Size = new Size(668, 29);
            _pnTitreEnfants.TabIndex = 2;
            // 
            // _lbTitreEnfants
            // 
            _lbTitreEnfants.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _lbTitreEnfants.AutoEllipsis = true;
            _lbTitreEnfants.CustomStyle = PaieLabelNew.PaieStyle.TitreEntete;
            _lbTitreEnfants.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            _lbTitreEnfants.ForeColor = Color.White;
            _lbTitreEnfants.Location = new Point(15, 5);
            _lbTitreEnfants.Name = "_lbTitreEnfants";
            _lbTitreEnfants.Size = new Size(637, 18);
            _lbTitreEnfants.TabIndex = 1;
            _lbTitreEnfants.Text = "paieLabelNew1";
            // 
            // _pnDescription
            // 
            _pnDescription.Controls.Add(_tbTexteDescription);
            _pnDescription.Dock = DockStyle.Fill;
            _pnDescription.Location = new Point(0, 31);
            _pnDescription.Name = "_pnDescription";
            _pnDescription.Size = new Size(409, 158);
            _pnDescription.TabIndex = 4;
            _pnDescription.Visible = false;
            // 
            // _tbTexteDescription
            // 
            _tbTexteDescription.CustomStyle = PaieTextBox.PaieStyle.ReadOnlyMemo;
            _tbTexteDescription.Dock = DockStyle.Fill;
            _tbTexteDescription.Font = new Font("Tahoma", 9F);
            _tbTexteDescription.ForeColor = Color.FromArgb(77, 77, 77);
            _tbTexteDescription.Location = new Point(0, 0);
            _tbTexteDescription.Multiline = true;
            _tbTexteDescription.Name = "_tbTexteDescription";
            _tbTexteDescription.Size = new Size(409, 158);
            _tbTexteDescription.TabIndex = 0;
            _tbTexteDescription.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _pnErreur
            // 
            _pnErreur.Controls.Add(_pnErreurInner);
            _pnErreur.Dock = DockStyle.Right;
            _pnErreur.Location = new Point(409, 31);
            _pnErreur.Name = "_pnErreur";
            _pnErreur.Size = new Size(259, 158);
            _pnErreur.TabIndex = 5;
            // 
            // _pnErreurInner
            // 
            _pnErreurInner.Controls.Add(_tbTexteErreur);
            _pnErreurInner.Dock = DockStyle.Fill;
            _pnErreurInner.Location = new Point(0, 0);
            _pnErreurInner.Name = "_pnErreurInner";
            _pnErreurInner.Size = new Size(259, 158);
            _pnErreurInner.TabIndex = 1;
            // 
            // _tbTexteErreur
            // 
            _tbTexteErreur.CustomStyle = PaieTextBox.PaieStyle.ReadOnlyMemo;
            _tbTexteErreur.Dock = DockStyle.Fill;
            _tbTexteErreur.Font = new Font("Tahoma", 9F);
            _tbTexteErreur.ForeColor = Color.FromArgb(77, 77, 77);
            _tbTexteErreur.Location = new Point(0, 0);
            _tbTexteErreur.Multiline = true;
            _tbTexteErreur.Name = "_tbTexteErreur";
            _tbTexteErreur.Size = new Size(259, 158);
            _tbTexteErreur.TabIndex = 1;
            _tbTexteErreur.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _pnTitreRubrique
            // 
            _pnTitreRubrique.BackColor = Color.FromArgb(156, 156, 156);
            _pnTitreRubrique.Controls.Add(_lbTitreRubrique);
            _pnTitreRubrique.Dock = DockStyle.Top;
            _pnTitreRubrique.Location = new Point(0, 2);
            _pnTitreRubrique.Name = "_pnTitreRubrique";
            _pnTitreRubrique.Size = new Size(668, 29);
            _pnTitreRubrique.TabIndex = 3;
            // 
            // _lbTitreRubrique
            // 
            _lbTitreRubrique.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _lbTitreRubrique.AutoEllipsis = true;
            _lbTitreRubrique.CustomStyle = PaieLabelNew.PaieStyle.TitreEntete;
            _lbTitreRubrique.DataBindings.Add(new Binding("Text", bindingSourceRubrique, "NumeroEtLabel", true));
            _lbTitreRubrique.Font = new Font("Tahoma", 11F, FontStyle.Bold);
            _lbTitreRubrique.ForeColor = Color.White;
            _lbTitreRubrique.Location = new Point(15, 5);
            _lbTitreRubrique.Name = "_lbTitreRubrique";
            _lbTitreRubrique.Size = new Size(637, 18);
            _lbTitreRubrique.TabIndex = 1;
            _lbTitreRubrique.Text = "paieLabelNew1";
            // 
            // bindingSourceRubrique
            // 
            bindingSourceRubrique.AllowNew = true;
            bindingSourceRubrique.DataSource = typeof(RubriqueDonnee);
            bindingSourceRubrique.ListChanged += new System.ComponentModel.ListChangedEventHandler(bindingSourceRubrique_ListChanged);
            // 
            // _btEnregistrerQuitter
            // 
            _btEnregistrerQuitter.Anchor = AnchorStyles.None;
            _btEnregistrerQuitter.CustomStyle = PaieButton.PaieStyle.Classic;
            _btEnregistrerQuitter.EnabledByBindingSource = false;
            _btEnregistrerQuitter.Location = new Point(777, 15);
            _btEnregistrerQuitter.Name = "_btEnregistrerQuitter";
            _btEnregistrerQuitter.Size = new Size(110, 23);
            _btEnregistrerQuitter.TabIndex = 100;
            _btEnregistrerQuitter.Text = "_btEnregistrerQuitter";
            _btEnregistrerQuitter.Click += new System.EventHandler(_btEnregistrerQuitter_Click);
            // 
            // _btAnnuler
            // 
            _btAnnuler.Anchor = AnchorStyles.None;
            _btAnnuler.CustomStyle = PaieButton.PaieStyle.Classic;
            _btAnnuler.EnabledByBindingSource = false;
            _btAnnuler.Location = new Point(883, 15);
            _btAnnuler.Name = "_btAnnuler";
            _btAnnuler.Size = new Size(100, 23);
            _btAnnuler.TabIndex = 110;
            _btAnnuler.Text = "Annuler";
            _btAnnuler.Click += new System.EventHandler(_btAnnuler_Click);
            // 
            // grilleParents
            // 
            grilleParents.Actions = PaieGrille.PaieAction.Aucune;
            grilleParents.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            grilleParents.AutoFit = true;
            grilleParents.BuiltInTextsData = resources.GetString("grilleParents.BuiltInTextsData");
            grilleParents.CellToolTip = Janus.Windows.GridEX.CellToolTip.UseFetchCellToolTipTextEvent;
            grilleParents.ColumnAutoResize = true;
            grilleParents.ColumnHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            grilleParents.DataSource = bindingSourceParents;
            grilleParents_DesignTimeLayout.LayoutString = resources.GetString("grilleParents_DesignTimeLayout.LayoutString");
            grilleParents.DesignTimeLayout = grilleParents_DesignTimeLayout;
            grilleParents.Dock = DockStyle.Fill;
            grilleParents.Font = new Font("Microsoft Sans Serif", 8.25F);
            grilleParents.GridLines = Janus.Windows.GridEX.GridLines.None;
            grilleParents.GroupByBoxVisible = false;
            grilleParents.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            grilleParents.Location = new Point(1, 1);
            grilleParents.Name = "grilleParents";
            grilleParents.Size = new Size(287, 479);
            grilleParents.TabIndex = 10;
            grilleParents.SelectionChanged += new System.EventHandler(grilleParents_SelectionChanged);
            // 
            // _gpEnvoi
            // 
            _gpEnvoi.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] { _btControler, _btDADSUCtl, BtEnvoyer, _ddCmdImprimer, BtCmdImprimerSeul });
            _gpEnvoi.DialogButtonSuperTipSettings.ImageListProvider = _gpEnvoi;
            _gpEnvoi.Key = "gpEnvoi";
            _gpEnvoi.Name = "_gpEnvoi";
            _gpEnvoi.SuperTipSettings.ImageListProvider = _gpEnvoi;
            _gpEnvoi.Text = "Envoi";
            // 
            // _btControler
            // 
            _btControler.Key = "btControler";
            _btControler.Name = "_btControler";
            _btControler.SuperTipSettings.ImageListProvider = _btControler;
            _btControler.Text = "Contrôler";
            _btControler.Click += new Janus.Windows.Ribbon.CommandEventHandler(_btControler_Click);
            // 
            // _btDADSUCtl
            // 
            _btDADSUCtl.Key = "btDADSUCtl";
            _btDADSUCtl.Name = "_btDADSUCtl";
            _btDADSUCtl.SuperTipSettings.ImageListProvider = _btDADSUCtl;
            _btDADSUCtl.Text = "Dadsu-ctl";
            _btDADSUCtl.Click += new Janus.Windows.Ribbon.CommandEventHandler(_btDADSUCtl_Click);
            // 
            // BtEnvoyer
            // 
            BtEnvoyer.Key = "btEnvoyer";
            BtEnvoyer.Name = "BtEnvoyer";
            BtEnvoyer.SuperTipSettings.ImageListProvider = BtEnvoyer;
            BtEnvoyer.Text = "Envoyer";
            BtEnvoyer.Click += new Janus.Windows.Ribbon.CommandEventHandler(BtEnvoyer_Click);
            // 
            // _ddCmdImprimer
            // 
            _ddCmdImprimer.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] { _ddImprimerDeclarationDADSU, _ddImprimerControleMontantsDadsu, _ddImprimerControleMontantsPaie, _ddImprimerComparateurDADSU, _ddImprimerSyntheseDADSU });
            _ddCmdImprimer.Key = "DDCmdImprimer";
            _ddCmdImprimer.Name = "_ddCmdImprimer";
            _ddCmdImprimer.SuperTipSettings.ImageListProvider = _ddCmdImprimer;
            _ddCmdImprimer.Text = "Imprimer";
            // 
            // _ddImprimerDeclarationDADSU
            // 
            _ddImprimerDeclarationDADSU.Key = "dropDownCommand2";
            _ddImprimerDeclarationDADSU.Name = "_ddImprimerDeclarationDADSU";
            _ddImprimerDeclarationDADSU.SuperTipSettings.ImageListProvider = _ddImprimerDeclarationDADSU;
            _ddImprimerDeclarationDADSU.Text = "Edition globale";
            _ddImprimerDeclarationDADSU.Click += new Janus.Windows.Ribbon.CommandEventHandler(_ddImprimerDeclarationDADSU_Click);
            // 
            // _ddImprimerControleMontantsDadsu
            // 
            _ddImprimerControleMontantsDadsu.Key = "DDCmdControleMontants";
            _ddImprimerControleMontantsDadsu.Name = "_ddImprimerControleMontantsDadsu";
            _ddImprimerControleMontantsDadsu.SuperTipSettings.ImageListProvider = _ddImprimerControleMontantsDadsu;
            _ddImprimerControleMontantsDadsu.Text = "Contrôle montants DADS-U";
            _ddImprimerControleMontantsDadsu.Click += new Janus.Windows.Ribbon.CommandEventHandler(_ddImprimerControleMontantsDadsu_Click);
            // 
            // _ddImprimerControleMontantsPaie
            // 
            _ddImprimerControleMontantsPaie.Key = "_ddImprimerControleMontantsPaie";
            _ddImprimerControleMontantsPaie.Name = "_ddImprimerControleMontantsPaie";
            _ddImprimerControleMontantsPaie.SuperTipSettings.ImageListProvider = _ddImprimerControleMontantsPaie;
            _ddImprimerControleMontantsPaie.Text = "Contrôle montants Paie";
            _ddImprimerControleMontantsPaie.Click += new Janus.Windows.Ribbon.CommandEventHandler(_ddImprimerControleMontantsPaie_Click);
            // 
            // _ddImprimerComparateurDADSU
            // 
            _ddImprimerComparateurDADSU.Key = "_ddImprimerComparateurDADSU";
            _ddImprimerComparateurDADSU.Name = "_ddImprimerComparateurDADSU";
            _ddImprimerComparateurDADSU.SuperTipSettings.ImageListProvider = _ddImprimerComparateurDADSU;
            _ddImprimerComparateurDADSU.Text = "Comparateur DADS-U";
            _ddImprimerComparateurDADSU.Click += new Janus.Windows.Ribbon.CommandEventHandler(_ddImprimerComparateurDADSU_Click);
            // 
            // _ddImprimerSyntheseDADSU
            // 
            _ddImprimerSyntheseDADSU.Key = "_ddImprimerSyntheseDADSU";
            _ddImprimerSyntheseDADSU.Name = "_ddImprimerSyntheseDADSU";
            _ddImprimerSyntheseDADSU.SuperTipSettings.ImageListProvider = _ddImprimerSyntheseDADSU;
            _ddImprimerSyntheseDADSU.Text = "Edition de synthèse";
            _ddImprimerSyntheseDADSU.Click += new Janus.Windows.Ribbon.CommandEventHandler(_ddImprimerSyntheseDADSU_Click);
            // 
            // BtCmdImprimerSeul
            // 
            BtCmdImprimerSeul.Key = "BtCmdImprimerSeul";
            BtCmdImprimerSeul.Name = "BtCmdImprimerSeul";
            BtCmdImprimerSeul.SuperTipSettings.ImageListProvider = BtCmdImprimerSeul;
            BtCmdImprimerSeul.Text = "Imprimer";
            BtCmdImprimerSeul.Click += new Janus.Windows.Ribbon.CommandEventHandler(BtCmdImprimerSeul_Click);
            // 
            // _gpAffichage
            // 
            _gpAffichage.CenterItems = true;
            _gpAffichage.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] { _bpGpVue, _cbMessageDADSU });
            _gpAffichage.DialogButtonSuperTipSettings.ImageListProvider = _gpAffichage;
            _gpAffichage.Key = "gpAffichage";
            _gpAffichage.Name = "_gpAffichage";
            _gpAffichage.SuperTipSettings.ImageListProvider = _gpAffichage;
            _gpAffichage.Text = "Affichage";
            // 
            // _bpGpVue
            // 
            _bpGpVue.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] { _btVueComplete, _btVueErreur });
            _bpGpVue.Key = "btGpVue";
            _bpGpVue.Name = "_bpGpVue";
            // 
            // _btVueComplete
            // 
            _btVueComplete.Checked = true;
            _btVueComplete.CheckOnClick = true;
            _btVueComplete.Key = "VueComplete";
            _btVueComplete.Name = "_btVueComplete";
            _btVueComplete.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Medium;
            _btVueComplete.SuperTipSettings.ImageListProvider = _btVueComplete;
            _btVueComplete.Text = "Vue complète";
            _btVueComplete.Click += new Janus.Windows.Ribbon.CommandEventHandler(_btVueComplete_Click);
            // 
            // _btVueErreur
            // 
            _btVueErreur.Checked = true;
            _btVueErreur.CheckOnClick = true;
            _btVueErreur.Key = "VueErreur";
            _btVueErreur.Name = "_btVueErreur";
            _btVueErreur.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Medium;
            _btVueErreur.SuperTipSettings.ImageListProvider = _btVueErreur;
            _btVueErreur.Text = "Vue erreur(s)";
            _btVueErreur.Click += new Janus.Windows.Ribbon.CommandEventHandler(_btVueErreur_Click);
            // 
            // _cbMessageDADSU
            // 
            _cbMessageDADSU.ComboBox.Location = new Point(460, 42);
            _cbMessageDADSU.ComboBox.Name = "";
            _cbMessageDADSU.ComboBox.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            _cbMessageDADSU.ComboBox.Office2007CustomColor = Color.FromArgb(224, 224, 224);
            _cbMessageDADSU.ComboBox.Size = new Size(100, 20);
            _cbMessageDADSU.ComboBox.TabIndex = 0;
            _cbMessageDADSU.ComboBox.Visible = false;
            _cbMessageDADSU.ComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            _cbMessageDADSU.ComboBox.SelectedIndexChanged += new System.EventHandler(_cbMessageDADSU_ComboBox_SelectedIndexChanged);
            _cbMessageDADSU.Key = "MessageDADSU";
            _cbMessageDADSU.Name = "_cbMessageDADSU";
            _cbMessageDADSU.SuperTipSettings.ImageListProvider = _cbMessageDADSU;
            _cbMessageDADSU.Text = "Filtre";
            // 
            // _gpVue
            // 
            _gpVue.Key = "commandBox1";
            _gpVue.Name = "_gpVue";
            // 
            // GpOutils
            // 
            GpOutils.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] { _ddCmdsActualiser, _btRegenerer });
            GpOutils.DialogButtonSuperTipSettings.ImageListProvider = GpOutils;
            GpOutils.Key = "gpOutils";
            GpOutils.Name = "GpOutils";
            GpOutils.SuperTipSettings.ImageListProvider = GpOutils;
            GpOutils.Text = "Outils";
            // 
            // _ddCmdsActualiser
            // 
            _ddCmdsActualiser.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] { _ddCmdActualiserTotal, _ddCmdActualiserSalaries, _ddCmdRecalculMontants });
            _ddCmdsActualiser.Key = "ddCmdsActualiser";
            _ddCmdsActualiser.Name = "_ddCmdsActualiser";
            _ddCmdsActualiser.SuperTipSettings.ImageListProvider = _ddCmdsActualiser;
            _ddCmdsActualiser.Text = "Actualiser";
            // 
            // _ddCmdActualiserTotal
            // 
            _ddCmdActualiserTotal.Key = "ddCmdActualiserTotal";
            _ddCmdActualiserTotal.Name = "_ddCmdActualiserTotal";
            _ddCmdActualiserTotal.SuperTipSettings.ImageListProvider = _ddCmdActualiserTotal;
            _ddCmdActualiserTotal.Text = "Totale";
            _ddCmdActualiserTotal.Click += new Janus.Windows.Ribbon.CommandEventHandler(_btActualiser_Click);
            // 
            // _ddCmdActualiserSalaries
            // 
            _ddCmdActualiserSalaries.Key = "ddCmdActualiserSalaries";
            _ddCmdActualiserSalaries.Name = "_ddCmdActualiserSalaries";
            _ddCmdActualiserSalaries.SuperTipSettings.ImageListProvider = _ddCmdActualiserSalaries;
            _ddCmdActualiserSalaries.Text = "Par salariés";
            _ddCmdActualiserSalaries.Click += new Janus.Windows.Ribbon.CommandEventHandler(_btActualiserSalaries_Click);
            // 
            // _ddCmdRecalculMontants
            // 
            _ddCmdRecalculMontants.Key = "ddCmdRecalculMontants";
            _ddCmdRecalculMontants.Name = "_ddCmdRecalculMontants";
            _ddCmdRecalculMontants.SuperTipSettings.ImageListProvider = _ddCmdRecalculMontants;
            _ddCmdRecalculMontants.Text = "Recalcul des montants";
            _ddCmdRecalculMontants.Click += new Janus.Windows.Ribbon.CommandEventHandler(_btRecalculMontants_Click);
            // 
            // _btRegenerer
            // 
            _btRegenerer.Key = "btRegenerer";
            _btRegenerer.Name = "_btRegenerer";
            _btRegenerer.SuperTipSettings.ImageListProvider = _btRegenerer;
            _btRegenerer.Text = "Régénérer";
            _btRegenerer.Click += new Janus.Windows.Ribbon.CommandEventHandler(_btRegenerer_Click);
            // 
            // _btImporter
            // 
            _btImporter.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] { _ddImportEtablissements, _ddImportSalaries });
            _btImporter.Key = "Importer";
            _btImporter.Name = "_btImporter";
            _btImporter.SuperTipSettings.ImageListProvider = _btImporter;
            _btImporter.Text = "Importer";
            // 
            // _ddImportEtablissements
            // 
            _ddImportEtablissements.Key = "dropDownCommand1";
            _ddImportEtablissements.Name = "_ddImportEtablissements";
            _ddImportEtablissements.SuperTipSettings.ImageListProvider = _ddImportEtablissements;
            _ddImportEtablissements.Text = "Etablissements";
            _ddImportEtablissements.Click += new Janus.Windows.Ribbon.CommandEventHandler(_ddImportEtablissements_Click);
            // 
            // _ddImportSalaries
            // 
            _ddImportSalaries.Key = "dropDownCommand2";
            _ddImportSalaries.Name = "_ddImportSalaries";
            _ddImportSalaries.SuperTipSettings.ImageListProvider = _ddImportSalaries;
            _ddImportSalaries.Text = "Salariés";
            _ddImportSalaries.Click += new Janus.Windows.Ribbon.CommandEventHandler(_ddImportSalaries_Click);
            // 
            // separatorCommand1
            // 
            separatorCommand1.Key = "separatorCommand1";
            separatorCommand1.Name = "separatorCommand1";
            // 
            // GpDonnees
            // 
            GpDonnees.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] { _btMenuSalarie, _btSelectionEtablissements, _btSelectionHonoraires, separatorCommand1, _btImporter });
            GpDonnees.DialogButtonSuperTipSettings.ImageListProvider = GpDonnees;
            GpDonnees.Key = "gpDonnees";
            GpDonnees.Name = "GpDonnees";
            GpDonnees.SuperTipSettings.ImageListProvider = GpDonnees;
            GpDonnees.Text = "Données";
            // 
            // _btMenuSalarie
            // 
            _btMenuSalarie.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] { _btSelectionSalaries, _btSelectionEvenements });
            _btMenuSalarie.Key = "btMenuSalarie";
            _btMenuSalarie.Name = "_btMenuSalarie";
            _btMenuSalarie.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Medium;
            _btMenuSalarie.SuperTipSettings.ImageListProvider = _btMenuSalarie;
            _btMenuSalarie.Text = "Salariés";
            // 
            // _btSelectionSalaries
            // 
            _btSelectionSalaries.Key = "btSelectionSalaries";
            _btSelectionSalaries.Name = "_btSelectionSalaries";
            _btSelectionSalaries.SuperTipSettings.ImageListProvider = _btSelectionSalaries;
            _btSelectionSalaries.Text = "Sélection";
            _btSelectionSalaries.Click += new Janus.Windows.Ribbon.CommandEventHandler(_btSelectionSalaries_Click);
            // 
            // _btSelectionEvenements
            // 
            _btSelectionEvenements.Key = "btSelectionEvenements";
            _btSelectionEvenements.Name = "_btSelectionEvenements";
            _btSelectionEvenements.SuperTipSettings.ImageListProvider = _btSelectionEvenements;
            _btSelectionEvenements.Text = "Evènements";
            _btSelectionEvenements.Click += new Janus.Windows.Ribbon.CommandEventHandler(_btEvenements_Click);
            // 
            // _btSelectionEtablissements
            // 
            _btSelectionEtablissements.Key = "btSelectionEtablissements";
            _btSelectionEtablissements.Name = "_btSelectionEtablissements";
            _btSelectionEtablissements.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Medium;
            _btSelectionEtablissements.SuperTipSettings.ImageListProvider = _btSelectionEtablissements;
            _btSelectionEtablissements.Text = "Etablissements";
            _btSelectionEtablissements.Click += new Janus.Windows.Ribbon.CommandEventHandler(_btSelectionEtablissements_Click);
            // 
            // _btSelectionHonoraires
            // 
            _btSelectionHonoraires.Key = "btSelectionHonoraires";
            _btSelectionHonoraires.Name = "_btSelectionHonoraires";
            _btSelectionHonoraires.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Medium;
            _btSelectionHonoraires.SuperTipSettings.ImageListProvider = _btSelectionHonoraires;
            _btSelectionHonoraires.Text = "Honoraires";
            _btSelectionHonoraires.Click += new Janus.Windows.Ribbon.CommandEventHandler(_btSelectionHonoraires_Click);
            // 
            // _btEnregistrer
            // 
            _btEnregistrer.Location = new Point(696, 15);
            _btEnregistrer.Name = "_btEnregistrer";
            _btEnregistrer.Size = new Size(75, 23);
            _btEnregistrer.TabIndex = 111;
            _btEnregistrer.Text = "_btEnregistrer";
            _btEnregistrer.Click += new System.EventHandler(_btEnregistrer_Click);
            // 
            // EditeurDADSU
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(995, 662);
            Name = "EditeurDADSU";
            Text = "EditeurDADSU";
            PnDroiteContenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Ribbon).EndInit();
            PnActions.ResumeLayout(false);
            PnGaucheContenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)bindingSourceParents).EndInit();
            _splitterEnfants.Panel1.ResumeLayout(false);
            _splitterEnfants.Panel2.ResumeLayout(false);
            _splitterEnfants.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grilleEnfants).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindingSourceEnfants).EndInit();
            _pnTitreEnfants.ResumeLayout(false);
            _pnDescription.ResumeLayout(false);
            _pnDescription.PerformLayout();
            _pnErreur.ResumeLayout(false);
            _pnErreurInner.ResumeLayout(false);
            _pnErreurInner.PerformLayout();
            _pnTitreRubrique.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)bindingSourceRubrique).EndInit();
            ((System.ComponentModel.ISupportInitialize)grilleParents).EndInit();
            ResumeLayout(false);
        }

        private BindingSource bindingSourceParents;
        private SplitContainer _splitterEnfants;
        private BindingSource bindingSourceEnfants;
        private PaieGrille grilleParents;
        private PaieGrille grilleEnfants;
        private BindingSource bindingSourceRubrique;
        private PaieLabelNew _lbTitreEnfants;
        private PaiePanelNew _pnTitreEnfants;
        private PaiePanelNew _pnTitreRubrique;
        private PaieLabelNew _lbTitreRubrique;
        private PaiePanelNew _pnDescription;
        private Janus.Windows.Ribbon.RibbonGroup _gpEnvoi;
        private Janus.Windows.Ribbon.ButtonCommand _btControler;
        private Janus.Windows.Ribbon.RibbonGroup _gpAffichage;
        private Janus.Windows.Ribbon.ButtonCommand _btVueComplete;
        private Janus.Windows.Ribbon.ButtonCommand _btVueErreur;
        private Janus.Windows.Ribbon.ComboBoxCommand _cbMessageDADSU;
        private Janus.Windows.Ribbon.ButtonGroup _bpGpVue;
        private Janus.Windows.Ribbon.CommandBox _gpVue;
        private PaieButton _btAnnuler;
        private PaieButton _btEnregistrerQuitter;
        private Janus.Windows.Ribbon.ButtonCommand _btRegenerer;
        private PaiePanelNew _pnErreur;
        private Janus.Windows.Ribbon.SeparatorCommand separatorCommand1;
        private PaieTextBox _tbTexteDescription;
        private PaiePanelNew _pnErreurInner;
        private PaieTextBox _tbTexteErreur;
        private Janus.Windows.Ribbon.DropDownCommand _ddImportEtablissements;
        private Janus.Windows.Ribbon.DropDownCommand _ddImportSalaries;
        private Janus.Windows.Ribbon.DropDownCommand _btImporter;
        internal Janus.Windows.Ribbon.ButtonCommand BtEnvoyer;
        internal Janus.Windows.Ribbon.RibbonGroup GpDonnees;
        internal Janus.Windows.Ribbon.RibbonGroup GpOutils;
        private Janus.Windows.Ribbon.ButtonCommand _btSelectionEtablissements;
        private Janus.Windows.Ribbon.ButtonCommand _btDADSUCtl;
        private Janus.Windows.Ribbon.DropDownCommand _ddCmdImprimer;
        private Janus.Windows.Ribbon.DropDownCommand _ddImprimerDeclarationDADSU;
        private Janus.Windows.Ribbon.DropDownCommand _ddImprimerControleMontantsDadsu;
        private Janus.Windows.Ribbon.DropDownCommand _ddImprimerControleMontantsPaie;
        private Janus.Windows.Ribbon.DropDownCommand _ddImprimerComparateurDADSU;
        private Janus.Windows.Ribbon.DropDownCommand _ddImprimerSyntheseDADSU;
        private Janus.Windows.Ribbon.ButtonCommand BtCmdImprimerSeul;
        private Janus.Windows.Ribbon.DropDownCommand _ddCmdsActualiser;
        private Janus.Windows.Ribbon.DropDownCommand _ddCmdActualiserTotal;
        private Janus.Windows.Ribbon.DropDownCommand _ddCmdActualiserSalaries;
        private Janus.Windows.Ribbon.DropDownCommand _ddCmdRecalculMontants;
        private Janus.Windows.Ribbon.DropDownCommand _btMenuSalarie;
        private Janus.Windows.Ribbon.DropDownCommand _btSelectionSalaries;
        private Janus.Windows.Ribbon.DropDownCommand _btSelectionEvenements;
        private Janus.Windows.Ribbon.ButtonCommand _btSelectionHonoraires;
        private PaieButton _btEnregistrer;
    }
}
