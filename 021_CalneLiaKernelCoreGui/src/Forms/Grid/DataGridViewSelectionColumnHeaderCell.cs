/*
 * Column header cell for the selection column. When the grid has selection enabled, it paints the
 * header in two bands and hosts a CheckBox in the lower band that checks or unchecks every row.
 * The CheckBox is created lazily during Paint and centred in the lower band on every repaint. Its
 * clicks are forwarded to the grid's DataGridViewSelectionManager.SelectAll.
 */
namespace CalneLia.Kernel.Core.Gui.Forms.Grid
{
    using System;
    using System.Windows.Forms;

    public class DataGridViewSelectionColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        #region Properties

        public CheckBox SelectionControl
        {
            get;
            set;
        }

        /// <summary>
        /// Reads false and ignores writes until Paint has created the CheckBox.
        /// </summary>
        public bool SelectionControlValue
        {
            get
            {
                return this.GetSelectionControlValue();
            }

            set
            {
                this.SetSelectionControlValue(value);
            }
        }

        #endregion

        #region DataGridViewColumnHeaderCell Overrides

        /// <summary>
        /// Uses the same two-band layout as the filterable header cell, with the band height taken
        /// from ISelectableDataGridView.FilterRowHeight.
        /// </summary>
        protected override void Paint(
            System.Drawing.Graphics graphics,
            System.Drawing.Rectangle clipBounds,
            System.Drawing.Rectangle cellBounds,
            int rowIndex,
            DataGridViewElementStates dataGridViewElementState,
            object value,
            object formattedValue,
            string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // Sans ligne de sélection, le Paint de base sera utilisé
            int? extraRowHeight = this.GetExtraRowHeight();

            if (!extraRowHeight.HasValue)
            {
                base.Paint(
                    graphics,
                    clipBounds,
                    cellBounds,
                    rowIndex,
                    dataGridViewElementState,
                    value,
                    formattedValue,
                    errorText,
                    cellStyle,
                    advancedBorderStyle,
                    paintParts);
            }
            else
            {
                // First paint the borders and background of the cell.
                var textBounds = new System.Drawing.Rectangle(
                    cellBounds.X,
                    cellBounds.Y,
                    cellBounds.Width,
                    cellBounds.Height - extraRowHeight.Value);

                var extraBounds = new System.Drawing.Rectangle(
                    cellBounds.X,
                    cellBounds.Y + textBounds.Height,
                    cellBounds.Width,
                    extraRowHeight.Value);

                var bWidths = this.BorderWidths(advancedBorderStyle);
                var textPaintParts = DataGridViewPaintParts.All;
                // With ContentForeground masked out, the header caption is not drawn in the upper
                // band and only the checkbox shows.
                textPaintParts &= ~DataGridViewPaintParts.ContentForeground;

                // compense la disparition des bordures de l'extraRowHeight
                textBounds.Height += bWidths.Height;
                base.Paint(
                    graphics,
                    clipBounds,
                    textBounds,
                    rowIndex,
                    dataGridViewElementState,
                    value,
                    formattedValue,
                    errorText,
                    cellStyle,
                    advancedBorderStyle,
                    textPaintParts);

                DataGridViewPaintParts extraPaintParts = DataGridViewPaintParts.Background;

                // compense la disparition des bordures de texteBounds
                extraBounds.Y -= bWidths.Height;
                extraBounds.Height += bWidths.Height;
                base.Paint(
                    graphics,
                    clipBounds,
                    extraBounds,
                    rowIndex,
                    dataGridViewElementState,
                    value,
                    formattedValue,
                    errorText,
                    cellStyle,
                    advancedBorderStyle,
                    extraPaintParts);

                DataGridViewPaintParts bordersPaintParts = DataGridViewPaintParts.Border;

                // Then paint the borders
                base.Paint(
                    graphics,
                    clipBounds,
                    cellBounds,
                    rowIndex,
                    dataGridViewElementState,
                    value,
                    formattedValue,
                    errorText,
                    cellStyle,
                    advancedBorderStyle,
                    bordersPaintParts);

                // Runs on each paint. Example: an 80-pixel cell, a 20-pixel row and a 14×14 box
                // give X = Left + borderWidth + 40 - 7 and Y = Bottom - 10 - 7 - 1.
                if (this.CreateSelectionControl())
                {
                    // Default placement of the SelectionControl
                    int borderWidth = this.OwningColumn.DisplayIndex == 0 ? 1 : 0;

                    int cw = cellBounds.Width / 2;
                    int ch = extraRowHeight.Value / 2;
                    int fw = this.SelectionControl.Width / 2;
                    int fh = this.SelectionControl.Height / 2;

                    this.SelectionControl.Location = new System.Drawing.Point(
                        cellBounds.Left + borderWidth + cw - fw,
                        cellBounds.Bottom - ch - fh - 1);
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The CheckBox is created once and then kept, and only for a column that implements
        /// ISelectionDataGridViewColumn inside a grid.
        /// </summary>
        private bool CreateSelectionControl()
        {
            if (this.OwningColumn == null || this.OwningColumn.DataGridView == null)
            {
                return false;
            }

            var column = this.OwningColumn as ISelectionDataGridViewColumn;

            if (column == null)
            {
                return false;
            }

            if (this.SelectionControl == null)
            {
                this.SelectionControl = new CheckBox();

                this.SelectionControl.Name = this.OwningColumn.Name + "_SelectionControl";
                this.SelectionControl.Text = string.Empty;
                this.SelectionControl.AutoSize = true;
                this.SelectionControl.TextImageRelation = TextImageRelation.Overlay;

                // Click is raised only by user clicks, not by setting Checked from code, so
                // SelectionControlValue does not loop back into SelectAll.
                this.SelectionControl.Click += new EventHandler(this.Cb_Click);

                this.AddControlToGrid(this.SelectionControl);
            }

            return this.SelectionControl != null;
        }

        /// <summary>
        /// Applies the box's new Checked state to every row; nothing happens if the grid has no
        /// selection manager.
        /// </summary>
        private void Cb_Click(object sender, EventArgs e)
        {
            var cb = (CheckBox)sender;

            var sm = this.GetSelectionManager();

            if (sm != null)
            {
                sm.SelectAll(cb.Checked);
            }
        }

        private void AddControlToGrid(Control control)
        {
            if (!this.OwningColumn.DataGridView.Controls.Contains(control))
            {
                this.OwningColumn.DataGridView.Controls.Add(control);
            }
        }

        /// <summary>
        /// Null, meaning a plain header, unless the grid implements ISelectableDataGridView with
        /// AllowSelection on; the band height comes from the grid's FilterRowHeight.
        /// </summary>
        private int? GetExtraRowHeight()
        {
            var owningColumn = this.OwningColumn;

            if (owningColumn == null || owningColumn.DataGridView == null
                || !(owningColumn.DataGridView is ISelectableDataGridView))
            {
                return null;
            }

            var fdgv = (ISelectableDataGridView)owningColumn.DataGridView;

            return !fdgv.AllowSelection ? null : fdgv.FilterRowHeight;
        }

        private bool GetSelectionControlValue()
        {
            if (this.SelectionControl != null)
            {
                return this.SelectionControl.Checked;
            }

            return false;
        }

        private void SetSelectionControlValue(bool value)
        {
            if (this.SelectionControl != null)
            {
                this.SelectionControl.Checked = value;
            }
        }

        /// <summary>
        /// Null when the cell is not in an ISelectableDataGridView.
        /// </summary>
        private DataGridViewSelectionManager GetSelectionManager()
        {
            var owningColumn = this.OwningColumn;

            if (owningColumn == null || owningColumn.DataGridView == null
                || !(owningColumn.DataGridView is ISelectableDataGridView))
            {
                return null;
            }

            return ((ISelectableDataGridView)owningColumn.DataGridView).SelectionManager;
        }
        #endregion
    }
}
