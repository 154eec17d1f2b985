/*
 * Declares COM-visible enums for PAS CRM results. Each EnumMember value gives the exact text that
 * a serializer honouring it reads or writes, such as "nonRestitue" or "done".
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace Sage.EdiPostFront.PasModel.PasResultCrm
{
    [Guid("2E6559A8-DAE9-4F80-887E-6544C1BDFEA7")]
    [ComVisible(true)]
    public enum PasCrmResultat
    {
        [EnumMember(Value = "disponible")]
        Disponible,
        [EnumMember(Value = "nonRestitue")]
        NonRestitue

    }
    [Guid("B6290C31-34A2-4B4D-9658-CCEAC35427CF")]
    [ComVisible(true)]
    public enum PasResultStatus
    {
        [EnumMember(Value = "running")]
        Running,
        [EnumMember(Value = "done")]
        Done
    }
}
