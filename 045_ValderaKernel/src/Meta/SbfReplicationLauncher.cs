using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Interfaces;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Security;
using Valdera.Kernel.Start;
using Valdera.Kernel.Configuration.Services;


namespace Valdera.Kernel.Meta
{
    /// <summary>
    /// Counts processed items and exposes IsKilled.
    /// </summary>
    public interface SbfReplicationLauncher 
    {
        void IncrementProcessedCount();

        int ProcessedCount { get; }

        bool IsKilled { get; }
    }
}
