/*
 * Holds event data pairing a Graphics surface with the bounds to draw in; both are fixed at
 * construction and exposed read-only.
 */
using System;
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class RenderEventArgs : EventArgs
    {
        private readonly Rectangle bounds;
        private readonly Graphics graphics;

        public RenderEventArgs(Graphics graphics, Rectangle rectangle)
        {
            this.graphics = graphics;
            this.bounds = rectangle;
        }

        public Rectangle Bounds
        {
            get { return this.bounds; }
        }

        public Graphics Graphics
        {
            get { return this.graphics; }
        }
    }
}
