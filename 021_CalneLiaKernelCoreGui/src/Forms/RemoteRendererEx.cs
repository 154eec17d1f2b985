/*
 * Paints and sets up several extended controls from one renderer: group boxes, list boxes, panels,
 * labels, split containers and combo boxes. Each public Draw method first runs a protected virtual
 * On method holding the default painting, then raises the matching event. Subscribers therefore
 * paint on top, and subclasses can replace the default. Init methods adjust a control's properties
 * once, such as item height or splitter width. Private helpers share the work: gradient brushes,
 * centred icons and images, text colours chosen by state, and the dotted splitter grip. Disabled
 * images are drawn through DisabledBlendAttributes, which the constructor builds.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using CalneLia.Kernel.Core.Gui.LanvaFen.Gui.Combo;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class RemoteRendererEx : RemoteRenderer, IListBoxExRenderer, IGroupBoxExRenderer, IPanelExRenderer, ILabelExRenderer, ISplitContainerExRenderer,IComboRenderer
    {
        /// <summary>
        /// Distance between neighbouring grip dots. DrawGripInternal places dots at multiples of it
        /// from the centre, so with 4 the nine dots span -16 to +16 pixels.
        /// </summary>
        protected int gripPadding = 4; // in pixels

        public RemoteRendererEx()
        {
            // The first three rows give each output red, green and blue the same 0.3/0.59/0.11
            // weighted sum of the input channels, the usual luminance weights, so images drawn
            // with this matrix come out grey. For example, pure red (255,0,0) becomes about
            // (76,76,76).
            float[][] matrixItems ={
            new float[] {.3f,.3f,.3f, 0, 0},
            new float[] {.59f,.59f,.59f, 0, 0},
            new float[] {.11f,.11f,.11f, 0, 0},
            new float[] {0, 0, 0, 1, 0, 0},
            new float[] {0, 0, 0, 0, 1, 0},
            new float[] {0, 0, 0, 0, 0, 1}};

            ColorMatrix disabledImageColorMatrix = new ColorMatrix(matrixItems);
            // Matrix33 scales alpha, so disabled images are drawn at roughly 30 percent of their
            // opacity as well as in grey.
            disabledImageColorMatrix.Matrix33 = .3f;

            // Built once, then reused by the disabled branches of DrawIconCore and DrawImageCore
            // for as long as the renderer lives.
            DisabledBlendAttributes = new ImageAttributes();
            DisabledBlendAttributes.SetColorMatrix(disabledImageColorMatrix);
        }

        /// <summary>
        /// The public getter lets other drawing code reuse the same grey, faded look for disabled
        /// images.
        /// </summary>
        public ImageAttributes DisabledBlendAttributes { get; private set; }

        #region IGroupBoxExRenderer Members
        public void InitGroupBox(GroupBoxExp groupBox)
        {
            // noop
        }

        // Event for background rendering
        public event EventHandler<GroupBoxExRenderEventArgs> RenderGroupBoxExBackground;

        public void DrawGroupBoxExBackground(GroupBoxExRenderEventArgs e)
        {
            // The default painting runs before the event, so RenderGroupBoxExBackground handlers
            // draw over the solid fill, not under it.
            this.OnRenderGroupBoxExBackground(e);

            if (this.RenderGroupBoxExBackground != null)
            {
                this.RenderGroupBoxExBackground(this, e);
            }
        }

        protected virtual void OnRenderGroupBoxExBackground(GroupBoxExRenderEventArgs e)
        {
            Graphics graphics = e.Graphics;
            // Only the clip rectangle from the args is filled with BackColor, not the whole
            // control.
            Rectangle bounds = e.ClipRectangle;
            using (Brush brush = new SolidBrush(e.BackColor))
            {
                graphics.FillRectangle(brush, bounds);
            }
        }

        // Event for border painting
        public event EventHandler<GroupBoxExRenderEventArgs> RenderGroupBoxExBorder;

        public void DrawGroupBoxExBorder(GroupBoxExRenderEventArgs e)
        {
            this.OnRenderGroupBoxExBorder(e);

            if (this.RenderGroupBoxExBorder != null)
            {
                this.RenderGroupBoxExBorder(this, e);
            }
        }

        protected virtual void OnRenderGroupBoxExBorder(GroupBoxExRenderEventArgs e)
        {
            Graphics graphics = e.Graphics;
            Rectangle bounds = e.ClipRectangle;
            // DrawRectangle covers width+1 by height+1 pixels, so shrinking by one keeps the right
            // and bottom edges inside the rectangle.
            --bounds.Width;
            --bounds.Height;

            Color borderColor = e.BorderColor;
            // A focused group box gets a red border in place of BorderColor.
            if ((e.State & DrawItemState.Focus) != DrawItemState.None)
            {
                borderColor = Color.Red;
            }

            using (Pen pen = new Pen(borderColor))
            {
                graphics.DrawRectangle(pen, bounds);
            }
        }

        // Event for header painting
        public event EventHandler<GroupBoxExRenderEventArgs> RenderGroupBoxExHeader;

        public void DrawGroupBoxExHeader(GroupBoxExRenderEventArgs e)
        {
            this.OnRenderGroupBoxExHeader(e);

            if (this.RenderGroupBoxExHeader != null)
            {
                this.RenderGroupBoxExHeader(this, e);
            }
        }

        protected virtual void OnRenderGroupBoxExHeader(GroupBoxExRenderEventArgs e)
        {
            Graphics graphics = e.Graphics;

            // empty header means, no header at all
            if (e.HeaderRectangle.Width == 0 ||
                e.HeaderRectangle.Height == 0)
            {
                return;
            }

            // Same one-pixel shrink as the border, so the fill and outline stay inside the header
            // rectangle.
            Rectangle bounds = e.HeaderRectangle;
            --bounds.Width;
            --bounds.Height;

            // The header is a flat fill using only GradientBackColorBegin.
            using (Brush brush = new SolidBrush(e.GradientBackColorBegin))
            {
                graphics.FillRectangle(brush, bounds);
            }

            Color borderColor = e.BorderColor;
            if ((e.State & DrawItemState.Focus) != DrawItemState.None)
            {
                borderColor = Color.Red;
            }

            using (Pen pen = new Pen(borderColor))
            {
                graphics.DrawRectangle(pen, bounds);
            }

            // Layout runs left to right from x = 5. If Checkable is set, a 20-pixel check box and
            // a 4-pixel separator come first. If Icon is set, a 20-pixel icon and a 4-pixel
            // separator follow. With both, text starts at 5 + 24 + 24 = 53. For a shrunk header
            // width of 200, the text width is 200 - 53 - 29 = 118.
            int left = 5;
            if (e.Checkable)
            {
                Rectangle checkRectangle = new Rectangle(left, bounds.Top, 20, bounds.Height);
                this.DrawCheckBox(graphics, checkRectangle, e.State);
                // Stores the check box position on the args, where the caller can read it after
                // drawing.
                e.CheckRectangle = checkRectangle;
                left += checkRectangle.Width;

                Rectangle separatorRectangle = new Rectangle(left, bounds.Top, 4, bounds.Height);
                this.DrawSeparator(graphics, separatorRectangle, false, e.BorderColor);
                left += separatorRectangle.Width;
            }

            // draw icon, if any
            if (e.Icon != null)
            {
                Rectangle iconRectangle = new Rectangle(left, bounds.Top, 20, bounds.Height);
                this.DrawIconCore(graphics, iconRectangle, e.Icon, e.State);
                left += iconRectangle.Width;

                Rectangle separatorRectangle1 = new Rectangle(left, bounds.Top, 4, bounds.Height);
                this.DrawSeparator(graphics, separatorRectangle1, false, e.BorderColor);
                left += separatorRectangle1.Width;
            }

            // draw text
            Rectangle textRectangle = new Rectangle(left, 0, bounds.Width - left - 29, bounds.Height);
            // DrawText chooses the colour from State, so disabled or selected headers do not use
            // TextColor.
            this.DrawText(graphics, textRectangle, e.Text, e.TextFont, e.TextColor, e.TextFormat, e.State);
        }

        #region Drawing methods
        /// <summary>
        /// With vertical true, it draws two horizontal lines near the top of bounds, inset about 4
        /// pixels at each end; otherwise it draws two vertical lines near the left side. The second
        /// line is in ControlLightLight and offset by one pixel, giving an etched look. The pen is
        /// created from color and disposed here.
        /// </summary>
        private void DrawSeparator(Graphics graphics, Rectangle bounds, bool vertical, Color color)
        {
            using (Pen pen = new Pen(color))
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
        }

        /// <summary>
        /// Draws the same lines as the Color overload but with a caller-owned pen, which is not
        /// disposed here.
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

        private void DrawIconCore(Graphics graphics, Rectangle bounds, Icon icon, DrawItemState state)
        {
            // Centres the icon in bounds. For a 20-pixel slot and a 16-pixel icon, x = (20 - 16) /
            // 2 = 2, which is then shifted by the slot's left edge.
            int x = (bounds.Width - icon.Width) / 2;
            int y = (bounds.Height - icon.Height) / 2;
            x += bounds.Location.X;
            y += bounds.Location.Y;

            if ((state & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                // Disabled icons are converted to a bitmap so the grey colour matrix can be
                // applied. The bitmap is drawn over the whole bounds, taking a bounds-sized area
                // from its top-left corner, and is disposed right after.
                Bitmap bmp = Bitmap.FromHicon(icon.Handle);
                graphics.DrawImage(bmp, bounds, 0, 0, bounds.Width, bounds.Height, GraphicsUnit.Pixel, this.DisabledBlendAttributes);
                bmp.Dispose();
            }
            else
            {
                graphics.DrawIcon(icon, x, y);
            }
        }

        private void DrawImageCore(Graphics graphics, Rectangle bounds, Image image, DrawItemState state)
        {
            // Uses the same centring as DrawIconCore. Both branches draw at the centred point; the
            // disabled branch draws through DisabledBlendAttributes at the image's own size.
            int x = (bounds.Width - image.Width) / 2;
            int y = (bounds.Height - image.Height) / 2;
            x += bounds.Location.X;
            y += bounds.Location.Y;

            if ((state & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                graphics.DrawImage(image, new Rectangle(x, y, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, this.DisabledBlendAttributes);
            }
            else
            {
                graphics.DrawImage(image, x, y);
            }
        }

        private void DrawImageCore(Graphics graphics, Rectangle bounds, ImageList imageList, int imageIndex, DrawItemState state)
        {
            // Only the disabled path takes the image out of the list, to draw it grey through the
            // overload above; the using disposes that image afterwards. Enabled images are drawn
            // by the ImageList at the top-left of bounds, not centred.
            if ((state & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                using (Image image = imageList.Images[imageIndex])
                {
                    this.DrawImageCore(graphics, bounds, image, state);
                }
            }
            else
            {
                imageList.Draw(graphics, bounds.X, bounds.Y, imageIndex);
            }
        }

        private void DrawText(Graphics graphics, Rectangle bounds, string text, Font font, Color color, TextFormatFlags textFormat, DrawItemState state)
        {
            // Disabled takes precedence over Selected, so an item that is both gets ControlDark.
            // The caller's colour is used only when neither flag is set.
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

        private void DrawCheckBox(Graphics graphics, Rectangle bounds, DrawItemState state)
        {
            // The size of the checked glyph is used for centring in both states.
            Size glyphSize = CheckBoxRenderer.GetGlyphSize(graphics, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);

            int x = (bounds.Width - glyphSize.Width) / 2;
            int y = (bounds.Height - glyphSize.Height) / 2;
            x += bounds.Location.X;
            y += bounds.Location.Y;

            // Only the Checked flag is read from state; any other state still draws a normal
            // glyph.
            if ((state & DrawItemState.Checked) == DrawItemState.Checked)
            {
                CheckBoxRenderer.DrawCheckBox(graphics, new Point(x, y), System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
            }
            else
            {
                CheckBoxRenderer.DrawCheckBox(graphics, new Point(x, y), System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            }
        }
        #endregion
        #endregion

        #region IListBoxExRenderer Members
        // Event for ListBox:: background rendering
        public event EventHandler<ListBoxExRenderEventArgs> RenderListBoxExBackground;

        public void DrawListBoxExBackground(ListBoxExRenderEventArgs e)
        {
            // As with the group box methods, the built-in background comes first and event
            // handlers paint over it.
            this.OnRenderListBoxExBackground(e);

            if (this.RenderListBoxExBackground != null)
            {
                this.RenderListBoxExBackground(this, e);
            }
        }

        protected virtual void OnRenderListBoxExBackground(ListBoxExRenderEventArgs e)
        {
            this.PaintListBoxExBackground(e);
        }

        // Event for ListBox:: border rendering
        public event EventHandler<ListBoxExRenderEventArgs> RenderListBoxExBorder;

        public void DrawListBoxExBorder(ListBoxExRenderEventArgs e)
        {
            this.OnRenderListBoxExBorder(e);

            if (this.RenderListBoxExBorder != null)
            {
                this.RenderListBoxExBorder(this, e);
            }
        }

        /// <summary>
        /// No border is drawn by default; only RenderListBoxExBorder handlers paint one.
        /// </summary>
        protected virtual void OnRenderListBoxExBorder(ListBoxExRenderEventArgs e)
        {
        }

        // Event for ListBox-Item rendering
        public event EventHandler<ListBoxExItemRenderEventArgs> RenderListBoxExItem;

        public void DrawListBoxExItem(ListBoxExItemRenderEventArgs e)
        {
            this.OnRenderListBoxExItem(e);

            if (this.RenderListBoxExItem != null)
            {
                this.RenderListBoxExItem(this, e);
            }
        }

        protected virtual void OnRenderListBoxExItem(ListBoxExItemRenderEventArgs e)
        {
            // An index of -1 skips the default text painting, though DrawListBoxExItem still
            // raises the event afterwards.
            if (e.Index == -1)
            {
                return;
            }

            this.PaintListBoxExItemText(e);
        }

        // Event for ListBox-Item Background rendering 
        public event EventHandler<ListBoxExItemRenderEventArgs> RenderListBoxExItemBackground;

        public void DrawListBoxExItemBackground(ListBoxExItemRenderEventArgs e)
        {
            this.OnRenderListBoxExItemBackground(e);

            if (this.RenderListBoxExItemBackground != null)
            {
                this.RenderListBoxExItemBackground(this, e);
            }
        }

        protected virtual void OnRenderListBoxExItemBackground(ListBoxExItemRenderEventArgs e)
        {
            if (e.Index == -1)
            {
                return;
            }

            this.PaintListBoxExItemBackground(e);
        }

        private bool PaintListBoxExBackground(ListBoxExRenderEventArgs e)
        {
            // Fills the clip rectangle with SystemColors.Window and always reports true.
            using (SolidBrush brush = new SolidBrush(SystemColors.Window))
            {
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
            }

            return true;
        }

        private bool PaintListBoxExItemBackground(ListBoxExItemRenderEventArgs e)
        {
            bool painted = false;

            // Selected or hot-tracked items get a solid HotTrack fill and a one-pixel HotTrack
            // outline. The outline is shrunk by one so it stays within the rectangle.
            if (e.Selected || e.HotTracked)
            {
                Color selectColor;

                if (e.HotTracked && e.Selected)
                {
                    selectColor = SystemColors.HotTrack;
                }
                else
                {
                    selectColor = SystemColors.HotTrack;
                }

                // A zero-sized clip rectangle skips the drawing, yet the method still reports the
                // item as painted.
                if (e.ClipRectangle.Width > 0 && e.ClipRectangle.Height > 0)
                {
                    using (SolidBrush brush = new SolidBrush(selectColor))
                    {
                        e.Graphics.FillRectangle(brush, e.ClipRectangle);
                    }

                    Rectangle rectangle = e.ClipRectangle;
                    rectangle.Width -= 1;
                    rectangle.Height -= 1;

                    using (Pen pen = new Pen(SystemColors.HotTrack, 1))
                    {
                        e.Graphics.DrawRectangle(pen, rectangle);
                    }
                }

                painted = true;
            }
            else if (e.BackColor != Color.Empty)
            {
                // Otherwise, a set BackColor is drawn as a top-to-bottom gradient from a lighter
                // shade down to BackColor itself. For BackColor (100,150,250), the top colour is
                // (120,170,255). Items with neither state nor BackColor are left unpainted, and
                // false is returned.
                Color cl1 = this.IncreaseBrightness(e.BackColor, 20);
                Color cl2 = e.BackColor;

                // Empty rectangles are skipped, because a gradient brush cannot be built over a
                // rectangle with no area.
                if (e.ClipRectangle.Height > 0 && e.ClipRectangle.Width > 0)
                {
                    using (LinearGradientBrush brush = this.GetVerticalBrush(e.ClipRectangle, cl1, cl2))
                    {
                        e.Graphics.FillRectangle(brush, e.ClipRectangle);
                    }
                }

                painted = true;
            }

            return painted;
        }

        private bool PaintListBoxExItemText(ListBoxExItemRenderEventArgs e)
        {
            bool painted = true;

            Color foreColor;

            // Color.Empty in TextColor means no colour was set, so the text falls back to
            // WindowText.
            if (e.TextColor != Color.Empty)
            {
                foreColor = e.TextColor;
            }
            else
            {
                foreColor = SystemColors.WindowText;
            }

            // Text is left-aligned, centred vertically, kept on one line and cut with an ellipsis
            // when it is too long for the clip rectangle.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.FormatFlags = StringFormatFlags.NoWrap;

            e.Graphics.DrawString(e.Text, e.TextFont, new SolidBrush(foreColor), e.ClipRectangle, sf);

            return painted;
        }
        #endregion

        public void InitListBox(ListBox listBox)
        {
            // Sets a fixed item height of 16 pixels when the renderer initialises a list box.
            listBox.ItemHeight = 16;
        }

        #region IPanelExRenderer Members

        public event EventHandler<PanelExRenderEventArgs> RenderPanelExBackground;

        public void DrawPanelExBackground(PanelExRenderEventArgs e)
        {
            // Same order as the other controls: the default diagonal fill first, then
            // RenderPanelExBackground handlers.
            this.OnRenderPanelExBackground(e);

            if (this.RenderPanelExBackground != null)
            {
                this.RenderPanelExBackground(this, e);
            }
        }

        protected virtual void OnRenderPanelExBackground(PanelExRenderEventArgs e)
        {
            // Unlike PanelExRenderer, which ends its gradient at MenuBar, this fill runs from
            // Window to WindowFrame.
            this.PaintDiagonalBackground(e.Graphics, e.Bounds);
        }

        #endregion

        #region ILabelRenderer Members

        public void InitLabel(LabelEx label)
        {
            // no implementation
        }

        public void InitTitleLabel(LabelEx label)
        {
            // Title labels get the same setup as header labels.
            InitHeaderLabel(label);
        }

        public void InitHeaderLabel(LabelEx label)
        {
            // Header labels are centred and given a size-12 Arial font built by
            // GuiHelper.CreateFont.
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Font = GuiHelper.CreateFont("Arial", 12, true, false);
        }

        public void InitFooterLabel(LabelEx label)
        {
        }

        public void DrawLabelExBackground(LabelExRenderEventArgs e, LabelEx label)
        {
        }
        #endregion

        #region ISplitContainerExRenderer Members
        public void DrawSplitterBackground(SplitContainerExRenderEventArgs e)
        {
            // Same pattern for the splitter background, whose default On method draws nothing.
            this.OnRenderSplitterBackground(e);

            if (this.RenderSplitterBackground != null)
            {
                this.RenderSplitterBackground(this, e);
            }
        }

        protected virtual void OnRenderSplitterBackground(SplitContainerExRenderEventArgs e)
        {
        }

        public void DrawSplitter(SplitContainerExRenderEventArgs e)
        {
            this.OnRenderSplitter(e);

            if (this.RenderSplitter != null)
            {
                this.RenderSplitter(this, e);
            }
        }

        protected virtual void OnRenderSplitter(SplitContainerExRenderEventArgs e)
        {
            // The default splitter draws a dotted grip centred in Bounds, sized and oriented by
            // the args.
            this.DrawThumbnail(e.Graphics, e.Bounds, e.ThumbnailSize, e.Orientation);
        }

        public void InitSplitContainer(SplitContainer container)
        {
            // Sets the splitter width to 4 pixels.
            container.SplitterWidth = 4;
        }

        public event EventHandler<SplitContainerExRenderEventArgs> RenderSplitterBackground;
        public event EventHandler<SplitContainerExRenderEventArgs> RenderSplitter;
        #endregion

        #region Helper methods
        private bool PaintVerticalBackground(Graphics graphics, Rectangle bounds)
        {
            Color beginColor = SystemColors.Window;
            Color endColor = SystemColors.WindowFrame;

            return this.PaintVerticalBackground(graphics, bounds, beginColor, endColor);
        }

        private bool PaintVerticalBackground(Graphics graphics, Rectangle bounds, Color beginColor, Color endColor)
        {
            // Returns false, without drawing, when IsValidRectangle rejects the bounds. After
            // that, the area check guards the brush, and true is returned whether or not anything
            // was filled.
            if (!bounds.IsValidRectangle())
            {
                return false;
            }

            if (bounds.Height > 0 && bounds.Width > 0)
            {
                using (LinearGradientBrush brush = this.GetVerticalBrush(bounds, beginColor, endColor))
                {
                    graphics.FillRectangle(brush, bounds);
                }
            }

            return true;
        }

        private bool PaintDiagonalBackground(Graphics graphics, Rectangle bounds)
        {
            Color beginColor = SystemColors.Window;
            Color endColor = SystemColors.WindowFrame;

            return this.PaintDiagonalBackground(graphics, bounds, beginColor, endColor);
        }

        private bool PaintDiagonalBackground(Graphics graphics, Rectangle bounds, Color beginColor, Color endColor)
        {
            // When IsValidRectangle accepts the bounds, fills them with a gradient from beginColor
            // at the top-left to endColor at the bottom-right and returns true.
            if (!bounds.IsValidRectangle())
            {
                return false;
            }

            using (LinearGradientBrush brush = this.GetDiagonalBrush(bounds, beginColor, endColor))
            {
                graphics.FillRectangle(brush, bounds);
            }

            return true;
        }

        /// <summary>
        /// Adds level to red, green and blue and clamps each at 255; for example, (250,100,0) with
        /// level 20 gives (255,120,20). The result is built without the source alpha, so it is
        /// always opaque. Only the upper bound is clamped: a negative level that takes a channel
        /// below 0 makes Convert.ToByte throw.
        /// </summary>
        private Color IncreaseBrightness(Color color1, int level)
        {
            byte red1 = color1.R;
            int green1 = color1.G;
            int blue1 = color1.B;

            int red = red1 + level;
            int green = green1 + level;
            int blue = blue1 + level;

            if (red > 255)
            {
                red = 255;
            }

            if (green > 255)
            {
                green = 255;
            }

            if (blue > 255)
            {
                blue = 255;
            }

            byte redResult = Convert.ToByte(red);
            byte greenResult = Convert.ToByte(green);
            byte blueResult = Convert.ToByte(blue);

            return Color.FromArgb(redResult, greenResult, blueResult);
        }

        /// <summary>
        /// Like the vertical and diagonal variants below, returns a new brush that the caller owns
        /// and must dispose, as the callers here do with using.
        /// </summary>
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

        private void DrawHotThumbnail(Graphics g, Rectangle bounds, Size size, Orientation orientation)
        {
            this.BasicDrawThumbnail(g, bounds, size, orientation, true);
        }

        private void DrawThumbnail(Graphics g, Rectangle bounds, Size size, Orientation orientation)
        {
            this.BasicDrawThumbnail(g, bounds, size, orientation, false);
        }

        private void BasicDrawThumbnail(Graphics g, Rectangle bounds, Size size, Orientation orientation, bool hot)
        {
            // Nothing is drawn for invalid bounds or an empty thumbnail size.
            if (bounds.IsValidRectangle() &&
                size != Size.Empty)
            {
                Point ptGrip = new Point();
                // The grip is centred on the point that ExtendedGraphics.GetCenter returns for
                // bounds.
                Point ptCenter = ExtendedGraphics.GetCenter(bounds);

                // For Vertical orientation, the dots run along the y axis through the centre; for
                // any other orientation, they run along the x axis.
                if (orientation == Orientation.Vertical)
                {
                    Rectangle rcThumb = new Rectangle(ptCenter.X - (size.Width / 2),
                                                      ptCenter.Y - (size.Height / 2),
                                                      size.Width,
                                                      size.Height);

                    ptGrip.Y = ptCenter.Y - 1;
                    ptGrip.X = ptCenter.X;
                }
                else
                {
                    Rectangle rcThumb = new Rectangle(ptCenter.X - (size.Height / 2),
                                                      ptCenter.Y - (size.Width / 2),
                                                      size.Height,
                                                      size.Width);

                    ptGrip.X = ptCenter.X - 1;
                    ptGrip.Y = ptCenter.Y;
                }

                // ptGrip is a struct passed by value, so DrawGripInternal's moves of it do not
                // change the local copy here.
                this.DrawGripInternal(g, ptCenter, ptGrip, orientation);
            }
        }

        private void DrawGripInternal(Graphics g, Point ptCenter, Point ptGrip, Orientation orientation)
        {
            // Dot 0 sits on the centre, and each later i adds one dot on each side at i ×
            // gripPadding, giving nine dots in total. With a padding of 4, they sit at -16, -12,
            // and so on up to +16. Only the coordinate along the grip changes; the other one stays
            // as BasicDrawThumbnail set it.
            for (int i = 0; i < 5; i++)
            {
                if (orientation == Orientation.Vertical)
                {
                    ptGrip.Y = ptCenter.Y + (gripPadding * (i));
                }
                else
                {
                    ptGrip.X = ptCenter.X + (gripPadding * (i));
                }

                // Passes hot as false, so the normal-state brushes are used.
                this.DrawGrip(g, ptGrip, false);

                if (i > 0)
                {
                    if (orientation == Orientation.Vertical)
                    {
                        ptGrip.Y = ptCenter.Y - (gripPadding * (i));
                    }
                    else
                    {
                        ptGrip.X = ptCenter.X - (gripPadding * (i));
                    }

                    this.DrawGrip(g, ptGrip, false);
                }
            }
        }

        private void DrawGrip(Graphics g, Point ptArea, bool hot)
        {
            // Each dot is a 2×2 dark square plus a 2×2 light square offset one pixel down and
            // right. The light square is drawn first, so the dark square overlaps it and leaves a
            // highlight along the lower-right edge.
            Rectangle rcPos = new Rectangle(ptArea.X, ptArea.Y, 2, 2);
            Rectangle rcLeftUp = new Rectangle(ptArea.X + 1, ptArea.Y + 1, 2, 2);

            // With hot true, both brushes are null and nothing is drawn.
            Brush brshLeftUp = hot ? null : new SolidBrush(SystemColors.ControlLight);
            Brush brshRandRDown = hot ? null : new SolidBrush(SystemColors.ControlDark);

            // Sets the smoothing mode on the caller's Graphics, where it stays None after this
            // returns, keeping the small squares pixel-aligned.
            g.SmoothingMode = SmoothingMode.None;

            if (brshLeftUp != null && brshRandRDown != null)
            {
                g.FillRectangle(brshLeftUp, rcLeftUp);
                brshLeftUp.Dispose();
            }

            if (brshRandRDown != null)
            {
                g.FillRectangle(brshRandRDown, rcPos);
                brshRandRDown.Dispose();
            }
        }
        #endregion

        #region IComboRenderer Members

        /// <summary>
        /// The combo box hooks are explicit interface members with empty bodies, so this renderer
        /// adds no custom caption, item or list painting.
        /// </summary>
        void IComboRenderer.SetComboCaptionStyle(WCombo combo)
        {
        }

        void IComboRenderer.onPaintComboBoxItem(object sender, PaintEventArgs args)
        {
        }

        void IComboRenderer.DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        IWDropDownList IComboRenderer.CreateDropDown()
        {
            // Each call returns a new WCombo as the drop-down.
            return new WCombo();
        }

        #endregion
    }
}
