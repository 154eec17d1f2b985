/*
 * Lists the special contract kinds held by IAttestationASSEDIC.SalContratParticulier. Explicit
 * values run from 0 to 7 and equal each EnumMemberPosition. Autre, at 7, goes with the free-text
 * SalContratParticulierAutre, so any added kind needs an unused value.
 */
using Sage.Shared.Core;
using System;

namespace AlteTra.Model.DeclarationASSEDIC
{
    [Serializable]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationASSEDICBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypeContratParticulierEnum : short
    {
        [EnumMemberPosition(0)]
        Apprentissage = 0,
        [EnumMemberPosition(1)]
        Professionnalisation = 1,
        [EnumMemberPosition(2)]
        Orientation = 2,
        [EnumMemberPosition(3)]
        Qualification = 3,
        [EnumMemberPosition(4)]
        Adaptation = 4,
        [EnumMemberPosition(5)]
        CAE = 5,
        [EnumMemberPosition(6)]
        ContratAvenir = 6,
        [EnumMemberPosition(7)]
        Autre = 7
    }
}
