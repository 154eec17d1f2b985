// Stands in for the Janus WinForms controls: the edit box with an optional drop-down button that the
// Janus text, combo and calendar editors share. It holds a WinForms TextBox (and a ToolStripDropDown
// for the list) and forwards the text, keys and text box settings, so a control deriving from it may
// override Text freely.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Common
{
    public abstract class DropDownEditHost : UserControl
    {
        private readonly TextBox _textBox;
        private readonly Button _dropButton;
        private ToolStripDropDown _dropDown;
        private Control _content;

        protected DropDownEditHost()
        {
            _textBox = new TextBox { Dock = DockStyle.Fill };
            _dropButton = new Button { Text = "\u25BC", Dock = DockStyle.Right, Width = 18, FlatStyle = FlatStyle.Flat, TabStop = false, Cursor = Cursors.Default, Visible = false };
            _dropButton.FlatAppearance.BorderSize = 0;
            _dropButton.Font = new Font(FontFamily.GenericSansSerif, 6f);
            _dropButton.Click += (s, e) => { if (DroppedDown) CloseDropDown(); else ShowDropDownList(); };
            _textBox.TextChanged += (s, e) => OnTextChanged(e);
            _textBox.KeyDown += (s, e) => OnKeyDown(e);
            _textBox.KeyUp += (s, e) => OnKeyUp(e);
            _textBox.KeyPress += (s, e) => OnKeyPress(e);
            _textBox.Click += (s, e) => OnClick(e);
            _textBox.DoubleClick += (s, e) => OnDoubleClick(e);
            _textBox.MouseDown += (s, e) => OnMouseDown(e);
            _textBox.MouseUp += (s, e) => OnMouseUp(e);
            Controls.Add(_dropButton);
            Controls.Add(_textBox);
            _textBox.BringToFront();
            Size = new Size(100, _textBox.PreferredHeight);
        }

        /// <summary>The text box that edits the value.</summary>
        public TextBox TextBox { get { return _textBox; } }

        [Bindable(true)]
        public override string Text
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value; }
        }

        public bool ReadOnly
        {
            get { return _textBox.ReadOnly; }
            set { _textBox.ReadOnly = value; }
        }

        public int MaxLength
        {
            get { return _textBox.MaxLength; }
            set { _textBox.MaxLength = value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return _textBox.TextAlign; }
            set { _textBox.TextAlign = value; }
        }

        public int SelectionStart
        {
            get { return _textBox.SelectionStart; }
            set { _textBox.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return _textBox.SelectionLength; }
            set { _textBox.SelectionLength = value; }
        }

        public string SelectedText
        {
            get { return _textBox.SelectedText; }
            set { _textBox.SelectedText = value; }
        }

        public bool Multiline
        {
            get { return _textBox.Multiline; }
            set { _textBox.Multiline = value; }
        }

        public CharacterCasing CharacterCasing
        {
            get { return _textBox.CharacterCasing; }
            set { _textBox.CharacterCasing = value; }
        }

        public char PasswordChar
        {
            get { return _textBox.PasswordChar; }
            set { _textBox.PasswordChar = value; }
        }

        public System.Windows.Forms.ScrollBars ScrollBars
        {
            get { return _textBox.ScrollBars; }
            set { _textBox.ScrollBars = value; }
        }

        public void SelectAll() { _textBox.SelectAll(); }
        public void Clear() { _textBox.Clear(); }
        public void Undo() { _textBox.Undo(); }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _textBox.Focus();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            // A text box takes no transparent colour (it throws): the box then keeps its own.
            if (BackColor.A == 255) _textBox.BackColor = BackColor;
            base.OnBackColorChanged(e);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            _textBox.ForeColor = ForeColor;
            base.OnForeColorChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            _textBox.Font = Font;
            base.OnFontChanged(e);
            // (a multi-line box keeps the height its form gives it)
            if (!_textBox.Multiline) Height = _textBox.PreferredHeight;
        }

        /// <summary>An auto-sized box is as high as its text box needs for its text (a multi-line one wraps it at its width).</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            int width = proposedSize.Width > 0 ? proposedSize.Width : Width;
            return AutoSize ? new Size(width, _textBox.GetPreferredSize(new Size(width, 0)).Height) : base.GetPreferredSize(proposedSize);
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, AutoSize ? GetPreferredSize(new Size(width, 0)).Height : height, specified);
        }

        /// <summary>Shows or hides the drop-down button.</summary>
        protected bool DropButtonVisible
        {
            get { return _dropButton.Visible; }
            set { _dropButton.Visible = value; }
        }

        /// <summary>The control shown in the drop-down, made on first opening.</summary>
        protected virtual Control CreateDropDownContent() { return null; }

        protected virtual void OnDropDownOpening() { }

        protected virtual void OnDropDownClosed() { }

        /// <summary>Whether the drop-down may open now: not while read-only or disabled.</summary>
        protected virtual bool CanDropDown { get { return !ReadOnly && Enabled; } }

        public bool DroppedDown
        {
            get { return _dropDown != null && _dropDown.Visible; }
            set { if (value) ShowDropDownList(); else CloseDropDown(); }
        }

        public void ShowDropDownList()
        {
            if (!CanDropDown) return;
            if (_content == null)
            {
                _content = CreateDropDownContent();
                if (_content == null) return;
                _dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoSize = true };
                ToolStripControlHost host = new ToolStripControlHost(_content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, ControlAlign = ContentAlignment.TopLeft };
                _dropDown.Items.Add(host);
                _dropDown.Closed += (s, e) => OnDropDownClosed();
            }
            OnDropDownOpening();
            ToolStripControlHost h = (ToolStripControlHost)_dropDown.Items[0];
            h.Size = _content.Size;
            _dropDown.Show(this, new Point(0, Height));
            _content.Focus();
        }

        public void CloseDropDown()
        {
            if (_dropDown != null) _dropDown.Close();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (DropButtonVisible && (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)))
            {
                ShowDropDownList();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _dropDown != null) _dropDown.Dispose();
            base.Dispose(disposing);
        }
    }
}
