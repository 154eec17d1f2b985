/*
 * Enumerates nine distinct short values, 0 to 8, under thirteen names, each with a display
 * position equal to its value.
 */
using AlteTra.Model.InfosGlobales;
using Sage.Shared.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
	/// <summary>
	/// Enumération 'TypeStatutConventionnelEnum'
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder=typeof(InfosGlobalesBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypeStatutConventionnelEnum : short
	{
		[EnumMemberPosition(0)]
		NonCadres = 0,
		[EnumMemberPosition(1)]
		Cadres = 1,
		[EnumMemberPosition(2)]
		Apprentis = 2,
		[EnumMemberPosition(3)]
		Ouvriers = 3,
		[EnumMemberPosition(4)]
		AgentsMaitrise = 4,
		/// <summary>
		/// TypeCadre, Cadre and CadreList all equal Cadres (1), and Apprenti equals Apprentis (2);
		/// they compare equal, and a switch cannot list them as separate cases.
		/// </summary>
		[EnumMemberPosition(1)]
		TypeCadre = Cadres,
		[EnumMemberPosition(2)]
		Apprenti = Apprentis,
		[EnumMemberPosition(1)]
		Cadre = Cadres,
		[EnumMemberPosition(1)]
		CadreList = Cadres,
		[EnumMemberPosition(5)]
		CadreSupActifList = 5,
		[EnumMemberPosition(6)]
		CadreSupInactif = 6,
		[EnumMemberPosition(7)]
		Dirigeant = 7,
		[EnumMemberPosition(8)]
		Stagiaire = 8,
	}
}
