using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Script;

namespace AlteTra.Model.ImportPaie
{
    /// <summary>
    /// <see cref="IPaieTransactableModel"/> implementation to handle <see cref="ImportPaieManager"/> instances.
    /// </summary>
    [Serializable]
    public abstract class ImportPaieManagerModel : AlteTra.Model.Main.PaieTransactableModel
    {
        /// <summary>
        /// Concrete subclasses create the sub-models here, through the protected setters of the
        /// "Sub model factories" region. Any sub-model the override leaves unset stays null, and
        /// its public getter returns null. Because the override is called from the base
        /// constructor, it runs before the subclass constructor body.
        /// </summary>
        protected abstract void InitSubFactories();

        /// <summary>
        /// These backing fields are part of a [Serializable] class, so each sub-model is serialized
        /// along with the manager model. The fields are assigned only through the protected setters
        /// below, and stay null until InitSubFactories sets them.
        /// </summary>
        private DonneeImportModel _donneeImportModel;
        private EtablissementImportModel _etablissementImportModel;
        private SalarieImportModel _salarieImportModel;
        private BulletinImportModel _bulletinImportModel;
        /// <summary>
        /// This field backs the ImportModel property, whose collection is simply named "imports".
        /// </summary>
        private ImportModel _importModel;
        private AdresseImportModel _adresseImportModel;
        private SalarieAdresseImportModel _salarieAdresseImportModel;
        private EtablissementAdresseImportModel _etablissementAdresseImportModel;
        private BulletinRubriqueImportModel _bulletinRubriqueImportModel;
        private DSIJImportModel _dSIJImportModel;
        private BulletinDonneeExterneImportModel _bulletinDonneeExterneImportModel;
        private SalarieDonneeExterneImportModel _salarieDonneeExterneImportModel;
        private EtablissementDonneeExterneImportModel _etablissementDonneeExterneImportModel;
        private HistoriqueImportModel _historiqueImportModel;
        private SalarieHistoriqueImportModel _salarieHistoriqueImportModel;
        private SalarieAbsenceImportModel _salarieAbsenceImportModel;
        private CaisseImportModel _caisseImportModel;
        private CaisseAdresseImportModel _caisseAdresseImportModel;
        private ContratImportModel _contratImportModel;
        private SalarieContratImportModel _salarieContratImportModel;
        private EtablissementContratImportModel _etablissementContratImportModel;
        private AttestationEmployeurImportModel _attestationEmployeurImportModel;
        private LieuTravailImportModel _lieuTravailImportModel;
        private LieuTravailAdresseImportModel _lieuTravailAdresseImportModel;
        private ParametrageCalculImportModel _parametrageCalculImportModel;
        private ParametrageCalculRubriqueImportModel _parametrageCalculRubriqueImportModel;
        /// <summary>
        /// This field is the one sub-model whose type name has no "Import" suffix. It matches the
        /// EmetteurDADSU collection.
        /// </summary>
        private EmetteurDADSUModel _emetteurDADSUModel;
        private ParametrageCalculVariableImportModel _parametrageCalculVariableImportModel;
        private BulletinVariableImportModel _bulletinVariableImportModel;
        private RubriqueImportModel _rubriqueImportModel;
        private VariableImportModel _variableImportModel;
        private DADSUImportModel _dADSUImportModel;
        
        /// <summary>
        /// Initializing constructor.
        /// </summary>
        internal ImportPaieManagerModel(UbiBaseWorld world) : this(world, typeof(IImportPaieManager), "IImportPaieManager", "ImportPaieManager")
        { }

        /// <summary>
        /// Internal constructor.
        /// </summary>
        /// <param name="world">World</param>
        /// <param name="type">Type</param>
        /// <param name="name">Name</param>
        /// <param name="externalName">ExternalName</param>
        protected ImportPaieManagerModel(UbiBaseWorld world, Type type, string name, string externalName)
            : base(world, type, name, externalName)
        {
            // The model is flagged as a manager before any collection property is declared on it.
            // The properties below are therefore always created against a model that already
            // carries that flag.
            SetIsManager();
            
            // Each collection is declared by a string name, the default collection domain and an
            // index expression over its element interface's primary key. Neither string is checked
            // by the compiler, so the name and the interface in the expression must be kept
            // consistent by hand. For example, "donneeImports" pairs with
            // "IDonneeImport.IdxPrimaryKey(*)".
            ColDonneeImportProperty = new UbiProperty(this, "donneeImports", UbiCollection.DefaultDomain, "IDonneeImport.IdxPrimaryKey(*)");
            ColEtablissementImportProperty = new UbiProperty(this, "etablissementImports", UbiCollection.DefaultDomain, "IEtablissementImport.IdxPrimaryKey(*)");
            ColSalarieImportProperty = new UbiProperty(this, "salarieImports", UbiCollection.DefaultDomain, "ISalarieImport.IdxPrimaryKey(*)");
            ColBulletinImportProperty = new UbiProperty(this, "bulletinImports", UbiCollection.DefaultDomain, "IBulletinImport.IdxPrimaryKey(*)");
            // The plain "imports" collection holds IImport records. It follows the same naming
            // pattern with no entity prefix.
            ColImportProperty = new UbiProperty(this, "imports", UbiCollection.DefaultDomain, "IImport.IdxPrimaryKey(*)");
            ColAdresseImportProperty = new UbiProperty(this, "adresseImports", UbiCollection.DefaultDomain, "IAdresseImport.IdxPrimaryKey(*)");
            ColSalarieAdresseImportProperty = new UbiProperty(this, "salarieAdresseImports", UbiCollection.DefaultDomain, "ISalarieAdresseImport.IdxPrimaryKey(*)");
            ColEtablissementAdresseImportProperty = new UbiProperty(this, "etablissementAdresseImports", UbiCollection.DefaultDomain, "IEtablissementAdresseImport.IdxPrimaryKey(*)");
            ColBulletinRubriqueImportProperty = new UbiProperty(this, "bulletinRubriqueImports", UbiCollection.DefaultDomain, "IBulletinRubriqueImport.IdxPrimaryKey(*)");
            // Only the first letter of the interface name is lowered to form the collection name,
            // so "IDSIJImport" gives "dSIJImports" rather than "dsijImports". Code that looks
            // collections up by name must use this exact casing.
            ColDSIJImportProperty = new UbiProperty(this, "dSIJImports", UbiCollection.DefaultDomain, "IDSIJImport.IdxPrimaryKey(*)");
            ColBulletinDonneeExterneImportProperty = new UbiProperty(this, "bulletinDonneeExterneImports", UbiCollection.DefaultDomain, "IBulletinDonneeExterneImport.IdxPrimaryKey(*)");
            ColSalarieDonneeExterneImportProperty = new UbiProperty(this, "salarieDonneeExterneImports", UbiCollection.DefaultDomain, "ISalarieDonneeExterneImport.IdxPrimaryKey(*)");
            ColEtablissementDonneeExterneImportProperty = new UbiProperty(this, "etablissementDonneeExterneImports", UbiCollection.DefaultDomain, "IEtablissementDonneeExterneImport.IdxPrimaryKey(*)");
            ColHistoriqueImportProperty = new UbiProperty(this, "historiqueImports", UbiCollection.DefaultDomain, "IHistoriqueImport.IdxPrimaryKey(*)");
            ColSalarieHistoriqueImportProperty = new UbiProperty(this, "salarieHistoriqueImports", UbiCollection.DefaultDomain, "ISalarieHistoriqueImport.IdxPrimaryKey(*)");
            ColSalarieAbsenceImportProperty = new UbiProperty(this, "salarieAbsenceImports", UbiCollection.DefaultDomain, "ISalarieAbsenceImport.IdxPrimaryKey(*)");
            ColCaisseImportProperty = new UbiProperty(this, "caisseImports", UbiCollection.DefaultDomain, "ICaisseImport.IdxPrimaryKey(*)");
            ColCaisseAdresseImportProperty = new UbiProperty(this, "caisseAdresseImports", UbiCollection.DefaultDomain, "ICaisseAdresseImport.IdxPrimaryKey(*)");
            ColContratImportProperty = new UbiProperty(this, "contratImports", UbiCollection.DefaultDomain, "IContratImport.IdxPrimaryKey(*)");
            ColSalarieContratImportProperty = new UbiProperty(this, "salarieContratImports", UbiCollection.DefaultDomain, "ISalarieContratImport.IdxPrimaryKey(*)");
            ColEtablissementContratImportProperty = new UbiProperty(this, "etablissementContratImports", UbiCollection.DefaultDomain, "IEtablissementContratImport.IdxPrimaryKey(*)");
            ColAttestationEmployeurImportProperty = new UbiProperty(this, "attestationEmployeurImports", UbiCollection.DefaultDomain, "IAttestationEmployeurImport.IdxPrimaryKey(*)");
            ColLieuTravailImportProperty = new UbiProperty(this, "lieuTravailImports", UbiCollection.DefaultDomain, "ILieuTravailImport.IdxPrimaryKey(*)");
            ColLieuTravailAdresseImportProperty = new UbiProperty(this, "lieuTravailAdresseImports", UbiCollection.DefaultDomain, "ILieuTravailAdresseImport.IdxPrimaryKey(*)");
            ColParametrageCalculImportProperty = new UbiProperty(this, "parametrageCalculImports", UbiCollection.DefaultDomain, "IParametrageCalculImport.IdxPrimaryKey(*)");
            ColParametrageCalculRubriqueImportProperty = new UbiProperty(this, "parametrageCalculRubriqueImports", UbiCollection.DefaultDomain, "IParametrageCalculRubriqueImport.IdxPrimaryKey(*)");
            // This collection and its element interface carry no "Import" suffix, unlike every
            // other entry. Its name is "emetteurDADSUs" and its index is on IEmetteurDADSU.
            ColEmetteurDADSUProperty = new UbiProperty(this, "emetteurDADSUs", UbiCollection.DefaultDomain, "IEmetteurDADSU.IdxPrimaryKey(*)");
            ColParametrageCalculVariableImportProperty = new UbiProperty(this, "parametrageCalculVariableImports", UbiCollection.DefaultDomain, "IParametrageCalculVariableImport.IdxPrimaryKey(*)");
            ColBulletinVariableImportProperty = new UbiProperty(this, "bulletinVariableImports", UbiCollection.DefaultDomain, "IBulletinVariableImport.IdxPrimaryKey(*)");
            ColRubriqueImportProperty = new UbiProperty(this, "rubriqueImports", UbiCollection.DefaultDomain, "IRubriqueImport.IdxPrimaryKey(*)");
            ColVariableImportProperty = new UbiProperty(this, "variableImports", UbiCollection.DefaultDomain, "IVariableImport.IdxPrimaryKey(*)");
            // The same first-letter lowering gives "dADSUImports" for IDADSUImport.
            ColDADSUImportProperty = new UbiProperty(this, "dADSUImports", UbiCollection.DefaultDomain, "IDADSUImport.IdxPrimaryKey(*)");

            // This virtual call runs from the base constructor, so the subclass override executes
            // before the subclass constructor body has run. Any state the override reads must
            // already exist through field initializers or be set up inside the override itself. It
            // is placed after every collection property is assigned, so sub-models created here
            // can already refer to those properties. Moving it above the property assignments
            // would hand them null references.
            InitSubFactories();
        }
      
        #region Collection properties

        /// <summary>
        /// Property containing the list of all <c>IDonneeImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColDonneeImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IEtablissementImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColEtablissementImportProperty;

        /// <summary>
        /// Property containing the list of all <c>ISalarieImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColSalarieImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IBulletinImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColBulletinImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IAdresseImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColAdresseImportProperty;

        /// <summary>
        /// Property containing the list of all <c>ISalarieAdresseImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColSalarieAdresseImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IEtablissementAdresseImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColEtablissementAdresseImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IBulletinRubriqueImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColBulletinRubriqueImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IDSIJImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColDSIJImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IBulletinDonneeExterneImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColBulletinDonneeExterneImportProperty;

        /// <summary>
        /// Property containing the list of all <c>ISalarieDonneeExterneImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColSalarieDonneeExterneImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IEtablissementDonneeExterneImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColEtablissementDonneeExterneImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IHistoriqueImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColHistoriqueImportProperty;

        /// <summary>
        /// Property containing the list of all <c>ISalarieHistoriqueImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColSalarieHistoriqueImportProperty;

        /// <summary>
        /// Property containing the list of all <c>ISalarieAbsenceImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColSalarieAbsenceImportProperty;

        /// <summary>
        /// Property containing the list of all <c>ICaisseImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColCaisseImportProperty;

        /// <summary>
        /// Property containing the list of all <c>ICaisseAdresseImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColCaisseAdresseImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IContratImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColContratImportProperty;

        /// <summary>
        /// Property containing the list of all <c>ISalarieContratImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColSalarieContratImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IEtablissementContratImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColEtablissementContratImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IAttestationEmployeurImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColAttestationEmployeurImportProperty;

        /// <summary>
        /// Property containing the list of all <c>ILieuTravailImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColLieuTravailImportProperty;

        /// <summary>
        /// Property containing the list of all <c>ILieuTravailAdresseImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColLieuTravailAdresseImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IParametrageCalculImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColParametrageCalculImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IParametrageCalculRubriqueImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColParametrageCalculRubriqueImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IEmetteurDADSU</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColEmetteurDADSUProperty;

        /// <summary>
        /// Property containing the list of all <c>IParametrageCalculVariableImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColParametrageCalculVariableImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IBulletinVariableImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColBulletinVariableImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IRubriqueImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColRubriqueImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IVariableImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColVariableImportProperty;

        /// <summary>
        /// Property containing the list of all <c>IDADSUImport</c> stored against this <see cref="IImportPaieManager"/> instance.
        /// </summary>
        public readonly UbiProperty ColDADSUImportProperty;

        #endregion

        #region Sub model factories

        /// <summary>
        /// Sub model (Specialization for IDonneeImport).
        /// </summary>
        public DonneeImportModel DonneeImportModel
        {
            // The getter returns null until the subclass's InitSubFactories assigns this
            // sub-model. Callers reached during construction, before that assignment, see null.
            get { return _donneeImportModel; }
            // The setter is protected, so only this class and its subclasses can replace the
            // sub-model. The intended place to set it is the InitSubFactories override.
            protected set { _donneeImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IEtablissementImport).
        /// </summary>
        public EtablissementImportModel EtablissementImportModel
        {
            get { return _etablissementImportModel; }
            protected set { _etablissementImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for ISalarieImport).
        /// </summary>
        public SalarieImportModel SalarieImportModel
        {
            get { return _salarieImportModel; }
            protected set { _salarieImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IBulletinImport).
        /// </summary>
        public BulletinImportModel BulletinImportModel
        {
            get { return _bulletinImportModel; }
            protected set { _bulletinImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IImport).
        /// </summary>
        public ImportModel ImportModel
        {
            // The ImportModel sub-model pairs with the "imports" collection declared in the
            // constructor.
            get { return _importModel; }
            protected set { _importModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IAdresseImport).
        /// </summary>
        public AdresseImportModel AdresseImportModel
        {
            get { return _adresseImportModel; }
            protected set { _adresseImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for ISalarieAdresseImport).
        /// </summary>
        public SalarieAdresseImportModel SalarieAdresseImportModel
        {
            get { return _salarieAdresseImportModel; }
            protected set { _salarieAdresseImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IEtablissementAdresseImport).
        /// </summary>
        public EtablissementAdresseImportModel EtablissementAdresseImportModel
        {
            get { return _etablissementAdresseImportModel; }
            protected set { _etablissementAdresseImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IBulletinRubriqueImport).
        /// </summary>
        public BulletinRubriqueImportModel BulletinRubriqueImportModel
        {
            get { return _bulletinRubriqueImportModel; }
            protected set { _bulletinRubriqueImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IDSIJImport).
        /// </summary>
        public DSIJImportModel DSIJImportModel
        {
            // The DSIJImportModel property is backed by _dSIJImportModel, named with the same
            // first-letter lowering as the "dSIJImports" collection.
            get { return _dSIJImportModel; }
            protected set { _dSIJImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IBulletinDonneeExterneImport).
        /// </summary>
        public BulletinDonneeExterneImportModel BulletinDonneeExterneImportModel
        {
            get { return _bulletinDonneeExterneImportModel; }
            protected set { _bulletinDonneeExterneImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for ISalarieDonneeExterneImport).
        /// </summary>
        public SalarieDonneeExterneImportModel SalarieDonneeExterneImportModel
        {
            get { return _salarieDonneeExterneImportModel; }
            protected set { _salarieDonneeExterneImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IEtablissementDonneeExterneImport).
        /// </summary>
        public EtablissementDonneeExterneImportModel EtablissementDonneeExterneImportModel
        {
            get { return _etablissementDonneeExterneImportModel; }
            protected set { _etablissementDonneeExterneImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IHistoriqueImport).
        /// </summary>
        public HistoriqueImportModel HistoriqueImportModel
        {
            get { return _historiqueImportModel; }
            protected set { _historiqueImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for ISalarieHistoriqueImport).
        /// </summary>
        public SalarieHistoriqueImportModel SalarieHistoriqueImportModel
        {
            get { return _salarieHistoriqueImportModel; }
            protected set { _salarieHistoriqueImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for ISalarieAbsenceImport).
        /// </summary>
        public SalarieAbsenceImportModel SalarieAbsenceImportModel
        {
            get { return _salarieAbsenceImportModel; }
            protected set { _salarieAbsenceImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for ICaisseImport).
        /// </summary>
        public CaisseImportModel CaisseImportModel
        {
            get { return _caisseImportModel; }
            protected set { _caisseImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for ICaisseAdresseImport).
        /// </summary>
        public CaisseAdresseImportModel CaisseAdresseImportModel
        {
            get { return _caisseAdresseImportModel; }
            protected set { _caisseAdresseImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IContratImport).
        /// </summary>
        public ContratImportModel ContratImportModel
        {
            get { return _contratImportModel; }
            protected set { _contratImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for ISalarieContratImport).
        /// </summary>
        public SalarieContratImportModel SalarieContratImportModel
        {
            get { return _salarieContratImportModel; }
            protected set { _salarieContratImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IEtablissementContratImport).
        /// </summary>
        public EtablissementContratImportModel EtablissementContratImportModel
        {
            get { return _etablissementContratImportModel; }
            protected set { _etablissementContratImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IAttestationEmployeurImport).
        /// </summary>
        public AttestationEmployeurImportModel AttestationEmployeurImportModel
        {
            get { return _attestationEmployeurImportModel; }
            protected set { _attestationEmployeurImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for ILieuTravailImport).
        /// </summary>
        public LieuTravailImportModel LieuTravailImportModel
        {
            get { return _lieuTravailImportModel; }
            protected set { _lieuTravailImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for ILieuTravailAdresseImport).
        /// </summary>
        public LieuTravailAdresseImportModel LieuTravailAdresseImportModel
        {
            get { return _lieuTravailAdresseImportModel; }
            protected set { _lieuTravailAdresseImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IParametrageCalculImport).
        /// </summary>
        public ParametrageCalculImportModel ParametrageCalculImportModel
        {
            get { return _parametrageCalculImportModel; }
            protected set { _parametrageCalculImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IParametrageCalculRubriqueImport).
        /// </summary>
        public ParametrageCalculRubriqueImportModel ParametrageCalculRubriqueImportModel
        {
            get { return _parametrageCalculRubriqueImportModel; }
            protected set { _parametrageCalculRubriqueImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IEmetteurDADSU).
        /// </summary>
        public EmetteurDADSUModel EmetteurDADSUModel
        {
            // The EmetteurDADSUModel sub-model pairs with the "emetteurDADSUs" collection. Like
            // that collection, it has no "Import" suffix.
            get { return _emetteurDADSUModel; }
            protected set { _emetteurDADSUModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IParametrageCalculVariableImport).
        /// </summary>
        public ParametrageCalculVariableImportModel ParametrageCalculVariableImportModel
        {
            get { return _parametrageCalculVariableImportModel; }
            protected set { _parametrageCalculVariableImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IBulletinVariableImport).
        /// </summary>
        public BulletinVariableImportModel BulletinVariableImportModel
        {
            get { return _bulletinVariableImportModel; }
            protected set { _bulletinVariableImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IRubriqueImport).
        /// </summary>
        public RubriqueImportModel RubriqueImportModel
        {
            get { return _rubriqueImportModel; }
            protected set { _rubriqueImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IVariableImport).
        /// </summary>
        public VariableImportModel VariableImportModel
        {
            get { return _variableImportModel; }
            protected set { _variableImportModel = value; }
        }

        /// <summary>
        /// Sub model (Specialization for IDADSUImport).
        /// </summary>
        public DADSUImportModel DADSUImportModel
        {
            // The DADSUImportModel property is backed by _dADSUImportModel, following the same
            // casing as the "dADSUImports" collection.
            get { return _dADSUImportModel; }
            protected set { _dADSUImportModel = value; }
        }

        #endregion
    }
}
