/*
 * Holds one line of the DUCS retirement pay items report as eleven string properties, with no
 * logic beyond storing them. Every instance is tied to a model: the public constructors bind the
 * static FACTORY, and the nested Factory registers the type under its interface name and builds
 * instances through two CreateObject overloads, with or without a main manager. The DUCS editions
 * manager's factory assigns FACTORY to its ListeRubriquesDucsRetraiteModel in InitSubFactories, so
 * that manager's retirement report model is this shared instance.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDUCS.Editions;
namespace AlteTra.Velnefen.DeclarationDUCS.Editions {
#region Entity Model ListeRubriquesDucsRetraite

    /// <summary>
    /// Line of the DUCS retirement pay items report: the pay item, its organism and its population,
    /// base and contribution codes.
    /// </summary>
    [System.Serializable]
    public class ListeRubriquesDucsRetraite : PaieSerializableObject, IListeRubriquesDucsRetraite
    {
            /// <summary>
            /// The bool parameter only disambiguates the overload that binds FACTORY.
            /// </summary>
            public ListeRubriquesDucsRetraite(object parent, UbiMainManager mainManager ) : 
            this(parent, mainManager, true)
        {
        }
            /// <summary>
            /// Builds the record with a null main manager.
            /// </summary>
            public ListeRubriquesDucsRetraite( object parent ) : 
            this(parent, null)
        {
        }
            /// <summary>
            /// Always binds the static FACTORY. Subclasses needing another model use the protected
            /// constructor.
            /// </summary>
            private ListeRubriquesDucsRetraite(object parent, UbiMainManager mainManager, bool generatedConstructor ) : 
            base(FACTORY, parent, mainManager)
        {
        }
            /// <summary>
            /// Entry point for subclasses that supply their own ListeRubriquesDucsRetraiteModel.
            /// </summary>
            protected ListeRubriquesDucsRetraite(
        ListeRubriquesDucsRetraiteModel factory, object parent, UbiMainManager mainManager) : 
                base(factory, parent, mainManager)
        {
        }
        
        #region Fields
        
        /// <summary>
        /// Every field starts null and changes only through its property; no setter checks, trims
        /// or converts, so null and empty strings reach the report exactly as they were set.
        /// </summary>
        private string _codeRubrique;
        
        /// <summary>
        /// The organism code and its label below are stored separately, and nothing here keeps them
        /// consistent with each other.
        /// </summary>
        private string _codeOrganisme;
        
        private string _libelleOrganisme;
        
        /// <summary>
        /// The pay item label is independent of CodeRubrique; setting one never updates the other.
        /// </summary>
        private string _libelleRubrique;
        
        private string _codePopulationNorme;
        
        /// <summary>
        /// The two population codes are distinct values with no link enforced between them, so
        /// either may be set while the other stays null.
        /// </summary>
        private string _codePopulationInstitution;
        
        private string _codeAssiette;
        
        /// <summary>
        /// This qualifier sits beside CodeAssiette with no check that the two are set together.
        /// </summary>
        private string _qualifiantAssiette;
        
        private string _codeConditionSpecialeCotisation;
        
        private string _qualifiantLigneCotisation;
        
        /// <summary>
        /// Like the other fields, this one has no default, so a line built without it reports null.
        /// </summary>
        private string _qualifiantAGFFAPEC;
        #endregion // Fields
        
        #region Properties
        
        /// <summary>
        /// Each property is a plain read/write pass-through, so a read returns the last value
        /// written, or null if none was written.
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
        
        public string CodePopulationNorme
        {
            get
            {
                return this._codePopulationNorme;
            }
            set
            {
                _codePopulationNorme = value;
            }
        }
        
        public string CodePopulationInstitution
        {
            get
            {
                return this._codePopulationInstitution;
            }
            set
            {
                _codePopulationInstitution = value;
            }
        }
        
        public string CodeAssiette
        {
            get
            {
                return this._codeAssiette;
            }
            set
            {
                _codeAssiette = value;
            }
        }
        
        public string QualifiantAssiette
        {
            get
            {
                return this._qualifiantAssiette;
            }
            set
            {
                _qualifiantAssiette = value;
            }
        }
        
        public string CodeConditionSpecialeCotisation
        {
            get
            {
                return this._codeConditionSpecialeCotisation;
            }
            set
            {
                _codeConditionSpecialeCotisation = value;
            }
        }
        
        public string QualifiantLigneCotisation
        {
            get
            {
                return this._qualifiantLigneCotisation;
            }
            set
            {
                _qualifiantLigneCotisation = value;
            }
        }
        
        public string QualifiantAGFFAPEC
        {
            get
            {
                return this._qualifiantAGFFAPEC;
            }
            set
            {
                _qualifiantAGFFAPEC = value;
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
        /// The only instance created in this file is FACTORY; the editions manager's
        /// InitSubFactories takes that same object rather than building a new model.
        /// </summary>
        public sealed class Factory : ListeRubriquesDucsRetraiteModel
        {
            
            /// <summary>
            /// Delegates to the private overload, which holds the base call carrying the
            /// registration name and type.
            /// </summary>
            public Factory() : 
                    this(true)
            {
            }
            
            /// <summary>
            /// The name "IListeRubriquesDucsRetraite" and this type are the registration key. Both must
            /// stay in step with the interface.
            /// </summary>
            private Factory(bool generatedConstructor) : 
                    base("IListeRubriquesDucsRetraite", typeof(ListeRubriquesDucsRetraite))
            {
            }

            /// <summary>
            /// Both overloads always build a plain ListeRubriquesDucsRetraite, never a subclass.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent ) 
            {
                // Passes a null main manager, matching the single-argument constructor.
                return new ListeRubriquesDucsRetraite(parent, null);
            }

            /// <summary>
            /// Goes through the public two-argument constructor, so the created object is bound to
            /// the static FACTORY even if this method is called on some other Factory instance.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager ) 
            {
                return new ListeRubriquesDucsRetraite(parent, mainManager);
            }
		}

        #endregion // Factory

    }

#endregion // Entity ListeRubriquesDucsRetraite
}
