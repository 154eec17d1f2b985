// Stands in for the Janus GridEX control (Janus.Windows.GridEX): rows and cells over the bound items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Janus.Windows.GridEX
{
    public class GridEXRow
    {
        private readonly GridEX _gridEX;
        internal readonly List<GridEXRow> ChildRows = new List<GridEXRow>();
        internal object GroupValue;
        private GridEXCellCollection _cells;

        internal GridEXRow(GridEX gridEX, GridEXTable table, object dataRow, RowType rowType)
        {
            _gridEX = gridEX;
            Table = table;
            DataRow = dataRow;
            RowType = rowType;
        }

        public GridEX GridEX { get { return _gridEX; } }
        public GridEXTable Table { get; private set; }
        public object DataRow { get; private set; }
        public RowType RowType { get; private set; }
        public GridEXRow Parent { get; internal set; }
        public GridEXGroup Group { get; internal set; }
        public string GroupCaption { get; internal set; }
        public GridEXFormatStyle RowStyle { get; set; }
        public int Position { get { return _gridEX.IndexOfDisplayed(this); } }
        public int RowIndex { get { return Position; } }
        public int Children { get { return ChildRows.Count; } }
        public bool Expanded { get; set; } = true;
        public bool Selected { get { return _gridEX.IsRowSelected(this); } }
        public object ParentRow { get { return Parent; } }

        public GridEXCellCollection Cells { get { return _cells ?? (_cells = new GridEXCellCollection(this)); } }

        public bool IsChecked
        {
            get { return CheckState == RowCheckState.Checked; }
            set { CheckState = value ? RowCheckState.Checked : RowCheckState.Unchecked; }
        }

        public RowCheckState CheckState
        {
            get { return _gridEX.GetCheckState(this); }
            set { _gridEX.SetCheckState(this, value, true, false); }
        }

        public GridEXRow[] GetChildRows() { return ChildRows.ToArray(); }

        public GridEXRow[] GetChildRows(GridEXTable table) { return ChildRows.FindAll(r => r.Table == table).ToArray(); }

        /// <summary>The records under this row: itself for a record, else those of its children.</summary>
        internal void CollectRecords(List<GridEXRow> into)
        {
            if (RowType == RowType.Record) into.Add(this);
            foreach (GridEXRow child in ChildRows) child.CollectRecords(into);
        }

        public void Delete() { _gridEX.DeleteRow(this); }
        public void BeginEdit() { }
        public void EndEdit() { _gridEX.RefreshRow(this); }
        /// <summary>
        /// CancelEdit has an empty body in this stub. Setting a cell's Value writes to the data
        /// item at once, so cancelling undoes nothing. In Janus GridEX, CancelEdit discards the
        /// edits made to the row since BeginEdit.
        /// </summary>
        public void CancelEdit() { }

        /// <summary>The row's visible cells as text, separated by tabs, as copied to the clipboard.</summary>
        public string GetClipString()
        {
            List<string> parts = new List<string>();
            foreach (GridEXColumn c in _gridEX.VisibleColumns()) parts.Add(Cells[c].Text);
            return string.Join("\t", parts);
        }

        public GridEXFormatStyle Format() { return RowStyle; }

        public object GetSubTotal(GridEXColumn column, AggregateFunction aggregateFunction)
        {
            List<GridEXRow> records = new List<GridEXRow>();
            CollectRecords(records);
            return GridEX.Aggregate(records, column, aggregateFunction);
        }
    }

    public class GridEXCell
    {
        private object _value;
        private bool _hasUnboundValue;

        internal GridEXCell(GridEXRow row, GridEXColumn column) { Row = row; Column = column; }

        public GridEXRow Row { get; private set; }
        public GridEXColumn Column { get; private set; }
        public GridEXFormatStyle FormatStyle { get; set; }
        public string ToolTipText { get; set; }
        public System.Drawing.Image Image { get; set; }
        public bool DataChanged { get; internal set; }

        public object Value
        {
            get
            {
                if (Row.RowType == RowType.GroupHeader && Row.Group != null && Row.Group.Column == Column) return Row.GroupValue;
                if (_hasUnboundValue || Column.BoundMode == ColumnBoundMode.Unbound) return _value;
                if (Row.DataRow is object[]) return Column.GetValue(Row.DataRow);
                object target;
                PropertyDescriptor pd = Column.GetDescriptor(Row.DataRow, out target);
                return pd == null ? _value : pd.GetValue(target);
            }
            set
            {
                object target = null;
                PropertyDescriptor pd = Column.BoundMode == ColumnBoundMode.Unbound ? null : Column.GetDescriptor(Row.DataRow, out target);
                if (pd != null && !pd.IsReadOnly)
                {
                    pd.SetValue(target, ConvertTo(value, pd.PropertyType));
                }
                else
                {
                    _value = value;
                    _hasUnboundValue = true;
                }
                DataChanged = true;
                Row.GridEX?.RefreshRow(Row);
            }
        }

        public string Text { get { return Column.FormatValue(Value); } set { Value = value; } }

        internal static object ConvertTo(object value, Type type)
        {
            if (value == null || value == DBNull.Value) return null;
            if (type.IsInstanceOfType(value)) return value;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (value is string s && s.Length == 0 && (t != typeof(string))) return null;
            if (t.IsEnum) return value is string es ? Enum.Parse(t, es) : Enum.ToObject(t, value);
            TypeConverter tc = TypeDescriptor.GetConverter(t);
            if (tc.CanConvertFrom(value.GetType())) return tc.ConvertFrom(null, System.Globalization.CultureInfo.CurrentCulture, value);
            return Convert.ChangeType(value, t);
        }
    }

    public class GridEXCellCollection : IEnumerable
    {
        private readonly GridEXRow _row;
        private readonly Dictionary<GridEXColumn, GridEXCell> _cells = new Dictionary<GridEXColumn, GridEXCell>();

        internal GridEXCellCollection(GridEXRow row) { _row = row; }

        public GridEXCell this[GridEXColumn column]
        {
            get
            {
                if (column == null) return null;
                GridEXCell cell;
                if (!_cells.TryGetValue(column, out cell)) _cells[column] = cell = new GridEXCell(_row, column);
                return cell;
            }
        }

        public GridEXCell this[string key] { get { return this[_row.Table.Columns[key]]; } }
        public GridEXCell this[int index] { get { return this[_row.Table.Columns[index]]; } }
        public int Count { get { return _row.Table.Columns.Count; } }

        public IEnumerator GetEnumerator()
        {
            foreach (GridEXColumn c in _row.Table.Columns) yield return this[c];
        }
    }

    public class GridEXSelectedItem
    {
        internal GridEXSelectedItem(GridEXRow row) { Row = row; }
        internal GridEXRow Row { get; private set; }
        public RowType RowType { get { return Row.RowType; } }
        public int Position { get { return Row.Position; } }
        public GridEXTable Table { get { return Row.Table; } }
        public GridEXRow GetRow() { return Row; }
    }

    public class GridEXSelectedItemCollection : IEnumerable
    {
        private readonly GridEX _gridEX;
        internal GridEXSelectedItemCollection(GridEX gridEX) { _gridEX = gridEX; }

        private List<GridEXSelectedItem> Items()
        {
            List<GridEXSelectedItem> items = new List<GridEXSelectedItem>();
            foreach (GridEXRow r in _gridEX.SelectedRows()) items.Add(new GridEXSelectedItem(r));
            return items;
        }

        public int Count { get { return Items().Count; } }
        public GridEXSelectedItem this[int index] { get { return Items()[index]; } }
        public void Add(int position) { _gridEX.SelectRow(position, true); }
        public void Clear() { _gridEX.ClearSelection(); }
        public void SelectAll() { _gridEX.SelectAllRows(); }
        public IEnumerator GetEnumerator() { return Items().GetEnumerator(); }
    }

    public class GridEXBuiltInTexts
    {
        private readonly Dictionary<GridEXBuiltInText, string> _texts = new Dictionary<GridEXBuiltInText, string>();
        internal Action Changed;

        public string this[GridEXBuiltInText text]
        {
            get { string s; return _texts.TryGetValue(text, out s) ? s : DefaultText(text); }
            set { _texts[text] = value; Changed?.Invoke(); }
        }

        private static string DefaultText(GridEXBuiltInText text)
        {
            switch (text)
            {
                case GridEXBuiltInText.InvalidRowIndex: return "Invalid row index.";
                case GridEXBuiltInText.ofWord: return "of";
                default: return "";
            }
        }
    }
}
