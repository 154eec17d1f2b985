/*
 * Names the Win32 constants passed to window, device-context and tab-control calls, with values as
 * Windows defines them. Some enums repeat a subset of another under a second name. The [Flags]
 * enums are combined with bitwise OR: SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER is 0x0007, which
 * repositions nothing and keeps the z-order.
 */
using System;

namespace CalneLia.Kernel.InteropServices {
    /// <summary>Index of GetWindowLong/SetWindowLong.</summary>
    public enum GWL {
        /// <summary>
        /// Negative indexes select the window's system fields, while zero and positive ones address
        /// its extra bytes, so these values must stay negative.
        /// </summary>
        GWL_WNDPROC = -4,
        GWL_HINSTANCE = -6,
        GWL_ID = -12,
        GWL_STYLE = -16,
        GWL_EXSTYLE = -20,
        GWL_USERDATA = -21
    }

    /// <summary>Same indexes as GWL, under their older name.</summary>
    public enum WindowLongIndexFlags {
        GWL_WNDPROC = -4,
        GWL_STYLE = -16,
        GWL_EXSTYLE = -20
    }

    /// <summary>Flags of SetWindowPos.</summary>
    [Flags]
    public enum SWP : uint {
        SWP_NOSIZE = 0x0001,
        SWP_NOMOVE = 0x0002,
        SWP_NOZORDER = 0x0004,
        SWP_NOREDRAW = 0x0008,
        SWP_NOACTIVATE = 0x0010,
        SWP_FRAMECHANGED = 0x0020,
        SWP_SHOWWINDOW = 0x0040,
        SWP_HIDEWINDOW = 0x0080
    }

    /// <summary>Same flags as SWP, under their older name.</summary>
    [Flags]
    public enum SPInfo : uint {
        SWP_NOSIZE = 0x0001,
        SWP_NOMOVE = 0x0002,
        SWP_NOZORDER = 0x0004,
        SWP_NOREDRAW = 0x0008,
        SWP_NOACTIVATE = 0x0010
    }

    /// <summary>Flags of GetDCEx.</summary>
    [Flags]
    public enum DCX : uint {
        DCX_WINDOW = 0x0001,
        DCX_CACHE = 0x0002,
        DCX_CLIPCHILDREN = 0x0008,
        DCX_CLIPSIBLINGS = 0x0010,
        DCX_INTERSECTRGN = 0x0080
    }

    [Flags]
    public enum WindowStyles : uint {
        WS_BORDER = 0x00800000,
        WS_DLGFRAME = 0x00400000,
        /// <summary>
        /// WS_CAPTION is WS_BORDER | WS_DLGFRAME (0x00800000 | 0x00400000 = 0x00C00000), so a style
        /// has a caption only when both bits are set, not either one.
        /// </summary>
        WS_CAPTION = 0x00C00000,
        WS_SYSMENU = 0x00080000,
        WS_THICKFRAME = 0x00040000,
        WS_MINIMIZEBOX = 0x00020000,
        WS_MAXIMIZEBOX = 0x00010000,
        WS_VISIBLE = 0x10000000
    }

    /// <summary>Results of WM_NCHITTEST.</summary>
    public enum HitTest {
        /// <summary>
        /// These are the values a window procedure returns for WM_NCHITTEST to say which part of
        /// the window lies under the point.
        /// </summary>
        HTNOWHERE = 0,
        HTCLIENT = 1,
        HTCAPTION = 2,
        HTSYSMENU = 3,
        HTMINBUTTON = 8,
        HTMAXBUTTON = 9,
        HTCLOSE = 20
    }

    /// <summary>Messages of the tab control and parent windows.</summary>
    public enum WMessages : uint {
        WM_CREATE = 0x0001,
        WM_DESTROY = 0x0002,
        WM_PAINT = 0x000F,
        WM_NCDESTROY = 0x0082,
        WM_NCPAINT = 0x0085,
        WM_HSCROLL = 0x0114,
        WM_PARENTNOTIFY = 0x0210
    }

    public enum WM : uint {
        /// <summary>
        /// 0x0113 is WM_TIMER, which is posted each time a SetTimer interval elapses.
        /// </summary>
        TIMER = 0x0113
    }
}
