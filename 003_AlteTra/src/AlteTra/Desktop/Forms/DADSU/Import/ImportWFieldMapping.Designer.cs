namespace AlteTra.Desktop.Forms.DADSU.Import
{
    using Janus.Windows.GridEX;
    using AlteTra.Desktop.Forms.Tools;
    using AlteTra.Winforms.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    internal partial class ImportWFieldMapping
    {
        private PaieLabel _lbSourceFile;

        private PaieLabel _lbAvailableFields;

        private PaieLabel _lbFilename;

        private PaieGrille _gridSourceFile;

        private Panel _panelSourceTitle;

        private PaieLabel _lbTitleDADSUImport;

        private PaieButton _btResetMapping;

        private PaieButton _btPrevious;

        private PaieButton _btNext;

        private Panel _panelComment;

        private Panel _panelPreviousNextLine;

        private PaieLabel _lineNumber;

        private PaiePanel _panelAvailableColumns;

        private PaieLabel _lbError;

        private ContextMenuStrip _contextMenuStrip;

        private ToolStripMenuItem _tsmRemoveItemMapping;

        private ToolStripMenuItem _tsmRemoveAllMapping;

        private ToolStripMenuItem _tsmDefaultMapping;

        private Label _lbImportColComment;

        private UbiLabel _labelCommentDesign;

        private Panel _panelAvailableFields;

        private PictureBox _pictureTransfer;

        private PaieLabel _lbTitleBEHOImport;

        private SplitContainer _splitContainer;

        private PaieLabel _lbTitleDSNImport;

        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportWFieldMapping));
            Janus.Windows.GridEX.GridEXLayout _gridSourceFile_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            _lbSourceFile = new PaieLabel();
            _lbAvailableFields = new PaieLabel();
            _lbFilename = new PaieLabel();
            _gridSourceFile = new PaieGrille();
            _contextMenuStrip = new ContextMenuStrip(components);
            _tsmRemoveItemMapping = new ToolStripMenuItem();
            _tsmRemoveAllMapping = new ToolStripMenuItem();
            _tsmDefaultMapping = new ToolStripMenuItem();
            _panelSourceTitle = new Panel();
            _btResetMapping = new PaieButton();
            _panelComment = new Panel();
            _lbImportColComment = new Label();
            _panelPreviousNextLine = new Panel();
            _lineNumber = new PaieLabel();
            _btNext = new PaieButton();
            _btPrevious = new PaieButton();
            _panelAvailableColumns = new PaiePanel();
            _labelCommentDesign = new UbiLabel();
            _panelAvailableFields = new Panel();
            _pictureTransfer = new PictureBox();
            _lbTitleDADSUImport = new PaieLabel();
            _lbTitleDSNImport = new PaieLabel();
            _lbError = new PaieLabel();
            _lbTitleBEHOImport = new PaieLabel();
            _splitContainer = new SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this._gridSourceFile)).BeginInit();
            this._contextMenuStrip.SuspendLayout();
            this._panelSourceTitle.SuspendLayout();
            this._panelComment.SuspendLayout();
            this._panelPreviousNextLine.SuspendLayout();
            this._panelAvailableColumns.SuspendLayout();
            this._panelAvailableFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureTransfer)).BeginInit();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.Panel2.SuspendLayout();
            this._splitContainer.SuspendLayout();
            base.SuspendLayout();

            _lbSourceFile.AutoSize = true;
            _lbSourceFile.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            _lbSourceFile.ForeColor = Color.FromArgb(77, 77, 77);
            _lbSourceFile.Location = new Point(13, 3);
            _lbSourceFile.Name = "_lbSourceFile";
            _lbSourceFile.Size = new Size(136, 14);
            _lbSourceFile.TabIndex = 0;
            _lbSourceFile.Text = "Données à importer :";

            _lbAvailableFields.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            _lbAvailableFields.Font = new Font("Tahoma", 9f, FontStyle.Bold);
            _lbAvailableFields.ForeColor = Color.FromArgb(77, 77, 77);
            _lbAvailableFields.Location = new Point(3, 3);
            _lbAvailableFields.Name = "_lbAvailableFields";
            _lbAvailableFields.Size = new Size(166, 14);
            _lbAvailableFields.TabIndex = 0;
            _lbAvailableFields.Text = "Champs disponibles : ";

            _lbFilename.AutoSize = true;
            _lbFilename.Font = new Font("Tahoma", 9f);
            _lbFilename.ForeColor = Color.FromArgb(77, 77, 77);
            _lbFilename.Location = new Point(13, 22);
            _lbFilename.Name = "_lbFilename";
            _lbFilename.Size = new Size(52, 14);
            _lbFilename.TabIndex = 1;
            _lbFilename.Text = "filename";

            _gridSourceFile.Actions = PaieGrille.PaieAction.Aucune;
            _gridSourceFile.AllowDrop = true;
            _gridSourceFile.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            _gridSourceFile.AutoFit = true;
            _gridSourceFile.BuiltInTextsData = resources.GetString("_gridSourceFile.BuiltInTextsData");
            _gridSourceFile.CellToolTip = CellToolTip.Form;
            _gridSourceFile.ColumnAutoResize = true;
            _gridSourceFile.ContextMenuStrip = _contextMenuStrip;
            _gridSourceFile_DesignTimeLayout.LayoutString = resources.GetString("_gridSourceFile_DesignTimeLayout.LayoutString");
            _gridSourceFile.DesignTimeLayout = _gridSourceFile_DesignTimeLayout;
            _gridSourceFile.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            _gridSourceFile.GroupByBoxVisible = false;
            _gridSourceFile.Location = new Point(3, 43);
            _gridSourceFile.Name = "_gridSourceFile";
            _gridSourceFile.SelectedFormatStyle.BackColor = SystemColors.GradientActiveCaption;
            _gridSourceFile.SelectedFormatStyle.BackColorGradient = SystemColors.GradientActiveCaption;
            _gridSourceFile.Size = new Size(338, 300);
            _gridSourceFile.TabIndex = 3;
            _gridSourceFile.DragOver += new DragEventHandler(_gridSource_DragOver);
            _gridSourceFile.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(_gridSourceFile_EndCustomEdit);
            _gridSourceFile.DragLeave += new EventHandler(_gridSourceFile_DragLeave);
            _gridSourceFile.KeyDown += new KeyEventHandler(_gridSource_KeyDown);
            _gridSourceFile.DragDrop += new DragEventHandler(_gridSourceFile_DragDrop);
            _gridSourceFile.MouseDown += new MouseEventHandler(_gridSourceFile_MouseDown);

            _contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                _tsmRemoveItemMapping,
                _tsmRemoveAllMapping,
                _tsmDefaultMapping});
            _contextMenuStrip.Name = "_contextMenuStrip";
            _contextMenuStrip.Size = new Size(209, 70);
            _contextMenuStrip.VisibleChanged += new EventHandler(_contextMenuStrip_VisibleChanged);

            _tsmRemoveItemMapping.Name = "_tsmRemoveItemMapping";
            _tsmRemoveItemMapping.Size = new Size(208, 22);
            _tsmRemoveItemMapping.Text = "Supprimer cette liaison";
            _tsmRemoveItemMapping.Click += new EventHandler(_tsmRemoveItemMapping_Click);

            _tsmRemoveAllMapping.Name = "_tsmRemoveAllMapping";
            _tsmRemoveAllMapping.Size = new Size(208, 22);
            _tsmRemoveAllMapping.Text = "Effacer  toutes les liaisons";
            _tsmRemoveAllMapping.Click += new EventHandler(_tsmRemoveAllMapping_Click);

            _tsmDefaultMapping.Name = "_tsmDefaultMapping";
            _tsmDefaultMapping.Size = new Size(208, 22);
            _tsmDefaultMapping.Text = "Liaisons par défaut";
            _tsmDefaultMapping.Click += new EventHandler(_tsmDefaultMapping_Click);

            _panelSourceTitle.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            _panelSourceTitle.Controls.Add(this._btResetMapping);
            _panelSourceTitle.Controls.Add(this._lbSourceFile);
            _panelSourceTitle.Controls.Add(this._lbFilename);
            _panelSourceTitle.Location = new Point(3, 3);
            _panelSourceTitle.Name = "_panelSourceTitle";
            _panelSourceTitle.Size = new Size(338, 36);
            _panelSourceTitle.TabIndex = 2;

            _btResetMapping.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            _btResetMapping.Location = new Point(235, 3);
            _btResetMapping.Name = "_btResetMapping";
            _btResetMapping.Size = new Size(103, 23);
            _btResetMapping.TabIndex = 2;
            _btResetMapping.Text = "Effacer";
            _btResetMapping.ToolTipText = "Effacer toutes les liaisons";
            _btResetMapping.Click += new EventHandler(_btResetMapping_Click);

            _panelComment.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            _panelComment.Controls.Add(this._lbImportColComment);
            _panelComment.Location = new Point(3, 342);
            _panelComment.Name = "_panelComment";
            _panelComment.Size = new Size(222, 29);
            _panelComment.TabIndex = 19;

            _lbImportColComment.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            _lbImportColComment.Location = new Point(3, 0);
            _lbImportColComment.Name = "_lbImportColComment";
            _lbImportColComment.Size = new Size(212, 29);
            _lbImportColComment.TabIndex = 0;
            _lbImportColComment.Text = "-";
            _lbImportColComment.TextAlign = ContentAlignment.MiddleLeft;

            _panelPreviousNextLine.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            _panelPreviousNextLine.Controls.Add(this._lineNumber);
            _panelPreviousNextLine.Controls.Add(this._btNext);
            _panelPreviousNextLine.Controls.Add(this._btPrevious);
            _panelPreviousNextLine.Location = new Point(3, 342);
            _panelPreviousNextLine.Name = "_panelPreviousNextLine";
            _panelPreviousNextLine.Size = new Size(338, 32);
            _panelPreviousNextLine.TabIndex = 4;

            _lineNumber.AutoSize = true;
            _lineNumber.Font = new Font("Tahoma", 9f);
            _lineNumber.ForeColor = Color.FromArgb(77, 77, 77);
            _lineNumber.Location = new Point(122, 8);
            _lineNumber.Name = "_lineNumber";
            _lineNumber.Size = new Size(59, 14);
            _lineNumber.TabIndex = 1;
            _lineNumber.Text = "Ligne 0/n";

            _btNext.Location = new Point(208, 4);
            _btNext.Name = "_btNext";
            _btNext.Size = new Size(113, 23);
            _btNext.TabIndex = 2;
            _btNext.Text = "Ligne suivante >";
            _btNext.Click += new EventHandler(_btNext_Click);

            _btPrevious.Location = new Point(3, 4);
            _btPrevious.Name = "_btPrevious";
            _btPrevious.Size = new Size(113, 23);
            _btPrevious.TabIndex = 0;
            _btPrevious.Text = "< Ligne précédente";
            _btPrevious.Click += new EventHandler(_btPrevious_Click);

            _panelAvailableColumns.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            _panelAvailableColumns.BackColor = Color.Transparent;
            _panelAvailableColumns.BorderColor = Color.Transparent;
            _panelAvailableColumns.Controls.Add(this._labelCommentDesign);
            _panelAvailableColumns.Edge = 0;
            _panelAvailableColumns.Id = new Guid("00000000-0000-0000-0000-000000000000");
            _panelAvailableColumns.Image = null;
            _panelAvailableColumns.Location = new Point(3, 43);
            _panelAvailableColumns.Name = "_panelAvailableColumns";
            _panelAvailableColumns.PanelAOuvrirFermer = null;
            _panelAvailableColumns.Selected = false;
            _panelAvailableColumns.Size = new Size(222, 296);
            _panelAvailableColumns.TabIndex = 1;
            _panelAvailableColumns.Titre = null;

            _labelCommentDesign.Location = new Point(53, 132);
            _labelCommentDesign.Name = "_labelCommentDesign";
            _labelCommentDesign.Size = new Size(119, 29);
            _labelCommentDesign.TabIndex = 0;
            _labelCommentDesign.Text = "Grid of Available fields";

            _panelAvailableFields.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            _panelAvailableFields.Controls.Add(this._pictureTransfer);
            _panelAvailableFields.Controls.Add(this._lbAvailableFields);
            _panelAvailableFields.Location = new Point(3, 5);
            _panelAvailableFields.Name = "_panelAvailableFields";
            _panelAvailableFields.Size = new Size(222, 34);
            _panelAvailableFields.TabIndex = 20;

            _pictureTransfer.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            _pictureTransfer.BackgroundImage = (Image)resources.GetObject("_pictureTransfer.BackgroundImage");
            _pictureTransfer.Location = new Point(164, 0);
            _pictureTransfer.Name = "_pictureTransfer";
            _pictureTransfer.Size = new Size(58, 31);
            _pictureTransfer.TabIndex = 1;
            _pictureTransfer.TabStop = false;

            _lbTitleDADSUImport.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            _lbTitleDADSUImport.Font = new Font("Tahoma", 9f);
            _lbTitleDADSUImport.ForeColor = Color.FromArgb(77, 77, 77);
            _lbTitleDADSUImport.Location = new Point(18, 2);
            _lbTitleDADSUImport.Name = "_lbTitleDADSUImport";
            _lbTitleDADSUImport.Size = new Size(579, 25);
            _lbTitleDADSUImport.TabIndex = 0;
            _lbTitleDADSUImport.Text = "Pour chaque champ du fichier d'importation, sélectionnez la rubrique N4DS concernée";

            _lbTitleDSNImport.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            _lbTitleDSNImport.Font = new Font("Tahoma", 9f);
            _lbTitleDSNImport.ForeColor = Color.FromArgb(77, 77, 77);
            _lbTitleDSNImport.Location = new Point(18, 2);
            _lbTitleDSNImport.Name = "_lbTitleDSNImport";
            _lbTitleDSNImport.Size = new Size(579, 25);
            _lbTitleDSNImport.TabIndex = 0;
            _lbTitleDSNImport.Text = "Pour chaque champ du fichier d'importation, sélectionnez la rubrique DSN concernée";

            _lbError.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            _lbError.Font = new Font("Tahoma", 9f);
            _lbError.ForeColor = Color.DarkRed;
            _lbError.Location = new Point(18, 406);
            _lbError.Name = "_lbError";
            _lbError.Size = new Size(579, 42);
            _lbError.TabIndex = 1;
            _lbError.Text = "Error message";
            _lbError.TextAlign = ContentAlignment.MiddleLeft;

            _lbTitleBEHOImport.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            _lbTitleBEHOImport.Font = new Font("Tahoma", 9f);
            _lbTitleBEHOImport.ForeColor = Color.FromArgb(77, 77, 77);
            _lbTitleBEHOImport.Location = new Point(18, 2);
            _lbTitleBEHOImport.Name = "_lbTitleBEHOImport";
            _lbTitleBEHOImport.Size = new Size(579, 25);
            _lbTitleBEHOImport.TabIndex = 3;
            _lbTitleBEHOImport.Text = "Pour chaque champ du fichier d'importation, sélectionnez le champ disponible correspondant.";

            _splitContainer.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
            _splitContainer.Location = new Point(10, 30);
            _splitContainer.Name = "_splitContainer";

            _splitContainer.Panel1.Controls.Add(this._panelComment);
            _splitContainer.Panel1.Controls.Add(this._panelAvailableColumns);
            _splitContainer.Panel1.Controls.Add(this._panelAvailableFields);

            _splitContainer.Panel2.Controls.Add(this._panelSourceTitle);
            _splitContainer.Panel2.Controls.Add(this._panelPreviousNextLine);
            _splitContainer.Panel2.Controls.Add(this._gridSourceFile);

            _splitContainer.Size = new Size(581, 374);
            _splitContainer.SplitterDistance = 233;
            _splitContainer.TabIndex = 4;

            this.AllowDrop = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this._lbTitleBEHOImport);
            base.Controls.Add(this._splitContainer);
            base.Controls.Add(this._lbError);
            base.Controls.Add(this._lbTitleDADSUImport);
            base.Controls.Add(this._lbTitleDSNImport);
            base.Name = "ImportWFieldMapping";
            base.Size = new Size(600, 450);
            ((System.ComponentModel.ISupportInitialize)(this._gridSourceFile)).EndInit();
            this._contextMenuStrip.ResumeLayout(false);
            this._panelSourceTitle.ResumeLayout(false);
            this._panelSourceTitle.PerformLayout();
            this._panelComment.ResumeLayout(false);
            this._panelPreviousNextLine.ResumeLayout(false);
            this._panelPreviousNextLine.PerformLayout();
            this._panelAvailableColumns.ResumeLayout(false);
            this._panelAvailableFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pictureTransfer)).EndInit();
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel2.ResumeLayout(false);
            this._splitContainer.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
