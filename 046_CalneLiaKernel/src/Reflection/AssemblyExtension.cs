/*
 * Reads the link time stamped in an assembly file's PE header and converts it from UTC to the
 * given time zone, or to the local zone when none is passed.
 */
using System;
using System.Reflection;

using System.IO;

namespace CalneLia.Kernel.Reflection
{
    public static class AssemblyExtension
    {
        public static DateTime GetLinkerTime(this Assembly assembly, TimeZoneInfo target = null)
        {    
            string filePath = assembly.Location;
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;

            var buffer = new byte[2048];

            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                stream.Read(buffer, 0, 2048);

            // Byte 60 of the DOS header holds the file offset of the PE signature; the COFF time
            // stamp follows 8 bytes later, after the 4-byte signature and the 2-byte machine and
            // section-count fields, as seconds since 1970 UTC.
            var offset = BitConverter.ToInt32(buffer, c_PeHeaderOffset);

            var secondsSince1970 = BitConverter.ToInt32(buffer, offset + c_LinkerTimestampOffset);

            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            var linkTimeUtc = epoch.AddSeconds(secondsSince1970);

            var tz = target ?? TimeZoneInfo.Local;

            var localTime = TimeZoneInfo.ConvertTimeFromUtc(linkTimeUtc, tz);

            return localTime;
        }
    }
}
