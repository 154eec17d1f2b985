/*
 * Builds a colour from an existing one by keeping its hue, lightness and alpha and swapping in a
 * given saturation, then turns it back into a Color through the explicit conversion. HslToRgb
 * computes each channel with HueToChannel and scales it with ToByte.
 */
using System;
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// A colour held as hue, saturation and lightness; built from a colour with a new saturation,
    /// so a saturation of 0 gives its grey.
    /// </summary>
    public struct ExtendedColor
    {
        public ExtendedColor(Color color, double saturation)
            : this()
        {
            // GetHue returns degrees from 0 to 360, so dividing maps it into the 0..1 range
            // HslToRgb expects.
            Hue = color.GetHue() / 360d;
            Saturation = saturation;
            Lightness = color.GetBrightness();
            Alpha = color.A;
        }

        public double Hue { get; set; }
        public double Saturation { get; set; }
        public double Lightness { get; set; }
        public byte Alpha { get; set; }

        public static explicit operator Color(ExtendedColor color)
        {
            Color rgb = HslToRgb(color.Hue, color.Saturation, color.Lightness);
            // FromArgb with a base colour replaces its alpha, restoring the stored one.
            return Color.FromArgb(color.Alpha, rgb);
        }

        /// <summary>
        /// The opaque colour of hue, saturation and lightness, each from 0 to 1.
        /// </summary>
        public static Color HslToRgb(double hue, double saturation, double lightness)
        {
            if (saturation == 0)
            {
                int grey = (int)Math.Round(lightness * 255);
                return Color.FromArgb(grey, grey, grey);
            }
            double q = lightness < 0.5 ? lightness * (1 + saturation) : lightness + saturation - lightness * saturation;
            double p = 2 * lightness - q;
            // Example: hue 0, saturation 1, lightness 0.5 gives q 1 and p 0; red uses t 1/3 and
            // gets q, green uses t 0 and gets p, blue uses t -1/3, wraps to 2/3 and gets p, so the
            // result is 255, 0, 0.
            return Color.FromArgb(
                ToByte(HueToChannel(p, q, hue + 1d / 3)),
                ToByte(HueToChannel(p, q, hue)),
                ToByte(HueToChannel(p, q, hue - 1d / 3)));
        }

        private static double HueToChannel(double p, double q, double t)
        {
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            if (t < 1d / 6) return p + (q - p) * 6 * t;
            if (t < 1d / 2) return q;
            if (t < 2d / 3) return p + (q - p) * (2d / 3 - t) * 6;
            return p;
        }

        private static int ToByte(double value)
        {
            // Clamping keeps channels from out-of-range inputs within 0..255.
            return Math.Max(0, Math.Min(255, (int)Math.Round(value * 255)));
        }
    }
}
