using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using System.Windows.Forms;


namespace AlteTra.Desktop.Forms.CICE.Pages
{
	partial class CICERapport
	{

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CICERapport));
			_ckNonEligibles = new PaieCheckBox();
			_gpRapportCICE = new Janus.Windows.Ribbon.RibbonGroup();
			_btInfosProjection = new Janus.Windows.Ribbon.ButtonCommand();
			_separateurSimulation = new Janus.Windows.Ribbon.SeparatorCommand();
			_btActualiser = new Janus.Windows.Ribbon.ButtonCommand();
			_btRegenerer = new Janus.Windows.Ribbon.ButtonCommand();
			separatorCommand3 = new Janus.Windows.Ribbon.SeparatorCommand();
			_btMenuImprimer = new Janus.Windows.Ribbon.DropDownCommand();
			_btImprimerRealiserMontantsCICE = new Janus.Windows.Ribbon.DropDownCommand();
			_btImprimerRealiseCumule = new Janus.Windows.Ribbon.DropDownCommand();
			_btImprimerRealiseMensuel = new Janus.Windows.Ribbon.DropDownCommand();
			_separatorMenuImprimer = new Janus.Windows.Ribbon.SeparatorCommand();
			_btImprimerSimulationMontantsCICE = new Janus.Windows.Ribbon.DropDownCommand();
			_btImprimeSimulationCumule = new Janus.Windows.Ribbon.DropDownCommand();
			_btImprimerSimulationMensuel = new Janus.Windows.Ribbon.DropDownCommand();
			_separatorSalaries = new Janus.Windows.Ribbon.SeparatorCommand();
			_separatorSorties = new Janus.Windows.Ribbon.SeparatorCommand();
			_btEnregistrer = new PaieButton();
			BindingSource = new Valdera.Winforms.Binding.UbiBindingSource(components);
			_pnFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbFiltre = new PaieLabelNew();
			_ckEligibles = new PaieCheckBox();
			_btSwitchCumulDetail = new PaieButton();
			_pnGrilles = new PaiePanel();
			_pnGrilleRapportMensuel = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_grilleRapportMensuel = new PaieGrille();
			_pnGrilleRapportCumule = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_grilleRapportCumule = new PaieGrille();
			_gpSalaries = new Janus.Windows.Ribbon.RibbonGroup();
			_btSalariesModifier = new Janus.Windows.Ribbon.ButtonCommand();
			_btModifierSalaires = new Janus.Windows.Ribbon.ButtonCommand();
			_btSalariesEntrer = new Janus.Windows.Ribbon.ButtonCommand();
			_btSalariesSortir = new Janus.Windows.Ribbon.ButtonCommand();
			_btSalariesSelectionner = new Janus.Windows.Ribbon.ButtonCommand();
			_btSalariesSupprimer = new Janus.Windows.Ribbon.ButtonCommand();
			_contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
			_itemVueRealise = new System.Windows.Forms.ToolStripMenuItem();
			_itemVueSimulation = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			_itemInfosProjection = new System.Windows.Forms.ToolStripMenuItem();
			_itemActualiser = new System.Windows.Forms.ToolStripMenuItem();
			_itemRegenerer = new System.Windows.Forms.ToolStripMenuItem();
			_itemMenuImprimer = new System.Windows.Forms.ToolStripMenuItem();
			_itemImprimerRealiseMontantsCICE = new System.Windows.Forms.ToolStripMenuItem();
			_itemImprimerRealiseCumule = new System.Windows.Forms.ToolStripMenuItem();
			_itemImprimerRealiseMensuel = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			_itemImprimerSimulationMontantsCICE = new System.Windows.Forms.ToolStripMenuItem();
			_itemImprimerSimulationCumule = new System.Windows.Forms.ToolStripMenuItem();
			_itemImprimerSimulationMensuel = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			_itemSalariesModifier = new System.Windows.Forms.ToolStripMenuItem();
			_itemModifierSalaires = new System.Windows.Forms.ToolStripMenuItem();
			_itemSalariesEntrer = new System.Windows.Forms.ToolStripMenuItem();
			_itemSalariesSortir = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			_itemSalariesSelectionner = new System.Windows.Forms.ToolStripMenuItem();
			_itemSalariesSupprimer = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			_pnContenuAccueil = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_pnLinkActions = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_pnContenuRapports = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_pnContainerTotauxCICE = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_pnContainerAideCalculs = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_pnAideCalculCICE = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_tbAideCalcul = new PaieTextBox();
			_pnContainerTableTotaux = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_tableTotaux = new System.Windows.Forms.TableLayoutPanel();
			_containerCell_0_0 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbTypeRapport = new PaieLabelNew();
			_containerCell_1_0 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbTitreCol1 = new PaieLabelNew();
			_containerCell_2_0 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbTitreCol2 = new PaieLabelNew();
			_containerCell_3_0 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbTitreCol3 = new PaieLabelNew();
			_containerCell_4_0 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbTitreCol4 = new PaieLabelNew();
			_containerCell_0_1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbTitreLigne1 = new PaieLabelNew();
			_containerCell_1_1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbValeurLigne1Col1 = new PaieLabelNew();
			_containerCell_2_1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbValeurLigne1Col2 = new PaieLabelNew();
			_containerCell_3_1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbValeurLigne1Col3 = new PaieLabelNew();
			_containerCell_4_1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbValeurLigne1Col4 = new PaieLabelNew();
			_containerCell_0_2 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbTitreLigne2 = new PaieLabelNew();
			_containerCell_1_2 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbValeurLigne2Col1 = new PaieLabelNew();
			_containerCell_2_2 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbValeurLigne2Col2 = new PaieLabelNew();
			_containerCell_3_2 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbValeurLigne2Col3 = new PaieLabelNew();
			_containerCell_4_2 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbValeurLigne2Col4 = new PaieLabelNew();
			_containerCell_0_3 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbTitreLigne3 = new PaieLabelNew();
			_containerCell_1_3 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbValeurLigne3Col1 = new PaieLabelNew();
			_containerCell_2_3 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbValeurLigne3Col2 = new PaieLabelNew();
			_containerCell_3_3 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_containerCell_4_3 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_gpAccueil = new Janus.Windows.Ribbon.RibbonGroup();
			_lbRibbonAccueil = new Janus.Windows.Ribbon.LabelCommand();
			_btEnregistreQuitter = new PaieButton();
			this.PnDroiteContenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Ribbon)).BeginInit();
			this.PnActions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this._pnFiltres.SuspendLayout();
			this._pnGrilles.SuspendLayout();
			this._pnGrilleRapportMensuel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._grilleRapportMensuel)).BeginInit();
			this._pnGrilleRapportCumule.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._grilleRapportCumule)).BeginInit();
			this._contextMenu.SuspendLayout();
			this._pnContenuAccueil.SuspendLayout();
			this._pnContenuRapports.SuspendLayout();
			this._pnContainerTotauxCICE.SuspendLayout();
			this._pnContainerAideCalculs.SuspendLayout();
			this._pnAideCalculCICE.SuspendLayout();
			this._pnContainerTableTotaux.SuspendLayout();
			this._tableTotaux.SuspendLayout();
			this._containerCell_0_0.SuspendLayout();
			this._containerCell_1_0.SuspendLayout();
			this._containerCell_2_0.SuspendLayout();
			this._containerCell_3_0.SuspendLayout();
			this._containerCell_4_0.SuspendLayout();
			this._containerCell_0_1.SuspendLayout();
			this._containerCell_1_1.SuspendLayout();
			this._containerCell_2_1.SuspendLayout();
			this._containerCell_3_1.SuspendLayout();
			this._containerCell_4_1.SuspendLayout();
			this._containerCell_0_2.SuspendLayout();
			this._containerCell_1_2.SuspendLayout();
			this._containerCell_2_2.SuspendLayout();
			this._containerCell_3_2.SuspendLayout();
			this._containerCell_4_2.SuspendLayout();
			this._containerCell_0_3.SuspendLayout();
			this._containerCell_1_3.SuspendLayout();
			this._containerCell_2_3.SuspendLayout();
			this.SuspendLayout();
			// 
			// Ribbon
			// 
			this.RibbonTab.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] { this._gpRapportCICE, this._gpSalaries, this._gpAccueil });
			// 
			// PnDroiteContenu
			// 
			this.PnDroiteContenu.Controls.Add(this._pnContenuRapports);
			this.PnDroiteContenu.Controls.Add(this._pnContenuAccueil);
			this.PnDroiteContenu.Size = new System.Drawing.Size(637, 306);
			// 
			// Ribbon
			// 
			this.Ribbon.ControlBoxMenu.SuperTipSettings.ImageListProvider = this.Ribbon.ControlBoxMenu;
			this.Ribbon.Size = new System.Drawing.Size(926, 92);
			this.Ribbon.SuperTipComponent.AutoPopDelay = 2000;
			this.Ribbon.SuperTipComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Ribbon.SuperTipComponent.ImageList = null;
			// 
			// PnActions
			// 
			this.PnActions.Controls.Add(this._btEnregistreQuitter);
			this.PnActions.Controls.Add(this._btEnregistrer);
			this.PnActions.Location = new System.Drawing.Point(0, 342);
			this.PnActions.Size = new System.Drawing.Size(946, 50);
			this.PnActions.Controls.SetChildIndex(this._btEnregistrer, 0);
			this.PnActions.Controls.SetChildIndex(this._btEnregistreQuitter, 0);
			this.PnActions.Controls.SetChildIndex(this.BtFermer, 0);
			// 
			// BtFermer
			// 
			this.BtFermer.ActionBindingSource = this.BindingSource;
			this.BtFermer.Location = new System.Drawing.Point(18658, 15);
			this.BtFermer.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
			// 
			// PnGaucheContenu
			// 
			this.PnGaucheContenu.Size = new System.Drawing.Size(275, 306);
			// 
			// _ckNonEligibles
			// 
			this._ckNonEligibles.Dock = System.Windows.Forms.DockStyle.Right;
			this._ckNonEligibles.Font = new System.Drawing.Font("Tahoma", 9F);
			this._ckNonEligibles.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._ckNonEligibles.Location = new System.Drawing.Point(541, 0);
			this._ckNonEligibles.Name = "_ckNonEligibles";
			this._ckNonEligibles.Size = new System.Drawing.Size(93, 27);
			this._ckNonEligibles.TabIndex = 2;
			this._ckNonEligibles.Text = "Non éligibles";
			this._ckNonEligibles.UseVisualStyleBackColor = true;
			this._ckNonEligibles.CheckedChanged += new System.EventHandler(_ckNonEligibles_CheckedChanged);
			// 
			// _gpRapportCICE
			// 
			this._gpRapportCICE.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] { this._btInfosProjection, this._separateurSimulation, this._btActualiser, this._btRegenerer, this.separatorCommand3, this._btMenuImprimer});
			this._gpRapportCICE.DialogButtonSuperTipSettings.ImageListProvider = this._gpRapportCICE;
			this._gpRapportCICE.Key = "RapportCICE";
			this._gpRapportCICE.Name = "_gpRapportCICE";
			this._gpRapportCICE.SuperTipSettings.ImageListProvider = this._gpRapportCICE;
			this._gpRapportCICE.Text = "Rapport CICE";
			// 
			// _btInfosProjection
			// 
			this._btInfosProjection.Key = "InfosProjection";
			this._btInfosProjection.Name = "_btInfosProjection";
			this._btInfosProjection.SuperTipSettings.ImageListProvider = this._btInfosProjection;
			this._btInfosProjection.Text = "Projection";
			this._btInfosProjection.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btInfosProjection_Click);
			// 
			// _separateurSimulation
			// 
			this._separateurSimulation.Key = "separatorCommand4";
			this._separateurSimulation.Name = "_separateurSimulation";
			// 
			// _btActualiser
			// 
			this._btActualiser.Key = "Actualiser";
			this._btActualiser.Name = "_btActualiser";
			this._btActualiser.SuperTipSettings.ImageListProvider = this._btActualiser;
			this._btActualiser.Text = "Actualiser";
			this._btActualiser.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btActualiser_Click);
			// 
			// _btRegenerer
			// 
			this._btRegenerer.Key = "Regenerer";
			this._btRegenerer.Name = "_btRegenerer";
			this._btRegenerer.SuperTipSettings.ImageListProvider = this._btRegenerer;
			this._btRegenerer.Text = "Régénérer";
			this._btRegenerer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btRegenerer_Click);
			// 
			// separatorCommand3
			// 
			this.separatorCommand3.Key = "separatorCommand3";
			this.separatorCommand3.Name = "separatorCommand3";
			// 
			// _btMenuImprimer
			// 
			this._btMenuImprimer.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this._btImprimerRealiserMontantsCICE,
            this._btImprimerRealiseCumule,
            this._btImprimerRealiseMensuel,
            this._separatorMenuImprimer,
            this._btImprimerSimulationMontantsCICE,
            this._btImprimeSimulationCumule,
            this._btImprimerSimulationMensuel });
			this._btMenuImprimer.Key = "MenuImprimer";
			this._btMenuImprimer.Name = "_btMenuImprimer";
			this._btMenuImprimer.SuperTipSettings.ImageListProvider = this._btMenuImprimer;
			this._btMenuImprimer.Text = "Imprimer";
			// 
			// _btImprimerRealiserMontantsCICE
			// 
			this._btImprimerRealiserMontantsCICE.Key = "_btImprimerRealiserMontantsCICE";
			this._btImprimerRealiserMontantsCICE.Name = "_btImprimerRealiserMontantsCICE";
			this._btImprimerRealiserMontantsCICE.SuperTipSettings.ImageListProvider = this._btImprimerRealiserMontantsCICE;
			this._btImprimerRealiserMontantsCICE.Text = "Montant du CICE";
			this._btImprimerRealiserMontantsCICE.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerRealiserMontantsCICE_Click);
			// 
			// _btImprimerRealiseCumule
			// 
			this._btImprimerRealiseCumule.Key = "_btImprimerRealiseCumule";
			this._btImprimerRealiseCumule.Name = "_btImprimerRealiseCumule";
			this._btImprimerRealiseCumule.SuperTipSettings.ImageListProvider = this._btImprimerRealiseCumule;
			this._btImprimerRealiseCumule.Text = "Détail par salarié";
			this._btImprimerRealiseCumule.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerRealiseCumule_Click);
			// 
			// _btImprimerRealiseMensuel
			// 
			this._btImprimerRealiseMensuel.Key = "_btImprimerRealiseMensuel";
			this._btImprimerRealiseMensuel.Name = "_btImprimerRealiseMensuel";
			this._btImprimerRealiseMensuel.SuperTipSettings.ImageListProvider = this._btImprimerRealiseMensuel;
			this._btImprimerRealiseMensuel.Text = "Détail par mois";
			this._btImprimerRealiseMensuel.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerRealiseMensuel_Click);
			// 
			// _separatorMenuImprimer
			// 
			this._separatorMenuImprimer.Key = "_separatorMenuImprimer";
			this._separatorMenuImprimer.Name = "_separatorMenuImprimer";
			// 
			// _btImprimerSimulationMontantsCICE
			// 
			this._btImprimerSimulationMontantsCICE.Key = "_btImprimerSimulationMontantsCICE";
			this._btImprimerSimulationMontantsCICE.Name = "_btImprimerSimulationMontantsCICE";
			this._btImprimerSimulationMontantsCICE.SuperTipSettings.ImageListProvider = this._btImprimerSimulationMontantsCICE;
			this._btImprimerSimulationMontantsCICE.Text = "Montant du CICE avec simulation";
			this._btImprimerSimulationMontantsCICE.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerSimulationMontantsCICE_Click);
			// 
			// _btImprimeSimulationCumule
			// 
			this._btImprimeSimulationCumule.Key = "_btImprimeSimulationCumule";
			this._btImprimeSimulationCumule.Name = "_btImprimeSimulationCumule";
			this._btImprimeSimulationCumule.SuperTipSettings.ImageListProvider = this._btImprimeSimulationCumule;
			this._btImprimeSimulationCumule.Text = "Détail par salarié avec simulation";
			this._btImprimeSimulationCumule.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimeSimulationCumule_Click);
			// 
			// _btImprimerSimulationMensuel
			// 
			this._btImprimerSimulationMensuel.Key = "_btImprimerSimulationMensuel";
			this._btImprimerSimulationMensuel.Name = "_btImprimerSimulationMensuel";
			this._btImprimerSimulationMensuel.SuperTipSettings.ImageListProvider = this._btImprimerSimulationMensuel;
			this._btImprimerSimulationMensuel.Text = "Détail par mois avec simulation";
			this._btImprimerSimulationMensuel.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerSimulationMensuel_Click);
			// 
			// _separatorSalaries
			// 
			this._separatorSalaries.Name = "_separatorSalaries";
			// 
			// _separatorSorties
			// 
			this._separatorSorties.Name = "_separatorSorties";
			// 
			// _btEnregistrer
			// 
			this._btEnregistrer.ActionBindingSource = this.BindingSource;
			this._btEnregistrer.Location = new System.Drawing.Point(316, 15);
			this._btEnregistrer.Name = "_btEnregistrer";
			this._btEnregistrer.Size = new System.Drawing.Size(75, 23);
			this._btEnregistrer.TabIndex = 2;
			this._btEnregistrer.Text = "Enregistrer";
			this._btEnregistrer.Click += new System.EventHandler(_btEnregistrer_Click);
			// 
			// BindingSource
			// 
			this.BindingSource.AllowNew = true;
			this.BindingSource.DataSourceProfile = Valdera.Winforms.Binding.UbiBindingSource.DataSourceProfileEnum.List;
			this.BindingSource.DataSourceType = null;
			this.BindingSource.ParentContainer = this;
			// 
			// _pnFiltres
			// 
			this._pnFiltres.Controls.Add(this._lbFiltre);
			this._pnFiltres.Controls.Add(this._ckEligibles);
			this._pnFiltres.Controls.Add(this._ckNonEligibles);
			this._pnFiltres.Controls.Add(this._btSwitchCumulDetail);
			this._pnFiltres.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnFiltres.Location = new System.Drawing.Point(0, 102);
			this._pnFiltres.Name = "_pnFiltres";
			this._pnFiltres.Size = new System.Drawing.Size(634, 27);
			this._pnFiltres.TabIndex = 3;
			// 
			// _lbFiltre
			// 
			this._lbFiltre.AutoEllipsis = true;
			this._lbFiltre.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbFiltre.Dock = System.Windows.Forms.DockStyle.Right;
			this._lbFiltre.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbFiltre.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbFiltre.Location = new System.Drawing.Point(375, 0);
			this._lbFiltre.Name = "_lbFiltre";
			this._lbFiltre.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this._lbFiltre.Size = new System.Drawing.Size(99, 27);
			this._lbFiltre.TabIndex = 0;
			this._lbFiltre.Text = "Salariés affichés :";
			// 
			// _ckEligibles
			// 
			this._ckEligibles.Dock = System.Windows.Forms.DockStyle.Right;
			this._ckEligibles.Font = new System.Drawing.Font("Tahoma", 9F);
			this._ckEligibles.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._ckEligibles.Location = new System.Drawing.Point(474, 0);
			this._ckEligibles.Name = "_ckEligibles";
			this._ckEligibles.Size = new System.Drawing.Size(67, 27);
			this._ckEligibles.TabIndex = 1;
			this._ckEligibles.Text = "Eligibles";
			this._ckEligibles.UseVisualStyleBackColor = true;
			this._ckEligibles.CheckedChanged += new System.EventHandler(this._ckEligibles_CheckedChanged);
			// 
			// _btSwitchCumulDetail
			// 
			this._btSwitchCumulDetail.ActionBindingSource = this.BindingSource;
			this._btSwitchCumulDetail.AutoSize = true;
			this._btSwitchCumulDetail.CustomStyle = PaieButton.PaieStyle.Link;
			this._btSwitchCumulDetail.Dock = System.Windows.Forms.DockStyle.Left;
			this._btSwitchCumulDetail.EnabledByBindingSource = false;
			this._btSwitchCumulDetail.Location = new System.Drawing.Point(0, 0);
			this._btSwitchCumulDetail.Name = "_btSwitchCumulDetail";
			this._btSwitchCumulDetail.Size = new System.Drawing.Size(132, 27);
			this._btSwitchCumulDetail.TabIndex = 6;
			this._btSwitchCumulDetail.Text = "Afficher le détail par mois";
			this._btSwitchCumulDetail.Click += new System.EventHandler(_btSwitchCumulDetail_Click);
			// 
			// _pnGrilles
			// 
			this._pnGrilles.BackColor = System.Drawing.Color.Transparent;
			this._pnGrilles.BorderColor = System.Drawing.Color.Transparent;
			this._pnGrilles.Controls.Add(this._pnGrilleRapportMensuel);
			this._pnGrilles.Controls.Add(this._pnGrilleRapportCumule);
			this._pnGrilles.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnGrilles.Edge = 0;
			this._pnGrilles.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this._pnGrilles.Image = null;
			this._pnGrilles.Location = new System.Drawing.Point(0, 129);
			this._pnGrilles.Name = "_pnGrilles";
			this._pnGrilles.PanelAOuvrirFermer = null;
			this._pnGrilles.Selected = false;
			this._pnGrilles.Size = new System.Drawing.Size(634, 76);
			this._pnGrilles.TabIndex = 4;
			this._pnGrilles.Titre = null;
			// 
			// _pnGrilleRapportMensuel
			// 
			this._pnGrilleRapportMensuel.Controls.Add(this._grilleRapportMensuel);
			this._pnGrilleRapportMensuel.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnGrilleRapportMensuel.Location = new System.Drawing.Point(0, 53);
			this._pnGrilleRapportMensuel.Name = "_pnGrilleRapportMensuel";
			this._pnGrilleRapportMensuel.Size = new System.Drawing.Size(634, 51);
			this._pnGrilleRapportMensuel.TabIndex = 4;
			// 
			// _grilleRapportMensuel
			// 
			this._grilleRapportMensuel.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
			this._grilleRapportMensuel.AutoFit = true;
			this._grilleRapportMensuel.BuiltInTextsData = resources.GetString("_grilleRapportMensuel.BuiltInTextsData");
			this._grilleRapportMensuel.CellToolTip = Janus.Windows.GridEX.CellToolTip.ColumnFullText;
			this._grilleRapportMensuel.ColumnAutoResize = true;
			this._grilleRapportMensuel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._grilleRapportMensuel.Location = new System.Drawing.Point(0, 0);
			this._grilleRapportMensuel.Name = "_grilleRapportMensuel";
			this._grilleRapportMensuel.Size = new System.Drawing.Size(634, 51);
			this._grilleRapportMensuel.TabIndex = 2;
			// 
			// _pnGrilleRapportCumule
			// 
			this._pnGrilleRapportCumule.Controls.Add(this._grilleRapportCumule);
			this._pnGrilleRapportCumule.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnGrilleRapportCumule.Location = new System.Drawing.Point(0, 0);
			this._pnGrilleRapportCumule.Name = "_pnGrilleRapportCumule";
			this._pnGrilleRapportCumule.Size = new System.Drawing.Size(634, 53);
			this._pnGrilleRapportCumule.TabIndex = 3;
			// 
			// _grilleRapportCumule
			// 
			this._grilleRapportCumule.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
			this._grilleRapportCumule.AutoFit = true;
			this._grilleRapportCumule.BuiltInTextsData = resources.GetString("_grilleRapportCumule.BuiltInTextsData");
			this._grilleRapportCumule.CellToolTip = Janus.Windows.GridEX.CellToolTip.ColumnFullText;
			this._grilleRapportCumule.ColumnAutoResize = true;
			this._grilleRapportCumule.Dock = System.Windows.Forms.DockStyle.Fill;
			this._grilleRapportCumule.Location = new System.Drawing.Point(0, 0);
			this._grilleRapportCumule.Name = "_grilleRapportCumule";
			this._grilleRapportCumule.Size = new System.Drawing.Size(634, 53);
			this._grilleRapportCumule.TabIndex = 1;
			// 
			// _gpSalaries
			// 
			this._gpSalaries.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] { this._btSalariesModifier, this._separatorSalaries, this._btModifierSalaires, this._btSalariesEntrer, this._btSalariesSortir, this._separatorSorties, this._btSalariesSelectionner, this._btSalariesSupprimer});
			this._gpSalaries.DialogButtonSuperTipSettings.ImageListProvider = this._gpSalaries;
			this._gpSalaries.Key = "Simulation";
			this._gpSalaries.Name = "_gpSalaries";
			this._gpSalaries.SuperTipSettings.ImageListProvider = this._gpSalaries;
			this._gpSalaries.Text = "Simulation";
			// 
			// _btSalariesModifier
			// 
			this._btSalariesModifier.Key = "SalariesModifier";
			this._btSalariesModifier.Name = "_btSalariesModifier";
			this._btSalariesModifier.SuperTipSettings.ImageListProvider = this._btSalariesModifier;
			this._btSalariesModifier.Text = "Salarié";
			this._btSalariesModifier.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btSalariesModifier_Click);
			// 
			// _btModifierSalaires
			// 
			this._btModifierSalaires.Key = "_btModifierSalaires";
			this._btModifierSalaires.Name = "_btModifierSalaires";
			this._btModifierSalaires.SuperTipSettings.ImageListProvider = this._btModifierSalaires;
			this._btModifierSalaires.Text = "Rémunérations";
			this._btModifierSalaires.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btModifierSalaires_Click);
			// 
			// _btSalariesEntrer
			// 
			this._btSalariesEntrer.Key = "SalariesEntrer";
			this._btSalariesEntrer.Name = "_btSalariesEntrer";
			this._btSalariesEntrer.SuperTipSettings.ImageListProvider = this._btSalariesEntrer;
			this._btSalariesEntrer.Text = "Entrées";
			this._btSalariesEntrer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btSalariesEntrer_Click);
			// 
			// _btSalariesSortir
			// 
			this._btSalariesSortir.Key = "SalariesSortir";
			this._btSalariesSortir.Name = "_btSalariesSortir";
			this._btSalariesSortir.SuperTipSettings.ImageListProvider = this._btSalariesSortir;
			this._btSalariesSortir.Text = "Sorties";
			this._btSalariesSortir.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btSalariesSortir_Click);
			// 
			// _btSalariesSelectionner
			// 
			this._btSalariesSelectionner.Key = "SalariesSelectionner";
			this._btSalariesSelectionner.Name = "_btSalariesSelectionner";
			this._btSalariesSelectionner.SuperTipSettings.ImageListProvider = this._btSalariesSelectionner;
			this._btSalariesSelectionner.Text = "Sélectionner";
			this._btSalariesSelectionner.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btSalariesSelectionner_Click);
			// 
			// _btSalariesSupprimer
			// 
			this._btSalariesSupprimer.Key = "SalariesSupprimer";
			this._btSalariesSupprimer.Name = "_btSalariesSupprimer";
			this._btSalariesSupprimer.SuperTipSettings.ImageListProvider = this._btSalariesSupprimer;
			this._btSalariesSupprimer.Text = "Supprimer";
			this._btSalariesSupprimer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btSalariesSupprimer_Click);
			// 
			// _contextMenu
			// 
			this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._itemVueRealise,
            this._itemVueSimulation,
            this.toolStripMenuItem1,
            this._itemInfosProjection,
            this._itemActualiser,
            this._itemRegenerer,
            this._itemMenuImprimer,
            this.toolStripMenuItem2,
            this._itemSalariesModifier,
            this._itemModifierSalaires,
            this._itemSalariesEntrer,
            this._itemSalariesSortir,
            this.toolStripMenuItem3,
            this._itemSalariesSelectionner,
            this._itemSalariesSupprimer});
			this._contextMenu.Name = "_contextMenu";
			this._contextMenu.Size = new System.Drawing.Size(229, 286);
			// 
			// _itemVueRealise
			// 
			this._itemVueRealise.Name = "_itemVueRealise";
			this._itemVueRealise.Size = new System.Drawing.Size(228, 22);
			this._itemVueRealise.Text = "Vue Réalisé";
			this._itemVueRealise.Click += new System.EventHandler(this._itemVueRealise_Click);
			// 
			// _itemVueSimulation
			// 
			this._itemVueSimulation.Name = "_itemVueSimulation";
			this._itemVueSimulation.Size = new System.Drawing.Size(228, 22);
			this._itemVueSimulation.Text = "Vue Simulation";
			this._itemVueSimulation.Click += new System.EventHandler(this._itemVueSimulation_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(225, 6);
			// 
			// _itemInfosProjection
			// 
			this._itemInfosProjection.Name = "_itemInfosProjection";
			this._itemInfosProjection.Size = new System.Drawing.Size(228, 22);
			this._itemInfosProjection.Text = "Modifier la projection";
			this._itemInfosProjection.Click += new System.EventHandler(this._itemInfosProjection_Click);
			// 
			// _itemActualiser
			// 
			this._itemActualiser.Name = "_itemActualiser";
			this._itemActualiser.Size = new System.Drawing.Size(228, 22);
			this._itemActualiser.Text = "Actualiser";
			this._itemActualiser.Click += new System.EventHandler(this._itemActualiser_Click);
			// 
			// _itemRegenerer
			// 
			this._itemRegenerer.Name = "_itemRegenerer";
			this._itemRegenerer.Size = new System.Drawing.Size(228, 22);
			this._itemRegenerer.Text = "Régénérer";
			this._itemRegenerer.Click += new System.EventHandler(this._itemRegenerer_Click);
			// 
			// _itemMenuImprimer
			// 
			this._itemMenuImprimer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._itemImprimerRealiseMontantsCICE,
            this._itemImprimerRealiseCumule,
            this._itemImprimerRealiseMensuel,
            this.toolStripMenuItem5,
            this._itemImprimerSimulationMontantsCICE,
            this._itemImprimerSimulationCumule,
            this._itemImprimerSimulationMensuel});
			this._itemMenuImprimer.Name = "_itemMenuImprimer";
			this._itemMenuImprimer.Size = new System.Drawing.Size(228, 22);
			this._itemMenuImprimer.Text = "Imprimer";
			// 
			// _itemImprimerRealiseMontantsCICE
			// 
			this._itemImprimerRealiseMontantsCICE.Name = "_itemImprimerRealiseMontantsCICE";
			this._itemImprimerRealiseMontantsCICE.Size = new System.Drawing.Size(251, 22);
			this._itemImprimerRealiseMontantsCICE.Text = "Montant du CICE";
			this._itemImprimerRealiseMontantsCICE.Click += new System.EventHandler(this._itemImprimerRealiseMontantsCICE_Click);
			// 
			// _itemImprimerRealiseCumule
			// 
			this._itemImprimerRealiseCumule.Name = "_itemImprimerRealiseCumule";
			this._itemImprimerRealiseCumule.Size = new System.Drawing.Size(251, 22);
			this._itemImprimerRealiseCumule.Text = "Détail par salarié";
			this._itemImprimerRealiseCumule.Click += new System.EventHandler(this._itemImprimerRealiseCumule_Click);
			// 
			// _itemImprimerRealiseMensuel
			// 
			this._itemImprimerRealiseMensuel.Name = "_itemImprimerRealiseMensuel";
			this._itemImprimerRealiseMensuel.Size = new System.Drawing.Size(251, 22);
			this._itemImprimerRealiseMensuel.Text = "Détail par mois";
			this._itemImprimerRealiseMensuel.Click += new System.EventHandler(this._itemImprimerRealiseMensuel_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(248, 6);
			// 
			// _itemImprimerSimulationMontantsCICE
			// 
			this._itemImprimerSimulationMontantsCICE.Name = "_itemImprimerSimulationMontantsCICE";
			this._itemImprimerSimulationMontantsCICE.Size = new System.Drawing.Size(251, 22);
			this._itemImprimerSimulationMontantsCICE.Text = "Montant du CICE avec simulation";
			this._itemImprimerSimulationMontantsCICE.Click += new System.EventHandler(this._itemImprimerSimulationMontantsCICE_Click);
			// 
			// _itemImprimerSimulationCumule
			// 
			this._itemImprimerSimulationCumule.Name = "_itemImprimerSimulationCumule";
			this._itemImprimerSimulationCumule.Size = new System.Drawing.Size(251, 22);
			this._itemImprimerSimulationCumule.Text = "Détail par salarié avec simulation";
			this._itemImprimerSimulationCumule.Click += new System.EventHandler(this._itemImprimerSimulationCumule_Click);
			// 
			// _itemImprimerSimulationMensuel
			// 
			this._itemImprimerSimulationMensuel.Name = "_itemImprimerSimulationMensuel";
			this._itemImprimerSimulationMensuel.Size = new System.Drawing.Size(251, 22);
			this._itemImprimerSimulationMensuel.Text = "Détail par mois avec simulation";
			this._itemImprimerSimulationMensuel.Click += new System.EventHandler(this._itemImprimerSimulationMensuel_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(225, 6);
			// 
			// _itemSalariesModifier
			// 
			this._itemSalariesModifier.Name = "_itemSalariesModifier";
			this._itemSalariesModifier.Size = new System.Drawing.Size(228, 22);
			this._itemSalariesModifier.Text = "Modifier le salarié";
			this._itemSalariesModifier.Click += new System.EventHandler(this._itemSalariesModifier_Click);
			// 
			// _itemModifierSalaires
			// 
			this._itemModifierSalaires.Name = "_itemModifierSalaires";
			this._itemModifierSalaires.Size = new System.Drawing.Size(228, 22);
			this._itemModifierSalaires.Text = "Modifier les rémunérations";
			this._itemModifierSalaires.Click += new System.EventHandler(this._itemModifierSalaires_Click);
			// 
			// _itemSalariesEntrer
			// 
			this._itemSalariesEntrer.Name = "_itemSalariesEntrer";
			this._itemSalariesEntrer.Size = new System.Drawing.Size(228, 22);
			this._itemSalariesEntrer.Text = "Faire entrer des salariés";
			this._itemSalariesEntrer.Click += new System.EventHandler(this._itemSalariesEntrer_Click);
			// 
			// _itemSalariesSortir
			// 
			this._itemSalariesSortir.Name = "_itemSalariesSortir";
			this._itemSalariesSortir.Size = new System.Drawing.Size(228, 22);
			this._itemSalariesSortir.Text = "Faire sortir des salariés";
			this._itemSalariesSortir.Click += new System.EventHandler(this._itemSalariesSortir_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(225, 6);
			// 
			// _itemSalariesSelectionner
			// 
			this._itemSalariesSelectionner.Name = "_itemSalariesSelectionner";
			this._itemSalariesSelectionner.Size = new System.Drawing.Size(228, 22);
			this._itemSalariesSelectionner.Text = "Sélectionner les salariés";
			this._itemSalariesSelectionner.Click += new System.EventHandler(this._itemSalairesSelectionner_Click);
			// 
			// _itemSalariesSupprimer
			// 
			this._itemSalariesSupprimer.Name = "_itemSalariesSupprimer";
			this._itemSalariesSupprimer.Size = new System.Drawing.Size(228, 22);
			this._itemSalariesSupprimer.Text = "Supprimer les salariés ajoutés";
			this._itemSalariesSupprimer.Click += new System.EventHandler(this._itemSalariesSupprimer_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(194, 6);
			// 
			// _pnContenuAccueil
			// 
			this._pnContenuAccueil.Controls.Add(this._pnLinkActions);
			this._pnContenuAccueil.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnContenuAccueil.Location = new System.Drawing.Point(1, 1);
			this._pnContenuAccueil.Name = "_pnContenuAccueil";
			this._pnContenuAccueil.Size = new System.Drawing.Size(634, 65);
			this._pnContenuAccueil.TabIndex = 5;
			// 
			// _pnLinkActions
			// 
			this._pnLinkActions.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnLinkActions.Location = new System.Drawing.Point(0, 0);
			this._pnLinkActions.Name = "_pnLinkActions";
			this._pnLinkActions.Size = new System.Drawing.Size(634, 65);
			this._pnLinkActions.TabIndex = 0;
			// 
			// _pnContenuRapports
			// 
			this._pnContenuRapports.Controls.Add(this._pnGrilles);
			this._pnContenuRapports.Controls.Add(this._pnFiltres);
			this._pnContenuRapports.Controls.Add(this._pnContainerTotauxCICE);
			this._pnContenuRapports.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnContenuRapports.Location = new System.Drawing.Point(1, 66);
			this._pnContenuRapports.Name = "_pnContenuRapports";
			this._pnContenuRapports.Size = new System.Drawing.Size(634, 205);
			this._pnContenuRapports.TabIndex = 6;
			// 
			// _pnContainerTotauxCICE
			// 
			this._pnContainerTotauxCICE.Controls.Add(this._pnContainerAideCalculs);
			this._pnContainerTotauxCICE.Controls.Add(this._pnContainerTableTotaux);
			this._pnContainerTotauxCICE.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnContainerTotauxCICE.Location = new System.Drawing.Point(0, 0);
			this._pnContainerTotauxCICE.Name = "_pnContainerTotauxCICE";
			this._pnContainerTotauxCICE.Size = new System.Drawing.Size(634, 102);
			this._pnContainerTotauxCICE.TabIndex = 0;
			// 
			// _pnContainerAideCalculs
			// 
			this._pnContainerAideCalculs.Controls.Add(this._pnAideCalculCICE);
			this._pnContainerAideCalculs.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnContainerAideCalculs.Location = new System.Drawing.Point(496, 0);
			this._pnContainerAideCalculs.Name = "_pnContainerAideCalculs";
			this._pnContainerAideCalculs.Padding = new System.Windows.Forms.Padding(60, 5, 50, 5);
			this._pnContainerAideCalculs.Size = new System.Drawing.Size(138, 102);
			this._pnContainerAideCalculs.TabIndex = 3;
			// 
			// _pnAideCalculCICE
			// 
			this._pnAideCalculCICE.BorderColor = System.Drawing.Color.Gray;
			this._pnAideCalculCICE.BorderWidth = new System.Windows.Forms.Padding(1);
			this._pnAideCalculCICE.Controls.Add(this._tbAideCalcul);
			this._pnAideCalculCICE.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnAideCalculCICE.GradientEndColor = System.Drawing.Color.White;
			this._pnAideCalculCICE.GradientStartColor = System.Drawing.Color.White;
			this._pnAideCalculCICE.Location = new System.Drawing.Point(60, 5);
			this._pnAideCalculCICE.Name = "_pnAideCalculCICE";
			this._pnAideCalculCICE.Padding = new System.Windows.Forms.Padding(10);
			this._pnAideCalculCICE.RoundCorner = 4;
			this._pnAideCalculCICE.Size = new System.Drawing.Size(28, 92);
			this._pnAideCalculCICE.TabIndex = 2;
			// 
			// _tbAideCalcul
			// 
			this._tbAideCalcul.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
			this._tbAideCalcul.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tbAideCalcul.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbAideCalcul.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._tbAideCalcul.Location = new System.Drawing.Point(10, 10);
			this._tbAideCalcul.Multiline = true;
			this._tbAideCalcul.Name = "_tbAideCalcul";
			this._tbAideCalcul.Size = new System.Drawing.Size(8, 72);
			this._tbAideCalcul.TabIndex = 0;
			this._tbAideCalcul.Text = "Un salarié est éligible au CICE si le montant de sa rémunération est ";
			this._tbAideCalcul.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
			// 
			// _pnContainerTableTotaux
			// 
			this._pnContainerTableTotaux.AutoSize = true;
			this._pnContainerTableTotaux.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._pnContainerTableTotaux.Controls.Add(this._tableTotaux);
			this._pnContainerTableTotaux.Dock = System.Windows.Forms.DockStyle.Left;
			this._pnContainerTableTotaux.Location = new System.Drawing.Point(0, 0);
			this._pnContainerTableTotaux.Name = "_pnContainerTableTotaux";
			this._pnContainerTableTotaux.Padding = new System.Windows.Forms.Padding(10);
			this._pnContainerTableTotaux.Size = new System.Drawing.Size(496, 102);
			this._pnContainerTableTotaux.TabIndex = 2;
			// 
			// _tableTotaux
			// 
			this._tableTotaux.AutoSize = true;
			this._tableTotaux.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._tableTotaux.ColumnCount = 5;
			this._tableTotaux.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
			this._tableTotaux.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
			this._tableTotaux.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
			this._tableTotaux.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
			this._tableTotaux.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
			this._tableTotaux.Controls.Add(this._containerCell_0_0, 0, 0);
			this._tableTotaux.Controls.Add(this._containerCell_1_0, 1, 0);
			this._tableTotaux.Controls.Add(this._containerCell_2_0, 2, 0);
			this._tableTotaux.Controls.Add(this._containerCell_3_0, 3, 0);
			this._tableTotaux.Controls.Add(this._containerCell_4_0, 4, 0);
			this._tableTotaux.Controls.Add(this._containerCell_0_1, 0, 1);
			this._tableTotaux.Controls.Add(this._containerCell_1_1, 1, 1);
			this._tableTotaux.Controls.Add(this._containerCell_2_1, 2, 1);
			this._tableTotaux.Controls.Add(this._containerCell_3_1, 3, 1);
			this._tableTotaux.Controls.Add(this._containerCell_4_1, 4, 1);
			this._tableTotaux.Controls.Add(this._containerCell_0_2, 0, 2);
			this._tableTotaux.Controls.Add(this._containerCell_1_2, 1, 2);
			this._tableTotaux.Controls.Add(this._containerCell_2_2, 2, 2);
			this._tableTotaux.Controls.Add(this._containerCell_3_2, 3, 2);
			this._tableTotaux.Controls.Add(this._containerCell_4_2, 4, 2);
			this._tableTotaux.Controls.Add(this._containerCell_0_3, 0, 3);
			this._tableTotaux.Controls.Add(this._containerCell_1_3, 1, 3);
			this._tableTotaux.Controls.Add(this._containerCell_2_3, 2, 3);
			this._tableTotaux.Controls.Add(this._containerCell_3_3, 3, 3);
			this._tableTotaux.Controls.Add(this._containerCell_4_3, 4, 3);
			this._tableTotaux.Dock = System.Windows.Forms.DockStyle.Left;
			this._tableTotaux.Location = new System.Drawing.Point(10, 10);
			this._tableTotaux.Name = "_tableTotaux";
			this._tableTotaux.RowCount = 4;
			this._tableTotaux.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._tableTotaux.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._tableTotaux.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._tableTotaux.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._tableTotaux.Size = new System.Drawing.Size(476, 82);
			this._tableTotaux.TabIndex = 1;
			// 
			// _containerCell_0_0
			// 
			this._containerCell_0_0.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_0_0.BorderColor = System.Drawing.Color.White;
			this._containerCell_0_0.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_0_0.Controls.Add(this._lbTypeRapport);
			this._containerCell_0_0.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_0_0.Location = new System.Drawing.Point(0, 0);
			this._containerCell_0_0.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_0_0.Name = "_containerCell_0_0";
			this._containerCell_0_0.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_0_0.Size = new System.Drawing.Size(140, 20);
			this._containerCell_0_0.TabIndex = 0;
			// 
			// _lbTypeRapport
			// 
			this._lbTypeRapport.AutoEllipsis = true;
			this._lbTypeRapport.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbTypeRapport.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbTypeRapport.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbTypeRapport.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbTypeRapport.Location = new System.Drawing.Point(0, 0);
			this._lbTypeRapport.Name = "_lbTypeRapport";
			this._lbTypeRapport.Size = new System.Drawing.Size(139, 20);
			this._lbTypeRapport.TabIndex = 15;
			this._lbTypeRapport.Text = "_lbTypeRapport";
			this._lbTypeRapport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _containerCell_1_0
			// 
			this._containerCell_1_0.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_1_0.BorderColor = System.Drawing.Color.White;
			this._containerCell_1_0.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_1_0.Controls.Add(this._lbTitreCol1);
			this._containerCell_1_0.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_1_0.Location = new System.Drawing.Point(140, 0);
			this._containerCell_1_0.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_1_0.Name = "_containerCell_1_0";
			this._containerCell_1_0.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_1_0.Size = new System.Drawing.Size(84, 20);
			this._containerCell_1_0.TabIndex = 1;
			// 
			// _lbTitreCol1
			// 
			this._lbTitreCol1.AutoEllipsis = true;
			this._lbTitreCol1.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbTitreCol1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbTitreCol1.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbTitreCol1.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbTitreCol1.Location = new System.Drawing.Point(0, 0);
			this._lbTitreCol1.Name = "_lbTitreCol1";
			this._lbTitreCol1.Size = new System.Drawing.Size(83, 20);
			this._lbTitreCol1.TabIndex = 1;
			this._lbTitreCol1.Text = "_lbTitreCol1";
			this._lbTitreCol1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// _containerCell_2_0
			// 
			this._containerCell_2_0.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_2_0.BorderColor = System.Drawing.Color.White;
			this._containerCell_2_0.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_2_0.Controls.Add(this._lbTitreCol2);
			this._containerCell_2_0.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_2_0.Location = new System.Drawing.Point(224, 0);
			this._containerCell_2_0.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_2_0.Name = "_containerCell_2_0";
			this._containerCell_2_0.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_2_0.Size = new System.Drawing.Size(84, 20);
			this._containerCell_2_0.TabIndex = 2;
			// 
			// _lbTitreCol2
			// 
			this._lbTitreCol2.AutoEllipsis = true;
			this._lbTitreCol2.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbTitreCol2.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbTitreCol2.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbTitreCol2.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbTitreCol2.Location = new System.Drawing.Point(0, 0);
			this._lbTitreCol2.Name = "_lbTitreCol2";
			this._lbTitreCol2.Size = new System.Drawing.Size(83, 20);
			this._lbTitreCol2.TabIndex = 2;
			this._lbTitreCol2.Text = "_lbTitreCol2";
			this._lbTitreCol2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// _containerCell_3_0
			// 
			this._containerCell_3_0.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_3_0.BorderColor = System.Drawing.Color.White;
			this._containerCell_3_0.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_3_0.Controls.Add(this._lbTitreCol3);
			this._containerCell_3_0.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_3_0.Location = new System.Drawing.Point(308, 0);
			this._containerCell_3_0.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_3_0.Name = "_containerCell_3_0";
			this._containerCell_3_0.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_3_0.Size = new System.Drawing.Size(84, 20);
			this._containerCell_3_0.TabIndex = 3;
			// 
			// _lbTitreCol3
			// 
			this._lbTitreCol3.AutoEllipsis = true;
			this._lbTitreCol3.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbTitreCol3.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbTitreCol3.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbTitreCol3.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbTitreCol3.Location = new System.Drawing.Point(0, 0);
			this._lbTitreCol3.Name = "_lbTitreCol3";
			this._lbTitreCol3.Size = new System.Drawing.Size(83, 20);
			this._lbTitreCol3.TabIndex = 3;
			this._lbTitreCol3.Text = "_lbTitreCol3";
			this._lbTitreCol3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// _containerCell_4_0
			// 
			this._containerCell_4_0.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_4_0.BorderColor = System.Drawing.Color.White;
			this._containerCell_4_0.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this._containerCell_4_0.Controls.Add(this._lbTitreCol4);
			this._containerCell_4_0.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_4_0.Location = new System.Drawing.Point(392, 0);
			this._containerCell_4_0.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_4_0.Name = "_containerCell_4_0";
			this._containerCell_4_0.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this._containerCell_4_0.Size = new System.Drawing.Size(84, 20);
			this._containerCell_4_0.TabIndex = 4;
			// 
			// _lbTitreCol4
			// 
			this._lbTitreCol4.AutoEllipsis = true;
			this._lbTitreCol4.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbTitreCol4.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbTitreCol4.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbTitreCol4.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbTitreCol4.Location = new System.Drawing.Point(0, 0);
			this._lbTitreCol4.Name = "_lbTitreCol4";
			this._lbTitreCol4.Size = new System.Drawing.Size(84, 19);
			this._lbTitreCol4.TabIndex = 16;
			this._lbTitreCol4.Text = "_lbTitreCol4";
			this._lbTitreCol4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// _containerCell_0_1
			// 
			this._containerCell_0_1.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_0_1.BorderWidth = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this._containerCell_0_1.Controls.Add(this._lbTitreLigne1);
			this._containerCell_0_1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_0_1.Location = new System.Drawing.Point(0, 20);
			this._containerCell_0_1.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_0_1.Name = "_containerCell_0_1";
			this._containerCell_0_1.Padding = new System.Windows.Forms.Padding(4, 0, 3, 0);
			this._containerCell_0_1.Size = new System.Drawing.Size(140, 20);
			this._containerCell_0_1.TabIndex = 5;
			// 
			// _lbTitreLigne1
			// 
			this._lbTitreLigne1.AutoEllipsis = true;
			this._lbTitreLigne1.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbTitreLigne1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbTitreLigne1.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbTitreLigne1.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbTitreLigne1.Location = new System.Drawing.Point(4, 0);
			this._lbTitreLigne1.Name = "_lbTitreLigne1";
			this._lbTitreLigne1.Size = new System.Drawing.Size(133, 20);
			this._lbTitreLigne1.TabIndex = 4;
			this._lbTitreLigne1.Text = "_lbTitreLigne1";
			this._lbTitreLigne1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _containerCell_1_1
			// 
			this._containerCell_1_1.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_1_1.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_1_1.Controls.Add(this._lbValeurLigne1Col1);
			this._containerCell_1_1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_1_1.Location = new System.Drawing.Point(140, 20);
			this._containerCell_1_1.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_1_1.Name = "_containerCell_1_1";
			this._containerCell_1_1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_1_1.Size = new System.Drawing.Size(84, 20);
			this._containerCell_1_1.TabIndex = 5;
			// 
			// _lbValeurLigne1Col1
			// 
			this._lbValeurLigne1Col1.AutoEllipsis = true;
			this._lbValeurLigne1Col1.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbValeurLigne1Col1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbValeurLigne1Col1.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbValeurLigne1Col1.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbValeurLigne1Col1.Location = new System.Drawing.Point(0, 0);
			this._lbValeurLigne1Col1.Name = "_lbValeurLigne1Col1";
			this._lbValeurLigne1Col1.Size = new System.Drawing.Size(83, 20);
			this._lbValeurLigne1Col1.TabIndex = 5;
			this._lbValeurLigne1Col1.Text = "_lbValeurLigne1Col1";
			this._lbValeurLigne1Col1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _containerCell_2_1
			// 
			this._containerCell_2_1.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_2_1.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_2_1.Controls.Add(this._lbValeurLigne1Col2);
			this._containerCell_2_1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_2_1.Location = new System.Drawing.Point(224, 20);
			this._containerCell_2_1.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_2_1.Name = "_containerCell_2_1";
			this._containerCell_2_1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_2_1.Size = new System.Drawing.Size(84, 20);
			this._containerCell_2_1.TabIndex = 5;
			// 
			// _lbValeurLigne1Col2
			// 
			this._lbValeurLigne1Col2.AutoEllipsis = true;
			this._lbValeurLigne1Col2.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbValeurLigne1Col2.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbValeurLigne1Col2.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbValeurLigne1Col2.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbValeurLigne1Col2.Location = new System.Drawing.Point(0, 0);
			this._lbValeurLigne1Col2.Name = "_lbValeurLigne1Col2";
			this._lbValeurLigne1Col2.Size = new System.Drawing.Size(83, 20);
			this._lbValeurLigne1Col2.TabIndex = 6;
			this._lbValeurLigne1Col2.Text = "_lbValeurLigne1Col2";
			this._lbValeurLigne1Col2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _containerCell_3_1
			// 
			this._containerCell_3_1.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_3_1.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_3_1.Controls.Add(this._lbValeurLigne1Col3);
			this._containerCell_3_1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_3_1.Location = new System.Drawing.Point(308, 20);
			this._containerCell_3_1.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_3_1.Name = "_containerCell_3_1";
			this._containerCell_3_1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_3_1.Size = new System.Drawing.Size(84, 20);
			this._containerCell_3_1.TabIndex = 5;
			// 
			// _lbValeurLigne1Col3
			// 
			this._lbValeurLigne1Col3.AutoEllipsis = true;
			this._lbValeurLigne1Col3.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbValeurLigne1Col3.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbValeurLigne1Col3.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbValeurLigne1Col3.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbValeurLigne1Col3.Location = new System.Drawing.Point(0, 0);
			this._lbValeurLigne1Col3.Name = "_lbValeurLigne1Col3";
			this._lbValeurLigne1Col3.Size = new System.Drawing.Size(83, 20);
			this._lbValeurLigne1Col3.TabIndex = 7;
			this._lbValeurLigne1Col3.Text = "_lbValeurLigne1Col3";
			this._lbValeurLigne1Col3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _containerCell_4_1
			// 
			this._containerCell_4_1.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_4_1.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_4_1.Controls.Add(this._lbValeurLigne1Col4);
			this._containerCell_4_1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_4_1.Location = new System.Drawing.Point(392, 20);
			this._containerCell_4_1.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_4_1.Name = "_containerCell_4_1";
			this._containerCell_4_1.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_4_1.Size = new System.Drawing.Size(84, 20);
			this._containerCell_4_1.TabIndex = 5;
			// 
			// _lbValeurLigne1Col4
			// 
			this._lbValeurLigne1Col4.AutoEllipsis = true;
			this._lbValeurLigne1Col4.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbValeurLigne1Col4.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbValeurLigne1Col4.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbValeurLigne1Col4.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbValeurLigne1Col4.Location = new System.Drawing.Point(0, 0);
			this._lbValeurLigne1Col4.Name = "_lbValeurLigne1Col4";
			this._lbValeurLigne1Col4.Size = new System.Drawing.Size(83, 20);
			this._lbValeurLigne1Col4.TabIndex = 17;
			this._lbValeurLigne1Col4.Text = "_lbValeurLigne1Col4";
			this._lbValeurLigne1Col4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _containerCell_0_2
			// 
			this._containerCell_0_2.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_0_2.BorderWidth = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this._containerCell_0_2.Controls.Add(this._lbTitreLigne2);
			this._containerCell_0_2.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_0_2.Location = new System.Drawing.Point(0, 40);
			this._containerCell_0_2.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_0_2.Name = "_containerCell_0_2";
			this._containerCell_0_2.Padding = new System.Windows.Forms.Padding(3, 0, 2, 0);
			this._containerCell_0_2.Size = new System.Drawing.Size(140, 20);
			this._containerCell_0_2.TabIndex = 18;
			// 
			// _lbTitreLigne2
			// 
			this._lbTitreLigne2.AutoEllipsis = true;
			this._lbTitreLigne2.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbTitreLigne2.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbTitreLigne2.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbTitreLigne2.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbTitreLigne2.Location = new System.Drawing.Point(3, 0);
			this._lbTitreLigne2.Name = "_lbTitreLigne2";
			this._lbTitreLigne2.Size = new System.Drawing.Size(135, 20);
			this._lbTitreLigne2.TabIndex = 8;
			this._lbTitreLigne2.Text = "_lbTitreLigne2";
			this._lbTitreLigne2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _containerCell_1_2
			// 
			this._containerCell_1_2.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_1_2.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_1_2.Controls.Add(this._lbValeurLigne2Col1);
			this._containerCell_1_2.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_1_2.Location = new System.Drawing.Point(140, 40);
			this._containerCell_1_2.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_1_2.Name = "_containerCell_1_2";
			this._containerCell_1_2.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_1_2.Size = new System.Drawing.Size(84, 20);
			this._containerCell_1_2.TabIndex = 18;
			// 
			// _lbValeurLigne2Col1
			// 
			this._lbValeurLigne2Col1.AutoEllipsis = true;
			this._lbValeurLigne2Col1.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbValeurLigne2Col1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbValeurLigne2Col1.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbValeurLigne2Col1.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbValeurLigne2Col1.Location = new System.Drawing.Point(0, 0);
			this._lbValeurLigne2Col1.Name = "_lbValeurLigne2Col1";
			this._lbValeurLigne2Col1.Size = new System.Drawing.Size(83, 20);
			this._lbValeurLigne2Col1.TabIndex = 9;
			this._lbValeurLigne2Col1.Text = "_lbValeurLigne2Col1";
			this._lbValeurLigne2Col1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _containerCell_2_2
			// 
			this._containerCell_2_2.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_2_2.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_2_2.Controls.Add(this._lbValeurLigne2Col2);
			this._containerCell_2_2.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_2_2.Location = new System.Drawing.Point(224, 40);
			this._containerCell_2_2.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_2_2.Name = "_containerCell_2_2";
			this._containerCell_2_2.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_2_2.Size = new System.Drawing.Size(84, 20);
			this._containerCell_2_2.TabIndex = 18;
			// 
			// _lbValeurLigne2Col2
			// 
			this._lbValeurLigne2Col2.AutoEllipsis = true;
			this._lbValeurLigne2Col2.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbValeurLigne2Col2.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbValeurLigne2Col2.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbValeurLigne2Col2.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbValeurLigne2Col2.Location = new System.Drawing.Point(0, 0);
			this._lbValeurLigne2Col2.Name = "_lbValeurLigne2Col2";
			this._lbValeurLigne2Col2.Size = new System.Drawing.Size(83, 20);
			this._lbValeurLigne2Col2.TabIndex = 10;
			this._lbValeurLigne2Col2.Text = "_lbValeurLigne2Col2";
			this._lbValeurLigne2Col2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _containerCell_3_2
			// 
			this._containerCell_3_2.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_3_2.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_3_2.Controls.Add(this._lbValeurLigne2Col3);
			this._containerCell_3_2.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_3_2.Location = new System.Drawing.Point(308, 40);
			this._containerCell_3_2.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_3_2.Name = "_containerCell_3_2";
			this._containerCell_3_2.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_3_2.Size = new System.Drawing.Size(84, 20);
			this._containerCell_3_2.TabIndex = 18;
			// 
			// _lbValeurLigne2Col3
			// 
			this._lbValeurLigne2Col3.AutoEllipsis = true;
			this._lbValeurLigne2Col3.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbValeurLigne2Col3.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbValeurLigne2Col3.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbValeurLigne2Col3.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbValeurLigne2Col3.Location = new System.Drawing.Point(0, 0);
			this._lbValeurLigne2Col3.Name = "_lbValeurLigne2Col3";
			this._lbValeurLigne2Col3.Size = new System.Drawing.Size(83, 20);
			this._lbValeurLigne2Col3.TabIndex = 11;
			this._lbValeurLigne2Col3.Text = "_lbValeurLigne2Col3";
			this._lbValeurLigne2Col3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _containerCell_4_2
			// 
			this._containerCell_4_2.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_4_2.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_4_2.Controls.Add(this._lbValeurLigne2Col4);
			this._containerCell_4_2.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_4_2.Location = new System.Drawing.Point(392, 40);
			this._containerCell_4_2.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_4_2.Name = "_containerCell_4_2";
			this._containerCell_4_2.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
			this._containerCell_4_2.Size = new System.Drawing.Size(84, 20);
			this._containerCell_4_2.TabIndex = 18;
			// 
			// _lbValeurLigne2Col4
			// 
			this._lbValeurLigne2Col4.AutoEllipsis = true;
			this._lbValeurLigne2Col4.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbValeurLigne2Col4.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbValeurLigne2Col4.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbValeurLigne2Col4.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbValeurLigne2Col4.Location = new System.Drawing.Point(0, 0);
			this._lbValeurLigne2Col4.Name = "_lbValeurLigne2Col4";
			this._lbValeurLigne2Col4.Size = new System.Drawing.Size(83, 20);
			this._lbValeurLigne2Col4.TabIndex = 18;
			this._lbValeurLigne2Col4.Text = "_lbValeurLigne2Col4";
			this._lbValeurLigne2Col4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _containerCell_0_3
			// 
			this._containerCell_0_3.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_0_3.BorderWidth = new System.Windows.Forms.Padding(1, 0, 1, 1);
			this._containerCell_0_3.Controls.Add(this._lbTitreLigne3);
			this._containerCell_0_3.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_0_3.Location = new System.Drawing.Point(0, 60);
			this._containerCell_0_3.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_0_3.Name = "_containerCell_0_3";
			this._containerCell_0_3.Padding = new System.Windows.Forms.Padding(3, 1, 5, 7);
			this._containerCell_0_3.Size = new System.Drawing.Size(140, 22);
			this._containerCell_0_3.TabIndex = 19;
			// 
			// _lbTitreLigne3
			// 
			this._lbTitreLigne3.AutoEllipsis = true;
			this._lbTitreLigne3.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbTitreLigne3.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbTitreLigne3.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbTitreLigne3.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbTitreLigne3.Location = new System.Drawing.Point(3, 1);
			this._lbTitreLigne3.Name = "_lbTitreLigne3";
			this._lbTitreLigne3.Size = new System.Drawing.Size(132, 14);
			this._lbTitreLigne3.TabIndex = 12;
			this._lbTitreLigne3.Text = "_lbTitreLigne3";
			this._lbTitreLigne3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _containerCell_1_3
			// 
			this._containerCell_1_3.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_1_3.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this._containerCell_1_3.Controls.Add(this._lbValeurLigne3Col1);
			this._containerCell_1_3.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_1_3.Location = new System.Drawing.Point(140, 60);
			this._containerCell_1_3.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_1_3.Name = "_containerCell_1_3";
			this._containerCell_1_3.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this._containerCell_1_3.Size = new System.Drawing.Size(84, 22);
			this._containerCell_1_3.TabIndex = 18;
			// 
			// _lbValeurLigne3Col1
			// 
			this._lbValeurLigne3Col1.AutoEllipsis = true;
			this._lbValeurLigne3Col1.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbValeurLigne3Col1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbValeurLigne3Col1.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbValeurLigne3Col1.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbValeurLigne3Col1.Location = new System.Drawing.Point(0, 0);
			this._lbValeurLigne3Col1.Name = "_lbValeurLigne3Col1";
			this._lbValeurLigne3Col1.Size = new System.Drawing.Size(83, 21);
			this._lbValeurLigne3Col1.TabIndex = 13;
			this._lbValeurLigne3Col1.Text = "_lbValeurLigne3Col1";
			this._lbValeurLigne3Col1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _containerCell_2_3
			// 
			this._containerCell_2_3.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_2_3.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this._containerCell_2_3.Controls.Add(this._lbValeurLigne3Col2);
			this._containerCell_2_3.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_2_3.Location = new System.Drawing.Point(224, 60);
			this._containerCell_2_3.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_2_3.Name = "_containerCell_2_3";
			this._containerCell_2_3.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this._containerCell_2_3.Size = new System.Drawing.Size(84, 22);
			this._containerCell_2_3.TabIndex = 18;
			// 
			// _lbValeurLigne3Col2
			// 
			this._lbValeurLigne3Col2.AutoEllipsis = true;
			this._lbValeurLigne3Col2.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbValeurLigne3Col2.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbValeurLigne3Col2.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbValeurLigne3Col2.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbValeurLigne3Col2.Location = new System.Drawing.Point(0, 0);
			this._lbValeurLigne3Col2.Name = "_lbValeurLigne3Col2";
			this._lbValeurLigne3Col2.Size = new System.Drawing.Size(83, 21);
			this._lbValeurLigne3Col2.TabIndex = 14;
			this._lbValeurLigne3Col2.Text = "_lbValeurLigne3Col2";
			this._lbValeurLigne3Col2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _containerCell_3_3
			// 
			this._containerCell_3_3.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_3_3.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this._containerCell_3_3.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_3_3.Location = new System.Drawing.Point(308, 60);
			this._containerCell_3_3.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_3_3.Name = "_containerCell_3_3";
			this._containerCell_3_3.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this._containerCell_3_3.Size = new System.Drawing.Size(84, 22);
			this._containerCell_3_3.TabIndex = 0;
			// 
			// _containerCell_4_3
			// 
			this._containerCell_4_3.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this._containerCell_4_3.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this._containerCell_4_3.Dock = System.Windows.Forms.DockStyle.Fill;
			this._containerCell_4_3.Location = new System.Drawing.Point(392, 60);
			this._containerCell_4_3.Margin = new System.Windows.Forms.Padding(0);
			this._containerCell_4_3.Name = "_containerCell_4_3";
			this._containerCell_4_3.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this._containerCell_4_3.Size = new System.Drawing.Size(84, 22);
			this._containerCell_4_3.TabIndex = 0;
			// 
			// _gpAccueil
			// 
			this._gpAccueil.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] { this._lbRibbonAccueil});
			this._gpAccueil.DialogButtonSuperTipSettings.ImageListProvider = this._gpAccueil;
			this._gpAccueil.Key = "_gpAccueil";
			this._gpAccueil.Name = "_gpAccueil";
			this._gpAccueil.SuperTipSettings.ImageListProvider = this._gpAccueil;
			// 
			// _lbRibbonAccueil
			// 
			this._lbRibbonAccueil.Key = "RibbonAccueil";
			this._lbRibbonAccueil.Name = "_lbRibbonAccueil";
			this._lbRibbonAccueil.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
			this._lbRibbonAccueil.SuperTipSettings.ImageListProvider = this._lbRibbonAccueil;
			this._lbRibbonAccueil.Text = "Le CICE et Vous ...";
			// 
			// _btEnregistreQuitter
			// 
			this._btEnregistreQuitter.ActionBindingSource = this.BindingSource;
			this._btEnregistreQuitter.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btEnregistreQuitter.Location = new System.Drawing.Point(450, 14);
			this._btEnregistreQuitter.Name = "_btEnregistreQuitter";
			this._btEnregistreQuitter.Size = new System.Drawing.Size(110, 23);
			this._btEnregistreQuitter.TabIndex = 3;
			this._btEnregistreQuitter.Text = "Enregistrer et quitter";
			this._btEnregistreQuitter.Click += new System.EventHandler(this._btEnregistreQuitter_Click);
			// 
			// CICERapport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(946, 486);
			this.Name = "CICERapport";
			this.Text = "CICERapport";
			this.PnDroiteContenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Ribbon)).EndInit();
			this.PnActions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this._pnFiltres.ResumeLayout(false);
			this._pnGrilles.ResumeLayout(false);
			this._pnGrilleRapportMensuel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._grilleRapportMensuel)).EndInit();
			this._pnGrilleRapportCumule.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._grilleRapportCumule)).EndInit();
			this._contextMenu.ResumeLayout(false);
			this._pnContenuAccueil.ResumeLayout(false);
			this._pnContenuRapports.ResumeLayout(false);
			this._pnContainerTotauxCICE.ResumeLayout(false);
			this._pnContainerTotauxCICE.PerformLayout();
			this._pnContainerAideCalculs.ResumeLayout(false);
			this._pnAideCalculCICE.ResumeLayout(false);
			this._pnAideCalculCICE.PerformLayout();
			this._pnContainerTableTotaux.ResumeLayout(false);
			this._pnContainerTableTotaux.PerformLayout();
			this._tableTotaux.ResumeLayout(false);
			this._containerCell_0_0.ResumeLayout(false);
			this._containerCell_1_0.ResumeLayout(false);
			this._containerCell_2_0.ResumeLayout(false);
			this._containerCell_3_0.ResumeLayout(false);
			this._containerCell_4_0.ResumeLayout(false);
			this._containerCell_0_1.ResumeLayout(false);
			this._containerCell_1_1.ResumeLayout(false);
			this._containerCell_2_1.ResumeLayout(false);
			this._containerCell_3_1.ResumeLayout(false);
			this._containerCell_4_1.ResumeLayout(false);
			this._containerCell_0_2.ResumeLayout(false);
			this._containerCell_1_2.ResumeLayout(false);
			this._containerCell_2_2.ResumeLayout(false);
			this._containerCell_3_2.ResumeLayout(false);
			this._containerCell_4_2.ResumeLayout(false);
			this._containerCell_0_3.ResumeLayout(false);
			this._containerCell_1_3.ResumeLayout(false);
			this._containerCell_2_3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
