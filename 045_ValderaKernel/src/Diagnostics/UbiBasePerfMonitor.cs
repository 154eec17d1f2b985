/*
 * Groups named Windows performance counters into one category per monitor, creates or rebuilds
 * that category on the machine when needed, and routes increment, set, reset and enter/leave calls
 * to the counter objects by name. A monitor is constructed, registers itself in a static list,
 * receives its counters through the Add methods, and then must call EndCounterDefinition, which
 * creates the category, initialises every counter, marks the collection read-only and starts one
 * shared background thread. That thread polls every five seconds and, whenever the clock crosses a
 * minute, five-minute, hour or day boundary, asks every registered monitor to push that period
 * into its counters. A static instance filter, built once from configuration, decides which
 * instance names are enabled.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Reflection;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Diagnostics
{
    public sealed class UbiBasePerfMonitor
    {

        /// <summary>
        /// Every monitor constructed in the process, added by its constructor. The updater thread
        /// walks this list while locking the list itself, and Register takes the same lock, so an
        /// addition never overlaps a walk. Nothing in this class removes entries.
        /// </summary>
        private static readonly UbiArrayList _basePerfMonitorRegistry = new UbiArrayList();

        private static readonly UbiLock _startThreadLock = new UbiLock();
        /// <summary>
        /// Guarded by _startThreadLock, this flag makes DoStartThread start the updater once per
        /// process, however many monitors finish their definitions.
        /// </summary>
        private static bool _startThread = false;

        private readonly string _performanceCounterCategoryHelp;
        private readonly SbfDomainsAnalyzer _domainAnalyser;
        /// <summary>
        /// Static and shared by all monitors. The first constructor fills it and later constructors
        /// leave it as is, so every monitor sees the same filter.
        /// </summary>
        private static UbiHashtable _filterHash;

        /// <summary>
        /// These hold the last seen minute, minute/5 bucket, hour and day of month. Only the
        /// updater thread writes them, and a period fires when the current value differs from the
        /// stored one.
        /// </summary>
        private static int _last1MnUpdate;
        private static int _last5MnUpdate;
        private static int _last60MnUpdate;
        private static int _last1440MnUpdate;

        /// <summary>
        /// A single background loop that turns wall-clock boundary crossings into UpdateLastValue
        /// calls on every registered monitor.
        /// </summary>
        class BasePerfMonitorUpdater : UbiThread
        {
            public BasePerfMonitorUpdater() : base("BasePerfMonitorUpdater") { }

            public override void Run()
            {
                // The first minute passes before the baselines are read, so no period can fire
                // until the clock moves past the values taken here.
                Kernel.Core.UbiCore.Sleep(60 * 1000); // Init wait ...
                System.DateTime dt = System.DateTime.Now;
                _last1MnUpdate = dt.Minute;
                _last5MnUpdate = dt.Minute / 5;
                _last60MnUpdate = dt.Hour;
                _last1440MnUpdate = dt.Day;
                while (!IsStopRequested)
                {
                    try
                    {
                        // Holding the registry lock makes Register wait, so a monitor constructed
                        // during a tick joins only after the walk ends.
                        lock (_basePerfMonitorRegistry)
                        {
                            System.DateTime dt56 = System.DateTime.Now;
                            // Example: a check at 10:14:58 fires nothing. The next one at 10:15:03
                            // sees minute 15 instead of 14 and fires the one-minute update, and
                            // 15/5 = 3 against 14/5 = 2 fires the five-minute one. Hour and day
                            // are unchanged. The day test compares day of month, so it also
                            // changes across a month end.
                            if (_last1MnUpdate != dt56.Minute)
                            {
                                foreach (UbiBasePerfMonitor basePerfMonitor in _basePerfMonitorRegistry)
                                {
                                    basePerfMonitor.UpdateLastValue(UpdateType.Update1Mn);
                                }
                                _last1MnUpdate = dt56.Minute;
                            }
                            if (dt56.Minute / 5 != _last5MnUpdate)
                            {
                                foreach (UbiBasePerfMonitor basePerfMonitor in _basePerfMonitorRegistry)
                                {
                                    basePerfMonitor.UpdateLastValue(UpdateType.Update5Mn);
                                }
                                _last5MnUpdate = dt56.Minute / 5;
                            }
                            if (dt56.Hour != _last60MnUpdate)
                            {
                                foreach (UbiBasePerfMonitor basePerfMonitor in _basePerfMonitorRegistry)
                                {
                                    basePerfMonitor.UpdateLastValue(UpdateType.Update60Mn);
                                }
                                _last60MnUpdate = dt56.Hour;
                            }
                            if (dt56.Day != _last1440MnUpdate)
                            {
                                foreach (UbiBasePerfMonitor basePerfMonitor in _basePerfMonitorRegistry)
                                {
                                    basePerfMonitor.UpdateLastValue(UpdateType.Update1440Mn);
                                }
                                _last1440MnUpdate = dt56.Day;
                            }
                        }
                        // Each test is an inequality, so a boundary is still caught when a check
                        // lands a few seconds after it.
                        Kernel.Core.UbiCore.Sleep(5 * 1000);
                    }
                    catch (Exception ex)
                    {
                        // The error is logged and the loop goes on until a stop is requested.
                        UbiLog.Exception(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Values 0 to 3 follow the same period order as AGREGAT_NAME and the first four
        /// AgregatFlag bits.
        /// </summary>
        internal enum UpdateType
        {
            Update1Mn = 0,
            Update5Mn = 1,
            Update60Mn = 2,
            Update1440Mn = 3
        }


        /// <summary>
        /// Passes null as the domain definitions to the analyzer.
        /// </summary>
        public UbiBasePerfMonitor(string performanceCounterCategoryName, string performanceCounterCategoryHelp) : this(performanceCounterCategoryName, performanceCounterCategoryHelp, null) { }

        /// <summary>
        /// InitFilterHash always adds this name to the filter, so an instance named "_total" is
        /// enabled whatever the configuration says.
        /// </summary>
        internal static string TOTAL_INSTANCE_NAME = "_total";

        //
        //  Agregat usage
        //
        public static readonly string COUNTER_NAME_CURRENT_CALLS = "_CurrentCalls";
        public static readonly string COUNTER_NAME_CURRENT_CALLS_PS = "_CallsPerSecond";
        public static readonly string COUNTER_NAME_TOTAL_CALLS = "_TotalCalls";
        public static readonly string COUNTER_NAME_LAST_TIME = "_LastTime";
        public static readonly string COUNTER_NAME_TOTAL_TIME_GBL = "_TotalTime";
        public static readonly string COUNTER_NAME_AVERAGE_TIME = "_AverageTime";
        public static readonly string COUNTER_NAME_CALL_LAST = "_CallLast";
        public static readonly string COUNTER_NAME_CALL_LAST_PV = "_CallLast_Pv";
        public static readonly string COUNTER_NAME_TOTAL_TIME = "_TotalTime";
        public static readonly string COUNTER_NAME_MEAN_TIME = "_MeanTime";
        public static readonly string COUNTER_NAME_MEAN_TIME_PV = "_MeanTime_Pv";

        /// <summary>
        /// Bits 1, 2, 4 and 8 select the aggregation periods, so Update1Mn | Update60Mn = 5, and
        /// All = 15 selects all four. Average = 32 is a separate option bit.
        /// </summary>
        [Flags]
        public enum AgregatFlag
        {
            None = 0,
            Update1Mn = 1,
            Update5Mn = 2,
            Update60Mn = 4,
            Update1440Mn = 8,
            All = Update1Mn | Update5Mn | Update60Mn | Update1440Mn,
            Tally = 16, // above the period bits: selects no aggregation period
            Average = 32
        }

        /// <summary>
        /// Equals the number of aggregation periods and the length of AGREGAT_NAME.
        /// </summary>
        public static readonly int MAX_AGREGAT = 4;
        public static readonly string[] AGREGAT_NAME = new string[] { "1Mn", "5Mn", "60Mn" , "1440Mn"};

        /// <summary>
        /// Counters are keyed by name. Adding a name again replaces the earlier counter object.
        /// </summary>
        private readonly UbiHashtable _counterCollection = new UbiHashtable();

        /// <summary>
        /// The full category name is computed first because the lookup uses it. The lookup gives
        /// null when the category does not exist yet, which makes CounterCount 0 later on.
        /// Registration comes last, so the updater only sees fully built monitors.
        /// </summary>
        public UbiBasePerfMonitor(string performanceCounterCategoryName, string performanceCounterCategoryHelp, string domainDefinitions)
        {
            this.PerformanceCounterCategoryName = MakeFullInstanceName(performanceCounterCategoryName);
            _performanceCounterCategoryHelp = performanceCounterCategoryHelp;
            PerformanceCounterCategory = LookupUpPerformanceCounterCategory(PerformanceCounterCategoryName);
            _domainAnalyser = new SbfDomainsAnalyzer(domainDefinitions);

            InitFilterHash();

            Register(this);
        }

        /// <summary>
        /// Inits all performance monitors
        /// </summary>
        /// <remarks> To register a performance monitor, use:
        /// 
        ///     [SbfPerfMonitor()]
        ///     
        ///     and add a method matching :
        /// 
        ///     private static void _registerCounters()
        /// </remarks>
        public static void InitAllPerfMonitor()
        {
            // all informations must be loaded
            UbiCore.InitLog();

            // The attribute is matched by its full type name. Only assemblies already loaded when
            // this runs are scanned, so assemblies loaded later are not initialised.
            string attributeFullName = typeof(SbfPerfMonitorAttribute).FullName;
            string methodName = "_registerCounters";
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();

            foreach (Assembly asm in assemblies)
            {

                // Skips any assembly whose full name contains "System." or "mscor", including one
                // whose name merely contains those strings.
                if (asm.FullName.IndexOf("System.") >= 0 || asm.FullName.IndexOf("mscor") >= 0)
                    continue;

                Type[] types = asm.GetTypes();
                foreach (Type t in types)
                {
                    //
                    // Seek for monitor : only class with attribute can have a registerer
                    //

                    bool bAttributeFound = false;
                    object[] aos = t.GetCustomAttributes(true);
                    foreach (Attribute att in aos)
                    {
                        if (att.GetType().FullName == attributeFullName)
                        {
                            bAttributeFound = true;
                            break;
                        }
                    }

                    if (bAttributeFound)
                    {
                        // Only a non-public static method with this name is looked up. It is
                        // invoked with no target and an empty argument array, so it must be
                        // parameterless.
                        MethodInfo mi_InitPerfMonitor = t.GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Static);

                        if (mi_InitPerfMonitor == null)
                        {
                            // A type with the attribute but no such method is only logged, and the
                            // scan carries on.
                            UbiLog.Debug("WARNING : method " + methodName + " does not exist in type " + t.FullName + ", despite the attribute");
                        }
                        else
                        {
                            UbiLog.Debug("Initialize perf counter :" + t.FullName);
                            mi_InitPerfMonitor.Invoke(null, new object[0]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Locks the same object the updater locks while it iterates.
        /// </summary>
        private void Register(UbiBasePerfMonitor basePerfMonitor)
        {
            lock (_basePerfMonitorRegistry)
            {
                _basePerfMonitorRegistry.Add(basePerfMonitor);
            }
        }

        /// <summary>
        /// Null or empty names are never enabled. A key "all" in the filter enables every other
        /// name. Otherwise the name is lowercased before the lookup.
        /// </summary>
        internal bool enabledInstance(string instanceName)
        {
            if (string.IsNullOrEmpty(instanceName))
            {
                return false;
            }
            if (_filterHash["all"] != null)
            {
                return true;
            }
            if (_filterHash[instanceName.ToLower()] != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs once per process. It splits the configured InstanceFilter on ';' and ',' and adds
        /// each piece as a key. Example: "a;b,c" adds a, b and c beside "_total". An empty piece
        /// from a doubled separator becomes an empty key, which enabledInstance never reaches
        /// because it rejects empty names.
        /// </summary>
        private void InitFilterHash()
        {
            if (_filterHash != null)
            {
                // init once
                return;
            }
            _filterHash = new UbiHashtable();
            _filterHash[TOTAL_INSTANCE_NAME] = true;

            if (SbfDiagnosticsConfigContainer.InstanceFilter != null)
            {
                string[] tabInstance = SbfDiagnosticsConfigContainer.InstanceFilter.Split(new char[] { ';', ',' });

                foreach (string inst in tabInstance)
                {
                    _filterHash[inst] = true;
                }
            }
            // The filter is marked read-only once it is built, because every monitor shares it.
            _filterHash.SetReadOnly();
        }

        /// <summary>
        /// The check, the start and the flag update all happen under the lock, so two monitors
        /// finishing together cannot start two updaters.
        /// </summary>
        private void DoStartThread()
        {
            lock (_startThreadLock)
            {
                if (_startThread) return;
                BasePerfMonitorUpdater updater = new BasePerfMonitorUpdater();
                updater.Start();
                _startThread = true;
            }
        }

        #region Agregat
        /// <summary>
        /// Called by the updater thread while it holds the registry lock. The period is forwarded
        /// to every counter, whether or not its domain is active.
        /// </summary>
        private void UpdateLastValue(UpdateType upType)
        {
            foreach (SbfPerfCounterBase perfCounter in _counterCollection.Values)
            {
                perfCounter.UpdateLastValue(upType);
            }
        }
        #endregion

        #region Counter Definition
        // ====================
        // COUNTERS DEFINITIONS
        // ====================
        public void AddCountPerformanceCounter(string counterName)
        {
            // Each Add method stores the counter under counterName with empty help text.
            // NumberOfItems64 makes Windows show a plain 64-bit count.
            _counterCollection[counterName] = new SbfPerfCounterStandard(this, PerformanceCounterType.NumberOfItems64, counterName, "");
        }

        public void AddExtCountPerformanceCounter(string counterName)
        {
            // Defaults to every aggregation period (AgregatFlag.All).
            AddExtCountPerformanceCounter(counterName, AgregatFlag.All);
        }

        public void AddExtCountPerformanceCounter(string counterName, AgregatFlag flag)
        {
            _counterCollection[counterName] = new SbfPerfCounterExtended(this, PerformanceCounterType.NumberOfItems64, counterName, "", flag);
        }

        public void AddCountPerSecondPerformanceCounter(string counterName)
        {
            // RateOfCountsPerSecond32 makes Windows show the change per second rather than the
            // running total.
            _counterCollection[counterName] = new SbfPerfCounterStandard(this, PerformanceCounterType.RateOfCountsPerSecond32, counterName, "");
        }

        public void AddRateCountPerSecondPerformanceCounter(string counterName)
        {
            // Built exactly like AddCountPerSecondPerformanceCounter.
            _counterCollection[counterName] = new SbfPerfCounterStandard(this, PerformanceCounterType.RateOfCountsPerSecond32, counterName, "");
        }

        public void AddProcessPerformanceCounter(string counterName)
        {
            AddProcessPerformanceCounter(counterName, AgregatFlag.All);
        }

        public void AddProcessPerformanceCounter(string counterName, AgregatFlag flag)
        {
            // Counters added here are the ones EnterProcess and LeaveProcess look up.
            _counterCollection[counterName] = new SbfPerfCounterProcess(this, counterName, "", flag);
        }

        /// <summary>
        /// Must follow every Add call for this monitor. It rebuilds the Windows category if needed,
        /// optionally resets, initialises every counter, marks the collection read-only, adjusts
        /// the registry and starts the shared updater.
        /// </summary>
        public void EndCounterDefinition()
        {
            CounterCreationDataCollection counterDataCollection = new CounterCreationDataCollection();

            //
            // Add new data collection   
            //
            try
            {
                bool bNeedCounterCreation = false;

                foreach (SbfPerfCounterBase perfCounter in _counterCollection.Values)
                {
                    // update only if domain is active
                    if (_domainAnalyser.IsDomainActive(perfCounter.CounterName) || _domainAnalyser.IsDomainActive(perfCounter.DomainName))
                    {
                        if (perfCounter.CheckIfNeedCreation())
                        {
                            bNeedCounterCreation = true;
                        }
                        perfCounter.GetCounterCreationCollection(counterDataCollection);

                    }
                }
                // The category is rebuilt when a counter asks for it, when configuration forces
                // it, or when the number of collected creation entries differs from the number of
                // counters in the existing category. Example: 5 entries against an existing
                // category of 4 counters forces a rebuild. With no category, CounterCount is 0, so
                // any collected entry triggers creation.
                if (bNeedCounterCreation || SbfDiagnosticsConfigContainer.RebuildCounter || counterDataCollection.Count != CounterCount)
                {
                    // Create fails if the category already exists, so it is deleted first. The
                    // property is then refreshed so the counters bind to the new category.
                    if (PerformanceCounterCategory.Exists(PerformanceCounterCategoryName))
                    {
                        PerformanceCounterCategory.Delete(PerformanceCounterCategoryName);
                    }
                    PerformanceCounterCategory.Create(PerformanceCounterCategoryName, _performanceCounterCategoryHelp, PerformanceCounterCategoryType.Unknown, counterDataCollection);
                    PerformanceCounterCategory = LookupUpPerformanceCounterCategory(PerformanceCounterCategoryName);
                }
            }
            catch (Exception e)
            {
                // The failure is logged and the method continues, so counters are still
                // initialised and the updater still starts.
                UbiLog.Exception(new UbiException(e, "can't update counter : " + PerformanceCounterCategoryName));
            }

            //
            //  Resets all counters
            //

            if (SbfDiagnosticsConfigContainer.ResetCounter)
            {
                foreach (SbfPerfCounterBase perfCounter in _counterCollection.Values)
                {
                    perfCounter.Reset();
                }
            }

            //
            // Reenter base pointer
            //
            foreach (SbfPerfCounterBase perfCounter in _counterCollection.Values)
            {
                // Init runs after any rebuild and reset, so each counter binds to the category as
                // it now exists.
                perfCounter.Init();
            }

            // Counter definitions belong before this point, because the map is marked read-only
            // here.
            _counterCollection.SetReadOnly();


            //
            //  Attempt to fix registry if present (only for perfMon application)
            //

            try
            {
                // A registry failure is only a warning and does not stop the updater from
                // starting.
                FixRegistry();
            }
            catch (Exception ex)
            {
                UbiLog.Warning("COUNTER_FAIL", "fail to fix registry key in UbiBasePerfMonito " + ex);
            }
            //
            // start thread
            //
            DoStartThread();
        }

        /// <summary>
        /// Copies the Counter and Help values from Perflib subkey "009" into subkey "00C", which is
        /// opened writable. It returns early when the OS major version is 6, when the Perflib key
        /// is missing, or when either subkey is missing. Errors are logged, not thrown.
        /// </summary>
        private static void FixRegistry()
        {
            if (Environment.OSVersion.Version.Major == 6)
            {
                // nothing to do, no bug in windows7
                return;
            }

            try
            {
                RegistryKey RKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\Perflib\");
                if (RKey == null)
                {
                    //NT
                    return;
                }

                RegistryKey srcKey = RKey.OpenSubKey("009");
                RegistryKey destKey = RKey.OpenSubKey("00C", true);

                if (srcKey == null || destKey == null)
                {
                    return;
                }

                object o = null;

                o = srcKey.GetValue("Counter");
                destKey.SetValue("Counter", o);

                o = srcKey.GetValue("Help");
                destKey.SetValue("Help", o);

                srcKey.Close();
                destKey.Close();

                RKey.Close();
            }
            catch (Exception e)
            {
                UbiLog.Exception(new UbiException(e, "can't fix registry"));
            }
        }
        #endregion

        #region Access from class and subclasses

        /// <summary>
        /// Null until the category exists on the machine. EndCounterDefinition refreshes it after
        /// recreating the category.
        /// </summary>
        internal PerformanceCounterCategory PerformanceCounterCategory
        {
            get;
            private set;
        }

        /// <summary>
        /// Includes the configured suffix added by MakeFullInstanceName.
        /// </summary>
        internal string PerformanceCounterCategoryName
        {
            get;
        }

        /// <summary>
        /// Exists guards the scan. The match uses string.Equals, an exact case-sensitive
        /// comparison, so a name that differs only in case gives null.
        /// </summary>
        private PerformanceCounterCategory LookupUpPerformanceCounterCategory(string categoryName)
        {
            if (!PerformanceCounterCategory.Exists(categoryName)) return null;

            PerformanceCounterCategory[] categories = PerformanceCounterCategory.GetCategories();
            foreach (PerformanceCounterCategory category in categories)
            {
                if (category.CategoryName.Equals(categoryName))
                {
                    return category;
                }
            }
            return null;
        }

        public bool HasCounter(string counterName)
        {
            return _counterCollection.ContainsKey(counterName);
        }

        /// <summary>
        /// Returns null both for an unknown name and for a counter of another kind.
        /// </summary>
        internal SbfPerfCounterStandard GetSbfPerfCounterStandard(string counterName)
        {
            SbfPerfCounterBase counter = (SbfPerfCounterBase)_counterCollection[counterName];
            if (counter is SbfPerfCounterStandard)
            {
                return (SbfPerfCounterStandard)counter;
            }
            return null;
        }

        /// <summary>
        /// Counts the counters in the existing category, or 0 when there is none. When instances
        /// exist, the counters of the first instance are counted; otherwise the category-level list
        /// is used. EndCounterDefinition compares this number with the creation entries it
        /// collects.
        /// </summary>
        public int CounterCount
        {
            get
            {
                if (PerformanceCounterCategory == null) return 0;

                string[] instanceName = PerformanceCounterCategory.GetInstanceNames();
                if (instanceName.Length == 0)
                {
                    return PerformanceCounterCategory.GetCounters().Length;
                }
                return PerformanceCounterCategory.GetCounters(instanceName[0]).Length;
            }
        }

        #endregion

        #region DOTNET standard method
        // ========================================
        // OVERRIDE .NET STANDARD COUNTERS METHODS
        // =======================================

        /// <summary>
        /// Increments the value of the specified counter.
        /// </summary>
        /// <param name="counterName"></param>
        public void IncrementCount(string counterName)
        {
            // Uses step 1 and no instance.
            IncrementCount(counterName, null, 1);
        }

        internal void IncrementCount(string counterName, int countStep)
        {
            IncrementCount(counterName, null, countStep);
        }

        /// <summary>
        /// Increments the value of the specified counter.
        /// </summary>
        /// <param name="counterName"></param>
        /// <param name="instanceName"></param>
        public void IncrementCount(string counterName, string instanceName)
        {
            IncrementCount(counterName, instanceName, 1);
        }

        /// <summary>
        /// Increments the value of the specified counter.
        /// </summary>
        /// <param name="counterName"></param>
        /// <param name="instanceName"></param>
        private void IncrementCount(string counterName, string instanceName, int stepCount)
        {
            // Unknown names are ignored. Standard counters receive the step. Extended counters get
            // Increment(instanceName) without the step, so countStep does not reach them. Any
            // other counter kind is left untouched.
            SbfPerfCounterBase cn = (SbfPerfCounterBase)_counterCollection[counterName];
            if (cn == null) return;

            SbfPerfCounterStandard cns = cn as SbfPerfCounterStandard;
            if (cns != null)
            {
                cns.Increment(instanceName, stepCount);
            }
            else
            {
                // increment extended count only
                SbfPerfCounterExtended cne = cn as SbfPerfCounterExtended;
                if (cne != null)
                {
                    cne.Increment(instanceName);
                }
            }
        }
        /// <summary>
        /// Increments the value of the specified counter.
        /// </summary>
        /// <param name="counterName"></param>
        /// <param name="step"></param>
        public void IncrementCountBy(string counterName, long step)
        {
            IncrementCountBy(counterName, null, step);
        }

        public void IncrementCountBy(string counterName, string instanceName, long step)
        {
            // Same dispatch as IncrementCount, except that the step reaches extended counters too.
            // Unknown names are ignored.
            SbfPerfCounterBase cn = (SbfPerfCounterBase)_counterCollection[counterName];
            if (cn == null) return;

            SbfPerfCounterStandard cns = cn as SbfPerfCounterStandard;
            if (cns != null)
            {
                cns.IncrementBy(step, instanceName);
            }
            else
            {
                SbfPerfCounterExtended cne = cn as SbfPerfCounterExtended;
                if (cne != null)
                {
                    cne.IncrementBy(step, instanceName);
                }
            }
        }

        public void DecrementCount(string counterName)
        {
            DecrementCount(counterName, null);
        }

        /// <summary>
        /// Decrements the value of the specified counter.
        /// </summary>
        /// <param name="counterName"></param>
        /// <param name="instanceName"></param>
        public void DecrementCount(string counterName, string instanceName)
        {
            // An unknown name returns without effect.
            SbfPerfCounterStandard cn = (SbfPerfCounterStandard)_counterCollection[counterName];
            if (cn == null) return;

            cn.Decrement(instanceName);
        }

        /// <summary>
        /// Sets the value of the specified counter.
        /// </summary>
        /// <param name="counterName"></param>
        /// <param name="val"></param>
        public void SetRawValue(string counterName, long val, string instanceName)
        {
            SbfPerfCounterStandard cn = (SbfPerfCounterStandard)_counterCollection[counterName];
            if (cn == null) return;

            cn.SetRawValue(val, instanceName);
        }

        /// <summary>
        /// Sets the value of the specified counter.
        /// </summary>
        /// <param name="counterName"></param>
        /// <param name="val"></param>
        public void SetRawValue(string counterName, long val)
        {
            // Sets the value with no instance name.
            SbfPerfCounterStandard cn = (SbfPerfCounterStandard)_counterCollection[counterName];
            if (cn == null) return;

            cn.SetRawValue(val, null);
        }

        /// <summary>
        /// Sets counter value to 0.
        /// </summary>
        /// <param name="counterName"></param>
        public void Reset(string counterName)
        {
            // An unknown name returns without effect. Otherwise the counter's own Reset decides
            // what is cleared.
            SbfPerfCounterBase cn = (SbfPerfCounterBase)_counterCollection[counterName];
            if (cn == null) return;
            cn.Reset();
        }

        /// <summary>
        /// Resets all counters for the given instance
        /// </summary>
        /// <param name="instanceName"></param>
        public void ResetAllCounters(string instanceName)
        {
            // Every counter is asked to reset the given instance, whatever its kind.
            foreach (SbfPerfCounterBase perfCounter in _counterCollection.Values)
            {
                perfCounter.Reset(instanceName);
            }
        }
        #endregion

        #region Process performance Counters

        // ==========================
        // PERFORMANCE SESSION COUNTER
        // ==========================


        public void EnterProcess(string counterName)
        {
            EnterProcess(counterName, null);
        }

        public void EnterProcess(string counterName, string instanceName)
        {
            // An unknown name is ignored. Each Enter is meant to be paired with a LeaveProcess on
            // the same counter and instance.
            SbfPerfCounterProcess counter = (SbfPerfCounterProcess)_counterCollection[counterName];
            if (counter != null)
            {
                counter.Enter(instanceName);
            }
        }

        internal void LeaveProcess(string counterName, long durationInMillis)
        {
            LeaveProcess(counterName, null, durationInMillis);
        }

        public void LeaveProcess(string counterName)
        {
            LeaveProcess(counterName, null, -1);
        }

        public void LeaveProcess(string counterName, string instanceName)
        {
            LeaveProcess(counterName, instanceName, -1);
        }

        /// <summary>
        /// -1 means no duration was supplied, and then Leave(instanceName) is called. Any other
        /// value, including 0, is passed as the duration. Example: LeaveProcess("x", 250) goes
        /// through the internal overload and reports 250 ms.
        /// </summary>
        private void LeaveProcess(string counterName, string instanceName, long durationInMillis)
        {
            SbfPerfCounterProcess counter = (SbfPerfCounterProcess)_counterCollection[counterName];
            if (counter != null)
            {
                if (durationInMillis == -1)
                {
                    counter.Leave(instanceName);
                }
                else
                {
                    counter.Leave(instanceName, durationInMillis);
                }
            }
        }

        #endregion

        /// <summary>
        /// Applied to the category name. Example: "Orders" with suffix "A" gives "Orders - A". A
        /// null or empty suffix leaves the name unchanged.
        /// </summary>
        private static string MakeFullInstanceName(string instanceName)
        {
            if (!string.IsNullOrEmpty(SbfDiagnosticsConfigContainer.PerfCounterSuffix))
            {
                return instanceName + " - " + SbfDiagnosticsConfigContainer.PerfCounterSuffix;
            }
            return instanceName;
        }
    }
}
