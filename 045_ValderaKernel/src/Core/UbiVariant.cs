using System;
using System.Globalization;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// A value whose type is given at run time by a domain descriptor. It is stored in two
	/// columns: the raw value as text and the descriptor id.
	/// </summary>
	[Serializable]
	public class UbiVariant : UbiValue
	{
		/// <summary>
		/// Domain of the column holding the descriptor id.
		/// </summary>
		public static readonly UbiDomain DomainDescriptorDomain = UbiInteger.NullableInt64Domain;

		public UbiVariant(UbiMainManager mainManager, long domainDescriptorId, object value)
			: this(mainManager.DomainDescriptorManager.GetDomainDescriptor(domainDescriptorId), value)
		{
		}

		public UbiVariant(IUbiDomainDescriptor domainDescriptor, object value)
		{
			DomainDescriptor = domainDescriptor;
			Value = value;
		}

		public IUbiDomainDescriptor DomainDescriptor { get; }

		public object Value { get; }

		public string AsString => Value as string ?? (Value == null ? null : DomainDescriptor.DomainForRawValue.FormatValue(Value));

		public decimal AsDecimal => Convert.ToDecimal(Value, CultureInfo.InvariantCulture);

		public int AsInt32 => Convert.ToInt32(Value, CultureInfo.InvariantCulture);

		public long AsInt64 => Convert.ToInt64(Value, CultureInfo.InvariantCulture);

		public decimal? AsNullableDecimal => Value == null ? null : AsDecimal;

		public bool AsBoolean => Convert.ToBoolean(Value, CultureInfo.InvariantCulture);

		public bool? AsNullableBoolean => Value == null ? null : AsBoolean;

		public System.DateTime? AsDate => Value == null ? null : Value is Valdera.Kernel.DateTime.UbiDate date ? date.ToDateTime() : Convert.ToDateTime(Value, CultureInfo.InvariantCulture);

		/// <summary>
		/// The value as stored in the raw value column.
		/// </summary>
		public string AsRawValue => AsString;

		/// <summary>
		/// The value as the descriptor shows it for editing.
		/// </summary>
		public string AsEditFormat => DomainDescriptor.EditFormat(Value);

		/// <summary>
		/// A variant of the same descriptor holding another value.
		/// </summary>
		public UbiVariant NewVariantFromValue(object value)
		{
			return new UbiVariant(DomainDescriptor, value);
		}

		/// <summary>
		/// A variant of the same descriptor with the value parsed from typed text; parse errors go to errors.
		/// </summary>
		public UbiVariant NewVariantFromEditValue(string editValue, UbiErrorContainer errors)
		{
			return new UbiVariant(DomainDescriptor, DomainDescriptor.EditParse(null, null, editValue, errors));
		}

		/// <summary>
		/// A text starting with "=" is a script, when the main manager allows scripts in variants.
		/// </summary>
		public static bool ConsiderAsScript(UbiMainManager mainManager, object value)
		{
			return mainManager != null && mainManager.ScriptsAllowedForVariants && value is string s && s.StartsWith("=");
		}

		/// <summary>
		/// Orders nulls first, then by the values in the first variant's domain.
		/// </summary>
		public static int Compare(UbiVariant v1, UbiVariant v2)
		{
			if (ReferenceEquals(v1, v2))
				return 0;
			if ((object)v1 == null)
				return -1;
			if ((object)v2 == null)
				return 1;
			if (v1.Value is string && v2.Value is string)
				return string.CompareOrdinal((string)v1.Value, (string)v2.Value);
			return v1.DomainDescriptor.DomainForRawValue.CompareValues(v1.Value, v2.Value);
		}

		public override bool Equals(object obj)
		{
			UbiVariant other = obj as UbiVariant;
			return (object)other != null && DomainDescriptor.Equals(other.DomainDescriptor) && UbiCore.AreEqual(Value, other.Value);
		}

		public override int GetHashCode()
		{
			return Value == null ? 0 : Value.GetHashCode();
		}

		public override string ToString()
		{
			return AsString;
		}

		/// <summary>
		/// Domain of the column holding the raw value, as text.
		/// </summary>
		[Serializable]
		public sealed class RawValueDomain : UbiString.Domain
		{
			private RawValueDomain(int maxLength) : base("RawValue", maxLength, CmpEnum.CmpRaw, CharConstraintEnum.None, false, true)
			{
			}

			public static RawValueDomain Make(int maxLength)
			{
				return Lookup(MakeKey(typeof(string), true, "RawValue," + maxLength + "," + CmpEnum.CmpRaw + "," + CharConstraintEnum.None)) as RawValueDomain ?? new RawValueDomain(maxLength);
			}
		}

		/// <summary>
		/// Domain of a variant property: computed from the raw value and descriptor id properties,
		/// it has no column of its own.
		/// </summary>
		[Serializable]
		public sealed class Domain : UbiDomain
		{
			private Domain(UbiClass factory, UbiProperty valueProperty, UbiProperty domainProperty)
				: base(UbiType.Variant, typeof(UbiVariant), MakeKey(typeof(UbiVariant), true, null), true)
			{
				ValueProperty = valueProperty;
				DomainProperty = domainProperty;
			}

			public static Domain Make(UbiClass factory, UbiProperty valueProperty, UbiProperty domainProperty)
			{
				return new Domain(factory, valueProperty, domainProperty);
			}

			public UbiProperty ValueProperty { get; }

			public UbiProperty DomainProperty { get; }

			public override bool IsRegistrable()
			{
				return false;
			}

			public override string GetSqlTypeString(SbfSqlDialect dialect)
			{
				throw UbiCore.InternalError("a variant has no column of its own");
			}

			public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
			{
				throw UbiCore.InternalError("a variant has no column of its own");
			}

			public override object ParseValue(string val)
			{
				throw UbiCore.InternalError("a variant cannot be parsed without its domain descriptor");
			}

			public override int CompareValues(object val1, object val2)
			{
				return Compare((UbiVariant)val1, (UbiVariant)val2);
			}

			public override object ConvertValue(object val)
			{
				return (UbiVariant)val;
			}
		}
	}
}
