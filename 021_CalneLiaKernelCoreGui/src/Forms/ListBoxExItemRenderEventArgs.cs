#region

using System;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;

#endregion

namespace CalneLia.Kernel.Core.Gui.Forms {
    /// <summary>
    /// Defines the data used when rendering a ListBoxEx item.
    /// </summary>
    public class ListBoxExItemRenderEventArgs : EventArgs, IDisposable {
        ///  <summary>
        ///  Initializes a new instance of the <see cref="ListBoxExItemRenderEventArgs"/> class.
        ///  </summary>
        ///  <param name="graphics">The Graphics object used to draw the ListBoxEx.</param>
        ///  <param name="rectangle">The client rectangle of the ListBoxEx control.</param>
        ///  <param name="renderer">The object that will perform the rendering</param>
        public ListBoxExItemRenderEventArgs(Graphics graphics, Rectangle rectangle, IListBoxExRenderer renderer) {
            // The Graphics belongs to the caller and is not disposed by Dispose.
            Graphics = graphics;
            // For items this is the bounds of a single item, not the whole control as the docs
            // say.
            ClipRectangle = rectangle;
            // Can be null from ListBoxExDrawItemEventArgs if no renderer is set; the Render
            // methods then throw.
            Renderer = renderer;
        }

        /// <summary>
        /// Gets the Graphics object used to draw the ListBoxEx.
        /// </summary>
        /// <value>The Graphics object used to draw the ListBoxEx.</value>
        public Graphics Graphics {
            get; private set;
        }

        /// <summary>
        /// Gets the client rectangle of the ListBoxEx.
        /// </summary>
        /// <value>The client rectangle of the ListBoxEx.</value>
        public Rectangle ClipRectangle {
            get; private set;
        }


        /// <summary>
        /// Gets the object that will perform the rendering.
        /// </summary>
        /// <value>The object that will perform the rendering.</value>
        public IListBoxExRenderer Renderer {
            get; private set;
        }

        /// <summary>
        /// Null when the index is out of range.
        /// </summary>
        public object Item {
            get; set;
        }

        /// <summary>
        /// Gets or sets the text of the item to be drawn.
        /// </summary>
        /// <value>The text of the item to be drawn.</value>
        public string Text {
            get; set;
        }

        /// <summary>
        /// Gets or sets the font that will be used to render the text.
        /// </summary>
        /// <value>The font that will be used to render the text.</value>
        public Font TextFont {
            get; set;
        }

        /// <summary>
        /// Gets or sets the color that will be used to render the text.
        /// </summary>
        /// <value>The color that will be used to render the text.</value>
        public Color TextColor {
            get; set;
        }

        /// <summary>
        /// Gets or sets the background color that will be used to render
        /// the item.
        /// </summary>
        /// <value>The background color that will be used to render
        /// the item.</value>
        public Color BackColor {
            get; set;
        }

        /// <summary>
        /// Gets or sets the tag color of the item.
        /// </summary>
        /// <value>The tag color of the item.</value>
        public Color TagColor {
            // Never set by the code shown, so it stays at its default value unless a handler sets
            // it.
            get; set;
        }

        /// <summary>
        /// Gets or sets the index of the list item being drawn.
        /// </summary>
        /// <value>The index of the list item being drawn.</value>
        public int Index {
            get; set;
        }

        /// <summary>
        /// Gets or sets whether the item is selected.
        /// </summary>
        /// <value>Whether the item is selected.</value>
        public bool Selected {
            get; set;
        }

        /// <summary>
        /// Gets or sets whether the item is hot tracked.
        /// </summary>
        /// <value>Whether the item is hot tracked.</value>
        public bool HotTracked {
            get; set;
        }

        /// <summary>
        /// Gets or sets whether the item is rolled over.
        /// </summary>
        /// <value>Whether the item is rolled over.</value>
        public bool RolledOver {
            get; set;
        }

        /// <summary>
        /// Gets or sets the list on which the item is being painted.
        /// </summary>
        /// <value>The list on which the item is being painted.</value>
        public ListBox ListBox {
            get; set;
        }


        /// <summary>
        /// Gets or sets whether the painting of the item is handled. If this is true,
        /// the default rendering of the item is skipped.
        /// </summary>
        /// <value>Whether the painting of the item is handled.</value>
        public bool Handled {
            get; set;
        }

        /// <summary>
        /// Releases all resources used by this <see cref="ListBoxExItemRenderEventArgs"/> class.
        /// </summary>
        public virtual void Dispose() {
            // Does not dispose the Graphics; it only drops the reference.
            Graphics = null;
            ClipRectangle = Rectangle.Empty;
        }

        /// <summary>
        /// Background is drawn before text so the text sits on the fill.
        /// </summary>
        public virtual void RenderItem() {
            Renderer.DrawListBoxExItemBackground(this);
            Renderer.DrawListBoxExItem(this);
        }


        public virtual void RenderText() {
            this.Renderer.DrawListBoxExItem(this);
        }

        /// <summary>
        /// Draws text in the given bounds, then restores the original rectangle, because renderers
        /// read ClipRectangle as the drawing area.
        /// </summary>
        public virtual void RenderText(Rectangle bounds) {
            Rectangle oldRect = ClipRectangle;
            ClipRectangle = bounds;
            this.Renderer.DrawListBoxExItem(this);
            // Not in a finally block, so an exception from the renderer leaves the changed
            // rectangle in place.
            ClipRectangle = oldRect;
        }

        public virtual void RenderBackground() {
            this.Renderer.DrawListBoxExItemBackground(this);
        }
    } // class ListBoxExItemRenderEventArgs
} // namespace Forms
