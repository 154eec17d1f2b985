/*
 * Drives a grid of importable columns in which a check mark means the column is already mapped to
 * a line of the import file. The public virtual members return null or do nothing here, while the
 * protected overloads take the GridEX as a parameter. Checking or unchecking one column walks the
 * top-level rows, then every descendant, and compares each row's bound ImportColumn with Equals.
 * Unchecking a row, through the grid event or a click in the checkbox column, removes that column
 * from the shared ImportWFieldMapping.Instance mapping. A check attempted through the grid is
 * cancelled, and a message tells the user to drag the field instead. The control also handles the
 * hover cursor, drops that carry an already mapped column, and Ctrl+C copying of a column label.
 */
using System; //EventArgs
using System.Windows.Forms; //MouseEventArgs
using Janus.Windows.GridEX; //GridEX
using AlteTra.Velnefen.ImportPaie.FlatFileImport; //ImportColumn
using AlteTra.Desktop.Forms.DADSU.Pages; //GridHelper
using AlteTra.Desktop.Forms.Tools.Controls; //PaieUserControl
using AlteTra.Desktop.Forms.Tools.Helpers; //PaieMessageBoxHelper
using Valdera.Kernel.Collections; //UbiList

namespace AlteTra.Desktop.Forms.DADSU.Import
{
    internal class ImportAvailableColumnsControl : PaieUserControl
    {
        public virtual UbiList<ImportColumn> Columns
        {
            get;
            set;
        }

        /// <summary>
        /// CurrentRow always returns null in this class.
        /// </summary>
        public virtual GridEXRow CurrentRow
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// CheckRow, UnCheckRow, UnCheckAllRows and ReinitMandatoryColumns do nothing here; the
        /// overloads that take a GridEX do the work.
        /// </summary>
        public virtual void CheckRow( ImportColumn importColumnType )
        {
        }

        public virtual void UnCheckRow( ImportColumn importColumnType )
        {
        }

        public virtual void UnCheckAllRows()
        {
        }

        public virtual void ReinitMandatoryColumns()
        {
        }

        /// <summary>
        /// Top-level rows from GetRows and all their descendants are cleared here.
        /// </summary>
        protected void UnCheckAllRows( GridEX gridAvailableColumns )
        {
            // GetRows yields only top-level rows, so each one is unchecked and then its
            // descendants are cleared recursively; the grid is refreshed once, after the loop.
            foreach ( GridEXRow row in gridAvailableColumns.GetRows() )
            {
                row.CheckState = RowCheckState.Unchecked;
                _uncheckChildRows( row );
            }
            gridAvailableColumns.Refresh();
        }

        private void _uncheckChildRows( GridEXRow row )
        {
            // A row with no children ends the recursion.
            if ( row.Children > 0 )
            {
                foreach ( GridEXRow childRow in row.GetChildRows() )
                {
                    childRow.CheckState = RowCheckState.Unchecked;
                    _uncheckChildRows( childRow );
                }
            }
        }

        protected void UnCheckRow( ImportColumn importColumnType, GridEX gridAvailableColumns )
        {
            _checkUncheckAvailableColumn( importColumnType, gridAvailableColumns, false );
        }

        protected void CheckRow( ImportColumn importColumnType, GridEX gridAvailableColumns )
        {
            _checkUncheckAvailableColumn( importColumnType, gridAvailableColumns, true );
        }

        private void _checkUncheckAvailableColumn( ImportColumn importColumn2Find, GridEX gridAvailableColumns, bool check )
        {
            // The search does not stop at the first match, so every row bound to an equal column
            // is updated.
            foreach ( GridEXRow row in gridAvailableColumns.GetRows() )
            {
                _checkUncheckTheBoxIfNecessary( row, importColumn2Find, gridAvailableColumns, check );
                // Descendants are visited depth first, each level through its own recursive call.
                _checkSubChild( row, importColumn2Find, gridAvailableColumns, check );
            }
        }

        private void _checkSubChild( GridEXRow row, ImportColumn importColumn2Find, Janus.Windows.GridEX.GridEX gridAvailableColumns, bool check )
        {
            if ( row.Children > 0 )
            {
                foreach ( GridEXRow childRow in row.GetChildRows() )
                {
                    _checkUncheckTheBoxIfNecessary( childRow, importColumn2Find, gridAvailableColumns, check );
                    if ( childRow.Children > 0 )
                    {
                        _checkSubChild( childRow, importColumn2Find, gridAvailableColumns, check );
                    }
                }
            }
        }

        private void _checkUncheckTheBoxIfNecessary( GridEXRow row, ImportColumn importColumn2Find, GridEX gridAvailableColumns, bool check )
        {
            // Rows with no DataRow cannot match and are skipped.
            if ( row.DataRow == null )
            {
                return;
            }

            // The cast expects every bound DataRow to be an ImportColumn; any other type throws
            // InvalidCastException.
            if ( ( (ImportColumn)row.DataRow ).Equals( importColumn2Find ) )
            {
                if ( check )
                {
                    row.CheckState = RowCheckState.Checked;
                    // Only the direct parent is expanded, which makes a checked child row visible
                    // at one level of nesting.
                    if ( row.Parent != null )
                    {
                        row.Parent.Expanded = true;
                    }
                }
                else
                {
                    row.CheckState = RowCheckState.Unchecked;
                }
            }
            // Refresh runs for every row visited, matched or not.
            gridAvailableColumns.Refresh();
        }

        protected void GridAvailableProperties_RowCheckStateChanged( object sender, RowCheckStateChangeEventArgs e )
        {
            // An uncheck means the column is no longer in use, so any mapping for it is removed.
            if ( e.CheckState == RowCheckState.Unchecked )
            {
                // utilise pour détecter si une colonne est coché et va être décocher alors quelle est deja mappé.
                // on la décoche donc on dois l'enlever du mapping.
                ImportWFieldMapping.Instance.CheckAndRemoveMappedColumn( (ImportColumn)e.Row.DataRow );
            }
        }

        protected void GridAvailableProperties_RowCheckStateChanging( object sender, RowCheckStateChangingEventArgs e )
        {
            if ( e.CheckState == RowCheckState.Checked )
            {
                // Cancel is set before the null test, so a row with no data also stays unchecked
                // and only the message is skipped.
                e.Cancel = true;

                if ( e.Row == null || e.Row.DataRow == null )
                {
                    return;
                }

                ImportColumn importColumnType = (ImportColumn)e.Row.DataRow;
                PaieMessageBoxHelper.PaieMessageBox( null, "Faites glisser le champ '" + importColumnType.Label + "' sur la ligne correspondante de votre fichier d'import." );
            }
        }

        /// <summary>
        /// Permet de pouvoir décocher la case à cocher dans la GridAvailableColumns un cheap bien connu en informatique.
        /// </summary>
        protected void _uncheckCurrentRow( MouseEventArgs e, GridEX gridEXAvailableCol )
        {
            // Right and middle clicks are ignored.
            if ( e.Button != MouseButtons.Left )
            {
                return;
            }

            if ( gridEXAvailableCol.CurrentRow == null )
            {
                return;
            }

            GridEXRow row = GridHelper.FindRowFromGrid( e.X, e.Y, gridEXAvailableCol );
            // The click must land on the row that is already current. For example, a first click
            // on an unselected row only selects it; a second click on its checked box clears the
            // check and the mapping.
            if ( row != null && row == gridEXAvailableCol.CurrentRow )
            {
                GridEXColumn clickedColumn = GridHelper.FindColumnFromGrid( e.X, e.Y, gridEXAvailableCol );
                // Only a click in the column keyed "Checkbox" of a checked row counts.
                if ( clickedColumn != null && clickedColumn.Key == "Checkbox" && gridEXAvailableCol.CurrentRow.CheckState == RowCheckState.Checked )
                {
                    gridEXAvailableCol.CurrentRow.CheckState = RowCheckState.Unchecked;
                    // utilise pour détecter si une colonne est coché et va être décocher alors quelle est deja mappé.
                    // on la décoche donc on dois l'enlever du mapping.
                    ImportWFieldMapping.Instance.CheckAndRemoveMappedColumn( (ImportColumn)gridEXAvailableCol.CurrentRow.DataRow );
                }
            }
        }

        /// <summary>
        /// Permet de gérer le DragDrop à l'intérieur du Grid
        /// </summary>
        public void DragDropRemoveMappedColumn( DragEventArgs e )
        {
            // DataObject.GetData returns null when the format is absent, so a drop without
            // FieldRowData does nothing.
            ImportWizardHandler.FieldRowData rowData = (ImportWizardHandler.FieldRowData)e.Data.GetData( typeof( ImportWizardHandler.FieldRowData ) );

            // A dragged field that carries no mapped column leaves the mapping unchanged.
            if ( rowData != null && rowData.MappedColumn != null )
            {
                ImportWFieldMapping.Instance.CheckAndRemoveMappedColumn( rowData.MappedColumn );
            }
        }

        protected void ImportAvailableColumnsControl_MouseHover()
        {
            Cursor = Cursors.Hand;
        }

        protected void ImportAvailableColumnsControl_MouseLeave()
        {
            Cursor = Cursors.Default;
        }

        protected void CopyLabelInClipboard( ImportColumn availableColumn, KeyEventArgs e )
        {
            // The label is copied only for Ctrl+C on a non-null column; passing true keeps the
            // data on the clipboard after the application exits.
            if ( e.Control && e.KeyCode == Keys.C && availableColumn != null )
            {
                Clipboard.SetDataObject( new DataObject( DataFormats.StringFormat, availableColumn.Label ), true );
            }
        }
    }
}
