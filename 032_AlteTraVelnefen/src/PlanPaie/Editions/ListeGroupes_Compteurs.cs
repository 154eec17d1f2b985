/*
 * Defines a small serializable record holding an integer Ordre and Code and Libelle strings.
 * Instances come from the public constructors, which pass FACTORY to the PaieSerializableObject
 * base, or from the nested Factory's CreateObject overloads. A protected constructor lets a
 * subclass hand the base a different ListeGroupes_CompteursModel. Properties store values as
 * given, with no checks on range or content.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
namespace AlteTra.Velnefen.PlanPaie.Editions {
#region Entity Model ListeGroupes_Compteurs

    /// <summary>
    /// Serializable, so the three fields below make up its serialized state alongside the base's.
    /// </summary>
    [System.Serializable]
    public class ListeGroupes_Compteurs : PaieSerializableObject, IListeGroupes_Compteurs
    {
            /// <summary>
            /// Forwards to the private constructor, which supplies FACTORY; a null mainManager is
            /// passed through.
            /// </summary>
            public ListeGroupes_Compteurs(object parent, UbiMainManager mainManager ) : 
            this(parent, mainManager, true)
        {
        }
            /// <summary>
            /// Same as the two-argument constructor with a null manager.
            /// </summary>
            public ListeGroupes_Compteurs( object parent ) : 
            this(parent, null)
        {
        }
            /// <summary>
            /// Both public constructors end here, where FACTORY reaches the base.
            /// </summary>
            private ListeGroupes_Compteurs(object parent, UbiMainManager mainManager, bool generatedConstructor ) : 
            base(FACTORY, parent, mainManager)
        {
        }
            /// <summary>
            /// Gives subclasses a path that hands their own model to the base and bypasses FACTORY.
            /// </summary>
            protected ListeGroupes_Compteurs(
        ListeGroupes_CompteursModel factory, object parent, UbiMainManager mainManager) : 
                base(factory, parent, mainManager)
        {
        }
        
        #region Fields
        
        /// <summary>
        /// Defaults to 0; any int, including negatives and duplicates across records, is stored
        /// without checks.
        /// </summary>
        private int _ordre;
        
        private string _libelle;
        
        private string _code;
        #endregion // Fields
        
        
        #region Constructors

        
        #endregion // Constructors
        
        #region Properties

        
        public int Ordre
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
        #endregion // Properties
        
        
        #region Method Redefinition
        #endregion // Method Redefinition
        
        #region Factory

        /// <summary>
        /// Initialized with the type, so it exists before any constructor passes it to the base.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        /// <summary>
        /// Model that registers this type and creates its instances.
        /// </summary>
        public sealed class Factory : ListeGroupes_CompteursModel
        {
            
            public Factory() : 
                    this(true)
            {
            }
            
            /// <summary>
            /// The name string must match the implemented interface, and the Type argument names
            /// this class.
            /// </summary>
            private Factory(bool generatedConstructor) : 
                    base("IListeGroupes_Compteurs", typeof(ListeGroupes_Compteurs))
            {
            }

            /// <summary>
            /// Builds a record with no manager.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent ) 
            {
                return new ListeGroupes_Compteurs(parent, null);
            }

            /// <summary>
            /// Builds a record bound to the given manager, which may be null.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager ) 
            {
                return new ListeGroupes_Compteurs(parent, mainManager);
            }
		}

        #endregion // Factory

    }

#endregion // Entity Listes_Groupes_Compteurs
}
