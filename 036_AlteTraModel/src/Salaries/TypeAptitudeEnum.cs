/*
 * Aptitude stored as a byte, unlike the short-backed enums beside it; default(TypeAptitudeEnum) is
 * Apte (0).
 */
using Sage.Shared.Core;

namespace AlteTra.Model.Salaries
{
	/// <summary>
	/// Aptitude du salarié.
	/// </summary>
	[EnumSqlType(typeof(byte), ResourceManagerHolder = typeof(SalariesBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypeAptitudeEnum : byte
	{
		[EnumMemberPosition(0)]
		Apte = 0,
		[EnumMemberPosition(1)]
		Inapte = 1,
	}
}
