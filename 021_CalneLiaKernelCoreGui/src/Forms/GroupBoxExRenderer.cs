/*
 * Paints the three layers of an expandable group box with GDI+: a rounded background fill, a
 * rounded border, and a header strip. The header holds an optional check box, icon, caption and
 * expand-state image. Each of the three public Draw methods first runs its protected virtual
 * default painter, then raises the matching event with the same arguments, so subclasses replace
 * the default look and handlers paint over it. The header painter writes the check-box rectangle
 * back into the arguments, which the control reads for click hit-testing. Disabled icons and
 * images share one grayscale, partly transparent ImageAttributes built in the constructor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CalneLia.Kernel.Core.Gui.Forms
{
	public class GroupBoxExRenderer : IGroupBoxExRenderer
	{
		public GroupBoxExRenderer()
		{
			// Each output channel takes the same 0.3/0.59/0.11 weighted sum of red, green and blue
			// (the usual luminance weights), so colored pixels come out gray.
			ColorMatrix disabledBlendMatrix = new ColorMatrix( new float[][] {
				new float[] {.3f, .3f, .3f, 0, 0},
				new float[] {.59f, .59f, .59f, 0, 0},
				new float[] {.11f, .11f, .11f, 0, 0},
				new float[] {0, 0, 0, 1, 0},
				new float[] {0, 0, 0, 0, 1}
			});
			// Matrix33 scales the alpha channel, so disabled images keep 30% of their opacity; a
			// fully opaque pixel ends with alpha 255 × 0.3 ≈ 77.
			disabledBlendMatrix.Matrix33 = 0.3f;

			// Built once per renderer and reused by every disabled draw in DrawIconCore and
			// DrawImageCore.
			this.DisabledBlendAttributes = new ImageAttributes();
			this.DisabledBlendAttributes.SetColorMatrix(disabledBlendMatrix);
		}
        
        // Properties
        public ImageAttributes DisabledBlendAttributes { get; private set; }

		// Public methods
		public void InitGroupBox(GroupBoxExp groupBox)
		{ }

		/// <summary>
		/// The default painter runs before the event, so RenderGroupBoxExBackground handlers draw
		/// over the default fill rather than beneath it.
		/// </summary>
		public void DrawGroupBoxExBackground(GroupBoxExRenderEventArgs e)
		{
			OnRenderGroupBoxExBackground(e);

			if (RenderGroupBoxExBackground != null)
				RenderGroupBoxExBackground(this, e);
		}

		protected virtual void OnRenderGroupBoxExBackground(GroupBoxExRenderEventArgs e)
		{
		    // The rounded path has a 4-pixel corner radius, so the clip rectangle's corners
		    // outside the curve are left unpainted.
		    using (var path = ExtendedGraphics.GetRoundedRect(e.ClipRectangle, 4.0f))
		    using (var brush = new SolidBrush(e.BackColor))
		        e.Graphics.FillPath(brush, path);
		}

		public void DrawGroupBoxExBorder(GroupBoxExRenderEventArgs e)
		{
			OnRenderGroupBoxExBorder(e);
            
			if (RenderGroupBoxExBorder != null)
				RenderGroupBoxExBorder(this, e);
		}

		protected virtual void OnRenderGroupBoxExBorder(GroupBoxExRenderEventArgs e)
		{
			// Shrinking by one pixel keeps the right and bottom strokes inside the area: a 200 ×
			// 100 clip gives a 199 × 99 path whose far edges fall on pixels 199 and 99.
			var bounds = e.ClipRectangle;
			bounds.Width -= 1;
			bounds.Height -= 1;

		    using (var path = ExtendedGraphics.GetRoundedRect(bounds, 4.0f))
		    using (var pen = new Pen(e.BorderColor))
		        e.Graphics.DrawPath(pen, path);
		}

		/// <summary>
		/// Same order as the other Draw methods: default header first, then handlers, which see the
		/// CheckRectangle the default painter just stored.
		/// </summary>
		public void DrawGroupBoxExHeader(GroupBoxExRenderEventArgs e)
		{
			OnRenderGroupBoxExHeader(e);
            
			if (RenderGroupBoxExHeader != null)
				RenderGroupBoxExHeader(this, e);
		}

		protected virtual void OnRenderGroupBoxExHeader(GroupBoxExRenderEventArgs e)
		{
			var bounds = e.HeaderRectangle;
			bounds.Width -= 1;
			bounds.Height -= 1;

			using (var path = ExtendedGraphics.GetRoundedRect(bounds, 4.0f))
			{
			    // The path is filled first so the border is stroked on top. The gradient runs left
			    // to right from GradientBackColorBegin to GradientBackColorEnd.
			    using (var brush = new LinearGradientBrush(bounds, e.GradientBackColorBegin, e.GradientBackColorEnd, LinearGradientMode.Horizontal))
			    {
			        e.Graphics.FillPath(brush, path);
			    }

			    using (var pen = new Pen(e.BorderColor))
			    {
			        e.Graphics.DrawPath(pen, path);
			    }
			}

		    // Layout runs left to right from x = 5. With a check box and an icon in a
		    // 199-pixel-wide header, left becomes 5 + 20 + 4 + 20 + 4 = 53, and the text gets 199
		    // − 53 − 29 = 117 pixels.
		    var left = 5;

            // Checkbox
            if (e.Checkable)
            {
                var checkBoxRect = new Rectangle(left, bounds.Top, 20, bounds.Height);
                DrawCheckBox(e.Graphics, checkBoxRect, e.State);
                // Stored in the arguments so the caller can hit-test clicks on the check box after
                // painting; this branch is the only place it is set here.
                e.CheckRectangle = checkBoxRect;
                left += checkBoxRect.Width;

                var separatorRect = new Rectangle(left, bounds.Top, 4, bounds.Height);
                DrawSeparator(e.Graphics, separatorRect, false, e.BorderColor);
                left += separatorRect.Width;
            }

            // Icon
            if (e.Icon != null)
            {
                var iconRect = new Rectangle(left, bounds.Top, 20, bounds.Height);
                DrawIconCore(e.Graphics, iconRect, e.Icon, e.State);
                left += iconRect.Width;

                // Only advances the layout by the 4-pixel gap; no line is drawn after the icon.
                var separatorRect = new Rectangle(left, bounds.Top, 4, bounds.Height);
                left += separatorRect.Width;
            }

            // Text
			var textRect = new Rectangle(left, 0, bounds.Width - left - 29, bounds.Height);
			// The last 29 pixels are kept for the state separator and image, whether or not they
			// are drawn.
			DrawText(e.Graphics, textRect, e.Text, e.TextFont, e.TextColor, e.TextFormat, e.State);
            
			// State Image
		    if (!e.CanCollapse) return;

		    // The reserved strip holds a separator at Width − 29 and a 20-pixel state image at
		    // Width − 25, leaving 5 pixels before the right edge; a box that cannot collapse draws
		    // neither.
		    var r = new Rectangle(bounds.Width - 29, bounds.Top, 4, bounds.Height);
		    DrawSeparator(e.Graphics, r, false, e.BorderColor);

		    // A collapsible box with no state image still shows the separator.
		    if (e.StateImage == null) return;

		    r = new Rectangle(bounds.Width - 25, bounds.Top, 20, bounds.Height);
		    DrawImageCore(e.Graphics, r, e.StateImage, e.State);

		}

		/// <summary>
		/// When the flag is false, the line runs down the rectangle one pixel in from its left
		/// edge, inset 4 pixels top and bottom, with a ControlLightLight line one pixel right and
		/// lower as a highlight. When true, the same pair runs horizontally near the top.
		/// </summary>
		private void DrawSeparator(Graphics graphics, Rectangle bounds, Boolean vertical, Color color)
		{
			using (var pen = new Pen(color))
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
		/// Same geometry as the overload above, but the caller owns the pen, so it is not disposed
		/// here.
		/// </summary>
		private void DrawSeparator(Graphics graphics, Rectangle bounds, Boolean vertical, Pen pen)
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
			// Centers the icon in the cell: a 16-pixel icon in a 20-pixel cell gets an offset of
			// (20 − 16) / 2 = 2, then the cell's X is added.
			var left = (bounds.Width - icon.Width) / 2;
			var top = (bounds.Height - icon.Height) / 2;
			left += bounds.Location.X;
			top += bounds.Location.Y;

		    if ((state & DrawItemState.Disabled) == DrawItemState.Disabled)
		    {
                // The disabled path converts the icon to a bitmap so the grayscale ImageAttributes
                // can be applied. The bitmap is drawn into the full cell rectangle, not at the
                // centered point.
                var image = Bitmap.FromHicon(icon.Handle);
		        
                graphics.DrawImage(image, bounds, 0, 0, bounds.Width, bounds.Height, GraphicsUnit.Pixel, this.DisabledBlendAttributes);
                image.Dispose();
		        return;
		    }

		    graphics.DrawIcon(icon, left, top);
		}

		/// <summary>
		/// Centers the image at its native size; an image larger than the cell gets negative
		/// offsets and spills past the cell's left and top.
		/// </summary>
		private void DrawImageCore(Graphics graphics, Rectangle bounds, Image image, DrawItemState state)
		{
            int left = (bounds.Width - image.Width) / 2;
            int top = (bounds.Height - image.Height) / 2;
            left += bounds.Location.X;
            top += bounds.Location.Y;
            
			if ((state & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                graphics.DrawImage(image, new Rectangle(left, top, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, this.DisabledBlendAttributes);
			    return;
            }

            graphics.DrawImage(image, left, top);
        }

        /// <summary>
        /// Disabled entries are taken from the list, drawn through the grayscale path above, then
        /// disposed. Enabled entries are drawn by the ImageList itself at the cell's top-left
        /// corner, without centering.
        /// </summary>
        private void DrawImageCore(Graphics graphics, Rectangle bounds, ImageList imageList, Int32 imageIndex, DrawItemState state)
        {
			if ((state & DrawItemState.Disabled) == DrawItemState.Disabled)
			{
			    using (var image = imageList.Images[imageIndex])
					DrawImageCore(graphics, bounds, image, state);
			}
		    else
				imageList.Draw(graphics, bounds.X, bounds.Y, imageIndex);
        }

		private void DrawText(Graphics graphics, Rectangle bounds, String text, Font font, Color color, TextFormatFlags textFormat, DrawItemState state)
		{
			// Disabled takes precedence over Selected, and both override the caller's color with a
			// system color.
			if ((state & DrawItemState.Disabled) == DrawItemState.Disabled)
				TextRenderer.DrawText(graphics, text, font, bounds, SystemColors.ControlDark, textFormat);
			else if ((state & DrawItemState.Selected) == DrawItemState.Selected)
				TextRenderer.DrawText(graphics, text, font, bounds, SystemColors.HighlightText, textFormat);
			else
				TextRenderer.DrawText(graphics, text, font, bounds, color, textFormat);
		}

		private void DrawCheckBox(Graphics graphics, Rectangle bounds, DrawItemState state)
		{
			// Check Box
			Size glyphSize = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.CheckedNormal);
			// The glyph is measured once in its checked style, and that size centers both the
			// checked and the unchecked glyph in the cell.
			Int32 left = (bounds.Width - glyphSize.Width) / 2;
			Int32 top = (bounds.Height - glyphSize.Height) / 2;
			left += bounds.Location.X;
			top += bounds.Location.Y;


			// Only the normal checked and unchecked styles are used, so disabled or hot states
			// look the same as normal ones.
			if ((state & DrawItemState.Checked) == DrawItemState.Checked)
				CheckBoxRenderer.DrawCheckBox(graphics, new Point(left, top), CheckBoxState.CheckedNormal);
			else
				CheckBoxRenderer.DrawCheckBox(graphics, new Point(left, top), CheckBoxState.UncheckedNormal);

		}

		/// <summary>
		/// Raised after the matching default painter, with the renderer as sender and the same
		/// argument object.
		/// </summary>
		public event EventHandler<GroupBoxExRenderEventArgs> RenderGroupBoxExBackground;
		public event EventHandler<GroupBoxExRenderEventArgs> RenderGroupBoxExBorder;
		public event EventHandler<GroupBoxExRenderEventArgs> RenderGroupBoxExHeader;
	}
}
