/*
 * Leader statuses for IAttestationASSEDIC.SalStatutParticulier. The enum is marked Flags so that
 * several can be held at once. Each value is 2 raised to its EnumMemberPosition; for example,
 * Gerant (1) combined with PresidentAssociation (16) stores 17.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.DeclarationASSEDIC
{
    [Serializable]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(DeclarationASSEDICBaseStrings))]
    [FlagsAttribute]
    [EnumOrderedMembers(true)]
    public enum TypeStatutParticulierEnum : short
    {
        [EnumMemberPosition(0)]
        Gerant = 1,
        [EnumMemberPosition(1)]
        AdministrateurPDGDG = 2,
        [EnumMemberPosition(2)]
        MembrePdtDirectoire = 4,
        [EnumMemberPosition(3)]
        MembreConseilSurveillance = 8,
        [EnumMemberPosition(4)]
        PresidentAssociation = 16,
        [EnumMemberPosition(5)]
        MembreGIE = 32,
        [EnumMemberPosition(6)]
        AssociéActionnaire = 64,
        [EnumMemberPosition(7)]
        Expatrie = 128,
        /// <summary>
        /// Autre is bit 8 and its label lives in SalStatutParticulierAutre; all nine bits together
        /// give 511, well within short.
        /// </summary>
        [EnumMemberPosition(8)]
        Autre = 256
    }
}
