/*
 * Draws a panel with a header band at the top and a footer band at the bottom. The drawing comes
 * from a group-panel renderer, or from handlers of its Render event. On construction it turns on
 * user painting and double buffering, adds itself to RendererManager.Controls and hands itself to
 * the renderer. Each paint copies the parent's pixels under the panel and recomputes the header
 * and footer rectangles from the client area. It then packs every header and footer setting into a
 * GroupPanelRenderEventArgs and raises Render. The renderer draws only if no handler set Handled.
 * DisplayRectangle keeps child controls out of the bands, and a mouse press inside the header
 * raises HeaderClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class GroupPanel : Panel, IRendererControl
    {
        /// <summary>
        /// Taken from the shared RendererManager.Renderer; if that renderer does not implement
        /// IGroupPanelRenderer, the field starts as null.
        /// </summary>
        private IGroupPanelRenderer renderer = RendererManager.Renderer as IGroupPanelRenderer;
        /// <summary>
        /// Decides whether the panel is in RendererManager.Controls; SetRenderType compares against
        /// it, so assigning the same value again does nothing.
        /// </summary>
        private RenderType       renderType;

        private Font            headerFont;
        private Color           headerForeColor;
        private Color           headerBackColor;
        private int             headerHeight;
        /// <summary>
        /// Header bounds in client coordinates, first set at construction and recomputed on every
        /// paint; used for targeted invalidation and for header hit-testing.
        /// </summary>
        private Rectangle       headerRect;

        private Font            footerFont;
        private Color           footerForeColor;
        private Color           footerBackColor;
        private int             footerHeight;
        /// <summary>
        /// Footer bounds, kept the same way as headerRect and used when a footer colour or font
        /// change needs a repaint.
        /// </summary>
        private Rectangle       footerRect;

        #region Events
        /// <summary>
        /// Raised inside every paint before the default drawing; a handler that sets Handled on the
        /// args stops the renderer from drawing.
        /// </summary>
        public event EventHandler<GroupPanelRenderEventArgs> Render;
        /// <summary>
        /// Raised on any mouse button press whose position falls inside the header rectangle.
        /// </summary>
        public event EventHandler                            HeaderClick;
        #endregion

        public GroupPanel()
        {
            // UserPaint with AllPaintingInWmPaint routes all drawing through OnPaint, DoubleBuffer
            // avoids flicker, and ResizeRedraw repaints the whole control on resize so both bands
            // follow the new size.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | 
                          ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);

            this.headerHeight = 20;
            this.footerHeight = 8;
            // Only the header gets a font here; FooterFont stays null until it is assigned.
            this.headerFont = new Font("Trebuchet MS", 9.75F, FontStyle.Bold);

			// Assigned through the property, so SetRenderType runs its add-or-remove logic for the
			// manager list.
			this.RenderType = RenderType.Manager;
            RendererManager.Controls.Add(this);

            // Hands the panel to the renderer after registration and before the header and footer
            // rectangles are first computed.
            renderer.InitGroupPanel(this);

            // Gives headerRect and footerRect starting values so invalidation and hit-testing have
            // bounds before the first paint.
            this.InitializeHeaderRectangle();
        }

        /// <summary>
        /// A renderer of the wrong kind is ignored by SetRenderer; the getter exposes the current
        /// one as the base IRenderer.
        /// </summary>
        public IRenderer Renderer
        {
            get { return renderer; }
            set { this.SetRenderer(value); }
        }

       

        public RenderType RenderType
        {
            get { return renderType; }
            set { this.SetRenderType(value); }
        }


        [Description("Obtient ou défini la couleur du texte de l'entête")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "48, 72, 110")]
        public Color HeaderForeColor
        {
            get { return this.headerForeColor; }
            set 
            { 
                this.headerForeColor = value;
                // Repaints only the header band, and false keeps child controls out of the
                // repaint.
                this.Invalidate(this.headerRect, false);
            }
        }

        [Description("Obtient ou défini la police du texte de l'entête")]
        [Category("Appearance")]
        [DefaultValue(typeof(Font), "Trebuchet MS; 9,75pt; style=Bold")]
        public Font HeaderFont
        {
            get { return this.headerFont; }
            set 
            { 
                // A null font falls back to the control's own Font, so the header always has a
                // font to draw with.
                this.headerFont = (value != null ? value : this.Font);
                this.Invalidate(this.headerRect, false);
            }
        }

        [Description("Obtient ou défini la couleur du fond de l'entête")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "195, 214, 255")]
        public Color HeaderBackColor
        {
            get { return this.headerBackColor; }
            set
            {
                this.headerBackColor = value;
                this.Invalidate(this.headerRect, false);
            }
        }

        [Description("Obtient ou défini la hauteur de l'entête")]
        [Category("Appearance")]
        [DefaultValue(20)]
        public int HeaderHeight
        {
            get { return this.headerHeight; }
            set
            {
                // The new height is used by DisplayRectangle and by the next paint; the setter
                // itself requests no repaint.
                this.headerHeight = value;
            }
        }

        public RoundedCorner HeaderRoundedCorner { get; set; }

        public Padding HeaderPadding { get; set; }

        public string HeaderText { get; set; }

        public ContentAlignment HeaderTextAlign { get; set; }

        /// <summary>
        /// Header bounds from the last paint, in client coordinates.
        /// </summary>
        public Rectangle HeaderRectangle { get { return this.headerRect; } }




        [Description("Obtient ou défini la couleur du texte du pied")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "48, 72, 110")]
        public Color FooterForeColor
        {
            get { return this.footerForeColor; }
            set 
            { 
                this.footerForeColor = value;
                this.Invalidate(this.footerRect, false);
            }
        }

        [Description("Obtient ou défini la police du texte du pied")]
        [Category("Appearance")]
        [DefaultValue(typeof(Font), "Trebuchet MS; 9,75pt; style=Bold")]
        public Font FooterFont
        {
            get { return this.footerFont; }
            set 
            { 
                this.footerFont = (value != null ? value : this.Font);
                // A null font falls back to the control's own Font, just as for the header.
                this.Invalidate(this.footerRect, false);
            }
        }

        [Description("Obtient ou défini la couleur du fond du pied")]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "195, 214, 255")]
        public Color FooterBackColor
        {
            get { return this.footerBackColor; }
            set
            {
                this.footerBackColor = value;
                this.Invalidate(this.footerRect, false);
            }
        }

        [Description("Obtient ou défini la hauteur du pied")]
        [Category("Appearance")]
        [DefaultValue(8)]
        public int FooterHeight
        {
            get { return this.footerHeight; }
            set
            {
                // Read by DisplayRectangle and the next paint; no repaint is requested here.
                this.footerHeight = value;
            }
        }

        public RoundedCorner FooterRoundedCorner { get; set; }

        public Padding FooterPadding { get; set; }

        public string FooterText { get; set; }

        public ContentAlignment FooterTextAlign { get; set; }

        public Rectangle FooterRectangle { get { return this.footerRect; } }



        /// <summary>
        /// Places child controls below the header band; with a height of 100, header 20 and footer
        /// 8, the area starts at y = Padding.Top + 21 and is 71 high less the vertical padding, never negative.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Size panelSize = this.ClientSize;
                Padding padding = this.Padding;

                return new Rectangle(padding.Left, padding.Top + this.headerHeight + 1, Math.Max(panelSize.Width - padding.Horizontal, 0), Math.Max(panelSize.Height - padding.Vertical - this.headerHeight - 1 - this.footerHeight, 0));
            }
        }



        /// <summary>
        /// A renderer that is not an IGroupPanelRenderer leaves the current renderer in place.
        /// </summary>
        private void SetRenderer(IRenderer renderer)
        {
            this.renderer = (renderer as IGroupPanelRenderer) ?? this.renderer; 
            // Repaints the whole panel so that the current renderer draws every part.
            this.Invalidate();
        }

        private void SetRenderType(RenderType renderType)
        {
            // Returning early leaves the manager list untouched when the value does not change.
            if (this.renderType == renderType)
            {
                return;
            }

			this.renderType = renderType;
			if(this.renderType == RenderType.Manager)
			{
				// AddIfAbsent and RemoveIfPresent make each switch idempotent, so moving between
				// two non-Manager values changes nothing in the list.
				RendererManager.Controls.AddIfAbsent(this);
			}
			else
			{
				RendererManager.Controls.RemoveIfPresent(this);
			}
        }

        private void InitializeHeaderRectangle()
        {
            // Width and Bottom are the control's bounds in parent coordinates. For a panel at Top
            // 50 with height 100 and footer 8, footerRect starts at y = 142 here and at y = 92
            // after the first paint recomputes it from the client rectangle.
            this.headerRect = new Rectangle(0, 0, Math.Max(this.Width, 0), this.headerHeight);
            this.footerRect = new Rectangle(0, this.Bottom - this.footerHeight, Math.Max(this.Width, 0), this.footerHeight);
        }

        /// <summary>
        /// Fakes transparency by having the parent paint its background and foreground into this
        /// control's Graphics. Without a parent, it fills the area with the system control colour
        /// instead.
        /// </summary>
        protected void PaintTransparentBackground(Graphics g, Rectangle clipRect)
        {
            if (this.Parent != null)
            {
                // The clip is moved into parent coordinates: a panel at (10, 30) with clip (0, 0,
                // 200, 100) asks the parent for (10, 30, 200, 100).
                clipRect.Offset(this.Location);
                PaintEventArgs pEvent = new PaintEventArgs(g, clipRect);

                GraphicsState state = g.Save();

                try
                {
                    // Shifting by minus Location makes the parent's point (10, 30) land on this
                    // control's (0, 0).
                    g.TranslateTransform(-this.Location.X, -this.Location.Y);
                    this.InvokePaintBackground(this.Parent, pEvent);

                    this.InvokePaint(this.Parent, pEvent);
                }
                finally
                {
                    // Restoring the saved state undoes the translation, so the header, footer and
                    // body draw in client coordinates.
                    g.Restore(state);
                    clipRect.Offset(-this.Location.X, -this.Location.Y);
                }
            }
            else
            {
                g.FillRectangle(SystemBrushes.Control, clipRect);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The panel leaves the manager list on both the disposing and the finalizer path.
            base.Dispose(disposing);

			RendererManager.Controls.RemoveIfPresent(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The background comes first so the header, footer and body are drawn over the
            // parent's pixels.
            PaintTransparentBackground(e.Graphics, this.ClientRectangle);

            // Recomputed on each paint so resizing is reflected: a 200×100 client area with header
            // 20 and footer 8 gives header (0, 0, 200, 20) and footer (0, 92, 200, 8).
            this.headerRect = new Rectangle(0, 0, Math.Max(this.ClientRectangle.Width, 0), this.headerHeight);
            this.footerRect = new Rectangle(0, (this.ClientRectangle.Bottom - this.footerHeight), Math.Max(this.ClientRectangle.Width, 0), this.footerHeight);

            // The args end with the paint, and their Dispose drops the Graphics reference, so
            // handlers must not keep them.
            using(GroupPanelRenderEventArgs ev = new GroupPanelRenderEventArgs(e.Graphics, this.ClientRectangle, this.renderer))
            {
                ev.GroupPanel          = this;
                ev.HeaderRectangle     = this.HeaderRectangle;
                ev.HeaderBackColor     = this.HeaderBackColor;
                ev.HeaderForeColor     = this.HeaderForeColor;
                ev.HeaderRoundedCorner = this.HeaderRoundedCorner;
                ev.HeaderPadding       = this.HeaderPadding;
                ev.HeaderText          = this.HeaderText;
                ev.HeaderTextAlign     = this.HeaderTextAlign;
                ev.HeaderFont          = this.HeaderFont;

                ev.FooterRectangle     = this.FooterRectangle;
                ev.FooterBackColor     = this.FooterBackColor;
                ev.FooterForeColor     = this.FooterForeColor;
                ev.FooterRoundedCorner = this.FooterRoundedCorner;
                ev.FooterPadding       = this.FooterPadding;
                ev.FooterText          = this.FooterText;
                ev.FooterTextAlign     = this.FooterTextAlign;
                ev.FooterFont          = this.FooterFont;

                // Event
                this.OnRender(ev);

                // With no handler, or none setting Handled, the renderer draws the background,
                // then the footer, then the header.
                if(!ev.Handled)
                {
                    ev.Render();
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Reads the current cursor position and converts it to client coordinates, rather than
            // using the event's own location.
            Point pt = this.PointToClient(Control.MousePosition);

            // Hit-tests against the header rectangle from the last paint.
            if (this.headerRect.Contains(pt))
            {
                this.OnHeaderClick(EventArgs.Empty);
            }
        }

        protected virtual void OnRender(GroupPanelRenderEventArgs e)
        {
            if (this.Render != null)
            {
                this.Render(this, e);
            }
        }

        protected virtual void OnHeaderClick(EventArgs e)
        {
            if (this.HeaderClick != null)
            {
                this.HeaderClick(this, e);
            }
        }
    }

    #region GroupPanelEventArgs
    /// <summary>
    /// Carries one paint pass of a GroupPanel: the Graphics, the client rectangle, the renderer and
    /// every header and footer setting. Handlers and the renderer read these values; Render
    /// dispatches the drawing.
    /// </summary>
    public class GroupPanelRenderEventArgs : EventArgs, IDisposable
    {
        public GroupPanelRenderEventArgs(Graphics graphics, Rectangle rectangle, IGroupPanelRenderer renderer)
        {
            this.Graphics      = graphics;
            // This is the whole client rectangle the panel passes in, not the invalid region of
            // the paint.
            this.ClipRectangle = rectangle;
            this.Renderer      = renderer;

            this.Handled       = false;
        }

        //Common
        public Graphics Graphics { get; private set; }

        public Rectangle ClipRectangle { get; private set; }

        public IGroupPanelRenderer Renderer { get; private set; }

        public Rectangle HeaderRectangle { get; set; }

        public Rectangle FooterRectangle { get; set; }

        public RoundedCorner HeaderRoundedCorner { get; set; }

        public RoundedCorner FooterRoundedCorner { get; set; }

        public Padding HeaderPadding { get; set; }

        public Padding FooterPadding { get; set; }

        public Font HeaderFont { get; set; }

        public Font FooterFont { get; set; }

        public string HeaderText { get; set; }

        public string FooterText { get; set; }

        public ContentAlignment HeaderTextAlign { get; set; }

        public ContentAlignment FooterTextAlign { get; set; }



        /// <summary>
        /// GroupPanel.OnPaint does not fill BorderColor, BackColor or ForeColor, so they stay
        /// Color.Empty unless a Render handler sets them.
        /// </summary>
        public Color BorderColor { get; set; }

        public Color BackColor { get; set; }

        public Color HeaderBackColor { get; set; }

        public Color FooterBackColor { get; set; }

        public Color ForeColor { get; set; }

        public Color HeaderForeColor { get; set; }

        public Color FooterForeColor { get; set; }


        public GroupPanel GroupPanel { get; set; }

        /// <summary>
        /// Starts false; a Render handler sets it to true to skip the default Render call.
        /// </summary>
        public bool Handled { get; set; }


        /// <summary>
        /// Only clears references; the Graphics is not disposed here because it belongs to the
        /// paint event.
        /// </summary>
        public virtual void Dispose()
        {
            this.Graphics       = null;
            this.ClipRectangle  = Rectangle.Empty;
        }

        /// <summary>
        /// Draws in a fixed order of background, footer and then header, so the header ends up on
        /// top of anything drawn before it.
        /// </summary>
        public virtual void Render()
        {
            this.Renderer.DrawGroupPanelBackground(this);
            this.Renderer.DrawGroupPanelFooter(this);           
            this.Renderer.DrawGroupPanelHeader(this);
        }
    }
    #endregion
}
