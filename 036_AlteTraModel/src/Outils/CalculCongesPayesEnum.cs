using System;
using Sage.Shared.Core;

namespace AlteTra.Model.Outils
{
    /// <summary>
    /// Identifie la méthode de calcul des congés payés
    /// </summary>
    [EnumOrderedMembers(true)]
    [EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(OutilsBaseStrings))]
    public enum CalculCongesPayesEnum : short
    {
        /// <summary>
        /// Jours Ouvrés
        /// </summary>
        [EnumMemberPosition(0)]
        JoursOuvres = 0,

        /// <summary>
        /// Jours Ouvrables
        /// </summary>
        [EnumMemberPosition(1)]
        JoursOuvrables = 1,
        [EnumMemberPosition(1)]
        monthly = JoursOuvrables,
        [EnumMemberPosition(0)]
        acquisitions = JoursOuvres,
    }
}
