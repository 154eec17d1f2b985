/*
 * Converts between names, integer ids and members of SageKnownColor, and maps each member to a
 * fixed RGB colour. The two Is… checks let callers validate input first, because the conversions
 * either throw on bad input or pass it on unchecked.
 */
using System;
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Renderer
{
    /// <summary>
    /// Lookups of the older Sage palette by name or id.
    /// </summary>
    public static class SageKnownColorTable
    {
        public static bool IsKnownColor(string name)
        {
            // Enum.IsDefined matches the name exactly, case included, so "white" is rejected while
            // "White" is accepted. A null name returns false instead of throwing.
            return name != null && Enum.IsDefined(typeof(SageKnownColor), name);
        }

        public static bool IsValidKnownColorId(int id)
        {
            // Accepts ids from 0 to the member count minus one, treating ids as positions counted
            // from zero.
            return id >= 0 && id < Enum.GetValues(typeof(SageKnownColor)).Length;
        }

        public static SageKnownColor NameToKnownColor(string name)
        {
            // Throws for null or for an unknown name. Enum.Parse also accepts a numeric string.
            return (SageKnownColor)Enum.Parse(typeof(SageKnownColor), name);
        }

        public static SageKnownColor IdToKnownColor(int id)
        {
            // There is no range check: any int is cast, and an undefined value later makes
            // KnownColorToColor throw.
            return (SageKnownColor)id;
        }

        public static Color KnownColorToColor(SageKnownColor color)
        {
            switch (color)
            {
                case SageKnownColor.White: return Color.FromArgb(255, 255, 255);
                case SageKnownColor.Black: return Color.FromArgb(0, 0, 0);
                case SageKnownColor.Green: return Color.FromArgb(0, 130, 0);
                case SageKnownColor.BrightGreen: return Color.FromArgb(0, 220, 0);
                case SageKnownColor.LightGreen: return Color.FromArgb(140, 210, 140);
                case SageKnownColor.DarkGray: return Color.FromArgb(77, 77, 77);
                case SageKnownColor.MidGray: return Color.FromArgb(153, 153, 153);
                case SageKnownColor.LightGray: return Color.FromArgb(230, 230, 230);
                case SageKnownColor.Orange: return Color.FromArgb(255, 127, 0);
                case SageKnownColor.LightOrange: return Color.FromArgb(255, 179, 102);
                case SageKnownColor.Red: return Color.FromArgb(225, 0, 0);
                case SageKnownColor.Blue: return Color.FromArgb(0, 91, 154);
            }
            throw new ArgumentException();
        }
    }
}
