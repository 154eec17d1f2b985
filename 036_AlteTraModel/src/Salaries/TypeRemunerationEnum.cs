/*
 * Pay type stored as short, each value equal to its position 0 to 4; Autre is 4 here but 2 in
 * TypeSalaireEnum, so casting between them by value does not keep the name.
 */
using Sage.Shared.Core;

namespace AlteTra.Model.Salaries
{
	/// <summary>
	/// Type de rémunération du salarié.
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder = typeof(SalariesBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypeRemunerationEnum : short
	{
		[EnumMemberPosition(0)]
		Mensuel = 0,
		[EnumMemberPosition(1)]
		Horaire = 1,
		[EnumMemberPosition(2)]
		ForfaitJour = 2,
		[EnumMemberPosition(3)]
		ForfaitHeures = 3,
		[EnumMemberPosition(4)]
		Autre = 4,
	}
}
