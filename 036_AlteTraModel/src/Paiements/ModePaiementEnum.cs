/*
 * Payment method as Int16: Virement 0, Cheque 1, Espece 2; VIR aliases Virement and Especes
 * aliases Espece.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.Paiements
{
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(PaiementsBaseStrings))]
    [EnumOrderedMembers]
    public enum ModePaiementEnum : short
    {
        [EnumMemberPosition(0)]
        Virement,
        [EnumMemberPosition(1)]
        Cheque,
        [EnumMemberPosition(2)]
        Espece,
        VIR = Virement,
        Especes = Espece,
    }
}
