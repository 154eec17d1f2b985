/*
 * Holds Win32 message and virtual-key numbers as int constants, a helper that keeps the low 16
 * bits of a value, and user32.dll imports for sending messages, running timers, finding the window
 * under a point and getting the active window.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace CalneLia.Kernel.InteropServices {
    /// <summary>
    /// Key and message numbers and the user32.dll calls of the widgets.
    /// </summary>
    public static class Win32 {
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_KEYUP = 0x0101;
        public const int WM_CHAR = 0x0102;
        public const int WM_TIMER = 0x0113;
        public const int WM_VSCROLL = 0x0115;
        public const int WM_MOUSEWHEEL = 0x020A;
        /// <summary>
        /// Same number as WindowsMessages.WM_NCPAINT, kept here as an int for direct comparison
        /// with a message number.
        /// </summary>
        public const int WM_NCPAINT = 0x0085;
        public const int VK_TAB = 0x09;
        public const int VK_RETURN = 0x0D;
        public const int VK_LEFT = 0x25;
        public const int VK_UP = 0x26;
        public const int VK_RIGHT = 0x27;
        public const int VK_DOWN = 0x28;

        /// <summary>
        /// Masks bits 0 to 15, e.g. 0x00780008 gives 0x0008, and the sign of the high word is
        /// ignored.
        /// </summary>
        public static int LoWord(int value) {
            return value & 0xFFFF;
        }

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// With lpTimerFunc zero, each elapse posts WM_TIMER to hWnd with nIDEvent in wParam;
        /// KillTimer with the same window and id stops it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetTimer(IntPtr hWnd, int nIDEvent, int uElapse, IntPtr lpTimerFunc);

        [DllImport("user32.dll")]
        public static extern bool KillTimer(IntPtr hWnd, int uIDEvent);

        [DllImport("user32.dll")]
        public static extern IntPtr WindowFromPoint(Point point);

        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();
    }
}
