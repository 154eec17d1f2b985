namespace AlteTra.Desktop.Forms.DSN.Pages
{
    partial class DSN_CTLReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSN_CTLReport));
            Janus.Windows.GridEX.GridEXLayout _gridCTLReport_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._gridCTLReport = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._collapsibleHeader = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._panelHeader = new System.Windows.Forms.Panel();
            this.PnTabs = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._cbErreursBloquantes = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbAvertissements = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbErreursNonBloquantes = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._labelsErreurs = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelAvertissements = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelErreursBloquantes = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelNbSalariesDeclares = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelNbSalariesDeclaresTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelGlobalState = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelDSN_CTL_Version = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelTimestamp = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelGlobalStateTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelDSN_CTL_VersionTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelTimestampTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._collapsibleGrid = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._lbErrorMessage = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelNombreDSNTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._labelNombreDSN = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridCTLReport)).BeginInit();
            this._collapsibleHeader.PnContenu.SuspendLayout();
            this._collapsibleHeader.SuspendLayout();
            this._panelHeader.SuspendLayout();
            this._collapsibleGrid.PnContenu.SuspendLayout();
            this._collapsibleGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._collapsibleGrid);
            this.PnFicheContainer.Controls.Add(this._collapsibleHeader);
            this.PnFicheContainer.Size = new System.Drawing.Size(665, 311);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(685, 311);
            // 
            // PnActions
            // 
            this.PnActions.Controls.Add(this._lbErrorMessage);
            this.PnActions.Location = new System.Drawing.Point(0, 311);
            this.PnActions.Size = new System.Drawing.Size(685, 50);
            this.PnActions.Controls.SetChildIndex(this._lbErrorMessage, 0);
            this.PnActions.Controls.SetChildIndex(this.BtOK, 0);
            // 
            // _gridCTLReport
            // 
            this._gridCTLReport.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._gridCTLReport.AutoFit = false;
            this._gridCTLReport.BuiltInTextsData = resources.GetString("_gridCTLReport.BuiltInTextsData");
            this._gridCTLReport.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            _gridCTLReport_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._gridCTLReport.DesignTimeLayout = _gridCTLReport_DesignTimeLayout;
            this._gridCTLReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridCTLReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gridCTLReport.GroupByBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this._gridCTLReport.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._gridCTLReport.Location = new System.Drawing.Point(0, 0);
            this._gridCTLReport.Name = "_gridCTLReport";
            this._gridCTLReport.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this._gridCTLReport.Size = new System.Drawing.Size(662, 182);
            this._gridCTLReport.TabIndex = 0;
            this._gridCTLReport.ImprimerButton += new AlteTra.Desktop.Forms.Tools.PaieGrille.ImprimerEvent(this._gridCTLReport_ImprimerButton);
            this._gridCTLReport.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this._gridCTLReport_RowDoubleClick);
            this._gridCTLReport.KeyDown += new System.Windows.Forms.KeyEventHandler(this._gridCTLReport_KeyDown);
            // 
            // _collapsibleHeader
            // 
            this._collapsibleHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._collapsibleHeader.Location = new System.Drawing.Point(1, 1);
            this._collapsibleHeader.Name = "_collapsibleHeader";
            // 
            // _collapsibleHeader.Contenu
            // 
            this._collapsibleHeader.PnContenu.Controls.Add(this._panelHeader);
            this._collapsibleHeader.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._collapsibleHeader.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._collapsibleHeader.PnContenu.Name = "Contenu";
            this._collapsibleHeader.PnContenu.Size = new System.Drawing.Size(662, 66);
            this._collapsibleHeader.Size = new System.Drawing.Size(662, 96);
            this._collapsibleHeader.TabIndex = 1;
            this._collapsibleHeader.Titre = "Déclaration testée";
            // 
            // _panelHeader
            // 
            this._panelHeader.Controls.Add(this._labelNombreDSN);
            this._panelHeader.Controls.Add(this._labelNombreDSNTitle);
            this._panelHeader.Controls.Add(this._cbErreursBloquantes);
            this._panelHeader.Controls.Add(this._cbAvertissements);
            this._panelHeader.Controls.Add(this._cbErreursNonBloquantes);
            this._panelHeader.Controls.Add(this._labelsErreurs);
            this._panelHeader.Controls.Add(this._labelAvertissements);
            this._panelHeader.Controls.Add(this._labelErreursBloquantes);
            this._panelHeader.Controls.Add(this._labelNbSalariesDeclares);
            this._panelHeader.Controls.Add(this._labelNbSalariesDeclaresTitle);
            this._panelHeader.Controls.Add(this._labelGlobalState);
            this._panelHeader.Controls.Add(this._labelDSN_CTL_Version);
            this._panelHeader.Controls.Add(this._labelTimestamp);
            this._panelHeader.Controls.Add(this._labelGlobalStateTitle);
            this._panelHeader.Controls.Add(this._labelDSN_CTL_VersionTitle);
            this._panelHeader.Controls.Add(this._labelTimestampTitle);
            this._panelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelHeader.Location = new System.Drawing.Point(0, 0);
            this._panelHeader.Name = "_panelHeader";
            this._panelHeader.Size = new System.Drawing.Size(662, 66);
            this._panelHeader.TabIndex = 0;
            // 
            // PnTabs
            // 
            this.PnTabs.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnTabs.Location = new System.Drawing.Point(0, 0);
            this.PnTabs.Name = "_pnTabs";
            this.PnTabs.Size = new System.Drawing.Size(662, 30);
            this.PnTabs.TabIndex = 1;
            // 
            // _cbErreursBloquantes
            // 
            this._cbErreursBloquantes.AutoSize = true;
            this._cbErreursBloquantes.Checked = true;
            this._cbErreursBloquantes.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbErreursBloquantes.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbErreursBloquantes.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbErreursBloquantes.Location = new System.Drawing.Point(417, 50);
            this._cbErreursBloquantes.Name = "_cbErreursBloquantes";
            this._cbErreursBloquantes.Size = new System.Drawing.Size(176, 18);
            this._cbErreursBloquantes.TabIndex = 16;
            this._cbErreursBloquantes.Text = "Nbre d'erreurs bloquantes :";
            this._cbErreursBloquantes.UseVisualStyleBackColor = true;
            this._cbErreursBloquantes.CheckedChanged += new System.EventHandler(this._cbErreursBloquantes_CheckedChanged);
            // 
            // _cbAvertissements
            // 
            this._cbAvertissements.AutoSize = true;
            this._cbAvertissements.Checked = true;
            this._cbAvertissements.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbAvertissements.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbAvertissements.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbAvertissements.Location = new System.Drawing.Point(417, 18);
            this._cbAvertissements.Name = "_cbAvertissements";
            this._cbAvertissements.Size = new System.Drawing.Size(155, 18);
            this._cbAvertissements.TabIndex = 15;
            this._cbAvertissements.Text = "Nbre d'avertissements :";
            this._cbAvertissements.UseVisualStyleBackColor = true;
            this._cbAvertissements.CheckedChanged += new System.EventHandler(this._cbAvertissements_CheckedChanged);
            this._cbAvertissements.Visible = false;
            // 
            // _cbErreursNonBloquantes
            // 
            this._cbErreursNonBloquantes.AutoSize = true;
            this._cbErreursNonBloquantes.Checked = true;
            this._cbErreursNonBloquantes.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbErreursNonBloquantes.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbErreursNonBloquantes.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbErreursNonBloquantes.Location = new System.Drawing.Point(417, 34);
            this._cbErreursNonBloquantes.Name = "_cbErreursNonBloquantes";
            this._cbErreursNonBloquantes.Size = new System.Drawing.Size(201, 18);
            this._cbErreursNonBloquantes.TabIndex = 14;
            this._cbErreursNonBloquantes.Text = "Nbre d'erreurs non bloquantes :";
            this._cbErreursNonBloquantes.UseVisualStyleBackColor = true;
            this._cbErreursNonBloquantes.CheckedChanged += new System.EventHandler(this._cbErreursNonBloquantes_CheckedChanged);
            // 
            // _labelsErreurs
            // 
            this._labelsErreurs.AutoSize = true;
            this._labelsErreurs.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelsErreurs.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._labelsErreurs.Location = new System.Drawing.Point(632, 38);
            this._labelsErreurs.Name = "_labelsErreurs";
            this._labelsErreurs.Size = new System.Drawing.Size(11, 14);
            this._labelsErreurs.TabIndex = 11;
            this._labelsErreurs.Text = "-";
            // 
            // _labelAvertissements
            // 
            this._labelAvertissements.AutoSize = true;
            this._labelAvertissements.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelAvertissements.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._labelAvertissements.Location = new System.Drawing.Point(433, 22);
            this._labelAvertissements.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this._labelAvertissements.Name = "_labelAvertissements";
            this._labelAvertissements.Size = new System.Drawing.Size(11, 14);
            this._labelAvertissements.TabIndex = 13;
            this._labelAvertissements.Text = "-";
            // 
            // _labelErreursBloquantes
            // 
            this._labelErreursBloquantes.AutoSize = true;
            this._labelErreursBloquantes.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelErreursBloquantes.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._labelErreursBloquantes.Location = new System.Drawing.Point(632, 54);
            this._labelErreursBloquantes.Name = "_labelErreursBloquantes";
            this._labelErreursBloquantes.Size = new System.Drawing.Size(11, 14);
            this._labelErreursBloquantes.TabIndex = 9;
            this._labelErreursBloquantes.Text = "-";
            // 
            // _labelNbSalariesDeclares
            // 
            this._labelNbSalariesDeclares.AutoSize = true;
            this._labelNbSalariesDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelNbSalariesDeclares.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._labelNbSalariesDeclares.Location = new System.Drawing.Point(632, 6);
            this._labelNbSalariesDeclares.Name = "_labelNbSalariesDeclares";
            this._labelNbSalariesDeclares.Size = new System.Drawing.Size(11, 14);
            this._labelNbSalariesDeclares.TabIndex = 8;
            this._labelNbSalariesDeclares.Text = "-";
            // 
            // _labelNbSalariesDeclaresTitle
            // 
            this._labelNbSalariesDeclaresTitle.AutoSize = true;
            this._labelNbSalariesDeclaresTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelNbSalariesDeclaresTitle.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._labelNbSalariesDeclaresTitle.Location = new System.Drawing.Point(414, 6);
            this._labelNbSalariesDeclaresTitle.Name = "_labelNbSalariesDeclaresTitle";
            this._labelNbSalariesDeclaresTitle.Size = new System.Drawing.Size(152, 14);
            this._labelNbSalariesDeclaresTitle.TabIndex = 6;
            this._labelNbSalariesDeclaresTitle.Text = "Nbre de salariés déclarés  :";
            // 
            // _labelGlobalState
            // 
            this._labelGlobalState.AutoSize = true;
            this._labelGlobalState.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelGlobalState.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._labelGlobalState.Location = new System.Drawing.Point(181, 38);
            this._labelGlobalState.Name = "_labelGlobalState";
            this._labelGlobalState.Size = new System.Drawing.Size(11, 14);
            this._labelGlobalState.TabIndex = 5;
            this._labelGlobalState.Text = "-";
            // 
            // _labelDSN_CTL_Version
            // 
            this._labelDSN_CTL_Version.AutoSize = true;
            this._labelDSN_CTL_Version.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelDSN_CTL_Version.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._labelDSN_CTL_Version.Location = new System.Drawing.Point(181, 22);
            this._labelDSN_CTL_Version.Name = "_labelDSN_CTL_Version";
            this._labelDSN_CTL_Version.Size = new System.Drawing.Size(11, 14);
            this._labelDSN_CTL_Version.TabIndex = 4;
            this._labelDSN_CTL_Version.Text = "-";
            // 
            // _labelTimestamp
            // 
            this._labelTimestamp.AutoSize = true;
            this._labelTimestamp.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelTimestamp.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._labelTimestamp.Location = new System.Drawing.Point(181, 6);
            this._labelTimestamp.Name = "_labelTimestamp";
            this._labelTimestamp.Size = new System.Drawing.Size(11, 14);
            this._labelTimestamp.TabIndex = 3;
            this._labelTimestamp.Text = "-";
            // 
            // _labelGlobalStateTitle
            // 
            this._labelGlobalStateTitle.AutoSize = true;
            this._labelGlobalStateTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelGlobalStateTitle.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._labelGlobalStateTitle.Location = new System.Drawing.Point(15, 38);
            this._labelGlobalStateTitle.Name = "_labelGlobalStateTitle";
            this._labelGlobalStateTitle.Size = new System.Drawing.Size(73, 14);
            this._labelGlobalStateTitle.TabIndex = 2;
            this._labelGlobalStateTitle.Text = "Etat global :";
            // 
            // _labelDSN_CTL_VersionTitle
            // 
            this._labelDSN_CTL_VersionTitle.AutoSize = true;
            this._labelDSN_CTL_VersionTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelDSN_CTL_VersionTitle.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._labelDSN_CTL_VersionTitle.Location = new System.Drawing.Point(15, 22);
            this._labelDSN_CTL_VersionTitle.Name = "_labelDSN_CTL_VersionTitle";
            this._labelDSN_CTL_VersionTitle.Size = new System.Drawing.Size(120, 14);
            this._labelDSN_CTL_VersionTitle.TabIndex = 1;
            this._labelDSN_CTL_VersionTitle.Text = "Version de DSN-Val :";
            // 
            // _labelTimestampTitle
            // 
            this._labelTimestampTitle.AutoSize = true;
            this._labelTimestampTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelTimestampTitle.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._labelTimestampTitle.Location = new System.Drawing.Point(15, 6);
            this._labelTimestampTitle.Name = "_labelTimestampTitle";
            this._labelTimestampTitle.Size = new System.Drawing.Size(167, 14);
            this._labelTimestampTitle.TabIndex = 0;
            this._labelTimestampTitle.Text = "Date et heure de réception :";
            // 
            // _collapsibleGrid
            // 
            this._collapsibleGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._collapsibleGrid.Location = new System.Drawing.Point(1, 97);
            this._collapsibleGrid.Name = "_collapsibleGrid";
            // 
            // _collapsibleGrid.Contenu
            // 
            this._collapsibleGrid.PnContenu.Controls.Add(this._gridCTLReport);
            this._collapsibleGrid.PnContenu.Controls.Add(this.PnTabs);
            this._collapsibleGrid.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._collapsibleGrid.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._collapsibleGrid.PnContenu.Name = "Contenu";
            this._collapsibleGrid.PnContenu.Size = new System.Drawing.Size(662, 182);
            this._collapsibleGrid.Size = new System.Drawing.Size(662, 212);
            this._collapsibleGrid.TabIndex = 2;
            this._collapsibleGrid.Titre = "Bilan";
            // 
            // _lbErrorMessage
            // 
            this._lbErrorMessage.AutoSize = true;
            this._lbErrorMessage.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbErrorMessage.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this._lbErrorMessage.Location = new System.Drawing.Point(13, 4);
            this._lbErrorMessage.Name = "_lbErrorMessage";
            this._lbErrorMessage.Size = new System.Drawing.Size(0, 14);
            this._lbErrorMessage.TabIndex = 7;
            // 
            // _labelNombreDSNTitle
            // 
            this._labelNombreDSNTitle.AutoSize = true;
            this._labelNombreDSNTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelNombreDSNTitle.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._labelNombreDSNTitle.Location = new System.Drawing.Point(15, 54);
            this._labelNombreDSNTitle.Name = "_labelNombreDSNTitle";
            this._labelNombreDSNTitle.Size = new System.Drawing.Size(103, 14);
            this._labelNombreDSNTitle.TabIndex = 17;
            this._labelNombreDSNTitle.Text = "Nombre de DSN :";
            // 
            // _labelNombreDSN
            // 
            this._labelNombreDSN.AutoSize = true;
            this._labelNombreDSN.Font = new System.Drawing.Font("Tahoma", 9F);
            this._labelNombreDSN.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._labelNombreDSN.Location = new System.Drawing.Point(181, 54);
            this._labelNombreDSN.Name = "_labelNombreDSN";
            this._labelNombreDSN.Size = new System.Drawing.Size(11, 14);
            this._labelNombreDSN.TabIndex = 18;
            this._labelNombreDSN.Text = "-";
            // 
            // DSN_CTLReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 421);
            this.Name = "DSN_CTLReport";
            this.SaveFormSize = true;
            this.Text = "Rapport";
            this.Titre = "Bilan de contrôle";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.PnActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridCTLReport)).EndInit();
            this._collapsibleHeader.PnContenu.ResumeLayout(false);
            this._collapsibleHeader.ResumeLayout(false);
            this._panelHeader.ResumeLayout(false);
            this._panelHeader.PerformLayout();
            this._collapsibleGrid.PnContenu.ResumeLayout(false);
            this._collapsibleGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.PaieGrille _gridCTLReport;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _collapsibleGrid;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _collapsibleHeader;
        private System.Windows.Forms.Panel _panelHeader;
        public AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew PnTabs;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelGlobalStateTitle;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelDSN_CTL_VersionTitle;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelTimestampTitle;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelTimestamp;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelGlobalState;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelDSN_CTL_Version;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelErreursBloquantes;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelAvertissements;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelNbSalariesDeclares;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelNbSalariesDeclaresTitle;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelsErreurs;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbErrorMessage;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbErreursBloquantes;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbAvertissements;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbErreursNonBloquantes;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelNombreDSN;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _labelNombreDSNTitle;
    }
}
