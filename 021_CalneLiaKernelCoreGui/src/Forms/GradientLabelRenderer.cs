/*
 * Paints a label's optional image and its text inside the clip rectangle, shrunk by padding, on
 * top of the shared gradient rendering base. DrawLabel runs the built-in painting first and then
 * raises RenderLabel. DeflateRect gives both image and text the same padded area.
 * ComputeImageBounds places the image in that area, and SetTextFormatProperties turns TextAlign
 * into the args' TextFormat just before DrawString. A disabled state switches the image to
 * disabled drawing and the text to GrayText.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
	public class GradientLabelRenderer : GradientRenderer, IGradientLabelRenderer, IGradientRenderer
	{
		public void DrawLabel(GradientLabelRenderEventArgs e)
		{
			// Built-in painting runs before the event, so anything RenderLabel handlers draw lands
			// on top of it.
			OnRenderLabel(e);
			if (this.RenderLabel != null)
			{
				this.RenderLabel(this, e);
			}
		}

		protected virtual void OnRenderLabel(GradientLabelRenderEventArgs e)
		{
			if (e.Image != null)
			{
				DrawImage(e);
			}
			DrawText(e);
		}

		public event EventHandler<GradientLabelRenderEventArgs> RenderLabel;

		private Brush CreateForeBrush(GradientLabelRenderEventArgs e)
		{
			if (e.Enabled)
			{
				// Both branches apply e.Alpha to the chosen color; DrawText's using block disposes
				// the returned brush.
				return new SolidBrush(Color.FromArgb(e.Alpha, e.ForeColor));
			}
			return new SolidBrush(Color.FromArgb(e.Alpha, SystemColors.GrayText));
		}

		/// <summary>
		/// Writes into e.TextFormat, which is shared through the args; a TextAlign matching none of
		/// the nine cases leaves the previous alignment unchanged.
		/// </summary>
		private void SetTextFormatProperties(GradientLabelRenderEventArgs e)
		{
			if (e.TextAlign == ContentAlignment.TopLeft)
			{
				e.TextFormat.Alignment = StringAlignment.Near;
				e.TextFormat.LineAlignment = StringAlignment.Near;
				return;
			}
			if (e.TextAlign == ContentAlignment.MiddleLeft)
			{
				e.TextFormat.Alignment = StringAlignment.Near;
				e.TextFormat.LineAlignment = StringAlignment.Center;
				return;
			}
			if (e.TextAlign == ContentAlignment.BottomLeft)
			{
				e.TextFormat.Alignment = StringAlignment.Near;
				e.TextFormat.LineAlignment = StringAlignment.Far;
				return;
			}
			if (e.TextAlign == ContentAlignment.TopCenter)
			{
				e.TextFormat.Alignment = StringAlignment.Center;
				e.TextFormat.LineAlignment = StringAlignment.Near;
				return;
			}
			if (e.TextAlign == ContentAlignment.MiddleCenter)
			{
				e.TextFormat.Alignment = StringAlignment.Center;
				e.TextFormat.LineAlignment = StringAlignment.Center;
				return;
			}
			if (e.TextAlign == ContentAlignment.BottomCenter)
			{
				e.TextFormat.Alignment = StringAlignment.Center;
				e.TextFormat.LineAlignment = StringAlignment.Far;
				return;
			}
			if (e.TextAlign == ContentAlignment.TopRight)
			{
				e.TextFormat.Alignment = StringAlignment.Far;
				e.TextFormat.LineAlignment = StringAlignment.Near;
				return;
			}
			if (e.TextAlign == ContentAlignment.MiddleRight)
			{
				e.TextFormat.Alignment = StringAlignment.Far;
				e.TextFormat.LineAlignment = StringAlignment.Center;
				return;
			}
			if (e.TextAlign == ContentAlignment.BottomRight)
			{
				e.TextFormat.Alignment = StringAlignment.Far;
				e.TextFormat.LineAlignment = StringAlignment.Far;
			}
		}

		/// <summary>
		/// Insets are 2 on the left/top side but 4 on the right/bottom side, and centering uses
		/// none. Example: r=(0,0,100,20), a 16x16 image, MiddleRight gives x=100-4-16=80,
		/// y=(20-16)/2=2.
		/// </summary>
		protected Rectangle ComputeImageBounds(Image image, Rectangle r, ContentAlignment align)
		{
			if (image == null)
			{
				return Rectangle.Empty;
			}
			Size size = image.Size;
			int x = r.X + 2;
			int y = r.Y + 2;
			if ((align & WindowsFormsUtils.AnyRightAlign) != 0)
			{
				x = r.X + r.Width - 4 - size.Width;
			}
			else if ((align & WindowsFormsUtils.AnyCenterAlign) != 0)
			{
				x = r.X + (r.Width - size.Width) / 2;
			}
			if ((align & WindowsFormsUtils.AnyBottomAlign) != 0)
			{
				y = r.Y + r.Height - 4 - size.Height;
			}
			else if ((align & WindowsFormsUtils.AnyTopAlign) != 0)
			{
				y = r.Y + 2;
			}
			else
			{
				y = r.Y + (r.Height - size.Height) / 2;
			}
			return new Rectangle(x, y, size.Width, size.Height);
		}

		protected void DrawImage(GradientLabelRenderEventArgs e)
		{
			Rectangle r = DeflateRect(e.ClipRectangle, e.Padding);
			Rectangle rectangle = ComputeImageBounds(e.Image, r, e.ImageAlign);
			if (!e.Enabled)
			{
				// The disabled image is drawn against GradientColorEnd as its background color.
				ControlPaint.DrawImageDisabled(e.Graphics, e.Image, rectangle.X, rectangle.Y, e.GradientColorEnd);
				return;
			}
			// Drawn at the image's own size, with no scaling to the padded area.
			e.Graphics.DrawImage(e.Image, rectangle.X, rectangle.Y, e.Image.Width, e.Image.Height);
		}

		protected void DrawText(GradientLabelRenderEventArgs e)
		{
			Rectangle rectangle = DeflateRect(e.ClipRectangle, e.Padding);
			using (Brush brush = CreateForeBrush(e))
			{
				SetTextFormatProperties(e);
				e.Graphics.DrawString(e.Text, e.Font, brush, rectangle, e.TextFormat);
			}
		}

		/// <summary>
		/// Rectangle is a value type, so the caller's copy is untouched. Example: (0,0,100,20) with
		/// padding 5 all round becomes (5,5,90,10); oversized padding yields a negative width or
		/// height.
		/// </summary>
		protected Rectangle DeflateRect(Rectangle rect, Padding padding)
		{
			rect.X += padding.Left;
			rect.Y += padding.Top;
			rect.Width -= padding.Horizontal;
			rect.Height -= padding.Vertical;
			return rect;
		}
	}
}
