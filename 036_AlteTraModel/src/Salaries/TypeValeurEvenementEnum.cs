/*
 * Event value kind stored as short, values 0 to 3 matching their positions;
 * default(TypeValeurEvenementEnum) is Valeur.
 */
using Sage.Shared.Core;

namespace AlteTra.Model.Salaries
{
	/// <summary>
	/// Type de valeur d'un événement.
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder = typeof(SalariesBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypeValeurEvenementEnum : short
	{
		[EnumMemberPosition(0)]
		Valeur = 0,
		[EnumMemberPosition(1)]
		Jours = 1,
		[EnumMemberPosition(2)]
		Heures = 2,
		[EnumMemberPosition(3)]
		Montant = 3,
	}
}
