using System;
using Sage.Shared.Core;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Enumérés pour le champ 'Civilite' d'une personne
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    public enum CiviliteEnum : short
    {
        /// <summary>
        /// M
        /// </summary>
        [EnumMemberPosition(0)]
        M = 0,

        /// <summary>
        /// Mme
        /// </summary>
        [EnumMemberPosition(1)]
        Mme = 1,

        /// <summary>
        /// Mlle
        /// </summary>
        [EnumMemberPosition(2)]
        Mlle = 2,
        [EnumMemberPosition(0)]
        Monsieur = M,
        [EnumMemberPosition(3)]
        Aucune = 3,
        [EnumMemberPosition(1)]
        Madame = Mme,
        [EnumMemberPosition(2)]
        MademoiselleOuMarieeOuDivorcee = Mlle,
    }
}
