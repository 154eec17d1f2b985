/*
 * Imports two gdi32 calls: CreateRectRgn builds a rectangular region, and SelectClipRgn makes a
 * region the clipping area of a device context.
 */
using System;
using System.Runtime.InteropServices;

namespace CalneLia.Kernel.InteropServices {
    /// <summary>
    /// gdi32.dll calls.
    /// </summary>
    public static class Gdi32 {
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

        [DllImport("gdi32.dll")]
        public static extern int SelectClipRgn(IntPtr hdc, IntPtr hrgn);
    }
}
