// Stands in for the Janus WinForms controls: the text box with a drop-down button that the Janus
// combo and calendar editors share, over a WinForms TextBox and a ToolStripDropDown.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Common
{
    public abstract class DropDownEditHost : TextBox
    {
        private readonly Button _dropButton;
        private ToolStripDropDown _dropDown;
        private Control _content;

        protected DropDownEditHost()
        {
            _dropButton = new Button { Text = "\u25BC", Dock = DockStyle.Right, Width = 18, FlatStyle = FlatStyle.Flat, TabStop = false, Cursor = Cursors.Default, Visible = false };
            _dropButton.FlatAppearance.BorderSize = 0;
            _dropButton.Font = new Font(FontFamily.GenericSansSerif, 6f);
            _dropButton.Click += (s, e) => { if (DroppedDown) CloseDropDown(); else ShowDropDownList(); };
            Controls.Add(_dropButton);
        }

        /// <summary>Shows or hides the drop-down button.</summary>
        protected bool DropButtonVisible
        {
            get { return _dropButton.Visible; }
            set { _dropButton.Visible = value; }
        }

        /// <summary>The control shown in the drop-down, made on first opening.</summary>
        protected abstract Control CreateDropDownContent();

        protected virtual void OnDropDownOpening() { }

        /// <summary>Whether the drop-down may open now: not while read-only or disabled.</summary>
        protected virtual bool CanDropDown { get { return !ReadOnly && Enabled; } }

        protected virtual void OnDropDownClosed() { }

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
                _dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoSize = true };
                ToolStripControlHost host = new ToolStripControlHost(_content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false };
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
