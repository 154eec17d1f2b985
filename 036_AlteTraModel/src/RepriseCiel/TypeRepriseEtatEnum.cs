/*
 * Short-backed enum of report types that key folder-level history records, stored as a 16-bit SQL
 * integer. The full names take positions 0 to 12 in declaration order.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Sage.Shared.Core;

namespace AlteTra.Model.RepriseCiel
{
	[EnumOrderedMembers(true)]
	[EnumSqlTypeAttribute(typeof(Int16), ResourceManagerHolder = typeof(RepriseCielBaseStrings))]
	public enum TypeRepriseEtatEnum : short
	{
		[EnumMemberPosition(0)]
		LivreDePayeDetaille,
		[EnumMemberPosition(1)]
		LivreDePayeRecap,
		[EnumMemberPosition(2)]
		ChargesAPayerParCaisse,
		[EnumMemberPosition(3)]
		ReductionCotiPatFillon,
		[EnumMemberPosition(4)]
		DUCS,
		[EnumMemberPosition(5)]
		EtatPaiementVirement,
		[EnumMemberPosition(6)]
		BordereauVirement,
		[EnumMemberPosition(7)]
		VirementTexte,
		[EnumMemberPosition(8)]
		JournalDePayeDetaille,
		[EnumMemberPosition(9)]
		JournalDePayeRecap,
		[EnumMemberPosition(10)]
		ListeEcriture,
		[EnumMemberPosition(11)]
		EcritureTexte,
		[EnumMemberPosition(12)]
		EtatPreparatoireDADS,
		/// <summary>
		/// From here on, short aliases reuse the values of the full names and repeat their targets'
		/// positions. For example, LIVD equals LivreDePayeDetaille (0) and JrnD equals
		/// JournalDePayeDetaille (8). DUCS, VirementTexte and EcritureTexte have no alias. Because
		/// names share values, Enum.ToString on such a value may return either name.
		/// </summary>
		[EnumMemberPosition(0)]
		LIVD = LivreDePayeDetaille,
		[EnumMemberPosition(1)]
		LIVR = LivreDePayeRecap,
		[EnumMemberPosition(2)]
		Charge = ChargesAPayerParCaisse,
		[EnumMemberPosition(8)]
		JrnD = JournalDePayeDetaille,
		[EnumMemberPosition(9)]
		JrnR = JournalDePayeRecap,
		[EnumMemberPosition(6)]
		BorVir = BordereauVirement,
		[EnumMemberPosition(10)]
		ListeCr = ListeEcriture,
		[EnumMemberPosition(5)]
		Virement = EtatPaiementVirement,
		[EnumMemberPosition(3)]
		Fillon = ReductionCotiPatFillon,
		[EnumMemberPosition(12)]
		DADS = EtatPreparatoireDADS,
	}
}
