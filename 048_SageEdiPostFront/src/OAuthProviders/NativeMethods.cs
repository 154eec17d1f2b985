/*
 * Wraps WinINet's InternetSetOption for two cookie settings. Both calls pass a null handle, so
 * they apply to the whole process rather than to one connection. EndBrowserSession is called after
 * logout.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;

namespace Sage.EdiPostFront.OAuthProviders
{
    public static class NativeMethods
    {

        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool InternetSetOption(
        IntPtr hInternet, int dwOption,
        IntPtr lpBuffer, int dwBufferLength);

        const int INTERNET_SUPPRESS_COOKIE_PERSIST = 3;
        const int INTERNET_OPTION_END_BROWSER_SESSION = 42;
        const int INTERNET_OPTION_SUPPRESS_BEHAVIOR = 81;

        public static void SuppressCookiePersistence()
        {
            // The option value is passed by pointer: four bytes of unmanaged memory hold the int,
            // a length of 4 is given, and the memory is freed after the call.
            IntPtr optionPtr = Marshal.AllocCoTaskMem(sizeof(int));
            Marshal.StructureToPtr(INTERNET_SUPPRESS_COOKIE_PERSIST, optionPtr, true);
            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_SUPPRESS_BEHAVIOR, optionPtr, 4);
            Marshal.FreeCoTaskMem(optionPtr);
        }
        public static void EndBrowserSession()
        {
            // This option takes no buffer, so the pointer is null and the length is zero.
            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, IntPtr.Zero, 0);
        }
    }
}
