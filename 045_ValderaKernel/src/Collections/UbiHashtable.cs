/*
 * Extends Hashtable so that indexer reads and writes, the key and value views, Contains, Remove,
 * Clear, Clone and AddRange each call SbfCollectionHelper.CheckThreading first. Each call passes
 * the read-only flag and whether it writes. The owning thread id is taken when the table is built
 * and taken again after deserialization. The sync root defaults to the table itself but can be
 * replaced. SetReadOnly only sets the flag; nothing here clears it.
 */
using Valdera.Kernel.Core;
using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Valdera.Kernel.Collections
{
  [Serializable]
  public class UbiHashtable : Hashtable, IDeserializationCallback, ISbfCollectionThreadSafe
  {
    [NonSerialized]
    private long _threadId;
    private bool _isReadOnly;
    private object _syncRoot;
    /// <summary>
    /// Null means the table has no setting of its own; only the constructor taking
    /// checkMultiThreadAccess sets it.
    /// </summary>
    private bool? _multiThreadAccessChecking;

    public UbiHashtable()
    {
      this._syncRoot = this;
      this._threadId = UbiCurrentThread.ThreadId;
    }

    internal UbiHashtable(object syncRoot, bool checkMultiThreadAccess)
      : this(syncRoot)
    {
      this._multiThreadAccessChecking = new bool?(checkMultiThreadAccess);
    }

    public UbiHashtable(object syncRoot)
      : this() => this._syncRoot = syncRoot;

    /// <summary>
    /// Repeats the default constructor's setup because it must chain to the base constructor that
    /// takes a capacity.
    /// </summary>
    public UbiHashtable(int capacity)
      : base(capacity)
    {
      this._syncRoot = this;
      this._threadId = UbiCurrentThread.ThreadId;
    }

    /// <summary>
    /// Leaves the thread id and sync root unset; OnDeserialization fills them in.
    /// </summary>
    public UbiHashtable(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    public override bool IsReadOnly => this._isReadOnly;

    public void SetReadOnly() => this._isReadOnly = true;

    public override object SyncRoot => this._syncRoot;

    public void FixSyncRoot() => this._syncRoot = new UbiLock();

    public override object this[object key]
    {
      get
      {
        SbfCollectionHelper.CheckThreading(this, this._isReadOnly, false);
        return base[key];
      }
      set
      {
        SbfCollectionHelper.CheckThreading(this, this._isReadOnly, true);
        base[key] = value;
      }
    }

    public override ICollection Keys
    {
      get
      {
        SbfCollectionHelper.CheckThreading(this, this._isReadOnly, false);
        return base.Keys;
      }
    }

    public override ICollection Values
    {
      get
      {
        SbfCollectionHelper.CheckThreading(this, this._isReadOnly, false);
        return base.Values;
      }
    }

    public void AddRange(UbiHashtable table)
    {
      if (table == null)
        return;
      SbfCollectionHelper.CheckThreading(this, this._isReadOnly, true);
      foreach (object key in (IEnumerable)table.Keys)
        this[key] = table[key];
    }

    public override object Clone()
    {
      SbfCollectionHelper.CheckThreading(this, this._isReadOnly, false);
      // The copy is a fresh table that is writable, owned by the calling thread and its own sync
      // root, whatever settings this table has.
      UbiHashtable ht = new UbiHashtable();
      foreach (object key in (IEnumerable)this.Keys)
        ht[key] = this[key];
      return ht;
    }

    public override void Remove(object key)
    {
      SbfCollectionHelper.CheckThreading(this, this._isReadOnly, true);
      base.Remove(key);
    }

    public override void Clear()
    {
      SbfCollectionHelper.CheckThreading(this, this._isReadOnly, true);
      base.Clear();
    }

    public override bool Contains(object key)
    {
      SbfCollectionHelper.CheckThreading(this, this._isReadOnly, false);
      return base.Contains(key);
    }

    /// <summary>
    /// Reads and then writes through the indexer, so both threading checks run. Returns the old
    /// value, or null if the key was absent.
    /// </summary>
    public object Replace(object key, object item)
    {
      object obj = this[key];
      this[key] = item;
      return obj;
    }

    /// <summary>
    /// Count does not go through the threading check.
    /// </summary>
    public bool IsEmpty => this.Count == 0;

    public override void OnDeserialization(object sender)
    {
      base.OnDeserialization(sender);
      // The thread id is not serialized, so the thread that deserializes the table becomes its
      // owner.
      this._threadId = UbiCurrentThread.ThreadId;
      if (this._syncRoot == null)
        this._syncRoot = this;
    }

    public long OwnerThreadId => this._threadId;

    public bool? MultiThreadAccessChecking
    {
      get => this._multiThreadAccessChecking;
      set => this._multiThreadAccessChecking = value;
    }
  }
}
