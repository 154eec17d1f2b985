/*
 * Enumerates two distinct short values, General 0 and BTP 1, plus one alias.
 */
using AlteTra.Model.InfosGlobales;
using Sage.Shared.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
	/// <summary>
	/// Enumération 'TypeConventionEnum'
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder=typeof(InfosGlobalesBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypeConventionEnum : short
	{
		[EnumMemberPosition(0)]
		General = 0,
		[EnumMemberPosition(1)]
		BTP = 1,
		/// <summary>
		/// TravauxPublics equals BTP in value and position, so a stored 1 reads back as either
		/// name.
		/// </summary>
		[EnumMemberPosition(1)]
		TravauxPublics = BTP,
	}
}
