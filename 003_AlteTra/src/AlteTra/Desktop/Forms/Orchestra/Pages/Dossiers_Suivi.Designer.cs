namespace AlteTra.Desktop.Forms.Orchestra.Pages
{
    partial class Dossiers_Suivi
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

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dossiers_Suivi));
            Janus.Windows.GridEX.GridEXLayout _DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnActions = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._btRestaurer = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btSauvegarder = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btReferencer = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._pnGrille = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._grilleDossiers = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._sauvergardeItem = new System.Windows.Forms.ToolStripMenuItem();
            this._restaurerItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._referencerItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnActions.SuspendLayout();
            this._pnGrille.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleDossiers)).BeginInit();
            this._contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnGrille);
            this.PnFicheContainer.Controls.Add(this._pnActions);
            this.PnFicheContainer.Size = new System.Drawing.Size(696, 193);
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(BaseSocieteBindingObject);
            this.BindingSource.DataSourceType = typeof(BaseSocieteBindingObject);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(716, 193);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 193);
            this.PnActions.Size = new System.Drawing.Size(716, 50);
            // 
            // _pnActions
            // 
            this._pnActions.Controls.Add(this._btRestaurer);
            this._pnActions.Controls.Add(this._btSauvegarder);
            this._pnActions.Controls.Add(this._btReferencer);
            this._pnActions.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnActions.Location = new System.Drawing.Point(1, 1);
            this._pnActions.Name = "_pnActions";
            this._pnActions.Size = new System.Drawing.Size(693, 33);
            this._pnActions.TabIndex = 1;
            // 
            // _btRestaurer
            // 
            this._btRestaurer.ActionBindingSource = this.BindingSource;
            this._btRestaurer.Location = new System.Drawing.Point(138, 3);
            this._btRestaurer.Name = "_btRestaurer";
            this._btRestaurer.Size = new System.Drawing.Size(140, 23);
            this._btRestaurer.TabIndex = 1;
            this._btRestaurer.Text = "Restaurer le dossier";
            this._btRestaurer.Click += new System.EventHandler(this._btRestaurer_Click);
            // 
            // _btSauvegarder
            // 
            this._btSauvegarder.ActionBindingSource = this.BindingSource;
            this._btSauvegarder.Location = new System.Drawing.Point(-1, 3);
            this._btSauvegarder.Name = "_btSauvegarder";
            this._btSauvegarder.Size = new System.Drawing.Size(140, 23);
            this._btSauvegarder.TabIndex = 0;
            this._btSauvegarder.Text = "Sauvegarder le dossier";
            this._btSauvegarder.Click += new System.EventHandler(this._btSauvegarder_Click);
            // 
            // _btReferencer
            // 
            this._btReferencer.ActionBindingSource = this.BindingSource;
            this._btReferencer.Location = new System.Drawing.Point(490, 3);
            this._btReferencer.Name = "_btReferencer";
            this._btReferencer.Size = new System.Drawing.Size(204, 23);
            this._btReferencer.TabIndex = 2;
            this._btReferencer.Text = "Référencer un dossier déclaratif";
            this._btReferencer.Click += new System.EventHandler(this._btReferencer_Click);
            // 
            // _pnGrille
            // 
            this._pnGrille.Controls.Add(this._grilleDossiers);
            this._pnGrille.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnGrille.Location = new System.Drawing.Point(1, 34);
            this._pnGrille.Name = "_pnGrille";
            this._pnGrille.Size = new System.Drawing.Size(693, 157);
            this._pnGrille.TabIndex = 2;
            // 
            // _grilleDossiers
            // 
            this._grilleDossiers.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
            this._grilleDossiers.AutoFit = true;
            this._grilleDossiers.BuiltInTextsData = resources.GetString("_grilleDossiers.BuiltInTextsData");
            this._grilleDossiers.CellToolTip = Janus.Windows.GridEX.CellToolTip.Partial;
            this._grilleDossiers.ColumnAutoResize = true;
            this._grilleDossiers.ContextMenuStrip = this._contextMenuStrip;
            this._grilleDossiers.DataSource = this.BindingSource;
            _DesignTimeLayout.LayoutString = resources.GetString("_grilleDossiers_DesignTimeLayout.LayoutString");
            this._grilleDossiers.DesignTimeLayout = _DesignTimeLayout;
            this._grilleDossiers.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleDossiers.Location = new System.Drawing.Point(0, 0);
            this._grilleDossiers.Name = "_grilleDossiers";
            this._grilleDossiers.Size = new System.Drawing.Size(693, 157);
            this._grilleDossiers.TabIndex = 1;
            this._grilleDossiers.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this._grilleDossiers_RowDoubleClick);
            this._grilleDossiers.SelectionChanged += new System.EventHandler(this._grilleDossiers_SelectionChanged);
            // 
            // _contextMenuStrip
            // 
            this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._sauvergardeItem,
            this._restaurerItem,
            this.toolStripSeparator1,
            this._referencerItem});
            this._contextMenuStrip.Name = "_contextMenuStrip";
            this._contextMenuStrip.Size = new System.Drawing.Size(188, 76);
            // 
            // _sauvergardeItem
            // 
            this._sauvergardeItem.Name = "_sauvergardeItem";
            this._sauvergardeItem.Size = new System.Drawing.Size(187, 22);
            this._sauvergardeItem.Text = "Sauvegarder";
            this._sauvergardeItem.Click += new System.EventHandler(this._sauvergardeItem_Click);
            // 
            // _restaurerItem
            // 
            this._restaurerItem.Name = "_restaurerItem";
            this._restaurerItem.Size = new System.Drawing.Size(187, 22);
            this._restaurerItem.Text = "Restaurer";
            this._restaurerItem.Click += new System.EventHandler(this._restaurerItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(184, 6);
            // 
            // _referencerItem
            // 
            this._referencerItem.Name = "_referencerItem";
            this._referencerItem.Size = new System.Drawing.Size(187, 22);
            this._referencerItem.Text = "Référencer un dossier";
            this._referencerItem.Click += new System.EventHandler(this._referencerItem_Click);
            // 
            // Dossiers_Suivi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 303);
            this.Name = "Dossiers_Suivi";
            this.Text = "DossiersGestion";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnActions.ResumeLayout(false);
            this._pnGrille.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleDossiers)).EndInit();
            this._contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrille;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleDossiers;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnActions;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btReferencer;
        private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _sauvergardeItem;
        private System.Windows.Forms.ToolStripMenuItem _restaurerItem;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btRestaurer;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btSauvegarder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem _referencerItem;
    }
}
