/*
 * A periodicity stored as Int16. It has nine distinct values: 0 to 5 with documented names, then
 * 6, 7 and 8. The other eleven names are aliases and share those numbers. Because aliases share a
 * value, ToString on a duplicated value may return any of its names.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// PériodicitéEnum
	/// </summary>
	[EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum PeriodiciteEnum : short
	{
		/// <summary>
		/// Aucune
		/// </summary>
		[EnumMemberPositionAttribute(0)]
		Aucune = 0,

		/// <summary>
		/// Mensuelle
		/// </summary>
		[EnumMemberPositionAttribute(1)]
		Mensuelle = 1,

		/// <summary>
		/// Bimestrielle
		/// </summary>
		[EnumMemberPositionAttribute(2)]
		Bimestrielle = 2,

		/// <summary>
		/// Trimestrielle
		/// </summary>
		[EnumMemberPositionAttribute(3)]
		Trimestrielle = 3,

		/// <summary>
		/// Semestrielle
		/// </summary>
		[EnumMemberPositionAttribute(4)]
		Semestrielle = 4,

		/// <summary>
		/// Annuelle
		/// </summary>
		[EnumMemberPositionAttribute(5)]
		Annuelle = 5,
		/// <summary>
		/// NonRenseigne equals Aucune (0), and Mensuel, MENSUELLE and Mensuelle are all 1, so
		/// Enum.Parse of any of these names gives the same value.
		/// </summary>
		[EnumMemberPosition(0)]
		NonRenseigne = Aucune,
		[EnumMemberPosition(1)]
		Mensuel = Mensuelle,
		[EnumMemberPosition(3)]
		Trimestriel = Trimestrielle,
		/// <summary>
		/// Quinzaine, MensuelReparti and Hebdomadaire are new values 6, 7 and 8, each with a
		/// position equal to its value.
		/// </summary>
		[EnumMemberPosition(6)]
		Quinzaine = 6,
		[EnumMemberPosition(7)]
		MensuelReparti = 7,
		[EnumMemberPosition(5)]
		ANNUELLE = Annuelle,
		[EnumMemberPosition(5)]
		Annuel = Annuelle,
		[EnumMemberPosition(1)]
		MENSUELLE = Mensuelle,
		[EnumMemberPosition(4)]
		Semestriel = Semestrielle,
		[EnumMemberPosition(3)]
		TRIMESTRIELLE = Trimestrielle,
		[EnumMemberPosition(8)]
		Hebdomadaire = 8,
		[EnumMemberPosition(2)]
		Bimestriel = Bimestrielle,
	}
}
