using System;
using System.Globalization;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.DateTime
{
	/// <summary>Date class.</summary>
	[Serializable]
	public sealed class UbiDate : UbiConvertibleValue, IComparable, UbiScriptable
	{
		#region Define computed constants

		const int _INTERNED_DATE_COUNT = 100;

		static readonly int[] _monthOffsets =
		{
		//	Jan	Feb	Mar	Apr	May	Jun	Jul	Aug	Sep	Oct	Nov	Dec
			0,	31,	59,	90,	120,151,181,212,243,273,304,334
		};

		#endregion

		#region Construction

		/// <summary>Construct from a SQL date string.</summary>
		/// <param name="sqlStr">A date string produced by SQL.</param>
		public UbiDate(string sqlStr)
		{
			try
			{
				// Fixed positions expect "yyyy?MM?dd", for example 2001-01-24; any single
				// separator character is accepted. Null, short or non-numeric input all become a
				// UbiException naming the text.
				_year = UbiInteger.Parse(sqlStr.Substring(0,4));
				_month = UbiInteger.Parse(sqlStr.Substring(5,2));
				_day = UbiInteger.Parse(sqlStr.Substring(8,2));
			}
			catch (Exception e)
			{
				throw new UbiException(e, "Invalid date: " + sqlStr);
			}
		}

		/// <summary>Construct from the current date.</summary>
		public UbiDate()
			: this(System.DateTime.Now)
		{
		}

		/// <summary>Construct based on a .NET DateTime value.</summary>
		/// <param name="dt">Date & time.</param>
		public UbiDate(System.DateTime dt)
		{
			_year = dt.Year;
			_month = dt.Month;
			_day = dt.Day;
		}

		/// <summary>Construct based on separate parts</summary>
		/// <param name="year">Year.</param>
		/// <param name="month">Month (1-12).</param>
		/// <param name="day">Day of month.</param>
		public UbiDate(int year, int month, int day)
		{
			_year = year;
			_month = month;
			_day = day;
		}

		#endregion

		/// <summary>Formate the date using the supplied format string</summary>
		/// <param name="fmt">Format string.</param>
		public string Format(string fmt)
		{
			return ToDateTime().ToString(fmt);
		}

		public string ToSqlString()
		{
			return ToDateTime().ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
		}

		/// <summary>Format date per UTC spec for http headers:
		/// "Wed, 17 Dec 2008 18:49:46 UTC"
		/// NB:  This format is locale-insensitive.
		/// </summary>
		public string FormatUtc()
		{
			var dt = ToDateTime();
			dt = dt.ToUniversalTime();
			return dt.ToString("ddd',' dd MMM yyyy HH:mm:ss 'UTC'", CultureInfo.InvariantCulture);
		}

		/// <summary>Convert the date to a .NET DateTime at midnight.</summary>
		public System.DateTime ToDateTime()
		{
			return new System.DateTime(_year, _month, _day);
		}

		public static System.DateTime? ToNullableDateTime(UbiDate date)
		{
			// Returns null for a null date so nullable columns round-trip.
			return date == null ? default(System.DateTime?) : date.ToDateTime();
		}

		public static UbiDate FromNullableDateTime(System.DateTime? date)
		{
			return date == null ? null : new UbiDate(date.Value);
		}

		/// <summary>Add a whole number of days to a UbiDate.</summary>
		/// <param name="days">Number of days to add.</param>
		public UbiDate AddDays(int days)
		{
			return new UbiDate(ToDateTime().AddDays(days));
		}

		/// <summary>Add a whole number of weeks to a UbiDate.</summary>
		/// <param name="weeks">Number of weeks to add.</param>
		public UbiDate AddWeeks(int weeks)
		{
			return AddDays(7 * weeks);
		}

		/// <summary>Add a whole number of months to a date.</summary>
		/// <param name="months">Number of months to add.</param>
		public UbiDate AddMonths(int months)
		{
			return new UbiDate(ToDateTime().AddMonths(months));
		}

		/// <summary>Add a whole number of years to a UbiDate.</summary>
		/// <param name="years">Number of years to add.</param>
		public UbiDate AddYears(int years)
		{
			// Note that we can't use year arithmetic directly, since leap years have an extra day
			return new UbiDate(ToDateTime().AddYears(years));
		}

		/// <summary>Subract a whole number of days from a date.</summary>
		/// <param name="days">Number of days to subtract.</param>
		public UbiDate SubtractDays(int days)
		{
			return AddDays(-days);
		}

		/// <summary>Subtract a whole number of weeks from a date.</summary>
		/// <param name="weeks">Number of weeks to subtract.</param>
		public UbiDate SubtractWeeks(int weeks)
		{
			return AddWeeks(-weeks);
		}

		/// <summary>Subtract a whole number of months from a date.</summary>
		/// <param name="months">Number of months to subtract.</param>
		public UbiDate SubtractMonths(int months)
		{
			return AddMonths(-months);
		}

		/// <summary>Subtract a whole number of years from a date.</summary>
		/// <param name="years">Number of years to subtract.</param>
		public UbiDate SubtractYears(int years)
		{
			return AddYears(-years);
		}

		/// <summary>The number of milliseconds since midnight, January 1, 1970</summary>
		public long Millis
		{
			get
			{
				long epoch = 0;
				// DateTime ticks count 100 ns units from 0001-01-01; dividing by 10000 gives
				// milliseconds, and 62135596800000 is the millisecond count from 0001-01-01 to
				// 1970-01-01. The DateTime has Unspecified kind, so this is midnight of the
				// calendar date, not converted to UTC.
				return epoch - 62135596800000L + ToDateTime().Ticks / 10000;
			}
		}

		/// <summary>Day of month, 1-31.</summary>
		public int Day
		{
			get
			{
				return _day;
			}
		}

		/// <summary>Month, numbered 1-12</summary>
		public int Month
		{
			get
			{
				return _month;
			}
		}

		/// <summary>Year (with century)</summary>
		public int Year
		{
			get
			{
				return _year;
			}
		}

		/// <summary>The 20xx part of the year, i.e. "20"</summary>
		public int Century
		{
			get
			{
				// The constant 100 is reused as the divisor here; this gives year/100, for example
				// 2024 gives 20.
				return _year / _INTERNED_DATE_COUNT;
			}
		}

		/// <summary>The xx00 part of the year, i.e. "00"</summary>
		public int ShortYear
		{
			get
			{
				// year % 100, for example 2024 gives 24.
				return _year % _INTERNED_DATE_COUNT;
			}
		}

		/// <summary>The trimester (1-4) of the year.</summary>
		public int Trimester
		{
			get
			{
				int rem = 0;
				// Months 1-3 give 1, 4-6 give 2, 7-9 give 3, 10-12 give 4.
				return Math.DivRem(Month - 1, 3, out rem) + 1;
			}
		}

		/// <summary>The first Day in the trimester.</summary>
		public UbiDate BegOfTrimester
		{
			get
			{
				return new UbiDate(Year, (Trimester - 1) * 3 + 1, 1);
			}
		}

		/// <summary>The last Day in the trimester.</summary>
		public UbiDate EndOfTrimester
		{
			get
			{
				// Takes the last month of the quarter (3, 6, 9 or 12) and then its last day.
				return new UbiDate(Year, Trimester * 3, 1).EndOfMonth;
			}
		}

		/// <summary>The semester (1-2) of the year.</summary>
		public int Semester
		{
			get
			{
				int rem = 0;
				return Math.DivRem(Month - 1, 6, out rem) + 1;
			}
		}

		/// <summary>The first Day in the semester.</summary>
		public UbiDate BegOfSemester
		{
			get
			{
				return new UbiDate(Year, (Semester - 1) * 6 + 1, 1);
			}
		}

		/// <summary>The last Day in the semester.</summary>
		public UbiDate EndOfSemester
		{
			get
			{
				return new UbiDate(Year, Semester * 6, 1).EndOfMonth;
			}
		}

		/// <summary>Number of days since 1/1/1970.</summary>
		public int DayOffset
		{
			get
			{
				// January and February count against the previous year, so a leap day of the
				// current year is added only from March onward. Example: 2000-03-01 uses year
				// 2000, giving c1=8, c2=1, c3=1, slop=8, and 30*365+8+59+0 = 11017.
				var year = _month <= 2 ? _year - 1 : _year;
				// The constants subtract the counts as of 1970: 1969/4=492, 1969/100=19,
				// 1969/400=4, so slop is zero for any date in 1970.
				var c1 = year / 4 - 492;			// # leap years since 1970
				var c2 = year / 100 - 19;			// # centuries since 1970
				var c3 = year / 400 - 4;			// # four centuries since 1970
				var slop = c1 - c2 + c3;			// Total slop
				// Uses _year, not the adjusted year, for whole years; only the leap-day slop
				// depends on the month adjustment.
				return (_year - 1970) * 365			// Days per year * # of years
					+ slop							// We manage the overlap and underlap of leap years
					+ _monthOffsets[_month - 1]		// Days from the start of the year to the start of the month
					+ _day - 1;						// Days of the month
			}
		}

		public int GetWeekOffset(int firstDayOfWeek)
		{
			// Adding 5 aligns day 0 (1970-01-01, a Thursday, Weekday 5) so that firstDayOfWeek
			// uses the same 1=Sunday..7=Saturday numbering as Weekday. Integer division truncates
			// toward zero, so for DayOffset values that make the sum negative the week index
			// rounds up rather than down.
			var relativeDayofWeek = DayOffset + 5 - firstDayOfWeek;

			return (relativeDayofWeek / 7);
		}

		/// <summary>Date of the first day in the same week.</summary>
		public UbiDate BegOfWeek(int firstDayOfWeek)
		{
			var weekOffset = GetWeekOffset(firstDayOfWeek);

			// Inverse of GetWeekOffset: week start = 1970-01-01 + 7*week - 5 + firstDayOfWeek.
			// Example with firstDayOfWeek 1 (Sunday) and 1970-01-01: offset (0+5-1)/7 = 0, start =
			// -4 days = 1969-12-28, a Sunday.
			return new UbiDate(1970, 1, 1).AddDays((7 * weekOffset) - 5 + firstDayOfWeek);
		}

		/// <summary>Date of the last day in the same week.</summary>
		public UbiDate EndOfWeek(int firstDayOfWeek)
		{
			return this.BegOfWeek(firstDayOfWeek).AddDays(6);
		}

		/// <summary>Date of the start of the same month.</summary>
		public UbiDate BegOfMonth
		{
			get
			{
				int	offset = MonthOffset;
				// C# % keeps the sign of the dividend, so for months before 1970 mm comes out at
				// or below 0 and is corrected below.
				int	mm = 1 + offset % 12;
				int	yy = 1970 + offset / 12;
				if (mm <= 0)
				{
					// Equals mm+12; together with yy-- this shifts a negative remainder into 1-12.
					// Example: 1969-12 gives offset -1, mm 0, yy 1970, then mm 12, yy 1969.
					mm = -(-12 - mm);
					yy--;
				}
				return new UbiDate(yy, mm, 1);
			}
		}

		/// <summary>Date of the end of the same month.</summary>
		public UbiDate EndOfMonth
		{
			get
			{
				// Moves one month forward, goes to its first day, and steps back one day, so month
				// lengths and leap Februaries come from DateTime. Example: 2024-02-10 becomes
				// 2024-03-10, then 2024-03-01, then 2024-02-29.
				return AddMonths(1).BegOfMonth.SubtractDays(1);
			}
		}

		/// <summary>Date of the start of same year.</summary>
		public UbiDate BegOfYear
		{
			get
			{
				return new UbiDate(_year, 1, 1);
			}
		}

		/// <summary>Date of the end of same year.</summary>
		public UbiDate EndOfYear
		{
			get
			{
				return new UbiDate(_year, 12, 31);
			}
		}

		/// <summary>Weekday, with Sunday == 1 and Saturday = 7</summary>
		public int Weekday
		{
			get
			{
				// Example: 1970-01-01 has DayOffset 0, giving (0+4)%7+1 = 5, Thursday. The % of a
				// negative sum is negative in C#, so dates before 1970 can yield values outside
				// 1-7.
				return (this.DayOffset + 5 - 1) % 7 + 1;
			}
		}

		/// <summary>Number of months since 1/1/1970.</summary>
		public int MonthOffset
		{
			get
			{
				return (_year - 1970) * 12 + (_month - 1);
			}
		}

		/// <summary>Number of years since 1/1/1970.</summary>
		public int YearOffset
		{
			get
			{
				return _year - 1970;
			}
		}

		/// <summary>
		/// Decimal representation of date is "20010623" for June 23, 2001.
		/// This int is convenient for composite key operations on dates.
		/// </summary>
		public int DecimalInt
		{
			get
			{
				return this._year * 10000 + this._month * 100 + this._day;
			}
		}

		#region Implement UbiValue and UbiScriptable

		public override string ToString(string format, IFormatProvider formatProvider)
		{
			return GetFormattable().ToString(format ?? EditFormat, formatProvider);
		}

		/// <summary>Return a string representation of the object.</summary>
		public override string ToString()
		{
			return ToEditString(this);
		}

		#endregion

		/// <summary>Canonical format.</summary>
		/// <param name="sep">Separator between parts of date.</param>
		public string SqlFormat(string sep)
		{
			// The padding gives a fixed 4-2-2 layout, so the result sorts the same way as text and
			// as a date, and the UbiDate(string) constructor reads it back.
			return UbiString.PadLeft(_year.ToString() ?? "", 4, '0') + sep + (_month < 10 ? "0" : "") + _month + sep + (_day < 10 ? "0" : "") + _day;
		}

		public string ToCanonicalString()
		{
			return this.SqlFormat("-");
		}

		/// <summary>Determine whether two objects are equal.
		/// Used for comparing with constants to produce query conditions.</summary>
		/// <param name="obj">Object to compare.</param>
		public override bool Equals(object obj)
		{
			var date = obj as UbiDate;

			if (date == null)
				return false;

			return _day == date._day && _month == date._month && _year == date._year;
		}

		/// <summary>Get an hash code, which is just the concatenation of the
		/// ints of each part.</summary>
		public override int GetHashCode()
		{
			// 372 = 12*31, so distinct valid dates give distinct codes that increase with the
			// date. Example: 2024-02-29 gives 752928+62+29 = 753019.
			return _year * 372 + _month * 31 + _day;
		}

		/// <summary>Compare two UbiDates</summary>
		public int CompareTo(object obj)
		{
			var date = obj as UbiDate;

			// Null object comes first, so any object greater than null
			if (date == null)
				return 1;

			// Field-by-field subtraction keeps the ordering year, then month, then day; the
			// differences are small, so subtraction cannot overflow.
			if (_year != date._year)
				return _year - date._year;

			if (_month != date._month)
				return _month - date._month;

			return _day - date._day;
		}

		#region Domain

		[Serializable]
		public sealed class Domain : UbiGenericDomain<UbiDate>
		{
			internal Domain() : base(UbiType.Date, typeof(UbiDate), typeof(UbiDate).FullName, true) {}

			/// <summary>Compare two values of this type.  Compare for equality first, then
			/// put nulls at the start (of an ordered list), i.e. compare null < non-null.</summary>
			/// <param name="val1">First value to compare.</param>
			/// <param name="val2">Second value to compare.</param>
			public override int CompareValues(object val1, object val2)
			{
				// Reference equality first, so two nulls compare equal and an interned date
				// compares with itself without further work.
				if (val1 == val2)
					return 0;
				if (val1 == null)
					return -1;
				if (val2 == null)
					return 1;

				// Compare types
				var date1 = (UbiDate)val1;
				var date2 = (UbiDate)val2;

				// Blanks are not to be compared
				if ((date1._year == 0 && date1._month == 0 && date1._day == 0)
					|| (date2._year == 0 && date2._month == 0 && date2._day == 0))
				{
					throw new UbiException("comparing date with zero!");
				}

				return date1.CompareTo(date2);
			}

			/// <summary>The name of the class used to represent values in this domain
			/// when represented as a database data type (for custom database types).
			/// Returns a full type qualifier.</summary>
			public override string GetSqlTypeString(SbfSqlDialect dialect)
			{
				return dialect.DateTypeString;
			}

			/// <summary>Fill a db parameter from a value associated with a property.
			/// Supporting routine for databases.</summary>
			/// <param name="dialect">Dialect of database.</param>
			/// <param name="parameter">Parameter to be filled.</param>
			/// <remarks>The type of object that is part of the parameter
			/// must be storable in the data store of the <paramref name="dialect"/>.</remarks>
			public override void FillDbParameter(SbfSqlDialect dialect, System.Data.IDbDataParameter parameter)
			{
				dialect.FillDateParameter(parameter);
			}

			/// <summary>Get a value from a sql result set value. Supporting routine for databases.</summary>
			/// <param name="dialect">Database dialect.</param>
			/// <param name="rs">Result set of query containing value.</param>
			/// <param name="colIndex">The column index in the result set to access.</param>
			/// <returns>Returns an object created from data in the rs cursor position.</returns>
			/// <exception cref="System.Exception">throws UbiException on error.</exception>
			public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
			{
				return UbiDate.Make(dialect.GetDate(rs, colIndex));
			}

			/// <summary>Format a data value for SQL.</summary>
			/// <param name="dialect">Database dialect.</param>
			/// <param name="val">Value to format for SQL.</param>
			public override string FormatSqlValue(SbfSqlDialect dialect, object val)
			{
				return dialect.FormatDate((UbiDate)val);
			}

			// Note: val must not be null
			internal override void PutSqlValue(SbfSqlDialect dialect, object val, System.Data.IDbDataParameter parameter)
			{
				dialect.PutDate((UbiDate)val, parameter);
			}

			public override object ToSqlValue(object val)
			{
				return val != null ? ((UbiDate)val).ToDateTime() : null;
			}

			public override object GetIndexNullValue(SbfSqlDialect dialect)
			{
				return dialect.IndexNullDate;
			}

			/// <summary>Parse a string, producing a value in the domain, or raising
			/// an exception if the string does not represent a valid domain value.</summary>
			/// <param name="s">String to be parsed.</param>
			/// <returns>Returns a valid value of the domain.</returns>
			/// <exception cref="System.Exception">Standard exceptions.</exception>
			public override object ParseValue(string s)
			{
				// return blank is it was not filled-in and the domain is nullable
				if (this.IsNullable && string.IsNullOrEmpty(s))
				{
					return null;
				}

				// Assume canonical format:
				//   2001-01-24
				return new UbiDate(s);
			}

			public override bool IsConvertibleFrom(UbiDomain domain)
			{
				var typ = domain.Type;
				if (typ == typeof(string) || typ == typeof(System.DateTime))
				return true;
				return base.IsConvertibleFrom(domain);
			}

			public override object ConvertValue(object val)
			{
				// Already of right class
				if (val is UbiDate || val == null) return val;

				// Convert System.DateTime to local time
				if (val is System.DateTime)
				{
					var dt = (System.DateTime)val;
					// Unspecified and Utc values are converted to local time before the date is
					// taken, so a UTC instant can land on the previous or next local day.
					if (dt.Kind != DateTimeKind.Local)
					{
						dt = dt.ToLocalTime();
					}
					return new UbiDate(dt);
				}

				// Convert timestamp
				if (val is UbiTimestamp) return ((UbiTimestamp)val).LocalDate;

				// Convert string
				if (val is string) return UbiDate.Parse((string)val);

				// Not known class
				throw UbiCore.InternalError("Cannot convert to date: " + val + ", class=" + val.GetType());
			}

			/// <summary>Tag that denotes the type in an SData document.</summary>
			public override string SDataType
			{
				get { return "date"; }
			}

			public override string SDataFormat(object val)
			{
				if (val != null)
					return ((UbiDate)val).ToDateTime().ToString(_sdataFormat, CultureInfo.InvariantCulture);
				return null;
			}

			public override object SDataParse(string str) 
			{
				if(str != null) 
				{
					// Parsed as UTC at midnight; UbiDate keeps only the date fields, so the stated
					// kind does not shift the day.
					return new UbiDate(System.DateTime.ParseExact(str, _sdataFormat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal));
				}
				return null;
			}

			/// <summary>Format value for edit conversion.</summary>
			public override string EditFormat(object val)
			{
				if (val != null)
					return ToEditString((UbiDate)val);
				else
					return "";
			}

			public override object EditParse(UbiPropertyContainer obj, string propertyName, string val, UbiErrorContainer errors)
			{
				try
				{
					return FromEditString(val);
				}
				catch (Exception e)
				{
					// A bad edit string is recorded in errors and yields null instead of throwing.
					// FromEditString also returns null when TryParse fails, so that case adds no
					// error.
					AddParseError(obj, propertyName, val, e, errors);
					return null;
				}
			}

			public override string FormatValue(object val)
			{
				// a missing value is formatted as null if the domain is nullable, else as empty
				if (val == null)
				{
					if (this.IsNullable)
					{
						return null;
					}
					else
					{
						return "";
					}
				}
				return ((UbiDate)val).ToCanonicalString();
			}

			public override string FormatConstant(object val)
			{
				return "date('" + FormatValue(val) + "')";
			}

			/// <summary>Provide source code that produces the domain instance.</summary>
			public override string SourceString
			{
				get
				{
					return "UbiDate.DefaultDomain";
				}
			}

			public override void AddPropertyConstraints(Expressions.UbiEvaluationContext evalContext, object obj, Expressions.UbiExpression expression, string bindingName, Domains.UbiValidateConstraints constraints)
			{
				base.AddPropertyConstraints(evalContext, obj, expression, bindingName, constraints);
				constraints.AddDateValidation(bindingName, UbiDate.EditFormat, string.Format(UbiDateTimeStringsBase.InvalidDateFormat, UbiDate.EditFormat));
			}

			/// <summary>Return the corresponding .NET component model type.</summary>
			public override Type ComponentModelType
			{
				get
				{
					return typeof(System.DateTime);
				}
			}

			/// <summary>Convert a value to the component model type.</summary>
			public override object ConvertToComponentModelType(object val)
			{
				UbiDate val2 = val as UbiDate;
				if (val2 == null) return val;
				return ((UbiDate)val).ToDateTime();
			}

			/// <summary>Format a value as an XML attribute using the SOAP formatting rules.</summary>
			public override string SoapFormat(object val)
			{
				if (val != null)
					return ((UbiDate)val).ToDateTime().ToString(_soapFormat, CultureInfo.InvariantCulture);
				return null;
			}

			/// <summary>Parse a value from an XML attribute, using the SOAP parsing rules.</summary>
			public override object SoapParse(string str)
			{
				if (str != null)
					return new UbiDate(System.DateTime.ParseExact(str, _soapFormat, CultureInfo.InvariantCulture));
				return null;
			}

			private const string _sdataFormat = "yyyy'-'MM'-'dd";
			private const string _soapFormat = "yyyy-MM-ddTHH:mm:ss.fffffffzzz";

		}

		public static readonly Domain DefaultDomain = new Domain();

		#endregion

		#region Returning ubidates

		public UbiTimestamp StampAt(UbiTime time)
		{
			var val = new UbiTimestamp(ToDateTime());
			// Without a time the stamp stays at midnight of the date.
			if (time != null) val = val.PlusMillis(time.Millis);
			return val;
		}

		[Obsolete]
		public UbiDuration Subtract(UbiDate date)
		{
			return _subtract(date);
		}

		public UbiDate AtDayOfMonth(int day)
		{
			return new UbiDate(_year, _month, day);
		}

		#endregion

		#region Intern dates, preserving identity (== overload)

		private readonly int _day;
		private readonly int _month;
		private readonly int _year;

		private static readonly UbiDate[] _internedDates = new UbiDate[_INTERNED_DATE_COUNT];

		#endregion

		#region Define relational operators

		// This is used to produce sql expression where clauses

		/// <summary>Use less than operator instead.</summary>
		[Obsolete("use < operator instead")]
		public bool IsBefore(UbiDate date)
		{
			return Millis < date.Millis;
		}

		/// <summary>Use greater than operator instead.</summary>
		[Obsolete("use > operator instead")]
		public bool IsAfter(UbiDate date)
		{
			return Millis > date.Millis;
		}

		public static bool operator <= (UbiDate v1, UbiDate v2)
		{
			return v1.CompareTo(v2) <= 0;
		}

		public static bool operator >= (UbiDate v1, UbiDate v2)
		{
			return v1.CompareTo(v2) >= 0;
		}

		public static bool operator < (UbiDate v1, UbiDate v2)
		{
			return v1.CompareTo(v2) < 0;
		}
		public static bool operator > (UbiDate v1, UbiDate v2)
		{
			return v1.CompareTo(v2) > 0;
		}

		public static UbiDate operator + (UbiDate date, UbiDuration duration)
		{
			return date._add(duration.Value, duration.Unit);
		}

		public static UbiDuration operator - (UbiDate date1, UbiDate date2)
		{
			return date1._subtract(date2);
		}

		#endregion

		#region Convert to/from DateTime

		public static explicit operator System.DateTime? (UbiDate date)
		{
			return (date != null) ? date.ToDateTime() : null;
		}

		public static explicit operator UbiDate(System.DateTime? dt)
		{
			return dt.HasValue ? new UbiDate(dt.Value) : null;
		}

		#endregion

		#region Subtract

		private UbiDuration _subtract(UbiDate date)
		{
			// The difference is a whole number of days; both offsets use the same 1970 base, so
			// its errors for very old dates cancel.
			var numDays = DayOffset - date.DayOffset;
			return new UbiDuration(numDays, UbiDuration.UnitEnum.Day);
		}

		#endregion

		#region Add

		private UbiDate _add(long val, UbiDuration.UnitEnum unit)
		{
			if (unit == UbiDuration.UnitEnum.Year)
				return AddYears((int)val);
			else if (unit == UbiDuration.UnitEnum.Month)
				return AddMonths((int)val);
			else if (unit == UbiDuration.UnitEnum.Week)
				return AddWeeks((int)val);
			else if (unit == UbiDuration.UnitEnum.Day)
				return AddDays((int)val);
			else if (unit == UbiDuration.UnitEnum.Millisecond)
			{
				// Integer division drops any part of a day. Millisecond durations under one day,
				// and all negative ones, leave the date unchanged.
				var days = val / UbiDuration.MillisPerDay;
				if (days > 0)
					return AddDays((int)days);
				else
					return this;
			}
			throw new UbiException("bad duration unit for date: " + unit);
		}

		#endregion

		#region Parse

		/// <summary>Ordinary string representation is in canonical format,
		/// which is equivalent to ISO 8601 form.</summary>
		public static UbiDate Parse(string s)
		{
			return new UbiDate(s);
		}

		public static UbiDate TryParse(string s, string fmt)
		{
			if (s == null)
				return null;

			try
			{
				// Uses the current culture, so month and day names depend on the thread's locale.
				// Any parse failure returns null instead of throwing.
				var dt = System.DateTime.ParseExact(s, fmt, CultureInfo.CurrentCulture);
				return new UbiDate(dt);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>Convert from UbiDate to UbiDateTime, filling in a zero time.</summary>
		public UbiTimestamp ToTimestamp()
		{
			// Built from Millis, so the timestamp is midnight of this date as counted by Millis.
			return new UbiTimestamp(Millis);
		}

		[Serializable]
		public enum WeekdayEnum
		{
			Sunday = 1,
			Monday = 2,
			Tuesday = 3,
			Wednesday = 4,
			Thursday = 5,
			Friday = 6,
			Saturday = 7
		}

		[FlagsAttribute]
		public enum WeekdayFlag : int
		{
			/// <summary>
			/// Sunday takes bit value 2 and Monday through Saturday take 4 to 128; bit value 1 is
			/// never used.
			/// </summary>
			Monday = 4,
			Tuesday = 8,
			Wednesday = 16,
			Thursday = 32,
			Friday = 64,
			Saturday = 128,
			Sunday = 2
		}

		/// <summary>Format with localized format spec.</summary>
		public string ToLocalizedString()
		{
			return Format(UbiDateTimeStrings.DateFormat);
		}

		/// <summary>Localized date string format.</summary>
		public static string LocalizedFormat
		{
			get { return UbiDateTimeStrings.DateFormat; }
		}

		/// <summary>Edit format of date.</summary>
		public static string EditFormat
		{
			get { return UbiDateTimeStringsBase.DateEditFormat; }
		}

		/// <summary>Short year edit format, for short entry.</summary>
		public static string ShortEditFormat
		{
			get { return UbiDateTimeStringsBase.DateShortEditFormat; }
		}

		public bool IsBetween(UbiDate begin, UbiDate end)
		{
			// A null bound is open on that side. Both bounds are inclusive.
			if (begin != null && begin.CompareTo(this) > 0) return false;
			if (end != null && end.CompareTo(this) < 0) return false;
			return true;
		}

		/// <summary>Turn a value in EditFormat into a UbiDate.</summary>
		/// <param name="val">Edit string.</param>
		public static UbiDate FromEditString(string val)
		{
			if (val == null || val.Length == 0)
			{
				return null;
			}
			var slashpos = val.LastIndexOf("/");
			// If the last slash has more than two characters after it, the text is read with the
			// full-year edit format, otherwise with the short-year format. Text with no slash
			// gives -1 and takes the full-year path.
			if (slashpos < val.Length - 3)
				return UbiDate.TryParse(val, UbiDate.EditFormat);
			else
				return UbiDate.TryParse(val, UbiDate.ShortEditFormat);
		}

		/// <summary>Turn a UbiDate into an EditFormat representation.</summary>
		/// <param name="val">Date to be converted.</param>
		public static string ToEditString(UbiDate val)
		{
			return val.Format(EditFormat);
		}

		#endregion

		public override TypeCode GetTypeCode()
		{
			return TypeCode.DateTime;
		}

		protected internal override IConvertible GetConvertible()
		{
			return ToDateTime();
		}

		protected internal override IFormattable GetFormattable()
		{
			return ToDateTime();
		}

		public override System.DateTime ToDateTime(IFormatProvider provider)
		{
			return ToDateTime();
		}

		/// <summary>Return an interned version of the value.</summary>
		public static UbiDate Make(UbiDate val)
		{
			if (val == null)
				return null;
			// Cache slot is the hash modulo 100; Abs guards a negative hash from a negative year.
			// Two dates sharing a slot evict each other, so Make only sometimes returns a shared
			// instance and callers must still compare with Equals, not reference identity.
			var	i = System.Math.Abs(val.GetHashCode() % _INTERNED_DATE_COUNT);
			var	o = _internedDates[i];
			if (o != null && o.Equals(val))
				return o;
			// The newest value replaces whatever occupied the slot; a later Make of the same date
			// returns this instance until a colliding date evicts it.
			_internedDates[i] = val;
			return val;
		}
	}
}
