/*
 * Stores four independent corner radii, set together by the one-argument constructor or by All,
 * and read back through All only when all four agree.
 */
using System;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Radius of each corner; All is the common radius, or -1 when the corners differ.
    /// </summary>
    [Serializable]
    public struct CornerRadius
    {
        public CornerRadius(int all)
            : this(all, all, all, all)
        {
        }

        public CornerRadius(int topLeft, int topRight, int bottomRight, int bottomLeft)
            : this()
        {
            TopLeft = topLeft;
            TopRight = topRight;
            BottomRight = bottomRight;
            BottomLeft = bottomLeft;
        }

        public int TopLeft { get; set; }
        public int TopRight { get; set; }
        public int BottomRight { get; set; }
        public int BottomLeft { get; set; }

        public int All
        {
            // For example, (4, 4, 4, 2) gives -1, while new CornerRadius(6) gives 6; a default
            // struct gives 0.
            get { return TopLeft == TopRight && TopLeft == BottomRight && TopLeft == BottomLeft ? TopLeft : -1; }
            set { TopLeft = TopRight = BottomRight = BottomLeft = value; }
        }

        public override string ToString()
        {
            // Values are listed in constructor order: top left, top right, bottom right, bottom
            // left.
            return string.Format("{0}, {1}, {2}, {3}", TopLeft, TopRight, BottomRight, BottomLeft);
        }
    }
}
