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
		/// <summary>
		/// Stored as a short; members are ordered by position, so new ones go at the end.
		/// </summary>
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
		TypeCadre = Cadres,
		Apprenti = Apprentis,
		Cadre = Cadres,
		CadreList = Cadres,
		CadreSupActifList = 5,
		CadreSupInactif = 6,
		Dirigeant = 7,
		Stagiaire = 8,
	}
}
