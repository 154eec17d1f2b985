/*
 * Lists the special job categories held by IAttestationASSEDIC.SalCategorieEmploiParticulier. Each
 * value is explicit and equals its EnumMemberPosition, so reordering declarations changes neither.
 * The short base type matches the Int16 passed to EnumSqlType.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.DeclarationASSEDIC
{
    [Serializable]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationASSEDICBaseStrings))]
    [EnumOrderedMembers(true)]
    public enum TypeCategorieEmploiParticulierEnum : short
    {
        [EnumMemberPosition(0)]
        Interimaire = 0,
        [EnumMemberPosition(1)]
        Intermittent = 1,
        [EnumMemberPosition(2)]
        TravailleurDomicile = 2,
        [EnumMemberPosition(3)]
        Expatrie = 3,
        [EnumMemberPosition(4)]
        EmployeMaison = 4,
        [EnumMemberPosition(5)]
        AssistanteMaternelle = 5,
        [EnumMemberPosition(6)]
        Autre = 6
    }
}
