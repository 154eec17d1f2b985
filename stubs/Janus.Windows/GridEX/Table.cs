// Stands in for the Janus GridEX control (Janus.Windows.GridEX): the table, its columns, groups,
// sort keys, format conditions and styles that the screens set up.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Janus.Data;

namespace Janus.Windows.GridEX
{
    /// <summary>A collection that tells its owner grid when it changes, so the display follows.</summary>
    public abstract class GridEXCollection<T> : JanusCollectionBase, IEnumerable<T> where T : class
    {
        internal Action Changed;

        public T this[int index] { get { return (T)List[index]; } }
        public int Add(T item) { return List.Add(item); }
        public void Insert(int index, T item) { List.Insert(index, item); }
        public void Remove(T item) { List.Remove(item); }
        public bool Contains(T item) { return List.Contains(item); }
        public int IndexOf(T item) { return List.IndexOf(item); }
        public void AddRange(T[] items) { foreach (T item in items) Add(item); }
        public T[] ToArray() { T[] a = new T[Count]; List.CopyTo(a, 0); return a; }
        protected override void OnInsertComplete(int index, object value) { OnItemAdded((T)value); Changed?.Invoke(); }
        protected override void OnRemoveComplete(int index, object value) { Changed?.Invoke(); }
        protected override void OnClearComplete() { Changed?.Invoke(); }
        protected virtual void OnItemAdded(T item) { }
        IEnumerator<T> IEnumerable<T>.GetEnumerator() { foreach (T item in List) yield return item; }
    }

    public class GridEXTable
    {
        private GridEX _gridEX;

        public GridEXTable()
        {
            Columns = new GridEXColumnCollection(this);
            Groups = new GridEXGroupCollection();
            SortKeys = new GridEXSortKeyCollection();
            FormatConditions = new GridEXFormatConditionCollection();
            ChildTables = new GridEXTableCollection(this);
            ColumnSets = new GridEXColumnSetCollection(this);
            GroupHeaderTotals = new GridEXGroupHeaderTotalCollection();
            SelfReferencingSettings = new GridEXSelfReferencingSettings();
            Action changed = () => _gridEX?.OnStructureChanged();
            Columns.Changed = changed;
            Groups.Changed = changed;
            SortKeys.Changed = changed;
            FormatConditions.Changed = () => _gridEX?.Invalidate(true);
        }

        public string Key { get; set; } = "";
        public string Caption { get; set; } = "";
        public string DataMember { get; set; } = "";
        public GridEXColumnCollection Columns { get; private set; }
        public GridEXGroupCollection Groups { get; private set; }
        public GridEXSortKeyCollection SortKeys { get; private set; }
        public GridEXFormatConditionCollection FormatConditions { get; private set; }
        public GridEXTableCollection ChildTables { get; private set; }
        public GridEXColumnSetCollection ColumnSets { get; private set; }
        public GridEXGroupHeaderTotalCollection GroupHeaderTotals { get; private set; }
        public GridEXSelfReferencingSettings SelfReferencingSettings { get; private set; }
        public HierarchicalMode HierarchicalMode { get; set; }
        public GridEXTable ParentTable { get; internal set; }
        public InheritableBoolean AllowDelete { get; set; }
        public InheritableBoolean AllowEdit { get; set; }
        public InheritableBoolean AllowAddNew { get; set; }
        public InheritableBoolean TableHeader { get; set; }
        public InheritableBoolean RepeatHeaders { get; set; }
        public bool ShowGroupConditionCount { get; set; }
        public InheritableBoolean HideColumnsWhenGrouped { get; set; }
        public InheritableBoolean ColumnSetHeaders { get; set; }
        public int HeaderLines { get; set; } = 1;
        public int ColumnSetRowCount { get; set; } = 1;
        public Color GridLineColor { get; set; }
        public CellLayoutMode CellLayoutMode { get; set; }
        public GroupMode GroupMode { get; set; }
        public GridEXFilterCondition FilterCondition { get; set; }

        public GridEX GridEX
        {
            get { return _gridEX ?? ParentTable?.GridEX; }
            internal set { _gridEX = value; }
        }
    }

    public class GridEXTableCollection : GridEXCollection<GridEXTable>
    {
        private readonly GridEXTable _owner;
        internal GridEXTableCollection(GridEXTable owner) { _owner = owner; }
        protected override void OnItemAdded(GridEXTable item) { item.ParentTable = _owner; }
    }

    public class GridEXSelfReferencingSettings
    {
        public string ChildListMember { get; set; }
        public GridEXColumn ExpandColumn { get; set; }
        public bool AutoSizeColumnOnExpand { get; set; }
    }

    public class GridEXColumn
    {
        public GridEXColumn() : this("") { }
        public GridEXColumn(string key) : this(key, ColumnType.Text) { }
        public GridEXColumn(string key, ColumnType columnType) : this(key, columnType, columnType == ColumnType.CheckBox ? EditType.CheckBox : EditType.TextBox) { }
        public GridEXColumn(string key, ColumnType columnType, EditType editType)
        {
            Key = key;
            Caption = key;
            DataMember = key;
            ColumnType = columnType;
            EditType = editType;
            CellStyle = new GridEXFormatStyle();
            HeaderStyle = new GridEXFormatStyle();
            ValueList = new GridEXValueListItemCollection();
        }

        private string _caption;
        private int _width = 100;
        private bool _visible = true;
        private int _position = -1;
        private EditType _editType;
        private ColumnType _columnType;
        private string _formatString = "";
        private TextAlignment _textAlignment;

        private void Changed() { Table?.GridEX?.OnColumnChanged(); }

        internal void SetWidth(int width) { _width = width; }

        public string Key { get; set; }
        public string DataMember { get; set; }
        public string Caption { get { return _caption; } set { _caption = value; Changed(); } }
        public int Width { get { return _width; } set { if (_width == value) return; _width = value; Changed(); } }
        public bool Visible { get { return _visible; } set { if (_visible == value) return; _visible = value; Changed(); } }
        public int Position { get { return _position; } set { _position = value; Changed(); } }
        public EditType EditType { get { return _editType; } set { _editType = value; Changed(); } }
        public ColumnType ColumnType { get { return _columnType; } set { _columnType = value; Changed(); } }
        public string FormatString { get { return _formatString; } set { _formatString = value ?? ""; Changed(); } }
        public TextAlignment TextAlignment { get { return _textAlignment; } set { _textAlignment = value; Changed(); } }
        public FilterEditType FilterEditType { get; set; }
        public int MaxLength { get; set; }
        public TextAlignment HeaderAlignment { get; set; }
        public object Tag { get; set; }
        public GridEXValueListItemCollection ValueList { get; private set; }
        public bool HasValueList { get; set; }
        private bool _actAsSelector;
        private bool _showRowSelector;
        public bool ActAsSelector { get { return _actAsSelector; } set { _actAsSelector = value; Changed(); } }
        public bool ShowRowSelector { get { return _showRowSelector; } set { _showRowSelector = value; Changed(); } }
        public bool Selectable { get; set; } = true;
        public GridEXFormatStyle CellStyle { get; set; }
        public GridEXFormatStyle HeaderStyle { get; set; }
        public bool AllowSize { get; set; } = true;
        public bool AllowDrag { get; set; } = true;
        public InheritableBoolean AllowRemove { get; set; }
        public bool AllowSort { get; set; } = true;
        public ColumnBoundMode BoundMode { get; set; }
        public CellButtonDisplayMode ButtonDisplayMode { get; set; }
        public Image ButtonImage { get; set; }
        public ButtonStyle ButtonStyle { get; set; }
        public string ButtonToolTipText { get; set; }
        public object CheckBoxNullValue { get; set; }
        public string DefaultGroupPrefix { get; set; }
        public EditTarget EditTarget { get; set; }
        public IComparer GroupComparer { get; set; }
        public string HeaderToolTip { get; set; }
        public InheritableBoolean HideWhenGrouped { get; set; }
        public Image Image { get; set; }
        public string InputMask { get; set; }
        public int MaxLines { get; set; } = 1;
        public ColumnOwnerDrawnMode OwnerDrawnMode { get; set; }
        public bool ShowInFieldChooser { get; set; } = true;
        public StringTrimming Trimming { get; set; }
        public bool WordWrap { get; set; }
        public CellToolTip CellToolTip { get; set; }
        public AggregateFunction AggregateFunction { get; set; }
        public GridEXTable Table { get; internal set; }
        public int Index { get { return Table == null ? -1 : Table.Columns.IndexOf(this); } }
        public GridEX GridEX { get { return Table?.GridEX; } }

        /// <summary>The group of the root table that groups on this column, if any.</summary>
        public GridEXGroup Group
        {
            get
            {
                if (Table == null) return null;
                foreach (GridEXGroup g in Table.Groups)
                    if (g.Column == this) return g;
                return null;
            }
        }

        public bool IsGrouped { get { return Group != null; } }

        /// <summary>Reads the value this column shows for a data item.</summary>
        internal object GetValue(object item)
        {
            if (item is object[] values)
            {
                int i = Table == null ? -1 : Table.Columns.IndexOf(this);
                return i >= 0 && i < values.Length ? values[i] : null;
            }
            if (item == null || string.IsNullOrEmpty(DataMember)) return null;
            object current = item;
            foreach (string part in DataMember.Split('.'))
            {
                if (current == null) return null;
                PropertyDescriptor pd = TypeDescriptor.GetProperties(current).Find(part, true);
                if (pd == null) return null;
                current = pd.GetValue(current);
            }
            return current;
        }

        internal PropertyDescriptor GetDescriptor(object item, out object target)
        {
            target = item;
            if (item == null || string.IsNullOrEmpty(DataMember)) return null;
            string[] parts = DataMember.Split('.');
            for (int i = 0; i < parts.Length - 1 && target != null; i++)
            {
                PropertyDescriptor p = TypeDescriptor.GetProperties(target).Find(parts[i], true);
                target = p?.GetValue(target);
            }
            return target == null ? null : TypeDescriptor.GetProperties(target).Find(parts[parts.Length - 1], true);
        }

        /// <summary>The text shown for a value: the value list's text, else the value formatted.</summary>
        internal string FormatValue(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            foreach (GridEXValueListItem v in ValueList)
                if (Equals(v.Value, value)) return v.Text;
            if (!string.IsNullOrEmpty(FormatString) && value is IFormattable f) return f.ToString(FormatString, null);
            return value.ToString();
        }
    }

    public class GridEXColumnCollection : GridEXCollection<GridEXColumn>
    {
        private readonly GridEXTable _table;
        internal GridEXColumnCollection(GridEXTable table) { _table = table; }

        public GridEXColumn this[string key]
        {
            get
            {
                foreach (GridEXColumn c in List)
                    if (string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        public GridEXColumn Add(string key) { return Add(key, ColumnType.Text); }
        public GridEXColumn Add(string key, ColumnType columnType) { GridEXColumn c = new GridEXColumn(key, columnType); Add(c); return c; }
        public GridEXColumn Add(string key, ColumnType columnType, EditType editType) { GridEXColumn c = new GridEXColumn(key, columnType, editType); Add(c); return c; }
        public bool Contains(string key) { return this[key] != null; }
        public void Remove(string key) { GridEXColumn c = this[key]; if (c != null) Remove(c); }
        protected override void OnItemAdded(GridEXColumn item) { item.Table = _table; }
    }

    public class GridEXGroup
    {
        public GridEXGroup() { }
        public GridEXGroup(GridEXColumn column) : this(column, SortOrder.Ascending) { }
        public GridEXGroup(GridEXColumn column, SortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridEXGroup(GridEXColumn column, SortOrder sortOrder, GroupInterval groupInterval) : this(column, sortOrder) { GroupInterval = groupInterval; }

        public GridEXColumn Column { get; set; }
        public SortOrder SortOrder { get; set; } = SortOrder.Ascending;
        public GridEXCustomGroup CustomGroup { get; set; }
        public string GroupPrefix { get; set; }
        public string HeaderCaption { get; set; }
        public bool AllowRemove { get; set; } = true;
        public FormatMode GroupFormatMode { get; set; }
        public string GroupFormatString { get; set; }
        public bool Collapsed { get; set; }
        public GroupInterval GroupInterval { get; set; }

        public int Index { get { return Column?.Table == null ? -1 : Column.Table.Groups.IndexOf(this); } }

        public void Collapse() { Collapsed = true; }

        /// <summary>The value a data item is grouped under.</summary>
        internal object GetGroupValue(object item)
        {
            if (CustomGroup != null && CustomGroup.CustomGroupType == CustomGroupType.ConditionalGroupRows)
            {
                foreach (GridEXCustomGroupRow r in CustomGroup.GroupRows)
                    if (r.Condition == null || r.Condition.Evaluate(item)) return r.GroupCaption ?? HeaderCaption;
                return null;
            }
            if (CustomGroup != null && CustomGroup.CompositeColumns != null)
            {
                List<string> parts = new List<string>();
                foreach (GridEXColumn c in CustomGroup.CompositeColumns) parts.Add(c.FormatValue(c.GetValue(item)));
                return string.Join(" - ", parts);
            }
            object value = Column?.GetValue(item);
            if (value is DateTime d)
            {
                if (GroupInterval == GroupInterval.Month) return new DateTime(d.Year, d.Month, 1);
                if (GroupInterval == GroupInterval.Year) return new DateTime(d.Year, 1, 1);
                if (GroupInterval == GroupInterval.Date) return d.Date;
            }
            return value;
        }

        internal string GetCaption(object value)
        {
            string text = value == null ? "" : (Column != null && CustomGroup == null ? Column.FormatValue(value) : value.ToString());
            if (value is DateTime d && GroupInterval == GroupInterval.Month) text = d.ToString("MMMM yyyy");
            else if (value is DateTime y && GroupInterval == GroupInterval.Year) text = y.Year.ToString();
            if (!string.IsNullOrEmpty(GroupFormatString) && value is IFormattable f) text = f.ToString(GroupFormatString, null);
            string prefix = GroupPrefix ?? (Column != null ? (Column.DefaultGroupPrefix ?? Column.Caption + ": ") : "");
            return prefix + text;
        }
    }

    public class GridEXGroupCollection : GridEXCollection<GridEXGroup>
    {
        public GridEXGroup Add(GridEXColumn column) { GridEXGroup g = new GridEXGroup(column); Add(g); return g; }
    }

    public class GridEXCustomGroup
    {
        public CustomGroupType CustomGroupType { get; set; }
        public GridEXColumn[] CompositeColumns { get; set; }
        public List<GridEXCustomGroupRow> GroupRows { get; } = new List<GridEXCustomGroupRow>();
    }

    /// <summary>A group of a conditional custom group: the records that meet its condition.</summary>
    public class GridEXCustomGroupRow
    {
        public GridEXFilterCondition Condition { get; set; }
        public string GroupCaption { get; set; }
        public bool ShowRemainingRows { get; set; }
    }

    public class GridEXSortKey
    {
        public GridEXSortKey() { }
        public GridEXSortKey(GridEXColumn column, SortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridEXColumn Column { get; set; }
        public SortOrder SortOrder { get; set; }
    }

    public class GridEXSortKeyCollection : GridEXCollection<GridEXSortKey>
    {
        public GridEXSortKey Add(GridEXColumn column, SortOrder sortOrder) { GridEXSortKey k = new GridEXSortKey(column, sortOrder); Add(k); return k; }
    }

    public class GridEXFormatStyle
    {
        public GridEXFormatStyle() { }

        /// <summary>A copy of another style.</summary>
        public GridEXFormatStyle(GridEXFormatStyle style)
        {
            if (style == null) return;
            foreach (System.Reflection.PropertyInfo p in typeof(GridEXFormatStyle).GetProperties())
                if (p.CanWrite) p.SetValue(this, p.GetValue(style, null), null);
        }

        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColorGradient { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public FontStyle FontStyle { get; set; } = FontStyle.Regular;
        public TriState FontBold { get; set; }
        public TriState FontItalic { get; set; }
        public TriState FontStrikeout { get; set; }
        public TriState FontUnderline { get; set; }
        public Font Font { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public Image Image { get; set; }
        public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
        public ImageVerticalAlignment ImageVerticalAlignment { get; set; }
        public BackgroundImageDrawMode BackgroundImageDrawMode { get; set; }
        public Image BackgroundImage { get; set; }
        public Color BackColorAlphaMode { get; set; }
        public StringTrimming Trimming { get; set; }
        public BackgroundGradientMode BackgroundGradientMode { get; set; }
        public TextAlignment LineAlignment { get; set; }

        internal bool IsBold { get { return FontBold == TriState.True || (FontStyle & System.Drawing.FontStyle.Bold) != 0 || (Font != null && Font.Bold); } }
        internal bool IsItalic { get { return FontItalic == TriState.True || (FontStyle & System.Drawing.FontStyle.Italic) != 0; } }
        internal bool IsStrikeout { get { return FontStrikeout == TriState.True || (FontStyle & System.Drawing.FontStyle.Strikeout) != 0; } }
    }

    public class GridEXFilterCondition
    {
        public GridEXFilterCondition() { }
        public GridEXFilterCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1)
        {
            Column = column; ConditionOperator = conditionOperator; Value1 = value1;
        }
        public GridEXColumn Column { get; set; }
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        private readonly List<KeyValuePair<LogicalOperator, GridEXFilterCondition>> _conditions = new List<KeyValuePair<LogicalOperator, GridEXFilterCondition>>();

        public void AddCondition(GridEXFilterCondition condition) { AddCondition(LogicalOperator.And, condition); }

        public void AddCondition(LogicalOperator logicalOperator, GridEXFilterCondition condition)
        {
            _conditions.Add(new KeyValuePair<LogicalOperator, GridEXFilterCondition>(logicalOperator, condition));
        }

        public GridEXFilterCondition Clone()
        {
            GridEXFilterCondition c = new GridEXFilterCondition(Column, ConditionOperator, Value1) { Value2 = Value2 };
            c._conditions.AddRange(_conditions);
            return c;
        }

        /// <summary>Tells whether a data item meets the condition and its added conditions, left to right.</summary>
        internal bool Evaluate(object item)
        {
            bool result = EvaluateOwn(item);
            bool first = Column == null;
            foreach (KeyValuePair<LogicalOperator, GridEXFilterCondition> c in _conditions)
            {
                bool v = c.Value.Evaluate(item);
                result = first ? v : c.Key == LogicalOperator.Or ? result || v : result && v;
                first = false;
            }
            return result;
        }

        private bool EvaluateOwn(object item)
        {
            if (Column == null) return true;
            object v = Column.GetValue(item);
            string s = v == null ? "" : Convert.ToString(v);
            string s1 = Value1 == null ? "" : Convert.ToString(Value1);
            switch (ConditionOperator)
            {
                case ConditionOperator.Equal: return string.Equals(s, s1, StringComparison.OrdinalIgnoreCase);
                case ConditionOperator.NotEqual: return !string.Equals(s, s1, StringComparison.OrdinalIgnoreCase);
                case ConditionOperator.Contains: return s.IndexOf(s1, StringComparison.OrdinalIgnoreCase) >= 0;
                case ConditionOperator.NotContains: return s.IndexOf(s1, StringComparison.OrdinalIgnoreCase) < 0;
                case ConditionOperator.BeginsWith: return s.StartsWith(s1, StringComparison.OrdinalIgnoreCase);
                case ConditionOperator.GreaterThan: return Compare(v, Value1) > 0;
                case ConditionOperator.GreaterThanOrEqualTo: return Compare(v, Value1) >= 0;
                case ConditionOperator.LessThan: return Compare(v, Value1) < 0;
                case ConditionOperator.LessThanOrEqualTo: return Compare(v, Value1) <= 0;
                case ConditionOperator.IsEmpty: return s.Length == 0;
                case ConditionOperator.NotIsEmpty: return s.Length > 0;
                default: return true;
            }
        }

        internal static int Compare(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            try
            {
                if (a is IComparable ca)
                    return ca.CompareTo(a.GetType().IsInstanceOfType(b) ? b : Convert.ChangeType(b, a.GetType()));
            }
            catch (Exception) { }
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }
    }

    public class GridEXFormatCondition
    {
        public GridEXFormatCondition() { FormatStyle = new GridEXFormatStyle(); }
        public GridEXFormatCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1) : this()
        {
            FilterCondition = new GridEXFilterCondition(column, conditionOperator, value1);
        }
        public GridEXFilterCondition FilterCondition { get; set; }
        public GridEXFormatStyle FormatStyle { get; set; }
        public GridEXColumn TargetColumn { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class GridEXFormatConditionCollection : GridEXCollection<GridEXFormatCondition> { }

    public class GridEXColumnSet
    {
        private readonly Dictionary<int, int> _widths = new Dictionary<int, int>();
        public bool AllowDrag { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public GridEXTable Table { get; internal set; }
        public string Caption { get; set; }
        public int ColumnCount { get; set; } = 1;
        public int Width { get; set; }
        public List<GridEXColumn> Columns { get; } = new List<GridEXColumn>();
        public void SetColumnWidth(int index, int width) { _widths[index] = width; }
        /// <summary>
        /// In this stub the row argument is ignored, and the column is only appended to Columns.
        /// The col argument only picks a width stored earlier by SetColumnWidth. In Janus GridEX,
        /// Add places the column at the given row and column of the column set's layout.
        /// </summary>
        public void Add(GridEXColumn column, int row, int col)
        {
            Columns.Add(column);
            if (_widths.TryGetValue(col, out int w)) column.Width = w;
        }
    }

    public class GridEXColumnSetCollection : GridEXCollection<GridEXColumnSet>
    {
        private readonly GridEXTable _table;
        internal GridEXColumnSetCollection(GridEXTable table) { _table = table; }
        protected override void OnItemAdded(GridEXColumnSet item) { item.Table = _table; }
    }

    public class GridEXGroupHeaderTotal
    {
        public GridEXGroupHeaderTotal() { }
        public GridEXGroupHeaderTotal(GridEXColumn column, AggregateFunction aggregateFunction) { Column = column; AggregateFunction = aggregateFunction; }
        public GridEXColumn Column { get; set; }
        public AggregateFunction AggregateFunction { get; set; }
        public string TotalFormatString { get; set; }
        public string TotalPrefix { get; set; }
        public string TotalSuffix { get; set; }
        public GridEXColumn ColumnAlign { get; set; }
        public GridEXFilterCondition FilterCondition { get; set; }
        public GridEXFormatStyle FormatStyle { get; set; } = new GridEXFormatStyle();
    }

    public class GridEXGroupHeaderTotalCollection : GridEXCollection<GridEXGroupHeaderTotal> { }

    public class GridEXValueListItem
    {
        public GridEXValueListItem() { }
        public GridEXValueListItem(object value, string text) { Value = value; Text = text; }
        public object Value { get; set; }
        public string Text { get; set; }
    }

    public class GridEXValueListItemCollection : GridEXCollection<GridEXValueListItem>
    {
        public GridEXValueListItem Add(object value, string text) { GridEXValueListItem i = new GridEXValueListItem(value, text); Add(i); return i; }

        /// <summary>Fills the list from a data source, reading value and text by member name.</summary>
        public void PopulateValueList(IEnumerable dataSource, string valueMember, string displayMember)
        {
            Clear();
            foreach (object item in dataSource)
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(item);
                Add(props.Find(valueMember, true)?.GetValue(item), Convert.ToString(props.Find(displayMember, true)?.GetValue(item)));
            }
        }
    }

    public class GridEXLayout
    {
        public string LayoutString { get; set; }
        public string Key { get; set; }
        public List<Janus.Windows.Common.Layouts.JanusLayoutReference> LayoutReferences { get; } = new List<Janus.Windows.Common.Layouts.JanusLayoutReference>();
    }
}
