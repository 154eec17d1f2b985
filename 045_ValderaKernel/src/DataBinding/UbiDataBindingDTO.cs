/*
 * Turns business-object collections into typed DTO lists, and turns DTO lists back into
 * business-object collections, for data binding. PerformOperationsAndConvert narrows the
 * collection with a filter string built from the given values, then sorts it by the sort
 * expression. It passes the result to Convert, which builds one DTO per element through a DTO
 * constructor that takes the collection's element type. ConvertToUbilist goes the other way and
 * gathers each DTO's ModelDto into a new collection from a domain. A property attribute records a
 * linked object type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using System.Reflection;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.DataBinding {
    public static class UbiDataBindingDTOHelper<TDataBindingDTO> where TDataBindingDTO : UbiDataBindingDTO {
        public static void FillBusinessObject(IDictionary values,
                                                  TDataBindingDTO dto)
        {
            UbiDataBindingObject.FillBusinessObject(values, dto);
        }
        
        /// <summary>
        /// Shortcut that passes null for both the filter values and the sort expression.
        /// </summary>
        public static List<TDataBindingDTO> PerformOperationsAndConvert(
                                                  UbiCollection coll)
        {
            return UbiDataBindingDTOHelper<TDataBindingDTO>.PerformOperationsAndConvert
                    (coll, null, null);
        }

        
        public static List<TDataBindingDTO> PerformOperationsAndConvert(
                                              UbiCollection coll, IDictionary values,
                                                        string sortExpression)
        {
            String suchThatString = UbiDataBindingManagerHelper.BuildSuchThatString(values);

            // Filtering runs before sorting, so the sort only sees the kept elements; an empty
            // filter string or sort expression leaves the collection as it is.
            if (!string.IsNullOrEmpty(suchThatString))
                coll = coll.SuchThat(suchThatString);

            if (!string.IsNullOrEmpty(sortExpression))
            {
                coll = (UbiCollection)coll.SortedBy(sortExpression);
            }
            return Convert(coll);
           
        }

        public static List<TDataBindingDTO> Convert(UbiCollection coll)
        { 
            if (coll == null)
            {
                return new List<TDataBindingDTO>();
            }
            List<TDataBindingDTO> res = new List<TDataBindingDTO>();
            if (coll.Count > 0)
            {
                Type type = coll.ElementDomain.Type;
                // Looks up a public constructor with exactly one parameter of the element domain's
                // type; for example, elements typed Order need a DTO constructor taking an Order.
                ConstructorInfo ctor = typeof(TDataBindingDTO).GetConstructor(new Type[] { type });
                // With no matching constructor the list stays empty and no error is raised.
                if (ctor != null)
                {
                    foreach (UbiSerializableObject obj in coll)
                    {
                        res.Add((TDataBindingDTO)ctor.Invoke(new object[] { obj }));
                    }
                }
            }
            return res;
        }

        public static UbiList<TSerializable> ConvertToUbilist<TSerializable>(List<UbiDataBindingDTO> list, UbiDomain factory)
            where TSerializable : UbiSerializableObject
        {
            // The domain's new collection must be a UbiList of TSerializable, or this cast throws;
            // each DTO's ModelDto must likewise cast to TSerializable.
            UbiList<TSerializable> resultList = (UbiList<TSerializable>)factory.NewCollection();
            foreach (UbiDataBindingDTO item in list)
            {
                resultList.Add((TSerializable)item.ModelDto);
            
            }
            return resultList;

        }
      
    }

    /// <summary>
    /// Marks a property with the type of the object it links to; the attribute only stores that
    /// type.
    /// </summary>
    [AttributeUsageAttribute(AttributeTargets.Property)]
    public sealed class UbiDataBindingLinkAttribute : System.Attribute {
        public UbiDataBindingLinkAttribute(Type objectType)
        {
            ObjectType = objectType;
        }
        public Type ObjectType { get; }
    }
}
