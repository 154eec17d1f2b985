namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	partial class FicheDADSU_SelectionEtablissements
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheDADSU_SelectionEtablissements));
			Janus.Windows.GridEX.GridEXLayout _listeEtablissementsInclus_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _listeEtablissementsExclus_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this._lkEtablissementsExclus = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			this._lkEtablissementsInclus = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._pnBoutons = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._btRemove = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this._btAdd = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this._pnListeSalariesInclus = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._listeEtablissementsInclus = new AlteTra.Desktop.Forms.Tools.PaieGrille();
			this.paiePanelNew1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._pnListeSalariesExclus = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._listeEtablissementsExclus = new AlteTra.Desktop.Forms.Tools.PaieGrille();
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
			((System.ComponentModel.ISupportInitialize)(this._lkEtablissementsExclus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._lkEtablissementsInclus)).BeginInit();
			this._tableLayoutPanel.SuspendLayout();
			this._pnBoutons.SuspendLayout();
			this._pnListeSalariesInclus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._listeEtablissementsInclus)).BeginInit();
			this.paiePanelNew1.SuspendLayout();
			this._pnListeSalariesExclus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._listeEtablissementsExclus)).BeginInit();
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
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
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
			// _lkEtablissementsExclus
			// 
			this._lkEtablissementsExclus.AllowNew = true;
			this._lkEtablissementsExclus.DataSourceType = null;
			this._lkEtablissementsExclus.ParentContainer = this;
			// 
			// _lkEtablissementsInclus
			// 
			this._lkEtablissementsInclus.AllowNew = true;
			this._lkEtablissementsInclus.DataSourceType = null;
			this._lkEtablissementsInclus.ParentContainer = this;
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
			this._btRemove.Click += new System.EventHandler(this._btExclureEtablissements_Click);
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
			this._btAdd.Click += new System.EventHandler(this._btInclureEtablissements_Click);
			// 
			// _pnListeSalariesInclus
			// 
			this._pnListeSalariesInclus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._pnListeSalariesInclus.Controls.Add(this._listeEtablissementsInclus);
			this._pnListeSalariesInclus.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnListeSalariesInclus.Location = new System.Drawing.Point(373, 28);
			this._pnListeSalariesInclus.Name = "_pnListeSalariesInclus";
			this._pnListeSalariesInclus.Size = new System.Drawing.Size(285, 348);
			this._pnListeSalariesInclus.TabIndex = 6;
			// 
			// _listeEtablissementsInclus
			// 
			this._listeEtablissementsInclus.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
			this._listeEtablissementsInclus.AllowDrop = true;
			this._listeEtablissementsInclus.AutoFit = true;
			this._listeEtablissementsInclus.BuiltInTextsData = resources.GetString("_listeEtablissementsInclus.BuiltInTextsData");
			this._listeEtablissementsInclus.CellToolTip = ((Janus.Windows.GridEX.CellToolTip)(4));
			this._listeEtablissementsInclus.ColumnAutoResize = true;
			this._listeEtablissementsInclus.DataSource = this._lkEtablissementsInclus;
			_listeEtablissementsInclus_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			this._listeEtablissementsInclus.DesignTimeLayout = _listeEtablissementsInclus_DesignTimeLayout;
			this._listeEtablissementsInclus.Dock = System.Windows.Forms.DockStyle.Fill;
			this._listeEtablissementsInclus.Location = new System.Drawing.Point(0, 0);
			this._listeEtablissementsInclus.Name = "_listeEtablissementsInclus";
			this._listeEtablissementsInclus.SelectionMode = ((Janus.Windows.GridEX.SelectionMode)(2));
			this._listeEtablissementsInclus.Size = new System.Drawing.Size(283, 346);
			this._listeEtablissementsInclus.TabIndex = 8;
			this._listeEtablissementsInclus.DragOver += new System.Windows.Forms.DragEventHandler(this._listeEtablissementsInclus_DragOver);
			this._listeEtablissementsInclus.MouseMove += new System.Windows.Forms.MouseEventHandler(this._listeEtablissementsExclus_MouseMove);
			this._listeEtablissementsInclus.DragDrop += new System.Windows.Forms.DragEventHandler(this._listeEtablissementsInclus_DragDrop);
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
			this._pnListeSalariesExclus.Controls.Add(this._listeEtablissementsExclus);
			this._pnListeSalariesExclus.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnListeSalariesExclus.Location = new System.Drawing.Point(0, 0);
			this._pnListeSalariesExclus.Name = "_pnListeSalariesExclus";
			this._pnListeSalariesExclus.Size = new System.Drawing.Size(284, 348);
			this._pnListeSalariesExclus.TabIndex = 1;
			// 
			// _listeEtablissementsExclus
			// 
			this._listeEtablissementsExclus.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
			this._listeEtablissementsExclus.AllowDrop = true;
			this._listeEtablissementsExclus.AutoFit = true;
			this._listeEtablissementsExclus.BuiltInTextsData = resources.GetString("_listeEtablissementsExclus.BuiltInTextsData");
			this._listeEtablissementsExclus.CellToolTip = ((Janus.Windows.GridEX.CellToolTip)(4));
			this._listeEtablissementsExclus.ColumnAutoResize = true;
			this._listeEtablissementsExclus.DataSource = this._lkEtablissementsExclus;
			_listeEtablissementsExclus_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			this._listeEtablissementsExclus.DesignTimeLayout = _listeEtablissementsExclus_DesignTimeLayout;
			this._listeEtablissementsExclus.Dock = System.Windows.Forms.DockStyle.Fill;
			this._listeEtablissementsExclus.Location = new System.Drawing.Point(0, 0);
			this._listeEtablissementsExclus.Name = "_listeEtablissementsExclus";
			this._listeEtablissementsExclus.SelectionMode = ((Janus.Windows.GridEX.SelectionMode)(2));
			this._listeEtablissementsExclus.Size = new System.Drawing.Size(282, 346);
			this._listeEtablissementsExclus.TabIndex = 6;
			this._listeEtablissementsExclus.DragOver += new System.Windows.Forms.DragEventHandler(this._listeEtablissementsExclus_DragOver);
			this._listeEtablissementsExclus.MouseMove += new System.Windows.Forms.MouseEventHandler(this._listeEtablissementsInclus_MouseMove);
			this._listeEtablissementsExclus.DragDrop += new System.Windows.Forms.DragEventHandler(this._listeEtablissementsExclus_DragDrop);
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
			this._lbSalariesDeclares.AutoSize = true;
			this._lbSalariesDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
			this._lbSalariesDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbSalariesDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbSalariesDeclares.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbSalariesDeclares.Location = new System.Drawing.Point(0, 0);
			this._lbSalariesDeclares.Name = "_lbSalariesDeclares";
			this._lbSalariesDeclares.Size = new System.Drawing.Size(135, 14);
			this._lbSalariesDeclares.TabIndex = 0;
			this._lbSalariesDeclares.Text = "Etablissements déclarés";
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
			this._lbTitreSalariesNonDeclares.AutoSize = true;
			this._lbTitreSalariesNonDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
			this._lbTitreSalariesNonDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
			this._lbTitreSalariesNonDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbTitreSalariesNonDeclares.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbTitreSalariesNonDeclares.Location = new System.Drawing.Point(0, 0);
			this._lbTitreSalariesNonDeclares.Name = "_lbTitreSalariesNonDeclares";
			this._lbTitreSalariesNonDeclares.Size = new System.Drawing.Size(160, 14);
			this._lbTitreSalariesNonDeclares.TabIndex = 1;
			this._lbTitreSalariesNonDeclares.Text = "Etablissements non déclarés";
			// 
			// FicheDADSU_SelectionEtablissements
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 492);
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "FicheDADSU_SelectionEtablissements";
			this.SaveFormSize = true;
			this.ShowInTaskbar = false;
			this.Text = "Sélection...";
			this.Titre = "Sélection des établissements à déclarer";
			this.SaveButtonClicked += new System.EventHandler(this.FicheDADSU_SelectionEtablissements_SaveButtonClicked);
			this.PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._lkEtablissementsExclus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._lkEtablissementsInclus)).EndInit();
			this._tableLayoutPanel.ResumeLayout(false);
			this._pnBoutons.ResumeLayout(false);
			this._pnListeSalariesInclus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._listeEtablissementsInclus)).EndInit();
			this.paiePanelNew1.ResumeLayout(false);
			this._pnListeSalariesExclus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._listeEtablissementsExclus)).EndInit();
			this._pnSalariesDeclares.ResumeLayout(false);
			this._pnTitreSalariesDeclares.ResumeLayout(false);
			this._pnTitreSalariesDeclares.PerformLayout();
			this._pnSalariesNonDeclares.ResumeLayout(false);
			this._pnTitreSalariesNonDeclares.ResumeLayout(false);
			this._pnTitreSalariesNonDeclares.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private Valdera.Winforms.Binding.UbiBindingSource _lkEtablissementsInclus;
		private Valdera.Winforms.Binding.UbiBindingSource _lkEtablissementsExclus;
		private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnTitreSalariesNonDeclares;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTitreSalariesNonDeclares;
		private AlteTra.Desktop.Forms.Tools.PaieGrille _listeEtablissementsExclus;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnTitreSalariesDeclares;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesDeclares;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew pnTop;
		private AlteTra.Desktop.Forms.Tools.PaieGrille _listeEtablissementsInclus;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnBoutons;
		private AlteTra.Desktop.Forms.Tools.PaieButton _btRemove;
		private AlteTra.Desktop.Forms.Tools.PaieButton _btAdd;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSalariesDeclares;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSalariesNonDeclares;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnListeSalariesInclus;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnListeSalariesExclus;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew paiePanelNew1;
	}
}
