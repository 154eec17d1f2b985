/*
 * Application scopes whose serialized names come from the EnumMember values, not from the member
 * names.
 */
using System.Runtime.Serialization;

namespace CalneLia.Core.Model.CloudConnector
{
    public enum ApplicationScope
    {
        [EnumMember(Value = "accountancyPractice")]
        AccountancyPractice = 0,

        [EnumMember(Value = "company")]
        Company = 1,
    }
}
