/*
 * Supplies the high-resolution clock and the unit conversions used for timing tests. Value and
 * Frequency come from Stopwatch, so a tick difference divided by Frequency gives seconds.
 * NormalizeTime and ToDisplay scale nanoseconds to the largest fitting unit for reports and
 * messages. TimeToNanoseconds turns an attribute's limit into nanoseconds for comparison.
 */
using System.Runtime.InteropServices;

namespace NPerfAddin
{
    /// <summary>
    /// Ordered from smallest to largest unit; Nanosecond is the default value 0.
    /// </summary>
    public enum TimePeriod
    {
        Nanosecond,
        Microsecond,
        Millisecond,
        Second,
        Minute,
        Hour
    };

    

    public class NPerfTimeHelper
    {
        private static double? _frequency = null;

        [DllImport("KERNEL32")]
        static extern bool QueryPerformanceCounter(ref long lpPerformanceCount);
        [DllImport("KERNEL32")]
        static extern bool QueryPerformanceFrequency(ref long lpFrequency);

        public static double Frequency
        {
            get
            {
                // Read once on first use and cached; it is the tick rate per second of the
                // timestamp source.
                if (_frequency == null)
                {
                    long f = 0;
                    f = System.Diagnostics.Stopwatch.Frequency; // QueryPerformanceFrequency on Windows; kernel32 is absent under Mono
                    _frequency = f;
                }
                return _frequency.Value;
            }
        }

        public static long Value
        {
            get
            {
                long ticks = 0;
                ticks = System.Diagnostics.Stopwatch.GetTimestamp(); // QueryPerformanceCounter on Windows
                return ticks;
            }
        }


        /// <summary>
        /// Takes nanoseconds and picks the largest unit in which the value is at least 1, dividing
        /// in place. For example, 2,500,000 becomes 2.5 Millisecond and 90,000,000,000 becomes 1.5
        /// Minute. Values under 1000, including negative ones, stay in nanoseconds, and exactly
        /// 1000 becomes 1 Microsecond.
        /// </summary>
        public static void NormalizeTime(ref double duration, out TimePeriod timePeriod)
        {
            if (duration < 1000)
            {
                timePeriod = TimePeriod.Nanosecond;
                return;
            }
            if (duration < 1000000)
            {
                duration /= 1000.0;
                timePeriod = TimePeriod.Microsecond;
                return;
            }

            if (duration < 1000000000)
            {
                duration /= 1000000.0;
                timePeriod = TimePeriod.Millisecond;
                return;
            }

            if (duration < 60000000000.0)
            {
                duration /= 1000000000.0;
                timePeriod = TimePeriod.Second;
                return;
            }

            if (duration < 3600000000000.0)
            {
                duration /= 60000000000.0;
                timePeriod = TimePeriod.Minute;
                return;
            }

            duration /= 3600000000000.0;
            timePeriod = TimePeriod.Hour;

        }

        /// <summary>
        /// t is a copy, so the caller's value is unchanged. For example, 2,500,000 displays as
        /// "2.50 Millisecond".
        /// </summary>
        public static string ToDisplay(double t)
        {
            TimePeriod timePeriod;
            NPerfTimeHelper.NormalizeTime(ref t, out timePeriod);
            return string.Format("{0:0.00} {1}", t, timePeriod);
        }


        /// <summary>
        /// Replaces hitcount with the number of nanoseconds in one timePeriod divided by hitcount;
        /// for example, Millisecond and 4 give 250,000. A hitcount of zero gives infinity rather
        /// than an exception, because the division is in double.
        /// </summary>
        public static void NormalizeHitcount(
            ref double hitcount,
            TimePeriod timePeriod)
        {
            switch (timePeriod)
            {
                case TimePeriod.Nanosecond:
                    hitcount = 1 / hitcount;
                    break;

                case TimePeriod.Microsecond:
                    hitcount = 1000 / hitcount;
                    break;

                case TimePeriod.Millisecond:
                    hitcount = 1000000 / hitcount;
                    break;

                case TimePeriod.Second:
                    hitcount = 1000000000 / hitcount;
                    break;

                case TimePeriod.Minute:
                    hitcount = 60000000000 / hitcount;
                    break;

                case TimePeriod.Hour:
                    hitcount = 3600000000000 / hitcount;
                    break;
            }
        }


        /// <summary>
        /// Nanosecond has no case, so the duration is returned unchanged. Multiplication is
        /// unchecked unless the build enables checking, so values above about 153,722,867 minutes
        /// or 2,562,047 hours overflow long and wrap.
        /// </summary>
        public static long TimeToNanoseconds(long duration, TimePeriod timePeriod)
        {
            switch (timePeriod)
            {
                case TimePeriod.Microsecond:
                    duration *= 1000;
                    break;

                case TimePeriod.Millisecond:
                    duration *= 1000000;
                    break;

                case TimePeriod.Second:
                    duration *= 1000000000;
                    break;

                case TimePeriod.Minute:
                    duration *= 60000000000;
                    break;

                case TimePeriod.Hour:
                    duration *= 3600000000000;
                    break;
            }
            return duration;
        }
    }
}
