using Sage.Shared.Core;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Enumérés pour le champ 'Bis, Ter' d'une adresse
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(char), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    public enum BisTerEnum
    {
        /// <summary>
        /// Aucun
        /// </summary>
        [EnumMemberPosition(0)]
        [EnumMemberSqlValue("0")]
        Aucun = 0,

        /// <summary>
        /// Bis
        /// </summary>
        [EnumMemberPosition(1)]
        [EnumMemberSqlValue("1")]
        Bis = 1,

        /// <summary>
        /// Ter
        /// </summary>
        [EnumMemberPosition(2)]
        [EnumMemberSqlValue("2")]
        Ter = 2,

        /// <summary>
        /// Quater
        /// </summary>
        [EnumMemberPosition(3)]
        [EnumMemberSqlValue("3")]
        Quater = 3,

        /// <summary>
        /// Quinquies
        /// </summary>
        [EnumMemberPosition(4)]
        [EnumMemberSqlValue("4")]
        Quinquies = 4
    }
}
