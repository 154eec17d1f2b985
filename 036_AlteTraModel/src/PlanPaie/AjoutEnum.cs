/*
 * Addition 0 or Soustraction 1, as Int16; Ajout and Ajoute are extra names for Addition, sharing
 * its position.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
    [EnumOrderedMembers]
    public enum AjoutEnum : short
    {
        [EnumMemberPosition(0)]
        Addition,
        [EnumMemberPosition(1)]
        Soustraction,
        [EnumMemberPosition(0)]
        Ajout = Addition,
        [EnumMemberPosition(0)]
        Ajoute = Addition,
    }
}
