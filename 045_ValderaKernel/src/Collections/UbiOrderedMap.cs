/*
 * Adds insertion order to UbiMap by keeping a UbiArrayList of values beside the hashtable. The
 * builder keeps the two in step on Replace, ReplaceSorted, Clear and the string-keyed Remove.
 * Snapshots share both structures under the same aliasing scheme, and Unalias copies both.
 * Enumerating the map or its builder yields values in the list's order, not key-value pairs.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using System;
using System.Collections;

namespace Valdera.Kernel.Collections
{
  public sealed class UbiOrderedMap : UbiMap, IEnumerable
  {
    private readonly UbiArrayList _vector;

    public UbiOrderedMap(UbiMap.Domain domain, UbiHashtable hash, UbiArrayList vector)
      : base(domain, hash)
    {
      this._vector = vector;
      this._vector.SetReadOnly();
    }

    /// <summary>
    /// Only the upper bound is checked here; the index is a position in the value list.
    /// </summary>
    public object this[int index] => index < this._vector.Count ? this._vector[index] : throw new UbiException("item index is invalid in UbiOrderedMap: value=" + index + "  max=" + _vector.Count);

    public new IEnumerator GetEnumerator() => this._vector.GetEnumerator();

    public sealed new class Builder : UbiMap.Builder, IEnumerable
    {
      private UbiArrayList _vector;

      public Builder(UbiMap.Domain domain)
        : base(domain)
      {
        // The list shares the hashtable's sync root.
        this._vector = new UbiArrayList(this.SyncRoot);
      }

      public Builder(UbiMap.Domain domain, object syncRoot)
        : base(domain, syncRoot)
      {
        this._vector = new UbiArrayList(syncRoot);
      }

      public object this[int index] => index < this._vector.Count ? this._vector[index] : throw new UbiException("item index is invalid in UbiOrderedMap: value=" + index + "  max=" + _vector.Count);

      /// <summary>
      /// Only calls with a string-typed key reach this overload. A call through a UbiMap.Builder
      /// reference, or with an object key, uses the base Remove and leaves the list as it was. The
      /// value is looked up before the base removal erases it.
      /// </summary>
      public void Remove(string key)
      {
        this.Unalias();
        this._vector.Remove(this.Lookup(key));
        base.Remove(key);
      }

      /// <summary>
      /// Returns the live list, so changes made through it skip Unalias and are seen by any
      /// snapshot that shares it.
      /// </summary>
      public UbiArrayList GetVector() => this._vector;

      public override object Replace(object key, object val)
      {
        this.Unalias();
        // The base returns the previous stored value. Removing it and appending the new one moves
        // a re-set key's value to the end of the order.
        object obj = base.Replace(key, val);
        if (obj != null)
          this._vector.Remove(obj);
        this._vector.Add(val);
        return obj;
      }

      public override object ReplaceSorted(object key, object val)
      {
        this.Unalias();
        object obj = base.ReplaceSorted(key, val);
        if (obj != null)
          this._vector.Remove(obj);
        // AddSorted places the value by the list's ordering instead of at the end.
        this._vector.AddSorted(val);
        return obj;
      }

      protected internal override void Unalias()
      {
        if (!this._aliased)
          return;
        // The flag is checked above because the base call clears it; the list is cloned after the
        // base has cloned the table.
        base.Unalias();
        this._vector = (UbiArrayList)this._vector.Clone();
        this._aliased = false;
      }

      public override UbiMap Snapshot
      {
        get
        {
          this._aliased = true;
          return new UbiOrderedMap(this._domain, this._hash, this._vector);
        }
      }

      /// <summary>
      /// This calls Unalias first, so it does not clear structures that snapshots share.
      /// </summary>
      public override void Clear()
      {
        this.Unalias();
        this._vector.Clear();
        base.Clear();
      }

      public override IEnumerator GetEnumerator() => this._vector.GetEnumerator();

      /// <summary>
      /// Enumerates the hashtable's entries, not the ordered values.
      /// </summary>
      public IEnumerator GetMapEnumerator() => base.GetEnumerator();
    }

    [Serializable]
    public class Domain : UbiMap.Domain
    {
      public Domain(
        string key,
        UbiDomain keyDomain,
        UbiDomain valueDomain,
        bool isBuilder)
        : base(key, keyDomain, valueDomain, isBuilder)
      {
      }

      public override UbiMap.Builder NewBuilder() => new UbiOrderedMap.Builder(this);
    }
  }
}
