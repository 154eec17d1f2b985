namespace AlteTra.Desktop.Forms.DADSU.Import
{
    partial class ImportWSelectFile
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AlteTra.Winforms.Controls.UbiPanel _panelClassObjToImport;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbDSNImportTitle;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbHOBEImportTitle;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbAutorizedExtentions;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbFilePath;
        private AlteTra.Desktop.Forms.Tools.PaieButton _ButtonBrowse;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbDialogLabel;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbImportTitle;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbDADSUImportTitle;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbErrorMessage;
        private AlteTra.Winforms.Controls.UbiPanel _panelImportModel;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _LbImportModel;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbTypeDADSUToImport;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _CBImportModel;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbTypeHOBEToImport;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btManageImportModels;
        #region Composant Designer generated code

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportWSelectFile));
            this._lbAutorizedExtentions = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbHOBEImportTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbDSNImportTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbFilePath = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._ButtonBrowse = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._lbDialogLabel = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbImportTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._panelImportModel = new AlteTra.Winforms.Controls.UbiPanel();
            this._btManageImportModels = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._CBImportModel = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._LbImportModel = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbTypeDADSUToImport = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._panelClassObjToImport = new AlteTra.Winforms.Controls.UbiPanel();
            this._lbTypeHOBEToImport = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbDADSUImportTitle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbErrorMessage = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._panelImportModel.SuspendLayout();
            this._panelClassObjToImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lbAutorizedExtentions
            // 
            this._lbAutorizedExtentions.AutoSize = true;
            this._lbAutorizedExtentions.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAutorizedExtentions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbAutorizedExtentions.Location = new System.Drawing.Point(130, 108);
            this._lbAutorizedExtentions.Name = "_lbAutorizedExtentions";
            this._lbAutorizedExtentions.Size = new System.Drawing.Size(273, 14);
            this._lbAutorizedExtentions.TabIndex = 4;
            this._lbAutorizedExtentions.Text = "Extensions autorisées: .pnm, .txt, .csv, .xls";
            // 
            // _lbHOBEImportTitle
            // 
            this._lbHOBEImportTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lbHOBEImportTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbHOBEImportTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbHOBEImportTitle.Location = new System.Drawing.Point(28, 15);
            this._lbHOBEImportTitle.Name = "_lbHOBEImportTitle";
            this._lbHOBEImportTitle.Size = new System.Drawing.Size(552, 65);
            this._lbHOBEImportTitle.TabIndex = 0;
            this._lbHOBEImportTitle.Text = resources.GetString("_lbHOBEImportTitle.Text");
            // 
            // _lbDSNImportTitle
            // 
            this._lbDSNImportTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lbDSNImportTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDSNImportTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDSNImportTitle.Location = new System.Drawing.Point(28, 15);
            this._lbDSNImportTitle.Name = "_lbDSNImportTitle";
            this._lbDSNImportTitle.Size = new System.Drawing.Size(552, 65);
            this._lbDSNImportTitle.TabIndex = 0;
            this._lbDSNImportTitle.Text = resources.GetString("_lbDSNImportTitle.Text");
            // 
            // _tbFilePath
            // 
            this._tbFilePath.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbFilePath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbFilePath.Location = new System.Drawing.Point(133, 83);
            this._tbFilePath.Name = "_tbFilePath";
            this._tbFilePath.Size = new System.Drawing.Size(410, 22);
            this._tbFilePath.TabIndex = 2;
            this._tbFilePath.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            // 
            // _ButtonBrowse
            // 
            this._ButtonBrowse.Location = new System.Drawing.Point(549, 83);
            this._ButtonBrowse.Name = "_ButtonBrowse";
            this._ButtonBrowse.Size = new System.Drawing.Size(28, 23);
            this._ButtonBrowse.TabIndex = 3;
            this._ButtonBrowse.Text = "...";
            this._ButtonBrowse.Click += new System.EventHandler(this._ButtonBrowse_Click);
            // 
            // _lbDialogLabel
            // 
            this._lbDialogLabel.AutoSize = true;
            this._lbDialogLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDialogLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDialogLabel.Location = new System.Drawing.Point(30, 88);
            this._lbDialogLabel.Name = "_lbDialogLabel";
            this._lbDialogLabel.Size = new System.Drawing.Size(98, 14);
            this._lbDialogLabel.TabIndex = 1;
            this._lbDialogLabel.Text = "Fichier d\'import :";
            // 
            // _lbImportTitle
            // 
            this._lbImportTitle.AutoSize = true;
            this._lbImportTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbImportTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbImportTitle.Location = new System.Drawing.Point(3, 9);
            this._lbImportTitle.Name = "_lbImportTitle";
            this._lbImportTitle.Size = new System.Drawing.Size(504, 14);
            this._lbImportTitle.TabIndex = 0;
            this._lbImportTitle.Text = "Sélectionner le modèle d\'importation pour ce type de fichier ou cliquer sur [Page" +
    " suivante]";
            // 
            // _panelImportModel
            // 
            this._panelImportModel.Controls.Add(this._btManageImportModels);
            this._panelImportModel.Controls.Add(this._CBImportModel);
            this._panelImportModel.Controls.Add(this._LbImportModel);
            this._panelImportModel.Controls.Add(this._lbImportTitle);
            this._panelImportModel.Location = new System.Drawing.Point(28, 194);
            this._panelImportModel.Name = "_panelImportModel";
            this._panelImportModel.Size = new System.Drawing.Size(552, 68);
            this._panelImportModel.TabIndex = 5;
            // 
            // _btManageImportModels
            // 
            this._btManageImportModels.Location = new System.Drawing.Point(403, 34);
            this._btManageImportModels.Name = "_btManageImportModels";
            this._btManageImportModels.Size = new System.Drawing.Size(136, 23);
            this._btManageImportModels.TabIndex = 9;
            this._btManageImportModels.Text = "Gérer les modèles";
            this._btManageImportModels.Click += new System.EventHandler(this._btManageImportModels_Click);
            // 
            // _CBImportModel
            // 
            this._CBImportModel.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._CBImportModel.EnumDatasource = null;
            this._CBImportModel.FilterEnumDataSource = null;
            this._CBImportModel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._CBImportModel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._CBImportModel.Location = new System.Drawing.Point(168, 35);
            this._CBImportModel.Name = "_CBImportModel";
            this._CBImportModel.SelectInDataSource = true;
            this._CBImportModel.Size = new System.Drawing.Size(229, 22);
            this._CBImportModel.TabIndex = 9;
            this._CBImportModel.Text = "Sélectionnez profil d\'import";
            this._CBImportModel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this._CBImportModel.SelectedValueChanged += new System.EventHandler(this._CBImportModel_SelectedValueChanged);
            // 
            // _LbImportModel
            // 
            this._LbImportModel.AutoSize = true;
            this._LbImportModel.Font = new System.Drawing.Font("Tahoma", 9F);
            this._LbImportModel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._LbImportModel.Location = new System.Drawing.Point(3, 35);
            this._LbImportModel.Name = "_LbImportModel";
            this._LbImportModel.Size = new System.Drawing.Size(103, 14);
            this._LbImportModel.TabIndex = 1;
            this._LbImportModel.Text = "Modèle d\'import :";
            // 
            // _lbTypeDADSUToImport
            // 
            this._lbTypeDADSUToImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lbTypeDADSUToImport.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTypeDADSUToImport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbTypeDADSUToImport.Location = new System.Drawing.Point(1, 11);
            this._lbTypeDADSUToImport.Name = "_lbTypeDADSUToImport";
            this._lbTypeDADSUToImport.Size = new System.Drawing.Size(548, 31);
            this._lbTypeDADSUToImport.TabIndex = 6;
            this._lbTypeDADSUToImport.Text = "Vous pouvez modifier uniquement des établissements ou des salariés déjà existants" +
    " dans votre dossier de paie.";
            // 
            // _panelClassObjToImport
            // 
            this._panelClassObjToImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelClassObjToImport.Controls.Add(this._lbTypeHOBEToImport);
            this._panelClassObjToImport.Controls.Add(this._lbTypeDADSUToImport);
            this._panelClassObjToImport.Location = new System.Drawing.Point(28, 137);
            this._panelClassObjToImport.Name = "_panelClassObjToImport";
            this._panelClassObjToImport.Size = new System.Drawing.Size(552, 51);
            this._panelClassObjToImport.TabIndex = 8;
            // 
            // _lbTypeHOBEToImport
            // 
            this._lbTypeHOBEToImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lbTypeHOBEToImport.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTypeHOBEToImport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbTypeHOBEToImport.Location = new System.Drawing.Point(1, 0);
            this._lbTypeHOBEToImport.Name = "_lbTypeHOBEToImport";
            this._lbTypeHOBEToImport.Size = new System.Drawing.Size(548, 31);
            this._lbTypeHOBEToImport.TabIndex = 7;
            this._lbTypeHOBEToImport.Text = "Vous pouvez créer grâce à votre import, les bénéficiaires de votre société ainsi " +
    "que les honoraires correspondants.";
            // 
            // _lbDADSUImportTitle
            // 
            this._lbDADSUImportTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._lbDADSUImportTitle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDADSUImportTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDADSUImportTitle.Location = new System.Drawing.Point(25, 15);
            this._lbDADSUImportTitle.Name = "_lbDADSUImportTitle";
            this._lbDADSUImportTitle.Size = new System.Drawing.Size(555, 56);
            this._lbDADSUImportTitle.TabIndex = 9;
            this._lbDADSUImportTitle.Text = resources.GetString("_lbDADSUImportTitle.Text");
            // 
            // _lbErrorMessage
            // 
            this._lbErrorMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._lbErrorMessage.AutoSize = true;
            this._lbErrorMessage.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbErrorMessage.ForeColor = System.Drawing.Color.Maroon;
            this._lbErrorMessage.Location = new System.Drawing.Point(25, 363);
            this._lbErrorMessage.Name = "_lbErrorMessage";
            this._lbErrorMessage.Size = new System.Drawing.Size(84, 14);
            this._lbErrorMessage.TabIndex = 10;
            this._lbErrorMessage.Text = "Error message";
            // 
            // ImportWSelectFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._lbErrorMessage);
            this.Controls.Add(this._panelClassObjToImport);
            this.Controls.Add(this._panelImportModel);
            this.Controls.Add(this._lbAutorizedExtentions);
            this.Controls.Add(this._tbFilePath);
            this.Controls.Add(this._ButtonBrowse);
            this.Controls.Add(this._lbDialogLabel);
            this.Controls.Add(this._lbHOBEImportTitle);
            this.Controls.Add(this._lbDADSUImportTitle);
            this.Controls.Add(this._lbDSNImportTitle);
            this.Name = "ImportWSelectFile";
            this.Size = new System.Drawing.Size(600, 400);
            this._panelImportModel.ResumeLayout(false);
            this._panelImportModel.PerformLayout();
            this._panelClassObjToImport.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
