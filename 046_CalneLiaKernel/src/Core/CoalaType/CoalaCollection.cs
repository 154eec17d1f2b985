namespace CalneLia.Kernel.Core.CoalaType;

using System;
using System.Collections;
using CalneLia.Kernel.Core.Common;

/// <summary>
/// Ordered collection of the Coala language: a list whose Coala accessors (At_, IndexOf_...)
/// count from 1, while the inherited list members count from 0.
/// </summary>
[Serializable]
public class CoalaCollection : ArrayList
{
	public static CoalaCollectionClass coalaCollectionClass = new CoalaCollectionClass();

	public CoalaCollection()
	{
	}

	public CoalaCollection(int capacity)
		: base(capacity)
	{
	}

	/// <summary>
	/// A collection of size nil slots when filled is true, else an empty one with that capacity.
	/// </summary>
	public CoalaCollection(int size, bool filled)
		: base(size)
	{
		if (filled)
		{
			for (int i = 0; i < size; i++)
				base.Add(null);
		}
	}

	public CoalaCollection(ICollection collection)
		: base(collection)
	{
	}

	/// <summary>
	/// A collection holding the given elements in order.
	/// </summary>
	public static CoalaCollection Array(params object[] elements)
	{
		return new CoalaCollection(elements);
	}

	/// <summary>
	/// A collection of n elements, each set to value.
	/// </summary>
	public static CoalaCollection NewWithAll(int n, object value)
	{
		var result = new CoalaCollection(n);
		for (int i = 0; i < n; i++)
			result.Add(value);
		return result;
	}

	/// <summary>
	/// Inserts the element where it keeps the collection sorted by the comparison ("<=" for
	/// ascending, ">=" for descending); associations compare by their keys.
	/// </summary>
	public void Add_sort_(object element, string comparison)
	{
		int sign = comparison == ">=" ? -1 : 1;
		int i = 0;
		while (i < Count && sign * Compare(this[i], element) <= 0)
			i++;
		Insert(i, element);
	}

	private static int Compare(object a, object b)
	{
		if (a is CoalaAssociation aa && b is CoalaAssociation ab)
			return string.CompareOrdinal(aa.Key, ab.Key);
		return Comparer.Default.Compare(a, b);
	}

	public object At_(int index)
	{
		return this[index - 1];
	}

	public object At_put_(int index, object value)
	{
		this[index - 1] = value;
		return value;
	}

	public int Size()
	{
		return Count;
	}

	public bool IsEmpty()
	{
		return Count == 0;
	}

	public bool NotEmpty()
	{
		return Count != 0;
	}

	public object First()
	{
		return this[0];
	}

	public object Last()
	{
		return this[Count - 1];
	}

	/// <summary>
	/// Position of the first element equal to value, from 1, or 0 when absent.
	/// </summary>
	public int IndexOf_(object value)
	{
		for (int i = 0; i < Count; i++)
		{
			if (Equals(this[i], value))
				return i + 1;
		}
		return 0;
	}

	public bool Includes_(object value)
	{
		return IndexOf_(value) != 0;
	}

	public ICollection AddAll_(ICollection collection)
	{
		AddRange(collection);
		return collection;
	}

	/// <summary>
	/// A new collection: this one's elements followed by other's.
	/// </summary>
	public CoalaCollection _Com(ICollection other)
	{
		var result = new CoalaCollection(this);
		if (other != null)
			result.AddRange(other);
		return result;
	}

	public CoalaCollection Copy()
	{
		return new CoalaCollection(this);
	}

	/// <summary>
	/// Removes the element when present: "==" looks for that very object, otherwise an equal one.
	/// </summary>
	public void RemoveIfPresent_eq_(object value, string comparaison)
	{
		for (int i = 0; i < Count; i++)
		{
			if (comparaison == "==" ? ReferenceEquals(this[i], value) : Equals(this[i], value))
			{
				RemoveAt(i);
				return;
			}
		}
	}
}

/// <summary>
/// Class object of CoalaCollection.
/// </summary>
public sealed class CoalaCollectionClass : CoalaClass
{
	public override object NewInstance()
	{
		return new CoalaCollection();
	}

	public CoalaCollection _New_withAll_(int n, object value)
	{
		return CoalaCollection.NewWithAll(n, value);
	}
}
