/*
 * Holds one serializable record with the same shape as ListeCumulsRubriques, but its added and
 * subtracted entries are IListeCumulsVariables_Variables items instead of rubrique items. It also
 * keeps two sub-cumul lists, Code, Libelle and PlanPaie strings, and MoisInitialisation and
 * TypeCumul values. Construction goes through the nested Factory or the public constructors, which
 * pass FACTORY to the PaieSerializableObject base. Each list is created per instance from the
 * model UbiDomain returns for its interface and is exposed without a setter, so only its contents
 * change.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Model.PlanPaie;
namespace AlteTra.Velnefen.PlanPaie.Editions {
#region Entity Model ListeCumulsVariables

    /// <summary>
    /// The [Serializable] attribute brings the fields below, lists included, into runtime
    /// serialization.
    /// </summary>
    [System.Serializable]
    public class ListeCumulsVariables : PaieSerializableObject, IListeCumulsVariables
    {
            /// <summary>
            /// Routes to the private constructor so that FACTORY reaches the base; mainManager may
            /// be null.
            /// </summary>
            public ListeCumulsVariables(object parent, UbiMainManager mainManager ) : 
            this(parent, mainManager, true)
        {
        }
            /// <summary>
            /// Same as the two-argument form with a null manager.
            /// </summary>
            public ListeCumulsVariables( object parent ) : 
            this(parent, null)
        {
        }
            /// <summary>
            /// Both public constructors end here; this is the only place that passes FACTORY.
            /// </summary>
            private ListeCumulsVariables(object parent, UbiMainManager mainManager, bool generatedConstructor ) : 
            base(FACTORY, parent, mainManager)
        {
        }
            /// <summary>
            /// For subclasses that supply their own ListeCumulsVariablesModel to the base instead
            /// of FACTORY.
            /// </summary>
            protected ListeCumulsVariables(
        ListeCumulsVariablesModel factory, object parent, UbiMainManager mainManager) : 
                base(factory, parent, mainManager)
        {
        }
        
        #region Fields
        
        private string _code;
        
        private string _libelle;
        
        /// <summary>
        /// Runs before the base constructor, as all instance field initializers do. A model of
        /// another type makes the cast throw InvalidCastException; a null model makes NewCollection
        /// throw NullReferenceException.
        /// </summary>
        private UbiList<IListeCumulsVariables_Variables> _listeVariablesAdditionnees = ((ListeCumulsVariables_VariablesModel)UbiDomain.ForType(typeof(IListeCumulsVariables_Variables))).NewCollection();
        
        /// <summary>
        /// Created by a separate lookup from the added list, so each has its own collection object.
        /// </summary>
        private UbiList<IListeCumulsVariables_Variables> _listeVariablesSoustraites = ((ListeCumulsVariables_VariablesModel)UbiDomain.ForType(typeof(IListeCumulsVariables_Variables))).NewCollection();
        
        /// <summary>
        /// Uses the same sub-cumul model as ListeCumulsRubriques, so both cumul kinds share the
        /// IListeCumuls_SousCumuls element type.
        /// </summary>
        private UbiList<IListeCumuls_SousCumuls> _listeSousCumulsAdditionnes = ((ListeCumuls_SousCumulsModel)UbiDomain.ForType(typeof(IListeCumuls_SousCumuls))).NewCollection();
        
        /// <summary>
        /// Holds the subtracted counterpart of the list above.
        /// </summary>
        private UbiList<IListeCumuls_SousCumuls> _listeSousCumulsSoustraits = ((ListeCumuls_SousCumulsModel)UbiDomain.ForType(typeof(IListeCumuls_SousCumuls))).NewCollection();
        
        /// <summary>
        /// Holds the enum's zero value until assigned; setters do not validate.
        /// </summary>
        private MoisEnum _moisInitialisation;
        
        /// <summary>
        /// Same default and lack of validation as the month above.
        /// </summary>
        private TypeScaleEnum _typeCumul;
        
        /// <summary>
        /// Kept as text; this class does not resolve or check it.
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
        /// Get-only: the caller edits entries in place and cannot replace the list.
        /// </summary>
        public UbiList<IListeCumulsVariables_Variables> ListeVariablesAdditionnees
        {
            get
            {
                return _listeVariablesAdditionnees;
            }
        }
        
        /// <summary>
        /// Same get-only access for subtracted variables.
        /// </summary>
        public UbiList<IListeCumulsVariables_Variables> ListeVariablesSoustraites
        {
            get
            {
                return _listeVariablesSoustraites;
            }
        }
        
        /// <summary>
        /// Exposes the added sub-cumuls with the same get-only rule.
        /// </summary>
        public UbiList<IListeCumuls_SousCumuls> ListeSousCumulsAdditionnes
        {
            get
            {
                return _listeSousCumulsAdditionnes;
            }
        }
        
        /// <summary>
        /// Exposes the subtracted sub-cumuls with the same get-only rule.
        /// </summary>
        public UbiList<IListeCumuls_SousCumuls> ListeSousCumulsSoustraits
        {
            get
            {
                return _listeSousCumulsSoustraits;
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
        /// Built during type initialization, before any instance constructor uses it.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        /// <summary>
        /// Model that creates ListeCumulsVariables instances for callers holding only the model.
        /// </summary>
        public sealed class Factory : ListeCumulsVariablesModel
        {
            
            public Factory() : 
                    this(true)
            {
            }
            
            /// <summary>
            /// Ties the interface name to this concrete type in the model base.
            /// </summary>
            private Factory(bool generatedConstructor) : 
                    base("IListeCumulsVariables", typeof(ListeCumulsVariables))
            {
            }

            /// <summary>
            /// Creates an instance with no manager.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent ) 
            {
                return new ListeCumulsVariables(parent, null);
            }

            /// <summary>
            /// Creates an instance with the given manager, which may be null.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager ) 
            {
                return new ListeCumulsVariables(parent, mainManager);
            }
		}

        #endregion // Factory

    }

#endregion // Entity Listes_Cumuls_Variables
}
