/*
 * Holds how the establishment used for declarations is chosen: two boolean options, an optional
 * fixed establishment and an optional declaring third party, each optional id paired with a UI_
 * boolean. GetDeclarationEtablissement returns the establishment to use for a given one, and
 * GetTiersDeclarant returns the configured third party.
 */
using System;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
namespace AlteTra.Model.Declarations
{
	public interface IParametrageDeclarationEtablissement :
		AlteTra.Model.Main.IPaieTransactable,
		UbiTransactable,
		UbiPropertyContainer,
		UbiBindable,
		UbiClassInstance,
		UbiScriptable,
		IUbiInstanceIdHolder
	{
		bool PrendreEtablissementPrincipal
		{
			get;
			set;
		}
		bool PrendreEtablissementSalarie
		{
			get;
			set;
		}
		Nullable<System.Guid> IdEtablissementFixe
		{
			get;
			set;
		}
		bool UI_PrendreEtablissementFixe
		{
			get;
			set;
		}
		Nullable<System.Guid> IdTiersDeclarant
		{
			get;
			set;
		}
		bool UI_PrendreTiersDeclarant
		{
			get;
			set;
		}
		[Browsable(false)]
		AlteTra.Model.Dossier.IEtablissement EtablissementFixe
		{
			get;
			set;
		}		
		AlteTra.Model.Dossier.IEtablissement GetDeclarationEtablissement(AlteTra.Model.Dossier.IEtablissement etablissement);
		AlteTra.Model.Declarations.ITiersDeclarant GetTiersDeclarant();
	}
}
