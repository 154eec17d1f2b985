/*
 * Declares the standard COM class factory interface, reached through IUnknown, for calling native
 * class factories.
 */
using System;
using System.Runtime.InteropServices;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>
    /// The COM class factory interface.
    /// </summary>
    [ComImport]
    [Guid("00000001-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IClassFactory
    {
        /// <summary>
        /// PreserveSig makes both methods return the HRESULT as an int instead of throwing on
        /// failure.
        /// </summary>
        [PreserveSig]
        int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject);

        [PreserveSig]
        int LockServer(bool lockIt);
    }
}
