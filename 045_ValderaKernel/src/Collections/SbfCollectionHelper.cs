/*
 * Guards collection access: when checking is on, a write to a read-only collection, or access from
 * a non-owner thread not holding SyncRoot, throws UbiException.
 */
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Collections
{
	/// <summary>
	/// the <see cref="SbfCollectionHelper"/> static class defines the common operations on <see cref="ISbfCollectionThreadSafe"/>
	/// instances
	/// </summary>
	internal static class SbfCollectionHelper
	{
		internal static void CheckThreading(ISbfCollectionThreadSafe coll)
		{
			CheckThreading(coll, false, false);
		}
		internal static void CheckThreading(ISbfCollectionThreadSafe coll, bool isReadOnly, bool modifies)
		{
			// A per-collection setting overrides the global VerifyCollections flag, which decides
			// only when the collection's value is null.
			if (coll.MultiThreadAccessChecking.HasValue)
			{
				if (!coll.MultiThreadAccessChecking.Value)
				{
					return;
				}
			}
			else if (!SbfCoreConfigContainer.VerifyCollections)
			{
				return;
			}
			// Read-only collections skip the owner-thread check.
			if (isReadOnly)
			{
				if (modifies)
				{
					throw new UbiException("attempt to modify read-only " + coll.GetType().Name);
				}
				return;
			}
			if (UbiCurrentThread.ThreadId != coll.OwnerThreadId)
			{
				if (UbiLock.IsSynchronized(coll.SyncRoot))
				{
					return;
				}
				throw new UbiException("invalid multi-thread access to : " + coll.GetType().Name);
			}
		}
	}
}
