/*
 * Defines the entry type held in ListeProfilsModeles.ListeRubriques: Code and Libelle strings plus
 * ConditionAffectation and ConditionApplication strings. The parent builds its list from the model
 * UbiDomain returns for IListeProfilsModeles_Rubriques, and that model must be a
 * ListeProfilsModeles_RubriquesModel or the parent's constructor throws. Entries come from the
 * public constructors, which pass FACTORY to the PaieSerializableObject base, or from the nested
 * Factory. All values are stored as assigned.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
namespace AlteTra.Velnefen.PlanPaie.Editions {
#region Entity Model ListeProfilsModeles_Rubriques

    /// <summary>
    /// Serializable so that entries can be written as part of the parent's list.
    /// </summary>
    [System.Serializable]
    public class ListeProfilsModeles_Rubriques : PaieSerializableObject, IListeProfilsModeles_Rubriques
    {
            /// <summary>
            /// Forwards to the private constructor that supplies FACTORY; a null mainManager is
            /// passed on.
            /// </summary>
            public ListeProfilsModeles_Rubriques(object parent, UbiMainManager mainManager ) : 
            this(parent, mainManager, true)
        {
        }
            /// <summary>
            /// Equivalent to the two-argument constructor with a null manager.
            /// </summary>
            public ListeProfilsModeles_Rubriques( object parent ) : 
            this(parent, null)
        {
        }
            /// <summary>
            /// Both public constructors end here, where FACTORY is handed to the base.
            /// </summary>
            private ListeProfilsModeles_Rubriques(object parent, UbiMainManager mainManager, bool generatedConstructor ) : 
            base(FACTORY, parent, mainManager)
        {
        }
            /// <summary>
            /// Lets subclasses give the base their own model in place of FACTORY.
            /// </summary>
            protected ListeProfilsModeles_Rubriques(
        ListeProfilsModeles_RubriquesModel factory, object parent, UbiMainManager mainManager) : 
                base(factory, parent, mainManager)
        {
        }
        
        #region Fields
        
        private string _code;
        
        private string _libelle;
        
        /// <summary>
        /// Stored as text only; nothing in this class evaluates it.
        /// </summary>
        private string _conditionAffectation;
        
        /// <summary>
        /// Separate from ConditionAffectation and stored the same way, with no check that the two
        /// agree.
        /// </summary>
        private string _conditionApplication;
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
        
        
        public string ConditionAffectation
        {
            get
            {
                return this._conditionAffectation;
            }
            set
            {
                _conditionAffectation = value;
            }
        }
        
        
        public string ConditionApplication
        {
            get
            {
                return this._conditionApplication;
            }
            set
            {
                _conditionApplication = value;
            }
        }
        #endregion // Properties
        
        
        #region Method Redefinition
        #endregion // Method Redefinition
        
        #region Factory

        /// <summary>
        /// Initialized with the type, ahead of any instance constructor.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        /// <summary>
        /// Model that builds these entries and registers the type under its interface name.
        /// </summary>
        public sealed class Factory : ListeProfilsModeles_RubriquesModel
        {
            
            public Factory() : 
                    this(true)
            {
            }
            
            /// <summary>
            /// Links the interface name to this concrete Type.
            /// </summary>
            private Factory(bool generatedConstructor) : 
                    base("IListeProfilsModeles_Rubriques", typeof(ListeProfilsModeles_Rubriques))
            {
            }

            /// <summary>
            /// Creates an entry with no manager.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent ) 
            {
                return new ListeProfilsModeles_Rubriques(parent, null);
            }

            /// <summary>
            /// Creates an entry with the given manager, which may be null.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager ) 
            {
                return new ListeProfilsModeles_Rubriques(parent, mainManager);
            }
		}

        #endregion // Factory

    }

#endregion // Entity Listes_Profils_Modeles_Rubriques
}
