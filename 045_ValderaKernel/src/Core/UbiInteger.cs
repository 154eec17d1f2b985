/*
 * Handles integer values: boxing with a cache of small values, conversion and parsing through
 * long, big-endian byte packing, and domains for byte, sbyte, short, int and long. Each Domain
 * fixes a CLR integral type and a range, and its key names the range only when it is not the
 * type's full range. MakeDomain clamps the requested bounds, tries Lookup with that key and
 * otherwise builds the subclass for the type. Domain methods work in long and then call
 * ConvertValue, which narrows the result back to the base type and boxes int and long through Box
 * and BoxLong.
 */
using System;
using System.Data;
using System.Globalization;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// Static helpers for the integer types (byte, short, int, long) and their domains.
	/// </summary>
	public static class UbiInteger
	{
		public const int MaxValue = int.MaxValue;
		public const int MinValue = int.MinValue;

		/// <summary>
		/// Values from -128 to 1024 are boxed once and shared, so each cache has 1024 - (-128) + 1
		/// = 1153 slots.
		/// </summary>
		private const int _INTERNED_MIN = -128;
		private const int _INTERNED_MAX = 1024;
		private static readonly object[] _interned = new object[_INTERNED_MAX - _INTERNED_MIN + 1];
		/// <summary>
		/// Longs need their own cache because a boxed long and a boxed int are different objects of
		/// different types.
		/// </summary>
		private static readonly object[] _internedLongs = new object[_INTERNED_MAX - _INTERNED_MIN + 1];

		public static readonly DomainForInt32 Int32Domain = new DomainForInt32(false);
		public static readonly DomainForNullableInt32 NullableInt32Domain = new DomainForNullableInt32();
		public static readonly DomainForInt64 Int64Domain = new DomainForInt64(false, long.MinValue, long.MaxValue, null);
		public static readonly DomainForInt64 NullableInt64Domain = new DomainForInt64(true, long.MinValue, long.MaxValue, null);
		public static readonly DomainForInt64 Int64UnboundedDomain = new DomainForInt64(false, long.MinValue, long.MaxValue, "Unbounded");
		public static readonly DomainForInt16 Int16Domain = new DomainForInt16(false);
		public static readonly DomainForInt16 NullableInt16Domain = new DomainForInt16(true);
		public static readonly Domain ByteDomain = new Domain(typeof(byte), byte.MinValue, byte.MaxValue, false, null);
		public static readonly Domain SByteDomain = new Domain(typeof(sbyte), sbyte.MinValue, sbyte.MaxValue, false, null);

		public static object Box(int val)
		{
			if (val >= _INTERNED_MIN && val <= _INTERNED_MAX)
			{
				// The offset maps -128 to slot 0, 0 to slot 128 and 1024 to slot 1152; a slot is
				// filled the first time its value is boxed.
				int index = val - _INTERNED_MIN;
				return _interned[index] ?? (_interned[index] = val);
			}
			return val;
		}

		public static object BoxLong(long val)
		{
			if (val >= _INTERNED_MIN && val <= _INTERNED_MAX)
			{
				int index = (int)val - _INTERNED_MIN;
				return _internedLongs[index] ?? (_internedLongs[index] = val);
			}
			return val;
		}

		public static object BoxByteAsInt(byte val)
		{
			// The byte widens to int, so the result is a boxed int, never a boxed byte.
			return Box(val);
		}

		public static int Unbox(object obj)
		{
			// Convert accepts any IConvertible, numeric strings included, and throws
			// OverflowException when the value does not fit.
			return Convert.ToInt32(obj);
		}

		public static long UnboxLong(object obj)
		{
			return Convert.ToInt64(obj);
		}

		public static short UnboxShort(object obj)
		{
			return Convert.ToInt16(obj);
		}

		public static byte UnboxByte(object obj)
		{
			return Convert.ToByte(obj);
		}

		public static bool IsBoxed(object val)
		{
			// Only a boxed int counts; a boxed long or short gives false.
			return val is int;
		}

		/// <summary>
		/// As below, to a boxed int; false when the value does not fit an int.
		/// </summary>
		public static bool TryConvert(object val, out object result)
		{
			long l;
			// The long result is range-checked before the cast, so 3000000000 fails and result is
			// null.
			bool ok = TryConvert(val, out l) && l >= int.MinValue && l <= int.MaxValue;
			result = ok ? Box((int)l) : null;
			return ok;
		}

		/// <summary>
		/// Converts any integral value, or a string holding one, to a long.
		/// </summary>
		public static bool TryConvert(object val, out long result)
		{
			switch (val)
			{
				case int i: result = i; return true;
				case long l: result = l; return true;
				case short s: result = s; return true;
				case byte b: result = b; return true;
				case sbyte sb: result = sb; return true;
				// Enums convert by their underlying value. Types not listed, such as double, uint
				// or ushort, give false.
				case Enum e: result = Convert.ToInt64(e); return true;
				case string str: return long.TryParse(str.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
			}
			result = 0;
			return false;
		}

		public static int Parse(string s)
		{
			try
			{
				return int.Parse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
			}
			catch (Exception ex)
			{
				throw new UbiException(ex, "Invalid integer value: " + s);
			}
		}

		public static int Parse(string s, int defValue)
		{
			int result;
			// A null, blank or malformed string yields defValue instead of throwing.
			return s != null && int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defValue;
		}

		/// <summary>
		/// Parses the digits (with an optional sign) at pos and moves pos past them.
		/// </summary>
		public static int Parse(string s, UbiParsePosition pos)
		{
			return (int)ParseLong(s, pos);
		}

		public static long ParseLong(string s)
		{
			try
			{
				return long.Parse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
			}
			catch (Exception ex)
			{
				throw new UbiException(ex, "Invalid integer value: " + s);
			}
		}

		public static long ParseLong(string s, UbiParsePosition pos)
		{
			UbiString.ParseSpaces(s, pos);
			int start = pos.Index;
			int i = start;
			if (i < s.Length && (s[i] == '-' || s[i] == '+'))
				i++;
			while (i < s.Length && char.IsDigit(s[i]))
				i++;
			string digits = s.Substring(start, i - start);
			// When no digit follows, digits is empty or a lone sign and ParseLong throws
			// UbiException; pos is set only after a successful parse, so on failure it stays just
			// past the skipped spaces.
			long result = ParseLong(digits);
			pos.Index = i;
			return result;
		}

		public static int ParseHex(string s)
		{
			// HexNumber takes digits only, with no "0x" prefix: "ff" gives 255 and "FFFFFFFF"
			// gives -1.
			return int.Parse(s.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Two lower-case hexadecimal digits at least.
		/// </summary>
		public static string ToHexString(int val)
		{
			// Negative values print as eight digits of two's complement: 5 gives "05", 4096 gives
			// "1000" and -1 gives "ffffffff".
			return val.ToString("x2", CultureInfo.InvariantCulture);
		}

		// Big-endian reads and writes of fixed-size integers in a byte buffer.

		public static void WriteShort(int val, byte[] buf, int offset)
		{
			// The high byte goes first, so 0x1234 is written as 0x12 then 0x34; bits above the low
			// 16 are dropped.
			buf[offset] = (byte)(val >> 8);
			buf[offset + 1] = (byte)val;
		}

		public static short ReadShort(byte[] buf, int offset)
		{
			// The cast to short sign-extends, so bytes FF FF read back as -1.
			return (short)((buf[offset] << 8) | buf[offset + 1]);
		}

		public static void WriteInt(int val, byte[] buf, int offset)
		{
			WriteShort(val >> 16, buf, offset);
			WriteShort(val, buf, offset + 2);
		}

		public static int ReadInt(byte[] buf, int offset)
		{
			// The low half is taken as ushort so its sign does not spread into the high half:
			// bytes 00 00 FF FF give 0 | 65535 = 65535, not -1.
			return (ReadShort(buf, offset) << 16) | (ushort)ReadShort(buf, offset + 2);
		}

		public static void WriteLong(long val, byte[] buf, int offset)
		{
			WriteInt((int)(val >> 32), buf, offset);
			WriteInt((int)val, buf, offset + 4);
		}

		public static long ReadLong(byte[] buf, int offset)
		{
			// As in ReadInt, the cast to uint keeps the low word from sign-extending over the high
			// one.
			return ((long)ReadInt(buf, offset) << 32) | (uint)ReadInt(buf, offset + 4);
		}

		/// <summary>
		/// An integer domain over one CLR integral type, with bounds.
		/// </summary>
		[Serializable]
		public class Domain : UbiDomain
		{
			private readonly Type _baseType;

			/// <summary>
			/// The key's extra part is null for the type's full range with no extra text, otherwise
			/// extra or "min..max": an int domain bounded 0..100 gets "0..100", and
			/// Int64UnboundedDomain gets "Unbounded", which keeps it apart from Int64Domain.
			/// </summary>
			protected internal Domain(Type baseType, long minValue, long maxValue, bool isNullable, string extra)
				: base(UbiType.Integer, isNullable ? typeof(Nullable<>).MakeGenericType(baseType) : baseType,
					MakeKey(baseType, isNullable, IsStandard(baseType, minValue, maxValue) && extra == null ? null : extra ?? (minValue + ".." + maxValue)), isNullable)
			{
				_baseType = baseType;
				MinValue = minValue;
				MaxValue = maxValue;
			}

			private static bool IsStandard(Type type, long minValue, long maxValue)
			{
				// Reads the type's public MinValue and MaxValue fields by reflection, so the type
				// must be a CLR integral type that has them.
				return minValue == Convert.ToInt64(type.GetField("MinValue").GetValue(null))
					&& maxValue == Convert.ToInt64(type.GetField("MaxValue").GetValue(null));
			}

			/// <summary>
			/// The domain of the type with the given bounds; the standard domains are reused.
			/// </summary>
			public static Domain MakeDomain(Type type, long minValue, long maxValue, bool isNullable)
			{
				Type baseType = Nullable.GetUnderlyingType(type) ?? type;
				// Requested bounds are clamped to the type's range: MakeDomain(typeof(byte), -5,
				// 300, false) becomes 0..255, a standard range, so its key is the same as
				// ByteDomain's.
				minValue = Math.Max(minValue, Convert.ToInt64(baseType.GetField("MinValue").GetValue(null)));
				maxValue = Math.Min(maxValue, Convert.ToInt64(baseType.GetField("MaxValue").GetValue(null)));
				string key = MakeKey(baseType, isNullable, IsStandard(baseType, minValue, maxValue) ? null : minValue + ".." + maxValue);
				Domain found = Lookup(key) as Domain;
				if (found != null)
					return found;
				// Without a match, int, long and short get their own subclasses and every other
				// type gets the base Domain.
				if (baseType == typeof(int))
					return new DomainForInt32(isNullable, minValue, maxValue);
				if (baseType == typeof(long))
					return new DomainForInt64(isNullable, minValue, maxValue, null);
				if (baseType == typeof(short))
					return new DomainForInt16(isNullable, minValue, maxValue);
				return new Domain(baseType, minValue, maxValue, isNullable, null);
			}

			public static string GetTypeErrorMessage()
			{
				return UbiCoreStringsBase.InvalidNumberFormat;
			}

			public long MinValue { get; }

			public long MaxValue { get; }

			public Type BaseType => _baseType;

			/// <summary>
			/// The same domain limited to [minValue, maxValue].
			/// </summary>
			public Domain BoundedBy(long minValue, long maxValue)
			{
				return MakeDomain(_baseType, minValue, maxValue, IsNullable);
			}

			public override UbiDomain MakeNullable()
			{
				return IsNullable ? this : MakeDomain(_baseType, MinValue, MaxValue, true);
			}

			public override bool IsPrimitiveType => true;

			public override bool IgnoreXmlNull()
			{
				return true;
			}

			public override int StorageSize
			{
				get
				{
					if (_baseType == typeof(long))
						return 8;
					if (_baseType == typeof(int))
						return 4;
					if (_baseType == typeof(short))
						return 2;
					// Any other type, meaning byte or sbyte, takes one byte.
					return 1;
				}
			}

			public override string GetSqlTypeString(SbfSqlDialect dialect)
			{
				if (_baseType == typeof(long))
					return dialect.LongTypeString;
				if (_baseType == typeof(int))
					return dialect.IntegerTypeString;
				if (_baseType == typeof(short))
					return dialect.ShortTypeString;
				return dialect.ByteTypeString;
			}

			public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
			{
				if (IsNullable && rs.IsNull(colIndex))
					return null;
				if (_baseType == typeof(long))
					return BoxLong(dialect.GetLong(rs, colIndex));
				if (_baseType == typeof(int))
					return Box(dialect.GetInt(rs, colIndex));
				// Shorts and bytes are boxed afresh, without the cache.
				if (_baseType == typeof(short))
					return dialect.GetShort(rs, colIndex);
				if (_baseType == typeof(sbyte))
					return (sbyte)dialect.GetByte(rs, colIndex);
				return dialect.GetByte(rs, colIndex);
			}

			public override void FillDbParameter(SbfSqlDialect dialect, IDbDataParameter parameter)
			{
				// sbyte maps to DbType.Byte too, as every type not listed does.
				if (_baseType == typeof(long))
					parameter.DbType = DbType.Int64;
				else if (_baseType == typeof(int))
					parameter.DbType = DbType.Int32;
				else if (_baseType == typeof(short))
					parameter.DbType = DbType.Int16;
				else
					parameter.DbType = DbType.Byte;
			}

			public override bool NeedsSqlQuotes()
			{
				return false;
			}

			/// <summary>
			/// Zero converted to the base type, so a short domain gives a boxed short 0.
			/// </summary>
			public override object DefaultValue => IsNullable ? null : ConvertValue(0);

			public override object ParseValue(string s)
			{
				if (string.IsNullOrEmpty(s) && IsNullable)
					return null;
				// A non-nullable domain sends empty or null text to ParseLong, which throws
				// UbiException.
				return ConvertValue(ParseLong(s));
			}

			public override string FormatValue(object val)
			{
				if (val == null)
					return IsNullable ? null : "";
				// Invariant culture, so no group separators: -1234 gives "-1234".
				return Convert.ToInt64(val).ToString(CultureInfo.InvariantCulture);
			}

			public override int CompareValues(object val1, object val2)
			{
				if (val1 == val2)
					return 0;
				if (val1 == null)
					return -1;
				if (val2 == null)
					return 1;
				// Comparing as long lets boxes of different integral types compare by value: a
				// boxed int 5 and a boxed long 5 give 0.
				return Convert.ToInt64(val1).CompareTo(Convert.ToInt64(val2));
			}

			/// <summary>
			/// Converts to this domain's CLR type; null gives the default value.
			/// </summary>
			public override object ConvertValue(object val)
			{
				if (val == null)
					return IsNullable ? null : ConvertValue(0);
				long l;
				if (!TryConvert(val, out l))
				{
					// Values TryConvert rejects, such as double, go through Convert.ToInt64, which
					// rounds to the nearest even integer: 2.7 gives 3 and 2.5 gives 2.
					if (val is IConvertible)
						l = Convert.ToInt64(val, CultureInfo.InvariantCulture);
					else
						throw UbiCore.InternalError("Cannot convert to integer: " + val);
				}
				if (_baseType == typeof(long))
					return BoxLong(l);
				if (_baseType == typeof(int))
					return Box((int)l);
				// Other base types go through Convert.ChangeType, which throws OverflowException
				// when l does not fit, such as 300 in a byte domain.
				return Convert.ChangeType(l, _baseType, CultureInfo.InvariantCulture);
			}

			public override bool IsEditFormatNumeric => true;

			public override object EvalUnary(UbiOperator op, object val)
			{
				if (val == null)
					return null;
				switch (op.Code)
				{
					case UbiOperator.Minus:
						return ConvertValue(-Convert.ToInt64(val));
					default:
						throw UbiCore.InternalError("Invalid op: " + op);
				}
			}

			public override object EvalBinary(UbiOperator op, object val1, object val2)
			{
				if (val1 == null || val2 == null)
					return null;
				// Arithmetic runs in long and ConvertValue narrows the result, so in a byte domain
				// 200 + 100 = 300 throws OverflowException.
				long x1 = Convert.ToInt64(val1);
				long x2 = Convert.ToInt64(val2);
				switch (op.Code)
				{
					case UbiOperator.Plus:
						return ConvertValue(x1 + x2);
					case UbiOperator.Minus:
						return ConvertValue(x1 - x2);
					case UbiOperator.Multiply:
						return ConvertValue(x1 * x2);
					case UbiOperator.Divide:
						// Integer division truncates toward zero (7 / 2 = 3, -7 / 2 = -3), and a
						// zero divisor throws DivideByZeroException.
						return ConvertValue(x1 / x2);
					default:
						throw UbiCore.InternalError("Invalid op: " + op);
				}
			}

			/// <summary>
			/// sbyte reports "byte" as well.
			/// </summary>
			public override string SDataType => _baseType == typeof(long) ? "long" : _baseType == typeof(short) ? "short" : _baseType == typeof(int) ? "int" : "byte";
		}

		[Serializable]
		public sealed class DomainForInt32 : Domain
		{
			internal DomainForInt32(bool isNullable) : this(isNullable, int.MinValue, int.MaxValue)
			{
			}

			internal DomainForInt32(bool isNullable, long minValue, long maxValue) : base(typeof(int), minValue, maxValue, isNullable, null)
			{
			}
		}

		[Serializable]
		public sealed class DomainForNullableInt32 : Domain
		{
			/// <summary>
			/// Same type, bounds and nullability as DomainForInt32(true), and so the same key.
			/// </summary>
			internal DomainForNullableInt32() : base(typeof(int), int.MinValue, int.MaxValue, true, null)
			{
			}
		}

		[Serializable]
		public sealed class DomainForInt64 : Domain
		{
			internal DomainForInt64(bool isNullable, long minValue, long maxValue, string extra) : base(typeof(long), minValue, maxValue, isNullable, extra)
			{
			}
		}

		[Serializable]
		public sealed class DomainForInt16 : Domain
		{
			internal DomainForInt16(bool isNullable) : this(isNullable, short.MinValue, short.MaxValue)
			{
			}

			internal DomainForInt16(bool isNullable, long minValue, long maxValue) : base(typeof(short), minValue, maxValue, isNullable, null)
			{
			}
		}
	}
}
