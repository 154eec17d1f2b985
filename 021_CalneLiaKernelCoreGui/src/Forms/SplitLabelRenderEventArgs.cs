/*
 * Holds the per-paint data that SplitLabel hands to its renderer. The Graphics and client
 * rectangle are fixed at construction, and the caller fills in the label's display settings.
 * DropDownRectangle works the other way: the renderer sets it, and SplitLabel reads it back to
 * hit-test the drop-down area.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    #region SplitLabelEventArgs
    public class SplitLabelRenderEventArgs : EventArgs, IDisposable
    {
        public SplitLabelRenderEventArgs(Graphics graphics, Rectangle rectangle)
        {
            this.Graphics = graphics;
            this.ClipRectangle = rectangle;
        }

        //Common
        public Graphics Graphics { get; private set; }

        public Rectangle ClipRectangle { get; private set; }

        /// <summary>
        /// Stays Rectangle.Empty unless the renderer sets it; SplitLabel stores it after
        /// DrawSplitLabel for later mouse checks.
        /// </summary>
        public Rectangle DropDownRectangle { get; set; }

        public bool Enabled { get; set; }

        public bool MouseOver { get; set; }

        public RoundedCorner RoundedCorner { get; set; }

        public String Text { get; set; }

        public bool ShowSplit { get; set; }

        public Color ForeColor { get; set; }

        public Font Font { get; set; }

        public Padding Padding { get; set; }

        public ContentAlignment TextAlign { get; set; }

        /// <summary>
        /// Only clears references; the Graphics belongs to the paint event and is not disposed
        /// here.
        /// </summary>
        public virtual void Dispose()
        {
            this.Graphics = null;
            this.ClipRectangle = Rectangle.Empty;
        }
    }
    #endregion
}
