/*
 * Lists the action kinds recorded on a recipe. EnumSqlType stores the value as a string, each
 * member's EnumMemberSqlValue gives its stored text, and EnumMemberPosition fixes the order from 0
 * to 4.
 */
using Sage.Shared.Core;

namespace AlteTra.Orchestra.Model.Modelisation
{
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(string), ResourceManagerHolder = typeof(ModelisationBaseStrings), StringLength = 0)]
    public enum StoryActionEnum
    {
        [EnumMemberPosition(0)]
        [EnumMemberSqlValue("Creation")]
        Creation,
        [EnumMemberPosition(1)]
        [EnumMemberSqlValue("Modification")]
        Modification,
        [EnumMemberPosition(2)]
        [EnumMemberSqlValue("Suppression")]
        Suppression,
        [EnumMemberPosition(3)]
        [EnumMemberSqlValue("Affectation")]
        Affectation,
        /// <summary>
        /// The stored text "Héritage" has an accent, so this is the one member whose stored value
        /// differs from its name.
        /// </summary>
        [EnumMemberPosition(4)]
        [EnumMemberSqlValue("Héritage")]
        Heritage,
    }
}
