using System;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.EtatsDePaie;

namespace AlteTra.Velnefen.EtatsDePaie
{
    /// <summary>
    /// One employee's administrative line in the declaration: identity, address, job, hours, period
    /// and accident-rate number. Only the hours setter transforms its input.
    /// </summary>
    [Serializable]
    public class EtatPrepaDADSULigneInfoAdmin : AlteTra.Model.Main.PaieSerializableObject, AlteTra.Model.EtatsDePaie.IEtatPrepaDADSULigneInfoAdmin
    {
        /// <summary>
        /// Declaration of internal instance to ensure that the DEFAULT.FACTORY is valid before it is referenced below.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        #region internal data
        private string _adresse;
        private string _matricule;
        private string _natureEmploi;
        /// <summary>
        /// Decimal so that fractional hours are kept. It defaults to 0 until a value is assigned.
        /// </summary>
        private decimal _nbHeuresTravaillees;
        private string _nom;
        private string _noSecurite;
        /// <summary>
        /// Kept as text and not linked to an entry of the header's ListeTauxAT, so consistency
        /// depends on the caller.
        /// </summary>
        private string _numeroTauxAT;
        private UbiDate _debutPeriode;
        private UbiDate _finPeriode;
        private string _prenom;
        #endregion

        /// <summary>
        /// Exposes the default constructor to the public while removing the parameter that is not available for the public.
        /// </summary>
        public EtatPrepaDADSULigneInfoAdmin(object parent, UbiMainManager mainManager) : this(parent, mainManager, true)
        {
        }

        // This constructor may be used by subclasses
		public EtatPrepaDADSULigneInfoAdmin(object parent) : this(parent, null)
		{
		}

		/// <summary>
        /// Initializes a new instance of the EtatPrepaDADSULigneInfoAdmin class.
        /// </summary>
        /// <remarks>Added to ensure that the constructors defined in the factory are always consistent with the default constructor.</remarks>
        private EtatPrepaDADSULigneInfoAdmin(object parent, UbiMainManager mainManager, Boolean generatedConstructor) : base(EtatPrepaDADSULigneInfoAdmin.FACTORY, parent, mainManager)
        {
        }
        /// <summary>
        /// Initializes a new instance of the EtatPrepaDADSULigneInfoAdmin class using a factory.
        /// </summary>
        protected EtatPrepaDADSULigneInfoAdmin(EtatPrepaDADSULigneInfoAdminModel factory, object parent, UbiMainManager mainManager) : base(factory, parent, mainManager)
        {
        }

        #region EtatPrepaDADSULigneInfoAdmin Public methods
        #region Properties
        public string Adresse
        {
            get
            {
                return _adresse;
            }
            set
            {
                _adresse = value;
            }
        }

        public string Matricule
        {
            get
            {
                return _matricule;
            }
            set
            {
                _matricule = value;
            }
        }

        public string NatureEmploi
        {
            get
            {
                return _natureEmploi;
            }
            set
            {
                _natureEmploi = value;
            }
        }

        public decimal NbHeuresTravaillees
        {
            get
            {
                return _nbHeuresTravaillees;
            }
            set
            {
                // Hours are converted through the domain of NbHeuresTravailleesProperty with
                // MainManager. The stored figure can therefore differ from the input.
                _nbHeuresTravaillees = (decimal)FACTORY.NbHeuresTravailleesProperty.Domain.ConvertValue(MainManager, value);
            }
        }

        public string Nom
        {
            get
            {
                return _nom;
            }
            set
            {
                _nom = value;
            }
        }

        public string NoSecurite
        {
            get
            {
                return _noSecurite;
            }
            set
            {
                _noSecurite = value;
            }
        }

        public string NumeroTauxAT
        {
            get
            {
                return _numeroTauxAT;
            }
            set
            {
                _numeroTauxAT = value;
            }
        }

        /// <summary>
        /// The employee's own period is independent of the header period. Nothing here checks that
        /// it falls within the header period.
        /// </summary>
        public UbiDate DebutPeriode
        {
            get
            {
                return _debutPeriode;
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
                return _finPeriode;
            }
            set
            {
                _finPeriode = value;
            }
        }

        public string Prenom
        {
            get
            {
                return _prenom;
            }
            set
            {
                _prenom = value;
            }
        }

        #endregion
        #endregion

        #region Factory
        /// <summary>
        /// Reflects the inferred properties and methods of the EtatPrepaDADSULigneInfoAdmin class and allows to create instances of the class.
        /// </summary>
        public sealed new class Factory : EtatPrepaDADSULigneInfoAdminModel
        {
            #region Public Constructors

            public Factory() : this(true)
            {
            }

            /// <summary>
            /// Registered under the interface name and bound to this class. Both must stay in step
            /// with the interface for lookups to resolve.
            /// </summary>
            private Factory(Boolean generatedConstructor) : base(typeof(IEtatPrepaDADSULigneInfoAdmin).Name, typeof(EtatPrepaDADSULigneInfoAdmin))
            {
            }

            /// <summary>
            /// Creates a new default object (<see cref="EtatPrepaDADSULigneInfoAdmin"/>) that is linked to the specified <paramref name="parent"/>.
            /// </summary>
            public override UbiSerializableObject CreateObject(object parent)
            {
                // Uses a null manager, which leads to the same constructor chain as the public
                // constructors.
                return new EtatPrepaDADSULigneInfoAdmin(parent, null);
            }

            /// <summary>
            /// Creates a new default object (<see cref="EtatPrepaDADSULigneInfoAdmin"/>) that is linked to the specified <paramref name="parent"/> and uses the <paramref name="mainManager"/>.
            /// </summary>
            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                // Forwards the manager so that the hours conversion runs against it.
                return new EtatPrepaDADSULigneInfoAdmin(parent, mainManager);
            }

            #endregion Public Constructors
        }
        #endregion Factory
    }
}
