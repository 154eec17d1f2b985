using System.Collections.Generic;
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Shared fonts of the renderers, one instance per family, size, style and unit; a family not
    /// installed falls back to the default font family.
    /// </summary>
    public class FontHelper
    {
        private static readonly FontHelper instance = new FontHelper();
        private readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();

        public static FontHelper Instance
        {
            get { return instance; }
        }

        public Font GetFontFromResources(string familyName, float size, FontStyle style, GraphicsUnit unit)
        {
            string key = familyName + "|" + size + "|" + style + "|" + unit;
            lock (fonts)
            {
                Font font;
                if (!fonts.TryGetValue(key, out font))
                {
                    font = new Font(familyName, size, style, unit);
                    fonts.Add(key, font);
                }
                return font;
            }
        }
    }
}
