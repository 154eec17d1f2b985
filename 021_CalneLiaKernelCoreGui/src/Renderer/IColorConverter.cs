using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Renderer
{
    /// <summary>
    /// Maps colours of an older palette onto the current renderer's palette.
    /// </summary>
    public interface IColorConverter
    {
        Color ConvertColor(Color color, Color defaultColor);
        Color GetFromId(int id, Color defaultColor);
        Color GetFromName(string name, Color defaultColor);
    }
}
