/*
 * Paints an Office 2007 style look for extended group boxes, list boxes, panels, labels and split
 * containers, and supplies grid, combo and list view setup hooks, on top of an inherited Office
 * 2007 renderer and its color table. Every public Draw method except DrawLabelExBackground runs
 * its protected virtual OnRender default first and then raises the matching event, so subclasses
 * can replace the defaults and event handlers paint over them. The defaults share private helpers
 * for gradients, separators, icons, images, text and check boxes, and several gradients come from
 * GetWrapBrush shaped by one of the static Blend curves. Group box pens and brushes are created
 * lazily into hash tables that Initialize sets up in every instance constructor, and the finalizer
 * disposes them through Clear.
 */
using CalneLia.Kernel.Core.Gui.Forms.Grid;
using CalneLia.Kernel.Core.Gui.LanvaFen.Gui;
using CalneLia.Kernel.Core.Gui.LanvaFen.Gui.Combo;
using CalneLia.Kernel.Core.Gui.Widgets;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// A visual theme mimicking that of Office 2007.
    /// </summary>
    public class Office2007RendererEx : Office2007Renderer, IListBoxExRenderer, IRenderer, IGroupBoxExRenderer, IPanelExRenderer, ILabelExRenderer, ISplitContainerExRenderer,
        CalneLia.Kernel.Core.Gui.LanvaFen.Gui.IGridRenderer,
        CalneLia.Kernel.Core.Gui.LanvaFen.Gui.Combo.IComboRenderer,
        CalneLia.Kernel.Core.Gui.LanvaFen.Gui.IListViewRenderer
    {
        /// <summary>
        /// Caches keyed by members of Office2007RendererExPens and Office2007RendererExBrushes,
        /// filled on first read by properties such as GroupBoxExBorderPen and disposed together by
        /// Clear; they are null until Initialize runs, so no property may be read before a
        /// constructor finishes.
        /// </summary>
        Hashtable pens;
        Hashtable brushes;
        Hashtable bitmaps;

        /// <summary>
        /// Constructs an instance with the default color table.
        /// </summary>
        public Office2007RendererEx()
            : this(new Office2007BlueColorTable())
        {
            
        }

        #region Common Privates

        /// <summary>
        /// Corner radii handed to ExtendedGraphics: 4 for group box outlines, 2 for list items,
        /// panels and label backgrounds.
        /// </summary>
        const int MENUITEM_RADIUS = 1;
        const int TOOLSTRIP_RADIUS = 2;
        const int GROUPBOX_RADIUS = 4;
        /// <summary>
        /// Spacing in pixels between neighbouring splitter grip dots; being a protected instance
        /// field, a subclass can change it per instance.
        /// </summary>
        protected int gripPadding = 4;
        /// <summary>
        /// Blend curves shared by every instance and built once in the static constructor; at each
        /// Position along the gradient a Factor of 0 gives the brush's first color and 1 its
        /// second.
        /// </summary>
        protected static Blend m_blMenuBar;
        protected static Blend m_blStatusBar;
        protected static Blend m_blToolBar;
        protected static Blend m_blMenuItemUp;
        protected static Blend m_blMenuItemDown;

        static Office2007RendererEx()
        {
            m_blMenuBar = new Blend();
            m_blMenuBar.Positions = new float[] { 0f, 0.5f, 1.0f };
            m_blMenuBar.Factors = new float[] { 0f, 1f, 0f };

            m_blStatusBar = new Blend();
            m_blStatusBar.Positions = new float[] { 0f, 0.5f, 0.55f, 1.0f };
            m_blStatusBar.Factors = new float[] { 0f, 0.2f, 0.6f, 1f };

            // Factors 1, 0, 1 at positions 0, 0.3 and 1 put the second color at the top and bottom
            // edges and the first color 30% of the way down.
            m_blToolBar = new Blend();
            m_blToolBar.Positions = new float[] { 0f, 0.3f, 1.0f };
            m_blToolBar.Factors = new float[] { 1f, 0f, 1f };

            // The first color moves only 20% toward the second by 40% height, then jumps to the
            // full second color at 50% and eases back to 40% at the bottom, giving a sharp step at
            // the middle.
            m_blMenuItemUp = new Blend();
            m_blMenuItemUp.Positions = new float[] { 0f, 0.4f, 0.50f, 1.0f };
            m_blMenuItemUp.Factors = new float[] { 0f, 0.2f, 1.0f, 0.4f };

            m_blMenuItemDown = new Blend();
            m_blMenuItemDown.Positions = new float[] { 0f, 0.3f, 0.32f, 1f };
            m_blMenuItemDown.Factors = new float[] { 1, 0.5f, 0.4f, 0f };
        }

        #endregion

        /// <summary>
        /// Constructs an instance with the specified color table.
        /// </summary>
        /// <param name="colorTable">The color table to use.</param>
        public Office2007RendererEx(Office2007ColorTable colorTable)
            : base(colorTable)
        {
            // Initialize must run here because the caches are indexed without null checks and
            // would throw if they were still null.
            Initialize();
        }

        /// <summary>
        /// Constructs an instance with the specified color scheme.
        /// </summary>
        /// <param name="colorScheme">The color scheme to use.</param>
        public Office2007RendererEx(Office2007ColorScheme colorScheme)
            : base(colorScheme)
        {
            Initialize();
        }

        /// <summary>
        /// Releases the unmanaged resources before the instance
        /// is reclaimed by garbage collection.
        /// </summary>
        ~Office2007RendererEx()
        {
            // Disposes the cached GDI+ objects; Clear tolerates null tables because a finalizer
            // also runs on an instance whose constructor threw before Initialize.
            Clear();
        }

        /// <summary>
        /// Gets a value that indicates how the renderer blends disabled items.
        /// </summary>
        public ImageAttributes DisabledBlendAttributes { get; private set; }

        #region Common Members

        /// <summary>
        /// Gets the brush that draws inside the border of a group box.
        /// </summary>
        public SolidBrush GroupBoxExBackgroundBrush
        {
            get
            {
                // The brush is built from the color table on first read and cached; later reads
                // return the same instance, which Clear disposes, so callers must not dispose it.
                if (brushes[Office2007RendererExBrushes.GroupBoxExBackground] == null)
                {
                    brushes[Office2007RendererExBrushes.GroupBoxExBackground] =
                        new SolidBrush(Office2007ColorTable.GroupBoxExBackground);
                }
                return (SolidBrush)brushes[Office2007RendererExBrushes.GroupBoxExBackground];
            }
        }

        /// <summary>
        /// Gets the pen that draws the border of a group box.
        /// </summary>
        public Pen GroupBoxExBorderPen
        {
            get
            {
                // Cached the same way as GroupBoxExBackgroundBrush: created once, owned and
                // disposed by this renderer.
                if (pens[Office2007RendererExPens.GroupBoxExBorder] == null)
                {
                    pens[Office2007RendererExPens.GroupBoxExBorder] =
                        new Pen(Office2007ColorTable.GroupBoxExBorder);
                }
                return (Pen)pens[Office2007RendererExPens.GroupBoxExBorder];
            }
        }

        #endregion

        #region Common Methods

        /// <summary>
        /// Initializes common resources.
        /// </summary>
        private void Initialize()
        {
            // The first three rows give every output channel the weighted sum 0.3·R + 0.59·G +
            // 0.11·B, the common luminance weights, so images turn gray; a pixel (200, 100, 50)
            // becomes 60 + 59 + 5.5 = 124.5 in each channel.
            var colorMatrix = new ColorMatrix(new float[][]{
                new float[]{0.3f, 0.3f, 0.3f, 0.0f, 0.0f},
                new float[]{0.59f, 0.59f, 0.59f, 0.0f, 0.0f},
                new float[]{0.11f, 0.11f, 0.11f, 0.0f, 0.0f},
                new float[]{0.0f, 0.0f, 0.0f, 1.0f, 0.0f, 0.0f},
                new float[]{0.0f, 0.0f, 0.0f, 0.0f, 1.0f, 0.0f},
                new float[]{0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f}
            });
            // Scales alpha to 30%, so an opaque pixel ends with alpha of about 77 out of 255 and
            // disabled images appear faint.
            colorMatrix.Matrix33 = 0.3f;
            // Built once per instance and used by DrawIconCore and DrawImageCore for anything
            // drawn in the disabled state.
            DisabledBlendAttributes = new ImageAttributes();
            DisabledBlendAttributes.SetColorMatrix(colorMatrix);

            pens = new Hashtable();
            brushes = new Hashtable();
            bitmaps = new Hashtable();
        }

        /// <summary>
        /// Release unmanaged resources.
        /// </summary>
        private void Clear()
        {
            Clear(pens);
            Clear(brushes);
            Clear(bitmaps);
        }

        /// <summary>
        /// Clears all resources in the specified hash table.
        /// </summary>
        private void Clear(Hashtable hTable)
        {
            if (hTable == null)
                return;

            // Disposes every cached value that implements IDisposable, then empties the table so a
            // second Clear finds nothing left to dispose.
            foreach (object obj in hTable.Values)
            {
                IDisposable disposable = obj as IDisposable;

                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            hTable.Clear();
        }

        #endregion

        #region Group Box

        /// <summary>
        /// Does nothing; group boxes get their look only from the Draw methods below.
        /// </summary>
        public void InitGroupBox(GroupBoxExp groupBox)
        {
        }

        #region DrawGroupBoxExBackground [public]

        /// <summary>
        /// Draws the background of a GroupBoxEx.
        /// </summary>
        /// <param name="e"></param>
        public void DrawGroupBoxExBackground(GroupBoxExRenderEventArgs e)
        {
            // Default painting runs before the event, so RenderGroupBoxExBackground handlers draw
            // on top of the rounded fill rather than under it.
            OnRenderGroupBoxExBackground(e);
            if (RenderGroupBoxExBackground != null)
                RenderGroupBoxExBackground(this, e);
        }

        /// <summary>
        /// Draws the background of a GroupBoxEx.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnRenderGroupBoxExBackground(GroupBoxExRenderEventArgs e)
        {
            // Fills the whole clip rectangle as a path with 4-pixel rounded corners, using the
            // cached background brush.
            using (GraphicsPath roundPath = ExtendedGraphics.GetRoundedRect((RectangleF)e.ClipRectangle, GROUPBOX_RADIUS))
            {
                e.Graphics.FillPath(GroupBoxExBackgroundBrush, roundPath);
            }
        }

        #endregion

        #region DrawGroupBoxExBorder [public]

        /// <summary>
        /// Draws the border of a GroupBoxEx.
        /// </summary>
        /// <param name="e">The event data.</param>
        public void DrawGroupBoxExBorder(GroupBoxExRenderEventArgs e)
        {
            OnRenderGroupBoxExBorder(e);
            if (RenderGroupBoxExBorder != null)
                RenderGroupBoxExBorder(this, e);
        }

        /// <summary>
        /// Draws the border of a GroupBoxEx.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnRenderGroupBoxExBorder(GroupBoxExRenderEventArgs e)
        {
            Rectangle rect = e.ClipRectangle;
            // Shrinks by one pixel because a one-pixel pen outlining a path of full width and
            // height places its right and bottom lines just outside the rectangle, where they
            // would be clipped; the fill above needs no shrink.
            rect.Width -= 1;
            rect.Height -= 1;

            using (GraphicsPath roundPath = ExtendedGraphics.GetRoundedRect((RectangleF)rect, GROUPBOX_RADIUS))
            {
                e.Graphics.DrawPath(GroupBoxExBorderPen, roundPath);
            }
        }

        #endregion

        #region DrawGroupBoxExHeader [public]

        /// <summary>
        /// Draws the header of a GroupBoxEx.
        /// </summary>
        /// <param name="e">The event data.</param>
        public void DrawGroupBoxExHeader(GroupBoxExRenderEventArgs e)
        {
            OnRenderGroupBoxExHeader(e);
            if (RenderGroupBoxExHeader != null)
                RenderGroupBoxExHeader(this, e);
        }

        /// <summary>
        /// Draws the header of a GroupBoxEx.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnRenderGroupBoxExHeader(GroupBoxExRenderEventArgs e)
        {
            // Shrunk by one pixel for the same reason as the border, so the header outline's right
            // and bottom edges stay visible.
            Rectangle rect = e.HeaderRectangle;
            rect.Width -= 1;
            rect.Height -= 1;

            using (GraphicsPath roundPath = ExtendedGraphics.GetRoundedRect((RectangleF)rect, GROUPBOX_RADIUS))
            {
                // The gradient fills the rectangle with square corners; the border drawn next
                // outlines the rounded shape over it.
                DrawGradientBackground(e.Graphics, rect, groupBoxExHeaderColors);
                e.Graphics.DrawPath(GroupBoxExBorderPen, roundPath);
            }

            // The header is laid out left to right with a running x offset starting 5 pixels in:
            // optional 20-pixel check box and 4-pixel separator, optional 20-pixel icon and
            // separator, then the text. With rect.Width 199 and both options on, left goes 5, 25,
            // 29, 49, 53, so the text spans x 53 to 170.
            int left = 5;

            // checkbox
            if (e.Checkable)
            {
                Rectangle checkBoxRect = new Rectangle(left, rect.Top, 20, rect.Height);
                DrawCheckBox(e.Graphics, checkBoxRect, e.State);
                // Writes the drawn check box bounds back into the event data, so the caller can
                // read where the box sits after painting.
                e.CheckRectangle = checkBoxRect;

                left += checkBoxRect.Width;

                Rectangle separatorRect1 = new Rectangle(left, rect.Top, 4, rect.Height);
                DrawSeparator(e.Graphics, separatorRect1, false, e.BorderColor);

                left += separatorRect1.Width;
            }

            // icon
            if (e.Icon != null)
            {
                Rectangle iconRect = new Rectangle(left, rect.Top, 20, rect.Height);
                DrawIconCore(e.Graphics, iconRect, e.Icon, e.State);

                left += iconRect.Width;

                Rectangle separatorRect2 = new Rectangle(left, rect.Top, 4, rect.Height);
                DrawSeparator(e.Graphics, separatorRect2, false, GroupBoxExBorderPen);

                left += separatorRect2.Width;
            }

            // The text row starts at y 0 rather than rect.Top and always leaves 29 pixels on the
            // right, whether or not CanCollapse is set.
            Rectangle textRect = new Rectangle(left, 0, rect.Width - left - 29, rect.Height);
            DrawText(e.Graphics, textRect, e.Text, e.TextFont, e.TextColor, e.TextFormat, e.State);

            // state
            if (e.CanCollapse)
            {
                // The collapse area starts at rect.Width - 29: a 4-pixel separator, then the state
                // image centered in a 20-pixel slot at rect.Width - 25, leaving 5 pixels to the
                // right edge.
                Rectangle separatorRect3 = new Rectangle(rect.Width - 29, rect.Top, 4, rect.Height);
                DrawSeparator(e.Graphics, separatorRect3, false, GroupBoxExBorderPen);

                if (e.StateImage != null)
                {
                    Rectangle stateRect = new Rectangle(rect.Width - 25, rect.Top, 20, rect.Height);
                    DrawImageCore(e.Graphics, stateRect, e.StateImage, e.State);
                }
            }
        }

        #endregion

        /// <summary>
        /// Raised after the matching default painting, with this renderer as sender.
        /// </summary>
        public event EventHandler<GroupBoxExRenderEventArgs> RenderGroupBoxExBackground;
        public event EventHandler<GroupBoxExRenderEventArgs> RenderGroupBoxExBorder;
        public event EventHandler<GroupBoxExRenderEventArgs> RenderGroupBoxExHeader;


        #region DrawGradientBackground [private]

        /// <summary>
        /// Draws a background.
        /// </summary>
        /// <param name="g">A Graphics object.</param>
        /// <param name="backRect">A Rectangle.</param>
        /// <param name="colors">An GradientItemColors structure that contains background colors.</param>
        private void DrawGradientBackground(Graphics g, Rectangle backRect, GradientItemColors colors)
        {
            // Paints two layers, each split into a top and bottom half with its own vertical
            // gradient: the Inside colors over the rectangle shrunk by one pixel, then the Fill
            // colors over it shrunk by one more, leaving a one-pixel ring of the Inside gradient.
            // For backRect (0, 0, 100, 20) the first layer fills (1, 1, 98, 9) and (1, 10, 98, 9),
            // the second (2, 2, 96, 8) and (2, 10, 96, 8).
            backRect.Inflate(-1, -1);

            int halfhgt = backRect.Height / 2;
            Rectangle rect1 = new Rectangle(backRect.X, backRect.Y, backRect.Width, halfhgt);
            Rectangle rect2 = new Rectangle(backRect.X, backRect.Y + halfhgt, backRect.Width, backRect.Height - halfhgt);

            Rectangle r1 = rect1;
            Rectangle r2 = rect2;
            // Each brush is built on its half grown by one pixel on every side, so its gradient
            // runs slightly past the area it fills.
            r1.Inflate(1, 1);
            r2.Inflate(1, 1);

            using (
                LinearGradientBrush brush1 = new LinearGradientBrush(r1, colors.InsideTop1, colors.InsideTop2, 90),
                                    brush2 = new LinearGradientBrush(r2, colors.InsideBottom1, colors.InsideBottom2, 90)
                )
            {
                g.FillRectangle(brush1, rect1);
                g.FillRectangle(brush2, rect2);
            }

            // The halves are recomputed for the second layer's brushes; the fill rectangles are
            // recalculated after one more shrink inside the using block.
            halfhgt = backRect.Height / 2;
            rect1 = new Rectangle(backRect.X, backRect.Y, backRect.Width, halfhgt);
            rect2 = new Rectangle(backRect.X, backRect.Y + halfhgt, backRect.Width, backRect.Height - halfhgt);

            r1 = rect1;
            r2 = rect2;
            r1.Inflate(1, 1);
            r2.Inflate(1, 1);

            using (
                LinearGradientBrush brush1 = new LinearGradientBrush(r1, colors.FillTop1, colors.FillTop2, 90),
                                    brush2 = new LinearGradientBrush(r2, colors.FillBottom1, colors.FillBottom2, 90)
                )
            {
                backRect.Inflate(-1, -1);
                halfhgt = backRect.Height / 2;
                rect1 = new Rectangle(backRect.X, backRect.Y, backRect.Width, halfhgt);
                rect2 = new Rectangle(backRect.X, backRect.Y + halfhgt, backRect.Width, backRect.Height - halfhgt);

                g.FillRectangle(brush1, rect1);
                g.FillRectangle(brush2, rect2);
            }
        }

        #endregion

        #region DrawSeparator [private]

        /// <summary>
        /// Draws a glyph that looks like a vertical or horizontal ToolStripSeparator.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="bounds">Rectangle.</param>
        /// <param name="vertical">Vertical orientation.</param>
        /// <param name="color">Color.</param>
        private void DrawSeparator(Graphics graphics, Rectangle bounds, bool vertical, Color color)
        {
            // When vertical is true both lines run horizontally, one and two pixels below the top
            // edge; otherwise they run vertically, one and two pixels in from the left and inset 4
            // to 5 pixels at each end. The darker line with a ControlLightLight line offset by one
            // pixel gives an etched look; the pen made from color is disposed after drawing.
            using (Pen darkBorder = new Pen(color))
            {
                if (vertical)
                {
                    graphics.DrawLine(darkBorder, bounds.Left + 4, bounds.Top + 1, bounds.Right - 5, bounds.Top + 1);
                    graphics.DrawLine(SystemPens.ControlLightLight, bounds.Left + 5, bounds.Top + 2, bounds.Right - 4, bounds.Top + 2);
                }
                else
                {
                    graphics.DrawLine(darkBorder, bounds.Left + 1, bounds.Top + 4, bounds.Left + 1, bounds.Bottom - 5);
                    graphics.DrawLine(SystemPens.ControlLightLight, bounds.Left + 2, bounds.Top + 5, bounds.Left + 2, bounds.Bottom - 4);
                }
            }
        }

        /// <summary>
        /// Same geometry as the color overload, but draws with the caller's pen and does not
        /// dispose it, so cached pens such as GroupBoxExBorderPen can be passed in.
        /// </summary>
        private void DrawSeparator(Graphics graphics, Rectangle bounds, bool vertical, Pen pen)
        {
            if (vertical)
            {
                graphics.DrawLine(pen, bounds.Left + 4, bounds.Top + 1, bounds.Right - 5, bounds.Top + 1);
                graphics.DrawLine(SystemPens.ControlLightLight, bounds.Left + 5, bounds.Top + 2, bounds.Right - 4, bounds.Top + 2);
            }
            else
            {
                graphics.DrawLine(pen, bounds.Left + 1, bounds.Top + 4, bounds.Left + 1, bounds.Bottom - 5);
                graphics.DrawLine(SystemPens.ControlLightLight, bounds.Left + 2, bounds.Top + 5, bounds.Left + 2, bounds.Bottom - 4);
            }
        }

        #endregion

        #region DrawIconCore [private]

        /// <summary>
        /// Draws an icon within the specified rectangle with the specified drawItem state.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="bounds">Rectangle.</param>
        /// <param name="icon">Icon.</param>
        /// <param name="state">DrawItemState.</param>
        private void DrawIconCore(Graphics graphics, Rectangle bounds, Icon icon, DrawItemState state)
        {
            // Centers the icon with integer division: a 16-pixel icon in a 20-pixel slot at x 40
            // is placed at x 42.
            int left = (bounds.Width - icon.Width) / 2;
            int top = (bounds.Height - icon.Height) / 2;
            left += bounds.Location.X;
            top += bounds.Location.Y;

            // A disabled icon is converted to a bitmap and drawn through DisabledBlendAttributes
            // into the whole bounds, copying a source area the size of bounds from the bitmap's
            // top-left corner, so this branch does not use the centered position; the temporary
            // bitmap is disposed afterwards.
            if ((state & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                Bitmap bitmap = Bitmap.FromHicon(icon.Handle);
                graphics.DrawImage(bitmap,
                    bounds, 0, 0, bounds.Width, bounds.Height, GraphicsUnit.Pixel, DisabledBlendAttributes);
                bitmap.Dispose();
            }
            else
            {
                graphics.DrawIcon(icon, left, top);
            }
        }

        #endregion

        #region DrawImageCore [private]

        /// <summary>
        /// Draws an image within the specified rectangle with the specified drawItem state.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="bounds">Rectangle.</param>
        /// <param name="image">Image.</param>
        /// <param name="state">DrawItemState.</param>
        private void DrawImageCore(Graphics graphics, Rectangle bounds, Image image, DrawItemState state)
        {
            // Centered as in DrawIconCore; an image larger than the bounds gets a negative offset
            // and overhangs on both sides, so a 24-pixel image in a 20-pixel slot starts 2 pixels
            // before it.
            int left = (bounds.Width - image.Width) / 2;
            int top = (bounds.Height - image.Height) / 2;
            left += bounds.Location.X;
            top += bounds.Location.Y;

            // The disabled branch draws the whole image at native size through
            // DisabledBlendAttributes, so nothing is scaled.
            if ((state & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                graphics.DrawImage(image,
                    new Rectangle(left, top, image.Width, image.Height), 0, 0, image.Width, image.Height,
                    GraphicsUnit.Pixel, DisabledBlendAttributes);
            }
            else
            {
                graphics.DrawImage(image, left, top);
            }
        }

        /// <summary>
        /// Draws the image at the specified image index of the ImageList within the specified rectangle.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="bounds">Rectangle.</param>
        /// <param name="imageList">ImageList.</param>
        /// <param name="imageIndex">Int32.</param>
        /// <param name="state">DrawItemState.</param>
        private void DrawImageCore(Graphics graphics, Rectangle bounds, ImageList imageList, int imageIndex, DrawItemState state)
        {
            // Only the disabled path takes an Image from the list, disposes it after use and goes
            // through the centering overload; enabled images are drawn by ImageList.Draw at the
            // top-left corner of bounds, not centered.
            if ((state & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                using (Image image = imageList.Images[imageIndex])
                {
                    DrawImageCore(graphics, bounds, image, state);
                }
            }
            else
            {
                imageList.Draw(graphics, bounds.X, bounds.Y, imageIndex);
            }
        }

        #endregion

        #region DrawText [private]

        /// <summary>
        /// Draws the text within the specified bounds using the specified
        /// Graphics, Font, Color, TextFormatFlags and DrawItemState.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="bounds">Rectangle.</param>
        /// <param name="text">String.</param>
        /// <param name="font">Font.</param>
        /// <param name="color">Color.</param>
        /// <param name="textFormat">Text format flags.</param>
        /// <param name="state">DrawItemState.</param>
        private void DrawText(Graphics graphics, Rectangle bounds, string text, Font font, Color color, TextFormatFlags textFormat, DrawItemState state)
        {
            // Disabled takes precedence over Selected, so a disabled selected item is painted in
            // ControlDark; only the plain state uses the caller's color.
            if ((state & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                TextRenderer.DrawText(graphics, text, font, bounds, SystemColors.ControlDark, textFormat);
            }
            else if ((state & DrawItemState.Selected) == DrawItemState.Selected)
            {
                TextRenderer.DrawText(graphics, text, font, bounds, SystemColors.HighlightText, textFormat);
            }
            else
            {
                TextRenderer.DrawText(graphics, text, font, bounds, color, textFormat);
            }
        }

        #endregion

        #region DrawCheckBox [private]

        /// <summary>
        /// Draws the check corresponding to the System.Windows.Forms.DrawItemState value.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="bounds">Rectangle.</param>
        /// <param name="state">DrawItemState.</param>
        private void DrawCheckBox(Graphics graphics, Rectangle bounds, DrawItemState state)
        {
            // The glyph size is measured for the checked state and used to center the box in both
            // states; only the Checked flag is read, so hot or disabled states draw as normal.
            Size size = CheckBoxRenderer.GetGlyphSize(graphics, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);

            int left = (bounds.Width - size.Width) / 2;
            int top = (bounds.Height - size.Height) / 2;
            left += bounds.Location.X;
            top += bounds.Location.Y;

            if ((state & DrawItemState.Checked) == DrawItemState.Checked)
            {
                CheckBoxRenderer.DrawCheckBox(
                    graphics, new Point(left, top), System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
            }
            else
            {
                CheckBoxRenderer.DrawCheckBox(
                    graphics, new Point(left, top), System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            }
        }

        #endregion

        #region DrawListBoxExBackground [public]

        /// <summary>
        /// Draws the background of a ListBoxEx control.
        /// </summary>
        /// <param name="e">The event data.</param>
        public void DrawListBoxExBackground(ListBoxExRenderEventArgs e)
        {
            OnRenderListBoxExBackground(e);
            if (RenderListBoxExBackground != null)
                RenderListBoxExBackground(this, e);
        }

        /// <summary>
        /// Draws the background of a ListBoxEx control.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnRenderListBoxExBackground(ListBoxExRenderEventArgs e)
        {
            this.PaintListBoxExBackground(e);
        }

        #endregion

        #region DrawListBoxExBorder [public]

        /// <summary>
        /// Draws the border of a ListBoxEx control.
        /// </summary>
        /// <param name="e">The event data.</param>
        public void DrawListBoxExBorder(ListBoxExRenderEventArgs e)
        {
            OnRenderListBoxExBorder(e);
            if (RenderListBoxExBorder != null)
                RenderListBoxExBorder(this, e);
        }

        /// <summary>
        /// Draws the border of a ListBoxEx control.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnRenderListBoxExBorder(ListBoxExRenderEventArgs e)
        {
        }

        #endregion

        #region DrawListBoxExItem [public]

        /// <summary>
        /// Draws the specified item of a ListBoxExItem control.
        /// </summary>
        /// <param name="e">The event data.</param>
        public void DrawListBoxExItem(ListBoxExItemRenderEventArgs e)
        {
            OnRenderListBoxExItem(e);
            if (RenderListBoxExItem != null)
                RenderListBoxExItem(this, e);
        }

        /// <summary>
        /// Draws the specified item of a ListBoxExItem control.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnRenderListBoxExItem(ListBoxExItemRenderEventArgs e)
        {
            // An index of -1 means there is no item, so nothing is painted; the item background
            // applies the same check.
            if (e.Index == -1)
                return;

            this.PaintListBoxExItemText(e);            
        }

        #endregion

        #region DrawListBoxExItemBackground [public]

        /// <summary>
        /// Draws the background of a specified item in a ListBoxEx control.
        /// </summary>
        /// <param name="e">The event data.</param>
        public void DrawListBoxExItemBackground(ListBoxExItemRenderEventArgs e)
        {
            OnRenderListBoxExItemBackground(e);
            if (RenderListBoxExItemBackground != null)
                RenderListBoxExItemBackground(this, e);
        }

        /// <summary>
        /// Draws the background of a specified item in a ListBoxEx control.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnRenderListBoxExItemBackground(ListBoxExItemRenderEventArgs e)
        {
            if (e.Index == -1)
                return;

            this.PaintListBoxExItemBackground(e);
        }

        #endregion

        #region Events

        public event EventHandler<ListBoxExRenderEventArgs> RenderListBoxExBackground;
        public event EventHandler<ListBoxExRenderEventArgs> RenderListBoxExBorder;
        public event EventHandler<ListBoxExItemRenderEventArgs> RenderListBoxExItem;
        public event EventHandler<ListBoxExItemRenderEventArgs> RenderListBoxExItemBackground;

        #endregion

        /// <summary>
        /// Uses the tool strip gradient, or its highlight variant when the list box is hot-tracked,
        /// shaped by m_blToolBar; always returns true.
        /// </summary>
        private bool PaintListBoxExBackground(ListBoxExRenderEventArgs e)
        {
            Color startColor = e.HotTracked ? Office2007ColorTable.ToolStripHighlightGradientBegin
                : Office2007ColorTable.ToolStripGradientBegin;
            Color endColor = e.HotTracked ? Office2007ColorTable.ToolStripHighlightGradientEnd
                : Office2007ColorTable.ToolStripGradientEnd;

            Rectangle boundingR = e.ClipRectangle;
            using (LinearGradientBrush brush = GetWrapBrush(ref boundingR, startColor, endColor))
            {
                brush.Blend = m_blToolBar;
                // TileFlipXY repeats the one-pixel-wide brush from GetWrapBrush across the full
                // width, mirroring each copy.
                brush.WrapMode = WrapMode.TileFlipXY;
                e.Graphics.FillRectangle(brush, boundingR);
            }

            return true;
        }

        /// <summary>
        /// Colors are chosen in order: hot and selected uses the pressed gradient with begin and
        /// end swapped; hot alone the tool strip highlight gradient; selected alone the
        /// button-selected gradient; neither, but with a BackColor, a gradient from BackColor
        /// lightened by 20 to BackColor. Returns true when anything was painted, false for a plain
        /// item without BackColor.
        /// </summary>
        private bool PaintListBoxExItemBackground(ListBoxExItemRenderEventArgs e)
        {
            bool bRet = false;

            if (e.Selected || e.HotTracked)
            {
                Rectangle re = e.ClipRectangle;

                // The fill is limited to a region with 2-pixel rounded corners; the outline is a
                // polygon of the same shape, in the pressed border color when hot-tracked and the
                // selected border color otherwise.
                using (Region region = ExtendedGraphics.GetRoundedRegion(re, TOOLSTRIP_RADIUS))
                {
                    Graphics g = e.Graphics;
                   
                    Color beginColor, endColor;

                    if (e.HotTracked && e.Selected)
                    {
                        beginColor = Office2007ColorTable.ButtonPressedGradientEnd;
                        endColor = Office2007ColorTable.ButtonPressedGradientBegin;
                    }
                    else
                    {
                        beginColor = e.HotTracked ? Office2007ColorTable.ToolStripHighlightGradientBegin : Office2007ColorTable.ButtonSelectedGradientBegin;
                        endColor = e.HotTracked ? Office2007ColorTable.ToolStripHighlightGradientEnd : Office2007ColorTable.ButtonSelectedGradientEnd;
                    }

                    using (LinearGradientBrush brush = GetWrapBrush(ref re, beginColor, endColor))
                    {
                        brush.Blend = m_blMenuItemUp;
                        g.FillRegion(brush, region);
                    }

                    using (Pen drawPen = new Pen(e.HotTracked ? Office2007ColorTable.ButtonPressedBorder : Office2007ColorTable.ButtonSelectedBorder, 1f))
                    {
                        g.DrawPolygon(drawPen, ExtendedGraphics.GetRoundedPolygon(re, TOOLSTRIP_RADIUS));
                    }
                }

                bRet = true;
            }
            else if (e.BackColor != Color.Empty)
            {
                Rectangle re = e.ClipRectangle;

                using (Region region = ExtendedGraphics.GetRoundedRegion(re, TOOLSTRIP_RADIUS))
                {
                    Graphics g = e.Graphics;

                    // A BackColor of (250, 100, 0) gives a top color of (255, 120, 20), since each
                    // channel is capped at 255.
                    Color cl1 = IncreaseBrightness(e.BackColor, 20);
                    Color cl2 = e.BackColor;

                    using (LinearGradientBrush brush = GetWrapBrush(ref re, cl1, cl2))
                    {
                        brush.Blend = m_blMenuItemUp;
                        g.FillRegion(brush, region);
                    }
                }

                bRet = true;
            }
            return bRet;
        }

        private bool PaintListBoxExItemText(ListBoxExItemRenderEventArgs e)
        {
            bool bRet = true;

            // The item's own TextColor wins when set; otherwise the ribbon tab text color from the
            // color table is used.
            Color textColor = Color.Empty;
            if (e.TextColor != Color.Empty)
                textColor = e.TextColor;
            else
                textColor = Office2007ColorTable.RibbonTabText;

            // Single line, vertically centered and cut with an ellipsis when too long; drawn with
            // Graphics.DrawString, unlike DrawText above, which uses TextRenderer.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Trimming = StringTrimming.EllipsisCharacter;
            stringFormat.FormatFlags = StringFormatFlags.NoWrap;

            e.Graphics.DrawString(e.Text, e.TextFont, new SolidBrush(textColor), e.ClipRectangle, stringFormat);

            return bRet;
        }

        public void InitListBox(ListBox listBox)
        {
            // Fixed 16-pixel item height for list boxes set up by this renderer.
            listBox.ItemHeight = 16;
        }

        #endregion

        #region Panel

        #region Common Methods

        public void DrawPanelExBackground(PanelExRenderEventArgs e)
        {
            OnRenderPanelExBackground(e);
            if (RenderPanelExBackground != null)
                RenderPanelExBackground(this, e);
        }

        /// <summary>
        /// Panels get the same tool strip gradient and m_blToolBar curve as list box backgrounds,
        /// through PaintBackground.
        /// </summary>
        protected virtual void OnRenderPanelExBackground(PanelExRenderEventArgs e)
        {
            Color beginColor = Office2007ColorTable.ToolStripGradientBegin;
            Color endColor = Office2007ColorTable.ToolStripGradientEnd;

            this.PaintBackground(e.Graphics, e.Bounds, beginColor, endColor);
        }

        #region Additional Methods

        private bool PaintBorder(Graphics graphics, Rectangle bounds, Color penColor)
        {
            using (Pen borderPen = new Pen(penColor, 1f))
            {
                graphics.DrawPolygon(borderPen, ExtendedGraphics.GetRoundedPolygon(bounds, TOOLSTRIP_RADIUS));
            }

            return true;
        }

        /// <summary>
        /// Fills a region with 2-pixel rounded corners using the m_blMenuItemUp step gradient; when
        /// ExtendedGraphics.IsValidRectangle rejects bounds nothing is drawn, no brush is built and
        /// false is returned.
        /// </summary>
        private bool PaintGlassBackground(Graphics graphics, Rectangle bounds,
            Color beginColor, Color endColor)
        {
            bool bRet = false;

            if (ExtendedGraphics.IsValidRectangle(bounds))
            {
                using (Region region = ExtendedGraphics.GetRoundedRegion(bounds, TOOLSTRIP_RADIUS))
                {
                    using (LinearGradientBrush brush = GetWrapBrush(ref bounds, beginColor, endColor))
                    {
                        brush.Blend = m_blMenuItemUp;
                        graphics.FillRegion(brush, region);
                    }
                }

                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Same guard as PaintGlassBackground, but fills the plain rectangle with the m_blToolBar
        /// curve mirrored across the width.
        /// </summary>
        private bool PaintBackground(Graphics graphics, Rectangle bounds,
            Color beginColor, Color endColor)
        {
            bool bRet = false;

            if (ExtendedGraphics.IsValidRectangle(bounds))
            {
                using (LinearGradientBrush brush = GetWrapBrush(ref bounds, beginColor, endColor))
                {
                    brush.Blend = m_blToolBar;
                    brush.WrapMode = WrapMode.TileFlipXY;
                    graphics.FillRectangle(brush, bounds);
                }

                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Adds level to R, G and B and caps each at 255; the result is always opaque because the
        /// input alpha is not carried over, and a negative level taking a channel below 0 makes
        /// Convert.ToByte throw, since only the upper bound is capped.
        /// </summary>
        private Color IncreaseBrightness(Color color1, int level)
        {
            byte R = color1.R;
            byte G = color1.G;
            byte B = color1.B;

            int nR = R + level;
            int nG = G + level;
            int nB = B + level;

            if (nR > 255) nR = 255;
            if (nG > 255) nG = 255;
            if (nB > 255) nB = 255;

            byte nBR = Convert.ToByte(nR);
            byte nBG = Convert.ToByte(nG);
            byte nBB = Convert.ToByte(nB);

            return Color.FromArgb(nBR, nBG, nBB);
        }

        private LinearGradientBrush GetHorizontalBrush(Rectangle rc, Color cl1, Color cl2)
        {
            return new LinearGradientBrush(rc, cl1, cl2, LinearGradientMode.Horizontal);
        }

        private LinearGradientBrush GetVerticalBrush(Rectangle rc, Color cl1, Color cl2)
        {
            return new LinearGradientBrush(rc, cl1, cl2, LinearGradientMode.Vertical);
        }

        private LinearGradientBrush GetDiagonalBrush(Rectangle rc, Color cl1, Color cl2)
        {
            return new LinearGradientBrush(rc, cl1, cl2, LinearGradientMode.ForwardDiagonal);
        }

        /// <summary>
        /// Builds a 90-degree (top to bottom) gradient over a rectangle one pixel wide at x 0
        /// spanning the given top and height, so the color depends only on y and the brush fills
        /// shapes at any x. The rectangle is passed by reference but not changed;
        /// LinearGradientBrush rejects a zero height, so callers need a non-empty rectangle.
        /// </summary>
        protected LinearGradientBrush GetWrapBrush(ref Rectangle rc, Color cl1, Color cl2)
        {
            return GetWrapBrush(rc.Top, rc.Height, cl1, cl2);
        }

        protected LinearGradientBrush GetWrapBrush(int top, int height, Color cl1, Color cl2)
        {
            return new LinearGradientBrush(new Rectangle(0, top, 1, height), cl1, cl2, 90f);
        }
        #endregion
        #endregion

        #region Events

        public event EventHandler<PanelExRenderEventArgs> RenderPanelExBackground;
        #endregion
        #endregion

        #region LabelEx

        #region Common Methods

        /// <summary>
        /// Plain labels, like footer labels below, are left unchanged; only title and header labels
        /// are restyled.
        /// </summary>
        public void InitLabel(LabelEx label)
        {
        }

        #region Init Label as Title Ex: Aplly TitleEx design

        /// <summary>
        /// Title labels are set up exactly like header labels.
        /// </summary>
        public void InitTitleLabel(LabelEx label)
        {
            InitHeaderLabel(label);
        }

        public void InitHeaderLabel(LabelEx label)
        {
            label.TextAlign = ContentAlignment.MiddleCenter;
            // Centers the text and sets an Arial font of size 12 made by GuiHelper.CreateFont.
            label.Font = GuiHelper.CreateFont("Arial", 12, true, false);
        }

        public void InitFooterLabel(LabelEx label)
        {
        }

        #endregion

        /// <summary>
        /// Unlike the other Draw methods this raises no event and has no virtual hook; it paints
        /// the header glass gradient straight into e.Bounds.
        /// </summary>
        public void DrawLabelExBackground(LabelExRenderEventArgs e, LabelEx label)
        {
            Color beginColor = Office2007ColorTable.HeaderGradientBegin;
            Color endColor = Office2007ColorTable.HeaderGradientEnd;

            this.PaintGlassBackground(e.Graphics, e.Bounds, beginColor, endColor);
        }

        #endregion

        #endregion

        #region Splitter

        #region Common Methods

        public void DrawSplitterBackground(SplitContainerExRenderEventArgs e)
        {
            OnRenderSplitterBackground(e);
            if (RenderSplitterBackground != null)
                RenderSplitterBackground(this, e);
        }

        protected virtual void OnRenderSplitterBackground(SplitContainerExRenderEventArgs e)
        {
            // A vertical splitter bar is filled with a left-to-right gradient, a horizontal one
            // with a top-to-bottom gradient, using the hot colors while hot-tracked. Both sizes
            // must be positive before a brush is built, because LinearGradientBrush rejects an
            // empty rectangle.
            if (e.Orientation == Orientation.Vertical)
            {
                if (e.SplitterRectangle.Width > 0)
                {
                    if (e.SplitterRectangle.Height > 0)
                    {

                        Color color1 = e.HotTrack ? Office2007ColorTable.HotColorLight : Office2007ColorTable.GroupBarSplitterBegin;
                        Color color2 = e.HotTrack ? Office2007ColorTable.HotColorDark : Office2007ColorTable.GroupBarSplitterEnd;

                        using (Brush brush = GetHorizontalBrush(e.SplitterRectangle, color1, color2))
                        {
                            e.Graphics.FillRectangle(brush, e.SplitterRectangle);
                        }
                    }
                }
            }
            else
            {
                if (e.SplitterRectangle.Height > 0)
                {
                    if (e.SplitterRectangle.Width > 0)
                    {
                        Color color1 = e.HotTrack ? Office2007ColorTable.HotColorLight : Office2007ColorTable.GroupBarSplitterBegin;
                        Color color2 = e.HotTrack ? Office2007ColorTable.HotColorDark : Office2007ColorTable.GroupBarSplitterEnd;

                        using (Brush brush = GetVerticalBrush(e.SplitterRectangle, color1, color2))
                        {
                            e.Graphics.FillRectangle(brush, e.SplitterRectangle);
                        }
                    }
                }
            }
        }

        public void DrawSplitter(SplitContainerExRenderEventArgs e)
        {
            OnRenderSplitter(e);
            if (RenderSplitter != null)
                RenderSplitter(this, e);
        }

        protected virtual void OnRenderSplitter(SplitContainerExRenderEventArgs e)
        {
            // Always draws the non-hot grip; the hot-tracking state is not passed on.
            this.DrawThumbnail(e.Graphics, e.SplitterRectangle, e.ThumbnailSize, e.Orientation);
        }

        #region Additional Methods

        private void DrawHotThumbnail(Graphics g, Rectangle bounds, Size size, Orientation orientation)
        {
            BasicDrawThumbnail(g, bounds, size, orientation, true);
        }

        private void DrawThumbnail(Graphics g, Rectangle bounds, Size size, Orientation orientation)
        {
            BasicDrawThumbnail(g, bounds, size, orientation, false);
        }

        private void BasicDrawThumbnail(Graphics g, Rectangle bounds, Size size, Orientation orientation, bool hot)
        {
            // Nothing is drawn for an empty splitter rectangle or an empty thumbnail size.
            if (bounds.IsEmpty || size == Size.Empty)
                return;

            Point gripPoint = new Point();

            // The grip is anchored at the splitter's center point; for a vertical splitter the
            // dots run along y from there, otherwise along x.
            Point pCenter = ExtendedGraphics.GetCenter(bounds);
            if (orientation == Orientation.Vertical)
            {
                Rectangle drawArea = new Rectangle(
                   pCenter.X - size.Width / 2,
                   pCenter.Y - size.Height / 2,
                   size.Width,
                   size.Height);

                gripPoint.Y = pCenter.Y - 1;
                gripPoint.X = pCenter.X;
            }
            else
            {
                Rectangle drawArea = new Rectangle(
                    pCenter.X - size.Height / 2,
                    pCenter.Y - size.Width / 2,
                    size.Height,
                    size.Width);

                gripPoint.X = pCenter.X - 1;
                gripPoint.Y = pCenter.Y;
            }

            DrawGripInternal(g, pCenter, gripPoint, orientation);
        }

        private void DrawGripInternal(Graphics g, Point ptCenter, Point ptGrip, Orientation orientation)
        {
            // Draws a dot at the center, then a pair at plus and minus gripPadding·n for n from 1
            // to 4, nine dots in all; with gripPadding 4 they sit at offsets -16, -12 and so on up
            // to 16.
            for (int nI = 0; nI < 5; nI++)
            {
                if (orientation == Orientation.Vertical)
                {
                    ptGrip.Y = ptCenter.Y + gripPadding * nI;
                }
                else
                {
                    ptGrip.X = ptCenter.X + gripPadding * nI;
                }

                DrawGrip(g, ptGrip, false);

                if (nI > 0)
                {
                    if (orientation == Orientation.Vertical)
                    {
                        ptGrip.Y = ptCenter.Y - gripPadding * nI;
                    }
                    else
                    {
                        ptGrip.X = ptCenter.X - gripPadding * nI;
                    }

                    DrawGrip(g, ptGrip, false);
                }
            }
        }

        /// <summary>
        /// Each dot is a ControlLight 2×2 square one pixel right and down of the point, then a
        /// ControlDark 2×2 square at the point drawn over it; with hot true both brushes are null
        /// and nothing is drawn. SmoothingMode.None is set on the caller's Graphics and left set.
        /// </summary>
        private void DrawGrip(Graphics g, Point ptArea, bool hot)
        {
            Rectangle GripRectangle = new Rectangle(ptArea.X, ptArea.Y, 2, 2);
            Rectangle GripShadowRectangle = new Rectangle(ptArea.X + 1, ptArea.Y + 1, 2, 2);

            Brush GripAreaBrush = (hot == false) ? new SolidBrush(SystemColors.ControlLight) : null;
            Brush GripShadowAreaBrush = (hot == false) ? new SolidBrush(SystemColors.ControlDark) : null;

            g.SmoothingMode = SmoothingMode.None;

            if (GripAreaBrush != null && GripShadowAreaBrush != null)
            {
                g.FillRectangle(GripAreaBrush, GripShadowRectangle);
                GripAreaBrush.Dispose();
            }

            if (GripShadowAreaBrush != null)
            {
                g.FillRectangle(GripShadowAreaBrush, GripRectangle);
                GripShadowAreaBrush.Dispose();
            }
        }

        #endregion
        #endregion

        #region Init Methods

        public void InitSplitContainer(SplitContainer container)
        {
            // 4-pixel splitter width for split containers set up by this renderer.
            container.SplitterWidth = 4;
        }

        #endregion

        #region Events

        public event EventHandler<SplitContainerExRenderEventArgs> RenderSplitterBackground;
        public event EventHandler<SplitContainerExRenderEventArgs> RenderSplitter;

        #endregion
        #endregion


        /// <summary>
        /// Hides row headers, fixes rows at 18 pixels, and disables column header resizing before
        /// setting a 22-pixel header height, so automatic sizing does not replace that height.
        /// </summary>
        void CalneLia.Kernel.Core.Gui.LanvaFen.Gui.IGridRenderer.OnInit(GridExt theGrid)
        {
            theGrid.RowHeadersVisible = false;
            theGrid.RowTemplate.Height = 18;
            theGrid.RowTemplate.MinimumHeight = 18;

            theGrid.ColumnHeadersHeightSizeMode =
            DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            theGrid.ColumnHeadersHeight = 22;
        }

        /// <summary>
        /// The remaining grid hooks leave header rows, cell styles, filter cell styles and cell
        /// painting unchanged.
        /// </summary>
        void CalneLia.Kernel.Core.Gui.LanvaFen.Gui.IGridRenderer.OnInitHeaderCellRow(DataGridViewRow row)
        {
        }

        void CalneLia.Kernel.Core.Gui.LanvaFen.Gui.IGridRenderer.OnInitHeaderCellStyle(DataGridViewCellStyle cellStyle)
        {
        }

        
        void CalneLia.Kernel.Core.Gui.LanvaFen.Gui.IGridRenderer.OnCellPainting(DataGridViewCellPaintingEventArgs e, GridExt theGrid)
        {
        }

        void CalneLia.Kernel.Core.Gui.LanvaFen.Gui.IGridRenderer.OnInitFilterCellStyle(GridExt theGrid)
        {
        }

        #region IComboRenderer Members

        /// <summary>
        /// The combo caption, item painting and list view hooks in this renderer do nothing.
        /// </summary>
        void CalneLia.Kernel.Core.Gui.LanvaFen.Gui.Combo.IComboRenderer.SetComboCaptionStyle(WCombo combo)
        {
        }

        void CalneLia.Kernel.Core.Gui.LanvaFen.Gui.Combo.IComboRenderer.onPaintComboBoxItem(object sender, PaintEventArgs args)
        {

        }

        void CalneLia.Kernel.Core.Gui.LanvaFen.Gui.Combo.IComboRenderer.DrawItem(object sender, DrawItemEventArgs e)
        {

        }

        IWDropDownList CalneLia.Kernel.Core.Gui.LanvaFen.Gui.Combo.IComboRenderer.CreateDropDown()
        {
            // Explicitly implemented members can be reached only through the interface, so this
            // reference is needed to name DrawItem.
            CalneLia.Kernel.Core.Gui.LanvaFen.Gui.Combo.IComboRenderer renderer = this;
            WCombo combo = new WCombo();
            combo.DrawMode = DrawMode.Normal;
            // Removing the handler before adding it leaves exactly one subscription; the new
            // WCombo is returned as the drop-down list.
            combo.DrawItem -= renderer.DrawItem;
            combo.DrawItem += renderer.DrawItem;
            return combo;
        }

        #endregion

        #region IListViewRenderer Members


        void CalneLia.Kernel.Core.Gui.LanvaFen.Gui.IListViewRenderer.OnInit(WListView theListView)
        {
            
        }

        #endregion
    }
}
