/*
 * Declares the short-valued FlagSageEnum with three distinct values: Sage is 1, Utilisateur is 0
 * and Expert is 2.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Listing positions do not follow the values: Sage is 1 at position 0, and Utilisateur is 0 at
    /// position 1.
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    public enum FlagSageEnum : short
    {
        /// <summary>
        /// Sage
        /// </summary>
        [EnumMemberPosition(0)]
        Sage = 1,

        /// <summary>
        /// Utilisateur
        /// </summary>
        [EnumMemberPosition(1)]
        Utilisateur = 0,

        /// <summary>
        /// Expert
        /// </summary>
        [EnumMemberPosition(2)]
        Expert = 2,
        /// <summary>
        /// Mapper and Personnel are aliases equal to Utilisateur (0), and default(FlagSageEnum) is
        /// also Utilisateur.
        /// </summary>
        [EnumMemberPosition(1)]
        Mapper = Utilisateur,
        [EnumMemberPosition(1)]
        Personnel = Utilisateur
    }
}
