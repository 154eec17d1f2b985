namespace AlteTra.Desktop.Forms.Commun.Tools
{
    partial class DeclarationsArchivees
    {
        private System.ComponentModel.IContainer components;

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
            Janus.Windows.GridEX.GridEXLayout _cbSalarie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeclarationsArchivees));
            Janus.Windows.GridEX.GridEXLayout _grilleDeclarationsArchivees_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnSelectionSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tbNomSalarie = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbSalarie = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._btAfficherBulletins = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._lbSelectionSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnListeBulletins = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._grilleDeclarationsArchivees = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnSelectionSalarie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).BeginInit();
            this._pnListeBulletins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleDeclarationsArchivees)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnListeBulletins);
            this.PnFicheContainer.Controls.Add(this._pnSelectionSalarie);
            this.PnFicheContainer.Size = new System.Drawing.Size(431, 449);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            this.BtOK.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.Black;
            this.BtOK.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(0, 131, 71);
            this.BtOK.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(451, 449);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 449);
            this.PnActions.Size = new System.Drawing.Size(451, 50);
            // 
            // _pnSelectionSalarie
            // 
            this._pnSelectionSalarie.Controls.Add(this._tbNomSalarie);
            this._pnSelectionSalarie.Controls.Add(this._btAfficherBulletins);
            this._pnSelectionSalarie.Controls.Add(this._cbSalarie);
            this._pnSelectionSalarie.Controls.Add(this._lbSelectionSalarie);
            this._pnSelectionSalarie.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnSelectionSalarie.Location = new System.Drawing.Point(1, 1);
            this._pnSelectionSalarie.Name = "_pnSelectionSalarie";
            this._pnSelectionSalarie.Size = new System.Drawing.Size(428, 90);
            this._pnSelectionSalarie.TabIndex = 0;
            // 
            // _tbNomSalarie
            // 
            this._tbNomSalarie.CbAssocie = this._cbSalarie;
            this._tbNomSalarie.DecimalKeepZero = false;
            this._tbNomSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNomSalarie.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._tbNomSalarie.Location = new System.Drawing.Point(120, 33);
            this._tbNomSalarie.Name = "_tbNomSalarie";
            this._tbNomSalarie.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbNomSalarie.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this._tbNomSalarie.ProprieteAssociee = "Label";
            this._tbNomSalarie.Size = new System.Drawing.Size(272, 22);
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
            this._cbSalarie.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbSalarie.Location = new System.Drawing.Point(35, 33);
            this._cbSalarie.Name = "_cbSalarie";
            this._cbSalarie.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbSalarie.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this._cbSalarie.SelectedIndex = -1;
            this._cbSalarie.SelectedItem = null;
            this._cbSalarie.Size = new System.Drawing.Size(84, 22);
            this._cbSalarie.TabIndex = 1;
            this._cbSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbSalarie.ValueChanged += new System.EventHandler(this._cbSalarie_ValueChanged);
            // 
            // _btAfficherBulletins
            // 
            this._btAfficherBulletins.ActionBindingSource = this.BindingSource;
            this._btAfficherBulletins.Appearance = Janus.Windows.UI.Appearance.Flat;
            this._btAfficherBulletins.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Classic;
            this._btAfficherBulletins.FlatBorderColor = System.Drawing.Color.FromArgb(0, 131, 71);
            this._btAfficherBulletins.Location = new System.Drawing.Point(35, 57);
            this._btAfficherBulletins.Name = "_btAfficherBulletins";
            this._btAfficherBulletins.Size = new System.Drawing.Size(357, 23);
            this._btAfficherBulletins.TabIndex = 2;
            this._btAfficherBulletins.Text = "Afficher les bulletins";
            this._btAfficherBulletins.UseThemes = false;
            this._btAfficherBulletins.Click += new System.EventHandler(this._btAfficherBulletins_Click);
            // 
            // _lbSelectionSalarie
            // 
            this._lbSelectionSalarie.AutoEllipsis = true;
            this._lbSelectionSalarie.AutoSize = true;
            this._lbSelectionSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSelectionSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSelectionSalarie.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbSelectionSalarie.Location = new System.Drawing.Point(17, 13);
            this._lbSelectionSalarie.Name = "_lbSelectionSalarie";
            this._lbSelectionSalarie.Size = new System.Drawing.Size(255, 14);
            this._lbSelectionSalarie.TabIndex = 0;
            this._lbSelectionSalarie.Text = "Choisissez un salarié pour afficher ses bulletins";
            // 
            // _pnListeBulletins
            // 
            this._pnListeBulletins.Controls.Add(this._grilleDeclarationsArchivees);
            this._pnListeBulletins.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnListeBulletins.Location = new System.Drawing.Point(1, 91);
            this._pnListeBulletins.Name = "_pnListeBulletins";
            this._pnListeBulletins.Size = new System.Drawing.Size(428, 356);
            this._pnListeBulletins.TabIndex = 1;
            // 
            // _grilleDeclarationsArchivees
            // 
            this._grilleDeclarationsArchivees.AutoFit = true;
            this._grilleDeclarationsArchivees.BuiltInTextsData = resources.GetString("_grilleDeclarationsArchivees.BuiltInTextsData");
            this._grilleDeclarationsArchivees.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            this._grilleDeclarationsArchivees.ColumnAutoResize = true;
            _grilleDeclarationsArchivees_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._grilleDeclarationsArchivees.DesignTimeLayout = _grilleDeclarationsArchivees_DesignTimeLayout;
            this._grilleDeclarationsArchivees.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleDeclarationsArchivees.GroupByBackColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this._grilleDeclarationsArchivees.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._grilleDeclarationsArchivees.Location = new System.Drawing.Point(0, 0);
            this._grilleDeclarationsArchivees.Name = "_grilleDeclarationsArchivees";
            this._grilleDeclarationsArchivees.OnRowCheckChanged = null;
            this._grilleDeclarationsArchivees.Size = new System.Drawing.Size(428, 356);
            this._grilleDeclarationsArchivees.TabIndex = 0;
            // 
            // DeclarationsArchivees
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 559);
            this.Name = "DeclarationsArchivees";
            this.Text = "DeclarationsArchivees";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnSelectionSalarie.ResumeLayout(false);
            this._pnSelectionSalarie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).EndInit();
            this._pnListeBulletins.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleDeclarationsArchivees)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSelectionSalarie;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnListeBulletins;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSelectionSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btAfficherBulletins;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleDeclarationsArchivees;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNomSalarie;
    }
}
