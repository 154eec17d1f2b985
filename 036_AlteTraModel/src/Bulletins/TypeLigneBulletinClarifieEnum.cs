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
		/// <summary>
		/// TypeLigne on each payslip line exposes this as text; values persist as short, so
		/// reordering members silently changes how stored lines render.
		/// </summary>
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
		/// <summary>
		/// Kept last to avoid shifting the earlier stored values, though it pairs with
		/// PrelevementSource.
		/// </summary>
		[EnumMemberPosition(8)]
		LastPrelevementSource = 8,
		Rubrique = Normal,
		TotalNetAPayer = NetAPayer,
		PasHeader = Header,
		PasContribution = PrelevementSource,
		PasAssiette = PrelevementSource,
		PasRubrique = PrelevementSource,
		PasTotal = LastPrelevementSource,
		PasLigneVideNonVisualisee = LigneVideNonVisualisee,
		LigneH1 = 9,
		LigneH2H3 = 10,
		LigneH4 = 11,
		LigneH4bis = 12,
		LigneH5 = 13,
		LigneH6 = 14,
		LigneH6bis = 15
	}
}
