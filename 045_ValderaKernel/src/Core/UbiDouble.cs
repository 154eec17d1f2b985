using System;
using System.Text;
using System.Data;
using System.Globalization;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// Provides static utility methods for managing the standard .NET type <c>double</c> 
	/// that is used to represent instances of <em>UBIQUIS</em> type <see cref="UbiDouble.Domain"/>.
	/// </summary>

	public static class UbiDouble
	{
	
		//=============================================================================...
		 
		static double ParseNullableDouble(string str, double? defValue)
		{
      double x;

			NumberStyles ns =
				NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign |
				NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent;
			// TryParse with the invariant culture treats the comma as a group separator and the
			// period as the decimal point. Strings that fail here get one more chance through the
			// special names below, and only after that is defValue used or an exception thrown.
			if (double.TryParse(str, ns, CultureInfo.InvariantCulture, out x))
				return x;

			// These weirdos are allowed, since 8.19

			if (str.Equals("infinity", StringComparison.InvariantCultureIgnoreCase))
				return double.PositiveInfinity;

			if (str.Equals("-infinity", StringComparison.InvariantCultureIgnoreCase))
				return double.NegativeInfinity;

			if (str.Equals("nan", StringComparison.InvariantCultureIgnoreCase))
				return double.NaN;

 			// Parse(string) passes null here, so that overload throws; the defValue overloads
 			// never throw on bad text. A null str passes through TryParse without failing and
 			// reaches str.Equals, which throws a NullReferenceException.
 			if (defValue != null)
 				return (double)defValue;
 			else
				throw new UbiException("Invalid real value: " + str);
		}

		
		/// <summary>
		/// General purpose parser for doubles.
		/// </summary>
		///
		/// <remarks>
		/// In the simplest of cases, takes the same representation as can
		/// be recognized by <c>Double.Parse</c>, so something like
		/// "-1.23E4" should work.
		/// <para>
		/// This alternative also accepts strings with a thousandth
		/// separator. Thousands separators and decimal point are those
		/// of the invariant culture, i.e. comma and period. The strings
		/// "infinity", "-infinity" and "nan" are also accepted,
		/// regardless of case.
		/// </para>
		/// </remarks>
		/// 
		/// <param name="str">
		/// The String, which is to be parsed.
		/// </param>
		/// <returns>
		/// The parsed double.
		/// </returns>
		///
		/// <exception cref="UbiException">
		/// Thrown when the String fails to parse to a UbiDouble.
		/// </exception>
		///
		/// <seealso cref="Double.Parse"/>

		public static double Parse(string str)
		{
			return ParseNullableDouble(str, null);
		}
		 
		//=============================================================================...

		/// <summary>
		/// General purpose parser for doubles.
		/// </summary>
		///
		/// <remarks>
		/// See <see cref="UbiDouble.Parse(string)"/> for details.
		/// The difference is that default is returned when unfortunate
		/// strings are handled.
		/// </remarks>
		/// 
		/// <param name="str">
		/// The String, which is to be parsed.
		/// </param>
		/// 
		/// <param name="defValue">
		/// The default <c>double</c>.
		/// </param>
		/// <returns>
		/// The parsed double or <c>defValue</c>.
		/// </returns>
		///
		/// <seealso cref="Double.Parse"/>

		public static double Parse(string str, double defValue)
		{
			return ParseNullableDouble(str, defValue);
		}
		 
		//=============================================================================...

		/// <summary>
		/// General purpose parser for doubles.
		/// </summary>
		///
		/// <remarks>
		/// See <see cref="UbiDouble.Parse(string)"/> for details.
		/// </remarks>
		/// 
		/// <param name="str">
		/// The String, which is to be parsed.
		/// </param>
		/// 
		/// <param name="pos">
		/// prior position in <c>str</c> to start parsing
		/// </param>
		/// 
		/// <returns>
		/// The parsed double.
		/// </returns>
		///
		/// <exception cref="UbiException">
		/// Thrown when the String fails to parse to a UbiDouble.
		/// </exception>
		///
		/// <seealso cref="Double.Parse"/>

		public static double Parse(string str, UbiParsePosition pos)
		{
			// Only the substring that ParseNumber reads from pos is parsed. No thousands
			// separators or special names are accepted on this path, unlike the other Parse
			// overloads.
			string s = UbiString.ParseNumber(str, pos);
			try
			{
				return double.Parse(s, CultureInfo.InvariantCulture);
			}
			catch (Exception ex)
			{
				throw new UbiException(ex, "Invalid real value: " + s);
			}
		}

		//=============================================================================...

		/// <summary>
		/// Parse a floating point number.
		/// </summary>
		/// <remarks>
		/// Commas are treated as decimal points.
		/// </remarks>
		/// 
		/// <param name="str">
		/// String to parse.
		/// </param>
		/// 
		/// <returns>
		/// Parsed number.
		/// </returns>
		///
		/// <exception cref="UbiException">
		/// If <c>str</c> can't be parsed.
		/// </exception>

		public static double ParseLenient(string str)
		{
			// Every comma becomes a period, so "1,5" parses as 1.5. A string that uses commas as
			// thousands separators, such as "1,234.5", ends up with two periods and fails.
			return Parse(str.Replace(',', '.'));
		}

		//=============================================================================...

		/// <summary>
		/// Parse a floating point number.
		/// </summary>
		/// <remarks>
		/// Commas are treated as decimal points. If <c>str</c> can't be parsed,
		/// returns <c>defValue</c>.
		/// </remarks>
		/// 
		/// <param name="str">
		/// String to parse.
		/// </param>
		/// 
		/// <param name="defValue">
		/// Default value.
		/// </param>
		/// 
		/// <returns>
		/// Parsed value or <c>defValue</c>.
		/// </returns>

		public static double ParseLenient(string str, double defValue)
		{
			return Parse(str.Replace(',', '.'), defValue);
		}
		 
		//=============================================================================...

		/// <summary>
		/// Formatter for doubles.
		/// </summary>
		///
		/// <remarks>
		/// Precision determines the number of decimals. Thousandth
		/// separators are inserted in the integer part. Decimal point
		/// and thousandth separator are taken from
		/// <c>UbiCoreStringsBase</c>.
		/// <para>
		/// The optional unit is delimited by a space from the number.
		/// </para>
		///
		/// <example>
		///  <para><c>
		///  String s;
		///  s = UbiDouble.Format(102.26D, 0, null);
		///     ===>   "102"
		///  s = UbiDouble.Format(102.26D, 1, null);
		///     ===>   "102.3"
		///  s= UbiDouble.Format(102.26D, 3, null);
		///     ===>   "102.260"
		///  s = UbiDouble.Format(21231.26D, 0, null)
		///     ===>   "21 231"
		///  s= UbiDouble.Format(-36321.4526D, 2, null)
		///     ===>   "-36 321.45"
		///  s = UbiDouble.Format(21231.26D, 0, "kr");
		///     ===>   "21 231 kr"
		///  </c></para>
		/// </example>
		/// </remarks>
		/// 
		/// <param name="val">
		/// the double value to format is <c>val</c>.
		/// </param>
		/// 
		/// <param name="prec">
		/// The number of digits in the formatted string after the decimal point.
		/// </param>
		/// 							 
		/// <param name="unit">
		/// Optional unit, may be null.
		/// </param>
		/// 
		/// <returns>
		/// The format result.
		/// </returns>

		public static string Format(double val, int prec, string unit = null)
		{
			StringBuilder sb = new StringBuilder("");
			// NaN is returned through double.ToString, which uses the current culture and never
			// gets the unit appended.
			if (IsNaN(val))
			{
				return val.ToString();
			}
			// Negative values are formatted through their magnitude with a leading minus. Because
			// of this, ThousandsFormat only ever receives digits from here. A value that rounds to
			// zero, such as -0.001 with prec 0, still yields "-0".
			if (val < 0)
			{
				return "-" + Format(-val, prec, unit);
			}

			// First extract the digits before and after decimalpoint
			// sort of (really in a StringBuilder)
			
			long l = (long)Math.Round(val * Math.Pow(10.0D, prec) + 1E-10);
			sb.Append(l);

			// And wrap up with enough zeroes to make room for
			// prec -number of decimal digits

			while (sb.ToString().Length <= prec)
				sb.Insert(0, "0");

			if (prec > 0)
			{
				// Now insert thosands separators, remembering that we
				// have already added enough decimal digits.
				
				StringBuilder sb2 = new StringBuilder();
				sb2.Append(ThousandsFormat(sb.ToString().Substring(0, sb.ToString().Length - prec)));

				sb2.Append(UbiCoreStringsBase.DecimalSeparator);

				sb2.Append(sb.ToString().Substring(sb.ToString().Length - prec));
				
				sb = new StringBuilder(sb2.ToString());
			}
			else
				sb = new StringBuilder(ThousandsFormat(sb.ToString()));

			if (unit != null)
			{
				sb.Append(" " );
				sb.Append(unit);
			}
			return sb.ToString();
		}


		//=============================================================================...


		static string ThousandsFormat(string str)
		{
			bool hasSign = false;

			// A leading minus is removed first so that it is never counted as a digit when the
			// groups are placed.
			if (str[0] == '-')
			{
				str = str.Substring(1, str.Length - 1);
				hasSign = true;
			}

			// Iterate str, adding thousandthseparator for every
			// third digit

			for (int i = str.Length - 3; i > 0; i -= 3)
			{
				StringBuilder sb = new StringBuilder();
				sb.Append(str.Substring(0, i));
				sb.Append(UbiCoreStringsBase.ThousandsSeparator);
				sb.Append(str.Substring(i));
				str = sb.ToString();
			}
			if (!hasSign)
				return str;
			else
				return "-" + str;
		}

		//=============================================================================...
		
		/// <summary>
		/// Format a double using precision.
		/// </summary>
		/// <param name="qty">
		/// Value to format.
		/// </param>
		/// 
		/// <param name="precision">
		/// Precision to format with.
		/// </param>
		/// 
		/// <returns>
		/// Formatted string.
		/// </returns>

		public static string QuantityFormat(double qty, int precision)
		{
			string str = Format(qty, precision, null);
			// Stops when there are no decimals, or when the string is too short to hold them.
			if (precision < 1 || str.Length < precision + 1)
				return str;

			//  Look backwards from end of str, count trailing zeroes
		 
			int i;
			// Counts trailing zeros in the decimal part, up to prec of them. Example: "1.500" with
			// precision 3 gives i = 2, so the result is "1.5".
			for (i = 0; i < precision; i++)
			{
				if (str[str.Length - i - 1] != '0')
					break;
			}
			
			//  If exactly zeroes all the way, drop the decimal point too

			if (i == precision)
				i++;

			//  Return what comes before trailing zeroes
		 
			return str.Substring(0, str.Length - i);
		}

		//=============================================================================...

		/// <summary>
		/// Format a percentage.
		/// </summary>
		///
		/// <remarks>
		/// The percentage is expected to be expressed as a
		/// double, where repetitive zeroes are suppressed. As an example,
		/// the percentage 50.35 means 50.35% and is formatted with
		/// two decimals. -12.4 means -12.40%.
		/// <para>
		/// Note: percentage 0 formats as "0". 
		/// </para>
		/// </remarks>
		///
		/// <param name="val">
		/// the value in percent to format.
		/// </param>
		///
		/// <param name="addPercent">
		/// <c>True</c> if the Percent marker should be added to the formatted string.
		/// </param>
		/// <returns>
		/// The percentage.
		/// </returns>
		///
		/// <seealso cref="UbiDouble.Format(double, int, string)"/>

		public static string PercentFormat(double val, bool addPercent)
		{
			string str = Format(val, 2, null);
			// With two decimals, a ".00" ending is cut off by removing the last three characters.
			// Only that exact ending is removed, so "12.40" stays as it is, and zero formats as
			// "0".
			if (str.Length > 3 && str.Substring(str.Length - 2).Equals("00"))
				str = str.Substring(0, str.Length - 3);
			if (!addPercent)
				return str;
			else
				return str + "%";
		}


		/// <summary>
		/// Format a percentage.
		/// </summary>
		/// <remarks>
		/// The percentage is expected to be expressed as a
		/// double, where repetitive zeroes are suppressed. As an example,
		/// the percentage 50.35 means 50.35% and is formatted with
		/// two decimals. -12.4 means -12.40%.
		/// <para>
		/// Note: percentage 0 formats as "0%". 
		/// </para>
		/// </remarks>
		/// 
		/// <param name="val">
		/// value to format.
		/// </param>
		///
		/// <returns>
		/// The percentage.
		/// </returns>
		///
		/// <seealso cref="UbiDouble.Format(double, int, string)"/>

		public static string PercentFormat(double val)
		{
			return PercentFormat(val, true);
		}

		//=============================================================================...

		/// <summary>
		/// Check if a double is not a number.
		/// </summary>
		///
		/// <remarks>
		/// Check if a double is not a valid number.
		/// </remarks>
		///
		/// <param name="val">
		/// The double to test.
		/// </param>
		///
		/// <returns>
		/// true if the double is Not a Number.
		/// </returns>
		///
		/// <seealso cref="double.IsNaN"/>

		public static bool IsNaN(double val)
		{
			return double.IsNaN(val);
		}
		 
		//=============================================================================...

		/// <summary>
		/// Round a value.
		/// </summary>
		/// 
		/// <param name="val">
		/// the value to round.
		/// </param>
		/// 
		/// <param name="decimals">
		/// the number of decimals to round to (>=0).
		/// </param>
		/// 
		/// <returns>
		/// The rounded value.
		/// </returns>

		public static double Round(double val, int decimals)
		{
			if (decimals != 0)
			{
				double p = Math.Pow(10.0D, decimals);
				// The rounded value is cast to long before dividing, which drops any precision
				// beyond the long range. Example: Round(2.345, 2) scales to 234.5, which banker's
				// rounding turns into 234, giving 2.34. A negative decimals value rounds to tens,
				// hundreds and so on.
				return (long) (Math.Round(val * p)) / p;
			}
			// Math.Round uses banker's rounding, so 2.5 becomes 2 and 3.5 becomes 4.
			return (long) (Math.Round(val));
		}

		//=============================================================================...

		public static readonly object Zero = 0D;

		private const int _INTERNED_COUNT = 100;
		private static readonly object[] _interned = new object[_INTERNED_COUNT];

		public static readonly Domain DefaultDomain  = new Domain(null, false);

		public static readonly Domain NullableDomain = new Domain(null, true);
		
		/// <summary>
		/// Box a <c>double</c>.
		/// </summary>
		/// 
		/// <param name="val">
		/// Value to box.
		/// </param>
		/// 
		/// <returns>
		/// Boxed value.
		/// </returns>

		public static object Box(double val)
		{
			// Every magnitude below 1E-300, including negative zero and denormals, collapses to
			// the shared Zero box. Such tiny values therefore come back as exactly 0.
			if (-1E-300D < val && val < 1E-300D) 
				return Zero;

			// Slots are chosen by the hash of the value modulo the table size, so two values that
			// share a slot evict each other. A miss still returns a correct new box; it just
			// replaces whatever the slot held. The table never grows beyond 100 entries, and a
			// race between threads can at worst lose an entry, never return a wrong value.
			int index = Math.Abs(val.GetHashCode() % _INTERNED_COUNT);
			object baxel = _interned[index];
			// A cached box is reused only when it holds exactly the same value. NaN never equals
			// itself, so a NaN is boxed anew on every call.
			if (baxel != null && Unbox(baxel) == val)
				return baxel;
			baxel = val;
			_interned[index] = baxel;
			return baxel;
		}

		//=============================================================================...

		/// <summary>
		/// Unbox a boxed <c>double</c>.
		/// </summary>
		/// 
		/// <param name="obj">
		/// boxed value.
		/// </param>
		/// 
		/// <returns>
		/// Unboxed value.
		/// </returns>

		public static double Unbox(object obj)
		{
			return (double)obj;
		}

		
		/// <summary>
		/// Check if a value is boxed.
		/// </summary>
		/// 
		/// <param name="val">
		/// Value to check.
		/// </param>
		/// 
		/// <returns>
		/// <c>True</c> if boxed.
		/// </returns>

		public static bool IsBoxed(object val)
		{
			return val is double;
		}

		//=============================================================================...

		/// <summary>
		/// Convert a value to a boxed double.
		/// </summary>
		/// 
		/// <param name="val">
		/// Value to convert.
		/// </param>
		/// 
		/// <returns>
		/// Converted value.
		/// </returns>

		public static object Convert(object val)
		{
			if (val == null)
				return UbiDouble.Zero;

			if (IsBoxed(val))
				return val;

			if (val is IConvertible && !(val is string)) 
				return Box(System.Convert.ToDouble((IConvertible) val));
				
			// Any other type is parsed from its string form and throws UbiException when that form
			// is not a number.
			return Box(Parse(val + ""));
		}


		//=============================================================================...

		/// <summary>
		/// Defines the UBIQUIS primitive type <c>double</c> floating point numberspace (actually
		/// backed by the standard .NET type <c>double</c>).
		/// <para>
		/// The instances are accessible using the static fields
		/// <see cref="UbiDouble.DefaultDomain"/> and
		/// <see cref="UbiDouble.NullableDomain"/>.
		/// </para>
		/// </summary>

		[Serializable]
		public sealed class Domain : UbiReal.Domain
		{
			//=============================================================================...
		
			internal Domain(string key, bool isNullable) : base(isNullable ? typeof(double?) : typeof(double), key, isNullable)
			{
			}

			//=============================================================================...
		    
			/// <summary>
			/// Gets the storage size.
			/// </summary>
			/// 
			/// <returns>
			/// 8 on all types.
			/// </returns>

			public override int StorageSize
			{
				get
				{
					return 8;
				}
			}

			//=============================================================================...
		    
			/// <summary>
			/// Compare two values.
			/// </summary>
			/// 
			/// <param name="val1">
			/// First value.
			/// </param>
			/// 
			/// <param name="val2">
			/// Second value.
			/// </param>
			/// 
			/// <returns>
			/// Less than 0, 0 or at least 1 depending on wether val1 is less than, equal to 
			/// or greater than val2.
			/// </returns>

			public override int CompareValues(object val1, object val2)
			{
				// Catches the case where both values are null, and the case where both are the
				// same box, which Box makes common.
				if (val1 == val2) 
					return 0;

				if (val1 == null) 
					return -1;

				if (val2 == null) 
					return 1;
				
				double x = Unbox(val1);
				double y = Unbox(val2);
				
				// double.CompareTo orders NaN below every other value and treats it as equal to
				// itself, so sorting stays consistent.
				return x.CompareTo(y);
			}
			 
			//=============================================================================...

			public override void FillDbParameter(SbfSqlDialect dialect, IDbDataParameter parameter)
			{
				parameter.DbType = DbType.Double;
        }

			//=============================================================================...
			
			internal const double MinSqlValue = -1E+308D;
			internal const double MaxSqlValue = +1E+308D;

			private static double SqlSafe(double val)
			{
				// SQL can't handle infinity
				
				if (IsNaN(val))
					return 0.0D;

				// Out-of-range values and infinities are clamped to the ±1E+308 bounds, and NaN is
				// read as 0.
				if (val == double.PositiveInfinity || val > MaxSqlValue)
					return MaxSqlValue;

				if (val == double.NegativeInfinity || val < MinSqlValue)
					return MinSqlValue;

				return val;
			}

			//=============================================================================...

			/// <summary>
			/// Gets the value from a <see cref="UbiSqlResultSet"/> at a specified column index.
			/// </summary>
			/// 
			/// <param name="cache">
			/// Cache, not used here.
			/// </param>
			/// 
			/// <param name="dialect">
			/// SQL dialect used in case this is needed.
			/// </param>
			/// 
			/// <param name="rs">
			/// Result set to get value from.
			/// </param>
			/// 
			/// <param name="colIndex">
			/// Column index to get value at.
			/// </param>
			/// 
			/// <returns>
			/// Boxed value.
			/// </returns>

			public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs,
				int colIndex)
			{
				// A non-nullable domain skips the null check and relies on dialect.GetDouble for a
				// null column.
				if (IsNullable && rs.IsNull(colIndex))
					return null;

				return Box(SqlSafe(dialect.GetDouble(rs, colIndex)));
			}


			//=============================================================================...

			/// <summary>
			/// Formats a boxed value of this type within this domain. 
			/// </summary>
			///
			/// <remarks>
			/// The string returned is a valid input string for
			/// <see cref="ParseValue"/>.
			/// <para>
			/// A null value returns null if this domain is nullable, otherwise an empty string.
			/// </para>
			/// </remarks>
			/// 
			/// <param name="val">
			/// Value to be formatted (pass a boxed value).
			/// </param>
			///
			/// <returns>
			/// The formatted string.
			/// </returns>

			public override string FormatValue(object val)
			{
				if (val == null) {
                    if (IsNullable)
                    {
                        return null;
                    }
                    else
                    {
                        return "";
                    }
                }
				// Uses invariant round-trip text so that ParseValue can read it back, including
				// the names for infinity and NaN.
				return ((double)val).ToString(CultureInfo.InvariantCulture) ?? "";
			} 
			
			//=============================================================================...


			/// <summary>
			/// Default value in input form. [UBI47]
			/// </summary>
			/// 
			/// <remarks>
			/// The default is used for preInput
			/// </remarks>

			public override object DefaultValue => IsNullable? (object) null: Zero;


			//=============================================================================...

			/// <summary>
			/// Parses a string to a value in this domain.
			/// </summary>
			///
			/// <remarks>
			/// This is the inverse method to <see cref="FormatValue"/>.
			/// See <see cref="UbiDouble.Parse(string)"/> for the accepted format.
			/// </remarks>
			///
			/// <param name="s">
			/// Original string to parse.
			/// </param>
			/// 
			/// <exception cref="UbiException">
			/// If the string can't be parsed.
			/// </exception>
			///
			/// <returns>
			/// The parsed value (a boxed value).
			/// </returns>

			public override object ParseValue(string s)
			{
				// In a non-nullable domain an empty string is passed on to Parse, which throws.
				if (IsNullable && String.IsNullOrEmpty(s))
					return null;

				return Box(Parse(s));
			}
			
			//=============================================================================...
       
			public override object EvalUnary(UbiOperator op, object val)
			{
				if (val == null) 
					return null;

				double x = Unbox(val);

				switch (op.Code)
				{
					case UbiOperator.Minus:
						return Box(-x);
					default:
						throw UbiCore.InternalError("Invalid op: " + op);
				}
			}

			//=============================================================================...
       
			public override object EvalBinary(UbiOperator op, object val1, object val2)
			{
				// A null operand makes the whole result null. Division by zero produces an
				// infinity or NaN rather than an exception.
				if (val1 == null || val2 == null) 
					return null;

				double x1 = Unbox(val1);
				double x2 = Unbox(val2);

				switch (op.Code)
				{
					case UbiOperator.Plus:
						return Box(x1 + x2);
		           
					case UbiOperator.Minus:
						return Box(x1 - x2);
		           
					case UbiOperator.Multiply:
						return Box(x1 * x2);
		           
					case UbiOperator.Divide:
						return Box(x1 / x2);
		           
					default:
						throw UbiCore.InternalError("Invalid op: " + op);
				}
			}
			
			//=============================================================================...

			public override object ConvertValue(object val)
			{
				// A null becomes null in a nullable domain and the Zero box otherwise, instead of
				// always Zero as UbiDouble.Convert would give.
				if (val == null)
					return DefaultValue;
					
				return UbiDouble.Convert(val);
			}

			//=============================================================================...

			public override string SourceString
			{ 
				get
				{
					return "UbiDouble.DefaultDomain";
				}
			}

			//=============================================================================...

			public override string SDataType
			{ 
				get
				{
					return "double";
				}
			}

			//=============================================================================...

			public override string SDataFormat(object val)	    // [UBI46]
			{
				return FormatValue(val);
			}
			 
			//=============================================================================...

			public override object SDataParse(string str)	    // [UBI46]
			{
				return ParseValue(str);
			}
			 
			//=============================================================================...
		}
	}
}
