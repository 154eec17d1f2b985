/*
 * Wraps one stored DADSU declaration (IDADSU) given to the constructor and exposes its period,
 * message, status and software details, with periodicity, declaration type and initialisation flag
 * converted on first read and then cached. It keeps state for one employee at a time: payslip data
 * is fetched through MainManager.GetDonneesBulletin when a different employee is initialised, and
 * cleared again by LibereSalarieEnCours. Partial loading walks the technical-spec tree of a group,
 * recreates missing data items at their spec position, recurses into subgroups and completes
 * nature groups. Caisse and establishment lookups use in-memory dictionaries once these are filled
 * and otherwise go to the managers, so InitCaisses must run before GetCaisse can be served from
 * memory.
 */
using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Cahier;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    [Serializable]
    public partial class DADSUPaie_Old : DADSUBase
    {
        /// <summary>
        /// Source for every lazily cached property below; each cache is filled from whatever
        /// declaration is held at its first read and is not recomputed afterwards.
        /// </summary>
        private IDADSU _dadsuStockee = null;

        #region Lecture du DADSU

        public IDADSU DADSUStockee
        {
            get { return _dadsuStockee; }
            protected set { _dadsuStockee = value; }
        }
        internal IPaieMainManager MainManager { get; }

        /// <summary>
        /// Uses the company's SIRET-control flag; when the dossier has no company, the
        /// null-conditional yields null and the base class answer is used instead.
        /// </summary>
        public override bool ControleSiretDemande()
        {
            return MainManager.DossierManager.Societe?.DADSUControleSiret ?? base.ControleSiretDemande();
        }

        public override DateTime DebutPeriode { get; }
        public override DateTime FinPeriode { get; }
        public StatutDADSU DADSUStockee_Statut { get; }

        public override PeriodiciteDADSU_Cahier Periodicite
        {
            get
            {
                // Converted once and kept in _periodicite, so later changes to the stored
                // declaration's periodicity are not seen by this property.
                if (!_periodicite.HasValue)
                    _periodicite = DADSUPaieManager.PeriodiciteDADSUToPeriodiciteDADSU_Cahier(_dadsuStockee.Periodicite);
                return _periodicite.Value;
            }
        }
        private PeriodiciteDADSU_Cahier? _periodicite = null;
        public override TypeDeclarationDADSU_Cahier TypeDeclaration
        {
            get
            {
                // Same first-read caching as Periodicite, held in _typeDeclaration.
                if (!_typeDeclaration.HasValue)
                    _typeDeclaration = DADSUPaieManager.TypeDeclarationDADSUToTypeDeclarationDADSU_Cahier(_dadsuStockee.TypeDeclaration);
                return _typeDeclaration.Value;
            }
        }
        private TypeDeclarationDADSU_Cahier? _typeDeclaration = null;
        public override MessageDADSU_Cahier MessageInitial { get; }

        public bool DadsuInitialisee
        {
            get
            {
                // Read from the stored declaration only once; afterwards the cached flag is
                // returned even if the stored value changes.
                if (_dadsuInitialisee.HasValue == false)
                    _dadsuInitialisee = _dadsuStockee.Initialisee;
                return _dadsuInitialisee.Value;
            }
        }
        private bool? _dadsuInitialisee = null;

        #endregion //Lecture du DADSU

        #region Infos éditeur

        /// <summary>
        /// Rubric addresses in the declaration's own S10/S20/S40 notation, kept as string
        /// constants.
        /// </summary>
        public const String CstAdresseEmetteur = @"S10.G01.00.003";
        public const String CstAdresseDeclarantResultat = @"S20.G05.00.012";
        public const String CstAdresseLieuTravail = @"S40.G05.00.060";

        public const String CstNomLogiciel = "S10.G01.00.005";
        public const String CstNomEditeur = "S10.G01.00.006";
        public const String CstVersionLogiciel = "S10.G01.00.007";

        /// <summary>
        /// These four values are set only by the constructor, and only when an InfosLogicielPaie
        /// was supplied; otherwise they stay null.
        /// </summary>
        public string NomLogicielPaie { get; }
        public string NomEditeurPaie { get; }
        public string VersionLogicielPaie { get; }
        public string MarqueLogicielPaie { get; }
        #endregion //Infos éditeur

        #region Import / découpage
        internal DADSUPaieImport DadsuPaieImport
        {
            get
            {
                return _dadsuPaieImport;
            }
            set
            {
                _dadsuPaieImport = value;
            }
        }
        private DADSUPaieImport _dadsuPaieImport = null;



        internal bool EnImport
        {
            get
            {
                // True only when a stored declaration exists, it is flagged ImportV08R10 and an
                // import object has been assigned. The result is cached on first read, so
                // DadsuPaieImport must be set before anything reads EnImport.
                if (!_enImport.HasValue)
                    _enImport = _dadsuStockee != null
                        && _dadsuStockee.ImportV08R10
                        && DadsuPaieImport != null;
                return _enImport.Value;
            }
        }
        private bool? _enImport = null;

        /// <summary>
        /// Snapshot of SeuilDecoupage taken at construction, so configuration changes afterwards do
        /// not affect this instance.
        /// </summary>
        private readonly int _seuilDecoupage;
        /// <summary>
        /// Read from the configuration key "TailleDecoupage" each time it is accessed, with 700
        /// passed as the default value.
        /// </summary>
        public static int SeuilDecoupage => Sage.Common.Tools.Configuration.SctConfiguration.GetIntValue("TailleDecoupage", 700);

        /// <summary>
        /// True only when the dossier has a company with DADSU splitting enabled; the constructor
        /// uses it to decide which optimisations to switch on.
        /// </summary>
        public static bool Decoupage(IPaieMainManager mainManager)
        {
            return mainManager.DossierManager.Societe != null
                && mainManager.DossierManager.Societe.DADSUDecoupageActive;
        }

        #endregion //Import / découpage

        private ListDADSURubriquesCached _dadsuRubriques;
        #region Gestion du salarié en cours et de ses bullettins associés

        /// <summary>
        /// Payslip data of the current employee, filled together by one GetDonneesBulletin call in
        /// _initSalarieEnCours and left null when no payslips are loaded.
        /// </summary>
        private List<KeyBulletin> _bulletinsEnCours;
        private ListeBulletinsRubriques _bulletinsRubriquesEnCours;
        private ListeBulletinsVariables _bulletinsVariablesEnCours;
        private ListeBulletinsIdCaisses _caissesSalarieEnCours;
        private ListeBulletinsIdContrats _contratsEnCours;
        private ISalarie _currentSalarieObjetPaie;
        private UbiList<ISalarieHistorique> _historiquesSalarieEnCours;
        private UbiList<ISalariePosteHistorique> _historiquesSalariePosteEnCours;
        private UbiList<ISalariePosteParametresHistorique> _historiquesSalariePosteParametresEnCours;
        private List<DADSUPaieHelper.ValeurDADSU> _valeursDADSUCours;


        internal List<KeyBulletin> BulletinsEnCours => _bulletinsEnCours;
        internal ListeBulletinsRubriques BulletinsRubriquesEnCours => _bulletinsRubriquesEnCours;
        internal ListeBulletinsVariables BulletinsVariablesEnCours => _bulletinsVariablesEnCours;
        internal ListeBulletinsIdCaisses CaissesSalarieEnCours => _caissesSalarieEnCours;
        internal ListeBulletinsIdContrats ContratsEnCours => _contratsEnCours;

        /// <summary>
        /// Created empty for each employee whose payslips are loaded, and null otherwise, so
        /// callers can tell whether payslip data exists for the current employee.
        /// </summary>
        internal Dictionary<string, Dictionary<string, decimal>> SommesSalarieEnCours { get; private set; }

        /// <summary>
        /// Clears the employee reference and the payslip data so the next initialisation reloads
        /// them; the three history lists and ValeursDADSUEnCours are not touched here.
        /// </summary>
        private void _libereSalarieEnCours()
        {
            _currentSalarieObjetPaie = null;
            _dernierePeriodeActivite_Old = null;
            _bulletinsEnCours = null;
            _bulletinsRubriquesEnCours = null;
            _bulletinsVariablesEnCours = null;
            _caissesSalarieEnCours = null;
            _contratsEnCours = null;
            SommesSalarieEnCours = null;
        }


        private void _initSalarieEnCours(ISalarie salarie, ISalariePoste salariePoste, UbiDate debut, UbiDate fin, bool avecBulletins)
        {
            // Reference comparison: when the same employee object is passed again, nothing is
            // reloaded, even if the dates or the post differ from the previous call.
            if (_currentSalarieObjetPaie == salarie)
                return;

            _currentSalarieObjetPaie = salarie;

            _bulletinsEnCours = null;
            _bulletinsRubriquesEnCours = null;
            _bulletinsVariablesEnCours = null;
            _caissesSalarieEnCours = null;
            _contratsEnCours = null;
            SommesSalarieEnCours = null;

            // In Synthese mode payslips are loaded only when avecBulletins is true; otherwise the
            // payslip fields stay null after the reset above.
            if (!(Mode == DADSUMode.Synthese) || avecBulletins)
            {
                // With a start date, the window is widened to the first day of the month before
                // debut and runs to the end of fin's month. For example, debut 15 March and fin 20
                // June give 1 February to 30 June. Without a start date, both dates are passed
                // unchanged.
                if (debut != null)
                    MainManager.GetDonneesBulletin(salariePoste,
                        debut.AddMonths(-1).BegOfMonth, fin.EndOfMonth, null,
                        out _bulletinsEnCours,
                        out _bulletinsRubriquesEnCours,
                        out _bulletinsVariablesEnCours,
                        out _caissesSalarieEnCours,
                        out _contratsEnCours);
                else
                    MainManager.GetDonneesBulletin(salariePoste, debut, fin, null,
                        out _bulletinsEnCours,
                        out _bulletinsRubriquesEnCours,
                        out _bulletinsVariablesEnCours,
                        out _caissesSalarieEnCours,
                        out _contratsEnCours);

                // A fresh empty table for each newly loaded employee, so sums are never carried
                // over from the previous employee.
                SommesSalarieEnCours = new Dictionary<string, Dictionary<string, decimal>>();
            }
        }

        public UbiList<ISalarieHistorique> HistoriquesSalarieEnCours
        {
            get { return _historiquesSalarieEnCours; }
            protected set { _historiquesSalarieEnCours = value; }
        }

        public UbiList<ISalariePosteHistorique> HistoriquesSalariePosteEnCours
        {
            get { return _historiquesSalariePosteEnCours; }
            protected set { _historiquesSalariePosteEnCours = value; }
        }

        public UbiList<ISalariePosteParametresHistorique> HistoriquesSalariePosteParametresEnCours
        {
            get { return _historiquesSalariePosteParametresEnCours; }
            protected set { _historiquesSalariePosteParametresEnCours = value; }
        }

        public List<DADSUPaieHelper.ValeurDADSU> ValeursDADSUEnCours
        {
            get { return _valeursDADSUCours; }
            protected set { _valeursDADSUCours = value; }
        }

        protected void LibereSalarieEnCours()
        {
            _libereSalarieEnCours();
        }

        /// <summary>
        /// Thin protected entry point. With the default null dates, payslips are requested with the
        /// dates passed through unchanged.
        /// </summary>
        protected void InitSalarieEnCours(ISalarie salarie, ISalariePoste salariePoste, ISalarieDADSU salarieDADSU, UbiDate debut = null, UbiDate fin = null, bool avecBulletins = true)
        {
            _initSalarieEnCours(salarie, salariePoste, debut, fin, avecBulletins);
        }

        #endregion

        /// <summary>
        /// String-to-string correspondence tables per declaration level, filled by
        /// _initialiseCorrespondancesDADSUPaie at the end of the constructor.
        /// </summary>
        public Dictionary<string, string> CorrespondancesEmetteurDADSUPaie = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesDeclarationDADSUPaie = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesEntrepriseDADSUPaie = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesSalarieDADSUPaie = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesPeriodeActiviteDADSUPaie = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesPeriodeInactiviteDADSUPaie = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesEtablissementDADSUPaie = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesAdresseDADSUPaie = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesHonoraireDADSUPaie = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesHonoraireBeneficiaireDADSUPaie = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesSalarieContratOrganismePeriodeDADSUPaie = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesSalarieContratOrganismeEvenementDADSUPaie = new Dictionary<string, string>();
        public Dictionary<string, string> CorrespondancesSalarieContratOrganismePeriodeCotisationDADSUPaie = new Dictionary<string, string>();
        public List<string> SuffixeGroupesAdresse = new List<string>();

        /// <summary>
        /// Decoupage reads dadsuStockee.MainManager directly because the MainManager property is
        /// only assigned a few lines later.
        /// </summary>
        internal DADSUPaie_Old(IDADSU dadsuStockee, InfosLogicielPaie infosLogicielPaie)
        {
            if (Decoupage(dadsuStockee.MainManager))
                OptimisationsActivees = Optimisations.EvenementsParSalarie | Optimisations.DateFinSalarie | Optimisations.DateFinEmploi;
            _seuilDecoupage = SeuilDecoupage;
            _dadsuStockee = dadsuStockee;

            MainManager = _dadsuStockee.MainManager;

            DebutPeriode = _dadsuStockee.DateDebut.ToDateTime();
            FinPeriode = _dadsuStockee.DateFin.ToDateTime();

            MessageInitial = DADSUPaieManager.MessageDADSUToMessageDADSU_Cahier(_dadsuStockee.Message);
            MotifDepot = _dadsuStockee.MotifDepot;
            DADSUStockee_Statut = _dadsuStockee.Statut;

            // The cahier version is taken from the stored declaration, so it is fixed before any
            // rubric is built.
            Version = DADSUPaieHelper.GetVersionCahier(_dadsuStockee);

            if(infosLogicielPaie != null)
            {
                NomLogicielPaie = infosLogicielPaie.NomLogicielPaie;
                NomEditeurPaie = infosLogicielPaie.NomEditeurPaie;
                VersionLogicielPaie = infosLogicielPaie.VersionLogicielPaie;
                MarqueLogicielPaie = infosLogicielPaie.MarqueLogicielPaie;
            }
            

            _initialiseCorrespondancesDADSUPaie();
        }



        /// <summary>
        /// Walks the parent's technical-spec children in order, with positionRubriqueEnfant holding
        /// the spec index. A data item already loaded is matched by Numero and marked initialised.
        /// A missing one is instantiated, inserted at its spec index, marked recreated and
        /// partially loaded, and loaded at once unless the parent is a nature group. Subgroups are
        /// handed to _genereNoeudDADSUForChargementPartiel, which can move the index forward by
        /// ref.
        /// </summary>
        private void _addObjetForChargementPartiel(SxxGroupe noeud, RubriqueGroupePaie parent, ref int nbLignes)
        {
            var idParentLecture = parent.CleForChargementPartiel;

            var pareNature = parent as RubriqueGroupeNaturePaie;

            int positionRubriqueEnfant = -1;
            foreach (var enfant in parent.RubriqueCahierTechnique.Enfants)
            {
                positionRubriqueEnfant++;
                var donneeCahier = enfant as SxxDonnee;
                if (donneeCahier != null)
                {
                    RubriqueDonneePaie donneePaie = (RubriqueDonneePaie)parent.EnfantsChargementPartiel.Find(item => item.Numero == enfant.Numero);
                    if (donneePaie == null)
                    {
                        donneePaie = _instancieRubriqueDonneePaie(enfant, parent, null, idParentLecture, ref nbLignes);
                        parent.SetEnfantIndex(donneePaie, positionRubriqueEnfant);
                        donneePaie.Recreee = true;
                        donneePaie.SetChargementPartiel();
                        // In Synthese mode a recreated item counts as already initialised.
                        if (Mode == DADSUMode.Synthese)
                            donneePaie.Initialisee = true;

                        if(pareNature == null)
                            donneePaie.Load(DADSUStockee_Statut == StatutDADSU.Envoyee);
                    }
                    else
                        donneePaie.Initialisee = true;

                }
                else
                    _genereNoeudDADSUForChargementPartiel((SxxGroupe)enfant, parent, ref positionRubriqueEnfant, ref nbLignes);
            }

            // For nature groups, loading waits until every child item is in place. It then covers
            // both recreated and already-present items.
            if (pareNature != null)
            {
                foreach (RubriqueBase rubrique in parent.EnfantsChargementPartiel)
                {
                    RubriqueDonneePaie donneePaie = rubrique as RubriqueDonneePaie;
                    if (donneePaie != null)
                        donneePaie.Load(DADSUStockee_Statut == StatutDADSU.Envoyee);
                }
            }
        }

        /// <summary>
        /// Handles one subgroup from the spec. For a multiple group under a parent, it finds the
        /// nature rubric by group number and builds its element list. Only when that list is
        /// non-empty does it resolve the current payroll object from the parent's source, id and
        /// period. Matching existing groups are reloaded and completed one by one, then a final
        /// completion pass runs with the first argument true.
        /// </summary>
        private void _genereNoeudDADSUForChargementPartiel(SxxGroupe noeud, RubriqueGroupePaie parent, ref int positionRubrique, ref int nbLignes)
        {
            List<string> elementsGroupeNature = null;
            IPaieTransactable objetPaie = null;
            if (parent != null && noeud.EstMultiple(this))
            {
                SxxRubriqueNature rubriqueNature = ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(noeud.Numero);
                if (rubriqueNature != null)
                {
                    elementsGroupeNature = RemplitElementsGroupesNature(rubriqueNature);
                    if (elementsGroupeNature.Count > 0)
                    {
                        objetPaie = CurrentObjetPaie(parent.Source, parent.IdObjetPaie, parent.UbiDebutPeriode, parent.UbiFinPeriode);
                    }
                }
            }

            // The loop iterates over a copy, so inserts into the parent's children made by the
            // calls inside it do not disturb the walk.
            var enfantsGroupeTemporaire = new ListeRubriquesBases();
            enfantsGroupeTemporaire.AddRange(parent.EnfantsChargementPartiel);

            int positionRubriqueEnfant = -1;
            foreach (var enfant in enfantsGroupeTemporaire)
            {
                positionRubriqueEnfant++;
                RubriqueGroupePaie groupeEnfant = enfant as RubriqueGroupePaie;
                if (groupeEnfant != null && groupeEnfant.Numero == noeud.Numero)
                {
                    _addObjetForChargementPartiel(groupeEnfant.RubriqueCahierTechnique as SxxGroupe, groupeEnfant, ref nbLignes);
                    // When no nature rubric or no elements were found, elementsGroupeNature and
                    // objetPaie are passed on as null.
                    _completeGroupesNatures(false, groupeEnfant, elementsGroupeNature, objetPaie, noeud, parent, ref positionRubriqueEnfant, ref nbLignes);

                    // Hands the index of the last matching group, as adjusted by the completion
                    // call, back to the caller. The caller's walk and the final pass below then
                    // continue after it.
                    positionRubrique = positionRubriqueEnfant;
                }
            }

            _completeGroupesNatures(true, null, elementsGroupeNature, objetPaie, noeud, parent, ref positionRubrique, ref nbLignes);
        }

        /// <summary>
        /// Entry point for loading one employee group; the line counter starts at zero and its
        /// final value is discarded.
        /// </summary>
        public void LoadSalarie(RubriqueGroupePaie groupe)
        {
            int nbLignes = 0;

            _addObjetForChargementPartiel(groupe.RubriqueCahierTechnique as SxxGroupe, groupe, ref nbLignes);
        }
        private Dictionary<string, ICalculDADSU> _calculsDADSU;
        private IPaieTransactable _currentObjetPaie;
        /// <summary>
        /// Reset to null by _libereSalarieEnCours along with the other per-employee state.
        /// </summary>
        private IPaieTransactable _dernierePeriodeActivite_Old = null;
        private bool _reparationDoublons;

        #region Import

        #region Etablissements

        private Dictionary<Guid, ICaisseExterne> _caisses;
        private Dictionary<Guid, IEtablissement> _etablissements;
        private Dictionary<Guid, IEtablissementDADSU> _etablissementsDADSU;
        private Dictionary<Guid, IEtablissementAdresse> _etablissementsAdresse;
        private Dictionary<Guid, List<DADSUPaieHelper.ValeurDADSU>> _etablissementsValeursDADSU;
        private Dictionary<Guid, UbiList<IEtablissementContratExterne>> _etablissementsContrats;
        private Dictionary<Guid, string> _etablissementsNICDansDeclaration;
        private Dictionary<string, Dictionary<string, Dictionary<string, decimal>>> _sommesEtablissements;

        /// <summary>
        /// Once InitCaisses has filled the cache, lookups are answered from memory only, and an
        /// unknown id gives null without querying the manager. Before InitCaisses or after
        /// LibereCaisses, the manager is asked each time.
        /// </summary>
        public ICaisseExterne GetCaisse(Guid idCaisse)
        {
            if (_caisses != null)
            {
                ICaisseExterne caisse;
                if (_caisses.TryGetValue(idCaisse, out caisse))
                    return caisse;
                return null;
            }

            return MainManager.LienPaieExterneManager.GetCaisseExterneByPK(idCaisse);

        }

        protected void InitCaisses()
        {
            // Reuses the existing dictionary when present; Dictionary.Add throws if two caisses
            // share an InstanceId.
            if (_caisses != null)
                _caisses.Clear();
            else
                _caisses = new Dictionary<Guid, ICaisseExterne>();

            foreach (var item in PaieQueriesHelper.GetAllCaisses(MainManager))
                _caisses.Add(item.InstanceId, item);
        }

        protected void LibereCaisses()
        {
            // Dropping the cache sends GetCaisse back to the per-id manager query.
            _caisses = null;
        }


        /// <summary>
        /// Same cache-or-manager rule as GetCaisse: with the cache filled, a missing id yields
        /// null.
        /// </summary>
        public IEtablissement GetEtablissement(Guid idEtablissement)
        {
            if (_etablissements != null)
            {
                IEtablissement etablissement;
                if (_etablissements.TryGetValue(idEtablissement, out etablissement))
                    return etablissement;
                return null;
            }

            return MainManager.DossierManager.GetEtablissementByPK(idEtablissement);
        }

        /// <summary>
        /// With a cache, returns a new list built from the cached values rather than the dictionary
        /// itself; without one, returns the dossier's full list.
        /// </summary>
        public UbiList<IEtablissement> GetEtablissements()
        {
            if (_etablissements != null)
            {
                UbiList<IEtablissement> etablissements = new UbiList<IEtablissement>();
                etablissements.AddIfNewFromCollection(_etablissements.Values);
                return etablissements;
            }

            return MainManager.DossierManager.GetAllEtablissements();
        }

        /// <summary>
        /// Keyed by the establishment's InstanceId; without a cache, the establishment's own DADSU
        /// object is returned.
        /// </summary>
        public IEtablissementDADSU GetEtablissementDADSU(IEtablissement etablissement)
        {
            if (_etablissementsDADSU != null)
            {
                IEtablissementDADSU etablissementDADSU;
                if (_etablissementsDADSU.TryGetValue(etablissement.InstanceId, out etablissementDADSU))
                    return etablissementDADSU;
                return null;
            }

            return etablissement.EtablissementDADSU;
        }

        public IEtablissementAdresse GetEtablissementAdresse(IEtablissement etablissement)
        {
            if (_etablissementsAdresse != null)
            {
                IEtablissementAdresse adresseEtablissement;
                if (_etablissementsAdresse.TryGetValue(etablissement.InstanceId, out adresseEtablissement))
                    return adresseEtablissement;
                return null;
            }

            return etablissement.Adresse;
        }

        /// <summary>
        /// There is no fallback here: without a cache, or for an unknown id, the result is null.
        /// </summary>
        public List<DADSUPaieHelper.ValeurDADSU> GetValeursDADSUEtablissement(IEtablissementDADSU etablissementDADSU)
        {
            if (_etablissementsValeursDADSU != null)
            {
                List<DADSUPaieHelper.ValeurDADSU> valeurs;
                if (_etablissementsValeursDADSU.TryGetValue(etablissementDADSU.InstanceId, out valeurs))
                    return valeurs;
                return null;
            }

            return null;
        }

        /// <summary>
        /// Keyed by establishment InstanceId, with the same null result when nothing is cached.
        /// </summary>
        public UbiList<IEtablissementContratExterne> GetContratsEtablissement(IEtablissement etablissement)
        {
            if (_etablissementsContrats != null)
            {
                UbiList<IEtablissementContratExterne> valeurs;
                if (_etablissementsContrats.TryGetValue(etablissement.InstanceId, out valeurs))
                    return valeurs;
                return null;
            }

            return null;
        }

        /// <summary>
        /// Null both when the map has not been built and when the id is absent.
        /// </summary>
        public string GetEtablissementNICDansDeclaration(Guid idEtablissement)
        {
            string valeurNIC;
            if (_etablissementsNICDansDeclaration != null && _etablissementsNICDansDeclaration.TryGetValue(idEtablissement, out valeurNIC))
                return valeurNIC;
            return null;
        }

        #endregion //Etablissements

        /// <summary>
        /// A null NIC is looked up under the empty-string key. _sommesEtablissements is used
        /// without a null check, so it must be filled before this is called.
        /// </summary>
        public Dictionary<string, Dictionary<string, decimal>> GetSommesEtablissement(string nicEtablissement)
        {
            if (nicEtablissement == null) nicEtablissement = String.Empty;
            Dictionary<string, Dictionary<string, decimal>> sommes;
            if (_sommesEtablissements.TryGetValue(nicEtablissement, out sommes))
                return sommes;
            return null;
        }
        #endregion //Import
    }
}
