/*
 * Keeps a grid's checkbox selection column and its select-all header in step and reports selection
 * changes. The constructor finds the first column that implements ISelectionDataGridViewColumn
 * once, and later changes to Columns are not picked up. Clicks in that column, SelectAll and
 * SelectRows each update the rows, work out whether every row is checked, pass that to the column
 * through SetSelectAllValue and raise SelectionChanged. A row counts as selected by its
 * EditedFormattedValue, so a checkbox still being edited is read by the state it shows.
 */
namespace CalneLia.Kernel.Core.Gui.Forms.Grid
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class DataGridViewSelectionManager
    {
        public DataGridViewSelectionManager(DataGridView dataGridView)
        {
            this.DataGridView = dataGridView;

            this.SelectionColumn = this.GetSelectionColumn();

            this.DataGridView.CellContentClick += new DataGridViewCellEventHandler(this.DataGridView_CellContentClick);

            this.DataGridView.DataSourceChanged += new EventHandler(this.DataGridView_DataSourceChanged);
        }

        #region Properties

        public DataGridView DataGridView
        {
            get;
        }

        public DataGridViewColumn SelectionColumn
        {
            get;
        }

        private int SelectionColumnIndex
        {
            get
            {
                return this.SelectionColumn.Index;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// EndEdit first commits any checkbox being edited, so its pending state does not override
        /// the new value; RefreshEdit at the end makes an open editor show the result. Rows whose
        /// selection cell is not a DataGridViewCheckBoxCell are skipped.
        /// </summary>
        public void SelectAll(bool selected)
        {
            this.DataGridView.EndEdit();

            foreach (DataGridViewRow row in this.DataGridView.Rows)
            {
                var selectionCell = row.Cells[this.SelectionColumnIndex] as DataGridViewCheckBoxCell;
                if (selectionCell != null)
                {
                    selectionCell.Value = selected;
                }
            }

            var selColumn = this.SelectionColumn as ISelectionDataGridViewColumn;
            selColumn.SetSelectAllValue(selected);

            this.OnSelectionChanged(EventArgs.Empty);

            this.DataGridView.RefreshEdit();
        }

        /// <summary>
        /// Only the given rows change, and then every row is scanned, so the header is checked only
        /// when all rows are. Example: with three rows, passing two with true while the third stays
        /// unchecked leaves the header unchecked. An empty grid counts as all selected.
        /// </summary>
        public void SelectRows(IEnumerable<DataGridViewRow> rows, bool selected)
        {
            this.DataGridView.EndEdit();

            foreach (var row in rows)
            {
                var selectionCell = row.Cells[this.SelectionColumnIndex] as DataGridViewCheckBoxCell;
                if (selectionCell != null)
                {
                    selectionCell.Value = selected;
                }
            }

            var allSelected = true;

            foreach (DataGridViewRow row in this.DataGridView.Rows)
            {
                var selectedForRow = Convert.ToBoolean(row.Cells[this.SelectionColumnIndex].EditedFormattedValue);
                if (!selectedForRow)
                {
                    allSelected = false;
                    break;
                }
            }

            var selColumn = this.SelectionColumn as ISelectionDataGridViewColumn;
            selColumn.SetSelectAllValue(allSelected);

            this.OnSelectionChanged(EventArgs.Empty);

            this.DataGridView.RefreshEdit();
        }

        private DataGridViewColumn GetSelectionColumn()
        {
            foreach (DataGridViewColumn column in this.DataGridView.Columns)
            {
                if (column is ISelectionDataGridViewColumn)
                {
                    return column;
                }
            }

            return null;
        }

        /// <summary>
        /// Header clicks (RowIndex -1) and other columns are ignored. ExtendSelection is raised
        /// before the scan, so rows its handlers change are counted. The clicked cell's new state
        /// is not yet committed here, which is why EditedFormattedValue is read.
        /// </summary>
        private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.SelectionColumn != null && e.RowIndex >= 0 && e.ColumnIndex == this.SelectionColumnIndex)
            {
                this.OnExtendSelection(e);

                var allSelected = true;

                foreach (DataGridViewRow row in this.DataGridView.Rows)
                {
                    var selectedForRow = Convert.ToBoolean(row.Cells[this.SelectionColumnIndex].EditedFormattedValue);
                    if (!selectedForRow)
                    {
                        allSelected = false;
                        break;
                    }
                }

                var selColumn = this.SelectionColumn as ISelectionDataGridViewColumn;
                selColumn.SetSelectAllValue(allSelected);

                this.OnSelectionChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Unchecks the header and raises SelectionChanged; the row cells keep whatever the new
        /// source gives them.
        /// </summary>
        private void DataGridView_DataSourceChanged(object sender, EventArgs e)
        {
            var selColumn = this.SelectionColumn as ISelectionDataGridViewColumn;
            selColumn?.SetSelectAllValue(false);

            this.OnSelectionChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Returns rows in grid order whose selection cell shows checked; a null value converts to
        /// false.
        /// </summary>
        public List<DataGridViewRow> GetSelectedRows()
        {
            var ret = new List<DataGridViewRow>();

            foreach (DataGridViewRow row in this.DataGridView.Rows)
            {
                var selectedForRow = Convert.ToBoolean(row.Cells[this.SelectionColumnIndex].EditedFormattedValue);
                if (selectedForRow)
                {
                    ret.Add(row);
                }
            }

            return ret;
        }

        #endregion

        #region Events

        public event EventHandler SelectionChanged;

        private void OnSelectionChanged(EventArgs e)
        {
            // The delegate is copied to a local so that an unsubscribe between the check and the
            // call cannot leave it null.
            var handler = this.SelectionChanged;

            if (handler != null)
            {
                handler.Invoke(this, e);
            }
        }

        /// <summary>
        /// Raised on a selection-cell click, with that click's event args, before the all-selected
        /// check.
        /// </summary>
        public event EventHandler<DataGridViewCellEventArgs> ExtendSelection;

        private void OnExtendSelection(DataGridViewCellEventArgs e)
        {
            var handler = this.ExtendSelection;

            if (handler != null)
            {
                handler.Invoke(this, e);
            }
        }
        #endregion
    }
}
