/*
 * Contract natures for IAttestationASSEDIC.SalNatureContrat. Explicit values 0 to 2 equal each
 * member's EnumMemberPosition.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.DeclarationASSEDIC
{
    [Serializable]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationASSEDICBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypeNatureContratEnum : short
    {
        [EnumMemberPosition(0)]
        CDI = 0,
        [EnumMemberPosition(1)]
        CDD = 1,
        [EnumMemberPosition(2)]
        CNE = 2
    }
}
