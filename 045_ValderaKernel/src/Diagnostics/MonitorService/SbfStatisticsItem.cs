/*
 * Accumulates a call count and a total duration in milliseconds for one named measurement. Every
 * AddStep overload reduces to AddStep(count, milliseconds). When the MonitorPerformance setting is
 * on, each step is also passed to UbiCachePerfMonitor. Parent links give the nesting that the
 * console report turns into indentation, and Comparer sets the report order.
 */
using System.Collections.Generic;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Diagnostics.MonitorService
{
    public class SbfStatisticsItem
    {
        public SbfStatisticsItem(string displayName)
        {
            DisplayName = displayName;
        }

        public ISbfMonitor Monitor { get; set; }

        public SbfStatisticsItem Parent { get; set; }

        public string DisplayName { get; }

        public int Count { get; private set; }

        public double Duration { get; private set; }

        public void AddStep(System.DateTime startTime, System.DateTime endTime)
        {
            AddStep(1, (endTime - startTime).TotalMilliseconds);
        }

        public void AddStep(int countStep, System.DateTime startTime, System.DateTime endTime)
        {
            AddStep(countStep, (endTime - startTime).TotalMilliseconds);
        }

        public void AddStep(double durationInMillis)
        {
            AddStep(1, durationInMillis);
        }

        public void AddStep(int count, double durationInMillis)
        {
            Count += count;
            Duration += durationInMillis;
            if (SbfCacheConfigContainer.MonitorPerformance)
            {
                UbiCachePerfMonitor.UpdateCounterFromStatisticsItem(this, count, durationInMillis);
            }
        }

        public void Reset()
        {
            Count = 0;
            Duration = 0;
        }

        /// <summary>
        /// Integer division truncates Count but not Duration: Count 7 and Duration 7.0 over 2
        /// samples give 3 and 3.5.
        /// </summary>
        public void Average(int numberOfSample)
        {
            Count /= numberOfSample;
            Duration /= numberOfSample;
        }

        public class Comparer : IComparer<SbfStatisticsItem>
        {
            /// <summary>
            /// Orders names in descending string order and places names that begin with "UbiIndex("
            /// after all others. Among those, names ending in "Db)" come first. For example, B, A,
            /// UbiIndex(tDb), UbiIndex(t).
            /// </summary>
            public int Compare(SbfStatisticsItem x, SbfStatisticsItem y)
            {
                if (x == null && y == null)
                    return 0;
                if (x == null || y == null)
                    return -1;
                if (x.DisplayName.StartsWith("UbiIndex(") && y.DisplayName.StartsWith("UbiIndex("))
                {
                    if (x.DisplayName.EndsWith("Db)") && !y.DisplayName.EndsWith("Db)"))
                        return -1;
                    if (y.DisplayName.EndsWith("Db)") && !x.DisplayName.EndsWith("Db)"))
                        return 1;
                    return y.DisplayName.CompareTo(x.DisplayName);
                }
                if (x.DisplayName.StartsWith("UbiIndex("))
                    return 1;
                if (y.DisplayName.StartsWith("UbiIndex("))
                    return -1;
                return y.DisplayName.CompareTo(x.DisplayName);
            }
        }
    }
}
