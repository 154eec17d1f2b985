/*
 * Gives UbiCollection a typed IList<T> face: each member forwards to the base and casts the result
 * to T or to UbiList<T>. Element checking, sorting, filtering and key lookup all happen in the
 * base. This class only sets the element domain from T when none is given, and it overrides the
 * NewCollection hooks so they create UbiList<T>. Enumeration goes through a small wrapper that
 * casts each element.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Valdera.Kernel.Collections
{
  [Serializable]
  public class UbiList<T> : UbiCollection, IList<T>, ICollection<T>, IEnumerable<T>, IEnumerable
  {
    [Obsolete("use alternate constructor with boolean readOnly parameter at the end")]
    public UbiList(
      UbiDomain eltDomain,
      object[] contents,
      UbiExpression[] sortExpressions,
      int sortBits,
      object[] restrictingValues)
      : base(eltDomain, contents, sortExpressions, sortBits, restrictingValues)
    {
    }

    public UbiList(
      UbiDomain eltDomain,
      object[] contents,
      UbiExpression[] sortExpressions,
      int sortBits,
      object[] restrictingValues,
      bool readOnly)
      : base(eltDomain, contents, sortExpressions, sortBits, restrictingValues, readOnly)
    {
    }

    /// <summary>
    /// No sort expressions, no sort bits and no restricting values, so this is an unsorted list
    /// over the given contents.
    /// </summary>
    public UbiList(UbiDomain eltDomain, object[] contents, bool readOnly)
      : base(eltDomain, contents, UbiExpression.EmptyArray, 0, null, readOnly)
    {
    }

    /// <summary>
    /// The element domain comes from typeof(T). The list starts empty, unsorted and writable.
    /// </summary>
    /// <summary>
    /// A list with the same elements, for callers that work on lists.
    /// </summary>
    public static implicit operator List<T>(UbiList<T> list) => list == null ? null : new List<T>(list);

    public UbiList()
      : base(UbiDomain.ForType(typeof(T)), null, UbiExpression.EmptyArray, 0, null, false)
    {
    }

    /// <summary>
    /// Adds each item in order through Add; a null sequence throws as soon as the loop starts.
    /// </summary>
    public UbiList(IEnumerable<T> items)
      : this()
    {
      foreach (T item in items)
        Add(item);
    }

    /// <summary>
    /// Wraps an existing collection under a given domain; Convert uses this with the domain of T.
    /// </summary>
    internal UbiList(UbiDomain eltDomain, UbiCollection coln)
      : base(eltDomain, coln)
    {
    }

    public new T this[int index]
    {
      // The cast throws if the stored element is not a T.
      get => (T)base[index];
      set => base[index] = value;
    }

    public new IEnumerator<T> GetEnumerator() => new UbiList<T>.EnumeratorWrapper(base.GetEnumerator());

    public void Insert(int index, T element) => base.Insert(index, element);

    public void CopyTo(T[] array, int arrayIndex) => base.CopyTo(array, arrayIndex);

    /// <summary>
    /// Returns true in every case, so callers cannot learn from the result whether anything was
    /// removed.
    /// </summary>
    public bool Remove(T element)
    {
      base.Remove(element);
      return true;
    }

    public new UbiList<T> Freeze() => (UbiList<T>)base.Freeze();

    public void Add(T element) => base.Add(element);

    public new T UniqueElement => (T)base.UniqueElement;

    public new T FirstElement => (T)base.FirstElement;

    public new T LastElement => (T)base.LastElement;

    public bool Contains(T element) => base.Contains(element);

    public int IndexOf(T element) => base.IndexOf(element);

    public new T GetObjectAtKey(object[] key) => (T)base.GetObjectAtKey(key);

    /// <summary>
    /// Takes the key values as params and uses the same base lookup as GetObjectAtKey;
    /// FindObjectAtValue does the same for FindObjectAtKey.
    /// </summary>
    public T GetObjectAtValue(params object[] values) => (T)base.GetObjectAtKey(values);

    public new T FindObjectAtKey(object[] key) => (T)base.FindObjectAtKey(key);

    public T FindObjectAtValue(params object[] values) => (T)base.FindObjectAtKey(values);

    public T LookupObject(T element) => (T)base.LookupObject(element);

    public new UbiList<T> Sorted(UbiExpression[] expressions, int sortBits) => (UbiList<T>)base.Sorted(expressions, sortBits);

    public new UbiList<T> Sorted(UbiExpression expression) => (UbiList<T>)base.Sorted(expression);

    public new UbiList<T> Sorted(UbiProperty prop) => (UbiList<T>)base.Sorted(prop);

    public new UbiList<T> SortedBy(string expressionsStr) => (UbiList<T>)base.SortedBy(expressionsStr);

    public new UbiList<T> SortedBy(IComparer comparator) => (UbiList<T>)base.SortedBy(comparator);
    /// <summary>
    /// Comparer&lt;T&gt;.Create turns the typed comparer into one whose non-generic Compare casts
    /// both objects to T, which lets the base's untyped sort use it.
    /// </summary>
    public UbiList<T> SortedBy(IComparer<T> comparator) => SortedBy((IComparer)Comparer<T>.Create(comparator.Compare));

    public new UbiList<T> SuchThat(UbiExpression predicate) => (UbiList<T>)base.SuchThat(predicate);

    public new UbiList<T> SuchThat(string predicateStr) => (UbiList<T>)base.SuchThat(predicateStr);

    public new T FirstElementSuchThat(UbiExpression predicate) => (T)base.FirstElementSuchThat(predicate);

    public new T FirstElementSuchThat(string predicateStr) => (T)base.FirstElementSuchThat(predicateStr);

    public new UbiList<T> DistinctOn(UbiExpression[] expressions) => (UbiList<T>)base.DistinctOn(expressions);

    public new UbiList<T> DistinctOn(UbiExpression expression) => (UbiList<T>)base.DistinctOn(expression);

    public new UbiList<T> DistinctOn(string expressionsStr) => (UbiList<T>)base.DistinctOn(expressionsStr);

    public new UbiList<T> MergedWith(IEnumerable<T> enumerable) => (UbiList<T>)base.MergedWith(enumerable);

    public new UbiList<T> ExtractRange(int index, int len) => (UbiList<T>)base.ExtractRange(index, len);

    public new UbiList<T> MakeWriteable() => (UbiList<T>)base.MakeWriteable();

    /// <summary>
    /// Uses Convert rather than a cast, so the result is a UbiList&lt;T&gt; even when the base
    /// returns a plain UbiCollection.
    /// </summary>
    public new UbiList<T> MakeReadOnly() => UbiList<T>.Convert(base.MakeReadOnly());

    public new UbiList<T> MakeEmpty(bool sorted) => (UbiList<T>)base.MakeEmpty(sorted);

    public static UbiList<T> Convert(UbiCollection coln) => new UbiList<T>(UbiDomain.ForType(typeof(T)), coln);

    /// <summary>
    /// Both hooks make new collections of this same type with the same element domain. The casts in
    /// Sorted, SuchThat and the other wrappers succeed only when the base builds its results
    /// through these hooks.
    /// </summary>
    protected override UbiCollection NewCollection() => new UbiList<T>(this.ElementDomain, null);

    protected override UbiCollection NewCollection(
      object[] contents,
      UbiExpression[] sortExpressions,
      int sortBits,
      object[] restrictingValues,
      bool readOnly)
    {
      return new UbiList<T>(this.ElementDomain, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }

    private class EnumeratorWrapper : IEnumerator<T>, IDisposable, IEnumerator
    {
      private readonly IEnumerator _enumerator;

      public EnumeratorWrapper(IEnumerator enumerator) => this._enumerator = enumerator;

      /// <summary>
      /// Casts each element to T, so an element of the wrong type throws here during iteration.
      /// </summary>
      public T Current => (T)this._enumerator.Current;

      /// <summary>
      /// Resetting the wrapped enumerator is all the cleanup Dispose does.
      /// </summary>
      public void Dispose() => this._enumerator.Reset();

      object IEnumerator.Current => this._enumerator.Current;

      public bool MoveNext() => this._enumerator.MoveNext();

      public void Reset() => this._enumerator.Reset();
    }
  }
}
