/*
 * Holds one line of the accounting entries control journal as a serializable record. It has ten
 * private fields, each behind a get/set property that stores and returns the value unchanged with
 * no check, so strings may be null and amounts start at 0. The nested Factory is the model
 * registered for the interface. Its CreateObject overloads build records through the public
 * constructors, which all reach the private one that binds the static FACTORY. Only a subclass
 * that uses the protected constructor can carry a different model.
 */
using System;
using Valdera.Kernel.DateTime;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.Comptabilite.Editions;
namespace AlteTra.Velnefen.Comptabilite.Editions {
#region Entity Model ListeJournalControle_Ecritures

    /// <summary>
    /// Line of the accounting entries control journal: accounts, amounts, journal, voucher and analytic code.
    /// </summary>
    [System.Serializable]
    public class ListeJournalControle_Ecritures : PaieSerializableObject, IListeJournalControle_Ecritures
    {
            /// <summary>
            /// The bool parameter only disambiguates the overload that binds FACTORY.
            /// </summary>
            public ListeJournalControle_Ecritures(object parent, UbiMainManager mainManager ) : 
            this(parent, mainManager, true)
        {
        }
            /// <summary>
            /// Builds the record with a null main manager.
            /// </summary>
            public ListeJournalControle_Ecritures( object parent ) : 
            this(parent, null)
        {
        }
            /// <summary>
            /// Always binds the static FACTORY. Subclasses needing another model use the protected
            /// constructor.
            /// </summary>
            private ListeJournalControle_Ecritures(object parent, UbiMainManager mainManager, bool generatedConstructor ) : 
            base(FACTORY, parent, mainManager)
        {
        }
            /// <summary>
            /// Entry point for subclasses that supply their own ListeJournalControle_EcrituresModel.
            /// </summary>
            protected ListeJournalControle_Ecritures(
        ListeJournalControle_EcrituresModel factory, object parent, UbiMainManager mainManager) : 
                base(factory, parent, mainManager)
        {
        }
        
        #region Fields
        
        /// <summary>
        /// General account number of the line. LibelleCompteGeneral holds its label separately, so
        /// the two are set independently and nothing here keeps them consistent.
        /// </summary>
        private String _compteGeneral;
        
        private String _libelleCompteGeneral;
        
        private String _libelleCompteAuxiliaire;
        
        /// <summary>
        /// Auxiliary account, paired with LibelleCompteAuxiliaire in the same way as the general
        /// account and its label.
        /// </summary>
        private String _compteAuxiliaire;
        
        /// <summary>
        /// Debit and Credit are two separate amounts rather than one signed value with a direction.
        /// Both start at 0, and the setters accept any decimal, including negatives.
        /// </summary>
        private decimal _debit;
        
        private decimal _credit;
        
        private String _journal;
        
        /// <summary>
        /// Voucher number as a 64-bit integer, whereas Journal, CompteAnalytique and LibellePiece
        /// are free text.
        /// </summary>
        private Int64 _numeroPiece;
        
        private String _compteAnalytique;
        
        private String _libellePiece;
        #endregion // Fields
        
        #region Properties
        
        /// <summary>
        /// Like every property here, the setter stores the value as given and raises nothing.
        /// </summary>
        public String CompteGeneral
        {
            get
            {
                return this._compteGeneral;
            }
            set
            {
                _compteGeneral = value;
            }
        }
        
        public String LibelleCompteGeneral
        {
            get
            {
                return this._libelleCompteGeneral;
            }
            set
            {
                _libelleCompteGeneral = value;
            }
        }
        
        public String LibelleCompteAuxiliaire
        {
            get
            {
                return this._libelleCompteAuxiliaire;
            }
            set
            {
                _libelleCompteAuxiliaire = value;
            }
        }
        
        public String CompteAuxiliaire
        {
            get
            {
                return this._compteAuxiliaire;
            }
            set
            {
                _compteAuxiliaire = value;
            }
        }
        
        public decimal Debit
        {
            get
            {
                return this._debit;
            }
            set
            {
                _debit = value;
            }
        }
        
        public decimal Credit
        {
            get
            {
                return this._credit;
            }
            set
            {
                _credit = value;
            }
        }
        
        public String Journal
        {
            get
            {
                return this._journal;
            }
            set
            {
                _journal = value;
            }
        }
        
        public Int64 NumeroPiece
        {
            get
            {
                return this._numeroPiece;
            }
            set
            {
                _numeroPiece = value;
            }
        }
        
        public String CompteAnalytique
        {
            get
            {
                return this._compteAnalytique;
            }
            set
            {
                _compteAnalytique = value;
            }
        }
        
        public String LibellePiece
        {
            get
            {
                return this._libellePiece;
            }
            set
            {
                _libellePiece = value;
            }
        }
        #endregion // Properties
        
        
        #region Method Redefinition
        #endregion // Method Redefinition
        
        #region Factory

        /// <summary>
        /// Single shared model for this type, created when the class is first used.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        /// <summary>
        /// Sealed, so the registration name and type fixed in its private constructor cannot be
        /// changed by deriving from it.
        /// </summary>
        public sealed class Factory : ListeJournalControle_EcrituresModel
        {
            
            /// <summary>
            /// Delegates to the private constructor so that the name and type passed to the base
            /// model are written in one place.
            /// </summary>
            public Factory() : 
                    this(true)
            {
            }
            
            /// <summary>
            /// The name "IListeJournalControle_Ecritures" and this type are the registration key. Both must
            /// stay in step with the interface.
            /// </summary>
            private Factory(bool generatedConstructor) : 
                    base("IListeJournalControle_Ecritures", typeof(ListeJournalControle_Ecritures))
            {
            }

            public override UbiSerializableObject CreateObject( object parent ) 
            {
                // Passes a null main manager, matching the single-argument constructor.
                return new ListeJournalControle_Ecritures(parent, null);
            }

            /// <summary>
            /// Whichever Factory instance calls this, the new record binds the static FACTORY,
            /// because the public constructor goes through the private one. A separately
            /// constructed Factory therefore never becomes a record's model.
            /// </summary>
            public override UbiSerializableObject CreateObject( object parent, UbiMainManager mainManager ) 
            {
                return new ListeJournalControle_Ecritures(parent, mainManager);
            }
		}

        #endregion // Factory

    }

#endregion // Entity ListeJournalControle_Ecritures
}
