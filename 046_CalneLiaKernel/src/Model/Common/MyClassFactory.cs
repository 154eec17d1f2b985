/*
 * Implements the COM class factory: it refuses aggregation, and for the managed interface or
 * IUnknown it returns a new InterfaceImplementation as an IManagedInterface pointer. Any other
 * requested interface fails with E_NOINTERFACE.
 */
using System;
using System.Runtime.InteropServices;

namespace CalneLia.Kernel.Model.Common
{
    internal sealed class MyClassFactory : IClassFactory
    {
        private const int CLASS_E_NOAGGREGATION = unchecked((int)0x80040110);
        private const int E_NOINTERFACE = unchecked((int)0x80004002);

        public int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject)
        {
            // The out pointer starts as null, so it stays defined on the paths that throw.
            ppvObject = IntPtr.Zero;
            if (pUnkOuter != IntPtr.Zero)
            {
                Marshal.ThrowExceptionForHR(CLASS_E_NOAGGREGATION);
            }

            // The second GUID is IID_IUnknown. Both accepted IIDs get the same IManagedInterface
            // pointer.
            if ((riid == new Guid(OleServer.guidInterface)) || (riid == new Guid("00000000-0000-0000-C000-000000000046")))
            {
                ppvObject = Marshal.GetComInterfaceForObject(new InterfaceImplementation(), typeof(IManagedInterface));
            }
            else
            {
                Marshal.ThrowExceptionForHR(E_NOINTERFACE);
            }
            return 0;
        }

        public int LockServer(bool lockIt)
        {
            // Reports success without keeping any lock count.
            return 0;
        }
    }

}
