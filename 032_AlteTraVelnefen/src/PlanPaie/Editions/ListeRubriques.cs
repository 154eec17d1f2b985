/*
 * Holds one serializable record describing a single rubrique line. It carries Code, Libelle and
 * PlanPaie strings, a long Ordre, three enum values (TypeRubrique, Sens, ModeCalcul) and text
 * fields for the base, the salarial and patronal taux and montant, CodeAssiette and CodeTranche.
 * The record has no child lists, and every property is a plain read-write field with no validation
 * or derived value. The public constructors hand FACTORY to the PaieSerializableObject base, and
 * the nested Factory creates instances with or without a manager.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Model.PlanPaie;
namespace AlteTra.Velnefen.PlanPaie.Editions {
#region Entity Model ListeRubriques

    /// <summary>
    /// Serializable, so all fields below are part of its serialized form.
    /// </summary>
    [System.Serializable]
    public class ListeRubriques : PaieSerializableObject, IListeRubriques
    {
            /// <summary>
            /// Chains to the private constructor that supplies FACTORY; mainManager may be null.
            /// </summary>
            public ListeRubriques(object parent, UbiMainManager mainManager ) : 
            this(parent, mainManager, true)
        {
        }
            /// <summary>
            /// Same as the two-argument constructor with a null manager.
            /// </summary>
            public ListeRubriques( object parent ) : 
            this(parent, null)
        {
        }
            /// <summary>
            /// Both public constructors end here, where FACTORY reaches the base.
            /// </summary>
            private ListeRubriques(object parent, UbiMainManager mainManager, bool generatedConstructor ) : 
            base(FACTORY, parent, mainManager)
        {
        }
            /// <summary>
            /// Lets subclasses pass their own ListeRubriquesModel to the base instead of FACTORY.
            /// </summary>
            protected ListeRubriques(
        ListeRubriquesModel factory, object parent, UbiMainManager mainManager) : 
                base(factory, parent, mainManager)
        {
        }
        
        #region Fields
        
        private string _code;
        
        /// <summary>
        /// A long here, unlike the int Ordre of the group records; it defaults to 0 and accepts any
        /// value.
        /// </summary>
        private long _ordre;
        
        private string _libelle;
        
        /// <summary>
        /// Each of the three enum fields starts at its type's zero value until assigned, and no
        /// combination of them is checked.
        /// </summary>
        private TypeRubriqueEnum _typeRubrique;
        
        private SensEnum _sens;
        
        private ModeCalculEnum _modeCalcul;
        
        /// <summary>
        /// Base, the taux fields and the montant fields are held as strings; this class does no
        /// numeric parsing, so text such as "12.5" or an empty string is stored unchanged.
        /// </summary>
        private string _base;
        
        private string _tauxSalarial;
        
        /// <summary>
        /// The salarial and patronal pairs are independent fields; setting one does not recompute
        /// any other.
        /// </summary>
        private string _montantSalarial;
        
        private string _tauxPatronal;
        
        private string _montantPatronal;
        
        /// <summary>
        /// Plain string; nothing here links it to a plan object.
        /// </summary>
        private string _planPaie;
        
        /// <summary>
        /// CodeAssiette and CodeTranche are stored as given, with no lookup or format check.
        /// </summary>
        private string _codeAssiette;
        
        private string _codeTranche;
        #endregion // Fields
        
        
        #region Constructors

        
        #endregion // Constructors
        
        #region Properties

        
        public string Code
        {
            get
            {
                return this._code;
            }
            set
            {
                _code = value;
            }
        }
        
        
        /// <summary>
        /// Setting the value neither reorders nor renumbers any other record.
        /// </summary>
        public long Ordre
        {
            get
            {
                return this._ordre;
            }
            set
            {
                _ordre = value;
            }
        }
        
        
        public string Libelle
        {
            get
            {
                return this._libelle;
            }
            set
            {
                _libelle = value;
            }
        }
        
        public TypeRubriqueEnum TypeRubrique
        {
            get
            {
                return this._typeRubrique;
            }
            set
            {
                _typeRubrique = value;
            }
        }
        
        public SensEnum Sens
        {
            get
            {
                return this._sens;
            }
            set
            {
                _sens = value;
            }
        }
        
        public ModeCalculEnum ModeCalcul
        {
            get
            {
                return this._modeCalcul;
            }
            set
            {
                _modeCalcul = value;
            }
        }
        
        
        /// <summary>
        /// Returns the stored text as is; callers that need a number must convert it themselves.
        /// </summary>
        public string Base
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
        
        
        /// <summary>
        /// Like the other amount and rate properties, it is text-only and may be null when never
        /// set.
        /// </summary>
        public string TauxSalarial
        {
            get
            {
                return this._tauxSalarial;
            }
            set
            {
                _tauxSalarial = value;
            }
        }
        
        
        public string MontantSalarial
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
        
        
        public string TauxPatronal
        {
            get
            {
                return this._tauxPatronal;
            }
            set
            {
                _tauxPatronal = value;
            }
        }
        
        
        public string MontantPatronal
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
        
        
        public string PlanPaie
        {
            get
            {
                return this._planPaie;
            }
            set
            {
                _planPaie = value;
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
        
        
        public string CodeTranche
        {
            get
            {
                return this._codeTranche;
            }
            set
            {
                _codeTranche = value;
            }
        }
        #endregion // Properties
        
        
        #region Method Redefinition
        #endregion // Method Redefinition
        
        #region Factory

        /// <summary>
        /// Created at type initialization, so it exists before any constructor passes it to the
        /// base.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        /// <summary>
        /// Model that registers ListeRubriques under its interface name and creates instances.
        /// </summary>
        public sealed class Factory : ListeRubriquesModel
        {
            
            public Factory() : 
                    this(true)
            {
            }
            
            /// <summary>
            /// The name string matches the interface implemented above, and the Type names this
            /// class.
            /// </summary>
            private Factory(bool generatedConstructor) : 
                    base("IListeRubriques", typeof(ListeRubriques))
            {
            }

            /// <summary>
            /// Returns a record with no manager.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent ) 
            {
                return new ListeRubriques(parent, null);
            }

            /// <summary>
            /// Returns a record bound to the given manager, which may be null.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager ) 
            {
                return new ListeRubriques(parent, mainManager);
            }
		}

        #endregion // Factory

    }

#endregion // Entity Listes_Rubriques
}
