/*
 * Carries the Graphics and bounds for painting a LabelEx background, plus a settable RoundedCorner
 * the renderer may read.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;

#endregion

namespace CalneLia.Kernel.Core.Gui.Forms {
    /// <summary>
    /// Defines the data used when rendering a LabelEx.
    /// </summary>
    public class LabelExRenderEventArgs : EventArgs, IDisposable {
        public LabelExRenderEventArgs(Graphics graphics, Rectangle rectangle) {
            Graphics = graphics;
            Bounds = rectangle;
        }

        public Graphics Graphics {
            get; private set;
        }

        public Rectangle Bounds {
            get; private set;
        }

        public RoundedCorner RoundedCorner {
            get; set;
        }

        /// <summary>
        /// Dispose only drops the Graphics reference and empties Bounds; it disposes nothing
        /// itself.
        /// </summary>
        public virtual void Dispose() {
            Graphics = null;
            Bounds = Rectangle.Empty;
        }
    }
}
