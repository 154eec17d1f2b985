/*
 * Copies the elements of a generic List, in list order, into a new CoalaCollection or
 * OrderedCollectionSauvee; the source list is left unchanged, and an empty list yields an empty
 * collection.
 */
using CalneLia.Kernel.Core.CoalaType;
using System.Collections.Generic;

namespace CalneLia.Kernel.Model.Payroll
{
    public static class CollectionExtensions {
        public static CoalaCollection ToCoalaCollection<T>(this List<T> list)
        {
            var collection = new CoalaCollection();
            list.ForEach(e=> collection.Add(e));
            return collection;
        }

        public static OrderedCollectionSauvee ToOrderedCollectionSauvee<T>(this List<T> list)
        {
            var collection = new OrderedCollectionSauvee();
            list.ForEach(e=> collection.Add(e));
            return collection;
        }

    }
}
