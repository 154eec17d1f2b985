/*
 * Declares Win32 window message numbers as an enum, and non-client hit-test codes as int
 * constants, for matching incoming message numbers and WM_NCHITTEST results.
 */
namespace CalneLia.Kernel.InteropServices {
    /// <summary>
    /// Window message numbers.
    /// </summary>
    public enum WindowsMessages {
        WM_SIZE = 0x0005,
        WM_ACTIVATE = 0x0006,
        WM_SHOWWINDOW = 0x0018,
        WM_ACTIVATEAPP = 0x001C,
        WM_GETMINMAXINFO = 0x0024,
        WM_WINDOWPOSCHANGING = 0x0046,
        WM_WINDOWPOSCHANGED = 0x0047,
        WM_STYLECHANGED = 0x007D,
        WM_NCCALCSIZE = 0x0083,
        WM_NCHITTEST = 0x0084,
        WM_NCPAINT = 0x0085,
        WM_NCACTIVATE = 0x0086,
        /// <summary>
        /// Entries are not in numeric order: these two lie above the 0x00A0 to 0x00A2 entries that
        /// follow, and enum order has no effect on the values.
        /// </summary>
        WM_NCUAHDRAWCAPTION = 0x00AE,
        WM_NCUAHDRAWFRAME = 0x00AF,
        WM_NCMOUSEMOVE = 0x00A0,
        WM_NCLBUTTONDOWN = 0x00A1,
        WM_NCLBUTTONUP = 0x00A2,
        WM_MDIACTIVATE = 0x0222,
        WM_MOUSEHOVER = 0x02A1,
        WM_NCMOUSELEAVE = 0x02A2,
        WM_MOUSELEAVE = 0x02A3,
    }

    /// <summary>
    /// Hit-test codes as int constants.
    /// </summary>
    public static class NativeMethods {
        /// <summary>
        /// Codes WM_NCHITTEST returns over the minimize, maximize and close buttons; as ints they
        /// compare with a message result without a cast.
        /// </summary>
        public const int HTMINBUTTON = 8;
        public const int HTMAXBUTTON = 9;
        public const int HTCLOSE = 20;
    }
}
