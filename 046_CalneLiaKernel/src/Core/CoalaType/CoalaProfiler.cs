/*
 * Measures script method calls with a stack of running stopwatches: StartMethod_fromClass_ pushes
 * one per call, and EndMethod pops the latest and adds its elapsed time and one call to totals
 * keyed by class and method. Calls must be ended in the reverse order of starting. The shared
 * class object holds the single enabled profiler, or null when profiling is off.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using CalneLia.Kernel.Core.Common;

namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>
    /// Times the script methods while enabled: each method's count of calls and total time.
    /// </summary>
    public class CoalaProfiler
    {
        public static CoalaProfilerClass coalaProfilerClass = new CoalaProfilerClass();

        /// <summary>
        /// Open calls, innermost on top; a nested call's time also counts toward its caller's
        /// total, because the caller's stopwatch keeps running.
        /// </summary>
        private readonly Stack<KeyValuePair<string, Stopwatch>> enCours = new Stack<KeyValuePair<string, Stopwatch>>();

        public Dictionary<string, TimeSpan> Durees { get; } = new Dictionary<string, TimeSpan>();

        public Dictionary<string, int> Appels { get; } = new Dictionary<string, int>();

        public void StartMethod_fromClass_(string methode, string classe)
        {
            // For example, methode Solde and classe Compte give the key "Compte>>Solde".
            enCours.Push(new KeyValuePair<string, Stopwatch>(classe + ">>" + methode, Stopwatch.StartNew()));
        }

        public void EndMethod()
        {
            // An EndMethod call without a matching start is ignored rather than throwing.
            if (enCours.Count == 0)
                return;
            KeyValuePair<string, Stopwatch> m = enCours.Pop();
            // TryGetValue leaves zero for a new key, so the first call stores just its own time.
            Durees.TryGetValue(m.Key, out TimeSpan d);
            Durees[m.Key] = d + m.Value.Elapsed;
            Appels.TryGetValue(m.Key, out int n);
            Appels[m.Key] = n + 1;
        }
    }

    public sealed class CoalaProfilerClass : CoalaClass
    {
        private CoalaProfiler profiler;

        public bool _IsEnabled()
        {
            return profiler != null;
        }

        public CoalaProfiler _TheProfiler()
        {
            return profiler;
        }

        public void _Enable_(bool actif)
        {
            // Enabling again replaces the profiler and drops the totals gathered so far.
            profiler = actif ? new CoalaProfiler() : null;
        }

        public override object NewInstance()
        {
            // This is a separate profiler, not the one _TheProfiler returns.
            return new CoalaProfiler();
        }
    }
}
