/*
 * Builds the manager model for the InfosGlobales package. It holds typed references to the
 * package's entity models and declares one collection property per listed entity, each bound to an
 * index expression that enumerates all records of that entity. The constructor first marks the
 * model as a manager, then creates the collection properties, and finally calls the abstract
 * InitSubFactories so that a derived class can finish its setup. There are 20 model references but
 * only 18 collection properties, because AssociationConventionStatut and AssociationStatutRubrique
 * have a model reference without a collection.
 */
using System;
using System.Resources;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Xml;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using AlteTra.Model.Main;

namespace AlteTra.Model.InfosGlobales
{
    #region Modèle de InfosGlobalesManager

    /// <summary>
    /// Modèle du manager contenant les collections projetées de tous les objets du package.
    /// </summary>
    [System.Serializable]
    public abstract class InfosGlobalesManagerModel : PaieTransactableModel
    {
        #region Properties

        /// <summary>
        /// These model references have protected setters, so only this class or a derived one can
        /// assign them. This class itself never does, which means each one stays null until a
        /// derived class sets it.
        /// </summary>
        public ConventionCollectiveModel ConventionCollectiveModel { get; protected set; }
        public PaysModel PaysModel { get; protected set; }
        public JourFerieModel JourFerieModel { get; protected set; }
        public RegionModel RegionModel { get; protected set; }
        public SituationFamilialeModel SituationFamilialeModel { get; protected set; }
        public ConventionCollectiveProfilModel ConventionCollectiveProfilModel { get; protected set; }
        public RegionProfilModel RegionProfilModel { get; protected set; }
        public ContratModel ContratModel { get; protected set; }
        public EmploiModel EmploiModel { get; protected set; }
        public ContratParticulierModel ContratParticulierModel { get; protected set; }
        public MotifRuptureContratModel MotifRuptureContratModel { get; protected set; }
        public StatutConventionnelModel StatutConventionnelModel { get; protected set; }
        public ApeModel ApeModel { get; protected set; }
        public StatutConventionnelProfilModel StatutConventionnelProfilModel { get; protected set; }
        public AssociationConventionStatutModel AssociationConventionStatutModel { get; protected set; }
        public AssociationStatutRubriqueModel AssociationStatutRubriqueModel { get; protected set; }
        public GroupeConventionModel GroupeConventionModel { get; protected set; }
        public ControleParametrableModel ControleParametrableModel { get; protected set; }
        public CategorieModel CategorieModel { get; protected set; }
        public ParametresGenerauxModel ParametresGenerauxModel { get; protected set; }
        #endregion Properties

        #region Properties des packages référencés

        /// <summary>
        /// Each Col field is assigned once in the constructor and read-only afterwards, pairing a
        /// lower-case collection name with an index expression.
        /// </summary>
        public readonly UbiProperty ColConventionCollectiveProperty;

        public readonly UbiProperty ColPaysProperty;

        public readonly UbiProperty ColJourFerieProperty;

        public readonly UbiProperty ColRegionProperty;

        public readonly UbiProperty ColSituationFamilialeProperty;

        public readonly UbiProperty ColConventionCollectiveProfilProperty;

        public readonly UbiProperty ColRegionProfilProperty;

        public readonly UbiProperty ColContratProperty;

        public readonly UbiProperty ColEmploiProperty;

        public readonly UbiProperty ColContratParticulierProperty;

        public readonly UbiProperty ColMotifRuptureContratProperty;

        public readonly UbiProperty ColStatutConventionnelProperty;

        public readonly UbiProperty ColApeProperty;

        public readonly UbiProperty ColStatutConventionnelProfilProperty;

        public readonly UbiProperty ColGroupeConventionProperty;

        public readonly UbiProperty ColControleParametrableProperty;

        public readonly UbiProperty ColCategorieProperty;

        public readonly UbiProperty ColParametresGenerauxProperty;
        #endregion Properties des packages référencés

        #region Constructeur

        /// <summary>
        /// Constructeur du modèle.
        /// </summary>
        protected InfosGlobalesManagerModel( UbiBaseWorld world, System.Type type, String name, String externalName )
            : base(world, type, name, externalName )
        {
			// Runs before any property is created, so the model is already flagged as a manager
			// when its collection properties register against it.
			SetIsManager();
        	ColConventionCollectiveProperty = new UbiProperty(
				this, "conventionCollectives", UbiCollection.DefaultDomain, "IConventionCollective.IdxSecondaryKey(*)");
        	ColPaysProperty = new UbiProperty(
				this, "payss", UbiCollection.DefaultDomain, "IPays.IdxSecondaryKey(*)");
        	ColJourFerieProperty = new UbiProperty(
				this, "jourFeries", UbiCollection.DefaultDomain, "IJourFerie.IdxSecondaryKey(*)");
        	ColRegionProperty = new UbiProperty(
				this, "regions", UbiCollection.DefaultDomain, "IRegion.IdxSecondaryKey(*)");
        	ColSituationFamilialeProperty = new UbiProperty(
				this, "situationFamiliales", UbiCollection.DefaultDomain, "ISituationFamiliale.IdxSecondaryKey(*)");
        	// The three profile collections (ConventionCollectiveProfil, RegionProfil and
        	// StatutConventionnelProfil) enumerate IdxPrimaryKey(*). The others use
        	// IdxSecondaryKey, which for ContratParticulier, GroupeConvention and similar models
        	// is the Code key set with MakeSecondaryKey.
        	ColConventionCollectiveProfilProperty = new UbiProperty(
				this, "conventionCollectiveProfils", UbiCollection.DefaultDomain, "IConventionCollectiveProfil.IdxPrimaryKey(*)");
        	ColRegionProfilProperty = new UbiProperty(
				this, "regionProfils", UbiCollection.DefaultDomain, "IRegionProfil.IdxPrimaryKey(*)");
        	ColContratProperty = new UbiProperty(
				this, "contrats", UbiCollection.DefaultDomain, "IContrat.IdxSecondaryKey(*)");
        	ColEmploiProperty = new UbiProperty(
				this, "emplois", UbiCollection.DefaultDomain, "IEmploi.IdxSecondaryKey(*)");
        	ColContratParticulierProperty = new UbiProperty(
				this, "contratParticuliers", UbiCollection.DefaultDomain, "IContratParticulier.IdxSecondaryKey(*)");
        	ColMotifRuptureContratProperty = new UbiProperty(
				this, "motifRuptureContrats", UbiCollection.DefaultDomain, "IMotifRuptureContrat.IdxSecondaryKey(*)");
        	ColStatutConventionnelProperty = new UbiProperty(
				this, "statutConventionnels", UbiCollection.DefaultDomain, "IStatutConventionnel.IdxSecondaryKey(*)");
        	ColApeProperty = new UbiProperty(
				this, "apes", UbiCollection.DefaultDomain, "IApe.IdxSecondaryKey(*)");
        	ColStatutConventionnelProfilProperty = new UbiProperty(
				this, "statutConventionnelProfils", UbiCollection.DefaultDomain, "IStatutConventionnelProfil.IdxPrimaryKey(*)");
        	ColGroupeConventionProperty = new UbiProperty(
				this, "groupeConventions", UbiCollection.DefaultDomain, "IGroupeConvention.IdxSecondaryKey(*)");
        	ColControleParametrableProperty = new UbiProperty(
				this, "controleParametrables", UbiCollection.DefaultDomain, "IControleParametrable.IdxSecondaryKey(*)");
        	ColCategorieProperty = new UbiProperty(
				this, "categories", UbiCollection.DefaultDomain, "ICategorie.IdxSecondaryKey(*)");
        	// This is the only expression with three wildcards, IdxSecondaryKey(*,*,*), whereas
        	// every other one passes a single *.
        	ColParametresGenerauxProperty = new UbiProperty(
				this, "parametresGenerauxs", UbiCollection.DefaultDomain, "IParametresGeneraux.IdxSecondaryKey(*,*,*)");

			// Called last, after every collection property exists. Because it is a virtual call
			// from a base constructor, the derived override runs before the derived constructor's
			// own body, so it can rely only on field initializers and on what this constructor has
			// already set.
			InitSubFactories();
        }
        #endregion Constructeur

		#region Methodes du model

		/// <summary>
		/// Each concrete manager must implement this; it is invoked exactly once, from the
		/// constructor above.
		/// </summary>
		protected abstract void InitSubFactories();
		#endregion
    }
    #endregion Modèle de InfosGlobalesManager
}
