using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Turns anti-aliasing on for the life of the object, then restores the previous mode.
    /// </summary>
    public sealed class UseAntiAlias : IDisposable
    {
        private readonly Graphics graphics;
        private readonly SmoothingMode previous;

        public UseAntiAlias(Graphics graphics)
        {
            this.graphics = graphics;
            previous = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }

        public void Dispose()
        {
            graphics.SmoothingMode = previous;
        }
    }
}
