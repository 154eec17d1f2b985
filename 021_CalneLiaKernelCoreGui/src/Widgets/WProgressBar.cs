/*
 * A progress bar painted by hand in two given colours. UserPaint routes drawing to OnPaint, which
 * fills the background, draws the filled part scaled by Value over Maximum, and outlines the whole
 * bar.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    public class WProgressBar : ProgressBar
    {
		private readonly Color barColor;
		private readonly Color backgroundColor;

		public WProgressBar(Color barColor, Color backgroundColor)
		{
			this.barColor = barColor;
			this.backgroundColor = backgroundColor;
			SetStyle(ControlStyles.UserPaint, true);
		}

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rec = ClientRectangle;
            int max = rec.Width;
            // The bar width scales with the client width, less 2 for the border. For example, Value
            // 50 of Maximum 100 in a 202-wide client area gives 99.
            rec.Width = (int)(rec.Width * ((double)Value / Maximum)) - 2;

		    // The native bar, when available, is painted first and then covered by the background
		    // fill below.
		    if (ProgressBarRenderer.IsSupported)
                ProgressBarRenderer.DrawHorizontalBar(e.Graphics, e.ClipRectangle);

            using (var backgroundBrush = new SolidBrush(backgroundColor))
            {
                e.Graphics.FillRectangle(backgroundBrush, 0, 0, max, rec.Height);
            }
            
            using (var barBrush = new SolidBrush(barColor))
            {
                // Starts at x 1 so the border drawn next keeps its left edge.
                e.Graphics.FillRectangle(barBrush, 1, 0, rec.Width, rec.Height);
            }

            using (var pen = new Pen(barColor, 1))
            {
                e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, max - 1, rec.Height - 1));
            }
        }
    }
}
