using System;
using System.Collections.Generic;
using System.Linq;

using Valdera.Kernel.Collections;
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
    ///   Public class UbiLockManager.ErrorInfo implements an object that encapsulates
    ///   the cause of a lock failure.  The following types of failures are possible:
    ///   1) Attempt to lock when members are already locked.
    ///   2) Attempt to lock when the class is already completely locked.
    ///   3) Attempt to lock when the current member is already locked.
    ///   In cases 1-2, ConflictingMode will be non-null;
    ///   in cases 2-3, ConflictingOwner will be non-null;
    ///   in all cases, there will be an explanatory message
    /// </summary>

    [Serializable]
    public sealed class ErrorCode : UbiEnum {
      /// <summary>
      /// Values are fixed singletons, so callers compare codes by reference, as this file does with
      /// modes.
      /// </summary>
      private ErrorCode(int i) : base(i) {
      }
      public static readonly ErrorCode InvalidNesting = new ErrorCode(1);
      public static readonly ErrorCode Impossible = new ErrorCode(2);
      public static readonly ErrorCode Conflict = new ErrorCode(3);

      public static readonly Domain DefaultDomain = new Domain(typeof(ErrorCode), true);
    }

    [Serializable]
    public sealed class ModeEnum : UbiEnum {
      private ModeEnum(int i) : base(i) {
      }
      /// <summary>
      /// None and Exclusive never get a record list; only ManualMultiple allocates one in the Lock
      /// constructor.
      /// </summary>
      public static readonly ModeEnum None = new ModeEnum(0);
      public static readonly ModeEnum Exclusive = new ModeEnum(1);
      public static readonly ModeEnum Automatic = new ModeEnum(2);
      public static readonly ModeEnum ManualSingle = new ModeEnum(3);
      public static readonly ModeEnum ManualMultiple = new ModeEnum(4);

      /// <summary>
      /// The "new" keyword hides the DefaultDomain that is inherited alongside the one ErrorCode
      /// declares.
      /// </summary>
      public static new readonly Domain DefaultDomain = new Domain(typeof(ModeEnum), true);
    }

    [Serializable]
    public sealed class OperationEnum : UbiEnum {
      private OperationEnum(int i) : base(i) {
      }
      /// <summary>
      /// Unlock is 0, so a default-valued operation means release; NoChange makes SyncLockObject
      /// neither set nor reset a record.
      /// </summary>
      public static readonly OperationEnum Unlock = new OperationEnum(0);
      public static readonly OperationEnum Lock = new OperationEnum(1);
      public static readonly OperationEnum NoChange = new OperationEnum(2);

      public static new readonly Domain DefaultDomain = new Domain(typeof(OperationEnum), true);
    }

    public sealed class PolicyFlag {
      public PolicyFlag() {
      }
    }

    /// <summary>
    /// Reports why a lock request failed. ConflictingOwner and ConflictingMode are null when no
    /// lock was supplied, as in the "table lock not found" case.
    /// </summary>
    public class ErrorInfo {
      internal ErrorInfo(ErrorCode code,
                         Lock lck, UbiBaseObject velnefenInstance) {
        Code = code;
        this._lock = lck;
        ConflictingObject = velnefenInstance;
      }
      internal ErrorInfo(ErrorCode code, Lock lck) {
        Code = code;
        this._lock = lck;
      }
      public ErrorCode Code {
        get;
      }
      public UbiLockOwner ConflictingOwner {
        get {
          return _lock != null ? _lock._owner : null;
        }
      }
      public ModeEnum ConflictingMode {
        get {
          return _lock != null ? _lock._mode : null;
        }
      }
      public UbiBaseObject ConflictingObject {
        get;
      }
      private readonly Lock _lock;
      public string GetMessage() {
        // Every part is null-tolerant, so a missing code, owner or mode prints as empty text
        // instead of throwing.
        return Code?.ToString() + ": owner=" + ConflictingOwner?.ToString() + ", mode=" + (ConflictingMode?.ToString());
      }
    }

    /// <summary>
    /// One entry in a class map's circular list. The root entry, built with only a class map, is a
    /// sentinel with no owner or mode; the list is empty when root.Next is the root.
    /// </summary>
    internal sealed class Lock : UbiDoubleLink { // ApplicationLock
      private readonly UbiClassMap _classMap;
      internal readonly UbiLockOwner _owner;
      /// <summary>
      /// Set only in ManualSingle and Automatic modes; ManualMultiple keeps its records in _objects
      /// instead.
      /// </summary>
      internal UbiBaseObject _velnefenInstance;  // to support setting the context lock property
      internal readonly UbiArrayList _objects;
      internal ModeEnum _mode;

      internal Lock(UbiClassMap classMap) {
        this._classMap = classMap;
      }
      internal Lock(Lock rootLock, UbiLockOwner owner, ModeEnum mode) {
        this._classMap = rootLock._classMap;
        this._owner = owner;
        this._mode = mode;
        // The record list shares the cache's memory lock, the same one the manager's public
        // methods take.
        _objects = mode == ModeEnum.ManualMultiple ? new UbiArrayList(_classMap.Cache.MemorySyncRoot) : null;
      }
      public override string ToString() {
        // Throws if _velnefenInstance is null, so it suits only locks that currently hold a single
        // record.
        return "object=" + _velnefenInstance.FriendlyName + ", owner = " + _owner?.ToString();
      }
      internal Lock Next {
        get {
          return (Lock)NextLink;
        }
      }
      internal bool IsOwnedBy(UbiLockOwner owner) {
        // Throws on the root sentinel, whose owner is null; callers start walking at root.Next for
        // this reason.
        return this._owner.Equals(owner);
      }
      /// <summary>
      /// Removes the back-pointer from each locked record to this lock, so those records no longer
      /// report it as their holder.
      /// </summary>
      internal void Clear() {
        if (_mode == ModeEnum.ManualMultiple) {
          for (int i = 0; i < _objects.Count; i++) {
            ((UbiBaseObject)this._objects[i]).VelnefenContext.Lock = (null);
          }
          _objects.Clear();
          return;
        }
        if (this._velnefenInstance != null) {
          this._velnefenInstance.VelnefenContext.Lock = (null);
          this._velnefenInstance = null;
        }
      }
      /// <summary>
      /// Each record's context points back at this lock; that pointer is how later calls find a
      /// record's holder without walking the list.
      /// </summary>
      internal void SetObject(UbiBaseObject velnefenInstance) {
        if (_mode == ModeEnum.ManualMultiple) {
          _objects.Add(velnefenInstance);
          velnefenInstance.VelnefenContext.Lock = this;
          return;
        }
        UbiCore.Assert(_mode == ModeEnum.ManualSingle || _mode == ModeEnum.Automatic);
        this._velnefenInstance = velnefenInstance;
        velnefenInstance.VelnefenContext.Lock = this;
      }
      /// <summary>
      /// Only the removed record loses its back-pointer. In ManualMultiple, other records stay
      /// listed and locked.
      /// </summary>
      internal void ResetObject(UbiBaseObject velnefenInstance) {
        if (_mode == ModeEnum.ManualMultiple) {
          _objects.Remove(velnefenInstance);
          velnefenInstance.VelnefenContext.Lock = null;
          return;
        }
        UbiCore.Assert(_mode == ModeEnum.ManualSingle || _mode == ModeEnum.Automatic);
        this._velnefenInstance = null;
        velnefenInstance.VelnefenContext.Lock = null;
      }
      /// <summary>
      /// Checks both storage forms, so it works whatever the mode.
      /// </summary>
      internal bool ContainsObject(UbiBaseObject velnefenInstance) {
        if (this._velnefenInstance == velnefenInstance) {
          return true;
        }
        if (_objects != null && _objects.Contains(velnefenInstance)) {
          return true;
        }
        return false;
      }
    }
  }
}
