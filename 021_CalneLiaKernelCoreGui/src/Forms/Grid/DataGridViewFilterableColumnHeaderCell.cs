/*
 * Column header cell that, when the grid shows a filter row, paints the caption in the upper part
 * of the header and hosts a live filter control in the lower part. The control is a TextBox by
 * default, or a ComboBox or a CheckBox. Paint works out the split on each call, creates or reuses
 * the control, and moves it over the lower band every time the header repaints. Each change in the
 * control calls the grid filter manager's RebuildFilter, and FilterControlValue exposes the
 * control's current value. Combo filters are filled from the distinct values of the bound view,
 * with an all-values row whose value the manager treats as no condition.
 */
namespace CalneLia.Kernel.Core.Gui.Forms.Grid
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public class DataGridViewFilterableColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        #region Defines

        /// <summary>
        /// Display text of the row placed first in the list; its value, "*" or int.MinValue, is
        /// read by the filter manager as no condition.
        /// </summary>
        public const string FilterAllValuesText = "(Tout)";
        /// <summary>
        /// Display text shown for a DBNull entry; choosing that entry filters for null values.
        /// </summary>
        public const string FilterEmptyValuesText = "(Vide)";

        #endregion

        #region Constructors

        /// <summary>
        /// Defaults to a TextBox filter.
        /// </summary>
        public DataGridViewFilterableColumnHeaderCell()
            : this(typeof(TextBox))
        {
        }

        /// <summary>
        /// The type is checked only when Paint first needs the control; a type that is not a
        /// Control subclass then throws.
        /// </summary>
        public DataGridViewFilterableColumnHeaderCell(Type filterControlType)
        {
            this.FilterControlType = filterControlType;
        }

        #endregion

        #region Properties

        public Type FilterControlType
        {
            get;
            set;
        }

        public Control FilterControl
        {
            get;
            set;
        }

        /// <summary>
        /// Read live from the control: TextBox text, ComboBox SelectedValue or CheckBox state. It
        /// is null when no control exists or the control is of another type.
        /// </summary>
        public object FilterControlValue
        {
            get
            {
                return this.GetFilterControlValue();
            }
        }

        public DataGridViewFilterOperator FilterOperator
        {
            get;
            set;
        }

        #endregion

        #region DataGridViewColumnHeaderCell Overrides

        /// <summary>
        /// Without a filter row height the header paints normally. Otherwise the cell is split in
        /// two. Example: a 50-pixel header with a 22-pixel filter row gives a 28-pixel upper band
        /// at Y and a 22-pixel lower band at Y+28. The upper band grows downward and the lower band
        /// grows upward by the border height, so the lower band's background covers the upper
        /// band's bottom border. The border of the whole cell is painted last, and then the control
        /// is placed.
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
            // Sans ligne de filtre, le Paint de base sera utilisé
            int? extraRowHeight = this.GetFilterRowHeight();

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
                // The upper band gets every requested part, caption included; the lower band gets
                // only the background.
                var textPaintParts = DataGridViewPaintParts.All;
                textPaintParts &= paintParts;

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

                // The control is created inside Paint, so it appears only after the header has
                // been painted while attached to a grid.
                if (this.CreateFilterControl())
                {
                    // Default placement of the FilterControl
                    int borderWidth = this.OwningColumn.DisplayIndex == 0 ? 1 : 0;

                    // A CheckBox keeps its own size and is centred in the filter row. Example: a
                    // 100-pixel cell, a 22-pixel row and a 16×16 box give X = Left + borderWidth +
                    // 42 and Y = Bottom - 11 - 8 - 1.
                    if (this.FilterControl is CheckBox)
                    {
                        int cw = cellBounds.Width / 2;
                        int ch = extraRowHeight.Value / 2;
                        int fw = this.FilterControl.Width / 2;
                        int fh = this.FilterControl.Height / 2;

                        this.FilterControl.Location = new System.Drawing.Point(
                            cellBounds.Left + borderWidth + cw - fw,
                            cellBounds.Bottom - ch - fh - 1);
                    }
                    else
                    {
                        // Other controls are aligned to the bottom, one pixel above the cell edge,
                        // and stretched to the cell width less one pixel and the inset.
                        this.FilterControl.Location = new System.Drawing.Point(
                            cellBounds.Left + borderWidth,
                            cellBounds.Bottom - this.FilterControl.Height - 1);

                        this.FilterControl.Width = cellBounds.Width - (1 + borderWidth);
                    }
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns false and creates nothing unless the cell belongs to a column in a grid and that
        /// column is a Filterable IFilterableDataGridViewColumn. An existing control is reused only
        /// when its exact type is FilterControlType, since an instance of a derived type fails the
        /// subclass test. Changing FilterControlType therefore replaces the control on the next
        /// paint: the new control is named after the column, wired to its change event and added to
        /// the grid, and then the old one is disposed.
        /// </summary>
        private bool CreateFilterControl()
        {
            if (this.OwningColumn == null || this.OwningColumn.DataGridView == null)
            {
                return false;
            }

            var column = this.OwningColumn as IFilterableDataGridViewColumn;
            if (column == null || !column.Filterable)
            {
                return false;
            }

            // IsSubclassOf excludes Control itself, so FilterControlType must be a strict subclass
            // of Control.
            if (!this.FilterControlType.IsSubclassOf(typeof(Control)))
            {
                throw new InvalidCastException("Invalid filter control");
            }

            var oldControl = this.FilterControl;

            if (oldControl != null
                && this.FilterControlType.IsInstanceOfType(oldControl)
                && !oldControl.GetType().IsSubclassOf(this.FilterControlType))
            {
                this.FilterControl = oldControl;
            }
            else
            {
                this.FilterControl = (Control)SecurityUtils.SecureCreateInstance(this.FilterControlType);

                this.FilterControl.Name = this.OwningColumn.Name + "_FilterControl";
                this.FilterControl.Text = string.Empty;

                if (this.FilterControl is TextBox)
                {
                    ((TextBox)this.FilterControl).TextChanged += new EventHandler(this.Tb_TextChanged);
                }
                else if (this.FilterControl is ComboBox)
                {
                    var cb = (ComboBox)this.FilterControl;

                    // DropDownList stops typed text, so the combo's value can only come from
                    // SelectedValue of a list entry.
                    cb.DropDownStyle = ComboBoxStyle.DropDownList;

                    // The list is filled before SelectedIndexChanged is subscribed, so binding it
                    // does not trigger a filter rebuild.
                    this.InitializeComboBoxFilterControl(cb);

                    cb.SelectedIndexChanged += new EventHandler(this.Cb_SelectedIndexChanged);
                }
                else if (this.FilterControl is CheckBox)
                {
                    var cb = (CheckBox)this.FilterControl;
                    cb.AutoSize = true;
                    cb.TextImageRelation = TextImageRelation.Overlay;
                    cb.CheckedChanged += new EventHandler(this.Chk_CheckedChanged);
                }

                // The control is added as a child of the grid and sits over the header area.
                this.AddControlToGrid(this.FilterControl);

                if (oldControl != null)
                {
                    oldControl.Dispose();
                }
            }

            return this.FilterControl != null;
        }

        /// <summary>
        /// Each of the three change handlers rebuilds the grid's entire filter, not only this
        /// column's condition.
        /// </summary>
        private void Cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RebuildFilter();
        }

        private void Tb_TextChanged(object sender, EventArgs e)
        {
            this.RebuildFilter();
        }

        private void Chk_CheckedChanged(object sender, EventArgs e)
        {
            this.RebuildFilter();
        }

        private void AddControlToGrid(Control control)
        {
            if (!this.OwningColumn.DataGridView.Controls.Contains(control))
            {
                this.OwningColumn.DataGridView.Controls.Add(control);
            }
        }

        /// <summary>
        /// Null means there is no filter row, because the grid is not an IFilterableDataGridView or
        /// has AllowFiltering off; Paint then draws a plain header.
        /// </summary>
        private int? GetFilterRowHeight()
        {
            var owningColumn = this.OwningColumn;

            if (owningColumn == null || owningColumn.DataGridView == null
                || !(owningColumn.DataGridView is IFilterableDataGridView))
            {
                return null;
            }

            var fdgv = (IFilterableDataGridView)owningColumn.DataGridView;

            return !fdgv.AllowFiltering ? null : fdgv.FilterRowHeight;
        }

        /// <summary>
        /// Null when the cell is not in a grid that implements IFilterableDataGridView.
        /// </summary>
        private DataGridViewFilterManager GetFilterManager()
        {
            var owningColumn = this.OwningColumn;

            if (owningColumn == null || owningColumn.DataGridView == null
                || !(owningColumn.DataGridView is IFilterableDataGridView))
            {
                return null;
            }

            return ((IFilterableDataGridView)owningColumn.DataGridView).FilterManager;
        }

        private object GetFilterControlValue()
        {
            if (this.FilterControl is TextBox)
            {
                return ((TextBox)this.FilterControl).Text;
            }
            else if (this.FilterControl is ComboBox)
            {
                return ((ComboBox)this.FilterControl).SelectedValue;
            }
            else if (this.FilterControl is CheckBox)
            {
                return ((CheckBox)this.FilterControl).Checked;
            }

            return null;
        }

        /// <summary>
        /// Each branch unsubscribes the control's change handler, resets the control and subscribes
        /// again, so clearing the control does not rebuild the filter by itself.
        /// </summary>
        internal void ResetFilterControlValue()
        {
            if (this.FilterControl is TextBox)
            {
                var tb = (TextBox)this.FilterControl;

                tb.TextChanged -= new EventHandler(this.Tb_TextChanged);

                tb.ResetText();

                tb.TextChanged += new EventHandler(this.Tb_TextChanged);
            }
            else if (this.FilterControl is ComboBox)
            {
                var cb = (ComboBox)this.FilterControl;

                cb.SelectedIndexChanged -= new EventHandler(this.Cb_SelectedIndexChanged);

                // The list is reloaded from the current distinct values and left with no
                // selection, so the column adds no condition.
                this.InitializeComboBoxFilterControl(cb);

                cb.SelectedIndex = -1;

                cb.SelectedIndexChanged += new EventHandler(this.Cb_SelectedIndexChanged);
            }
            else if (this.FilterControl is CheckBox)
            {
                var chk = (CheckBox)this.FilterControl;

                chk.CheckedChanged -= new EventHandler(this.Chk_CheckedChanged);

                chk.Checked = false;

                chk.CheckedChanged += new EventHandler(this.Chk_CheckedChanged);
            }
        }

        /// <summary>
        /// Goes through the grid's filter manager so that the expression covers all columns.
        /// </summary>
        internal void RebuildFilter()
        {
            this.GetFilterManager().RebuildFilter();
        }

        /// <summary>
        /// A DataGridViewComboBoxColumn reuses its own lookup list and members, so the filter
        /// offers the same entries as the cells. Any other column gets the distinct values of its
        /// DataPropertyName from the bound view, with ValueMember set to the property and
        /// DisplayMember set to the property plus "_display". The members are set before DataSource
        /// so that binding uses them.
        /// </summary>
        public void InitializeComboBoxFilterControl(ComboBox cb)
        {
            if (this.OwningColumn is DataGridViewComboBoxColumn)
            {
                cb.ValueMember = ((DataGridViewComboBoxColumn)this.OwningColumn).ValueMember;
                cb.DisplayMember = ((DataGridViewComboBoxColumn)this.OwningColumn).DisplayMember;
                cb.DataSource = ((DataGridViewComboBoxColumn)this.OwningColumn).DataSource;
            }
            else
            {
                cb.ValueMember = this.OwningColumn.DataPropertyName;
                cb.DisplayMember = this.OwningColumn.DataPropertyName + "_display";

                var distinctTable = this.GetFilterManager().GetDistinctValuesForProperty(
                    this.OwningColumn.DataPropertyName,
                    this.OwningColumn.ValueType);

                cb.DataSource = this.CreateComboBoxFilterControlDataTable(
                    this.OwningColumn.DataPropertyName,
                    this.OwningColumn.ValueType,
                    distinctTable);
            }

            // Binding a DataSource selects the first item. Clearing the selection makes
            // SelectedValue null, which the manager reads as no condition.
            cb.SelectedIndex = -1;
        }

        /// <summary>
        /// Builds the combo list: a value column of the column's type and a string display column,
        /// with one row per distinct value in ascending order and DBNull shown as the empty-values
        /// text. String and int columns also get the all-values row at index 0; bool columns do
        /// not. Example for a string column with values "b" and "a": ("*", all-values text), ("a",
        /// "a"), ("b", "b").
        /// </summary>
        private DataTable CreateComboBoxFilterControlDataTable(
            string propertyName,
            Type valueType,
            DataTable distinctTable)
        {
            var dv = distinctTable.DefaultView;
            dv.Sort = propertyName + " asc";

            // ToTable on the sorted view copies the rows in sort order, so the loop below reads
            // them in ascending order.
            var sortedDistinctTable = dv.ToTable();

            var dt = new DataTable();

            var valueMember = propertyName;
            var displayMember = propertyName + "_display";

            dt.Columns.Add(valueMember, valueType);
            dt.Columns.Add(displayMember, typeof(string));

            foreach (DataRow dr in sortedDistinctTable.Rows)
            {
                var row = dt.NewRow();
                row[valueMember] = dr[valueMember];
                row[displayMember] = dr[valueMember];

                if (dr[valueMember] == DBNull.Value)
                {
                    row[displayMember] = FilterEmptyValuesText;
                }

                dt.Rows.Add(row);
            }

            if (valueType == typeof(string))
            {
                DataRow row = dt.NewRow();
                row[valueMember] = "*";
                row[displayMember] = FilterAllValuesText;

                dt.Rows.InsertAt(row, 0);
            }
            else if (valueType == typeof(int))
            {
                DataRow row = dt.NewRow();
                row[valueMember] = int.MinValue;
                row[displayMember] = FilterAllValuesText;

                dt.Rows.InsertAt(row, 0);
            }

            return dt;
        }

        #endregion
    }
}
