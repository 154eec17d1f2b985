using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace CalneLia.Kernel.Core.Collections;

/// <summary>
/// Une classe de "Comparer" pour trier les listes 
/// Implémente <see cref="IComparer{T}"/>
/// </summary>
/// <typeparam name="T"></typeparam>
public class PropertyComparer<T>: IComparer<T>
{
	/// <summary>
	/// Non-generic, because the property type is only known at run time.
	/// </summary>
	private IComparer comparer;
	private PropertyDescriptor propertyDescriptor;
	private int reverse;

	/// <summary>
	///  Initializes a new instance of the <see cref="PropertyComparer{T}"/> class
	/// </summary>
	/// <param name="property"></param>
	/// <param name="direction"></param>
	public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
	{
		this.propertyDescriptor = property;
		// Builds Comparer<PropertyType>.Default by reflection. Nulls sort first, and types not
		// implementing IComparable throw ArgumentException when compared.
		var comparerForPropertyType = typeof(Comparer<>).MakeGenericType(property.PropertyType);
		this.comparer = (IComparer)comparerForPropertyType.InvokeMember("Default",
		                                                                BindingFlags.Static | BindingFlags.Public | BindingFlags.GetProperty,
		                                                                null,
		                                                                null,
		                                                                null);
		this.SetListSortDirection(direction);
	}

	/// <summary>
	/// Compare X to Y
	/// </summary>
	/// <param name="x">X</param>
	/// <param name="y">Y</param>
	/// <returns>1 if X is greater than Y; 0 if X is equal to Y; -1 if X is less than Y</returns>
	public int Compare(T x, T y)
	{
		// reverse is 1 or -1, and the sign of the result carries the order.
		return this.reverse * this.comparer.Compare(this.propertyDescriptor.GetValue(x), this.propertyDescriptor.GetValue(y));
	}

	private void SetPropertyDescriptor(PropertyDescriptor descriptor)
	{
		if (descriptor.PropertyType != this.propertyDescriptor.PropertyType)
		{
			var comparerForPropertyType = typeof(Comparer<>).MakeGenericType(descriptor.PropertyType);
			this.comparer = (IComparer)comparerForPropertyType.InvokeMember("Default",
			                                                                BindingFlags.Static | BindingFlags.Public | BindingFlags.GetProperty,
			                                                                null,
			                                                                null,
			                                                                null);
		}
		this.propertyDescriptor = descriptor;
	}

	private void SetListSortDirection(ListSortDirection direction)
	{
		this.reverse = (direction == ListSortDirection.Ascending) ? 1 : -1;
	}

	/// <summary>
	/// Set a plus à jour les nouvelles clé de sorte
	/// </summary>
	/// <param name="descriptor"></param>
	/// <param name="direction"></param>
	public void SetPropertyAndDirection(PropertyDescriptor descriptor, ListSortDirection direction)
	{
		// The comparer is rebuilt when the new property has another type.
		this.SetPropertyDescriptor(descriptor);
		this.SetListSortDirection(direction);
	}
}
