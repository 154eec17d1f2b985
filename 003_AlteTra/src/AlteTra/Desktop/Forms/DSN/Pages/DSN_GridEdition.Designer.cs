namespace AlteTra.Desktop.Forms.DSN.Pages
{
    partial class DSN_GridEdition
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnProfilesCollapsiblePanel;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnNavigationCollapsiblePanel;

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
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._pnNavigationCollapsiblePanel = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._btFiltreSalaries = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btChooseDSNData = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._pnProfilesCollapsiblePanel = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._panelProfile = new System.Windows.Forms.Panel();
            this._paieButtonManageProfiles = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._paieLabelProfileSelection = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._UIComboProfileSelection = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._contextMenuStripHelp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._tsmiSearchReplace = new System.Windows.Forms.ToolStripMenuItem();
            this._TSMINewGrid = new System.Windows.Forms.ToolStripMenuItem();
            this._grille = new DSN_GridTableau();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnNavigationCollapsiblePanel.PnContenu.SuspendLayout();
            this._pnNavigationCollapsiblePanel.SuspendLayout();
            this._pnProfilesCollapsiblePanel.PnContenu.SuspendLayout();
            this._pnProfilesCollapsiblePanel.SuspendLayout();
            this._panelProfile.SuspendLayout();
            this._contextMenuStripHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._grille);
            this.PnFicheContainer.Controls.Add(this._pnNavigationCollapsiblePanel);
            this.PnFicheContainer.Controls.Add(this._pnProfilesCollapsiblePanel);
            this.PnFicheContainer.Size = new System.Drawing.Size(766, 458);
            // 
            // BindingSource
            // 
            this.BindingSource.AllowNew = false;
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(786, 458);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 458);
            this.PnActions.Size = new System.Drawing.Size(786, 50);
            this.PnActions.TabIndex = 1;
            // 
            // _pnNavigationCollapsiblePanel
            // 
            this._pnNavigationCollapsiblePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnNavigationCollapsiblePanel.Location = new System.Drawing.Point(1, 75);
            this._pnNavigationCollapsiblePanel.Name = "_pnNavigationCollapsiblePanel";
            // 
            // _pnNavigationCollapsiblePanel.Contenu
            // 
            this._pnNavigationCollapsiblePanel.PnContenu.Controls.Add(this._btFiltreSalaries);
            this._pnNavigationCollapsiblePanel.PnContenu.Controls.Add(this._btChooseDSNData);
            this._pnNavigationCollapsiblePanel.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnNavigationCollapsiblePanel.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnNavigationCollapsiblePanel.PnContenu.Name = "Contenu";
            this._pnNavigationCollapsiblePanel.PnContenu.Size = new System.Drawing.Size(763, 58);
            this._pnNavigationCollapsiblePanel.Size = new System.Drawing.Size(763, 88);
            this._pnNavigationCollapsiblePanel.TabIndex = 15;
            this._pnNavigationCollapsiblePanel.Titre = "Saisie des données";
            // 
            // _btFiltreSalaries
            // 
            this._btFiltreSalaries.ActionBindingSource = this.BindingSource;
            this._btFiltreSalaries.Location = new System.Drawing.Point(311, 13);
            this._btFiltreSalaries.Name = "_btFiltreSalaries";
            this._btFiltreSalaries.Size = new System.Drawing.Size(158, 35);
            this._btFiltreSalaries.TabIndex = 1;
            this._btFiltreSalaries.Text = "Filtre des salariés";
            this._btFiltreSalaries.Click += new System.EventHandler(this._btFiltreSalaries_Click);
            // 
            // _btChooseDSNData
            // 
            this._btChooseDSNData.ActionBindingSource = this.BindingSource;
            this._btChooseDSNData.Location = new System.Drawing.Point(13, 13);
            this._btChooseDSNData.Name = "_btChooseDSNData";
            this._btChooseDSNData.Size = new System.Drawing.Size(292, 35);
            this._btChooseDSNData.TabIndex = 0;
            this._btChooseDSNData.Text = "Choix des données DSN";
            this._btChooseDSNData.Click += new System.EventHandler(this._btChooseDSNData_Click);
            // 
            // _pnProfilesCollapsiblePanel
            // 
            this._pnProfilesCollapsiblePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnProfilesCollapsiblePanel.Location = new System.Drawing.Point(1, 1);
            this._pnProfilesCollapsiblePanel.Name = "_pnProfilesCollapsiblePanel";
            // 
            // _pnProfilesCollapsiblePanel.Contenu
            // 
            this._pnProfilesCollapsiblePanel.PnContenu.Controls.Add(this._panelProfile);
            this._pnProfilesCollapsiblePanel.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnProfilesCollapsiblePanel.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnProfilesCollapsiblePanel.PnContenu.Name = "Contenu";
            this._pnProfilesCollapsiblePanel.PnContenu.Size = new System.Drawing.Size(763, 44);
            this._pnProfilesCollapsiblePanel.Size = new System.Drawing.Size(763, 74);
            this._pnProfilesCollapsiblePanel.TabIndex = 3;
            this._pnProfilesCollapsiblePanel.Titre = "Choix d\'une grille";
            // 
            // _panelProfile
            // 
            this._panelProfile.Controls.Add(this._paieButtonManageProfiles);
            this._panelProfile.Controls.Add(this._paieLabelProfileSelection);
            this._panelProfile.Controls.Add(this._UIComboProfileSelection);
            this._panelProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelProfile.Location = new System.Drawing.Point(0, 0);
            this._panelProfile.Name = "_panelProfile";
            this._panelProfile.Size = new System.Drawing.Size(763, 44);
            this._panelProfile.TabIndex = 10;
            // 
            // _paieButtonManageProfiles
            // 
            this._paieButtonManageProfiles.ActionBindingSource = this.BindingSource;
            this._paieButtonManageProfiles.Location = new System.Drawing.Point(311, 2);
            this._paieButtonManageProfiles.Name = "_paieButtonManageProfiles";
            this._paieButtonManageProfiles.Size = new System.Drawing.Size(111, 23);
            this._paieButtonManageProfiles.TabIndex = 9;
            this._paieButtonManageProfiles.Text = "Gérer les grilles";
            this._paieButtonManageProfiles.Click += new System.EventHandler(this._paieButtonManageProfiles_Click);
            // 
            // _paieLabelProfileSelection
            // 
            this._paieLabelProfileSelection.AutoSize = true;
            this._paieLabelProfileSelection.Font = new System.Drawing.Font("Tahoma", 9F);
            this._paieLabelProfileSelection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._paieLabelProfileSelection.Location = new System.Drawing.Point(10, 6);
            this._paieLabelProfileSelection.Name = "_paieLabelProfileSelection";
            this._paieLabelProfileSelection.Size = new System.Drawing.Size(54, 14);
            this._paieLabelProfileSelection.TabIndex = 0;
            this._paieLabelProfileSelection.Text = "Modèle :";
            // 
            // _UIComboProfileSelection
            // 
            this._UIComboProfileSelection.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._UIComboProfileSelection.EnumDatasource = null;
            this._UIComboProfileSelection.FilterEnumDataSource = null;
            this._UIComboProfileSelection.Font = new System.Drawing.Font("Tahoma", 9F);
            this._UIComboProfileSelection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._UIComboProfileSelection.Location = new System.Drawing.Point(105, 3);
            this._UIComboProfileSelection.Name = "_UIComboProfileSelection";
            this._UIComboProfileSelection.SelectInDataSource = true;
            this._UIComboProfileSelection.Size = new System.Drawing.Size(200, 22);
            this._UIComboProfileSelection.Sorted = true;
            this._UIComboProfileSelection.TabIndex = 1;
            this._UIComboProfileSelection.Text = "Selectionnez profil de saisie";
            this._UIComboProfileSelection.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._UIComboProfileSelection.SelectedValueChanged += new System.EventHandler(this._gridProfilesSelection_SelectedProfileChanged);
            // 
            // _contextMenuStripHelp
            // 
            this._contextMenuStripHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiSearchReplace,
            this._TSMINewGrid});
            this._contextMenuStripHelp.Name = "contextMenuStrip1";
            this._contextMenuStripHelp.Size = new System.Drawing.Size(195, 48);
            // 
            // _tsmiSearchReplace
            // 
            this._tsmiSearchReplace.Name = "_tsmiSearchReplace";
            this._tsmiSearchReplace.ShortcutKeyDisplayString = "";
            this._tsmiSearchReplace.Size = new System.Drawing.Size(194, 22);
            this._tsmiSearchReplace.Text = "Recherche et remplace";
            this._tsmiSearchReplace.Click += new System.EventHandler(this._tsmiSearchReplace_Click);
            // 
            // _TSMINewGrid
            // 
            this._TSMINewGrid.Name = "_TSMINewGrid";
            this._TSMINewGrid.ShortcutKeyDisplayString = "";
            this._TSMINewGrid.Size = new System.Drawing.Size(194, 22);
            this._TSMINewGrid.Text = "Nouvelle grille";
            this._TSMINewGrid.Click += new System.EventHandler(this._TSMINewGrid_Click);
            // 
            // _grille
            // 
            this._grille.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grille.Location = new System.Drawing.Point(1, 163);
            this._grille.Name = "_grille";
            this._grille.Size = new System.Drawing.Size(763, 293);
            this._grille.TabIndex = 16;
            // 
            // DSN_GridEdition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 568);
            this.Name = "DSN_GridEdition";
            this.SaveFormSize = true;
            this.SaveButtonClicked += new System.EventHandler(this._genericGrid_SaveButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DSN_GridEdition_FormClosing);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnNavigationCollapsiblePanel.PnContenu.ResumeLayout(false);
            this._pnNavigationCollapsiblePanel.ResumeLayout(false);
            this._pnProfilesCollapsiblePanel.PnContenu.ResumeLayout(false);
            this._pnProfilesCollapsiblePanel.ResumeLayout(false);
            this._panelProfile.ResumeLayout(false);
            this._panelProfile.PerformLayout();
            this._contextMenuStripHelp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.PaieButton _btChooseDSNData;
        private System.Windows.Forms.ContextMenuStrip _contextMenuStripHelp;
        private System.Windows.Forms.ToolStripMenuItem _tsmiSearchReplace;
        private System.Windows.Forms.Panel _panelProfile;
        private AlteTra.Desktop.Forms.Tools.PaieButton _paieButtonManageProfiles;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _paieLabelProfileSelection;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _UIComboProfileSelection;
        private System.Windows.Forms.ToolStripMenuItem _TSMINewGrid;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btFiltreSalaries;
        private DSN_GridTableau _grille;
    }
}
