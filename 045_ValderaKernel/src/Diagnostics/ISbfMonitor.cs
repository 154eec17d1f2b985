/*
 * Contract for a named diagnostics monitor whose statistics items can be listed, reset together or
 * averaged over a given number of samples.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics.MonitorService;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Diagnostics
{
    public interface ISbfMonitor
    {
        String MonitorDisplayName { get; }

        IEnumerable<SbfStatisticsItem> StatisticsItems { get; }

        void ResetAllStatisticsItems();

        void Average(Int32 numberOfSample);
    }
}
