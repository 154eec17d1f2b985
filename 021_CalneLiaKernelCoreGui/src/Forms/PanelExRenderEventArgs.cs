/*
 * Carries the Graphics and rectangle that a panel renderer paints into. Dispose only drops these
 * references, setting Graphics to null and Bounds to Rectangle.Empty. It does not dispose the
 * Graphics object itself.
 */
using System;
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class PanelExRenderEventArgs : EventArgs, IDisposable
    {
        public PanelExRenderEventArgs(
            Graphics graphics,
            Rectangle rectangle)
        {
            this.Graphics = graphics;
            this.Bounds = rectangle;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }

        public virtual void Dispose()
        {
            this.Graphics = null;
            this.Bounds = Rectangle.Empty;
        }
    }
}
