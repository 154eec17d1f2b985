/*
 * Carries the drawing surface and inputs for custom diagram painting. A base argument type covers
 * background fills, and a derived type covers items; its text, state and colour properties read
 * and write straight through to the wrapped tree item and style object. A small style holder can
 * copy itself, and a separate argument type describes a line segment. Handlers set Handled to stop
 * the caller's default drawing. Disposing an argument only drops its Graphics reference and does
 * not dispose the Graphics object.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class DiagramRenderEventArgs : System.EventArgs, System.IDisposable
    {
        public DiagramRenderEventArgs(System.Drawing.Graphics graphics, System.Drawing.Rectangle rectangle)
        {
            Graphics = graphics;
            ClipRectangle = rectangle;
            // Starts false so the default drawing runs unless a handler sets it to true.
            Handled = false;
        }

        public bool Handled { get; set; }

        public System.Drawing.Graphics Graphics { get; private set; }
        public System.Drawing.Rectangle ClipRectangle { get; private set; }

        public virtual System.Drawing.Color BackColor { get; set; }

        #region IDisposable Members

        /// <summary>
        /// Only clears the reference; the Graphics belongs to whoever created it and stays usable
        /// for them.
        /// </summary>
        public virtual void Dispose()
        {
            Graphics = null;
        }

        #endregion
    }

    /// <summary>
    /// Nearly all added properties are pass-throughs, so Item and Style must be non-null before any
    /// of them is read, or a NullReferenceException follows.
    /// </summary>
    public class DiagramItemRenderEventArgs : DiagramRenderEventArgs
    {
        public DiagramItemRenderEventArgs(System.Drawing.Graphics graphics, System.Drawing.Rectangle rectangle, CalneLia.Kernel.Core.Gui.Widgets.TreeItem item, DiagramItemRenderStyle style)
            : base(graphics, rectangle)
        {
            Item = item;
            Style = style;
        }

        #region Public Properties

        /// <summary>
        /// Writing Text renames the tree item itself, not a copy, so the new label outlives this
        /// paint call.
        /// </summary>
        public string Text
        {
            get { return Item.Label; }
            set { Item.Label = value; }
        }

        public System.Drawing.Font TextFont
        {
            get { return Style.TextFont; }
            set { Style.TextFont = value; }
        }

        public System.Windows.Forms.TextFormatFlags TextFormat
        {
            get { return Style.TextFormat; }
            set { Style.TextFormat = value; }
        }

        public System.Drawing.Color TextColor
        {
            get { return Style.TextColor; }
            set { Style.TextColor = value; }
        }

        public System.Drawing.Color BorderColor
        {
            get { return Style.BorderColor; }
            set { Style.BorderColor = value; }
        }

        /// <summary>
        /// Shares Style.BackColor with the BackColor override below, so setting either one changes
        /// both.
        /// </summary>
        public System.Drawing.Color GradientBackColorBegin
        {
            get { return Style.BackColor; }
            set { Style.BackColor = value; }
        }

        public System.Drawing.Color GradientBackColorEnd
        {
            get { return Style.BackColorEnd; }
            set { Style.BackColorEnd = value; }
        }

        /// <summary>
        /// Redirects to the style, so the base class's own stored BackColor is bypassed for item
        /// arguments.
        /// </summary>
        public override System.Drawing.Color BackColor
        {
            get { return Style.BackColor; }
            set { Style.BackColor = value; }
        }

        /// <summary>
        /// The only item property kept on the argument itself; it is drawn in a slot before the
        /// item's own image.
        /// </summary>
        public System.Drawing.Image Image { get; set; }

        public System.Windows.Forms.DrawItemState State
        {
            get { return Item.State; }
            set { Item.State = value; }
        }

        public CalneLia.Kernel.Core.Gui.Widgets.TreeItem Item { get; private set; }
        public DiagramItemRenderStyle Style { get; private set; }

        #endregion
    }

    /// <summary>
    /// Mutable holder for item colours, font and text flags; argument objects keep a reference to
    /// it, so handler changes persist in the shared instance.
    /// </summary>
    public class DiagramItemRenderStyle
    {
        public System.Drawing.Font TextFont { get; set; }
        public System.Windows.Forms.TextFormatFlags TextFormat { get; set; }
        public System.Drawing.Color TextColor { get; set; }
        public System.Drawing.Color BorderColor { get; set; }
        public System.Drawing.Color BackColor { get; set; }
        public System.Drawing.Color BackColorEnd { get; set; }

        /// <summary>
        /// Copies each value into a new holder; TextFont is a reference type, so the copy and the
        /// original share the same Font object.
        /// </summary>
        public DiagramItemRenderStyle Clone()
        {
            return new DiagramItemRenderStyle
            {
                TextFont = TextFont,
                TextFormat = TextFormat,
                TextColor = TextColor,
                BorderColor = BorderColor,
                BackColor = BackColor,
                BackColorEnd = BackColorEnd,
            };
        }
    }

    public class DiagramLineRenderEventArgs : System.EventArgs, System.IDisposable
    {
        public DiagramLineRenderEventArgs(System.Drawing.Graphics graphics)
        {
            Graphics = graphics;
            Handled = false;
        }

        /// <summary>
        /// Chains to the one-argument constructor so Graphics and Handled are set before the end
        /// points.
        /// </summary>
        public DiagramLineRenderEventArgs(System.Drawing.Graphics graphics, int x1, int y1, int x2, int y2)
            : this(graphics)
        {
            X1 = x1;
            Y1 = y1;
            X2 = x2;
            Y2 = y2;
        }

        public bool Handled { get; set; }

        public System.Drawing.Graphics Graphics { get; private set; }

        public int X1 { get; set; }
        public int Y1 { get; set; }
        public int X2 { get; set; }
        public int Y2 { get; set; }

        public virtual System.Drawing.Color LineColor { get; set; }

        /// <summary>
        /// Lets one argument object be reused for several segments without building a new one each
        /// time.
        /// </summary>
        public void SetLocations(int x1, int y1, int x2, int y2)
        {
            X1 = x1;
            Y1 = y1;
            X2 = x2;
            Y2 = y2;
        }

        #region IDisposable Members

        /// <summary>
        /// Like the base diagram arguments, only drops the Graphics reference.
        /// </summary>
        public virtual void Dispose()
        {
            Graphics = null;
        }

        #endregion
    }
}
