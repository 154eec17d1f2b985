/*
 * Defines a serializable record with the same shape as ListeGroupes_Compteurs: an integer Ordre
 * plus Code and Libelle strings. Construction goes through the public constructors, which supply
 * FACTORY to the PaieSerializableObject base, or through the nested Factory. Subclasses can pass
 * another ListeGroupes_RubriquesModel through the protected constructor. Values are stored exactly
 * as assigned.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
namespace AlteTra.Velnefen.PlanPaie.Editions {
#region Entity Model ListeGroupes_Rubriques

    /// <summary>
    /// Serializable, so the fields below are written with the base's state.
    /// </summary>
    [System.Serializable]
    public class ListeGroupes_Rubriques : PaieSerializableObject, IListeGroupes_Rubriques
    {
            /// <summary>
            /// Chains to the private constructor so that FACTORY reaches the base; mainManager may
            /// be null.
            /// </summary>
            public ListeGroupes_Rubriques(object parent, UbiMainManager mainManager ) : 
            this(parent, mainManager, true)
        {
        }
            /// <summary>
            /// Equivalent to passing a null manager to the two-argument constructor.
            /// </summary>
            public ListeGroupes_Rubriques( object parent ) : 
            this(parent, null)
        {
        }
            /// <summary>
            /// Both public constructors end here, the only place FACTORY is supplied.
            /// </summary>
            private ListeGroupes_Rubriques(object parent, UbiMainManager mainManager, bool generatedConstructor ) : 
            base(FACTORY, parent, mainManager)
        {
        }
            /// <summary>
            /// Subclass entry point that replaces FACTORY with a caller-supplied model.
            /// </summary>
            protected ListeGroupes_Rubriques(
        ListeGroupes_RubriquesModel factory, object parent, UbiMainManager mainManager) : 
                base(factory, parent, mainManager)
        {
        }
        
        #region Fields
        
        /// <summary>
        /// Defaults to 0; the setter accepts any int, duplicates included.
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
        /// Created at type initialization, ahead of any instance constructor that reads it.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        /// <summary>
        /// Registers this class under its interface name and creates instances on request.
        /// </summary>
        public sealed class Factory : ListeGroupes_RubriquesModel
        {
            
            public Factory() : 
                    this(true)
            {
            }
            
            /// <summary>
            /// Pairs the interface name with the concrete Type in the model base.
            /// </summary>
            private Factory(bool generatedConstructor) : 
                    base("IListeGroupes_Rubriques", typeof(ListeGroupes_Rubriques))
            {
            }

            /// <summary>
            /// Returns a record with no manager.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent ) 
            {
                return new ListeGroupes_Rubriques(parent, null);
            }

            /// <summary>
            /// Returns a record using the given manager, which may be null.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager ) 
            {
                return new ListeGroupes_Rubriques(parent, mainManager);
            }
		}

        #endregion // Factory

    }

#endregion // Entity Listes_Groupes_Rubriques
}
