/*
 * Translates colors asked for by id, name or RGB value into design-system colors, falling back to
 * a caller-supplied default. Id and name lookups check the Sage known-color table first and map
 * its entries through one switch of counterpart colors. Only ids or names the Sage table does not
 * know are tried against the design-system table, and an Empty result there gives the default.
 */
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Renderer.DesignSystem
{
    internal class DesignSystemColorConverter : IColorConverter
    {
        public Color ConvertColor(Color color, Color defaultColor)
        {
            // Only pure green (R 0, G 255, B 0, alpha ignored) is remapped; any other input
            // returns defaultColor, not the input color itself.
            if (color.R == 0 && color.G == 255 && color.B == 0) return DesignSystemColor.BrilliantGreen.ToColor();
            return defaultColor;
        }

        public Color GetFromId(int id, Color defaultColor)
        {
            // A Sage id takes precedence: when it is valid there, the result comes from the
            // counterpart switch and the design-system table is never consulted, even if the
            // switch falls back to defaultColor.
            if (SageKnownColorTable.IsValidKnownColorId(id))
            {
                var otherColor = SageKnownColorTable.IdToKnownColor(id);
                return GetCounterpartColor(otherColor, defaultColor);
            }
            else
            {
                var color = DesignSystemColor.FromId(id);
                return !color.IsEmpty ? color.ToColor() : defaultColor;
            }
        }

        public Color GetFromName(string name, Color defaultColor)
        {
            // Same precedence as GetFromId: a name known to the Sage table is resolved only
            // through the counterpart switch.
            if (SageKnownColorTable.IsKnownColor(name))
            {
                var otherColor = SageKnownColorTable.NameToKnownColor(name);
                return GetCounterpartColor(otherColor, defaultColor);
            }
            else
            {
                var color = DesignSystemColor.FromName(name);
                return !color.IsEmpty ? color.ToColor() : defaultColor;
            }
        }

        /// <summary>
        /// Twelve Sage colors have counterparts, mixing base design-system colors with component
        /// colors; for example Orange gives SemanticCaution500 and LightOrange gives
        /// SemanticCaution400. Any other Sage color returns defaultColor.
        /// </summary>
        private Color GetCounterpartColor(SageKnownColor color, Color defaultColor)
        {
            switch (color)
            {
                case SageKnownColor.White:
                    return DesignSystemColor.White.ToColor();
                case SageKnownColor.Green:
                    return DesignSystemComponentColor.ActionMajor500;
                case SageKnownColor.BrightGreen:
                    return DesignSystemColor.BrilliantGreen.ToColor();
                case SageKnownColor.DarkGray:
                    return DesignSystemComponentColor.ActionMajorYin065;
                case SageKnownColor.MidGray:
                    return DesignSystemComponentColor.ActionMajorYin030;
                case SageKnownColor.LightGray:
                    return DesignSystemComponentColor.ActionMinor150;
                case SageKnownColor.LightGreen:
                    return DesignSystemComponentColor.ActionMajor350;
                case SageKnownColor.Orange:
                    return DesignSystemComponentColor.SemanticCaution500;
                case SageKnownColor.Black:
                    return DesignSystemColor.Black.ToColor();
                case SageKnownColor.Red:
                    return DesignSystemComponentColor.SemanticNegative500;
                case SageKnownColor.Blue:
                    return DesignSystemComponentColor.SemanticInfo500;
                case SageKnownColor.LightOrange:
                    return DesignSystemComponentColor.SemanticCaution400;
                default:
                    return defaultColor;
            }
        }
    }
}
