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
		[EnumMemberPosition(4)] UN_VALIDE_SS_TIERS = 4,
		[EnumMemberPosition(5)] ZERO_ELEM_REMUN = 5,
		[EnumMemberPosition(6)] Déterminé_par_lutilisateur = 6,
		[EnumMemberPosition(7)] OriginaleNonDeclarer = 7,
		[EnumMemberPosition(8)] Supprimer = 8,
		[EnumMemberPosition(9)] Jamais = 9,
		[EnumMemberPosition(10)] Mixte = 10,
	}
}
