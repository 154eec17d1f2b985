/*
 * Provides a catch-all domain for arbitrary CLR objects, plus shared instances for object and
 * void. The nested Domain takes its name from the last dot-separated segment of the type's full
 * name unless a name is given, and it compares values through IComparable. ConvertValue boxes
 * one-character strings as characters. SQL typing, SQL reading and parsing from text throw
 * internal errors, and the enum domain overrides those members.
 */
using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Domains
{
	/// <summary>
	/// Class to handle any Object
	/// </summary>
	public static class UbiCSharpObject
	{
		#region Public attributes
		/// <summary>
		/// Both instances use the one-argument constructor, so they are nullable.
		/// </summary>
		public static readonly Domain ObjectDomain  = new Domain(typeof(object));
		public static readonly Domain VoidDomain    = new Domain(typeof(void));
		#endregion

		#region --- implementation

		#region Public nested classes

		[Serializable]
		public class Domain : UbiDomain
		{
			#region Private attributes
			private readonly string _name;
			#endregion

			#region Public overriden properties
			public Domain(Type type) : this(type, true) { }
			public Domain(Type type, bool isNullable) : base(UbiType.CSharpObject, type, null, isNullable)
			{
				string name = type.FullName;
				// LastIndexOf returns -1 when the name has no dot, so the whole name is kept;
				// "A.B.Outer+Inner" gives "Outer+Inner".
				_name = name.Substring(name.LastIndexOf('.') + 1);
			}

			public Domain(Type type, string name) : base(UbiType.CSharpObject, type, name, true)
			{
				_name = name;
			}

			public override string ToString()
			{
				return Type.FullName;
			}

			public override string Name
			{
				get
				{
					return _name;
				}
			}

			/// <summary>
			/// Compare OBJECT VALUES
			/// </summary>
			public override int CompareValues(object val1, object val2)
			{
				// The reference check catches two nulls and the same instance, and null sorts
				// before any value.
				if (val1 == val2) return 0;

				if (val1 == null) return -1;
				if (val2 == null) return 1;

				IComparable c1 = val1 as IComparable;
				IComparable c2 = val2 as IComparable;

				// Both values must implement IComparable; values of different types can still make
				// CompareTo throw ArgumentException.
				if (c1 != null && c2 != null)
					return c1.CompareTo(c2);
				else
					throw UbiCore.InternalError("Cannot compare two Java objects");
			}

			#endregion

			#region Public overriden methods
			public override string GetSqlTypeString(SbfSqlDialect dialect)
			{
				throw UbiCore.InternalError("Unsupported SQL object type");
			}

			public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
			{
				throw UbiCore.InternalError("Unsupported SQL object type");
			}

			/// <summary>
			/// Parse FROM a String
			/// </summary>
			public override object ParseValue(string s)
			{
				throw UbiCore.InternalError("Cannot parse as Java object: " + s);
			}

			public override object ConvertValue(object val)
			{
			    string s = val as string;
				// Only strings of exactly one character are boxed as characters; null and all
				// other values come back unchanged.
				if (s?.Length == 1)
                    return UbiCharacter.Box(s[0]);
                
                return val;
			}
			#endregion
		}
		#endregion

		#endregion
	}
}
