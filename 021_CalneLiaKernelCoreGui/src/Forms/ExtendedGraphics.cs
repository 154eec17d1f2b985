/*
 * Builds GraphicsPath, Region and point outlines of rectangles with rounded or cut corners for the
 * renderers. The GetRoundedRect overloads all funnel into the RectangleF one with a corner mask,
 * and GetRoundedRegion wraps that path in a Region; GetRoundedPolygon gives a polygon with
 * straight cuts instead of arcs.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Rounded shapes and rectangle helpers of the renderers.
    /// </summary>
    public static class ExtendedGraphics
    {
        private const int DefaultRadius = 4;

        public static GraphicsPath GetRoundedRect(Rectangle bounds, float radius)
        {
            return GetRoundedRect((RectangleF)bounds, radius, RoundedCorner.All);
        }

        public static GraphicsPath GetRoundedRect(RectangleF bounds, float radius)
        {
            return GetRoundedRect(bounds, radius, RoundedCorner.All);
        }

        public static GraphicsPath GetRoundedRect(Rectangle bounds, float radius, RoundedCorner corners)
        {
            return GetRoundedRect((RectangleF)bounds, radius, corners);
        }

        /// <summary>
        /// The outline of bounds with the given corners rounded; a radius of zero or less gives the
        /// plain rectangle.
        /// </summary>
        public static GraphicsPath GetRoundedRect(RectangleF bounds, float radius, RoundedCorner corners)
        {
            var path = new GraphicsPath();
            // d is the arc diameter, clamped to the smaller side so opposite arcs never overlap;
            // for example, a 100 by 20 rectangle with radius 15 gives d 20.
            float d = Math.Min(radius * 2, Math.Min(bounds.Width, bounds.Height));
            if (d <= 0 || corners == RoundedCorner.None)
            {
                path.AddRectangle(bounds);
                return path;
            }
            // Corners are added clockwise from the top left; arcs start at 180, 270, 0 and 90
            // degrees and each sweeps 90, and a square corner adds a zero-length line at the exact
            // corner so the figure still passes through it before CloseFigure joins the last point
            // to the first.
            if ((corners & RoundedCorner.TopLeft) != 0)
                path.AddArc(bounds.Left, bounds.Top, d, d, 180, 90);
            else
                path.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Top);
            if ((corners & RoundedCorner.TopRight) != 0)
                path.AddArc(bounds.Right - d, bounds.Top, d, d, 270, 90);
            else
                path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Top);
            if ((corners & RoundedCorner.BottomRight) != 0)
                path.AddArc(bounds.Right - d, bounds.Bottom - d, d, d, 0, 90);
            else
                path.AddLine(bounds.Right, bounds.Bottom, bounds.Right, bounds.Bottom);
            if ((corners & RoundedCorner.BottomLeft) != 0)
                path.AddArc(bounds.Left, bounds.Bottom - d, d, d, 90, 90);
            else
                path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Bottom);
            path.CloseFigure();
            return path;
        }

        public static Region GetRoundedRegion(Rectangle bounds)
        {
            return GetRoundedRegion(bounds, DefaultRadius);
        }

        public static Region GetRoundedRegion(Rectangle bounds, int radius)
        {
            // The path is disposed once the Region is built; the caller owns and must dispose the
            // returned Region.
            using (GraphicsPath path = GetRoundedRect(bounds, radius))
                return new Region(path);
        }

        /// <summary>
        /// The outline of bounds with each corner cut by radius pixels, as a closed polygon.
        /// </summary>
        public static Point[] GetRoundedPolygon(Rectangle bounds, int radius)
        {
            // Right and Bottom lie one pixel past the rectangle, so the last inside pixel is used;
            // for bounds 0, 0, 10, 10 and radius 2 the points run (2,0), (7,0), (9,2), (9,7),
            // (7,9), (2,9), (0,7), (0,2) and back to (2,0).
            int right = bounds.Right - 1;
            int bottom = bounds.Bottom - 1;
            return new[]
            {
                new Point(bounds.Left + radius, bounds.Top),
                new Point(right - radius, bounds.Top),
                new Point(right, bounds.Top + radius),
                new Point(right, bottom - radius),
                new Point(right - radius, bottom),
                new Point(bounds.Left + radius, bottom),
                new Point(bounds.Left, bottom - radius),
                new Point(bounds.Left, bounds.Top + radius),
                new Point(bounds.Left + radius, bounds.Top)
            };
        }

        public static bool IsValidRectangle(this Rectangle bounds)
        {
            return bounds.Width > 0 && bounds.Height > 0;
        }

        public static Point GetCenter(Rectangle bounds)
        {
            // Integer division rounds down, so a width of 5 puts the centre 2 pixels in.
            return new Point(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
        }
    }
}
