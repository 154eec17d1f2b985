/*
 * Holds one test's outcome and measured time as text ready for the report. StartTime is set when
 * the test starts. CalcEndTime then turns the tick difference into nanoseconds and a normalized
 * value and unit, and does so only once.
 */
using NUnit.Core;

namespace NPerfAddin
{
    public class NPerfTestResult
    {
        string _name;
        long _startTime;
        string _duration;
        string _unit;

        bool _hasTimeOut;
        bool _hasFailed;


        public NPerfTestResult()
        {
            // These defaults hold until GetResult sets Name and TestStarted sets StartTime.
            _startTime = -1;
            _name = "unknow";
        }

        public string Name { get { return _name; } set { _name = value; } }
        public long StartTime { get { return _startTime; } set { _startTime = value; } }
        public string Duration { get { return _duration; } set { _duration = value; } }
        public string Unit { get { return _unit; } set { _unit = value; } }

        public bool HasTimeOut { get { return _hasTimeOut; } set { _hasTimeOut = value; } }
        public bool HasFailed { get { return _hasFailed; } set { _hasFailed = value; } }

        public double CalcEndTime(long endTime)
        {
            // A non-null duration means the time was already computed, so later calls leave it
            // unchanged and return 0.0.
            if (_duration != null)
                return 0.0;

            // Example: at a Frequency of 10,000,000 ticks per second, a 25,000-tick difference is
            // 0.0025 s, which is 2,500,000 ns. Duration becomes "2.5" and Unit becomes
            // "Millisecond", and 2500000 is returned.
            double t = endTime - _startTime;
            t /= NPerfTimeHelper.Frequency;
            t *= 1000000000.0;
            double ns = t;

            NPerfAddin.Log(InternalTraceLevel.Info, string.Format("Debug1 t={0},:", NPerfTimeHelper.ToDisplay(t)), NPerfLoginCategory.Test);
            TimePeriod timePeriod;
            NPerfTimeHelper.NormalizeTime(ref t, out timePeriod);

            // Invariant culture keeps '.' as the decimal separator in the report.
            _duration = t.ToString(System.Globalization.CultureInfo.InvariantCulture);
            _unit = timePeriod.ToString();
            return ns;
        }
    }

}
