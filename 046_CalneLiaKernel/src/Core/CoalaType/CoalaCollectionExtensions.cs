namespace CalneLia.Kernel.Core.CoalaType;

using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Coala collections as typed lists.
/// </summary>
public static class CoalaCollectionExtensions
{
	/// <summary>
	/// The elements in order; one that is not a T throws InvalidCastException.
	/// </summary>
	public static List<T> ToList<T>(this CoalaCollection collection)
	{
		return collection.Cast<T>().ToList();
	}

	public static List<object> ToList(this CoalaCollection collection)
	{
		return collection.ToList<object>();
	}
}
