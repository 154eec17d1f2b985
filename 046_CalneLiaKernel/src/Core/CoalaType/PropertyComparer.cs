/*
 * Compares two objects by the value of one property, read through a PropertyDescriptor, using the
 * default comparer for that property's type. The comparer is found by reflection because the type
 * is known only at run time. The result's sign is flipped for descending order, and the property
 * and direction can be changed together on an existing instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;

namespace CalneLia.Kernel.Core.CoalaType
{
    public class PropertyComparer<T> : IComparer<T>
    {
        private IComparer comparer;
        private PropertyDescriptor propertyDescriptor;
        private int reverse;

        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            propertyDescriptor = property;
            // Builds Comparer<P> for the property type P and reads its static Default property.
            // For example, an int property gets Comparer<int>.Default.
            Type comparerForPropertyType = typeof(Comparer<>).MakeGenericType(new Type[] { property.PropertyType });
            // Create the comparer.
            comparer = (IComparer)comparerForPropertyType.InvokeMember(
                               "Default",
                                System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.GetProperty |
                                System.Reflection.BindingFlags.Public,
                                null, null, null);

            this.SetListSortDirection(direction);
        }

        #region IComparer<T> Members

        public int Compare(T x, T y)
        {
            // reverse is 1 or -1. Comparing 3 with 5 gives -1 ascending but 1 descending, so 5
            // then sorts first.
            return this.reverse * comparer.Compare(propertyDescriptor.GetValue(x), propertyDescriptor.GetValue(y));
        }

        #endregion

        private void SetPropertyDescriptor(PropertyDescriptor descriptor)
        {
            // The comparer is rebuilt only when the property type changes; a property of the same
            // type reuses the current one.
            if (descriptor.PropertyType != this.propertyDescriptor.PropertyType)
            {
                Type comparerForPropertyType = typeof(Comparer<>).MakeGenericType(new Type[] { descriptor.PropertyType });
                comparer = (IComparer)comparerForPropertyType.InvokeMember(
                                   "Default",
                                    System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.GetProperty |
                                    System.Reflection.BindingFlags.Public,
                                    null, null, null);
            }
            this.propertyDescriptor = descriptor;
        }

        private void SetListSortDirection(ListSortDirection direction)
        {
            reverse = direction == ListSortDirection.Ascending ? 1 : -1;
        }

        /// <summary>
        /// Updates the property and direction in one call, so a single instance can be reused when
        /// the sort column or order changes.
        /// </summary>
        public void SetPropertyAndDirection(PropertyDescriptor descriptor, ListSortDirection direction)
        {
            this.SetPropertyDescriptor(descriptor);
            this.SetListSortDirection(direction);
        }

    }
}
