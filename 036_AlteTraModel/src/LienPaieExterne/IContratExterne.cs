/*
 * Describes a contract held with an external caisse, linked by IdCaisseExterne and the
 * CaisseExterne object, with a validity period, identifiers, declaration flags and an optional
 * declaring establishment. It owns three get-only child lists, each with a lookup: events by date
 * and code, bank records by instance Guid, and payment settings by population code. GetInfoContrat
 * answers a named query for a date, using a list of ISalariePosteHistorique passed in by the
 * caller.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.LienPaieExterne
{
	public interface IContratExterne : AlteTra.Model.Main.IPaieTransactable, Valdera.Kernel.Meta.UbiTransactable, Valdera.Kernel.Meta.UbiPropertyContainer, Valdera.Kernel.Meta.UbiBindable, Valdera.Kernel.Meta.UbiClassInstance, Valdera.Kernel.Core.UbiScriptable, Valdera.Kernel.Meta.IUbiInstanceIdHolder, AlteTra.Model.Main.ISiretProvider
	{
		System.Guid IdCaisseExterne
		{
			get;
			set;
		}

		string IDContrat
		{
			get;
			set;
		}

		string NumeroRattachement
		{
			get;
			set;
		}

		string CodeDelegataireGestion
		{
			get;
			set;
		}

		string CodeDestinataire
		{
			get;
			set;
		}

		global::AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum ModePaiement
		{
			get;
			set;
		}

		bool NePasDeclarerDSN
		{
			get;
			set;
		}

		bool NePasDeclarerDADSU
		{
			get;
			set;
		}

		string CodeCaisseMSA
		{
			get;
			set;
		}

		/// <summary>
		/// Both bounds are UbiDate values, and the interface sets no rule on their order or on an
		/// open end.
		/// </summary>
		Valdera.Kernel.DateTime.UbiDate DateDebutValidite
		{
			get;
			set;
		}

		Valdera.Kernel.DateTime.UbiDate DateFinValidite
		{
			get;
			set;
		}

		global::AlteTra.Model.Outils.DecalagePaieCaisseEnum DecalagePaie
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable, so a contract need not name a declaring establishment.
		/// </summary>
		System.Nullable<System.Guid> IdEtablissementDeclarant
		{
			get;
			set;
		}

		string Intitule
		{
			get;
			set;
		}

		string NumeroAffiliation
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
		Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.LienPaieExterne.IContratExterneEvenement> ContratExterneEvenements
		{
			get;
		}

		/// <summary>
		/// Events are looked up by date and code together, so a code alone does not identify an
		/// event here.
		/// </summary>
		global::AlteTra.Model.LienPaieExterne.IContratExterneEvenement GetFromContratExterneEvenements(Valdera.Kernel.DateTime.UbiDate date, string code);

		[Browsable(false)]
		Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.LienPaieExterne.IContratExterneBanque> ContratExterneBanques
		{
			get;
		}

		global::AlteTra.Model.LienPaieExterne.IContratExterneBanque GetFromContratExterneBanques(System.Guid instanceId);

		[Browsable(false)]
		Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement> ContratExterneParametrageVersements
		{
			get;
		}

		global::AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement GetFromContratExterneParametrageVersements(string codePopulation);

		[Browsable(false)]
		global::AlteTra.Model.LienPaieExterne.ICaisseExterne CaisseExterne
		{
			get;
			set;
		}

		/// <summary>
		/// Returns object, so callers must cast the result; the post histories come from the caller
		/// as a UbiList, together with the date and the lectureSeule flag.
		/// </summary>
		object GetInfoContrat(string infoDemandee, Valdera.Kernel.DateTime.UbiDate dateDemandee, Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.Salaries.ISalariePosteHistorique> historiquesSalariePoste, bool lectureSeule);
	}
}
