/*
 * Builds a rounded-rectangle GraphicsPath from a rectangle and a corner diameter.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace AlteTra.Desktop.Forms.Tools.External
{
    class A1PanelGraphics
    {
        /// <summary>
        /// The arcs run clockwise from the top-left corner, and GraphicsPath joins them with
        /// straight edges. For example, r=(0,0,100,50) with depth 20 ends the last line at (0,10),
        /// where the first arc starts.
        /// </summary>
        public static GraphicsPath GetRoundPath(Rectangle r, int depth)
        {
            GraphicsPath graphPath = new GraphicsPath();
            graphPath.AddArc(r.X, r.Y, depth, depth, 180, 90);
            graphPath.AddArc(r.X + r.Width - depth, r.Y, depth, depth, 270, 90);
            graphPath.AddArc(r.X + r.Width - depth, r.Y + r.Height - depth, depth, depth, 0, 90);
            graphPath.AddArc(r.X, r.Y + r.Height - depth, depth, depth, 90, 90);
            graphPath.AddLine(r.X, r.Y + r.Height - depth, r.X, r.Y + depth / 2);
            return graphPath;
        }
    }
}
