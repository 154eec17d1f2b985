/*
 * Keeps a rolling histogram of values over hour-of-week slices, stored as a ring of cells that
 * covers periodCount weeks. AddValue works out which hour slice the current time falls in and puts
 * the value into that slice's cell, under the range index that the subclass's GetRange gives. The
 * copy constructor makes a frozen view of the ring, and GetCell reads that view by timestamp.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace Valdera.Kernel.Util {
public abstract class UbiHistoData : UbiObject {

  [Serializable]
  public enum TypeEnum {
    /// <summary>
    /// any hour in a week (monday 14h)
    /// </summary>
    HoursInWeek = 1
  }

  /// <summary>
  /// Counts of hits per value range for one slice, plus the running minimum, maximum and sum, so
  /// the average comes from the sum divided by the hit count.
  /// </summary>
  public class Cell {
    internal int [] _hits;
    internal int _hitCount;
    internal double _min;
    internal double _max;
    internal double _sum;
    internal long _slice; // absolute slice number since _millis0 this cell belongs to

    internal Cell (int rangeCount) {
      _hits = new int [rangeCount];
    }

    internal Cell (Cell cell) {
      _hits = new int [cell._hits.Length];
      _hitCount = cell._hitCount;
      Array.Copy (cell._hits, 0, _hits, 0, _hits.Length);
      _min = cell._min;
      _max = cell._max;
      _sum = cell._sum;
      _slice = cell._slice;
    }

    /// <summary>
    /// Copies the hits array, so later AddValue calls on this cell do not change the copy.
    /// </summary>
    internal Cell Snapshot {
      get {
        return new Cell (this);
      }
    }

    /// <summary>
    /// add a value range hit
    /// </summary>
    /// <param name="range"></param>
    /// <param name="val"></param>
    public void AddValue (int range, double val) {
      _hits [range]++;
      _hitCount++;
      _sum += val;
      // The first hit sets both bounds, because _min and _max start at 0; for example, adding 5
      // and then 3 gives a minimum of 3, a maximum of 5 and an average of 4.
      if (_hitCount == 1 || _min > val)
        _min = val;
      if (_hitCount == 1 || _max < val)
        _max = val;
    }

    public int HitCount {
      get {
        return _hitCount;
      }
    }

    /// <summary>
    /// A range outside the array counts as zero instead of throwing.
    /// </summary>
    public int GetRangeHits (int range) {
      if (range < 0 || range >= _hits.Length)
        return 0;
      else
        return _hits [range];
    }

    public double MinValue {
      get {
        return _min;
      }
    }

    public double MaxValue {
      get {
        return _max;
      }
    }

    public double AverageValue {
      get {
        return _hitCount == 0 ? 0 : _sum / _hitCount;
      }
    }
  }
  // we choose an hour of week option
  private TypeEnum _type;
  private long _millis0;
  private long _millis1;
  private readonly int _rangeCount;
  private readonly int _periodCount;
  private int _slicesPerPeriod;
  private int _millisPerSlice;
  private readonly Cell [] _cells;
  private int _lastSlice; // index of last cell
  private readonly Cell _emptyCell;

  protected internal abstract int GetRange (double val);

  /**
   * constructor
   * @param type kind of period slicing
   * @param periodCount duration of a run in number of periods (= cell0.duration * number_of_cells)
   * @param rangeCount number of ranges for counting
   */
  public UbiHistoData (TypeEnum type, int periodCount, int rangeCount) {
    _type = type;
    _periodCount = periodCount;
    _rangeCount = rangeCount;
    UbiCore.Assert (_type == TypeEnum.HoursInWeek);
    _millis0 = new UbiDate ().Millis;
    _slicesPerPeriod = 7 * 24;
    _millisPerSlice = (int) UbiDuration.MillisPerHour;
    // There is one cell per hour of the week for each period; a periodCount of 2 gives 336 cells.
    _cells = new Cell [_slicesPerPeriod * _periodCount];
    for (int i = 0; i < _cells.Length; i++)
      _cells [i] = new Cell (_rangeCount);
    _lastSlice = -1;
    _emptyCell = new Cell (_rangeCount);
  }

  /// <summary>
  /// Cells are shared by reference except the last written one, which is copied because the source
  /// keeps adding to it; the source replaces any other cell with a new one rather than changing it.
  /// _millis1 records when the copy was made.
  /// </summary>
  protected internal UbiHistoData (UbiHistoData data) {
    _type = data._type;
    _periodCount = data._periodCount;
    _rangeCount = data._rangeCount;
    _millis0 = data._millis0;
    _slicesPerPeriod = data._slicesPerPeriod;
    _millisPerSlice = data._millisPerSlice;
    _lastSlice = data._lastSlice;
    _cells = new Cell [_slicesPerPeriod * _periodCount];
    for (int i = 0; i < _cells.Length; i++) {
      _cells [i] = data._cells [i];
      if (i == _lastSlice)
        _cells [i] = _cells [i].Snapshot;
    }
    _emptyCell = data._emptyCell;
    _millis1 = (System.DateTime.Now.Ticks - 621355968000000000L) / TimeSpan.TicksPerMillisecond;
  }

  public void AddValue (double val) {
    long now = (System.DateTime.Now.Ticks - 621355968000000000L) / TimeSpan.TicksPerMillisecond;
    long absSlice = (now - _millis0) / _millisPerSlice;
    int slice = (int) (absSlice % (_periodCount * _slicesPerPeriod));
    // A slot is reused once per lap of the ring, so with 336 cells, absolute slices 64 and 400
    // both land on slot 64; the stored _slice shows whether the slot still holds data from an
    // earlier lap.
    if (slice != _lastSlice || _cells [slice]._slice != absSlice) {
      _cells [slice] = new Cell (_rangeCount);
      _cells [slice]._slice = absSlice;
      _lastSlice = slice;
    }
    int range = GetRange (val);
		
    // clamps range in [0,num[
    if (range < 0)
      range = 0;
    else if (range >= _rangeCount)
      range = _rangeCount - 1;
    _cells [slice].AddValue (range, val);
  }

  /// <summary>
  /// Times before the start, at or after the copy time, or more than one full ring before the copy
  /// time all return the shared empty cell.
  /// </summary>
  public Cell GetCell (long millis) {
    if (millis < _millis0 || millis >= _millis1)
      return _emptyCell;
    else if (millis < _millis1 - (long) _periodCount * _slicesPerPeriod * _millisPerSlice)
      return _emptyCell;
    else {
      long absSlice = (millis - _millis0) / _millisPerSlice;
      int slice = (int) (absSlice % (_periodCount * _slicesPerPeriod));
      // a cell still holding data of an earlier lap is reported as empty
      return _cells [slice]._slice == absSlice ? _cells [slice] : _emptyCell;
    }
  }
}
}
