/*
 * Declares the metadata of the dossier manager: a collection property for each kind of dossier
 * record, and a settable slot for each sub-model that describes those records. The constructor
 * marks the model as a manager, then creates each collection property against this model, and only
 * after that calls InitSubFactories. Each property gets the collection domain and a lookup string
 * naming the element interface and one of its indexes. Derived classes supply InitSubFactories and
 * may fill the sub-model slots through their protected setters; this class never reads or assigns
 * them.
 */
using System;
using System.Resources;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Sql;
using Valdera.Kernel;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta.Information;
using AlteTra.Model.Main;

namespace AlteTra.Model.Dossier
{
	[Serializable()]
	public abstract class DossierManagerModel : PaieTransactableModel
	{
		#region Properties and Indexes

		/// <summary>
		/// Collection properties, each created once in the constructor; being readonly, they stay
		/// fixed for the life of the model.
		/// </summary>
		public readonly UbiProperty ColSocieteProperty;
		public readonly UbiProperty ColOrganismeProperty;
		public readonly UbiProperty ColEtablissementProperty;
		public readonly UbiProperty ColEtablissementProfilProperty;
		public readonly UbiProperty ColSocieteProfilProperty;
		public readonly UbiProperty ColEtablissementBanqueProperty;
		public readonly UbiProperty ColEtablissementTauxATProperty;
		public readonly UbiProperty ColEtablissementAdresseProperty;
		public readonly UbiProperty ColEtablissementContactProperty;
		public readonly UbiProperty ColLieuTravailProperty;
		public readonly UbiProperty ColSocieteParametresProperty;
		public readonly UbiProperty ColEtablissementParametresProperty;
		public readonly UbiProperty ColOrganismeBanqueProperty;

		/// <summary>
		/// Historique collections; each of their lookups has three key positions rather than one.
		/// </summary>
		public readonly UbiProperty ColEtablissementHistoriqueProperty;
		public readonly UbiProperty ColEtablissementTauxATHistoriqueProperty;
		public readonly UbiProperty ColEtablissementParametresHistoriqueProperty;
		public readonly UbiProperty ColEtablissementAdresseHistoriqueProperty;

		public readonly UbiProperty ColDepartementProperty;
		public readonly UbiProperty ColServiceProperty;
		public readonly UbiProperty ColContratSocialProperty;

		public readonly UbiProperty ColDossierContratSocialProperty;
		public readonly UbiProperty ColParametrageVersementContratSocialProperty;
		public readonly UbiProperty ColMasterDataResourceFolderProperty;

		public readonly UbiProperty ColAssociationEtablissementOrganismeHistoriqueProperty;

		public readonly UbiProperty ColGacIntegrationProperty;

		public readonly UbiProperty ColIndicateursDossierProperty;

		public readonly UbiProperty ColCompteRenduMetierPasProperty;

		public readonly UbiProperty ColMiseAJourModeleHistoriqueProperty;

		#endregion

		/// <summary>
		/// This class never assigns these sub-model slots, so any value must come from a derived
		/// class.
		/// </summary>
		public SocieteModel SocieteModel { get; protected set; }
		public OrganismeModel OrganismeModel { get; protected set; }
		public EtablissementModel EtablissementModel { get; protected set; }
		public EtablissementProfilModel EtablissementProfilModel { get; protected set; }
		public SocieteProfilModel SocieteProfilModel { get; protected set; }
		public EtablissementBanqueModel EtablissementBanqueModel { get; protected set; }
		public EtablissementTauxATModel EtablissementTauxATModel { get; protected set; }
		public EtablissementAdresseModel EtablissementAdresseModel { get; protected set; }
		/// <summary>
		/// This slot and AssociationDossierContratSocialRubriqueModel below have no matching
		/// collection property in this class.
		/// </summary>
		public AssociationEtablissementOrganismeModel AssociationEtablissementOrganismeModel { get; protected set; }
		public EtablissementContactModel EtablissementContactModel { get; protected set; }
		public LieuTravailModel LieuTravailModel { get; protected set; }
		public SocieteParametresModel SocieteParametresModel { get; protected set; }
		public EtablissementParametresModel EtablissementParametresModel { get; protected set; }
		public OrganismeBanqueModel OrganismeBanqueModel { get; protected set; }
		public EtablissementHistoriqueModel EtablissementHistoriqueModel { get; protected set; }
		public EtablissementTauxATHistoriqueModel EtablissementTauxATHistoriqueModel { get; protected set; }
		public EtablissementParametresHistoriqueModel EtablissementParametresHistoriqueModel { get; protected set; }
		public EtablissementAdresseHistoriqueModel EtablissementAdresseHistoriqueModel { get; protected set; }
		public DepartementModel DepartementModel { get; protected set; }
		public ServiceModel ServiceModel { get; protected set; }
		public ContratSocialModel ContratSocialModel { get; protected set; }
		public DossierContratSocialModel DossierContratSocialModel { get; protected set; }
		public AssociationDossierContratSocialRubriqueModel AssociationDossierContratSocialRubriqueModel { get; protected set; }
		public ParametrageVersementContratSocialModel ParametrageVersementContratSocialModel { get; protected set; }
		public MasterDataResourceFolderModel MasterDataResourceFolderModel { get; protected set; }
		public AssociationEtablissementOrganismeHistoriqueModel AssociationEtablissementOrganismeHistoriqueModel { get; protected set; }
		public GacIntegrationModel GacIntegrationModel { get; protected set; }

		public IndicateursDossierModel IndicateursDossierModel { get; protected set; }

		public CompteRenduMetierPasModel CompteRenduMetierPasModel { get; protected set; }

		public MiseAJourModeleHistoriqueModel MiseAJourModeleHistoriqueModel { get; protected set; }

        #region CreateWorld

        /// <summary>
        /// world, type, name and externalName go straight to the base constructor; this one then
        /// adds the manager flag, the collection properties and the sub-factory hook, in that
        /// order.
        /// </summary>
        protected DossierManagerModel(UbiBaseWorld world, Type type, string name, string externalName)
            : base(world, type, name, externalName)
		{
			// Set before any property is created, so the manager flag is already in place while
			// the properties are built against this model.
			SetIsManager();
			#region Property Creations

			// Each lookup string has the form interface.index(keys), and every key position here
			// is '*' rather than a property name. Most indexes take one position;
			// DossierContratSocial, the association historique and CompteRenduMetierPas take two.
			ColSocieteProperty = new UbiProperty(this, "societes", UbiCollection.DefaultDomain, "ISociete.IdxPrimaryKey(*)");
			ColOrganismeProperty = new UbiProperty(this, "organismes", UbiCollection.DefaultDomain, "IOrganisme.IdxSecondaryKey(*)");
			ColEtablissementProperty = new UbiProperty(this, "etablissements", UbiCollection.DefaultDomain, "IEtablissement.IdxSecondaryKey(*)");
			ColEtablissementProfilProperty = new UbiProperty(this, "etablissementProfils", UbiCollection.DefaultDomain, "IEtablissementProfil.IdxPrimaryKey(*)");
			ColSocieteProfilProperty = new UbiProperty(this, "societeProfils", UbiCollection.DefaultDomain, "ISocieteProfil.IdxPrimaryKey(*)");
			ColEtablissementBanqueProperty = new UbiProperty(this, "etablissementBanques", UbiCollection.DefaultDomain, "IEtablissementBanque.IdxPrimaryKey(*)");
			// Four key positions, the most of any collection in this class.
			ColEtablissementTauxATProperty = new UbiProperty(this, "etablissementTauxATs", UbiCollection.DefaultDomain, "IEtablissementTauxAT.IdxSecondaryKey(*,*,*,*)");
			ColEtablissementAdresseProperty = new UbiProperty(this, "etablissementAdresses", UbiCollection.DefaultDomain, "IEtablissementAdresse.IdxPrimaryKey(*)");
			ColEtablissementContactProperty = new UbiProperty(this, "etablissementContacts", UbiCollection.DefaultDomain, "IEtablissementContact.IdxSecondaryKey(*)");
			ColLieuTravailProperty = new UbiProperty(this, "lieuTravails", UbiCollection.DefaultDomain, "ILieuTravail.IdxSecondaryKey(*)");
			ColSocieteParametresProperty = new UbiProperty(this, "societeParametress", UbiCollection.DefaultDomain, "ISocieteParametres.IdxPrimaryKey(*)");
			ColEtablissementParametresProperty = new UbiProperty(this, "etablissementParametress", UbiCollection.DefaultDomain, "IEtablissementParametres.IdxPrimaryKey(*)");
			ColOrganismeBanqueProperty = new UbiProperty(this, "organismeBanques", UbiCollection.DefaultDomain, "IOrganismeBanque.IdxPrimaryKey(*)");

			ColEtablissementHistoriqueProperty = new UbiProperty(this, "etablissementHistoriques", UbiCollection.DefaultDomain, "IEtablissementHistorique.IdxSecondaryKey(*,*,*)");
			ColEtablissementTauxATHistoriqueProperty = new UbiProperty(this, "etablissementTauxATHistoriques", UbiCollection.DefaultDomain, "IEtablissementTauxATHistorique.IdxSecondaryKey(*,*,*)");
			ColEtablissementParametresHistoriqueProperty = new UbiProperty(this, "etablissementParametresHistoriques", UbiCollection.DefaultDomain, "IEtablissementParametresHistorique.IdxSecondaryKey(*,*,*)");
			ColEtablissementAdresseHistoriqueProperty = new UbiProperty(this, "etablissementAdresseHistoriques", UbiCollection.DefaultDomain, "IEtablissementAdresseHistorique.IdxSecondaryKey(*,*,*)");
			ColDepartementProperty = new UbiProperty(this, "departements", UbiCollection.DefaultDomain, "IDepartement.IdxSecondaryKey(*)");
			ColServiceProperty = new UbiProperty(this, "services", UbiCollection.DefaultDomain, "IService.IdxSecondaryKey(*)");
			ColContratSocialProperty = new UbiProperty(this, "contratSocials", UbiCollection.DefaultDomain, "IContratSocial.IdxPrimaryKey(*)");
			ColDossierContratSocialProperty = new UbiProperty(this, "dossierContratSocials", UbiCollection.DefaultDomain, "IDossierContratSocial.IdxSecondaryKey(*,*)");
			ColParametrageVersementContratSocialProperty = new UbiProperty(this, "parametrageVersementContratSocials", UbiCollection.DefaultDomain, "IParametrageVersementContratSocial.IdxPrimaryKey(*)");
			ColMasterDataResourceFolderProperty = new UbiProperty(this, "masterDataResourceFolders", UbiCollection.DefaultDomain, "IMasterDataResourceFolder.IdxSecondaryKey(*)");
			ColAssociationEtablissementOrganismeHistoriqueProperty = new UbiProperty(this, "associationEtablissementOrganismeHistoriques", UbiCollection.DefaultDomain, "IAssociationEtablissementOrganismeHistorique.IdxSecondaryKey(*,*)");
			ColGacIntegrationProperty = new UbiProperty(this, "gacIntegrations", UbiCollection.DefaultDomain, "IGacIntegration.IdxPrimaryKey(*)");
			ColIndicateursDossierProperty = new UbiProperty(this, "indicateursDossiers", UbiCollection.DefaultDomain, "IIndicateursDossier.IdxPrimaryKey(*)");
			ColCompteRenduMetierPasProperty = new UbiProperty(this, "compteRenduMetierPass", UbiCollection.DefaultDomain, "ICompteRenduMetierPas.IdxSecondaryKey(*,*)");
			ColMiseAJourModeleHistoriqueProperty = new UbiProperty(this, "miseAJourModeleHistoriques", UbiCollection.DefaultDomain, "IMiseAJourModeleHistorique.IdxSecondaryKey(*)");
			#endregion
			// Runs last, once every collection property exists. Because this virtual call is made
			// from the base constructor, an override runs before the derived class's own
			// constructor body, so it cannot rely on fields that body sets.
			InitSubFactories();
		}
        #endregion

		#region Sub Type Model initialization methods

		/// <summary>
		/// Supplied by each concrete manager; called exactly once, at the end of this class's
		/// constructor.
		/// </summary>
		protected abstract void InitSubFactories();

		#endregion
	}
}
