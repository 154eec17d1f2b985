/*
 * Walks a UbiCollection by position, from a start offset to an exclusive end that is fixed when
 * the iterator is built, either over the whole collection or over one page of it. Most
 * constructors start the offset one before the first element, so MoveNext must run before Current
 * is valid. Current reads each element through the collection's indexer or its raw-value accessor,
 * and returns null outside the range.
 */
using System.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Collections
{
  public sealed class UbiCollectionIterator : UbiIterator, IEnumerator
  {
    private readonly UbiCollection _collection;
    private int _offset;
    private readonly int _end;
    private readonly bool _readRawValue;

    /// <summary>
    /// Unlike the other constructors, this one uses the offset as given, so Current is already on
    /// that element before any MoveNext.
    /// </summary>
    internal UbiCollectionIterator(UbiCollection collection, int offset)
    {
      this._collection = collection;
      this._offset = offset;
      this._end = collection.Count;
      this.Name = "";
    }

    internal UbiCollectionIterator(
      UbiCollection collection,
      string name,
      int startPage,
      int pageLength,
      int lastPageLength)
    {
      this._collection = collection;
      this._offset = startPage * pageLength;
      // Example with startPage 2 and pageLength and lastPageLength both 10: the offset is 20; on
      // 35 elements 30 is below 35, so the end is 30; on 28 elements it is not, so the end is 28.
      this._end = this._offset + lastPageLength < collection.Count
        ? this._offset + pageLength
        : collection.Count;
      // Step back one so that the first MoveNext lands on the page's first element.
      this._offset--;
      this.Name = name;
    }

    public UbiCollectionIterator(UbiCollection collection)
      : this(collection, false)
    {
    }

    internal UbiCollectionIterator(UbiCollection collection, bool readRawValue)
    {
      this._collection = collection;
      this._offset = -1;
      this._end = collection.Count;
      this._readRawValue = readRawValue;
      this.Name = "";
    }

    public bool IsValid => this._offset >= 0 && this._offset < this._end;

    public bool HasNext() => this._offset < this._end - 1;

    public override bool MoveNext()
    {
      // When the collection has a MarkerResolver, positions whose Current is null are skipped;
      // otherwise every position counts.
      while (this._offset < this._end - 1)
      {
        ++this._offset;
        if (this._collection.MarkerResolver == null || this.Current != null)
          return true;
      }
      return false;
    }

    public bool MovePrev()
    {
      // Stops at offset 0 and, unlike MoveNext, does not skip null entries.
      if (this._offset <= 0)
        return false;
      this._offset--;
      return true;
    }

    public bool HasPrev() => this._offset > 0;

    public override object Current => this.IsValid
        ? this._readRawValue
          ? this._collection.GetRawValueAt(this._offset)
          : this._collection[this._offset]
        : null;

    /// <summary>
    /// Reports the size of the whole collection, not of the page or the end bound.
    /// </summary>
    public int Count => this._collection.Count;

    public string Name { get; }

    public override void Reset() => this._offset = -1;
  }
}
