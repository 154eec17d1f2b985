/*
 * Holds the header of a payroll preparation report: establishment and declarant identity, the
 * covered period, a headcount, lists of per-employee and rate lines, and a totalisation object.
 * Instances are built through the nested Factory, whose static instance is handed to the base
 * constructor so the base class has the model for this type. Every property reads and writes its
 * private field directly, except MontantTaxeDue. Its setter passes the value through the factory's
 * domain conversion, together with the object's MainManager. No step here computes one member from
 * another, so a caller must fill each field itself.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.EtatsDePaie;

namespace AlteTra.Velnefen.EtatsDePaie
{
    /// <summary>
    /// Lets the runtime serializer write the private fields below, so any field added later must
    /// also be of a serializable type or serializing the whole object fails.
    /// </summary>
    [Serializable]
    public class EtatPrepaDADSUEntete : AlteTra.Model.Main.PaieSerializableObject, AlteTra.Model.EtatsDePaie.IEtatPrepaDADSUEntete
    {
        /// <summary>
        /// Declaration of internal instance to ensure that the DEFAULT.FACTORY is valid before it is referenced below.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        #region internal data
        /// <summary>
        /// No constructor here assigns these fields, so they start at their type defaults. The
        /// strings, lists and totalisation are null, NombreSalaries is 0, MontantTaxeDue is null
        /// and InstanceId is Guid.Empty until a caller sets them.
        /// </summary>
        private string _activite;
        private string _adresse1;
        private string _adresse2;
        private string _codeAPE;
        private string _codeEtablissement;
        private string _codePostal;
        private UbiDate _debutPeriode;
        private UbiDate _finPeriode;
        /// <summary>
        /// The lists are held by reference: the getters return the same instance that was set.
        /// Adding to or removing from the returned list changes this header's content without going
        /// through a setter.
        /// </summary>
        private List<IEtatPrepaDADSULigneInfoAdmin> _listeDonneeSalarieAdmin;
        private int _nombreSalaries;
        private string _nomEtablissement;
        private string _siret;
        private string _ville;
        private List<IEtatPrepaDADSULigneInfoMontant1> _listeDonneeSalarieMontant1;
        private List<IEtatPrepaDADSULigneInfoMontant2> _listeDonneeSalarieMontant2;
        private List<IEtatPrepaDADSULigneTAT> _listeTauxAT;
        private string _siretDeclarant;
        private string _adresse1Declarant;
        private string _adresse2Declarant;
        private string _codePostalDeclarant;
        private string _villeDeclarant;
        private string _applicationTaxeSalaire;
        /// <summary>
        /// Nullable so that "no amount" (null) stays distinct from an amount of zero.
        /// </summary>
        private Decimal? _montantTaxeDue;
        private string _personneAContacter;
        private Guid _instanceId;
        private IEtatPrepaDADSUTotalisation _totalisation;
        #endregion

        /// <summary>
        /// Exposes the default constructor to the public while removing the parameter that is not available for the public.
        /// </summary>
        public EtatPrepaDADSUEntete(object parent, UbiMainManager mainManager) : this(parent, mainManager, true)
        {
        }

        // This constructor may be used by subclasses
		public EtatPrepaDADSUEntete(object parent) : this(parent, null)
		{
		}

		/// <summary>
        /// Initializes a new instance of the EtatPrepaDADSUEntete class.
        /// </summary>
        /// <remarks>Added to ensure that the constructors defined in the factory are always consistent with the default constructor.</remarks>
        private EtatPrepaDADSUEntete(object parent, UbiMainManager mainManager, Boolean generatedConstructor) : base(EtatPrepaDADSUEntete.FACTORY, parent, mainManager)
        {
        }
        /// <summary>
        /// Initializes a new instance of the EtatPrepaDADSUEntete class using a factory.
        /// </summary>
        protected EtatPrepaDADSUEntete(EtatPrepaDADSUEnteteModel factory, object parent, UbiMainManager mainManager) : base(factory, parent, mainManager)
        {
        }

        #region EtatPrepaDADSUEntete Public methods
        #region Properties
        public string Activite
        {
            get
            {
                return _activite;
            }
            set
            {
                _activite = value;
            }
        }

        public string Adresse1
        {
            get
            {
                return _adresse1;
            }
            set
            {
                _adresse1 = value;
            }
        }

        public string Adresse2
        {
            get
            {
                return _adresse2;
            }
            set
            {
                _adresse2 = value;
            }
        }

        public string CodeAPE
        {
            get
            {
                return _codeAPE;
            }
            set
            {
                _codeAPE = value;
            }
        }

        public string CodeEtablissement
        {
            get
            {
                return _codeEtablissement;
            }
            set
            {
                _codeEtablissement = value;
            }
        }

        public string CodePostal
        {
            get
            {
                return _codePostal;
            }
            set
            {
                _codePostal = value;
            }
        }

        /// <summary>
        /// DebutPeriode and FinPeriode are stored independently; nothing here checks that the start
        /// falls on or before the end.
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

        /// <summary>
        /// The setter stores the given list as-is, null included, replacing the previous reference
        /// rather than merging into it.
        /// </summary>
        public List<IEtatPrepaDADSULigneInfoAdmin> ListeDonneeSalarieAdmin
        {
            get
            {
                return _listeDonneeSalarieAdmin;
            }
            set
            {
                _listeDonneeSalarieAdmin = value;
            }
        }

        /// <summary>
        /// Stored as given and not derived from the line lists, so it can differ from
        /// ListeDonneeSalarieAdmin.Count; anything that needs them to agree must set both.
        /// </summary>
        public int NombreSalaries
        {
            get
            {
                return _nombreSalaries;
            }
            set
            {
                _nombreSalaries = value;
            }
        }

        public string NomEtablissement
        {
            get
            {
                return _nomEtablissement;
            }
            set
            {
                _nomEtablissement = value;
            }
        }

        /// <summary>
        /// Siret belongs to the establishment, while SiretDeclarant and the other Declarant fields
        /// describe the declaring party; the two sets are kept separate and never copied into each
        /// other here.
        /// </summary>
        public string Siret
        {
            get
            {
                return _siret;
            }
            set
            {
                _siret = value;
            }
        }

        public string Ville
        {
            get
            {
                return _ville;
            }
            set
            {
                _ville = value;
            }
        }

        public List<IEtatPrepaDADSULigneInfoMontant1> ListeDonneeSalarieMontant1
        {
            get
            {
                return _listeDonneeSalarieMontant1;
            }
            set
            {
                _listeDonneeSalarieMontant1 = value;
            }
        }

        public List<IEtatPrepaDADSULigneInfoMontant2> ListeDonneeSalarieMontant2
        {
            get
            {
                return _listeDonneeSalarieMontant2;
            }
            set
            {
                _listeDonneeSalarieMontant2 = value;
            }
        }

        public List<IEtatPrepaDADSULigneTAT> ListeTauxAT
        {
            get
            {
                return _listeTauxAT;
            }
            set
            {
                _listeTauxAT = value;
            }
        }

        public string SiretDeclarant
        {
            get
            {
                return _siretDeclarant;
            }
            set
            {
                _siretDeclarant = value;
            }
        }

        public string Adresse1Declarant
        {
            get
            {
                return _adresse1Declarant;
            }
            set
            {
                _adresse1Declarant = value;
            }
        }

        public string Adresse2Declarant
        {
            get
            {
                return _adresse2Declarant;
            }
            set
            {
                _adresse2Declarant = value;
            }
        }

        public string CodePostalDeclarant
        {
            get
            {
                return _codePostalDeclarant;
            }
            set
            {
                _codePostalDeclarant = value;
            }
        }

        public string VilleDeclarant
        {
            get
            {
                return _villeDeclarant;
            }
            set
            {
                _villeDeclarant = value;
            }
        }

        public string ApplicationTaxeSalaire
        {
            get
            {
                return _applicationTaxeSalaire;
            }
            set
            {
                _applicationTaxeSalaire = value;
            }
        }

        /// <summary>
        /// The only property whose setter does more than assign the field.
        /// </summary>
        public Decimal? MontantTaxeDue
        {
            get
            {
                return _montantTaxeDue;
            }
            // Because the field is written only here, the getter returns the converted value,
            // which may differ from the one the caller passed in. The static FACTORY is fully
            // built before any instance exists, so its MontantTaxeDueProperty is available
            // whenever the setter runs.
            set
            {
                // The value is converted by the domain declared for MontantTaxeDue on FACTORY,
                // using MainManager. The result is cast back to a nullable Decimal before storage.
                _montantTaxeDue = (Decimal?)FACTORY.MontantTaxeDueProperty.Domain.ConvertValue(MainManager, value);
            }
        }

        public string PersonneAContacter
        {
            get
            {
                return _personneAContacter;
            }
            set
            {
                _personneAContacter = value;
            }
        }

        /// <summary>
        /// Not generated on construction; a new object reports Guid.Empty until an identifier is
        /// assigned.
        /// </summary>
        public Guid InstanceId
        {
            get
            {
                return _instanceId;
            }
            set
            {
                _instanceId = value;
            }
        }

        /// <summary>
        /// Kept as a separate object reference; its contents are not recalculated from the line
        /// lists when those change.
        /// </summary>
        public IEtatPrepaDADSUTotalisation Totalisation
        {
            get
            {
                return _totalisation;
            }
            set
            {
                _totalisation = value;
            }
        }

        #endregion
        #endregion

        #region Factory
        /// <summary>
        /// Reflects the inferred properties and methods of the EtatPrepaDADSUEntete class and allows to create instances of the class.
        /// </summary>
        public sealed new class Factory : EtatPrepaDADSUEnteteModel
        {
            #region Public Constructors

            /// <summary>
            /// The public constructor only chains to the private one. The Boolean argument is never
            /// read; it just gives the private overload a distinct signature.
            /// </summary>
            public Factory() : this(true)
            {
            }

            /// <summary>
            /// Registers the model under the interface's short type name, without namespace (for
            /// example "IEtatPrepaDADSUEntete"), and with the concrete class as the type to
            /// instantiate.
            /// </summary>
            private Factory(Boolean generatedConstructor) : base(typeof(IEtatPrepaDADSUEntete).Name, typeof(EtatPrepaDADSUEntete))
            {
            }

            /// <summary>
            /// Creates a new default object (<see cref="EtatPrepaDADSUEntete"/>) that is linked to the specified <paramref name="parent"/>.
            /// </summary>
            public override UbiSerializableObject CreateObject(object parent)
            {
                // Goes through the public two-argument constructor with a null manager, which then
                // chains to the private constructor that passes FACTORY to the base class. An
                // object made here hands a null MainManager to MontantTaxeDue's conversion.
                return new EtatPrepaDADSUEntete(parent, null);
            }

            /// <summary>
            /// Creates a new default object (<see cref="EtatPrepaDADSUEntete"/>) that is linked to the specified <paramref name="parent"/> and uses the <paramref name="mainManager"/>.
            /// </summary>
            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                // Same constructor chain, but the object keeps the supplied manager, which
                // MontantTaxeDue's setter later passes to the domain conversion.
                return new EtatPrepaDADSUEntete(parent, mainManager);
            }

            #endregion Public Constructors
        }
        #endregion Factory
    }
}
