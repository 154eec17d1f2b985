/*
 * Declares IMotifContratExterneEvenement, a transactable record holding a code, a label and two
 * TypeMotifContratExterneEvenement values. It also declares that enum, a [Flags] type stored as
 * short whose members combine bitwise.
 */
namespace AlteTra.Model.LienPaieExterne
{
	using System;
	using Sage.Shared.Core;

	using Valdera.Kernel.Core;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Salaries;

[EnumSqlType(typeof(short), ResourceManagerHolder = typeof (LienPaieExterneBaseStrings))]
[EnumOrderedMembers(true)]
		[Flags]
		public enum TypeMotifContratExterneEvenement : short
		{
			[EnumMemberPosition(0)]
			Aucun					=	0,
			[EnumMemberPosition(1)]
			Debut					=	1,
			[EnumMemberPosition(2)]
			Interruption			=	2,
			[EnumMemberPosition(3)]
			Changement				=	4,
		}
		; // end of enum declaration


		public interface IMotifContratExterneEvenement : AlteTra.Model.Main.IPaieTransactable
		{
			#region Properties Exposed
			string				Code			{get ; set ;}
			string				Libelle			{get ; set ;}
			/// <summary>
			/// Being a flags value, TypesDispo can hold several kinds at once; for example, Debut |
			/// Interruption is 3.
			/// </summary>
			TypeMotifContratExterneEvenement TypesDispo			{get; set;}
			TypeMotifContratExterneEvenement TypeDefaut			{get; set;}
			#endregion Properties
		}
}
