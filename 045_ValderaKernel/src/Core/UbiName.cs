/*
 * Wraps a string as a value. Equality and hash use the string's own Equals and GetHashCode,
 * ordering uses string.CompareTo, and CompareTo returns 1 for any object that is not a UbiName.
 */
using System;

namespace Valdera.Kernel.Core
{
	public class UbiName : UbiValue, IComparable 
	{
		public UbiName (string name) 
		{
			_name = name;
		}

		public override string ToString()
		{
			return _name; 
		}

		public override bool Equals( object obj )
		{
			UbiName name = obj as UbiName;
			if ( name == null ) return false;
			return this._name.Equals( name._name );
		}

		public override int GetHashCode()
		{
			return _name.GetHashCode();
		}

		public int CompareTo( object obj )
		{
			UbiName name = obj as UbiName;
			if ( name == null ) return 1;
			return this._name.CompareTo( name._name );
		}

		private readonly string _name;
	}
}
