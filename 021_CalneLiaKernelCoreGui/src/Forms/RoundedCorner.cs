using System;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// The corners of a rectangle that are rounded.
    /// </summary>
    [Flags]
    public enum RoundedCorner
    {
        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
        Top = TopLeft | TopRight,
        Bottom = BottomLeft | BottomRight,
        All = Top | Bottom
    }
}
