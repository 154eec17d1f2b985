/*
 * Implements an unordered set of objects on top of a Hashtable by storing each member as a key
 * that maps to one shared placeholder value. Adding, membership tests and removal all use key
 * lookups, so duplicates collapse into a single entry. Enumeration, copying and conversion to an
 * ordered collection follow the table's own key order.
 */
namespace CalneLia.Kernel.Core.CoalaType;

using System;
using System.Collections;
using CalneLia.Kernel.Core.Common;

public sealed class CoalaSet : ICollection, IEnumerable, ICloneable
{
	/// <summary>
	/// This one value is stored for every key, so a null result from the indexer can only mean the
	/// key is absent.
	/// </summary>
	private static readonly object ValeurPipo = new object();

	public static CoalaSetClass coalaSetClass = new CoalaSetClass();

	private readonly Hashtable InternalHashtable;

	public CoalaSet()
		: this(2)
	{
	}

	/// <summary>
	/// A negative size is rejected here before it reaches the Hashtable; a size of zero is allowed.
	/// </summary>
	public CoalaSet(int anInteger)
	{
		if (anInteger < 0)
		{
			throw new Exception("Inappropriate creation size: " + anInteger);
		}
		InternalHashtable = new Hashtable(anInteger);
	}

	public CoalaSet(ICollection aCollection)
	{
		InternalHashtable = new Hashtable();
		AddAll_(aCollection);
	}

	public void CopyTo(Array array, int index)
	{
		InternalHashtable.Keys.CopyTo(array, index);
	}

	public int Count => InternalHashtable.Count;

	public bool IsSynchronized => InternalHashtable.IsSynchronized;

	public object SyncRoot => InternalHashtable.SyncRoot;

	public IEnumerator GetEnumerator()
	{
		return InternalHashtable.Keys.GetEnumerator();
	}

	public object Clone()
	{
		CoalaSet result = new CoalaSet(Count);
		result.AddAll_(this);
		return result;
	}

	public int Size()
	{
		return InternalHashtable.Count;
	}

	public CoalaCollection AsOrderedCollection()
	{
		return new CoalaCollection(InternalHashtable.Keys);
	}

	public bool Includes_(object anObject)
	{
		// Add is the only writer and always stores the placeholder, so every key that is present
		// also passes the value test.
		return InternalHashtable.ContainsKey(anObject) && InternalHashtable[anObject] != null;
	}

	public int OccurrencesOf_(object anObject)
	{
		return (Includes_(anObject) ? 1 : 0);
	}

	public object Add(object aNewObject)
	{
		// A key that is already present returns the placeholder, so a duplicate is skipped instead
		// of making Hashtable.Add throw. The argument is returned in both cases.
		if (InternalHashtable[aNewObject] == null)
		{
			InternalHashtable.Add(aNewObject, ValeurPipo);
		}
		return aNewObject;
	}

	public ICollection AddAll_(ICollection aCollection)
	{
		foreach (object item in aCollection)
		{
			Add(item);
		}
		return aCollection;
	}

	/// <summary>
	/// The difference is built on a copy of aSet1, so neither operand changes. For example, {a,b,c}
	/// - {b,d} gives {a,c}, and d is ignored.
	/// </summary>
	public static CoalaSet operator -(CoalaSet aSet1, CoalaSet aSet2)
	{
		CoalaSet result = new CoalaSet(aSet1);
		result.RemoveAll_(aSet2);
		return result;
	}

	public object Remove_(object anObject)
	{
		if (Includes_(anObject))
		{
			InternalHashtable.Remove(anObject);
			return anObject;
		}
		// Removing an absent object is an error here. RemoveAll_ checks membership first so that
		// it never reaches this throw.
		throw new Exception("L'objet ne figure pas dans le set");
	}

	public ICollection RemoveAll_(ICollection aCollection)
	{
		foreach (object item in aCollection)
		{
			if (Includes_(item))
			{
				Remove_(item);
			}
		}
		return aCollection;
	}

	public CoalaClass ThisClass => null;
}
