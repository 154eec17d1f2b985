/*
 * A pay item type stored as Int16. It has six distinct values: four documented ones (0 to 3) plus
 * Informative (4) and AvantageNature (5). The other eight names are aliases of 0, 1, 2 or 3, and
 * each takes its target's position.
 */
using System;
using Sage.Shared.Core;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Types de rubriques
	/// </summary>
	[EnumSqlType(typeof(Int16), ResourceManagerHolder = typeof(PlanPaieBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypeRubriqueEnum : short
	{
        /// <summary>
        /// Brut
        /// </summary>
		[EnumMemberPositionAttribute(0)]
		Brut = 0,

        /// <summary>
        /// Cotisation
        /// </summary>
		[EnumMemberPositionAttribute(1)]
		Cotisation = 1,

        /// <summary>
        /// Non soumise
        /// </summary>
		[EnumMemberPositionAttribute(2)]
        NonSoumise = 2,

        /// <summary>
        /// Prélèvement à la source
        /// </summary>
		[EnumMemberPositionAttribute(3)]
		Pas = 3,
		/// <summary>
		/// Brute, SalarialeBrut and CalculGainRetenue all equal Brut (0), so ToString on 0 may
		/// return any of the four names.
		/// </summary>
		[EnumMemberPosition(0)]
		Brute = Brut,
		[EnumMemberPosition(0)]
		SalarialeBrut = Brut,
		[EnumMemberPosition(0)]
		CalculGainRetenue = Brut,
		[EnumMemberPosition(1)]
		SalarialeRetenue = Cotisation,
		[EnumMemberPosition(2)]
		Frais = NonSoumise,
		[EnumMemberPosition(2)]
		AutresInformations = NonSoumise,
		[EnumMemberPosition(2)]
		NonSoumis = NonSoumise,
		[EnumMemberPosition(3)]
		PrelevementSource = Pas,
		/// <summary>
		/// Informative and AvantageNature are new values, each with a position equal to its value.
		/// </summary>
		[EnumMemberPosition(4)]
		Informative = 4,
		[EnumMemberPosition(5)]
		AvantageNature = 5,
	}
}
