/*
 * Paints diagram backgrounds, items and connecting lines, measures items, and holds shared helpers
 * for images, icons, text, separators and check boxes. Each public Draw method resets Handled,
 * raises its event so subscribers can draw instead, and falls back to a protected virtual default
 * only when no subscriber set Handled. Subclasses can therefore change the default look by
 * overriding the On methods, while callers change it per call through the events. The default item
 * layout and MeasureDiagramItem use matching fixed pixel offsets, so a change to one needs a
 * matching change to the other.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class DiagramRenderer : IDiagramRenderer
    {
        #region IDiagramRenderer Members

        public System.Drawing.Imaging.ImageAttributes DisabledBlendAttributes { get; private set; }

        public DiagramRenderer()
        {
            // Every output colour channel takes the same weighted sum of the input red, green and
            // blue, so images drawn through these attributes lose their colour.
            System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix(
                new float[][]{
					new float[]{0.3f, 0.3f, 0.3f, 0, 0},
					new float[]{0.59f, 0.59f, 0.59f, 0, 0},
					new float[]{0.11f, 0.11f, 0.11f, 0, 0},
					new float[]{0, 0, 0, 1, 0, 0},
					new float[]{0, 0, 0, 0, 1, 0},
					new float[]{0, 0, 0, 0, 0, 1}});
            // Matrix33 scales alpha, so drawn pixels keep 30% of their opacity.
            matrix.Matrix33 = 0.3f;

            DisabledBlendAttributes = new System.Drawing.Imaging.ImageAttributes();
            DisabledBlendAttributes.SetColorMatrix(matrix);
        }

        public event System.EventHandler<DiagramRenderEventArgs> RenderDiagramBackground;
        public event System.EventHandler<DiagramItemRenderEventArgs> RenderDiagramItem;
        public event System.EventHandler<DiagramLineRenderEventArgs> RenderDiagramLine;

        public void DrawDiagramBackground(DiagramRenderEventArgs e)
        {
            // Reset first because the same argument object may be reused; a stale true from an
            // earlier call would otherwise suppress the default drawing.
            e.Handled = false;
            RenderDiagramBackground?.Invoke(this, e);

            if (!e.Handled)
                OnRenderGroupBoxExBackground(e);
        }

        /// <summary>
        /// Fills the clip rectangle with the argument's BackColor; an empty rectangle skips drawing
        /// entirely.
        /// </summary>
        protected virtual void OnRenderGroupBoxExBackground(DiagramRenderEventArgs e)
        {
            if (!e.ClipRectangle.IsEmpty)
            {
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.BackColor))
                    e.Graphics.FillRectangle(brush, e.ClipRectangle);
            }
        }

        public void DrawDiagramItem(DiagramItemRenderEventArgs e)
        {
            e.Handled = false;
            RenderDiagramItem?.Invoke(this, e);

            if (!e.Handled)
                OnRenderDiagramItem(e);
        }

        protected virtual void OnRenderDiagramItem(DiagramItemRenderEventArgs e)
        {
            // Width and height are shrunk by one pixel so the one-pixel border path drawn at the
            // right and bottom edges stays inside the original bounds.
            System.Drawing.Rectangle clip = e.ClipRectangle;
            clip.Width -= 1;
            clip.Height -= 1;

            // The same rounded path with radius 4 is both filled and outlined, so the fill and the
            // border line up exactly.
            using (System.Drawing.Drawing2D.GraphicsPath path = ExtendedGraphics.GetRoundedRect(clip, 4))
            {
                using (System.Drawing.Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(clip,
                    e.GradientBackColorBegin,
                    e.GradientBackColorEnd,
                    System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
                {
                    e.Graphics.FillPath(brush, path);
                }
                // A selected item always gets a red border, whatever BorderColor is set to.
                using (System.Drawing.Pen pen = new System.Drawing.Pen((e.State & System.Windows.Forms.DrawItemState.Selected) != 0 ? System.Drawing.Color.Red : e.BorderColor))
                {
                    e.Graphics.DrawPath(pen, path);
                }
            }

            // Layout runs left to right from a 5-pixel margin: an optional argument image slot,
            // then an optional item image, then the text.
            int left = 5;

            if (e.Image != null)
            {
                // Each image slot is 20 pixels wide and as tall as the item, and the image is
                // centred inside it.
                System.Drawing.Rectangle imgRect = new System.Drawing.Rectangle(clip.X + left, clip.Top, 20, clip.Height);
                DrawImageCore(e.Graphics, imgRect, e.Image, e.State);
            }

            // Advanced even when there is no argument image, so item images and text start at the
            // same x for every item.
            left += 24;

            if (e.Item.Image != null)
            {
                System.Drawing.Rectangle imgRect = new System.Drawing.Rectangle(clip.X + left, clip.Top, 20, clip.Height);
                DrawImageCore(e.Graphics, imgRect, e.Item.Image, e.State);
                left += imgRect.Width + 4;
            }

            // For example, with a 200-pixel clip (199 after the shrink) and an item image, left
            // ends at 5 + 24 + 24 = 53, so the text gets x + 53 and a width of 146.
            System.Drawing.Rectangle textRect = new System.Drawing.Rectangle(clip.X + left, clip.Y, clip.Width - left, clip.Height);
            DrawText(e.Graphics, textRect, e.Text, e.TextFont, e.TextColor, e.TextFormat, e.State);

        }

        public void DrawDiagramLine(DiagramLineRenderEventArgs e)
        {
            e.Handled = false;
            RenderDiagramLine?.Invoke(this, e);

            if (!e.Handled)
                OnRenderDiagramLine(e);
        }

        protected virtual void OnRenderDiagramLine(DiagramLineRenderEventArgs e)
        {
            // A single-pixel pen in LineColor; the pen is disposed right after the one line is
            // drawn.
            using (System.Drawing.Pen pen = new System.Drawing.Pen(e.LineColor))
            {
                e.Graphics.DrawLine(pen, e.X1, e.Y1, e.X2, e.Y2);
            }
        }

        /// <summary>
        /// Adds fixed widths to the measured label to cover the margin and image slots. For
        /// example, a label measuring 100 pixels becomes 168 with an item image (100 + 24 + 44) or
        /// 144 without one. The height is the measured text height unchanged.
        /// </summary>
        public System.Drawing.Size MeasureDiagramItem(CalneLia.Kernel.Core.Gui.Widgets.TreeItem item, System.Drawing.Font textFont, System.Drawing.Size size, System.Windows.Forms.TextFormatFlags format)
        {
            System.Drawing.Size textSize = System.Windows.Forms.TextRenderer.MeasureText(item.Label, textFont, size, format);

            if (item.Image != null)
                textSize.Width += 24;

            textSize.Width += 44;

            return textSize;
        }

        #endregion

        /// <summary>
        /// When vertical is true, draws a horizontal line one pixel below the top edge, inset 4 and
        /// 5 pixels from the sides. When it is false, draws a vertical line one pixel right of the
        /// left edge. In both cases a light system-coloured line is drawn one pixel further in to
        /// give a raised edge.
        /// </summary>
        private void DrawSeparator(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, bool vertical, System.Drawing.Color color)
        {
            using (System.Drawing.Pen pen = new System.Drawing.Pen(color))
            {
                if (vertical)
                {
                    graphics.DrawLine(pen, bounds.Left + 4, bounds.Top + 1, bounds.Right - 5, bounds.Top + 1);
                    graphics.DrawLine(System.Drawing.SystemPens.ControlLightLight, bounds.Left + 5, bounds.Top + 2, bounds.Right - 4, bounds.Top + 2);
                }
                else
                {
                    graphics.DrawLine(pen, bounds.Left + 1, bounds.Top + 4, bounds.Left + 1, bounds.Bottom - 5);
                    graphics.DrawLine(System.Drawing.SystemPens.ControlLightLight, bounds.Left + 2, bounds.Top + 5, bounds.Left + 2, bounds.Bottom - 4);
                }
            }

        }

        /// <summary>
        /// Same geometry as the colour overload, but uses the caller's pen, which the caller keeps
        /// and disposes.
        /// </summary>
        private void DrawSeparator(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, bool vertical, System.Drawing.Pen pen)
        {
            if (vertical)
            {
                graphics.DrawLine(pen, bounds.Left + 4, bounds.Top + 1, bounds.Right - 5, bounds.Top + 1);
                graphics.DrawLine(System.Drawing.SystemPens.ControlLightLight, bounds.Left + 5, bounds.Top + 2, bounds.Right - 4, bounds.Top + 2);
            }
            else
            {
                graphics.DrawLine(pen, bounds.Left + 1, bounds.Top + 4, bounds.Left + 1, bounds.Bottom - 5);
                graphics.DrawLine(System.Drawing.SystemPens.ControlLightLight, bounds.Left + 2, bounds.Top + 5, bounds.Left + 2, bounds.Bottom - 4);
            }
        }

        /// <summary>
        /// Centres the icon in the bounds; for example, a 16-pixel icon in a 20-pixel box is offset
        /// 2 pixels. When disabled, the icon is turned into a temporary bitmap, drawn stretched to
        /// the whole bounds through DisabledBlendAttributes, and then disposed. The centred x and y
        /// are used only in the enabled branch.
        /// </summary>
        private void DrawIconCore(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, System.Drawing.Icon icon, System.Windows.Forms.DrawItemState state)
        {
            int x = (bounds.Width - icon.Width) / 2;
            int y = (bounds.Height - icon.Height) / 2;

            x += bounds.Location.X;
            y += bounds.Location.Y;

            if ((state & System.Windows.Forms.DrawItemState.Disabled) == System.Windows.Forms.DrawItemState.Disabled)
            {
                System.Drawing.Bitmap bmp = System.Drawing.Bitmap.FromHicon(icon.Handle);
                graphics.DrawImage(bmp, bounds, 0, 0, bounds.Width, bounds.Height, System.Drawing.GraphicsUnit.Pixel, DisabledBlendAttributes);
                bmp.Dispose();
            }
            else
            {
                graphics.DrawIcon(icon, x, y);
            }
        }

        private void DrawImageCore(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, System.Drawing.Image image, System.Windows.Forms.DrawItemState state)
        {
            // Integer division centres the image, rounding down; an image larger than the bounds
            // gets a negative offset and spills past the bounds on both sides.
            int x = (bounds.Width - image.Width) / 2;
            int y = (bounds.Height - image.Height) / 2;

            x += bounds.Location.X;
            y += bounds.Location.Y;

            if ((state & System.Windows.Forms.DrawItemState.Disabled) == System.Windows.Forms.DrawItemState.Disabled)
            {
                graphics.DrawImage(image, x, y, image.Width, image.Height);
            }
            else
            {
                graphics.DrawImage(image, x, y, image.Width, image.Height);
            }
        }

        /// <summary>
        /// When disabled, the image taken from the list is drawn centred and disposed afterwards.
        /// When enabled, the list draws the image at the top-left of the bounds without centring.
        /// </summary>
        private void DrawImageCore(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, System.Windows.Forms.ImageList imageList, int imageIndex, System.Windows.Forms.DrawItemState state)
        {
            if ((state & System.Windows.Forms.DrawItemState.Disabled) == System.Windows.Forms.DrawItemState.Disabled)
            {
                using (System.Drawing.Image image = imageList.Images[imageIndex])
                {
                    DrawImageCore(graphics, bounds, image, state);
                }
            }
            else
            {
                imageList.Draw(graphics, bounds.X, bounds.Y, imageIndex);
            }
        }

        private void DrawText(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, string text, System.Drawing.Font font, System.Drawing.Color color, System.Windows.Forms.TextFormatFlags textFormat, System.Windows.Forms.DrawItemState state)
        {
            // Disabled text ignores the color argument and uses the system dark control brush.
            // Both branches draw on one line, vertically centred within the bounds.
            if ((state & System.Windows.Forms.DrawItemState.Disabled) == System.Windows.Forms.DrawItemState.Disabled)
            {
                System.Drawing.StringFormat sf = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoWrap);
                sf.LineAlignment = System.Drawing.StringAlignment.Center;
                graphics.DrawString(text, font, System.Drawing.SystemBrushes.ControlDark, bounds, sf);
            }
            else
            {
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(color))
                {
                    System.Drawing.StringFormat sf = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoWrap);
                    sf.LineAlignment = System.Drawing.StringAlignment.Center;
                    graphics.DrawString(text, font, brush, bounds, sf);
                }
            }
        }

        /// <summary>
        /// The glyph size measured for the checked state is used to centre the box; only the
        /// Checked flag chooses between the checked and unchecked glyph.
        /// </summary>
        private void DrawCheckBox(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, System.Windows.Forms.DrawItemState state)
        {
            System.Drawing.Size checkSize = System.Windows.Forms.CheckBoxRenderer.GetGlyphSize(graphics, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
            int x = (bounds.Width - checkSize.Width) / 2;
            int y = (bounds.Height - checkSize.Height) / 2;

            x += bounds.Location.X;
            y += bounds.Location.Y;

            if ((state & System.Windows.Forms.DrawItemState.Checked) == System.Windows.Forms.DrawItemState.Checked)
            {
                System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(graphics, new System.Drawing.Point(x, y), System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal);
            }
            else
            {
                System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(graphics, new System.Drawing.Point(x, y), System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            }
        }
    }
}
