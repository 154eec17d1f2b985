/*
 * Kinds of edited bulletin line, as read through IEditionBulletinLigne.TypeLigneEnum. The values 0
 * to 15 are distinct, and the Rubrique, Total and Pas names are aliases that reuse values 0, 3, 4,
 * 5, 7 and 8.
 */
namespace AlteTra.Model.Bulletins
{
	using Sage.Shared.Core;
	using AlteTra.Model;

	/// <summary>
	/// Type enuméré AlteTra.Model.Bulletins.TypeLigneBulletinClarifieEnum
	/// </summary>
	[EnumSqlType(typeof(short), ResourceManagerHolder = typeof(BulletinsBaseStrings))]
	[EnumOrderedMembers(true)]
	public enum TypeLigneBulletinClarifieEnum : short
	{
		[EnumMemberPosition(0)]
		Normal = 0,
		[EnumMemberPosition(1)]
		Risque = 1,
		[EnumMemberPosition(2)]
		SousRisque = 2,
		[EnumMemberPosition(3)]
		Header = 3,
		[EnumMemberPosition(4)]
		PrelevementSource = 4,
		[EnumMemberPosition(5)]
		NetAPayer = 5,
		[EnumMemberPosition(6)]
		EconomieImpot = 6,
		[EnumMemberPosition(7)]
		LigneVideNonVisualisee = 7,
		[EnumMemberPosition(8)]
		LastPrelevementSource = 8,
		[EnumMemberPosition(0)]
		Rubrique = Normal,
		[EnumMemberPosition(5)]
		TotalNetAPayer = NetAPayer,
		[EnumMemberPosition(3)]
		PasHeader = Header,
		/// <summary>
		/// PasContribution, PasAssiette and PasRubrique all equal PrelevementSource, 4, so a line's
		/// value cannot tell them apart.
		/// </summary>
		[EnumMemberPosition(4)]
		PasContribution = PrelevementSource,
		[EnumMemberPosition(4)]
		PasAssiette = PrelevementSource,
		[EnumMemberPosition(4)]
		PasRubrique = PrelevementSource,
		[EnumMemberPosition(8)]
		PasTotal = LastPrelevementSource,
		[EnumMemberPosition(7)]
		PasLigneVideNonVisualisee = LigneVideNonVisualisee,
		/// <summary>
		/// The LigneH entries continue the distinct values from 9, after the aliases.
		/// </summary>
		[EnumMemberPosition(9)]
		LigneH1 = 9,
		[EnumMemberPosition(10)]
		LigneH2H3 = 10,
		[EnumMemberPosition(11)]
		LigneH4 = 11,
		[EnumMemberPosition(12)]
		LigneH4bis = 12,
		[EnumMemberPosition(13)]
		LigneH5 = 13,
		[EnumMemberPosition(14)]
		LigneH6 = 14,
		[EnumMemberPosition(15)]
		LigneH6bis = 15
	}
}
