using System;
using System.Runtime.InteropServices;

namespace CalneLia.Kernel.Model.Common
{
    /// <summary>
    /// OLE calls of the OLE server (Windows only).
    /// </summary>
    internal static class ComAPI
    {
        [DllImport("oleaut32.dll", PreserveSig = false)]
        public static extern void RegisterActiveObject([MarshalAs(UnmanagedType.IUnknown)] object punk, ref Guid rclsid, int dwFlags, out int pdwRegister);
    }
}
