/*
 * Averaging type stored as short whose values differ from EnumMemberPosition order:
 * JoursCalendaires 1 first, Mois 2, then Aucune 0 and its three aliases, so the default value
 * sorts last.
 */
using Sage.Shared.Core;

namespace AlteTra.Model.Salaries
{
	/// <summary>
	/// Type de moyenne.
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder = typeof(SalariesBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypeMoyenneEnum : short
	{
		[EnumMemberPosition(0)]
		JoursCalendaires = 1,
		[EnumMemberPosition(1)]
		Mois = 2,
		[EnumMemberPosition(2)]
		Aucune = 0,
		[EnumMemberPosition(2)]
		MoyenneNaturelle = Aucune,
		[EnumMemberPosition(2)]
		AffectSousSM = Aucune,
		[EnumMemberPosition(2)]
		SansMoyenne = Aucune,
	}
}
