/*
 * Lets replication work bump a processed counter and check whether the run was killed.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Security;


namespace Valdera.Kernel.Meta
{
    public interface SbfReplicationLauncher 
    {
        void IncrementProcessedCount();

        int ProcessedCount { get; }

        bool IsKilled { get; }
    }
}
