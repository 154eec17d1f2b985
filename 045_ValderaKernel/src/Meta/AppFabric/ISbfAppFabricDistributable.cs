/*
 * Marks objects that can be placed in a distributed cache under a key and region name, with a flag
 * saying whether they should be. It also lists the kinds of distributed objects.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Meta.AppFabric
{
    public interface ISbfAppFabricDistributable
    {
        string DistributedKey { get; }
        string DistributedRegionName { get; }
        bool ShouldBeDistributed { get; }
    }


    public enum SbfAppFabricObjectTypeEnum 
    { 
        Cache, 
        ClassMap, 
        ClassMapTickVersion,
        ClassMapTickVersionItems,
        Locks,
        UserLocks,
        Sequence,
        Test
    }
}
