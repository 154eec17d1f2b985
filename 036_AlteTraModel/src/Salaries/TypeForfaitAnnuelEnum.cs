/*
 * Annual flat-rate type stored as short; Absence is an alias of Aucun, so both names map to 0 and
 * share position 0.
 */
using Sage.Shared.Core;

namespace AlteTra.Model.Salaries
{
	/// <summary>
	/// Type de forfait annuel du salarié.
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder = typeof(SalariesBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypeForfaitAnnuelEnum : short
	{
		[EnumMemberPosition(0)]
		Aucun = 0,
		[EnumMemberPosition(1)]
		Heures = 1,
		[EnumMemberPosition(2)]
		Jours = 2,
		[EnumMemberPosition(0)]
		Absence = Aucun,
	}
}
