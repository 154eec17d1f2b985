namespace AlteTra.Desktop.Forms.Commun.Tools
{
    using AlteTra.Desktop.Forms.Tools.Controls;
    using AlteTra.Desktop.Forms.Tools;

    partial class DesactivationContratsSociaux
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Composants du Designer

        private PaiePanelNew _pnSelectionSalarie;
        private PaiePanelNew _pnListeContrats;
        private PaieLabelNew _lbSelectionSalarie;
        private PaieCBListe _cbSalarie;
        private PaieButton _btAfficherContrats;
        private PaieGrille _grilleContrats;
        private PaieTextBox _tbNomSalarie;

        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbSalarie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesactivationContratsSociaux));
            Janus.Windows.GridEX.GridEXLayout _grilleContrats_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnSelectionSalarie = new PaiePanelNew();
            this._tbNomSalarie = new PaieTextBox();
            this._cbSalarie = new PaieCBListe();
            this._btAfficherContrats = new PaieButton();
            this._lbSelectionSalarie = new PaieLabelNew();
            this._pnListeContrats = new PaiePanelNew();
            this._grilleContrats = new PaieGrille();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnSelectionSalarie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).BeginInit();
            this._pnListeContrats.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleContrats)).BeginInit();
            this.SuspendLayout();
            // 
            // FicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnListeContrats);
            this.PnFicheContainer.Controls.Add(this._pnSelectionSalarie);
            this.PnFicheContainer.Size = new System.Drawing.Size(486, 449);
            // 
            // _btOK
            // 
            this.BtOK.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.Black;
            this.BtOK.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(71)))));
            this.BtOK.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
            // 
            // FicheDesktop
            // 
            this.PnContenu.Size = new System.Drawing.Size(506, 449);
            // 
            // BoutonFenetre1
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 449);
            this.PnActions.Size = new System.Drawing.Size(506, 50);
            // 
            // _pnSelectionSalarie
            // 
            this._pnSelectionSalarie.Controls.Add(this._tbNomSalarie);
            this._pnSelectionSalarie.Controls.Add(this._btAfficherContrats);
            this._pnSelectionSalarie.Controls.Add(this._cbSalarie);
            this._pnSelectionSalarie.Controls.Add(this._lbSelectionSalarie);
            this._pnSelectionSalarie.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnSelectionSalarie.Location = new System.Drawing.Point(1, 1);
            this._pnSelectionSalarie.Name = "_pnSelectionSalarie";
            this._pnSelectionSalarie.Size = new System.Drawing.Size(483, 90);
            this._pnSelectionSalarie.TabIndex = 0;
            // 
            // _tbNomSalarie
            // 
            this._tbNomSalarie.CbAssocie = this._cbSalarie;
            this._tbNomSalarie.DecimalKeepZero = false;
            this._tbNomSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNomSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNomSalarie.Location = new System.Drawing.Point(120, 33);
            this._tbNomSalarie.Name = "_tbNomSalarie";
            this._tbNomSalarie.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbNomSalarie.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbNomSalarie.ProprieteAssociee = "Label";
            this._tbNomSalarie.Size = new System.Drawing.Size(323, 22);
            this._tbNomSalarie.TabIndex = 3;
            this._tbNomSalarie.TbAssocie = null;
            this._tbNomSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbSalarie
            // 
            this._cbSalarie.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Salarie;
            this._cbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalarie.DataSourceExterne = null;
            _cbSalarie_DesignTimeLayout.LayoutString = resources.GetString("_cbSalarie_DesignTimeLayout.LayoutString");
            this._cbSalarie.DesignTimeLayout = _cbSalarie_DesignTimeLayout;
            this._cbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalarie.Location = new System.Drawing.Point(35, 33);
            this._cbSalarie.Name = "_cbSalarie";
            this._cbSalarie.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbSalarie.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbSalarie.SelectedIndex = -1;
            this._cbSalarie.SelectedItem = null;
            this._cbSalarie.Size = new System.Drawing.Size(84, 22);
            this._cbSalarie.TabIndex = 1;
            this._cbSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbSalarie.ValueChanged += _cbSalarie_ValueChanged;
            // 
            // _btAfficherContrats
            // 
            this._btAfficherContrats.ActionBindingSource = this.BindingSource;
            this._btAfficherContrats.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this._btAfficherContrats.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Classic;
            this._btAfficherContrats.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(131)))), ((int)(((byte)(71)))));
            this._btAfficherContrats.Location = new System.Drawing.Point(35, 57);
            this._btAfficherContrats.Name = "_btAfficherContrats";
            this._btAfficherContrats.Size = new System.Drawing.Size(408, 23);
            this._btAfficherContrats.TabIndex = 2;
            this._btAfficherContrats.Text = "Afficher les contrats";
            this._btAfficherContrats.UseThemes = false;
            this._btAfficherContrats.Click += new System.EventHandler(this._btAfficherContrats_Click);
            // 
            // _lbSelectionSalarie
            // 
            this._lbSelectionSalarie.AutoEllipsis = true;
            this._lbSelectionSalarie.AutoSize = true;
            this._lbSelectionSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSelectionSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSelectionSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSelectionSalarie.Location = new System.Drawing.Point(17, 13);
            this._lbSelectionSalarie.Name = "_lbSelectionSalarie";
            this._lbSelectionSalarie.Size = new System.Drawing.Size(256, 14);
            this._lbSelectionSalarie.TabIndex = 0;
            this._lbSelectionSalarie.Text = "Choisissez un salarié pour afficher ses contrats";
            // 
            // _pnListeContrats
            // 
            this._pnListeContrats.Controls.Add(this._grilleContrats);
            this._pnListeContrats.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnListeContrats.Location = new System.Drawing.Point(1, 91);
            this._pnListeContrats.Name = "_pnListeContrats";
            this._pnListeContrats.Size = new System.Drawing.Size(483, 356);
            this._pnListeContrats.TabIndex = 1;
            // 
            // _grilleContrats
            // 
            this._grilleContrats.AutoFit = true;
            this._grilleContrats.BuiltInTextsData = resources.GetString("_grilleContrats.BuiltInTextsData");
            this._grilleContrats.CellToolTip = Janus.Windows.GridEX.CellToolTip.Record;
            this._grilleContrats.ColumnAutoResize = true;
            _grilleContrats_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._grilleContrats.DesignTimeLayout = _grilleContrats_DesignTimeLayout;
            this._grilleContrats.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleContrats.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this._grilleContrats.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._grilleContrats.Location = new System.Drawing.Point(0, 0);
            this._grilleContrats.Name = "_grilleContrats";
            this._grilleContrats.OnRowCheckChanged = null;
            this._grilleContrats.Size = new System.Drawing.Size(483, 356);
            this._grilleContrats.TabIndex = 0;
            // 
            // DesactivationContratsSociaux
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 559);
            this.Name = "DesactivationContratsSociaux";
            this.Text = "DesactivationContratsSociaux";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnSelectionSalarie.ResumeLayout(false);
            this._pnSelectionSalarie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).EndInit();
            this._pnListeContrats.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleContrats)).EndInit();
            this.ResumeLayout(false);
        }

        #region Nettoyage des ressources

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
