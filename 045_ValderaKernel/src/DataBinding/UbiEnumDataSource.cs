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
            foreach (object member in UbiCSharpEnum.GetValues(Nullable.GetUnderlyingType(enumType) ?? enumType))
                Add(new UbiEnumDataSourceItem(member, member.ToString()));
        }

        public void AddEnum(object member)
        {
            Add(member);
        }
    }
}
