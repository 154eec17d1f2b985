namespace AlteTra.Desktop.Forms.DADSU.Import
{
    partial class ImportManageModels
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportManageModels));
            Janus.Windows.GridEX.GridEXLayout _gridImportModel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._btCancel = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btValidate = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._gridImportModel = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._preferencesList = new AlteTra.Desktop.Forms.DADSU.Import.PreferencesList();
            this._lbFormatDateLabel = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbFormatDate = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbFormatDecimalLabel = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbFormatDecimal = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._panelSettings = new AlteTra.Winforms.Controls.UbiPanel();
            this._lbStartFromLine = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbStartFromLineLabel = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbSeparator = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbSeparatorLabel = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbTrueFalse = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbHasHeader = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbHasHeaderLabel = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbTrueFalseLabel = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._lbError = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            ((System.ComponentModel.ISupportInitialize)(this._gridImportModel)).BeginInit();
            this._panelSettings.SuspendLayout();
            this._tableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btCancel
            // 
            this._btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btCancel.Location = new System.Drawing.Point(490, 331);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(90, 23);
            this._btCancel.TabIndex = 8;
            this._btCancel.Text = "Annuler";
            // 
            // _btValidate
            // 
            this._btValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btValidate.Location = new System.Drawing.Point(394, 331);
            this._btValidate.Name = "_btValidate";
            this._btValidate.Size = new System.Drawing.Size(90, 23);
            this._btValidate.TabIndex = 7;
            this._btValidate.Text = "OK";
            this._btValidate.Click += new System.EventHandler(this._btValidate_Click);
            // 
            // _gridImportModel
            // 
            this._gridImportModel.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
            this._gridImportModel.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._gridImportModel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gridImportModel.AutoFit = true;
            this._gridImportModel.BuiltInTextsData = resources.GetString("_gridImportModel.BuiltInTextsData");
            this._gridImportModel.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            this._gridImportModel.ColumnAutoResize = true;
            _gridImportModel_DesignTimeLayout.LayoutString = resources.GetString("_gridImportModel_DesignTimeLayout.LayoutString");
            this._gridImportModel.DesignTimeLayout = _gridImportModel_DesignTimeLayout;
            this._gridImportModel.GroupByBoxVisible = false;
            this._gridImportModel.Location = new System.Drawing.Point(3, 3);
            this._gridImportModel.Name = "_gridImportModel";
            this._gridImportModel.Size = new System.Drawing.Size(283, 209);
            this._gridImportModel.TabIndex = 12;
            // 
            // _preferencesList
            // 
            this._preferencesList.CaptionText = null;
            this._preferencesList.ClassType = default(AlteTra.Velnefen.ImportPaie.FlatFileImport.MainImportHelper.ClassToImport);
            this._preferencesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this._preferencesList.Location = new System.Drawing.Point(3, 3);
            this._preferencesList.MinimumSize = new System.Drawing.Size(280, 310);
            this._preferencesList.Name = "_preferencesList";
            this._preferencesList.SelectedPreference = null;
            this._preferencesList.Size = new System.Drawing.Size(285, 313);
            this._preferencesList.TabIndex = 13;
            this._preferencesList.TypeOfPreference = default(AlteTra.Orchestra.Model.Administration.TypePreference);
            this._preferencesList.ErrorTriggered += new AlteTra.Desktop.Forms.DADSU.Import.PreferencesList.ErrorEventHandler(this._preferencesList_Error);
            this._preferencesList.ChangeSelection += new AlteTra.Desktop.Forms.DADSU.Import.PreferencesList.SelectionChangedEventHandler(this._preferencesList_ChangeSelection);
            // 
            // _lbFormatDateLabel
            // 
            this._lbFormatDateLabel.AutoSize = true;
            this._lbFormatDateLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFormatDateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFormatDateLabel.Location = new System.Drawing.Point(3, 0);
            this._lbFormatDateLabel.Name = "_lbFormatDateLabel";
            this._lbFormatDateLabel.Size = new System.Drawing.Size(83, 14);
            this._lbFormatDateLabel.TabIndex = 14;
            this._lbFormatDateLabel.Text = "Format Date :";
            // 
            // _lbFormatDate
            // 
            this._lbFormatDate.AutoSize = true;
            this._lbFormatDate.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFormatDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFormatDate.Location = new System.Drawing.Point(144, 0);
            this._lbFormatDate.Name = "_lbFormatDate";
            this._lbFormatDate.Size = new System.Drawing.Size(19, 14);
            this._lbFormatDate.TabIndex = 15;
            this._lbFormatDate.Text = "...";
            // 
            // _lbFormatDecimalLabel
            // 
            this._lbFormatDecimalLabel.AutoSize = true;
            this._lbFormatDecimalLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFormatDecimalLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFormatDecimalLabel.Location = new System.Drawing.Point(3, 14);
            this._lbFormatDecimalLabel.Name = "_lbFormatDecimalLabel";
            this._lbFormatDecimalLabel.Size = new System.Drawing.Size(98, 14);
            this._lbFormatDecimalLabel.TabIndex = 16;
            this._lbFormatDecimalLabel.Text = "Format Décimal :";
            // 
            // _lbFormatDecimal
            // 
            this._lbFormatDecimal.AutoSize = true;
            this._lbFormatDecimal.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFormatDecimal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFormatDecimal.Location = new System.Drawing.Point(144, 14);
            this._lbFormatDecimal.Name = "_lbFormatDecimal";
            this._lbFormatDecimal.Size = new System.Drawing.Size(19, 14);
            this._lbFormatDecimal.TabIndex = 17;
            this._lbFormatDecimal.Text = "...";
            // 
            // _panelSettings
            // 
            this._panelSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panelSettings.Controls.Add(this._lbStartFromLine);
            this._panelSettings.Controls.Add(this._lbStartFromLineLabel);
            this._panelSettings.Controls.Add(this._lbSeparator);
            this._panelSettings.Controls.Add(this._lbSeparatorLabel);
            this._panelSettings.Controls.Add(this._lbTrueFalse);
            this._panelSettings.Controls.Add(this._lbHasHeader);
            this._panelSettings.Controls.Add(this._lbHasHeaderLabel);
            this._panelSettings.Controls.Add(this._lbTrueFalseLabel);
            this._panelSettings.Controls.Add(this._lbFormatDateLabel);
            this._panelSettings.Controls.Add(this._lbFormatDecimal);
            this._panelSettings.Controls.Add(this._lbFormatDate);
            this._panelSettings.Controls.Add(this._lbFormatDecimalLabel);
            this._panelSettings.Location = new System.Drawing.Point(3, 218);
            this._panelSettings.Name = "_panelSettings";
            this._panelSettings.Size = new System.Drawing.Size(283, 92);
            this._panelSettings.TabIndex = 18;
            // 
            // _lbStartFromLine
            // 
            this._lbStartFromLine.AutoSize = true;
            this._lbStartFromLine.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbStartFromLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbStartFromLine.Location = new System.Drawing.Point(144, 70);
            this._lbStartFromLine.Name = "_lbStartFromLine";
            this._lbStartFromLine.Size = new System.Drawing.Size(19, 14);
            this._lbStartFromLine.TabIndex = 25;
            this._lbStartFromLine.Text = "...";
            // 
            // _lbStartFromLineLabel
            // 
            this._lbStartFromLineLabel.AutoSize = true;
            this._lbStartFromLineLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbStartFromLineLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbStartFromLineLabel.Location = new System.Drawing.Point(3, 70);
            this._lbStartFromLineLabel.Name = "_lbStartFromLineLabel";
            this._lbStartFromLineLabel.Size = new System.Drawing.Size(141, 14);
            this._lbStartFromLineLabel.TabIndex = 24;
            this._lbStartFromLineLabel.Text = "Première ligne d'import :";
            // 
            // _lbSeparator
            // 
            this._lbSeparator.AutoSize = true;
            this._lbSeparator.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSeparator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSeparator.Location = new System.Drawing.Point(144, 56);
            this._lbSeparator.Name = "_lbSeparator";
            this._lbSeparator.Size = new System.Drawing.Size(19, 14);
            this._lbSeparator.TabIndex = 23;
            this._lbSeparator.Text = "...";
            // 
            // _lbSeparatorLabel
            // 
            this._lbSeparatorLabel.AutoSize = true;
            this._lbSeparatorLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSeparatorLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSeparatorLabel.Location = new System.Drawing.Point(3, 56);
            this._lbSeparatorLabel.Name = "_lbSeparatorLabel";
            this._lbSeparatorLabel.Size = new System.Drawing.Size(144, 14);
            this._lbSeparatorLabel.TabIndex = 22;
            this._lbSeparatorLabel.Text = "Caractère(s) séparateur :";
            // 
            // _lbTrueFalse
            // 
            this._lbTrueFalse.AutoSize = true;
            this._lbTrueFalse.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTrueFalse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbTrueFalse.Location = new System.Drawing.Point(144, 28);
            this._lbTrueFalse.Name = "_lbTrueFalse";
            this._lbTrueFalse.Size = new System.Drawing.Size(19, 14);
            this._lbTrueFalse.TabIndex = 21;
            this._lbTrueFalse.Text = "...";
            // 
            // _lbHasHeader
            // 
            this._lbHasHeader.AutoSize = true;
            this._lbHasHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbHasHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbHasHeader.Location = new System.Drawing.Point(144, 42);
            this._lbHasHeader.Name = "_lbHasHeader";
            this._lbHasHeader.Size = new System.Drawing.Size(19, 14);
            this._lbHasHeader.TabIndex = 19;
            this._lbHasHeader.Text = "...";
            // 
            // _lbHasHeaderLabel
            // 
            this._lbHasHeaderLabel.AutoSize = true;
            this._lbHasHeaderLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbHasHeaderLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbHasHeaderLabel.Location = new System.Drawing.Point(3, 42);
            this._lbHasHeaderLabel.Name = "_lbHasHeaderLabel";
            this._lbHasHeaderLabel.Size = new System.Drawing.Size(127, 14);
            this._lbHasHeaderLabel.TabIndex = 18;
            this._lbHasHeaderLabel.Text = "Possède une entête :";
            // 
            // _lbTrueFalseLabel
            // 
            this._lbTrueFalseLabel.AutoSize = true;
            this._lbTrueFalseLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTrueFalseLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbTrueFalseLabel.Location = new System.Drawing.Point(3, 28);
            this._lbTrueFalseLabel.Name = "_lbTrueFalseLabel";
            this._lbTrueFalseLabel.Size = new System.Drawing.Size(107, 14);
            this._lbTrueFalseLabel.TabIndex = 20;
            this._lbTrueFalseLabel.Text = "Format Vrai/Faux :";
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
            this._tableLayoutPanel.Controls.Add(this.panel1, 1, 0);
            this._tableLayoutPanel.Location = new System.Drawing.Point(-3, 2);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 1;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel.Size = new System.Drawing.Size(583, 319);
            this._tableLayoutPanel.TabIndex = 19;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._gridImportModel);
            this.panel1.Controls.Add(this._panelSettings);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(294, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(286, 313);
            this.panel1.TabIndex = 14;
            // 
            // _lbError
            // 
            this._lbError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lbError.AutoSize = true;
            this._lbError.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbError.ForeColor = System.Drawing.Color.Maroon;
            this._lbError.Location = new System.Drawing.Point(12, 335);
            this._lbError.Name = "_lbError";
            this._lbError.Size = new System.Drawing.Size(11, 14);
            this._lbError.TabIndex = 20;
            this._lbError.Text = "-";
            // 
            // ImportManageModels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this._lbError);
            this.Controls.Add(this._tableLayoutPanel);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btValidate);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "ImportManageModels";
            this.SaveFormSize = true;
            this.ShowInTaskbar = false;
            this.Text = "Gestion des modèles d'import";
            this.Load += new System.EventHandler(this.ImportManageModels_Load);
            ((System.ComponentModel.ISupportInitialize)(this._gridImportModel)).EndInit();
            this._panelSettings.ResumeLayout(false);
            this._panelSettings.PerformLayout();
            this._tableLayoutPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.PaieButton _btCancel;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btValidate;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _gridImportModel;
        private AlteTra.Desktop.Forms.DADSU.Import.PreferencesList _preferencesList;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbFormatDateLabel;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbFormatDate;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbFormatDecimalLabel;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbFormatDecimal;
        private AlteTra.Winforms.Controls.UbiPanel _panelSettings;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbHasHeader;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbHasHeaderLabel;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbTrueFalse;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbTrueFalseLabel;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbSeparator;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbSeparatorLabel;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbStartFromLine;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbStartFromLineLabel;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbError;
    }
}
