/*
 * Keys a row by one of its unique indices, holding that index's values, the row's primary-key
 * values and its factory, so it can be sorted and searched among markers and live UbiBaseObject
 * instances. LocalKey builds the hash key again from factory and primary-key values on every read;
 * nothing is cached.
 */
namespace Valdera.Kernel.Meta
{
    using System;
    using Valdera.Kernel.Collections;

    internal class SbfMarker : IComparable
    {
        internal readonly UbiIndex UniqueIndex;
        internal readonly object[] Values;

        internal readonly object[] PrimaryKeyValues;
        internal readonly UbiBaseObject.Factory Factory;
        internal SbfMarker(UbiIndex index, UbiBaseObject.Factory factory, object[] indexValues, object[] primaryKeyValues)
        {
            this.UniqueIndex = index;
            this.Values = indexValues;
            this.PrimaryKeyValues = primaryKeyValues;
            this.Factory = factory;
        }



        internal object LocalKey
        {
            get
            {
                return UbiHashKey.BuildLocalKey(Factory, PrimaryKeyValues);
            }
        }

        #region IComparable Members

        /// <summary>
        /// Against another marker, declaring class names decide first, then index values when both
        /// markers use the same index, else primary-key values. Against an object, a differing
        /// factory name decides unless the object's factory is assignable from this one; index
        /// properties are then compared in order and the first nonzero result wins. An argument of
        /// any other type fails the cast.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;

            if (obj is SbfMarker)
            {
                SbfMarker x = (SbfMarker)obj;
                int result = this.UniqueIndex.DeclaringClass.Name.CompareTo(x.UniqueIndex.DeclaringClass.Name);
                if (result != 0)
                    return result;
                if (x.UniqueIndex != this.UniqueIndex)
                    return this.UniqueIndex.DeclaringClass.PrimaryKey.CompareKeys(this.PrimaryKeyValues, x.PrimaryKeyValues);
                else
                    return this.UniqueIndex.CompareKeys(this.Values, x.Values);
            }
            UbiBaseObject o = (UbiBaseObject)obj;
            int factoryComparison = this.Factory.Name.CompareTo(o.GetFactory().Name);
            if ((factoryComparison != 0) && !o.GetFactory().IsAssignableFrom(this.Factory))
            {
                return factoryComparison;
            }
            for (int i = 0; i < this.UniqueIndex.Properties.Length; i++)
            {
                UbiProperty prop = this.UniqueIndex.Properties[i];
                int comparison = prop.Domain.CompareValues(this.Values[i], o.GetPropertyValue(prop));
                if (comparison != 0)
                    return comparison;
            }
            return 0;
        }






        #endregion
    }
}
