/*
 * Represents an external contract attached to a payroll fund and answers requests for one of its
 * values by searching through a chain of places. The public properties read and write values
 * stored in the object's model through property descriptors. Detail values come from the
 * contract's dated events. GetInfoContrat first looks at the contract itself and its events. It
 * then asks the matching contract of the employee's establishment (for an employee contract) or of
 * its own establishment (for an IP establishment contract). Next it asks the principal
 * establishment's matching contract, and finally falls back on a few settings of the linked fund.
 */
using System;
using System.Data.Common;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;


using AlteTra.Model.Main;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;

namespace AlteTra.Velnefen.LienPaieExterne
{
	/// <summary>
	/// Abstract base for external contracts. Concrete subclasses supply the factory that builds
	/// instances, and the lookup logic in GetInfoContratImplementation tests for them with `is`.
	/// </summary>
	[global::System.Serializable]
	public abstract class ContratExterneObject : PaieObject, IContratExterne
	{
		#region Constructor(s)

		/// <summary>
		/// Protected, so instances are only built by subclass constructors. The model passed in is
		/// what every property accessor below reads its descriptors from.
		/// </summary>
		protected ContratExterneObject(ContratExterneModel model, UbiMainManager mainManager)
			: base(model, mainManager)
		{
			ConstructorUserCode();
		}

		#endregion

		#region Factory

		/// <summary>
		/// The factory is also the model of this type. Because the type is abstract, NewInstance
		/// always throws, and real objects come from derived factories such as the establishment
		/// one.
		/// </summary>
		[global::System.Serializable]
		public class Factory : ContratExterneModel
		{
			internal Factory(PaieModel model)
				: base(model, typeof(ContratExterneObject)) { }

			public override UbiBaseObject NewInstance(UbiMainManager mainManager)
			{
				throw new UbiException("Can't create an instance of abstract class 'ContratExterneObject'");
			}

			/// <summary>
			/// Base for the contexts of derived factories. The Model property narrows the inherited
			/// model to ContratExterneModel by a cast.
			/// </summary>
			public abstract class FactoryContext : PaieObject.Factory.FactoryContext
			{
				protected FactoryContext(ContratExterneModel model)
					: base(model)
				{
					FactoryContextConstructorUserCode();
				}

				#region FactoryContext Properties and Methods

				public ContratExterneModel Model
				{
					get { return (ContratExterneModel)base.Model; }
				}

				private void FactoryContextConstructorUserCode() { }

				#endregion
			}
		}

		#endregion

		#region IContratConnecte Members

		/// <summary>
		/// This fund id is the key used to match this contract with establishment contracts in the
		/// GetContratEtablissement* searches.
		/// </summary>
		public Guid IdCaisseExterne
		{
			get { return GuidPropertyValue(this.Model.IdCaisseExterneProperty); }
			set { SetGuidPropertyValue(this.Model.IdCaisseExterneProperty, value); }
		}

		public String IDContrat
		{
			get { return StringPropertyValue(this.Model.IDContratProperty); }
			set { SetStringPropertyValue(this.Model.IDContratProperty, value); }
		}

		public String NumeroRattachement
		{
			get { return StringPropertyValue(this.Model.NumeroRattachementProperty); }
			set { SetStringPropertyValue(this.Model.NumeroRattachementProperty, value); }
		}

		public String CodeDelegataireGestion
		{
			get { return StringPropertyValue(this.Model.CodeDelegataireGestionProperty); }
			set { SetStringPropertyValue(this.Model.CodeDelegataireGestionProperty, value); }
		}

		public String CodeDestinataire
		{
			get { return StringPropertyValue(this.Model.CodeDestinataireProperty); }
			set { SetStringPropertyValue(this.Model.CodeDestinataireProperty, value); }
		}

		public String SirenStocke
		{
			get { return StringPropertyValue(this.Model.SirenStockeProperty); }
			set { SetStringPropertyValue(this.Model.SirenStockeProperty, value); }
		}

		public String NicStocke
		{
			get { return StringPropertyValue(this.Model.NicStockeProperty); }
			set { SetStringPropertyValue(this.Model.NicStockeProperty, value); }
		}

		public String Siret
		{
			get { return StringPropertyValue(this.Model.SiretProperty); }
			set { SetStringPropertyValue(this.Model.SiretProperty, value); }
		}

		/// <summary>
		/// Not a stored value. The get and set go through the PaieOutils SiretProvider helpers with
		/// this object, apart from the stored SirenStocke property.
		/// </summary>
		public String Siren
		{
			get { return this.SirenImplementation; }
			set { this.SirenImplementation = value; }
		}

		public String Nic
		{
			get { return this.NicImplementation; }
			set { this.NicImplementation = value; }
		}

		public ModePaiementDUCSEnum ModePaiement
		{
			get { return (ModePaiementDUCSEnum)EnumPropertyValue(this.Model.ModePaiementProperty); }
			set { SetEnumPropertyValue(this.Model.ModePaiementProperty, value); }
		}

		public Boolean NePasDeclarerDSN
		{
			get { return BooleanPropertyValue(this.Model.NePasDeclarerDSNProperty); }
			set { SetBooleanPropertyValue(this.Model.NePasDeclarerDSNProperty, value); }
		}

		public Boolean NePasDeclarerDADSU
		{
			get { return BooleanPropertyValue(this.Model.NePasDeclarerDADSUProperty); }
			set { SetBooleanPropertyValue(this.Model.NePasDeclarerDADSUProperty, value); }
		}

		public String CodeCaisseMSA
		{
			get { return StringPropertyValue(this.Model.CodeCaisseMSAProperty); }
			set { SetStringPropertyValue(this.Model.CodeCaisseMSAProperty, value); }
		}

		public UbiDate DateDebutValidite
		{
			get { return DatePropertyValue(this.Model.DateDebutValiditeProperty); }
			set { SetDatePropertyValue(this.Model.DateDebutValiditeProperty, value); }
		}

		public UbiDate DateFinValidite
		{
			get { return DatePropertyValue(this.Model.DateFinValiditeProperty); }
			set { SetDatePropertyValue(this.Model.DateFinValiditeProperty, value); }
		}

		public DecalagePaieCaisseEnum DecalagePaie
		{
			get { return (DecalagePaieCaisseEnum)EnumPropertyValue(this.Model.DecalagePaieProperty); }
			set { SetEnumPropertyValue(this.Model.DecalagePaieProperty, value); }
		}

		/// <summary>
		/// The getter uses the nullable read, so an unset value comes back as null instead of an
		/// empty Guid.
		/// </summary>
		public Guid? IdEtablissementDeclarant
		{
			get { return NullableGuidPropertyValue(this.Model.IdEtablissementDeclarantProperty); }
			set { SetGuidPropertyValue(this.Model.IdEtablissementDeclarantProperty, value); }
		}

		public String Intitule
		{
			get { return StringPropertyValue(this.Model.IntituleProperty); }
			set { SetStringPropertyValue(this.Model.IntituleProperty, value); }
		}

		public String NumeroAffiliation
		{
			get { return StringPropertyValue(this.Model.NumeroAffiliationProperty); }
			set { SetStringPropertyValue(this.Model.NumeroAffiliationProperty, value); }
		}

		public String CodeCaisseCIBTP
		{
			get { return StringPropertyValue(this.Model.CodeCaisseCIBTPProperty); }
			set { SetStringPropertyValue(this.Model.CodeCaisseCIBTPProperty, value); }
		}

		/// <summary>
		/// The double cast through Object skips the compile-time conversion check. At run time the
		/// stored collection must really be a UbiList of IContratExterneEvenement, or the cast
		/// throws.
		/// </summary>
		public UbiList<IContratExterneEvenement> ContratExterneEvenements
		{
			get { return (UbiList<IContratExterneEvenement>)(Object)CollectionPropertyValue(this.Model.ContratExterneEvenementsProperty); }
		}

		/// <summary>
		/// Returns the first event found by the event model's secondary key, built from this
		/// contract's InstanceId, the date and the code.
		/// </summary>
		public virtual IContratExterneEvenement GetFromContratExterneEvenements(UbiDate date, String code)
		{
			return (IContratExterneEvenement)(Object)World.LienPaieExterneModel.ContratExterneEvenementModel.SecondaryKey.GetFirstThat(MainManagerObject, this.InstanceId, date, code);
		}

		public UbiList<IContratExterneBanque> ContratExterneBanques
		{
			get { return (UbiList<IContratExterneBanque>)(Object)CollectionPropertyValue(this.Model.ContratExterneBanquesProperty); }
		}

		/// <summary>
		/// Looks a bank link up by this contract's InstanceId and the given instanceId through the
		/// bank model's index.
		/// </summary>
		public virtual IContratExterneBanque GetFromContratExterneBanques(Guid instanceId)
		{
			return (IContratExterneBanque)(Object)World.LienPaieExterneModel.ContratExterneBanqueModel.IdxContratExterneIndex.GetFirstThat(MainManagerObject, this.InstanceId, instanceId);
		}

        public UbiList<AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement> ContratExterneParametrageVersements
        {
            get { return (UbiList<AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement>)(Object)CollectionPropertyValue(this.Model.ContratExterneParametrageVersementsProperty); }
        }

        /// <summary>
        /// Looks the payment setting up by this contract's InstanceId and the population code
        /// through the DSN model's secondary key.
        /// </summary>
        public virtual AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement GetFromContratExterneParametrageVersements(String codePopulation)
        {
            return (AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement)(Object)World.DeclarationDSNModel.ContratExterneParametrageVersementModel.SecondaryKey.GetFirstThat(MainManagerObject, this.InstanceId, codePopulation);
        }

		#endregion

		#region IContratExterne Members

		/// <summary>
		/// The linked fund. It decides whether the IP rules apply in GetInfoContratImplementation,
		/// and it supplies the last-resort values there.
		/// </summary>
		public ICaisseExterne CaisseExterne
		{
			get { return (ICaisseExterne)GetPropertyValue(this.Model.CaisseExterneProperty); }
			set { SetPropertyValue(this.Model.CaisseExterneProperty, value); }
		}

		/// <summary>
		/// Entry point for value requests. Since the lookup calls GetInfoContrat on other
		/// contracts, one request can walk through several linked contracts.
		/// </summary>
		public Object GetInfoContrat(String infoDemandee, UbiDate dateDemandee, UbiList<ISalariePosteHistorique> historiquesSalariePoste, Boolean lectureSeule)
		{
			return GetInfoContratImplementation(infoDemandee, dateDemandee, historiquesSalariePoste, lectureSeule);
		}

		#endregion

		#region IContrat Implementation

		String SirenImplementation
		{
			get { return PaieOutils.SiretProvider_GetSiren(this); }
			set { PaieOutils.SiretProvider_SetSiren(this, value); }
		}

		String NicImplementation
		{
			get { return PaieOutils.SiretProvider_GetNic(this); }
			set { PaieOutils.SiretProvider_SetNic(this, value); }
		}

		#endregion

		#region Custom members

		/// <summary>
		/// The factory object doubles as the model, so the factory returned by GetFactory is cast
		/// to the model type.
		/// </summary>
		private ContratExterneModel Model
		{
			get { return (ContratExterneModel)GetFactory(); }
		}

		/// <summary>
		/// Works for derived objects because their factory contexts inherit from this base
		/// FactoryContext.
		/// </summary>
		private Factory.FactoryContext FactoryContext
		{
			get { return (Factory.FactoryContext)GetFactory().Context; }
		}

		private void ConstructorUserCode() { }

		/// <summary>
		/// Returns the first link of the establishment whose fund id equals this contract's fund
		/// id, or null when none matches. For IP funds the link must also compare equal, under
		/// CompareNullableProperty, to the requested contract id.
		/// </summary>
		IContratExterne GetContratEtablissementEtablissement(IEtablissement etablissement, Boolean pourIP, String IDContratDemande)
		{
			// chercher dans les contrats lies de l Etablissement en cours d utilisation
			foreach (IEtablissementContratExterne etablissementContratExterne in etablissement.EtablissementContratsExternes)
			{
				if (etablissementContratExterne.IdCaisseExterne == this.IdCaisseExterne)
				{
					if (!pourIP || PaieOutils.CompareNullableProperty(IDContratDemande, etablissementContratExterne.IDContrat) == 0)
						return etablissementContratExterne;
				}
			}
			return null;
		}

		/// <summary>
		/// Only employee contracts get a result. The employee's establishment is found at the
		/// requested date and then searched with GetContratEtablissementEtablissement.
		/// </summary>
		IContratExterne GetContratEtablissementSalarie(UbiDate dateDemandee, UbiList<ISalariePosteHistorique> historiquesSalariePoste, Boolean pourIP, String IDContratDemande)
		{
			if (this is ISalarieContratExterne)
			{
				ISalariePoste salariePoste = ((ISalarieContratExterne)this).Salarie.SalariePoste;

				// à la date demandée récupérer l'établissement du salarié à cette date 
				IEtablissement etablissement = null;
				// With a date, the establishment id is read from the position history at that
				// date. A value that is not a Guid becomes null through the `as` cast.
				if (dateDemandee != null)
				{
					Guid? idEtablissement = salariePoste.GetValeurAtDate(CstSalariePoste.IdEtablissement, dateDemandee, historiquesSalariePoste) as Guid?;
					if (idEtablissement != null)
						etablissement = this.MainManager.DossierManager.GetEtablissementByPK(idEtablissement.Value);
				}
				// Falls back to the position's current establishment when no date was given or
				// when the history gave no usable establishment.
				if (etablissement == null)
					etablissement = salariePoste.Etablissement;
				if (etablissement != null)
					return this.GetContratEtablissementEtablissement(etablissement, pourIP, IDContratDemande);
			}

			return null;
		}

		/// <summary>
		/// Searches the principal establishment's links by fund id, with the extra contract id
		/// match for IP funds. Returns null when there is no principal establishment or no link
		/// matches.
		/// </summary>
		IContratExterne GetContratEtablissementPrincipal(Boolean pourIP, String IDContratDemande)
		{
			IEtablissement etablissementPrincipal = this.MainManager.DossierManager.EtablissementPrincipal;
			if (etablissementPrincipal != null)
			{
				// dans le cas d'un contrat etablissement on ne cherche pas parmi les contrats lies de l Etablissement principal
				if (this is IEtablissementContratExterne)
				{
					// When this establishment contract belongs to the principal establishment, its
					// links are the ones this contract would be searched among, so no result is
					// returned.
					if (((IEtablissementContratExterne)this).Etablissement == etablissementPrincipal)
					{
						return null;
					}					
				}
				// chercher dans les contrats lies de l Etablissement principal
				foreach (IEtablissementContratExterne etablissementContratExterne in etablissementPrincipal.EtablissementContratsExternes)
				{
					if (etablissementContratExterne.IdCaisseExterne == this.IdCaisseExterne)
					{										
						if (!pourIP || PaieOutils.CompareNullableProperty(IDContratDemande, etablissementContratExterne.IDContrat) == 0)
							return etablissementContratExterne;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Copies the requested field of one value set into valeur. A null field, or a null value
		/// set, leaves valeur as it was, so a value found earlier is kept.
		/// </summary>
		void FillValeur(String infoDemandee, IContratExterneValeurs contratValeurs, ref Object valeur)
		{
			if (contratValeurs != null)
			{
				// This test stands outside the else-if chain and does not return. After it, the
				// chain below is still evaluated with the same name.
				if (infoDemandee == CstContratExterneValeurs.CodeOption && contratValeurs.CodeOption != null)
				{
					valeur = contratValeurs.CodeOption;
				}
				// From here on, only one branch can match a given name. It writes the field and
				// returns only when that field is non-null.
				if (infoDemandee == CstContratExterneValeurs.CodeOptionDSN)
				{
					if (contratValeurs.CodeOptionDSN != null)
					{
						valeur = contratValeurs.CodeOptionDSN;
					return;
					}
				}
				else
				if (infoDemandee == CstContratExterneValeurs.CodePopulation)
				{
					if (contratValeurs.CodePopulation != null)
					{
						valeur = contratValeurs.CodePopulation;
					return;
					}
				}
				else
				if (infoDemandee == CstContratExterneValeurs.CodePopulationDSN)
				{
					if (contratValeurs.CodePopulationDSN != null)
					{
						valeur = contratValeurs.CodePopulationDSN;
					return;
					}
				}
				else
				if (infoDemandee == CstContratExterneValeurs.NbAdultesAyantsDroit)
				{
					if (contratValeurs.NbAdultesAyantsDroit != null)
					{
						valeur = contratValeurs.NbAdultesAyantsDroit;
					return;
					}
				}
				else
				if (infoDemandee == CstContratExterneValeurs.NbAutresAyantsDroit)
				{
					if (contratValeurs.NbAutresAyantsDroit != null)
					{
						valeur = contratValeurs.NbAutresAyantsDroit;
					return;
					}
				}
				else if (infoDemandee == CstContratExterneValeurs.NbAyantsDroit)
				{
					if (contratValeurs.NbAyantsDroit != null)
					{
						valeur = contratValeurs.NbAyantsDroit;
					return;
					}
				}
				else
				if (infoDemandee == CstContratExterneValeurs.NbAyantsDroitPaie)
				{
					if (contratValeurs.NbAyantsDroitPaie != null)
					{
						valeur = contratValeurs.NbAyantsDroitPaie;
					return;
					}
				}
				else
				if (infoDemandee == CstContratExterneValeurs.NbEnfantsAyantsDroit)
				{
					if (contratValeurs.NbEnfantsAyantsDroit != null)
					{
						valeur = contratValeurs.NbEnfantsAyantsDroit;
					return;
					}
				}
				else
				if (infoDemandee == CstContratExterneValeurs.ReferenceContrat)
				{
					if (contratValeurs.ReferenceContrat != null)
					{
						valeur = contratValeurs.ReferenceContrat;
					return;
					}
				}

				else
				if (infoDemandee == CstContratExterneValeurs.ReferenceContratDSN)
				{
					if (contratValeurs.ReferenceContratDSN != null)
					{
						valeur = contratValeurs.ReferenceContratDSN;
					return;
					}
				}
			}
		}

		/// <summary>
		/// Builds the value from the contract's events. The undated event gives a base value, and
		/// dated events may replace it.
		/// </summary>
		Object FindValeurs(String infoDemandee, UbiDate dateDemandee)
		{
			Object valeur = null;

			// recherche la valeur pour le contrat externe date nulle
			IContratExterneEvenement contratNonDate = ContratExterneEvenements.SuchThat(CstContratExterneEvenement.DateIsNull).FirstElement;
			if (contratNonDate != null)
			{
				FillValeur(infoDemandee, contratNonDate.ContratExterneValeurs, ref valeur);				
			}

			// recherche la valeur pour le contrat externe avec les date renseignées
			foreach (IContratExterneEvenement contratAvecDate in ContratExterneEvenements.SortedBy("-" + CstContratExterneEvenement.Date))
			{
				if (contratAvecDate.Date != null)
				{
					// Once a value is held, the first event dated before dateDemandee ends the
					// search with that value. For example, if the undated event sets a population
					// code and the first dated event visited is earlier than the request, that
					// code is returned unchanged. An event on or after the request date with a
					// non-null field would replace it.
					if (valeur != null && contratAvecDate.Date != null)
					{
						if (contratAvecDate.Date < dateDemandee)
							return valeur;
					}
					FillValeur(infoDemandee, contratAvecDate.ContratExterneValeurs, ref valeur);
				}
			}
			return valeur;
		}

		/// <summary>
		/// Reads the value from one contract. Six names come straight from the contract's own
		/// fields, and every other name is searched in its events through FindValeurs.
		/// </summary>
		Boolean GetInfoDemandee(IContratExterne contrat, String infoDemandee, UbiDate dateDemandee, out Object valeur)
		{
			// demander d'abord les info du contrat et des ses valeurs
			valeur = null;
			if (contrat == null)
				return false;
			if (infoDemandee == CstContratExterne.CodeDelegataireGestion)
			{
				valeur = contrat.CodeDelegataireGestion;
			}
			else if (infoDemandee == CstContratExterne.CodeCaisseMSA)
			{
				valeur = contrat.CodeCaisseMSA;
			}
			else if (infoDemandee == CstContratExterne.CodeCaisseCIBTP)
			{
				valeur = contrat.CodeCaisseCIBTP;
			}
			else if (infoDemandee == CstContratExterne.CodeDestinataire)
			{
				valeur = contrat.CodeDestinataire;
			}
			else if (infoDemandee == CstContratExterne.NumeroRattachement)
			{
				valeur = contrat.NumeroRattachement;
			}
			else if (infoDemandee == CstContratExterne.Intitule)
			{
				valeur = contrat.Intitule;
			}
			else
			{
				// FindValeurs runs on this object's events, not on the contract argument's. In the
				// shown code the argument is always this.
				valeur = FindValeurs(infoDemandee, dateDemandee);
			}

			// A null result reports false, so the caller keeps searching the linked contracts
			// instead of returning null.
			return valeur != null;
		}

		Boolean ValeursContratDemandee(String infoDemandee)
		{
			if (infoDemandee == CstContratExterne.CodeDelegataireGestion)
			{
				return false;
			}
			else if (infoDemandee == CstContratExterne.CodeCaisseMSA)
			{
				return false;
			}			
			else if (infoDemandee == CstContratExterne.CodeDestinataire)
			{
				return false;
			}
			else if (infoDemandee == CstContratExterne.NumeroRattachement)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Resolves a value by trying each source in turn and returning the first non-null result.
		/// The sources are the contract itself, the employee's or own establishment contract, the
		/// principal establishment's contract, and then the fund.
		/// </summary>
		Object GetInfoContratImplementation(String infoDemandee, UbiDate dateDemandee, UbiList<ISalariePosteHistorique> historiquesSalariePoste, Boolean lectureSeule)
		{
			Object valeur;
			if (GetInfoDemandee(this, infoDemandee, dateDemandee, out valeur))
				return valeur;

			// IP rules apply only when a fund is linked and DADSUPaieHelper classifies its
			// organism type as IP.
			Boolean pourIP = this.CaisseExterne != null && DADSUPaieHelper.EstCaisseIP(this.CaisseExterne.TypeOrganisme);
			// With IP rules, linked establishment contracts must match this contract id. Otherwise
			// the id filter is off (null).
			String IDContratDemande = pourIP ? this.IDContrat : null;
			// à la date demandée recupérer l'établissement éventuellement du salarié
			// chercher dans les contrats lies de l Etablissement en cours d utilisation
			if (this is ISalarieContratExterne)
			{
				Object retour = null;

				// à la date demandée recupérer l'établissement éventuellement du salarié
				// chercher dans les données de l'établissement de la poste du salarié
				IContratExterne contratEtablissementSalarie = GetContratEtablissementSalarie(dateDemandee, historiquesSalariePoste, pourIP, IDContratDemande);
				if (contratEtablissementSalarie != null)
				{
					retour = contratEtablissementSalarie.GetInfoContrat(infoDemandee, dateDemandee, historiquesSalariePoste, lectureSeule);
				}

				// For IP with a non-empty contract id, a miss is retried with a null id. The
				// contract then queried is the one from the retry, or else the first one found.
				if (retour == null && pourIP && !String.IsNullOrEmpty(IDContratDemande))
				{
					// si l'on n'a pas trouvé de contrat correspondant parmi les établissements du salarié à la date, retester sans tenir compte du IDContrat
					contratEtablissementSalarie = GetContratEtablissementSalarie(dateDemandee, historiquesSalariePoste, pourIP, null);
				}
				if (contratEtablissementSalarie != null)
				{
					retour = contratEtablissementSalarie.GetInfoContrat(infoDemandee, dateDemandee, historiquesSalariePoste, lectureSeule);
				}
				
				if (retour != null)
				{
					return retour;
				}
			}
			else if (this is IEtablissementContratExterne && !PaieOutils.StringPropertEquality(this.IDContrat, null, true) && pourIP)
			{
				IContratExterne contratEtablissementEtablissement = GetContratEtablissementEtablissement((this as IEtablissementContratExterne).Etablissement, pourIP, null);				
				if (contratEtablissementEtablissement != null)
				{
					Object valRetour = contratEtablissementEtablissement.GetInfoContrat(infoDemandee, dateDemandee, null, lectureSeule);
					if (valRetour != null)
						return valRetour;
				}
			}

			// chercher dans les contrats lies de l Etablissement principal
			IContratExterne contratEtablissementPrincipal = GetContratEtablissementPrincipal(pourIP, IDContratDemande);
			if (contratEtablissementPrincipal != null)
			{
				Object valRetour = contratEtablissementPrincipal.GetInfoContrat(infoDemandee, dateDemandee, historiquesSalariePoste, lectureSeule);
				if (valRetour != null)
					return valRetour;
			}

			// Last resort is the fund's own setting. Only these four fields have one, and
			// without a linked fund there is no such setting.
			if (this.CaisseExterne == null)
				return null;
			if (infoDemandee == CstContratExterne.CodeDelegataireGestion)
			{
				return this.CaisseExterne.CodeDelegataireGestion;
			}
			else if (infoDemandee == CstContratExterne.CodeCaisseMSA)
			{
				return this.CaisseExterne.CodeCaisseMSA;
			}
			else if (infoDemandee == CstContratExterne.CodeDestinataire)
			{
				return this.CaisseExterne.CodeDestinataire;
			}
			else if (infoDemandee == CstContratExterne.DecalagePaie)
			{
				return this.CaisseExterne.DecalagePaie;
			}

			// Names without a fund setting, for example CodeCaisseCIBTP, end here with null once
			// every contract search has failed.
			return null;
		}

		#endregion
	}
}
