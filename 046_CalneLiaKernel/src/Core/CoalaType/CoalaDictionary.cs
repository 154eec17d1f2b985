namespace CalneLia.Kernel.Core.CoalaType;

using System;
using System.Collections;
using CalneLia.Kernel.Core.Common;

/// <summary>
/// Dictionary of the Coala language: a hash table whose At_ answers null for a missing key.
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
