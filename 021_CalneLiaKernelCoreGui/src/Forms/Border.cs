using System;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Border widths per side, in the manner of Padding: All is the common width, or -1 when the
    /// sides differ.
    /// </summary>
    [Serializable]
    public struct Border
    {
        public Border(int all)
            : this(all, all, all, all)
        {
        }

        public Border(int left, int top, int right, int bottom)
            : this()
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public int All
        {
            get { return Left == Top && Left == Right && Left == Bottom ? Left : -1; }
            set { Left = Top = Right = Bottom = value; }
        }

        public override string ToString()
        {
            return string.Format("{0}, {1}, {2}, {3}", Left, Top, Right, Bottom);
        }
    }
}
