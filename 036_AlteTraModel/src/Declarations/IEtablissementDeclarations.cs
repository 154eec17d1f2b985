/*
 * Holds the declaration settings of one establishment: its id, the MSA management unit and
 * activity code, and four nullable contact ids, each paired with a contact object property.
 * Browsable(false) hides those object properties and the Etablissement link from property grids,
 * so only the Guid and string fields show there.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDUCS;
namespace AlteTra.Model.Declarations
{
	public interface IEtablissementDeclarations :
		AlteTra.Model.Main.IPaieTransactable,
		UbiTransactable,
		UbiPropertyContainer,
		UbiBindable,
		UbiClassInstance,
		UbiScriptable,
		IUbiInstanceIdHolder
	{
		System.Guid IdEtablissement
		{
			get;
			set;
		}
		Nullable<System.Guid> IdContactDeclarations
		{
			get;
			set;
		}
		Nullable<System.Guid> IdContactDSIJs
		{
			get;
			set;
		}
		string MSAUniteGestion
		{
			get;
			set;
		}
		Nullable<System.Guid> IdContactDADSUs
		{
			get;
			set;
		}
		Nullable<System.Guid> IdContactDUCSs
		{
			get;
			set;
		}
		string MSACodeActiviteProfessionnelle
		{
			get;
			set;
		}		
		[Browsable(false)]
		AlteTra.Model.Declarations.IContactDeclaration ContactDeclarations
		{
			get;
			set;
		}		
		[Browsable(false)]
		AlteTra.Model.DeclarationDUCS.IEtablissementDUCS EtablissementDUCS
		{
			get;
			set;
		}		
		[Browsable(false)]
		AlteTra.Model.Declarations.IContactDeclaration ContactDADSUs
		{
			get;
			set;
		}		
		[Browsable(false)]
		AlteTra.Model.Declarations.IContactDeclaration ContactDSIJs
		{
			get;
			set;
		}		
		[Browsable(false)]
		AlteTra.Model.Declarations.IContactDeclaration ContactDUCSs
		{
			get;
			set;
		}		
		[Browsable(false)]
		AlteTra.Model.Dossier.IEtablissement Etablissement
		{
			get;
			set;
		}
		/// <summary>
		/// TypeDeclarationEnum has eight distinct values (0–7) but there are four contact slots, so
		/// several types must share a slot or have none.
		/// </summary>
		AlteTra.Model.Declarations.IContactDeclaration GetContact(AlteTra.Model.Declarations.TypeDeclarationEnum typeDeclaration);
	}
}
