/*
 * Represents a subset of an ordered line as a sorted array of boundary points plus a flag telling
 * whether the part below the first boundary is inside. Every boundary flips membership, so pairs
 * of boundaries that start from outside form half-open intervals [beg, end[. Union, intersection,
 * difference and xor all go through Combine, which sweeps both boundary arrays in one merge and
 * emits a boundary wherever the combined membership, looked up in a per-operation truth table,
 * changes. Regions are not modified after construction, so Empty, Full and results can share
 * arrays, and MakeNew maps regions with no boundaries back to the Empty and Full singletons.
 */
using System;
using System.Text;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Quantities
{
    /// <summary>
    /// T needs only an ordering, but the Select and Find methods also subtract values through
    /// UbiGenericHelper&lt;T&gt;.Calculator to measure interval lengths.
    /// </summary>
    public sealed class UbiLineRegion<T> : UbiValue where T : struct, IComparable<T>
    {
        /// <summary>
        /// True when values below the first boundary, toward -inf, belong to the region; with no
        /// boundaries this flag alone decides between Empty and Full.
        /// </summary>
        private readonly bool _startInside;
        /// <summary>
        /// Boundary points in ascending order; passing each one flips membership, so when
        /// _startInside is false, even indexes open an interval and odd indexes close it.
        /// </summary>
        private readonly T[] _xs;

        /// <summary>
        /// Holds the row indexes into _truthTable; the private constructor keeps it from being
        /// instantiated.
        /// </summary>
        private class Op
        {
            internal const int Union = 0;
            internal const int Inter = 1;
            internal const int Xor = 2;
            internal const int Minus = 3;

            private Op() { }
        }

        private static readonly T[] _emptyArray = new T[0];

        /// <summary>
        /// Indexed [op][in first][in second] with 0/1 membership, giving whether a point is in the
        /// result: the Union row is OR, Inter is AND, Xor is exclusive OR, and Minus is in first
        /// and not in second.
        /// </summary>
        private static readonly int[][][] _truthTable = new[]
        {
	        new[] { new[] { 0, 1}, new[] { 1, 1} },
	        new[] { new[] { 0, 0}, new[] { 0, 1} },
	        new[] { new[] { 0, 1}, new[] { 1, 0} },
	        new[] { new[] { 0, 0}, new[] { 1, 0} }
        };

        /// <summary>
        /// Both singletons use the shared empty array; MakeNew returns them instead of new objects
        /// whenever a result has no boundaries.
        /// </summary>
        public static readonly UbiLineRegion<T> Empty = new UbiLineRegion<T>(_emptyArray, false);
        public static readonly UbiLineRegion<T> Full = new UbiLineRegion<T>(_emptyArray, true);

        /// <summary>
        /// When beg &gt;= end there are no boundaries and the result is the empty region; otherwise
        /// it is [beg, end[.
        /// </summary>
        public UbiLineRegion(T beg, T end)
        {
            _startInside = false;
            _xs = beg.CompareTo(end) < 0 ? new[] {beg, end} : _emptyArray;
            CheckInvariant();
        }

        public UbiLineRegion(UbiLineInterval<T> interval)
            : this(interval.Beg, interval.End) { }

        /// <summary>
        /// Boundaries are copied in the given order with no sorting or merging, so the intervals
        /// must already be ascending and non-overlapping for Contains and Combine to give correct
        /// answers.
        /// </summary>
        public UbiLineRegion(UbiLineInterval<T>[] intervals)
        {
            _startInside = false;
            _xs = new T[intervals.Length * 2];
            for (var i = 0; i < intervals.Length; i++)
            {
                var interval = intervals[i];
                _xs[2 * i] = interval.Beg;
                _xs[2 * i + 1] = interval.End;
            }
            CheckInvariant();
        }

        /// <summary>
        /// Stores the array itself, not a copy, so the caller must not change it afterwards;
        /// Complement relies on this to reuse an existing array.
        /// </summary>
        public UbiLineRegion(T[] xs, bool startInside)
        {
            _xs = xs;
            _startInside = startInside;
            CheckInvariant();
        }

        private void CheckInvariant()
        {
        }

        /// <summary>
        /// Prints each interval as [a,b[ and uses ]-inf, and +inf[ for open ends: boundaries {1,3}
        /// starting outside print as [1,3[ followed by a space, and the same boundaries starting
        /// inside print as ]-inf,1[ [3,+inf[.
        /// </summary>
        public override String ToString()
        {
            var b = new StringBuilder();
            var isInside = _startInside;
            if (isInside)
                b.Append("]-inf,");
            for (var i = 0; i < _xs.Length; i++)
            {
                b.Append(isInside ? "" : "[");
                b.Append(_xs[i]);
                b.Append(isInside ? "[ " : ",");
                isInside = !isInside;
            }
            if(isInside)
                b.Append("+inf[");
            return b.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            return Equals(obj as UbiLineRegion<T>);
        }

        /// <summary>
        /// Regions are equal only when they have the same start flag and the same boundaries
        /// position by position, compared with CompareTo rather than with Equals on T.
        /// </summary>
        public bool Equals(UbiLineRegion<T> lr)
        {
            // NOTE: this comparison is not affected by comparer inconsistencies
            if ((object)lr == null) return false;
            if (_startInside != lr._startInside) return false;
            if (_xs.Length != lr._xs.Length) return false;
            for (var i = 0; i < _xs.Length; i++)
            {
                if (_xs[i].CompareTo(lr._xs[i]) != 0) return false;
            }
            return true;
        }

        /// <summary>
        /// Adds 1 when the region starts inside, so Empty hashes to 0 and Full to 1.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = _startInside? 1: 0;
            // we need to use a hash-code independent from +inf/-inf
            for (var i = 0; i < _xs.Length; i++)
            {
                hash += _xs[i].GetHashCode();
            }
            return hash;
        }

        public static UbiLineRegion<T> operator +(UbiLineRegion<T> r1, UbiLineRegion<T> r2)
        {
            return r1.Union(r2);
        }

        public static UbiLineRegion<T> operator -(UbiLineRegion<T> r1, UbiLineRegion<T> r2)
        {
            return r1.Minus(r2);
        }

        public static UbiLineRegion<T> operator *(UbiLineRegion<T> r1, UbiLineRegion<T> r2)
        {
            return r1.Inter(r2);
        }

        public static UbiLineRegion<T> operator ^(UbiLineRegion<T> r1, UbiLineRegion<T> r2)
        {
            return r1.Xor(r2);
        }

        public static UbiLineRegion<T> operator -(UbiLineRegion<T> r)
        {
            return r.Complement();
        }

        public static bool operator ==(UbiLineRegion<T> r1, UbiLineRegion<T> r2)
        {
            return r1.Equals(r2);
        }

        public static bool operator !=(UbiLineRegion<T> r1, UbiLineRegion<T> r2)
        {
            return !r1.Equals(r2);
        }

        public bool IsEmpty
        {
            get { return !_startInside && _xs.Length == 0; }
        }

        public bool IsFull
        {
            get { return _startInside && _xs.Length == 0; }
        }

        /// <summary>
        /// Starting outside with an even number of boundaries means the region also ends outside,
        /// so the boundaries pair up into finite [beg, end[ intervals; Intervals and the Select and
        /// Find methods assert this.
        /// </summary>
        private bool IsSetOfIntervals()
        {
            return !_startInside && _xs.Length % 2 == 0;
        }

        public UbiLineInterval<T>[] Intervals
        {
            get
            {
                UbiCore.Assert(IsSetOfIntervals());
                var intervals = new UbiLineInterval<T>[_xs.Length / 2];
                for (var i = 0; i < intervals.Length; i++)
                {
                    intervals[i] = new UbiLineInterval<T>(_xs[2 * i], _xs[2 * i + 1]);
                }
                return intervals;
            }
        }

        /// <summary>
        /// Flips membership once for each boundary &lt;= val, and stops at the first larger
        /// boundary because _xs is ascending. For {1,3} starting outside, val 1 flips once (inside)
        /// and val 3 flips twice (outside), so interval beginnings are included and ends are
        /// excluded.
        /// </summary>
        public bool Contains(T val)
        {
            var isInside = _startInside;
            for (var i = 0; i < _xs.Length && _xs[i].CompareTo(val) <= 0; i++)
            {
                isInside = !isInside;
            }
            return isInside;
        }

        /// <summary>
        /// An empty interval is a subset of every region, so it counts as contained without
        /// building a region.
        /// </summary>
        public bool Contains(UbiLineInterval<T> interval)
        {
            if (interval.IsEmpty) return true;
            return Contains(new UbiLineRegion<T>(interval));
        }

        /// <summary>
        /// r is a subset exactly when intersecting it with this region leaves r unchanged.
        /// </summary>
        public bool Contains(UbiLineRegion<T> r)
        {
            return Inter(r).Equals(r);
        }

        /// <summary>
        /// An empty interval has no points to share, so it never intersects.
        /// </summary>
        public bool Intersects(UbiLineInterval<T> interval)
        {
            if (interval.IsEmpty) return false;
            return Intersects(new UbiLineRegion<T>(interval));
        }

        public bool Intersects(UbiLineRegion<T> r)
        {
            return !Inter(r).IsEmpty;
        }

        /// <summary>
        /// Merges both ascending boundary arrays while tracking membership in each region; whenever
        /// the truth-table result for the new pair of memberships differs from the current output,
        /// that point becomes an output boundary. Example: the union of {1,3} and {2,5}, both
        /// starting outside, turns on at 1 (1 is emitted), stays on at 2 and 3, and is turned off
        /// by the leftover 5, giving {1,5}.
        /// </summary>
        private static UbiLineRegion<T> Combine(int op, UbiLineRegion<T> r1, UbiLineRegion<T> r2)
        {
            var xs1 = r1._xs;
            var xs2 = r2._xs;
            var len1 = xs1.Length;
            var len2 = xs2.Length;
            var len = len1 + len2;
            var xs = new T[len];
            var tin1 = r1._startInside ? 1 : 0;
            var tin2 = r2._startInside ? 1 : 0;
            // Output membership below all boundaries follows from the two start flags alone.
            var cin = _truthTable[op][tin1][tin2];
            var startInside = cin == 1;

            var i1 = 0;
            var i2 = 0;
            var j = 0;
            while (i1 < len1 && i2 < len2)
            {
                var x1 = xs1[i1];
                var x2 = xs2[i2];
                var x = x1;
                var cmp = x1.CompareTo(x2);
                // On a tie both cmp <= 0 and cmp >= 0 hold, so both regions flip and advance in
                // one step and the shared point yields at most one output boundary.
                if (cmp <= 0)
                {
                    tin1 = 1 - tin1;
                    i1++;
                }
                if (cmp >= 0)
                {
                    x = x2;
                    tin2 = 1 - tin2;
                    i2++;
                }
                var tout = _truthTable[op][tin1][tin2];
                if (tout != cin)
                {
                    xs[j] = x;
                    cin = tout;
                    j++;
                }
            }

            // Once one array is exhausted, the other region's membership no longer changes, so the
            // result either ignores the remaining region or follows each of its flips. Testing a
            // single flip therefore decides whether every leftover boundary is copied or none is.
            // In the union example, flipping the second region off while the first is off changes
            // the output, so 5 is copied.
            if (i1 < len1)
            {
                if (_truthTable[op][1 - tin1][tin2] != cin)
                {
                    while (i1 < len1)
                        xs[j++] = xs1[i1++];
                }
            }
            else if (i2 < len2)
            {
                if (_truthTable[op][tin1][1 - tin2] != cin)
                {
                    while (i2 < len2)
                        xs[j++] = xs2[i2++];
                }
            }

            // The result has at most len1 + len2 boundaries; Trim cuts the array to the j entries
            // actually written.
            return MakeNew(startInside, Trim(xs, j));
        }

        /// <summary>
        /// Returns the shared empty array for zero length and the array unchanged when it is
        /// already full, and copies only otherwise.
        /// </summary>
        private static T[] Trim(T[] xs, int len)
        {
            if (len == 0) return _emptyArray;
            if (len == xs.Length) return xs;
            var new_xs = new T[len];
            Array.Copy(xs, 0, new_xs, 0, len);
            return new_xs;
        }

        /// <summary>
        /// Regions without boundaries collapse to the Empty or Full singleton according to the
        /// start flag.
        /// </summary>
        internal static UbiLineRegion<T> MakeNew(bool startInside, T[] xs)
        {
            if (xs.Length != 0) return new UbiLineRegion<T>(xs, startInside);
            if (!startInside) return UbiLineRegion<T>.Empty;
            return UbiLineRegion<T>.Full;
        }

        /// <summary>
        /// Flipping the start flag inverts membership everywhere while keeping the same boundaries,
        /// and the boundary array is reused.
        /// </summary>
        public UbiLineRegion<T> Complement()
        {
            return MakeNew(!_startInside, _xs);
        }

        /// <summary>
        /// A side with no boundaries is Empty or Full, so the result is Empty or the other region
        /// without running Combine; Union, Minus and Xor use the same kind of shortcut.
        /// </summary>
        public UbiLineRegion<T> Inter(UbiLineRegion<T> r)
        {
            if (_xs.Length == 0)
            {
                if (!_startInside) return Empty;
                return r;
            }
            if (r._xs.Length == 0)
            {
                if (!r._startInside) return Empty;
                return this;
            }
            return Combine(Op.Inter, this, r);
        }

        public UbiLineRegion<T> Union(UbiLineRegion<T> r)
        {
            if (_xs.Length == 0)
            {
                if (!_startInside) return r;
                return Full;
            }
            if (r._xs.Length == 0)
            {
                if (!r._startInside) return this;
                return Full;
            }
            return Combine(Op.Union, this, r);
        }

        /// <summary>
        /// Full minus r is the complement of r, and subtracting Full leaves nothing.
        /// </summary>
        public UbiLineRegion<T> Minus(UbiLineRegion<T> r)
        {
            if (_xs.Length == 0)
            {
                if (!_startInside) return Empty;
                return r.Complement();
            }
            if (r._xs.Length == 0)
            {
                if (!r._startInside) return this;
                return Empty;
            }
            return Combine(Op.Minus, this, r);
        }

        /// <summary>
        /// Xor with Empty gives the other region, and xor with Full gives its complement.
        /// </summary>
        public UbiLineRegion<T> Xor(UbiLineRegion<T> r)
        {
            if (_xs.Length == 0)
            {
                if (!_startInside) return r;
                return r.Complement();
            }
            if (r._xs.Length == 0)
            {
                if (!r._startInside) return this;
                return Complement();
            }
            return Combine(Op.Xor, this, r);
        }

        /// <summary>
        /// Keeps the intervals whose length end - beg is at least minLen. For {0,2,5,10} with
        /// minLen 3, the first interval (length 2) is dropped and the result is {5,10}; when
        /// nothing is dropped, the same instance is returned.
        /// </summary>
        public UbiLineRegion<T> SelectLargeIntervals(T minLen)
        {
            UbiCore.Assert(IsSetOfIntervals());
            var calculator = UbiGenericHelper<T>.Calculator;
            if (_xs.Length == 0) return this;
            var xs = new T[_xs.Length];

            var j = 0;

            for (var i = 0; i < _xs.Length; i += 2)
            {
                var beg = _xs[i];
                var end = _xs[i + 1];
                if (calculator.Subtract(end, beg).CompareTo(minLen) < 0) continue;
                xs[j++] = beg;
                xs[j++] = end;
            }
            if (j == _xs.Length) return this;
            xs = Trim(xs, j);
            return MakeNew(_startInside, xs);
        }

        /// <summary>
        /// Scans intervals in ascending order and returns the first whose length reaches minLen, or
        /// null when none does.
        /// </summary>
        public UbiLineInterval<T> FindFirstInterval(T minLen)
        {
            UbiCore.Assert(IsSetOfIntervals());
            var calculator = UbiGenericHelper<T>.Calculator;
            for (var i = 0; i < _xs.Length; i += 2)
            {
                var beg = _xs[i];
                var end = _xs[i + 1];
                if (calculator.Subtract(end, beg).CompareTo(minLen) < 0) continue;
                return new UbiLineInterval<T>(beg, end);
            }
            return null;
        }

        /// <summary>
        /// Uses the same length test as FindFirstInterval but scans from the highest interval down,
        /// with i pointing at each interval's end boundary.
        /// </summary>
        public UbiLineInterval<T> FindLastInterval(T minLen)
        {
            UbiCore.Assert(IsSetOfIntervals());
            var calculator = UbiGenericHelper<T>.Calculator;
            for (var i = _xs.Length - 1; i > 0; i -= 2)
            {
                var beg = _xs[i - 1];
                var end = _xs[i];
                if (calculator.Subtract(end, beg).CompareTo(minLen) < 0) continue;
                return new UbiLineInterval<T>(beg, end);
            }
            return null;
        }
    }
}
