/*
 * Holds one row of the DUCS pay-item report as plain fields: the pay item, its DUCS code and EDI
 * code, the organism, substitution texts, the format, and nullable flags for the rate and each
 * base or amount. Unlike the DUCS objects built on PaieObject, the values sit in private fields of
 * this instance, not behind model descriptors. Every constructor path ends in the base constructor
 * with a ListeRubriquesDucsModel: the public ones pass the static FACTORY, and subclasses pass
 * their own through the protected one. The nested Factory's CreateObject overloads build rows with
 * or without a main manager.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDUCS.Editions;
namespace AlteTra.Velnefen.DeclarationDUCS.Editions {
#region Entity Model ListeRubriquesDucs

    /// <summary>
    /// Line of the DUCS pay items report: the pay item, its DUCS code and organism, and which of
    /// its amounts and bases the code carries.
    /// </summary>
    [System.Serializable]
    public class ListeRubriquesDucs : PaieSerializableObject, IListeRubriquesDucs
    {
            /// <summary>
            /// The bool parameter only disambiguates the overload that binds FACTORY.
            /// </summary>
            public ListeRubriquesDucs(object parent, UbiMainManager mainManager ) : 
            this(parent, mainManager, true)
        {
        }
            /// <summary>
            /// Builds the record with a null main manager.
            /// </summary>
            public ListeRubriquesDucs( object parent ) : 
            this(parent, null)
        {
        }
            /// <summary>
            /// Always binds the static FACTORY. Subclasses needing another model use the protected
            /// constructor.
            /// </summary>
            private ListeRubriquesDucs(object parent, UbiMainManager mainManager, bool generatedConstructor ) : 
            base(FACTORY, parent, mainManager)
        {
        }
            /// <summary>
            /// Entry point for subclasses that supply their own ListeRubriquesDucsModel.
            /// </summary>
            protected ListeRubriquesDucs(
        ListeRubriquesDucsModel factory, object parent, UbiMainManager mainManager) : 
                base(factory, parent, mainManager)
        {
        }
        
        #region Fields
        
        /// <summary>
        /// Backing fields for the properties below. Nothing in this class fills them, so they stay
        /// null until a caller sets them.
        /// </summary>
        private string _codeRubrique;
        
        private string _libelleRubrique;
        
        private string _codeDucs;
        
        private string _libelleCodeDucs;
        
        private string _codeDucsEDI;
        
        /// <summary>
        /// Nullable, as are the base and amount flags below, so an unset flag stays distinct from
        /// false.
        /// </summary>
        private bool? _tauxAT;
        
        private bool? _base;
        
        private bool? _baseDeplafonnee;
        
        private bool? _basePlafonnee;
        
        private bool? _montantSalarial;
        
        private bool? _montantPatronal;
        
        private bool? _montantPatEtSalDeplaf;
        
        private bool? _montantPatEtSalPlaf;
        
        /// <summary>
        /// Free text; nothing here evaluates or checks it.
        /// </summary>
        private string _codeSub;
        
        private string _qualifiantSubMontant;
        
        private string _qualifiantSubMontant2;
        
        /// <summary>
        /// The format is kept as text, not as a link to a format object.
        /// </summary>
        private string _formatCodeDucs;
        
        private string _codeOrganisme;
        
        private string _libelleOrganisme;
        #endregion // Fields
        
        #region Properties
        
        /// <summary>
        /// A plain pass-through, like every property of this row: there is no validation and no
        /// change notification, and null or empty strings are stored as given.
        /// </summary>
        public string CodeRubrique
        {
            get
            {
                return this._codeRubrique;
            }
            set
            {
                _codeRubrique = value;
            }
        }
        
        public string LibelleRubrique
        {
            get
            {
                return this._libelleRubrique;
            }
            set
            {
                _libelleRubrique = value;
            }
        }
        
        public string CodeDucs
        {
            get
            {
                return this._codeDucs;
            }
            set
            {
                _codeDucs = value;
            }
        }
        
        public string LibelleCodeDucs
        {
            get
            {
                return this._libelleCodeDucs;
            }
            set
            {
                _libelleCodeDucs = value;
            }
        }
        
        public string CodeDucsEDI
        {
            get
            {
                return this._codeDucsEDI;
            }
            set
            {
                _codeDucsEDI = value;
            }
        }
        
        /// <summary>
        /// Returns null until set. A reader must decide how to treat null, for example by testing
        /// TauxAT == true, which treats null as false.
        /// </summary>
        public bool? TauxAT
        {
            get
            {
                return this._tauxAT;
            }
            set
            {
                _tauxAT = value;
            }
        }
        
        /// <summary>
        /// Three states, as for TauxAT: true, false, or null when never set.
        /// </summary>
        public bool? Base
        {
            get
            {
                return this._base;
            }
            set
            {
                _base = value;
            }
        }
        
        public bool? BaseDeplafonnee
        {
            get
            {
                return this._baseDeplafonnee;
            }
            set
            {
                _baseDeplafonnee = value;
            }
        }
        
        public bool? BasePlafonnee
        {
            get
            {
                return this._basePlafonnee;
            }
            set
            {
                _basePlafonnee = value;
            }
        }
        
        public bool? MontantSalarial
        {
            get
            {
                return this._montantSalarial;
            }
            set
            {
                _montantSalarial = value;
            }
        }
        
        public bool? MontantPatronal
        {
            get
            {
                return this._montantPatronal;
            }
            set
            {
                _montantPatronal = value;
            }
        }
        
        /// <summary>
        /// Like the other amount flags, nothing links it to MontantSalarial or MontantPatronal;
        /// each is set on its own.
        /// </summary>
        public bool? MontantPatEtSalDeplaf
        {
            get
            {
                return this._montantPatEtSalDeplaf;
            }
            set
            {
                _montantPatEtSalDeplaf = value;
            }
        }
        
        public bool? MontantPatEtSalPlaf
        {
            get
            {
                return this._montantPatEtSalPlaf;
            }
            set
            {
                _montantPatEtSalPlaf = value;
            }
        }
        
        public string CodeSub
        {
            get
            {
                return this._codeSub;
            }
            set
            {
                _codeSub = value;
            }
        }
        
        /// <summary>
        /// Stored text only. This row does not evaluate it as a script.
        /// </summary>
        public string QualifiantSubMontant
        {
            get
            {
                return this._qualifiantSubMontant;
            }
            set
            {
                _qualifiantSubMontant = value;
            }
        }
        
        public string QualifiantSubMontant2
        {
            get
            {
                return this._qualifiantSubMontant2;
            }
            set
            {
                _qualifiantSubMontant2 = value;
            }
        }
        
        public string FormatCodeDucs
        {
            get
            {
                return this._formatCodeDucs;
            }
            set
            {
                _formatCodeDucs = value;
            }
        }
        
        /// <summary>
        /// Kept as text apart from LibelleOrganisme; nothing here keeps the two consistent.
        /// </summary>
        public string CodeOrganisme
        {
            get
            {
                return this._codeOrganisme;
            }
            set
            {
                _codeOrganisme = value;
            }
        }
        
        public string LibelleOrganisme
        {
            get
            {
                return this._libelleOrganisme;
            }
            set
            {
                _libelleOrganisme = value;
            }
        }
        #endregion // Properties
        
        
        #region Method Redefinition
        #endregion // Method Redefinition
        
        #region Factory

        /// <summary>
        /// Single shared model for this type, created when the class is first used.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        /// <summary>
        /// The model class for these rows. FACTORY is its one shared instance, built through the
        /// public parameterless constructor.
        /// </summary>
        public sealed class Factory : ListeRubriquesDucsModel
        {
            
            /// <summary>
            /// Chains to the private overload; the bool only keeps the two constructor signatures
            /// apart.
            /// </summary>
            public Factory() : 
                    this(true)
            {
            }
            
            /// <summary>
            /// The name "IListeRubriquesDucs" and this type are the registration key. Both must
            /// stay in step with the interface.
            /// </summary>
            private Factory(bool generatedConstructor) : 
                    base("IListeRubriquesDucs", typeof(ListeRubriquesDucs))
            {
            }

            /// <summary>
            /// Whichever Factory instance is called, the row is built through the public
            /// constructors, which bind the static FACTORY rather than this instance.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent ) 
            {
                // Passes a null main manager, matching the single-argument constructor.
                return new ListeRubriquesDucs(parent, null);
            }

            /// <summary>
            /// Two-argument form for callers that hold a main manager.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager ) 
            {
                return new ListeRubriquesDucs(parent, mainManager);
            }
		}

        #endregion // Factory

    }

#endregion // Entity ListeRubriquesDucs
}
