/*
 * Lists three modes, Manuel, Periodique and DateFixe. EnumSqlType stores them as int, and
 * EnumMemberPosition fixes their order from 0 to 2.
 */
using Sage.Shared.Core;

namespace AlteTra.Orchestra.Model.Traitements
{
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(int), ResourceManagerHolder = typeof(TraitementsBaseStrings))]
    public enum Declenchement
    {
        [EnumMemberPosition(0)]
        Manuel,
        [EnumMemberPosition(1)]
        Periodique,
        [EnumMemberPosition(2)]
        DateFixe,
    }
}
