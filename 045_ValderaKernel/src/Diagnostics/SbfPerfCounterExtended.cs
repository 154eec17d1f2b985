/*
 * Counts occurrences as one running total plus, for each period enabled in the flag, a pair of
 * counters. One accumulates the current period; the "_Pv_" one holds the value the previous period
 * ended with. Increment and IncrementBy feed the total and every current-period counter together.
 * UpdateLastValue is called with a period's type when that period ends: it copies each current
 * value into its previous-period partner and then zeroes the current one. Every part is registered
 * as a child, so creation and Init pass through the base class.
 */
using System.Diagnostics;

namespace Valdera.Kernel.Diagnostics
{
    internal class SbfPerfCounterExtended : SbfPerfCounterBase
    {
        internal SbfPerfCounterExtended(
            UbiBasePerfMonitor basePerf,
            PerformanceCounterType counterType,
            string counterName,
            string counterDescription,
            UbiBasePerfMonitor.AgregatFlag flag) : base(basePerf, counterName, counterDescription)
        {
            _counterName = counterName;
            _counter    = new SbfPerfCounterStandard(basePerf, PerformanceCounterType.NumberOfItems64, counterName, counterDescription);
            RegisterSubCounter(_counter);

            // Both arrays are indexed by period number, and slots for periods not set in flag stay
            // null and are skipped everywhere else. For counter "Hits" and period name P, the pair
            // is named "Hits_P" and "Hits_Pv_P".
            _counterAgr   = new SbfPerfCounterStandard[UbiBasePerfMonitor.MAX_AGREGAT];
            _counterAgrPv = new SbfPerfCounterStandard[UbiBasePerfMonitor.MAX_AGREGAT];
            for (int numAgregat = 0; numAgregat < UbiBasePerfMonitor.MAX_AGREGAT; numAgregat++)
            {
                if (TestFlag(numAgregat, flag))
                {
                    _counterAgr[numAgregat]   = new SbfPerfCounterStandard(basePerf, PerformanceCounterType.NumberOfItems64, counterName + "_" + UbiBasePerfMonitor.AGREGAT_NAME[numAgregat], counterDescription);
                    _counterAgrPv[numAgregat] = new SbfPerfCounterStandard(basePerf, PerformanceCounterType.NumberOfItems64, counterName + "_Pv_" + UbiBasePerfMonitor.AGREGAT_NAME[numAgregat], counterDescription);
                    RegisterSubCounter(_counterAgr[numAgregat]);
                    RegisterSubCounter(_counterAgrPv[numAgregat]);
                }
            }
        }


        public override void UpdateLastValue(UbiBasePerfMonitor.UpdateType upType)
        {
            if (BasePerf == null || BasePerf.PerformanceCounterCategory == null) { return; }

            // The period's type doubles as the array index. A period whose flag bit was clear has
            // no counters, so there is nothing to roll over.
            if (_counterAgr[(int) upType] == null) { return; }

            // All instances are copied before any zeroing; in the reverse order the
            // previous-period counters would receive zeros. "_total" is skipped in the loop and
            // copied once afterwards.
            string[] instanceList = BasePerf.PerformanceCounterCategory.GetInstanceNames();
            foreach (string instanceName in instanceList)
            {
                if (!instanceName.Equals("_total"))
                {
                    if (BasePerf.enabledInstance(instanceName))
                    {
                        _counterAgrPv[(int) upType].SetRawValue(_counterAgr[(int) upType].NextSample(instanceName), instanceName);
                    }
                }
            }
            _counterAgrPv[(int) upType].SetRawValue(_counterAgr[(int) upType].NextSample("_total"), "_total");
            foreach (string instanceName in instanceList)
            {
                if (BasePerf.enabledInstance(instanceName))
                {
                    _counterAgr[(int) upType].SetRawValue(0, instanceName);
                }
            }
            _counterAgr[(int) upType].SetRawValue(0, "_total");
        }

        /// <summary>
        /// An instance the monitor does not enable is replaced by null before counting. The same
        /// name then goes to the running total and to every enabled period counter.
        /// </summary>
        public void Increment(string instanceName)
        {
            if (!BasePerf.enabledInstance(instanceName))
            {
                instanceName = null;
            }

            _counter.Increment(instanceName);
            for (int numAgregat = 0; numAgregat < UbiBasePerfMonitor.MAX_AGREGAT; numAgregat++)
            {
                if (_counterAgr[numAgregat] != null)
                {
                    _counterAgr[numAgregat].Increment(instanceName);
                }
            }
        }

        public void IncrementBy(long step, string instanceName)
        {
            if (!BasePerf.enabledInstance(instanceName))
            {
                instanceName = null;
            }

            _counter.IncrementBy(step, instanceName);
            for (int numAgregat = 0; numAgregat < UbiBasePerfMonitor.MAX_AGREGAT; numAgregat++)
            {
                if (_counterAgr[numAgregat] != null)
                {
                    _counterAgr[numAgregat].IncrementBy(step, instanceName);
                }
            }
        }

        /// <summary>
        /// Only the running total is zeroed; period counters keep their values until the next
        /// UpdateLastValue.
        /// </summary>
        public override void Reset(string instanceName)
        {
            if (!BasePerf.enabledInstance(instanceName))
            {
                return;
            }

            _counter.SetRawValue(0, instanceName);
        }


        private readonly string _counterName;
        private readonly SbfPerfCounterStandard _counter;
        private readonly SbfPerfCounterStandard[] _counterAgr;
        private readonly SbfPerfCounterStandard[] _counterAgrPv;
    }
}
