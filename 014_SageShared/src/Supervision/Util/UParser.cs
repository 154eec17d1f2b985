/*
 * Converts between Hashtables and flat strings such as "Key=Value;Key2=Value2", and joins string
 * arrays into one string. StringToHashTable parses test parameters and HashTableToString formats
 * result rows. A null table or string yields false, an empty string or null instead of an
 * exception.
 */
using System;
using System.Collections;
using System.Text;

namespace Sage.Shared.Supervision.Util
{
	public class UParser
	{
		public static bool IsField(Hashtable from, string n)
		{
			if (from == null) return false;

			return from.Contains(n);
		}

		public static string GetFieldValue(Hashtable from, string n)
		{
			if (from == null) return string.Empty;
			if (!from.Contains(n)) return string.Empty;

			object t = from[n];
			if (t == null) return string.Empty;
			return t.ToString();
		}

		public static string StringArrayToString(string[] t, char sep)
		{
			if (t == null) return string.Empty;

			if (t.Length == 0) return string.Empty;

			StringBuilder _result = new StringBuilder(t.Length * 10);
			bool first = true;
			foreach (string _it in t)
			{
				#pragma warning disable CA1305
				// A null element prints as empty, so {"a", null, "b"} with ',' gives "a,,b".
				_result.AppendFormat("{0}{1}", (first ? string.Empty : sep.ToString()), _it);
				first = false;
			}
			return _result.ToString();
		}

		public static string HashTableToString(Hashtable from, char fieldsep, char equalsep)
		{
			if (from == null) return null;

			// Pairs come out in Hashtable enumeration order, not insertion order; an empty table
			// gives an empty string.
			IDictionaryEnumerator _enum = from.GetEnumerator();

			StringBuilder _result = new StringBuilder(1024);
			bool _first = true;
			while (_enum.MoveNext())
			{
				_result.AppendFormat("{0}{1}{2}{3}",
					!_first ? fieldsep.ToString() : string.Empty,
					_enum.Key.ToString(),
					equalsep.ToString(),
					_enum.Value != null ? _enum.Value.ToString() : string.Empty
					);
				_first = false;
			}

			return _result.ToString();
		}

		public static Hashtable StringToHashTable(string from, char fieldsep, char equalsep)
		{
			if (string.IsNullOrEmpty(from)) return null;

			string[] _fieldtab = from.Split(fieldsep);
			if ((_fieldtab == null) || (_fieldtab.Length == 0)) return null;

			Hashtable _result = null;
			foreach (string fi in _fieldtab)
			{
				// Only the first two pieces are kept, so "Value=a=b" yields "a". Pieces without
				// the separator are skipped, and a repeated key keeps its last value. When no
				// piece forms a pair, the result is null.
				string[] _equaltab = fi.Split(equalsep);
				if ((_equaltab != null) && (_equaltab.Length >= 2))
				{
					if (_result == null) _result = new Hashtable();
					_result[_equaltab[0].Trim()] = _equaltab[1].Trim();
				}
			}
			return _result;
		}
	}
}
