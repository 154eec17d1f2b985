/*
 * Sequential layouts for marshalling system time: eight 16-bit date and time fields, and a
 * time-zone record with bias values and standard and daylight transition dates.
 */
using System;
using System.Runtime.InteropServices;

namespace Valdera.Kernel.DateTime
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct SYSTEMTIME
    {
        /// <summary>
        /// Field order sets the marshalled layout, so reordering these shifts every later field.
        /// </summary>
        public short year;
        public short month;
        public short dayOfWeek;
        public short day;
        public short hour;
        public short minute;
        public short second;
        public short ms;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct TIME_ZONE_INFORMATION
    {
        public int bias;
        public int standardBias;
        public int daylightBias;
        public SYSTEMTIME standardDate;
        public SYSTEMTIME daylightDate;
    }
}
