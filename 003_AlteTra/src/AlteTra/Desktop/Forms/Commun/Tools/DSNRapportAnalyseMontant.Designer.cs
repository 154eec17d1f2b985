namespace AlteTra.Desktop.Forms.Commun.Tools
{
    partial class DSNRapportAnalyseMontant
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout _cbChoixThemes_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsDeclares_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNRapportAnalyseMontant));
            Janus.Windows.GridEX.GridEXLayout Liste_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._cbTypePeriode = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._labelTypePeriode = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.PnFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnChoixDesDonnees = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbChoixThemes = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbChoixThemes = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
            this._pnAffichage = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._cbChoixPrésentation = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._btVue = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._labelPresentation = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._pnFiltres = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEtablissementsDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbEtablissementsDeclares = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
            this._pnGrille = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.Liste = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.PnFiltres.SuspendLayout();
            this._pnChoixDesDonnees.SuspendLayout();
            this._pnAffichage.SuspendLayout();
            this._pnFiltres.SuspendLayout();
            this._pnGrille.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnGrille);
            this.PnFicheContainer.Controls.Add(this.PnFiltres);
            this.PnFicheContainer.Size = new System.Drawing.Size(836, 371);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(856, 371);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 371);
            this.PnActions.Size = new System.Drawing.Size(856, 50);
            // 
            // _cbTypePeriode
            // 
            this._cbTypePeriode.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbTypePeriode.EnumDatasource = null;
            this._cbTypePeriode.FilterEnumDataSource = null;
            this._cbTypePeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbTypePeriode.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbTypePeriode.Location = new System.Drawing.Point(320, 4);
            this._cbTypePeriode.Name = "_cbTypePeriode";
            this._cbTypePeriode.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this._cbTypePeriode.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this._cbTypePeriode.SelectInDataSource = true;
            this._cbTypePeriode.Size = new System.Drawing.Size(126, 22);
            this._cbTypePeriode.TabIndex = 0;
            this._cbTypePeriode.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._cbTypePeriode.SelectedIndexChanged += new System.EventHandler(this._cbTypePeriode_SelectedIndexChanged);
            // 
            // _labelTypePeriode
            // 
            this._labelTypePeriode.AutoSize = true;
            this._labelTypePeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelTypePeriode.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._labelTypePeriode.Location = new System.Drawing.Point(251, 9);
            this._labelTypePeriode.Name = "_labelTypePeriode";
            this._labelTypePeriode.Size = new System.Drawing.Size(63, 14);
            this._labelTypePeriode.TabIndex = 1;
            this._labelTypePeriode.Text = "Périodicité";
            // 
            // PnFiltres
            // 
            this.PnFiltres.Controls.Add(this._pnChoixDesDonnees);
            this.PnFiltres.Controls.Add(this._pnAffichage);
            this.PnFiltres.Controls.Add(this._pnFiltres);
            this.PnFiltres.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnFiltres.Location = new System.Drawing.Point(1, 1);
            this.PnFiltres.Name = "PnFiltres";
            this.PnFiltres.Size = new System.Drawing.Size(833, 129);
            this.PnFiltres.TabIndex = 0;
            // 
            // _pnChoixDesDonnees
            // 
            this._pnChoixDesDonnees.Controls.Add(this._lbChoixThemes);
            this._pnChoixDesDonnees.Controls.Add(this._cbChoixThemes);
            this._pnChoixDesDonnees.Location = new System.Drawing.Point(244, 25);
            this._pnChoixDesDonnees.Name = "_pnChoixDesDonnees";
            this._pnChoixDesDonnees.Size = new System.Drawing.Size(291, 35);
            this._pnChoixDesDonnees.TabIndex = 34;
            // 
            // _lbChoixThemes
            // 
            this._lbChoixThemes.AutoEllipsis = true;
            this._lbChoixThemes.AutoSize = true;
            this._lbChoixThemes.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbChoixThemes.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbChoixThemes.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbChoixThemes.Location = new System.Drawing.Point(10, 12);
            this._lbChoixThemes.Name = "_lbChoixThemes";
            this._lbChoixThemes.Size = new System.Drawing.Size(58, 14);
            this._lbChoixThemes.TabIndex = 11;
            this._lbChoixThemes.Text = "Montants";
            // 
            // _cbChoixThemes
            // 
            this._cbChoixThemes.ButtonCancelText = "Annuler";
            this._cbChoixThemes.Confidentialite = null;
            this._cbChoixThemes.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox.PaieStyle.None;
            this._cbChoixThemes.DataSourceExterne = null;
            _cbChoixThemes_DesignTimeLayout.LayoutString = resources.GetString("_cbChoixThemes_DesignTimeLayout.LayoutString");
            this._cbChoixThemes.DesignTimeLayout = _cbChoixThemes_DesignTimeLayout;
            this._cbChoixThemes.EnumDatasource = null;
            this._cbChoixThemes.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbChoixThemes.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbChoixThemes.Location = new System.Drawing.Point(79, 7);
            this._cbChoixThemes.Name = "_cbChoixThemes";
            this._cbChoixThemes.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbChoixThemes.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this._cbChoixThemes.ParentForm = this;
            this._cbChoixThemes.SaveSettings = false;
            this._cbChoixThemes.Size = new System.Drawing.Size(206, 22);
            this._cbChoixThemes.TabIndex = 12;
            this._cbChoixThemes.ValueAsEnums = null;
            this._cbChoixThemes.ValuesDataMember = null;
            this._cbChoixThemes.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbChoixThemes.CheckedValuesChanged += new System.EventHandler(this._cbChoixThemes_CheckedValuesChanged);
            // 
            // _pnAffichage
            // 
            this._pnAffichage.Controls.Add(this._cbChoixPrésentation);
            this._pnAffichage.Controls.Add(this._labelTypePeriode);
            this._pnAffichage.Controls.Add(this._cbTypePeriode);
            this._pnAffichage.Controls.Add(this._btVue);
            this._pnAffichage.Controls.Add(this._labelPresentation);
            this._pnAffichage.Location = new System.Drawing.Point(3, 65);
            this._pnAffichage.Name = "_pnAffichage";
            this._pnAffichage.Size = new System.Drawing.Size(454, 58);
            this._pnAffichage.TabIndex = 34;
            // 
            // _cbChoixPrésentation
            // 
            this._cbChoixPrésentation.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbChoixPrésentation.EnumDatasource = null;
            this._cbChoixPrésentation.FilterEnumDataSource = null;
            this._cbChoixPrésentation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbChoixPrésentation.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbChoixPrésentation.Location = new System.Drawing.Point(109, 4);
            this._cbChoixPrésentation.Name = "_cbChoixPrésentation";
            this._cbChoixPrésentation.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this._cbChoixPrésentation.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this._cbChoixPrésentation.SelectInDataSource = true;
            this._cbChoixPrésentation.Size = new System.Drawing.Size(126, 22);
            this._cbChoixPrésentation.TabIndex = 1;
            this._cbChoixPrésentation.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._cbChoixPrésentation.SelectedIndexChanged += new System.EventHandler(this._cbChoixPresentation_SelectedIndexChanged);
            // 
            // _btVue
            // 
            this._btVue.ActionBindingSource = this.BindingSource;
            this._btVue.Location = new System.Drawing.Point(109, 32);
            this._btVue.Name = "_btVue";
            this._btVue.Size = new System.Drawing.Size(97, 23);
            this._btVue.TabIndex = 8;
            this._btVue.Click += new System.EventHandler(this._btVue_Click);
            // 
            // _labelPresentation
            // 
            this._labelPresentation.AutoSize = true;
            this._labelPresentation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelPresentation.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._labelPresentation.Location = new System.Drawing.Point(3, 7);
            this._labelPresentation.Name = "_labelPresentation";
            this._labelPresentation.Size = new System.Drawing.Size(76, 14);
            this._labelPresentation.TabIndex = 2;
            this._labelPresentation.Text = "Présentation";
            // 
            // _pnFiltres
            // 
            this._pnFiltres.Controls.Add(this._lbPeriode);
            this._pnFiltres.Controls.Add(this._lbEtablissementsDeclares);
            this._pnFiltres.Controls.Add(this._cbEtablissementsDeclares);
            this._pnFiltres.Location = new System.Drawing.Point(3, 3);
            this._pnFiltres.Name = "_pnFiltres";
            this._pnFiltres.Size = new System.Drawing.Size(240, 57);
            this._pnFiltres.TabIndex = 33;
            // 
            // _lbPeriode
            // 
            this._lbPeriode.AutoEllipsis = true;
            this._lbPeriode.AutoSize = true;
            this._lbPeriode.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPeriode.Font = new System.Drawing.Font("Tahoma", 10F);
            this._lbPeriode.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbPeriode.Location = new System.Drawing.Point(3, 9);
            this._lbPeriode.Name = "_lbPeriode";
            this._lbPeriode.Size = new System.Drawing.Size(53, 17);
            this._lbPeriode.TabIndex = 32;
            this._lbPeriode.Text = "Période";
            // 
            // _lbEtablissementsDeclares
            // 
            this._lbEtablissementsDeclares.AutoEllipsis = true;
            this._lbEtablissementsDeclares.AutoSize = true;
            this._lbEtablissementsDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEtablissementsDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissementsDeclares.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbEtablissementsDeclares.Location = new System.Drawing.Point(3, 37);
            this._lbEtablissementsDeclares.Name = "_lbEtablissementsDeclares";
            this._lbEtablissementsDeclares.Size = new System.Drawing.Size(91, 14);
            this._lbEtablissementsDeclares.TabIndex = 6;
            this._lbEtablissementsDeclares.Text = "Etablissements ";
            // 
            // _cbEtablissementsDeclares
            // 
            this._cbEtablissementsDeclares.ButtonCancelText = "Annuler";
            this._cbEtablissementsDeclares.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEtablissementsDeclares.Confidentialite = null;
            this._cbEtablissementsDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox.PaieStyle.None;
            this._cbEtablissementsDeclares.DataSourceExterne = null;
            _cbEtablissementsDeclares_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDeclares_DesignTimeLayout.LayoutString");
            this._cbEtablissementsDeclares.DesignTimeLayout = _cbEtablissementsDeclares_DesignTimeLayout;
            this._cbEtablissementsDeclares.EnumDatasource = null;
            this._cbEtablissementsDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsDeclares.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbEtablissementsDeclares.Location = new System.Drawing.Point(109, 29);
            this._cbEtablissementsDeclares.Name = "_cbEtablissementsDeclares";
            this._cbEtablissementsDeclares.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbEtablissementsDeclares.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this._cbEtablissementsDeclares.ParentForm = this;
            this._cbEtablissementsDeclares.SaveSettings = false;
            this._cbEtablissementsDeclares.Size = new System.Drawing.Size(126, 22);
            this._cbEtablissementsDeclares.TabIndex = 2;
            this._cbEtablissementsDeclares.ValueAsEnums = null;
            this._cbEtablissementsDeclares.ValuesDataMember = null;
            this._cbEtablissementsDeclares.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbEtablissementsDeclares.CheckedValuesChanged += new System.EventHandler(this._cbEtablissementsDeclares_CheckedValuesChanged);
            // 
            // _pnGrille
            // 
            this._pnGrille.Controls.Add(this.Liste);
            this._pnGrille.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnGrille.Location = new System.Drawing.Point(1, 130);
            this._pnGrille.Name = "_pnGrille";
            this._pnGrille.Size = new System.Drawing.Size(833, 239);
            this._pnGrille.TabIndex = 4;
            // 
            // Liste
            // 
            this.Liste.AutoFit = true;
            this.Liste.BuiltInTextsData = resources.GetString("Liste.BuiltInTextsData");
            this.Liste.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
            this.Liste.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            this.Liste.ColumnAutoResize = true;
            this.Liste.Cursor = System.Windows.Forms.Cursors.Arrow;
            Liste_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this.Liste.DesignTimeLayout = Liste_DesignTimeLayout;
            this.Liste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Liste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Liste.GridLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Liste.GroupByBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.Liste.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.Liste.Location = new System.Drawing.Point(0, 0);
            this.Liste.Name = "Liste";
            this.Liste.Size = new System.Drawing.Size(833, 239);
            this.Liste.TabIndex = 1;
            this.Liste.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this._liste_FormattingRow);
            this.Liste.DraggingGroup += new Janus.Windows.GridEX.GroupActionCancelEventHandler(this.Liste_DraggingGroup);
            this.Liste.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Liste_MouseClick);
            // 
            // DSNRapportAnalyseMontant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(856, 481);
            this.Name = "DSNRapportAnalyseMontant";
            this.Text = "Grille";
            this.Load += new System.EventHandler(this.DSNRapportAnalyseMontant_Load);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.PnFiltres.ResumeLayout(false);
            this._pnChoixDesDonnees.ResumeLayout(false);
            this._pnChoixDesDonnees.PerformLayout();
            this._pnAffichage.ResumeLayout(false);
            this._pnAffichage.PerformLayout();
            this._pnFiltres.ResumeLayout(false);
            this._pnFiltres.PerformLayout();
            this._pnGrille.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrille;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbTypePeriode;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelTypePeriode;
        protected internal AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew PnFiltres;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbChoixPrésentation;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelPresentation;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissementsDeclares;
        private AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox _cbEtablissementsDeclares;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btVue;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbChoixThemes;
        private AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox _cbChoixThemes;
        protected AlteTra.Desktop.Forms.Tools.PaieGrille Liste;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriode;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnFiltres;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnChoixDesDonnees;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnAffichage;
    }
}
