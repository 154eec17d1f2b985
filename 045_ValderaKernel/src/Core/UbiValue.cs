/*
 * Equality and conversion for kernel values. The == and != operators on UbiValue both hand off to
 * UbiCore.AreEqual, so the two always agree with each other and with that method.
 * UbiConvertibleValue implements IConvertible and IFormattable by forwarding every call to the
 * .NET object that a subclass returns from GetConvertible or GetFormattable. A subclass therefore
 * only has to supply GetTypeCode and those two getters. Because every conversion is virtual, any
 * single one can still be overridden.
 */
using System;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// Marker of the kernel types that scripts may use.
	/// </summary>
	public interface UbiScriptable
	{
	}

	/// <summary>
	/// Base of immutable values: two values are equal when Equals says so, also through == and !=.
	/// </summary>
	[Serializable]
	public abstract class UbiValue : UbiObject
	{
		/// <summary>
		/// Because this is typed as UbiValue, a comparison such as x == Null resolves to the
		/// operators below and reaches UbiCore.AreEqual rather than a reference comparison.
		/// </summary>
		public static readonly UbiValue Null = null;

		public static bool operator ==(UbiValue v1, UbiValue v2)
		{
			return UbiCore.AreEqual(v1, v2);
		}

		public static bool operator !=(UbiValue v1, UbiValue v2)
		{
			// This negates the very same call, which keeps != the exact complement of ==.
			return !UbiCore.AreEqual(v1, v2);
		}
	}

	/// <summary>
	/// A value that converts like the .NET value it wraps (GetConvertible, GetFormattable).
	/// </summary>
	[Serializable]
	public abstract class UbiConvertibleValue : UbiValue, IConvertible, IFormattable
	{
		public abstract TypeCode GetTypeCode();

		protected internal abstract IConvertible GetConvertible();

		protected internal abstract IFormattable GetFormattable();

		/// <summary>
		/// The format and provider are passed unchanged to the wrapped formattable.
		/// ToString(format) below passes a null provider, which leaves the choice of culture to the
		/// wrapped value.
		/// </summary>
		public virtual string ToString(string format, IFormatProvider formatProvider) => GetFormattable().ToString(format, formatProvider);
		public string ToString(string format) => ToString(format, null);
		public virtual bool ToBoolean(IFormatProvider provider) => GetConvertible().ToBoolean(provider);
		public virtual char ToChar(IFormatProvider provider) => GetConvertible().ToChar(provider);
		public virtual sbyte ToSByte(IFormatProvider provider) => GetConvertible().ToSByte(provider);
		public virtual byte ToByte(IFormatProvider provider) => GetConvertible().ToByte(provider);
		public virtual short ToInt16(IFormatProvider provider) => GetConvertible().ToInt16(provider);
		public virtual ushort ToUInt16(IFormatProvider provider) => GetConvertible().ToUInt16(provider);
		public virtual int ToInt32(IFormatProvider provider) => GetConvertible().ToInt32(provider);
		public virtual uint ToUInt32(IFormatProvider provider) => GetConvertible().ToUInt32(provider);
		public virtual long ToInt64(IFormatProvider provider) => GetConvertible().ToInt64(provider);
		public virtual ulong ToUInt64(IFormatProvider provider) => GetConvertible().ToUInt64(provider);
		public virtual float ToSingle(IFormatProvider provider) => GetConvertible().ToSingle(provider);
		public virtual double ToDouble(IFormatProvider provider) => GetConvertible().ToDouble(provider);
		public virtual decimal ToDecimal(IFormatProvider provider) => GetConvertible().ToDecimal(provider);
		public virtual System.DateTime ToDateTime(IFormatProvider provider) => GetConvertible().ToDateTime(provider);
		public virtual string ToString(IFormatProvider provider) => GetConvertible().ToString(provider);
		/// <summary>
		/// Conversion to any other type also goes through the wrapped convertible, so a type it
		/// cannot convert to fails exactly as it fails.
		/// </summary>
		public virtual object ToType(Type conversionType, IFormatProvider provider) => GetConvertible().ToType(conversionType, provider);
	}
}
