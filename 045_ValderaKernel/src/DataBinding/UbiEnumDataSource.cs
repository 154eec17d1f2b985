using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Valdera.Kernel.Domains;

namespace Valdera.Kernel.DataBinding
{
    /// <summary>
    /// The members of an enumeration offered to a list control: all of them, or those added one
    /// by one.
    /// </summary>
    public class UbiEnumDataSource : ArrayList
    {
        public UbiEnumDataSource()
        {
        }

        public UbiEnumDataSource(Type enumType)
        {
            Type type = Nullable.GetUnderlyingType(enumType) ?? enumType;
            // Each member is named by its own field, the first declared with its value (ToString may give an alias's name).
            foreach (object member in UbiCSharpEnum.GetValues(type))
                Add(new UbiEnumDataSourceItem(member, type.GetFields(BindingFlags.Public | BindingFlags.Static).First(f => member.Equals(f.GetValue(null))).Name));
        }

        public void AddEnum(object member)
        {
            Add(member);
        }
    }
}
