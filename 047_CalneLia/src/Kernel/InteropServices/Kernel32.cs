/*
 * Imports two kernel32 calls, one reading a volume's name, serial number and file system from a
 * root path and one reading a process's times. Both set the last Win32 error on failure.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CalneLia.Kernel.InteropServices {
    /// <summary>
    /// kernel32.dll calls.
    /// </summary>
    public static class Kernel32 {
        /// <summary>
        /// Both StringBuilder buffers must already have at least the capacity passed in
        /// volumeNameSize and nFileSystemNameSize, because Windows writes into them.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, int volumeNameSize, out int volumeSerialNumber, out int maximumComponentLength, out int fileSystemFlags, StringBuilder fileSystemNameBuffer, int nFileSystemNameSize);

        /// <summary>
        /// Creation and exit times are points in time, while kernel and user times are durations,
        /// all in 100-nanosecond units.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool GetProcessTimes(IntPtr hProcess, ref FILETIME lpCreationTime, ref FILETIME lpExitTime, ref FILETIME lpKernelTime, ref FILETIME lpUserTime);
    }
}
