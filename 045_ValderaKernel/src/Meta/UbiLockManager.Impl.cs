/*
 * Keeps per-class lists of lock entries for owners, plus a back-pointer on each locked record, and
 * answers lock and conflict queries against them. Each public method takes the cache's memory sync
 * root through SbfLocker and then calls a Sync worker that reads or changes a circular doubly
 * linked list. The list is headed by a root lock that the class map supplies. An owner must first
 * get a table entry with LockTable or AutoLockTable before LockObject or TryLockObject can record
 * individual records under it. Record locks are held both in the entry and in the record's
 * VelnefenContext.Lock, so releasing paths clear both sides together.
 */
using System;

using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta {
  /// <summary>
  ///  This class implements the locking of members of a class.
  ///  An instance manages a single level of lock nesting.  For example,
  ///  a call to CustomerFactory.Lock(...) will lock a Customer and some of its
  ///  private members.  It might be called again to lock an attribute member of the
  ///  Customer which acts as a child; in that case the factory will pass a different
  ///  lock manager instance which will be chained to the core.
  /// </summary>

  public partial class UbiLockManager {
    /// <summary>
    /// Supplies the class maps, their root locks and the memory sync root that every public method
    /// locks on.
    /// </summary>
    private readonly UbiCache _cache;

    internal UbiLockManager(UbiCache cache) {
      _cache = cache;
    }

    /// <summary>
    /// Costs nothing unless lock tracing is on. Only locks holding a single record are printed,
    /// because ToString needs _velnefenInstance.
    /// </summary>
    private void DumpLockList(UbiBaseObject.Factory factory, String message) {
      if ((SbfCacheConfigContainer.TraceLocks)) {
        UbiLockManager.Lock rootLock = GetRootLock(factory);
        UbiLog.Debug("Locked objects " + message + " : factory=" + factory.Name + " ["
          + factory.TableName + "]");
        // The list is circular with the root as sentinel, so the walk stops on returning to the
        // root. Entries holding no single record are skipped because ToString would fail on them.
        for (UbiLockManager.Lock lck = rootLock.Next; lck != rootLock; lck = lck.Next) {
          object ubiBaseObject = lck._velnefenInstance;
          if ((ubiBaseObject != null)) {
            UbiLog.Debug("    " + lck);
          }
        }
      }
    }

    private Lock GetRootLock(UbiBaseObject.Factory factory) {
      UbiClassMap classMap = _cache.GetClassMap(factory);
      return classMap.GetRootLock(true);
    }

    private UbiLock GetSyncRoot() {
      return _cache.MemorySyncRoot;
    }

    /// <summary>
    /// Returns the first entry owned by owner. A null velnefenInstance matches any entry; otherwise
    /// the entry's single record must be that instance. Returns null when nothing matches.
    /// </summary>
    private static Lock LookupLock(Lock rootLock, UbiLockOwner owner, UbiBaseObject velnefenInstance) {
      for (Lock lck = rootLock.Next; lck != rootLock; lck = lck.Next) {
        UbiBaseObject obj = lck._velnefenInstance;
        if (((velnefenInstance == null) || (velnefenInstance == obj))
          && lck.IsOwnedBy(owner)) {
          return lck;
        }
      }
      return null;
    }

    /// <summary>
    /// Only the first entry is checked for Exclusive. New entries are linked right after the root,
    /// so an exclusive entry stops any later table lock. For example, if owner A holds Automatic,
    /// owner B asking for Automatic gets its own entry, but B asking for Exclusive gets Conflict.
    /// </summary>
    private void SyncLockTable(UbiBaseObject.Factory factory, UbiLockOwner owner,
      ModeEnum mode, bool reuse) {
      UbiLockManager.Lock rootLock = GetRootLock(factory);
      UbiLockManager.Lock lck = rootLock.Next;
      if (lck != rootLock) {
        bool isOwnedByCaller = lck.IsOwnedBy(owner);
        if (lck._mode == ModeEnum.Exclusive) {
          if (isOwnedByCaller) {
            // Reaching here means the entry is Exclusive, so reuse succeeds only when Exclusive is
            // requested again.
            if (reuse && (lck._mode == mode)) {
              // the most common case, calling Lock twice
              return;
            }
            // The caller already holds an entry in another mode, or reuse is off. Modes are not
            // upgraded or nested.
            throw new UbiException("invalid lock nesting", new UbiLockManager.ErrorInfo(UbiLockManager.ErrorCode.InvalidNesting, lck));
          } else {
            throw new UbiException("lock conflict", new UbiLockManager.ErrorInfo(UbiLockManager.ErrorCode.Conflict, lck));
          }
        } else if (mode == ModeEnum.Exclusive) {
          if (isOwnedByCaller) {
            if (reuse && (lck._mode == mode)) {
              // the most common case, calling Lock twice
              return;
            }
            throw new UbiException("invalid lock nesting",
              new UbiLockManager.ErrorInfo(UbiLockManager.ErrorCode.InvalidNesting,
                lck));
          } else {
            throw new UbiException("lock conflict",
              new UbiLockManager.ErrorInfo(UbiLockManager.ErrorCode.Conflict, lck));
          }
        } else {
          // Neither side is exclusive, so owners share the class. Each owner may still hold only
          // one entry per class.
          lck = LookupLock(rootLock, owner, null);
          if (lck != null) {
            if (reuse && (lck._mode == mode)) {
              // the most common case, calling Lock twice
              return;
            }
            throw new UbiException("invalid lock nesting", new UbiLockManager.ErrorInfo(UbiLockManager.ErrorCode.InvalidNesting, lck));
          }
        }
      }
      // LinkAfter the root puts the newest entry first, which is the entry the exclusive check
      // above inspects.
      lck = new Lock(rootLock, owner, mode);
      lck.LinkAfter(rootLock);
    }

    private void SyncUnlockTable(UbiBaseObject.Factory factory, UbiLockOwner owner) {
      UbiLockManager.Lock rootLock = GetRootLock(factory);
      UbiLockManager.Lock lck = LookupLock(rootLock, owner, null);
      if (lck == null) {
        return;
      }
      // Clear runs before Unlink so that no record's context still points at an entry that has
      // left the list.
      lck.Clear(); // to clear velnefen object to remove backpointer
      lck.Unlink();
    }

    private void SyncClearTableLocks(UbiBaseObject.Factory factory, UbiLockOwner owner) {
      UbiLockManager.Lock rootLock = GetRootLock(factory);
      UbiLockManager.Lock lck = LookupLock(rootLock, owner, null);
      if (lck == null) {
        return;
      }
      // The table entry stays in the list; only its records are released.
      lck.Clear(); // to clear velnefen object to remove backpointer
    }

    /// <summary>
    /// Maps an instance to the cache's current copy when there is one, so context Lock checks act
    /// on the object the cache holds.
    /// </summary>
    private static UbiBaseObject GetCached(UbiBaseObject velnefenInstance) {
      if (velnefenInstance == null) {
        return null;
      }
      UbiBaseObject context = velnefenInstance.VelnefenContext.CurrentInCache;
      if (context != null)
        return context;
      return velnefenInstance;
    }


    /// <summary>
    /// Returns the lock of another owner that already holds the record, or null when the request
    /// was applied or needed no change. It throws Impossible if the owner has no table entry.
    /// </summary>
    private Lock SyncLockObject(UbiBaseObject.Factory factory,
      UbiLockOwner owner, OperationEnum lockOperation,
    UbiBaseObject obj) {
      obj = GetCached(obj);
      UbiLockManager.Lock rootLock = GetRootLock(factory);
      UbiLockManager.Lock lck = LookupLock(rootLock, owner, null);
      if (lck == null) {
        throw new UbiException("table lock not found", new UbiLockManager.ErrorInfo(
          UbiLockManager.ErrorCode.Impossible, null));
      }

      // Single-record modes hold one record at a time, so the previous record is released first.
      // This also happens for Unlock and when obj is null.
      if (lck._mode == ModeEnum.ManualSingle || lck._mode == ModeEnum.Automatic) {
        lck.Clear();
      }
      if (obj != null) {
        UbiLockManager.Lock otherLock = obj.VelnefenContext.Lock;
        if (otherLock != null) {
          // The record is already this owner's. Returning null makes TryLockObject and LockObject
          // treat it as success.
          if (otherLock._owner.Equals(owner)) {
            // The record is already held by this owner, so only a manual Unlock changes anything.
            if (lockOperation == OperationEnum.Unlock
              && (lck._mode == ModeEnum.ManualMultiple || lck._mode == ModeEnum.ManualSingle)) {
              otherLock.ResetObject(obj);
            }
            return null;
          }
          /* note: shared locks not implemented */
          return otherLock;
        }
        // Exclusive already covers every record of the class, and None tracks none, so neither
        // records the object.
        if (lck._mode != ModeEnum.Exclusive &&
          lck._mode != ModeEnum.None) {
          if (lck._mode == ModeEnum.ManualMultiple
            || lck._mode == ModeEnum.ManualSingle) {
            if (lockOperation == OperationEnum.Lock) {
              lck.SetObject(obj);
            } else if (lockOperation == OperationEnum.Unlock) {
              lck.ResetObject(obj);
            }
          } else if (lck._mode == ModeEnum.Automatic) {
            lck.SetObject(obj);
          } else {
            throw new UbiException("bad lock mode: " + lck._mode?.ToString());
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Ownership is compared by SessionId rather than by owner equality. Any owner in the same
    /// session may therefore release the record. Records without a lock are ignored.
    /// </summary>
    private static void SyncUnlockObject(UbiBaseObject.Factory factory, UbiLockOwner owner,
      UbiBaseObject obj) {
      obj = GetCached(obj);
      Lock lck = (obj == null ? null : obj.VelnefenContext.Lock);
      if (lck == null) {
        return;
      }
      if (!lck._owner.SessionId.Equals(owner.SessionId)) {
        throw new UbiException("lock conflict", new UbiLockManager.ErrorInfo(UbiLockManager.ErrorCode.Conflict, lck));
      }
      lck.ResetObject(obj);
    }

    /// <summary>
    /// True when the record is held by this owner. When the record is unheld, the result is true
    /// only if the owner has a table entry and either no record was given or the entry is
    /// Exclusive. A record held by another owner gives false.
    /// </summary>
    private bool SyncLookupLock(UbiBaseObject.Factory factory, UbiLockOwner owner, UbiBaseObject obj) {
      obj = GetCached(obj);
      Lock lck = (obj == null ? null : obj.VelnefenContext.Lock);
      if (lck != null) {
        if (lck._owner.Equals(owner)) {
          return true;
        }
        return false;
      }
      UbiLockManager.Lock rootLock = GetRootLock(factory);
      lck = LookupLock(rootLock, owner, null);
      if (lck == null) {
        return false;
      }
      if (obj != null && lck._mode != ModeEnum.Exclusive) {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Checks only the record's own back-pointer. A table-wide Exclusive entry of another owner is
    /// therefore not reported here.
    /// </summary>
    private static Lock SyncFindLock(UbiBaseObject.Factory factory, UbiLockOwner owner, UbiBaseObject obj) {
      obj = GetCached(obj);
      Lock lck = (obj == null ? null : obj.VelnefenContext.Lock);
      if (lck != null) {
        if (lck._owner.Equals(owner)) {
          return null;
        }
        return lck;
      }
      return null;
    }


    /// <summary>
    /// Passing false lets the class map return null instead of a root, in which case there is
    /// nothing to clear.
    /// </summary>
    private static void ClearClassMapSessionLocks(UbiClassMap classMap, String sessionId) {
      Lock rootLock = classMap.GetRootLock(false);
      if ((rootLock == null)) {
        return;
      }
      for (Lock lck = rootLock.Next; lck != rootLock;) {
        // Next is saved before Unlink, which detaches the entry from the list.
        Lock next = lck.Next;
        if (lck._owner.SessionId.Equals(sessionId)) {
          lck.Clear();
          lck.Unlink();
        }
        lck = next;
      }
    }

    private void SyncClearSessionLocks(String sessionId) {
      foreach (UbiClassMap classMap in _cache.GetClassMaps()) {
        ClearClassMapSessionLocks(classMap, sessionId);
      }
    }

    private bool SyncIsObjectLocked(UbiBaseObject obj) {
      obj = GetCached(obj);
      // obj is dereferenced without a null check; the public IsObjectLocked filters out null
      // first.
      UbiBaseObject.Factory factory = obj.GetFactory();
      UbiLockManager.Lock rootLock = GetRootLock(factory);
      for (UbiLockManager.Lock lck = rootLock.Next; lck != rootLock; lck = lck.Next) {
        // Any Exclusive entry counts, whoever owns it, since it covers every record of the class.
        if ((lck._mode == ModeEnum.Exclusive) || lck.ContainsObject(obj)) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Reuse is off, so a second call by the same owner throws InvalidNesting.
    /// </summary>
    public void LockTable(UbiBaseObject.Factory factory, UbiLockOwner owner, ModeEnum mode) {
      UbiCore.Assert(owner != null);
      using (new SbfLocker(GetSyncRoot())) {
        DumpLockList(factory, "before LockTable");
        SyncLockTable(factory, owner, mode, false);
        DumpLockList(factory, "after LockTable");
      }
    }

    /// <summary>
    /// Reuse is on, so repeating the same mode for the same owner returns silently.
    /// </summary>
    public void AutoLockTable(UbiBaseObject.Factory factory, UbiLockOwner owner, ModeEnum mode) {
      UbiCore.Assert(owner != null);
      using (new SbfLocker(GetSyncRoot())) {
        DumpLockList(factory, "before AutoLockTable");
        SyncLockTable(factory, owner, mode, true);
        DumpLockList(factory, "after AutoLockTable");
      }
    }

    public void UnlockTable(UbiBaseObject.Factory factory, UbiLockOwner owner) {
      UbiCore.Assert(owner != null);
      using (new SbfLocker(GetSyncRoot())) {
        DumpLockList(factory, "before UnlockTable");
        SyncUnlockTable(factory, owner);
        DumpLockList(factory, "after UnlockTable");
      }
    }

    /// <summary>
    /// Table unlocking is the same whether the lock was taken manually or automatically.
    /// </summary>
    public void AutoUnlockTable(UbiBaseObject.Factory factory, UbiLockOwner owner) {
      UnlockTable(factory, owner);
    }

    public void ClearTableLocks(UbiBaseObject.Factory factory, UbiLockOwner owner) {
      UbiCore.Assert(owner != null);
      using (new SbfLocker(GetSyncRoot())) {
        DumpLockList(factory, "before ClearTableLocks");
        SyncClearTableLocks(factory, owner);
        DumpLockList(factory, "after ClearTableLocks");
      }
    }

    public bool TryLockObject(UbiBaseObject.Factory factory, UbiLockOwner owner,
      OperationEnum lockOperation,
      UbiBaseObject velnefenInstance) {
      UbiCore.Assert(owner != null);
      using (new SbfLocker(GetSyncRoot())) {
        DumpLockList(factory, "before TryLockObject");
        // A conflict gives false instead of an exception; a missing table entry still throws.
        bool result = (SyncLockObject(factory, owner, lockOperation,
          velnefenInstance) == null);
        DumpLockList(factory, "after TryLockObject");
        return result;
      }
    }

    public void LockObject(UbiBaseObject.Factory factory, UbiLockOwner owner,
      OperationEnum lockOperation,
      UbiBaseObject velnefenInstance) {
      UbiCore.Assert(owner != null);
      using (new SbfLocker(GetSyncRoot())) {
        DumpLockList(factory, "before LockObject");
        UbiLockManager.Lock conflict = SyncLockObject(factory, owner,
          lockOperation, velnefenInstance);
        // The error carries the conflicting entry and the record, so callers can read
        // ConflictingOwner and ConflictingMode.
        if ((conflict != null)) {
          throw new UbiException(UbiMetaStrings.ObjectIsLocked(velnefenInstance),
            new UbiLockManager.ErrorInfo(ErrorCode.Conflict, conflict, velnefenInstance));
        }
        DumpLockList(factory, "after LockObject");
      }
    }

    public void UnlockObject(UbiBaseObject.Factory factory, UbiLockOwner owner,
    UbiBaseObject velnefenInstance) {
      UbiCore.Assert(owner != null);
      using (new SbfLocker(GetSyncRoot())) {
        DumpLockList(factory, "before UnlockObject");
        SyncUnlockObject(factory, owner, velnefenInstance);
        DumpLockList(factory, "after UnlockObject");
      }
    }

    public bool LookupLock(UbiBaseObject.Factory factory, UbiLockOwner owner,
    UbiBaseObject velnefenInstance) {
      UbiCore.Assert(owner != null);
      using (new SbfLocker(GetSyncRoot())) {
        return SyncLookupLock(factory, owner, velnefenInstance);
      }
    }

    /// <summary>
    /// Throws only when the record is held by another owner; it changes nothing.
    /// </summary>
    public void VerifyLockAllowed(UbiBaseObject.Factory factory, UbiLockOwner owner, UbiBaseObject velnefenInstance) {
      UbiCore.Assert(owner != null);
      using (new SbfLocker(GetSyncRoot())) {
        Lock conflict = SyncFindLock(factory, owner, velnefenInstance);
        if ((conflict != null)) {
          throw new UbiException("lock conflict",
            new UbiLockManager.ErrorInfo(UbiLockManager.ErrorCode.Conflict, conflict));
        }
      }
    }

    /// <summary>
    /// Walks every class map in the cache and removes all entries whose owner has this SessionId,
    /// together with their records' back-pointers.
    /// </summary>
    public void ClearSessionLocks(String sessionId) {
      using (new SbfLocker(GetSyncRoot())) {
        SyncClearSessionLocks(sessionId);
      }
    }

    /// <summary>
    /// Null is answered without taking the sync root.
    /// </summary>
    public bool IsObjectLocked(UbiBaseObject velnefenInstance) {
      if (velnefenInstance == null) {
        return false;
      }
      using (new SbfLocker(GetSyncRoot())) {
        return SyncIsObjectLocked(velnefenInstance);
      }
    }
  }
}
