/*
 * Holds a 64-bit value as sequential low and high 32-bit halves for interop.
 */
using System;
using System.Runtime.InteropServices;

namespace CalneLia.Kernel.InteropServices {
    [StructLayout(LayoutKind.Sequential)]
    public struct FILETIME {
        public Int32 dwLowDateTime;
        public Int32 dwHighDateTime;
    }
}
