// Stands in for the Janus GridEX edit controls (Janus.Windows.GridEX.EditControls): text box,
// integer up-down, multi-column combo and checked combo, over a WinForms TextBox with a drop-down
// grid (GridEXDropDown) for the combos.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Common;

namespace Janus.Windows.GridEX
{
    /// <summary>The grid shown in a combo's drop-down: the root table's columns, bound or filled by AddItem.</summary>
    public class GridEXDropDown : GridEX
    {
        private readonly ArrayList _items = new ArrayList();
        private BoundMode _boundMode = BoundMode.Bound;

        public GridEXColumnCollection Columns { get { return RootTable.Columns; } }
        public int VisibleRows { get; set; } = 8;

        public BoundMode BoundMode
        {
            get { return _boundMode; }
            set
            {
                _boundMode = value;
                if (value == BoundMode.Unbound) SetDataBinding(_items, "");
            }
        }

        /// <summary>Adds an unbound row; the values go to the columns in order.</summary>
        public GridEXRow AddItem(params object[] values)
        {
            if (_boundMode != BoundMode.Unbound) BoundMode = BoundMode.Unbound;
            if (Columns.Count == 0) Columns.Add("Column0");
            _items.Add(values);
            Refetch();
            return GetDataRows()[_items.Count - 1];
        }

        public void ClearItems()
        {
            _items.Clear();
            Refetch();
        }

        /// <summary>The row whose first column (or value member) holds this value, or null.</summary>
        public GridEXRow FindItem(object value)
        {
            foreach (GridEXRow r in GetDataRows())
                if (Columns.Count > 0 && Equals(r.Cells[0].Value, value)) return r;
            return null;
        }
    }
}

namespace Janus.Windows.GridEX.EditControls
{
    public class EditBase : DropDownEditHost
    {
        private TextAlignment _textAlignment = TextAlignment.Near;

        /// <summary>
        /// These style settings are only stored in this stub and change nothing on screen, unlike
        /// Janus, which draws the box in the chosen visual style and colours.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public Color Office2007CustomColor { get; set; }
        private BorderStyle _borderStyle;

        /// <summary>A box with no border shows its text box without one.</summary>
        public new BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                TextBox.BorderStyle = value == BorderStyle.Flat ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.None;
            }
        }
        public ThemedArea ControlThemedAreas { get; set; }

        public TextAlignment TextAlignment
        {
            get { return _textAlignment; }
            set
            {
                _textAlignment = value;
                TextAlign = value == TextAlignment.Far ? HorizontalAlignment.Right : value == TextAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }

    }

    public class EditBox : EditBase
    {
        /// <summary>
        /// These are only stored in this stub, so a disabled box keeps the WinForms text box
        /// colours, whereas Janus paints a disabled box with these colours.
        /// </summary>
        public Color DisabledBackColor { get; set; }
        public Color DisabledForeColor { get; set; }
    }

    /// <summary>
    /// This stub draws no spin buttons, so only the Up and Down arrow keys step the value, unlike
    /// the Janus control, which shows up-down buttons.
    /// </summary>
    public class IntegerUpDown : EditBase
    {
        private int _value;

        public IntegerUpDown()
        {
            TextAlignment = TextAlignment.Far;
            Text = "0";
        }

        public int Minimum { get; set; } = 0;
        public int Maximum { get; set; } = 100;

        public event EventHandler ValueChanged;

        public int Value
        {
            get { return _value; }
            set
            {
                int v = Math.Max(Minimum, Math.Min(Maximum, value));
                if (Text != v.ToString()) Text = v.ToString();
                if (v == _value) return;
                _value = v;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            int v;
            if (int.TryParse(Text, out v) && v >= Minimum && v <= Maximum && v != _value)
            {
                _value = v;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
            base.OnTextChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up) { Value = Value + 1; e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { Value = Value - 1; e.Handled = true; }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !(e.KeyChar == '-' && Minimum < 0)) e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            Value = int.TryParse(Text, out int v) ? v : _value;
            base.OnValidating(e);
        }
    }

    /// <summary>The part the two combos share: a drop-down grid over a data source.</summary>
    public abstract class DropDownComboBase : EditBase
    {
        private GridEXDropDown _dropDownList;

        protected DropDownComboBase()
        {
            DropButtonVisible = true;
        }

        public GridEXDropDown DropDownList
        {
            get
            {
                if (_dropDownList == null)
                {
                    _dropDownList = new GridEXDropDown { AllowEdit = InheritableBoolean.False, Size = new Size(250, 150) };
                    _dropDownList.RowDoubleClick += (s, e) => OnDropDownRowChosen(e.Row);
                    _dropDownList.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && _dropDownList.CurrentRow != null) OnDropDownRowChosen(_dropDownList.CurrentRow); };
                    OnDropDownListCreated(_dropDownList);
                }
                return _dropDownList;
            }
        }

        /// <summary>
        /// This is only stored in this stub and is never applied to the drop-down grid, whereas
        /// Janus lays the drop-down out from this layout.
        /// </summary>
        public GridEXLayout DesignTimeLayout { get; set; }
        public bool AutoComplete { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        /// <summary>
        /// ComboStyle is only stored in this stub, so DropDownList does not make the text
        /// read-only, whereas Janus then lets the user only pick an item from the list.
        /// </summary>
        public ComboStyle ComboStyle { get; set; }

        protected virtual void OnDropDownListCreated(GridEXDropDown list) { }

        protected virtual void OnDropDownRowChosen(GridEXRow row) { }

        protected override Control CreateDropDownContent()
        {
            DropDownList.Width = Math.Max(Width, DropDownList.Width);
            return DropDownList;
        }

        protected override void OnDropDownOpening()
        {
            int rows = Math.Max(1, Math.Min(DropDownList.VisibleRows, Math.Max(DropDownList.RowCount, 1)));
            DropDownList.Height = 24 + rows * 22;
        }

        internal static object ReadMember(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member)) return item;
            if (item is object[] arr) return arr.Length > 0 ? arr[0] : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(member, true);
            return pd == null ? item : pd.GetValue(item);
        }
    }

    public class MultiColumnCombo : DropDownComboBase, ISupportInitialize
    {
        private object _value;

        // The designer brackets the combo's settings; nothing waits for the end of them here.
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        private bool _settingText;

        public event EventHandler ValueChanged;
        public event EventHandler SelectedIndexChanged;

        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";

        public object DataSource
        {
            get { return DropDownList.DataSource; }
            set
            {
                DropDownList.DataSource = value;
                ShowValue();
            }
        }

        /// <summary>The value member of the chosen item; setting it chooses the matching item.</summary>
        public object Value
        {
            get { return _value; }
            set
            {
                if (Equals(_value, value)) { ShowValue(); return; }
                _value = value;
                ShowValue();
                OnValueChanged(EventArgs.Empty);
            }
        }

        public object SelectedItem
        {
            get { GridEXRow r = RowOfValue(); return r?.DataRow; }
            set { Value = value == null ? null : ReadMember(value, ValueMember); }
        }

        public int SelectedIndex
        {
            get { GridEXRow r = RowOfValue(); return r == null ? -1 : Array.IndexOf(DropDownList.GetDataRows(), r); }
            set
            {
                GridEXRow[] rows = DropDownList.GetDataRows();
                Value = value >= 0 && value < rows.Length ? ReadMember(rows[value].DataRow, ValueMember) : null;
            }
        }

        public Control EditControl { get { return this; } }

        /// <summary>Typed text selects the matching item of the data source (a setting as Janus has it).</summary>
        public bool SelectInDataSource { get; set; }

        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
            SelectedIndexChanged?.Invoke(this, e);
        }

        private GridEXRow RowOfValue()
        {
            if (_value == null) return null;
            foreach (GridEXRow r in DropDownList.GetDataRows())
                if (Equals(ReadMember(r.DataRow, ValueMember), _value)) return r;
            return null;
        }

        private void ShowValue()
        {
            GridEXRow r = RowOfValue();
            _settingText = true;
            Text = r == null ? (_value == null ? "" : Text) : Convert.ToString(ReadMember(r.DataRow, DisplayMember));
            _settingText = false;
            if (r != null) DropDownList.MoveTo(r);
        }

        protected override void OnDropDownRowChosen(GridEXRow row)
        {
            Value = ReadMember(row.DataRow, ValueMember);
            CloseDropDown();
        }

        /// <summary>Typing a display text chooses the first item that starts with it.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_settingText || !ContainsFocus) return;
            if (Text.Length == 0) { Value = null; return; }
            foreach (GridEXRow r in DropDownList.GetDataRows())
            {
                string display = Convert.ToString(ReadMember(r.DataRow, DisplayMember));
                if (string.Equals(display, Text, StringComparison.CurrentCultureIgnoreCase))
                {
                    _value = ReadMember(r.DataRow, ValueMember);
                    DropDownList.MoveTo(r);
                    OnValueChanged(EventArgs.Empty);
                    return;
                }
            }
        }
    }

    public class CheckedComboBox : DropDownComboBase
    {
        private string _dropDownDisplayMember = "";
        private string _dropDownValueMember = "";

        public CheckedComboBox()
        {
            ReadOnly = true;
            BackColor = SystemColors.Window;
        }

        public event EventHandler CheckedValuesChanged;

        public string DropDownDisplayMember { get { return _dropDownDisplayMember; } set { _dropDownDisplayMember = value ?? ""; } }
        public string DropDownValueMember { get { return _dropDownValueMember; } set { _dropDownValueMember = value ?? ""; } }
        public string ValueItemDataMember { get; set; }
        public string ValuesDataMember { get; set; }
        /// <summary>
        /// These three are only stored in this stub: its drop-down shows no OK or Cancel buttons,
        /// and a check takes effect at once, whereas the Janus drop-down has OK and Cancel buttons
        /// with these captions.
        /// </summary>
        public bool SaveSettings { get; set; }
        public string ButtonCancelText { get; set; } = "Cancel";
        public string ButtonOKText { get; set; } = "OK";

        public object DropDownDataSource
        {
            get { return DropDownList.DataSource; }
            set
            {
                DropDownList.DataSource = value;
                bool hasSelector = false;
                foreach (GridEXColumn c in DropDownList.Columns) hasSelector |= c.ActAsSelector || c.ShowRowSelector;
                if (!hasSelector && DropDownList.Columns.Count > 0) DropDownList.Columns[0].ShowRowSelector = true;
                UpdateText();
            }
        }

        protected override void OnDropDownListCreated(GridEXDropDown list)
        {
            list.AllowEdit = InheritableBoolean.True;
            list.SelectionMode = SelectionMode.MultipleSelection;
            list.RowCheckStateChanged += (s, e) => { UpdateText(); CheckedValuesChanged?.Invoke(this, EventArgs.Empty); };
        }

        /// <summary>The bound items of the checked rows, or null when none is checked.</summary>
        public object[] CheckedItems
        {
            get
            {
                GridEXRow[] rows = DropDownList.GetCheckedRows();
                if (rows.Length == 0) return null;
                object[] items = new object[rows.Length];
                for (int i = 0; i < rows.Length; i++) items[i] = rows[i].DataRow;
                return items;
            }
            set
            {
                object[] values = null;
                if (value != null)
                {
                    values = new object[value.Length];
                    for (int i = 0; i < value.Length; i++) values[i] = ReadMember(value[i], ValueMember());
                }
                CheckedValues = values;
            }
        }

        /// <summary>The value members of the checked items; setting it checks exactly those rows.</summary>
        public object[] CheckedValues
        {
            get
            {
                object[] items = CheckedItems;
                if (items == null) return null;
                object[] values = new object[items.Length];
                for (int i = 0; i < items.Length; i++) values[i] = ReadMember(items[i], ValueMember());
                return values;
            }
            set
            {
                List<object> wanted = value == null ? new List<object>() : new List<object>(value);
                foreach (GridEXRow r in DropDownList.GetDataRows())
                    DropDownList.SetCheckState(r, wanted.Contains(ReadMember(r.DataRow, ValueMember())) ? RowCheckState.Checked : RowCheckState.Unchecked, false);
                UpdateText();
                CheckedValuesChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object[] Values
        {
            get { return CheckedValues; }
            set { CheckedValues = value; }
        }

        private string ValueMember() { return string.IsNullOrEmpty(ValueItemDataMember) ? _dropDownValueMember : ValueItemDataMember; }

        public void CheckAll()
        {
            DropDownList.CheckAllRecords();
        }

        public void UncheckAll()
        {
            DropDownList.UnCheckAllRecords();
        }

        private void UpdateText()
        {
            List<string> parts = new List<string>();
            foreach (GridEXRow r in DropDownList.GetCheckedRows()) parts.Add(Convert.ToString(ReadMember(r.DataRow, _dropDownDisplayMember)));
            Text = string.Join(", ", parts);
        }

        protected override bool CanDropDown { get { return Enabled; } }

        protected override void OnDropDownRowChosen(GridEXRow row)
        {
            row.IsChecked = !row.IsChecked;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (!DroppedDown) ShowDropDownList();
        }
    }
}
