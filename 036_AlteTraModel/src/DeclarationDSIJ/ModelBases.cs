/*
 * Defines the metadata models for the DSIJ declaration tables: an abstract manager model and two
 * abstract table models, all built on the kernel's meta layer. The manager's constructor first
 * registers one collection property per sub-table, each naming an index of the child interface. It
 * then calls the abstract InitSubFactories, so that a subclass can fill the twenty sub-model slots
 * through protected setters. The two table models declare their columns as UbiProperty objects in
 * their constructors, set their table name and build typed UbiList collections for their
 * interface. Both table models register under their interface's full name and share the
 * DeclarationDSIJBaseStrings resources.
 */
namespace AlteTra.Model.DeclarationDSIJ {
  using System;

	#region DeclarationDSIJManagerModel

    /// <summary>
    /// Table des managers de la DSIJ
    /// </summary>
    [Serializable]
    public abstract class DeclarationDSIJManagerModel
        : AlteTra.Model.Main.PaieTransactableModel
    {
        #region Members

        #region Local Members

        /// <summary>
        /// Backing fields for the twenty sub-models, one per collection property below. They stay
        /// null until a subclass assigns them through the protected setters, normally inside
        /// InitSubFactories.
        /// </summary>
        private DSIJModel _dSIJModel;
        private DSIJSubrogationModel _dSIJSubrogationModel;
        private DSIJSalarieModel _dSIJSalarieModel;
        private DSIJEmployeurModel _dSIJEmployeurModel;
        private DSIJArretModel _dSIJArretModel;
        private DSIJRevenuModel _dSIJRevenuModel;
        private DSIJEmetteurModel _dSIJEmetteurModel;
        private DSIJInterruptionActiviteModel _dSIJInterruptionActiviteModel;
        private DSIJJustificatifDroitsModel _dSIJJustificatifDroitsModel;
        private SalarieDSIJModel _salarieDSIJModel;
        private EtablissementDSIJModel _etablissementDSIJModel;
        private ParametrageDSIJEmetteurModel _parametrageDSIJEmetteurModel;
        private ParametrageDSIJEmployeurModel _parametrageDSIJEmployeurModel;
        private ParametrageDSIJDestinataireReglementModel _parametrageDSIJDestinataireReglementModel;
        private DSIJEtablissementAttacheModel _dSIJEtablissementAttacheModel;
        private DSIJMedecinTravailModel _dSIJMedecinTravailModel;
        private MedecinTravailDSIJModel _medecinTravailDSIJModel;
        private DSIJInterruptionActivite_ATModel _dSIJInterruptionActivite_ATModel;
        private DSIJPieceJointeModel _dSIJPieceJointeModel;
        private CalculDSIJModel _calculDSIJModel;

        #endregion Local Members

        #endregion Members
		#region Properties

        /// <summary>
        /// Collection descriptors, one per sub-model. They are readonly, so they can only be
        /// assigned in the constructor, and they are all set before InitSubFactories runs, so a
        /// subclass can rely on them there.
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty ColDSIJProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColDSIJSubrogationProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColDSIJSalarieProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColDSIJEmployeurProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColDSIJArretProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColDSIJRevenuProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColDSIJEmetteurProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColDSIJInterruptionActiviteProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColDSIJJustificatifDroitsProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColSalarieDSIJProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColEtablissementDSIJProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColParametrageDSIJEmetteurProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColParametrageDSIJEmployeurProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColParametrageDSIJDestinataireReglementProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColDSIJEtablissementAttacheProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColDSIJMedecinTravailProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColMedecinTravailDSIJProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColDSIJInterruptionActivite_ATProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColDSIJPieceJointeProperty;
        public readonly Valdera.Kernel.Meta.UbiProperty ColCalculDSIJProperty;

        #endregion Properties
        #region Constructeur

        /// <summary>
        /// Assembly-internal entry point that fixes the manager's interface type and both names.
        /// Subclasses that need other values go through the protected overload below.
        /// </summary>
        internal DeclarationDSIJManagerModel( Valdera.Kernel.Meta.UbiBaseWorld world )
            : this( world, typeof( AlteTra.Model.DeclarationDSIJ.IDeclarationDSIJManager ),
            "IDeclarationDSIJManager", "DeclarationDSIJManager"  )
        {
        }

        /// <summary>
        /// Runs in a fixed order: mark the model as a manager, declare the twenty sub-collections,
        /// then let the subclass create its sub-models. Moving InitSubFactories earlier would hand
        /// it null collection descriptors.
        /// </summary>
        protected DeclarationDSIJManagerModel( Valdera.Kernel.Meta.UbiBaseWorld world,  System.Type type, string name, string externalName )
            : base( world, type, name, externalName )
        {
            SetIsManager();

            // Sous collections
            ColDSIJProperty = new Valdera.Kernel.Meta.UbiProperty( this, "dSIJs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSIJ.IdxSecondaryKey(*,*,*,*,*)");
            // Each descriptor's last argument names a child interface and one of its indexes, with
            // one * per key column. Example: DSIJJustificatifDroits builds its secondary key from
            // IdDSIJ and Indice, and its string further down reads IdxSecondaryKey(*,*).
            ColDSIJSubrogationProperty = new Valdera.Kernel.Meta.UbiProperty( this, "dSIJSubrogations", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSIJSubrogation.IdxSecondaryKey(*)");
            ColDSIJSalarieProperty = new Valdera.Kernel.Meta.UbiProperty( this, "dSIJSalaries", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSIJSalarie.IdxSecondaryKey(*)");
            ColDSIJEmployeurProperty = new Valdera.Kernel.Meta.UbiProperty( this, "dSIJEmployeurs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSIJEmployeur.IdxSecondaryKey(*)");
            ColDSIJArretProperty = new Valdera.Kernel.Meta.UbiProperty( this, "dSIJArrets", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSIJArret.IdxSecondaryKey(*)");
            ColDSIJRevenuProperty = new Valdera.Kernel.Meta.UbiProperty( this, "dSIJRevenus", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSIJRevenu.IdxSecondaryKey(*,*,*,*)");
            ColDSIJEmetteurProperty = new Valdera.Kernel.Meta.UbiProperty( this, "dSIJEmetteurs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSIJEmetteur.IdxSecondaryKey(*)");
            ColDSIJInterruptionActiviteProperty = new Valdera.Kernel.Meta.UbiProperty( this, "dSIJInterruptionActivites", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSIJInterruptionActivite.IdxSecondaryKey(*,*)");
            ColDSIJJustificatifDroitsProperty = new Valdera.Kernel.Meta.UbiProperty( this, "dSIJJustificatifDroitss", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSIJJustificatifDroits.IdxSecondaryKey(*,*)");
            ColSalarieDSIJProperty = new Valdera.Kernel.Meta.UbiProperty( this, "salarieDSIJs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ISalarieDSIJ.IdxSecondaryKey(*)");
            ColEtablissementDSIJProperty = new Valdera.Kernel.Meta.UbiProperty( this, "etablissementDSIJs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IEtablissementDSIJ.IdxSecondaryKey(*)");
            // The three Parametrage collections point at the child's IdxPrimaryKey, unlike the
            // others, which use IdxSecondaryKey. A change to a child's key must be matched in its
            // string here.
            ColParametrageDSIJEmetteurProperty = new Valdera.Kernel.Meta.UbiProperty( this, "parametrageDSIJEmetteurs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IParametrageDSIJEmetteur.IdxPrimaryKey(*)");
            ColParametrageDSIJEmployeurProperty = new Valdera.Kernel.Meta.UbiProperty( this, "parametrageDSIJEmployeurs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IParametrageDSIJEmployeur.IdxPrimaryKey(*)");
            ColParametrageDSIJDestinataireReglementProperty = new Valdera.Kernel.Meta.UbiProperty( this, "parametrageDSIJDestinataireReglements", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IParametrageDSIJDestinataireReglement.IdxPrimaryKey(*)");
            ColDSIJEtablissementAttacheProperty = new Valdera.Kernel.Meta.UbiProperty( this, "dSIJEtablissementAttaches", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSIJEtablissementAttache.IdxSecondaryKey(*)");
            ColDSIJMedecinTravailProperty = new Valdera.Kernel.Meta.UbiProperty( this, "dSIJMedecinTravails", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSIJMedecinTravail.IdxSecondaryKey(*)");
            ColMedecinTravailDSIJProperty = new Valdera.Kernel.Meta.UbiProperty( this, "medecinTravailDSIJs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IMedecinTravailDSIJ.IdxSecondaryKey(*)");
            // Three wildcards, so this string expects a three-column secondary key on
            // IDSIJInterruptionActivite_AT.
            ColDSIJInterruptionActivite_ATProperty = new Valdera.Kernel.Meta.UbiProperty( this, "dSIJInterruptionActivite_ATs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSIJInterruptionActivite_AT.IdxSecondaryKey(*,*,*)");
            ColDSIJPieceJointeProperty = new Valdera.Kernel.Meta.UbiProperty( this, "dSIJPieceJointes", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSIJPieceJointe.IdxSecondaryKey(*,*)");
            ColCalculDSIJProperty = new Valdera.Kernel.Meta.UbiProperty( this, "calculDSIJs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ICalculDSIJ.IdxSecondaryKey(*)");

            // This is a virtual call from a base constructor, so the override runs before the
            // derived class's constructor body and field initializers. The override must not
            // depend on state that the derived constructor sets up.
            InitSubFactories();
        }

        #endregion Constructeur
        #region Sub Factory Property Getter / Setter

        /// <summary>
        /// Model de la table DSIJ
        /// </summary>
        public DSIJModel DSIJModel
        {
            // Returns whatever the subclass stored and does no lazy creation, so the result is
            // null if InitSubFactories never set it.
            get
            {
                return _dSIJModel;
            }
            // Protected, so only subclasses can wire a sub-model. Outside code can read the slots
            // but cannot replace them. The same pattern repeats for every property below.
            protected set
            {
                _dSIJModel = value;
            }
        }
        /// <summary>
        /// Model de la table DSIJSubrogation
        /// </summary>
        public DSIJSubrogationModel DSIJSubrogationModel
        {
            get
            {
                return _dSIJSubrogationModel;
            }
            protected set
            {
                _dSIJSubrogationModel = value;
            }
        }
        /// <summary>
        /// Model de la table DSIJSalarie
        /// </summary>
        public DSIJSalarieModel DSIJSalarieModel
        {
            get
            {
                return _dSIJSalarieModel;
            }
            protected set
            {
                _dSIJSalarieModel = value;
            }
        }
        /// <summary>
        /// Model de la table DSIJEmployeur
        /// </summary>
        public DSIJEmployeurModel DSIJEmployeurModel
        {
            get
            {
                return _dSIJEmployeurModel;
            }
            protected set
            {
                _dSIJEmployeurModel = value;
            }
        }
        /// <summary>
        /// Model de la table DSIJArret
        /// </summary>
        public DSIJArretModel DSIJArretModel
        {
            get
            {
                return _dSIJArretModel;
            }
            protected set
            {
                _dSIJArretModel = value;
            }
        }
        /// <summary>
        /// Model de la table DSIJRevenu
        /// </summary>
        public DSIJRevenuModel DSIJRevenuModel
        {
            get
            {
                return _dSIJRevenuModel;
            }
            protected set
            {
                _dSIJRevenuModel = value;
            }
        }
        /// <summary>
        /// Model de la table DSIJEmetteur
        /// </summary>
        public DSIJEmetteurModel DSIJEmetteurModel
        {
            get
            {
                return _dSIJEmetteurModel;
            }
            protected set
            {
                _dSIJEmetteurModel = value;
            }
        }
        /// <summary>
        /// Model de la table DSIJInterruptionActivite
        /// </summary>
        public DSIJInterruptionActiviteModel DSIJInterruptionActiviteModel
        {
            get
            {
                return _dSIJInterruptionActiviteModel;
            }
            protected set
            {
                _dSIJInterruptionActiviteModel = value;
            }
        }
        /// <summary>
        /// Model de la table DSIJJustificatifDroits
        /// </summary>
        public DSIJJustificatifDroitsModel DSIJJustificatifDroitsModel
        {
            get
            {
                return _dSIJJustificatifDroitsModel;
            }
            protected set
            {
                _dSIJJustificatifDroitsModel = value;
            }
        }
        /// <summary>
        /// Model de la table SalarieDSIJ
        /// </summary>
        public SalarieDSIJModel SalarieDSIJModel
        {
            get
            {
                return _salarieDSIJModel;
            }
            protected set
            {
                _salarieDSIJModel = value;
            }
        }
        /// <summary>
        /// Model de la table EtablissementDSIJ
        /// </summary>
        public EtablissementDSIJModel EtablissementDSIJModel
        {
            get
            {
                return _etablissementDSIJModel;
            }
            protected set
            {
                _etablissementDSIJModel = value;
            }
        }
        /// <summary>
        /// Model de la table ParametrageDSIJEmetteur
        /// </summary>
        public ParametrageDSIJEmetteurModel ParametrageDSIJEmetteurModel
        {
            get
            {
                return _parametrageDSIJEmetteurModel;
            }
            protected set
            {
                _parametrageDSIJEmetteurModel = value;
            }
        }
        /// <summary>
        /// Model de la table ParametrageDSIJEmployeur
        /// </summary>
        public ParametrageDSIJEmployeurModel ParametrageDSIJEmployeurModel
        {
            get
            {
                return _parametrageDSIJEmployeurModel;
            }
            protected set
            {
                _parametrageDSIJEmployeurModel = value;
            }
        }
        /// <summary>
        /// Model de la table ParametrageDSIJDestinataireReglement
        /// </summary>
        public ParametrageDSIJDestinataireReglementModel ParametrageDSIJDestinataireReglementModel
        {
            get
            {
                return _parametrageDSIJDestinataireReglementModel;
            }
            protected set
            {
                _parametrageDSIJDestinataireReglementModel = value;
            }
        }
        /// <summary>
        /// Model de la table DSIJEtablissementAttache
        /// </summary>
        public DSIJEtablissementAttacheModel DSIJEtablissementAttacheModel
        {
            get
            {
                return _dSIJEtablissementAttacheModel;
            }
            protected set
            {
                _dSIJEtablissementAttacheModel = value;
            }
        }
        /// <summary>
        /// Model de la table DSIJMedecinTravail
        /// </summary>
        public DSIJMedecinTravailModel DSIJMedecinTravailModel
        {
            get
            {
                return _dSIJMedecinTravailModel;
            }
            protected set
            {
                _dSIJMedecinTravailModel = value;
            }
        }
        /// <summary>
        /// Model de la table MedecinTravailDSIJ
        /// </summary>
        public MedecinTravailDSIJModel MedecinTravailDSIJModel
        {
            get
            {
                return _medecinTravailDSIJModel;
            }
            protected set
            {
                _medecinTravailDSIJModel = value;
            }
        }
        /// <summary>
        /// Model de la table DSIJInterruptionActivite_AT
        /// </summary>
        public DSIJInterruptionActivite_ATModel DSIJInterruptionActivite_ATModel
        {
            get
            {
                return _dSIJInterruptionActivite_ATModel;
            }
            protected set
            {
                _dSIJInterruptionActivite_ATModel = value;
            }
        }
        /// <summary>
        /// Model de la table DSIJPieceJointe
        /// </summary>
        public DSIJPieceJointeModel DSIJPieceJointeModel
        {
            get
            {
                return _dSIJPieceJointeModel;
            }
            protected set
            {
                _dSIJPieceJointeModel = value;
            }
        }
        /// <summary>
        /// Model de la table CalculDSIJ
        /// </summary>
        public CalculDSIJModel CalculDSIJModel
        {
            get
            {
                return _calculDSIJModel;
            }
            // Last of the twenty slots. A new sub-table needs a field, a collection descriptor in
            // the constructor and a property like this one, all kept in step.
            protected set
            {
                _calculDSIJModel = value;
            }
        }

        #endregion Sub Factory Property Getter / Setter
		#region Méthodes Abstraites

        /// <summary>
        /// Subclasses implement this to create each sub-model and assign it through the protected
        /// setters. It runs once, at the end of the base constructor.
        /// </summary>
        protected abstract void InitSubFactories();

		#endregion Méthodes Abstraites

    }

	#endregion DeclarationDSIJManagerModel

	#region CalculDSIJModel 

    /// <summary>
    /// Table permettant de stocker les calculs associés a la DSIJ 
    /// </summary>
    [Serializable]
	public abstract class CalculDSIJModel
		: AlteTra.Model.Declarations.CalculDonneeModel
	{
		/// <summary>
		/// Hook called as the last step of the constructor, after TableName is set. Its body is
		/// empty, so it has no effect today.
		/// </summary>
		private void _constructorUserCode()
		{
		}

		#region Constructeur

		/// <summary>
		/// The external name passed to the base is fixed at "CalculDSIJ" whatever the subclass
		/// supplies. Only the interface type and the name vary.
		/// </summary>
		protected CalculDSIJModel( Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type,
			string name )
			: base( world,  type, name, "CalculDSIJ" )
		{
			// Uses the same literal as the external name, so the table and the model's external
			// name always agree.
			this.TableName = "CalculDSIJ";

			_constructorUserCode();
		}

		#endregion Constructeur
		#region NewCollection

		/// <summary>
		/// Typed convenience overload that returns the collection as a list of ICalculDSIJ.
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<ICalculDSIJ> NewCollection()
        {
			// Casting to UbiDomain makes the call reach the domain's own parameterless
			// NewCollection instead of this method, which would otherwise call itself endlessly.
			// The outer cast throws InvalidCastException unless the result is a
			// UbiList<ICalculDSIJ>, which is the type the override below builds.
			return (Valdera.Kernel.Collections.UbiList<ICalculDSIJ>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
        }

        /// <summary>
        /// The kernel's factory override: whatever contents, sort, restriction and read-only
        /// settings it receives, it always yields a UbiList typed to ICalculDSIJ and bound to this
        /// model.
        /// </summary>
        public override Valdera.Kernel.Collections.UbiCollection NewCollection( object[] contents,  
			Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, 
			object[] restrictingValues, bool readOnly )
		{
			return new Valdera.Kernel.Collections.UbiList<ICalculDSIJ>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly );
		}

		#endregion NewCollection
		#region Abstract Methods

		/// <summary>
		/// The key is the full interface name as a literal string, so renaming or moving
		/// ICalculDSIJ means editing it here as well.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDSIJ.ICalculDSIJ";
		}

		/// <summary>
		/// Shares the DeclarationDSIJ resource set with the other table models in this namespace.
		/// </summary>
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return AlteTra.Model.DeclarationDSIJ.DeclarationDSIJBaseStrings.ResourceManager;
		}

		#endregion Abstract Methods
	}

	#endregion CalculDSIJModel

	#region DSIJJustificatifDroitsModel

    /// <summary>
    /// Table des droits justifiés pour la declaration DSIJ
    /// </summary>
    [Serializable]
    public abstract class DSIJJustificatifDroitsModel
        : AlteTra.Model.Main.PaieTransactableModel
    {
        #region Members

        #region Properties

        /// <summary>
        /// Id de la DSIJ
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty IdDSIJProperty;
        /// <summary>
        /// Periode du justificatif
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty PeriodeProperty;
        /// <summary>
        /// Debut de la période
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty DebutProperty;
        /// <summary>
        /// Fin de la période
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty FinProperty;
        /// <summary>
        /// Heures travaillées
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty HeuresTravailleesProperty;
        /// <summary>
        /// Cotisations
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty CotisationsProperty;
        /// <summary>
        /// Liste d'indice du justificatif
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty IndiceProperty;
        /// <summary>
        /// Link from a justification row to its parent DSIJ, resolved through the parent's
        /// primary-key index on IdDSIJ. It has no column of its own.
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty DSIJProperty;

        #endregion Properties

        /// <summary>
        /// Hook called as the last step of the constructor, after the keys and table name are set.
        /// Its body is empty.
        /// </summary>
        private void _constructorUserCode()
        {
        }

        /// <summary>
        /// Declares the columns in order, then builds the keys, the reference and the table name.
        /// Every property must exist before MakeSecondaryKey and the reference setup can use it.
        /// </summary>
        protected DSIJJustificatifDroitsModel( Valdera.Kernel.Meta.UbiBaseWorld world,  System.Type type, string name )
            : base( world,  type, name, "DSIJJustificatifDroits" )
        {
            // Both IdDSIJ and Indice carry the PrimaryKey flag, so one row is identified by the
            // pair. Example: DSIJ G with Indice 0, 1 and 2 is three rows. A repeated pair would
            // clash on the key.
            IdDSIJProperty         = new Valdera.Kernel.Meta.UbiProperty( this, "IdDSIJ", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.PrimaryKey);
            // The justification period is an optional Int32 column, so it may be null.
            PeriodeProperty        = new Valdera.Kernel.Meta.UbiProperty( this, "Periode", Valdera.Kernel.Core.UbiInteger.Int32Domain.MakeNullable());
            // Debut and Fin use the plain date domain without MakeNullable, unlike Periode. No
            // ordering between them is enforced here.
            DebutProperty          = new Valdera.Kernel.Meta.UbiProperty( this, "Debut", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
            FinProperty            = new Valdera.Kernel.Meta.UbiProperty( this, "Fin", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
            // Hours are stored with 10 digits, 2 of them after the point, so values run up to
            // 99999999.99 (for example 151.67). The Positive flag rejects negative hours. Nullable,
            // as the interface's decimal? (a proof with contributions instead of hours has none).
            HeuresTravailleesProperty = new Valdera.Kernel.Meta.UbiProperty( this, "HeuresTravaillees", Valdera.Kernel.Core.UbiDecimal.Domain.Make(10, 2, true), Valdera.Kernel.Meta.UbiProperty.Flags.Positive);
            // Amounts use 20 digits, 5 of them after the point, under the shared DecimalMontant
            // domain name. Unlike the hours column, no Positive flag is set, so nothing here
            // rejects negative amounts.
            CotisationsProperty    = new Valdera.Kernel.Meta.UbiProperty( this, "Cotisations", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, true, "DecimalMontant"));
            // Not nullable. It is the second half of the key, so each row of a given DSIJ needs a
            // distinct Indice.
            IndiceProperty         = new Valdera.Kernel.Meta.UbiProperty( this, "Indice", Valdera.Kernel.Core.UbiInteger.Int32Domain, Valdera.Kernel.Meta.UbiProperty.Flags.PrimaryKey);
            // The KeyForeign flag and the expression IDSIJ.IdxPrimaryKey(IdDSIJ) tie this row's
            // IdDSIJ value to the primary key of an IDSIJ. IIdxSecondaryKey(*,*) in the manager
            // relies on the same two columns.
            DSIJProperty = new Valdera.Kernel.Meta.UbiProperty(this,"DSIJ",Valdera.Kernel.Meta.UbiBaseObject.DefaultDomain,"IDSIJ.IdxPrimaryKey(IdDSIJ)",  Valdera.Kernel.Meta.UbiProperty.Flags.KeyForeign);

            // Builds the two-column secondary key (IdDSIJ, Indice) that the manager's collection
            // string names with its two wildcards. Changing the column list here breaks that
            // match.
            this.MakeSecondaryKey(new Valdera.Kernel.Meta.UbiProperty[]{IdDSIJProperty, IndiceProperty},true);
            // Declares IdDSIJ as a reference to the InstanceId property of IPaieTransactable,
            // resolved through this model's world object. This ties the column to the identifier
            // of a transactable payroll object.
            IdDSIJProperty.PropertyReferences = new Valdera.Kernel.Meta.UbiPropertyThunk[]{ new Valdera.Kernel.Meta.UbiPropertyThunk( this.WorldObject, "IPaieTransactable", "InstanceId")  };
            // The table name matches the external name passed to the base constructor.
            this.TableName = "DSIJJustificatifDroits";

            _constructorUserCode();
        }

        #endregion Members
        #region NewCollection

        /// <summary>
        /// Typed convenience overload that returns the collection as a list of
        /// IDSIJJustificatifDroits.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<IDSIJJustificatifDroits> NewCollection()
        {
            // base.NewCollection() calls the inherited parameterless version and avoids recursing
            // into this method. The cast fails unless the result is the UbiList type built by the
            // override below.
            return (Valdera.Kernel.Collections.UbiList<IDSIJJustificatifDroits>)base.NewCollection();
        }

        /// <summary>
        /// Always yields a UbiList typed to IDSIJJustificatifDroits and bound to this model,
        /// passing every argument through unchanged.
        /// </summary>
        public override Valdera.Kernel.Collections.UbiCollection NewCollection( object[] contents,
            Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits,
            object[] restrictingValues, bool readOnly )
        {
            return new Valdera.Kernel.Collections.UbiList<IDSIJJustificatifDroits>( this,  contents, sortExpressions, sortBits, restrictingValues, readOnly );
        }

        #endregion NewCollection
        #region Abstract Methods

        /// <summary>
        /// The full interface name as a literal string, which has to follow any rename of
        /// IDSIJJustificatifDroits.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDSIJ.IDSIJJustificatifDroits";
        }

        /// <summary>
        /// Same shared resource set as CalculDSIJModel, so the display strings for both tables live
        /// in DeclarationDSIJBaseStrings.
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager()
        {
            return AlteTra.Model.DeclarationDSIJ.DeclarationDSIJBaseStrings.ResourceManager;
        }

        #endregion Abstract Methods
    }

	#endregion DSIJJustificatifDroitsModel
}
