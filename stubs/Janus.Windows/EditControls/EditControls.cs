// Stands in for the Janus edit controls (Janus.Windows.EditControls): button, combo box and progress
// bar over the WinForms Button, ComboBox and ProgressBar.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;

namespace Janus.Windows.EditControls
{
    public class UIFormatStyle
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public int Alpha { get; set; } = 255;
        public TextAlignment TextAlignment { get; set; }
        public float FontSize { get; set; }
        public Janus.Windows.UI.TriState FontBold { get; set; }
        public Janus.Windows.UI.TriState FontUnderline { get; set; }
        public Font Font { get; set; }
    }

    public class UIButtonStateStyles
    {
        public UIFormatStyle FormatStyle { get; } = new UIFormatStyle();
        public UIFormatStyle HotFormatStyle { get; } = new UIFormatStyle();
        public UIFormatStyle PressedFormatStyle { get; } = new UIFormatStyle();
        public UIFormatStyle SelectedFormatStyle { get; } = new UIFormatStyle();
        public UIFormatStyle DisabledFormatStyle { get; } = new UIFormatStyle();
    }

    /// <summary>A button; a drop-down style opens its context menu, a check style toggles Checked.</summary>
    public class UIButton : Button
    {
        private Icon _icon;
        private Size _imageSize = Size.Empty;
        private string _toolTipText;
        private ToolTip _toolTip;
        private bool _checked;
        private bool _hot;
        private Color? _ownForeColor;

        public UIButton()
        {
            StateStyles = new UIButtonStateStyles();
            ActiveFormatStyle = new UIFormatStyle();
        }

        public Janus.Windows.UI.Appearance Appearance { get; set; }
        public ButtonStyle ButtonStyle { get; set; }
        public UIContextMenu DropDownContextMenu { get; set; }
        public UIButtonStateStyles StateStyles { get; private set; }
        public UIFormatStyle ActiveFormatStyle { get; private set; }
        public Color FlatBorderColor { get; set; }
        public bool HighlightActiveButton { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public bool UseThemes { get; set; }
        public bool WordWrap { get; set; } = true;
        public bool TriState { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public Color Office2007CustomColor { get; set; }
        public string AssociatedUICommand { get; set; }
        public TextAlignment TextHorizontalAlignment { get; set; }
        public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
        public ImageVerticalAlignment ImageVerticalAlignment { get; set; }

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value) return;
                _checked = value;
                ApplyStyle();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public Icon Icon
        {
            get { return _icon; }
            set { _icon = value; UpdateImage(); }
        }

        public Size ImageSize
        {
            get { return _imageSize; }
            set { _imageSize = value; UpdateImage(); }
        }

        public string ToolTipText
        {
            get { return _toolTipText; }
            set
            {
                _toolTipText = value;
                if (_toolTip == null) _toolTip = new ToolTip();
                _toolTip.SetToolTip(this, value);
            }
        }

        private void UpdateImage()
        {
            if (_icon != null)
                Image = _imageSize.IsEmpty ? _icon.ToBitmap() : new Icon(_icon, _imageSize).ToBitmap();
            else if (Image != null && !_imageSize.IsEmpty && Image.Size != _imageSize)
                Image = new Bitmap(Image, _imageSize);
            if (Image != null) ImageAlign = ContentAlignment.MiddleLeft;
            if (Image != null) TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        }

        /// <summary>Colours from the state styles: normal, hot (mouse over) or selected (checked).</summary>
        private void ApplyStyle()
        {
            UIFormatStyle style = _checked && !StateStyles.SelectedFormatStyle.BackColor.IsEmpty ? StateStyles.SelectedFormatStyle
                : _hot && !StateStyles.HotFormatStyle.BackColor.IsEmpty ? StateStyles.HotFormatStyle : StateStyles.FormatStyle;
            if (!style.BackColor.IsEmpty) BackColor = style.BackColor;
            else if (!StateStyles.FormatStyle.BackColor.IsEmpty) BackColor = StateStyles.FormatStyle.BackColor;
            Color fore = !style.ForeColor.IsEmpty ? style.ForeColor : StateStyles.FormatStyle.ForeColor;
            // A state without fore colour shows the button's own again (not the one of the last state left).
            if (!fore.IsEmpty) { _ownForeColor = _ownForeColor ?? ForeColor; ForeColor = fore; }
            else if (_ownForeColor.HasValue) ForeColor = _ownForeColor.Value;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyStyle();
        }

        /// <summary>An auto-sized button fits its width to its text and keeps the height it is given (its page may set it).</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(base.GetPreferredSize(proposedSize).Width, Height);
        }

        /// <summary>Mono's button draws no caption when lower than its text plus 8 pixels: such a button draws its caption itself.
        /// An auto-sized one (the screens size their link buttons to their text) draws it as Janus does, in its state style's
        /// font and alignment; one of a set size draws it as Mono's button draws it once high enough, in its own font, centred.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Image == null && Height < TextRenderer.MeasureText(Text, Font).Height + 8)
                TextRenderer.DrawText(e.Graphics, Text, AutoSize ? StateStyles.FormatStyle.Font ?? Font : Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak
                    | (AutoSize && TextHorizontalAlignment == TextAlignment.Near ? TextFormatFlags.Left : TextFormatFlags.HorizontalCenter));
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hot = true;
            ApplyStyle();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hot = false;
            ApplyStyle();
            base.OnMouseLeave(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if ((ButtonStyle == ButtonStyle.DropDown || ButtonStyle == ButtonStyle.Dropdown) && DropDownContextMenu != null)
            {
                DropDownContextMenu.Show(this, new Point(0, Height));
                return;
            }
            if (ButtonStyle == ButtonStyle.Button && TriState) Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // A push button with a drop-down shows its menu when the arrow part (right edge) is hit.
            if (ButtonStyle == ButtonStyle.PushButtonDropDown && DropDownContextMenu != null && mevent.X > Width - 16)
                DropDownContextMenu.Show(this, new Point(0, Height));
            base.OnMouseUp(mevent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _toolTip != null) _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class UIComboBoxItem
    {
        public UIComboBoxItem() { }
        public UIComboBoxItem(string text, object value) { Text = text; Value = value; }
        public string Text { get; set; }
        public object Value { get; set; }
        public bool IsSeparator { get; set; }
        public UIFormatStyle FormatStyle { get; set; } = new UIFormatStyle();
        public override string ToString() { return Text; }
    }

    /// <summary>A combo box over items (UIComboBoxItem) or a data source, bound through SelectedValue.</summary>
    public class UIComboBox : ComboBox
    {
        private ComboStyle _comboStyle = ComboStyle.Combo;
        private readonly TextBox _textBox = new TextBox();

        public UIComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
        }

        public VisualStyle VisualStyle { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public Color Office2007CustomColor { get; set; }
        public Janus.Windows.UI.BorderStyle BorderStyle { get; set; }
        public bool AutoComplete { get; set; }

        /// <summary>The edit part's text box settings (alignment) that the screens set.</summary>
        public TextBox TextBox { get { return _textBox; } }

        public event EventHandler SelectedItemChanged;

        public ComboStyle ComboStyle
        {
            get { return _comboStyle; }
            set
            {
                _comboStyle = value;
                DropDownStyle = value == ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public Font DropListFont
        {
            get { return Font; }
            set { if (value != null) Font = value; }
        }

        public int MaxDropDownWidth
        {
            get { return DropDownWidth; }
            set { DropDownWidth = Math.Max(Width, value); }
        }

        /// <summary>Items added as UIComboBoxItem give their Value as the selected value; plain items (also a data source without value member) are their own value.</summary>
        public new object SelectedValue
        {
            get
            {
                // Items added as plain objects (Items.Add("Annuelle")) are their own value, as in Janus; so is an item of a
                // data source without value member (the item shown, also once the list is sorted).
                if (DataSource == null || string.IsNullOrEmpty(ValueMember)) return SelectedItem is UIComboBoxItem item ? item.Value : SelectedItem;
                return base.SelectedValue;
            }
            set
            {
                if (DataSource == null || string.IsNullOrEmpty(ValueMember))
                {
                    int index = -1;
                    for (int i = 0; i < Items.Count; i++)
                        if (Equals(Items[i] is UIComboBoxItem item ? item.Value : Items[i], value)) { index = i; break; }
                    SelectedIndex = index;
                    return;
                }
                if (value == null) SelectedIndex = -1;
                else base.SelectedValue = value;
            }
        }

        /// <summary>Typed text selects the matching item of the data source (a setting as Janus has it).</summary>
        public bool SelectInDataSource { get; set; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedItemChanged?.Invoke(this, e);
        }
    }

    public class UIProgressBar : ProgressBar
    {
        public VisualStyle VisualStyle { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }
        public Color Office2007CustomColor { get; set; }
    }
}
