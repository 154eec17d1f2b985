/*
 * Represents an establishment of the payroll file and links it to its addresses, banks, work
 * accident rates, organisms, contacts, declarations and histories. Plain values pass through
 * descriptors of the EtablissementModel returned by GetFactory. Owned collections come from
 * CollectionPropertyValue, while many-to-many links go through association objects and
 * GetIndirectCollection. Single records are found through indexes of other models keyed on this
 * InstanceId. Completeness checks, principal status and the SIREN/NIC split are handed to a lazily
 * created helper.
 */
using AlteTra.Model.DeclarationASSEDIC;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel;

namespace AlteTra.Velnefen.Dossier
{
	[Serializable()]
	public sealed partial class EtablissementObject : AlteTra.Velnefen.Main.PaieObject, IEtablissement
	{
		/// <summary>
		/// NonSerialized, so the helper is not carried with the object; after deserialization the
		/// field is null and Helper rebuilds it on first use.
		/// </summary>
		[NonSerialized]
		private EtablissementHelperObject _helper;
		private EtablissementHelperObject Helper
		{
			// Creates the helper on first access with a back reference to this object; later calls
			// reuse that same instance.
			get { return _helper ?? (_helper = new EtablissementHelperObject(this)); }
		}

		/// <summary>
		/// Matches on this InstanceId plus risk code, office code and rate. Because tauxAT is part
		/// of the key, the same risk and office with a different rate is a different entry.
		/// </summary>
		public IEtablissementTauxAT GetFromTauxAT(string codeRisque, string codeBureau, decimal tauxAT)
		{
			UbiIndex index = World.DossierModel.EtablissementTauxATModel.SecondaryKey;
			return (IEtablissementTauxAT)index.GetFirstThat(MainManagerObject, InstanceId, codeRisque, codeBureau, tauxAT);
		}

		public IEtablissementHistorique GetFromEtablissementHistoriques(string nomPropriete, UbiDate dateFinValidite)
		{
			UbiIndex index = World.DossierModel.EtablissementHistoriqueModel.SecondaryKey;
			// Key order is InstanceId, property name, end-of-validity date, passed as an explicit
			// object array instead of separate arguments.
			return (IEtablissementHistorique)index.GetFirstThat(MainManagerObject, new object[] { InstanceId, nomPropriete, dateFinValidite });
		}

		/// <summary>
		/// The idEtablissement argument is the only key, not this InstanceId, so an id other than
		/// this object's returns another establishment's record. The next two lookups work the same
		/// way.
		/// </summary>
		public ICotisationEtablissementDSN GetFromCotisationEtablissementDSN(Guid idEtablissement)
		{
			return (ICotisationEtablissementDSN)World.DeclarationDSNModel.CotisationEtablissementDSNModel.EtablissementIndex.GetFirstThat(MainManagerObject, idEtablissement);
		}

		public IParametrageVersementContratSocial GetFromParametragesVersementContratSocial(Guid idEtablissement)
		{
			return (IParametrageVersementContratSocial)World.DossierModel.ParametrageVersementContratSocialModel.IdEtablissementIndex.GetFirstThat(MainManagerObject, idEtablissement);
		}

		public ICotisationEtablissement GetFromCotisationsEtablissement(Guid idEtablissement)
		{
			return (ICotisationEtablissement)World.DeclarationDSNModel.CotisationEtablissementModel.IdxIdEtablissementIndex.GetFirstThat(MainManagerObject, idEtablissement);
		}

		/// <summary>
		/// Only creates the association and fills both instance ids before returning it. This
		/// method does not add it to AssociationAutreContactDeclareCRMEtablissement.
		/// </summary>
		public IAssociationAutreContactDeclareCRMEtablissement AddAutresContactsDeclaresCRMs(IAutreContactDeclareCRM autreContactDeclareCRM)
		{
			IAssociationAutreContactDeclareCRMEtablissement association = this.MainManager.DeclarationDSNManager.CreateAssociationAutreContactDeclareCRMEtablissement();
			association.TargetEtablissementInstanceId = this.InstanceId;
			association.SourceAutreContactDeclareCRMInstanceId = autreContactDeclareCRM.InstanceId;
			return association;
		}

		public UbiList<IAutreContactDeclareCRM> AutresContactsDeclaresCRMs
		{
			// GetIndirectCollection on the association property yields the contacts at the far end
			// of each association, not the association records, which come from
			// AssociationAutreContactDeclareCRMEtablissement.
			get { return (UbiList<IAutreContactDeclareCRM>)this.GetIndirectCollection(this.Model.AssociationAutreContactDeclareCRMEtablissementProperty); }
		}

		/// <summary>
		/// Same pattern as AddAutresContactsDeclaresCRMs, but through the DeclarationsManager and
		/// the contact-declaration association.
		/// </summary>
		public IAssociationContactDeclarationEtablissement AddContactDeclarations(IContactDeclaration contactDeclaration)
		{
			IAssociationContactDeclarationEtablissement association = this.MainManager.DeclarationsManager.CreateAssociationContactDeclarationEtablissement();
			association.TargetEtablissementInstanceId = this.InstanceId;
			association.SourceContactDeclarationInstanceId = contactDeclaration.InstanceId;
			return association;
		}

		public UbiList<IContactDeclaration> ContactDeclarations
		{
			get { return (UbiList<IContactDeclaration>)this.GetIndirectCollection(this.Model.AssociationContactDeclarationEtablissementProperty); }
		}

		public IAssociationEtablissementOrganisme GetAssociationEtablissementOrganismeByOrganisme(Guid idOrganisme)
		{
			return Helper.GetAssociationEtablissementOrganismeByOrganisme(idOrganisme);
		}

		public IEtablissementContact GetContactDeclaration(TypeDeclarationEnum typeDeclaration)
		{
			// Only DUCS has its own contact flag; any other declaration uses the first contact.
			foreach (IEtablissementContact contact in EtablissementContacts)
			{
				// Contacts are tried in collection order. Example: with contacts A (not DUCS) then
				// B (DUCS), a DUCS request returns B and any other type returns A. An empty list,
				// or DUCS with no flagged contact, returns null.
				if (typeDeclaration != TypeDeclarationEnum.DUCS || contact.EstContactDUCS)
					return contact;
			}
			return null;
		}

		public bool IsIncomplet()
		{
			// Reads the helper's result; IsIncompletParametrable below runs the configurable
			// controls instead.
			return Helper.Incomplet;
		}

		public bool IsIncompletParametrable()
		{
			bool flagIncomplet = false;
			bool flagAvertissement = false;
			// Runs the configurable controls at establishment level for this object. The two ref
			// flags are local and are discarded, so only the returned boolean reaches the caller.
			return MainManager.InfosGlobalesManager.GetMessageControlesParametrables(null, ref flagIncomplet, ref flagAvertissement, true, true, NiveauControleParametrableEnum.Etablissement, this);
		}

		public string GetMessageIncomplet()
		{
			return Helper.MessageIncomplet;
		}

		public string GetMessageIncompletHtml()
		{
			return Helper.MessageIncompletHtml;
		}

		public string GetMessageIncompletSansAvertissement()
		{
			return Helper.MessageIncompletSansAvertissement;
		}

		public void VerificationPresenceDGFIPEtAjoutSiNecessaire()
		{
			// Adds the DGFIP organism only when it exists under that secondary key and
			// GetFromAssociationsEtablissementOrganisme finds no link yet for it. If the organism
			// is missing, nothing happens.
			IOrganisme organismeDGFIP = MainManager.DossierManager.GetOrganismeBySK("DGFIP");
			if (organismeDGFIP != null && GetFromAssociationsEtablissementOrganisme(organismeDGFIP.InstanceId) == null)
				AddOrganismes(organismeDGFIP);
		}

		public bool EstEtablissementEnPasRau()
		{
			// The file declares in PASRAU when a PASRAU norm version is chosen on the company.
			return MainManager.DossierManager.Societe.DSNPASRAUNormeCT.HasValue;
		}

		public bool AfficheMessageAvertissementChangementTypeDsn()
		{
			// True while today is on or before the stored end date, and false when the date is
			// null. Example: with an end date of the 10th, today the 10th gives true and the 11th
			// gives false.
			return DateFinValiditeMessageChangementTypeDsn != null && new UbiDate(System.DateTime.Today) <= DateFinValiditeMessageChangementTypeDsn;
		}

		public AssociationEtablissementOrganismeHistoriques GetAssociationEtablissementOrganismeEnCours()
		{
			// Builds the snapshot type from the current association list rather than from any
			// stored history entry.
			return new AssociationEtablissementOrganismeHistoriques(AssociationsEtablissementOrganisme);
		}

		public AssociationEtablissementOrganismeHistoriques GetAssociationEtablissementOrganismeAtDate(UbiDate date)
		{
			// Without a date, the history still open; otherwise the one whose validity covers the date.
			IAssociationEtablissementOrganismeHistorique historique = date == null ? MainManager.DossierManager.GetAssociationEtablissementOrganismeHistoriqueBySK(InstanceId, null) : null;
			// When several entries cover the date, the last one in collection order wins, because
			// the loop keeps overwriting historique. An entry with a null end date is treated as
			// open-ended.
			if (date != null)
				foreach (IAssociationEtablissementOrganismeHistorique h in AssociationEtablissementOrganismeHistorique)
					if (h.DateDebut <= date && (h.DateFinValidite == null || date <= h.DateFinValidite))
						historique = h;
			// The chosen entry's Organismes string is deserialized as JSON into the snapshot type.
			// When no entry matched, the result is null rather than an empty snapshot.
			return historique == null ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<AssociationEtablissementOrganismeHistoriques>(historique.Organismes);
		}

		public IAssociationEtablissementOrganismeHistorique GetFromAssociationEtablissementOrganismeHistorique(Guid idEtablissement)
		{
			UbiIndex index = World.DossierModel.AssociationEtablissementOrganismeHistoriqueModel.SecondaryKey;
			// The key is this InstanceId first, then the argument as the second key part.
			return (IAssociationEtablissementOrganismeHistorique)index.GetFirstThat(MainManagerObject, InstanceId, idEtablissement);
		}

		public IComplementOETH GetFromComplementsOETH(string typeAccord, string codeAccord, Guid instanceId)
		{
			UbiIndex index = World.DeclarationDSNModel.ComplementOETHModel.SecondaryKey;
			// The key is this InstanceId followed by the agreement type, agreement code and the
			// given instance id, in that order.
			return (IComplementOETH)index.GetFirstThat(MainManagerObject, InstanceId, typeAccord, codeAccord, instanceId);
		}

		public IEtablissementContratExterne GetFromEtablissementContratsExternes(Guid idCaisseExterne, string iDContrat)
		{
			UbiIndex index = World.LienPaieExterneModel.EtablissementContratExterneModel.SecondaryKey;
			// The key is this InstanceId, then the external fund id and the contract id.
			return (IEtablissementContratExterne)index.GetFirstThat(MainManagerObject, InstanceId, idCaisseExterne, iDContrat);
		}


		[Serializable()]
		public new sealed partial class Factory : EtablissementModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementObject), "IEtablissement")
			{
				// The context is created after the base constructor, so it receives this fully
				// built model.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementModel model) : base(model)
				{
				}
			}
		}

		private EtablissementObject(EtablissementModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string RaisonSociale
		{
			get { return this.StringPropertyValue(this.Model.RaisonSocialeProperty); }
			set { this.SetStringPropertyValue(this.Model.RaisonSocialeProperty, value); }
		}

		public string FormeJuridique
		{
			get { return this.StringPropertyValue(this.Model.FormeJuridiqueProperty); }
			set { this.SetStringPropertyValue(this.Model.FormeJuridiqueProperty, value); }
		}

		public string Activite
		{
			get { return this.StringPropertyValue(this.Model.ActiviteProperty); }
			set { this.SetStringPropertyValue(this.Model.ActiviteProperty, value); }
		}

		/// <summary>
		/// No setter is exposed for CodeRegion or CodeAPE; of these links, only IdRegion/Region and
		/// IdAPE/Ape can be written through this class.
		/// </summary>
		public string CodeRegion
		{
			get { return this.StringPropertyValue(this.Model.CodeRegionProperty); }
		}

		public string CodeAPE
		{
			get { return this.StringPropertyValue(this.Model.CodeAPEProperty); }
		}

		public string PrenomEmployeur
		{
			get { return this.StringPropertyValue(this.Model.PrenomEmployeurProperty); }
			set { this.SetStringPropertyValue(this.Model.PrenomEmployeurProperty, value); }
		}

		public bool SoumisTaxeSalaires
		{
			get { return this.BooleanPropertyValue(this.Model.SoumisTaxeSalairesProperty); }
			set { this.SetBooleanPropertyValue(this.Model.SoumisTaxeSalairesProperty, value); }
		}

		public TypePersonneEnum TypePersonne
		{
			get { return (TypePersonneEnum) this.EnumPropertyValue(this.Model.TypePersonneProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypePersonneProperty, value); }
		}

		/// <summary>
		/// The nullable getter returns null when no id is set, and the setter hands the Guid?
		/// straight to SetGuidPropertyValue.
		/// </summary>
		public Guid? IdAPE
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdAPEProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdAPEProperty, value); }
		}

		public Guid? IdBanquePrincipale
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdBanquePrincipaleProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdBanquePrincipaleProperty, value); }
		}

		public Guid? IdRegion
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdRegionProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRegionProperty, value); }
		}

		public Guid? IdPremierTauxAT
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdPremierTauxATProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdPremierTauxATProperty, value); }
		}

		public Guid? IdAffiliationSecuriteSociale
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdAffiliationSecuriteSocialeProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdAffiliationSecuriteSocialeProperty, value); }
		}

		public Guid? IdContratParticulier
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdContratParticulierProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdContratParticulierProperty, value); }
		}

		public bool EstEtablissementPrincipal
		{
			// Computed by the helper, not read from a stored property.
			get { return Helper.EstEtablissementPrincipal; }
		}

		public FormatSEPA NormeSEPA
		{
			get { return (FormatSEPA) this.EnumPropertyValue(this.Model.NormeSEPAProperty); }
			set { this.SetEnumPropertyValue(this.Model.NormeSEPAProperty, value); }
		}

		public bool CvaeActif
		{
			get { return this.BooleanPropertyValue(this.Model.CvaeActifProperty); }
			set { this.SetBooleanPropertyValue(this.Model.CvaeActifProperty, value); }
		}

		public UbiDate DateFinValiditeMessageChangementTypeDsn
		{
			get { return this.DatePropertyValue(this.Model.DateFinValiditeMessageChangementTypeDsnProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinValiditeMessageChangementTypeDsnProperty, value); }
		}

		public IRegion Region
		{
			get { return (IRegion) this.GetPropertyValue(this.Model.RegionProperty); }
			set { this.SetPropertyValue(this.Model.RegionProperty, value); }
		}

		public IEtablissementProfil EtablissementProfil
		{
			get { return (IEtablissementProfil) this.GetPropertyValue(this.Model.EtablissementProfilProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementProfilProperty, value); }
		}

		public IApe Ape
		{
			get { return (IApe) this.GetPropertyValue(this.Model.ApeProperty); }
			set { this.SetPropertyValue(this.Model.ApeProperty, value); }
		}

		public UbiList<IEtablissementBanque> Banques
		{
			get { return (UbiList<IEtablissementBanque>) this.CollectionPropertyValue(this.Model.BanquesProperty); }
		}

		public IEtablissementBanque GetFromBanques(Guid instanceId)
		{
			// Searches the bank model's establishment index by this InstanceId and the bank's
			// instance id, so it only finds banks of this establishment.
			return (IEtablissementBanque)World.DossierModel.EtablissementBanqueModel.IdxEtablissementIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public UbiList<IEtablissementTauxAT> TauxAT
		{
			get { return (UbiList<IEtablissementTauxAT>) this.CollectionPropertyValue(this.Model.TauxATProperty); }
		}

		public IEtablissementAdresse Adresse
		{
			get { return (IEtablissementAdresse) this.GetPropertyValue(this.Model.AdresseProperty); }
			set { this.SetPropertyValue(this.Model.AdresseProperty, value); }
		}

		/// <summary>
		/// Same pattern as the other Add methods: it creates the association, sets both ids and
		/// returns it without adding it to AssociationsEtablissementOrganisme here.
		/// </summary>
		public IAssociationEtablissementOrganisme AddOrganismes(IOrganisme organisme)
		{
			IAssociationEtablissementOrganisme association = this.MainManager.DossierManager.CreateAssociationEtablissementOrganisme();
			association.IdEtablissement = this.InstanceId;
			association.IdOrganisme = organisme.InstanceId;
			return association;
		}

		public UbiList<IOrganisme> Organismes
		{
			// Organismes and AssociationsEtablissementOrganisme read the same property: this one
			// yields the organisms at the far end, the next one the association records
			// themselves.
			get { return (UbiList<IOrganisme>) this.GetIndirectCollection(this.Model.AssociationsEtablissementOrganismeProperty); }
		}

		public UbiList<IAssociationEtablissementOrganisme> AssociationsEtablissementOrganisme
		{
			get { return (UbiList<IAssociationEtablissementOrganisme>) this.CollectionPropertyValue(this.Model.AssociationsEtablissementOrganismeProperty); }
		}

		public IAssociationEtablissementOrganisme GetFromAssociationsEtablissementOrganisme(Guid idOrganisme)
		{
			// Key is this InstanceId then the organism id;
			// VerificationPresenceDGFIPEtAjoutSiNecessaire treats a null result as no existing
			// link.
			return (IAssociationEtablissementOrganisme)World.DossierModel.AssociationEtablissementOrganismeModel.SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idOrganisme);
		}

		public IEtablissementAssedic EtablissementAssedic
		{
			get { return (IEtablissementAssedic) this.GetPropertyValue(this.Model.EtablissementAssedicProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementAssedicProperty, value); }
		}

		public IEtablissementBanque EtablissementBanquePrincipale
		{
			get { return (IEtablissementBanque) this.GetPropertyValue(this.Model.EtablissementBanquePrincipaleProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementBanquePrincipaleProperty, value); }
		}

		public IEtablissementTauxAT PremierTauxAT
		{
			get { return (IEtablissementTauxAT) this.GetPropertyValue(this.Model.PremierTauxATProperty); }
			set { this.SetPropertyValue(this.Model.PremierTauxATProperty, value); }
		}

		public IAssociationEtablissementOrganisme AffiliationSecuriteSociale
		{
			get { return (IAssociationEtablissementOrganisme) this.GetPropertyValue(this.Model.AffiliationSecuriteSocialeProperty); }
			set { this.SetPropertyValue(this.Model.AffiliationSecuriteSocialeProperty, value); }
		}

		public IEtablissementParametres EtablissementParametres
		{
			get { return (IEtablissementParametres) this.GetPropertyValue(this.Model.EtablissementParametresProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementParametresProperty, value); }
		}

		public UbiList<IEtablissementContact> EtablissementContacts
		{
			get { return (UbiList<IEtablissementContact>) this.CollectionPropertyValue(this.Model.EtablissementContactsProperty); }
		}

		public IEtablissementContact GetFromEtablissementContacts(Guid instanceId)
		{
			// Like GetFromBanques, this is keyed on this InstanceId first, so a contact belonging
			// to another establishment is not returned.
			return (IEtablissementContact)World.DossierModel.EtablissementContactModel.IdxEtablissementIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		public IContratParticulier ContratParticulier
		{
			get { return (IContratParticulier) this.GetPropertyValue(this.Model.ContratParticulierProperty); }
			set { this.SetPropertyValue(this.Model.ContratParticulierProperty, value); }
		}

		public IEtablissementDeclarations EtablissementDeclarations
		{
			get { return (IEtablissementDeclarations) this.GetPropertyValue(this.Model.EtablissementDeclarationsProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementDeclarationsProperty, value); }
		}

		public IEtablissementDADSU EtablissementDADSU
		{
			get { return (IEtablissementDADSU) this.GetPropertyValue(this.Model.EtablissementDADSUProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementDADSUProperty, value); }
		}

		public UbiList<IEtablissementContratExterne> EtablissementContratsExternes
		{
			get { return (UbiList<IEtablissementContratExterne>) this.CollectionPropertyValue(this.Model.EtablissementContratsExternesProperty); }
		}

		public UbiList<IEtablissementHistorique> EtablissementHistoriques
		{
			get { return (UbiList<IEtablissementHistorique>) this.CollectionPropertyValue(this.Model.EtablissementHistoriquesProperty); }
		}

		public UbiList<IComplementOETH> ComplementsOETH
		{
			get { return (UbiList<IComplementOETH>) this.CollectionPropertyValue(this.Model.ComplementsOETHProperty); }
		}

		public UbiList<ICotisationEtablissementDSN> CotisationEtablissementDSN
		{
			get { return (UbiList<ICotisationEtablissementDSN>) this.CollectionPropertyValue(this.Model.CotisationEtablissementDSNProperty); }
		}

		public UbiList<IParametrageVersementContratSocial> ParametragesVersementContratSocial
		{
			get { return (UbiList<IParametrageVersementContratSocial>) this.CollectionPropertyValue(this.Model.ParametragesVersementContratSocialProperty); }
		}

		public UbiList<ICotisationEtablissement> CotisationsEtablissement
		{
			get { return (UbiList<ICotisationEtablissement>) this.CollectionPropertyValue(this.Model.CotisationsEtablissementProperty); }
		}

		public UbiList<IAssociationEtablissementOrganismeHistorique> AssociationEtablissementOrganismeHistorique
		{
			get { return (UbiList<IAssociationEtablissementOrganismeHistorique>) this.CollectionPropertyValue(this.Model.AssociationEtablissementOrganismeHistoriqueProperty); }
		}

		public UbiList<IAssociationAutreContactDeclareCRMEtablissement> AssociationAutreContactDeclareCRMEtablissement
		{
			get { return (UbiList<IAssociationAutreContactDeclareCRMEtablissement>) this.CollectionPropertyValue(this.Model.AssociationAutreContactDeclareCRMEtablissementProperty); }
		}

		public IAssociationAutreContactDeclareCRMEtablissement GetFromAssociationAutreContactDeclareCRMEtablissement(Guid sourceAutreContactDeclareCRMInstanceId)
		{
			// Uses the association model's establishment index with this InstanceId and the source
			// contact id, rather than a secondary key.
			return (IAssociationAutreContactDeclareCRMEtablissement)World.DeclarationDSNModel.AssociationAutreContactDeclareCRMEtablissementModel.ByEtablissementIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, sourceAutreContactDeclareCRMInstanceId);
		}

		public UbiList<IAssociationContactDeclarationEtablissement> AssociationContactDeclarationEtablissement
		{
			get { return (UbiList<IAssociationContactDeclarationEtablissement>) this.CollectionPropertyValue(this.Model.AssociationContactDeclarationEtablissementProperty); }
		}

		public IAssociationContactDeclarationEtablissement GetFromAssociationContactDeclarationEtablissement(Guid sourceContactDeclarationInstanceId)
		{
			return (IAssociationContactDeclarationEtablissement)World.DeclarationsModel.AssociationContactDeclarationEtablissementModel.ByEtablissementIndex.GetFirstThat(this.MainManagerObject, this.InstanceId, sourceContactDeclarationInstanceId);
		}

		public string Siret
		{
			get { return this.StringPropertyValue(this.Model.SiretProperty); }
			set { this.SetStringPropertyValue(this.Model.SiretProperty, value); }
		}

		public string Siren
		{
			// Siren and Nic are served by the helper instead of the stored strings; SirenStocke
			// and NicStocke below give direct access to the stored values.
			get { return Helper.Siren; }
			set { Helper.Siren = value; }
		}

		public string Nic
		{
			get { return Helper.Nic; }
			set { Helper.Nic = value; }
		}

		public string SirenStocke
		{
			get { return this.StringPropertyValue(this.Model.SirenStockeProperty); }
			set { this.SetStringPropertyValue(this.Model.SirenStockeProperty, value); }
		}

		public string NicStocke
		{
			get { return this.StringPropertyValue(this.Model.NicStockeProperty); }
			set { this.SetStringPropertyValue(this.Model.NicStockeProperty, value); }
		}

		private new EtablissementModel Model
		{
			// Typed view of the factory that most accessors in this class use; declared new so the
			// inherited Model is hidden, not replaced.
			get { return (EtablissementModel) this.GetFactory(); }
		}
	}
}
