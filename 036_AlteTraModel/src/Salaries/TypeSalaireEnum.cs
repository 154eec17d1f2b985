/*
 * Salary type stored as short where value and position differ: Autre is 2 but at position 3, while
 * HoraireNonMensualise and its alias Heures are 3 at position 2.
 */
using Sage.Shared.Core;

namespace AlteTra.Model.Salaries
{
	/// <summary>
	/// Type de salaire du salarié.
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder = typeof(SalariesBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypeSalaireEnum : short
	{
		[EnumMemberPosition(0)]
		Mensuel = 0,
		[EnumMemberPosition(1)]
		Horaire = 1,
		[EnumMemberPosition(2)]
		HoraireNonMensualise = 3,
		[EnumMemberPosition(3)]
		Autre = 2,
		[EnumMemberPosition(2)]
		Heures = HoraireNonMensualise,
		[EnumMemberPosition(4)]
		Journalier = 4,
	}
}
