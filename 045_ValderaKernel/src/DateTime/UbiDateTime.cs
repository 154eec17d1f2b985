/*
 * Holds a length of time as an amount plus a calendar-style unit. It converts that to milliseconds
 * through fixed factors, counting a month as 31 days and a year as 365, for comparison, TimeSpan
 * conversion and unit changes. ToString breaks small-unit durations into a sequence of larger
 * units. The nested Domain stores durations in the dialect's long column type and parses either
 * space-separated amount/unit pairs or plus-separated compact tokens back into a millisecond
 * duration. UbiTimeRange keeps a start and end as int millisecond offsets and derives durations,
 * shifts and intersections from them.
 */
using System;
using System.Data;
using System.Data.Common;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.DateTime
{
	/// <summary>
	/// Immutable amount/unit pair. Equals requires both fields to match, so 60 Minute and 1 Hour
	/// are not Equals, yet CompareTo reports them as equal because it compares total milliseconds.
	/// </summary>
	[Serializable]
	public sealed class UbiDuration : UbiValue, IComparable, UbiScriptable
	{
		/// <summary>
		/// Ordinals rise from Year (1) to Millisecond (8), so a smaller ordinal means a larger
		/// unit. ToString relies on this when it tests against Day.
		/// </summary>
		[Serializable]
		public sealed class UnitEnum : UbiEnum
		{
			private UnitEnum (int i)
				: base (i)
			{
			}

			public static readonly UnitEnum Year = new UnitEnum (1);
			public static readonly UnitEnum Month = new UnitEnum (2);
			public static readonly UnitEnum Week = new UnitEnum (3);
			public static readonly UnitEnum Day = new UnitEnum (4);
			public static readonly UnitEnum Hour = new UnitEnum (5);
			public static readonly UnitEnum Minute = new UnitEnum (6);
			public static readonly UnitEnum Second = new UnitEnum (7);
			public static readonly UnitEnum Millisecond = new UnitEnum (8);

			public static readonly UbiEnum.Domain DefaultDomain = new UbiEnum.Domain (typeof(UnitEnum), true);
		}

		public const long MillisPerSecond = 1000;
		public const int SecondsPerDay = 86400;
		public static readonly long MillisPerMinute = 60000;
		public static readonly long MillisPerHour = 60 * MillisPerMinute;
		public static readonly long MillisPerDay = 24 * MillisPerHour;
		public static readonly long MillisPerWeek = 7 * MillisPerDay;
		/// <summary>
		/// Month and year factors are fixed approximations, so unit conversions ignore real
		/// calendar lengths: 12 Month is 372 days, more than 1 Year.
		/// </summary>
		public static readonly long MillisPerMonth = 31 * MillisPerDay;
		public static readonly long MillisPerYear = 365 * MillisPerDay;

		/// <summary>
		/// Shared domain instance used for SQL mapping, parsing and conversion of durations.
		/// </summary>
		public static readonly Domain DefaultDomain = new Domain ();

		private readonly long _value;
		private readonly UnitEnum _unit;

		public UbiDuration (long val, UnitEnum unit)
		{
			_value = val;
			_unit = unit;
		}

		public long Value
		{ get { return _value; } }

		public UnitEnum Unit
		{ get { return _unit; } }

		public override bool Equals (object obj)
		{
			var dur = obj as UbiDuration;
			if (dur == null)
				return false;

			return _value == dur._value && _unit == dur._unit;
		}

		public override int GetHashCode ()
		{
			// Adds the amount and the unit ordinal, then truncates to int. This stays consistent
			// with Equals because equal instances share both fields.
			return (int)(_value + _unit.I);
		}

		/// <summary>
		/// Only Year through Day have separate singular and plural labels; Hour and smaller units
		/// return one label either way. An unknown unit throws an internal error.
		/// </summary>
		public static string DurationUnitName (UnitEnum unit, bool plural)
		{
			if (unit == UnitEnum.Year)
				return plural ? UbiDateTimeStringsBase.Years : UbiDateTimeStringsBase.Year;
			if (unit == UnitEnum.Month)
				return plural ? UbiDateTimeStringsBase.Months : UbiDateTimeStringsBase.Month;
			if (unit == UnitEnum.Week)
				return plural ? UbiDateTimeStringsBase.Weeks : UbiDateTimeStringsBase.Week;
			if (unit == UnitEnum.Day)
				return plural ? UbiDateTimeStringsBase.Days : UbiDateTimeStringsBase.Day;
			if (unit == UnitEnum.Hour)
				return UbiDateTimeStringsBase.UnitHour;
			if (unit == UnitEnum.Minute)
				return UbiDateTimeStringsBase.UnitMinute;
			if (unit == UnitEnum.Second)
				return UbiDateTimeStringsBase.UnitSecond;
			if (unit == UnitEnum.Millisecond)
				return UbiDateTimeStringsBase.UnitMillisecond;
			throw UbiCore.InternalError ("Invalid unit: " + unit);
		}

		public override string ToString ()
		{
			// lowest units (hour-msec) should be decomposed into larger units.

			if (_unit.I <= UnitEnum.Day.I || _value == 0)
				return _value + " " + DurationUnitName (_unit, _value != 1);

			// decompose hours, minutes, seconds and milliseconds into larger units
			long millis = Millis;

			// Example: 90061001 Millisecond gives 0 years, 0 months, 0 weeks, 1 day, and a 3661001
			// remainder. That remainder splits into 1 hour, 1 minute, 1 second and 1 millisecond,
			// and all five non-zero parts are printed.
			long years = millis / MillisPerYear;
			millis -= years * MillisPerYear;

			long months = millis / MillisPerMonth;
			millis -= months * MillisPerMonth;

			// discard overflow into bigger unit -> years (1 year = 365 days, but 1 month = 31 days) 
			long weeks = (millis / MillisPerWeek) % 52;
			millis -= weeks * MillisPerWeek;

			long days = (millis / MillisPerDay) % 7;
			millis -= days * MillisPerDay;

			long hours = (millis / MillisPerHour) % 24;
			millis -= hours * MillisPerHour;

			long minutes = (millis / MillisPerMinute) % 60;
			millis -= minutes * MillisPerMinute;

			long seconds = (millis / MillisPerSecond) % 60;
			millis -= seconds * MillisPerSecond;

			long msecs = millis % MillisPerSecond;

			// Every part starts with a space, and the final Trim removes the leading one.
			string result = "";
			if (years > 0)
				result += " " + years + " " + DurationUnitName (UnitEnum.Year, years != 1);
			if (months > 0)
				result += " " + months + " " + DurationUnitName (UnitEnum.Month, months != 1);
			if (weeks > 0)
				result += " " + weeks + " " + DurationUnitName (UnitEnum.Week, weeks != 1);
			if (days > 0)
				result += " " + days + " " + DurationUnitName (UnitEnum.Day, days != 1);

			// display hours, minutes, seconds, ms if at least one of them is non-null and not the last ones (x.000 s, 15:00 mn, 10:00 h)
			if (days + hours > 0 && hours + minutes + seconds > 0)
				result += " " + hours + " " + DurationUnitName (UnitEnum.Hour, hours != 1);
			// Example: 5400000 ms is 1 hour 30 minutes, so both are printed. Seconds are left out
			// because seconds + msecs is 0. Exactly 7200000 ms prints only the hours, since
			// minutes + seconds is 0.
			if (days + hours + minutes > 0 && minutes + seconds > 0)
				result += " " + minutes + " " + DurationUnitName (UnitEnum.Minute, minutes != 1);
			if (days + hours + minutes + seconds > 0 && seconds + msecs > 0)
				result += " " + seconds + " " + DurationUnitName (UnitEnum.Second, seconds != 1);
			if (msecs > 0)
				result += " " + msecs + " " + DurationUnitName (UnitEnum.Millisecond, msecs != 1);

			return result.Trim ();

		}

		/// <summary>
		/// Compares total milliseconds, so amounts in different units order correctly. A null or
		/// non-duration argument returns 1, sorting this instance after it.
		/// </summary>
		public int CompareTo (object obj)
		{
			var dur = obj as UbiDuration;
			if (dur == null)
				return 1;

			long ms1 = Millis;
			long ms2 = dur.Millis;

			if (ms1 < ms2)
				return -1;
			if (ms1 > ms2)
				return 1;

			return 0;
		}

		/// <summary>
		/// Returns whichever instance has more milliseconds, keeping this one on a tie; NoMoreThan
		/// mirrors it for the smaller. No new instance is made.
		/// </summary>
		public UbiDuration NoLessThan (UbiDuration dur)
		{
			if (Millis >= dur.Millis)
				return this;
			return dur;
		}

		public UbiDuration NoMoreThan (UbiDuration dur)
		{
			if (Millis <= dur.Millis)
				return this;
			return dur;
		}

		/// <summary>
		/// Each operator calls CompareTo on the left operand, so a null left operand throws
		/// NullReferenceException, while a null right operand counts as smaller.
		/// </summary>
		public static bool operator <= (UbiDuration v1, UbiDuration v2)
		{
			return v1.CompareTo (v2) <= 0;
		}

		public static bool operator >= (UbiDuration v1, UbiDuration v2)
		{
			return v1.CompareTo (v2) >= 0;
		}

		public static bool operator < (UbiDuration v1, UbiDuration v2)
		{
			return v1.CompareTo (v2) < 0;
		}

		public static bool operator > (UbiDuration v1, UbiDuration v2)
		{
			return v1.CompareTo (v2) > 0;
		}

		public static explicit operator TimeSpan? (UbiDuration dur)
		{
			return dur?.ToTimeSpan ();
		}

		/// <summary>
		/// The long cast truncates fractional milliseconds toward zero. The result always uses the
		/// Millisecond unit, and a null TimeSpan gives null.
		/// </summary>
		public static explicit operator UbiDuration (TimeSpan? ts)
		{
			if (ts.HasValue)
				return new UbiDuration ((long)ts.Value.TotalMilliseconds, UnitEnum.Millisecond);
			return null;
		}

		/// <summary>
		/// Milliseconds per unit, matching the constants; Millis and ForUnit both depend on it.
		/// </summary>
		private static long UnitFactor (UnitEnum unit)
		{
			if (unit == UnitEnum.Year)
				return MillisPerYear;
			if (unit == UnitEnum.Month)
				return MillisPerMonth;
			if (unit == UnitEnum.Week)
				return MillisPerWeek;
			if (unit == UnitEnum.Day)
				return MillisPerDay;
			if (unit == UnitEnum.Hour)
				return MillisPerHour;
			if (unit == UnitEnum.Minute)
				return MillisPerMinute;
			if (unit == UnitEnum.Second)
				return MillisPerSecond;
			if (unit == UnitEnum.Millisecond)
				return 1;
			throw UbiCore.InternalError ("Invalid unit: " + unit);
		}

		/// <summary>
		/// Recomputed on each read. Example: 3 Week gives 3 × 604800000 = 1814400000.
		/// </summary>
		public long Millis
		{
			get { return _value * UnitFactor (_unit); }
		}

		/// <summary>
		/// A TimeSpan tick is 100 ns, so one millisecond is 10000 ticks.
		/// </summary>
		public TimeSpan ToTimeSpan ()
		{
			return new TimeSpan (Millis * 10000L);
		}

		public static UbiDuration FromNullableTimeSpan (TimeSpan? timeSpan)
		{
			return (UbiDuration) timeSpan;
		}

		public static TimeSpan? ToNullableTimeSpan (UbiDuration duration)
		{
			return (TimeSpan?)duration;
		}

		/// <summary>
		/// Conversion goes through milliseconds with integer division, so anything smaller than the
		/// target unit is dropped. Example: 90 Minute ForUnit Hour gives 5400000 / 3600000 = 1
		/// Hour.
		/// </summary>
		public UbiDuration ForUnit (UnitEnum unit)
		{
			if (_unit == unit)
				return this;
			return new UbiDuration (_value * UnitFactor (_unit) / UnitFactor (unit), unit);
		}

		/// <summary>
		/// Truncates to whole seconds and returns the result in the Second unit, e.g. 1500
		/// Millisecond becomes 1 Second.
		/// </summary>
		public UbiDuration WithoutMilliseconds ()
		{
			return new UbiDuration (Millis / MillisPerSecond, UnitEnum.Second);
		}

		/// <summary>
		/// Registers UbiDuration as UbiType.Duration. Reading, writing, parameter setup and literal
		/// formatting are all delegated to the SQL dialect.
		/// </summary>
		[Serializable]
		public sealed class Domain : UbiGenericDomain<UbiDuration>
		{
			internal Domain ()
				: base (UbiType.Duration, typeof(UbiDuration), typeof(UbiDuration).FullName, true)
			{
			}

			/// <summary>
			/// Same reference, including both null, gives 0; otherwise nulls sort first.
			/// </summary>
			public override int CompareValues (object val1, object val2)
			{
				if (val1 == val2)
					return 0;

				if (val1 == null)
					return -1;
				if (val2 == null)
					return 1;

				return ((UbiDuration)val1).CompareTo ((UbiDuration)val2);
			}

			public override string GetSqlTypeString (SbfSqlDialect dialect)
			{
				return dialect.LongTypeString;
			}

			public override object GetSqlValue (UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs,
				                                int colIndex)
			{
				// A null column reads as null only in a nullable domain; otherwise the dialect
				// reads the column directly.
				if (IsNullable && rs.IsNull (colIndex))
					return null;
				return dialect.GetDuration (rs, colIndex);
			}

			public override string FormatSqlValue (SbfSqlDialect dialect, object val)
			{
				if (IsNullable && val == null)
					return "NULL";
				return dialect.FormatDuration ((UbiDuration)val);
			}

			internal override void PutSqlValue (SbfSqlDialect dialect, object val, IDbDataParameter parameter)
			{
				dialect.PutDuration ((UbiDuration)val, parameter);
			}

			public override void FillDbParameter (SbfSqlDialect dialect, IDbDataParameter parameter)
			{
				dialect.FillDurationParameter (parameter);
			}

			/// <summary>
			/// Whichever split, on spaces or on '+', yields more pieces decides the form; in the
			/// space form the pieces must pair up, so "2 h 30 m" gives amount 2 with "h" and 30
			/// with "m". Each matched unit adds amount × factor to the running total, and the
			/// result is returned as a Millisecond duration.
			/// </summary>
			public override object ParseValue (string s)
			{
				long millis = 0;
				int firstToken = 0;

				var tokens = s.Split (new[] { ' ' });
				var tokens2 = s.Split (new[] { '+' });

				// OLD DB (Year+0:00:00)
				if (tokens2.Length > tokens.Length)
				{
					tokens = tokens2;
					// A leading '+' leaves an empty first piece, which is skipped.
					if (string.IsNullOrEmpty (tokens[0]))
						firstToken = 1;
				}
				// NEW  DB (1 Year 0 Hour 3 Days)
				else if (tokens.Length % 2 != 0)
				{
					throw UbiCore.InternalError ("parse error : missing units ? " + s);
				}

				while (firstToken < tokens.Length)
				{
					long val;
					string unit;

					try
					{
						// If the token is not a plain number, or no unit token follows, the
						// exception leaves firstToken unchanged. The catch branch then splits that
						// single token into leading digits and unit suffix.
						val = long.Parse (tokens[firstToken]);
						unit = tokens[firstToken + 1];
						firstToken += 2;
					}
					catch (Exception)
					{
						// OLD STYLE [Y+]D:HH:mm:mm:ss.fff

						int pos = ParseSepPos (tokens[firstToken]);
						val = long.Parse (tokens[firstToken].Substring (0, pos));
						unit = tokens[firstToken].Substring (pos);
						++firstToken;
					}

					// OLD STYLE UNITS (S,M,H,D,W,M,Y)
					if (unit.StartsWith ("years") || unit.StartsWith ("y", StringComparison.InvariantCultureIgnoreCase)
					    || unit.StartsWith (DurationUnitName (UnitEnum.Year, false)))
						millis += MillisPerYear * val;
					// Units are matched by prefix and in order, so the milliseconds test must stay
					// ahead of the minute test, whose bare "m" prefix would also catch
					// "milliseconds". A unit that matches nothing adds nothing.
					if (unit.StartsWith ("months") || unit.StartsWith ("M") || unit.StartsWith (DurationUnitName (UnitEnum.Month, false)))
						millis += MillisPerMonth * val;

					else if (unit.StartsWith ("weeks") || unit.StartsWith ("w", StringComparison.InvariantCultureIgnoreCase)
					    || unit.StartsWith (DurationUnitName (UnitEnum.Week, false)))
						millis += MillisPerWeek * val;
					else if (unit.StartsWith ("day") || unit.StartsWith ("d", StringComparison.InvariantCultureIgnoreCase)
					         || unit.StartsWith (DurationUnitName (UnitEnum.Day, false)))
						millis += MillisPerDay * val;
					else if (unit.StartsWith ("hour") || unit.StartsWith ("h", StringComparison.InvariantCultureIgnoreCase)
					         || unit.StartsWith (DurationUnitName (UnitEnum.Hour, false)))
						millis += MillisPerHour * val;
					else if (unit.StartsWith ("milliseconds") || unit.StartsWith ("z")
					         || unit.StartsWith (DurationUnitName (UnitEnum.Millisecond, false)))
						millis += val;
					else if (unit.StartsWith ("minute") || unit.StartsWith ("m") || unit.StartsWith (DurationUnitName (UnitEnum.Minute, false)))
						millis += MillisPerMinute * val;
					else if (unit.StartsWith ("seconds") || unit.StartsWith ("s", StringComparison.InvariantCultureIgnoreCase)
					         || unit.StartsWith (DurationUnitName (UnitEnum.Second, false)))
						millis += MillisPerSecond * val;
				}

				return new UbiDuration (millis, UnitEnum.Millisecond);
			}

			/// <summary>
			/// Returns the index of the first non-digit, or the length if every character is a
			/// digit. Example: "3D" gives 1, so amount 3 and unit "D". A token with no leading
			/// digit gives 0, and the empty amount makes long.Parse throw out of ParseValue.
			/// </summary>
			private int ParseSepPos (string st)
			{
				int pos = 0;
				for ( ; pos < st.Length; pos++)
				{
					// first thing which is not an integer : must be year or day sep
					if (st[pos] < '0' || st[pos] > '9')
						break;
				}

				return pos;
			}

			/// <summary>
			/// A DateTime converts to its time of day in milliseconds. Null and durations pass
			/// through unchanged; anything else throws.
			/// </summary>
			public override object ConvertValue (object val)
			{
				if (val is System.DateTime)
					return new UbiDuration ((long)((System.DateTime)val).TimeOfDay.TotalMilliseconds, UnitEnum.Millisecond);
				if (!(val is UbiDuration) && val != null)
					throw UbiCore.InternalError ("Cannot convert to duration: " + val);
				return val;
			}

			public override string SourceString
			{ get { return "UbiDuration.DefaultDomain"; } }
		}
	}

	// A time range, with sub-second resolution (could be used
	// as a line position)
	[Serializable]
	public sealed class UbiTimeRange : UbiValue
	{
		/// <summary>
		/// Zero-length range at offset 0, returned by Inter when the ranges do not overlap.
		/// </summary>
		public static readonly UbiTimeRange EmptyRange = new UbiTimeRange (0, 0);

		/// <summary>
		/// Millisecond offsets stored as int; no constructor checks that the end follows the start.
		/// </summary>
		private readonly int _beg;
		private readonly int _end;

		public UbiTimeRange (UbiTime beg, UbiTime end)
		{
			_beg = beg.Millis;
			_end = end.Millis;
		}

		public UbiTimeRange (UbiTime beg, UbiDuration duration)
		{
			_beg = beg.Millis;
			// The long sum is cast back to int.
			_end = (int)(_beg + duration.Millis);
		}

		public UbiTimeRange (int begMillis, int endMillis)
		{
			_beg = begMillis;
			_end = endMillis;
		}

		public override bool Equals (object obj)
		{
			var time = obj as UbiTimeRange;
			if (time == null)
				return false;

			return _beg == time._beg && _end == time._end;
		}

		public override int GetHashCode ()
		{
			return _beg + _end;
		}

		public UbiTime Start
		{ get { return new UbiTime (_beg); } }

		public UbiTime End
		{ get { return new UbiTime (_end); } }

		public int StartMillis
		{ get { return _beg; } }

		public int EndMillis
		{ get { return _end; } }

		/// <summary>
		/// End minus start, in the Millisecond unit; it is negative if the end precedes the start.
		/// </summary>
		public UbiDuration Duration
		{ get { return new UbiDuration (_end - _beg, UbiDuration.UnitEnum.Millisecond); } }

		public bool IsEmpty
		{ get { return _beg == _end; } }

		public UbiDuration GetDuration (UbiDuration.UnitEnum unit)
		{
			return Duration.ForUnit (unit);
		}

		public UbiTimeRange ShiftedBy (UbiDuration duration)
		{
			// The duration is cast to int before both ends are shifted by it.
			var dmillis = (int)duration.Millis;
			return new UbiTimeRange (_beg + dmillis, _end + dmillis);
		}

		public UbiTimeRange MovedTo (UbiTime start)
		{
			// Keeps the length and moves the start. Example: range 1000–4000 moved to 10000
			// becomes 10000–13000.
			long dmillis = start.Millis - _beg;
			return new UbiTimeRange ((int)(_beg + dmillis), (int)(_end + dmillis));
		}

		public bool Intersects (UbiTimeRange interval)
		{
			// Ranges are half-open, so ranges that only touch do not intersect, e.g. 0–1000 and
			// 1000–2000.
			return _end > interval._beg && _beg < interval._end;
		}

		/// <summary>
		/// The overlap runs from the later start to the earlier end. Example: 0–3000 and 2000–5000
		/// give 2000–3000.
		/// </summary>
		public UbiTimeRange Inter (UbiTimeRange interval)
		{
			if (Intersects (interval))
				return new UbiTimeRange (Math.Max (_beg, interval._beg), Math.Min (_end, interval._end));
			return EmptyRange;
		}
	}
}
