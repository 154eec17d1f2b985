/*
 * Defines a serializable record holding an integer Ordre, a Libelle string and an Alias string;
 * Alias takes the place of the Code field that the sibling group records carry. The public
 * constructors pass FACTORY to the PaieSerializableObject base, and the nested Factory builds
 * instances with or without a manager. A protected constructor accepts another
 * ListeGroupes_VariablesModel for subclasses. Setters store values without checks.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
namespace AlteTra.Velnefen.PlanPaie.Editions {
#region Entity Model ListeGroupes_Variables

    /// <summary>
    /// Serializable, so Ordre, Libelle and Alias form its serialized state together with the
    /// base's.
    /// </summary>
    [System.Serializable]
    public class ListeGroupes_Variables : PaieSerializableObject, IListeGroupes_Variables
    {
            /// <summary>
            /// Forwards to the private constructor that supplies FACTORY; a null mainManager is
            /// allowed.
            /// </summary>
            public ListeGroupes_Variables(object parent, UbiMainManager mainManager ) : 
            this(parent, mainManager, true)
        {
        }
            /// <summary>
            /// Same as the two-argument constructor with a null manager.
            /// </summary>
            public ListeGroupes_Variables( object parent ) : 
            this(parent, null)
        {
        }
            /// <summary>
            /// Both public constructors end here, and this is where FACTORY is handed to the base.
            /// </summary>
            private ListeGroupes_Variables(object parent, UbiMainManager mainManager, bool generatedConstructor ) : 
            base(FACTORY, parent, mainManager)
        {
        }
            /// <summary>
            /// Lets a subclass substitute its own model for FACTORY.
            /// </summary>
            protected ListeGroupes_Variables(
        ListeGroupes_VariablesModel factory, object parent, UbiMainManager mainManager) : 
                base(factory, parent, mainManager)
        {
        }
        
        #region Fields
        
        /// <summary>
        /// Defaults to 0, and any int value is accepted.
        /// </summary>
        private int _ordre;
        
        private string _libelle;
        
        /// <summary>
        /// Plain string with no format or uniqueness check.
        /// </summary>
        private string _alias;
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
        
        
        public string Alias
        {
            get
            {
                return this._alias;
            }
            set
            {
                _alias = value;
            }
        }
        #endregion // Properties
        
        
        #region Method Redefinition
        #endregion // Method Redefinition
        
        #region Factory

        /// <summary>
        /// Set up during type initialization, so it is available to every constructor.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        /// <summary>
        /// Model that registers this class and creates its instances.
        /// </summary>
        public sealed class Factory : ListeGroupes_VariablesModel
        {
            
            public Factory() : 
                    this(true)
            {
            }
            
            /// <summary>
            /// Links the interface name to this concrete Type.
            /// </summary>
            private Factory(bool generatedConstructor) : 
                    base("IListeGroupes_Variables", typeof(ListeGroupes_Variables))
            {
            }

            /// <summary>
            /// Creates a record with no manager.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent ) 
            {
                return new ListeGroupes_Variables(parent, null);
            }

            /// <summary>
            /// Creates a record with the given manager, which may be null.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager ) 
            {
                return new ListeGroupes_Variables(parent, mainManager);
            }
		}

        #endregion // Factory

    }

#endregion // Entity Listes_Groupes_Variables
}
