/*
 * Wraps one writable Windows performance counter that is shared between a total instance and named
 * instances. CheckIfNeedCreation reports whether the counter must be (re)created,
 * GetCounterCreationCollection supplies its CounterCreationData, and Init opens it. Increment,
 * IncrementBy, Decrement and SetRawValue return without effect until Init has run. Each write
 * retargets the single PerformanceCounter by setting InstanceName: first to the total instance,
 * then to the named one if BasePerf.enabledInstance allows it. All of this happens under one lock,
 * so another thread cannot interleave between setting the name and using it.
 */
using System;
using System.Diagnostics;

using Valdera.Kernel.Core;

namespace Valdera.Kernel.Diagnostics
{
    internal class SbfPerfCounterStandard : SbfPerfCounterBase
    {
        /// <summary>
        /// Null until Init. One object serves every instance, so its InstanceName is set before
        /// each access.
        /// </summary>
        private PerformanceCounter _perfCounter;
        private readonly PerformanceCounterType _counterType;

        internal SbfPerfCounterStandard(UbiBasePerfMonitor basePerf, PerformanceCounterType counterType, string counterName, string counterDescription)
        : base(basePerf, counterName, counterDescription)
        {
            _counterType = counterType;
        }

        public override void Init()
        {
            // Opened with readOnly false, so RawValue can be assigned and Increment or Decrement
            // called. It starts pointed at the total instance.
            _perfCounter = new PerformanceCounter(BasePerf.PerformanceCounterCategoryName, CounterName,UbiBasePerfMonitor.TOTAL_INSTANCE_NAME, false);
        }

        /// <summary>
        /// Returns true when the counter is not found (a null lookup), has another type, or has
        /// help text matching neither CounterDescription nor CounterName. For example, an existing
        /// counter of the right type whose help equals its name returns false.
        /// </summary>
        public override bool CheckIfNeedCreation()
        {
            PerformanceCounter _counter = LookupWindowsPerfCounter(CounterName);
            if (_counter != null)
            {
                if (_counter.CounterType != _counterType)
                {
                    return true;
                }
                if ((string.Equals(_counter.CounterHelp, CounterDescription) == false) && (string.Equals(_counter.CounterHelp, CounterName) == false))
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
            return false;
        }

        public override void GetCounterCreationCollection(CounterCreationDataCollection counterCreationCollection)
        {
            CounterCreationData data = new CounterCreationData
            {
                CounterName = CounterName,
                CounterType = _counterType

            };
            // Help is set only for a non-empty description. Otherwise CounterCreationData keeps
            // its own default.
            if (!string.IsNullOrEmpty(CounterDescription))
            {
                data.CounterHelp = CounterDescription;
            }
            counterCreationCollection.Add(data);
        }

        public override void Reset(string instanceName)
        {
            // Passes bypassFilter true, so the named instance is zeroed along with the total even
            // when enabledInstance rejects it.
            SetRawValue(0, instanceName, true);
        }

        internal long RawValue
        {
            // Reads whichever instance InstanceName was last set to, and does not take the lock.
            get { return _perfCounter.RawValue; }
        }

        /// <summary>
        /// Guards every set-InstanceName-then-access pair on _perfCounter. Without it, one thread's
        /// write could land on the instance another thread just selected.
        /// </summary>
        readonly UbiLock _lock = new UbiLock();

        public void Increment(string instanceName)
        {
            // Steps by 1.
            Increment(instanceName, 1);
        }

        /// <summary>
        /// Exceptions from the counter are logged as warnings rather than thrown to the caller.
        /// </summary>
        internal void Increment(string instanceName, int countStep)
        {
            if (_perfCounter == null)
                return;
            lock (_lock)
            {
                try
                {
                    _perfCounter.InstanceName = UbiBasePerfMonitor.TOTAL_INSTANCE_NAME;
                    _perfCounter.Increment();
                    // The total is updated unconditionally. The named instance is updated only
                    // when enabledInstance accepts instanceName.
                    if (BasePerf.enabledInstance(instanceName))
                    {
                        _perfCounter.InstanceName = instanceName;
                        _perfCounter.IncrementBy(countStep);
                    }
                }
                catch (Exception e)
                {
                    UbiLog.Warning("PERF_COUNTER_FAIL", "fail to increment counter ("+_perfCounter.CategoryName+","+_perfCounter.CounterName+","+instanceName+") : "+e);
                }
            }
        }
        
        /// <summary>
        /// Same order as Increment, adding val to the total and to the enabled named instance.
        /// </summary>
        internal void IncrementBy(long val, string instanceName)
        {
            if (_perfCounter == null)
                return;
            lock (_lock)
            {
                try
                {
                    _perfCounter.InstanceName = UbiBasePerfMonitor.TOTAL_INSTANCE_NAME;
                    _perfCounter.IncrementBy(val);
                    if (BasePerf.enabledInstance(instanceName))
                    {
                        _perfCounter.InstanceName = instanceName;
                        _perfCounter.IncrementBy(val);
                    }
                }
                catch (Exception e)
                {
                    UbiLog.Warning("PERF_COUNTER_FAIL", "fail to incrementby counter (" + _perfCounter.CategoryName + "," + _perfCounter.CounterName + "," + instanceName + ") : " + e);
                }
            }
        }
        
        /// <summary>
        /// Lowers the total by one, and the named instance too if it is enabled.
        /// </summary>
        internal void Decrement(string instanceName)
        {
            if (_perfCounter == null)
                return;
            lock (_lock)
            {
                try
                {
                    _perfCounter.InstanceName = UbiBasePerfMonitor.TOTAL_INSTANCE_NAME;
                    _perfCounter.Decrement();
                    if (BasePerf.enabledInstance(instanceName))
                    {
                        _perfCounter.InstanceName = instanceName;
                        _perfCounter.Decrement();
                    }
                }
                catch (Exception e)
                {
                    UbiLog.Warning("PERF_COUNTER_FAIL", "fail to decrement counter (" + _perfCounter.CategoryName + "," + _perfCounter.CounterName + "," + instanceName + ") : " + e);
                }
            }
        }
        
        /// <summary>
        /// Locked, so a concurrent write cannot move InstanceName between setting and reading. A
        /// null or empty name reads the total.
        /// </summary>
        internal long GetRawValue(string instanceName)
        {
            lock (_lock)
            {
                _perfCounter.InstanceName = string.IsNullOrEmpty(instanceName) ? UbiBasePerfMonitor.TOTAL_INSTANCE_NAME : instanceName;
                return _perfCounter.RawValue;
            }
        }
        
        internal void SetRawValue(long val, string instanceName)
        {
            // Keeps the enabledInstance filter for the named instance.
            SetRawValue(val, instanceName, false);
        }
        
        /// <summary>
        /// Assigns val outright to the total, then to the named instance unless it is filtered out;
        /// bypassFilter true writes the named instance regardless. Failures are logged both as a
        /// warning and as an exception.
        /// </summary>
        internal void SetRawValue(long val, string instanceName, bool bypassFilter)
        {
            if (_perfCounter == null)
                return;
            
            lock (_lock)
            {
                try
                {
                    _perfCounter.InstanceName = UbiBasePerfMonitor.TOTAL_INSTANCE_NAME;
                    _perfCounter.RawValue = val;
                    if (bypassFilter || BasePerf.enabledInstance(instanceName))
                    {
                        _perfCounter.InstanceName = instanceName;
                        _perfCounter.RawValue = val;
                    }
                }
                catch (Exception e)
                {
                    UbiLog.Warning("PERF_COUNTER_FAIL", "fail to setrawvalue counter (" + _perfCounter.CategoryName + "," + _perfCounter.CounterName + "," + instanceName + ") : " + e);
                    UbiLog.Exception(e);
                }            
            }
        }

        /// <summary>
        /// Samples the total first without keeping its value, then returns the named instance's
        /// computed value. Returns 0 when the instance is not enabled or the counter throws. Init
        /// must have run first.
        /// </summary>
        internal float NextValue(string instanceName)
        {
            lock (_lock)
            {
                try
                {
                    _perfCounter.InstanceName = UbiBasePerfMonitor.TOTAL_INSTANCE_NAME;
                    _perfCounter.NextValue();
                    if (BasePerf.enabledInstance(instanceName))
                    {
                        _perfCounter.InstanceName = instanceName;
                        return _perfCounter.NextValue();
                    }
                }
                catch (Exception e)
                {
                    UbiLog.Warning("PERF_COUNTER_FAIL", "fail to nextValue counter (" + _perfCounter.CategoryName + "," + _perfCounter.CounterName + "," + instanceName + ") : " + e);
                    UbiLog.Exception(e);
                }
            }
            return 0;
        }

        /// <summary>
        /// Like NextValue, but returns the raw value of the named instance's sample. The total's
        /// sample is read into a local and not returned.
        /// </summary>
        internal long NextSample(string instanceName)
        {
            lock (_lock)
            {
                try
                {
                    _perfCounter.InstanceName = UbiBasePerfMonitor.TOTAL_INSTANCE_NAME;
                    var sample = _perfCounter.NextSample().RawValue;
                    if (BasePerf.enabledInstance(instanceName))
                    {
                        _perfCounter.InstanceName = instanceName;
                        return _perfCounter.NextSample().RawValue;
                    }
                }
                catch (Exception e)
                {
                    UbiLog.Warning("PERF_COUNTER_FAIL", "fail to NextSample counter (" + _perfCounter.CategoryName + "," + _perfCounter.CounterName + "," + instanceName + ") : " + e);
                    UbiLog.Exception(e);
                }
            }
            return 0;
        }

        public override void UpdateLastValue(UbiBasePerfMonitor.UpdateType upType)
        {
        }
    }
}
