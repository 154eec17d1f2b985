namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    partial class OldDSIJ_SuiviDeclarations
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

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OldDSIJ_SuiviDeclarations));
            Janus.Windows.GridEX.GridEXLayout _grilleDSIJs_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._modifierItem = new System.Windows.Forms.ToolStripMenuItem();
            this._envoyerItem = new System.Windows.Forms.ToolStripMenuItem();
            this._imprimerItem = new System.Windows.Forms.ToolStripMenuItem();
            this._supprimerItem = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripSep_Gestion = new System.Windows.Forms.ToolStripSeparator();
            this._selectionnerItem = new System.Windows.Forms.ToolStripMenuItem();
            this._marquerNouvelleItem = new System.Windows.Forms.ToolStripMenuItem();
            this._marquerNonNouvelleItem = new System.Windows.Forms.ToolStripMenuItem();
            this._marquerTermineeItem = new System.Windows.Forms.ToolStripMenuItem();
            this._marquerNonTermineeItem = new System.Windows.Forms.ToolStripMenuItem();
            this._marquerEnvoyeeItem = new System.Windows.Forms.ToolStripMenuItem();
            this._marquerNonEnvoyeeItem = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripSep_Marquage = new System.Windows.Forms.ToolStripSeparator();
            this._creerItem = new System.Windows.Forms.ToolStripMenuItem();
            this._rectifierItem = new System.Windows.Forms.ToolStripMenuItem();
            this._repriseItem = new System.Windows.Forms.ToolStripMenuItem();
            this._listeDSIJs = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._rbGroupDSIJ = new Janus.Windows.Ribbon.RibbonGroup();
            this._btModifier = new Janus.Windows.Ribbon.ButtonCommand();
            this._btEnvoyer = new Janus.Windows.Ribbon.ButtonCommand();
            this._btImprimer = new Janus.Windows.Ribbon.ButtonCommand();
            this._btSupprimer = new Janus.Windows.Ribbon.ButtonCommand();
            this.separatorCreer = new Janus.Windows.Ribbon.SeparatorCommand();
            this._btCreer = new Janus.Windows.Ribbon.ButtonCommand();
            this.separatorTransformer = new Janus.Windows.Ribbon.SeparatorCommand();
            this._btRectifier = new Janus.Windows.Ribbon.ButtonCommand();
            this._btReprise = new Janus.Windows.Ribbon.ButtonCommand();
            this._rbGroupOutils = new Janus.Windows.Ribbon.RibbonGroup();
            this._btParametrageDeclarations = new Janus.Windows.Ribbon.ButtonCommand();
            this.separatorCommand1 = new Janus.Windows.Ribbon.SeparatorCommand();
            this._btSuiviDossiers = new Janus.Windows.Ribbon.ButtonCommand();
            this._grilleDSIJs = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._pnFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._ckEnvoyees = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckEnCours = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._lbFiltre = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.PnDroite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).BeginInit();
            this.PnActions.SuspendLayout();
            this._contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._listeDSIJs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._grilleDSIJs)).BeginInit();
            this._pnFiltres.SuspendLayout();
            this.SuspendLayout();
            // 
            // RibbonTab
            // 
            this.RibbonTab.Groups.AddRange(new Janus.Windows.Ribbon.RibbonGroup[] {
            this._rbGroupDSIJ,
            this._rbGroupOutils});
            // 
            // PnDroite
            // 
            this.PnDroite.Controls.Add(this._grilleDSIJs);
            this.PnDroite.Controls.Add(this._pnFiltres);
            // 
            // Ribbon
            // 
            this.Ribbon.ControlBoxMenu.SuperTipSettings.ImageListProvider = this.Ribbon.ControlBoxMenu;
            this.Ribbon.QuickAccessPosition = Janus.Windows.Ribbon.QuickAccessPosition.BelowRibbon;
            this.Ribbon.Size = new System.Drawing.Size(660, 118);
            // 
            // 
            // 
            this.Ribbon.SuperTipComponent.AutoPopDelay = 2000;
            this.Ribbon.SuperTipComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ribbon.SuperTipComponent.ImageList = null;
            // 
            // BtFermer
            // 
            this.BtFermer.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // _contextMenu
            // 
            this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._modifierItem,
            this._envoyerItem,
            this._imprimerItem,
            this._supprimerItem,
            this._toolStripSep_Gestion,
            this._selectionnerItem,
            this._marquerNouvelleItem,
            this._marquerNonNouvelleItem,
            this._marquerTermineeItem,
            this._marquerNonTermineeItem,
            this._marquerEnvoyeeItem,
            this._marquerNonEnvoyeeItem,
            this._toolStripSep_Marquage,
            this._creerItem,
            this._rectifierItem,
            this._repriseItem});
            this._contextMenu.Name = "_contextMenu";
            this._contextMenu.Size = new System.Drawing.Size(247, 324);
            // 
            // _modifierItem
            // 
            this._modifierItem.Name = "_modifierItem";
            this._modifierItem.Size = new System.Drawing.Size(246, 22);
            this._modifierItem.Text = "Modifier";
            this._modifierItem.Click += new System.EventHandler(this._modifierItem_Click);
            // 
            // _envoyerItem
            // 
            this._envoyerItem.Name = "_envoyerItem";
            this._envoyerItem.Size = new System.Drawing.Size(246, 22);
            this._envoyerItem.Text = "Envoyer";
            this._envoyerItem.Click += new System.EventHandler(this._envoyerItem_Click);
            // 
            // _imprimerItem
            // 
            this._imprimerItem.Name = "_imprimerItem";
            this._imprimerItem.Size = new System.Drawing.Size(246, 22);
            this._imprimerItem.Text = "Imprimer";
            this._imprimerItem.Click += new System.EventHandler(this._imprimerItem_Click);
            // 
            // _supprimerItem
            // 
            this._supprimerItem.Name = "_supprimerItem";
            this._supprimerItem.Size = new System.Drawing.Size(246, 22);
            this._supprimerItem.Text = "Supprimer";
            this._supprimerItem.Click += new System.EventHandler(this._supprimerItem_Click);
            // 
            // _toolStripSep_Gestion
            // 
            this._toolStripSep_Gestion.Name = "_toolStripSep_Gestion";
            this._toolStripSep_Gestion.Size = new System.Drawing.Size(243, 6);
            // 
            // _selectionnerItem
            // 
            this._selectionnerItem.Name = "_selectionnerItem";
            this._selectionnerItem.Size = new System.Drawing.Size(246, 22);
            this._selectionnerItem.Text = "Sélectionner";
            this._selectionnerItem.Click += new System.EventHandler(this._selectionnerItem_Click);
            // 
            // _marquerNouvelleItem
            // 
            this._marquerNouvelleItem.Name = "_marquerNouvelleItem";
            this._marquerNouvelleItem.Size = new System.Drawing.Size(246, 22);
            this._marquerNouvelleItem.Text = "Marquer comme 'Nouvelle'";
            this._marquerNouvelleItem.Click += new System.EventHandler(this._marquerNouvelleItem_Click);
            // 
            // _marquerNonNouvelleItem
            // 
            this._marquerNonNouvelleItem.Name = "_marquerNonNouvelleItem";
            this._marquerNonNouvelleItem.Size = new System.Drawing.Size(246, 22);
            this._marquerNonNouvelleItem.Text = "Marquer comme non 'Nouvelle'";
            this._marquerNonNouvelleItem.Click += new System.EventHandler(this._marquerNonNouvelleItem_Click);
            // 
            // _marquerTermineeItem
            // 
            this._marquerTermineeItem.Name = "_marquerTermineeItem";
            this._marquerTermineeItem.Size = new System.Drawing.Size(246, 22);
            this._marquerTermineeItem.Text = "Marquer comme 'Terminée'";
            this._marquerTermineeItem.Click += new System.EventHandler(this._marquerTermineeItem_Click);
            // 
            // _marquerNonTermineeItem
            // 
            this._marquerNonTermineeItem.Name = "_marquerNonTermineeItem";
            this._marquerNonTermineeItem.Size = new System.Drawing.Size(246, 22);
            this._marquerNonTermineeItem.Text = "Marquer comme non 'Terminée'";
            this._marquerNonTermineeItem.Click += new System.EventHandler(this._marquerNonTermineeItem_Click);
            // 
            // _marquerEnvoyeeItem
            // 
            this._marquerEnvoyeeItem.Name = "_marquerEnvoyeeItem";
            this._marquerEnvoyeeItem.Size = new System.Drawing.Size(246, 22);
            this._marquerEnvoyeeItem.Text = "Marquer comme 'Envoyée'";
            this._marquerEnvoyeeItem.Click += new System.EventHandler(this._marquerEnvoyeeItem_Click);
            // 
            // _marquerNonEnvoyeeItem
            // 
            this._marquerNonEnvoyeeItem.Name = "_marquerNonEnvoyeeItem";
            this._marquerNonEnvoyeeItem.Size = new System.Drawing.Size(246, 22);
            this._marquerNonEnvoyeeItem.Text = "Marquer comme 'Non envoyée'";
            this._marquerNonEnvoyeeItem.Click += new System.EventHandler(this._marquerNonEnvoyeeItem_Click);
            // 
            // _toolStripSep_Marquage
            // 
            this._toolStripSep_Marquage.Name = "_toolStripSep_Marquage";
            this._toolStripSep_Marquage.Size = new System.Drawing.Size(243, 6);
            // 
            // _creerItem
            // 
            this._creerItem.Name = "_creerItem";
            this._creerItem.Size = new System.Drawing.Size(246, 22);
            this._creerItem.Text = "Nouvelle déclaration";
            this._creerItem.Click += new System.EventHandler(this._creerItem_Click);
            // 
            // _rectifierItem
            // 
            this._rectifierItem.Name = "_rectifierItem";
            this._rectifierItem.Size = new System.Drawing.Size(246, 22);
            this._rectifierItem.Text = "Rectifier une déclaration";
            this._rectifierItem.Click += new System.EventHandler(this._rectifierItem_Click);
            // 
            // _repriseItem
            // 
            this._repriseItem.Name = "_repriseItem";
            this._repriseItem.Size = new System.Drawing.Size(246, 22);
            this._repriseItem.Text = "Déclarer une reprise";
            this._repriseItem.Click += new System.EventHandler(this._repriseItem_Click);
            // 
            // _listeDSIJs
            // 
            this._listeDSIJs.AllowNew = true;
            this._listeDSIJs.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.DSIJPaieListeHelper.InfoDSIJ);
            this._listeDSIJs.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.DSIJPaieListeHelper.InfoDSIJ);
            this._listeDSIJs.ParentContainer = this;
            // 
            // _rbGroupDSIJ
            // 
            this._rbGroupDSIJ.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this._btModifier,
            this._btEnvoyer,
            this._btImprimer,
            this._btSupprimer,
            this.separatorCreer,
            this._btCreer,
            this.separatorTransformer,
            this._btRectifier,
            this._btReprise});
            this._rbGroupDSIJ.DialogButtonSuperTipSettings.ImageListProvider = this._rbGroupDSIJ;
            this._rbGroupDSIJ.ImageKey = "";
            this._rbGroupDSIJ.Key = "GroupDSIJ";
            this._rbGroupDSIJ.Name = "_rbGroupDSIJ";
            this._rbGroupDSIJ.SuperTipSettings.ImageListProvider = this._rbGroupDSIJ;
            this._rbGroupDSIJ.Text = "Déclaration";
            // 
            // _btModifier
            // 
            this._btModifier.Key = "Modifier";
            this._btModifier.Name = "_btModifier";
            this._btModifier.SuperTipSettings.ImageListProvider = this._btModifier;
            this._btModifier.Text = "Modifier";
            this._btModifier.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btModifier_Click);
            // 
            // _btEnvoyer
            // 
            this._btEnvoyer.Key = "Envoyer";
            this._btEnvoyer.Name = "_btEnvoyer";
            this._btEnvoyer.SuperTipSettings.ImageListProvider = this._btEnvoyer;
            this._btEnvoyer.Text = "Envoyer";
            this._btEnvoyer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btEnvoyer_Click);
            // 
            // _btImprimer
            // 
            this._btImprimer.Key = "Imprimer";
            this._btImprimer.Name = "_btImprimer";
            this._btImprimer.SuperTipSettings.ImageListProvider = this._btImprimer;
            this._btImprimer.Text = "Imprimer";
            this._btImprimer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimer_Click);
            // 
            // _btSupprimer
            // 
            this._btSupprimer.Key = "Supprimer";
            this._btSupprimer.Name = "_btSupprimer";
            this._btSupprimer.SuperTipSettings.ImageListProvider = this._btSupprimer;
            this._btSupprimer.Text = "Supprimer";
            this._btSupprimer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btSupprimer_Click);
            // 
            // separatorCreer
            // 
            this.separatorCreer.Key = "separatorCommand1";
            this.separatorCreer.Name = "separatorCreer";
            // 
            // _btCreer
            // 
            this._btCreer.Key = "Creer";
            this._btCreer.Name = "_btCreer";
            this._btCreer.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Large;
            this._btCreer.SuperTipSettings.ImageListProvider = this._btCreer;
            this._btCreer.Text = "Nouvelle déclaration";
            this._btCreer.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btCreer_Click);
            // 
            // separatorTransformer
            // 
            this.separatorTransformer.Key = "separatorCommand2";
            this.separatorTransformer.Name = "separatorTransformer";
            // 
            // _btRectifier
            // 
            this._btRectifier.Key = "Rectifier";
            this._btRectifier.Name = "_btRectifier";
            this._btRectifier.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this._btRectifier.SuperTipSettings.ImageListProvider = this._btRectifier;
            this._btRectifier.Text = "Rectifier la déclaration";
            this._btRectifier.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btRectifier_Click);
            // 
            // _btReprise
            // 
            this._btReprise.Key = "Reprise";
            this._btReprise.Name = "_btReprise";
            this._btReprise.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
            this._btReprise.SuperTipSettings.ImageListProvider = this._btReprise;
            this._btReprise.Text = "Déclarer une reprise";
            this._btReprise.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btReprise_Click);
            // 
            // _rbGroupOutils
            // 
            this._rbGroupOutils.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this._btParametrageDeclarations,
            this.separatorCommand1,
            this._btSuiviDossiers});
            this._rbGroupOutils.DialogButtonSuperTipSettings.ImageListProvider = this._rbGroupOutils;
            this._rbGroupOutils.ImageKey = "";
            this._rbGroupOutils.Key = "GroupeOutils";
            this._rbGroupOutils.Name = "_rbGroupOutils";
            this._rbGroupOutils.SuperTipSettings.ImageListProvider = this._rbGroupOutils;
            this._rbGroupOutils.Text = "Outils";
            // 
            // _btParametrageDeclarations
            // 
            this._btParametrageDeclarations.Key = "ParametrageDeclarations";
            this._btParametrageDeclarations.Name = "_btParametrageDeclarations";
            this._btParametrageDeclarations.SuperTipSettings.ImageListProvider = this._btParametrageDeclarations;
            this._btParametrageDeclarations.Text = "Paramétrage";
            this._btParametrageDeclarations.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btParametrageDeclarations_Click);
            // 
            // separatorCommand1
            // 
            this.separatorCommand1.Key = "separatorCommand1";
            this.separatorCommand1.Name = "separatorCommand1";
            // 
            // _btSuiviDossiers
            // 
            this._btSuiviDossiers.Key = "SuiviDossier";
            this._btSuiviDossiers.Name = "_btSuiviDossiers";
            this._btSuiviDossiers.SuperTipSettings.ImageListProvider = this._btSuiviDossiers;
            this._btSuiviDossiers.Text = "Dossiers";
            this._btSuiviDossiers.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btSuiviDossiers_Click);
            // 
            // _grilleDSIJs
            // 
            this._grilleDSIJs.BuiltInTextsData = resources.GetString("_grilleDSIJs.BuiltInTextsData");
            this._grilleDSIJs.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            this._grilleDSIJs.ContextMenuStrip = this._contextMenu;
            this._grilleDSIJs.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieStyle.Suivi;
            this._grilleDSIJs.DataSource = this._listeDSIJs;
            _grilleDSIJs_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._grilleDSIJs.DesignTimeLayout = _grilleDSIJs_DesignTimeLayout;
            this._grilleDSIJs.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleDSIJs.EmptyGridInfo = "Aucune donnée.";
            this._grilleDSIJs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._grilleDSIJs.GroupByBoxInfo = "Glissez ici la colonne que vous souhaitez regrouper.";
            this._grilleDSIJs.Location = new System.Drawing.Point(1, 34);
            this._grilleDSIJs.Name = "_grilleDSIJs";
            this._grilleDSIJs.Size = new System.Drawing.Size(458, 222);
            this._grilleDSIJs.TabIndex = 1;
            this._grilleDSIJs.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this._grilleDSIJs_RowDoubleClick);
            this._grilleDSIJs.SelectionChanged += new System.EventHandler(this._grilleDSIJs_SelectionChanged);
            // 
            // _pnFiltres
            // 
            this._pnFiltres.Controls.Add(this._ckEnvoyees);
            this._pnFiltres.Controls.Add(this._ckEnCours);
            this._pnFiltres.Controls.Add(this._lbFiltre);
            this._pnFiltres.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltres.Location = new System.Drawing.Point(1, 1);
            this._pnFiltres.Name = "_pnFiltres";
            this._pnFiltres.Size = new System.Drawing.Size(458, 33);
            this._pnFiltres.TabIndex = 2;
            // 
            // _ckEnvoyees
            // 
            this._ckEnvoyees.AutoSize = true;
            this._ckEnvoyees.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckEnvoyees.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckEnvoyees.Location = new System.Drawing.Point(220, 6);
            this._ckEnvoyees.Name = "_ckEnvoyees";
            this._ckEnvoyees.Size = new System.Drawing.Size(78, 18);
            this._ckEnvoyees.TabIndex = 2;
            this._ckEnvoyees.Text = "Envoyées";
            this._ckEnvoyees.UseVisualStyleBackColor = true;
            this._ckEnvoyees.CheckedChanged += new System.EventHandler(this._ckEnvoyees_CheckedChanged);
            // 
            // _ckEnCours
            // 
            this._ckEnCours.AutoSize = true;
            this._ckEnCours.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckEnCours.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckEnCours.Location = new System.Drawing.Point(141, 6);
            this._ckEnCours.Name = "_ckEnCours";
            this._ckEnCours.Size = new System.Drawing.Size(73, 18);
            this._ckEnCours.TabIndex = 1;
            this._ckEnCours.Text = "En cours";
            this._ckEnCours.UseVisualStyleBackColor = true;
            this._ckEnCours.CheckedChanged += new System.EventHandler(this._ckEnCours_CheckedChanged);
            // 
            // _lbFiltre
            // 
            this._lbFiltre.AutoSize = true;
            this._lbFiltre.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbFiltre.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFiltre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFiltre.Location = new System.Drawing.Point(3, 7);
            this._lbFiltre.Name = "_lbFiltre";
            this._lbFiltre.Size = new System.Drawing.Size(132, 14);
            this._lbFiltre.TabIndex = 0;
            this._lbFiltre.Text = "Déclarations affichées :";
            // 
            // OldDSIJ_SuiviDeclarations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 406);
            this.Name = "DSIJ_SuiviDeclarations";
            this.Text = "DSIJ_SuiviDeclarations";
            this.PnDroite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).EndInit();
            this.PnActions.ResumeLayout(false);
            this._contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._listeDSIJs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._grilleDSIJs)).EndInit();
            this._pnFiltres.ResumeLayout(false);
            this._pnFiltres.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip _contextMenu;
        private System.Windows.Forms.ToolStripMenuItem _creerItem;
        private System.Windows.Forms.ToolStripMenuItem _modifierItem;
        private System.Windows.Forms.ToolStripMenuItem _envoyerItem;
        private System.Windows.Forms.ToolStripMenuItem _imprimerItem;
        private System.Windows.Forms.ToolStripMenuItem _supprimerItem;
        private System.Windows.Forms.ToolStripMenuItem _rectifierItem;
        private System.Windows.Forms.ToolStripMenuItem _repriseItem;
        private Valdera.Winforms.Binding.UbiBindingSource _listeDSIJs;
        private Janus.Windows.Ribbon.RibbonGroup _rbGroupDSIJ;
        private Janus.Windows.Ribbon.RibbonGroup _rbGroupOutils;
        private Janus.Windows.Ribbon.ButtonCommand _btModifier;
        private Janus.Windows.Ribbon.ButtonCommand _btEnvoyer;
        private Janus.Windows.Ribbon.ButtonCommand _btImprimer;
        private Janus.Windows.Ribbon.ButtonCommand _btSupprimer;
        private Janus.Windows.Ribbon.ButtonCommand _btCreer;
        private Janus.Windows.Ribbon.ButtonCommand _btRectifier;
        private Janus.Windows.Ribbon.ButtonCommand _btReprise;
        private Janus.Windows.Ribbon.ButtonCommand _btParametrageDeclarations;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleDSIJs;
        private Janus.Windows.Ribbon.ButtonCommand _btSuiviDossiers;
        private Janus.Windows.Ribbon.SeparatorCommand separatorCreer;
        private System.Windows.Forms.ToolStripSeparator _toolStripSep_Gestion;
        private Janus.Windows.Ribbon.SeparatorCommand separatorTransformer;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnFiltres;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckEnvoyees;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckEnCours;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbFiltre;
        private System.Windows.Forms.ToolStripSeparator _toolStripSep_Marquage;
        private System.Windows.Forms.ToolStripMenuItem _marquerNouvelleItem;
        private System.Windows.Forms.ToolStripMenuItem _marquerNonNouvelleItem;
        private System.Windows.Forms.ToolStripMenuItem _marquerTermineeItem;
        private System.Windows.Forms.ToolStripMenuItem _marquerNonTermineeItem;
        private System.Windows.Forms.ToolStripMenuItem _selectionnerItem;
        private Janus.Windows.Ribbon.SeparatorCommand separatorCommand1;
        private System.Windows.Forms.ToolStripMenuItem _marquerEnvoyeeItem;
        private System.Windows.Forms.ToolStripMenuItem _marquerNonEnvoyeeItem;
    }
}
