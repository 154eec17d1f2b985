/*
 * A serializable transfer object for a client's billing state, holding its values in plain fields
 * rather than in a model property store, so the runtime serializes them with the instance. Every
 * public constructor chains to a private one that passes the static FACTORY, while the protected
 * constructor lets derived types supply their own model. The nested Factory builds instances for
 * the framework, with or without a main manager. Eighteen month-named integer counters run from
 * OctobrePrecedente through MarsSuivante: three, then twelve, then three fields.
 */
using System;

using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Velnefen.IsisCiel
{
    /// <summary>
    /// Classe métier correspondant au modèle EtatFacturationDto (values held in plain fields, as BaseSocieteDto).
    /// </summary>
    [Serializable]
    public class EtatFacturationDto : PaieOrchestraSerializableObject, IEtatFacturationDto
    {
        /// <summary>
        /// Created once at type initialization; every instance built through the public
        /// constructors shares it. Being static, it is not serialized with an instance.
        /// </summary>
        public static readonly Factory FACTORY = new Factory();

        /// <summary>
        /// The extra bool only gives this overload a signature distinct from the public
        /// two-argument constructor, so that constructor can chain here and FACTORY is supplied in
        /// one place.
        /// </summary>
        private EtatFacturationDto(object parent, UbiMainManager mainManager, bool generatedConstructor)
            : base(FACTORY, parent, mainManager)
        {
        }

        /// <summary>
        /// For derived types that pass their own EtatFacturationDtoModel instead of FACTORY.
        /// </summary>
        protected EtatFacturationDto(EtatFacturationDtoModel factory, object parent, UbiMainManager mainManager) : base(factory, parent, mainManager)
        {
        }

        public EtatFacturationDto(object parent, UbiMainManager mainManager)
            : this(parent, mainManager, true)
        {
        }

        /// <summary>
        /// Same as the two-argument form with a null main manager; the Factory's one-argument
        /// CreateObject also passes null.
        /// </summary>
        public EtatFacturationDto(object parent) : this(parent, null)
        {
        }

        /// <summary>
        /// All setters below store the value as given, with no check; until set, strings read null
        /// and numeric fields read 0.
        /// </summary>
        private string _codeClient;
        public string CodeClient
        {
            get { return _codeClient; }
            set { _codeClient = value; }
        }

        /// <summary>
        /// Held as a long, unlike the int counters below.
        /// </summary>
        private long _iDProduit;
        public long IDProduit
        {
            get { return _iDProduit; }
            set { _iDProduit = value; }
        }

        private TypeAbonnementEnum _typeAbonnement;
        public TypeAbonnementEnum TypeAbonnement
        {
            get { return _typeAbonnement; }
            set { _typeAbonnement = value; }
        }

        private UbiDate _dateEcheance;
        public UbiDate DateEcheance
        {
            get { return _dateEcheance; }
            set { _dateEcheance = value; }
        }

        private UbiDate _datePremierePaie;
        public UbiDate DatePremierePaie
        {
            get { return _datePremierePaie; }
            set { _datePremierePaie = value; }
        }

        /// <summary>
        /// An int with no range check, so a negative count is stored unchanged.
        /// </summary>
        private int _nbSalariesActifs;
        public int NbSalariesActifs
        {
            get { return _nbSalariesActifs; }
            set { _nbSalariesActifs = value; }
        }

        private string _raisonSociale;
        public string RaisonSociale
        {
            get { return _raisonSociale; }
            set { _raisonSociale = value; }
        }

        /// <summary>
        /// First of the eighteen month counters; each is an independent int, and nothing in this
        /// type sums them or ties them to PeriodeEnCours.
        /// </summary>
        private int _octobrePrecedente;
        public int OctobrePrecedente
        {
            get { return _octobrePrecedente; }
            set { _octobrePrecedente = value; }
        }

        private int _novembrePrecedente;
        public int NovembrePrecedente
        {
            get { return _novembrePrecedente; }
            set { _novembrePrecedente = value; }
        }

        private int _decembrePrecedente;
        public int DecembrePrecedente
        {
            get { return _decembrePrecedente; }
            set { _decembrePrecedente = value; }
        }

        private int _janvier;
        public int Janvier
        {
            get { return _janvier; }
            set { _janvier = value; }
        }

        private int _fevrier;
        public int Fevrier
        {
            get { return _fevrier; }
            set { _fevrier = value; }
        }

        private int _mars;
        public int Mars
        {
            get { return _mars; }
            set { _mars = value; }
        }

        private int _avril;
        public int Avril
        {
            get { return _avril; }
            set { _avril = value; }
        }

        private int _mai;
        public int Mai
        {
            get { return _mai; }
            set { _mai = value; }
        }

        private int _juin;
        public int Juin
        {
            get { return _juin; }
            set { _juin = value; }
        }

        private int _juillet;
        public int Juillet
        {
            get { return _juillet; }
            set { _juillet = value; }
        }

        private int _aout;
        public int Aout
        {
            get { return _aout; }
            set { _aout = value; }
        }

        private int _septembre;
        public int Septembre
        {
            get { return _septembre; }
            set { _septembre = value; }
        }

        private int _octobre;
        public int Octobre
        {
            get { return _octobre; }
            set { _octobre = value; }
        }

        private int _novembre;
        public int Novembre
        {
            get { return _novembre; }
            set { _novembre = value; }
        }

        private int _decembre;
        public int Decembre
        {
            get { return _decembre; }
            set { _decembre = value; }
        }

        private int _janvierSuivante;
        public int JanvierSuivante
        {
            get { return _janvierSuivante; }
            set { _janvierSuivante = value; }
        }

        private int _fevrierSuivante;
        public int FevrierSuivante
        {
            get { return _fevrierSuivante; }
            set { _fevrierSuivante = value; }
        }

        private int _marsSuivante;
        public int MarsSuivante
        {
            get { return _marsSuivante; }
            set { _marsSuivante = value; }
        }

        /// <summary>
        /// Free text, not parsed or checked against the month fields.
        /// </summary>
        private string _periodeEnCours;
        public string PeriodeEnCours
        {
            get { return _periodeEnCours; }
            set { _periodeEnCours = value; }
        }

        /// <summary>
        /// An int like the month counters, with no relation to them enforced here.
        /// </summary>
        private int _quantiteIsis;
        public int QuantiteIsis
        {
            get { return _quantiteIsis; }
            set { _quantiteIsis = value; }
        }

        /// <summary>
        /// Classe de construction d'instance
        /// </summary>
        public sealed class Factory : EtatFacturationDtoModel
        {
            /// <summary>
            /// Registers the interface name and the concrete type the factory builds.
            /// </summary>
            public Factory()
                : base("IEtatFacturationDto", typeof(EtatFacturationDto))
            {
            }

            /// <summary>
            /// Matches the one-argument constructor: no main manager.
            /// </summary>
            public override UbiSerializableObject CreateObject(object parent)
            {
                return new EtatFacturationDto(parent, null);
            }

            /// <summary>
            /// Passes the given manager through; null is accepted, as in the one-argument overload.
            /// </summary>
            public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
            {
                return new EtatFacturationDto(parent, mainManager);
            }
        }
    }
}
