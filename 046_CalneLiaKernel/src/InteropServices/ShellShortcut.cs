using System;
using System.IO;
using System.Text;

namespace CalneLia.Kernel.InteropServices
{
    /// <summary>
    /// A Windows shortcut (.lnk) file: Path is the local path of its target, read from the link
    /// information of the file.
    /// </summary>
    public class ShellShortcut
    {
        private const int HasLinkTargetIdList = 0x1;
        private const int HasLinkInfo = 0x2;

        public ShellShortcut(string linkPath)
        {
            byte[] data = File.ReadAllBytes(linkPath);
            int flags = BitConverter.ToInt32(data, 0x14);
            int pos = 0x4C;
            if ((flags & HasLinkTargetIdList) != 0)
                pos += 2 + BitConverter.ToUInt16(data, pos);
            if ((flags & HasLinkInfo) != 0)
            {
                int localBasePathOffset = BitConverter.ToInt32(data, pos + 0x10);
                int start = pos + localBasePathOffset;
                int end = Array.IndexOf(data, (byte)0, start);
                Path = Encoding.Default.GetString(data, start, end - start);
            }
        }

        /// <summary>
        /// Local path of the target, null when the shortcut gives none.
        /// </summary>
        public string Path { get; private set; }
    }
}
