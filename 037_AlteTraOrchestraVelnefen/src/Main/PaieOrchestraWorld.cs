/*
 * A singleton metadata root: the static constructor first touches the tenant world singleton, then
 * builds the one instance and stores it in PaieOrchestraModel.Instance. The private constructor
 * builds every manager factory, passing itself, registers the shared domain factory, adds the
 * sequence manager factory only on the server side, and runs Verify last. The overridden model
 * properties then return those same factory objects under their typed model names, the root and
 * main manager properties both returning the main manager factory.
 */
namespace AlteTra.Orchestra.Velnefen.Main
{
    using Sage.Components.Tenant.Velnefen.Main;
    using AlteTra.Orchestra.Velnefen.Administration;
    using AlteTra.Orchestra.Velnefen.Autorisations;
    using AlteTra.Orchestra.Velnefen.Exploitation;
    using AlteTra.Orchestra.Velnefen.IsisCiel;
    using AlteTra.Orchestra.Velnefen.MasterData;
    using AlteTra.Orchestra.Velnefen.Modelisation;
    using AlteTra.Orchestra.Velnefen.Traitements;
    using AlteTra.Orchestra.Velnefen.Validations;
    using AlteTra.Orchestra.Model.Administration;
    using AlteTra.Orchestra.Model.Autorisations;
    using AlteTra.Orchestra.Model.Exploitation;
    using AlteTra.Orchestra.Model.IsisCiel;
    using AlteTra.Orchestra.Model.Main;
    using AlteTra.Orchestra.Model.MasterData;
    using AlteTra.Orchestra.Model.Modelisation;
    using AlteTra.Orchestra.Model.Traitements;
    using AlteTra.Orchestra.Model.Validations;
    using Valdera.Kernel.Meta;

    /// <summary>
    /// Metadata root of the central store: holds the factories of its managers and imports the
    /// tenant world.
    /// </summary>
    public sealed class PaieOrchestraWorld : PaieOrchestraModel
    {
        /// <summary>
        /// The tenant world is built first, so the imported model the base constructor reads is set.
        /// </summary>
        static PaieOrchestraWorld()
        {
            // The value is stored in an unused local because C# does not accept a bare property
            // read as a statement; the read itself is what forces the tenant world to exist first.
            SbfTenantWorld tenantWorld = Sage.Components.Tenant.Velnefen.Main.SbfTenantWorld.Instance;
            // Goes through the private setter, so the value lands in PaieOrchestraModel.Instance.
            Instance = new PaieOrchestraWorld();
        }

        /// <summary>
        /// Each readonly field is set once in the constructor and never changed.
        /// </summary>
        private readonly PaieOrchestraMainManagerObject.Factory _mainManagerModel;
        private readonly AdministrationManagerObject.Factory _administrationModel;
        private readonly ValidationsManagerObject.Factory _validationsModel;
        private readonly TraitementsManagerObject.Factory _traitementsModel;
        private readonly AutorisationsManagerObject.Factory _autorisationsModel;
        private readonly ExploitationManagerObject.Factory _exploitationModel;
        private readonly IsisCielManagerObject.Factory _isisCielModel;
        private readonly MasterDataManagerObject.Factory _masterDataModel;
        private readonly ModelisationManagerObject.Factory _modelisationModel;

        /// <summary>
        /// The factories are built before Verify runs, so the consistency check sees every model.
        /// </summary>
        private PaieOrchestraWorld()
        {
            // Each factory receives this world while it is still being built, so during the
            // earlier constructors later fields such as _mainManagerModel are still null.
            _administrationModel = new AdministrationManagerObject.Factory(this);
            _validationsModel = new ValidationsManagerObject.Factory(this);
            _traitementsModel = new TraitementsManagerObject.Factory(this);
            _autorisationsModel = new AutorisationsManagerObject.Factory(this);
            _exploitationModel = new ExploitationManagerObject.Factory(this);
            _isisCielModel = new IsisCielManagerObject.Factory(this);
            _masterDataModel = new MasterDataManagerObject.Factory(this);
            _modelisationModel = new ModelisationManagerObject.Factory(this);
            _mainManagerModel = new PaieOrchestraMainManagerObject.Factory(this);

            // Add domain used
            AddDomain(BaseSocieteDto.FACTORY);

            // Sequences (company, account and message codes) are managed on the server side only, as
            // in the payroll world.
            if (Valdera.Kernel.Core.UbiCore.IsServerSide)
            {
                // On the client side no sequence manager factory is created.
                CreateSequenceManagerFactory();
            }

            // Consistency check
            Verify();
        }

        /// <summary>
        /// Same object as MainManagerModel, exposed under the root factory type.
        /// </summary>
        public override SbfBaseMainManager.Factory RootFactory { get { return _mainManagerModel; } }

        public override PaieOrchestraMainManagerModel MainManagerModel { get { return _mainManagerModel; } }

        public override AdministrationManagerModel AdministrationModel { get { return _administrationModel; } }

        public override ValidationsManagerModel ValidationsModel { get { return _validationsModel; } }

        public override TraitementsManagerModel TraitementsModel { get { return _traitementsModel; } }

        public override AutorisationsManagerModel AutorisationsModel { get { return _autorisationsModel; } }

        public override ExploitationManagerModel ExploitationModel { get { return _exploitationModel; } }

        public override IsisCielManagerModel IsisCielModel { get { return _isisCielModel; } }

        public override MasterDataManagerModel MasterDataModel { get { return _masterDataModel; } }

        public override ModelisationManagerModel ModelisationModel { get { return _modelisationModel; } }

        /// <summary>
        /// The imported tenant world.
        /// </summary>
        public SbfTenantWorld SbfTenantWorld { get { return Sage.Components.Tenant.Velnefen.Main.SbfTenantWorld.Instance; } }

        /// <summary>
        /// Singleton instance, shared with PaieOrchestraModel.Instance.
        /// </summary>
        public static new PaieOrchestraWorld Instance
        {
            // Reading this property first runs the static constructor, which has stored a
            // PaieOrchestraWorld there, so the cast holds for that stored instance.
            get { return (PaieOrchestraWorld)PaieOrchestraModel.Instance; }
            private set { PaieOrchestraModel.Instance = value; }
        }
    }
}
