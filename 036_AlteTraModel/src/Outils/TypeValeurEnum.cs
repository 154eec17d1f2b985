/*
 * Value type tag stored as Int16: Chaine 0, Entier 1, Montant 2, Date 3, Heure 4, each at the
 * position matching its value.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.Outils
{
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    [EnumOrderedMembers]
    public enum TypeValeurEnum : short
    {
        [EnumMemberPosition(0)]
        Chaine,

        [EnumMemberPosition(1)]
        Entier,

        [EnumMemberPosition(2)]
        Montant,

        [EnumMemberPosition(3)]
        Date,

        [EnumMemberPosition(4)]
        Heure
    }
}
