/*
 * Enumerates two short values, Avertissement 0 and Incomplet 1, each with a display position equal
 * to its value.
 */
using AlteTra.Model.InfosGlobales;
using Sage.Shared.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
	/// <summary>
	/// Enumération 'TypeControleParametrableEnum'
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder=typeof(InfosGlobalesBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypeControleParametrableEnum : short
	{
		[EnumMemberPosition(0)]
		Avertissement = 0,
		[EnumMemberPosition(1)]
		Incomplet = 1
	}
}
