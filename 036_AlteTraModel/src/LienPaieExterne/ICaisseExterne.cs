/*
 * Describes an external caisse as an ITiers that also implements ISiretProvider, with an organism
 * type, several code strings, two declaration opt-out flags and a DecalagePaie setting. It owns
 * three get-only child lists, each with a lookup: contracts by instance Guid, payment settings by
 * population code string, and DSN establishment contributions by caisse Guid.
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
	public interface ICaisseExterne : AlteTra.Model.Outils.ITiers, AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder, AlteTra.Model.Main.ISiretProvider
	{
		global::AlteTra.Model.Dossier.TypeOrganismeEnum TypeOrganisme
		{
			get;
			set;
		}

		/// <summary>
		/// CodeDestinataire, CodeDelegataireGestion, both NePasDeclarer flags, CodeCaisseMSA,
		/// DecalagePaie and CodeCaisseCIBTP also exist on IContratExterne, and this interface does
		/// not say which level a reader should take.
		/// </summary>
		string CodeDestinataire
		{
			get;
			set;
		}

		string CodeDelegataireGestion
		{
			get;
			set;
		}

		bool EstGroupe
		{
			get;
			set;
		}

		bool NePasDeclarerDADSU
		{
			get;
			set;
		}

		bool NePasDeclarerDSN
		{
			get;
			set;
		}

		string CodeCaisseMSA
		{
			get;
			set;
		}

		global::AlteTra.Model.Outils.DecalagePaieCaisseEnum DecalagePaie
		{
			get;
			set;
		}

		string CodeCaisseCIBTP
		{
			get;
			set;
		}

		[Browsable(false)]
		Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.LienPaieExterne.IContratExterne> ContratExternes
		{
			get;
		}

		global::AlteTra.Model.LienPaieExterne.IContratExterne GetFromContratExternes(System.Guid instanceId);

		[Browsable(false)]
		Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement> CaisseExterneParametrageVersements
		{
			get;
		}

		global::AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement GetFromCaisseExterneParametrageVersements(string codePopulation);

		[Browsable(false)]
		Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN> CotisationEtablissementDSN
		{
			get;
		}

		/// <summary>
		/// Named CotisationEtablissementDSN here but CotisationEtablissementDSNs on
		/// IEtablissementContratExterne, where the lookup takes a contract Guid instead.
		/// </summary>
		global::AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN GetFromCotisationEtablissementDSN(System.Guid idCaisse);
	}
}
