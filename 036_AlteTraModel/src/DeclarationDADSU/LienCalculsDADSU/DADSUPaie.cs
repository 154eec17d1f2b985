/*
 * Tracks the progress of a declaration export, holds the entities being written while it runs, and
 * carries values over from an earlier declaration. _initInfosProgressBar splits 100 percent across
 * the export phases from counts of employees, establishments and fee groups. For carry-over,
 * _getDADSUPrecedente picks the latest sent declaration with the same message and fills
 * _listeRubriquesReport from the technical specification tree. A _getDADSUGroupe…Precedent call
 * then loads that declaration's cached rubrics for one group, and GetValeurDADSUPrecedente returns
 * the most recent matching value. _instancieRubriqueDonneePaie picks the data class for each
 * rubric from the correspondence tables.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Outils;

using Sage.Common.Tools;

using AlteTra.Model.Dossier;
using AlteTra.Model.Declarations;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Salaries;
using AlteTra.Model.LienPaieExterne;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;


namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    public partial class DADSUPaie : DADSUPaie_Old
    {

        #region Export XML

        #region Progress Bar

        /// <summary>
        /// Progress handle passed to every AffichageProgression call; set by SetProgression and
        /// zeroed by ResetProgression.
        /// </summary>
        private byte _asyncProgress;

        /// <summary>
        /// Item counts set by _initInfosProgressBar, either from cached groups or from database
        /// counts.
        /// </summary>
        private int _nbSalaries = 0;

        private int _nbEtablissements = 0;
        private int _nbHonoraires = 0;

        /// <summary>
        /// Share of the progress bar given to each phase, in percent; _initInfosProgressBar gives
        /// employees whatever the other phases leave, so the shares add up to 100.
        /// </summary>
        private int _pourcentageSuppression = 0;
        private int _pourcentageEtablissements = 0;
        private int _pourcentageHonoraires = 0;
        private int _pourcentagePreparation = 0;
        private int _pourcentageEntete = 0;
        private int _pourcentageSalaries = 0;
        private int _pourcentageV08R10 = 0;


        public void SetProgression(byte asyncProgress)
        {
            _asyncProgress = asyncProgress;
        }

        public void ResetProgression()
        {
            _asyncProgress = 0;
        }

        private void _afficheProgression(string avancement, int pourcentage)
        {
            AffichageProgression.Progression_SetInfosAvancement(_asyncProgress, avancement, pourcentage);
        }

        /// <summary>
        /// Same as _afficheProgression but passes back the boolean result of the display call
        /// unchanged.
        /// </summary>
        private bool _afficheProgressionAndStop(string avancement, int pourcentage)
        {
            return AffichageProgression.Progression_SetInfosAvancementAndStop(_asyncProgress, avancement, pourcentage);
        }

        private void _initInfosProgressBar(ListDADSUGroupesCached groupesCached = null)
        {
            // With a non-empty cached group list, each count is the number of cached groups whose
            // Numero equals the group number of that kind.
            if ((groupesCached != null) && (groupesCached.Count > 0))
            {
                _nbSalaries = groupesCached.FindAll(delegate(DADSUGroupeCached item) { return item.Numero == DADSUPaieHelper.GetNumeroGroupeCachedSalarie(); }).Count;
                _nbHonoraires = groupesCached.FindAll(delegate(DADSUGroupeCached item) { return item.Numero == DADSUPaieHelper.GetNumeroGroupeCachedHonoraire(); }).Count;
                _nbEtablissements = groupesCached.FindAll(delegate(DADSUGroupeCached item) { return item.Numero == DADSUPaieHelper.GetNumeroGroupeCachedEtablissement(); }).Count;                                
            }
            else
            {
                // With no cache, or an empty one, the counts come from queries instead.
                _nbSalaries = PaieQueriesHelper.GetSalariesCount(MainManager);
                _nbEtablissements = PaieQueriesHelper.GetEtablissementsCount(MainManager);
                // No separate query is made for fees; the establishment count is reused as the fee
                // count.
                _nbHonoraires = _nbEtablissements;
            }

            _pourcentageSuppression = 0;
            // Only a regularisation has a deletion phase, which takes 15 percent.
            if (this.Mode == DADSUMode.Regularisation)
            {
                _pourcentageSuppression = 15;
            }
            _pourcentageEtablissements = 5;
            _pourcentageHonoraires = 5;
            _pourcentagePreparation = 5;
            _pourcentageEntete = 5;
            // The import phase only gets a share when the stored declaration has ImportV08R10 set.
            _pourcentageV08R10 = this.DADSUStockee.ImportV08R10 ? 5 : 0;

            // Example: a regularisation with ImportV08R10 gives 100 - 15 - 5 - 5 - 5 - 5 - 5 = 60
            // for employees; a normal declaration without that import gives 100 - 0 - 20 - 0 = 80.
            _pourcentageSalaries = 100 - _pourcentageSuppression - _pourcentageEtablissements - _pourcentageEntete - _pourcentageHonoraires - _pourcentagePreparation - _pourcentageV08R10;
        }

        #endregion

        #region etablissements

        //***    Etablissements à envoyer    ****//
        private readonly List<Guid> _etablissementsADeclarer = new List<Guid>();
        private readonly List<Guid> _etablissementsForces = new List<Guid>();
        private readonly List<Guid> _etablissementsExclus = new List<Guid>();

        #endregion

        #region code PPlaine

        /// <summary>
        /// Entities being written at the moment; _initialiseValeursFichesPourImport reads the
        /// current employee, activity period, inactivity period and establishment, so these must be
        /// set before it runs for those groups.
        /// </summary>
        private IPaieTransactable _emetteurEnCours;
        private IEtablissement _etablissementDeclarantEnCours;
        private IEtablissement _etablissementDeclarantResultatEnCours;
        private IPaieTransactable _destinataireCompteRenduExploitationEnCours;
        private ISalarie _salarieEnCours;
        private ISalariePoste _salariePosteEnCours;
        private ISalariePosteProfil _salariePosteProfilEnCours;

        private ISalarieDADSU _salarieDADSUEnCours;
        private IPersonneAdresse _salarieAdresseEnCours;
        private IEtablissementTauxAT _salarieEtablissementTauxATEnCours;
        private IDADSUSalariePeriodeActivite _salariePeriodeActiviteEnCours;

        /// <summary>
        /// Activity period after the current one, kept next to _salariePeriodeActiviteEnCours.
        /// </summary>
        private IDADSUSalariePeriodeActivite _salariePeriodeActiviteSuivante;

        /// <summary>
        /// Start dates of the employee's declaration periods, kept as they were before filtering.
        /// </summary>
        private List<UbiDate> _salarieDatesDebutPeriodesDADSUAvantFiltre;

        private IPaieTransactable _salarieBlocContratEnCours;
        private IPaieTransactable _salarieBlocContratEvenementEnCours;
        private IContratExterne _salarieContratExterneEnCours;

        private ICaisseExterne _salarieCaisseExterneEnCours;

        private List<DADSUPaieHelper.Contrat> _salarieContratsIP = null;

        /// <summary>
        /// Per-date lists of external contracts of the current employee, one dictionary for each
        /// contract family.
        /// </summary>
        private Dictionary<UbiDate, List<IContratExterne>> _salarieContratsIRCParDate;

        private Dictionary<UbiDate, List<IContratExterne>> _salarieContratsIrcantecParDate;

        private Dictionary<UbiDate, List<IContratExterne>> _salarieContratsCnraclParDate;

        private List<ISalarieContratExterne> _salarieContratsExternes = null;


        private IDADSUSalariePeriodeInactivite _salariePeriodeInactiviteEnCours;

        private IBeneficiaireDADSU _beneficiaireEnCours;
        private IDADSUHonoraire _dadsuHonoraireEnCours;

        private IEtablissement _etablissementEnCours;
        private IAdresse _salarieLieuTravailAdresseEnCours;

        private ISalariePosteParametres _salariePosteParametresEnCours;

        private IDADSUSalarie _dadsuSalarieEnCours;
        private UbiList<IDADSUSalariePeriodeActivite> _salarieEnCoursPeriodesActivites;
        
        private IEtablissement _salarieEtablissementEnCours;

        private string _salarieNicEtablissementDansDeclarationEnCours;
        private AlteTra.Model.Dossier.ILieuTravail _salarieLieuTravailEnCours;

        private string _codeInstitutionRetraiteComplementaireEnCours;

        private AlteTra.Model.LienPaieExterne.IContratExterne _salarieContratExterneAGIRCARRCO;
        private AlteTra.Model.LienPaieExterne.IContratExterne _salarieContratExterneIrcantec;
        private AlteTra.Model.LienPaieExterne.IContratExterne _salarieContratExterneCnracl;

        private ISalarieAbsenceDADSU _salarieAbsenceEnCours;

        private ElementCalculDonnee _elementCalculDonneeEnCours;
        private int _salarieEnCours_NombrePreavis;
        private int _salarieEnCours_NumeroPreavis;
        private List<string> _salarieEnCours_CodesPenibilites;


        /// <summary>
        /// Keyed by List&lt;UbiDate&gt;, which uses reference equality, so a lookup only finds an
        /// entry through the same list instance used to add it.
        /// </summary>
        private Dictionary<List<UbiDate>, List<string>> _salarieEnCours_PeriodesCodesPenibilites;
        private List<UbiDate> _salarieEnCours_PeriodePenibilite;
        private List<string> _salarieEnCours_CodesPenibilite;
        private string _salarieEnCours_FacteurPenibilite;

        /// <summary>
        /// Rubric and group numbers whose values may be carried over from the previous declaration;
        /// null when there is no previous declaration or carry-over is off.
        /// </summary>
        private List<string> _listeRubriquesReport;
        /// <summary>
        /// Id of the declaration values are carried over from; when null,
        /// _getDADSURubriquesPrecedent loads nothing.
        /// </summary>
        private Guid? _idDADSUPrecedente;
        /// <summary>
        /// Cached rubrics of a single group of the previous declaration; replaced on each
        /// _getDADSURubriquesPrecedent call.
        /// </summary>
        private ListDADSURubriquesCached _listeDADSURubriquesPrecedent;

        #endregion

        #region Report d'informations

        /// <summary>
        /// Anticipated declarations never reuse values from an earlier declaration.
        /// </summary>
        public static bool MessageExcluPourReport(DADSUPaie dadsu)
        {
            if (dadsu.MessageInitial == MessageDADSU_Cahier.DeclarationAnticipee) 
            { 
                return true; 
            }
            return false;
        }

        #region Definition de la DADSUPrecedente, et donc de la liste des rubriques qui sont susceptibles d'être reportées

        /// <summary>
        /// Both fields are cleared first, so any early return leaves carry-over off: an excluded
        /// message, no company, reading of the previous declaration disabled, or an empty report
        /// list.
        /// </summary>
        private void _getDADSUPrecedente(List<String> listeReports)
        {
            _idDADSUPrecedente = null;
            _listeRubriquesReport = null;

            if (MessageExcluPourReport(this))
                return;

            ISociete infosLegalesSociete = this.MainManager.DossierManager.Societe;
            if (infosLegalesSociete == null)
                return;
            if (!infosLegalesSociete.DADSUActiveLecturePrecedente)
                return;
            if ((listeReports == null) || (listeReports.Count == 0))
                return;

            MessageDADSU messageCourant = DADSUPaieManager.MessageDADSU_CahierToMessageDADSU(this.MessageInitial);

            IDADSU derniereDADSUPrecedente = null;

            foreach (IDADSU dadsu in PaieQueriesHelper.GetAllDADSUs(this.MainManager))
            {
                // The stored declaration itself is never a candidate.
                if (dadsu.InstanceId == this.DADSUStockee.InstanceId)
                    continue;

                // Only declarations with the same message as this one are compared.
                if (dadsu.Message != messageCourant)
                    continue;

                // espèce/NT
                if ((this.TypeDeclaration == TypeDeclarationDADSU_Cahier.EspeceNonTechnique) || (this.TypeDeclaration == TypeDeclarationDADSU_Cahier.NT))
                {
                    // Declarations that were never sent are ignored.
                    if (dadsu.DateEnvoi == null)
                        continue;

                    // Keeps the latest send: a later date wins, and on the same date a later hour
                    // wins. For example, two sends on the same day at 10:00 and 14:00 keep the
                    // 14:00 one.
                    if ((derniereDADSUPrecedente == null) ||
                        (derniereDADSUPrecedente.DateEnvoi < dadsu.DateEnvoi) ||
                        ((derniereDADSUPrecedente != null) && (derniereDADSUPrecedente.DateEnvoi == dadsu.DateEnvoi) && (derniereDADSUPrecedente.HeureEnvoi < dadsu.HeureEnvoi)))
                    {
                        derniereDADSUPrecedente = dadsu;
                    }
                }
            }

            if (derniereDADSUPrecedente != null)
            {
                _idDADSUPrecedente = derniereDADSUPrecedente.InstanceId;
                // The report list is only built once a previous declaration is found, which keeps
                // _listeRubriquesReport non-null whenever _idDADSUPrecedente is set.
                this._fillListeRubriquesReport(listeReports);
            }
        }

        /// <summary>
        /// Adds the number only once, so the list holds no duplicates.
        /// </summary>
        private void _addElement(SxxBase element)
        {
            if (!_listeRubriquesReport.Contains(element.Numero))
                _listeRubriquesReport.Add(element.Numero);
        }

        /// <summary>
        /// Adds every descendant, depth first.
        /// </summary>
        private void _addEnfants(SxxGroupe groupe)
        {
            foreach (SxxBase enfant in groupe.Enfants)
            {
                this._addElement(enfant);

                SxxGroupe groupeEnfant = enfant as SxxGroupe;
                if (groupeEnfant != null)
                {
                    this._addEnfants(groupeEnfant);
                }
            }
        }

        /// <summary>
        /// Walks up to the root and adds each ancestor, so a carried-over rubric keeps all the
        /// groups that enclose it.
        /// </summary>
        private void _addParent(SxxBase enfant)
        {
            if (enfant.Parent != null)
            {
                this._addElement(enfant.Parent);
                this._addParent(enfant.Parent);
            }
        }

        /// <summary>
        /// A listed group brings its whole subtree and its ancestors; an unlisted group is searched
        /// for listed children. For example, if only one leaf number is listed, the result is that
        /// leaf plus each group above it up to the root.
        /// </summary>
        private void _fillGroupeReport(SxxGroupe groupe, List<String> listeReports)
        {
            if (listeReports.Contains(groupe.Numero))
            {
                this._addElement(groupe);
                this._addParent(groupe);
                this._addEnfants(groupe);
            }
            else
            {
                // la donnée courante n'est pas reportée, mais on va vérifier ses enfants
                foreach (SxxBase enfant in groupe.Enfants)
                {
                    if (enfant is SxxGroupe)
                    {
                        this._fillGroupeReport((SxxGroupe)enfant, listeReports);
                    }
                    else
                    {
                        if (listeReports.Contains(enfant.Numero))
                        {
                            this._addElement(enfant);
                            this._addParent(enfant);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Reuses the existing list if there is one, cleared, and rebuilds it from the roots of the
        /// technical specification.
        /// </summary>
        private void _fillListeRubriquesReport(List<String> listeReports)
        {
            if (_listeRubriquesReport == null)
                _listeRubriquesReport = new List<String>();
            else
                _listeRubriquesReport.Clear();

            // Each root is cast to SxxGroupe, so a root that is not a group throws
            // InvalidCastException.
            List<SxxGroupe> racines = this.ListeRubriquesCahierTechnique.FindRacines().ConvertAll(racine => (SxxGroupe)racine);
            foreach (SxxGroupe groupe in racines)
            {
                this._fillGroupeReport(groupe, listeReports);
            }
        }
        #endregion


        /// <summary>
        /// Clears the previous cache first, so rubrics of another group are never returned; when
        /// there is no previous declaration, the group is not listed, or it is not found, the cache
        /// stays empty or null.
        /// </summary>
        private void _getDADSURubriquesPrecedent(string numero, string cle, string numeroGroupe)
        {
            if (_listeDADSURubriquesPrecedent != null)
                _listeDADSURubriquesPrecedent.Clear();
            if (_idDADSUPrecedente == null)
                return;

            // on vérifie si le groupe fait partie des rubriques à reporter
            // si non cela sert à rien de les lire, ils ne seront pas repris ultérieurement
            if (!_listeRubriquesReport.Contains(numeroGroupe))
                return;
            
            IDADSUGroupe dadsuGroupe = PaieQueriesHelper.GetDADSUGroupe((Guid)_idDADSUPrecedente, numero, cle, this.MainManager);
            if (dadsuGroupe == null)
                return;

            // The out parameter replaces the cached list with the rubrics of the group found in
            // the previous declaration.
            DADSURubriquesCachedManager.LoadDADSURubriques(this.MainManager, dadsuGroupe.InstanceId, out _listeDADSURubriquesPrecedent);
        }

        /// <summary>
        /// Each wrapper passes the cached group number and key plus the main group number of its
        /// source; employee and establishment groups also need the caller's key.
        /// </summary>
        private void _getDADSUGroupeEmetteurPrecedent()
        {
            _getDADSURubriquesPrecedent(DADSUPaieHelper.GetNumeroGroupeCachedEmetteur(),
                                    DADSUPaieHelper.GetCleGroupeCachedEmetteur(), DADSUBase.GetNumeroGroupeSource(SourceDADSU_Cahier.Emetteur));
        }

        private void _getDADSUGroupeDeclarationPrecedent()
        {
            _getDADSURubriquesPrecedent(DADSUPaieHelper.GetNumeroGroupeCachedDeclaration(),
                                        DADSUPaieHelper.GetCleGroupeCachedDeclaration(), DADSUBase.GetNumeroGroupeSource(SourceDADSU_Cahier.Declaration));
        }

        private void _getDADSUGroupeSalariePrecedent(string cle)
        {
            _getDADSURubriquesPrecedent(DADSUPaieHelper.GetNumeroGroupeCachedSalarie(),
                                        cle, DADSUBase.GetNumeroGroupeSource(SourceDADSU_Cahier.Salarie));
        }

        private void _getDADSUGroupeEtablissementPrecedent(string cle)
        {
            _getDADSURubriquesPrecedent(DADSUPaieHelper.GetNumeroGroupeCachedEtablissement(), 
                                        cle, DADSUBase.GetNumeroGroupeSource(SourceDADSU_Cahier.Etablissement));
        }

        /// <summary>
        /// Read-only data is never carried over.
        /// </summary>
        public static bool DonneeExcluePourReport(SxxBase donnee)
        {
            return donnee.LectureSeule;
        }

        /// <summary>
        /// Excludes groups whose source is not one of the five handled here, and sub-groups that
        /// are multiple. A multiple group has no single previous value to copy.
        /// </summary>
        public static bool GroupeExcluPourReport(SxxGroupe groupe, DADSUBase dadsu, ListesSxxGroupesCardinalites listeCardinalites, MessageDADSU_Cahier? message, PeriodiciteDADSU_Cahier? periodicite)
        {
            if ((groupe.Source != SourceDADSU_Cahier.Emetteur)
                && (groupe.Source != SourceDADSU_Cahier.Declaration)
                && (groupe.Source != SourceDADSU_Cahier.Salarie)
                && (groupe.Source != SourceDADSU_Cahier.PeriodeActivite)
                && (groupe.Source != SourceDADSU_Cahier.Etablissement))
            {
                return true;
            }

            // A source's main group is never excluded for multiplicity, only its sub-groups.
            if (groupe.Numero != DADSUBase.GetNumeroGroupeSource(groupe.Source))
            {
                if (dadsu != null)
                {
                    if (groupe.EstMultiple(dadsu))
                        return true;
                }
                else
                {
                    // Without a declaration, multiplicity comes from the cardinality list, so
                    // message and periodicite must then have values, or .Value throws
                    // InvalidOperationException.
                    SxxCardinalite cardinalite = listeCardinalites.GetCardinalite(groupe.Numero, message.Value, periodicite.Value, true);
                    if ((cardinalite != null) && (cardinalite.IsMultiple()))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns null, with infoTrouvee false, unless a cache is loaded and the rubric is listed,
        /// writable and in a group that is not excluded. Otherwise it takes the cached entry with
        /// the latest FinPeriode.
        /// </summary>
        internal string GetValeurDADSUPrecedente(RubriqueDonnee rubrique, SourceDADSU_Cahier source, out bool infoTrouvee)
        {
            infoTrouvee = false;

            if ((_listeDADSURubriquesPrecedent == null) || (_listeDADSURubriquesPrecedent.Count == 0))
                return null;
            if (!_listeRubriquesReport.Contains(rubrique.Numero))
                return null;
            if (DADSUPaie.DonneeExcluePourReport(rubrique.RubriqueCahierTechnique))
                return null;
            // Passes this declaration, so multiplicity is decided by EstMultiple and the
            // cardinality arguments are unused.
            if (DADSUPaie.GroupeExcluPourReport(rubrique.Parent.RubriqueCahierTechnique as SxxGroupe, this, null, null, null))
                return null;

            DADSURubriqueCached rubriqueCacheLaPlusRecente = null;
            foreach (DADSURubriqueCached rubriqueCache in _listeDADSURubriquesPrecedent)
            {
                if (rubriqueCache.Numero != rubrique.Numero)
                    continue;

                // With entries ending at periods P1 < P2, the P2 entry wins; on a tie the first
                // one read is kept because the test is strict.
                if ((rubriqueCacheLaPlusRecente == null) ||  (rubriqueCacheLaPlusRecente.FinPeriode < rubriqueCache.FinPeriode))
                    rubriqueCacheLaPlusRecente = rubriqueCache;
            }

            if (rubriqueCacheLaPlusRecente != null)
            {
                // infoTrouvee is true as soon as a matching entry exists, even if both of its
                // values are empty.
                infoTrouvee = true;
                // An empty Valeur falls back to ValeurInitiale, which is returned as it is, even
                // when null.
                if (String.IsNullOrEmpty(rubriqueCacheLaPlusRecente.Valeur))
                    return rubriqueCacheLaPlusRecente.ValeurInitiale;
                else
                    return rubriqueCacheLaPlusRecente.Valeur;
            }

            return null;
        }
        #endregion

        #region constructeur

        /// <summary>
        /// The steps run in order: the message is applied, then XMLs are read for the payroll brand
        /// and that message, then the calculations are loaded.
        /// </summary>
        internal DADSUPaie(IDADSU dadsuStockee, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie)
            : base(dadsuStockee, infosLogicielPaie)
        {
            this.ChangeMessage(MessageInitial);

            LectureXMLs(infosLogicielPaie.MarqueLogicielPaie, MessageInitial);

            // Init du calcul des DADSU
            this.ChargeCalculsDADSU();
        }

        #endregion


        /// <summary>
        /// Depth-first search through the duplication or save children; returns the first group
        /// with that number in pre-order, or null.
        /// </summary>
        private static RubriqueGroupe _getRubriqueGroupeEnfant(string numeroGroupe, RubriqueGroupe groupeParent)
        {
            foreach (RubriqueGroupe rubriqueGroupeEnfant in groupeParent.GroupesEnfantsDuplicationOuSauvegarde)
            {
                if (rubriqueGroupeEnfant.Numero == numeroGroupe)
                    return rubriqueGroupeEnfant;
                RubriqueGroupe t = _getRubriqueGroupeEnfant(numeroGroupe, rubriqueGroupeEnfant);
                if (t != null)
                    return t;
            }
            return null;
        }

        /// <summary>
        /// The first correspondence table holding the element's number decides the data class,
        /// checked in the order written here, so a number in several tables takes the earliest one.
        /// </summary>
        private RubriqueDonneePaie _instancieRubriqueDonneePaie(SxxBase element, RubriqueGroupePaie rubriqueGroupe, DADSURubriqueCached rubriqueCached, string cle)
        {
            if (CorrespondancesEmetteurDADSUPaie.ContainsKey(element.Numero))
            {
                return new RubriqueDonneeEmetteur(rubriqueGroupe, element, rubriqueCached);
            }
            else if (CorrespondancesEntrepriseDADSUPaie.ContainsKey(element.Numero))
            {
                return new RubriqueDonneeEntreprise(rubriqueGroupe, element, rubriqueCached);
            }
            else if (CorrespondancesDeclarationDADSUPaie.ContainsKey(element.Numero))
            {
                return new RubriqueDonneeDeclaration(rubriqueGroupe, element, rubriqueCached);
            }
            else if (CorrespondancesSalarieDADSUPaie.ContainsKey(element.Numero))
            {
                return new RubriqueDonneeSalarie(rubriqueGroupe, element, rubriqueCached);
            }
            else if (CorrespondancesPeriodeActiviteDADSUPaie.ContainsKey(element.Numero))
            {
                return new RubriqueDonneePeriodeActivite(rubriqueGroupe, element, rubriqueCached);
            }
            else if (CorrespondancesPeriodeInactiviteDADSUPaie.ContainsKey(element.Numero))
            {
                return new RubriqueDonneePeriodeInactivite(rubriqueGroupe, element, rubriqueCached);
            }
            else if (CorrespondancesEtablissementDADSUPaie.ContainsKey(element.Numero))
            {
                return new RubriqueDonneeEtablissement(rubriqueGroupe, element, rubriqueCached);
            }
            else if (CorrespondancesHonoraireDADSUPaie.ContainsKey(element.Numero))
            {
                return new RubriqueDonneeHonoraire(rubriqueGroupe, element, rubriqueCached);
            }
            else if (CorrespondancesHonoraireBeneficiaireDADSUPaie.ContainsKey(element.Numero))
            {
                return new RubriqueDonneeHonoraireBeneficiaire(rubriqueGroupe, element, rubriqueCached);
            }
            else if (CorrespondancesSalarieContratOrganismePeriodeDADSUPaie.ContainsKey(element.Numero))
            {
                return new RubriqueDonneeSalarieContratOrganismePeriode(rubriqueGroupe, element, rubriqueCached);
            }
            else if (CorrespondancesSalarieContratOrganismeEvenementDADSUPaie.ContainsKey(element.Numero))
            {
                return new RubriqueDonneeSalarieContratOrganismeEvenement(rubriqueGroupe, element, rubriqueCached);
            }
            else if (CorrespondancesSalarieContratOrganismePeriodeCotisationDADSUPaie.ContainsKey(element.Numero))
            {
                return new RubriqueDonneeSalarieContratOrganismePeriodeCotisation(rubriqueGroupe, element, rubriqueCached);
            }
            else
            {
                foreach (string suffixeGroupesAdresse in SuffixeGroupesAdresse)
                {
                    // The key is the element number with the address suffix replaced by "SXX", so
                    // one address table entry serves every group that uses any of the suffixes.
                    string str = element.Numero.Replace(suffixeGroupesAdresse, "SXX");

                    if (CorrespondancesAdresseDADSUPaie.ContainsKey(str))
                    {
                        return new RubriqueDonneeAdresse(str, rubriqueGroupe, element, rubriqueCached);
                    }
                }
            }

            // Nature and unit rubrics are only recognised in keyed groups; with an empty key, or
            // no match, the generic paie rubric is built.
            if (!String.IsNullOrEmpty(cle))
            {
                if (rubriqueGroupe is RubriqueGroupeNaturePaie)
                {
                    // Nature groups take their nature and unit rubric numbers from the nature
                    // list; other groups take them from their technical specification group.
                    SxxRubriqueNature rubriqueNature = this.ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(rubriqueGroupe.Numero);
                    if (rubriqueNature != null)
                    {
                        if (element.Numero == rubriqueNature.NumeroRubriqueNature)
                            return new RubriqueDonneeRubriqueNature(rubriqueGroupe, element, rubriqueCached, cle);
                        else if (element.Numero == rubriqueNature.NumeroRubriqueUnite)
                            return new RubriqueDonneeRubriqueUnite(rubriqueGroupe, element, rubriqueCached, cle);
                    }
                }
                else
                {
                    SxxGroupe groupe = (SxxGroupe)this.ListeRubriquesCahierTechnique.FindGroupeByNumero(rubriqueGroupe.Numero);
                    if (groupe.RubriqueNature == element.Numero)
                        return new RubriqueDonneeRubriqueNature(rubriqueGroupe, element, rubriqueCached, cle);
                    else if (groupe.RubriqueUnite == element.Numero)
                        return new RubriqueDonneeRubriqueUnite(rubriqueGroupe, element, rubriqueCached, cle);
                }
            }

            return new RubriqueDonneePaie(rubriqueGroupe, element, rubriqueCached);
        }

        /// <summary>
        /// Forces the identifying values of a few groups from the entities being written,
        /// presumably before import; any other group number is left unchanged.
        /// </summary>
        private void _initialiseValeursFichesPourImport(SxxGroupe noeud, RubriqueGroupePaie rubriqueGroupe, DateTime? debutPeriode, DateTime? finPeriode)
        {
            if (noeud.Numero == "S30.G01.00")
            {
                // The employee group gets the current employee's code.
                rubriqueGroupe.ForceValeur("S30.G01.00.019", _salarieEnCours.Code);
            }
            else if (noeud.Numero == "S40.G01.00")
            {
                // Activity periods get their start and end dates plus the start and end reasons of
                // the current activity period.
                rubriqueGroupe.ForceValeur("S40.G01.00.001", DADSUDateHelper.NullableDateTimeToString(debutPeriode));
                rubriqueGroupe.ForceValeur("S40.G01.00.003", DADSUDateHelper.NullableDateTimeToString(finPeriode));
                rubriqueGroupe.ForceValeur("S40.G01.00.002.001", this._salariePeriodeActiviteEnCours.MotifDebut);
                rubriqueGroupe.ForceValeur("S40.G01.00.004.001", this._salariePeriodeActiviteEnCours.MotifFin);
            }
            else if (noeud.Numero == "S60.G05.00")
            {
                rubriqueGroupe.ForceValeur("S60.G05.00.002", DADSUDateHelper.NullableDateTimeToString(debutPeriode));
                rubriqueGroupe.ForceValeur("S60.G05.00.003", DADSUDateHelper.NullableDateTimeToString(finPeriode));
                rubriqueGroupe.ForceValeur("S60.G05.00.001", this._salariePeriodeInactiviteEnCours.Motif);
            }
            else if (noeud.Numero == "S70.G05.00")
            {
                // The NIC is read through the ISiretProvider view of the current establishment.
                ISiretProvider siretProvider = this._etablissementEnCours;
                rubriqueGroupe.ForceValeur("S70.G05.00.001", siretProvider.Nic);
            }
        }
        #endregion
    }
}
