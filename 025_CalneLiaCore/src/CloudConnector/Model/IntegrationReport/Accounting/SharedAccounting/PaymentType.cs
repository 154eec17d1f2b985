/*
 * Lists payment type codes whose serialized text comes from EnumMember values. Those values apply
 * only with a serializer that reads them, such as a string enum converter; otherwise the members
 * serialize as numbers 0 to 8.
 */
using System.Runtime.Serialization;

namespace CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting.SharedAccounting
{
    public enum PaymentType
    {
        [EnumMember(Value = "CH")]
        CH,
        [EnumMember(Value = "PR")]
        PR,
        [EnumMember(Value = "VI")]
        VI,
        [EnumMember(Value = "CB")]
        CB,
        [EnumMember(Value = "ES")]
        ES,
        [EnumMember(Value = "TR")]
        TR,
        [EnumMember(Value = "LC")]
        LC,
        [EnumMember(Value = "BO")]
        BO,
        [EnumMember(Value = "TI")]
        TI
    }
}
