/*
 * Enumerates three distinct short values with display positions 0 to 2, plus one alias.
 */
using AlteTra.Model.InfosGlobales;
using Sage.Shared.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
	/// <summary>
	/// Enumération 'NiveauControleParametrableEnum'
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder=typeof(InfosGlobalesBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum NiveauControleParametrableEnum : short
	{
		[EnumMemberPosition(0)]
		Etablissement = 0,
		[EnumMemberPosition(1)]
		Salarie = 1,
		[EnumMemberPosition(2)]
		Bulletin = 2,
		/// <summary>
		/// Societe shares value 2 and position 2 with Bulletin, so once stored the two can't be
		/// told apart, and ToString on 2 may give either name.
		/// </summary>
		[EnumMemberPosition(2)]
		Societe = Bulletin
	}
}
