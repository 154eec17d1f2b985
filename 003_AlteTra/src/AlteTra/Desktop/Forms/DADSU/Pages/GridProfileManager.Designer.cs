namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class GridProfileManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btValidate;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btCancel;
        private Import.PreferencesList _preferencesList;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _gridColumnSelection;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbError;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridProfileManager));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            this._btValidate = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btCancel = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._preferencesList = new AlteTra.Desktop.Forms.DADSU.Import.PreferencesList();
            this._gridColumnSelection = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._lbError = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            ((System.ComponentModel.ISupportInitialize)(this._gridColumnSelection)).BeginInit();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btValidate
            // 
            this._btValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btValidate.Location = new System.Drawing.Point(386, 334);
            this._btValidate.Name = "_btValidate";
            this._btValidate.Size = new System.Drawing.Size(90, 23);
            this._btValidate.TabIndex = 1;
            this._btValidate.Text = "OK";
            this._btValidate.Click += new System.EventHandler(this._paieButtonValidate_Click);
            // 
            // _btCancel
            // 
            this._btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btCancel.Location = new System.Drawing.Point(482, 334);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(90, 23);
            this._btCancel.TabIndex = 2;
            this._btCancel.Text = "Annuler";
            // 
            // _preferencesList
            // 
            this._preferencesList.CaptionText = null;
            this._preferencesList.ClassType = AlteTra.Velnefen.ImportPaie.FlatFileImport.MainImportHelper.ClassToImport.None;
            this._preferencesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._preferencesList.Location = new System.Drawing.Point(3, 3);
            this._preferencesList.MinimumSize = new System.Drawing.Size(280, 310);
            this._preferencesList.Name = "_preferencesList";
            this._preferencesList.SelectedPreference = null;
            this._preferencesList.Size = new System.Drawing.Size(280, 319);
            this._preferencesList.TabIndex = 6;
            this._preferencesList.TypeOfPreference = AlteTra.Orchestra.Model.Administration.TypePreference.ImportAnalogique;
            this._preferencesList.ErrorTriggered += new AlteTra.Desktop.Forms.DADSU.Import.PreferencesList.ErrorEventHandler(this._preferencesList_Error);
            this._preferencesList.ChangeSelection += new AlteTra.Desktop.Forms.DADSU.Import.PreferencesList.SelectionChangedEventHandler(this._preferencesList_ChangeSelection);
            // 
            // _gridColumnSelection
            // 
            this._gridColumnSelection.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
            this._gridColumnSelection.AllowDrop = true;
            this._gridColumnSelection.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._gridColumnSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gridColumnSelection.AutoFit = true;
            this._gridColumnSelection.BuiltInTextsData = resources.GetString("_gridColumnSelection.BuiltInTextsData");
            this._gridColumnSelection.CellToolTip = Janus.Windows.GridEX.CellToolTip.ColumnCaption;
            this._gridColumnSelection.ColumnAutoResize = true;
            gridEXLayout1.LayoutString = resources.GetString("_gridColumnSelection_DesignTimeLayout.LayoutString");
            this._gridColumnSelection.DesignTimeLayout = gridEXLayout1;
            this._gridColumnSelection.GroupByBoxVisible = false;
            this._gridColumnSelection.Hierarchical = true;
            this._gridColumnSelection.Location = new System.Drawing.Point(288, 6);
            this._gridColumnSelection.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this._gridColumnSelection.Name = "_gridColumnSelection";
            this._gridColumnSelection.Size = new System.Drawing.Size(279, 313);
            this._gridColumnSelection.TabIndex = 12;
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tableLayoutPanel.ColumnCount = 2;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel.Controls.Add(this._preferencesList, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._gridColumnSelection, 1, 0);
            this._tableLayoutPanel.Location = new System.Drawing.Point(2, 3);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 1;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel.Size = new System.Drawing.Size(570, 325);
            this._tableLayoutPanel.TabIndex = 13;
            // 
            // _lbError
            // 
            this._lbError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lbError.AutoSize = true;
            this._lbError.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbError.ForeColor = System.Drawing.Color.Maroon;
            this._lbError.Location = new System.Drawing.Point(2, 338);
            this._lbError.Name = "_lbError";
            this._lbError.Size = new System.Drawing.Size(11, 14);
            this._lbError.TabIndex = 14;
            this._lbError.Text = "-";
            // 
            // GridProfileManager
            // 
            this.AcceptButton = this._btValidate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btCancel;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this._lbError);
            this.Controls.Add(this._tableLayoutPanel);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btValidate);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "GridProfileManager";
            this.SaveFormSize = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gestion des grilles";
            ((System.ComponentModel.ISupportInitialize)(this._gridColumnSelection)).EndInit();
            this._tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
