/*
 * Shows a context menu whose width follows the SplitLabel that owns it. It pins Width, MinimumSize
 * and MaximumSize to that width and re-reads the label's width on each show. It shows a hand
 * cursor while the pointer is over it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class SplitLabelContextMenu : ContextMenuStrip
    {
        private readonly SplitLabel label;

        public SplitLabelContextMenu(int width, SplitLabel label)
        {
            this.label = label;
            this.SetWidth(width);
        }

        private void SetWidth(int width)
        {
            Width = width;
            // Setting both the minimum and maximum width stops auto-sizing from widening or
            // narrowing the menu, while the height limits stay as they were.
            MinimumSize = new Size(width, this.MinimumSize.Height); 
            MaximumSize = new Size(width, this.MaximumSize.Height); 
        }

        public void ToggleMenu(int right, int top)
        {
            this.SetWidth(this.label.Width);
            // The right and top arguments are treated as label client coordinates and converted to
            // screen coordinates for Show.
            Show(label.PointToScreen(new Point(right, top)));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            this.Cursor = Cursors.Hand;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.Cursor = Cursors.Default;
        }
    }
}
