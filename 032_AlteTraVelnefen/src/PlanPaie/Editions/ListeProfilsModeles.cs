/*
 * Holds a serializable record with Code and Libelle strings, a ConditionAffectation string and one
 * list of IListeProfilsModeles_Rubriques entries. The list is created per instance from the model
 * UbiDomain returns for that interface and is exposed without a setter. Instances are built by the
 * public constructors, which hand FACTORY to the PaieSerializableObject base, or by the nested
 * Factory. A protected constructor lets subclasses provide their own ListeProfilsModelesModel.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie.Editions;
namespace AlteTra.Velnefen.PlanPaie.Editions {
#region Entity Model ListeProfilsModeles

    /// <summary>
    /// Serializable; the list field is serialized with the strings.
    /// </summary>
    [System.Serializable]
    public class ListeProfilsModeles : PaieSerializableObject, IListeProfilsModeles
    {
            /// <summary>
            /// Chains to the private constructor that passes FACTORY; mainManager may be null.
            /// </summary>
            public ListeProfilsModeles(object parent, UbiMainManager mainManager ) : 
            this(parent, mainManager, true)
        {
        }
            /// <summary>
            /// Same as the two-argument constructor with a null manager.
            /// </summary>
            public ListeProfilsModeles( object parent ) : 
            this(parent, null)
        {
        }
            /// <summary>
            /// Both public constructors end here, where FACTORY reaches the base.
            /// </summary>
            private ListeProfilsModeles(object parent, UbiMainManager mainManager, bool generatedConstructor ) : 
            base(FACTORY, parent, mainManager)
        {
        }
            /// <summary>
            /// Subclass path that supplies a different model to the base.
            /// </summary>
            protected ListeProfilsModeles(
        ListeProfilsModelesModel factory, object parent, UbiMainManager mainManager) : 
                base(factory, parent, mainManager)
        {
        }
        
        #region Fields
        
        private string _code;
        
        private string _libelle;
        
        /// <summary>
        /// Initialized before the base constructor runs. The cast throws InvalidCastException if
        /// the registered model is of another type, and a null model makes NewCollection throw
        /// NullReferenceException.
        /// </summary>
        private UbiList<IListeProfilsModeles_Rubriques> _listeRubriques = ((ListeProfilsModeles_RubriquesModel)UbiDomain.ForType(typeof(IListeProfilsModeles_Rubriques))).NewCollection();
        
        /// <summary>
        /// Stored as plain text; this class neither parses nor evaluates it.
        /// </summary>
        private string _conditionAffectation;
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
        /// Get-only: entries are added or removed through the returned list, which cannot itself be
        /// replaced.
        /// </summary>
        public UbiList<IListeProfilsModeles_Rubriques> ListeRubriques
        {
            get
            {
                return _listeRubriques;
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
        #endregion // Properties
        
        
        #region Factory

        /// <summary>
        /// Built when the type is initialized, before any constructor reads it.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        /// <summary>
        /// Model that registers this class and builds instances for callers holding only the model.
        /// </summary>
        public sealed class Factory : ListeProfilsModelesModel
        {
            
            public Factory() : 
                    this(true)
            {
            }
            
            /// <summary>
            /// Pairs the interface name with this concrete Type.
            /// </summary>
            private Factory(bool generatedConstructor) : 
                    base("IListeProfilsModeles", typeof(ListeProfilsModeles))
            {
            }

            /// <summary>
            /// Creates a record with no manager.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent ) 
            {
                return new ListeProfilsModeles(parent, null);
            }

            /// <summary>
            /// Creates a record with the given manager, which may be null.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager ) 
            {
                return new ListeProfilsModeles(parent, mainManager);
            }
		}

        #endregion // Factory

    }

#endregion // Entity Listes_Profils_Modeles
}
