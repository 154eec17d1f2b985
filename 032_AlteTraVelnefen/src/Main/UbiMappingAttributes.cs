// The kernel's mapping attributes that EtatChargesObject and ProfilModeleObject carry; Valdera.Kernel
// holds none of them. They keep what they are given for whoever reads the class metadata.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Valdera.Kernel.Meta
{
	/// <summary>Maps an object class to its model, its domain and its interface name.</summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class UbiClassMappingAttribute : Attribute
	{
		public UbiClassMappingAttribute(Type modelType, string domain, string interfaceName)
		{
			ModelType = modelType;
			Domain = domain;
			InterfaceName = interfaceName;
		}

		public Type ModelType { get; private set; }
		public string Domain { get; private set; }
		public string InterfaceName { get; private set; }
		public bool IsAbstract { get; set; }
	}

	/// <summary>Marks the constructor the factory calls.</summary>
	[AttributeUsage(AttributeTargets.Constructor, Inherited = false)]
	public sealed class UbiConstructorWithFactoryAttribute : Attribute
	{
	}

	/// <summary>Kind of a special method the kernel calls on an object.</summary>
	public enum UbiMethodType
	{
		SpecialValidate
	}

	/// <summary>Marks a method the kernel calls for the given kind.</summary>
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	public sealed class UbiMethodAttribute : Attribute
	{
		public UbiMethodAttribute(Type attributeType, UbiMethodType methodType)
		{
			AttributeType = attributeType;
			MethodType = methodType;
		}

		public Type AttributeType { get; private set; }
		public UbiMethodType MethodType { get; private set; }
	}
}

namespace Valdera.Kernel.DataConversion.Utilities
{
	/// <summary>Converts a byte array property to and from its base-64 text.</summary>
	public class UbiInternalBytesConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			if (text != null)
				return text.Length == 0 ? null : Convert.FromBase64String(text);
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
				return value == null ? string.Empty : Convert.ToBase64String((byte[]) value);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
