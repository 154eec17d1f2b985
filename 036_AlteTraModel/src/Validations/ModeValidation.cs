/*
 * Validation mode stored as short with three distinct values, Aucune 0, Toujours 1, Demande 2;
 * None and Aucun alias 0, Bloquant and Auto alias 1, so parsing Auto yields Toujours.
 */
using Sage.Shared.Core;

namespace AlteTra.Model.Validations
{
	/// <summary>
	/// Mode de validation d'un traitement.
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder = typeof(ValidationsBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum ModeValidation : short
	{
		[EnumMemberPosition(0)]
		Aucune = 0,
		[EnumMemberPosition(1)]
		Toujours = 1,
		[EnumMemberPosition(2)]
		Demande = 2,
		[EnumMemberPosition(0)]
		None = Aucune,
		[EnumMemberPosition(0)]
		Aucun = Aucune,
		[EnumMemberPosition(1)]
		Bloquant = Toujours,
		[EnumMemberPosition(1)]
		Auto = Toujours,
	}
}
