/*
 * Abstract base for composite performance counters. Each instance splits its dotted full name into
 * a domain and a short name, and holds a list of child counters that subclasses register. Creation
 * checks, creation-data gathering and Init recurse through those children, so a subclass only has
 * to register its parts in its constructor. Subclasses define two things: how one period's values
 * roll over (UpdateLastValue) and how one instance is zeroed. The parameterless Reset walks every
 * instance of the monitor's Windows category and calls the per-instance Reset on each.
 */
using System;
using System.Diagnostics;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Diagnostics
{
    // ReSharper disable once InconsistentNaming
    internal abstract class SbfPerfCounterBase
    {
        internal SbfPerfCounterBase(UbiBasePerfMonitor basePerf, string counterName, string counterDescription)
        {
            if (string.IsNullOrEmpty(counterDescription)) counterDescription = counterName;


            BasePerf          = basePerf;
            FullName          = counterName;
            DomainName        = null;
            _subCounter       = new UbiArrayList();
            // The name is split at the last dot: "Net.Http.Requests" gives DomainName "Net.Http"
            // and CounterName "Requests". A name with no dot leaves DomainName null and
            // CounterName equal to FullName. An empty or null description has already fallen back
            // to the full counter name.
            int indexElement = FullName.LastIndexOf(".");
            if (indexElement >= 0)
            {
                DomainName  = FullName.Substring(0, indexElement);
                CounterName = FullName.Substring(indexElement + 1);
            }
            else
            {
                CounterName = FullName;
            }

            CounterDescription = counterDescription;
        }


        protected void RegisterSubCounter(SbfPerfCounterBase perfCounterBase)
        {
            _subCounter.Add(perfCounterBase);
        }

        public string CounterName { get; set; }

        public string FullName { get; set; }

        public string DomainName { get; set; }

        public string CounterDescription { get; set; }

        internal UbiBasePerfMonitor BasePerf { private set; get; }

        public abstract void UpdateLastValue(UbiBasePerfMonitor.UpdateType upType);

        /// <summary>
        /// The answers of every child are combined with |=, so each child is still asked after one
        /// returns true. With no children the result is false.
        /// </summary>
        public virtual bool CheckIfNeedCreation()
        {
            bool result = false;
            foreach (SbfPerfCounterBase subCounterItem in _subCounter)
            {
                result |= subCounterItem.CheckIfNeedCreation();
            }
            return result;
        }

        /// <summary>
        /// Nothing is added at this level; each child appends its own creation data to the shared
        /// collection.
        /// </summary>
        public virtual void GetCounterCreationCollection(CounterCreationDataCollection counterCreationCollection)
        {
            foreach (SbfPerfCounterBase subCounterItem in _subCounter)
            {
                subCounterItem.GetCounterCreationCollection(counterCreationCollection);
            }
        }

        public virtual void Init()
        {
            foreach (SbfPerfCounterBase subCounterItem in _subCounter)
            {
                subCounterItem.Init();
            }
        }

        /// <summary>
        /// Returns null when the category is missing or lacks the named counter. If the category
        /// has instances, only the counters of the first listed instance are searched; otherwise
        /// the single-instance counter set is searched. Names must match exactly.
        /// </summary>
        protected PerformanceCounter LookupWindowsPerfCounter(string counterName)
        {
            PerformanceCounterCategory perfCategory;

            perfCategory = BasePerf.PerformanceCounterCategory;

            if (perfCategory == null) { return null; }

            if (!perfCategory.CounterExists(counterName)) { return null; }

            string[] instanceList           = perfCategory.GetInstanceNames();
            PerformanceCounter[] counterList;
            if (instanceList.Length == 0)
            {
                counterList = perfCategory.GetCounters();
            }
            else
            {
                counterList = perfCategory.GetCounters(instanceList[0]);
            }

            foreach (PerformanceCounter p in counterList)
            {
                if (p.CounterName.Equals(counterName))
                {
                    return p;
                }
            }

            return null;
        }

        /// <summary>
        /// Bit numAgregat of flag selects a period. For example, numAgregat 2 gives mask 4, so a
        /// flag value of 5 (bits 0 and 2) passes for periods 0 and 2 and fails for period 1.
        /// </summary>
        protected bool TestFlag(int numAgregat, UbiBasePerfMonitor.AgregatFlag flag)
        {
            int maskAgregat = (int) Math.Pow(2.0, numAgregat);
            if (((int) flag & maskAgregat) == 0) { return false; }

            return true;
        }

        public abstract void Reset(string instanceName);

        /// <summary>
        /// Zeroes this counter for every instance currently in the category. It logs and stops
        /// early when the monitor, its category or the instance list is missing.
        /// </summary>
        public void Reset()
        {
            if (BasePerf == null)
            {
                UbiLog.Debug("_basePerf is null in Reset");
                return;
            }
            if (BasePerf.PerformanceCounterCategory == null)
            {
                UbiLog.Debug("_basePerf._performanceCounterCategory is null in Reset");
                return;
            }
            string[] instanceList = BasePerf.PerformanceCounterCategory.GetInstanceNames();
            if (instanceList == null)
            {
                UbiLog.Debug("instanceList is null in Reset");
                return;
            }
            foreach (string instanceName in instanceList)
            {
                Reset(instanceName);
            }
        }


        /// <summary>
        /// Child counters registered by subclasses; the recursive methods above walk this list.
        /// </summary>
        private readonly UbiArrayList _subCounter;
    }
}
