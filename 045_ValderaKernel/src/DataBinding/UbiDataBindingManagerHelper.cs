using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Valdera.Winforms")]

namespace Valdera.Kernel.DataBinding
{
    /// <summary>
    /// What the binding managers and objects share: the interface named by a binding type, the
    /// filter text of a set of values, the schema of a property path.
    /// </summary>
    internal static class UbiDataBindingManagerHelper
    {
        /// <summary>
        /// The interface named by the type's UbiDataBindingFactoryNameAttribute; null when the type has none.
        /// </summary>
        internal static UbiInterface GetInterfaceFromType(UbiBaseWorld world, Type type)
        {
            var attr = (UbiDataBindingFactoryNameAttribute)Attribute.GetCustomAttribute(type, typeof(UbiDataBindingFactoryNameAttribute));
            if (attr == null)
                return null;
            return world.FindInterface(attr.FactoryName);
        }

        /// <summary>
        /// "Name1='a' AND Name2=3" from the values by property name; null values are left out,
        /// and no values give null.
        /// </summary>
        internal static string BuildSuchThatString(IDictionary values)
        {
            if (values == null)
                return null;
            var sb = new StringBuilder();
            foreach (DictionaryEntry entry in values)
            {
                if (entry.Value == null)
                    continue;
                if (sb.Length > 0)
                    sb.Append(" AND ");
                sb.Append(entry.Key).Append('=');
                if (entry.Value is string)
                    sb.Append(UbiString.Quote((string)entry.Value));
                else
                    sb.Append(Convert.ToString(entry.Value, CultureInfo.InvariantCulture));
            }
            return sb.Length == 0 ? null : sb.ToString();
        }

        /// <summary>
        /// The schema of a (dotted) property path of the manager's binding type; null when a step is missing.
        /// The business property is joined for a direct property once the manager has its main manager.
        /// </summary>
        internal static UbiDataSourceFieldSchema GetPropertyDescriptorFromType(UbiDataBindingManager manager, string propertyPath)
        {
            return GetPropertyDescriptorFromType(manager, manager.DataBindingObjectType, propertyPath);
        }

        internal static UbiDataSourceFieldSchema GetPropertyDescriptorFromType(UbiDataBindingManager manager, Type type, string propertyPath)
        {
            PropertyDescriptor desc = null;
            foreach (string name in propertyPath.Split('.'))
            {
                desc = TypeDescriptor.GetProperties(type)[name];
                if (desc == null)
                    return null;
                type = desc.PropertyType;
            }
            UbiProperty prop = null;
            if (propertyPath.IndexOf('.') < 0 && manager != null && manager.MainManager != null && manager.DataBindingObjectFactory != null)
                prop = manager.DataBindingObjectFactory.GetPropertyByName(propertyPath);
            return new UbiDataSourceFieldSchema(desc, prop, null);
        }

        /// <summary>
        /// The business objects of a non-empty list, as a collection of the first item's interface.
        /// </summary>
        internal static UbiCollection ConvertToUbiCollection<TDataBindingObject>(List<TDataBindingObject> list) where TDataBindingObject : UbiDataBindingObject
        {
            object[] contents = new object[list.Count];
            for (int i = 0; i < contents.Length; i++)
                contents[i] = list[i].Transactable;
            return list[0].Interface.NewCollection(contents, UbiExpression.EmptyArray, 0, null);
        }
    }
}
