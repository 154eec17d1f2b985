/*
 * Contract for collections that record an owning thread id, expose a lock object, and hold a
 * checking flag that may be true, false or unset.
 */
using System;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Collections
{
    internal interface ISbfCollectionThreadSafe
    {
        Int64 OwnerThreadId
        {
            get;
        }

        Object SyncRoot
        {
            get;
        }

        Nullable<Boolean> MultiThreadAccessChecking
        {
            get;
            set;
        }
    }
}
