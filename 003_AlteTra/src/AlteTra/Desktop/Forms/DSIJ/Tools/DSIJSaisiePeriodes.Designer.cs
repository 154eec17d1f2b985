namespace AlteTra.Desktop.Forms.DSIJ.Tools
{
    partial class DSIJSaisiePeriodes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSIJSaisiePeriodes));
            Janus.Windows.GridEX.GridEXLayout _grillePeriodes_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._btOK = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btAnnuler = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._pnParametragePeriodes = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._btClasser = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btAjouter = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._lbOrdrePeriodes = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._btGenererPeriodes = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.cmGenererPeriodes = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.uiCommandManager1 = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.ParMois = new Janus.Windows.UI.CommandBars.UICommand("ParMois");
            this.ParQuinzaines = new Janus.Windows.UI.CommandBars.UICommand("ParQuinzaines");
            this.ParSemaines = new Janus.Windows.UI.CommandBars.UICommand("ParSemaines");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.ParMois1 = new Janus.Windows.UI.CommandBars.UICommand("ParMois");
            this.ParQuinzaines1 = new Janus.Windows.UI.CommandBars.UICommand("ParQuinzaines");
            this.ParSemaines1 = new Janus.Windows.UI.CommandBars.UICommand("ParSemaines");
            this._dpFin = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._dpDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbFin = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDebut = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnSeparateur = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnPeriodes = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnMiddle = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._grillePeriodes = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._pnRight = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnLeft = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnParametragePeriodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmGenererPeriodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this._pnPeriodes.SuspendLayout();
            this._pnMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grillePeriodes)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnPeriodes);
            this.PnFicheContainer.Controls.Add(this._pnSeparateur);
            this.PnFicheContainer.Controls.Add(this._pnParametragePeriodes);
            this.PnFicheContainer.Size = new System.Drawing.Size(428, 298);
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_Revenu.Periode);
            this.BindingSource.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_Revenu.Periode);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(448, 298);
            // 
            // PnActions
            // 
            this.PnActions.Controls.Add(this._btAnnuler);
            this.PnActions.Controls.Add(this._btOK);
            this.PnActions.Location = new System.Drawing.Point(0, 298);
            this.PnActions.Size = new System.Drawing.Size(448, 50);
            this.PnActions.Controls.SetChildIndex(this.BtOK, 0);
            this.PnActions.Controls.SetChildIndex(this._btOK, 0);
            this.PnActions.Controls.SetChildIndex(this._btAnnuler, 0);
            // 
            // _btOK
            // 
            this._btOK.Action = AlteTra.Winforms.Controls.UbiUIRulesHelper.UIAction.Submit;
            this._btOK.ActionBindingSource = this.BindingSource;
            this._btOK.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Classic;
            this._btOK.Location = new System.Drawing.Point(133, 14);
            this._btOK.Name = "_btOK";
            this._btOK.Size = new System.Drawing.Size(75, 23);
            this._btOK.TabIndex = 0;
            this._btOK.Text = "paieButton1";
            // 
            // _btAnnuler
            // 
            this._btAnnuler.Action = AlteTra.Winforms.Controls.UbiUIRulesHelper.UIAction.Cancel;
            this._btAnnuler.ActionBindingSource = this.BindingSource;
            this._btAnnuler.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Classic;
            this._btAnnuler.Location = new System.Drawing.Point(235, 14);
            this._btAnnuler.Name = "_btAnnuler";
            this._btAnnuler.Size = new System.Drawing.Size(75, 23);
            this._btAnnuler.TabIndex = 1;
            this._btAnnuler.Text = "paieButton2";
            // 
            // _pnParametragePeriodes
            // 
            this._pnParametragePeriodes.Controls.Add(this._btClasser);
            this._pnParametragePeriodes.Controls.Add(this._btAjouter);
            this._pnParametragePeriodes.Controls.Add(this._lbOrdrePeriodes);
            this._pnParametragePeriodes.Controls.Add(this._btGenererPeriodes);
            this._pnParametragePeriodes.Controls.Add(this._dpFin);
            this._pnParametragePeriodes.Controls.Add(this._dpDebut);
            this._pnParametragePeriodes.Controls.Add(this._lbFin);
            this._pnParametragePeriodes.Controls.Add(this._lbDebut);
            this._pnParametragePeriodes.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnParametragePeriodes.Location = new System.Drawing.Point(1, 1);
            this._pnParametragePeriodes.Name = "_pnParametragePeriodes";
            this._pnParametragePeriodes.Size = new System.Drawing.Size(425, 109);
            this._pnParametragePeriodes.TabIndex = 9;
            // 
            // _btClasser
            // 
            this._btClasser.ActionBindingSource = this.BindingSource;
            this._btClasser.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Link;
            this._btClasser.Location = new System.Drawing.Point(271, 84);
            this._btClasser.Name = "_btClasser";
            this._btClasser.Size = new System.Drawing.Size(75, 23);
            this._btClasser.TabIndex = 19;
            this._btClasser.Text = "Classer";
            this._btClasser.Visible = false;
            this._btClasser.Click += new System.EventHandler(this._btClasser_Click);
            // 
            // _btAjouter
            // 
            this._btAjouter.ActionBindingSource = this.BindingSource;
            this._btAjouter.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Link;
            this._btAjouter.Location = new System.Drawing.Point(80, 85);
            this._btAjouter.Name = "_btAjouter";
            this._btAjouter.Size = new System.Drawing.Size(152, 22);
            this._btAjouter.TabIndex = 18;
            this._btAjouter.Text = "Ajouter une période";
            this._btAjouter.Click += new System.EventHandler(this._btAjouter_Click);
            // 
            // _lbOrdrePeriodes
            // 
            this._lbOrdrePeriodes.AutoSize = true;
            this._lbOrdrePeriodes.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbOrdrePeriodes.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbOrdrePeriodes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbOrdrePeriodes.Location = new System.Drawing.Point(4, 68);
            this._lbOrdrePeriodes.Name = "_lbOrdrePeriodes";
            this._lbOrdrePeriodes.Size = new System.Drawing.Size(389, 14);
            this._lbOrdrePeriodes.TabIndex = 17;
            this._lbOrdrePeriodes.Text = "Les périodes doivent être saisies de la plus récente à la plus ancienne.";
            // 
            // _btGenererPeriodes
            // 
            this._btGenererPeriodes.ActionBindingSource = this.BindingSource;
            this._btGenererPeriodes.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.DropDown;
            this.uiCommandManager1.SetContextMenu(this._btGenererPeriodes, this.cmGenererPeriodes);
            this._btGenererPeriodes.DropDownContextMenu = this.cmGenererPeriodes;
            this._btGenererPeriodes.Location = new System.Drawing.Point(264, 14);
            this._btGenererPeriodes.Name = "_btGenererPeriodes";
            this._btGenererPeriodes.Size = new System.Drawing.Size(129, 23);
            this._btGenererPeriodes.TabIndex = 16;
            this._btGenererPeriodes.Text = "Générer les périodes";
            // 
            // cmGenererPeriodes
            // 
            this.cmGenererPeriodes.CommandManager = this.uiCommandManager1;
            this.cmGenererPeriodes.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.ParMois1,
            this.ParQuinzaines1,
            this.ParSemaines1});
            this.cmGenererPeriodes.Key = "cmGenererPeriodes";
            this.cmGenererPeriodes.UseThemes = Janus.Windows.UI.InheritableBoolean.True;
            this.cmGenererPeriodes.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.cmGenererPeriodes.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.cmGenererPeriodes_CommandClick);
            // 
            // uiCommandManager1
            // 
            this.uiCommandManager1.BottomRebar = this.BottomRebar1;
            this.uiCommandManager1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.ParMois,
            this.ParQuinzaines,
            this.ParSemaines});
            this.uiCommandManager1.ContainerControl = this;
            this.uiCommandManager1.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.cmGenererPeriodes});
            this.uiCommandManager1.Id = new System.Guid("49503293-d247-4ca4-aac0-7cc4e0f9aea5");
            this.uiCommandManager1.LeftRebar = this.LeftRebar1;
            this.uiCommandManager1.RightRebar = this.RightRebar1;
            this.uiCommandManager1.TopRebar = this.TopRebar1;
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager1;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 408);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(448, 0);
            // 
            // ParMois
            // 
            this.ParMois.Key = "ParMois";
            this.ParMois.Name = "ParMois";
            this.ParMois.Text = "Par mois";
            // 
            // ParQuinzaines
            // 
            this.ParQuinzaines.Key = "ParQuinzaines";
            this.ParQuinzaines.Name = "ParQuinzaines";
            this.ParQuinzaines.Text = "Par quinzaines";
            // 
            // ParSemaines
            // 
            this.ParSemaines.Key = "ParSemaines";
            this.ParSemaines.Name = "ParSemaines";
            this.ParSemaines.Text = "Par semaines";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager1;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 60);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 348);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager1;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(448, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 408);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager1;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(448, 0);
            // 
            // ParMois1
            // 
            this.ParMois1.Key = "ParMois";
            this.ParMois1.Name = "ParMois1";
            // 
            // ParQuinzaines1
            // 
            this.ParQuinzaines1.Key = "ParQuinzaines";
            this.ParQuinzaines1.Name = "ParQuinzaines1";
            // 
            // ParSemaines1
            // 
            this.ParSemaines1.Key = "ParSemaines";
            this.ParSemaines1.Name = "ParSemaines1";
            // 
            // _dpFin
            // 
            this._dpFin.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._dpFin.Location = new System.Drawing.Point(144, 32);
            this._dpFin.Name = "_dpFin";
            this._dpFin.NullButtonText = "Aucune";
            this._dpFin.Size = new System.Drawing.Size(84, 20);
            this._dpFin.TabIndex = 14;
            this._dpFin.TodayButtonText = "Aujourd\'hui";
            this._dpFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _dpDebut
            // 
            this._dpDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._dpDebut.Location = new System.Drawing.Point(144, 5);
            this._dpDebut.Name = "_dpDebut";
            this._dpDebut.NullButtonText = "Aucune";
            this._dpDebut.Size = new System.Drawing.Size(84, 20);
            this._dpDebut.TabIndex = 13;
            this._dpDebut.TodayButtonText = "Aujourd\'hui";
            this._dpDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _lbFin
            // 
            this._lbFin.AutoSize = true;
            this._lbFin.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbFin.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbFin.Location = new System.Drawing.Point(101, 35);
            this._lbFin.Name = "_lbFin";
            this._lbFin.Size = new System.Drawing.Size(22, 14);
            this._lbFin.TabIndex = 12;
            this._lbFin.Text = "Fin";
            // 
            // _lbDebut
            // 
            this._lbDebut.AutoSize = true;
            this._lbDebut.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbDebut.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbDebut.Location = new System.Drawing.Point(82, 8);
            this._lbDebut.Name = "_lbDebut";
            this._lbDebut.Size = new System.Drawing.Size(41, 14);
            this._lbDebut.TabIndex = 11;
            this._lbDebut.Text = "Début";
            // 
            // _pnSeparateur
            // 
            this._pnSeparateur.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnSeparateur.Location = new System.Drawing.Point(1, 110);
            this._pnSeparateur.Name = "_pnSeparateur";
            this._pnSeparateur.Size = new System.Drawing.Size(425, 1);
            this._pnSeparateur.TabIndex = 10;
            // 
            // _pnPeriodes
            // 
            this._pnPeriodes.Controls.Add(this._pnMiddle);
            this._pnPeriodes.Controls.Add(this._pnRight);
            this._pnPeriodes.Controls.Add(this._pnLeft);
            this._pnPeriodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnPeriodes.Location = new System.Drawing.Point(1, 111);
            this._pnPeriodes.Name = "_pnPeriodes";
            this._pnPeriodes.Size = new System.Drawing.Size(425, 185);
            this._pnPeriodes.TabIndex = 11;
            // 
            // _pnMiddle
            // 
            this._pnMiddle.Controls.Add(this._grillePeriodes);
            this._pnMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnMiddle.Location = new System.Drawing.Point(80, 0);
            this._pnMiddle.Name = "_pnMiddle";
            this._pnMiddle.Size = new System.Drawing.Size(265, 185);
            this._pnMiddle.TabIndex = 5;
            // 
            // _grillePeriodes
            // 
            this._grillePeriodes.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
            this._grillePeriodes.AutoFit = true;
            this._grillePeriodes.BuiltInTextsData = resources.GetString("_grillePeriodes.BuiltInTextsData");
            this._grillePeriodes.CellToolTip = Janus.Windows.GridEX.CellToolTip.ShowOnlyWhenTruncated;
            this._grillePeriodes.ColumnAutoResize = true;
            this._grillePeriodes.ColumnSetNavigation = Janus.Windows.GridEX.ColumnSetNavigation.CurrentColumnSet;
            this._grillePeriodes.DataSource = this.BindingSource;
            _grillePeriodes_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Key>Periode</Key><Caption>Periode</Caption><GroupCon" +
                "dition /></RootTable></GridEXLayoutData>";
            this._grillePeriodes.DesignTimeLayout = _grillePeriodes_DesignTimeLayout;
            this._grillePeriodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grillePeriodes.EmptyGridInfo = "Aucune donnée.";
            this._grillePeriodes.GroupByBoxInfo = "Glissez ici la colonne que vous souhaitez regrouper.";
            this._grillePeriodes.GroupByBoxVisible = false;
            this._grillePeriodes.Location = new System.Drawing.Point(0, 0);
            this._grillePeriodes.Name = "_grillePeriodes";
            this._grillePeriodes.RowFormatStyle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._grillePeriodes.Size = new System.Drawing.Size(265, 185);
            this._grillePeriodes.TabIndex = 1;
            this._grillePeriodes.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _pnRight
            // 
            this._pnRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._pnRight.Location = new System.Drawing.Point(345, 0);
            this._pnRight.Name = "_pnRight";
            this._pnRight.Size = new System.Drawing.Size(80, 185);
            this._pnRight.TabIndex = 4;
            // 
            // _pnLeft
            // 
            this._pnLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLeft.Location = new System.Drawing.Point(0, 0);
            this._pnLeft.Name = "_pnLeft";
            this._pnLeft.Size = new System.Drawing.Size(80, 185);
            this._pnLeft.TabIndex = 3;
            // 
            // DSIJSaisiePeriodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 408);
            this.Controls.Add(this.TopRebar1);
            this.Name = "DSIJSaisiePeriodes";
            this.Text = "Saisissez les périodes";
            this.Titre = "";
            this.Controls.SetChildIndex(this.TopRebar1, 0);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnParametragePeriodes.ResumeLayout(false);
            this._pnParametragePeriodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmGenererPeriodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this._pnPeriodes.ResumeLayout(false);
            this._pnMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grillePeriodes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.PaieButton _btAnnuler;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btOK;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSeparateur;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnParametragePeriodes;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btGenererPeriodes;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpFin;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDebut;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbFin;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDebut;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnPeriodes;
        private Janus.Windows.UI.CommandBars.UIContextMenu cmGenererPeriodes;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager1;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        private Janus.Windows.UI.CommandBars.UICommand ParMois;
        private Janus.Windows.UI.CommandBars.UICommand ParQuinzaines;
        private Janus.Windows.UI.CommandBars.UICommand ParSemaines;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UICommand ParMois1;
        private Janus.Windows.UI.CommandBars.UICommand ParQuinzaines1;
        private Janus.Windows.UI.CommandBars.UICommand ParSemaines1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbOrdrePeriodes;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btAjouter;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btClasser;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnMiddle;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grillePeriodes;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnRight;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLeft;
    }
}
