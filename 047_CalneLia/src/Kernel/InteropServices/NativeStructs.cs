/*
 * Lays out the Win32 structures exchanged with window and tab-control calls field for field in
 * sequential order, so that they marshal to the native layout. RECT and POINT are the pieces the
 * other structures embed.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace CalneLia.Kernel.InteropServices {
    /// <summary>
    /// Native rectangle given by its four edges.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public RECT(int left, int top, int right, int bottom) {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public Rectangle ToRectangle() {
            // Right and Bottom are edges, not sizes: RECT(10, 20, 110, 70) becomes a Rectangle of
            // width 100 and height 50.
            return Rectangle.FromLTRB(Left, Top, Right, Bottom);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct POINT {
        public int X;
        public int Y;

        public POINT(int x, int y) {
            X = x;
            Y = y;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WINDOWINFO {
        /// <summary>
        /// Must be set to the structure's own size before the structure is handed to Windows.
        /// </summary>
        public uint cbSize;
        public RECT rcWindow;
        public RECT rcClient;
        public uint dwStyle;
        public uint dwExStyle;
        public uint dwWindowStatus;
        public uint cxWindowBorders;
        public uint cyWindowBorders;
        public ushort atomWindowType;
        public ushort wCreatorVersion;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct MINMAXINFO {
        public POINT ptReserved;
        public POINT ptMaxSize;
        public POINT ptMaxPosition;
        public POINT ptMinTrackSize;
        public POINT ptMaxTrackSize;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct WINDOWPOS {
        public IntPtr hwnd;
        public IntPtr hwndInsertAfter;
        public int x;
        public int y;
        public int cx;
        public int cy;
        public int flags;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NCCALCSIZE_PARAMS {
        public RECT rect0;
        public RECT rect1;
        public RECT rect2;
        /// <summary>
        /// Holds the address of a WINDOWPOS rather than the structure itself, so it has to be read
        /// with Marshal.PtrToStructure.
        /// </summary>
        public IntPtr lppos;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct TCHITTESTINFO {
        public POINT pt;
        /// <summary>
        /// The hit test fills this with where the point fell, and the constructor starts it at
        /// zero.
        /// </summary>
        public uint flags;

        public TCHITTESTINFO(int x, int y) {
            pt = new POINT(x, y);
            flags = 0;
        }
    }
}
