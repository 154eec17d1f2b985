namespace CalneLia.Kernel.Core.CoalaType;

using System;
using System.Collections;
using CalneLia.Kernel.Core.Common;

/// <summary>
/// Dictionary of the Coala language: a hash table whose At_ answers null for a missing key. Each
/// entry is kept as a CoalaAssociation, which may carry the Coala type of its value and may be
/// changed in place once asked for with AssociationAt.
/// </summary>
[Serializable]
public class CoalaDictionary : Hashtable
{
	public static CoalaDictionaryClass coalaDictionaryClass = new CoalaDictionaryClass();

	public CoalaDictionary()
	{
	}

	public CoalaDictionary(int capacity)
		: base(capacity)
	{
	}

	/// <summary>
	/// Count of the changes made to the dictionaries, which tells whether values read earlier
	/// may have changed.
	/// </summary>
	public static int WhatTimeIsIt;

	public override object this[object key]
	{
		get { return (base[key] as CoalaAssociation)?.Value; }
		set
		{
			WhatTimeIsIt++;
			if (base[key] is CoalaAssociation association)
				association.Value = value;
			else
				base[key] = new CoalaAssociation(key, value);
		}
	}

	public override void Add(object key, object value)
	{
		base.Add(key, new CoalaAssociation(key, value));
	}

	/// <summary>
	/// The keys, as a new collection.
	/// </summary>
	public new CoalaCollection Keys
	{
		get { return new CoalaCollection(base.Keys); }
	}

	public override ICollection Values
	{
		get
		{
			ArrayList values = new ArrayList(Count);
			foreach (CoalaAssociation association in base.Values)
				values.Add(association.Value);
			return values;
		}
	}

	public override IDictionaryEnumerator GetEnumerator()
	{
		Hashtable entries = new Hashtable(Count);
		foreach (object key in Keys)
			entries[key] = ((CoalaAssociation)base[key]).Value;
		return entries.GetEnumerator();
	}

	/// <summary>
	/// Adds the association as the entry of its key.
	/// </summary>
	public void Add(CoalaAssociation association)
	{
		base[association.key] = association;
	}

	/// <summary>
	/// The association of the key, null when absent; changing its value changes the entry.
	/// </summary>
	public CoalaAssociation AssociationAt(object key)
	{
		return base[key] as CoalaAssociation;
	}

	public System.Collections.Generic.List<CoalaAssociation> Associations()
	{
		return CoalaAssociations;
	}

	/// <summary>
	/// The Coala type of the key's value; int.MinValue when the key is absent.
	/// </summary>
	public int GetTypeOf(object key)
	{
		CoalaAssociation association = AssociationAt(key);
		return association == null ? int.MinValue : association.GetCoalaType();
	}

	/// <summary>
	/// The entries, as associations.
	/// </summary>
	public System.Collections.Generic.List<CoalaAssociation> CoalaAssociations
	{
		get
		{
			System.Collections.Generic.List<CoalaAssociation> list = new System.Collections.Generic.List<CoalaAssociation>(Count);
			foreach (CoalaAssociation association in base.Values)
				list.Add(association);
			return list;
		}
	}

	/// <summary>
	/// Sets the value with its Coala type.
	/// </summary>
	public void At_put_coalaType_(object key, object value, int type)
	{
		this[key] = value;
		AssociationAt(key).SetCoalaType_(type);
	}

	/// <summary>
	/// The value as an int; int.MinValue when absent or not an int.
	/// </summary>
	public int AtInt_(object key)
	{
		return this[key] is int i ? i : int.MinValue;
	}

	/// <summary>
	/// The value, or the default when the key is absent.
	/// </summary>
	public object At_ifAbsent_(object key, object defaultValue)
	{
		return ContainsKey(key) ? this[key] : defaultValue;
	}

	/// <summary>
	/// A new dictionary with the same entries, their associations copied.
	/// </summary>
	public CoalaDictionary Copie(object unObjet)
	{
		CoalaDictionary copie = new CoalaDictionary(Count);
		foreach (CoalaAssociation association in CoalaAssociations)
			copie.Add(new CoalaAssociation(association.key, association.Value, association.associationType));
		return copie;
	}

	public object At_(object key)
	{
		return this[key];
	}

	public object At_put_(object key, object value)
	{
		this[key] = value;
		return value;
	}

	public object AtPut(object key, object value)
	{
		return At_put_(key, value);
	}

	public bool IncludesKey_(object key)
	{
		return ContainsKey(key);
	}

	public object RemoveKey_(object key)
	{
		object value = this[key];
		Remove(key);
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
}

/// <summary>
/// Class object of CoalaDictionary.
/// </summary>
public sealed class CoalaDictionaryClass : CoalaClass
{
	public override object NewInstance()
	{
		return new CoalaDictionary();
	}
}
