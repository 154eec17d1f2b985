using System;
using Sage.Shared.Core;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Enum permettant le choix d'une durée sur tout ou partie de la permission
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    public enum DureeEnum : short
    {
        /// <summary>
        /// Jour
        /// </summary>
        [EnumMemberPosition(0)]
        Jours = 0,

        /// <summary>
        /// Heure
        /// </summary>
        [EnumMemberPosition(1)]
        Heures = 1,

        /// <summary>
        /// MOIS
        /// </summary>
        [EnumMemberPosition(2)]
        Mois = 2,

        /// <summary>
        /// Mois et jours
        /// </summary>
        [EnumMemberPosition(3)]
        MoisJours = 3
    }
}
