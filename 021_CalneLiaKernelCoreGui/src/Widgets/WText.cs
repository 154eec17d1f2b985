/*
 * Text box for the widget layer, single-line by default, that converts line breaks on the way in
 * and out of the native control: Text uses a '\r' convention through ToOs and FromOs, Text2 a '\n'
 * convention through ToOs2 and FromOs2. WndProc filters keyboard messages. Under a WPF host it
 * also routes arrows, Tab and Return to an enclosing WGrid and feeds key-ups to ProcessDialogKey
 * so ProcessKey subscribers can handle them. It draws an optional colored border over the 3D
 * frame. Whether Tab stays in the box is decided by TabKeyIsInput in IsInputKey.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CalneLia.Kernel.InteropServices;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WText : TextBox, IWidgetControl
    {
        private WLocation location2;

        public WText()
        {
            Properties = new Hashtable();
            Tag = Properties;

            Multiline = false;
            // Matches the DefaultValue(true) on the property, so a single-line box keeps Tab as
            // input unless told otherwise.
            TabKeyIsInput = true;
            AutoSize = false;
        }

        public WText(Control parent)
            : this()
        {
            Parent = parent;
        }

        public WText(Control parent, string name)
            : this(parent)
        {
            Name = name;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Hashtable Properties { get; private set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WLocation Location2
        {
            get
            {
                if (location2 == null)
                    location2 = new WLocation();

                return location2;
            }
            set { location2 = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Position
        {
            // Index just after the selection, e.g. SelectionStart 3 with SelectionLength 2 gives
            // 5; with no selection it equals the caret.
            get { return SelectionStart + SelectionLength; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionStart1
        {
            // One-based caret: setting 1 puts the caret before the first character.
            get { return SelectionStart + 1; }
            set { SelectionStart = value - 1; }
        }

        [DefaultValue(true)]
        public bool TabKeyIsInput { get; set; }

        /// <summary>
        /// Reads and writes pass through FromOs and ToOs, so callers see '\r' line breaks while the
        /// control holds Environment.NewLine.
        /// </summary>
        public override string Text
        {
            get { return GetTextInternal(); }

            set { SetTextInternal(value); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Text2
        {
            get { return FromOs2(base.Text); }
            set { base.Text = ToOs2(value); }
        }

        Color borderColor = Color.Transparent;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                // RDW_FRAME makes Windows repaint the non-client area, where WndProc draws the
                // border; reading Handle creates the window if it has none yet.
                User32.RedrawWindow(Handle, IntPtr.Zero, IntPtr.Zero, User32.RDW_INVALIDATE | User32.RDW_FRAME | User32.RDW_UPDATENOW);
            }
        }

        public static int DefaultHeight
        {
            get { return 20; }
        }

        protected override void WndProc(ref Message m)
        {
            // On a single-line box, Tab and Return characters are dropped before the base TextBox
            // sees them, so neither is inserted.
            if (m.Msg == Win32.WM_CHAR)
                if (!Multiline)
                    if (m.WParam.ToInt32() == Win32.VK_TAB
                        || m.WParam.ToInt32() == Win32.VK_RETURN)
                    {
                        return;
                    }

            // Messages arriving after disposal never reach the base control.
            if (IsDisposed)
                return;

            if (WManager.IsWpfApp)
            {
                // A WGrid only counts when it is the parent of this box's Panel parent;
                // isSpinBoxChild tests the type name of that same grandparent.
                WGrid gridCell = (Parent as Panel)?.Parent as WGrid;
                bool isSpinBoxChild = (Parent as Panel)?.Parent?.GetType().Name == "TableauGOO" ? true : false;

                if (m.Msg == Win32.WM_KEYDOWN)
                {
                    if (m.WParam.ToInt32() == Win32.VK_TAB || m.WParam.ToInt32() == Win32.VK_RETURN)
                    {
                        if (gridCell != null)
                        {
                            Win32.SendMessage(gridCell.Handle, m.Msg, m.WParam, m.LParam);
                            return;
                        }
                    }
                    else if (m.WParam.ToInt32() == Win32.VK_LEFT)
                    {
                        if (TextLength > 0 || isSpinBoxChild)
                        {
                            // When the whole text is selected, which also holds for an empty box
                            // (0 == 0), Left collapses the selection to the end instead of moving;
                            // "abc" fully selected leaves the caret at 3.
                            if (SelectionLength == TextLength)
                            {
                                SelectFromTo(TextLength, TextLength);
                                return;
                            }

                            base.WndProc(ref m);
                            return;
                        }
                        else if (gridCell != null || isSpinBoxChild)
                        {
                            // Left in an empty box goes to the grid's window instead of this box.
                            Win32.SendMessage(gridCell.Handle, m.Msg, new IntPtr(m.WParam.ToInt32()), m.LParam);
                            return;
                        }

                        return;
                    }
                    else if (m.WParam.ToInt32() == Win32.VK_RIGHT)
                    {
                        // Right in an empty box with no grid falls through to the empty-text check
                        // below and is dropped there.
                        if (TextLength > 0 || isSpinBoxChild)
                        {
                            base.WndProc(ref m);
                            return;
                        }
                        else if (gridCell != null)
                        {
                            Win32.SendMessage(gridCell.Handle, m.Msg, new IntPtr(m.WParam.ToInt32()), m.LParam);
                            return;
                        }
                    }
                }

                if (m.Msg == Win32.WM_KEYUP)
                {
                    if (m.WParam.ToInt32() == Win32.VK_TAB)
                    {
                        return;
                    }

                    // Key-ups other than this fixed set of codes are offered to ProcessDialogKey;
                    // if it reports them handled, the base control never sees them.
                    if (m.WParam.ToInt32() != 54 && m.WParam.ToInt32() != Win32.VK_RETURN && m.WParam.ToInt32() != 106 && m.WParam.ToInt32() != 107
                        && m.WParam.ToInt32() != 113 && m.WParam.ToInt32() != Win32.VK_RIGHT && m.WParam.ToInt32() != Win32.VK_DOWN && m.WParam.ToInt32() != Win32.VK_LEFT)
                    {
                        if (ProcessDialogKey((Keys)m.WParam.ToInt32()))
                        {
                            return;
                        }
                    }
                }

                if (m.Msg == Win32.WM_KEYDOWN)
                {
                    // Any key-down other than Up or Down is dropped while the box is empty.
                    if (m.WParam.ToInt32() != Win32.VK_UP)
                    {
                        if (m.WParam.ToInt32() != Win32.VK_DOWN && TextLength == 0)
                            return;
                    }
                }
            }

            base.WndProc(ref m);

            if (m.Msg == Win32.WM_NCPAINT)
            {
                // Drawn after the base frame paint, so the colored rectangle covers it; Width - 1
                // and Height - 1 keep it inside the window, e.g. a 100x20 box gets corners (0,0)
                // and (99,19).
                if (BorderColor != Color.Transparent && BorderStyle == BorderStyle.Fixed3D)
                {
                    IntPtr hdc = User32.GetWindowDC(Handle);

                    using (Graphics g = Graphics.FromHdcInternal(hdc))
                    {
                        using (Pen p = new Pen(BorderColor))
                        {
                            g.DrawRectangle(p, new Rectangle(0, 0, Width - 1, Height - 1));
                        }
                    }

                    // The DC from GetWindowDC is released only after the Graphics built on it has
                    // been disposed.
                    User32.ReleaseDC(Handle, hdc);
                }
            }
            else if (m.Msg == Win32.WM_MOUSEWHEEL)
            {
                // After this box handles the wheel message, the same message goes to the parent as
                // well.
                if (Parent != null)
                    Win32.SendMessage(Parent.Handle, Win32.WM_MOUSEWHEEL, m.WParam, m.LParam);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // The frame is redrawn on resize so the custom border follows the new size.
            if (BorderColor != Color.Transparent && BorderStyle == BorderStyle.Fixed3D)
            {
                User32.RedrawWindow(Handle, IntPtr.Zero, IntPtr.Zero, User32.RDW_INVALIDATE | User32.RDW_FRAME | User32.RDW_UPDATENOW);
            }
        }

        public void SelectFromTo(int start, int end)
        {
            // end is exclusive, so SelectFromTo(2, 5) selects three characters; a negative start
            // or an end before start is ignored.
            if (start >= 0 && end >= start)
                Select(start, end - start);
        }

        public void SelectFromTo1(int start, int end)
        {
            // One-based form: SelectFromTo1(3, 6) becomes SelectFromTo(2, 5).
            SelectFromTo(start - 1, end - 1);
        }

        public virtual void ResizeIn(Rectangle rect)
        {
            if (location2 != null)
            {
                RectangleF rect2 = location2.PositionIn(rect);
                Point location = new Point((int)rect2.X, (int)rect2.Y);

                Location = location;
                Width = (int)rect2.Width;
                Height = (int)rect2.Height;
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Multiline boxes take Return as input and never Tab, whatever TabKeyIsInput says.
            if (Multiline && keyData == Keys.Return)
                return true;

            if (Multiline && keyData == Keys.Tab)
                return false;

            // Tab with Shift or Control but no Alt still counts, so Shift+Tab with TabKeyIsInput
            // true stays in the box.
            if ((keyData & Keys.Alt) != Keys.Alt && (keyData & Keys.KeyCode) == Keys.Tab)
            {
                return TabKeyIsInput;
            }

            return base.IsInputKey(keyData);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            KeyEventArgs args2 = new KeyEventArgs(keyData);

            // ProcessKey subscribers see the key first; setting Handled returns true and skips
            // base.ProcessDialogKey.
            OnProcessKey(args2);

            if (args2.Handled)
                return true;

            return base.ProcessDialogKey(keyData);
        }

        protected virtual void OnProcessKey(KeyEventArgs e)
        {
            if (ProcessKey != null)
                ProcessKey(this, e);
        }

        public event KeyEventHandler ProcessKey;

        public string GetTextInternal()
        {
            return FromOs(base.Text);
        }

        public void SetTextInternal(string text)
        {
            base.Text = ToOs(text);
        }

        public string ToOs(string str)
        {
            // Each "\r" becomes Environment.NewLine; null and empty come back unchanged.
            if (string.IsNullOrEmpty(str)) return str;

            return str.Replace("\r", Environment.NewLine);
        }

        public string FromOs(string str)
        {
            if (string.IsNullOrEmpty(str)) return str;

            StringBuilder sb = new StringBuilder();

            int l = str.Length;
            // Drops every '\n', turns non-breaking spaces into spaces and the right single
            // quotation mark into an apostrophe; e.g. "a\r\nb" becomes "a\rb", undoing ToOs for a
            // "\r" break.
            for (int j = 0; j < l; j++)
            {
                char c = str[j];

                switch (c)
                {
                    case '\n':
                        continue;

                    case '\xA0':
                        sb.Append(' ');
                        continue;

                    case '’':
                        sb.Append('\'');
                        continue;
                }

                sb.Append(c);
            }

            return sb.ToString();
        }

        public string ToOs2(string str)
        {
            if (string.IsNullOrEmpty(str)) return str;

            // "\n" becomes Environment.NewLine and FromOs2 reverses it, so "a\nb" round-trips
            // through Text2.
            return str.Replace("\n", Environment.NewLine);
        }

        public string FromOs2(string str)
        {
            if (string.IsNullOrEmpty(str)) return str;

            return str.Replace(Environment.NewLine, "\n");
        }

        public void DisableDefaultContextMenu()
        {
            // An empty ContextMenu stands in for the built-in edit menu, so a right click shows
            // nothing.
            ContextMenu = new ContextMenu();
        }

        #region IControl Members

        /// <summary>
        /// Explicit IControl members forwarding to the inherited Control members.
        /// </summary>
        int IControl.Width
        {
            get { return Width; }
        }

        int IControl.Height
        {
            get { return Height; }
        }

        bool IControl.Visible
        {
            get { return Visible; }
            set { Visible = value; }
        }

        Rectangle IControl.ClientRectangle
        {
            get { return ClientRectangle; }
        }

        Control.ControlCollection IControl.Controls
        {
            get { return Controls; }
        }

        void IControl.SuspendLayout()
        {
            SuspendLayout();
        }

        void IControl.ResumeLayout()
        {
            ResumeLayout();
        }

        void IControl.Invalidate()
        {
            Invalidate();
        }

        void IControl.Invalidate(Rectangle rect)
        {
            Invalidate(rect);
        }

        bool IControl.Focus()
        {
            return Focus();
        }

        #endregion
    }
}
