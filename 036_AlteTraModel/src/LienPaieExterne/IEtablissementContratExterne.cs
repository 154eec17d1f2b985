/*
 * Specialises IContratExterne for one establishment, adding its Guid and IEtablissement object, a
 * Desactive flag, and a get-only list of DSN establishment contributions with a lookup.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.LienPaieExterne
{
	public interface IEtablissementContratExterne : AlteTra.Model.LienPaieExterne.IContratExterne, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder, AlteTra.Model.Main.ISiretProvider
	{
		System.Guid IdEtablissement
		{
			get;
			set;
		}

		/// <summary>
		/// Desactive is a plain bool on the contract itself, separate from the validity dates
		/// inherited from IContratExterne.
		/// </summary>
		bool Desactive
		{
			get;
			set;
		}

		[Browsable(false)]
		global::AlteTra.Model.Dossier.IEtablissement Etablissement
		{
			get;
			set;
		}

		[Browsable(false)]
		Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN> CotisationEtablissementDSNs
		{
			get;
		}

		/// <summary>
		/// Keyed by idContratExterne, whereas ICaisseExterne.GetFromCotisationEtablissementDSN,
		/// over the same element type, takes idCaisse.
		/// </summary>
		global::AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN GetFromCotisationEtablissementDSNs(System.Guid idContratExterne);
	}
}
