namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CalculDonnee = AlteTra.Model.Declarations.ICalculDonnee;

    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DateTime;
    using Valdera.Security.Model;

    using AlteTra.Model;
    using AlteTra.Model.Declarations;
    using static AlteTra.Model.Declarations.DeclarationsHelper;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Main;
    using AlteTra.Model.Outils;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Model.Salaries;


    using AlteTra.CalculsDADSU.Cahier;
    using AlteTra.CalculsDADSU.Main.DSN;
    using AlteTra.Model.DeclarationDADSU;
    using static AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUPaieHelper;
    using AlteTra.Model.DeclarationDUCS;
    using AlteTra.Model.LienPaieExterne;

    /// <summary>
    /// Moteur de la DSN. Objet central de calcul et de génération de la DSN.
    /// </summary>
    public partial class DSNPaie : DSNBase
    {
        /// <summary>
        /// Utilitaire pour faciliter la production de la DSN
        /// </summary>
        private DSNPaieUtils _dsnUtils;
        /// <summary>
        /// Utilitaire pour faciliter la production de la DSN
        /// </summary>
        public DSNPaieUtils DsnUtils
        {
            get
            {
                // This exposes the same helper instance, with no copy.
                return this._dsnUtils;
            }
        }

        /// <summary>
        /// DSN stockée.
        /// </summary>
        public IDSNAncetre DSNStockee { get; private set; }

        /// <summary>
        /// DSN mensuelle servant de référence pour le report des rubriques.
        /// </summary>
        public IDSNMensuelle DsnStockeeReferenceReportRubriques;

        /// <summary>
        /// DSN stockée en tant que DSN mensuelle.
        /// </summary>
        public IDSNMensuelle DsnStockeeMensuelle
        {
            get
            {
                // Each typed view is a safe cast of DSNStockee. It is null when the stored
                // declaration is of another kind or is not set, so callers must test the result
                // for null.
                return this.DSNStockee as IDSNMensuelle;
            }
        }

        /// <summary>
        /// DSN stockée en tant que signalement.
        /// </summary>
        public IDSNSignalementAncetre DsnStockeeSignalement
        {
            get
            {
                return this.DSNStockee as IDSNSignalementAncetre;
            }
        }

        /// <summary>
        /// DSN stockée en tant que signalement d'arrêt de travail.
        /// </summary>
        public IDSNArretTravail DsnStockeeSignalementArretTravail
        {
            get
            {
                return this.DSNStockee as IDSNArretTravail;
            }
        }

        /// <summary>
        /// DSN stockée en tant que signalement d'amorçage des données variables.
        /// </summary>
        public IDSNAmorcageDonneesVariables DsnStockeeAmorcageDonneesVariables
        {
            get
            {
                return this.DSNStockee as IDSNAmorcageDonneesVariables;
            }
        }

        /// <summary>
        /// DSN stockée en tant que signalement de fin de contrat.
        /// </summary>
        public IDSNFinContrat DsnStockeeSignalementFinContrat
        {
            get
            {
                return this.DSNStockee as IDSNFinContrat;
            }
        }

        /// <summary>
        /// DSN stockée en tant que signalement de chômage sans rupture.
        /// </summary>
        public IDSNChomageSansRupture DsnStockeeSignalementChomageSansRupture
        {
            get
            {
                return this.DSNStockee as IDSNChomageSansRupture;
            }
        }

        /// <summary>
        /// Signalement d'arrêt de travail salarié
        /// </summary>
        public ISalarieArretTravailDSN SignalementArretTravailDSN
        {
            get
            {
                // All the report views share the single _signalementEvenementDSN field. At most
                // one of them is non-null at a time, depending on the actual type of the current
                // event.
                return _signalementEvenementDSN as ISalarieArretTravailDSN;
            }
        }

        /// <summary>
        /// Signalement de fin de contrat salarié
        /// </summary>
        public ISalarieFinContratDSN SignalementFinContratDSN
        {
            get
            {
                return _signalementEvenementDSN as ISalarieFinContratDSN;
            }
        }

        /// <summary>
        /// Signalement d'amorçage de donnees variables pour un contrat
        /// </summary>
        public ISalarieAmorcageDonneesVariablesDSN SignalementAmorcageDonneesVariablesDSN
        {
            get
            {
                return _signalementEvenementDSN as ISalarieAmorcageDonneesVariablesDSN;
            }
        }

        /// <summary>
        /// Signalement de chômage sans rupture salarié
        /// </summary>
        public ISalarieChomageSansRuptureDSN SignalementChomageSansRupture
        {
            get
            {
                return _signalementEvenementDSN as ISalarieChomageSansRuptureDSN;
            }
        }

        /// <summary>
        /// Signalement d'événement salarié
        /// </summary>
        private ISalarieEvenementDSN _signalementEvenementDSN;

        /// <summary>
        /// Signalement de fin de contrat salarié
        /// </summary>
        private ISalarieContratTravailDSN _finContratTravailEnCours;

        /// <summary>
        /// Signalement du chomage sans rupture salarié
        /// </summary>
        private readonly ISalarieChomageSansRuptureDSN _chomageSansRputureEnCours;

        /// <summary>
        /// Manager de la DSN de référence pour la reprise de l'historique de paie.
        /// </summary>
        private DSNPaieManager _dsnReferenceRepriseHistoriquePaieManager;

        /// <summary>
        /// Contrat de travail en cours du salarie traité.
        /// </summary>
        public ISalarieContratTravailDSN ContratTravailEnCours { get; set; }

        /// <summary>
        /// Signalement d'amorçage de données variables du salarié.
        /// </summary>
        public ISalarieAmorcageDonneesVariablesDSN SignalementSalarieAmorcageDonnees
        {
            get
            {
                // This returns the same cast as SignalementAmorcageDonneesVariablesDSN.
                return _signalementEvenementDSN as ISalarieAmorcageDonneesVariablesDSN;
            }
        }

        /// <summary>
        /// La date du premier mois impacté par le mode FCTU
        /// </summary>
        public UbiDate DateMoisPrincipalFCTU { get; set; }

        /// <summary>
        /// Permet de savoir si le mode cumul HS janvier est présent sur la dsn
        /// </summary>
        public bool TraitementCumulHSJanvier { get; set; }

        /// <summary>
        /// Permet de calculer et mettre au format, la date de de début de période exigée par l'administration par l'utilisation du mode cumul HS janvier
        /// </summary>
        /// <returns>Return la date de début de période au format string [shortDate]</returns>
        public string GetDateDebutPourTraitementCumulHSJanvier()
        {
            // The start date is the 7th of January of the year before the stored declaration's
            // year. For example, a stored declaration dated in 2024 gives 07/01/2023. This needs
            // DSNStockee to be set, otherwise the property access throws.
            return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(new UbiDate(this.DSNStockee.Date.Year - 1, 1, 7)));
        }

        /// <summary>
        /// Permet de calculer et mettre au format, la date de de fin de période exigée par l'administration par l'utilisation du mode cumul HS janvier
        /// </summary>
        /// <returns>Return la date de fin de période au format string [shortDate]</returns>
        public string GetDateFinPourTraitementCumulHSJanvier()
        {
            // The end date is the 7th of December of the year before the stored declaration's
            // year, so a declaration dated in 2024 gives 07/12/2023. Together with the start date,
            // this covers the whole previous year. It throws if DSNStockee is not set.
            return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(new UbiDate(this.DSNStockee.Date.Year - 1, 12, 7)));
        }

        #region "Primes"

        /// <summary>
        /// Retourne le contrat en cours en fonction de la periode
        /// </summary>
        /// <returns>Retourne le contrat de travail associé a la periode d'ouverture</returns>
        public ISalarieContratTravailDSN GetContratTravail()
        {
            // Same value as ContratTravailEnCours. It reflects whatever the caller last assigned.
            return this.ContratTravailEnCours;
        }

        /// <summary>
        /// Retourne le signalement de fin de contrat pour un salarié
        /// </summary>
        /// <returns>Retourne le signalement de fin de contrat pour un salarié</returns>
        public ISalarieContratTravailDSN GetFinContratTravail()
        {
            return _finContratTravailEnCours;
        }
        /// <summary>
        /// Retourne le signalement du chomage sans rupture pour un salarié
        /// </summary>
        /// <returns>Retourne le signalement du chomage sans rupture pour un salarié</returns>
        public ISalarieChomageSansRuptureDSN GetChomageSansRupture()
        {
            // This field is readonly and is never assigned in this class, so it keeps its default
            // value unless a constructor in another part sets it.
            return _chomageSansRputureEnCours;
        }

        #endregion "Primes"

        #region  "METHODES GROUPAGE DADS"

        /// <summary>
        /// Pénibilité du contrat de travail en cours
        /// </summary>
        public ISalarieContratTravailDSNPenibilite PenibiliteEnCours { get; set; }

        #endregion "METHODES GROUPAGE DADS"

        #region Constructeurs

        /// <summary>
        /// Manager principal du calcul.
        /// </summary>
        internal IPaieMainManager MainManager { get; }

        /// <summary>
        /// Retourne les correspondances entre les entités et les affectations OP
        /// </summary>
        /// <returns></returns>
        protected List<DSNCorrespondanceEntiteAffectationOP> GetCorrespondancesEntiteAffectation()
        {
            // The list is loaded lazily on first use and then kept for the life of this instance.
            // Later changes in MainManager are not seen until a new engine is built.
            if (this._correspondancesEntiteAffectation == null)
            {
                this._correspondancesEntiteAffectation = DSNCorrespondancesEntiteAffectationOP.GetCorrespondancesEntiteAffectation(MainManager);
            }
            return this._correspondancesEntiteAffectation;
        }
        /// <summary>
        /// Correspondances entre les liens Paie/OP et les liens DSN/OP
        /// Cette liste n'est chargée que si on identifie un chargement des lecteurs pour les données d'établissements 50.
        /// </summary>
        private List<DSNCorrespondanceEntiteAffectationOP> _correspondancesEntiteAffectation;

        /// <summary>
        /// Échappatoires fonctionnaire détaché déjà traités.
        /// </summary>
        internal Dictionary<string, bool> EnumereEchappatoireFonctionnaireDetacheTraite;

        /// <summary>
        /// Indique si la DSN a été initialisée.
        /// </summary>
        public bool DSNInitialisee { get; }

        #region DSN Version

        /// <summary>
        ///  Version de la DSN.
        /// </summary>
        public VersionDSN DSNVersion { get; }

        #endregion DSN Version

        #region DSN Nature

        /// <summary>
        /// Nature de la DSN.
        /// </summary>
        public NatureDSN DSNNature { get; }

        /// <summary>
        /// Nature PASRAU.
        /// </summary>
        public NaturePASRAU? PASRAUNature { get; }

        /// <summary>
        /// Statut de la DSN.
        /// </summary>
        private readonly StatutDSN _dsnStatut;

        /// <summary>
        /// Énumérés autorisés pour le bloc 53.
        /// </summary>
        public List<DSNRemActivite> ParamsEnumeresBloc53Autorises;
        #endregion DSN Nature

        #region "Gestion Logiciel"
        
        public string NomLogicielPaie { get; }

        public string NomEditeurPaie { get; }

        public string VersionLogicielPaie { get; }

        public string MarqueLogicielPaie { get; }

        /// <summary>
        /// Autorise les contrôles de legal+.
        /// </summary>
        public bool AutoriseLegalPlus
        {
            get
            {
                // This depends on InfosLogicielPaie being set, otherwise the access throws.
                return this.InfosLogicielPaie.OptionLegalPlus;
            }
        }
        #endregion

        #region "PROCEDURE DE COMPLEMENT OETH"

        /// <summary>
        /// Nous permet de savoir si la dsn en cours est la dernière déclaration annuelle
        /// </summary>
        private bool DerniereDSNAnnuelle { get; set; }

        /// <summary>
        /// Nous permet de connaitre les données de l'onglet complement OETH lors du calcul du rattrapage de fin d'année
        /// </summary>
        public IComplementOETH ComplementOETHEnCours { get; set; }

        #endregion "PROCEDURE DE COMPLEMENT OETH"

        #endregion Constructeurs

        #region calculs dsn

        /// <summary>
        /// Date de debut d'une regul (en general, le 1er du mois)
        /// </summary>
        protected UbiDate PeriodeRegularisation
        {
            get
            {
                // Gives null when no declaration is stored, instead of throwing. Otherwise it
                // gives the first day of the stored declaration's month.
                return this.DSNStockee?.Date.BegOfMonth;
            }
        }

        /// <summary>
        /// Liste des regularisations salariales saisies
        /// </summary>
        protected RubriquesPeriodesRegularisationSaisies RegularisationsSalarieSaisies { get; set; }

        /// <summary>
        /// Est-ce que la DSN contient de régul saisies ?
        /// </summary>
        protected bool DSNAvecRegularisation
        {
            get
            {
                // A null list and an empty list both count as having no adjustments.
                return this.RegularisationsSalarieSaisies?.Count > 0;
            }
        }

        #endregion calculs dsn

        #region Variables
        
        /// <summary>
        /// Option Cumul Heures Sup sur Bloc 51 autorisé à partir de la version N4DS04
        /// Nous permet d'identifier la présence d'une valeur de nature cumul hs dans le Bloc 51
        /// </summary>
        public bool PresenceNatureCumulHSBloc51 { get; set; }

        /// <summary>
        /// Taille max des enregs avant découpage
        /// </summary>
        public static int SeuilDecoupage
        {
            get
            {
                // The threshold is read from configuration on every access, so a change in
                // configuration takes effect without a restart. It falls back to 700 when the key
                // is absent.
                return Sage.Common.Tools.Configuration.SctConfiguration.GetIntValue("TailleDecoupage", 700);
            }
        }

        /// <summary>
        /// Indique si le cache pour les CalculDonneeRubrique est actif
        /// </summary>
        private static bool _isCalculDonneeRubriqueCached
        {
            get
            {
                // This is read from configuration on every access. When the key is absent, the
                // cache is off.
                return Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue("Paie.DSN.ElementsCalculDonneeRubrique.UseInMemory", false);
            }
        }

        /// <summary>
        /// Indique si le cache pour les CalculDonneeRubrique de type natureParent est actif
        /// </summary>
        private static bool _isCalculDonneeRubriqueNatureParentCached
        {
            get
            {
                // This is read from configuration on every access. When the key is absent, the
                // parent-nature cache is off.
                return Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue("Paie.DSN.CalculDonneeRubrique.NatureParent.UseInMemory", false);
            }
        }

        /// <summary>
        /// Indique si le cache pour les ListeElementsRubriques sera purgé à la fin du traitement ou non 
        /// Permet de conserver le cache sur plsuieurs DSNs générées (verison DSN >= 5024)
        /// </summary>
        private static bool LibereCacheFinTraitement
        {
            get
            {
                // When the key is absent, this defaults to true, which means the cache is released
                // at the end of processing. It has to be set to false explicitly to keep the cache
                // across several declarations.
                return Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue("Paie.DSN.LibereCacheFinTraitement", true);
            }
        }

        /// <summary>
        /// Designe la liste pour charger les elements de calcul donnée de rubrique
        /// Dans le cas où le GC est actif, ne charge qu'une seule fois les éléments en mémoire
        /// </summary>
        /// <returns></returns>
        private ListeElementsCalculDonnee GetCacheListeElementsRubriques(ICalculDSN calculDsn)
        {
            // A null calculation gives null back and leaves the cache untouched, so a later call
            // with a real calculation can still fill it.
            if (calculDsn == null)
            {
                return null;
            }
            // Only the first non-null calculation fills the cache. Later calls return that same
            // list even when they pass a different calculation. The cast throws if the calculation
            // does not also implement ICalculDonnee.
            if (this.ListeElementsRubriques == null)
            {
                ListeElementsRubriques = calculDsn.GetListeElementsRubriques();
            }
            return ListeElementsRubriques;
        }

        /// <summary>
        /// Rubriques pour lesquelles les blancs ne sont pas supprimés à la génération, sauf option du logiciel.
        /// </summary>
        private static readonly HashSet<string> RubriquesSansSuppressionBlanc = new HashSet<string>
        {
            "S21.G00.40.009",
            "S21.G00.78.006",
            "S21.G00.41.014",
            "S21.G00.51.010",
            "S21.G00.52.006",
            "S21.G00.86.005",
            "S21.G00.40.076",
            "S21.G00.41.054",
            "S21.G00.84.005",
            "S21.G00.95.005"
        };

        /// <summary>
        /// Indique si les blancs doivent être supprimés à la génération pour la rubrique donnée.
        /// </summary>
        public override bool SuppressionBlancGeneration(string numeroRubrique)
        {
            // Fields listed in RubriquesSansSuppressionBlanc keep their blanks unless the software
            // option OptionSupprimerBlancGeneration is on. Every other field always has its blanks
            // removed. An unknown or null field number takes the removal branch, because
            // HashSet.Contains returns false for a null element rather than throwing.
            return !RubriquesSansSuppressionBlanc.Contains(numeroRubrique) || this.InfosLogicielPaie.OptionSupprimerBlancGeneration;
        }

        /// <summary>
        /// Indique si une valeur d'ancienneté a été trouvée pour le salarié en cours.
        /// </summary>
        private bool AncienneteSalarieTrouvee(ISalarie _salarieEnCours)
        {
            // With no DADSU values loaded, no seniority is found. The parameter is not used; only
            // the current employee's values are searched.
            if (this.ValeursDADSUSalarieEnCours == null)
            {
                return false;
            }
            // This is a substring match on the value number, so any number that contains
            // ANCIENNETE_TYPE counts, whatever its prefix or suffix.
            return this.ValeursDADSUSalarieEnCours.Find(valeurDADSU => valeurDADSU.Numero.Contains("ANCIENNETE_TYPE")) != null;
        }

        #region "Caches pour les calculs DSN"

        /// <summary>
        /// Designe la liste pour charger les elements de calcul donnée de rubrique
        /// Dans le cas où le GC est actif, ne charge qu'une seule fois les éléments en mémoire
        /// </summary>
        private ListeElementsCalculDonnee ListeElementsRubriques;

        /// <summary>
        /// Nos permet de savoir s'il s'agit d'un salarié en fin decalage en fin de sortie
        /// </summary>
        public bool IsSalarieEnCoursSortiApresEcheanceFinDecalage;

        /// <summary>
        /// Liste des rubriques concernées par un enreg S21.G00.51 avec valeurDonneeEnreg = "RW / AC".
        /// </summary>
        private List<string> _listeRubriquesReport;

        /// <summary>
        /// Liste des rubriques de la DSN du mois precedent.
        /// </summary>
        private ListDSNRubriquesCached _listeDSNRubriquesPrecedent;

        /// <summary>
        /// Parametres de constitution du groupe en cours et références pour les morceaux...
        /// </summary>
        private SxxGroupe sxxGroupeSalarie;

        /// <summary>
        /// Calculs DSN en cache.
        /// </summary>
        private Dictionary<string, ICalculDSN> _calculsDSN;

        /// <summary>
        /// Calculs DSN dont la nature parent est vide.
        /// </summary>
        private Dictionary<string, bool> _calculsDSNNatureParentVide;

        /// <summary>
        /// Calculs DSN dont la nature des cotisations est vide.
        /// </summary>
        private Dictionary<string, bool> _calculsDSNCotisationsNatureVide;

        /// <summary>
        /// Périodicités des rubriques du plan de paie pour le montant de cotisation.
        /// </summary>
        private Dictionary<string, PeriodiciteEnum> _periodicitesRubriquePlanPaieMontantCotisation;

        #endregion "Caches pour les calculs DSN"

        /// <summary>
        /// Emetteur en cours de constitution
        /// </summary>
        private IPaieTransactable _emetteurEnCours;

        /// <summary>
        /// Contact déclarant en cache pour les codes sysloc
        /// </summary>
        private ContactDeclarationCached _contactDeclareCachedEnCours;

        #region "Données établissement"

        /// <summary>
        /// Etablissement DADS en cours de constitution
        /// </summary>
        public IEtablissementDADSU EtablissementDADSUEnCours;

        /// <summary>
        /// Adresse de l'établissement
        /// </summary>
        private IEtablissementAdresse _adresseEtablissementEnCours;

        /// <summary>
        /// Nombres de jours annuels du salarié en cours de constitution
        /// </summary>
        private int _etablissementNbJoursAnnuelEnCours;

        /// <summary>
        /// Etablissement multi-échéance?
        /// </summary>
        private bool _etablissementMultiEcheance;

        /// <summary>
        /// Etablissement en cours de constitution pour le compter rendu d'exploitation
        /// </summary>
        private IPaieTransactable _destinataireCompteRenduExploitationEnCours;

        #endregion "Données établissement"

        #region "Données salarié"

        /// <summary>
        /// Salarié moteur
        /// </summary>
        private ISalarie _salarieEnCours;

        #region "BLOCS ARRET TPT"

        /// <summary>
        /// Le salarié a des leusques professionnels TPT sur la période de la paie, nous sommes donc dans le bloc 72 (arrêt de travail)
        /// </summary>
        public bool BlocArretTPT;

        /// <summary>
        /// Ensemble des blocs TPT [dateDebut et dateFin] pour un arret de travail donné
        /// </summary>
        private Dictionary<ISalarieArretTravailDSN, List<Tuple<UbiDate, UbiDate>>> _blocsTPTEnCours;

        /// <summary>
        /// Liste des arrêts de travail
        /// </summary>
        public UbiList<ISalarieArretTravailDSN> AllSalarieArrets;

        /// <summary>
        /// L'arret de travail TPT en cours d'utilisation courrante
        /// </summary>
        public ISalarieArretTravailDSN ArretTravailTPTEnCours;

        /// <summary>
        /// Nos permet de savoir la dateDebut du bloc tpt en cours de traitement et de calcul
        /// </summary>
        public UbiDate DateDebutTptEnCours;

        /// <summary>
        /// Nos permet de savoir la dateFin du bloc tpt en cours de traitement et de calcul
        /// </summary>
        public UbiDate DateFinTptEnCours;

        /// <summary>
        /// Liste des [dateDebut/dateFin] pour un jour TPT
        /// </summary>
        public List<Tuple<UbiDate, UbiDate>> PeriodesTpt;

        #endregion

        /// <summary>
        /// Adresse du salarié en cours de traitement
        /// </summary>
        private IPersonneAdresse _salarieAdresseEnCours;

        /// <summary>
        /// Liste de l'histo d'adresse pour le salarié en cours de traitement
        /// </summary>
        private UbiList<ISalarieAdresseHistorique> _salarieAdressesHistoriquesEnCours;

        /// <summary>
        /// Paramètres de poste du salarié en cours de traitement
        /// </summary>
        private ISalariePosteParametres _salariePosteParametresEnCours;

        #region "Lieu de travail"

        /// <summary>
        /// Lieu de travail du salarié
        /// </summary>
        private ILieuTravail _salarieLieuTravailEnCours;

        /// <summary>
        /// Lieu de travail du contrat
        /// </summary>
        public ISalarieContratTravailDSNLieuTravail SalarieContratTravailLieuTravailEnCours;

        /// <summary>
        /// Adresse du lieu de Travail en cours du salarié
        /// </summary>
        public ITiersAdresse _salarieAdresseLieuTravailEnCours;

        /// <summary>
        /// Ensemble des lieux de travail du salarié
        /// </summary>
        private Dictionary<string, Guid> _listeLieuxTravailSalarie;

        /// <summary>
        /// Ensemble des lieux de travail des contrats
        /// </summary>
        private Dictionary<string, Guid> _listeLieuxContratTravail;

        #endregion

        #region "Bulletins"

        /// <summary>
        /// Liste les keyBulletins par DatePaiement
        /// </summary>
        protected Dictionary<UbiDate, List<KeyBulletin>> BulletinsParPaiement;

        /// <summary>
        /// Codes INSEE du bulletin en cours
        /// </summary>
        private List<string> _codesInseeBulletinEnCours;
        #endregion

        #region "Contrat de travail"

        /// <summary>
        /// Liste des contrats disons actif du salariés
        /// Contrats en doubles
        /// </summary>
        public List<DSNPeriodeContrat> PeriodesContratsTravailSalarieEnCours;

        /// <summary>
        /// Liste des contrats disons actif du salariés
        /// Contrats en doubles
        /// </summary>
        public List<DSNPeriodeContrat> ContratsTravailSalarieEnCours;

        /// <summary>
        /// Contrat actif en cours du salarié
        /// </summary>
        public DSNPeriodeContrat PeriodeContratTravailSalarieEnCours;

        #endregion "Contrat de travail"

        #region "Données pour le groupe en cours"

        /// <summary>
        /// Groupe salarié par établissement en cours
        /// </summary>
        private IDSNGroupeSalarie _dsnGroupeSalarieEnCours;

        /// <summary>
        /// Absence DADSU du salarié pour une rubrique d'abs donnée
        /// </summary>
        private ISalarieAbsenceDADSU _absenceEnCours;

        /// <summary>
        /// Indique à true si la rubrique en cours de calcul est issu d'une rubrique de type base assuijettie oc
        /// </summary>
        public bool TraitementBaseAssujettieOCEnCours;

        #endregion "Données pour le groupe en cours"

        #region "Données pour le bulletin en cours"

        /// <summary>
        /// Objet Paie actuellement en cours de traitement.
        /// </summary>
        private IPaieTransactable _currentObjetPaie;

        /// <summary>
        /// Date de paiement du bulletin en cours
        /// </summary>
        private UbiDate _datePaiementEnCours;

        #endregion "Données pour le bulletin en cours"

        /// <summary>
        /// Periode de rattachement
        /// </summary>
        private string _periodeRattachementKeyEnCours;

        /// <summary>
        /// ElementCalDonnee en cours de traitement
        /// </summary>
        private ElementCalculDonnee _elementCalculDonneeEnCours;

        /// <summary>
        /// Dans certaines conventions, le calcul au prorata n'est pas autorisé. Exemple : Cadres réforme retraite AGIRC.
        /// </summary>
        private bool? _calculQuotiteAutorise;

        /// <summary>
        /// DSN stockée dans un régime à definir
        /// </summary>
        private bool dsnStockeeRegimeAdefinir;

        private ListeElementsCalculDonnee __elementsCalculsDsnPourRegularisationsSalaries;

        private ListeElementsCalculDonnee __elementsCalculsDsnPourCotisationsSalaries;

        private ListeElementsCalculDonnee __elementsCalculsDsnPourRegularisationsBrutSalaries;

        private ListeElementsCalculDonnee __elementsCalculsDsnPourRegularisationsCotisationsSalaries;

        #endregion

        #region "Données pour le groupe en cours"

        #region "Bloc S21.G00.05"

        /// <summary>
        /// Le groupe déclaration de la DSN en cours.
        /// </summary>
        private IDSNGroupeDeclaration dsnGroupeDeclarationEnCours;

        #endregion "Bloc S21.G00.05"

        #region "Bloc S21.G00.06"

        /// <summary>
        /// Le groupe établissement actuellement en création dans la DSN.
        /// </summary>
        private IDSNGroupeEtablissement _dsnGroupeEtablissementEnCours;

        #endregion "Bloc S21.G00.06"

        #region "Données pour le salarié en cours"

        /// <summary>
        /// Salarié actuellement en cours de traitement.
        /// </summary>
        private ISalarie _currentSalarieObjetPaie;

        /// <summary>
        /// Le bulletin en cours pour le salarié.
        /// </summary>
        private List<KeyBulletin> _bulletinsEnCours;

        /// <summary>
        /// Le bulletin en cours pour le salarié pour les rubriques de bulletin.
        /// </summary>
        private ListeBulletinsRubriques _bulletinsRubriquesEnCours;

        /// <summary>
        /// Les rubriques des bulletins sans la filtration par les contrats : [KeyBulletin,KeyRubrique, DSNPeriodeContrat]
        /// </summary>
        private ListeBulletinsRubriques ListeBulletinsRubriquesSansFiltrageContratsSalaries;

        /// <summary>
        /// Les Contrats
        /// </summary>
        private ListeBulletinsIdContrats _contratsBulletinsEnCours;

        /// <summary>
        /// Caisses du salarié en cours
        /// </summary>
        private ListeBulletinsIdCaisses _caissesSalarieEnCours;

        /// <summary>
        /// Date de début des donées fiscale indiquées dans le répertoire des paramètres fiscaux de la paie.
        /// </summary>
        private UbiDate DebutDonneesFiscales;
        /// <summary>
        /// Date de fin des donées fiscale indiquées dans le répertoire des paramètres fiscaux de la paie.
        /// </summary>
        public UbiDate FinDonneesFiscales;

        /// <summary>
        /// Contrat du salarié en cours
        /// </summary>
        internal DSNPeriodeContrat.DSNContratCaisseComplementaire SalarieContratCaisseComplementaireEnCours;
        /// <summary>
        /// Identifiants techniques d'affiliation des salariés.
        /// </summary>
        private List<int> _affiliationsIdTechniqueSalaries;

        /// <summary>
        /// Contrat de la caisse retraite complémentaire du salarié en cours
        /// </summary>
        private DSNPeriodeContrat.DSNContratCaisseRetraiteComplementaire _salarieContratCaisseRetraiteComplementaireEnCours;

        /// <summary>
        /// Les caisses de l'établissement en fonction du contrat.
        /// </summary>
        private List<DSNContratCaisse> _etablissementContratsCaissesRetraite;

        /// <summary>
        /// La liste des bulletins variables chargés.
        /// </summary>
        private ListeBulletinsVariables _bulletinsVariablesEnCours;

        /// <summary>
        /// Pour la partie 3 : Constitution de la liste des salariés devant apparaître dans la DSN (pour un environnement donné).
        /// </summary>
        private List<string> _codesSalariesPourCalculEffectifFinPeriode;

        /// <summary>
        /// Identifiant technique de la salarie en cours
        /// </summary>
        private int affiliationIdTechniqueSalarieEnCours;

        /// <summary>
        /// Changements à générer avant le traitement du salarié en cours.
        /// </summary>
        private List<ChangementDonnee> changementsDonneesSalarieEnCours;

        #endregion "Données pour le salarié en cours"

        #endregion "Données pour le groupe en cours"

        #region Actions

        private byte _asyncProgress;


        /// <summary>
        /// Nombre de salariés pour les informations de TDB
        /// </summary>
        private int _nbSalaries;

        /// <summary>
        /// Nombre d'établissements pour les informations de TDB
        /// </summary>
        private int _nbEtablissements;

        /// <summary>
        /// Pourcentage passage pour la suppression des DSN pour les informations de TDB
        /// </summary>
        private int _pourcentageSuppression;

        /// <summary>
        /// Pourcentage passage pour l'enregistrement des groupes établissements pour les informations de TDB
        /// </summary>
        private int _pourcentageEtablissements;

        /// <summary>
        /// Pourcentage passage pour la préparation des données pour les informations de TDB
        /// </summary>
        private int _pourcentagePreparation;

        /// <summary>
        /// Pourcentage passage pour l'enregistrement des DSN pour les informations de TDB
        /// </summary>
        private int _pourcentageEntete;

        /// <summary>
        /// Pourcentage passage pour l'enregistrement des groupes salariés pour les informations de TDB
        /// </summary>
        private int _pourcentageSalaries;


        #endregion

        #region "INFORMATIONS LOGICIEL"

        /// <summary>
        /// Informations du logiciel de la paie
        /// </summary>
        protected readonly Main.PaieOutils.InfosLogicielPaie InfosLogicielPaie;

        #region GESTION DECALAGE DE PAIE

        /// <summary>
        /// Date de début du mois de la DSN actuellement calculée.
        /// </summary>
        private readonly DateTime _debutPeriode;

        /// <summary>
        /// Paramètre permettant de savoir s'il s'agit d'une DSN annuelle à l'origine, que nous sommes en fin de décalage et que nous forçons sur annulé remplacé néant.
        /// </summary>
        public bool EstDSNAnnuleRemplaceAForcerSurAnnuleRemplaceNeant { get; set; }

        /// <summary>
        /// Permet de savoir si la période de la dsn est pendant l'arrêt de la société et le décalage de paie aprés l'echéance.
        /// </summary>
        public bool PeriodeEstEnArretDecalagePaieApresEcheance { get; set; }

        /// <summary>
        /// Permet de savoir si la période de la dsn est autorisé à effectuer le décalage de paie.
        /// </summary>
        public bool PeriodeEstEnDecalagePaieAutoriseSurDSN { get; set; }

        /// <summary>
        /// Permet de savoir si la période de de la paie est autorisée à effectuer le décalage de paie.
        /// </summary>
        public bool PeriodeEstEnDecalagePaieAutoriseSurBulletin(KeyBulletin keyBulletin)
        {
            // A bulletin with no key or no end date is treated as allowed to shift. Only a
            // bulletin that has an end date goes through the date test.
            if (keyBulletin?.DateFin == null)
            {
                return true;
            }
            // This uses the same static stop date as the declaration-level test, applied to the
            // bulletin's end date instead of the declaration date.
            return EstPeriodeEnDecalagePaieAutorise(keyBulletin.DateFin);
        }

        #endregion

        #region Rattrapages sur la période précédente

        /// <summary>
        /// Cahier des charges DSN rattrapage de paie période antérieure
        /// Permet de savoir si il faut rattraper des rappels sur salaire ou CAE sur la période précédente
        /// </summary>
        private bool _rattrapageConges { get; set; }

        /// <summary>
        /// Cahier des charges DSN rattrapage de paie période antérieure
        /// Permet de savoir si il faut rattraper l'effectif sur la période en cours et est-il présent en période antérieure.
        /// </summary>
        private bool _rattrapageEffectif { get; set; }

        /// <summary>
        /// Cahier des charges DSN rattrapage de paie période antérieure
        /// Permet de savoir si la période de la dsn est autorisé à effectuer le rattrapage pour les rappels sur salaire.
        /// </summary>
        public bool PeriodeEstEnRattrapageSalairePeriodeAnterieure { get; set; }

        /// <summary>
        /// Cahier des charges DSN rattrapage de paie période antérieure
        /// Permet de savoir si la période de la dsn est autorisé à effectuer le rattrapage pour les CAE.
        /// </summary>
        public bool PeriodeEstEnRattrapageCAEPeriodeAnterieure { get; set; }
        #endregion

        /// <summary>
        /// Permet de savoir si la DSN en cours doit etre calculée en tant que DSN annulée
        /// </summary>
        public static bool EstPeriodeEnArretDecalagePaieApresEcheance(UbiDate dateDSN)
        {
            // A null stop date means there is no stop, so no period counts as stopped. The
            // comparison is inclusive: a declaration dated exactly on the stop date is already
            // treated as after the deadline.
            return DateArretDecalageSocieteApresEcheance != null && dateDSN >= DateArretDecalageSocieteApresEcheance;
        }

        /// <summary>
        /// Permet de savoir si la période est antérieure à l'arrêt du décalage de paie
        /// </summary>
        public static bool EstPeriodeEnDecalagePaieAutorise(UbiDate dateDSN)
        {
            // This is the mirror of the after-deadline test, with a strict comparison. A
            // declaration dated on the month-before stop date is no longer allowed to shift. A
            // null stop date refuses the shift for every period.
            return _dateArretDecalageSocieteMoisAvantEcheance != null && dateDSN < _dateArretDecalageSocieteMoisAvantEcheance;
        }

        #endregion "INFORMATIONS LOGICIEL"

        #region ROUTAGES

        #region "Mode LEGALDS"

        #region MODULE ECHANGE

        /// <summary>
        /// Code nature de l'organisme complémentaire 10.
        /// </summary>
        public const string codeNatureOrganismeComplémentaire_10 = "10";

        /// <summary>
        /// Code INSEE en cours pour la cotisation individuelle
        /// </summary>
        private string _codeInseeEnCours_CotisationIndividuelle;

        #endregion MODULE ECHANGE

        #endregion "Mode LEGALDS"

        #region "Paramétrage CTP DUCS EDI"

        /// <summary>
        /// Ensemble des paramétrages des RMVT pour chaque code fraction tarifaire.
        /// </summary>
        private Dictionary<string, CodeTypePersonnel> _parametrageCtp;

        /// <summary>
        /// Ensemble des paramétrages des RMVT pour chaque code fraction tarifaire BIs substitutif.
        /// </summary>
        private Dictionary<string, CodeTypePersonnel> _parametrageCtpSubst;

        /// <summary>
        /// Ensemble des rubriques liées au tableau CTP.
        /// </summary>
        private Dictionary<Guid, string> _listeRubriquesCtp;
        #endregion "Paramétrage CTP DUCS EDI"

        #region "Maj des cotisations"

        /// <summary>
        /// Ensemble des rubriques du bulletin
        /// </summary>
        private Dictionary<Guid, IInfoDucsRubriqueProvider> _infosDucsRubriques;

        /// <summary>
        /// Ensemble des cotisations des salariés
        /// </summary>
        private Dictionary<string, Dictionary<string, List<LigneDucs>>> _cotisationsDucsSalaries;

        /// <summary>
        /// Ensemble des cotisations pour le mois à afficher
        /// </summary>
        private Dictionary<string, Dictionary<string, List<LigneDucs>>> _cotisationsDucsEtablissement;

        /// <summary>
        /// Totaux des cotisations de l'établissement
        /// </summary>
        private Dictionary<string, Dictionary<string, decimal>> _totalCotisationsDucsEtablissement;


        /// <summary>
        /// Affectation de l'établissement en cours de traitement (SIRET 15).
        /// </summary>
        private string _siretAffectationEnCours;

        /// <summary>
        /// Est-ce que l'opération de calcul des cotisations agrégées du mois a déjà été faite
        /// </summary>
        private bool _agregatEtablissementCalcule;

        /// <summary>
        /// Ligne DUCS récupérées ligne par ligne de la DSN.
        /// </summary>
        private LigneDucs _ligneDucsEnCours;

        /// <summary>
        /// Objet Multiple de l'ensemble des cotisations à générer sur la DSN.
        /// </summary>
        private UbiList<ICotisationEtablissementDSN> _listeCotisEtab;

        /// <summary>
        /// Objet Singleton représentant une cotisation à générer sur la DSN.
        /// </summary>
        private ICotisationEtablissementDSN _cotisEtabEncours;

        /// <summary>
        /// Montant de OPS versement à l'URSSAF EDI
        /// </summary>
        private decimal? _montantVersementEnCours;

        /// <summary>
        /// Mode de versement pour OPS.
        /// </summary>
        private ModePaiementDUCSEnum _modeVersementUrssafEnCours;

        /// <summary>
        /// Determine si le bordereau est issu de la paie
        /// </summary>
        private bool _bordereauIssuPaie;

        #endregion "Maj des cotisations"

        #region "Calculs Variables"

        /// <summary>
        /// Identifie le lieu d'appel de la procédure de tableau de bord
        /// </summary>
        private MaJTableauDeBordAppelDepuis AppelDepuis;

        /// <summary>
        /// Phase de renseignement en cours
        /// </summary>
        private DSNBasePhaseXX _renseignement;
        #endregion

        #region "Identité bancaire"

        /// <summary>
        /// Identitée bancaire en cours.
        /// </summary>
        private IPaieTransactable _identiteBancaireEnCours;

        /// <summary>
        /// InfosOPs contenant notamment les informations sur personne (adresses et rib).
        /// </summary>
        private InfosOps _infoCaisseOpsEnCours;

        /// <summary>
        /// Liste des OPs pour les adhésions pour lesquelles on va ignorer les infos de la paie
        /// </summary>
        protected List<InfosOps> ListeOCPourAdhesion;

        /// <summary>
        /// Id OPS versement à l'URSSAF EDI
        /// </summary>
        private string _idOpsVersementUrssaf;

        /// <summary>
        /// Siret de l'affectation de versement à l'URSSAF EDI
        /// </summary>
        private string _siretAffectationVersementUrssaf;

        /// <summary>
        /// Etablissement en cours SIRET 14
        /// </summary>
        private string _etablissementEnCoursSIRETCaisse;

        /// <summary>
        /// Siret de l'affectation de l'établissement payeur à l'URSSAF
        /// </summary>
        private string _etablissementPayeurSIRETCaisseUrssaf;


        /// <summary>
        /// Établissement payeur de l'urssaf sur affectation 
        /// </summary>
        private IEtablissementContratExterne _etablissementPayeurUrssafContratExterne;

        /// <summary>
        /// Banque de versement de l'OPS
        /// </summary>
        private IBanque _banqueVersementOPSEnCours;

        /// <summary>
        /// Établissement payeur de l'urssaf
        /// </summary>
        private IEtablissement _etablissementPayeurUrssaf;

        #endregion "Identité bancaire"

        #endregion ROUTAGES

        #endregion Actions
    }
}
