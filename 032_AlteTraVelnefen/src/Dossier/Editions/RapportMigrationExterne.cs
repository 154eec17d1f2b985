/*
 * A serializable row with four free-text values that callers fill through plain properties;
 * nothing is derived, checked or formatted, so null or empty values are kept as given. Both public
 * constructors route to a private one that hands the shared FACTORY to the base class, and the
 * nested Factory builds rows through the same path; a subclass may pass its own model through the
 * protected constructor.
 */
using System;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier.Editions;
namespace AlteTra.Velnefen.Dossier.Editions {
#region Entity Model RapportMigrationExterne

    /// <summary>
    /// Report line of an external payroll migration: the item, what to do, its value and where to
    /// go to do it.
    /// </summary>
    [System.Serializable]
    public class RapportMigrationExterne : PaieSerializableObject, IRapportMigrationExterne
    {
            /// <summary>
            /// The true argument only selects the private overload's signature.
            /// </summary>
            public RapportMigrationExterne(object parent, UbiMainManager mainManager ) : 
            this(parent, mainManager, true)
        {
        }
            /// <summary>
            /// A row with no main manager, as Factory.CreateObject(parent) also builds.
            /// </summary>
            public RapportMigrationExterne( object parent ) : 
            this(parent, null)
        {
        }
            /// <summary>
            /// All public construction ends here, tying every row to the single static FACTORY
            /// model.
            /// </summary>
            private RapportMigrationExterne(object parent, UbiMainManager mainManager, bool generatedConstructor ) : 
            base(FACTORY, parent, mainManager)
        {
        }
            /// <summary>
            /// Entry point for subclasses that supply their own RapportMigrationExterneModel.
            /// </summary>
            protected RapportMigrationExterne(
        RapportMigrationExterneModel factory, object parent, UbiMainManager mainManager) : 
                base(factory, parent, mainManager)
        {
        }
        
        #region Fields
        
        /// <summary>
        /// The four values are independent: setting one leaves the others untouched, and each
        /// starts as null until set.
        /// </summary>
        private string _nom;
        
        private string _quoiFaire;
        
        private string _valeur;
        
        private string _ouAller;
        #endregion // Fields
        
        #region Properties
        
        public string Nom
        {
            get
            {
                return this._nom;
            }
            set
            {
                _nom = value;
            }
        }
        
        public string QuoiFaire
        {
            get
            {
                return this._quoiFaire;
            }
            set
            {
                _quoiFaire = value;
            }
        }
        
        /// <summary>
        /// Valeur is kept as text, so any number or date must already be formatted by the caller.
        /// </summary>
        public string Valeur
        {
            get
            {
                return this._valeur;
            }
            set
            {
                _valeur = value;
            }
        }
        
        public string OuAller
        {
            get
            {
                return this._ouAller;
            }
            set
            {
                _ouAller = value;
            }
        }
        #endregion // Properties
        
        
        #region Method Redefinition
        #endregion // Method Redefinition
        
        #region Factory

        /// <summary>
        /// Set before the first instance constructor reads it, so base(FACTORY, …) never gets null.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : RapportMigrationExterneModel
        {
            
            /// <summary>
            /// Forwards to the private constructor that carries the registration key.
            /// </summary>
            public Factory() : 
                    this(true)
            {
            }
            
            /// <summary>
            /// The name "IRapportMigrationExterne" and this type are the registration key. Both must
            /// stay in step with the interface.
            /// </summary>
            private Factory(bool generatedConstructor) : 
                    base("IRapportMigrationExterne", typeof(RapportMigrationExterne))
            {
            }

            /// <summary>
            /// Builds a row with a null main manager, like the one-argument constructor.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent ) 
            {
                return new RapportMigrationExterne(parent, null);
            }

            /// <summary>
            /// Passes the caller's main manager on to the new row.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager ) 
            {
                return new RapportMigrationExterne(parent, mainManager);
            }
		}

        #endregion // Factory

    }

#endregion // Entity RapportMigrationExterne
}
