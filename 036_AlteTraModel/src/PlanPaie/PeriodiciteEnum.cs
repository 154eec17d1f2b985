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
		NonRenseigne = Aucune,
		Mensuel = Mensuelle,
		Trimestriel = Trimestrielle,
		Quinzaine = 6,
		MensuelReparti = 7,
		ANNUELLE = Annuelle,
		Annuel = Annuelle,
		MENSUELLE = Mensuelle,
		Semestriel = Semestrielle,
		TRIMESTRIELLE = Trimestrielle,
		Hebdomadaire = 8,
		Bimestriel = Bimestrielle,
	}
}
