/*
 * Holds a report header whose three values are set and read only through plain properties, with no
 * checks and nothing derived. Instances come from the public constructors or from the static
 * FACTORY, and both routes hand FACTORY to the base class; only a subclass can pass another model,
 * through the protected constructor.
 */
using System;
using Valdera.Kernel.DateTime;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite.Editions;
namespace AlteTra.Velnefen.Comptabilite.Editions {
#region Entity Model ListeJournalControle

    /// <summary>
    /// Header of the accounting entries control journal: the period and the company name.
    /// </summary>
    [System.Serializable]
    public class ListeJournalControle : PaieSerializableObject, IListeJournalControle
    {
            /// <summary>
            /// Forwards to the private overload; the extra true argument only picks that signature.
            /// </summary>
            public ListeJournalControle(object parent, UbiMainManager mainManager ) : 
            this(parent, mainManager, true)
        {
        }
            /// <summary>
            /// Builds the header with no main manager, the same path Factory.CreateObject(parent)
            /// takes.
            /// </summary>
            public ListeJournalControle( object parent ) : 
            this(parent, null)
        {
        }
            /// <summary>
            /// Every public route ends here, so the base class always receives the shared FACTORY
            /// model.
            /// </summary>
            private ListeJournalControle(object parent, UbiMainManager mainManager, bool generatedConstructor ) : 
            base(FACTORY, parent, mainManager)
        {
        }
            /// <summary>
            /// Entry point for subclasses that supply their own ListeJournalControleModel.
            /// </summary>
            protected ListeJournalControle(
        ListeJournalControleModel factory, object parent, UbiMainManager mainManager) : 
                base(factory, parent, mainManager)
        {
        }
        
        #region Fields
        
        /// <summary>
        /// DebutPeriode and FinPeriode are not checked against each other, so an end before the
        /// start is stored as given.
        /// </summary>
        private UbiDate _debutPeriode;
        
        private UbiDate _finPeriode;
        
        private String _intituleDossier;
        #endregion // Fields
        
        #region Properties
        
        public UbiDate DebutPeriode
        {
            get
            {
                return this._debutPeriode;
            }
            set
            {
                _debutPeriode = value;
            }
        }
        
        public UbiDate FinPeriode
        {
            get
            {
                return this._finPeriode;
            }
            set
            {
                _finPeriode = value;
            }
        }
        
        /// <summary>
        /// The setter stores any string, null included; nothing here trims or formats it.
        /// </summary>
        public String IntituleDossier
        {
            get
            {
                return this._intituleDossier;
            }
            set
            {
                _intituleDossier = value;
            }
        }
        #endregion // Properties
        
        
        #region Method Redefinition
        #endregion // Method Redefinition
        
        #region Factory

        /// <summary>
        /// Set by the static initializer before any instance constructor reads it, so the base
        /// constructor never receives null here.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        public sealed class Factory : ListeJournalControleModel
        {
            
            public Factory() : 
                    this(true)
            {
            }
            
            /// <summary>
            /// The name "IListeJournalControle" and this type are the registration key. Both must
            /// stay in step with the interface.
            /// </summary>
            private Factory(bool generatedConstructor) : 
                    base("IListeJournalControle", typeof(ListeJournalControle))
            {
            }

            /// <summary>
            /// Builds the header with a null main manager, like the one-argument constructor.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent ) 
            {
                return new ListeJournalControle(parent, null);
            }

            /// <summary>
            /// Passes the caller's main manager on to the base class.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager ) 
            {
                return new ListeJournalControle(parent, mainManager);
            }
		}

        #endregion // Factory

    }

#endregion // Entity ListeJournalControle
}
