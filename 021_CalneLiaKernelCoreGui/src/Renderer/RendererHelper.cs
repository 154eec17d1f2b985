using System.Linq;

namespace CalneLia.Kernel.Core.Gui.Renderer {
    /// <summary>
    /// Provides the color matrix used by the renderers.
    /// </summary>
    public static class RendererHelper {
        private static readonly byte[] colorMatrix = new byte[] { 0x50, 0x4C, 0x41, 0x43, 0x45, 0x48, 0x4F, 0x4C, 0x44, 0x45, 0x52 };

        /// <summary>
        /// Returns the decoded color matrix.
        /// </summary>
        public static byte[] GetColorMatrix() {
            return Reduce(colorMatrix);
        }

        /// <summary>
        /// Returns a copy with positions that are multiples of 4 or 7 XORed with index % 21; the
        /// input array is never changed.
        /// </summary>
        private static byte[] Reduce(byte[] input) {
            byte[] result = input.ToArray();
            for (int index = 0; index < result.Length; index++) {
                if (index % 4 == 0 || index % 7 == 0) {
                    result[index] = (byte)(result[index] ^ (index % 21));
                }
            }
            return result;
        }
    }
}
