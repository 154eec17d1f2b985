using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Tools.External
{
    /// <summary>
    /// Panel whose background is drawn with an adjustable alpha over what lies behind it.
    /// </summary>
    public class TransparentPanel : Panel
    {
        private const int WS_EX_TRANSPARENT = 0x20;
        private const int GWL_EXSTYLE = (-20);

        public TransparentPanel()
        {
            // This is required to paint the background ourselves.
            this.SetStyle(ControlStyles.UserPaint, true);
        }



        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int GetWindowLong(HandleRef hWnd, int nIndex);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr SetWindowLong(HandleRef hWnd, int nIndex, int dwNewLong);

        private double opacity = 1;

        // We can't just paint the background because our child controls won't
        // invalidate themselves when the background color changes. Also,
        // there will be an annoying flicker and they will be painted in the wrong
        // order. Instead, we paint the background into a temporary bitmap, then
        // draw that bitmap in the front. That gives
        // us the proper alpha blending.
        bool isPainting;
        bool isResizing;

        /// <summary>
        /// Left empty so the opaque default background does not cover what is behind the panel.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Don't paint the background ourselves
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
        }

        protected override void OnResize(EventArgs e)
        {
            isResizing = true;
            base.OnResize(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            isResizing = true;
            base.OnSizeChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (backBrush != null)
                    backBrush.Dispose();
                if (tempBitmap != null)
                    tempBitmap.Dispose();
                if (tempGraphics != null)
                    tempGraphics.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            Invalidate();
        }

        Brush backBrush;
        Bitmap tempBitmap;
        Graphics tempGraphics;

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            // Shrinking and growing the width by one forces the parent to redraw behind the
            // transparent window; skipped while resizing and in the designer.
            if (!isResizing && !this.DesignMode)
            {
                this.SuspendLayout();
                this.Width--;
                this.Width++;
                this.ResumeLayout();
            }
            base.OnInvalidated(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!isPainting)
            {
                isPainting = true;
                // We have to create this at runtime when we know the panel size.
                if (backBrush != null)
                    backBrush.Dispose();
                if (tempGraphics != null)
                    tempGraphics.Dispose();
                if (tempBitmap != null)
                    tempBitmap.Dispose();
                backBrush = new SolidBrush(Color.FromArgb(OpacityAsByte, BackColor));

                tempBitmap = new Bitmap(Width, Height);
                tempGraphics = Graphics.FromImage(tempBitmap);
                tempGraphics.FillRectangle(backBrush, 0, 0, Width, Height);

                // Draws the bitmap unscaled into the clip rectangle, so a partial repaint shows
                // its top-left corner there.
                e.Graphics.DrawImage(tempBitmap, e.ClipRectangle);

                isPainting = false;
                isResizing = false;
            }
        }

        private byte OpacityAsByte
        {
            // Opacity 0.5 gives (byte)127.5, which truncates to 127; 1 gives 255.
            get { return (byte)(opacity * 255); }
        }

        public double Opacity
        {
            get
            {
                return opacity;
            }
            set
            {
                // Clamped to 0..1 so the byte conversion stays in range.
                if (value > 1)
                    value = 1;
                else if (value < 0)
                    value = 0;

                opacity = value;
                Invalidate();
            }
        }








        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_TRANSPARENT makes Windows paint windows beneath first, so the alpha fill
                // blends over them.
                cp.ExStyle |= WS_EX_TRANSPARENT;
                return cp;
            }
        }


    }
}
