/*
 * Presents kernel collections through the standard non-generic ICollection interface, wrapping
 * each element only when it is read. The abstract base forwards Count, SyncRoot and IsSynchronized
 * to the wrapped collection and hands enumeration to an enumerator that calls the subclass's
 * WrapElement on every read of Current. Each subclass casts the raw element to one kernel type
 * (interface, property, transactable or enum) and builds the matching meta-model wrapper. Nothing
 * is cached, so reading the same element twice yields two distinct wrapper objects.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Sage.Shared.MetaModel;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta
{
  internal abstract class UbiAisCollectionBase : ICollection
  {

    private readonly UbiSharedMeta _metaModel;

    /// <summary>
    /// The kernel collection is kept as Wrapped so that domain code can hand the raw collection
    /// back to the kernel; UbiAisCollectionDomain.UnwrapValue does this.
    /// </summary>
    protected UbiAisCollectionBase(UbiSharedMeta metaModel, ICollection collection)
    {
      _metaModel = metaModel;
      Wrapped = collection;
    }

    internal ICollection Wrapped { get; }

    /// <summary>
    /// Subclasses cast obj to their expected kernel type, so a collection holding the wrong element
    /// type fails with an invalid cast only during enumeration, not at construction.
    /// </summary>
    internal abstract object WrapElement(UbiSharedMeta metaModel, object obj);

    #region ICollection Implementation
    public bool IsSynchronized
    {
      get { return Wrapped.IsSynchronized; }
    }
    public int Count
    {
      get { return Wrapped.Count; }
    }
    /// <summary>
    /// Copies the wrapped elements, not the raw ones, by enumerating this; with index 2 and three
    /// elements, slots 2, 3 and 4 are filled, and any range check is left to Array.SetValue.
    /// </summary>
    public void CopyTo(Array array, int index)
    {
      int offset = 0;
      foreach (var element in this)
        array.SetValue(element, index + offset++);
    }
    public object SyncRoot
    {
      get { return Wrapped.SyncRoot; }
    }
    #endregion

    #region IEnumerable Implementation
    public IEnumerator GetEnumerator()
    {
      // Each call starts a new inner enumerator, so separate enumerations do not share position.
      return new UbiAisCollectionEnumerator(_metaModel, this, Wrapped.GetEnumerator());
    }
    #endregion
  }

  internal class UbiAisCollectionEnumerator : IEnumerator
  {
    private readonly UbiSharedMeta _metaModel;
    private readonly UbiAisCollectionBase _collection;
    private readonly IEnumerator _enumerator;

    internal UbiAisCollectionEnumerator(UbiSharedMeta metaModel, UbiAisCollectionBase collection, IEnumerator enumer)
    {
      _metaModel = metaModel;
      _collection = collection;
      _enumerator = enumer;
    }

    #region IEnumerator Stuff
    public void Reset()
    {
      _enumerator.Reset();
    }
    public object Current
    {
      // The element is wrapped afresh on every access, so callers holding Current twice get two
      // different objects for the same element.
      get { return _collection.WrapElement(_metaModel, _enumerator.Current); }
    }
    public bool MoveNext()
    {
      return _enumerator.MoveNext();
    }
    #endregion
  }

  internal class UbiAisEntityDomainCollection : UbiAisCollectionBase
  {
    internal UbiAisEntityDomainCollection(UbiSharedMeta metaModel, ICollection collection)
      : base(metaModel, collection)
    {

    }

    #region Overrides of UbiAisCollectionBase

    internal override object WrapElement(UbiSharedMeta metaModel, object obj)
    {
      return new UbiAisEntityDomain(metaModel, (UbiInterface)obj);
    }

    #endregion
  }

  internal class UbiAisPropertyCollection : UbiAisCollectionBase
  {
    internal UbiAisPropertyCollection(UbiSharedMeta metaModel, ICollection collection)
      : base(metaModel, collection)
    {

    }
    internal override object WrapElement(UbiSharedMeta metaModel, object obj)
    {
      return new UbiAisProperty(metaModel, (UbiProperty)obj);
    }
  }

  internal class UbiAisInstanceCollection : UbiAisCollectionBase
  {
    internal UbiAisInstanceCollection(UbiSharedMeta metaModel, ICollection collection)
      : base(metaModel, collection)
    {

    }

    /// <summary>
    /// This wrapper takes only the transactable; the meta-model reference passed in is not used.
    /// </summary>
    internal override object WrapElement(UbiSharedMeta metaModel, object obj)
    {
      return new UbiAisInstance((UbiTransactable)obj);
    }
  }

  internal class UbiAisEnumValueCollection : UbiAisCollectionBase
  {
    internal UbiAisEnumValueCollection(UbiSharedMeta metaModel, ICollection collection)
      : base(metaModel, collection)
    {

    }

    internal override object WrapElement(UbiSharedMeta metaModel, object obj)
    {
      // The enum value wrapper needs no meta-model reference; a non-enum element fails this cast.
      var elem = (UbiEnum)obj;

      return new UbiAisEnumValue(elem);
    }
  }
}
