using Sage.Shared.Core;
using static AlteTra.Model.DeclarationDADSU.DeclarationDADSUBaseStrings;

namespace AlteTra.Model.DeclarationDADSU
{
	/// <summary>
	/// Permet de déclarer ou non le bulletin source en DADSU<br/>
	/// </summary>
	/// <remarks>
	/// Oui : C'est un bulletin à déclarer<br/>
	/// Non : Ce n'est pas un bulletin à déclarer<br/>
	/// AutreFraction : Ce n'est pas un bulletin à déclarer les montants inscrits sur ce bulletin seront déclarés sur un autre bulletin (le différentiel de cotisation)
	/// </remarks>
	[EnumOrderedMembers(true)]
	[EnumSqlType(typeof(short), ResourceManagerHolder = typeof(DeclarationDADSUBaseStrings))]
	public enum DeclareEnum : short
	{
		/// <summary>
		/// Auto is the first value, so it is the default of a zero-initialised field.
		/// </summary>
		[EnumMemberPosition(0)]
		Auto,
		[EnumMemberPosition(1)]
		Oui,
		[EnumMemberPosition(2)]
		Non,
		/// <summary>
		/// Values are stored as short, so reordering or renumbering changes the stored data.
		/// </summary>
		[EnumMemberPosition(3)]
		AutreFraction,
		[EnumMemberPosition(3)]
		Par = AutreFraction,
		[EnumMemberPosition(1)]
		Inclus = Oui,
		[EnumMemberPosition(0)]
		NonDefini = Auto,
	}
}
