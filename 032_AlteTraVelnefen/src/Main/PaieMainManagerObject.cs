/*
 * Acts as the root main manager of the Paie model. InitMainManager builds twenty-four module
 * sub-managers from the PaieWorld models, and ReleaseMemory releases them again in the same order.
 * Most other members branch on Layer. In the Unique layer they work directly on the local Cache, a
 * query context or the DeclarationsHelper and cached-manager helpers. Otherwise they forward the
 * same arguments to the PaieRelay sub-relay of ProxyContext. Several values are cached lazily in
 * fields and feed later calls, such as the reference-base flag behind
 * SkipCacheInvalidationFromStrategy; the constructor is private, so instances come from the nested
 * Factory.
 */
using System;

namespace AlteTra.Velnefen.Main
{
    /// <summary>
    /// Derives from SbfBaseMainManager for the shared lifecycle (World, Cache, Layer, ProxyContext)
    /// and implements IPaieMainManager. Module code reaches every sub-manager, query helper and
    /// bulletin data loader through this class.
    /// </summary>
    [System.Serializable()]
    public sealed class PaieMainManagerObject :
        Valdera.Kernel.Meta.SbfBaseMainManager,
        AlteTra.Model.Main.IPaieMainManager
    {
        /// <summary>
        /// Each of the twenty-four sub-manager fields stays null until InitMainManager assigns it.
        /// After that it is only read, through a pair of properties or by ReleaseMemory.
        /// </summary>
        private AlteTra.Velnefen.Dossier.DossierManagerObject
                                                _dossierManager;
        private AlteTra.Velnefen.InfosGlobales.InfosGlobalesManagerObject
                                                _infosGlobalesManager;
        private AlteTra.Velnefen.PlanPaie.PlanPaieManagerObject
                                                _planPaieManager;
        private AlteTra.Velnefen.Salaries.SalariesManagerObject
                                                _salariesManager;
        private AlteTra.Velnefen.Bulletins.BulletinsManagerObject
                                                _bulletinsManager;
        private AlteTra.Velnefen.Outils.OutilsManagerObject
                                                _outilsManager;
        private AlteTra.Velnefen.Plannings.PlanningsManagerObject
                                                _planningsManager;
        private AlteTra.Velnefen.Comptabilite.ComptabiliteManagerObject
                                                _comptabiliteManager;
        private AlteTra.Velnefen.DeclarationDUE.DeclarationDUEManagerObject
                                                _declarationDUEManager;
        private AlteTra.Velnefen.DeclarationDADSU.DeclarationDADSUManagerObject
                                                _declarationDADSUManager;
        private AlteTra.Velnefen.Validations.ValidationsManagerObject
                                                _validationsManager;
        private AlteTra.Velnefen.DeclarationASSEDIC.DeclarationASSEDICManagerObject
                                                _declarationASSEDICManager;
        private AlteTra.Velnefen.Paiements.PaiementsManagerObject
                                                _paiementsManager;
        private AlteTra.Velnefen.EtatsDePaie.EtatsDePaieManagerObject
                                                _etatsDePaieManager;
        private AlteTra.Velnefen.RepriseCiel.RepriseCielManagerObject
                                                _repriseCielManager;
        private AlteTra.Velnefen.LienPaieExterne.LienPaieExterneManagerObject
                                                _lienPaieExterneManager;
        private AlteTra.Velnefen.DeclarationDUCS.DeclarationDUCSManagerObject
                                                _declarationDUCSManager;
        private AlteTra.Velnefen.Declarations.DeclarationsManagerObject
                                                _declarationsManager;
        private AlteTra.Velnefen.DeclarationDSN.DeclarationDSNManagerObject
                                                _declarationDSNManager;
        private AlteTra.Velnefen.DeclarationDSIJ.DeclarationDSIJManagerObject
                                                _declarationDSIJManager;
        private AlteTra.Velnefen.ImportPaie.ImportPaieManagerObject
                                                _importPaieManager;
        private AlteTra.Velnefen.DeclarationCICE.DeclarationCICEManagerObject
                                                _declarationCICEManager;
        private AlteTra.Velnefen.DeclarationMSA.DeclarationMSAManagerObject
                                                _declarationMSAManager;
        private AlteTra.Velnefen.ProcessusPlanPaie.ProcessusPlanPaieManagerObject
                                                _processusPlanPaieManager;
        /// <summary>
        /// Three-state cache for UseNewPayslipModel: null means "not read yet" and makes the next
        /// read of the property query the Societe again.
        /// </summary>
        private bool? _useNewPayslipModel;
        /// <summary>
        /// Private, so Factory.NewInstance is the way to build an instance. The factory and owning
        /// main manager are handed straight to the base class, and the sub-managers are not created
        /// until InitMainManager runs.
        /// </summary>
        private PaieMainManagerObject(Factory factory,
                              Valdera.Kernel.Meta.UbiMainManager mainManager):base (factory, mainManager)
        {
          
        }
        /// <summary>
        /// Creates every sub-manager, then does layer-specific cache setup, then hands over to the
        /// base initialisation. The base call comes last, so every sub-manager field is already
        /// assigned by the time it runs.
        /// </summary>
        public override void InitMainManager()
        {
            // Runs before any sub-manager is created, so anything placed in this hook sees every
            // sub-manager field still null and cannot use DossierManager or the others.
            InitNewPayslipModelService();
            // Each NewInstance call receives this as owner and returns a UbiBaseObject. The
            // explicit cast turns it into the concrete type and throws InvalidCastException if the
            // model produces a different type. Dossier is built first and ProcessusPlanPaie last;
            // ReleaseMemory follows the same order.
            _dossierManager = (AlteTra.Velnefen.Dossier.DossierManagerObject)World.DossierModel.NewInstance(this);
            _infosGlobalesManager = (AlteTra.Velnefen.InfosGlobales.InfosGlobalesManagerObject)World.InfosGlobalesModel.NewInstance(this);
            _planPaieManager = (AlteTra.Velnefen.PlanPaie.PlanPaieManagerObject)World.PlanPaieModel.NewInstance(this);
            _salariesManager = (AlteTra.Velnefen.Salaries.SalariesManagerObject)World.SalariesModel.NewInstance(this);
            _bulletinsManager = (AlteTra.Velnefen.Bulletins.BulletinsManagerObject)World.BulletinsModel.NewInstance(this);
            _outilsManager = (AlteTra.Velnefen.Outils.OutilsManagerObject)World.OutilsModel.NewInstance(this);
            _planningsManager = (AlteTra.Velnefen.Plannings.PlanningsManagerObject)World.PlanningsModel.NewInstance(this);
            _comptabiliteManager = (AlteTra.Velnefen.Comptabilite.ComptabiliteManagerObject)World.ComptabiliteModel.NewInstance(this);
            _declarationDUEManager = (AlteTra.Velnefen.DeclarationDUE.DeclarationDUEManagerObject)World.DeclarationDUEModel.NewInstance(this);
            _declarationDADSUManager = (AlteTra.Velnefen.DeclarationDADSU.DeclarationDADSUManagerObject)World.DeclarationDADSUModel.NewInstance(this);
            _validationsManager = (AlteTra.Velnefen.Validations.ValidationsManagerObject)World.ValidationsModel.NewInstance(this);
            _declarationASSEDICManager = (AlteTra.Velnefen.DeclarationASSEDIC.DeclarationASSEDICManagerObject)World.DeclarationASSEDICModel.NewInstance(this);
            _paiementsManager = (AlteTra.Velnefen.Paiements.PaiementsManagerObject)World.PaiementsModel.NewInstance(this);
            _etatsDePaieManager = (AlteTra.Velnefen.EtatsDePaie.EtatsDePaieManagerObject)World.EtatsDePaieModel.NewInstance(this);
            _repriseCielManager = (AlteTra.Velnefen.RepriseCiel.RepriseCielManagerObject)World.RepriseCielModel.NewInstance(this);
            _lienPaieExterneManager = (AlteTra.Velnefen.LienPaieExterne.LienPaieExterneManagerObject)World.LienPaieExterneModel.NewInstance(this);
            _declarationDUCSManager = (AlteTra.Velnefen.DeclarationDUCS.DeclarationDUCSManagerObject)World.DeclarationDUCSModel.NewInstance(this);
            _declarationsManager = (AlteTra.Velnefen.Declarations.DeclarationsManagerObject)World.DeclarationsModel.NewInstance(this);
            _declarationDSNManager = (AlteTra.Velnefen.DeclarationDSN.DeclarationDSNManagerObject)World.DeclarationDSNModel.NewInstance(this);
            _declarationDSIJManager = (AlteTra.Velnefen.DeclarationDSIJ.DeclarationDSIJManagerObject)World.DeclarationDSIJModel.NewInstance(this);
            _importPaieManager = (AlteTra.Velnefen.ImportPaie.ImportPaieManagerObject)World.ImportPaieModel.NewInstance(this);
            _declarationCICEManager = (AlteTra.Velnefen.DeclarationCICE.DeclarationCICEManagerObject)World.DeclarationCICEModel.NewInstance(this);
            _declarationMSAManager = (AlteTra.Velnefen.DeclarationMSA.DeclarationMSAManagerObject)World.DeclarationMSAModel.NewInstance(this);
            _processusPlanPaieManager = (AlteTra.Velnefen.ProcessusPlanPaie.ProcessusPlanPaieManagerObject)World.ProcessusPlanPaieModel.NewInstance(this);
            // Runs after all twenty-four fields are assigned and before the cache setup and base
            // initialisation below.
            ConstructorUserCode();
            // Only the Unique layer owns a local Cache to configure. In other layers this step is
            // skipped and the cache setup is left to the relay side.
            if (Layer == LayerEnum.Unique)
            {
                Cache.EnablePolymorphicDomainsSupport ();
            }
            // Assigned before base.InitMainManager, so the flag is already true by the time the
            // base initialisation runs.
            ScriptsAllowedForVariants = true;
            base.InitMainManager();
        }


        /// <summary>
        /// Each module is exposed twice over the same field: an interface-typed property for
        /// callers working against the Model contracts, and a concrete-typed "Object" property for
        /// code in this assembly. Both return null before InitMainManager.
        /// </summary>
        public Model.Dossier.IDossierManager DossierManager
        {
            get {return _dossierManager; }
        }

        public Velnefen.Dossier.DossierManagerObject DossierManagerObject
        {
            get {return _dossierManager; }
        }
        public Model.InfosGlobales.IInfosGlobalesManager InfosGlobalesManager
        {
            get {return _infosGlobalesManager; }
        }

        public Velnefen.InfosGlobales.InfosGlobalesManagerObject InfosGlobalesManagerObject
        {
            get {return _infosGlobalesManager; }
        }
        public Model.PlanPaie.IPlanPaieManager PlanPaieManager
        {
            get {return _planPaieManager; }
        }

        public Velnefen.PlanPaie.PlanPaieManagerObject PlanPaieManagerObject
        {
            get {return _planPaieManager; }
        }
        public Model.Salaries.ISalariesManager SalariesManager
        {
            get {return _salariesManager; }
        }

        public Velnefen.Salaries.SalariesManagerObject SalariesManagerObject
        {
            get {return _salariesManager; }
        }
        public Model.Bulletins.IBulletinsManager BulletinsManager
        {
            get {return _bulletinsManager; }
        }

        public Velnefen.Bulletins.BulletinsManagerObject BulletinsManagerObject
        {
            get {return _bulletinsManager; }
        }
        public Model.Outils.IOutilsManager OutilsManager
        {
            get {return _outilsManager; }
        }

        public Velnefen.Outils.OutilsManagerObject OutilsManagerObject
        {
            get {return _outilsManager; }
        }
        public Model.Plannings.IPlanningsManager PlanningsManager
        {
            get {return _planningsManager; }
        }

        public Velnefen.Plannings.PlanningsManagerObject PlanningsManagerObject
        {
            get {return _planningsManager; }
        }
        public Model.Comptabilite.IComptabiliteManager ComptabiliteManager
        {
            get {return _comptabiliteManager; }
        }

        public Velnefen.Comptabilite.ComptabiliteManagerObject ComptabiliteManagerObject
        {
            get {return _comptabiliteManager; }
        }
        public Model.DeclarationDUE.IDeclarationDUEManager DeclarationDUEManager
        {
            get {return _declarationDUEManager; }
        }

        public Velnefen.DeclarationDUE.DeclarationDUEManagerObject DeclarationDUEManagerObject
        {
            get {return _declarationDUEManager; }
        }
        public Model.DeclarationDADSU.IDeclarationDADSUManager DeclarationDADSUManager
        {
            get {return _declarationDADSUManager; }
        }

        public Velnefen.DeclarationDADSU.DeclarationDADSUManagerObject DeclarationDADSUManagerObject
        {
            get {return _declarationDADSUManager; }
        }
        public Model.Validations.IValidationsManager ValidationsManager
        {
            get {return _validationsManager; }
        }

        public Velnefen.Validations.ValidationsManagerObject ValidationsManagerObject
        {
            get {return _validationsManager; }
        }
        public Model.DeclarationASSEDIC.IDeclarationASSEDICManager DeclarationASSEDICManager
        {
            get {return _declarationASSEDICManager; }
        }

        public Velnefen.DeclarationASSEDIC.DeclarationASSEDICManagerObject DeclarationASSEDICManagerObject
        {
            get {return _declarationASSEDICManager; }
        }
        public Model.Paiements.IPaiementsManager PaiementsManager
        {
            get {return _paiementsManager; }
        }

        public Velnefen.Paiements.PaiementsManagerObject PaiementsManagerObject
        {
            get {return _paiementsManager; }
        }
        public Model.EtatsDePaie.IEtatsDePaieManager EtatsDePaieManager
        {
            get {return _etatsDePaieManager; }
        }

        public Velnefen.EtatsDePaie.EtatsDePaieManagerObject EtatsDePaieManagerObject
        {
            get {return _etatsDePaieManager; }
        }
        public Model.RepriseCiel.IRepriseCielManager RepriseCielManager
        {
            get {return _repriseCielManager; }
        }

        public Velnefen.RepriseCiel.RepriseCielManagerObject RepriseCielManagerObject
        {
            get {return _repriseCielManager; }
        }
        public Model.LienPaieExterne.ILienPaieExterneManager LienPaieExterneManager
        {
            get {return _lienPaieExterneManager; }
        }

        public Velnefen.LienPaieExterne.LienPaieExterneManagerObject LienPaieExterneManagerObject
        {
            get {return _lienPaieExterneManager; }
        }
        public Model.DeclarationDUCS.IDeclarationDUCSManager DeclarationDUCSManager
        {
            get {return _declarationDUCSManager; }
        }

        public Velnefen.DeclarationDUCS.DeclarationDUCSManagerObject DeclarationDUCSManagerObject
        {
            get {return _declarationDUCSManager; }
        }
        public Model.Declarations.IDeclarationsManager DeclarationsManager
        {
            get {return _declarationsManager; }
        }

        public Velnefen.Declarations.DeclarationsManagerObject DeclarationsManagerObject
        {
            get {return _declarationsManager; }
        }
        /// <summary>
        /// DeclarationDSIJManager and ImportPaieManager are exposed here only through their
        /// interface types. Code that needs their concrete types has to cast the value these
        /// properties return.
        /// </summary>
        public Model.DeclarationDSN.IDeclarationDSNManager DeclarationDSNManager
        {
            get {return _declarationDSNManager; }
        }

        public Model.DeclarationDSIJ.IDeclarationDSIJManager DeclarationDSIJManager
        {
            get {return _declarationDSIJManager; }
        }

        public Model.ImportPaie.IImportPaieManager ImportPaieManager
        {
            get {return _importPaieManager; }
        }

        public Velnefen.DeclarationDSN.DeclarationDSNManagerObject DeclarationDSNManagerObject
        {
            get {return _declarationDSNManager; }
        }
        public Model.DeclarationCICE.IDeclarationCICEManager DeclarationCICEManager
        {
            get {return _declarationCICEManager; }
        }

        public Velnefen.DeclarationCICE.DeclarationCICEManagerObject DeclarationCICEManagerObject
        {
            get {return _declarationCICEManager; }
        }
        public Model.DeclarationMSA.IDeclarationMSAManager DeclarationMSAManager
        {
            get {return _declarationMSAManager; }
        }

        public Velnefen.DeclarationMSA.DeclarationMSAManagerObject DeclarationMSAManagerObject
        {
            get {return _declarationMSAManager; }
        }
        public Model.ProcessusPlanPaie.IProcessusPlanPaieManager ProcessusPlanPaieManager
        {
            get {return _processusPlanPaieManager; }
        }

        public Velnefen.ProcessusPlanPaie.ProcessusPlanPaieManagerObject ProcessusPlanPaieManagerObject
        {
            get {return _processusPlanPaieManager; }
        }
        /// <summary>
        /// Re-types the base World as PaieWorld so InitMainManager can reach the per-module models;
        /// the cast throws InvalidCastException if the base World is of another type.
        /// </summary>
        internal PaieWorld World
        {
            get { 
                                return (PaieWorld)base.World; 
                            }
        }

        /// <summary>
        /// Releases the base resources first, then calls ReleaseMemory on every sub-manager in
        /// creation order. The fields are dereferenced without null checks, so InitMainManager must
        /// have run before this is called.
        /// </summary>
        public override void ReleaseMemory()
        {
            base.ReleaseMemory();
            _dossierManager.ReleaseMemory();
            _infosGlobalesManager.ReleaseMemory();
            _planPaieManager.ReleaseMemory();
            _salariesManager.ReleaseMemory();
            _bulletinsManager.ReleaseMemory();
            _outilsManager.ReleaseMemory();
            _planningsManager.ReleaseMemory();
            _comptabiliteManager.ReleaseMemory();
            _declarationDUEManager.ReleaseMemory();
            _declarationDADSUManager.ReleaseMemory();
            _validationsManager.ReleaseMemory();
            _declarationASSEDICManager.ReleaseMemory();
            _paiementsManager.ReleaseMemory();
            _etatsDePaieManager.ReleaseMemory();
            _repriseCielManager.ReleaseMemory();
            _lienPaieExterneManager.ReleaseMemory();
            _declarationDUCSManager.ReleaseMemory();
            _declarationsManager.ReleaseMemory();
            _declarationDSNManager.ReleaseMemory();
            _declarationDSIJManager.ReleaseMemory();
            _importPaieManager.ReleaseMemory();
            _declarationCICEManager.ReleaseMemory();
            _declarationMSAManager.ReleaseMemory();
            _processusPlanPaieManager.ReleaseMemory();

        }

        /// <summary>
        /// Hook called from InitMainManager once all sub-managers exist and before the Unique-layer
        /// cache setup.
        /// </summary>
        private void ConstructorUserCode()
        {
        }

        /// <summary>
        /// Gestionnaire de trace des modifications pour le module 'Gestion des traces'
        /// </summary>
        public AlteTra.Model.SageServicePaie.ITrackingEntityChange TrackingEntityChange
        {
            // Looked up in the service container on every read rather than cached. The ?. makes
            // the result null whenever GetService yields no IPracticeManagementServicesContainer.
            get
            {
                return Valdera.Kernel.Meta.SbfServiceContainer.Instance
                    .GetService<AlteTra.Orchestra.Model.SageServicePaie.IPracticeManagementServicesContainer>()?
                    .TrackingEntityChange;
            }
        }

        internal AuditContext AuditContext
        {
            // Builds a new AuditContext around this manager on every read, so two reads give two
            // distinct objects.
            get {return new AuditContext(this); }
        }

        /// <summary>
        /// Indique le modèle de bulletin à utiliser
        /// </summary>
        /// <remarks>
        /// La propriété use new model retourne -possiblement- le résultat pas encore calculé de ISociete.PayslipModelService.
        /// Ceci est fait pour éviter les problèmes de rentrance. Si la valeur est true alors le bulletin sera généré par le nouveau
        /// modèle et l'ancien sinon.
        /// </remarks>
        public bool UseNewPayslipModel
        {
            // Lazy read with retry. A non-null Societe value is cached until
            // RefreshUseNewPayslipModel clears it. Example: the first read finds
            // PayslipModelService true, stores true, and returns true without touching the Societe
            // again on later reads.
            get
            {
                if (!_useNewPayslipModel.HasValue)
                {
                    // If DossierManager.Societe is null the ?. yields null, so the field stays
                    // unset.
                    _useNewPayslipModel = DossierManager.Societe?.PayslipModelService;
                }

                // Unset after the lookup (no Societe or no value) gives false without storing
                // false, so the next read queries the Societe again.
                if(!_useNewPayslipModel.HasValue)
                {
                    return false;
                }
                return _useNewPayslipModel.Value;
            }
        }

        /// <summary>
        /// Met à jour la propriété UseNewPayslipModel à partir de la valeur stockée en base
        /// </summary>
        /// <remarks>
        /// Cette méthode est utilisée pour actualiser la propriété UseNewPayslipModel. Elle ne doit être utilisée que dans
        /// la classe PayslipService.
        /// </remarks>
        public void RefreshUseNewPayslipModel()
        {
            // Clearing to null, not to false, is what forces the next UseNewPayslipModel read to
            // go back to the Societe.
            _useNewPayslipModel = null;
        }

        /// <summary>
        /// Called as the first step of InitMainManager, before the sub-manager fields are assigned.
        /// </summary>
        public void InitNewPayslipModelService()
        {

        }

        /// <summary>
        /// Forwards to the base implementation with no Paie-specific step added.
        /// </summary>
        protected override void CacheActivated()
        {
            base.CacheActivated();
        }
    
        /// <summary>
        /// Retourne l'utilisateur courant
        /// </summary>
        public AlteTra.Orchestra.Model.Administration.IUtilisateur CurrentUser
        {
            // Null when no Orchestra main manager can be obtained, because of the ?. on the lazily
            // resolved PaieOrchestraMainManager.
            get { return this.PaieOrchestraMainManager?.CurrentUser; }
        }
        /// <summary>
        /// Fixed sequence name handed out by GetNameSequenceNumeroContrat.
        /// </summary>
        private const string _nomSequenceNumeroContrat = "SequenceNumeroContrat";
        /// <summary>
        /// Permet de connaître le nom de la sequence du numéro contrat afin d'être récupérer via la classe SbfSecurityGeneratorObject
        /// </summary>
        /// <returns>Le nom de la sequence</returns>
        public string GetNameSequenceNumeroContrat()
        {
            return _nomSequenceNumeroContrat;
        }

        /// <summary>
        /// Retourne un table name avec owner
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <returns>Nom complet de la table</returns>
        public string GetFullTableName(string tableName)
        {
            // Unique layer builds the name from the local connection info. Any other layer (not
            // just Proxy) asks the PaieRelay sub-relay.
            if (Layer == LayerEnum.Unique)
            {
                // An empty or null schema returns the table name unchanged and unbracketed.
                // Callers must not assume the result is always bracketed.
                if (String.IsNullOrEmpty(Cache.ConnectionInfo.SchemaName))
                {
                    return tableName;
                }
                else
                {
                    // The schema and the table are bracketed separately, then joined with a dot.
                    // For example, schema "pay" and table "T" give
                    // BracketName("pay") + "." + BracketName("T").
                    return Cache.ConnectionInfo.Dialect.BracketName(Cache.ConnectionInfo.SchemaName)
                        + "." + Cache.ConnectionInfo.Dialect.BracketName(tableName);
                }
            }
            else
            {
                // Every non-Unique layer lands here, so the relay decides the schema prefix.
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().GetFullTableName(tableName);
            }
        }


        /// <summary>
        /// Backing field for PaieOrchestraMainManager. Null means "resolve on next read", and the
        /// setter can replace it, including with null to force a new lookup.
        /// </summary>
        private Orchestra.Model.Main.IPaieOrchestraMainManager _paieOrchestraMainManager = null;
        /// <summary>
        /// Gestion du main manager Orchestra avec Lazzy
        /// </summary>
        public AlteTra.Orchestra.Model.Main.IPaieOrchestraMainManager PaieOrchestraMainManager
        {
            // If the provider service returns null, the field stays null and every later read
            // repeats the lookup.
            get 
            {
                if (this._paieOrchestraMainManager == null)
                {
                    // The provider service is fetched from the container and asked for the
                    // Orchestra main manager tied to this instance.
                    this._paieOrchestraMainManager = Valdera.Kernel.Meta.SbfServiceContainer.Instance
                        .GetService<Valdera.Kernel.Services.ISbfMainManagerProviderService>()
                        .GetMainManager<Orchestra.Model.Main.IPaieOrchestraMainManager>(this);
                }
                return this._paieOrchestraMainManager;
            }
            set
            {
                _paieOrchestraMainManager = value;
            }
        }

        /// <summary>
        /// Backing field for PaieOrchestraBaseSociete. It is filled on first read and replaced when
        /// the cached object no longer belongs to the current cache session.
        /// </summary>
        private Orchestra.Model.Administration.IBaseSociete _paieOrchestraBaseSociete = null;
        /// <summary>
        /// Retourne la base société Orchestra en cours 
        /// </summary>
        public Orchestra.Model.Administration.IBaseSociete PaieOrchestraBaseSociete
        {
            get 
            {
                if (this._paieOrchestraBaseSociete == null)
                {
                    // First lookup uses this manager's DisplayName as the SK. With no Orchestra
                    // main manager the ?. leaves the field null, and the lookup is repeated on the
                    // next read.
                    this._paieOrchestraBaseSociete = PaieOrchestraMainManager?.AdministrationManager
                        .GetBaseSocieteBySK(this.DisplayName);
                }
                else
                {
                    // A Unique-layer object kept from an earlier cache session is reloaded by its
                    // Code, so callers get an instance bound to the current session. The casts
                    // throw InvalidCastException if the setter stored an object that is not a
                    // UbiBaseObject.
                    if (((Valdera.Kernel.Meta.UbiBaseObject)this._paieOrchestraBaseSociete).Layer == LayerEnum.Unique
                            && !((Valdera.Kernel.Meta.UbiBaseObject)this._paieOrchestraBaseSociete).BelongsToCurrentCacheSession)
                    {
                        // Reloads by Code rather than DisplayName, keeping the same société
                        // identity as the stale object.
                        var temp = PaieOrchestraMainManager.AdministrationManager
                            .GetBaseSocieteBySK(this._paieOrchestraBaseSociete.Code);
                        this._paieOrchestraBaseSociete = temp;
                    }
                }
                return this._paieOrchestraBaseSociete;
            }
            set
            {
                _paieOrchestraBaseSociete = value;
            }
        }
        /// <summary>
        /// Retourne le MainManager associé à la base de Référence (BC)
        /// ou null si la réba n'existe pas
        /// </summary>
        public Model.Main.IPaieMainManager MainManagerReference
        {
            // Walks Orchestra main manager → ParametrageOrchestra → BaseSocieteReference and
            // returns that base's PaieMainManager. It returns null as soon as any link in the
            // chain is null.
            get
            {
                if (PaieOrchestraMainManager != null && PaieOrchestraMainManager.AdministrationManager.ParametrageOrchestra != null
                    && PaieOrchestraMainManager.AdministrationManager.ParametrageOrchestra.BaseSocieteReference != null)
                {
                    return PaieOrchestraMainManager.AdministrationManager.ParametrageOrchestra.BaseSocieteReference.PaieMainManager;
                }
                return null;
            }
        }
        /// <summary>
        /// Indique si la société en cours est la base de reférence
        /// </summary>
        /// <returns>
        /// Retourne True si la société en cours est la base de reférence
        /// </returns>
        private bool? _isBaseDeReference;
        /// <summary>
        /// Unique layer only. The Code comparison is cached, but the IsDossierModelisation fallback
        /// is re-read on each call.
        /// </summary>
        public bool IsBaseDeReference()
        {

            if (Layer == LayerEnum.Unique)
            {
                if (_isBaseDeReference == null)
                {
                    // Compares the reference base Code with the current base Code. If neither can
                    // be read, both sides are null and string.Equals(null, null) is true, so the
                    // cached value becomes true. Example: reference "A" against current "B" caches
                    // false.
                    _isBaseDeReference = string.Equals(PaieOrchestraMainManager?.AdministrationManager.ParametrageOrchestra?.BaseSocieteReference?.Code,
                        this.PaieOrchestraBaseSociete?.Code);
                }
                // A cached true answers at once. Otherwise the current base still counts as
                // reference when its InfosSociete is flagged IsDossierModelisation.
                if (_isBaseDeReference.Value)
                {
                    return true;
                }
                else
                {
                    // Defaults to false when there is no current base or no InfosSociete to
                    // inspect.
                    var result = false;
                    if (this.PaieOrchestraBaseSociete != null && this.PaieOrchestraBaseSociete.InfosSociete != null)
                    {
                        result = this.PaieOrchestraBaseSociete.InfosSociete.IsDossierModelisation;
                    }
                    return result;
                }
            }
            // Proxy raises a plain Exception, while any other unknown layer falls through to the
            // UbiException below.
            if (Layer == LayerEnum.Proxy)
            {
                throw new Exception("IsBaseDeReference is not implemented in Proxies.");
            }
            throw new Valdera.Kernel.Core.UbiException(string.Format("Invalid layer {0}", Layer));
        }

        /// <summary>
        /// Gestion du mode OffLine
        /// </summary>
        public bool IsOffLine
        {
            // Unique reads the local Cache flag, Proxy reads the relay's flag, and any other layer
            // throws UbiException.
            get
            {
                if (Layer == LayerEnum.Unique)
                {
                    return this.Cache.IsOffLine;
                }
                if (Layer == LayerEnum.Proxy)
                {
                    return this.ProxyContext.Relay.IsOffLine;
                }
                throw new Valdera.Kernel.Core.UbiException(string.Format("Invalid layer {0}", Layer));
            }
            // Only the Unique layer can change the flag, because it owns the Cache. Proxy throws,
            // as does any other layer.
            set
            {
                if (Layer == LayerEnum.Unique)
                {
                    this.Cache.IsOffLine = value;
                    return;
                }
                else if (Layer == LayerEnum.Proxy)
                {
                    throw new Exception("Set for IsOffLine is not implemented in Proxies.");
                }
                throw new Valdera.Kernel.Core.UbiException(string.Format("Invalid layer {0}", Layer));
            }
        }

        /// <summary>
        /// Copie les données maîtres d'un modèle source 
        /// @param modelName Nom du modèle source
        /// </summary>
        public void CopyMasterDataFromSource(string modelName)
        {
            // Delegates to PaieWorld, passing this manager's Cache along with the source model
            // name.
            this.World.CopyMasterDataFromSource(this.Cache, modelName);
        }

        /// <summary>
        /// Force l'invalidation du cache
        /// </summary>
        /// <param name="message">Message indiquant la raison de l'invalidation </param>
        public void InvalidePaieCache(string message)
        {
            // No layer test comes first, so SkipCacheInvalidationFromStrategy is evaluated in
            // every layer, and it calls IsBaseDeReference, which answers only in the Unique layer.
            // On a reference base the invalidation is skipped.
            if (SkipCacheInvalidationFromStrategy == false)
            {
                Cache.TryToInvalidate();
            }
        }

        /// <summary>
        /// Force l'invalidation du cache avec conservation de la connexion
        /// </summary>
        public void InvalidePaieCacheAndKeepCnx()
        {
            // The layer test comes before SkipCacheInvalidationFromStrategy, so outside the Unique
            // layer IsBaseDeReference is never reached and nothing happens.
            if (Layer == LayerEnum.Unique)
            {
                if (SkipCacheInvalidationFromStrategy == false)
                {
                    // The false argument is the variant that keeps the connection, which
                    // distinguishes this from InvalidePaieCache.
                    Cache.TryToInvalidate(false);
                }
            }
            else
            {
                //L'invalidation du cache n'est pas supportée en mode proxy
            }
        }


        protected override void ReleaseMemoryHook()
        {
            // Wraps the release in a "ReleaseMemory" telemetry event tagged with DisplayName. The
            // using block disposes the telemetry client even if a release step throws.
            using(AlteTra.Model.Outils.Telemetrics.ITelemetryClient telemetryClient = AlteTra.Model.Outils.Telemetrics.TelemetryService.Instance.TrackEvent("ReleaseMemory")) 
            {
                telemetryClient.SetContextUuid(this.DisplayName);
                // The base hook runs first, then the Paie data context and per-thread variable
                // caches tied to this manager are invalidated.
                base.ReleaseMemoryHook();
                AlteTra.Model.Main.PaieDataContextes.InvalidatePaieDataContext(this);
                AlteTra.Model.Main.PaieVariablesThread.InvalidateCache( this);
            }
        }

        /// <summary>
        /// Ties cache-invalidation skipping to the reference-base test, so a reference base or
        /// modelisation dossier ignores InvalidePaieCache requests. Because IsBaseDeReference
        /// throws outside the Unique layer, so does this property.
        /// </summary>
        protected override bool SkipCacheInvalidationFromStrategy => this.IsBaseDeReference();

        #region Fonctions parametrées
        private static void Delete(AlteTra.Model.Main.IPaieMainManager mainManager, Valdera.Kernel.Meta.UbiBaseObject.Factory factory, Valdera.Kernel.Sql.SbfSqlParametrizedStatement whereClause)
        {
            // Debug logging of the where clause is off unless the
            // "Paie.ParametrisedRequest.Log.Activated" setting is true. The translated filter
            // string is logged only when a clause is present.
            if (Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue("Paie.ParametrisedRequest.Log.Activated", false))
            {
                Valdera.Kernel.Core.UbiLog.Debug($"WhereClause : {whereClause}");
                if (whereClause != null)
                {
                    Valdera.Kernel.Core.UbiLog.Debug($"WhereClause Traduite : {whereClause.ToFilterString()}");
                }
            }
            // Builds a query context on the given factory and where clause and runs it as a
            // delete. Whatever the clause matches is removed, so an empty clause's reach depends
            // on the query context.
            mainManager.CreateQueryContext()
                .SetMainFactory(factory)
                .SetSqlWhereClause(whereClause)
                .Delete();
        }

        /// <summary>
        /// Typed multi-row query across all nodes. The query cache is off and relations are
        /// allowed, and useInstanceCache is the only switch between the two public GetAll variants.
        /// </summary>
        private static Valdera.Kernel.Collections.UbiList<T> GetAll<T>(AlteTra.Model.Main.IPaieMainManager mainManager, string table, string whereExpression, Valdera.Kernel.Sql.SbfSqlParametrizedStatement whereClause, string orderBy, bool useInstanceCache)
            where T : AlteTra.Model.Main.IPaieTransactable
        {
            if (Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue("Paie.ParametrisedRequest.Log.Activated", false))
            {
                Valdera.Kernel.Core.UbiLog.Debug($"WhereClause : {whereClause}");
                if (whereClause != null)
                {
                    Valdera.Kernel.Core.UbiLog.Debug($"WhereClause Traduite : {whereClause.ToFilterString()}");
                }
            }
            return new Valdera.Kernel.Meta.SbfQueryContext(mainManager, table)
                .SetWhereExpression(whereExpression)
                .SetSqlWhereClause(whereClause)
                .SetOrderByExpression(orderBy)
                .SetQueryTarget(Valdera.Kernel.Meta.SbfQueryContext.QueryTargetEnum.AllNodes)
                .SetUseInstanceCache(useInstanceCache)
                .SetUseQueryCache(false)
                .SetRelationsAreAllowed(true)
                .Query<T>();
        }

        private static object GetFirst(AlteTra.Model.Main.IPaieMainManager mainManager, string table, string whereExpression, Valdera.Kernel.Sql.SbfSqlParametrizedStatement whereClause, string orderBy, bool useInstanceCache)
        {
            if (Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue("Paie.ParametrisedRequest.Log.Activated", false))
            {
                Valdera.Kernel.Core.UbiLog.Debug($"WhereClause : {whereClause}");
                if (whereClause != null)
                {
                    Valdera.Kernel.Core.UbiLog.Debug($"WhereClause Traduite : {whereClause.ToFilterString()}");
                }
            }
            // Same query setup as GetAll but untyped. The whole result is loaded before the first
            // row is taken, so orderBy decides which row is "first".
            var result = new Valdera.Kernel.Meta.SbfQueryContext(mainManager, table)
                .SetWhereExpression(whereExpression)
                .SetSqlWhereClause(whereClause)
                .SetOrderByExpression(orderBy)
                .SetQueryTarget(Valdera.Kernel.Meta.SbfQueryContext.QueryTargetEnum.AllNodes)
                .SetUseInstanceCache(useInstanceCache)
                .SetUseQueryCache(false)
                .SetRelationsAreAllowed(true)
                .Query();
            // An empty result returns null rather than throwing, so callers must test for null.
            if (result.Count > 0)
            {
                return result[0];
            }
            return null;
        }

        /// <summary>
        /// Unique deletes through the local query context. Any other layer sends the factory and
        /// clause to the relay.
        /// </summary>
        public void DeleteQuery(Valdera.Kernel.Meta.UbiBaseObject.Factory factory, Valdera.Kernel.Sql.SbfSqlParametrizedStatement whereClause)
        {
            if (Layer == LayerEnum.Unique)
            {
                Delete(this, factory, whereClause);
            }
            else
            {
                ProxyContext.Relay.GetSubRelay<PaieRelay>().DeleteQuery(factory, whereClause);
            }
        }

        /// <summary>
        /// Variant with the instance cache on (useInstanceCache true), so already-loaded instances
        /// can be reused. It is otherwise identical to GetAllQuery.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<T> GetAllQueryInstanceCache<T>(string table, string whereExpression, Valdera.Kernel.Sql.SbfSqlParametrizedStatement whereClause, string orderBy)
            where T : AlteTra.Model.Main.IPaieTransactable
        {
            if (Layer == LayerEnum.Unique)
            {
                return GetAll<T>(this, table, whereExpression, whereClause, orderBy, true);
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().GetAllQueryInstanceCache<T>(table, whereExpression, whereClause, orderBy);
        }

        /// <summary>
        /// Variant with the instance cache off (useInstanceCache false).
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<T> GetAllQuery<T>(string table, string whereExpression, Valdera.Kernel.Sql.SbfSqlParametrizedStatement whereClause, string orderBy)
            where T : AlteTra.Model.Main.IPaieTransactable
        {
            if (Layer == LayerEnum.Unique)
            {
                return GetAll<T>(this, table, whereExpression, whereClause, orderBy, false);
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().GetAllQuery<T>(table, whereExpression, whereClause, orderBy);
        }

        /// <summary>
        /// Single-row counterpart of GetAllQueryInstanceCache; returns null when nothing matches.
        /// </summary>
        public object GetFirstQueryInstanceCache(string table, string whereExpression, Valdera.Kernel.Sql.SbfSqlParametrizedStatement whereClause, string orderBy)
        {
            if (Layer == LayerEnum.Unique)
            {
                return GetFirst(this, table, whereExpression, whereClause, orderBy, true);
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().GetFirstQueryInstanceCache(table, whereExpression, whereClause, orderBy);
        }

        /// <summary>
        /// Single-row query with the instance cache off; returns null when nothing matches.
        /// </summary>
        public object GetFirstQuery(string table, string whereExpression, Valdera.Kernel.Sql.SbfSqlParametrizedStatement whereClause, string orderBy)
        {
            if (Layer == LayerEnum.Unique)
            {
                return GetFirst(this, table, whereExpression, whereClause, orderBy, false);
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().GetFirstQuery(table, whereExpression, whereClause, orderBy);
        }

        /// <summary>
        /// Converts the Guid to the form the current SQL dialect expects in queries. It uses
        /// MainManager.Cache rather than this.Cache, and other layers ask the relay.
        /// </summary>
        public Guid GetSqlIdForQuery(Guid id)
        {
            if (Layer == LayerEnum.Unique)
            {
                return MainManager.Cache.ConnectionInfo.Dialect.ToDbGuid(id);
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().GetSqlIdForQuery(id);
        }
        #endregion
        
        #region Remontée Bulletins serveur unique
        /// <summary>
        /// Shortest DSN signalement overload, returning bulletins, rubriques, variables, caisses
        /// and contrats as out lists. The Unique path passes MainManager through an as-cast, which
        /// yields null if it is not an IPaieMainManager.
        /// </summary>
        public void GetDonneesBulletinPourDSNSignalement(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Guid? idEtablissement, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.Declarations.DeclarationsHelper.GetDonneesBulletinPourDSNSignalementAppelServeurUniquement(salariePoste, idEtablissement, MainManager as AlteTra.Model.Main.IPaieMainManager, debut, fin, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().GetDonneesBulletinPourDSNSignalement(salariePoste, idEtablissement, debut, fin, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats);
            }
        }
        
        /// <summary>
        /// Adds the rubriques list without contract/employee filtering. The Unique path passes
        /// rubriquesPeriodesRegularisation as null to the helper.
        /// </summary>
        public void GetDonneesBulletinPourDSNSignalement(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Guid? idEtablissement, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.Declarations.DeclarationsHelper.GetDonneesBulletinPourDSNSignalementAppelServeurUniquement(salariePoste, idEtablissement, MainManager as AlteTra.Model.Main.IPaieMainManager, debut, fin, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, out listeBulletinsRubriquesSansFiltrageContratsSalaries, rubriquesPeriodesRegularisation: null);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().GetDonneesBulletinPourDSNSignalement(salariePoste, idEtablissement, debut, fin, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, out listeBulletinsRubriquesSansFiltrageContratsSalaries);
            }
        }
        
        /// <summary>
        /// Full signalement overload. The Unique path forwards the caller's
        /// rubriquesPeriodesRegularisation to the helper unchanged.
        /// </summary>
        public void GetDonneesBulletinPourDSNSignalement(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Guid? idEtablissement, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries, AlteTra.Model.Declarations.RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.Declarations.DeclarationsHelper.GetDonneesBulletinPourDSNSignalementAppelServeurUniquement(salariePoste, idEtablissement, MainManager as AlteTra.Model.Main.IPaieMainManager, debut, fin, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, out listeBulletinsRubriquesSansFiltrageContratsSalaries, rubriquesPeriodesRegularisation);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().GetDonneesBulletinPourDSNSignalement(salariePoste, idEtablissement, debut, fin, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, out listeBulletinsRubriquesSansFiltrageContratsSalaries);
            }
        }
        
        /// <summary>
        /// Monthly DSN overload without regime. decalagePASRAU and isDSNPhaseTroisOuPlus go
        /// straight to the helper or relay.
        /// </summary>
        public void GetDonneesBulletinPourDSNMensuelle(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Guid? idEtablissement, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, bool decalagePASRAU, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.Declarations.DeclarationsHelper.GetDonneesBulletinPourDSNMensuelleAppelServeurUniquement(salariePoste, idEtablissement, MainManager as AlteTra.Model.Main.IPaieMainManager, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().GetDonneesBulletinPourDSNMensuelle(salariePoste, idEtablissement, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus);
            }
        }
        
        /// <summary>
        /// Adds the unfiltered rubriques output. The Unique path passes
        /// rubriquesPeriodesRegularisation as null.
        /// </summary>
        public void GetDonneesBulletinPourDSNMensuelle(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Guid? idEtablissement, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, bool decalagePASRAU, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.Declarations.DeclarationsHelper.GetDonneesBulletinPourDSNMensuelleAppelServeurUniquement(salariePoste, idEtablissement, MainManager as AlteTra.Model.Main.IPaieMainManager, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus, out listeBulletinsRubriquesSansFiltrageContratsSalaries, rubriquesPeriodesRegularisation: null);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().GetDonneesBulletinPourDSNMensuelle(salariePoste, idEtablissement, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus, out listeBulletinsRubriquesSansFiltrageContratsSalaries);
            }
        }
        
        /// <summary>
        /// Full monthly overload without regime; the caller's rubriquesPeriodesRegularisation
        /// reaches the Unique-layer helper.
        /// </summary>
        public void GetDonneesBulletinPourDSNMensuelle(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Guid? idEtablissement, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, bool decalagePASRAU, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries, AlteTra.Model.Declarations.RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.Declarations.DeclarationsHelper.GetDonneesBulletinPourDSNMensuelleAppelServeurUniquement(salariePoste, idEtablissement, MainManager as AlteTra.Model.Main.IPaieMainManager, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus, out listeBulletinsRubriquesSansFiltrageContratsSalaries, rubriquesPeriodesRegularisation);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().GetDonneesBulletinPourDSNMensuelle(salariePoste, idEtablissement, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus, out listeBulletinsRubriquesSansFiltrageContratsSalaries);
            }
        }
        
        /// <summary>
        /// Regime-aware monthly overload. The nullable regime is passed just after idEtablissement
        /// in both the helper and relay calls.
        /// </summary>
        public void GetDonneesBulletinPourDSNMensuelle(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Guid? idEtablissement, AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN? regime, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, bool decalagePASRAU, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.Declarations.DeclarationsHelper.GetDonneesBulletinPourDSNMensuelleAppelServeurUniquement(salariePoste, idEtablissement, regime, MainManager as AlteTra.Model.Main.IPaieMainManager, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().GetDonneesBulletinPourDSNMensuelle(salariePoste, idEtablissement, regime, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus);
            }
        }
        
        /// <summary>
        /// Regime-aware variant with the unfiltered rubriques output. The Unique path passes
        /// rubriquesPeriodesRegularisation as null.
        /// </summary>
        public void GetDonneesBulletinPourDSNMensuelle(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Guid? idEtablissement, AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN? regime, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, bool decalagePASRAU, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.Declarations.DeclarationsHelper.GetDonneesBulletinPourDSNMensuelleAppelServeurUniquement(salariePoste, idEtablissement, regime, MainManager as AlteTra.Model.Main.IPaieMainManager, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus, out listeBulletinsRubriquesSansFiltrageContratsSalaries, rubriquesPeriodesRegularisation: null);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().GetDonneesBulletinPourDSNMensuelle(salariePoste, idEtablissement, regime, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus, out listeBulletinsRubriquesSansFiltrageContratsSalaries);
            }
        }
        
        /// <summary>
        /// Most complete monthly overload: regime, unfiltered rubriques and regularisation periods
        /// all reach the Unique-layer helper.
        /// </summary>
        public void GetDonneesBulletinPourDSNMensuelle(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Guid? idEtablissement, AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN? regime, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, bool decalagePASRAU, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries, AlteTra.Model.Declarations.RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.Declarations.DeclarationsHelper.GetDonneesBulletinPourDSNMensuelleAppelServeurUniquement(salariePoste, idEtablissement, regime, MainManager as AlteTra.Model.Main.IPaieMainManager, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus, out listeBulletinsRubriquesSansFiltrageContratsSalaries, rubriquesPeriodesRegularisation);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().GetDonneesBulletinPourDSNMensuelle(salariePoste, idEtablissement, regime, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus, out listeBulletinsRubriquesSansFiltrageContratsSalaries);
            }
        }
        
        /// <summary>
        /// Bulletin data for one salariePoste over [debut, fin]. pourFiltreRegularisation is a
        /// nullable switch passed through unchanged, and the method returns five out lists.
        /// </summary>
        public void GetDonneesBulletin(AlteTra.Model.Salaries.ISalariePoste salariePoste, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, bool? pourFiltreRegularisation, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.Declarations.DeclarationsHelper.GetDonneesBulletinAppelServeurUniquement(salariePoste, MainManager as AlteTra.Model.Main.IPaieMainManager, debut, fin, pourFiltreRegularisation, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().GetDonneesBulletin(salariePoste, debut, fin, pourFiltreRegularisation, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats);
            }
        }
        
        /// <summary>
        /// Same selection as above but returns only bulletins, rubriques and variables.
        /// </summary>
        public void GetDonneesBulletin(AlteTra.Model.Salaries.ISalariePoste salariePoste, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, bool? pourFiltreRegularisation, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.Declarations.DeclarationsHelper.GetDonneesBulletinAppelServeurUniquement(salariePoste, MainManager as AlteTra.Model.Main.IPaieMainManager, debut, fin, pourFiltreRegularisation, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().GetDonneesBulletin(salariePoste, debut, fin, pourFiltreRegularisation, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables);
            }
        }
        
        /// <summary>
        /// Single-bulletin variant returning just its rubriques and variables.
        /// </summary>
        public void GetDonneesBulletin(AlteTra.Model.Bulletins.IBulletin bulletin, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.Declarations.DeclarationsHelper.GetDonneesBulletinAppelServeurUniquement(bulletin, MainManager as AlteTra.Model.Main.IPaieMainManager, out listeBulletinsRubriques, out listeBulletinsVariables);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().GetDonneesBulletin(bulletin, out listeBulletinsRubriques, out listeBulletinsVariables);
            }
        }
        
        /// <summary>
        /// Single-bulletin data without regularisation; rubriquesPeriodesRegularisation is passed
        /// on in both layers.
        /// </summary>
        public void GetDonneesBulletinSansRegularisation(AlteTra.Model.Bulletins.IBulletin bulletin, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, AlteTra.Model.Declarations.RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.Declarations.DeclarationsHelper.GetDonneesBulletinSansRegularisationAppelServeurUniquement(bulletin, MainManager as AlteTra.Model.Main.IPaieMainManager, out listeBulletinsRubriques, out listeBulletinsVariables, rubriquesPeriodesRegularisation);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().GetDonneesBulletinSansRegularisation(bulletin, out listeBulletinsRubriques, out listeBulletinsVariables, rubriquesPeriodesRegularisation);
            }
        }
        
        /// <summary>
        /// Single-bulletin data with regularisation over the rattachement period
        /// dateDebutRattachement to dateFinRattachement.
        /// </summary>
        public void GetDonneesBulletinAvecRegularisation(AlteTra.Model.Bulletins.IBulletin bulletin, Valdera.Kernel.DateTime.UbiDate dateDebutRattachement, Valdera.Kernel.DateTime.UbiDate dateFinRattachement, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, AlteTra.Model.Declarations.RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.Declarations.DeclarationsHelper.GetDonneesBulletinAvecRegularisationAppelServeurUniquement(bulletin, dateDebutRattachement, dateFinRattachement, MainManager as AlteTra.Model.Main.IPaieMainManager, out listeBulletinsRubriques, out listeBulletinsVariables, rubriquesPeriodesRegularisation);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().GetDonneesBulletinAvecRegularisation(bulletin, dateDebutRattachement, dateFinRattachement, out listeBulletinsRubriques, out listeBulletinsVariables, rubriquesPeriodesRegularisation);
            }
        }
        #endregion
        
        #region Sous-requêtes du Helper DADSU
        /// <summary>
        /// Loads the rubriques of one cached DADSU group. requeteSQL is forwarded as given in both
        /// layers.
        /// </summary>
        public void LoadDADSURubriques(AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUGroupeCached groupeCached, out AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.ListDADSURubriquesCached rubriquesCached, bool requeteSQL)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSURubriquesCachedManager.LoadDADSURubriques(this, groupeCached, out rubriquesCached, requeteSQL);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().LoadDADSURubriques(groupeCached, out rubriquesCached, requeteSQL);
            }
        }
        
        /// <summary>
        /// Loads every group and rubrique of a DADSU in one call. withSalaries and requeteSQL are
        /// forwarded as given.
        /// </summary>
        public void LoadDADSUComplete(AlteTra.Model.DeclarationDADSU.IDADSU dadsu, out AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.ListDADSUGroupesCached groupesCached, out AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.ListDADSURubriquesCached rubriquesCached, bool withSalaries, bool requeteSQL)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSURubriquesCachedManager.LoadDADSUComplete(dadsu, this, out groupesCached, out rubriquesCached, withSalaries, requeteSQL);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().LoadDADSUComplete(dadsu, out groupesCached, out rubriquesCached, withSalaries, requeteSQL);
            }
        }
        
        /// <summary>
        /// Loads only the groups of a DADSU, with no rubriques.
        /// </summary>
        public void LoadDADSUGroupes(AlteTra.Model.DeclarationDADSU.IDADSU dadsu, out AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.ListDADSUGroupesCached groupesCached)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSURubriquesCachedManager.LoadDADSUGroupes(dadsu, this, out groupesCached);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().LoadDADSUGroupes(dadsu, out groupesCached);
            }
        }
        #endregion
        
        #region Sous-requêtes du Helper DSN
        /// <summary>
        /// Loads every group and rubrique of a DSN. The Unique path builds them through
        /// DSNRubriquesCachedManager with this manager.
        /// </summary>
        public void LoadDSNComplete(AlteTra.Model.DeclarationDSN.IDSNAncetre dsn, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNRubriquesCached rubriquesCached, bool withSalaries, bool requeteSQL)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNRubriquesCachedManager.LoadDSNComplete(dsn, this, out groupesCached, out rubriquesCached, withSalaries, requeteSQL);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().LoadDSNComplete(dsn, out groupesCached, out rubriquesCached, withSalaries, requeteSQL);
            }
        }
        
        /// <summary>
        /// Overload taking a DSNCacheGroupeRubrique, which the Unique-layer loader receives
        /// alongside the DSN.
        /// </summary>
        public void LoadDSNComplete(AlteTra.Model.DeclarationDSN.IDSNAncetre dsn, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNRubriquesCached rubriquesCached, AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNCacheGroupeRubrique cacheGroupesRubriques, bool withSalaries, bool requeteSQL)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNRubriquesCachedManager.LoadDSNComplete(dsn, this, out groupesCached, out rubriquesCached, cacheGroupesRubriques, withSalaries, requeteSQL);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().LoadDSNComplete(dsn, out groupesCached, out rubriquesCached, withSalaries, requeteSQL);
            }
        }
        
        /// <summary>
        /// Loads only the main groups of a DSN.
        /// </summary>
        public void LoadDSNGroupesPrincipaux(AlteTra.Model.DeclarationDSN.IDSNAncetre dsn, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached, bool requeteSQL)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNRubriquesCachedManager.LoadDSNGroupesPrincipaux(dsn, this, out groupesCached, requeteSQL);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().LoadDSNGroupesPrincipaux(dsn, out groupesCached, requeteSQL);
            }
        }
        
        /// <summary>
        /// Loads the subgroups and rubriques under one cached DSN group.
        /// </summary>
        public void LoadDSNGroupesRubriques(AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNGroupeCached groupeCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNRubriquesCached rubriquesCached, bool requeteSQL)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNRubriquesCachedManager.LoadDSNGroupesRubriques(this, groupeCached, out groupesCached, out rubriquesCached, requeteSQL);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().LoadDSNGroupesRubriques(groupeCached, out groupesCached, out rubriquesCached, requeteSQL);
            }
        }
        
        /// <summary>
        /// Employee-group variant that accepts a shared DSNCacheGroupeRubrique for the Unique-layer
        /// loader.
        /// </summary>
        public void LoadDSNGroupeSalarieGroupesRubriques(AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNGroupeCached groupeCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNRubriquesCached rubriquesCached, AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNCacheGroupeRubrique cacheGroupeRubrique, bool requeteSQL)
        {
            if (Layer == LayerEnum.Unique)
            {
                AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNRubriquesCachedManager.LoadDSNGroupeSalarieGroupesRubriques(this, groupeCached, out groupesCached, out rubriquesCached, cacheGroupeRubrique, requeteSQL);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().LoadDSNGroupeSalarieGroupesRubriques(groupeCached, out groupesCached, out rubriquesCached, requeteSQL);
            }
        }
        
        public void LoadDSNGroupeSalarieGroupesRubriques(AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNGroupeCached groupeCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNRubriquesCached rubriquesCached, bool requeteSQL)
        {
            // Delegates to the overload above with no shared group/rubrique cache.
            LoadDSNGroupeSalarieGroupesRubriques(groupeCached, out groupesCached, out rubriquesCached, cacheGroupeRubrique: null, requeteSQL);
        }
        #endregion

        /// <summary>
        /// Null when the Orchestra main manager is null or does not implement
        /// ISecuritySecurityManagerProvider, because of the as-cast.
        /// </summary>
        public Valdera.Security.Model.Main.ISecuritySecurityManagerProvider SecurityManagerProvider => this.PaieOrchestraMainManager as Valdera.Security.Model.Main.ISecuritySecurityManagerProvider;

        /// <summary>
        /// Explicit interface implementation that routes IPaieMainManager callers to the inherited
        /// generic BulkDeleteInstances.
        /// </summary>
        void AlteTra.Model.Main.IPaieMainManager.BulkDeleteInstances<InstanceType> () => this.BulkDeleteInstances<InstanceType>();
        
        #region Class 'Factory'
        
        /// Fabrique utilisée par 'MainManager', par définition.
        ///  [Model:'PaieMainManager']
        ///  [Donnée:'_children']
        [System.Serializable()]
        public sealed class Factory : 
                AlteTra.Model.Main.PaieMainManagerModel
        {
            
            /// Constructeur de la fabrique
            /// 
            public Factory(AlteTra.Model.Main.PaieModel model):
                    base(model, typeof(AlteTra.Velnefen.Main.PaieMainManagerObject), "IPaieMainManager")
            {
                // The base constructor registers PaieMainManagerObject under "IPaieMainManager",
                // and SetIsRoot marks this factory as the root. ConstructorUserCode then runs on
                // the finished factory.
                base.SetIsRoot();
                ConstructorUserCode();
            }
            
            /// <summary>
            /// The single place the private constructor is called. The returned object has no
            /// sub-managers until InitMainManager is called on it.
            /// </summary>
            public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
            {
                return new AlteTra.Velnefen.Main.PaieMainManagerObject(this, mainManager);
            }
            
            private void ConstructorUserCode()
            {
            }
        }

        #endregion
    }
}
