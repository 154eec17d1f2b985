using System;
using System.ComponentModel;
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Relative location rule of a widget: each edge is a fraction of the container plus a pixel
    /// offset. The default rule covers the whole container.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class WLocation
    {
        public WLocation()
        {
            Right = 1f;
            Bottom = 1f;
        }

        /// <summary>Left edge as a fraction of the container width.</summary>
        [DefaultValue(0f)]
        public float Left { get; set; }

        /// <summary>Top edge as a fraction of the container height.</summary>
        [DefaultValue(0f)]
        public float Top { get; set; }

        /// <summary>Right edge as a fraction of the container width.</summary>
        [DefaultValue(1f)]
        public float Right { get; set; }

        /// <summary>Bottom edge as a fraction of the container height.</summary>
        [DefaultValue(1f)]
        public float Bottom { get; set; }

        /// <summary>Pixel offsets added to the left, top, right and bottom edges.</summary>
        [DefaultValue(0f)]
        public float LeftOffset { get; set; }

        [DefaultValue(0f)]
        public float TopOffset { get; set; }

        [DefaultValue(0f)]
        public float RightOffset { get; set; }

        [DefaultValue(0f)]
        public float BottomOffset { get; set; }

        /// <summary>
        /// The rectangle this rule gives inside rect; a negative width or height is clipped to 0.
        /// </summary>
        public RectangleF PositionIn(Rectangle rect)
        {
            float left = rect.X + rect.Width * Left + LeftOffset;
            float top = rect.Y + rect.Height * Top + TopOffset;
            float right = rect.X + rect.Width * Right + RightOffset;
            float bottom = rect.Y + rect.Height * Bottom + BottomOffset;
            return new RectangleF(left, top, Math.Max(0f, right - left), Math.Max(0f, bottom - top));
        }
    }
}
