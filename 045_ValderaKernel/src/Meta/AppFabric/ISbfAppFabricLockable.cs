/*
 * Extends distributable objects with a lock cache name and key, flags for cache and lock use, and
 * a callback run after the distributed lock is acquired.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Meta.AppFabric
{
    public interface ISbfAppFabricLockable : ISbfAppFabricDistributable
    {
        string LockCacheName { get; }
        string LockDistributedKey { get; }
        bool UseDistributedCache { get; }
        bool ShouldSetDistributedLock { get; }
        void OnDistributedLockAcquired();
    }
}
