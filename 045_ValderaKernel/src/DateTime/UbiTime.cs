/*
 * Holds a time of day as one int count of milliseconds. That count can be built from a string,
 * TimeSpan, DateTime or hour/minute/second parts, and read back as components, "hh:mm[:ss]" text,
 * TimeSpan or DateTime. Equality, hashing and ordering all use the count. The nested Domain maps
 * times to the dialect's time column, writes SQL literals as the raw count, and handles sdata text
 * as "hh:mm" output and TimeSpan-parsed input.
 */
using System;
using System.Data;
using System.Text;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.DateTime
{
	[Serializable]
	public sealed class UbiTime : UbiValue, IComparable
	{
		public static readonly Domain DefaultDomain = new Domain ();

		/// <summary>
		/// No constructor limits the range; Hour reduces the count modulo 24 hours.
		/// </summary>
		private readonly int _millis;

		// from time string

		public UbiTime (string s)
		{
			// Expects "hh:mm" or "hh:mm:ss". Example: "08:30:15" gives 28800000 + 1800000 + 15000
			// = 30615000. With no ':' the index is -1 and Substring throws.
			int ibeg = 0;
			int iend = s.IndexOf (":");

			// hour  hh:mm:ss
			string sh = s.Substring (ibeg, iend - ibeg);
			var ts = UbiInteger.Parse (sh) * UbiDuration.MillisPerHour;

			// mm
			ibeg = iend + 1;
			iend = s.IndexOf (":", ibeg);
			// Without a second ':' the rest of the string is the minute part, and no seconds are
			// added.
			string sm = (iend >= 0) ? s.Substring (ibeg, iend - ibeg) : s.Substring (ibeg);
			ts += UbiInteger.Parse (sm) * 60 * 1000;

			// ss
			if (iend >= 0)
			{
				string ss = s.Substring (iend + 1);
				ts += UbiInteger.Parse(ss) * 1000;
			}

			_millis = (int)ts;
		}

		// from timespan

		public UbiTime (TimeSpan timeSpan)
			:
				this (timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds, timeSpan.Milliseconds)
		{
		}

		// from hour minute second timestamp

		public UbiTime (int hour, int minute, int second)
		{
			// Uses int arithmetic. Example: 23, 59, 59 gives 86399000.
			_millis = (hour * 3600 + minute * 60 + second) * 1000;
		}

		// from hour minute second millisecond timestamp

		public UbiTime (int hour, int minute, int second, int millisecond)
		{
			_millis = ((hour * 3600 + minute * 60 + second) * 1000) + millisecond;
		}

		public UbiTime (int millis)
		{
			_millis = millis;
		}

		public UbiTime (System.DateTime dt)
			: this (dt.Hour, dt.Minute, dt.Second, dt.Millisecond)
		{
		}

		public int Hour
		{ get { return (int)(_millis / UbiDuration.MillisPerHour) % 24; } }

		public int Minute
		{ get { return (int)(_millis / UbiDuration.MillisPerMinute) % 60; } }

		public int Second
		{ get { return _millis / 1000 % 60; } }

		public int Millisecond
		{
			get
			{
				// Removes the whole hours, minutes and seconds, which equals the count modulo 1000
				// for times under 24 hours.
				int millisecond = _millis - (Hour * 3600 + Minute * 60 + Second) * 1000;
				return millisecond;
			}
		}

		/// <summary>
		/// Goes through the TimeSpan constructor, which reads only the Hours through Milliseconds
		/// components, so the span's day part is dropped.
		/// </summary>
		public static UbiTime FromNullableTimeSpan (TimeSpan? timeSpan)
		{
			return timeSpan.HasValue ? new UbiTime (timeSpan.Value) : null;
		}

		public static TimeSpan? ToNullableTimeSpan(UbiTime time)
		{
			return time?.ToTimeSpan ();
		}

		public static UbiTime FromNullableDateTime (System.DateTime? datetime)
		{
			return datetime.HasValue ? new UbiTime (datetime.Value) : null;
		}

		public static System.DateTime? ToNullableDateTime (UbiTime time)
		{
			// The ticks are the count × 10000, so the result falls on DateTime's earliest date.
			return (time==null) ? null : new System.DateTime (time.Millis * 10000L);
		}

		public override bool Equals (object obj)
		{
			var time = obj as UbiTime;
			// A null or non-UbiTime argument compares an int with null, which is false.
			return _millis == time?._millis;
		}

		public override int GetHashCode ()
		{
			return _millis;
		}

		/// <summary>
		/// Hours, minutes and seconds are zero-padded to two digits, and milliseconds are never
		/// shown. Example: 30615500 with seconds formats as "08:30:15".
		/// </summary>
		public string Format (bool withSeconds)
		{
			int hour = Hour;
			int minute = Minute;

			var sb = new StringBuilder ();
			sb.Append (hour < 10 ? "0" + hour : "" + hour);
			sb.Append (minute < 10 ? ":0" + minute : ":" + minute);

			if (withSeconds)
			{
				int sec = Second;
				sb.Append (sec < 10 ? ":0" + sec : ":" + sec);
			}

			return sb.ToString ();
		}

		public override string ToString ()
		{
			return Format (true);
		}

		public int Millis
		{ get { return _millis; } }

		public int CompareTo (object obj)
		{
			var time = obj as UbiTime;
			if (time == null)
				return 1;

			if (_millis < time._millis)
				return -1;
			if (_millis > time._millis)
				return 1;

			return 0;
		}

		public static bool operator <= (UbiTime v1, UbiTime v2)
		{
			return v1.CompareTo (v2) <= 0;
		}

		public static bool operator >= (UbiTime v1, UbiTime v2)
		{
			return v1.CompareTo (v2) >= 0;
		}

		public static bool operator < (UbiTime v1, UbiTime v2)
		{
			return v1.CompareTo (v2) < 0;
		}

		public static bool operator > (UbiTime v1, UbiTime v2)
		{
			return v1.CompareTo (v2) > 0;
		}

		public static explicit operator TimeSpan? (UbiTime time)
		{
			return time?.ToTimeSpan ();
		}

		public static explicit operator UbiTime(TimeSpan? ts)
		{
			// TotalMilliseconds includes whole days, so unlike the TimeSpan constructor a 26-hour
			// span keeps 93600000, which Hour reports as 2.
			return ts.HasValue ? new UbiTime ((int)ts.Value.TotalMilliseconds) : null;
		}

		public TimeSpan ToTimeSpan ()
		{
			return new TimeSpan (_millis * 10000L);
		}

		[Serializable]
		public sealed class Domain : UbiGenericDomain<UbiTime>
		{
			internal Domain ()
				: base (UbiType.Time, typeof(UbiTime), typeof(UbiTime).FullName, true)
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

				return ((UbiTime)val1).CompareTo ((UbiTime)val2);
			}

			public override void FillDbParameter (SbfSqlDialect dialect, IDbDataParameter parameter)
			{
				dialect.FillTimeParameter (parameter);
			}

			internal override void PutSqlValue (SbfSqlDialect dialect, object val, IDbDataParameter parameter)
			{
				dialect.PutTime ((UbiTime)val, parameter);
			}

			public override string GetSqlTypeString (SbfSqlDialect dialect)
			{
				return dialect.TimeTypeString;
			}

			public override object GetSqlValue (UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs,
				                                int colIndex)
			{
				if (IsNullable && rs.IsNull (colIndex))
					return null;
				// The value is read through a static dialect method, not through the dialect
				// instance passed in.
				return SbfSqlDialect.GetTime (rs, colIndex);
			}

			public override string FormatSqlValue (SbfSqlDialect dialect, object val)
			{
				// Null yields "NULL" whether or not the domain is nullable; any other value is
				// written as its raw millisecond count.
				if (val == null)
					return "NULL";
				// No db standard format
				return ((UbiTime)val)._millis + "";
			}

			public override object ParseValue (string s)
			{
				// Text parsing is not supported, so this always throws.
				throw UbiCore.InternalError ("NIY: parsing of " + s);
			}

			public override object ConvertValue (object val)
			{
				if (val is System.DateTime)
					return new UbiTime ((System.DateTime)val);
				if (!(val is UbiTime) && val != null)
					throw UbiCore.InternalError ("Cannot convert to time: " + val);
				return val;
			}

			#region		sdata nature

			public override string SDataType
			{ get { return "time"; } }

			public override string SDataFormat (object val)
			{
				// Seconds are left out, e.g. "08:30".
				return ((UbiTime)val).Format (false);
			}

			public override object SDataParse (string str)
			{
				// TimeSpan.Parse then the TimeSpan constructor, so "08:30" gives 08:30:00; null
				// stays null.
				return null == str ? null : new UbiTime (TimeSpan.Parse (str));
			}

			#endregion
		}
	}
}
