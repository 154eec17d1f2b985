/*
 * Employee status values shared by IAttestationASSEDIC.EmplStatutSalarie and
 * IEtablissementAssedic.StatutDuSalarie. Explicit values 0 to 2 equal each EnumMemberPosition.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.DeclarationASSEDIC
{
    [Serializable]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationASSEDICBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypeStatutSalarieEnum : short
    {
        [EnumMemberPosition(0)]
        AgentStagiaire = 0,
        [EnumMemberPosition(1)]
        AgentTitulaire = 1,
        [EnumMemberPosition(2)]
        NonTitulaire = 2
    }
}
