// Stands in for the Janus GridEX control (Janus.Windows.GridEX.GridEX): a grid over a WinForms
// DataGridView in virtual mode. It binds to a list (or a list member of a data source), builds its
// columns from the root table (or from the items' properties), groups and sorts the rows, keeps row
// check marks, pushes edits into the bound items and raises the events the screens handle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEX : ContainerControl, ISupportInitialize
    {
        private sealed class GridView : DataGridView
        {
            public GridView() { DoubleBuffered = true; }
        }

        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object obj) { return RuntimeHelpers.GetHashCode(obj); }
        }

        private readonly GridView _view;
        private GridEXTable _rootTable;
        private object _dataSource;
        private string _dataMember = "";
        private IList _list;
        private IBindingList _bindingList;
        private readonly List<GridEXRow> _topRows = new List<GridEXRow>();
        private readonly List<GridEXRow> _displayed = new List<GridEXRow>();
        private readonly List<GridEXColumn> _viewColumns = new List<GridEXColumn>();
        private readonly Dictionary<object, RowCheckState> _checks = new Dictionary<object, RowCheckState>(new ReferenceComparer());
        private readonly HashSet<GridEXRow> _formattedRows = new HashSet<GridEXRow>();
        private int _suspendBinding;
        private bool _initializing;
        private bool _rebuilding;
        private GridEXLayout _designTimeLayout;
        private SelectionMode _selectionMode = SelectionMode.SingleSelection;
        private InheritableBoolean _allowEdit = InheritableBoolean.True;

        public GridEX()
        {
            _view = new GridView();
            _view.Dock = DockStyle.Fill;
            _view.VirtualMode = true;
            _view.AllowUserToAddRows = false;
            _view.AllowUserToDeleteRows = false;
            _view.AllowUserToResizeRows = false;
            _view.AutoGenerateColumns = false;
            _view.RowHeadersVisible = false;
            _view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _view.MultiSelect = false;
            _view.BackgroundColor = SystemColors.Window;
            _view.BorderStyle = System.Windows.Forms.BorderStyle.None;
            _view.CellValueNeeded += View_CellValueNeeded;
            _view.CellValuePushed += View_CellValuePushed;
            _view.CellFormatting += View_CellFormatting;
            _view.CellBeginEdit += View_CellBeginEdit;
            _view.CellEndEdit += View_CellEndEdit;
            _view.CellClick += View_CellClick;
            _view.CellDoubleClick += View_CellDoubleClick;
            _view.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
            _view.CurrentCellDirtyStateChanged += View_CurrentCellDirtyStateChanged;
            _view.CellToolTipTextNeeded += View_CellToolTipTextNeeded;
            _view.DataError += (s, e) => { e.ThrowException = false; OnError(new ErrorEventArgs(e.Exception, e.Exception?.Message)); };
            _view.SelectionChanged += (s, e) => { if (!_rebuilding && !Disposing) OnSelectionChanged(e); };
            _view.CurrentCellChanged += (s, e) => { if (!_rebuilding) OnCurrentCellChanged(e); };
            _view.ColumnWidthChanged += (s, e) => { GridEXColumn c = e.Column.Tag as GridEXColumn; if (c != null) c.SetWidth(e.Column.Width); };
            _view.Paint += View_Paint;
            _view.RowPostPaint += View_RowPostPaint;
            _view.MouseDown += (s, e) => OnMouseDown(e);
            _view.MouseUp += (s, e) => OnMouseUp(e);
            _view.MouseMove += (s, e) => OnMouseMove(e);
            _view.MouseClick += (s, e) => OnMouseClick(e);
            _view.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            _view.Click += (s, e) => OnClick(e);
            _view.DoubleClick += (s, e) => OnDoubleClick(e);
            _view.KeyDown += (s, e) => OnKeyDown(e);
            _view.KeyUp += (s, e) => OnKeyUp(e);
            _view.KeyPress += (s, e) => OnKeyPress(e);
            Controls.Add(_view);
            BuiltInTexts = new GridEXBuiltInTexts();
            BuiltInTexts.Changed = () => _view.Invalidate();
            RootTable = new GridEXTable();
            SelectedItems = new GridEXSelectedItemCollection(this);
            RowFormatStyle = new GridEXFormatStyle();
            SelectedFormatStyle = new GridEXFormatStyle();
            SelectedInactiveFormatStyle = new GridEXFormatStyle();
            HeaderFormatStyle = new GridEXFormatStyle();
            GroupRowFormatStyle = new GridEXFormatStyle();
            GroupByBoxFormatStyle = new GridEXFormatStyle();
            AlternatingRowFormatStyle = new GridEXFormatStyle();
            FocusCellFormatStyle = new GridEXFormatStyle();
            NewRowFormatStyle = new GridEXFormatStyle();
            Size = new Size(400, 200);
        }

        #region Events

        public event RowActionEventHandler RowDoubleClick;
        public event ColumnActionEventHandler ColumnButtonClick;
        public event ColumnActionEventHandler CellValueChanged;
        public event ColumnActionEventHandler CellUpdated;
        public event ColumnActionEventHandler CellEdited;
        public event ColumnActionEventHandler ColumnHeaderClick;
        public event ColumnActionEventHandler LinkClicked;
        public event UpdatingCellEventHandler UpdatingCell;
        public event RowCheckStateChangeEventHandler RowCheckStateChanged;
        public event RowCheckStateChangingEventHandler RowCheckStateChanging;
        public event RowLoadEventHandler FormattingRow;
        public event RowLoadEventHandler LoadingRow;
        public event EditingCellEventHandler EditingCell;
        public event InitCustomEditEventHandler InitCustomEdit;
        public event EndCustomEditEventHandler EndCustomEdit;
        public event FetchCellToolTipTextEventHandler FetchCellToolTipText;
        public event GetChildListEventHandler GetChildList;
        /// <summary>
        /// DraggingGroup is declared but never raised, because this stub has no group-by box whose
        /// groups could be dragged.
        /// </summary>
        public event GroupActionCancelEventHandler DraggingGroup;
        public event ParseEditValueEventHandler ParseEditValue;
        public event ErrorEventHandler Error;
        public event EventHandler SelectionChanged;
        public event EventHandler CurrentCellChanged;
        public event EventHandler RecordUpdated;
        public event CancelEventHandler UpdatingRecord;
        public event EventHandler RowCountChanged;
        public event EventHandler EditModeChanged;

        protected virtual void OnRowDoubleClick(RowActionEventArgs e) { RowDoubleClick?.Invoke(this, e); }
        protected virtual void OnColumnButtonClick(ColumnActionEventArgs e) { ColumnButtonClick?.Invoke(this, e); }
        protected virtual void OnCellValueChanged(ColumnActionEventArgs e) { CellValueChanged?.Invoke(this, e); }
        protected virtual void OnCellUpdated(ColumnActionEventArgs e) { CellUpdated?.Invoke(this, e); }
        protected virtual void OnUpdatingCell(UpdatingCellEventArgs e) { UpdatingCell?.Invoke(this, e); }
        protected virtual void OnRowCheckStateChanged(RowCheckStateChangeEventArgs e) { RowCheckStateChanged?.Invoke(this, e); }
        protected virtual void OnRowCheckStateChanging(RowCheckStateChangingEventArgs e) { RowCheckStateChanging?.Invoke(this, e); }
        protected virtual void OnFormattingRow(RowLoadEventArgs e) { FormattingRow?.Invoke(this, e); }
        protected virtual void OnLoadingRow(RowLoadEventArgs e) { LoadingRow?.Invoke(this, e); }
        protected virtual void OnEditingCell(EditingCellEventArgs e) { EditingCell?.Invoke(this, e); }
        protected virtual void OnInitCustomEdit(InitCustomEditEventArgs e) { InitCustomEdit?.Invoke(this, e); }
        protected virtual void OnEndCustomEdit(EndCustomEditEventArgs e) { EndCustomEdit?.Invoke(this, e); }
        protected virtual void OnSelectionChanged(EventArgs e) { SelectionChanged?.Invoke(this, e); }
        protected virtual void OnCurrentCellChanged(EventArgs e) { CurrentCellChanged?.Invoke(this, e); }
        protected virtual void OnRecordUpdated(EventArgs e) { RecordUpdated?.Invoke(this, e); }

        /// <summary>Raises Error; unless a handler clears DisplayErrorMessage, the message is shown.</summary>
        protected virtual void OnError(ErrorEventArgs e)
        {
            Error?.Invoke(this, e);
            if (e.DisplayErrorMessage && !string.IsNullOrEmpty(e.ErrorMessage))
                MessageBox.Show(FindForm(), e.ErrorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #region Appearance settings (kept; the DataGridView draws in its own style)

        public GridEXBuiltInTexts BuiltInTexts { get; private set; }
        public GridEXFormatStyle RowFormatStyle { get; set; }
        public GridEXFormatStyle SelectedFormatStyle { get; set; }
        public GridEXFormatStyle SelectedInactiveFormatStyle { get; set; }
        public GridEXFormatStyle HeaderFormatStyle { get; set; }
        public GridEXFormatStyle GroupRowFormatStyle { get; set; }
        public GridEXFormatStyle GroupByBoxFormatStyle { get; set; }
        public GridEXFormatStyle AlternatingRowFormatStyle { get; set; }
        public GridEXFormatStyle FocusCellFormatStyle { get; set; }
        public GridEXFormatStyle NewRowFormatStyle { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public Color Office2007CustomColor { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public CellToolTip CellToolTip { get; set; }
        public CellSelectionMode CellSelectionMode { get; set; }
        public FocusStyle FocusStyle { get; set; }
        public FocusCellDisplayMode FocusCellDisplayMode { get; set; }
        public HideSelection HideSelection { get; set; }
        /// <summary>
        /// IncrementalSearchMode is only stored: typing in the grid does not jump to a matching row
        /// as it does in Janus.
        /// </summary>
        public IncrementalSearchMode IncrementalSearchMode { get; set; }
        /// <summary>
        /// FilterMode is only stored, so no filter row ever appears under the headers as it does in
        /// Janus. Records are filtered only by RootTable.FilterCondition, which BuildRows applies.
        /// </summary>
        public FilterMode FilterMode { get; set; }
        public FilterRowUpdateMode FilterRowUpdateMode { get; set; }
        public FilterConditionOperator DefaultFilterRowComparison { get; set; }
        public NewRowPosition NewRowPosition { get; set; }
        public ScrollBars ScrollBars { get; set; }
        public ThemedArea ThemedAreas { get; set; }
        public ColumnSetNavigation ColumnSetNavigation { get; set; }
        public CellButtonDisplayMode CellButtonDisplayMode { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public GroupMode GroupMode { get; set; }
        /// <summary>
        /// UpdateMode is ignored. View_CellValuePushed writes each edited cell to the bound item at
        /// once and raises UpdatingRecord and RecordUpdated for every cell. In Janus's row-update
        /// mode, a record is committed only when the user leaves the row.
        /// </summary>
        public UpdateMode UpdateMode { get; set; }
        public RowCheckStateBehavior RowCheckStateBehavior { get; set; }
        public GridLines GridLines { get; set; } = GridLines.Both;
        public Color GridLineColor { get; set; }
        public BackgroundGradientMode BackgroundGradientMode { get; set; }
        public StringTrimming Trimming { get; set; }
        /// <summary>
        /// EmptyGridInfoAlignment is ignored: View_Paint always draws the empty-grid text centred
        /// horizontally at the top of the view.
        /// </summary>
        public ContentAlignment EmptyGridInfoAlignment { get; set; }
        /// <summary>
        /// AllowAddNew and AllowDelete are only stored. The constructor turns off the
        /// DataGridView's own new row and row deletion, so users never get a new-record row or a
        /// Delete key that removes rows, unlike Janus with these set to True.
        /// </summary>
        public InheritableBoolean AllowAddNew { get; set; }
        public InheritableBoolean AllowDelete { get; set; }
        public bool AllowColumnDrag { get; set; } = true;
        public InheritableBoolean AllowRemoveColumns { get; set; }
        public InheritableBoolean ColumnHeaders { get; set; } = InheritableBoolean.True;
        /// <summary>
        /// GroupByBoxVisible is only stored and no group-by box is ever drawn, so users cannot
        /// group by dropping column headers into it as in Janus. Groups come only from
        /// RootTable.Groups.
        /// </summary>
        public bool GroupByBoxVisible { get; set; }
        /// <summary>
        /// TotalRow is only stored, so there is no row of column totals. Totals show only on group
        /// rows, taken from RootTable.GroupHeaderTotals.
        /// </summary>
        public InheritableBoolean TotalRow { get; set; }
        public TotalRowPosition TotalRowPosition { get; set; }
        public GroupTotals GroupTotals { get; set; }
        public bool SelectOnExpand { get; set; }
        public bool Hierarchical { get; set; }
        /// <summary>
        /// RecordNavigator is only stored: Janus then shows a bar with the record position and move
        /// buttons, which this stub never draws.
        /// </summary>
        public bool RecordNavigator { get; set; }
        public bool AlternatingColors { get; set; }
        public bool AutoEdit { get; set; }
        public bool DelayEditionOnClick { get; set; }
        public bool KeepRowSettings { get; set; }
        public bool ExpandableGroups { get; set; } = true;
        public int Indent { get; set; }
        /// <summary>
        /// FrozenColumns is only stored, and no DataGridView column is marked Frozen, so every
        /// column scrolls sideways. Janus keeps that many leading columns fixed.
        /// </summary>
        public int FrozenColumns { get; set; }
        public int ScrollBarWidth { get; set; }
        public string SettingsKey { get; set; }
        public EnterKeyBehavior EnterKeyBehavior { get; set; }
        public ExportMode ExportMode { get; set; }
        public string BuiltInTextsData { get; set; }
        public GridEXColumn SearchColumn { get; set; }

        public string EmptyGridInfo
        {
            get { return BuiltInTexts[GridEXBuiltInText.EmptyGrid]; }
            set { BuiltInTexts[GridEXBuiltInText.EmptyGrid] = value; }
        }

        public string GroupByBoxInfo
        {
            get { return BuiltInTexts[GridEXBuiltInText.GroupByBoxInfo]; }
            set { BuiltInTexts[GridEXBuiltInText.GroupByBoxInfo] = value; }
        }

        /// <summary>The text box of the cell being edited, or null when no cell is in edit mode.</summary>
        public TextBox EditTextBox { get { return _view.EditingControl as TextBox; } }

        /// <summary>Sizes the columns to their contents.</summary>
        public void AutoSizeColumns()
        {
            _view.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            foreach (DataGridViewColumn vc in _view.Columns) ((GridEXColumn)vc.Tag).SetWidth(vc.Width);
        }

        /// <summary>Removes the root table's filter and shows all the records again.</summary>
        public void RemoveFilters()
        {
            RootTable.FilterCondition = null;
            Refetch();
        }

        /// <summary>Opens a window listing the table's columns; ticking one shows it, unticking hides it.</summary>
        public Form ShowFieldChooser(Form owner, string title, GridEXTable table, bool showAllColumns)
        {
            Form form = new Form { Text = title, Size = new Size(260, 320), StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false };
            CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            List<GridEXColumn> columns = new List<GridEXColumn>();
            foreach (GridEXColumn c in table.Columns)
            {
                if (!c.ShowInFieldChooser || (!showAllColumns && c.Visible)) continue;
                columns.Add(c);
                list.Items.Add(string.IsNullOrEmpty(c.Caption) ? c.Key : c.Caption, c.Visible);
            }
            list.ItemCheck += (s, e) => { columns[e.Index].Visible = e.NewValue == CheckState.Checked; BeginInvoke(Refetch); };
            form.Controls.Add(list);
            form.Show(owner);
            _fieldChooser = form;
            return form;
        }

        private Form _fieldChooser;

        /// <summary>Closes the field chooser window the grid opened, if it is still open.</summary>
        public void HideFieldChooser()
        {
            if (_fieldChooser != null && !_fieldChooser.IsDisposed) _fieldChooser.Close();
            _fieldChooser = null;
        }

        public bool ColumnAutoResize
        {
            get { return _view.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill; }
            set { _view.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }

        public InheritableBoolean AllowEdit
        {
            get { return _allowEdit; }
            set { _allowEdit = value; ApplyReadOnly(); }
        }

        public SelectionMode SelectionMode
        {
            get { return _selectionMode; }
            // MultipleSelectionSameTable is treated as plain multiple selection, so rows of
            // different tables can be selected together, which Janus does not allow in that mode.
            set { _selectionMode = value; _view.MultiSelect = value == SelectionMode.MultipleSelection || value == SelectionMode.MultipleSelectionSameTable; }
        }

        public int HorizontalScrollPosition
        {
            get { return _view.HorizontalScrollingOffset; }
            set { _view.HorizontalScrollingOffset = value; }
        }

        public int VerticalScrollPosition
        {
            get { return _view.FirstDisplayedScrollingRowIndex; }
            set { if (value >= 0 && value < _view.RowCount) _view.FirstDisplayedScrollingRowIndex = value; }
        }

        public GridEXLayout DesignTimeLayout
        {
            get { return _designTimeLayout; }
            set
            {
                _designTimeLayout = value;
                // The designer's layout gives the grid its root columns (key, bound member, caption, check box selector) and a
                // self-referencing root table's child list, as Janus lays it out: they replace those retrieved from a source bound before it.
                if (string.IsNullOrEmpty(value?.LayoutString)) return;
                System.Xml.XmlDocument layout = new System.Xml.XmlDocument();
                layout.LoadXml(value.LayoutString);
                System.Xml.XmlElement table = (System.Xml.XmlElement)layout.SelectSingleNode("/GridEXLayoutData/RootTable");
                if (table?["HierarchicalMode"]?.InnerText == "SelfReferencing")
                {
                    RootTable.HierarchicalMode = HierarchicalMode.SelfReferencing;
                    RootTable.SelfReferencingSettings.ChildListMember = table["SelfReferencingSettings"]?["ChildListMember"]?.InnerText;
                }
                // Only each column's key, bound member, caption and selector flag are read from
                // the layout. Widths, visibility, groups, sort keys and format settings in it are
                // ignored, though Janus applies them when a layout is loaded.
                RootTable.Columns.Clear();
                foreach (System.Xml.XmlElement c in layout.SelectNodes("/GridEXLayoutData/RootTable/Columns/*"))
                    RootTable.Columns.Add(new GridEXColumn(c["Key"]?.InnerText ?? c.GetAttribute("ID")) { DataMember = c["DataMember"]?.InnerText, Caption = c["Caption"]?.InnerText, ActAsSelector = c["ActAsSelector"]?.InnerText == "True" });
            }
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            _view.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            _view.Enabled = Enabled;
            base.OnEnabledChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            _view.Font = Font;
            base.OnFontChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _view.Focus();
        }

        #endregion

        #region Structure and binding

        public GridEXTable RootTable
        {
            get { return _rootTable; }
            set
            {
                if (_rootTable != null) _rootTable.GridEX = null;
                _rootTable = value ?? new GridEXTable();
                _rootTable.GridEX = this;
                OnStructureChanged();
            }
        }

        public GridEXTable CurrentTable { get { return CurrentRow?.Table ?? RootTable; } }

        public object DataSource
        {
            get { return _dataSource; }
            set { SetDataBinding(value, _dataMember); }
        }

        public string DataMember
        {
            get { return _dataMember; }
            set { SetDataBinding(_dataSource, value); }
        }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            if (_bindingList != null) _bindingList.ListChanged -= BindingList_ListChanged;
            _dataSource = dataSource;
            _dataMember = dataMember ?? "";
            _list = null;
            _bindingList = null;
            if (dataSource != null)
            {
                object list = ListBindingHelper.GetList(dataSource, _dataMember);
                _list = list as IList;
                if (_list == null && list is IEnumerable enumerable)
                {
                    ArrayList copy = new ArrayList();
                    foreach (object o in enumerable) copy.Add(o);
                    _list = copy;
                }
                _bindingList = _list as IBindingList;
                if (_bindingList != null) _bindingList.ListChanged += BindingList_ListChanged;
            }
            if (_list != null && RootTable.Columns.Count == 0) RetrieveStructure();
            Refetch();
        }

        private void BindingList_ListChanged(object sender, ListChangedEventArgs e)
        {
            // A grid bound before its source knew its items' type (no layout) gets its columns once it does, as Janus retrieves them.
            if (_suspendBinding == 0 && e.ListChangedType != ListChangedType.ItemChanged && RootTable.Columns.Count == 0) RetrieveStructure();
            else if (_suspendBinding == 0 && e.ListChangedType != ListChangedType.ItemChanged) Refetch();
            else if (e.ListChangedType == ListChangedType.ItemChanged) _view.Invalidate();
        }

        /// <summary>Makes one column per public property of the bound items.</summary>
        public void RetrieveStructure() { RetrieveStructure(true); }

        public void RetrieveStructure(bool includeChildTables)
        {
            RootTable.Columns.Changed = null;
            RootTable.Columns.Clear();
            if (_list != null)
            {
                foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(_list))
                {
                    if (!pd.IsBrowsable) continue;
                    if (typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(byte[])) continue;
                    Type t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                    GridEXColumn c = new GridEXColumn(pd.Name, t == typeof(bool) ? ColumnType.CheckBox : ColumnType.Text);
                    c.Caption = pd.DisplayName;
                    if (pd.IsReadOnly) c.EditType = EditType.NoEdit;
                    RootTable.Columns.Add(c);
                }
            }
            RootTable.Columns.Changed = () => OnStructureChanged();
            OnStructureChanged();
        }

        public void SuspendBinding() { _suspendBinding++; }

        public void ResumeBinding()
        {
            if (_suspendBinding > 0) _suspendBinding--;
            if (_suspendBinding == 0) Refetch();
        }

        void ISupportInitialize.BeginInit() { _initializing = true; }

        void ISupportInitialize.EndInit()
        {
            _initializing = false;
            OnStructureChanged();
        }

        internal void OnStructureChanged()
        {
            if (_initializing) return;
            Refetch();
        }

        /// <summary>Reads the bound list again and rebuilds rows and columns, keeping the check marks.</summary>
        public void Refetch()
        {
            if (_initializing || _suspendBinding > 0 || _rebuilding) return;
            int oldCount = _displayed.Count;
            object current = CurrentRow?.DataRow;
            _rebuilding = true;
            try
            {
                BuildColumns();
                BuildRows();
                _view.RowCount = 0;
                // A view without columns takes no rows (its columns' relayout gives them back).
                _view.RowCount = _view.ColumnCount > 0 ? _displayed.Count : 0;
                if (current != null) MoveToDataRow(current);
            }
            finally
            {
                _rebuilding = false;
            }
            _view.Invalidate();
            if (oldCount != _displayed.Count) RowCountChanged?.Invoke(this, EventArgs.Empty);
            OnSelectionChanged(EventArgs.Empty);
        }

        internal List<GridEXColumn> VisibleColumns() { return _viewColumns; }

        private bool _columnsPending;

        /// <summary>A column's setting changed: the columns are laid out again once the caller is done.</summary>
        internal void OnColumnChanged()
        {
            if (_initializing || _columnsPending) return;
            if (!IsHandleCreated) { if (!_rebuilding) ReapplyColumns(); return; }
            _columnsPending = true;
            BeginInvoke(() =>
            {
                _columnsPending = false;
                ReapplyColumns();
            });
        }

        private void ReapplyColumns()
        {
            _rebuilding = true;
            try { BuildColumns(); _view.RowCount = 0; _view.RowCount = _view.ColumnCount > 0 ? _displayed.Count : 0; }
            finally { _rebuilding = false; }
            _view.Invalidate();
        }

        private void BuildColumns()
        {
            _view.Columns.Clear();
            _viewColumns.Clear();
            List<GridEXColumn> columns = new List<GridEXColumn>();
            foreach (GridEXColumn c in RootTable.Columns)
            {
                if (!c.Visible) continue;
                if (c.HideWhenGrouped == InheritableBoolean.True && c.IsGrouped) continue;
                columns.Add(c);
            }
            List<GridEXColumn> ordered = new List<GridEXColumn>(columns);
            ordered.Sort((a, b) =>
            {
                int pa = a.Position >= 0 ? a.Position : columns.IndexOf(a);
                int pb = b.Position >= 0 ? b.Position : columns.IndexOf(b);
                return pa != pb ? pa.CompareTo(pb) : columns.IndexOf(a).CompareTo(columns.IndexOf(b));
            });
            // A column showing the row selector gets the check boxes in a narrow column before it.
            for (int i = ordered.Count - 1; i >= 0; i--)
                if (ordered[i].ShowRowSelector && !ordered[i].ActAsSelector) ordered.Insert(i, _rowSelector);
            foreach (GridEXColumn c in ordered)
            {
                DataGridViewColumn vc;
                if (IsCheckColumn(c)) vc = new DataGridViewCheckBoxColumn { ThreeState = false };
                else if (c.ColumnType == ColumnType.Image || (c.ButtonStyle == ButtonStyle.Image && c.ButtonImage != null))
                    vc = new DataGridViewImageColumn { Image = c.ButtonImage ?? new Bitmap(1, 1), ValueType = typeof(Image) };
                else vc = new DataGridViewTextBoxColumn { MaxInputLength = c.MaxLength > 0 ? c.MaxLength : 32767 };
                vc.Tag = c;
                vc.HeaderText = c.Caption;
                vc.Name = c.Key;
                vc.Width = Math.Max(c.Width, vc.MinimumWidth);
                vc.Resizable = c.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
                vc.SortMode = DataGridViewColumnSortMode.Programmatic;
                vc.ToolTipText = c.HeaderToolTip ?? "";
                vc.DefaultCellStyle.Alignment = ToAlignment(c.TextAlignment);
                if (c.WordWrap) vc.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                _view.Columns.Add(vc);
                _viewColumns.Add(c);
            }
            _view.ColumnHeadersVisible = ColumnHeaders != InheritableBoolean.False;
            // A header of several lines (RootTable.HeaderLines) is as high as they are, so each line of a caption shows.
            if (RootTable.HeaderLines > 1) _view.ColumnHeadersHeight = RootTable.HeaderLines * (_view.ColumnHeadersDefaultCellStyle.Font ?? _view.Font).Height + 8;
            ApplyReadOnly();
        }

        private bool IsCheckColumn(GridEXColumn c)
        {
            if (c.ActAsSelector || c.ColumnType == ColumnType.CheckBox || c.EditType == EditType.CheckBox) return true;
            if (_list == null) return false;
            PropertyDescriptor pd = ListBindingHelper.GetListItemProperties(_list).Find(c.DataMember ?? "", true);
            return pd != null && (Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType) == typeof(bool);
        }

        private static bool IsSelector(GridEXColumn c) { return c.ActAsSelector; }

        private readonly GridEXColumn _rowSelector = new GridEXColumn("") { ActAsSelector = true, Width = 22, AllowSize = false, Caption = "" };

        private void ApplyReadOnly()
        {
            bool editable = _allowEdit != InheritableBoolean.False;
            foreach (DataGridViewColumn vc in _view.Columns)
            {
                GridEXColumn c = (GridEXColumn)vc.Tag;
                vc.ReadOnly = !IsSelector(c) && (!editable || c.EditType == EditType.NoEdit || vc is DataGridViewImageColumn);
            }
        }

        private void BuildRows()
        {
            _topRows.Clear();
            _formattedRows.Clear();
            List<GridEXRow> records = new List<GridEXRow>();
            if (_list != null)
            {
                foreach (object item in _list)
                {
                    if (RootTable.FilterCondition != null && !RootTable.FilterCondition.Evaluate(item)) continue;
                    GridEXRow row = new GridEXRow(this, RootTable, item, RowType.Record);
                    AddChildRows(row, RootTable, 0);
                    records.Add(row);
                }
            }
            SortRecords(records, RootTable);
            if (RootTable.Groups.Count > 0) _topRows.AddRange(BuildGroups(records, 0, null));
            else _topRows.AddRange(records);
            _displayed.Clear();
            foreach (GridEXRow r in _topRows) AddDisplayed(r);
        }

        private void AddChildRows(GridEXRow row, GridEXTable table, int depth)
        {
            if (depth > 32) return;
            if (table.HierarchicalMode == HierarchicalMode.SelfReferencing && !string.IsNullOrEmpty(table.SelfReferencingSettings.ChildListMember))
            {
                IEnumerable children = TypeDescriptor.GetProperties(row.DataRow).Find(table.SelfReferencingSettings.ChildListMember, true)?.GetValue(row.DataRow) as IEnumerable;
                if (children != null)
                    foreach (object child in children)
                    {
                        GridEXRow childRow = new GridEXRow(this, table, child, RowType.Record) { Parent = row };
                        AddChildRows(childRow, table, depth + 1);
                        row.ChildRows.Add(childRow);
                    }
                return;
            }
            foreach (GridEXTable childTable in table.ChildTables)
            {
                GetChildListEventArgs e = new GetChildListEventArgs(row, childTable);
                GetChildList?.Invoke(this, e);
                IEnumerable children = e.ChildList;
                if (children == null && !string.IsNullOrEmpty(childTable.DataMember))
                    children = TypeDescriptor.GetProperties(row.DataRow).Find(childTable.DataMember, true)?.GetValue(row.DataRow) as IEnumerable;
                if (children == null) continue;
                foreach (object child in children)
                {
                    GridEXRow childRow = new GridEXRow(this, childTable, child, RowType.Record) { Parent = row };
                    AddChildRows(childRow, childTable, depth + 1);
                    row.ChildRows.Add(childRow);
                }
            }
        }

        private static void SortRecords(List<GridEXRow> records, GridEXTable table)
        {
            if (table.SortKeys.Count == 0) return;
            List<GridEXRow> original = new List<GridEXRow>(records);
            records.Sort((a, b) =>
            {
                foreach (GridEXSortKey k in table.SortKeys)
                {
                    if (k.Column == null) continue;
                    int c = GridEXFilterCondition.Compare(k.Column.GetValue(a.DataRow), k.Column.GetValue(b.DataRow));
                    if (c != 0) return k.SortOrder == SortOrder.Descending ? -c : c;
                }
                return original.IndexOf(a).CompareTo(original.IndexOf(b));
            });
        }

        /// <summary>Groups the records by the table's groups, level by level, in group order.</summary>
        private List<GridEXRow> BuildGroups(List<GridEXRow> records, int level, GridEXRow parent)
        {
            if (level >= RootTable.Groups.Count)
            {
                foreach (GridEXRow r in records) r.Parent = r.Parent ?? parent;
                return records;
            }
            GridEXGroup group = RootTable.Groups[level];
            List<object> keys = new List<object>();
            Dictionary<string, List<GridEXRow>> byKey = new Dictionary<string, List<GridEXRow>>();
            foreach (GridEXRow r in records)
            {
                object value = group.GetGroupValue(r.DataRow);
                string k = value == null ? "\0" : value.ToString();
                List<GridEXRow> members;
                if (!byKey.TryGetValue(k, out members))
                {
                    byKey[k] = members = new List<GridEXRow>();
                    keys.Add(value);
                }
                members.Add(r);
            }
            List<object> sorted = new List<object>(keys);
            sorted.Sort((a, b) =>
            {
                int c = group.Column?.GroupComparer != null ? group.Column.GroupComparer.Compare(a, b) : GridEXFilterCondition.Compare(a, b);
                return group.SortOrder == SortOrder.Descending ? -c : c;
            });
            List<GridEXRow> result = new List<GridEXRow>();
            foreach (object value in sorted)
            {
                GridEXRow header = new GridEXRow(this, RootTable, null, RowType.GroupHeader) { Parent = parent, Group = group };
                header.GroupValue = value;
                header.GroupCaption = group.GetCaption(value);
                header.Expanded = !group.Collapsed;
                header.ChildRows.AddRange(BuildGroups(byKey[value == null ? "\0" : value.ToString()], level + 1, header));
                result.Add(header);
            }
            return result;
        }

        private void AddDisplayed(GridEXRow row)
        {
            _displayed.Add(row);
            if (row.Expanded)
                foreach (GridEXRow child in row.ChildRows) AddDisplayed(child);
        }

        private void RebuildDisplayed()
        {
            object current = CurrentRow;
            _displayed.Clear();
            foreach (GridEXRow r in _topRows) AddDisplayed(r);
            _rebuilding = true;
            try
            {
                _view.RowCount = 0;
                _view.RowCount = _displayed.Count;
                int i = _displayed.IndexOf(current as GridEXRow);
                if (i >= 0 && _view.Columns.Count > 0) _view.CurrentCell = _view.Rows[i].Cells[FirstVisibleColumn()];
            }
            finally { _rebuilding = false; }
            _view.Invalidate();
        }

        #endregion

        #region Rows

        internal int IndexOfDisplayed(GridEXRow row) { return _displayed.IndexOf(row); }

        internal int IndexInList(GridEXRow row) { return row.DataRow == null || _list == null ? -1 : _list.IndexOf(row.DataRow); }

        public int RowCount { get { return _displayed.Count; } }

        public int RecordCount { get { return GetDataRows().Length; } }

        public GridEXRow[] GetRows() { return _topRows.ToArray(); }

        public GridEXRow[] GetDataRows()
        {
            List<GridEXRow> records = new List<GridEXRow>();
            foreach (GridEXRow r in _topRows) r.CollectRecords(records);
            return records.ToArray();
        }

        public GridEXRow GetRow() { return CurrentRow; }

        public GridEXRow GetRow(int position) { return position >= 0 && position < _displayed.Count ? _displayed[position] : null; }

        /// <summary>The record bound to dataRow (null when no record holds it).</summary>
        public GridEXRow GetRow(object dataRow) { foreach (GridEXRow r in GetDataRows()) if (Equals(r.DataRow, dataRow)) return r; return null; }

        public GridEXRow CurrentRow
        {
            get
            {
                DataGridViewCell cell = _view.CurrentCell;
                return cell != null && cell.RowIndex >= 0 && cell.RowIndex < _displayed.Count ? _displayed[cell.RowIndex] : null;
            }
        }

        public int Row
        {
            get { DataGridViewCell cell = _view.CurrentCell; return cell == null ? -1 : cell.RowIndex; }
            set { MoveToPosition(value); }
        }

        public GridEXColumn CurrentColumn
        {
            get { DataGridViewCell cell = _view.CurrentCell; return cell == null ? null : (GridEXColumn)_view.Columns[cell.ColumnIndex].Tag; }
            set
            {
                int i = _viewColumns.IndexOf(value);
                if (i >= 0 && _view.CurrentCell != null) _view.CurrentCell = _view.Rows[_view.CurrentCell.RowIndex].Cells[i];
            }
        }

        public int Col
        {
            get { GridEXColumn c = CurrentColumn; return c == null ? -1 : RootTable.Columns.IndexOf(c); }
            set { if (value >= 0 && value < RootTable.Columns.Count) CurrentColumn = RootTable.Columns[value]; }
        }

        private int FirstVisibleColumn()
        {
            for (int i = 0; i < _view.Columns.Count; i++) if (_view.Columns[i].Visible) return i;
            return 0;
        }

        private bool MoveToPosition(int position)
        {
            if (position < 0 || position >= _displayed.Count || _view.Columns.Count == 0)
            {
                if (_displayed.Count > 0)
                    OnError(new ErrorEventArgs(null, BuiltInTexts[GridEXBuiltInText.InvalidRowIndex]));
                return false;
            }
            int col = _view.CurrentCell != null ? _view.CurrentCell.ColumnIndex : FirstVisibleColumn();
            _view.CurrentCell = _view.Rows[position].Cells[col];
            return true;
        }

        private void MoveToDataRow(object dataRow)
        {
            for (int i = 0; i < _displayed.Count; i++)
                if (ReferenceEquals(_displayed[i].DataRow, dataRow))
                {
                    if (_view.Columns.Count > 0) _view.CurrentCell = _view.Rows[i].Cells[FirstVisibleColumn()];
                    return;
                }
        }

        public bool MoveTo(GridEXRow row) { return MoveToPosition(_displayed.IndexOf(row)); }

        public bool MoveTo(object dataRow)
        {
            GridEXRow row = dataRow as GridEXRow;
            if (row != null) return MoveTo(row);
            for (int i = 0; i < _displayed.Count; i++)
                if (Equals(_displayed[i].DataRow, dataRow)) return MoveToPosition(i);
            return false;
        }

        public bool MoveFirst() { return MoveToPosition(0); }
        public bool MoveLast() { return MoveToPosition(_displayed.Count - 1); }
        public bool MoveNext() { return MoveToPosition(Row + 1); }
        public bool MovePrevious() { return MoveToPosition(Row - 1); }

        /// <summary>Moves to the row showing the item at this index of the bound list.</summary>
        public bool MoveToRowIndex(int rowIndex)
        {
            if (_list != null && rowIndex >= 0 && rowIndex < _list.Count)
                for (int i = 0; i < _displayed.Count; i++)
                    if (ReferenceEquals(_displayed[i].DataRow, _list[rowIndex])) return MoveToPosition(i);
            OnError(new ErrorEventArgs(null, BuiltInTexts[GridEXBuiltInText.InvalidRowIndex]));
            return false;
        }

        public object GetValue(string columnKey) { return CurrentRow?.Cells[columnKey]?.Value; }

        public object GetValue(GridEXColumn column) { return CurrentRow?.Cells[column]?.Value; }

        public void SetValue(string columnKey, object value) { SetValue(RootTable.Columns[columnKey], value); }

        public void SetValue(GridEXColumn column, object value)
        {
            GridEXRow row = CurrentRow;
            if (row == null || column == null) return;
            row.Cells[column].Value = value;
            OnCellValueChanged(new ColumnActionEventArgs(column));
        }

        public void UpdateData() { _view.EndEdit(); }

        public event CancelEventHandler DeletingRecords;
        protected virtual void OnDeletingRecords(CancelEventArgs e) { DeletingRecords?.Invoke(this, e); }

        /// <summary>Deletes the selected records from the bound list, unless DeletingRecords cancels it.</summary>
        public void Delete()
        {
            var e = new CancelEventArgs();
            OnDeletingRecords(e);
            if (e.Cancel) return;
            foreach (GridEXRow r in SelectedRows()) if (r.RowType == RowType.Record) RemoveItem(r);
            Refetch();
        }

        internal void DeleteRow(GridEXRow row)
        {
            RemoveItem(row);
            Refetch();
        }

        private void RemoveItem(GridEXRow row)
        {
            if (_list != null && !_list.IsFixedSize && !_list.IsReadOnly && _list.Contains(row.DataRow))
            {
                _suspendBinding++;
                try { _list.Remove(row.DataRow); }
                finally { _suspendBinding--; }
            }
        }

        internal void RefreshRow(GridEXRow row)
        {
            int i = _displayed.IndexOf(row);
            _formattedRows.Remove(row);
            if (i >= 0) _view.InvalidateRow(i);
        }

        public void ExpandRecords() { SetExpanded(_topRows, true, false); RebuildDisplayed(); }
        public void CollapseRecords() { SetExpanded(_topRows, false, false); RebuildDisplayed(); }
        public void ExpandGroups() { SetExpanded(_topRows, true, true); RebuildDisplayed(); }
        public void CollapseGroups() { SetExpanded(_topRows, false, true); RebuildDisplayed(); }

        private static void SetExpanded(List<GridEXRow> rows, bool expanded, bool groups)
        {
            foreach (GridEXRow r in rows)
            {
                if ((r.RowType == RowType.GroupHeader) == groups) r.Expanded = expanded;
                SetExpanded(r.ChildRows, expanded, groups);
            }
        }

        internal static object Aggregate(List<GridEXRow> records, GridEXColumn column, AggregateFunction function)
        {
            if (function == AggregateFunction.Count) return records.Count;
            decimal sum = 0;
            int n = 0;
            object min = null, max = null;
            foreach (GridEXRow r in records)
            {
                object v = r.Cells[column].Value;
                if (v == null || v == DBNull.Value) continue;
                n++;
                if (min == null || GridEXFilterCondition.Compare(v, min) < 0) min = v;
                if (max == null || GridEXFilterCondition.Compare(v, max) > 0) max = v;
                try { sum += Convert.ToDecimal(v); } catch (Exception) { }
            }
            switch (function)
            {
                case AggregateFunction.Average: return n == 0 ? null : sum / n;
                case AggregateFunction.Min: return min;
                case AggregateFunction.Max: return max;
                default: return sum;
            }
        }

        #endregion

        #region Selection and check marks

        internal IEnumerable<GridEXRow> SelectedRows()
        {
            List<int> indexes = new List<int>();
            foreach (DataGridViewRow r in _view.SelectedRows) indexes.Add(r.Index);
            indexes.Sort();
            foreach (int i in indexes) if (i < _displayed.Count) yield return _displayed[i];
        }

        internal bool IsRowSelected(GridEXRow row)
        {
            int i = _displayed.IndexOf(row);
            return i >= 0 && _view.Rows[i].Selected;
        }

        internal void SelectRow(int position, bool selected)
        {
            if (position >= 0 && position < _view.RowCount) _view.Rows[position].Selected = selected;
        }

        internal void ClearSelection() { _view.ClearSelection(); }

        internal void SelectAllRows() { _view.SelectAll(); }

        public GridEXSelectedItemCollection SelectedItems { get; private set; }

        internal RowCheckState GetCheckState(GridEXRow row)
        {
            if (row.RowType != RowType.Record)
            {
                List<GridEXRow> records = new List<GridEXRow>();
                row.CollectRecords(records);
                int n = 0;
                foreach (GridEXRow r in records) if (GetCheckState(r) == RowCheckState.Checked) n++;
                return n == 0 ? RowCheckState.Unchecked : n == records.Count ? RowCheckState.Checked : RowCheckState.Indeterminate;
            }
            RowCheckState state;
            return row.DataRow != null && _checks.TryGetValue(row.DataRow, out state) ? state : RowCheckState.Unchecked;
        }

        /// <summary>Sets a row's check mark (a group row sets its records'), raising Changing (a user's click only) and Changed.</summary>
        internal bool SetCheckState(GridEXRow row, RowCheckState state, bool raise, bool raiseChanging = true)
        {
            if (raise && raiseChanging)
            {
                RowCheckStateChangingEventArgs changing = new RowCheckStateChangingEventArgs(row, state);
                OnRowCheckStateChanging(changing);
                if (changing.Cancel) return false;
            }
            if (row.RowType != RowType.Record)
            {
                List<GridEXRow> records = new List<GridEXRow>();
                row.CollectRecords(records);
                foreach (GridEXRow r in records) SetCheckState(r, state, false);
            }
            else if (row.DataRow != null) _checks[row.DataRow] = state;
            _view.Invalidate();
            if (raise)
                OnRowCheckStateChanged(new RowCheckStateChangeEventArgs(row, state == RowCheckState.Checked ? CheckStateChangeType.Check : CheckStateChangeType.Uncheck, state));
            return true;
        }

        public GridEXRow[] GetCheckedRows()
        {
            List<GridEXRow> rows = new List<GridEXRow>();
            foreach (GridEXRow r in GetDataRows()) if (GetCheckState(r) == RowCheckState.Checked) rows.Add(r);
            return rows.ToArray();
        }

        public bool HasCheckedRows { get { return GetCheckedRows().Length > 0; } }

        public void CheckAllRecords() { SetAllChecks(RowCheckState.Checked, CheckStateChangeType.CheckAll); }

        public void UnCheckAllRecords() { SetAllChecks(RowCheckState.Unchecked, CheckStateChangeType.UncheckAll); }

        private void SetAllChecks(RowCheckState state, CheckStateChangeType changeType)
        {
            foreach (GridEXRow r in GetDataRows()) SetCheckState(r, state, false);
            OnRowCheckStateChanged(new RowCheckStateChangeEventArgs(null, changeType, state));
        }

        #endregion

        #region Hit testing

        private Point ClientCursor() { return _view.PointToClient(Cursor.Position); }

        public GridArea HitTest() { Point p = ClientCursor(); return HitTest(p.X, p.Y); }

        public GridArea HitTest(int x, int y)
        {
            DataGridView.HitTestInfo hit = _view.HitTest(x, y);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell: return GridArea.Cell;
                case DataGridViewHitTestType.ColumnHeader: return GridArea.ColumnHeader;
                case DataGridViewHitTestType.RowHeader: return GridArea.RowHeader;
                case DataGridViewHitTestType.HorizontalScrollBar:
                case DataGridViewHitTestType.VerticalScrollBar: return GridArea.ScrollBar;
                default: return GridArea.BackgroundArea;
            }
        }

        public int RowPositionFromPoint() { Point p = ClientCursor(); return RowPositionFromPoint(p.X, p.Y); }

        public int RowPositionFromPoint(int x, int y) { return _view.HitTest(x, y).RowIndex; }

        public GridEXColumn ColumnFromPoint() { Point p = ClientCursor(); return ColumnFromPoint(p.X, p.Y); }

        public GridEXColumn ColumnFromPoint(int x, int y)
        {
            int c = _view.HitTest(x, y).ColumnIndex;
            return c >= 0 ? (GridEXColumn)_view.Columns[c].Tag : null;
        }

        #endregion

        #region DataGridView handlers

        private GridEXRow DisplayedRow(int index) { return index >= 0 && index < _displayed.Count ? _displayed[index] : null; }

        /// <summary>
        /// Child-table rows are shown in the root table's columns: each view column is matched to
        /// the child table's column with the same key, and null means an empty cell. There are no
        /// headers of their own, whereas Janus draws each child table with its own columns and
        /// headers.
        /// </summary>
        private static GridEXColumn TableColumn(GridEXRow row, GridEXColumn viewColumn)
        {
            return row.Table == viewColumn.Table || row.Table == null ? viewColumn : row.Table.Columns[viewColumn.Key];
        }

        private void View_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            GridEXRow row = DisplayedRow(e.RowIndex);
            if (row == null || e.ColumnIndex >= _viewColumns.Count) return;
            GridEXColumn c = _viewColumns[e.ColumnIndex];
            if (IsSelector(c))
            {
                e.Value = GetCheckState(row) == RowCheckState.Checked;
                return;
            }
            if (row.RowType == RowType.GroupHeader)
            {
                e.Value = GroupTotal(row, c);
                return;
            }
            if (_view.Columns[e.ColumnIndex] is DataGridViewImageColumn)
            {
                e.Value = c.ButtonImage ?? row.Cells[c].Image ?? c.Image;
                return;
            }
            GridEXColumn tc = TableColumn(row, c);
            object value = tc == null ? null : row.Cells[tc].Value;
            e.Value = _view.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? value is bool b && b : value;
        }

        private object GroupTotal(GridEXRow groupRow, GridEXColumn column)
        {
            foreach (GridEXGroupHeaderTotal t in RootTable.GroupHeaderTotals)
                if (t.Column == column)
                {
                    object v = groupRow.GetSubTotal(column, t.AggregateFunction);
                    return (t.TotalPrefix ?? "") + (v is IFormattable f ? f.ToString(t.TotalFormatString ?? column.FormatString, null) : Convert.ToString(v)) + (t.TotalSuffix ?? "");
                }
            return null;
        }

        private void View_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            GridEXRow row = DisplayedRow(e.RowIndex);
            if (row == null || e.ColumnIndex >= _viewColumns.Count) return;
            GridEXColumn c = _viewColumns[e.ColumnIndex];
            if (IsSelector(c))
            {
                SetCheckState(row, e.Value is bool b && b ? RowCheckState.Checked : RowCheckState.Unchecked, true);
                return;
            }
            if (row.RowType != RowType.Record) return;
            GridEXColumn tc = TableColumn(row, c);
            if (tc == null) return;
            object value = e.Value;
            if (value is string text)
            {
                ParseEditValueEventArgs parse = new ParseEditValueEventArgs(row, tc, text, value);
                ParseEditValue?.Invoke(this, parse);
                value = parse.Value;
            }
            CancelEventArgs updatingRecord = new CancelEventArgs();
            UpdatingRecord?.Invoke(this, updatingRecord);
            if (updatingRecord.Cancel) return;
            UpdatingCellEventArgs updating = new UpdatingCellEventArgs(tc, row.Cells[tc].Value, value);
            OnUpdatingCell(updating);
            if (updating.Cancel) return;
            try
            {
                row.Cells[tc].Value = updating.Value;
            }
            catch (Exception ex)
            {
                OnError(new ErrorEventArgs(ex, ex.Message));
                return;
            }
            OnCellUpdated(new ColumnActionEventArgs(tc));
            OnCellValueChanged(new ColumnActionEventArgs(tc));
            OnRecordUpdated(EventArgs.Empty);
        }

        private readonly Dictionary<FontStyle, Font> _fonts = new Dictionary<FontStyle, Font>();

        private Font StyledFont(Font baseFont, GridEXFormatStyle style)
        {
            if (style.Font != null) return style.Font;
            FontStyle fs = FontStyle.Regular;
            if (style.IsBold) fs |= FontStyle.Bold;
            if (style.IsItalic) fs |= FontStyle.Italic;
            if (style.IsStrikeout) fs |= FontStyle.Strikeout;
            if (fs == FontStyle.Regular) return null;
            Font f;
            if (!_fonts.TryGetValue(fs, out f)) _fonts[fs] = f = new Font(baseFont, fs);
            return f;
        }

        private void ApplyStyle(DataGridViewCellStyle cellStyle, GridEXFormatStyle style)
        {
            if (style == null) return;
            if (!style.BackColor.IsEmpty) cellStyle.BackColor = style.BackColor;
            if (!style.ForeColor.IsEmpty) cellStyle.ForeColor = style.ForeColor;
            Font f = StyledFont(cellStyle.Font ?? _view.Font, style);
            if (f != null) cellStyle.Font = f;
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridEXRow row = DisplayedRow(e.RowIndex);
            if (row == null || e.ColumnIndex >= _viewColumns.Count) return;
            GridEXColumn c = _viewColumns[e.ColumnIndex];
            if (row.RowType == RowType.GroupHeader)
            {
                e.CellStyle.BackColor = SystemColors.Control;
                e.CellStyle.Font = StyledFont(_view.Font, new GridEXFormatStyle { FontBold = TriState.True });
                e.CellStyle.WrapMode = DataGridViewTriState.False;
                ApplyStyle(e.CellStyle, GroupRowFormatStyle);
                if (e.Value is string) e.FormattingApplied = true;
                return;
            }
            if (!_formattedRows.Contains(row))
            {
                _formattedRows.Add(row);
                OnLoadingRow(new RowLoadEventArgs(row));
                OnFormattingRow(new RowLoadEventArgs(row));
            }
            ApplyStyle(e.CellStyle, c.CellStyle);
            ApplyStyle(e.CellStyle, row.RowStyle);
            foreach (GridEXFormatCondition fc in RootTable.FormatConditions)
                if (fc.Enabled && (fc.TargetColumn == null || fc.TargetColumn == c) && (fc.FilterCondition == null || fc.FilterCondition.Evaluate(row.DataRow)))
                    ApplyStyle(e.CellStyle, fc.FormatStyle);
            GridEXColumn tc = TableColumn(row, c);
            if (tc != null) ApplyStyle(e.CellStyle, row.Cells[tc].FormatStyle);
            if (tc != null && !(e.Value is bool) && !(e.Value is Image) && !IsSelector(c))
            {
                e.Value = tc.FormatValue(e.Value);
                e.FormattingApplied = true;
            }
        }

        private object _editInitialValue;

        private void View_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridEXRow row = DisplayedRow(e.RowIndex);
            GridEXColumn c = e.ColumnIndex < _viewColumns.Count ? _viewColumns[e.ColumnIndex] : null;
            if (row == null || c == null) return;
            if (IsSelector(c)) return;
            if (row.RowType != RowType.Record) { e.Cancel = true; return; }
            object value = row.Cells[c].Value;
            EditingCellEventArgs editing = new EditingCellEventArgs(c, value);
            OnEditingCell(editing);
            if (editing.Cancel) { e.Cancel = true; return; }
            _editInitialValue = value;
            if (c.EditType == EditType.Custom || c.EditType == EditType.CustomEdit)
                OnInitCustomEdit(new InitCustomEditEventArgs(row, c, value, c.CellStyle));
            EditModeChanged?.Invoke(this, EventArgs.Empty);
        }

        private void View_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            GridEXRow row = DisplayedRow(e.RowIndex);
            GridEXColumn c = e.ColumnIndex < _viewColumns.Count ? _viewColumns[e.ColumnIndex] : null;
            if (row == null || c == null || IsSelector(c)) return;
            if (c.EditType == EditType.Custom || c.EditType == EditType.CustomEdit)
            {
                object value = row.Cells[c].Value;
                EndCustomEditEventArgs end = new EndCustomEditEventArgs(row, c, value, _view.EditingControl, !Equals(value, _editInitialValue));
                OnEndCustomEdit(end);
                if (end.CancelUpdate) row.Cells[c].Value = _editInitialValue;
                else if (!Equals(end.Value, value)) row.Cells[c].Value = end.Value;
            }
            CellEdited?.Invoke(this, new ColumnActionEventArgs(c));
            EditModeChanged?.Invoke(this, EventArgs.Empty);
        }

        private void View_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_view.IsCurrentCellDirty && _view.CurrentCell is DataGridViewCheckBoxCell)
                _view.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void View_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            GridEXRow row = DisplayedRow(e.RowIndex);
            if (row == null || e.ColumnIndex < 0 || e.ColumnIndex >= _viewColumns.Count) return;
            GridEXColumn c = _viewColumns[e.ColumnIndex];
            if (row.RowType == RowType.GroupHeader && e.ColumnIndex == FirstVisibleColumn() && ExpandableGroups && !IsSelector(c))
            {
                row.Expanded = !row.Expanded;
                RebuildDisplayed();
                return;
            }
            if (row.RowType == RowType.Record && c.ButtonStyle != ButtonStyle.NoButton)
                OnColumnButtonClick(new ColumnActionEventArgs(c));
            if (row.RowType == RowType.Record && c.ColumnType == ColumnType.Link)
                LinkClicked?.Invoke(this, new ColumnActionEventArgs(c));
        }

        private void View_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            GridEXRow row = DisplayedRow(e.RowIndex);
            if (row != null) OnRowDoubleClick(new RowActionEventArgs(row));
        }

        private void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.ColumnIndex >= _viewColumns.Count) return;
            GridEXColumn c = _viewColumns[e.ColumnIndex];
            ColumnHeaderClick?.Invoke(this, new ColumnActionEventArgs(c));
            if (IsSelector(c))
            {
                if (GetCheckedRows().Length == GetDataRows().Length) UnCheckAllRecords(); else CheckAllRecords();
                return;
            }
            if (!c.AllowSort) return;
            SortOrder order = SortOrder.Ascending;
            if (RootTable.SortKeys.Count == 1 && RootTable.SortKeys[0].Column == c && RootTable.SortKeys[0].SortOrder == SortOrder.Ascending)
                order = SortOrder.Descending;
            RootTable.SortKeys.Changed = null;
            RootTable.SortKeys.Clear();
            RootTable.SortKeys.Add(c, order);
            RootTable.SortKeys.Changed = () => OnStructureChanged();
            Refetch();
            _view.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = order == SortOrder.Ascending ? System.Windows.Forms.SortOrder.Ascending : System.Windows.Forms.SortOrder.Descending;
        }

        private void View_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            GridEXRow row = DisplayedRow(e.RowIndex);
            if (row == null || e.ColumnIndex < 0 || e.ColumnIndex >= _viewColumns.Count) return;
            GridEXColumn c = _viewColumns[e.ColumnIndex];
            string text = row.RowType == RowType.Record ? row.Cells[c].ToolTipText : null;
            if (text == null && c.ButtonStyle != ButtonStyle.NoButton) text = c.ButtonToolTipText;
            FetchCellToolTipTextEventArgs fetch = new FetchCellToolTipTextEventArgs(row, c, text ?? e.ToolTipText);
            FetchCellToolTipText?.Invoke(this, fetch);
            e.ToolTipText = fetch.ToolTipText;
        }

        private void View_Paint(object sender, PaintEventArgs e)
        {
            if (_displayed.Count > 0) return;
            string text = BuiltInTexts[GridEXBuiltInText.EmptyGrid];
            if (string.IsNullOrEmpty(text)) return;
            int top = _view.ColumnHeadersVisible ? _view.ColumnHeadersHeight : 0;
            Rectangle r = new Rectangle(0, top + 4, _view.ClientSize.Width, Math.Max(0, _view.ClientSize.Height - top - 4));
            TextRenderer.DrawText(e.Graphics, text, _view.Font, r, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.WordBreak);
        }

        // A group row's caption is drawn across the row, after its check box, up to its first group total.
        private void View_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            GridEXRow row = DisplayedRow(e.RowIndex);
            if (row == null || row.RowType != RowType.GroupHeader) return;
            int c = 0, right = e.RowBounds.Right;
            while (c < _viewColumns.Count && (!_view.Columns[c].Visible || IsSelector(_viewColumns[c]))) c++;
            for (int i = _viewColumns.Count - 1; i >= c; i--)
                if (GroupTotal(row, _viewColumns[i]) != null) right = _view.GetCellDisplayRectangle(i, e.RowIndex, false).Left;
            int left = c < _viewColumns.Count ? _view.GetCellDisplayRectangle(c, e.RowIndex, false).Left : e.RowBounds.Left;
            DataGridViewCellStyle style = new DataGridViewCellStyle(_view.DefaultCellStyle) { Font = StyledFont(_view.Font, new GridEXFormatStyle { FontBold = TriState.True }) };
            ApplyStyle(style, GroupRowFormatStyle);
            TextRenderer.DrawText(e.Graphics, row.GroupCaption + " (" + row.Children + ")", style.Font, Rectangle.FromLTRB(left, e.RowBounds.Top, right, e.RowBounds.Bottom),
                (e.State & DataGridViewElementStates.Selected) != 0 ? style.SelectionForeColor : style.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        private static DataGridViewContentAlignment ToAlignment(TextAlignment alignment)
        {
            switch (alignment)
            {
                case TextAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case TextAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                default: return DataGridViewContentAlignment.MiddleLeft;
            }
        }

        #endregion
    }
}
