/*
 * Holds a half-open span as two millisecond counts and derives timestamps, durations, shifts and
 * intersections from them; each operation returns a new range instead of changing this one.
 */
using System;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.DateTime
{

// Represents a range of timestamps specified by {start, end}
// Start is inclusive; end is exclusive

  [Serializable]
  public sealed class UbiTimestampRange : UbiValue
  {
    /// <summary>
    /// Nothing checks that beg precedes end, so a reversed range is kept as given; null arguments
    /// throw.
    /// </summary>
    public UbiTimestampRange(UbiTimestamp beg, UbiTimestamp end)
    {
      _beg = beg.Millis;
      _end = end.Millis;
    }

    public UbiTimestampRange(UbiTimestamp beg, UbiDuration duration)
    {
      _beg = beg.Millis;
      _end = _beg + duration.Millis;
    }

    public UbiTimestampRange(long begMillis, long endMillis)
    {
      _beg = begMillis;
      _end = endMillis;
    }

    public override bool Equals(object obj)
    {
      UbiTimestampRange that = obj as UbiTimestampRange;
      if (that == null)
        return false;
      return _beg == that._beg && _end == that._end;
    }

    public override int GetHashCode()
    {
      // The sum is truncated to int, so different ranges with the same sum collide.
      return (int)(_beg + _end);
    }

    public UbiTimestamp Start
    {
      get { return new UbiTimestamp(_beg); }
    }

    public UbiTimestamp End
    {
      get { return new UbiTimestamp(_end); }
    }

    public long StartMillis
    {
      get { return _beg; }
    }

    public long EndMillis
    {
      get { return _end; }
    }

    public UbiDuration Duration
    {
      get { return new UbiDuration(_end - _beg, UbiDuration.UnitEnum.Millisecond); }
    }

    /// <summary>
    /// True only for equal bounds.
    /// </summary>
    public bool IsEmpty
    {
      get { return _beg == _end; }
    }

    public UbiDuration GetDuration(UbiDuration.UnitEnum unit)
    {
      UbiDuration duration = Duration;
      return duration.ForUnit(unit);
    }

    public UbiTimestampRange ShiftedBy(UbiDuration duration)
    {
      long millis = duration.Millis;
      return new UbiTimestampRange(_beg + millis, _end + millis);
    }

    /// <summary>
    /// Offsets both ends by the gap to start, keeping the length: [100, 250) moved to 1000 becomes
    /// [1000, 1150).
    /// </summary>
    public UbiTimestampRange MovedTo(UbiTimestamp start)
    {
      long millis = start.Millis - _beg;
      return new UbiTimestampRange(_beg + millis, _end + millis);
    }

    public bool Intersects(UbiTimestampRange interval)
    {
      // Strict comparisons mean ranges that only touch, like [0, 10) and [10, 20), do not
      // intersect.
      return _end > interval._beg && _beg < interval._end;
    }

    public UbiTimestampRange Inter(UbiTimestampRange interval)
    {
      if (Intersects(interval))
        return new UbiTimestampRange(Math.Max(_beg, interval._beg), Math.Min(_end, interval._end));
      // Disjoint inputs return the shared EmptyRange at 0.
      return EmptyRange;
    }

    public static readonly UbiTimestampRange EmptyRange = new UbiTimestampRange(0L, 0L);

    private readonly long _beg;
    private readonly long _end;
  }
}
