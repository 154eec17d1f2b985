/*
 * A WinForms user control that shows the import columns of a flat-file template in a single grid,
 * from which they can be dragged for mapping. Setting Columns binds the list to the grid. The
 * check, uncheck, drop, hover and key handlers pass the grid to helpers inherited from
 * ImportAvailableColumnsControl. A left press starts a copy drag carrying the current row's
 * ImportColumn. Selection changes push that column's Comment to ImportWFieldMapping.Instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.Desktop.Forms.Tools;
using Valdera.Kernel.Collections;
namespace AlteTra.Desktop.Forms.DADSU.Import
{
    /// <summary>
    /// Lot de propriétés disponibles pour le mapping
    /// </summary>
    internal class ImportWFieldMappingAvailableColumns : ImportAvailableColumnsControl
    {
        /// <summary>
        /// Backing field for Columns; after each set it holds the same list the grid is bound to.
        /// </summary>
        private UbiList<ImportColumn>  _importColumns;

        /// <summary>
        /// Designer container, disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The one grid of this control; every override and handler here works on it.
        /// </summary>
        private PaieGrille _gridAvailableProperties;

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public ImportWFieldMappingAvailableColumns()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Définit ou retourne les colonnes du gabarit de fichier plat
        /// </summary>
        public override UbiList<ImportColumn> Columns
        {
            get
            {
                return _importColumns;
            }
            set
            {
                // Field and grid DataSource are set together, so the getter returns the list the
                // grid shows.
                _importColumns = value;
                _gridAvailableProperties.DataSource = value;
            }
        }

        /// <summary>
        /// Définit ou retourne la ligne courante de la grille des colonnes du mapping.
        /// Nécessaire pour la gestion des libellés, pédagogiques
        /// </summary>
        public override GridEXRow CurrentRow
        {
            get
            {
                // Read live from the grid, so it is null whenever the grid has no current row.
                return _gridAvailableProperties.CurrentRow;
            }
        }

        /// <summary>
        /// Cette méthode dé-coche toutes les lignes
        /// </summary>
        public override void UnCheckAllRows()
        {
            UnCheckAllRows(_gridAvailableProperties);
        }

        /// <summary>
        /// Cette méthode dé-coche une ligne
        /// </summary>
        public override void UnCheckRow(ImportColumn importColumnType)
        {
            UnCheckRow(importColumnType, _gridAvailableProperties);
        }

        /// <summary>
        /// Cette méthode coche une ligne
        /// </summary>
        public override void CheckRow(ImportColumn importColumnType)
        {
            CheckRow(importColumnType, _gridAvailableProperties);
        }

        /// <summary>
        /// Returns the current row's bound data object, or null when no row is current.
        /// </summary>
        private object _findAvailablePropCell(int mouseX, int mouseY)
        {
            GridEXRow row = _gridAvailableProperties.CurrentRow;
            if (row != null)
            {
                return row.DataRow;
            }
            return null;
        }

        private void _gridAvailableProperties_DragOver(object sender, DragEventArgs e)
        {
            // Any drag over the grid is shown as a copy, whatever its data.
            e.Effect = DragDropEffects.Copy;
        }

        private void _gridAvailableProperties_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The inherited uncheck helper runs before the drag is built, on every left press.
                _uncheckCurrentRow(e, this._gridAvailableProperties);

                DataObject data = new DataObject();
                // The payload is the current row's bound ImportColumn; no drag starts when no row
                // is current.
                object payload = _findAvailablePropCell(e.X, e.Y);
                if (payload != null)
                {
                    data.SetData(payload);
                    // DoDragDrop blocks until the drop completes or is cancelled.
                    _gridAvailableProperties.DoDragDrop(data, DragDropEffects.Copy);
                }
            }
        }

        private void _gridAvailableProperties_RowCheckStateChanged(object sender, RowCheckStateChangeEventArgs e)
        {
            // Forwards to the inherited handler so check-state logic lives in the base control.
            GridAvailableProperties_RowCheckStateChanged(sender, e);
        }

        private void _gridAvailableProperties_RowCheckStateChanging(object sender, RowCheckStateChangingEventArgs e)
        {
            GridAvailableProperties_RowCheckStateChanging(sender, e);
        }

        private void _gridAvailableProperties_DragDrop(object sender, DragEventArgs e)
        {
            // A drop on this grid is handed to the base class's DragDropRemoveMappedColumn.
            DragDropRemoveMappedColumn(e);
        }

        private void ImportWFieldMappingAvailableColumns_MouseLeave(object sender, EventArgs e)
        {
            ImportAvailableColumnsControl_MouseLeave();
        }

        private void _gridAvailableProperties_MouseHover(object sender, EventArgs e)
        {
            ImportAvailableColumnsControl_MouseHover();
        }

        private void _gridAvailableProperties_SelectionChanged(object sender, EventArgs e)
        {
            // Both checks guard the cast below; with no current row or no bound item the shared
            // comment is cleared to an empty string instead.
            if (_gridAvailableProperties.CurrentRow != null && _gridAvailableProperties.CurrentRow.DataRow != null)
            {
                // The cast assumes every bound item is an ImportColumn, as Columns binds a UbiList
                // of them.
                ImportColumn importColumn = (ImportColumn)(_gridAvailableProperties.CurrentRow.DataRow);

                ImportWFieldMapping.Instance.SetComment(importColumn.Comment);
            }
            else
            {
                ImportWFieldMapping.Instance.SetComment("");
            }
        }

        private void ImportWFieldMappingAvailableColumns_DragDrop(object sender, DragEventArgs e)
        {
            // Gérer par les méthodes ci-dessus
        }

        private void _gridAvailableProperties_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the row is checked; a null DataRow casts to null and is passed on unchanged.
            if (_gridAvailableProperties.CurrentRow != null)
            {
                CopyLabelInClipboard((ImportColumn)(_gridAvailableProperties.CurrentRow.DataRow), e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer
            // call with disposing false.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportWFieldMappingAvailableColumns));
            Janus.Windows.GridEX.GridEXLayout _gridAvailableProperties_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._gridAvailableProperties = new PaieGrille();
            ((System.ComponentModel.ISupportInitialize)(this._gridAvailableProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _gridAvailableProperties
            // 
            this._gridAvailableProperties.Actions = PaieGrille.PaieAction.Aucune;
            this._gridAvailableProperties.AllowDrop = true;
            this._gridAvailableProperties.AutoFit = true;
            this._gridAvailableProperties.BuiltInTextsData = resources.GetString("_gridAvailableProperties.BuiltInTextsData");
            this._gridAvailableProperties.CellToolTip = Janus.Windows.GridEX.CellToolTip.Automatic;
            this._gridAvailableProperties.ColumnAutoResize = true;
            _gridAvailableProperties_DesignTimeLayout.LayoutString = resources.GetString("_gridAvailableProperties_DesignTimeLayout.LayoutString");
            this._gridAvailableProperties.DesignTimeLayout = _gridAvailableProperties_DesignTimeLayout;
            this._gridAvailableProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridAvailableProperties.GroupByBoxVisible = false;
            this._gridAvailableProperties.Location = new System.Drawing.Point(0, 0);
            this._gridAvailableProperties.Name = "_gridAvailableProperties";
            this._gridAvailableProperties.Size = new System.Drawing.Size(225, 290);
            this._gridAvailableProperties.TabIndex = 4;
            this._gridAvailableProperties.RowCheckStateChanged += new Janus.Windows.GridEX.RowCheckStateChangeEventHandler(this._gridAvailableProperties_RowCheckStateChanged);
            this._gridAvailableProperties.RowCheckStateChanging += new Janus.Windows.GridEX.RowCheckStateChangingEventHandler(this._gridAvailableProperties_RowCheckStateChanging);
            this._gridAvailableProperties.DragOver += new System.Windows.Forms.DragEventHandler(this._gridAvailableProperties_DragOver);
            this._gridAvailableProperties.KeyDown += new System.Windows.Forms.KeyEventHandler(this._gridAvailableProperties_KeyDown);
            this._gridAvailableProperties.DragDrop += new System.Windows.Forms.DragEventHandler(this._gridAvailableProperties_DragDrop);
            this._gridAvailableProperties.MouseDown += new System.Windows.Forms.MouseEventHandler(this._gridAvailableProperties_MouseDown);
            this._gridAvailableProperties.MouseHover += new System.EventHandler(this._gridAvailableProperties_MouseHover);
            this._gridAvailableProperties.SelectionChanged += new System.EventHandler(this._gridAvailableProperties_SelectionChanged);
            // 
            // ImportWFieldMappingAvailableColumns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gridAvailableProperties);
            this.Name = "ImportWFieldMappingAvailableColumns";
            this.Size = new System.Drawing.Size(225, 290);
            this.MouseLeave += new System.EventHandler(this.ImportWFieldMappingAvailableColumns_MouseLeave);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ImportWFieldMappingAvailableColumns_DragDrop);
            ((System.ComponentModel.ISupportInitialize)(this._gridAvailableProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
