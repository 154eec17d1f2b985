/*
 * Default panel renderer. DrawPanelExBackground first fills Bounds with a diagonal gradient from
 * SystemColors.Window to SystemColors.MenuBar. It then raises RenderPanelExBackground, so
 * subscribers draw over that fill. Subclasses can change the fill by overriding
 * OnRenderPanelExBackground.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class PanelExRenderer : IPanelExRenderer
    {
        public event EventHandler<PanelExRenderEventArgs> RenderPanelExBackground;

        public void DrawPanelExBackground(PanelExRenderEventArgs e)
        {
            this.OnRenderPanelExBackground(e);

            if (this.RenderPanelExBackground != null)
            {
                this.RenderPanelExBackground(this, e);
            }
        }

        protected virtual void OnRenderPanelExBackground(PanelExRenderEventArgs e)
        {
            Brush brush = new LinearGradientBrush(e.Bounds, SystemColors.Window, SystemColors.MenuBar, LinearGradientMode.ForwardDiagonal);
            using (brush)
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
        }
    }
}
