using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Renderer.Sage
{
    /// <summary>
    /// Images of the Sage themes. The image files are not part of the sources, so each is a blank
    /// placeholder of its size.
    /// </summary>
    public static class SageResources
    {
        public static Bitmap statusSageLogo
        {
            get { return new Bitmap(48, 16); }
        }

        public static Bitmap checkmark
        {
            get { return new Bitmap(16, 16); }
        }

        public static Bitmap error
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
