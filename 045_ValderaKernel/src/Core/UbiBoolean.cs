/*
 * Gives booleans two shared boxed instances and a domain that moves them between text, CLR values
 * and SQL through the dialect. Box hands back True or False, so every value made here is one of
 * two objects, and the reference test in CompareValues catches equal pairs early. DefaultDomain
 * and NullableDomain are the only instances, since the constructor is internal and MakeNullable
 * returns NullableDomain.
 */
using System;
using System.Data;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// Static helpers for <c>bool</c>, the type of the domain <see cref="UbiBoolean.Domain"/>.
	/// </summary>
	public static class UbiBoolean
	{
		public static readonly object True = true;
		public static readonly object False = false;

		public static readonly Domain DefaultDomain = new Domain(false);
		public static readonly Domain NullableDomain = new Domain(true);

		public static object Box(bool val)
		{
			return val ? True : False;
		}

		public static bool Unbox(object obj)
		{
			return (bool)obj;
		}

		/// <summary>
		/// Accepts true/false (any case) and 1/0.
		/// </summary>
		public static bool Parse(string s)
		{
			// Whitespace around the text and the case of the words are ignored, but "1" and "0"
			// must match exactly: " TRUE " gives true, while "yes" and "2" throw.
			s = s.Trim();
			if (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase))
				return true;
			if (s == "0" || s.Equals("false", StringComparison.OrdinalIgnoreCase))
				return false;
			throw new UbiException("Invalid boolean value: " + s);
		}

		[Serializable]
		public sealed class Domain : UbiDomain
		{
			/// <summary>
			/// A nullable domain has bool? as its CLR type, otherwise bool.
			/// </summary>
			internal Domain(bool isNullable) : base(UbiType.Boolean, isNullable ? typeof(bool?) : typeof(bool), null, isNullable)
			{
			}

			public override bool IsPrimitiveType => true;

			public override int StorageSize => 1;

			public override string GetSqlTypeString(SbfSqlDialect dialect)
			{
				return dialect.BooleanTypeString;
			}

			public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
			{
				if (IsNullable && rs.IsNull(colIndex))
					return null;
				return Box(dialect.GetBooleanValue(rs, colIndex));
			}

			public override void FillDbParameter(SbfSqlDialect dialect, IDbDataParameter parameter)
			{
				dialect.FillBooleanParameter(parameter);
			}

			internal override void PutSqlValue(SbfSqlDialect dialect, object val, IDbDataParameter parameter)
			{
				dialect.PutBoolean(val, parameter);
			}

			public override string FormatSqlValue(SbfSqlDialect dialect, object val)
			{
				return IsNullable && val == null ? "NULL" : dialect.FormatBoolean(val);
			}

			public override object ParseValue(string s)
			{
				if (IsNullable && string.IsNullOrEmpty(s))
					return null;
				// On a non-nullable domain an empty string reaches Parse and throws UbiException.
				return Box(Parse(s));
			}

			public override string FormatValue(object val)
			{
				// Null becomes "" on a non-nullable domain, so the text form there is never null.
				if (val == null)
					return IsNullable ? null : "";
				return Unbox(val) ? "true" : "false";
			}

			public override int CompareValues(object val1, object val2)
			{
				if (val1 == val2)
					return 0;
				if (val1 == null)
					return -1;
				if (val2 == null)
					return 1;
				// false sorts before true, and null sorts before both.
				return Unbox(val1).CompareTo(Unbox(val2));
			}

			public override object ConvertValue(object val)
			{
				if (val == null)
					return DefaultValue;
				if (val is bool b)
					return Box(b);
				if (val is string s)
					return Box(Parse(s));
				// Other values go through Convert.ToBoolean, where any non-zero number gives true.
				return Box(Convert.ToBoolean(val));
			}

			public override object DefaultValue => IsNullable ? null : False;

			public override UbiDomain MakeNullable()
			{
				return NullableDomain;
			}

			public override string SourceString => IsNullable ? "UbiBoolean.NullableDomain" : "UbiBoolean.DefaultDomain";

			public override string SDataType => "boolean";
		}
	}
}
