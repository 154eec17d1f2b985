using System;

namespace Valdera.Kernel.Meta
{
	/// <summary>
	/// Summary description for UbiType.
	/// </summary>
	public static class UbiType
	{
		/// <summary>
		/// Error
		/// </summary>
		public const byte Error = 0;

		/// <summary>
		/// void
		/// </summary>
		public const byte Void = 1;

		/// <summary>
		/// An object which belongs to c# system
		/// </summary>
		public const byte CSharpObject = 2;

		/// <summary>
		/// An object which belongs to ubiquis system
		/// </summary>
		public const byte UbiObject = 3;

		/// <summary>
		/// Array
		/// </summary>
		public const byte Array = 4;

		/// <summary>
		/// A boolean
		/// </summary>
		public const byte Boolean = 5;

		/// <summary>
		/// An Integer type (INT, short, etc...)
		/// </summary>
		public const byte Integer = 6;

		/// <summary>
		/// A floating point type (Single, Double)
		/// </summary>
		public const byte Real = 7;

		/// <summary>
		/// A decimal type
		/// </summary>
		public const byte Decimal = 8;

		/// <summary>
		/// The character type.
		/// </summary>
		public const byte Character = 9;
		
		/// <summary>
		/// The string type.
		/// </summary>
		public const byte String = 10;

		/// <summary>
		/// Unicode variable-length character type. (obselete)
		/// </summary>
		public const byte StringUnicode = 24;
		
		/// <summary>
		/// The date type
		/// </summary>
		public const byte Date = 11;

		/// <summary>
		/// The time type
		/// </summary>
		public const byte Time = 12;

		/// <summary>
		/// The time stamp type
		/// </summary>
		public const byte Timestamp = 13;
		
		/// <summary>
		/// The Duration type
		/// </summary>
		public const byte Duration = 14;

		/// <summary>
		/// A money value type
		/// <remarks>Not supported</remarks>
		/// </summary>
		public const byte Money = 15;
		
		/// <summary>
		/// A collection value type
		/// <remarks>Not supported</remarks>
		/// </summary>
		public const byte Collection = 16;
		
		/// <summary>
		/// A generic value type
		/// <remarks>Not supported</remarks>
		/// </summary>
		public const byte Value = 17;
		
		/// <summary>
		///  An XmlDocument type
		/// </summary>
		public const byte XmlDocument = 18;
		
		/// <summary>
		/// A map type
		/// <remarks>Not supported</remarks>
		/// </summary>
		public const byte Map = 19;
		
		/// <summary>
		/// A generic variant type
		/// </summary>
		public const byte Variant = 20;

		/// <summary>
		/// Variable length memo field
		/// </summary>
		public const byte Memo =  21;

		/// <summary>
		/// Array of bytes
		/// </summary>
		public const byte ByteArray = 22;

		/// <summary>
		/// Guid
		/// </summary>
		public const byte Guid = 23;
		
		/// <summary>
		/// Determine if the type is a byte (null accepted)
		/// </summary>
		public static bool IsTypeByte(System.Type type)
		{
			// Each IsType* check matches both the plain value type and its Nullable form, so
			// callers need not unwrap Nullable first; a null Type simply returns false here.
			return type == typeof(System.Byte) || type == typeof(System.Byte?);
		}

		/// <summary>
		/// Determine if the type is a sbyte (null accepted)
		/// </summary>
		public static bool IsTypeSByte(System.Type type)
		{
			return type == typeof(System.SByte) || type == typeof(System.SByte?);
		}

		/// <summary>
		/// Determine if the type is a short (null accepted)
		/// </summary>
		public static bool IsTypeShort(System.Type type)
		{
			return type == typeof(System.Int16) || type == typeof(System.Int16?);
		}



		/// <summary>
		/// Determine if the type is an int (null accepted)
		/// </summary>
		public static bool IsTypeInt(System.Type type)
		{
			return type == typeof(System.Int32) || type == typeof(System.Int32?);
		}

		/// <summary>
		/// Determine if the type is a long (null accepted)
		/// </summary>
		public static bool IsTypeLong(System.Type type)
		{
			return type == typeof(System.Int64) || type == typeof(System.Int64?);
		}

		/// <summary>
		/// Determine if the type is a decimal (null accepted)
		/// </summary>
		public static bool IsTypeDecimal(System.Type type)
		{
			return type == typeof(System.Decimal) || type == typeof (System.Decimal?);
		}

		/// <summary>
		/// Determine if the type is a double (null accepted)
		/// </summary>
		public static bool IsTypeDouble(System.Type type)
		{
			return type == typeof(System.Double) || type == typeof(System.Double?);
		}
		
		/// <summary>
		/// Determine if the type is a float (null accepted)
		/// </summary>
		public static bool IsTypeFloat(System.Type type)
		{
			return type == typeof(System.Single) || type == typeof(System.Single?);
		}

		/// <summary>
		/// Determine if the type is a Guid (null accepted)
		/// </summary>
		public static bool IsTypeGuid(System.Type type)
		{
			return type == typeof(System.Guid) || type == typeof(System.Guid?);
		}

		/// <summary>
		/// Determine if the type is a null integer type
		/// </summary>
		/// <param name="type">type</param>
		public static bool IsIntegerNullable(System.Type type)
		{
			// Only the Nullable wrappers of the five signed or unsigned 8 to 64 bit types match;
			// UInt16, UInt32 and UInt64 match neither this nor the not-nullable check.
			return
				type == typeof(System.Byte?) ||
				type == typeof(System.SByte?) ||
				type == typeof(System.Int16?) || 
				type == typeof(System.Int32?) || 
				type == typeof(System.Int64?);
		}

		/// <summary>
		/// Determine if the type is a null floating point type
		/// </summary>
		/// <param name="type">type</param>
		public static bool IsFloatingPointNullable(System.Type type)
		{
			// Decimal is grouped with Double and Single here, so the "floating point" checks also
			// cover decimal.
			return
				type == typeof(System.Double?) ||
				type == typeof(System.Single?) ||
				type == typeof(System.Decimal?);
		}

		/// <summary>
		/// Determine if the type is a null numeric type
		/// </summary>
		/// <param name="type">type</param>
		public static bool IsNumericNullable(System.Type type)
		{
			return
				IsIntegerNullable(type) ||
				IsFloatingPointNullable(type);
		}



		/// <summary>
		/// Determine if the type is a unsigned or signed 8, 16, 32 or 64 integer type
		/// </summary>
		/// <param name="type">type</param>
		public static bool IsIntegerNotNullable(System.Type type)
		{
			return
				type == typeof(System.Byte) ||
				type == typeof(System.SByte) ||
				type == typeof(System.Int16) || 
				type == typeof(System.Int32) || 
				type == typeof(System.Int64);
		}

		/// <summary>
		/// Determine if the type is a floating point type
		/// </summary>
		/// <param name="type">type</param>
		public static bool IsFloatingPointNotNullable(System.Type type)
		{
			return
				type == typeof(System.Double) ||
				type == typeof(System.Single) ||
				type == typeof(System.Decimal);
		}

		/// <summary>
		/// Determine if the type is a unsigned integers types, signed integer type and floating point type
		/// </summary>
		/// <param name="type">type</param>
		public static bool IsNumericNotNullable(System.Type type)
		{
			return
				IsIntegerNotNullable(type) ||
				IsFloatingPointNotNullable(type);
		}

		/// <summary>
		/// Determine if the type is a numeric type (null accepted)
		/// </summary>
		/// <param name="type">type</param>
		public static bool IsNumeric(System.Type type)
		{
			return
				IsNumericNotNullable(type) ||
				IsNumericNullable(type);
		}


		/// <summary>
		/// Determine if the type is nullable
		/// </summary>
		public static bool IsNullable(System.Type t)
		{
			// it means reference type
			if (t.IsValueType == false)
			{
				// Every reference type counts as nullable, including String and arrays, not just
				// Nullable of T.
				return true;
			}
			// checking for generic type
			if (t.IsGenericType == true)
			{
				// Only a closed or open Nullable of T qualifies; other generic value types such as
				// KeyValuePair return false.
				if (t.GetGenericTypeDefinition() == typeof(System.Nullable<>))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Determine if the type is nullable Enum
		/// </summary>
		public static bool IsNullableEnum(System.Type type)
		{
			// IsNullable is also true for generic reference types, so this branch is reached for a
			// List of an enum type too and then answers from that type's first generic argument.
			if (UbiType.IsNullable(type) == true && type.IsGenericType == true )
			{
				System.Type[] genericsArguments = type.GetGenericArguments();
				// Can see that it is possible not to have an argument if a OpenGeneric type
				if(genericsArguments.Length > 0)
				{
					// For an open Nullable definition the argument is the generic parameter, whose
					// IsEnum is false.
					return type.GetGenericArguments()[0].IsEnum;
				}
			}
			return false;
		}

		/// <summary>
		/// Determine if the type is Enum
		/// </summary>
		public static bool IsNotNullableEnum(System.Type type)
		{
			return type.IsEnum;
		}

		/// <summary>
		/// Determine if the type is Enum or nullable enum
		/// </summary>
		public static bool IsEnum(System.Type type)
		{
			return IsNotNullableEnum(type) || IsNullableEnum(type);
		}

		/// <summary>
		/// Determine if the type is a boolean
		/// </summary>
		public static bool IsNotNullableBool(System.Type type)
		{
			return type == typeof(System.Boolean);
		}
		/// <summary>
		/// Determine if the type is a nullable boolean type
		/// </summary>
		public static bool IsNullableBool(System.Type type)
		{
			return type == typeof(System.Boolean?);
		}

		/// <summary>
		/// Determine if the type is a nullable or not boolean type
		/// </summary>
		public static bool IsBool(System.Type type)
		{
			return IsNotNullableBool(type) || IsNullableBool(type);
		}



		/// <summary>
		/// Get the NotNullable version of the type passed in parameter
		/// </summary>
		public static System.Type GetNotNullableType(System.Type type)
		{
			// if not nullable type, returns the passed type
			// else returns the generic type
			if (IsNullable(type) == false || type.IsValueType == false)
				return type;
			else
				return type.GetGenericArguments()[0];
		}

		/// <summary>
		/// Returns the UbiType of a C# type.
		/// Will parse a Nullable type.
		/// </summary>
		public static  byte GetUbiTypeFromSystemType(System.Type type)
		{
			// Integer 
			if (IsIntegerNotNullable(type) || IsIntegerNullable(type))
				return UbiType.Integer;
			// floating point
			if (IsFloatingPointNotNullable(type) || IsFloatingPointNullable(type))
				return UbiType.Decimal;
			// Guid
			if (IsTypeGuid(type))
				return UbiType.Guid;
			// String
			if (type.Equals(typeof(System.String)))
				return UbiType.String;
			// DateTime
			if (type.Equals(typeof(System.DateTime)) || type.Equals(typeof(System.DateTime?)))
				return UbiType.Timestamp;
			// Byte[]
			if (type.Equals(typeof(System.Byte[])))
				return UbiType.ByteArray;
			// Boolean
			if (IsBool(type))
				return UbiType.Boolean;
			else
				throw new Valdera.Kernel.Core.UbiException("Could not determine the UbiType of type '" + type.FullName);
		}	

		// Older names of the codes above, used by the older SQL dialects.
		public const byte IMAGE = ByteArray, TEXT = Memo, GUID = Guid, INTEGER = Integer, TIMESTAMP = Timestamp, FLOAT = Real, BOOLEAN = Boolean, BIGSTRING = String, MEMO = Memo;
	}
}
