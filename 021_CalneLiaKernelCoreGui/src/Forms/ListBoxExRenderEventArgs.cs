#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;

#endregion

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Defines the data used when rendering a ListBoxEx.
    /// </summary>
    public class ListBoxExRenderEventArgs : EventArgs, IDisposable
    {
        ///  <summary>
        ///  Initializes a new instance of the <see cref="ListBoxExRenderEventArgs"/> class.
        ///  </summary>
        ///  <param name="graphics">The Graphics object used to draw the ListBoxEx.</param>
        ///  <param name="rectangle">The client rectangle of the ListBoxEx control.</param>
        public ListBoxExRenderEventArgs(Graphics graphics, Rectangle rectangle)
        {
            // The Graphics belongs to the caller; this object never disposes it.
            Graphics = graphics;
            ClipRectangle = rectangle;
        }

        /// <summary>
        /// Gets the Graphics object used to draw the ListBoxEx.
        /// </summary>
        /// <value>The Graphics object used to draw the ListBoxEx.</value>
        public Graphics Graphics
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the client rectangle of the ListBoxEx.
        /// </summary>
        /// <value>The client rectangle of the ListBoxEx.</value>
        public Rectangle ClipRectangle
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets whether the item is hot tracked.
        /// </summary>
        /// <value>Whether the item is hot tracked.</value>
        public bool HotTracked
        {
            // ListBoxEx sets this from its whole-control mouse-over flag, not from any single
            // item.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the item is rolled over.
        /// </summary>
        /// <value>Whether the item is rolled over.</value>
        public bool RolledOver
        {
            // Never set by ListBoxEx itself, so it stays false unless a handler or caller sets it.
            get;
            set;
        }

        /// <summary>
        /// Releases all resources used by this <see cref="ListBoxExRenderEventArgs"/> class.
        /// </summary>
        public virtual void Dispose()
        {
            // Clears references only.
            Graphics = null;
            ClipRectangle = Rectangle.Empty;
        }
    }
}
