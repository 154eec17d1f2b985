/*
 * Wraps one design-system known color as a small value type, with a state flag that separates a
 * real color from the default Empty value. The static color properties and FromName/FromId build
 * instances through the internal constructor, which always sets the flag, and lookups that fail
 * return Empty instead. ToColor turns the stored known color into a System.Drawing.Color through
 * the known-color table's ARGB lookup.
 */
using System.Drawing;
using System.Drawing.Design;

namespace CalneLia.Kernel.Core.Gui.Renderer.DesignSystem
{
    public struct DesignSystemColor
    {
        /// <summary>
        /// Never assigned, so it holds the struct default with state 0, which IsEmpty reports as
        /// empty.
        /// </summary>
        public static readonly DesignSystemColor Empty;
        private readonly DesignSystemKnownColor color;
        /// <summary>
        /// 0 only for default instances and 1 for every instance made by the constructor; it takes
        /// part in equality and hashing.
        /// </summary>
        private readonly short state;

        internal DesignSystemColor(DesignSystemKnownColor color)
        {
            this.color = color;
            this.state = 1;
        }

        public static DesignSystemColor White => new DesignSystemColor(DesignSystemKnownColor.White);
        public static DesignSystemColor BrilliantGreen => new DesignSystemColor(DesignSystemKnownColor.BrilliantGreen);
        public static DesignSystemColor Jade => new DesignSystemColor(DesignSystemKnownColor.Jade);
        public static DesignSystemColor Navy => new DesignSystemColor(DesignSystemKnownColor.Navy);
        public static DesignSystemColor Teal => new DesignSystemColor(DesignSystemKnownColor.Teal);
        public static DesignSystemColor Cherry => new DesignSystemColor(DesignSystemKnownColor.Cherry);
        public static DesignSystemColor Terra => new DesignSystemColor(DesignSystemKnownColor.Terra);
        public static DesignSystemColor Amber => new DesignSystemColor(DesignSystemKnownColor.Amber);
        public static DesignSystemColor Gray => new DesignSystemColor(DesignSystemKnownColor.Gray);
        public static DesignSystemColor Fushia => new DesignSystemColor(DesignSystemKnownColor.Fushia);
        public static DesignSystemColor Black => new DesignSystemColor(DesignSystemKnownColor.Black);

        /// <summary>
        /// Names the table does not know yield Empty, so callers such as the color converter test
        /// IsEmpty before using the result.
        /// </summary>
        public static DesignSystemColor FromName(string colorName)
            => DesignSystemKnownColorTable.IsKnownColor(colorName) ? new DesignSystemColor(DesignSystemKnownColorTable.NameToKnownColor(colorName)) : Empty;

        public static DesignSystemColor FromId(int id)
            => DesignSystemKnownColorTable.IsValidKnownColorId(id) ? new DesignSystemColor(DesignSystemKnownColorTable.IdToKnownColor(id)) : Empty;

        public bool IsEmpty => state == 0;

        public Color ToColor()
        {
            return Color.FromArgb(DesignSystemKnownColorTable.KnownColorToArgb(color));
        }

        #region Equals
        /// <summary>
        /// Both fields are compared, so Empty never equals a constructed color, even when the
        /// wrapped known color is the enum's default value.
        /// </summary>
        public static bool operator ==(DesignSystemColor left, DesignSystemColor right) =>
            left.color == right.color && left.state == right.state;

        public static bool operator !=(DesignSystemColor left, DesignSystemColor right) => !(left == right);

        public override bool Equals(object obj)
        {
            if (obj is DesignSystemColor) {
                var color = (DesignSystemColor)obj;
                return this.color == color.color && this.state == color.state;
            }
            return false;
        }

        public override int GetHashCode() => color.GetHashCode() ^ state.GetHashCode();
        #endregion
    }
}
