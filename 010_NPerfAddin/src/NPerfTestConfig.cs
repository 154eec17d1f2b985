/*
 * Holds the limits of a performance test, built only through FromAttributes from the attributes
 * the decorator found on a method. NPerfTestMethod compares each measured time against
 * DurationInNs.
 */
using System.Collections.Generic;

namespace NPerfAddin
{
    /// <summary>
    /// This class is used to configure a test ...
    /// </summary>
    public class NPerfTestConfig
    {
        private NPerfTestKind _kind;

        public int _threads;
        public TimePeriod _timeUnit;
        public long _duration;

        public long _expectedHits;

        private NPerfTestConfig()
        {
        }

        /// <summary>
        /// Only duration attributes are read, and the last one in the list wins. With none, the
        /// fields keep their defaults (0 and Nanosecond), so DurationInNs is 0.
        /// </summary>
        public static NPerfTestConfig FromAttributes(List<NPerfAttribute> listAtb)
        {
            NPerfTestConfig config = new NPerfTestConfig();
            foreach (NPerfAttribute atb in listAtb)
            {
                if (atb is NPerfDurationTestAttribute)
                {
                    NPerfDurationTestAttribute durAtb = (NPerfDurationTestAttribute)atb;
                    config._threads = durAtb.Threads;
                    config._duration = durAtb.Duration;
                    config._timeUnit = durAtb.Unit;
                }
            }
            return config;
        }



        public int Threads { get { return _threads; } set { _threads = value; } }
        public TimePeriod TimeUnit { get { return _timeUnit; } set { _timeUnit = value; } }
        public long Duration { get { return _duration; } set { _duration = value; } }
        /// <summary>
        /// Converted on each read. For example, Duration 5 with Millisecond gives 5,000,000 ns.
        /// </summary>
        public long DurationInNs
        {
            get { return NPerfTimeHelper.TimeToNanoseconds(_duration, _timeUnit); }
        }

        public long ExpectedHits { get { return _expectedHits; } set { _expectedHits = value; } }
    }
}
