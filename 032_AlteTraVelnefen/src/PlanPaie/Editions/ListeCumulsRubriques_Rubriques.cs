/*
 * Defines the entry type stored in the added and subtracted rubrique lists of
 * ListeCumulsRubriques: a Code and a Libelle string plus an ElementEnum value. Its constructors
 * and nested Factory follow the same pattern as the parent type. Each public path passes FACTORY
 * to the PaieSerializableObject base, and a protected overload lets subclasses pass another model.
 * The parent obtains its collections from the model registered in UbiDomain for
 * IListeCumulsRubriques_Rubriques, so that registration has to resolve to a
 * ListeCumulsRubriques_RubriquesModel for the parent's cast to succeed.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Model.PlanPaie;
namespace AlteTra.Velnefen.PlanPaie.Editions {
#region Entity Model ListeCumulsRubriques_Rubriques

    /// <summary>
    /// Serializable so that it can travel inside the parent's serialized lists.
    /// </summary>
    [System.Serializable]
    public class ListeCumulsRubriques_Rubriques : PaieSerializableObject, IListeCumulsRubriques_Rubriques
    {
            /// <summary>
            /// Forwards to the private constructor, which supplies FACTORY; a null mainManager is
            /// accepted and passed on.
            /// </summary>
            public ListeCumulsRubriques_Rubriques(object parent, UbiMainManager mainManager ) : 
            this(parent, mainManager, true)
        {
        }
            /// <summary>
            /// Shorthand for the two-argument constructor with a null manager.
            /// </summary>
            public ListeCumulsRubriques_Rubriques( object parent ) : 
            this(parent, null)
        {
        }
            /// <summary>
            /// The point where both public constructors meet and where FACTORY is handed to the
            /// base.
            /// </summary>
            private ListeCumulsRubriques_Rubriques(object parent, UbiMainManager mainManager, bool generatedConstructor ) : 
            base(FACTORY, parent, mainManager)
        {
        }
            /// <summary>
            /// Used by subclasses that must hand the base their own
            /// ListeCumulsRubriques_RubriquesModel instead of FACTORY.
            /// </summary>
            protected ListeCumulsRubriques_Rubriques(
        ListeCumulsRubriques_RubriquesModel factory, object parent, UbiMainManager mainManager) : 
                base(factory, parent, mainManager)
        {
        }
        
        #region Fields
        
        private string _code;
        
        private string _libelle;
        
        /// <summary>
        /// Starts at the enum's zero value; no check restricts which member is stored.
        /// </summary>
        private ElementEnum _element;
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
        
        public ElementEnum Element
        {
            get
            {
                return this._element;
            }
            set
            {
                _element = value;
            }
        }
        #endregion // Properties
        
        
        #region Method Redefinition
        #endregion // Method Redefinition
        
        #region Factory

        /// <summary>
        /// Initialized with the type, so it is ready before any constructor reads it.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        /// <summary>
        /// Implements the model that the parent's collections are built from.
        /// </summary>
        public sealed class Factory : ListeCumulsRubriques_RubriquesModel
        {
            
            public Factory() : 
                    this(true)
            {
            }
            
            /// <summary>
            /// Registers the interface name and concrete type used when the model is resolved.
            /// </summary>
            private Factory(bool generatedConstructor) : 
                    base("IListeCumulsRubriques_Rubriques", typeof(ListeCumulsRubriques_Rubriques))
            {
            }

            /// <summary>
            /// Builds an entry with no manager.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent ) 
            {
                return new ListeCumulsRubriques_Rubriques(parent, null);
            }

            /// <summary>
            /// Builds an entry bound to the given manager, which may be null.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager ) 
            {
                return new ListeCumulsRubriques_Rubriques(parent, mainManager);
            }
		}

        #endregion // Factory

    }

#endregion // Entity Listes_Cumuls_Rubriques_Rubriques
}
