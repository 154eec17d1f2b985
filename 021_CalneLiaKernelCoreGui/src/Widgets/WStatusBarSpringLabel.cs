using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Represents a label that spans all the remaining space on the StatusStrip
    /// and truncates its text with an ellipsis when it does not fit.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.StatusStrip)]
    public class WStatusBarSpringLabel : ToolStripStatusLabel
    {
        public WStatusBarSpringLabel()
        {
            this.Spring = true;
        }

        /// <summary>
        /// The base painting is not called, so this label draws no image, border or background.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // EndEllipsis cuts text that is too wide and ends it with "...", and the bar height is
            // kept.
            TextFormatFlags flags = TextFormatFlags.EndEllipsis;
            // The bounds are moved to origin (0,0) because painting happens in the item's own
            // coordinate space.
            Rectangle rc = new Rectangle(0, 0, this.Bounds.Width, this.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, rc, this.ForeColor, flags);
        }
    }
}
