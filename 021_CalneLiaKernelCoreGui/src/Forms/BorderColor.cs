using System;
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Border colours per side: All is the common colour, or Color.Empty when the sides differ.
    /// </summary>
    [Serializable]
    public struct BorderColor
    {
        public static readonly BorderColor Empty = new BorderColor(Color.Empty);

        public BorderColor(Color all)
            : this(all, all, all, all)
        {
        }

        public BorderColor(Color left, Color top, Color right, Color bottom)
            : this()
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public Color Left { get; set; }
        public Color Top { get; set; }
        public Color Right { get; set; }
        public Color Bottom { get; set; }

        public Color All
        {
            get { return ShouldSerializeAll() ? Left : Color.Empty; }
            set { Left = Top = Right = Bottom = value; }
        }

        /// <summary>
        /// True when the four sides share one colour.
        /// </summary>
        public bool ShouldSerializeAll()
        {
            return Left == Top && Left == Right && Left == Bottom;
        }

        public override string ToString()
        {
            return string.Format("Left={0},Top={1},Right={2},Bottom={3}", Left, Top, Right, Bottom);
        }
    }
}
