/*
 * Split by Pourcentage (0) or Montant (1), stored as Int16; EnPourcentage is another name for
 * Pourcentage.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.Outils
{
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    [EnumOrderedMembers]
    public enum TypeRepartitionEnum : short
    {
        [EnumMemberPosition(0)]
        Pourcentage,

        [EnumMemberPosition(1)]
        Montant,
        EnPourcentage = Pourcentage
    }
}
