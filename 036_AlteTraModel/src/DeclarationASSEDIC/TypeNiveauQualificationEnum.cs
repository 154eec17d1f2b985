/*
 * Qualification levels for IAttestationASSEDIC.SalNiveauQualification. Each explicit value from 0
 * to 5 equals its EnumMemberPosition, so changing one without the other would make display
 * position and numeric value diverge.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.DeclarationASSEDIC
{
    [Serializable]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationASSEDICBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypeNiveauQualificationEnum : short
    {
        [EnumMemberPosition(0)]
        Cadre = 0,
        [EnumMemberPosition(1)]
        ProfessionIntermediaire = 1,
        [EnumMemberPosition(2)]
        EmployeNonQualifie = 2,
        [EnumMemberPosition(3)]
        EmployeQualifie = 3,
        [EnumMemberPosition(4)]
        OuvrierNonQualifie = 4,
        [EnumMemberPosition(5)]
        OuvrierQualifie = 5
    }
}
