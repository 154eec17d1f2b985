/*
 * Two real values, 0 and 1. AnneeCivile equals MoisSuivant and AnneeLegale equals MoisEnCours, so
 * comparing these names never separates them, and a switch cannot use an alias and its target as
 * two case labels.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
	[EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum MoisPaiementEnum : short
	{
        /// <summary>
        /// Mois suivant
        /// </summary>
        [EnumMemberPositionAttribute(0)]
        MoisSuivant = 0,

        /// <summary>
        /// Mois en cours
        /// </summary>
        [EnumMemberPositionAttribute(1)]
		MoisEnCours = 1,
        /// <summary>
        /// Alias positions repeat the positions of their targets.
        /// </summary>
        [EnumMemberPosition(0)]
        AnneeCivile = MoisSuivant,
        [EnumMemberPosition(1)]
        AnneeLegale = MoisEnCours,
	}
}
