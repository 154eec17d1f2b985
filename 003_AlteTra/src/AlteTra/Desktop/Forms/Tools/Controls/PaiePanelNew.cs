/*
 * Paints a panel's background from designer properties: an optional solid border inset by an outer
 * margin, a linear gradient, a background image, or a rounded shape with a drop shadow. Border
 * width and outer margin are folded into base.Padding so that child controls are laid out inside
 * the painted frame. OnPaintBackground draws the base background first, then takes either the
 * rounded branch or the rectangular branch. Hover mode swaps the gradient colors while the pointer
 * is over the panel or its children. SuspendUpdates and ResumeUpdates bracket bulk changes by
 * turning window redraw off and back on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel.Design;
using AlteTra.Winforms.Controls;
using System.Runtime.InteropServices;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.Tools.Controls
{
    internal class PaiePanelNew : UbiPanel
	{
        /// <summary>
        /// Window message id sent through SendMessage: wParam false stops the window from
        /// repainting, true lets it repaint again.
        /// </summary>
        private const int WM_SETREDRAW = 11;

        static public bool IsRedrawAvailable { get; set; } = true;
 
        /// <summary>
        /// Used in this class by SuspendUpdates and ResumeUpdates, each time with WM_SETREDRAW.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        /// <summary>
        /// True when the direct parent is a PaieCollapsiblePanel; ShouldSerializeTabIndex depends
        /// on it.
        /// </summary>
        private bool _isCollapsiblePanelPart()
        {
            return Parent is PaieCollapsiblePanel;
        }

        /// <summary>
        /// A pass-through to base.TabIndex, declared here so the designer pairs it with
        /// ShouldSerializeTabIndex below.
        /// </summary>
        public new int TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }

        /// <summary>
        /// The designer leaves TabIndex out of generated code while the panel sits directly inside
        /// a PaieCollapsiblePanel.
        /// </summary>
        public bool ShouldSerializeTabIndex()
        {
            return !_isCollapsiblePanelPart();
        }

		#region Background gradient
		/// <summary>
		/// Color.Empty counts as unset; _backIsGradient needs both the start and the end color to
		/// be set.
		/// </summary>
		private static readonly  Color _gradientStartColor_Default = Color.Empty;

		public Color GradientStartColor { get; set; } = _gradientStartColor_Default;

		/// <summary>
		/// Designer hooks: the property is written to generated code only when it differs from its
		/// default, and Reset restores that default. The same pattern repeats for every property
		/// below.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeGradientStartColor() { return this.GradientStartColor != PaiePanelNew._gradientStartColor_Default; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public  void ResetGradientStartColor() { this.GradientStartColor = PaiePanelNew._gradientStartColor_Default; }

        private static readonly Color _gradientEndColor_Default = Color.Empty;

		public Color GradientEndColor { get; set; } = _gradientEndColor_Default;

        [EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeGradientEndColor() { return this.GradientEndColor != PaiePanelNew._gradientEndColor_Default; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public  void ResetGradientEndColor() { this.GradientEndColor = PaiePanelNew._gradientEndColor_Default; }

        private static readonly LinearGradientMode _gradientMode_Default = LinearGradientMode.Vertical;

		public LinearGradientMode GradientMode { get; set; } = _gradientMode_Default;

        [EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeGradientMode() { return this.GradientMode != PaiePanelNew._gradientMode_Default; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public  void ResetGradientMode() { this.GradientMode = PaiePanelNew._gradientMode_Default; }

        /// <summary>
        /// The rectangular branch fills a gradient only when this is true, so a single Empty color
        /// turns the fill off.
        /// </summary>
        private bool _backIsGradient()
        {
            return 
                this.GradientStartColor != Color.Empty &&  
                this.GradientEndColor != Color.Empty;
        }

        #endregion
        #region Background border

        private static readonly  Color _borderColor_Default = Color.Empty;

		public Color BorderColor { get; set; } = _borderColor_Default;

        [EditorBrowsable(EditorBrowsableState.Never)]
		public  bool ShouldSerializeBorderColor() { return this.BorderColor != PaiePanelNew._borderColor_Default; }
        [EditorBrowsable(EditorBrowsableState.Never)]
		public  void ResetBorderColor() { this.BorderColor = PaiePanelNew._borderColor_Default; }

        /// <summary>
        /// Zero on all four sides means no border as far as _backIsBordered is concerned.
        /// </summary>
        private static readonly Padding _borderWidth_Default = new Padding(0);
        private Padding _borderWidth = _borderWidth_Default;

		/// <summary>
		/// Per-side widths: the rectangular branch draws each side with its own width, while the
		/// rounded branch uses only Left as the pen width.
		/// </summary>
		public Padding BorderWidth
        {
            get { return this._borderWidth; }
            // base.Padding becomes outer padding plus border width plus the Padding inside the old
            // border, e.g. outer 1, width 2 and inner Padding 3 give 6 on that side.
            set { base.Padding = Padding.Add(value, Padding.Subtract(this.Padding, this._borderWidth)); this._borderWidth = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
		public  bool ShouldSerializeBorderWidth() { return this.BorderWidth != PaiePanelNew._borderWidth_Default; }
        [EditorBrowsable(EditorBrowsableState.Never)]
		public  void ResetBorderWidth() { this.BorderWidth = PaiePanelNew._borderWidth_Default; }

        private static readonly Padding _borderOuterPadding_Default = new Padding(0);
        private Padding _borderOuterPadding = _borderOuterPadding_Default;

		/// <summary>
		/// Blank space kept outside the border; the border is drawn this far in from the control's
		/// edges.
		/// </summary>
		public Padding BorderOuterPadding
        {
            get { return this._borderOuterPadding; }
            // The old outer margin is swapped for the new one inside base.Padding, e.g. Padding 6
            // with outer margin 1, set to 4, gives 6 - 1 + 4 = 9.
            set { base.Padding = Padding.Add(value, Padding.Subtract(this.Padding, this._borderOuterPadding)); this._borderOuterPadding = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeBorderOuterPadding() { return this.BorderOuterPadding != PaiePanelNew._borderOuterPadding_Default; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetBorderOuterPadding() { this.BorderOuterPadding = PaiePanelNew._borderOuterPadding_Default; }

        /// <summary>
        /// The setter clamps each side to at least outer margin plus border width, so children
        /// never overlap the frame. For example, with outer 1 and width 2, a Left of 0 becomes 3,
        /// while a Left of 5 stays 5. The BorderWidth and BorderOuterPadding setters write
        /// base.Padding directly and are not clamped here.
        /// </summary>
        new public Padding Padding
        {
            get { return base.Padding; }
            set 
            {
                Padding externalPadding = Padding.Add(this._borderOuterPadding, this._borderWidth);

                base.Padding = new Padding(
                    (value.Left < externalPadding.Left) ? externalPadding.Left : value.Left,
                    (value.Top < externalPadding.Top) ? externalPadding.Top : value.Top,
                    (value.Right < externalPadding.Right) ? externalPadding.Right : value.Right,
                    (value.Bottom < externalPadding.Bottom) ? externalPadding.Bottom : value.Bottom);
            }
        }
        
        /// <summary>
        /// Needs a set color and a width other than zero on at least one side, because the Padding
        /// comparison checks all four sides.
        /// </summary>
        private bool _backIsBordered()
        {
            return 
                this.BorderColor != Color.Empty &&
                this.BorderWidth != PaiePanelNew._borderWidth_Default;
        }

        #endregion
        #region Background image

        private static readonly Image _bkgImage_Default = null;

		public Image BkgImage { get; set; } = _bkgImage_Default;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeBkgImage() { return this.BkgImage != PaiePanelNew._bkgImage_Default; }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetBkgImage() { this.BkgImage = PaiePanelNew._bkgImage_Default; }

        private static readonly  ContentAlignment _bkgImageAlignment_Default = ContentAlignment.TopLeft;

		/// <summary>
		/// Nullable: a value places the image unscaled at that alignment, while null stretches it
		/// over the inside rectangle. Defaults to TopLeft.
		/// </summary>
		public ContentAlignment? BkgImageAlignment { get; set; } = _bkgImageAlignment_Default;

        [EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeBkgImageAlignment() { return this.BkgImageAlignment != PaiePanelNew._bkgImageAlignment_Default; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetBkgImageAlignment() { this.BkgImageAlignment = PaiePanelNew._bkgImageAlignment_Default; }
        
        private bool _backIsImage()
        {
            return
                this.BkgImage != null;
        }
        #endregion 
        #region Rounding

        /// <summary>
        /// -1 means no rounding. Any other value, including 0, selects the rounded branch and is
        /// used as the corner arc's diameter in pixels.
        /// </summary>
        private static readonly int _roundCornerDefault = -1;

		public int RoundCorner { get; set; } = _roundCornerDefault;

        [EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeRoundCorner() { return this.RoundCorner != PaiePanelNew._roundCornerDefault; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetRoundCorner() { this.RoundCorner = PaiePanelNew._roundCornerDefault; }

        /// <summary>
        /// Pixel offset of the shadow shape. The rounded shape's width and height are also
        /// shortened by this amount to leave room for it.
        /// </summary>
        private static readonly int _shadowSizeDefault = 0;

		public int ShadowSize { get; set; } = _shadowSizeDefault;

        [EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeShadowSize() { return this.ShadowSize != PaiePanelNew._shadowSizeDefault; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetShadowSize() { this.ShadowSize = PaiePanelNew._shadowSizeDefault; }

        private bool _backIsRounded()
        {
            return this.RoundCorner != PaiePanelNew._roundCornerDefault;
        }
  		#endregion
		#region Hover style

		private static readonly Color _hoverGradientStartColor_Default = Color.Empty;
		/// <summary>
		/// These keep the gradient colors saved on mouse enter; the initial values apply only if a
		/// leave event comes before any enter.
		/// </summary>
		private Color _previousGradientEndColor = Color.Gray;
		private Color _previousGradientStartColor = Color.White;

		public Color HoverGradientStartColor { get; set; } = _hoverGradientStartColor_Default;

        [EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeHoverGradientStartColor() { return this.HoverGradientStartColor != PaiePanelNew._hoverGradientStartColor_Default; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetHoverGradientStartColor() { this.HoverGradientStartColor = PaiePanelNew._hoverGradientStartColor_Default; }

		private static readonly Color _hoverGradientEndColor_Default = Color.Empty;

		public Color HoverGradientEndColor { get; set; } = _hoverGradientEndColor_Default;

        [EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeHoverGradientEndColor() { return this.HoverGradientEndColor != PaiePanelNew._hoverGradientEndColor_Default; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetHoverGradientEndColor() { this.HoverGradientEndColor = PaiePanelNew._hoverGradientEndColor_Default; }

		[Browsable(false)]
		protected Cursor HoverCursor { get; set; } = Cursors.Default;

		/// <summary>
		/// Stores the hover settings and hooks enter and leave on the panel and on every control
		/// nested in it at the time of the call. Controls added later are not hooked, and each call
		/// adds another set of handlers.
		/// </summary>
		public void SetHoverMode(Color hoverGradientStartColor, Color hoverGradientEndColor, Cursor hoverCursor)
        {
            this.HoverGradientStartColor = hoverGradientStartColor;
            this.HoverGradientEndColor = hoverGradientEndColor;
            this.HoverCursor = hoverCursor;

            this._assignMouseEnterEvent(this, new EventHandler(this._beginHover));
            this._assignMouseLeaveEvent(this, new EventHandler(this._endHover));
        }

		private void _beginHover(object sender, EventArgs e)
		{
			this.Cursor = this.HoverCursor;

			// Current colors are saved before they are overwritten, so _endHover can put them
			// back.
			this._previousGradientStartColor = this.GradientStartColor;
			this.GradientStartColor = this.HoverGradientStartColor;

			this._previousGradientEndColor = this.GradientEndColor;
			this.GradientEndColor = this.HoverGradientEndColor;

			// The gradient properties are plain auto-properties that trigger no repaint, so the
			// panel is invalidated explicitly.
			this.Invalidate();
		}

		private void _endHover(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;

			this.GradientStartColor = this._previousGradientStartColor;
			this.GradientEndColor = this._previousGradientEndColor;

			this.Invalidate();
		}
		#endregion

        /// <summary>
        /// Depth-first recursion that subscribes the control and all of its descendants.
        /// </summary>
        private void _assignMouseEnterEvent(Control control, EventHandler method)
        {
            control.MouseEnter += method;

            foreach (Control child in control.Controls)
            {
                this._assignMouseEnterEvent(child, method);
            }
        }

        private void _assignMouseLeaveEvent(Control control, EventHandler method)
        {
            control.MouseLeave += method;

            foreach (Control child in control.Controls)
            {
                this._assignMouseLeaveEvent(child, method);
            }
        }

        /// <summary>
        /// Public counterpart of the helpers above, for click handling on the whole subtree.
        /// </summary>
        public void AssignMouseClickEvent(Control control, MouseEventHandler method)
        {
            control.MouseClick += method;

            foreach (Control child in control.Controls)
            {
                this.AssignMouseClickEvent(child, method);
            }
        }

        /// <summary>
        /// Reading Handle creates the window if it does not exist yet. Each call should be paired
        /// with ResumeUpdates, or the panel stays unpainted.
        /// </summary>
        public void SuspendUpdates()
        {
            SendMessage(base.Handle, WM_SETREDRAW, false, 0);
        }

        public void ResumeUpdates()
        {
            SendMessage(base.Handle, WM_SETREDRAW, true, 0);
            // Painting was suppressed while redraw was off, so an immediate full repaint replaces
            // stale content.
            Refresh();
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // Border, gradient, shadow and image placement all depend on Width and Height, so the
            // whole surface is repainted on every resize.
            Refresh();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // With no custom feature set, only the base background is drawn.
            if (!this._backIsBordered() && !this._backIsRounded() && !this._backIsGradient() && !this._backIsImage()) return;

            // Create back rectangle
            Rectangle hostingRectangle = new Rectangle(0, 0, base.Width, base.Height);
            // A zero-sized control would give the gradient brushes an empty rectangle, so painting
            // stops here.
            if (hostingRectangle.Height == 0 || hostingRectangle.Width == 0) return;
           
            // The rounded branch ignores BkgImage and BorderOuterPadding.
            if (this._backIsRounded())
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                //draw background rectangle
                Rectangle rect = new Rectangle(0, 0, base.Width - this.ShadowSize - 1, base.Height - this.ShadowSize - 1);
                // Same size as rect but shifted by ShadowSize. For example, 100x50 with ShadowSize
                // 4 gives rect 0,0,95,45 and shadow 4,4,95,45, so the shadow's far edges reach
                // 99,49.
                Rectangle rectShadow = new Rectangle(this.ShadowSize, this.ShadowSize, base.Width - this.ShadowSize - 1, base.Height - this.ShadowSize - 1);
                
                // Four 90-degree arcs of diameter RoundCorner, clockwise from the top-left, then a
                // line up the left edge. With rect width 95 and RoundCorner 20, the top-right arc
                // starts at x 75.
                GraphicsPath path = new GraphicsPath();
                path.AddArc(rect.X, rect.Y, this.RoundCorner, this.RoundCorner, 180, 90);
                path.AddArc(rect.X + rect.Width - this.RoundCorner, rect.Y, this.RoundCorner, this.RoundCorner, 270, 90);
                path.AddArc(rect.X + rect.Width - this.RoundCorner, rect.Y + rect.Height - this.RoundCorner, this.RoundCorner, this.RoundCorner, 0, 90);
                path.AddArc(rect.X, rect.Y + rect.Height - this.RoundCorner, this.RoundCorner, this.RoundCorner, 90, 90);
                path.AddLine(rect.X, rect.Y + rect.Height - this.RoundCorner, rect.X, rect.Y + this.RoundCorner / 2);

                GraphicsPath pathShadow = new GraphicsPath();
                pathShadow.AddArc(rectShadow.X, rectShadow.Y, this.RoundCorner, this.RoundCorner, 180, 90);
                pathShadow.AddArc(rectShadow.X + rectShadow.Width - this.RoundCorner, rectShadow.Y, this.RoundCorner, this.RoundCorner, 270, 90);
                pathShadow.AddArc(rectShadow.X + rectShadow.Width - this.RoundCorner, rectShadow.Y + rectShadow.Height - this.RoundCorner, this.RoundCorner, this.RoundCorner, 0, 90);
                pathShadow.AddArc(rectShadow.X, rectShadow.Y + rectShadow.Height - this.RoundCorner, this.RoundCorner, this.RoundCorner, 90, 90);
                pathShadow.AddLine(rectShadow.X, rectShadow.Y + rectShadow.Height - this.RoundCorner, rectShadow.X, rectShadow.Y + this.RoundCorner / 2);

                // For a path gradient, blend position 0 is the path's outline and 1 is its center.
                // The shadow is therefore transparent at its rim and reaches DimGray at alpha 180
                // from 10% inward.
                PathGradientBrush brush = new PathGradientBrush(pathShadow);
                brush.WrapMode = WrapMode.Clamp; // makes it so color only permeates path and is Clamp outside the path

                ColorBlend blend = new ColorBlend(3);

                blend.Colors = new Color[3]
                {
                    Color.Transparent,
                    Color.FromArgb(180, System.Drawing.Color.DimGray),
                    Color.FromArgb(180, System.Drawing.Color.DimGray),
                }; 

                blend.Positions = new float[3] { 0.0f, 0.1f, 1.0f };
                brush.InterpolationColors = blend;

                // The shadow is filled first so the main shape covers it, leaving only the offset
                // strip at the right and bottom visible.
                e.Graphics.FillPath(brush, pathShadow);

                LinearGradientBrush rectbrush = new LinearGradientBrush(rect,
                            this.GradientStartColor, this.GradientEndColor,
                            this.GradientMode);

                e.Graphics.FillPath(rectbrush, path);

                // Outlines the same path with BorderColor; the other three BorderWidth sides do
                // not matter here.
                using (var pen = new System.Drawing.Pen(this.BorderColor, this._borderWidth.Left))
                {
                    e.Graphics.DrawPath(pen, path);
                }
                // The brushes and paths created above are disposed here after drawing.
                rectbrush.Dispose();
                brush.Dispose();
                pathShadow.Dispose();
                path.Dispose();
            }
            else
            {
                // Without a border, both rectangles cover the whole control.
                Rectangle borderedRectangle = hostingRectangle;
                Rectangle insideRectangle = hostingRectangle;
                
                if (this._backIsBordered())
                {
                    // For example, a 100x50 control with outer margin 2 and width 3 on all sides
                    // gives bordered 2,2,96,46 and inside 5,5,90,40.
                    borderedRectangle = new Rectangle(
                        this._borderOuterPadding.Left,
                        this._borderOuterPadding.Top,
                        base.Width - this._borderOuterPadding.Horizontal,
                        base.Height - this._borderOuterPadding.Vertical);

                    insideRectangle = new Rectangle(
                        this._borderWidth.Left + this._borderOuterPadding.Left,
                        this._borderWidth.Top + this._borderOuterPadding.Top,
                        base.Width - this._borderWidth.Horizontal - this._borderOuterPadding.Horizontal,
                        base.Height - this._borderWidth.Vertical - this._borderOuterPadding.Vertical);
                }

                //draw borders
                if (this._backIsBordered())
                {
                    // Each side is drawn inward from the bordered rectangle's edge with its own
                    // width and the same color.
                    ControlPaint.DrawBorder(e.Graphics,
                        borderedRectangle, 
                        this.BorderColor, this._borderWidth.Left, ButtonBorderStyle.Solid,
                        this.BorderColor, this._borderWidth.Top, ButtonBorderStyle.Solid,
                        this.BorderColor, this._borderWidth.Right, ButtonBorderStyle.Solid,
                        this.BorderColor, this._borderWidth.Bottom, ButtonBorderStyle.Solid);
                }
                //draw gradient
                if (this._backIsGradient())
                {
                    // The gradient fills only the inside rectangle, so it does not paint over the
                    // border.
                    using (var brush = new LinearGradientBrush(
                        insideRectangle,
                        this.GradientStartColor, this.GradientEndColor,
                        this.GradientMode))
                    {
                        e.Graphics.FillRectangle(brush, insideRectangle);
                    }
                }
                //Draw image
                if (this._backIsImage())
                {
                    if (this.BkgImageAlignment != null)
                    {
                        // Left columns and top rows keep 0. The other positions are measured from
                        // the full control, not the inside rectangle, and go negative when the
                        // image is larger. For example, a 200-wide control with a 50-wide image at
                        // MiddleCenter gives x 75.
                        int xValue = 0, yValue = 0;
                        if (this.BkgImageAlignment == ContentAlignment.BottomRight ||
                            this.BkgImageAlignment == ContentAlignment.MiddleRight ||
                            this.BkgImageAlignment == ContentAlignment.TopRight)
                        {
                            xValue = base.Width - this.BkgImage.Width;
                        }
                        if (this.BkgImageAlignment == ContentAlignment.BottomLeft ||
                            this.BkgImageAlignment == ContentAlignment.MiddleLeft ||
                            this.BkgImageAlignment == ContentAlignment.TopLeft)
                        {
                            xValue = 0;
                        }
                        if (this.BkgImageAlignment == ContentAlignment.BottomCenter ||
                            this.BkgImageAlignment == ContentAlignment.MiddleCenter ||
                            this.BkgImageAlignment == ContentAlignment.TopCenter)
                        {
                            xValue = (base.Width - this.BkgImage.Width) / 2;
                        }
                        if (this.BkgImageAlignment == ContentAlignment.BottomCenter ||
                            this.BkgImageAlignment == ContentAlignment.BottomLeft ||
                            this.BkgImageAlignment == ContentAlignment.BottomRight)
                        {
                            yValue = base.Height - this.BkgImage.Height;
                        }
                        if (this.BkgImageAlignment == ContentAlignment.MiddleCenter ||
                            this.BkgImageAlignment == ContentAlignment.MiddleLeft ||
                            this.BkgImageAlignment == ContentAlignment.MiddleRight)
                        {
                            yValue = (base.Height - this.BkgImage.Height) / 2;
                        }
                        e.Graphics.DrawImageUnscaled(this.BkgImage, new Point(xValue, yValue));
                    }
                    else
                    {
                        // No alignment: the image is scaled to fill the inside rectangle.
                        e.Graphics.DrawImage(this.BkgImage, insideRectangle);
                    }
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            // A message with this id carries a new width in WParam, which is applied before normal
            // message processing.
            if (m.Msg == 0x4154)
                base.Width = m.WParam.ToInt32();
            base.WndProc(ref m);
        }
    }
}
