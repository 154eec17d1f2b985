using Valdera.Kernel.Core;

namespace Valdera.Kernel.Quantities {

  /**
   *  Interval where bounds are instances of an ordered and immutable type.
   *  The type defines an order, which can be used to compare interval bounds.
   *  This interval is meant to be immutable, unlike {@link BoundedInterval},
   *  this is supposed to hold. You can derive this interval so as to build more
   *  complex intervals.
   */
  public class UbiLineInterval<T>: UbiValue where T:struct, System.IComparable<T>
  {
    private readonly T _beg;
    private readonly T _end;

    /// <summary>
    /// No ordering is enforced between beg and end; a reversed pair makes an empty interval.
    /// </summary>
    public UbiLineInterval(T beg, T end)
    {
      _beg = beg;
      _end = end;
    }

    public bool IsEmpty
    {
      // The end is exclusive in emptiness: an interval with end equal to beg is empty.
      get { return _end.CompareTo(_beg) <= 0; }
    }

    public T Beg
    {
      get { return _beg; }
    }

    public T End
    {
      get { return _end; }
    }
    public override bool Equals(object obj)
    {
      var interval = obj as UbiLineInterval<T>;
      if (interval == null)
        return false;
      // Equality uses CompareTo, so it matches the type's ordering rather than Equals. Two empty
      // intervals with different bounds are not equal.
      return interval._beg.CompareTo(_beg) == 0
        && interval._end.CompareTo(_end) == 0;
    }

    public override int GetHashCode()
    {
      return _beg.GetHashCode() + _end.GetHashCode();
    }
  }
}
