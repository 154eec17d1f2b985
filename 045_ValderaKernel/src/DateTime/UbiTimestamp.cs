/*
 * Represents an instant as a signed millisecond count, which is the only instance state, and
 * converts it to and from System.DateTime, text, Unix seconds and database or service formats.
 * Each DateTime entering the type passes through a constructor that subtracts a time-zone offset
 * from its ticks, or none when the zone is null. Each DateTime leaving it is rebuilt from the
 * stored count and, unless UTC is requested, shifted by UbiTimeZone.CurrentTimeZone. Arithmetic,
 * ordering and equality work on the millisecond count alone. The nested Domain plugs the type into
 * the kernel's typed-value framework: SQL reads are routed through the small interning table in
 * Make, and the Domain parses and formats canonical, edit, SData and SOAP strings.
 */
using System;
using System.Data;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Domains;
using System.Globalization;

namespace Valdera.Kernel.DateTime
{
  [Serializable]
  public sealed class UbiTimestamp : UbiConvertibleValue, IComparable, UbiScriptable
  {
    /// <summary>
    /// Added to a tick count divided by TicksPerMillisecond to give the stored value, so DateTime
    /// ticks 0 map to exactly this number; ToDateTime reverses the step by subtracting it.
    /// </summary>
    public const long DateTimeOriginMillis = -62135596800000L;
    public const long TicksPerMillisecond = 10000;

    /// <summary>
    /// The only instance state; every comparison, hash and arithmetic member reads it, and nothing
    /// writes it after construction.
    /// </summary>
    private readonly long _millis;

    /// <summary>
    /// A null zone means the ticks are already UTC and are stored unchanged, whatever the Kind;
    /// otherwise the zone's offset at dt is subtracted, so 12:00 in a +02:00 zone is stored as
    /// 10:00.
    /// </summary>
    public UbiTimestamp(System.DateTime dt, UbiTimeZone tz)
    {
      if (tz == null)
        _millis = DateTimeOriginMillis + (dt.Ticks / TicksPerMillisecond);
      else
      {
        var offset = tz.GetUtcOffset(dt);
        _millis = DateTimeOriginMillis + ((dt.Ticks - offset.Ticks) / TicksPerMillisecond);
      }
    }

    /// <summary>
    /// Kind Utc selects the UTC zone; Local and Unspecified are both read as wall-clock time in
    /// UbiTimeZone.CurrentTimeZone.
    /// </summary>
    public UbiTimestamp(System.DateTime dt)
    {
      var tz = dt.Kind == System.DateTimeKind.Utc ? UbiTimeZone.UTC_TIME_ZONE : UbiTimeZone.CurrentTimeZone;
      long offset = tz.GetUtcOffset(dt).Ticks;
      _millis = DateTimeOriginMillis + ((dt.Ticks - offset) / TicksPerMillisecond);
    }

    /// <summary>
    /// Adds the seconds to 1970-01-01 UTC, converts the result to the machine's local time, and
    /// reads that back through UbiTimeZone.CurrentTimeZone.
    /// </summary>
    public static UbiTimestamp FromUnixTime(long unixTime)
    {
      var epoch = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
      return new UbiTimestamp(epoch.AddSeconds(unixTime).ToLocalTime(), UbiTimeZone.CurrentTimeZone);
    }

    /// <summary>
    /// The Kind is Local, so the constructor applies CurrentTimeZone's offset.
    /// </summary>
    public UbiTimestamp() : this(System.DateTime.Now)
    {
    }

    /// <summary>
    /// The built DateTime has Kind Unspecified, so the fields are read as CurrentTimeZone
    /// wall-clock time; invalid fields throw from the DateTime constructor.
    /// </summary>
    public UbiTimestamp(int year, int month, int day, int hour, int minute, int second) :
        this(new System.DateTime(year, month, day, hour, minute, second))
    {
    }

    public UbiTimestamp(int year, int month, int day, int hour, int minute, int second, int millisecond) :
        this(new System.DateTime(year, month, day, hour, minute, second, millisecond))
    {
    }

    /// <summary>
    /// A null zone stores the fields as UTC.
    /// </summary>
    public UbiTimestamp(int year, int month, int day, int hour, int minute, int second, int millisecond, UbiTimeZone tz) :
        this(new System.DateTime(year, month, day, hour, minute, second, millisecond), tz)
    {
    }

    /// <summary>
    /// Stores the count as given, with no range check; ToDateTime's DateTime constructor throws for
    /// counts outside its tick range.
    /// </summary>
    public UbiTimestamp(long millis)
    {
      _millis = millis;
    }

    public static UbiTimestamp MakeFromUtcNow()
    {
      return new UbiTimestamp(System.DateTime.UtcNow, UbiTimeZone.UTC_TIME_ZONE);
    }

    /// <summary>
    /// Each read builds a fresh instance; the zone is looked up by name here, while MakeFromUtcNow
    /// uses the UTC_TIME_ZONE field.
    /// </summary>
    public static UbiTimestamp UtcNow
    {
      get { return new UbiTimestamp(System.DateTime.UtcNow, UbiTimeZone.GetTimeZone("UTC")); }
    }

    /// <summary>
    /// Reverses the constructor arithmetic: ticks = (millis - origin) × 10,000. The UTC branch
    /// returns Kind Unspecified. The local branch builds a Local-kind value from the UTC ticks and
    /// adds CurrentTimeZone's offset for it, so 10:00 UTC at +02:00 gives 12:00.
    /// </summary>
    public System.DateTime ToDateTime(bool utc)
    {
      if (utc)
        return new System.DateTime((_millis - DateTimeOriginMillis) * TicksPerMillisecond);
      System.DateTime dt = new System.DateTime((_millis - DateTimeOriginMillis) * TicksPerMillisecond, System.DateTimeKind.Local);
      TimeSpan ts = UbiTimeZone.CurrentTimeZone.GetUtcOffset(dt);
      return dt.Add(ts);
    }

    public System.DateTime ToDateTime()
    {
      return ToDateTime(false);
    }

    /// <summary>
    /// Truncates toward zero to whole seconds before converting, so -1,500 ms becomes -1,000 ms,
    /// not -2,000.
    /// </summary>
    internal System.DateTime ToDateTimeWithoutMillis(bool utc)
    {
      long millis = (_millis / 1000) * 1000;
      return new UbiTimestamp(millis).ToDateTime(utc);
    }

    /// <summary>
    /// Goes through the local DateTime and ToUniversalTime, then rounds total seconds with
    /// Convert.ToInt64, which sends halves to the even neighbour: 1.5 s gives 2 and 2.5 s gives 2.
    /// </summary>
    public long ToUnixTime()
    {
      var epoch = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
      return Convert.ToInt64((ToDateTime().ToUniversalTime() - epoch).TotalSeconds);
    }

    /// <summary>
    /// Uses a 24-hour clock with no milliseconds. ToString, ToCanonicalString and the canonical
    /// parsers share it, so a canonical round trip drops the millisecond part.
    /// </summary>
    static readonly string _defaultFormat = "yyyy-MM-dd HH:mm:ss";

    /// <summary>
    /// Local wall-clock time in the current culture.
    /// </summary>
    public override string ToString()
    {
      return Format(_defaultFormat);
    }

    /// <summary>
    /// A string guaranteed to be unambiguous.
    /// </summary>
    public string ToCanonicalString()
    {
      // Renders UTC time in the invariant culture; ParseCanonical reads it back with a null zone,
      // i.e. as UTC, so both directions agree to the second.
      return Format(_defaultFormat, CultureInfo.InvariantCulture, true);
    }

    /// <summary>
    /// Returns a new Date, with the date portion of the Timestamp
    /// </summary>
    public UbiDate GetDate(bool utc)
    {
      return new UbiDate(ToDateTime(utc));
    }

    /// <summary>
    /// Returns a new Time, with the time portion of the Timestamp
    /// </summary>
    public UbiTime GetTime(bool utc)
    {
      return new UbiTime(ToDateTime(utc));
    }

    /// <summary>
    /// Gmt properties pass utc=true and Local ones false; each access builds a new object.
    /// </summary>
    public UbiDate GmtDate { get { return GetDate(true); } }
    public UbiTime GmtTime { get { return GetTime(true); } }
    public UbiDate LocalDate { get { return GetDate(false); } }
    public UbiTime LocalTime { get { return GetTime(false); } }

    /// <summary>
    /// ToDateTime(true) returns Kind Unspecified, which the one-argument constructor reads through
    /// CurrentTimeZone, so the result's millis are this one's minus that zone's offset; at +02:00
    /// that is 7,200,000 less.
    /// </summary>
    public UbiTimestamp ToGmt()
    {
      return new UbiTimestamp(ToDateTime(true));
    }

    /// <summary>
    /// The local wall-clock DateTime is stored with a null zone, i.e. as UTC, so the result's
    /// millis are this one's plus the CurrentTimeZone offset.
    /// </summary>
    public UbiTimestamp ToLocal()
    {
      return new UbiTimestamp(ToDateTime(false), null);
    }

    /// <summary>
    /// Format to use in editing and reading
    /// </summary>
    public static string EditFormat
    {
      get { return UbiDateTimeStringsBase.TimestampEditFormat; }
    }


    /// <summary>
    /// Any object that is not a UbiTimestamp, null included, ranks below this one (result 1).
    /// </summary>
    public int CompareTo(object obj)
    {
      var t = obj as UbiTimestamp;
      if (t == null)
        return 1;
      if (_millis < t._millis)
        return -1;
      if (_millis > t._millis)
        return 1;
      return 0;
    }

    /// <summary>
    /// A null argument throws NullReferenceException, unlike CompareTo.
    /// </summary>
    public bool Before(UbiTimestamp when)
    {
      return Millis < when.Millis;
    }

    public bool After(UbiTimestamp when)
    {
      return Millis > when.Millis;
    }

    /// <summary>
    /// Equal only on identical millisecond counts; no Kind or zone is stored, so neither plays a
    /// part.
    /// </summary>
    public override bool Equals(object obj)
    {
      UbiTimestamp ts = obj as UbiTimestamp;
      if (ts == null)
        return false;
      return _millis == ts._millis;
    }

    /// <summary>
    /// Hashes the whole-second count truncated to int, so timestamps in the same truncated second
    /// share a hash; Make uses this to pick a slot.
    /// </summary>
    public override int GetHashCode()
    {
      return (int)(_millis / 1000L);
    }

    public static readonly System.DateTime DateTimeNull = new System.DateTime(0);

    /// <summary>
    /// Shared domain instances: the first allows null values and the second does not.
    /// </summary>
    public static readonly Domain DefaultDomain = new Domain(true);
    public static readonly Domain NotNullableDomain = new Domain(false);

    public static System.DateTime? ToNullableDateTime(UbiTimestamp timestamp)
    {
      return timestamp != null ? timestamp.ToDateTime() : null;
    }

    public static UbiTimestamp FromNullableDateTime(System.DateTime? date)
    {
      return date.HasValue ? new UbiTimestamp(date.Value) : null;
    }

    /// <summary>
    /// With utc set, the ticks are stored as UTC regardless of Kind; otherwise the Kind decides the
    /// zone.
    /// </summary>
    public static UbiTimestamp FromNullableDateTime(System.DateTime? date, bool utc)
    {
      if (!date.HasValue)
        return null;
      return utc ? new UbiTimestamp(date.Value, null) : new UbiTimestamp(date.Value);
    }

    /// <summary>
    /// Both are built through the local-zone constructor, so their stored counts depend on
    /// CurrentTimeZone at type initialization.
    /// </summary>
    public static UbiTimestamp MaxValue = new UbiTimestamp(System.DateTime.MaxValue);
    public static UbiTimestamp MinValue = new UbiTimestamp(System.DateTime.MinValue);

    public long Millis
    {
      get { return _millis; }
    }

    /// <summary>
    /// Any exception, whether from ParseExact or the zone offset lookup, is wrapped in a
    /// UbiException quoting the input and format. A null zone treats the parsed fields as UTC.
    /// </summary>
    public static UbiTimestamp Parse(string s, string fmt, UbiTimeZone tz, CultureInfo culture)
    {
      try
      {
        System.DateTime dt = System.DateTime.ParseExact(s, fmt, culture);
        return new UbiTimestamp(dt, tz);
      }
      catch (Exception e)
      {
        throw new UbiException(e, "bad timestamp: '" + s + "' does not match format '" + fmt + "'");
      }
    }

    /// <summary>
    /// Returns defVal instead of throwing on any failure.
    /// </summary>
    public static UbiTimestamp TryParse(string s, string fmt, UbiTimeZone tz, CultureInfo culture, UbiTimestamp defVal)
    {
      try
      {
        return Parse(s, fmt, tz, culture);
      }
      catch (Exception)
      {
        return defVal;
      }
    }

    public static UbiTimestamp ParseCanonical(string s)
    {
      return Parse(s, _defaultFormat, null, CultureInfo.InvariantCulture);
    }

    public static UbiTimestamp TryParseCanonical(string s, UbiTimestamp defVal)
    {
      return TryParse(s, _defaultFormat, null, CultureInfo.InvariantCulture, defVal);
    }

    /// <summary>
    /// Uses the current zone and culture and returns null on failure.
    /// </summary>
    public static UbiTimestamp TryParse(string s, string fmt)
    {
      return TryParse(s, fmt, UbiTimeZone.CurrentTimeZone, CultureInfo.CurrentCulture, null);
    }

    public string DayAtTimeFormat()
    {
      return Format(UbiDateTimeStringsBase.TimestampDayAtTime, CultureInfo.CurrentCulture);
    }

    public string DayAtTimeFormatWithoutGmt()
    {
      return Format(UbiDateTimeStringsBase.TimestampDayAtTimeWithoutGmt, CultureInfo.CurrentCulture);
    }

    public string ToLocalizedString()
    {
      return Format(UbiDateTimeStringsBase.TimestampFormat, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// utc selects UTC or CurrentTimeZone wall time; the other overloads pass false, and the
    /// single-argument overload also uses the current culture.
    /// </summary>
    public string Format(string fmt, CultureInfo culture, bool utc)
    {
      return this.ToDateTime(utc).ToString(fmt, culture);
    }

    public string Format(string fmt, CultureInfo culture)
    {
      return Format(fmt, culture, false);
    }

    public string Format(string fmt)
    {
      return Format(fmt, CultureInfo.CurrentCulture, false);
    }

    /// <summary>
    /// Plain long arithmetic on the count, with no range check.
    /// </summary>
    public UbiTimestamp PlusMillis(long delta)
    {
      return new UbiTimestamp(_millis + delta);
    }

    public UbiTimestamp MinusMillis(long delta)
    {
      return new UbiTimestamp(_millis - delta);
    }

    /// <summary>
    /// Millisecond difference, positive when this is later; the timestamp-minus-timestamp operator
    /// relies on it.
    /// </summary>
    private UbiDuration Subtract(UbiTimestamp ts)
    {
      return new UbiDuration(_millis - ts._millis, UbiDuration.UnitEnum.Millisecond);
    }

    /// <summary>
    /// Truncates toward zero like ToDateTimeWithoutMillis, but keeps the result as a timestamp.
    /// </summary>
    public UbiTimestamp WithoutMillis()
    {
      long millis = (_millis / 1000) * 1000;
      return new UbiTimestamp(millis);
    }

    /// <summary>
    /// Adds local calendar days and re-reads the result through CurrentTimeZone, so across an
    /// offset change the delta is not days × 86,400,000. AddDays throws beyond DateTime's range.
    /// </summary>
    public UbiTimestamp PlusDays(int days)
    {
      return new UbiTimestamp(ToDateTime().AddDays(days));
    }

    public UbiTimestamp MinusDays(int days)
    {
      return new UbiTimestamp(ToDateTime().AddDays(-days));
    }

    /// <summary>
    /// Returns null when the text does not match EditFormat.
    /// </summary>
    public static UbiTimestamp FromEditString(string val)
    {
      return UbiTimestamp.TryParse(val, UbiTimestamp.EditFormat);
    }

    /// <summary>
    /// Throws on a null val; Domain.EditFormat checks for null first.
    /// </summary>
    public static string ToEditString(UbiTimestamp val)
    {
      return val.Format(UbiTimestamp.EditFormat);
    }

    public override TypeCode GetTypeCode()
    {
      return TypeCode.DateTime;
    }

    /// <summary>
    /// Conversions through IConvertible and IFormattable see local time, and
    /// ToDateTime(IFormatProvider) ignores its provider.
    /// </summary>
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

    public static UbiTimestamp operator +(UbiTimestamp ts, UbiDuration duration)
    {
      return ts.PlusMillis(duration.Millis);
    }

    public static UbiTimestamp operator -(UbiTimestamp ts, UbiDuration duration)
    {
      return ts.MinusMillis(duration.Millis);
    }

    public static UbiDuration operator -(UbiTimestamp ts1, UbiTimestamp ts2)
    {
      return ts1.Subtract(ts2);
    }

    /// <summary>
    /// A null left operand throws. A null right operand compares as lower, so v1 &gt; null and v1
    /// &gt;= null are true.
    /// </summary>
    public static bool operator <=(UbiTimestamp v1, UbiTimestamp v2)
    {
      return v1.CompareTo(v2) <= 0;
    }

    public static bool operator >=(UbiTimestamp v1, UbiTimestamp v2)
    {
      return v1.CompareTo(v2) >= 0;
    }

    public static bool operator <(UbiTimestamp v1, UbiTimestamp v2)
    {
      return v1.CompareTo(v2) < 0;
    }

    public static bool operator >(UbiTimestamp v1, UbiTimestamp v2)
    {
      return v1.CompareTo(v2) > 0;
    }

    public static bool operator ==(UbiTimestamp v1, System.DateTime? v2)
    {
      return v1 == FromNullableDateTime(v2);
    }

    public static bool operator !=(UbiTimestamp v1, System.DateTime? v2)
    {
      return v1 != FromNullableDateTime(v2);
    }

    /// <summary>
    /// The DateTime? is converted by its Kind through FromNullableDateTime; a null becomes a null
    /// timestamp, which then ranks below v1.
    /// </summary>
    public static bool operator >=(UbiTimestamp v1, System.DateTime? v2)
    {
      return v1 >= FromNullableDateTime(v2);
    }

    public static bool operator >(UbiTimestamp v1, System.DateTime? v2)
    {
      return v1 > FromNullableDateTime(v2);
    }

    public static bool operator <=(UbiTimestamp v1, System.DateTime? v2)
    {
      return v1 <= FromNullableDateTime(v2);
    }

    public static bool operator <(UbiTimestamp v1, System.DateTime? v2)
    {
      return v1 < FromNullableDateTime(v2);
    }

    /// <summary>
    /// Both conversions keep null as null and go through local time.
    /// </summary>
    public static explicit operator System.DateTime?(UbiTimestamp ts)
    {
      return ts != null ? ts.ToDateTime() : null;
    }

    public static explicit operator UbiTimestamp(System.DateTime? dt)
    {
      return dt.HasValue ? new UbiTimestamp(dt.Value) : null;
    }

    /// <summary>
    /// Holds, for each slot, the last timestamp Make placed there; a new value overwrites whatever
    /// occupied its slot.
    /// </summary>
    private static readonly UbiTimestamp[] _internedTimestamps = new UbiTimestamp[InternedCount];


    /// <summary>
    /// Regular Dates are immutable;
    /// Minimize duplicate instances of equivalent immutable Dates to reduce memory consumption;
    /// Interning.
    /// </summary>
    public static UbiTimestamp Make(UbiTimestamp val)
    {
      // The slot is |hash % 100|, where Abs handles negative hashes from negative counts;
      // 1,234,567 ms hashes to 1234 and lands in slot 34. If that slot holds an equal value, that
      // instance is returned; otherwise val takes the slot and is returned.
      if (val == null)
        return null;
      int n = Math.Abs(val.GetHashCode() % InternedCount);
      var entry = _internedTimestamps[n];
      if (entry != null && entry.Equals(val))
        return entry;
      _internedTimestamps[n] = val;
      return val;
    }

    const int InternedCount = 100;

    /// <summary>
    /// Adapts timestamps to the kernel's domain framework: null handling and the SQL, text, SData
    /// and SOAP forms.
    /// </summary>
    [Serializable]
    public class Domain : UbiGenericDomain<UbiTimestamp>
    {
      internal Domain(bool isNullable)
          : base(UbiType.Timestamp, typeof(UbiTimestamp), null, isNullable)
      {
      }

      /// <summary>
      /// Non-nullable domains default to the current UTC instant, built afresh on each read.
      /// </summary>
      public override object DefaultValue
      {
        get { return IsNullable ? null : new UbiTimestamp(System.DateTime.UtcNow); }
      }

      /// <summary>
      /// The same reference, both null included, is equal and null ranks first; any other value
      /// must be a UbiTimestamp, or the cast throws.
      /// </summary>
      public override int CompareValues(object val1, object val2)
      {
        if (val1 == val2)
          return 0;
        if (val1 == null)
          return -1;
        if (val2 == null)
          return 1;
        return ((UbiTimestamp)val1).CompareTo((UbiTimestamp)val2);
      }

      public override string GetSqlTypeString(SbfSqlDialect dialect)
      {
        return dialect.TimestampTypeString;
      }

      /// <summary>
      /// Sets only the DbType; PutSqlValue writes the value separately.
      /// </summary>
      public override void FillDbParameter(SbfSqlDialect dialect, IDbDataParameter parameter)
      {
        parameter.DbType = DbType.DateTime;
      }

      /// <summary>
      /// Non-null values from a result set are interned through Make, so rows holding one time can
      /// share one object.
      /// </summary>
      public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
      {
        UbiTimestamp ts = dialect.GetTimestamp(rs, colIndex);
        return ts != null ? Make(ts) : null;
      }

      public override string FormatSqlValue(SbfSqlDialect dialect, object val)
      {
        return dialect.FormatTimestamp((UbiTimestamp)val);
      }

      internal override void PutSqlValue(SbfSqlDialect dialect, object val, IDbDataParameter parameter)
      {
        dialect.PutTimestamp((UbiTimestamp)val, parameter);
      }

      /// <summary>
      /// Parameters receive local time.
      /// </summary>
      public override object ToSqlValue(object val)
      {
        return val != null ? ((UbiTimestamp)val).ToDateTime() : null;
      }

      /// <summary>
      /// A null value gives null in a nullable domain and an empty string otherwise; non-null
      /// values use the UTC canonical form.
      /// </summary>
      public override string FormatValue(object val)
      {
        if (val == null)
          return IsNullable ? null : "";
        return ((UbiTimestamp)val).ToCanonicalString();
      }

      /// <summary>
      /// A null value in a nullable domain yields timestamp(''), because concatenation turns null
      /// into empty text.
      /// </summary>
      public override string FormatConstant(object val)
      {
        return "timestamp('" + FormatValue(val) + "')";
      }

      /// <summary>
      /// Empty or null text is null only in a nullable domain; elsewhere it reaches ParseCanonical
      /// and throws.
      /// </summary>
      public override object ParseValue(string s)
      {
        return IsNullable && string.IsNullOrEmpty(s) ? null : ParseCanonical(s);
      }

      public override bool IsConvertibleFrom(UbiDomain domain)
      {
        if (domain.Type == typeof(string))
          return true;
        return base.IsConvertibleFrom(domain);
      }

      /// <summary>
      /// Tries each accepted source type in turn. A DateTime is converted by its Kind, a UbiDate
      /// through its own ToTimestamp, and a string through the canonical parser; any other type
      /// raises an internal error.
      /// </summary>
      public override object ConvertValue(object val)
      {
        if (val is UbiTimestamp || val == null)
          return val;
        if (val is System.DateTime)
          return new UbiTimestamp((System.DateTime)val);
        UbiDate date = val as UbiDate;
        if (date != null)
          return date.ToTimestamp();
        string s = val as string;
        if (s != null)
          return ParseCanonical(s);
        throw UbiCore.InternalError("Cannot convert to timestamp: " + val + ", class=" + val.GetType());
      }

      public override string EditFormat(object val)
      {
        return val != null ? ToEditString((UbiTimestamp)val) : "";
      }

      /// <summary>
      /// Empty text falls back to DefaultValue, which is null or the current time. Text not
      /// matching EditFormat yields null and adds nothing to errors, and a null val throws.
      /// </summary>
      public override object EditParse(UbiPropertyContainer obj, string propertyName, string val, UbiErrorContainer errors)
      {
        return val.Length == 0 ? DefaultValue : FromEditString(val);
      }

      public override void AddPropertyConstraints(UbiEvaluationContext evalContext, object obj, UbiExpression expression, string bindingName, UbiValidateConstraints constraints)
      {
        base.AddPropertyConstraints(evalContext, obj, expression, bindingName, constraints);
        // Registers a check against EditFormat, the same format EditParse reads.
        constraints.AddDateValidation(bindingName, UbiTimestamp.EditFormat, string.Format(UbiDateTimeStringsBase.InvalidDateTimeFormat, UbiTimestamp.EditFormat));
      }

      /// <summary>
      /// zzz writes an offset such as +02:00; the UTC pattern ends in Z instead.
      /// </summary>
      const string _sdataFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'sszzz";
      const string _sdataFormatUtc = "yyyy'-'MM'-'dd'T'HH':'mm':'ssZ";

      public override string SDataType
      {
        get { return "dateTime"; }
      }

      /// <summary>
      /// Writes local time with its offset.
      /// </summary>
      public override string SDataFormat(object val)
      {
        var date = ((UbiTimestamp)val);
        return date != null ? date.ToDateTime().ToString(_sdataFormat, CultureInfo.InvariantCulture) : null;
      }

      /// <summary>
      /// A trailing Z selects the UTC pattern; otherwise the offset pattern must match. An empty
      /// string fails on the last-character index.
      /// </summary>
      public override object SDataParse(string str)
      {
        if (str == null)
          return null;
        if (str[str.Length - 1] == 'Z')
          return new UbiTimestamp(System.DateTime.ParseExact(str, _sdataFormatUtc, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal));
        return new UbiTimestamp(System.DateTime.ParseExact(str, _sdataFormat, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal));
      }

      public override Type ComponentModelType
      {
        get { return typeof(System.DateTime); }
      }

      public override object ConvertToComponentModelType(object val)
      {
        UbiTimestamp ts = val as UbiTimestamp;
        return ts != null ? ts.ToDateTime() : val;
      }

      /// <summary>
      /// Seven fraction digits cover full tick precision, though stored values carry only
      /// milliseconds.
      /// </summary>
      const string _soapFormat = "yyyy-MM-ddTHH:mm:ss.fffffffzzz";
      public override string SoapFormat(object val)
      {
        System.DateTime? date = ((UbiTimestamp)val)?.ToDateTime();
        return date.HasValue ? ((System.DateTime)date).ToString(_soapFormat, CultureInfo.InvariantCulture) : null;
      }

      /// <summary>
      /// Parses only this exact pattern, offset included; null passes through as null.
      /// </summary>
      public override object SoapParse(string str)
      {
        return str == null ? null : new UbiTimestamp(System.DateTime.ParseExact(str, _soapFormat, CultureInfo.InvariantCulture));
      }
    }

    /// <summary>
    /// Always nullable, with a null default.
    /// </summary>
    public sealed class SynchronizationDomainClass : Domain
    {
      internal SynchronizationDomainClass()
          : base(true)
      {
      }

      public override object DefaultValue
      {
        get { return null; }
      }
    }

    public static readonly SynchronizationDomainClass SynchronizationDomain = new SynchronizationDomainClass();
    /// <summary>
    /// Needs _defaultFormat, which is declared earlier. Static initializers run in textual order,
    /// so placing this above it would parse with a null format and fail type initialization. The
    /// parsed value is stored as UTC.
    /// </summary>
    public static readonly UbiTimestamp LongAgo = ParseCanonical("1900-01-01 00:00:00");
  }
}
