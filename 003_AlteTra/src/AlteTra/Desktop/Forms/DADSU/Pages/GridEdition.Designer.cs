using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class GridEdition
    {
        /// <summary>
        /// Nécessaire pour la conception de la fenêtre.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initialise le composant de la fenêtre.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridEdition));
            Janus.Windows.GridEX.GridEXLayout _gridGeneric_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnNavigationCollapsiblePanel = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._btFiltreSalaries = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btChooseDADSUData = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._pnProfilesCollapsiblePanel = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._panelProfile = new System.Windows.Forms.Panel();
            this._paieButtonManageProfiles = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._paieLabelProfileSelection = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._UIComboProfileSelection = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._gridGeneric = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._contextMenuStripHelp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._tsmiSearchReplace = new System.Windows.Forms.ToolStripMenuItem();
            this._TSMINewGrid = new System.Windows.Forms.ToolStripMenuItem();
            this._pnGrille = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbError = new AlteTra.Winforms.Controls.UbiLabel();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnNavigationCollapsiblePanel.PnContenu.SuspendLayout();
            this._pnNavigationCollapsiblePanel.SuspendLayout();
            this._pnProfilesCollapsiblePanel.PnContenu.SuspendLayout();
            this._pnProfilesCollapsiblePanel.SuspendLayout();
            this._panelProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridGeneric)).BeginInit();
            this._contextMenuStripHelp.SuspendLayout();
            this._pnGrille.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnGrille);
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
            // _pnNavigationCollapsiblePanel.PnContenu
            // 
            this._pnNavigationCollapsiblePanel.PnContenu.Controls.Add(this._btFiltreSalaries);
            this._pnNavigationCollapsiblePanel.PnContenu.Controls.Add(this._btChooseDADSUData);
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
            // _btChooseDADSUData
            // 
            this._btChooseDADSUData.ActionBindingSource = this.BindingSource;
            this._btChooseDADSUData.Location = new System.Drawing.Point(13, 13);
            this._btChooseDADSUData.Name = "_btChooseDADSUData";
            this._btChooseDADSUData.Size = new System.Drawing.Size(292, 35);
            this._btChooseDADSUData.TabIndex = 0;
            this._btChooseDADSUData.Text = "Choix des données DADSU";
            this._btChooseDADSUData.Click += new System.EventHandler(this._btChooseDADSUData_Click);
            // 
            // _pnProfilesCollapsiblePanel
            // 
            this._pnProfilesCollapsiblePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnProfilesCollapsiblePanel.Location = new System.Drawing.Point(1, 1);
            this._pnProfilesCollapsiblePanel.Name = "_pnProfilesCollapsiblePanel";
            // 
            // _pnProfilesCollapsiblePanel.PnContenu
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
            // 
            // EnumDatasource
            // 
            this._UIComboProfileSelection.EnumDatasource = null;
            // 
            // FilterEnumDataSource
            // 
            this._UIComboProfileSelection.FilterEnumDataSource = null;
            this._UIComboProfileSelection.Font = new System.Drawing.Font("Tahoma", 9F);
            this._UIComboProfileSelection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._UIComboProfileSelection.Location = new System.Drawing.Point(105, 3);
            this._UIComboProfileSelection.Name = "_UIComboProfileSelection";
            this._UIComboProfileSelection.Size = new System.Drawing.Size(200, 22);
            this._UIComboProfileSelection.Sorted = true;
            this._UIComboProfileSelection.TabIndex = 1;
            this._UIComboProfileSelection.Text = "Selectionnez profil de saisie";
            this._UIComboProfileSelection.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._UIComboProfileSelection.SelectedValueChanged += new System.EventHandler(this._gridProfilesSelection_SelectedProfileChanged);
            // 
            // _gridGeneric
            // 
            this._gridGeneric.Actions = ((AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction)((AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.ExportExcel | AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Filtre)));
            this._gridGeneric.AutoEdit = true;
            this._gridGeneric.AutoFit = false;
            this._gridGeneric.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            this._gridGeneric.BuiltInTextsData = resources.GetString("_gridGeneric.BuiltInTextsData");
            this._gridGeneric.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
            this._gridGeneric.CellToolTip = Janus.Windows.GridEX.CellToolTip.Program;
            this._gridGeneric.ContextMenuStrip = this._contextMenuStripHelp;
            this._gridGeneric.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieStyle.Saisie;
            this._gridGeneric.DefaultFilterRowComparison = Janus.Windows.GridEX.FilterConditionOperator.Contains;
            this._gridGeneric.DelayEditionOnClick = true;
            _gridGeneric_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><AllowAddNew>False</AllowAddNew><AllowDelete>False<" +
    "/AllowDelete><GroupCondition /><RowHeight>25</RowHeight><TableHeader>True</Table" +
    "Header></RootTable></GridEXLayoutData>";
            this._gridGeneric.DesignTimeLayout = _gridGeneric_DesignTimeLayout;
            this._gridGeneric.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridGeneric.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhenValueChanges;
            this._gridGeneric.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._gridGeneric.KeepRowSettings = true;
            this._gridGeneric.Location = new System.Drawing.Point(0, 0);
            this._gridGeneric.Name = "_gridGeneric";
            this._gridGeneric.SettingsKey = "PaieGridMode";
            this._gridGeneric.Size = new System.Drawing.Size(763, 293);
            this._gridGeneric.TabIndex = 17;
            this._gridGeneric.AideButton += new AlteTra.Desktop.Forms.Tools.PaieGrille.AideEvent(this._paieButtonHelp_Click);
            this._gridGeneric.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this._gridGeneric_EditingCell);
            this._gridGeneric.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this._gridGeneric_CellEdited);
            this._gridGeneric.KeyDown += new System.Windows.Forms.KeyEventHandler(this._paieGrid_KeyDown);
            this._gridGeneric.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._gridGeneric_KeyPress);
            this._gridGeneric.MouseDown += new System.Windows.Forms.MouseEventHandler(this._gridGeneric_MouseDown);
            this._gridGeneric.ColumnHeaderClick += new Janus.Windows.GridEX.ColumnActionEventHandler(this._gridGeneric_ColumnHeaderClick);
            // 
            // _contextMenuStripHelp
            // 
            this._contextMenuStripHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmiSearchReplace,
            this._TSMINewGrid});
            this._contextMenuStripHelp.Name = "contextMenuStrip1";
            this._contextMenuStripHelp.Size = new System.Drawing.Size(195, 48);
            this._contextMenuStripHelp.Opening += new System.ComponentModel.CancelEventHandler(this._contextMenuStripHelp_Opening);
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
            // _pnGrille
            // 
            this._pnGrille.Controls.Add(this._gridGeneric);
            this._pnGrille.Controls.Add(this._lbError);
            this._pnGrille.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnGrille.Location = new System.Drawing.Point(1, 163);
            this._pnGrille.Name = "_pnGrille";
            this._pnGrille.Size = new System.Drawing.Size(763, 293);
            this._pnGrille.TabIndex = 18;
            // 
            // _lbError
            // 
            this._lbError.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._lbError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._lbError.Location = new System.Drawing.Point(0, 253);
            this._lbError.Name = "_lbError";
            this._lbError.Size = new System.Drawing.Size(763, 40);
            this._lbError.TabIndex = 18;
            this._lbError.Text = "Error Message";
            this._lbError.Visible = false;
            // 
            // GridEdition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 568);
            this.Name = "GridEdition";
            this.SaveFormSize = true;
            this.SaveButtonClicked += new System.EventHandler(this._genericGrid_SaveButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GridEdition_FormClosing);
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
            ((System.ComponentModel.ISupportInitialize)(this._gridGeneric)).EndInit();
            this._contextMenuStripHelp.ResumeLayout(false);
            this._pnGrille.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnProfilesCollapsiblePanel;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnNavigationCollapsiblePanel;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btChooseDADSUData;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _gridGeneric;
        private System.Windows.Forms.ContextMenuStrip _contextMenuStripHelp;
        private System.Windows.Forms.ToolStripMenuItem _tsmiSearchReplace;
        private System.Windows.Forms.Panel _panelProfile;
        private AlteTra.Desktop.Forms.Tools.PaieButton _paieButtonManageProfiles;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _paieLabelProfileSelection;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _UIComboProfileSelection;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrille;
        private System.Windows.Forms.ToolStripMenuItem _TSMINewGrid;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btFiltreSalaries;
        private AlteTra.Winforms.Controls.UbiLabel _lbError;
    }
}
