using System;
using System.Data;
using System.Globalization;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// Static helpers for <c>decimal</c> and its domains (precision, scale).
	/// </summary>
	public static class UbiDecimal
	{
		public static readonly object Zero = 0m;
		public static readonly decimal One = 1m;

		public static readonly Domain DefaultDomain = Domain.Make(28, 10, false);

		public static object Box(decimal val)
		{
			return val;
		}

		public static decimal Unbox(object obj)
		{
			return (decimal)obj;
		}

		/// <summary>
		/// 10 to the given power, for powers from -28 to 28.
		/// </summary>
		public static decimal GetPowerOf10(int power)
		{
			decimal result = 1m;
			for (int i = 0; i < Math.Abs(power); i++)
				result = power > 0 ? result * 10m : result / 10m;
			return result;
		}

		public static decimal GetPowerOf2(int power)
		{
			decimal result = 1m;
			for (int i = 0; i < Math.Abs(power); i++)
				result = power > 0 ? result * 2m : result / 2m;
			return result;
		}

		/// <summary>
		/// Parses the invariant form ("-1234.56").
		/// </summary>
		public static decimal ParseCanonical(string s)
		{
			try
			{
				return decimal.Parse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture);
			}
			catch (Exception ex)
			{
				throw new UbiException(ex, "Invalid decimal value: " + s);
			}
		}

		/// <summary>
		/// Parses the invariant form at pos, after spaces, and moves pos past it.
		/// </summary>
		public static decimal ParseCanonical(string s, UbiParsePosition pos)
		{
			return ParseCanonical(UbiString.ParseNumber(s, pos));
		}

		public static string ToCanonicalString(decimal val)
		{
			return val.ToString(CultureInfo.InvariantCulture);
		}

		public static decimal Round(decimal val, int decimals)
		{
			return decimal.Round(val, decimals, MidpointRounding.AwayFromZero);
		}

		public static decimal Truncate(decimal val, int decimals)
		{
			decimal factor = GetPowerOf10(decimals);
			return decimal.Truncate(val * factor) / factor;
		}

		/// <summary>
		/// Formats with the given number of decimals and the kernel's separators.
		/// </summary>
		public static string Format(decimal val, int prec, string unit = null)
		{
			if (unit != null)
				return Format(val, prec) + " " + unit;
			NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
			nfi.NumberDecimalSeparator = UbiCoreStringsBase.DecimalSeparator;
			nfi.NumberGroupSeparator = UbiCoreStringsBase.ThousandsSeparator;
			return Round(val, prec).ToString("N" + prec, nfi);
		}

		/// <summary>
		/// Formats a percentage with two decimals, dropping ".00", and appends "%".
		/// </summary>
		public static string PercentFormat(decimal val)
		{
			string str = Format(val, 2);
			if (str.EndsWith(UbiCoreStringsBase.DecimalSeparator + "00"))
				str = str.Substring(0, str.Length - 3);
			return str + "%";
		}

		/// <summary>
		/// Converts any number, or a string in invariant form, to a boxed decimal; null gives zero.
		/// </summary>
		public static object Convert(object val)
		{
			if (val == null)
				return Zero;
			if (val is decimal)
				return val;
			if (val is string s)
				return Box(ParseCanonical(UbiReal.Canonicalize(s)));
			if (val is IConvertible)
				return Box(System.Convert.ToDecimal(val, CultureInfo.InvariantCulture));
			throw UbiCore.InternalError("Cannot convert to decimal: " + val);
		}

		/// <summary>
		/// Checks a typed value against precision and scale: a UbiException for text that is no
		/// number or has too many integer digits; otherwise the text, rounded to scale when it
		/// has more decimals.
		/// </summary>
		public static string CheckDecimalFormat(string value, int precision, int scale)
		{
			if (string.IsNullOrEmpty(value))
				return value;
			decimal val;
			if (!decimal.TryParse(UbiReal.Canonicalize(value), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out val))
				throw new UbiException(UbiCoreStringsBase.InvalidNumberFormat);
			if (Math.Abs(decimal.Truncate(val)) >= GetPowerOf10(precision - scale))
				throw new UbiException(UbiCoreStringsBase.InvalidPrecision);
			if (Round(val, scale) == val)
				return value;
			NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
			nfi.NumberDecimalSeparator = UbiCoreStringsBase.DecimalSeparator;
			return Round(val, scale).ToString("F" + scale, nfi);
		}

		[Serializable]
		public sealed class Domain : UbiDomain
		{
			private Domain(int precision, int scale, bool isNullable, string scaleParameterName)
				: base(UbiType.Decimal, isNullable ? typeof(decimal?) : typeof(decimal), MakeKey(typeof(decimal), isNullable, precision + "," + scale + (scaleParameterName != null ? "," + scaleParameterName : "")), isNullable)
			{
				Precision = precision;
				Scale = scale;
				ScaleParameterName = scaleParameterName;
			}

			public static Domain Make(int precision, int scale)
			{
				return Make(precision, scale, false, null);
			}

			public static Domain Make(int precision, int scale, bool isNullable)
			{
				return Make(precision, scale, isNullable, null);
			}

			/// <summary>
			/// The domain of the given precision and scale; one instance per combination.
			/// </summary>
			public static Domain Make(int precision, int scale, bool isNullable, string scaleParameterName)
			{
				string key = MakeKey(typeof(decimal), isNullable, precision + "," + scale + (scaleParameterName != null ? "," + scaleParameterName : ""));
				return Lookup(key) as Domain ?? new Domain(precision, scale, isNullable, scaleParameterName);
			}

			public int Precision { get; }

			public int Scale { get; }

			/// <summary>
			/// Name of the domain parameter giving the number of decimals values are rounded to.
			/// </summary>
			public string ScaleParameterName { get; }

			/// <summary>
			/// The scale of values of this instance: the domain parameter's value when the domain names one.
			/// </summary>
			public int GetScaleToUse(UbiTransactable instance)
			{
				UbiMainManager mainManager = (instance as UbiBaseObject)?.MainManager;
				if (ScaleParameterName == null || mainManager == null)
					return Scale;
				return mainManager.DomainParameterValueManager.GetDomainParameterValue(ScaleParameterName);
			}

			public override UbiDomain MakeNullable()
			{
				return Make(Precision, Scale, true, ScaleParameterName);
			}

			public override bool IsPrimitiveType => true;

			public override bool IgnoreXmlNull()
			{
				return true;
			}

			public override int StorageSize => Precision;

			public override bool NeedsSqlQuotes()
			{
				return false;
			}

			public override string GetSqlTypeString(SbfSqlDialect dialect)
			{
				return dialect.GetDecimalTypeString(Precision, Scale);
			}

			public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
			{
				if (IsNullable && rs.IsNull(colIndex))
					return null;
				return Box(dialect.GetDecimal(rs, colIndex));
			}

			public override void FillDbParameter(SbfSqlDialect dialect, IDbDataParameter parameter)
			{
				parameter.DbType = DbType.Decimal;
				parameter.Precision = (byte)Precision;
				parameter.Scale = (byte)Scale;
			}

			public override object DefaultValue => IsNullable ? null : Zero;

			public override object ParseValue(string s)
			{
				if (IsNullable && string.IsNullOrEmpty(s))
					return null;
				return Box(ParseCanonical(s));
			}

			public override string FormatValue(object val)
			{
				if (val == null)
					return IsNullable ? null : "";
				return ToCanonicalString(Unbox(val));
			}

			public override int CompareValues(object val1, object val2)
			{
				if (val1 == val2)
					return 0;
				if (val1 == null)
					return -1;
				if (val2 == null)
					return 1;
				return Unbox(val1).CompareTo(Unbox(val2));
			}

			/// <summary>
			/// Converts to decimal and, when SbfCoreConfigContainer.ApplyDecimalScale, rounds to the scale.
			/// </summary>
			public override object ConvertValue(object val)
			{
				if (val == null)
					return DefaultValue;
				decimal d = Unbox(UbiDecimal.Convert(val));
				if (SbfCoreConfigContainer.ApplyDecimalScale)
					d = Round(d, Scale);
				return Box(d);
			}

			public override bool IsEditFormatNumeric => true;

			public override string EditFormat(object val)
			{
				return val == null ? "" : Format(Unbox(val), Scale);
			}

			/// <summary>
			/// Typed text uses the separators EditFormat writes (thousands, decimal).
			/// </summary>
			public override object EditParse(UbiPropertyContainer obj, string propertyName, string val, UbiErrorContainer errors)
			{
				return base.EditParse(obj, propertyName, val == null ? null : UbiReal.Canonicalize(val), errors);
			}

			public override object EvalUnary(UbiOperator op, object val)
			{
				if (val == null)
					return null;
				switch (op.Code)
				{
					case UbiOperator.Minus:
						return Box(-Unbox(val));
					default:
						throw UbiCore.InternalError("Invalid op: " + op);
				}
			}

			public override object EvalBinary(UbiOperator op, object val1, object val2)
			{
				if (val1 == null || val2 == null)
					return null;
				decimal x1 = Unbox(val1);
				decimal x2 = Unbox(val2);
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

			public override string SourceString => "UbiDecimal.Domain.Make(" + Precision + ", " + Scale + ")";

			public override string SDataType => "decimal";
		}
	}
}
