using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>
    /// Images of the widgets. The image files are not part of the sources, so each is a blank
    /// placeholder of its size.
    /// </summary>
    internal static class Resource1
    {
        public static Bitmap tsOK_Image
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
