/*
 * Builds and holds the single payroll model world. A static constructor creates the only instance,
 * and its private constructor does the setup in order: it creates one manager factory per payroll
 * area, registers DTO and edition domain factories, enables server-side sequences and exports,
 * sets the message provider and SQL dialect, and then calls Verify. The override properties hand
 * those cached factories to the base PaieModel. InitializeTables runs the base setup, an optional
 * sub-object repair, and the migration scripts under a longer SQL timeout, then seeds missing
 * defaults: variant domain descriptors 0 to 8, validation settings, and the DUCS, DADSU, DSN and
 * MSA parameter records. VerifyOnCacheInitialize and InitializeSequences add the common profile,
 * the initial plan update and the contract-number sequence, each only when it is absent, while
 * CopyMasterDataFromSource copies master-data rows from another database.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Linq;

using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

using Sage.Common.Tools;
using Sage.Common.Tools.Configuration;

#region Usings des managers en relation avec l'objet

using AlteTra.Velnefen.ProcessusPlanPaie;
using AlteTra.Velnefen.RepriseCiel;
using AlteTra.Velnefen.EtatsDePaie;
using AlteTra.Velnefen.Paiements;
using AlteTra.Velnefen.DeclarationASSEDIC;
using AlteTra.Velnefen.Validations;
using AlteTra.Velnefen.DeclarationDADSU.Edition;
using AlteTra.Velnefen.DeclarationDUE;
using AlteTra.Velnefen.Comptabilite;
using AlteTra.Velnefen.Plannings;
using AlteTra.Velnefen.Outils;
using AlteTra.Velnefen.Declarations;
using AlteTra.Velnefen.DeclarationMSA;
using AlteTra.Velnefen.DeclarationCICE;
using AlteTra.Velnefen.DeclarationDUCS;
using AlteTra.Velnefen.LienPaieExterne;
using AlteTra.Velnefen.DeclarationDADSU;
using AlteTra.Velnefen.DeclarationDSN;
using AlteTra.Velnefen.PlanPaie;
using AlteTra.Velnefen.Bulletins;
using AlteTra.Velnefen.InfosGlobales;
using AlteTra.Velnefen.Dossier;
using AlteTra.Velnefen.Salaries;

#endregion Usings des managers en relation avec l'objet

namespace AlteTra.Velnefen.Main {
  /// <summary>
  /// PaieWorld est le 'plane' principal.
  /// </summary>
  public sealed class PaieWorld : AlteTra.Model.Main.PaieModel
  {						
		
		#region Cached models

		/// <summary>
		/// One factory per manager model, each built once in the private constructor with this
		/// world as its owner and returned unchanged by the matching override property; being
		/// readonly, none can be replaced after construction.
		/// </summary>
		private readonly ProcessusPlanPaieManagerObject.Factory _processusPlanPaieModel;
		private readonly DeclarationDUCS.Editions.EditionsManagerObject.Factory _declarationDUCSEditionsModel;
		private readonly RepriseCielManagerObject.Factory _repriseCielModel;
		private readonly EtatsDePaieManagerObject.Factory _etatsDePaieModel;
		private readonly PaiementsManagerObject.Factory _paiementsModel;
		private readonly DeclarationASSEDICManagerObject.Factory _declarationASSEDICModel;
		private readonly ValidationsManagerObject.Factory _validationsModel;
		private readonly EditionManagerObject.Factory _declarationDADSUEditionModel;
		private readonly DeclarationDUEManagerObject.Factory _declarationDUEModel;
		private readonly Comptabilite.Editions.EditionsManagerObject.Factory _comptabiliteEditionsModel;
		private readonly ComptabiliteManagerObject.Factory _comptabiliteModel;
		private readonly PlanningsManagerObject.Factory _planningsModel;
		private readonly OutilsManagerObject.Factory _outilsModel;
		private readonly DeclarationsManagerObject.Factory _declarationsModel;
		private readonly DeclarationMSAManagerObject.Factory _declarationMSAModel;
		private readonly DeclarationCICEManagerObject.Factory _declarationCICEModel;
		private readonly DeclarationDUCSManagerObject.Factory _declarationDUCSModel;
		private readonly LienPaieExterneManagerObject.Factory _lienPaieExterneModel;
		private readonly DeclarationDADSUManagerObject.Factory _declarationDADSUModel;
		private readonly DeclarationDSNManagerObject.Factory _declarationDSNModel;
		private readonly DeclarationDSIJ.DeclarationDSIJManagerObject.Factory _declarationDSIJModel;
		private readonly ImportPaie.ImportPaieManagerObject.Factory _importPaieModel;
		private readonly Salaries.Editions.EditionsManagerObject.Factory _salariesEditionsModel;
		private readonly PlanPaie.Editions.EditionsManagerObject.Factory _planPaieEditionsModel;
		private readonly PlanPaieManagerObject.Factory _planPaieModel;
		private readonly BulletinsManagerObject.Factory _bulletinsModel;
		private readonly InfosGlobalesManagerObject.Factory _infosGlobalesModel;
		private readonly DossierManagerObject.Factory _dossierModel;
		private readonly SalariesManagerObject.Factory _salariesModel;
		private readonly Dossier.Editions.EditionsManagerObject.Factory _dossierEditionsModel;
		private readonly PaieMainManagerObject.Factory _mainManagerModel;		

		#endregion Cached models
		
		/// <summary>
		/// Fallback for the Cache.SqlCommandTimeout setting when it is absent; InitializeTables
		/// reads the setting with this default so it can write the value back after the migration
		/// scripts.
		/// </summary>
		public const long DefaultSQLCommandTimeOut = 30;
		/// <summary>
		/// Command timeout used only while PaieVersionsVelnefen.Upgrade runs; it is written as a
		/// string into the "Cache.SqlCommandTimeout" setting.
		/// </summary>
		public const long ExtraSQLCommandTimeOut = 5000;
		
		/// <summary>
		/// Runs once, before the first access to any static member of PaieWorld, so Instance
		/// already holds the single world when any caller reads it; the private setter writes
		/// through to the base PaieModel.Instance.
		/// </summary>
		static PaieWorld() 
		{
			Instance = new PaieWorld();
		}
		
		/// <summary>
		/// The order of steps is fixed: manager factories first, then AddDomain registrations, then
		/// server-only sequence and export support, polymorphic domains and custom setup, with
		/// Verify called last, after every factory and domain above has been added.
		/// </summary>
		private PaieWorld() 
		{
			
			// 'Living' cached models (Static models can be defined in one of the management objects (Manager, Holders, ...))

			_processusPlanPaieModel = new ProcessusPlanPaieManagerObject.Factory(this);
			_declarationDUCSEditionsModel = new DeclarationDUCS.Editions.EditionsManagerObject.Factory(this);
			_repriseCielModel = new RepriseCielManagerObject.Factory(this);
			_etatsDePaieModel = new EtatsDePaieManagerObject.Factory(this);
			_paiementsModel = new PaiementsManagerObject.Factory(this);
			_declarationASSEDICModel = new DeclarationASSEDICManagerObject.Factory(this);
			_validationsModel = new ValidationsManagerObject.Factory(this);
			_declarationDADSUEditionModel = new EditionManagerObject.Factory(this);
			_declarationDUEModel = new DeclarationDUEManagerObject.Factory(this);
			_comptabiliteEditionsModel = new Comptabilite.Editions.EditionsManagerObject.Factory(this);
			_comptabiliteModel = new ComptabiliteManagerObject.Factory(this);
			_planningsModel = new PlanningsManagerObject.Factory(this);
			_outilsModel = new OutilsManagerObject.Factory(this);
			_declarationsModel = new DeclarationsManagerObject.Factory(this);
			_declarationMSAModel = new DeclarationMSAManagerObject.Factory(this);
			_declarationCICEModel = new DeclarationCICEManagerObject.Factory(this);
			_declarationDUCSModel = new DeclarationDUCSManagerObject.Factory(this);
			_lienPaieExterneModel = new LienPaieExterneManagerObject.Factory(this);
			_declarationDADSUModel = new DeclarationDADSUManagerObject.Factory(this);
			_declarationDSNModel = new DeclarationDSNManagerObject.Factory(this);
			_declarationDSIJModel = new DeclarationDSIJ.DeclarationDSIJManagerObject.Factory(this);
			_importPaieModel = new ImportPaie.ImportPaieManagerObject.Factory(this);
			_salariesEditionsModel = new Salaries.Editions.EditionsManagerObject.Factory(this);
			_planPaieEditionsModel = new PlanPaie.Editions.EditionsManagerObject.Factory(this);
			_planPaieModel = new PlanPaieManagerObject.Factory(this);
			_bulletinsModel = new BulletinsManagerObject.Factory(this);
			_infosGlobalesModel = new InfosGlobalesManagerObject.Factory(this);
			_dossierModel = new DossierManagerObject.Factory(this);
			_salariesModel = new SalariesManagerObject.Factory(this);
			_dossierEditionsModel = new Dossier.Editions.EditionsManagerObject.Factory(this);
			_mainManagerModel = new PaieMainManagerObject.Factory(this);
			
			// Each AddDomain call passes the static FACTORY of a DTO, edition or entry type to the
			// base model; the groups below follow the manager namespaces (PlanPaie, Salaries,
			// Bulletins, Outils, Comptabilite, declarations, EtatsDePaie).
			AddDomain(Dossier.Editions.RapportMigrationExterne.FACTORY);
			
			// Plan-of-pay real element DTOs come first, then the PlanPaie edition lists for
			// groups, cumuls, model profiles, rubriques and variables.
			AddDomain(PlanPaie.ListeVariablesReellesDto.FACTORY);
			AddDomain(PlanPaie.ListeRubriquesReellesDto.FACTORY);
			AddDomain(PlanPaie.RubriqueReelleDto.FACTORY);
			AddDomain(PlanPaie.VariableReelleDto.FACTORY);
			AddDomain(PlanPaie.CompteurReelDto.FACTORY);
			AddDomain(PlanPaie.ListeCompteursReelsDto.FACTORY);
			AddDomain(PlanPaie.ElementReel.FACTORY);
			AddDomain(PlanPaie.Editions.ListeGroupes.FACTORY);
			AddDomain(PlanPaie.Editions.ListeGroupes_Compteurs.FACTORY);
			AddDomain(PlanPaie.Editions.ListeGroupes_Rubriques.FACTORY);
			AddDomain(PlanPaie.Editions.ListeGroupes_Variables.FACTORY);
			AddDomain(PlanPaie.Editions.ListeCumulsRubriques.FACTORY);
			AddDomain(PlanPaie.Editions.ListeCumulsVariables.FACTORY);
			AddDomain(PlanPaie.Editions.ListeProfilsModeles_Rubriques.FACTORY);
			AddDomain(PlanPaie.Editions.ListeProfilsModeles.FACTORY);
			AddDomain(PlanPaie.Editions.ListeRubriques.FACTORY);
			AddDomain(PlanPaie.Editions.ListeCumulsRubriques_Rubriques.FACTORY);
			AddDomain(PlanPaie.Editions.ListeCumuls_SousCumuls.FACTORY);
			AddDomain(PlanPaie.Editions.ListeCumulsVariables_Variables.FACTORY);
			AddDomain(PlanPaie.Editions.ListeVariables.FACTORY);
			
			AddDomain(Salaries.SalarieCompteurPeriodeDto.FACTORY);
			AddDomain(Salaries.SalarieCompteurPeriodesDto.FACTORY);
			AddDomain(Salaries.HistoriqueVariableDto.FACTORY);
			AddDomain(Salaries.SalarieValeurDto.FACTORY);
			
			AddDomain(Salaries.Editions.ListeSalaries.FACTORY);
			AddDomain(Salaries.Editions.ListeSalariesCP.FACTORY);
			AddDomain(Salaries.Editions.ListeSalariesValeurs.FACTORY);
			
			AddDomain(Bulletins.EditionBulletinLigne.FACTORY);
			AddDomain(Bulletins.EditionBulletin.FACTORY);
			
			AddDomain(Outils.ChaineDto.FACTORY);
			
			AddDomain(Outils.ZoomGeneriqueDto.FACTORY);
			
			AddDomain(Comptabilite.Editions.ListeJournalControle.FACTORY);
			AddDomain(Comptabilite.Editions.ListeJournalControle_Ecritures.FACTORY);
			
			AddDomain(DeclarationDADSU.SalariePeriodeActivite.FACTORY);
			AddDomain(DeclarationDADSU.DADSURubriqueSaisie.FACTORY);
			AddDomain(DeclarationDADSU.DADSUGroupeSaisie.FACTORY);
			AddDomain(DeclarationDADSU.DADSUTypeGroupeSaisie.FACTORY);
			AddDomain(DeclarationDADSU.SalariePeriodeInactivite.FACTORY);
			
			AddDomain(DeclarationDADSU.Edition.FicheAEDControle.FACTORY);
			AddDomain(DeclarationDADSU.Edition.FicheAEDControlePrimeVersee.FACTORY);
			AddDomain(DeclarationDADSU.Edition.FicheAEDControleSalairesPrecedents.FACTORY);
			AddDomain(DeclarationDADSU.Edition.FicheAEDControleCaisseRetraiteCompl.FACTORY);
			AddDomain(DeclarationDADSU.Edition.FicheAEDControleIndemnitesVersees.FACTORY);
			AddDomain(DeclarationDADSU.Edition.FicheAEDControlePreavis.FACTORY);
			
			AddDomain(Validations.SaisieValidation.FACTORY);
			
			AddDomain(Paiements.EditionEntetePaiement.FACTORY);
			AddDomain(Paiements.EditionLignePaiement.FACTORY);
			
			AddDomain(EtatsDePaie.EtatChargesRubrique.FACTORY);
			AddDomain(EtatsDePaie.EtatChargesEntete.FACTORY);
			AddDomain(EtatsDePaie.EtatLivreDePaie.FACTORY);
			AddDomain(EtatsDePaie.EtatLivreDePaieEntete.FACTORY);
			
			AddDomain(EtatsDePaie.EtatPrepaDADSUEntete.FACTORY);
			AddDomain(EtatsDePaie.EtatPrepaDADSULigneInfoAdmin.FACTORY);
			AddDomain(EtatsDePaie.EtatPrepaDADSULigneInfoMontant1.FACTORY);
			AddDomain(EtatsDePaie.EtatPrepaDADSULigneInfoMontant2.FACTORY);
			AddDomain(EtatsDePaie.EtatPrepaDADSULigneTAT.FACTORY);
			AddDomain(EtatsDePaie.EtatPrepaDADSUTotalisation.FACTORY);
			
			AddDomain(EtatsDePaie.EtatFillonTepaEntete.FACTORY);
			AddDomain(EtatsDePaie.EtatFillonTepaSalarie.FACTORY);
			
			AddDomain(DeclarationDUCS.Editions.ListeRubriquesDucs.FACTORY);
			AddDomain(DeclarationDUCS.Editions.ListeRubriquesDucsRetraite.FACTORY);
			AddDomain(Declarations.ElementCalculDonnee.FACTORY);

			// DSN entry groups, rubriques and group types mirror the DADSU entry types registered
			// above.
			AddDomain(DeclarationDSN.DSNGroupeSaisie.FACTORY);
			AddDomain(DeclarationDSN.DSNRubriqueSaisie.FACTORY);
			AddDomain(DeclarationDSN.DSNTypeGroupeSaisie.FACTORY);

			// The sequence-manager factory and export support are created only when
			// UbiCore.IsServerSide is true; a client-side world skips both but still gets
			// polymorphic domain support.
			if(UbiCore.IsServerSide)
			{
				CreateSequenceManagerFactory();
			}

			if(UbiCore.IsServerSide)
			{
				EnableExportsSupport();
			}

			// The main manager of a local cache and the relay both open the domain descriptors.
			EnablePolymorphicDomainsSupport();

			// Runs after all registrations and before Verify; it sets the detailed message
			// provider, optional performance monitoring and DefaultDialect.
			ConstructorUserCode();

			Verify();
		}
		
		
		/// <summary>
		/// Root object - to be set manually as static part is not generated
		/// </summary>
		public override SbfBaseMainManager.Factory RootFactory {
		
			get {		
			
				// RootFactory and MainManagerModel return the same PaieMainManagerObject factory
				// instance.
				return _mainManagerModel;
			
			}
		
		}

		/// <summary>
		/// Instanciation des holders de scales
		/// </summary>
		/// <param name="cache">le cache</param>
		protected override void InstantiateScaleParametersHolders(UbiCache cache)
		{			
			// Base holders are instantiated first; the next line casts the cache's main manager to
			// IPaieMainManager and reads DossierManager.Societe, so a main manager of any other
			// type throws InvalidCastException here.
			base.InstantiateScaleParametersHolders(cache);

			AlteTra.Model.Main.IPaieTransactable paieMainManager = ((Model.Main.IPaieMainManager)cache.MainManager).DossierManager.Societe;
		}

		/// <summary>
		/// Each override from here to MainManagerModel returns its cached factory field typed as
		/// the model class declared by PaieModel; none of them creates a new instance.
		/// </summary>
		public override AlteTra.Model.ProcessusPlanPaie.ProcessusPlanPaieManagerModel ProcessusPlanPaieModel { 
			
			get {
		
				return _processusPlanPaieModel;
			
			}
		}
		
		public override AlteTra.Model.DeclarationDUCS.Editions.EditionsManagerModel DeclarationDUCSEditionsModel { 
			
			get {
		
				return _declarationDUCSEditionsModel;
			
			}
		}
		
		public override AlteTra.Model.RepriseCiel.RepriseCielManagerModel RepriseCielModel { 
			
			get {
		
				return _repriseCielModel;
			
			}
		}
		
		public override AlteTra.Model.EtatsDePaie.EtatsDePaieManagerModel EtatsDePaieModel { 
			
			get {
		
				return _etatsDePaieModel;
			
			}
		}
		
		public override AlteTra.Model.Paiements.PaiementsManagerModel PaiementsModel { 
			
			get {
		
				return _paiementsModel;
			
			}
		}
		
		public override AlteTra.Model.DeclarationASSEDIC.DeclarationASSEDICManagerModel DeclarationASSEDICModel { 
			
			get {
		
				return _declarationASSEDICModel;
			
			}
		}
		
		public override AlteTra.Model.Validations.ValidationsManagerModel ValidationsModel { 
			
			get {
		
				return _validationsModel;
			
			}
		}
		
		public override AlteTra.Model.DeclarationDADSU.Edition.EditionManagerModel DeclarationDADSUEditionModel { 
			
			get {
		
				return _declarationDADSUEditionModel;
			
			}
		}
		
		public override AlteTra.Model.DeclarationDUE.DeclarationDUEManagerModel DeclarationDUEModel { 
			
			get {
		
				return _declarationDUEModel;
			
			}
		}
		
		public override AlteTra.Model.Comptabilite.Editions.EditionsManagerModel ComptabiliteEditionsModel { 
			
			get {
		
				return _comptabiliteEditionsModel;
			
			}
		}
		
		public override AlteTra.Model.Comptabilite.ComptabiliteManagerModel ComptabiliteModel { 
			
			get {
		
				return _comptabiliteModel;
			
			}
		}
		
		public override AlteTra.Model.Plannings.PlanningsManagerModel PlanningsModel { 
			
			get {
		
				return _planningsModel;
			
			}
		}
		
		public override AlteTra.Model.Outils.OutilsManagerModel OutilsModel { 
			
			get {
		
				return _outilsModel;
			
			}
		}
		
		public override AlteTra.Model.Declarations.DeclarationsManagerModel DeclarationsModel { 
			
			get {
		
				return _declarationsModel;
			
			}
		}
		
		public override AlteTra.Model.DeclarationMSA.DeclarationMSAManagerModel DeclarationMSAModel { 
			
			get {
		
				return _declarationMSAModel;
			
			}
		}
		
		public override AlteTra.Model.DeclarationCICE.DeclarationCICEManagerModel DeclarationCICEModel { 
			
			get {
		
				return _declarationCICEModel;
			
			}
		}
		
		public override AlteTra.Model.DeclarationDUCS.DeclarationDUCSManagerModel DeclarationDUCSModel { 
			
			get {
		
				return _declarationDUCSModel;
			
			}
		}
		
		public override AlteTra.Model.LienPaieExterne.LienPaieExterneManagerModel LienPaieExterneModel { 
			
			get {
		
				return _lienPaieExterneModel;
			
			}
		}
		
		public override AlteTra.Model.DeclarationDADSU.DeclarationDADSUManagerModel DeclarationDADSUModel { 
			
			get {
		
				return _declarationDADSUModel;
			
			}
		}
		
		public override AlteTra.Model.DeclarationDSIJ.DeclarationDSIJManagerModel DeclarationDSIJModel { 
			get { return _declarationDSIJModel; }
		}

		public override AlteTra.Model.ImportPaie.ImportPaieManagerModel ImportPaieModel { 
			get { return _importPaieModel; }
		}

		public override AlteTra.Model.DeclarationDSN.DeclarationDSNManagerModel DeclarationDSNModel { 
			
			get {
		
				return _declarationDSNModel;
			
			}
		}
		
		public override AlteTra.Model.Salaries.Editions.EditionsManagerModel SalariesEditionsModel { 
			
			get {
		
				return _salariesEditionsModel;
			
			}
		}
		
		public override AlteTra.Model.PlanPaie.Editions.EditionsManagerModel PlanPaieEditionsModel { 
			
			get {
		
				return _planPaieEditionsModel;
			
			}
		}
		
		public override AlteTra.Model.PlanPaie.PlanPaieManagerModel PlanPaieModel { 
			
			get {
		
				return _planPaieModel;
			
			}
		}
		
		public override AlteTra.Model.Bulletins.BulletinsManagerModel BulletinsModel { 
			
			get {
		
				return _bulletinsModel;
			
			}
		}
		
		public override AlteTra.Model.InfosGlobales.InfosGlobalesManagerModel InfosGlobalesModel { 
			
			get {
		
				return _infosGlobalesModel;
			
			}
		}
		
		public override AlteTra.Model.Dossier.DossierManagerModel DossierModel { 
			
			get {
		
				return _dossierModel;
			
			}
		}
		
		public override AlteTra.Model.Salaries.SalariesManagerModel SalariesModel { 
			
			get {
		
				return _salariesModel;
			
			}
		}
		
		public override AlteTra.Model.Dossier.Editions.EditionsManagerModel DossierEditionsModel { 
			
			get {
		
				return _dossierEditionsModel;
			
			}
		}
		
		public override AlteTra.Model.Main.PaieMainManagerModel MainManagerModel { 
			
			get {
		
				return _mainManagerModel;
			
			}
		}
		
		public new static PaieWorld Instance {
		
			get {
				
				// Hides the base Instance with a typed view; the getter casts PaieModel.Instance
				// to PaieWorld, so it throws InvalidCastException if the base slot holds another
				// PaieModel subtype, and only the static constructor uses the private setter.
				return (PaieWorld) AlteTra.Model.Main.PaieModel.Instance;
			
			}
			
			private set {
				
				AlteTra.Model.Main.PaieModel.Instance = value;
			
			}
		}
    

		/// <summary>
		/// Préciser la méthode appelée dans le constructeur.
		/// </summary>
		private void ConstructorUserCode()
		{
			#region Custom constructor code begin

			// Instantiate the right Message provider
			DetailedMessageProvider = new PaieErrorMessageProvider();

			// Monitoring initialisation
			if(AlteTra.Orchestra.Model.Main.PaieOrchestraSettingsHelper.PerformanceMonitorEnabled)
			{
				// Performance monitoring is initialized only when the PerformanceMonitorEnabled
				// setting is true.
				AlteTra.Model.Main.PaiePerfMonitor.Initialize();
			}

			// The dialect is resolved only when UbiCache.DatabaseDialect differs from the literal
			// compared here; the dialect string is mapped first to a TypeSGBD value, then to an
			// SbfSqlDialect that is stored in DefaultDialect.
			if(!UbiCache.DatabaseDialect.Equals("<missing>"))
			{
				AlteTra.Orchestra.Model.Administration.TypeSGBD type = PaieCacheContainer.GetTypeSGBD(UbiCache.DatabaseDialect);
				DefaultDialect = PaieCacheContainer.GetDialect(type);
			}

			#endregion Custom constructor code end
		}
		
		#region Méthodes externes

		/// <summary>
		/// Public entry point to the protected InitializeTables, for callers outside the class
		/// hierarchy that already hold a connection and a cache.
		/// </summary>
		public void ExternalInitializeTables(UbiSqlConnection cnx, UbiCache cache)
		{
			InitializeTables(cnx, cache);
		}

		public bool? UsePayslipModelService { get; set; }

		#endregion Méthodes externes


		/// <summary>
		/// Steps run in a fixed order: base table setup, optional sub-object repair, migration
		/// scripts, then the Verify* seeding methods, which therefore work on the data as
		/// PaieVersionsVelnefen.Upgrade left it.
		/// </summary>
		protected override void InitializeTables(UbiSqlConnection cnx, UbiCache cache)
    {
			base.InitializeTables(cnx, cache);
			// Sub-object repair and the AfterAdd replay run only when the Paie.SousObjets setting
			// is true, and it defaults to false when absent; sub-objects are fixed before AfterAdd
			// is replayed.
			if(SctConfiguration.GetBooleanValue("Paie.SousObjets", false))
			{
				VerifySousObjets(cache);
				VerifyAfterAdd(cache);
			}
			
			// The current timeout is read (30 when unset), replaced by 5000 while Upgrade runs,
			// then written back; a configured 120 becomes 5000 during migration and 120 again
			// afterwards, and an unset setting ends up stored as "30".
			long oldSqlCommandTimeout = SctConfiguration.GetLongValue("Cache.SqlCommandTimeout", DefaultSQLCommandTimeOut);
			// set temporary longer timeout to run migration scripts
			SctConfiguration.SetStringValue("Cache.SqlCommandTimeout", ExtraSQLCommandTimeOut.ToString());
			// migration scripts
			PaieVersionsVelnefen.Upgrade(cache, this);	
			// restore SqlCommandTimeout setting 
			SctConfiguration.SetStringValue("Cache.SqlCommandTimeout", oldSqlCommandTimeout.ToString());


			// Each of these methods commits its own UbiTransactionScope; the Parametrage ones open
			// a scope only when a record has to be created.
			VerifyVariants(cache);
			VerifyValidations(cache);
			VerifyParametrageDucss(cache);
			VerifyParametrageDadsus(cache);
			VerifyParametrageDSNs(cache);
			VerifyParametrageMsas(cache);
		}

		/// <summary>
		/// Les méthodes à appeler de manière systématique à l'initial du cache peuvent être placée ici
		/// </summary>
		/// <param name="cache"></param>
		public void VerifyOnCacheInitialize(UbiCache cache)
		{
			// Both checks create a record only when it is missing, so repeated calls add nothing
			// once the records exist.
			VerifyProfilCommun(cache);
			VerifyMisesAJourPlanPaie(cache);
		}		

		/// <summary>
		/// Replays AfterAdd on every stored instance of every registered class that has a table,
		/// all inside one transaction committed at the end; its cost grows with the total row count
		/// of those tables.
		/// </summary>
		private void VerifyAfterAdd(UbiCache cache)
		{
			using(UbiTransactionScope utm = new UbiTransactionScope(cache.MainManager))
			{
				UbiErrorContainer container = new UbiErrorContainer();

				foreach(UbiBaseObject.Factory factory in Classes)
				{
					if(factory.HasTable)
					{
						foreach(UbiBaseObject entity in cache.QueryInstances(factory))
						{
							entity.AfterAdd();
						}
					}
				}

				utm.Commit(null, container, true);
			}
		}

		/// <summary>
		/// Delegates to cache.FixVitalSubObjects inside one transaction and commits with the same
		/// error container it passed to the repair.
		/// </summary>
		private void VerifySousObjets(UbiCache cache)
		{
			using(UbiTransactionScope tm = new UbiTransactionScope(cache.MainManager))
			{
				UbiErrorContainer container = new UbiErrorContainer();
				cache.FixVitalSubObjects(tm, container);
				tm.Commit(null, container, true);
			}
		}

		/// <summary>
		/// Create-or-update of the validation record keyed by its Traitement: it is fetched with
		/// GetValidationBySK, created with TraitementValide set when absent, and each of ModeSage,
		/// BlocageSage and NotificationSage is written only when it differs; no scope is opened
		/// here, so the caller must supply the transaction and commit it.
		/// </summary>
		private void VerifyValidation(UbiCache cache,AlteTra.Model.Validations.Traitement traitement,AlteTra.Model.Validations.ModeValidation modeSage,bool blocageSage,bool notificationSage)
		{
			AlteTra.Model.Validations.IValidation validation = ((AlteTra.Model.Main.IPaieMainManager)cache.MainManager).ValidationsManager.GetValidationBySK(traitement);
			if (validation == null)
			{
				validation = ((AlteTra.Model.Main.IPaieMainManager)cache.MainManager).ValidationsManager.CreateValidation();
				validation.TraitementValide = traitement;
			}
			// Comparing before assigning leaves an already matching record with no property
			// writes.
			if (validation.ModeSage != modeSage)
				validation.ModeSage = modeSage;
			if (validation.BlocageSage != blocageSage)
				validation.BlocageSage = blocageSage;
			if (validation.NotificationSage != notificationSage)
				validation.NotificationSage = notificationSage;

		}

		/// <summary>
		/// All four validation records are checked in one transaction and committed together; for
		/// example, Absences ends up Auto with blocking and notification on, while Saisies gets
		/// None with both flags off.
		/// </summary>
		private void VerifyValidations(UbiCache cache)
		{
			using(UbiTransactionScope utm = new UbiTransactionScope(cache.MainManager))
			{

				VerifyValidation(cache, AlteTra.Model.Validations.Traitement.Saisies, AlteTra.Model.Validations.ModeValidation.None, false, false);
				VerifyValidation(cache, AlteTra.Model.Validations.Traitement.Absences, AlteTra.Model.Validations.ModeValidation.Auto, true, true);
				VerifyValidation(cache, AlteTra.Model.Validations.Traitement.Bulletins, AlteTra.Model.Validations.ModeValidation.None, false, true);
				VerifyValidation(cache, AlteTra.Model.Validations.Traitement.Repartitions, AlteTra.Model.Validations.ModeValidation.None, false, true);

				UbiErrorContainer errorContainer = new UbiErrorContainer();
				utm.Commit(null, errorContainer, true);
			}
		}

		/// <summary>
		/// The common profile is read outside any transaction; only when it is null is it created,
		/// through the concrete PaieMainManagerObject, in its own committed scope.
		/// </summary>
		private void VerifyProfilCommun(UbiCache cache)
		{
			AlteTra.Model.PlanPaie.IProfilCommun profilCommun = ((AlteTra.Model.Main.IPaieMainManager)cache.MainManager).PlanPaieManager.ProfilCommun;
			if (profilCommun == null)
			{
				using(UbiTransactionScope utm = new UbiTransactionScope(cache.MainManager))
				{
					profilCommun = ((PaieMainManagerObject)cache.MainManager).PlanPaieManager.CreateProfilCommun();
					utm.Commit();
				}
			}
		}
		

		/// <summary>
		/// Maps a domain type to the descriptor id that VerifyVariant uses: Boolean 0, Date 1,
		/// Decimal 2, Integer 3, String 4, Integer64 8, and any other type also 4. Ids 5, 6 and 7
		/// are never returned; they are Decimal descriptors that differ only by scale parameter.
		/// </summary>
		internal static long GetIdDomaineVariant(Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum typeEnum)
		{

			switch (typeEnum)
			{
				case Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.Decimal: return 2;
				case Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.Boolean: return 0;
				case Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.Date: return 1;
				case Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.Integer: return 3;
				case Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.Integer64: return 8;
				case Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.String: return 4;
				default: return 4;
			}
		}

		/// <summary>
		/// Reverse of GetIdDomaineVariant: ids 2, 5, 6 and 7 all give Decimal, and unknown ids fall
		/// back to String, so GetTypeVariant(9) is String.
		/// </summary>
		private static Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum GetTypeVariant(long id)
		{
			switch (id)
			{
				case 2:
				case 5:
				case 6:
				case 7: return Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.Decimal;
				case 0: return Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.Boolean;
				case 1: return Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.Date;
				case 3: return Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.Integer;
				case 8: return Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.Integer64;
				case 4: return Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.String;
				default: return Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum.String;
			}
		}

		/// <summary>
		/// Builds the expected options for a descriptor id. All are nullable. Decimal ids get a
		/// scale parameter name (6 DecimalBase, 2 DecimalVariable, 5 DecimalMontant, 7
		/// DecimalTaux), id 4 gets a 250-character maximum length, and ids 0, 1, 3 and 8 keep the
		/// other options at their defaults.
		/// </summary>
		private Valdera.Kernel.Meta.UbiDomainDescriptorObject.OptionsDictionnary GetOptionsVariant(long id)
		{
			Valdera.Kernel.Meta.UbiDomainDescriptorObject.OptionsDictionnary result = new Valdera.Kernel.Meta.UbiDomainDescriptorObject.OptionsDictionnary();
			result.IsNullable = true;
			switch (id)
			{
				case 0:
					break;
				case 1:
					break;
				case 8:
					break;
				case 6:
					result.ScaleParameterName = "DecimalBase";
					break;
				case 2:
					result.ScaleParameterName = "DecimalVariable";
					break;
				case 5:
					result.ScaleParameterName = "DecimalMontant";
					break;
				case 7:
					result.ScaleParameterName = "DecimalTaux";
					break;
				case 4:
					result.StringMaxLength = 250;
					break;
			}
			return result;
		}

		/// <summary>
		/// Aligns the descriptor with this id with GetTypeVariant and GetOptionsVariant: a
		/// descriptor of the wrong type is deleted and recreated, a missing one is created with
		/// this id and type, and an existing one is updated only when nullable, length or scale
		/// name differ. The name is set only on create or update, so a descriptor that already
		/// matches keeps its current name.
		/// </summary>
		private void VerifyVariant(UbiCache cache,long id)
		{
			Valdera.Kernel.Core.IUbiDomainDescriptorManager vdm = cache.MainManager.DomainDescriptorManager;
			Valdera.Kernel.Meta.IUbiDomainDescriptor vd = vdm.GetDomainDescriptor(id);
			Valdera.Kernel.Meta.UbiDomainDescriptorObject.DomainTypeEnum domainType = GetTypeVariant(id);
			Valdera.Kernel.Meta.UbiDomainDescriptorObject.OptionsDictionnary options = GetOptionsVariant(id);
			// The domain type is never changed in place; the mismatched descriptor is deleted and
			// the code goes on as if none existed, which sends it into the create branch below.
			if (vd != null && vd.DomainType != domainType)
			{
				vd.Delete();
				vd = null;
			}
			if (vd == null
				|| options.IsNullable != vd.OptionsAsDictionnary.IsNullable
				|| options.StringMaxLength != vd.OptionsAsDictionnary.StringMaxLength
				|| options.ScaleParameterName != vd.OptionsAsDictionnary.ScaleParameterName
				)
			{
				if (vd == null)
				{
					vd = vdm.CreateDomainDescriptor(null);
					vd.Id = id;
					vd.DomainType = domainType;
				}
				// The three option fields are set and the dictionary is assigned back to
				// OptionsAsDictionnary, which stores the changes whether or not the getter returns
				// a copy.
				Valdera.Kernel.Meta.UbiDomainDescriptorObject.OptionsDictionnary domainOptions = vd.OptionsAsDictionnary;
				domainOptions.IsNullable = options.IsNullable;
				domainOptions.StringMaxLength = options.StringMaxLength;
				domainOptions.ScaleParameterName = options.ScaleParameterName;
				vd.OptionsAsDictionnary = domainOptions;
				// The display name follows the id; ids outside the listed cases would keep their
				// name, but VerifyVariants passes only 0 to 8.
				switch (id)
				{
					case 0:
						vd.Name = "Oui/Non";
						break;

					case 1:
						vd.Name = "Date";
						break;

					case 2:
						vd.Name = "Décimal";
						break;

					case 5:
						vd.Name = "Montant";
						break;

					case 7:
						vd.Name = "Taux";
						break;

					case 6:
						vd.Name = "Base";
						break;

					case 3:
						vd.Name = "Entier";
						break;

					case 8:
						vd.Name = "Entier64";
						break;

					case 4:
						vd.Name = "Chaîne";
						break;
				}
			}
		}

		/// <summary>
		/// Checks the nine descriptors 0 to 8 in one transaction with a single commit, so a delete
		/// and recreate in VerifyVariant is committed together with every other descriptor change.
		/// </summary>
		private void VerifyVariants(UbiCache cache)
		{
			using(UbiTransactionScope utm = new UbiTransactionScope(cache.MainManager))
			{
				VerifyVariant(cache, 0);
				VerifyVariant(cache, 1);
				VerifyVariant(cache, 2);
				VerifyVariant(cache, 3);
				VerifyVariant(cache, 8);
				VerifyVariant(cache, 4);
				VerifyVariant(cache, 5);
				VerifyVariant(cache, 6);
				VerifyVariant(cache, 7);
				utm.Commit();
			}
		}
		
		/// <summary>
		/// When GetMiseAJourPlanPaieBySK(null) finds nothing, this creates the initial plan update
		/// with a fixed GUID, no date and the label Plan de paie initial. The commit sits inside
		/// the if, so when the record already exists the scope is disposed without a commit.
		/// </summary>
		private void VerifyMisesAJourPlanPaie(UbiCache cache)
		{
			using(UbiTransactionScope utm = new UbiTransactionScope(cache.MainManager))
			{
				if(((AlteTra.Model.Main.IPaieMainManager)cache.MainManager).PlanPaieManager.GetMiseAJourPlanPaieBySK(null) == null)
				{
					// The cast to the concrete PlanPaieManagerObject is needed to reach
					// CreateMiseAJourPlanPaieAvecGuid; the fixed GUID gives this record the same
					// identity in every database that creates it.
					AlteTra.Model.PlanPaie.IMiseAJourPlanPaie mise = ((AlteTra.Velnefen.PlanPaie.PlanPaieManagerObject)((AlteTra.Model.Main.IPaieMainManager)cache.MainManager).PlanPaieManager).CreateMiseAJourPlanPaieAvecGuid(new System.Guid("C27934C5-7CA4-4b05-869E-4059EEEA4A5A"));
					mise.Date = null;
					mise.Libelle = "Plan de paie initial";

					utm.Commit();
				}
			}
		}
		
		/// <summary>
		/// Create-if-missing pattern shared by the Parametrage checks: read through
		/// IPaieMainManager, create through the concrete PaieMainManagerObject, and commit the
		/// scope right away.
		/// </summary>
		private void VerifyParametrageDucss(UbiCache cache)
		{
			AlteTra.Model.DeclarationDUCS.IParametrageDUCSRedacteur ducsRedacteur = ((AlteTra.Model.Main.IPaieMainManager)cache.MainManager).DeclarationDUCSManager.ParametrageDUCSRedacteur;
			if(ducsRedacteur == null)
			{
				using(UbiTransactionScope utm = new UbiTransactionScope(cache.MainManager))
				{
					ducsRedacteur = ((PaieMainManagerObject)cache.MainManager).DeclarationDUCSManager.CreateParametrageDUCSRedacteur();
					
					utm.Commit();
				}
			}
		}
		
		/// <summary>
		/// The emitter, declarant and result settings are checked independently, each in its own
		/// transaction, so an exception while creating a later one leaves the earlier ones already
		/// committed.
		/// </summary>
		private void VerifyParametrageDadsus(UbiCache cache)
		{
			AlteTra.Model.DeclarationDADSU.IParametrageDADSUEmetteur dadsuEmetteur = ((AlteTra.Model.Main.IPaieMainManager)cache.MainManager).DeclarationDADSUManager.ParametrageDADSUEmetteur;
			if(dadsuEmetteur == null)
			{
				using(UbiTransactionScope utm = new UbiTransactionScope(cache.MainManager))
				{
					dadsuEmetteur = ((PaieMainManagerObject)cache.MainManager).DeclarationDADSUManager.CreateParametrageDADSUEmetteur();
					
					utm.Commit();
				}
			}
			
			AlteTra.Model.DeclarationDADSU.IParametrageDADSUDeclarant dadsuDeclarant = ((AlteTra.Model.Main.IPaieMainManager)cache.MainManager).DeclarationDADSUManager.ParametrageDADSUDeclarant;
			if(dadsuDeclarant == null)
			{
				using(UbiTransactionScope utm = new UbiTransactionScope(cache.MainManager))
				{
					dadsuDeclarant = ((PaieMainManagerObject)cache.MainManager).DeclarationDADSUManager.CreateParametrageDADSUDeclarant();
					
					utm.Commit();
				}
			}
			
			AlteTra.Model.DeclarationDADSU.IParametrageDADSUResultat dadsuResultat = ((AlteTra.Model.Main.IPaieMainManager)cache.MainManager).DeclarationDADSUManager.ParametrageDADSUResultat;
			if(dadsuResultat == null)
			{
				using(UbiTransactionScope utm = new UbiTransactionScope(cache.MainManager))
				{
					dadsuResultat = ((PaieMainManagerObject)cache.MainManager).DeclarationDADSUManager.CreateParametrageDADSUResultat();
					
					utm.Commit();
				}
			}
		}

		/// <summary>
		/// Checks the emitter, declared contact and bank identity records, then the list of
		/// specific bank identities; one specific entry is created only when that list has Count 0,
		/// so an existing list is never extended.
		/// </summary>
		private void VerifyParametrageDSNs(UbiCache cache)
		{
			AlteTra.Model.DeclarationDSN.IParametrageDSNEmetteur dsnEmetteur = ((AlteTra.Model.Main.IPaieMainManager)cache.MainManager).DeclarationDSNManager.ParametrageDSNEmetteur;
			AlteTra.Model.DeclarationDSN.IParametrageDSNContactDeclare dsnContactDeclare;
			AlteTra.Model.DeclarationDSN.IParametrageDSNIdentiteBancaire dsnIdentiteBancaire;
			UbiList<AlteTra.Model.DeclarationDSN.IParametrageDSNIdentiteBancaireSpecifique> dsnIdentiteBancaireSpecifiques;

			if(dsnEmetteur == null)
			{
				using(UbiTransactionScope utm = new UbiTransactionScope(cache.MainManager))
				{
					dsnEmetteur = ((PaieMainManagerObject)cache.MainManager).DeclarationDSNManager.CreateParametrageDSNEmetteur();

					utm.Commit();
				}
			}

			dsnContactDeclare = ((AlteTra.Model.Main.IPaieMainManager)cache.MainManager).DeclarationDSNManager.ParametrageDSNContactDeclare;
			if(dsnContactDeclare == null)
			{
				using(UbiTransactionScope utm = new UbiTransactionScope(cache.MainManager))
				{
					dsnContactDeclare = ((PaieMainManagerObject)cache.MainManager).DeclarationDSNManager.CreateParametrageDSNContactDeclare();

					utm.Commit();
				}
			}

			dsnIdentiteBancaire = ((AlteTra.Model.Main.IPaieMainManager)cache.MainManager).DeclarationDSNManager.ParametrageDSNIdentiteBancaire;
			if(dsnIdentiteBancaire == null)
			{
				using(UbiTransactionScope utm = new UbiTransactionScope(cache.MainManager))
				{
					dsnIdentiteBancaire = ((PaieMainManagerObject)cache.MainManager).DeclarationDSNManager.CreateParametrageDSNIdentiteBancaire();

					utm.Commit();
				}
			}

			dsnIdentiteBancaireSpecifiques = ((AlteTra.Model.Main.IPaieMainManager)cache.MainManager).DeclarationDSNManager.GetAllParametrageDSNIdentiteBancaireSpecifiques();
			if(dsnIdentiteBancaireSpecifiques.Count == 0)
			{
				using(UbiTransactionScope utm = new UbiTransactionScope(cache.MainManager))
				{
					AlteTra.Model.DeclarationDSN.IParametrageDSNIdentiteBancaireSpecifique dsnIdentiteBancaireSpecifique = ((PaieMainManagerObject)cache.MainManager).DeclarationDSNManager.CreateParametrageDSNIdentiteBancaireSpecifique();

					utm.Commit();
				}
			}
		}

		/// <summary>
		/// Only the MSA emitter record is checked, with the same create-if-missing pattern.
		/// </summary>
		private void VerifyParametrageMsas(UbiCache cache)
		{
			AlteTra.Model.DeclarationMSA.IParametrageMSAEmetteur msaEmetteur = ((AlteTra.Model.Main.IPaieMainManager)cache.MainManager).DeclarationMSAManager.ParametrageMSAEmetteur;
			if(msaEmetteur == null)
			{
				using(UbiTransactionScope utm = new UbiTransactionScope(cache.MainManager))
				{
					msaEmetteur = ((PaieMainManagerObject)cache.MainManager).DeclarationMSAManager.CreateParametrageMSAEmetteur();
					
					utm.Commit();
				}
			}
		}

		/// <summary>
		/// Builds an INSERT SELECT that copies the given columns from the same-named table in
		/// database sourceName, schema dbo, skipping rows whose InstanceId is already in the
		/// target. For table T, columns [A], [B] and source S the result is INSERT INTO [T] ([A],
		/// [B])SELECT [A], [B] FROM [S].[dbo].[T] where InstanceId not in (select [InstanceId] from
		/// [T]).
		/// </summary>
		private string BuildInsertSqlOrder(string sourceName, UbiBaseObject.Factory enityFactory, string slqColumn, UbiCache cache)
		{
			string tableName = cache.GetTableName(enityFactory, false);

			// Build the SQL Request
			StringBuilder sql = new StringBuilder();
			sql.Append("INSERT INTO ");
			sql.Append("[");
			sql.Append(tableName);
			sql.Append("] (");
			sql.Append(slqColumn);
			sql.Append(")");
			sql.Append("SELECT ");
			sql.Append(slqColumn);
			sql.Append(" FROM [");
			// Closing brackets in the source name are doubled so the name stays inside its [ ]
			// quoting; a null name appends nothing.
			sql.Append(sourceName?.Replace("]", "]]"));
			sql.Append("].[dbo].");
			sql.Append("[");
			sql.Append(tableName);
			sql.Append("]");
			sql.Append(" where InstanceId not in (select [InstanceId] from [");
			sql.Append(tableName);
			sql.Append("])");

			return sql.ToString();

		}

		/// <summary>
		/// Récupère les données d'un miroir dans le cache courant
		/// </summary>
		/// <param name="cache"></param>
		/// <param name="sourceName"></param>
		internal void CopyMasterDataFromSource(UbiCache cache, string sourceName)
		{
			// One connection carries every statement, with one INSERT SELECT per table of each
			// IMasterDataFactory in Classes order and no transaction opened here; rows already
			// present by InstanceId are skipped, so a second run only adds missing rows.
			using (UbiSqlConnection conn = cache.AllocDbConnection())
			{
				foreach (UbiBaseObject.Factory factory in Classes)
				{
					if (factory is AlteTra.Model.Main.IMasterDataFactory)
					{
						StringBuilder sqlColumn = new StringBuilder();

						foreach (UbiProperty prop in factory.Properties)
						{
							// Columns rejected by SkipColumn for this cache, property and
							// connection dialect are left out; the rest form a comma-separated,
							// bracketed list such as [A], [B].
							if (!UbiBaseObject.SkipColumn(cache, prop, conn.Dialect))
							{
								if (sqlColumn.Length > 0) sqlColumn.Append(", ");

								sqlColumn.Append("[");
								sqlColumn.Append(prop.ColumnName);
								sqlColumn.Append("]");
							}
						}

						conn.ExecuteNonQuery(BuildInsertSqlOrder(sourceName, factory, sqlColumn.ToString(), cache));
					}
				}
			}
		}

		#region CreateSequences

		/// <summary>
		/// After the base sequences, the contract-number sequence is created only when no sequence
		/// with that name exists, so repeated calls leave an existing sequence and its current
		/// value untouched.
		/// </summary>
		public override void InitializeSequences(UbiCache cache)
		{
			base.InitializeSequences(cache);
			UbiSequenceManagerObject sequences = cache.SequenceManager;

			#region Numéro de contrat

			string nameSequence = ((PaieMainManagerObject)cache.MainManager).GetNameSequenceNumeroContrat();
			if (sequences.GetSequenceByName(nameSequence) == null)
			{
				// The six zeros in the mask match the six digits of the maximum 999999; the
				// sequence starts at 0 with prefix CT.
				string length = "000000";
				string prefix = "CT";
				int valueStart = 0;
				int valueMaximum = 999999;

				sequences.CreateSequence(nameSequence, 0, prefix, null, length, valueStart, valueMaximum, false);
			}
			#endregion

		}
		#endregion
		/// <summary>
		/// Set only by ConstructorUserCode, and only when UbiCache.DatabaseDialect passes its
		/// check; otherwise it keeps the auto-property default of null.
		/// </summary>
		public override SbfSqlDialect DefaultDialect
		{
			get;
			protected set;
		}
  }
}
