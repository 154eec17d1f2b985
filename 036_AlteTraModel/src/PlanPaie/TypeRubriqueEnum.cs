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
		Brute = Brut,
		SalarialeBrut = Brut,
		CalculGainRetenue = Brut,
		SalarialeRetenue = Cotisation,
		Frais = NonSoumise,
		AutresInformations = NonSoumise,
		NonSoumis = NonSoumise,
		PrelevementSource = Pas,
		Informative = 4,
		AvantageNature = 5,
	}
}
