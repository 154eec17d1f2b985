/*
 * Provides an immutable map value and a mutable Builder that produces it, both backed by a
 * UbiHashtable in which null keys and values are stored as a private sentinel. A Builder's
 * Snapshot hands its current table to a new UbiMap and sets an aliased flag; the UbiMap
 * constructor marks that table read-only. The next change through the builder first calls Unalias,
 * which clones the table into a fresh writable one, so snapshots never see later edits. Domains
 * record the key and value domains and are looked up by a registry key built from both.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using System;
using System.Collections;
using System.Text;
using System.Xml;

namespace Valdera.Kernel.Collections
{
  public class UbiMap : UbiValue
  {
    /// <summary>
    /// Hashtable rejects null keys, so In swaps null for this object and Out swaps it back. Values
    /// go through the same mapping.
    /// </summary>
    private static readonly object _NULL_OBJ = new object();
    private readonly UbiMap.Domain _domain;
    private readonly UbiHashtable _hash;

    public UbiMap(UbiMap.Domain domain, UbiHashtable hash)
    {
      this._domain = domain;
      this._hash = hash;
      this._hash.SetReadOnly();
    }

    private static object In(object obj) => obj != null ? obj : UbiMap._NULL_OBJ;

    private static object Out(object obj) => obj != UbiMap._NULL_OBJ ? obj : null;

    /// <summary>
    /// A missing key and a key stored with a null value both give null, because the Hashtable
    /// indexer returns null for a missing key.
    /// </summary>
    public object Lookup(object key) => UbiMap.Out(this._hash[UbiMap.In(key)]);

    /// <summary>
    /// Throws for a missing key and also for a key whose value is null.
    /// </summary>
    public object Find(object key)
    {
      object val = this.Lookup(key);
      if (val == null)
        throw new UbiException("key not found: " + key);
      return val;
    }

    public int Count => this._hash.Count;

    public override string ToString()
    {
      StringBuilder stringBuilder = new StringBuilder();
      // Prints the entries as stored, so a null key or value shows up as the sentinel object.
      foreach (object key in (IEnumerable)this._hash.Keys)
        stringBuilder.Append("key:" + key + "  ==> " + this._hash[key]?.ToString() + " \n");
      return stringBuilder.ToString();
    }

    public UbiDomain GetDomain() => _domain;

    public UbiDomain KeyDomain => this._domain.KeyDomain;

    public UbiDomain ValueDomain => this._domain.ValueDomain;

    public UbiCollection Keys
    {
      get
      {
        // The keys are the stored ones, so a null key appears as the sentinel object. The
        // collection is frozen before it is returned.
        UbiCollection ubiCollection = this._domain.KeyDomain.NewCollection();
        ubiCollection.AddEnumeration(this._hash.Keys.GetEnumerator());
        return ubiCollection.Freeze();
      }
    }

    public override bool Equals(object obj)
    {
      if (!(obj is UbiMap))
        return false;
      UbiHashtable hash = ((UbiMap)obj)._hash;
      // Once the counts match, every key of this map must map to an equal value in the other map;
      // a key missing there reads as null.
      int count1 = this._hash.Count;
      int count2 = hash.Count;
      if (count1 != count2)
        return false;
      foreach (object key in (IEnumerable)this._hash.Keys)
      {
        if (!UbiCore.AreEqual(this._hash[key], hash[key]))
          return false;
      }
      return true;
    }

    /// <summary>
    /// Uses only the count, which equal maps share, so it stays consistent with Equals.
    /// </summary>
    public override int GetHashCode() => this._hash.Count;

    public static UbiMap.Domain MakeDomain(
      UbiDomain keyDomain,
      UbiDomain valueDomain,
      bool isBuilder)
    {
      // The registry key joins the type (UbiMap or UbiMap.Builder) with both domains' registration
      // keys, so the map domain and the builder domain for the same pair are separate entries.
      string str = UbiDomain.MakeKey(!isBuilder ? typeof(UbiMap) : typeof(UbiMap.Builder), false, keyDomain.RegistrationKey + "/" + valueDomain.RegistrationKey);
      UbiMap.Domain key = (UbiMap.Domain)UbiDomain.Lookup(str);
      // When the lookup misses, a new Domain is built with the same key.
      if (key == null)
        key = new UbiMap.Domain(str, keyDomain, valueDomain, isBuilder);
      return key;
    }

    [Serializable]
    public class Domain : UbiGenericDomain<UbiMap>
    {
      private readonly UbiDomain _keyDomain;
      private readonly UbiDomain _valueDomain;

      public Domain(
        string key,
        UbiDomain keyDomain,
        UbiDomain valueDomain,
        bool isBuilder)
        : base(19, !isBuilder ? typeof(UbiMap) : typeof(UbiMap.Builder), key, false)
      {
        this._keyDomain = keyDomain;
        this._valueDomain = valueDomain;
      }

      public UbiDomain KeyDomain => this._keyDomain;

      public UbiDomain ValueDomain => this._valueDomain;

      /// <summary>
      /// Maps cannot be compared, or mapped to SQL or XML, so these overrides throw an internal
      /// error. Only ConvertValue accepts input, and it passes through only null or a UbiMap.
      /// </summary>
      public override int CompareValues(object val1, object val2) => throw UbiCore.InternalError("cannot compare, instances are not values!");

      public override string GetSqlTypeString(SbfSqlDialect dialect) => throw UbiCore.InternalError("SQL mapping not supported!");

      public override object GetSqlValue(
        UbiCache cache,
        SbfSqlDialect dialect,
        UbiSqlResultSet rs,
        int colIndex)
      {
        throw UbiCore.InternalError("SQL mapping not supported!");
      }

      public override object ParseValue(string s) => throw UbiCore.InternalError("XML mapping not supported!");

      public override object ConvertValue(object val) => val == null || val is UbiMap ? val : throw UbiCore.InternalError("Cannot convert to map: " + val);

      public override void WriteXmlValue(XmlElement elt, string name, object val, bool forceXmlElement) => throw UbiCore.InternalError("XML mapping not supported!");

      public override object ReadXmlValue(
        UbiBaseWorld world,
        object parent,
        XmlElement elt,
        string name,
        bool forceXmlElement)
      {
        throw UbiCore.InternalError("XML mapping not supported!");
      }

      public virtual UbiMap.Builder NewBuilder() => new UbiMap.Builder(this);

      /// <summary>
      /// Returns the domain for builders of the same key and value domains, found through the same
      /// registry lookup.
      /// </summary>
      public UbiMap.Domain BuilderDomain() => UbiMap.MakeDomain(this._keyDomain, this._valueDomain, true);
    }

    public class Builder : UbiObject, IEnumerable
    {
      protected internal UbiMap.Domain _domain;
      protected internal UbiHashtable _hash;
      /// <summary>
      /// Snapshot sets this when the table is shared with a snapshot map; Unalias clears it after
      /// copying.
      /// </summary>
      protected internal bool _aliased;

      public Builder(UbiMap.Domain domain)
      {
        this._domain = domain;
        this._hash = new UbiHashtable();
      }

      /// <summary>
      /// The sync root applies only to the first table; once Unalias clones it, the copy is its own
      /// sync root.
      /// </summary>
      public Builder(UbiMap.Domain domain, object syncRoot)
      {
        this._domain = domain;
        this._hash = new UbiHashtable(syncRoot);
      }

      public int Count => this._hash.Count;

      public virtual IEnumerator GetEnumerator() => this._hash.GetEnumerator();

      public void Remove(object key)
      {
        this.Unalias();
        this._hash.Remove(UbiMap.In(key));
      }

      public object Lookup(object key) => UbiMap.Out(this._hash[UbiMap.In(key)]);

      public object Find(object key)
      {
        object val = this.Lookup(key);
        if (val == null)
          throw new UbiException("key not found: " + key);
        return val;
      }

      public void Add(object[] objs)
      {
        this.Unalias();
        for (int index = 0; index < objs.Length; ++index)
          this._hash[UbiInteger.Box(index)] = UbiMap.In(objs[index]);
      }

      public string[] StringArray
      {
        get
        {
          // Accepts only a string value domain. The array has one slot per entry and each key is
          // unboxed as its slot index, so after Add of {a, b} the result is {a, b}.
          Type type = this._domain.ValueDomain.Type;
          if (type != typeof(string))
            throw UbiCore.InternalError("bad value domain for UbiMap.StringArray: " + type.FullName);
          string[] stringArray = new string[this._hash.Count];
          foreach (object key in (IEnumerable)this._hash.Keys)
          {
            object obj = this._hash[key];
            int index = UbiInteger.Unbox(key);
            if (index > this._hash.Count)
              throw UbiCore.InternalError("bad index in UbiMap.StringArray: " + index);
            stringArray[index] = (string)UbiMap.Out(obj);
          }
          return stringArray;
        }
      }

      public virtual object Replace(object key, object val)
      {
        this.Unalias();
        return this._hash.Replace(UbiMap.In(key), UbiMap.In(val));
      }

      /// <summary>
      /// In this class it behaves exactly like Replace; the ordered builder gives it a different
      /// meaning.
      /// </summary>
      public virtual object ReplaceSorted(object key, object val)
      {
        this.Unalias();
        return this._hash.Replace(UbiMap.In(key), UbiMap.In(val));
      }

      /// <summary>
      /// Overwrites any existing entry for the key and discards the old value.
      /// </summary>
      public void Add(object key, object val) => this.Replace(key, val);

      public void AddSorted(object key, object val) => this.ReplaceSorted(key, val);

      /// <summary>
      /// Copying only when aliased keeps earlier snapshots unchanged without copying on every edit.
      /// </summary>
      protected internal virtual void Unalias()
      {
        if (!this._aliased)
          return;
        this._hash = (UbiHashtable)this._hash.Clone();
        this._aliased = false;
      }

      public virtual UbiMap Snapshot
      {
        get
        {
          // Setting the flag before sharing makes the next mutator copy the table, which the
          // UbiMap constructor has just made read-only.
          this._aliased = true;
          return new UbiMap(this._domain, this._hash);
        }
      }

      public UbiCollection Keys
      {
        get
        {
          UbiCollection ubiCollection = this._domain.KeyDomain.NewCollection();
          ubiCollection.AddEnumeration(this._hash.Keys.GetEnumerator());
          return ubiCollection.Freeze();
        }
      }

      /// <summary>
      /// Clear calls Unalias first, so earlier snapshots keep their entries.
      /// </summary>
      public virtual void Clear()
      {
        this.Unalias();
        this._hash.Clear();
      }

      public override string ToString()
      {
        StringBuilder stringBuilder = new StringBuilder();
        foreach (object key in (IEnumerable)this._hash.Keys)
          stringBuilder.Append("key:" + key + "  ==> " + this._hash[key]?.ToString() + " \n");
        return stringBuilder.ToString();
      }

      /// <summary>
      /// Follows the current table, so it changes after Unalias clones it.
      /// </summary>
      public object SyncRoot => this._hash.SyncRoot;
    }
  }
}
