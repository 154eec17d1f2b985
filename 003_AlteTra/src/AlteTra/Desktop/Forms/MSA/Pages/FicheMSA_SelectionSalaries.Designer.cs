namespace AlteTra.Desktop.Forms.MSA.Pages
{
    partial class FicheMSA_SelectionSalaries
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Valdera.Winforms.Binding.UbiBindingSource _lkSalariesInclus;
        private Valdera.Winforms.Binding.UbiBindingSource _lkSalariesExclus;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnTitreSalariesNonDeclares;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTitreSalariesNonDeclares;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _listeSalariesExclus;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnTitreSalariesDeclares;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesDeclares;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew pnTop;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _listeSalariesInclus;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnBoutons;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btRemove;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btAdd;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSalariesDeclares;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSalariesNonDeclares;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnListeSalariesInclus;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnListeSalariesExclus;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew paiePanelNew1;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheMSA_SelectionSalaries));
            Janus.Windows.GridEX.GridEXLayout _listeSalariesInclus_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _listeSalariesExclus_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._lkSalariesExclus = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._lkSalariesInclus = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._pnBoutons = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._btRemove = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btAdd = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._pnListeSalariesInclus = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._listeSalariesInclus = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this.paiePanelNew1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnListeSalariesExclus = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._listeSalariesExclus = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this.pnTop = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnSalariesDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnTitreSalariesDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbSalariesDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnSalariesNonDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnTitreSalariesNonDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbTitreSalariesNonDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._lkSalariesExclus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lkSalariesInclus)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this._pnBoutons.SuspendLayout();
            this._pnListeSalariesInclus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._listeSalariesInclus)).BeginInit();
            this.paiePanelNew1.SuspendLayout();
            this._pnListeSalariesExclus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._listeSalariesExclus)).BeginInit();
            this._pnSalariesDeclares.SuspendLayout();
            this._pnTitreSalariesDeclares.SuspendLayout();
            this._pnSalariesNonDeclares.SuspendLayout();
            this._pnTitreSalariesNonDeclares.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._tableLayoutPanel);
            this.PnFicheContainer.Size = new System.Drawing.Size(664, 382);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(684, 382);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 382);
            this.PnActions.Size = new System.Drawing.Size(684, 50);
            // 
            // _lkSalariesExclus
            // 
            this._lkSalariesExclus.AllowNew = true;
            this._lkSalariesExclus.DataSourceType = null;
            this._lkSalariesExclus.ParentContainer = this;
            // 
            // _lkSalariesInclus
            // 
            this._lkSalariesInclus.AllowNew = true;
            this._lkSalariesInclus.DataSourceType = null;
            this._lkSalariesInclus.ParentContainer = this;
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.ColumnCount = 3;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel.Controls.Add(this._pnBoutons, 1, 1);
            this._tableLayoutPanel.Controls.Add(this._pnListeSalariesInclus, 2, 1);
            this._tableLayoutPanel.Controls.Add(this.paiePanelNew1, 0, 1);
            this._tableLayoutPanel.Controls.Add(this.pnTop, 1, 0);
            this._tableLayoutPanel.Controls.Add(this._pnSalariesDeclares, 2, 0);
            this._tableLayoutPanel.Controls.Add(this._pnSalariesNonDeclares, 0, 0);
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point(1, 1);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 2;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.Size = new System.Drawing.Size(661, 379);
            this._tableLayoutPanel.TabIndex = 2;
            // 
            // _pnBoutons
            // 
            this._pnBoutons.BackColor = System.Drawing.Color.Transparent;
            this._pnBoutons.BorderColor = System.Drawing.Color.Transparent;
            this._pnBoutons.Controls.Add(this._btRemove);
            this._pnBoutons.Controls.Add(this._btAdd);
            this._pnBoutons.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnBoutons.Location = new System.Drawing.Point(293, 28);
            this._pnBoutons.Name = "_pnBoutons";
            this._pnBoutons.Size = new System.Drawing.Size(74, 348);
            this._pnBoutons.TabIndex = 7;
            // 
            // _btRemove
            // 
            this._btRemove.ActionBindingSource = this.BindingSource;
            this._btRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._btRemove.Location = new System.Drawing.Point(3, 165);
            this._btRemove.Name = "_btRemove";
            this._btRemove.Size = new System.Drawing.Size(68, 23);
            this._btRemove.TabIndex = 5;
            this._btRemove.Text = "<- Enlever";
            this._btRemove.Click += new System.EventHandler(this._btExclureSalaries_Click);
            // 
            // _btAdd
            // 
            this._btAdd.ActionBindingSource = this.BindingSource;
            this._btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._btAdd.Location = new System.Drawing.Point(3, 136);
            this._btAdd.Name = "_btAdd";
            this._btAdd.Size = new System.Drawing.Size(68, 23);
            this._btAdd.TabIndex = 3;
            this._btAdd.Text = "Ajouter ->";
            this._btAdd.Click += new System.EventHandler(this._btInclureSalaries_Click);
            // 
            // _pnListeSalariesInclus
            // 
            this._pnListeSalariesInclus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pnListeSalariesInclus.Controls.Add(this._listeSalariesInclus);
            this._pnListeSalariesInclus.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnListeSalariesInclus.Location = new System.Drawing.Point(373, 28);
            this._pnListeSalariesInclus.Name = "_pnListeSalariesInclus";
            this._pnListeSalariesInclus.Size = new System.Drawing.Size(285, 348);
            this._pnListeSalariesInclus.TabIndex = 6;
            // 
            // _listeSalariesInclus
            // 
            this._listeSalariesInclus.AllowDrop = true;
            this._listeSalariesInclus.AutoFit = true;
            this._listeSalariesInclus.BuiltInTextsData = resources.GetString("_listeSalariesInclus.BuiltInTextsData");
            this._listeSalariesInclus.CellToolTip = Janus.Windows.GridEX.CellToolTip.ColumnHeader;
            this._listeSalariesInclus.ColumnAutoResize = true;
            this._listeSalariesInclus.DataSource = this._lkSalariesInclus;
            _listeSalariesInclus_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._listeSalariesInclus.DesignTimeLayout = _listeSalariesInclus_DesignTimeLayout;
            this._listeSalariesInclus.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listeSalariesInclus.Location = new System.Drawing.Point(0, 0);
            this._listeSalariesInclus.Name = "_listeSalariesInclus";
            this._listeSalariesInclus.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this._listeSalariesInclus.Size = new System.Drawing.Size(283, 346);
            this._listeSalariesInclus.TabIndex = 8;
            this._listeSalariesInclus.DragDrop += new System.Windows.Forms.DragEventHandler(this._listeSalariesInclus_DragDrop);
            this._listeSalariesInclus.DragOver += new System.Windows.Forms.DragEventHandler(this._listeSalariesInclus_DragOver);
            this._listeSalariesInclus.MouseMove += new System.Windows.Forms.MouseEventHandler(this._listeSalariesExclus_MouseMove);
            // 
            // paiePanelNew1
            // 
            this.paiePanelNew1.Controls.Add(this._pnListeSalariesExclus);
            this.paiePanelNew1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paiePanelNew1.Location = new System.Drawing.Point(3, 28);
            this.paiePanelNew1.Name = "paiePanelNew1";
            this.paiePanelNew1.Size = new System.Drawing.Size(284, 348);
            this.paiePanelNew1.TabIndex = 7;
            // 
            // _pnListeSalariesExclus
            // 
            this._pnListeSalariesExclus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pnListeSalariesExclus.Controls.Add(this._listeSalariesExclus);
            this._pnListeSalariesExclus.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnListeSalariesExclus.Location = new System.Drawing.Point(0, 0);
            this._pnListeSalariesExclus.Name = "_pnListeSalariesExclus";
            this._pnListeSalariesExclus.Size = new System.Drawing.Size(284, 348);
            this._pnListeSalariesExclus.TabIndex = 1;
            // 
            // _listeSalariesExclus
            // 
            this._listeSalariesExclus.AllowDrop = true;
            this._listeSalariesExclus.AutoFit = true;
            this._listeSalariesExclus.BuiltInTextsData = resources.GetString("_listeSalariesExclus.BuiltInTextsData");
            this._listeSalariesExclus.CellToolTip = Janus.Windows.GridEX.CellToolTip.ColumnHeader;
            this._listeSalariesExclus.ColumnAutoResize = true;
            this._listeSalariesExclus.DataSource = this._lkSalariesExclus;
            _listeSalariesExclus_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._listeSalariesExclus.DesignTimeLayout = _listeSalariesExclus_DesignTimeLayout;
            this._listeSalariesExclus.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listeSalariesExclus.Location = new System.Drawing.Point(0, 0);
            this._listeSalariesExclus.Name = "_listeSalariesExclus";
            this._listeSalariesExclus.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this._listeSalariesExclus.Size = new System.Drawing.Size(282, 346);
            this._listeSalariesExclus.TabIndex = 6;
            this._listeSalariesExclus.DragDrop += new System.Windows.Forms.DragEventHandler(this._listeSalariesExclus_DragDrop);
            this._listeSalariesExclus.DragOver += new System.Windows.Forms.DragEventHandler(this._listeSalariesExclus_DragOver);
            this._listeSalariesExclus.MouseMove += new System.Windows.Forms.MouseEventHandler(this._listeSalariesInclus_MouseMove);
            // 
            // pnTop
            // 
            this.pnTop.BackColor = System.Drawing.Color.Transparent;
            this.pnTop.BorderColor = System.Drawing.Color.Transparent;
            this.pnTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTop.Location = new System.Drawing.Point(293, 3);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(74, 19);
            this.pnTop.TabIndex = 2;
            // 
            // _pnSalariesDeclares
            // 
            this._pnSalariesDeclares.BackColor = System.Drawing.Color.Transparent;
            this._pnSalariesDeclares.BorderColor = System.Drawing.Color.Transparent;
            this._pnSalariesDeclares.Controls.Add(this._pnTitreSalariesDeclares);
            this._pnSalariesDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSalariesDeclares.Location = new System.Drawing.Point(373, 3);
            this._pnSalariesDeclares.Name = "_pnSalariesDeclares";
            this._pnSalariesDeclares.Size = new System.Drawing.Size(285, 19);
            this._pnSalariesDeclares.TabIndex = 3;
            // 
            // _pnTitreSalariesDeclares
            // 
            this._pnTitreSalariesDeclares.Controls.Add(this._lbSalariesDeclares);
            this._pnTitreSalariesDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnTitreSalariesDeclares.Location = new System.Drawing.Point(0, 0);
            this._pnTitreSalariesDeclares.Name = "_pnTitreSalariesDeclares";
            this._pnTitreSalariesDeclares.Size = new System.Drawing.Size(285, 19);
            this._pnTitreSalariesDeclares.TabIndex = 5;
            // 
            // _lbSalariesDeclares
            // 
            this._lbSalariesDeclares.AutoEllipsis = true;
            this._lbSalariesDeclares.AutoSize = true;
            this._lbSalariesDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
            this._lbSalariesDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbSalariesDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalariesDeclares.Location = new System.Drawing.Point(0, 0);
            this._lbSalariesDeclares.Name = "_lbSalariesDeclares";
            this._lbSalariesDeclares.Size = new System.Drawing.Size(94, 14);
            this._lbSalariesDeclares.TabIndex = 0;
            this._lbSalariesDeclares.Text = "Salariés déclarés";
            // 
            // _pnSalariesNonDeclares
            // 
            this._pnSalariesNonDeclares.BackColor = System.Drawing.Color.Transparent;
            this._pnSalariesNonDeclares.BorderColor = System.Drawing.Color.Transparent;
            this._pnSalariesNonDeclares.Controls.Add(this._pnTitreSalariesNonDeclares);
            this._pnSalariesNonDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSalariesNonDeclares.Location = new System.Drawing.Point(3, 3);
            this._pnSalariesNonDeclares.Name = "_pnSalariesNonDeclares";
            this._pnSalariesNonDeclares.Size = new System.Drawing.Size(284, 19);
            this._pnSalariesNonDeclares.TabIndex = 4;
            // 
            // _pnTitreSalariesNonDeclares
            // 
            this._pnTitreSalariesNonDeclares.Controls.Add(this._lbTitreSalariesNonDeclares);
            this._pnTitreSalariesNonDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnTitreSalariesNonDeclares.Location = new System.Drawing.Point(0, 0);
            this._pnTitreSalariesNonDeclares.Name = "_pnTitreSalariesNonDeclares";
            this._pnTitreSalariesNonDeclares.Size = new System.Drawing.Size(284, 19);
            this._pnTitreSalariesNonDeclares.TabIndex = 0;
            // 
            // _lbTitreSalariesNonDeclares
            // 
            this._lbTitreSalariesNonDeclares.AutoEllipsis = true;
            this._lbTitreSalariesNonDeclares.AutoSize = true;
            this._lbTitreSalariesNonDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
            this._lbTitreSalariesNonDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbTitreSalariesNonDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTitreSalariesNonDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbTitreSalariesNonDeclares.Location = new System.Drawing.Point(0, 0);
            this._lbTitreSalariesNonDeclares.Name = "_lbTitreSalariesNonDeclares";
            this._lbTitreSalariesNonDeclares.Size = new System.Drawing.Size(119, 14);
            this._lbTitreSalariesNonDeclares.TabIndex = 1;
            this._lbTitreSalariesNonDeclares.Text = "Salariés non déclarés";
            // 
            // FicheMSA_SelectionSalaries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 492);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "FicheMSA_SelectionSalaries";
            this.SaveFormSize = true;
            this.Text = "Sélection...";
            this.Titre = "Sélection des salariés à déclarer";
            this.SaveButtonClicked += new System.EventHandler(this.FicheMSA_SelectionSalaries_SaveButtonClicked);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._lkSalariesExclus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lkSalariesInclus)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this._pnBoutons.ResumeLayout(false);
            this._pnListeSalariesInclus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._listeSalariesInclus)).EndInit();
            this.paiePanelNew1.ResumeLayout(false);
            this._pnListeSalariesExclus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._listeSalariesExclus)).EndInit();
            this._pnSalariesDeclares.ResumeLayout(false);
            this._pnTitreSalariesDeclares.ResumeLayout(false);
            this._pnTitreSalariesDeclares.PerformLayout();
            this._pnSalariesNonDeclares.ResumeLayout(false);
            this._pnTitreSalariesNonDeclares.ResumeLayout(false);
            this._pnTitreSalariesNonDeclares.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
