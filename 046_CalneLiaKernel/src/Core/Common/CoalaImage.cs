using System.Drawing;
using System.Resources;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>
    /// Images of the program: read from a file, or from the resources of the kernel.
    /// </summary>
    public static class CoalaImage
    {
        /// <summary>
        /// The image of a file, resized to the expected size and its black drawn in the expected
        /// colour when they are given; null when the file does not exist.
        /// </summary>
        public static Image FromFile(string path, int? expectedSize = null, Color? expectedColor = null)
        {
            if (!System.IO.File.Exists(path))
                return null;
            Bitmap image;
            using (Image lu = Image.FromFile(path))
                image = expectedSize == null ? new Bitmap(lu) : new Bitmap(lu, expectedSize.Value, expectedSize.Value);
            if (expectedColor != null)
            {
                for (int x = 0; x < image.Width; x++)
                    for (int y = 0; y < image.Height; y++)
                    {
                        Color c = image.GetPixel(x, y);
                        if (c.A != 0 && c.R == 0 && c.G == 0 && c.B == 0)
                            image.SetPixel(x, y, Color.FromArgb(c.A, expectedColor.Value));
                    }
            }
            return image;
        }

        public static Image GetResourceFromName(string name)
        {
            return GetResourceFromName2(name);
        }

        /// <summary>
        /// The image of that name in the kernel's resources, null when they do not hold it.
        /// </summary>
        public static Bitmap GetResourceFromName2(string name)
        {
            try
            {
                return CalneLia.Kernel.Resources.ResourceManager.GetObject(name) as Bitmap;
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Icons of the kernel's resources.
    /// </summary>
    public static class CoalaIcon
    {
        public static Icon GetResourceFromName(string name)
        {
            try
            {
                return CalneLia.Kernel.Resources.ResourceManager.GetObject(name) as Icon;
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }
    }
}
