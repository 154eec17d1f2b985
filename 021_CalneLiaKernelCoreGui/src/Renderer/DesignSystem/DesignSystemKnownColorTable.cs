/*
 * Maps each DesignSystemKnownColor name to a packed 32-bit ARGB integer in a static dictionary
 * that is built lazily. Each public lookup that needs the table calls EnsureColorTable first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalneLia.Kernel.Core.Gui.Renderer.DesignSystem {
    internal static class DesignSystemKnownColorTable {
        /// <summary>
        /// The field is volatile, and InitColorTable fills a local dictionary before assigning it
        /// here, so readers see either null or the full table.
        /// </summary>
        private static volatile Dictionary<string, int> colors;

        private static void EnsureColorTable() {
            if (colors == null) {
                InitColorTable();
            }
        }

        /// <summary>
        /// Two threads may both build a table; the last assignment replaces the first.
        /// </summary>
        private static void InitColorTable() {
            Dictionary<string, int> table = new Dictionary<string, int>();
            string[] names = Enum.GetNames(typeof(DesignSystemKnownColor));

            foreach (string name in names) {
                DesignSystemKnownColor color = (DesignSystemKnownColor)Enum.Parse(typeof(DesignSystemKnownColor), name);
                // GetColorFor throws ArgumentException for any enum member without a case, which
                // makes the whole build fail.
                table.Add(name, GetColorFor(color));
            }
            colors = table;
        }

        private static int GetColorFor(DesignSystemKnownColor color) {
            switch (color) {

                case DesignSystemKnownColor.White:
                return Encode(255, 255, 255, 255);
                case DesignSystemKnownColor.BrilliantGreen:
                return Encode(255, 0, 214, 57);
                case DesignSystemKnownColor.Jade:
                return Encode(255, 0, 166, 92);
                case DesignSystemKnownColor.Navy:
                return Encode(255, 0, 41, 63);
                case DesignSystemKnownColor.Teal:
                return Encode(255, 0, 99, 98);
                case DesignSystemKnownColor.Cherry:
                return Encode(255, 74, 24, 40);
                case DesignSystemKnownColor.Terra:
                return Encode(255, 161, 56, 41);
                case DesignSystemKnownColor.Amber:
                return Encode(255, 233, 135, 9);
                case DesignSystemKnownColor.Gray:
                return Encode(255, 153, 153, 153);
                case DesignSystemKnownColor.Fushia:
                return Encode(255, 184, 50, 188);
                case DesignSystemKnownColor.Black:
                return Encode(255, 0, 0, 0);
            }
            throw new ArgumentException();
        }

        /// <summary>
        /// Puts alpha in the top byte, so White encodes all bits set, which is -1 as an int.
        /// </summary>
        private static int Encode(int alpha, int red, int green, int blue) {
            return (red << 16) | (green << 8) | blue | (alpha << 24);
        }

        public static int KnownColorToArgb(DesignSystemKnownColor color) {
            EnsureColorTable();
            // An undefined numeric enum value converts to digits, which are not a key in the
            // dictionary, so the lookup throws.
            return colors[color.ToString()];
        }

        public static string KnownColorToName(DesignSystemKnownColor color) {
            EnsureColorTable();
            return color.ToString();
        }

        public static DesignSystemKnownColor NameToKnownColor(string colorName) {
            // Enum.Parse is case-sensitive here and throws on unknown or null names.
            return (DesignSystemKnownColor)Enum.Parse(typeof(DesignSystemKnownColor), colorName);
        }

        public static DesignSystemKnownColor IdToKnownColor(int id) {
            // The cast is unchecked, so any int is accepted.
            return (DesignSystemKnownColor)id;
        }

        public static bool IsKnownColor(string name) {
            EnsureColorTable();
            return colors.ContainsKey(name);
        }

        public static bool IsValidKnownColorId(int id) {
            EnsureColorTable();
            // Compares the id against the count of enum names in the table.
            return (id >= 0 && id < colors.Count);
        }
    }
}
