/*
 * Holds one serializable record with Code, Libelle and PlanPaie strings, a TypeCumul and a
 * MoisInitialisation value, and four child lists. Two lists take IListeCumulsRubriques_Rubriques
 * entries and two take IListeCumuls_SousCumuls entries, each pair split into an added and a
 * subtracted set. Instances come from the nested Factory or from constructors that hand FACTORY to
 * the PaieSerializableObject base, unless a subclass supplies its own model. Each list is created
 * per instance from a model found through UbiDomain. The lists have get-only properties, so
 * callers can change their contents but cannot replace them.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Model.PlanPaie;
namespace AlteTra.Velnefen.PlanPaie.Editions {
#region Entity Model ListeCumulsRubriques

    /// <summary>
    /// The [Serializable] attribute lets runtime serializers write the fields declared below, so
    /// any field added here becomes part of the serialized form.
    /// </summary>
    [System.Serializable]
    public class ListeCumulsRubriques : PaieSerializableObject, IListeCumulsRubriques
    {
            /// <summary>
            /// Chains to the private constructor so that FACTORY reaches the base; mainManager may
            /// be null, as the one-argument overload and Factory.CreateObject(parent) show.
            /// </summary>
            public ListeCumulsRubriques(object parent, UbiMainManager mainManager ) : 
            this(parent, mainManager, true)
        {
        }
            /// <summary>
            /// Same as calling the two-argument constructor with a null manager.
            /// </summary>
            public ListeCumulsRubriques( object parent ) : 
            this(parent, null)
        {
        }
            /// <summary>
            /// Both public constructors end here, so an instance built through them is tied to the
            /// static FACTORY rather than to a caller-supplied model.
            /// </summary>
            private ListeCumulsRubriques(object parent, UbiMainManager mainManager, bool generatedConstructor ) : 
            base(FACTORY, parent, mainManager)
        {
        }
            /// <summary>
            /// Lets a subclass give the base a different model derived from
            /// ListeCumulsRubriquesModel; this path bypasses FACTORY.
            /// </summary>
            protected ListeCumulsRubriques(
        ListeCumulsRubriquesModel factory, object parent, UbiMainManager mainManager) : 
                base(factory, parent, mainManager)
        {
        }
        
        #region Fields
        
        private string _code;
        
        private string _libelle;
        
        /// <summary>
        /// Instance field initializers run before the base constructor, so this list already exists
        /// while PaieSerializableObject initializes. The explicit cast throws InvalidCastException
        /// if UbiDomain maps the interface to a model of another type.
        /// </summary>
        private UbiList<IListeCumulsRubriques_Rubriques> _listeRubriquesAdditionnees = ((ListeCumulsRubriques_RubriquesModel)UbiDomain.ForType(typeof(IListeCumulsRubriques_Rubriques))).NewCollection();
        
        /// <summary>
        /// Obtained through its own ForType and NewCollection call, separate from the added list
        /// above.
        /// </summary>
        private UbiList<IListeCumulsRubriques_Rubriques> _listeRubriquesSoustraites = ((ListeCumulsRubriques_RubriquesModel)UbiDomain.ForType(typeof(IListeCumulsRubriques_Rubriques))).NewCollection();
        
        /// <summary>
        /// Same pattern for sub-cumul entries; if ForType returns null the cast passes but
        /// NewCollection throws NullReferenceException while the instance is being built.
        /// </summary>
        private UbiList<IListeCumuls_SousCumuls> _listeSousCumulsAdditionnes = ((ListeCumuls_SousCumulsModel)UbiDomain.ForType(typeof(IListeCumuls_SousCumuls))).NewCollection();
        
        private UbiList<IListeCumuls_SousCumuls> _listeSousCumulsSoustraits = ((ListeCumuls_SousCumulsModel)UbiDomain.ForType(typeof(IListeCumuls_SousCumuls))).NewCollection();
        
        /// <summary>
        /// Holds the enum's zero value until set; assignment does no validation.
        /// </summary>
        private TypeScaleEnum _typeCumul;
        
        private MoisEnum _moisInitialisation;
        
        /// <summary>
        /// Kept as a plain string, not as a reference to a plan object; nothing here checks its
        /// value.
        /// </summary>
        private string _planPaie;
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
        
        /// <summary>
        /// Get-only: callers add or remove entries through the returned list but cannot swap the
        /// list itself.
        /// </summary>
        public UbiList<IListeCumulsRubriques_Rubriques> ListeRubriquesAdditionnees
        {
            get
            {
                return _listeRubriquesAdditionnees;
            }
        }
        
        public UbiList<IListeCumulsRubriques_Rubriques> ListeRubriquesSoustraites
        {
            get
            {
                return _listeRubriquesSoustraites;
            }
        }
        
        /// <summary>
        /// Same get-only pattern for the added sub-cumul entries, which share their element type
        /// with the subtracted ones below.
        /// </summary>
        public UbiList<IListeCumuls_SousCumuls> ListeSousCumulsAdditionnes
        {
            get
            {
                return _listeSousCumulsAdditionnes;
            }
        }
        
        public UbiList<IListeCumuls_SousCumuls> ListeSousCumulsSoustraits
        {
            get
            {
                return _listeSousCumulsSoustraits;
            }
        }
        
        public TypeScaleEnum TypeCumul
        {
            get
            {
                return this._typeCumul;
            }
            set
            {
                _typeCumul = value;
            }
        }
        
        public MoisEnum MoisInitialisation
        {
            get
            {
                return this._moisInitialisation;
            }
            set
            {
                _moisInitialisation = value;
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
        #endregion // Properties
        
        
        #region Method Redefinition
        #endregion // Method Redefinition
        
        #region Factory

        /// <summary>
        /// Created once when the type is initialized, before any instance constructor can pass it
        /// to the base.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        /// <summary>
        /// Registers the interface name and concrete type with its model base and builds instances
        /// for callers that only hold the model.
        /// </summary>
        public sealed class Factory : ListeCumulsRubriquesModel
        {
            
            public Factory() : 
                    this(true)
            {
            }
            
            /// <summary>
            /// The name string matches the interface this class implements, and the Type argument
            /// ties the model to this class.
            /// </summary>
            private Factory(bool generatedConstructor) : 
                    base("IListeCumulsRubriques", typeof(ListeCumulsRubriques))
            {
            }

            /// <summary>
            /// Returns an instance with no manager, the same as the one-argument constructor.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent ) 
            {
                return new ListeCumulsRubriques(parent, null);
            }

            /// <summary>
            /// Passes the manager through unchanged, so a null here behaves like the overload
            /// above.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager ) 
            {
                return new ListeCumulsRubriques(parent, mainManager);
            }
		}

        #endregion // Factory

    }

#endregion // Entity Listes_Cumuls_Rubriques
}
