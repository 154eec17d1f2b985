/*
 * Times calls to one operation and publishes the results as a group of Windows performance
 * counters. Enter records a high-resolution start tick for the calling thread and raises the
 * in-flight count. Leave computes the elapsed milliseconds and updates call counts, a rate, last
 * and total times and a system average. For each enabled period it also updates a call count, a
 * total time and a mean. UpdateLastValue closes one period by copying its mean and call count into
 * previous-period counters and zeroing that period's counters.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Diagnostics;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Diagnostics
{
    internal class SbfPerfCounterProcess : SbfPerfCounterBase
    {
        internal SbfPerfCounterProcess(UbiBasePerfMonitor basePerf, string counterName, string counterDescription, UbiBasePerfMonitor.AgregatFlag flag) : base(basePerf, counterName, counterDescription)
        {
            _currentCalls = new SbfPerfCounterStandard(
                    basePerf,
                    PerformanceCounterType.NumberOfItems64,
                    counterName + UbiBasePerfMonitor.COUNTER_NAME_CURRENT_CALLS,
                    CounterDescription
                );

            // This is a rate counter: Windows derives calls per second from the change in its raw
            // count between samples.
            _callsPerSecond = new SbfPerfCounterStandard(
                    basePerf,
                    PerformanceCounterType.RateOfCountsPerSecond32,
                    counterName + UbiBasePerfMonitor.COUNTER_NAME_CURRENT_CALLS_PS,
                    CounterDescription + " - calls/sec"
                );

            _totalCalls = new SbfPerfCounterStandard(
                    basePerf,
                    PerformanceCounterType.NumberOfItems64,
                    counterName + UbiBasePerfMonitor.COUNTER_NAME_TOTAL_CALLS,
                    CounterDescription + " - total calls"
                );

            _lastTime = new SbfPerfCounterStandard(
                    basePerf,
                    PerformanceCounterType.NumberOfItems64,
                    counterName + UbiBasePerfMonitor.COUNTER_NAME_LAST_TIME,
                    CounterDescription + " - last time"
                );


            _totalTimeGbl = new SbfPerfCounterStandard(
                    basePerf,
                    PerformanceCounterType.NumberOfItems64,
                    counterName + UbiBasePerfMonitor.COUNTER_NAME_TOTAL_TIME_GBL,
                    CounterDescription + " - total time"
                );


            // An AverageTimer32 displays accumulated ticks divided by its AverageBase count. The
            // base counter below is named after the timer plus "Base" and is registered right
            // after it. Windows expects a base counter to follow its timer directly in category
            // creation data.
            _averageTime = new SbfPerfCounterStandard(
                    basePerf,
                    PerformanceCounterType.AverageTimer32,
                    counterName + UbiBasePerfMonitor.COUNTER_NAME_AVERAGE_TIME,
                    CounterDescription + " - mean time"
                );

            _averageTimeBase = new SbfPerfCounterStandard(
                    basePerf,
                    PerformanceCounterType.AverageBase,
                    counterName + UbiBasePerfMonitor.COUNTER_NAME_AVERAGE_TIME + "Base",
                    CounterDescription + " - mean time base"
                );

            RegisterSubCounter(_currentCalls);
            RegisterSubCounter(_callsPerSecond);
            RegisterSubCounter(_totalCalls);
            RegisterSubCounter(_lastTime);
            RegisterSubCounter(_totalTimeGbl);
            RegisterSubCounter(_averageTime);
            RegisterSubCounter(_averageTimeBase);

            // Each of the five arrays is indexed by period. A period missing from flag leaves all
            // five slots null. So a non-null _totalTime entry means the matching _callLast,
            // _meanTime and previous-period entries exist too.
            _callLast   = new SbfPerfCounterStandard[UbiBasePerfMonitor.MAX_AGREGAT];
            _callLastPv = new SbfPerfCounterStandard[UbiBasePerfMonitor.MAX_AGREGAT];
            _totalTime  = new SbfPerfCounterStandard[UbiBasePerfMonitor.MAX_AGREGAT];
            _meanTime   = new SbfPerfCounterStandard[UbiBasePerfMonitor.MAX_AGREGAT];
            _meanTimePv = new SbfPerfCounterStandard[UbiBasePerfMonitor.MAX_AGREGAT];
            for (int iAgregat = 0; iAgregat < UbiBasePerfMonitor.MAX_AGREGAT; iAgregat++)
            {
                if (TestFlag(iAgregat, flag))
                {
                    _callLast[iAgregat] = new SbfPerfCounterStandard(
                            basePerf,
                            PerformanceCounterType.NumberOfItems64,
                            counterName + UbiBasePerfMonitor.COUNTER_NAME_CALL_LAST + "_" + UbiBasePerfMonitor.AGREGAT_NAME[iAgregat],
                            CounterDescription + " - last call, period = " + UbiBasePerfMonitor.AGREGAT_NAME[iAgregat]
                        );

                    _callLastPv[iAgregat] = new SbfPerfCounterStandard(
                            basePerf,
                            PerformanceCounterType.NumberOfItems64,
                            counterName + UbiBasePerfMonitor.COUNTER_NAME_CALL_LAST_PV + "_" + UbiBasePerfMonitor.AGREGAT_NAME[iAgregat],
                            CounterDescription + " - previous period, period = " + UbiBasePerfMonitor.AGREGAT_NAME[iAgregat]
                        );

                    _totalTime[iAgregat] = new SbfPerfCounterStandard(
                            basePerf,
                            PerformanceCounterType.NumberOfItems64,
                            counterName + UbiBasePerfMonitor.COUNTER_NAME_TOTAL_TIME + "_" + UbiBasePerfMonitor.AGREGAT_NAME[iAgregat],
                            CounterDescription + " - total time, period = " + UbiBasePerfMonitor.AGREGAT_NAME[iAgregat]
                        );

                    _meanTime[iAgregat] = new SbfPerfCounterStandard(
                            basePerf,
                            PerformanceCounterType.NumberOfItems64,
                            counterName + UbiBasePerfMonitor.COUNTER_NAME_MEAN_TIME + "_" + UbiBasePerfMonitor.AGREGAT_NAME[iAgregat],
                            CounterDescription + " - mean time, period = " + UbiBasePerfMonitor.AGREGAT_NAME[iAgregat]
                        );

                    _meanTimePv[iAgregat] = new SbfPerfCounterStandard(
                            basePerf,
                            PerformanceCounterType.NumberOfItems64,
                            counterName + UbiBasePerfMonitor.COUNTER_NAME_MEAN_TIME_PV + "_" + UbiBasePerfMonitor.AGREGAT_NAME[iAgregat],
                            CounterDescription + " - mean time of previous period, period = " + UbiBasePerfMonitor.AGREGAT_NAME[iAgregat]
                        );


                    RegisterSubCounter(_callLast[iAgregat]);
                    RegisterSubCounter(_callLastPv[iAgregat]);
                    RegisterSubCounter(_totalTime[iAgregat]);
                    RegisterSubCounter(_meanTime[iAgregat]);
                    RegisterSubCounter(_meanTimePv[iAgregat]);
                }
            }
        }


        public override void UpdateLastValue(UbiBasePerfMonitor.UpdateType upType)
        {
            if (BasePerf == null || BasePerf.PerformanceCounterCategory == null) { return; }
            // The period has no counters when its flag bit was clear.
            if (_totalTime[(int) upType] == null) { return; }

            // Mean time and call count are copied into their previous-period counters first for
            // every enabled instance, then for "_total", before anything is zeroed. Total time is
            // only cleared, not preserved.
            var instanceList = BasePerf.PerformanceCounterCategory.GetInstanceNames();

            foreach (string instanceName in instanceList)
            {
                if (!instanceName.Equals("_total"))
                {
                    if (BasePerf.enabledInstance(instanceName))
                    {
                        _meanTimePv[(int) upType].SetRawValue(_meanTime[(int) upType].NextSample(instanceName), instanceName);
                        _callLastPv[(int) upType].SetRawValue(_callLast[(int) upType].NextSample(instanceName), instanceName);
                    }
                }
            }

            _meanTimePv[(int) upType].SetRawValue(_meanTime[(int) upType].NextSample("_total"), "_total");
            _callLastPv[(int) upType].SetRawValue(_callLast[(int) upType].NextSample("_total"), "_total");

            // After the copy the period restarts. Mean, call count and total time return to zero,
            // so the next period's means come from fresh sums.
            foreach (string instanceName in instanceList)
            {
                if (BasePerf.enabledInstance(instanceName))
                {
                    _meanTime[(int) upType].SetRawValue(0, instanceName);
                    _callLast[(int) upType].SetRawValue(0, instanceName);
                    _totalTime[(int) upType].SetRawValue(0, instanceName);
                }
            }
            _meanTime[(int) upType].SetRawValue(0, "_total");
            _callLast[(int) upType].SetRawValue(0, "_total");
            _totalTime[(int) upType].SetRawValue(0, "_total");
        }

        /// <summary>
        /// Only the part before the first '-' selects the instance for the in-flight count, so
        /// "worker-3" becomes "worker". If that prefix is not enabled, the count goes to null
        /// instead. The start tick is saved under the current thread id, and a second Enter on the
        /// same thread before Leave replaces it.
        /// </summary>
        internal void Enter(string instanceName)
        {
            string localInstanceName = instanceName;
            if (localInstanceName != null)
            {
                if (localInstanceName.IndexOf('-') >= 0)
                {
                    localInstanceName = instanceName.Split('-')[0];
                }
            }

            if (!BasePerf.enabledInstance(localInstanceName))
            {
                localInstanceName = null;
                instanceName = null;
            }

            _currentCalls.Increment(localInstanceName);
            // All threads calling this counter share the dictionary, so reads and writes happen
            // under its lock.
            lock (_enterTicksByThreadId)
            {
                long performanceCount = 0;
                QueryPerformanceCounter(ref performanceCount);
                _enterTicksByThreadId[UbiCurrentThread.ThreadId] = performanceCount;
            }
        }

        /// <summary>
        /// Elapsed ticks are converted with integer math. At a frequency of 10,000,000, 25,000,000
        /// ticks give 25,000,000 × 1000 / 10,000,000 = 2500 ms; anything under one millisecond
        /// truncates to 0. If no start was stored for this thread, the elapsed time is 0.
        /// </summary>
        internal void Leave(string instanceName)
        {
            long performanceCount = 0;
            long performanceFrequency = 0;
            QueryPerformanceCounter(ref performanceCount);
            long diffPerformaceConte = 0;
            lock (_enterTicksByThreadId)
            {
                if (_enterTicksByThreadId.ContainsKey(UbiCurrentThread.ThreadId))
                {
                    diffPerformaceConte = performanceCount - _enterTicksByThreadId[UbiCurrentThread.ThreadId];
                }
            }
            QueryPerformanceFrequency(ref performanceFrequency);
            long milliSeconds = (diffPerformaceConte * 1000L) / performanceFrequency;

            Leave(instanceName, milliSeconds);
        }

        /// <summary>
        /// Accepts a duration measured elsewhere. The hyphen-trimmed name is used only to decrement
        /// the in-flight count, matching Enter. Every other counter is updated under the full
        /// instance name, or under null when the prefix is not enabled.
        /// </summary>
        internal void Leave(string instanceName, long milliSeconds)
        {
            string localInstanceName = instanceName;
            if (localInstanceName != null)
            {
                if (localInstanceName.IndexOf('-') >= 0)
                {
                    localInstanceName = instanceName.Split('-')[0];
                }
            }
            if (!BasePerf.enabledInstance(localInstanceName))
            {
                localInstanceName = null;
                instanceName = null;
            }

            _callsPerSecond.Increment(instanceName);

            _totalCalls.Increment(instanceName);

            for (int iAgregat = 0; iAgregat < UbiBasePerfMonitor.MAX_AGREGAT; iAgregat++)
            {
                if (_callLast[iAgregat] != null)
                {
                    _callLast[iAgregat].Increment(instanceName);
                }
            }

            // An AverageTimer32 expects performance-counter ticks, so milliseconds are scaled
            // back: 40 ms at a frequency of 10,000,000 adds 400,000. The base gains one per call,
            // so Windows shows elapsed ticks divided by calls.
            _averageTime.IncrementBy((milliSeconds * Stopwatch.Frequency) / 1000L, instanceName);
            _averageTimeBase.Increment(instanceName);
            for (int iAgregat = 0; iAgregat < UbiBasePerfMonitor.MAX_AGREGAT; iAgregat++)
            {
                if (_totalTime[iAgregat] != null)
                {
                    _totalTime[iAgregat].IncrementBy(milliSeconds, instanceName);

                    // The period's mean is total milliseconds divided by calls; for example, 300
                    // ms over 4 calls gives 75. A zero call count leaves the mean untouched
                    // instead of dividing by zero. The same is then done for "_total".
                    long intermValue = _callLast[iAgregat].GetRawValue(instanceName);
                    if (intermValue != 0)
                    {
                        _meanTime[iAgregat].SetRawValue(_totalTime[iAgregat].GetRawValue(instanceName) / intermValue, instanceName);
                    }

                    intermValue = _callLast[iAgregat].GetRawValue("_total");
                    if (intermValue != 0)
                    {
                        _meanTime[iAgregat].SetRawValue(_totalTime[iAgregat].GetRawValue("_total") / intermValue, "_total");
                    }
                }
            }

            // The count is decremented under the same trimmed name Enter incremented, so each
            // Enter/Leave pair leaves the in-flight count where it started.
            _currentCalls.Decrement(localInstanceName);
            _lastTime.SetRawValue(milliSeconds, instanceName);
            _totalTimeGbl.IncrementBy(milliSeconds, instanceName);
        }

        /// <summary>
        /// Windows high-resolution timer: QueryPerformanceFrequency gives counts per second and
        /// QueryPerformanceCounter the current count. Leave combines the two to get milliseconds.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern bool QueryPerformanceFrequency(
            ref long lpFrequency);

        [DllImport("Kernel32.dll")]
        public static extern bool QueryPerformanceCounter(
            ref long lpPerformanceCount); // current count

        /// <summary>
        /// Zeroes the seven always-present counters for one enabled instance. Per-period counters
        /// are left for UpdateLastValue to clear.
        /// </summary>
        public override void Reset(string instanceName)
        {
            if (!BasePerf.enabledInstance(instanceName))
            {
                return;
            }

            _currentCalls.SetRawValue(0, instanceName);
            _callsPerSecond.SetRawValue(0, instanceName);
            _totalCalls.SetRawValue(0, instanceName);
            _lastTime.SetRawValue(0, instanceName);
            _totalTimeGbl.SetRawValue(0, instanceName);

            _averageTime.SetRawValue(0, instanceName);
            _averageTimeBase.SetRawValue(0, instanceName);
        }

        private readonly SbfPerfCounterStandard _currentCalls;
        private readonly SbfPerfCounterStandard _callsPerSecond;
        private readonly SbfPerfCounterStandard _totalCalls;
        private readonly SbfPerfCounterStandard _lastTime;
        private readonly SbfPerfCounterStandard _totalTimeGbl;
        private readonly SbfPerfCounterStandard _averageTime;
        private readonly SbfPerfCounterStandard _averageTimeBase;

        private readonly SbfPerfCounterStandard[] _callLast;
        private readonly SbfPerfCounterStandard[] _callLastPv;
        private readonly SbfPerfCounterStandard[] _totalTime;
        private readonly SbfPerfCounterStandard[] _meanTime;
        private readonly SbfPerfCounterStandard[] _meanTimePv;

        /// <summary>
        /// Holds the start tick per thread id; Enter writes it and Leave reads it. Leave does not
        /// remove the entry, so it remains until the next Enter on that thread overwrites it.
        /// </summary>
        private readonly Dictionary<long, long> _enterTicksByThreadId = new Dictionary<long, long>();
    }
}
