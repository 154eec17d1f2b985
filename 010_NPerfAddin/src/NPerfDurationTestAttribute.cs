/*
 * Declares a maximum run time for a test method. NPerfTestConfig reads it when the decorator
 * builds the performance test.
 */
using System;

namespace NPerfAddin
{

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class NPerfDurationTestAttribute : NPerfAttribute
    {
        private int _duration;
        private int _threads;
        private TimePeriod _unit;


        /// <summary>
        /// Construct a NPerfDurationTestAttribute
        /// </summary>
        /// <param name="duration">the test must last less than duration</param>
        public NPerfDurationTestAttribute
            (
              int duration,
              TimePeriod period = TimePeriod.Microsecond,
              int threads = 1
            )
        {
            // The defaults are Microsecond and one thread. For example, [NPerfDurationTest(500)]
            // allows 500 microseconds, which the config turns into 500,000 ns.
            _duration = duration;
            _threads = threads;
            _unit = period;
        }

        public int Threads
        {
            get { return _threads; }
            set { _threads = value; }
        }

        /// <summary>
        /// An int here; the config widens it to long before converting it to nanoseconds.
        /// </summary>
        public int Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        public TimePeriod Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
    }
}
