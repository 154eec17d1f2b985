using System;
using System.Collections;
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
            // Each member is named by its own field (ToString may give an alias's name).
            foreach (object member in UbiCSharpEnum.GetValues(type))
                Add(new UbiEnumDataSourceItem(member, UbiCSharpEnum.GetMemberFields(type, member)[0].Name));
        }

        public void AddEnum(object member)
        {
            Add(member);
        }
    }
}
