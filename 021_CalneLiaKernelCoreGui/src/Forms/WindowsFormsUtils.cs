/*
 * Masks that let code test which row or column a ContentAlignment lies in with one bitwise AND.
 */
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// ContentAlignment masks grouping the alignments by side.
    /// </summary>
    internal static class WindowsFormsUtils
    {
        /// <summary>
        /// Each ContentAlignment value is its own bit, so MiddleRight &amp; AnyRightAlign is
        /// non-zero while MiddleRight &amp; AnyTopAlign is zero.
        /// </summary>
        public const ContentAlignment AnyTopAlign = ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight;
        public const ContentAlignment AnyBottomAlign = ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight;
        public const ContentAlignment AnyRightAlign = ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight;
        public const ContentAlignment AnyCenterAlign = ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter;
    }
}
