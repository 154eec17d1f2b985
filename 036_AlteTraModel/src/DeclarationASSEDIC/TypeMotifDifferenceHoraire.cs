/*
 * Holds the reasons for an hours difference in IAttestationASSEDIC.SalMotifDifferenceHoraire.
 * Autre (2) goes with the free-text SalMotifDifferenceHoraireAutre.
 */
using Sage.Shared.Core;
using System;

namespace AlteTra.Model.DeclarationASSEDIC
{
    [Serializable]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationASSEDICBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypeMotifDifferenceHoraire : short
    {
        [EnumMemberPosition(0)]
        TravailTempsPartiel = 0,
        [EnumMemberPosition(1)]
        ChomagePartiel = 1,
        [EnumMemberPosition(2)]
        Autre = 2
    }
}
