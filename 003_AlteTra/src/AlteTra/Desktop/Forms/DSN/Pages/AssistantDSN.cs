/*
 * Shows and edits one stored DSN declaration in a wizard form. Each DSN block (envoi, déclaration,
 * établissement, versements, honoraires, salariés, individus non salariés) has its own page,
 * chosen with tab buttons, and a grid on the left lists the items of the current page. The
 * constructor opens the declaration through SaisieDSNHelper, fills the cached lists and registers
 * the pages. It also hooks _afterSelect, _afterDesign and _estPageVisible into
 * PaieAssistantHelper. When the user picks a grid row, the row's position goes into an index field
 * and _afficheContenu runs: it moves off a disabled page, rebinds the grid and hands the chosen
 * groups to the page in _afterSelect, then loads the page in _afterDesign. Ribbon commands call
 * DSN actions, and on success or when _doRechargeAssistant is set they call _rechargeAssistant.
 * The _formLoading, _contenuLoading and _inLoadListSalaries flags keep these refresh paths from
 * re-entering while the form, a page or the filter combo is being filled.
 */
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.DADSU;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.DSN.Editions;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Salaries;
using AlteTra.Orchestra.Model;
using Administration = AlteTra.Orchestra.Model.Administration;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Valdera.Kernel.DateTime;

namespace AlteTra.Desktop.Forms.DSN.Pages {
    /// <summary>
    /// The public members FormRecherche, Recherche_VueSimplifiee, OnRechercheClosed and
    /// SynchroniseRubrique belong to this form's search contract. The search window can reach them
    /// because it is created with this form as its owner; OnControlerClosed plays the same role for
    /// the internal controls window.
    /// </summary>
    internal class AssistantDSN : PaieAssistantRibbon, IAssistantDeclaration_FonctionRecherche {
        /// <summary>
        /// Page keys. The same string is passed to AddPage and is tested in _afterSelect,
        /// _affichage, _estPageVisible, _changeCurrentPageSiInactive and
        /// GetNumeroPageSelonRubrique. Renaming a key in one place only leaves that page with an
        /// empty grid and no groups.
        /// </summary>
        private const string _keyEnvoi = "Envoi";
        private const string _keyDeclaration = "Declaration";
        private const string _keyEtablissement = "Etablissement";
        private const string _keySalaries = "Salaries";
        private const string _keyIndividuNonSalarie = "IndividuNonSalarie";
        private const string _keyVersement = "Versements";
        private const string _keyHonoraire = "Honoraires";
        /// <summary>
        /// Labels of the employee filter combo. Each string is both the text the user sees and the
        /// case value in _fillSalaries, so a label changed without its case makes that filter
        /// return an empty list.
        /// </summary>
        private const string _Tous = "Tous";
        private const string _FinsContratTravail = "Fins de contrat de travail";
        private const string _ArretsTravail = "Arrêts de travail";
        private const string _AutresSuspensions = "Absences";
        /// <summary>
        /// Ribbon texts returned by GetNomDsnEasy for the different product brands.
        /// </summary>
        private const string TextBtnDSNEasyCiel = "DSN Contrôles";
        private const string TextBtnDSNEasyExpert = "DSN View";
        private const string TextBtnDSNEasyPME = "Contrôles DSN +";
        /// <summary>
        /// Ordered ids walked by the previous/next declaration buttons. It is null when the form is
        /// opened through AfficheModale_ApresCreation, and _updateBoutonsNavigationDeclarations
        /// then hides both buttons.
        /// </summary>
        private readonly List<Guid> _listeIdDsn;
        /// <summary>
        /// Lock descriptor passed to every DSN action and to the opening of the declaration.
        /// _changeDeclarationCourante moves it to the next declaration through
        /// EchangeBlocagePosteClient.
        /// </summary>
        private readonly DeclarationsHelper.Blocage _blocage;
        /// <summary>
        /// Built in _initialiseListes, so it follows the status of the declaration last loaded.
        /// Many handlers and the Update*Visibility methods read EstPASRAU from it, so nothing may
        /// use it before the first _initialiseListes call.
        /// </summary>
        private DSNListeHelper.VueDSN vueDsn;
        //Fiches contextualisées
        public FicheDSN_SalarieV2 ficheSalarieEnCours;
        public FicheDSN_IndividuNonSalarie ficheIndividuNonSalarieEnCours;
        /// <summary>
        /// True for the whole of OnLoad, reset in a finally block. While it is true,
        /// _afficheContenu returns at once, so layout loading and FinaliseAffichage cannot trigger
        /// page refreshes.
        /// </summary>
        private bool _formLoading;
        /// <summary>
        /// Header of the open declaration. _ouvreDsn fills it by ref, and _rechargeAssistant,
        /// AppelEControl and declaration navigation replace it by reading it again from
        /// DeclarationDSNManager.
        /// </summary>
        private IDSNAncetre _dsnStockee;
        private DSNPaieManager _dsnPaieManager;
        /// <summary>
        /// Set while _afterSelect rebinds the grid and hands groups to the page. It makes
        /// _afterDesign, _afficheContenu and _listeGauche_SelectionChanged return early, so grid
        /// events fired by the rebinding do not start a second refresh.
        /// </summary>
        private bool _contenuLoading;
        private List<string> _modeContrat;
        /// <summary>
        /// Suppresses _paieCBFilterContrats_SelectedIndexChanged while code, not the user, sets the
        /// combo's source or value.
        /// </summary>
        private bool _inLoadListSalaries;
        /// <summary>
        /// Index du salarié contenu dans la grille
        /// </summary>
        private int _indiceSalarie;
        /// <summary>
        /// Index du bloc individu non salarié contenu dans la grille
        /// </summary>
        private int _indiceINS;
        /// <summary>
        /// Index du type de versement contenu dans la grille
        /// </summary>
        private int _indiceVersement;
        /// <summary>
        /// Index du bénéficiaire des honoraires contenu dans la grille
        /// </summary>
        private int _indiceBeneficiaireHonoraires;
        /// <summary>
        /// Set by _enregistre before each save attempt. Commands test it to reload the declaration
        /// once before or after their own work, and _rechargeAssistant clears it.
        /// </summary>
        private bool _doRechargeAssistant;
        private System.ComponentModel.IContainer components;
        private RibbonGroup _gpEnvoi;
        private RibbonGroup _gpDsnEasy;
        private PaieGrille _listeGauche;
        private ButtonCommand _btRegenerer;
        private DropDownCommand _btImporter;
        private DropDownCommand _btImporterEtablissements;
        private DropDownCommand _btImporterSalaries;
        private DropDownCommand _btImporterINS;
        private SeparatorCommand separatorCommand3;
        private RibbonGroup _gpDonnees;
        private ButtonCommand _btSelectionSalaries;
        private DropDownCommand _btMenuImprimer;
        private DropDownCommand _btEditionGlobale;
        private DropDownCommand _btEditionControleMontants;
        private DropDownCommand _btMenuActualiser;
        private DropDownCommand _btActualiserTotal;
        private DropDownCommand _btActualiserParSalaries;
        private DropDownCommand _btRecalculMontants;
        private PaieButton _btDeclarationSuivante;
        private PaieButton _btDeclarationPrecedente;
        private ButtonCommand _btEnvoyer;
        private ButtonCommand _btControler;
        private ButtonCommand _btControlerFPOC;
        private ButtonCommand _btDSNVal;
        private RibbonGroup _gpOutils;
        private DropDownCommand _btEditionControlesMetiers;
        private DropDownCommand _btEditionFicheInformationSalarieCNIL;
        private DropDownCommand _btEditionEditionCotisationsURSSAF;
        private ButtonCommand _btSelectionBulletins;
        private ButtonCommand _btSelectionHonoraires;
        private DropDownCommand _btDsnEasyMenu;
        private PaieButton _btEnvoi;
        private PaieButton _btDeclaration;
        private PaieButton _btEtablissement;
        private PaieButton _btVersement;
        private PaieButton _btHonoraire;
        private DropDownCommand _btDetailCotisationsURSSAF;
        private DropDownCommand _btEditionAnalyseMontantsDSN;
        private DropDownCommand _btEditionSyntheseDsnMensuelle;
        private DropDownCommand _btEditionEtatAnnuelPAS;
        private DropDownCommand versementItem;
        private PaieCBEnum _paieCBFilterContrats;
        private PaiePanelNew _paiePanelFilterSalaries;
        private DropDownCommand btEditionSyntheseMontantDsn;
        private PaieButton _btSalaries;
        private PaieButton _btIndividuNonSalarie;
        private DropDownCommand btEditionVersements;
        private DropDownCommand btEditionVersementsOrganismes;
        private ButtonCommand _bteDSNCtrl;
        /// <summary>
        /// These three flags are passed to PaieAssistantHelper.Initialisation in _ouvreDsn: header
        /// title and toolbar shown, previous/next page buttons hidden.
        /// </summary>
        protected override bool ShowHeaderTitle {
            get { return true; }
        }
        protected override bool ShowHeaderToolbar {
            get { return true; }
        }
        protected override bool ShowPreviousNext {
            get { return false; }
        }
        /// <summary>
        /// The checks run in order and the first match wins: the brand test, then the
        /// expert-accountant option, then the PE option. Every other case, PME included, falls
        /// through to TextBtnDSNEasyPME.
        /// </summary>
        public static string GetNomDsnEasy() {
            if (PaieSettings.Marque == Administration.TypeMarque.CielPaie) {
                return TextBtnDSNEasyCiel;
            } else if (PaieSettings.EstMarqueOptions_ExpertComptable) {
                return TextBtnDSNEasyExpert;
            } else if (PaieSettings.EstMarqueOptions_PE) {
                return "DSN Easy";
            } else {
                var isPME = PaieSettings.EstMarqueOptions_PME;
            }
            return TextBtnDSNEasyPME;
        }
        /// <summary>
        /// Chains to the main constructor in modification mode, with no declaration list, an empty
        /// id, no owner and no lock.
        /// </summary>
        private AssistantDSN() : this(PaieAssistantHelper.ModeOuvertureEnum.Modification, null, Guid.Empty, true, null, null) {
        }
        /// <summary>
        /// Caches bound to the grid. The _indice* fields are positions in these lists, so every
        /// time a list is refilled its index has to be clamped again, which the _initialise*
        /// methods do.
        /// </summary>
        private List<FDSNSalarie> _listeSalaries = new List<FDSNSalarie>();
        private List<FDSNIndividuNonSalarie> _individusNonSalarie = new List<FDSNIndividuNonSalarie>();
        private List<FDSNVersement> _listeversements = new List<FDSNVersement>();
        private List<FDSNHonoraireBeneficiaire> _listeBeneficiairesHonoraires = new List<FDSNHonoraireBeneficiaire>();
        /// <summary>
        /// The constructor sets it to false and UpdateFormLayout overwrites it from a saved layout
        /// that holds the key. _afterSelect copies it to each page as it opens.
        /// </summary>
        public bool AfficherLibelles { get; set; } = true;
        /// <summary>
        /// Order matters here. The controls are built, the declaration is opened (the form closes
        /// and the constructor stops if that fails) and then _initialiseListes builds vueDsn. Only
        /// after that are the EstPASRAU tests used to hide commands and to skip the honoraires and
        /// non-employee pages, and finally the selection, design and visibility hooks are
        /// registered.
        /// </summary>
        private AssistantDSN(PaieAssistantHelper.ModeOuvertureEnum modeOuverture, List<Guid> listeIdDsn, Guid idDsn, bool avecConfirmationPremiereGeneration, PaieForm owner, DeclarationsHelper.Blocage blocage) : base(modeOuverture, owner) {
            InitializeComponent();
            _blocage = blocage;
            // Paramétrage liste des déclarations
            _listeIdDsn = listeIdDsn;
            Width = CstDesign.DSNAssistant_InnerFormWidth;
            Height = CstDesign.DSNAssistant_InnerFormHeight;
            // Width can shrink to 900 pixels, but the minimum height is the design height set just
            // above.
            MinimumSize = new Size(900, Height);
            if (CstDesign.StyleDLS) {
                PnTabs.BorderColor = CstColors.BordureZonesConteneur;
                PnTabs.BorderWidth = new Padding(1, 1, 1, 1);
            }
            // Anchored top-left so the previous/next declaration buttons keep their position when
            // the actions panel is resized.
            _btDeclarationPrecedente.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            _btDeclarationSuivante.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            NonVisibleBtNouveautes();
            AfficherLibelles = false;
            _listeGauche.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            _listeGauche.SelectOnExpand = false;
            _btDsnEasyMenu.LargeIcon = global::AlteTra.Desktop.Forms.Tools.CstIcons.Accueil;
            _btDsnEasyMenu.Text = GetNomDsnEasy();
            _gpDsnEasy.Visible = PaieSettings.Autorise_DSNEasy;
            _btImporterINS.Visible = true;
            _btControler.LargeIcon = global::AlteTra.Desktop.Forms.Tools.CstIcons.Controler;
            _btControlerFPOC.LargeIcon = global::AlteTra.Desktop.Forms.Tools.CstIcons.Controler;
            _btDSNVal.LargeIcon = CstIcons.DADSU_CTL;
            _bteDSNCtrl.LargeIcon = global::AlteTra.Desktop.Forms.Tools.CstIcons.TamponValider;
            _btSelectionSalaries.LargeIcon = CstIcons.AjoutExclusion;
            _btMenuImprimer.LargeIcon = CstIcons.Imprimer;
            _btEnvoyer.LargeIcon = CstIcons.Envoyer;
            _btRegenerer.LargeIcon = CstIcons.Regenerer;
            _btMenuActualiser.LargeIcon = CstIcons.Actualiser;
            _btImporter.LargeIcon = CstIcons.Importer;
            PageApresEnregistrerQuitter = typeof(AccueilDADSU);
            if (PaieSettings.EstMarqueOptions_ExpertComptable) {
                _btDsnEasyMenu.Text = TextBtnDSNEasyExpert;
            }
            // On récupère la DSN stockée et on la charge
            if (!_ouvreDsn(idDsn)) {
                Close();
                return;
            }
            // Both the FPOC control and the import menu are disabled for one particular
            // declaration nature.
            _btControlerFPOC.Enabled = DsnStockee.Nature != NatureDSN.Audiens;
            _btImporter.Enabled = DsnStockee.Nature != NatureDSN.Audiens;
            _listeGauche.Actions = PaieGrille.PaieAction.Filtre;
            _listeGauche.SetPanelActionsContainer(PnGaucheActions);
            // Has to run before the EstPASRAU checks that follow, because it creates vueDsn.
            _initialiseListes();
            // A PASRAU declaration hides the URSSAF editions, the employee information sheet, the
            // business-rule checks, FPOC, DSN-Val and the honoraires tab.
            if (vueDsn.EstPASRAU) {
                _btDetailCotisationsURSSAF.Visible = false;
                _btEditionEditionCotisationsURSSAF.Visible = false;
                _btEditionFicheInformationSalarieCNIL.Visible = false;
                _btEditionControlesMetiers.Visible = false;
                _btEditionEtatAnnuelPAS.Visible = false;
                _btControlerFPOC.Visible = false;
                _btHonoraire.Visible = false;
                _btDSNVal.Visible = false;
            } else {
                _btDetailCotisationsURSSAF.Visible = true;
                _btEditionEditionCotisationsURSSAF.Visible = true;
                _btEditionFicheInformationSalarieCNIL.Visible = true;
                _btEditionControlesMetiers.Visible = true;
                _btEditionEtatAnnuelPAS.Visible = false;
                _btHonoraire.Visible = true;
                _btControlerFPOC.Visible = true;
                // DSN-Val and FPOC are hidden when HelperSystemConfig.IsDsOnline is true. This
                // last assignment replaces the unconditional true set two lines above.
                _btDSNVal.Visible = !HelperSystemConfig.IsDsOnline;
                _btControlerFPOC.Visible = !HelperSystemConfig.IsDsOnline;
            }
            // Rubriques d'envoi (block Envoi)
            PaieAssistantHelper.AddPage(this, _keyEnvoi, new FicheDSN_Envoi(this, _btAideFicheControl_Click, _btReinitialiserFicheControl_Click, _btRemplacerFicheControl_Click, _btRechercherFicheControl_Click));
            // Rubriques de déclarations (block Declaration)
            PaieAssistantHelper.AddPage(this, _keyDeclaration, new FicheDSN_Declaration(this));
            // Rubriques des établissements (block Etablissement)
            PaieAssistantHelper.AddPage(this, _keyEtablissement, new FicheDSN_Etablissement(this, _dsnStockee.Nature));
            // Rubriques des versements (block Versement)
            PaieAssistantHelper.AddPage(this, _keyVersement, new FicheDSN_Versement(this, _dsnStockee.Nature));
            // The honoraires page is registered only outside PASRAU. On a PASRAU declaration no
            // page exists for _keyHonoraire, and its tab button is hidden.
            if (!vueDsn.EstPASRAU) {
                // Rubriques des honoraires (block Honoraire)
                PaieAssistantHelper.AddPage(this, _keyHonoraire, new FicheDSN_BeneficiaireHonoraire(this, _dsnStockee.Nature));
            }
            // Fee selection is offered only on a monthly, non-PASRAU declaration.
            _btSelectionHonoraires.Visible = !vueDsn.EstPASRAU && _dsnStockee.Nature == NatureDSN.DSNMensuelle;
            // Kept in a field because AppelEControl reads and resets its Salarie after an eControl
            // run.
            ficheSalarieEnCours = new FicheDSN_SalarieV2(this, _dsnStockee.Nature);
            // Rubriques des Salariés (block Contrat)
            PaieAssistantHelper.AddPage(this, _keySalaries, ficheSalarieEnCours);
            // On PASRAU the non-employee page is never created, and ficheIndividuNonSalarieEnCours
            // stays null.
            if (!vueDsn.EstPASRAU) {
                // Rubriques individus non salariés (block IndividuNonSalarie)
                ficheIndividuNonSalarieEnCours = new FicheDSN_IndividuNonSalarie(this);
                PaieAssistantHelper.AddPage(this, _keyIndividuNonSalarie, ficheIndividuNonSalarieEnCours);
            }
            // The same rule is applied again in UpdateBtIndividuNonSalarieVisibility when the form
            // loads and when the declaration changes.
            _btIndividuNonSalarie.Visible = !vueDsn.EstPASRAU && (_dsnStockee.Nature == NatureDSN.DSNMensuelle || _dsnStockee.Nature == NatureDSN.Audiens);
            // Titres
            AddTitre(_btEnvoi, _keyEnvoi, null);
            // Each tab button is paired with the heading shown for its page.
            AddTitre(_btDeclaration, "Déclaration", null);
            AddTitre(_btEtablissement, "Etablissement", null);
            AddTitre(_btVersement, "Organismes", null);
            AddTitre(_btIndividuNonSalarie, "Individus non salariés", null);
            AddTitre(_btHonoraire, "Honoraires", null);
            AddTitre(_btSalaries, "Salariés", null);
            // Turned off for the tab buttons, whose Enabled state this form sets itself (see
            // _initialiseSalaries) and which _estPageVisible reads to decide whether a page can be
            // shown.
            _btEnvoi.EnabledByBindingSource = false;
            _btDeclaration.EnabledByBindingSource = false;
            _btEtablissement.EnabledByBindingSource = false;
            _btSalaries.EnabledByBindingSource = false;
            _btIndividuNonSalarie.EnabledByBindingSource = false;
            _btVersement.EnabledByBindingSource = false;
            _btHonoraire.EnabledByBindingSource = false;
            DesignOngletNiveau1(_btEnvoi, -1);
            DesignOngletNiveau1(_btDeclaration, -1);
            DesignOngletNiveau1(_btEtablissement, -1);
            DesignOngletNiveau1(_btVersement, -1);
            DesignOngletNiveau1(_btSalaries, -1);
            DesignOngletNiveau1(_btHonoraire, -1);
            DesignOngletNiveau1(_btIndividuNonSalarie, 180);
            // Définition des méthodes Custom
            TraitementEnregistre = _traitementEnregistre;
            TraitementEnregistreQuitte = _traitementEnregistreQuitte;
            // Registers the hooks that run when a page is designed, when a page is selected, and
            // when a page's visibility is tested.
            PaieAssistantHelper.SetAfterDesign(this, _afterDesign);
            PaieAssistantHelper.SetAfterSelect(this, _afterSelect);
            PaieAssistantHelper.SetPageVisible(this, _estPageVisible);
            ActiveTabsEtTitres();
            AfficheResume(400);
            // Outside PASRAU the combo is filled and set to "Tous" under _inLoadListSalaries. On
            // PASRAU the combo is hidden and never given a value, and _fillSalaries then returns
            // an empty list.
            _initialiseModeContrat(!vueDsn.EstPASRAU);
        }
        /// <summary>
        /// OuvreDSN fills both _dsnStockee and _dsnPaieManager by ref. Only on success are the
        /// title, the open mode (modification or consultation, from the declaration status), the
        /// header and the ribbon command filter set up. Callers close the form when this returns
        /// false.
        /// </summary>
        private bool _ouvreDsn(Guid idDsn) {
            bool ouverte = SaisieDSNHelper.OuvreDSN(this, CurrentPaieMainManager, ref _dsnStockee, ref _dsnPaieManager, idDsn, _blocage, true);
            if (ouverte)
            {
                Title = _dsnStockee.Libelle;
                // Gestion des filtre Actions
                ModeOuverture = DSNListeHelper.VueDSN.GetModificationAutorisee(_dsnStockee.Statut)
                                    ? PaieAssistantHelper.ModeOuvertureEnum.Modification
                                    : PaieAssistantHelper.ModeOuvertureEnum.Consultation;
                // Called after ModeOuverture has been chosen from the status, so Initialisation
                // receives the form in its final mode.
                PaieAssistantHelper.Initialisation(this, PnActions, ShowHeaderTitle, ShowHeaderToolbar, ShowPreviousNext);
            
                // Filtre les actions disponibles en fonction du statut déclaration
                SaisieDSNHelper.FiltreActions(this,_dsnStockee, _btSalaries, _gpDonnees, _btSelectionSalaries, _btImporter, _btMenuActualiser,
                    _btRegenerer, _btEnvoyer, _btMenuImprimer,_btEditionControleMontants, _btActualiserParSalaries, _btRecalculMontants, _btEditionFicheInformationSalarieCNIL, _btEditionEditionCotisationsURSSAF,
                    _btEditionAnalyseMontantsDSN, _btDetailCotisationsURSSAF, _btEditionSyntheseDsnMensuelle, _gpOutils, _btDSNVal, _btControlerFPOC, _btSelectionBulletins);
            }
            return ouverte;
        }
        /// <summary>
        /// Restores the saved layout, adjusts the tab buttons for the open declaration and
        /// finalises the display. The form starts on the employees page when there is at least one
        /// employee; otherwise the default page is used.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            try {
                _formLoading = true;
                LoadUserLayout(false);
                // These read vueDsn, which the constructor has built by now.
                UpdateBtVersementVisibility(DsnStockee);
                UpdateBtControlerVisibility(DsnStockee);
                UpdateBtHonoraireVisibility(DsnStockee);
                UpdateBtIndividuNonSalarieVisibility(DsnStockee);
                if (_listeSalaries.Count > 0)
                {
                    PaieAssistantHelper.FinaliseAffichage(this, _keySalaries);
                }
                else
                {
                    PaieAssistantHelper.FinaliseAffichage(this);
                }
                base.OnLoad(e);
                // Runs after base.OnLoad, so the navigation buttons are enabled from the position
                // of the open declaration in _listeIdDsn.
                _updateBoutonsNavigationDeclarations();
            } finally {
                _formLoading = false;
            }
        }
        /// <summary>
        /// Only AfficherLibelles is read back, with a cast to bool. If the dictionary or the key is
        /// missing, the current value stays.
        /// </summary>
        protected override void UpdateFormLayout(Dictionary<string, object> dictionaryLayout) {
            if (dictionaryLayout != null) {
                if (dictionaryLayout.ContainsKey("AfficherLibelles"))
                    AfficherLibelles = (bool)dictionaryLayout["AfficherLibelles"];
            }
        }
        /// <summary>
        /// Writes AfficherLibelles into the layout, updating the key if present and adding it
        /// otherwise.
        /// </summary>
        protected override void InitValeursFormLayout(Dictionary<string, object> dictionaryLayout) {
            if (dictionaryLayout != null)
            {
                if (dictionaryLayout.ContainsKey("AfficherLibelles"))
                    dictionaryLayout["AfficherLibelles"] = AfficherLibelles;
                else
                    dictionaryLayout.Add("AfficherLibelles", AfficherLibelles);
            }
        }
        /// <summary>
        /// Read-only views of the declaration header and the client-side DSN manager, for the pages
        /// and dialogs that get this form.
        /// </summary>
        internal IDSNAncetre DsnStockee => _dsnStockee;
        internal DSNPaieManager DsnPaieManager => _dsnPaieManager;
        /// <summary>
        /// Maps a page key to its tab button and selects that heading. A key not in the switch
        /// keeps the envoi button.
        /// </summary>
        private void _affichage(string currentKey) {
            PaieButton btTitre = _btEnvoi;
            switch (currentKey) {
                case _keyEnvoi:
                    btTitre = _btEnvoi;
                    break;
                case _keyDeclaration:
                    btTitre = _btDeclaration;
                    break;
                case _keyEtablissement:
                    btTitre = _btEtablissement;
                    break;
                case _keyVersement:
                    btTitre = _btVersement;
                    break;
                case _keyHonoraire:
                    btTitre = _btHonoraire;
                    break;
                case _keySalaries:
                    btTitre = _btSalaries;
                    break;
                case _keyIndividuNonSalarie:
                    btTitre = _btIndividuNonSalarie;
                    break;
            }
            SelectTitre(btTitre);
        }
        /// <summary>
        /// Moves to the first row before detaching the source, then clears the columns, child
        /// tables and format conditions, so the next page can add its own columns to an empty grid.
        /// </summary>
        private void _unloadListe() {
            if (_listeGauche.RowCount > 0)
                _listeGauche.MoveFirst();
            _listeGauche.DataSource = null;
            _listeGauche.RootTable.Columns.Clear();
            _listeGauche.RootTable.ChildTables.Clear();
            _listeGauche.RootTable.FormatConditions.Clear();
        }
        /// <summary>
        /// Force le rafraichissement de la grille pour mettre a jour les statuts des lignes.
        /// </summary>
        internal void RefreshListe() {
            // Re-formats only the current row, which runs _listeGaucheFormattingRow again for it
            // (for example, to update the duplicate-employee bold style).
            _listeGauche.CurrentRow.Format();
        }
        /// <summary>
        /// Returns false and leaves the grid alone when the DSN refuses the deletion. On success
        /// the non-employee grid is rebuilt for the current page.
        /// </summary>
        public bool DeleteFicheIndividuNonSalarie(FDSNIndividuNonSalarie individuNonSalarie) {
            if (_dsnPaieManager.Dsn.DeleteIndividuNonSalarie(individuNonSalarie))
            {
                RefreshListeIndividuNonSalarie(null);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns null when the current page is not a DSN page, and callers check for that.
        /// </summary>
        private DSNFicheControl _getCurrentFicheControl() {
            return PaieAssistantHelper.CurrentPageContenu(this) as DSNFicheControl;
        }
        private DADSU_Edit _getCurrentZone() {
            DSNFicheControl contenu = _getCurrentFicheControl();
            if (contenu != null)
                return contenu.CurrentZone;
            return null;
        }
        /// <summary>
        /// Rebuilds the grid for non-employee individuals and hands the one at _indiceINS to the
        /// page as its only main group. With a null argument it uses the current page, and does
        /// nothing if there is none.
        /// </summary>
        private void RefreshListeIndividuNonSalarie(DSNFicheControl contenu) {
            if (contenu == null)
            {
                contenu = _getCurrentFicheControl();
                if (contenu == null)
                    return;
            }
            _unloadListe();
            // Contenu liste
            List<FDSNIndividuNonSalarie> individus = _dsnPaieManager.Dsn.GetAllIndividusNonSalarie();
            // The cache is replaced only when the count differs. For example, 3 cached and 3
            // returned keeps the cached objects; 3 cached and 2 returned after a deletion swaps in
            // the new list.
            if (individus.Count != _individusNonSalarie.Count)
            {
                _individusNonSalarie.Clear();
                _individusNonSalarie.AddRange(individus);
            }
            _listeGauche.ColumnAdd("CodeINS", "Code", 50, true);
            _listeGauche.ColumnAdd("NomINS", "Nom", null, true);
            _listeGauche.ColumnAdd("PrenomsINS", "Prénom", null, true);
            int sav = _indiceSalarie;
            _listeGauche.DataSource = _individusNonSalarie;
            _indiceSalarie = sav;
            _listeGauche.SetEmptyGridInfoText("Aucun individu non salarié");
            _listeGauche.RecordNavigator = true;
            _listeGauche.SetRecordNavigatorText("Individu non salarié :| sur");
            // On positionne la ligne sélectionnée
            if (_indiceINS >= 0 && _individusNonSalarie.Count > 0) {
                FDSNIndividuNonSalarie ficheACharger = _individusNonSalarie[_indiceINS];
                GridEXRow row = _listeGauche.GetRow(ficheACharger);
                if (row != null)
                    _listeGauche.MoveTo(row);
                if (ficheACharger != null) {
                    contenu.GroupePrincipal = null;
                    contenu.GroupesPrincipaux = new List<RubriqueGroupe>();
                    contenu.GroupesPrincipaux.Add(ficheACharger.Groupe);
                    // The page may delete the main group only while more than one individual
                    // exists, so the last one cannot be removed from here.
                    contenu.AllowDeleteMainGroup = _individusNonSalarie.Count > 1;
                } else {
                    contenu.GroupePrincipal = null;
                    contenu.GroupesPrincipaux = null;
                }
                FicheDSN_IndividuNonSalarie tmp = (FicheDSN_IndividuNonSalarie)contenu;
                tmp.IndividuNonSalarie = ficheACharger;
            }
        }
        /// <summary>
        /// Runs when a page is selected. For each page key it rebinds the grid if needed, picks the
        /// item to show from the matching index field, and sets GroupePrincipal or
        /// GroupesPrincipaux on the page. With isBlocVide, the honoraires and versements branches
        /// prefer the entry whose identifying fields are all empty.
        /// </summary>
        private void _afterSelect(bool isBlocVide = false) {
            Cursor saveCursor = Cursor.Current;
            try {
                Cursor.Current = Cursors.WaitCursor;
                // Stays set until the finally block, so row changes caused by rebinding do not
                // reach _listeGauche_SelectionChanged or _afterDesign.
                _contenuLoading = true; // On suspend l'appel à _afficheContenu lorsqu'on change d'onglet
                DSNFicheControl contenu = _getCurrentFicheControl();
                if (contenu == null)
                    return;
                contenu.Loading = true;
                contenu.FicheSimplifiee = false;
                contenu.AfficherLibelles = AfficherLibelles;
                // A declaration already sent opens its pages read-only.
                contenu.LectureSeule = _dsnStockee.Statut == StatutDSN.Envoyee;
                string currentKey = PaieAssistantHelper.CurrentPageKey(this);
                // Filtre
                if ((currentKey == _keySalaries) && ((_dsnStockee.Nature == NatureDSN.DSNMensuelle) || (_dsnStockee.Nature == NatureDSN.Modificative))) {
                    _paiePanelFilterSalaries.Visible = true;
                }
                else {
                    _paiePanelFilterSalaries.Visible = false;
                }
                _affichage(currentKey);
                if (CstDesign.StyleDLS)
                {
                    _listeGauche.BackColor = CstColors.PaieGrille_Suivi_BackColor;
                }
                // The envoi grid shows at most one row, the envoi bloc when the DSN has one, and
                // the page receives that bloc's group.
                if (currentKey == _keyEnvoi) {
                    FDSNEnvoi envoi = _dsnPaieManager.Dsn.GetEnvoi();
                    if (!(_listeGauche.DataSource is FDSNEnvoi)) {
                        _unloadListe();
                        _listeGauche.ColumnAdd("RaisonSocialeEmetteur", "Emetteur", null, true);
                        List<FDSNEnvoi> List = new List<FDSNEnvoi>();
                        if (envoi != null)
                            List.Add(envoi);
                        _listeGauche.DataSource = List;
                        _listeGauche.SetEmptyGridInfoText("Pas de bloc envoi");
                        _listeGauche.RecordNavigator = false;
                    }
                    if (envoi != null)
                        contenu.GroupePrincipal = envoi.Groupe;
                    else
                        contenu.GroupePrincipal = null;
                    return;
                } else if (currentKey == _keyHonoraire) {
                    // One grid row per distinct Nom, SIRET and raison sociale, keeping the first
                    // entry of each group. Two fee entries with the same three values show as one
                    // beneficiary.
                    List<FDSNHonoraireBeneficiaire> honorairesBeneficiairesGrouped = _listeBeneficiairesHonoraires.GroupBy(item => new { item.Nom, item.Siret, item.RaisonSociale }).Select(group => group.First()).ToList();
                    // The grid is rebuilt only when it is not already bound to a beneficiary list.
                    // Otherwise it keeps the grouped list bound earlier.
                    if (!(_listeGauche.DataSource is List<FDSNHonoraireBeneficiaire>)) {
                        _unloadListe();
                        _listeGauche.ColumnAdd("Siret", "SIRET", null, true);
                        _listeGauche.ColumnAdd("NomHonoraire", "Nom", null, true);
                        // The index is saved and restored around the binding, so the beneficiary
                        // chosen before the page change is the one shown.
                        int sav = _indiceBeneficiaireHonoraires;
                        _listeGauche.DataSource = honorairesBeneficiairesGrouped;
                        _indiceBeneficiaireHonoraires = sav;
                        _listeGauche.SetEmptyGridInfoText("Aucun honoraire");
                        _listeGauche.RecordNavigator = true;
                        _listeGauche.SetRecordNavigatorText("Bénéficiaire :| sur");
                        _listeGauche.Refresh();
                    }
                    // Mettre en evidence le bénéficiaire sélectionné
                    FDSNHonoraireBeneficiaire beneficiaire = _listeBeneficiairesHonoraires.Count > 0 ? _listeBeneficiairesHonoraires[0] : null;
                    // On positionne la ligne sélectionnée
                    if (_indiceBeneficiaireHonoraires >= 0 && honorairesBeneficiairesGrouped.Count > 0) {
                        FDSNHonoraireBeneficiaire blocBeneficiaire = null;
                        // After a new empty bloc is added, the entry with an empty Nom, SIRET and
                        // raison sociale is chosen. If there is none, the stored index is used
                        // when it is below the grid row count, and 0 otherwise.
                        if (isBlocVide) {
                            blocBeneficiaire = _listeBeneficiairesHonoraires.Select(benef => benef).Where(benef => string.IsNullOrEmpty(benef.Nom) && string.IsNullOrEmpty(benef.Siret) && string.IsNullOrEmpty(benef.RaisonSociale)).FirstOrDefault();
                            if (blocBeneficiaire == null) {
                                blocBeneficiaire = _listeBeneficiairesHonoraires[_indiceBeneficiaireHonoraires < _listeGauche.RowCount ? _indiceBeneficiaireHonoraires : 0];
                            }
                        } else {
                            // _indiceBeneficiaireHonoraires is a position in the ungrouped list
                            // (see _listeGauche_SelectionChanged), so it is bounded by that list's
                            // count and falls back to 0.
                            blocBeneficiaire = _listeBeneficiairesHonoraires[_indiceBeneficiaireHonoraires < _listeBeneficiairesHonoraires.Count ? _indiceBeneficiaireHonoraires : 0];
                        }
                        if (beneficiaire != null)
                        {
                            contenu.GroupePrincipal = null;
                            // Every entry sharing the chosen Nom, SIRET and raison sociale gives a
                            // group. A beneficiary with three fee entries therefore opens with
                            // three main groups.
                            contenu.GroupesPrincipaux = _listeBeneficiairesHonoraires.Where(x => x.Nom == blocBeneficiaire.Nom && x.Siret == blocBeneficiaire.Siret && x.RaisonSociale == blocBeneficiaire.RaisonSociale).Select(v => v.Groupe).ToList();
                        } else {
                            contenu.GroupePrincipal = null;
                            contenu.GroupesPrincipaux = null;
                        }
                        // On charge le bénéficiaire
                        FicheDSN_BeneficiaireHonoraire tmp = (FicheDSN_BeneficiaireHonoraire)contenu;
                        tmp.HonorairesBeneficiaire = honorairesBeneficiairesGrouped;
                    }
                    return;
                } else if (currentKey == _keyVersement) {
                    // Versement and bordereau blocs are merged with Union, so an object present in
                    // both lists appears once. The grid is rebuilt every time this page is
                    // selected.
                    List<FDSNVersement> blocversement = _dsnPaieManager.Dsn.GetVersements();
                    List<FDSNVersement> borderaux = _dsnPaieManager.Dsn.Getborderaux();
                    List<FDSNVersement> versementEtBorderau = blocversement.Union(borderaux).ToList();
                    _unloadListe();
                    _listeGauche.ColumnAdd("IdOPS", "Id OPS", null, true);
                    _listeGauche.ColumnAdd("EntiteAffectation", "Entité Affectation", null, true);
                    _listeGauche.ColumnAdd("TypeOrganismeUI", "Type Organisme", null, true);
                    // One row per distinct IdOPS, entité d'affectation and organisme type, keeping
                    // the first. A versement and a bordereau for the same organisme and entité
                    // show as a single row.
                    _listeversements = versementEtBorderau.GroupBy(item => new { item.IdOPS, item.EntiteAffectation, item.TypeOrganisme }).Select(group => group.First()).ToList();
                    _listeGauche.DataSource = _listeversements;
                    _listeGauche.SetEmptyGridInfoText("Pas de versement");
                    _listeGauche.RecordNavigator = false;
                    _listeGauche.Refresh();
                    // Mettre en evidence le versement sélectionné
                    FDSNVersement versementSeleccionnee = versementEtBorderau.Count > 0 ? versementEtBorderau[0] : null;
                    // On positionne la ligne sélectionnée
                    if (_indiceVersement >= 0 && _listeversements.Count > 0) {
                        FDSNVersement vers = null;
                        // With isBlocVide, the bloc whose three identifying fields are empty is
                        // chosen. Otherwise, or when there is none, the stored index is used if it
                        // is below the grid row count, and row 0 if not.
                        if (isBlocVide) {
                            vers = versementEtBorderau.Select(v => v).Where(v => string.IsNullOrEmpty(v.IdOPS) && string.IsNullOrEmpty(v.EntiteAffectation) && string.IsNullOrEmpty(v.TypeOrganisme)).FirstOrDefault();
                            if (vers == null) {
                                vers = _listeversements[_indiceVersement < _listeGauche.RowCount ? _indiceVersement : 0];
                            }
                        } else {
                            vers = _listeversements[_indiceVersement < _listeGauche.RowCount ? _indiceVersement : 0];
                        }
                        GridEXRow row = _listeGauche.GetRow(vers);
                        if (row != null) {
                            _listeGauche.MoveTo(row);
                        }
                        if (versementSeleccionnee != null && vers != null) {
                            contenu.GroupePrincipal = null;
                            // The page gets the group of every merged bloc sharing the chosen
                            // row's three keys, so versement and bordereau groups for one
                            // organisme are shown together.
                            contenu.GroupesPrincipaux = versementEtBorderau.Where(x => x.IdOPS == vers.IdOPS && x.EntiteAffectation == vers.EntiteAffectation && x.TypeOrganisme == vers.TypeOrganisme).Select(v => v.Groupe).ToList();
                        } else {
                            contenu.GroupesPrincipaux = null;
                            contenu.GroupePrincipal = null;
                        }
                        // On charge le versement
                        FicheDSN_Versement tmp = (FicheDSN_Versement)contenu;
                        tmp.Versements = versementEtBorderau;
                    }
                    return;
                }
                else if (currentKey == _keyEtablissement) {
                    // All establishments are listed, but the page is bound to the first one only,
                    // or to nothing when the list is empty.
                    List<FDSNEtablissement> etablissements = _dsnPaieManager.Dsn.GetAllEtablissements();
                    if (!(_listeGauche.DataSource is List<FDSNEtablissement>)) {
                        _unloadListe();
                        _listeGauche.ColumnAdd("Code", null, 40, true);
                        _listeGauche.ColumnAdd("Nic", "NIC", 40, true);
                        _listeGauche.ColumnAdd("RaisonSociale", "Raison sociale", null, true);
                        _listeGauche.DataSource = etablissements;
                        _listeGauche.SetEmptyGridInfoText("Aucun établissement");
                        _listeGauche.RecordNavigator = false;
                    }
                    FDSNEtablissement etablissement = etablissements.Count > 0 ? etablissements[0] : null;
                    if (etablissement != null)
                        contenu.GroupePrincipal = etablissement.Groupe;
                    else
                        contenu.GroupePrincipal = null;
                    FicheDSN_Etablissement tmp = (FicheDSN_Etablissement)contenu;
                    tmp.Etablissement = etablissement;
                    return;
                } else if (currentKey == _keyDeclaration) {
                    // Same pattern as the establishments: the grid lists every déclaration bloc,
                    // and the page shows the first.
                    List<FDSNDeclaration> Declarations = _dsnPaieManager.Dsn.GetDeclarations();
                    if (!(_listeGauche.DataSource is List<FDSNDeclaration>)) {
                        _unloadListe();
                        _listeGauche.ColumnAdd("Label", "Déclaration", null, true);
                        _listeGauche.DataSource = Declarations;
                        _listeGauche.SetEmptyGridInfoText("Pas de déclaration");
                        _listeGauche.RecordNavigator = false;
                    }
                    FDSNDeclaration declaration = Declarations.Count > 0 ? Declarations[0] : null;
                    if (declaration != null)
                        contenu.GroupePrincipal = declaration.Groupe;
                    else
                        contenu.GroupePrincipal = null;
                    return;
                } else if (currentKey == _keySalaries) {
                    // The employee grid is bound to _listeSalaries, which the contract filter may
                    // have narrowed. The record navigator shows only for monthly or modificative
                    // declarations.
                    if (!(_listeGauche.DataSource is List<FDSNSalarie>)) {
                        _unloadListe();
                        _listeGauche.ColumnAdd("Code", null, 50, true);
                        _listeGauche.ColumnAdd("Nom", null, null, true);
                        _listeGauche.ColumnAdd("Prenom", "Prénom", null, true);
                        int sav = _indiceSalarie;
                        _listeGauche.DataSource = _listeSalaries;
                        _indiceSalarie = sav;
                        _listeGauche.SetEmptyGridInfoText("Aucun salarié");
                        _listeGauche.RecordNavigator = _dsnStockee.Nature == NatureDSN.DSNMensuelle || _dsnStockee.Nature == NatureDSN.Modificative;
                        _listeGauche.SetRecordNavigatorText("Salarié :| sur");
                    }
                    // On positionne la ligne sélectionnée
                    if (_indiceSalarie >= 0 && _listeSalaries.Count > 0) {
                        FDSNSalarie ficheACharger = _listeSalaries[_indiceSalarie];
                        GridEXRow row = _listeGauche.GetRow(ficheACharger);
                        if (row != null)
                            _listeGauche.MoveTo(row);
                        if (ficheACharger != null)
                            contenu.GroupePrincipal = ficheACharger.Groupe;
                        else
                            contenu.GroupePrincipal = null;
                        FicheDSN_SalarieV2 tmp = (FicheDSN_SalarieV2)contenu;
                        tmp.Salarie = ficheACharger;
                    }
                    return;
                } else if (currentKey == _keyIndividuNonSalarie) {
                    RefreshListeIndividuNonSalarie(contenu);
                    return;
                }
                // Reached only for a key matched by no branch above: the grid is emptied and the
                // page is given an empty id.
                _listeGauche.DataSource = null;
                _listeGauche.SetEmptyGridInfoText("");
                contenu.Id = Guid.Empty;
            } finally {
                _updateVisiblePanelDroite();
                _contenuLoading = false;
                Cursor.Current = saveCursor;
            }
        }
        /// <summary>
        /// Loads the current page's fields. It is skipped while _afterSelect is still setting
        /// groups, so the page is never loaded half-configured.
        /// </summary>
        private void _afterDesign() {
            if (_contenuLoading)
                return;
            Cursor saveCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                DSNFicheControl contenu = PaieAssistantHelper.CurrentPageContenu(this) as DSNFicheControl;
                if (contenu == null)
                    return;
                contenu.LoadFiche();
            }
            finally
            {
                Cursor.Current = saveCursor;
            }
        }
        /// <summary>
        /// Selects the current page again with forceSelect, so the selection and design hooks run
        /// even though the key has not changed.
        /// </summary>
        private void _setCurrentPage() {
            string currentKey = PaieAssistantHelper.CurrentPageKey(this);
            if (currentKey != null)
                _setPage(currentKey, currentKey, true);
        }
        /// <summary>
        /// If the current page's tab is disabled, this walks a fallback chain: salariés, versements
        /// and honoraires go to établissement, and établissement goes to déclaration.
        /// _estPageVisible returns true for déclaration and envoi, so the walk stops there.
        /// Example: on the employees page with no employees, and establishments enabled, it
        /// switches to établissement. Any other key, the non-employee page included, becomes null
        /// and the page stays as it is.
        /// </summary>
        private void _changeCurrentPageSiInactive() {
            string currentKey = PaieAssistantHelper.CurrentPageKey(this);
            string newKey = currentKey;
            while (newKey != null && !_estPageVisible(newKey)) {
                if (newKey == _keySalaries) {
                    newKey = _keyEtablissement;
                } else if (newKey == _keyVersement) {
                    newKey = _keyEtablissement;
                } else if (newKey == _keyHonoraire) {
                    newKey = _keyEtablissement;
                } else if (newKey == _keyEtablissement) {
                    newKey = _keyDeclaration;
                } else if (newKey == _keyEnvoi) {
                    newKey = _keyEnvoi;
                } else {
                    newKey = null;
                }
            }
            if (newKey != null)
                if (currentKey != newKey)
                    _setPage(currentKey, newKey);
        }
        /// <summary>
        /// Called by pages through RefreshAssistant and after every row change. The order is: leave
        /// a disabled page, bind the grid and groups, then load the page. By the time _afterDesign
        /// runs, _afterSelect's finally block has cleared _contenuLoading, so it is not skipped.
        /// </summary>
        public void _afficheContenu(bool isBlocVide = false) {
            if (_formLoading || _contenuLoading)
                return;
            Cursor saveCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                _changeCurrentPageSiInactive();
                _afterSelect(isBlocVide);
                _afterDesign();
            }
            finally
            {
                Cursor.Current = saveCursor;
            }
        }
        /// <summary>
        /// Returns true with nothing saved when no DSN is loaded or no transaction is open, and
        /// returns false when validation fails. The reload flag is raised before the save call, so
        /// a failed save still makes the next command reload. Updates is cleared only when the save
        /// succeeds.
        /// </summary>
        private bool _enregistre() {
            if (_dsnPaieManager == null || _dsnPaieManager.Dsn == null)
                return true;
            if (!IsInTransaction)
                return true;
            if (!IsValid())
                return false;
            _doRechargeAssistant = true;
            if (PaieAppelsMainManagerHelper.DSN.EnregistrerDSNClient(this, _dsnPaieManager))
            {
                Updates = false;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reloads after a successful save. When _enregistre returned true without saving (no DSN
        /// or no transaction), the flag is not set by this call, so the result depends on whether
        /// an earlier attempt raised it.
        /// </summary>
        private bool _traitementEnregistre() {
            if (_enregistre() && _doRechargeAssistant)
            {
                _rechargeAssistant();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Save and quit does not reload, because the form is closing.
        /// </summary>
        private bool _traitementEnregistreQuitte() {
            return _enregistre();
        }
        /// <summary>
        /// Commits made through the base form also go through _enregistre.
        /// </summary>
        protected override bool SpecificCommitTransaction() {
            return _enregistre();
        }
        /// <summary>
        /// Adds one entry per non-empty end-of-contract bloc that has a contract. An employee with
        /// two such blocs appears twice.
        /// </summary>
        private List<FDSNSalarie> _getSalariesByFinsContratTravails() {
            List<FDSNSalarie> list = new List<FDSNSalarie>();
            List<FDSNFinContrat> finsContratTravail = _dsnPaieManager.Dsn.GetAllFinsContratTravails();
            // On parcourt les blocs 'Fin de contrat de travail'
            foreach (FDSNFinContrat finContrat in finsContratTravail) {
                if (!finContrat.EstVide && finContrat != null && finContrat.Contrat != null) {
                    list.Add(finContrat.Contrat.Salarie);
                }
            }
            return list;
        }
        /// <summary>
        /// Same rule for work-stoppage blocs: one entry for each non-empty bloc with a contract.
        /// </summary>
        private List<FDSNSalarie> _getSalariesByArretsTravails() {
            List<FDSNSalarie> list = new List<FDSNSalarie>();
            List<FDSNArretTravail> listArretsTravail = _dsnPaieManager.Dsn.GetAllArretsTravails();
            // On parcourt les blocs 'Arrêt de travail'
            foreach (FDSNArretTravail arretTravail in listArretsTravail) {
                if (arretTravail != null && !arretTravail.EstVide && arretTravail.Contrat != null) {
                    list.Add(arretTravail.Contrat.Salarie);
                }
            }
            return list;
        }
        /// <summary>
        /// Only the first suspension group of each contract is tested, because both paths leave the
        /// inner loop. A contract is skipped when that group is empty, and otherwise its employee
        /// is added once.
        /// </summary>
        private List<FDSNSalarie> _getSalariesByAutresSuspensionsContratTravails() {
            List<FDSNSalarie> list = new List<FDSNSalarie>();
            List<FDSNContrat> listContratTravail = _dsnPaieManager.Dsn.GetAllContratsTravails();
            // On parcourt les blocs 'Contrat de travail' et ses sous-blocs 'Autres Suspensions de contrat de travail'
            foreach (FDSNContrat contratTravail in listContratTravail) {
                foreach (RubriqueGroupe autreSuspensionGroupe in contratTravail.GetGroupesAutresSuspensions()) {
                    if (contratTravail.EstVideGroupeAutresSuspensions(autreSuspensionGroupe)) {
                        break;
                    }
                    list.Add(contratTravail.Salarie);
                    break;
                }
            }
            return list;
        }
        /// <summary>
        /// When visible is false, both the combo and its panel are hidden, which is what happens on
        /// PASRAU.
        /// </summary>
        private void _initialiseModeContrat(bool visible) {
            if (visible) {
                _modeContrat = new List<string>();
                _modeContrat.Add(_Tous);
                _modeContrat.Add(_FinsContratTravail);
                _modeContrat.Add(_ArretsTravail);
                _modeContrat.Add(_AutresSuspensions);
                // The flag keeps SelectedIndexChanged from refiltering while the combo is given
                // its items and set to "Tous".
                _inLoadListSalaries = true;
                _paieCBFilterContrats.DataSource = _modeContrat;
                _paieCBFilterContrats.SelectedValue = _Tous;
                _inLoadListSalaries = false;
            } else {
                _paieCBFilterContrats.Visible = false;
                _paiePanelFilterSalaries.Visible = false;
            }
        }
        /// <summary>
        /// Resets the filter to "Tous" without refiltering, reloads every employee and clamps the
        /// index. Example: with 5 employees and an index of 7, the index becomes 0. With 0
        /// employees, the tab is disabled and the index is set to -1, which _afterSelect reads as
        /// "nothing to show".
        /// </summary>
        private void _initialiseSalaries() {
            _listeSalaries.Clear();
            _inLoadListSalaries = true;
            _paieCBFilterContrats.SelectedValue = _Tous;
            _listeSalaries.AddRange(_dsnPaieManager.Dsn.GetAllSalaries());
            _inLoadListSalaries = false;
            if (_indiceSalarie < 0 && _listeSalaries.Count > 0)
                _indiceSalarie = 0;
            if (_indiceSalarie > _listeSalaries.Count - 1)
                _indiceSalarie = 0;
            _btSalaries.Enabled = _listeSalaries.Count > 0;
            if (!_btSalaries.Enabled)
                _indiceSalarie = -1;
        }
        /// <summary>
        /// Clamps _indiceINS into the list. An empty list leaves the index at 0, and
        /// RefreshListeIndividuNonSalarie then checks the count before using it.
        /// </summary>
        private void _initialiseIndividusNonSalarie() {
            _individusNonSalarie.Clear();
            _individusNonSalarie.AddRange(_dsnPaieManager.Dsn.GetAllIndividusNonSalarie());
            // On positionne l'indice sur le premier individu non salarié
            if (_indiceINS < 0 && _individusNonSalarie.Count > 0)
                _indiceINS = 0;
            if (_indiceINS > _individusNonSalarie.Count - 1)
                _indiceINS = 0;
        }
        /// <summary>
        /// Same clamping as the other lists: an index past the end goes back to 0.
        /// </summary>
        private void _initialiseBeneficiairesHonoraires() {
            _listeBeneficiairesHonoraires.Clear();
            _listeBeneficiairesHonoraires.AddRange(_dsnPaieManager.Dsn.GetHonorairesBeneficiaires());
            if (_indiceBeneficiaireHonoraires < 0 && _listeBeneficiairesHonoraires.Count > 0)
                _indiceBeneficiaireHonoraires = 0;
            if (_indiceBeneficiaireHonoraires > _listeBeneficiairesHonoraires.Count - 1)
                _indiceBeneficiaireHonoraires = 0;
        }
        /// <summary>
        /// Refills the three cached lists, sets the banner message (a sent declaration first, then
        /// the monthly statement check) and rebuilds vueDsn and its summary from the current
        /// header.
        /// </summary>
        private void _initialiseListes() {
            _unloadListe();
            _initialiseSalaries();
            _initialiseBeneficiairesHonoraires();
            _initialiseIndividusNonSalarie();
            Message = "";
            if (_dsnStockee.Statut == StatutDSN.Envoyee) {
                Message = "Déclaration envoyée / non modifiable";
            } else if (DsnPaieManager.Dsn.IsAudiensMonthlyDsnStatement()) {
                Message = "Vous avez au moins un salarié affilié au cinéma spectacle. Afin de garantir la qualité des AE, et le calcul des indemnités de congés, veuillez consulter les nouveautés DS.";
            }
            vueDsn = new DSNListeHelper.VueDSN(_dsnStockee, CstDesign.StyleDLS, PaieDesktopManager.AutoriserArchivage, CurrentPaieMainManager);
            SetResumeText(vueDsn.Resume);
        }
        /// <summary>
        /// Moves to the next employee while one remains and returns the same key. Example: with 3
        /// employees, index 1 becomes 2 and the key is returned; at index 2 the index resets to 0
        /// and null is returned.
        /// </summary>
        private string _nextPage(string currentKey) {
            if (currentKey == _keySalaries && _indiceSalarie < _listeSalaries.Count - 1) {
                _indiceSalarie += 1;
                return currentKey;
            }
            _indiceSalarie = 0;
            return null;
        }
        /// <summary>
        /// An index of -1 is treated as one past the end, so with 4 employees it becomes 3. At
        /// index 0, or on another page, the index moves to the last employee and null is returned.
        /// </summary>
        private string _previousPage(string currentKey) {
            if (currentKey == _keySalaries  && _indiceSalarie != 0) {
                if (_indiceSalarie == -1) {
                    _indiceSalarie = _listeSalaries.Count;
                }
                _indiceSalarie -= 1;
                return currentKey;
            }
            _indiceSalarie =  _listeSalaries.Count - 1;
            return null;
        }
        /// <summary>
        /// A page can be shown when its tab button is enabled. Déclaration, envoi and any other key
        /// count as visible.
        /// </summary>
        private bool _estPageVisible(string currentKey) {
            if (currentKey == _keyEtablissement)
                return _btEtablissement.Enabled;
            if (currentKey == _keySalaries)
                return _btSalaries.Enabled;
            if (currentKey == _keyVersement)
                return _btVersement.Enabled;
            if (currentKey == _keyHonoraire)
                return _btHonoraire.Enabled;
            if (currentKey == _keyIndividuNonSalarie)
                return _btIndividuNonSalarie.Enabled;
            return true;
        }
        /// <summary>
        /// Without forceSelect, selecting the page already shown does nothing.
        /// </summary>
        private void _setPage(string currentKey, string newKey, bool forceSelect) {
            if (currentKey == newKey && !forceSelect)
                return;
            PaieAssistantHelper.SelectPage(this, newKey);
        }
        private void _setPage(string currentKey, string newKey) {
            _setPage(currentKey, newKey, false);
        }
        /// <summary>
        /// Each tab button selects its page by key. Selecting the page already shown is ignored.
        /// </summary>
        private void _btEnvoi_Click(object sender, EventArgs e) {
            _setPage(PaieAssistantHelper.CurrentPageKey(this), _keyEnvoi);
        }
        private void _btDeclaration_Click(object sender, EventArgs e) {
            _setPage(PaieAssistantHelper.CurrentPageKey(this), _keyDeclaration);
        }
        private void _btEtablissement_Click(object sender, EventArgs e) {
            _setPage(PaieAssistantHelper.CurrentPageKey(this), _keyEtablissement);
        }
        private void _btSalaries_Click(object sender, EventArgs e) {
            _setPage(PaieAssistantHelper.CurrentPageKey(this), _keySalaries);
        }
        /// <summary>
        /// Despite its name, this handler is wired to the non-employee individuals tab.
        /// </summary>
        private void _btVehiculeTechnique_Click(object sender, EventArgs e) {
            _setPage(PaieAssistantHelper.CurrentPageKey(this), _keyIndividuNonSalarie);
        }
        /// <summary>
        /// The period starts and ends on the declaration date, and the report also receives the
        /// PASRAU flag.
        /// </summary>
        private void btEditionVersements_Click(object sender, EventArgs e) {
            var parametres = new ParametresVersements
            {
                DateDebut = _dsnStockee.Date,
                DateFin = _dsnStockee.Date,
                DsnPASRAU = vueDsn.EstPASRAU
            };
            EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.Versements, vueDsn.EstPASRAU, _dsnPaieManager, parametres, CurrentPaieMainManager);
        }
        private void btEditionVersementsOrganismes_Click(object sender, EventArgs e) {
            // Restricts the per-organisme report to the open declaration's id.
            var parametres = new VersementsOrganismeDSNParametre(CurrentPaieMainManager, _dsnPaieManager, new List<Guid> { DsnStockee.InstanceId }, false, false, false);
            EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.VersementsOrganismes, vueDsn.EstPASRAU, _dsnPaieManager, parametres, CurrentPaieMainManager);
        }
        /// <summary>
        /// The annual PAS report covers the calendar year of the declaration date.
        /// </summary>
        private void _btImprimerEtatannuelPAS_Click(object sender, EventArgs e)
        {
            var parametres = new ParametresEtatAnnuelPAS
            {
                AnneeEtatPAS = DsnStockee.Date.Year,
                DsnPASRAU = vueDsn.EstPASRAU
            };
            EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.EtatAnnuelPAS, vueDsn.EstPASRAU, _dsnPaieManager, parametres, CurrentPaieMainManager);
        }
        private void _btVersement_Click(object sender, EventArgs e) {
            _setPage(PaieAssistantHelper.CurrentPageKey(this), _keyVersement);
        }
        private void _btHonoraire_Click(object sender, EventArgs e) {
            _setPage(PaieAssistantHelper.CurrentPageKey(this), _keyHonoraire);
        }
        /// <summary>
        /// Ignored while _afterSelect rebinds the grid. For a data row, the selected object's
        /// position in the matching cached list is stored and the content is refreshed. On the
        /// employees page the refresh runs even when the row is not an employee.
        /// </summary>
        private void _listeGauche_SelectionChanged(object sender, EventArgs e) {
            if (_contenuLoading)
                return;
            if (_listeGauche.CurrentRow != null && _listeGauche.CurrentRow.RowType == RowType.Record) {
                string currentKey = PaieAssistantHelper.CurrentPageKey(this);
                if (currentKey == _keySalaries) {
                    FDSNSalarie Salarie = _listeGauche.CurrentRow.DataRow as FDSNSalarie;
                    if (Salarie != null)
                        _indiceSalarie = _listeSalaries.IndexOf(Salarie);
                    _afficheContenu();
                } else if (currentKey == _keyVersement) {
                    FDSNVersement versement = _listeGauche.CurrentRow.DataRow as FDSNVersement;
                    if (versement != null)
                    {
                        // _listeversements is the grouped list bound to the grid, so this index is
                        // the grid position.
                        _indiceVersement = _listeversements.IndexOf(versement);
                        _afficheContenu();
                    }
                } else if (currentKey == _keyHonoraire) {
                    FDSNHonoraireBeneficiaire beneficiaire = _listeGauche.CurrentRow.DataRow as FDSNHonoraireBeneficiaire;
                    if (beneficiaire != null)
                    {
                        // The grid shows the grouped beneficiaries, but the index is taken in the
                        // ungrouped list, where each grouped item, being the first of its group,
                        // also exists. Grid row 2 may therefore give index 3.
                        _indiceBeneficiaireHonoraires = _listeBeneficiairesHonoraires.IndexOf(beneficiaire);
                        _afficheContenu();
                    }
                }
                else if (currentKey == _keyIndividuNonSalarie) {
                    FDSNIndividuNonSalarie individuNonSalarie = _listeGauche.CurrentRow.DataRow as FDSNIndividuNonSalarie;
                    if (individuNonSalarie != null)
                    {
                        _indiceINS = _individusNonSalarie.IndexOf(individuNonSalarie);
                        _afficheContenu();
                    }
                }
            }
        }
        public PaieForm FormControlesInternes { get; set; }
        /// <summary>
        /// Cleared when the controls window closes, so the next click on Contrôler creates a new
        /// window.
        /// </summary>
        public void OnControlerClosed() {
            FormControlesInternes = null;
            BringToFront();
        }
        /// <summary>
        /// Closes the controls window only if it is still open.
        /// </summary>
        private void _fermeFormControlesInternes() {
            if (FormControlesInternes != null && !FormControlesInternes.IsDisposed)
            {
                FormControlesInternes.Close();
            }
        }
        /// <summary>
        /// Renvoie la source principale d'une source donnée.
        /// Une source est rangée dans une "sous-page".
        /// </summary>
        public SourceDADSU_Cahier SourcePrincipalePage(SourceDADSU_Cahier source) {
            // Maps each source to the page group it is shown on. For example, ETAT_CIVIL and
            // SalarieContrat give Salarie, TotalEnvoi gives Declaration, and an unlisted source
            // gives Aucune. INDIVIDU_NON_SALARIE maps to Declaration here, so
            // GetNumeroPageSelonRubrique skips this mapping for that source.
            if (source == SourceDADSU_Cahier.Envoi || source == SourceDADSU_Cahier.Emetteur || source == SourceDADSU_Cahier.ENVOI_DADS)
                return SourceDADSU_Cahier.Envoi;
            if (source == SourceDADSU_Cahier.Declaration
                 || source == SourceDADSU_Cahier.TABLEAU_GLOBAL
                 || source == SourceDADSU_Cahier.INDICATEUR_MULTI_ETABLISSEMENTS
                 || source == SourceDADSU_Cahier.INDICATEUR_MODIFICATIF
                 || source == SourceDADSU_Cahier.INDICATEUR_REGULARISATION
                 || source == SourceDADSU_Cahier.INDICATEUR_REGULARISATION_ANNEES_PRECEDENTES
                 || source == SourceDADSU_Cahier.INDICATEUR_REGULARISATION_ANNEE_EN_COURS
                 || source == SourceDADSU_Cahier.INDIVIDU_NON_SALARIE
                 || source == SourceDADSU_Cahier.TotalEnvoi)
                return SourceDADSU_Cahier.Declaration;
            if (source == SourceDADSU_Cahier.Etablissement)
                return SourceDADSU_Cahier.Etablissement;
            if (source == SourceDADSU_Cahier.Salarie
                || source == SourceDADSU_Cahier.ETAT_CIVIL
                || source == SourceDADSU_Cahier.SalarieContrat)
                return SourceDADSU_Cahier.Salarie;
            if (source == SourceDADSU_Cahier.Honoraires
                || source == SourceDADSU_Cahier.HonoraireBeneficiaire)
                return SourceDADSU_Cahier.Honoraires;
            return SourceDADSU_Cahier.Aucune;
        }
        /// <summary>
        /// Zone Versements sur organisme
        /// </summary>
        private bool RubriqueTypeVersementsSurOrganisme(DSNRubriqueDonneePaie rubrique)
        {
            // True when the rubrique's parent block is numbered "S21.G00.20" or "S21.G00.55", both
            // of which are shown on the versements page.
            return rubrique.Parent != null
                && (rubrique.Parent.Numero == "S21.G00.20" || rubrique.Parent.Numero == "S21.G00.55");
        }
        /// <summary>
        /// Zone Bordereaux individuels de cotisations
        /// </summary>
        private bool RubriqueTypeBordereauxCotisations(DSNRubriqueDonneePaie rubrique)
        {
            // True when the parent block is numbered "S21.G00.22" or "S21.G00.23", also shown on
            // the versements page.
            return rubrique.Parent != null
                && (rubrique.Parent.Numero == "S21.G00.22" || rubrique.Parent.Numero == "S21.G00.23");
        }
        /// <summary>
        /// Renvoie le numéro de la page correspondant a une rubrique donnée
        /// </summary>
        private string GetNumeroPageSelonRubrique(DSNRubriqueDonneePaie rubrique) {
            // Returns the page key for a rubrique, or null for a null rubrique or an unmapped
            // source. It also sets _indiceSalarie or _indiceINS to the owning item, so the page
            // opens on the right record. The versement and bordereau parent test comes before the
            // source tests, so such a rubrique goes to the versements page whatever its mapped
            // source, as long as that source is not Aucune.
            string numeroPage = null;
            if (rubrique == null)
                return numeroPage;
            SourceDADSU_Cahier source = rubrique.Source;
            // Non-employee rubriques keep their own source, because SourcePrincipalePage would
            // fold them into Declaration.
            if (source != SourceDADSU_Cahier.INDIVIDU_NON_SALARIE)
                source = SourcePrincipalePage(rubrique.Source);
            if (source != SourceDADSU_Cahier.Aucune) {
                if (RubriqueTypeVersementsSurOrganisme(rubrique) || RubriqueTypeBordereauxCotisations(rubrique)) {
                    numeroPage = _keyVersement;
                } else if (source == SourceDADSU_Cahier.Envoi) {
                    numeroPage = _keyEnvoi;
                } else if (source == SourceDADSU_Cahier.Declaration) {
                    numeroPage = _keyDeclaration;
                } else if (source == SourceDADSU_Cahier.Etablissement) {
                    numeroPage = _keyEtablissement;
                } else if (source == SourceDADSU_Cahier.Honoraires) {
                    numeroPage = _keyHonoraire;
                } else if (source == SourceDADSU_Cahier.Salarie) {
                    numeroPage = _keySalaries;
                    // If the employee is not found, the index stays as it was. If the employee is
                    // absent from the filtered cached list, IndexOf gives -1.
                    FDSNSalarie fds = _dsnPaieManager.Dsn.FindSalarie(rubrique);
                    if (fds != null)
                        _indiceSalarie = _listeSalaries.IndexOf(fds);
                } else if (source == SourceDADSU_Cahier.INDIVIDU_NON_SALARIE) {
                    numeroPage = _keyIndividuNonSalarie;
                    FDSNIndividuNonSalarie fdi = _dsnPaieManager.Dsn.FindIndividuNonSalarie(rubrique);
                    if (fdi != null)
                        _indiceINS = _individusNonSalarie.IndexOf(fdi);
                }
            }
            return numeroPage;
        }
        /// <summary>
        /// Permet d'afficher la rubrique passée en paramètre
        /// </summary>
        /// <param name="rubrique">Rubrique à afficher</param>
        public void SynchroniseRubrique(DSNRubriqueDonneePaie rubrique) {
            // Moves to the page of the rubrique. On the versements page it also places the grid on
            // the matching versement and opens the right section. It then refreshes the content,
            // lets the page focus the rubrique and brings this form forward. A rubrique with no
            // page does nothing.
            string numeroPage = GetNumeroPageSelonRubrique(rubrique);
            if (numeroPage != null) {
                if (PaieAssistantHelper.CurrentPageKey(this) != numeroPage) {
                    _setPage(PaieAssistantHelper.CurrentPageKey(this), numeroPage);
                }
                if (PaieAssistantHelper.CurrentPageContenu(this) is FicheDSN_Versement) {
                    FicheDSN_Versement versementUI = (FicheDSN_Versement)PaieAssistantHelper.CurrentPageContenu(this);
                    if (versementUI != null) {
                        if (RubriqueTypeVersementsSurOrganisme(rubrique) || RubriqueTypeBordereauxCotisations(rubrique)) {
                            FDSNVersement VersementMatchedBordereau = versementUI.GetVersementViaRubriqueDonneePaie(rubrique);
                            GridEXRow row = _listeGauche.GetRow(VersementMatchedBordereau);
                            if (row != null)
                                _listeGauche.MoveTo(row);
                            if (RubriqueTypeVersementsSurOrganisme(rubrique)) {
                                // Rubriques of the "S21.G00.20" or "S21.G00.55" blocks open
                                // section "S21.G00.20". Bordereau rubriques, from "S21.G00.22" or
                                // "S21.G00.23", open section "S21.G00.22".
                                versementUI.Affiche(null, "S21.G00.20");
                            } else if (RubriqueTypeBordereauxCotisations(rubrique)) {
                                versementUI.Affiche(null, "S21.G00.22");
                            }
                        }
                    }
                }
                // Runs after the grid was moved, so _afterSelect picks up the index stored by
                // GetNumeroPageSelonRubrique or the row selection.
                _afficheContenu();
                (PaieAssistantHelper.CurrentPageContenu(this) as DSNFicheControl).SynchroniseRubrique(rubrique);
                BringToFront();
                Activate();
            }
        }
        /// <summary>
        /// Versions below 2 (after Convert.ToInt16 on the Version text) open the internal error
        /// list, created once and brought to front on later clicks. From version 2 on, a message is
        /// shown instead. Example: "1" opens the window and "2" shows the message.
        /// </summary>
        private void _btControler_Click(object sender, CommandEventArgs e) {
            if (Convert.ToInt16(_dsnStockee.Version) < 2) {
                if (FormControlesInternes == null) {
                    FormControlesInternes = new DSNListeErreurs(_dsnPaieManager, this, PaieOwnerForm);
                    FormControlesInternes.Show();
                }
                FormControlesInternes.BringToFront();
            } else {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Contrôles non disponibles en Phase 3.");
            }
        }
        /// <summary>
        /// Proceeds only when AllowClose returns true. A pending reload is done first, so the FPOC
        /// control runs on the reloaded declaration.
        /// </summary>
        private void _btControlerFPOC_Click(object sender, CommandEventArgs e) {
            if (AllowClose()) {
                if (_doRechargeAssistant) {
                    _rechargeAssistant();
                }
                SaisieDSNHelper.ControleDSNFPOC(this, CurrentPaieMainManager, _dsnStockee, _blocage);
            }
        }
        private void _fermeFormsControles() {
            _fermeFormControlesInternes();
            _fermeFormControleDSNVal();
        }
        /// <summary>
        /// Closes the controls window and the DSN-Val window before the base closing logic runs.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
            _fermeFormsControles();
            base.OnClosing(e);
        }
        /// <summary>
        /// Same sequence as FPOC: AllowClose, a pending reload, then the DSN-Val control.
        /// </summary>
        private void _btDSNVal_Click(object sender, CommandEventArgs e) {
            if (AllowClose()) {
                if (_doRechargeAssistant) {
                    _rechargeAssistant();
                }
                SaisieDSNHelper.ControleDSNVal(this, CurrentPaieMainManager, _dsnStockee, _blocage);
            }
        }
        private void _fermeFormControleDSNVal() {
            SaisieDSNHelper.FermeFormControleDSNVal();
        }
        /// <summary>
        /// After sending, the form reloads only while DialogResult is still None, that is when the
        /// send did not end the dialog. If the send reached the dashboard, eControl runs next.
        /// </summary>
        private void BtEnvoyer_Click(object sender, CommandEventArgs e) {
            bool envoyeAuTableauDeBord = false;
            SaisieDSNHelper.EnvoieDSN(this, CurrentPaieMainManager, _dsnStockee, true, _blocage, PaieExpertComptableHelper.InfosPaieExpertComptableEnvoi, ref envoyeAuTableauDeBord);
            if (_doRechargeAssistant && DialogResult == DialogResult.None) {
                _rechargeAssistant();
            }
            if (envoyeAuTableauDeBord)
            {
                AppelEControl();
            }
        }
        /// <summary>
        /// Affiche la fiche d'aide en fonction de la zone saisie
        /// </summary>
        public void AfficheAide() {
            // The help window is created once and then reused. It is then pointed at the rubrique
            // of the zone being edited, if there is one.
            if (FormAide == null) {
                FormAide = new DADSUAide(this, false);
                FormAide.Show();
            } else {
                FormAide.BringToFront();
            }
            DADSU_Edit zone = _getCurrentZone();
            if (zone != null)
                (FormAide as DADSUAide).Rubrique = zone.Rubrique;
        }
        private void _btAideFicheControl_Click(object sender, EventArgs e) {
            AfficheAide();
        }
        /// <summary>
        /// Puts back the rubrique's initial value and has the edit control read it again.
        /// </summary>
        public void ReinitialiserCurrentZone() {
            DADSU_Edit zone = _getCurrentZone();
            if (zone != null) {
                zone.Rubrique.Valeur = zone.Rubrique.ValeurInitiale;
                zone.RelitRubrique();
            }
        }
        /// <summary>
        /// Opens the reset dialog for the current page. After a successful reset, every root group
        /// panel reads its rubriques again, and the whole page is reloaded when the dialog asks for
        /// it.
        /// </summary>
        private void _btReinitialiserFicheControl_Click(object sender, EventArgs e) {
            DADSU_Edit zone = _getCurrentZone();
            DSNFicheControl contenu = _getCurrentFicheControl();
            using (DSNReinitialiser dlg = new DSNReinitialiser(this, contenu))
            {
                if (dlg.ShowDialog() == DialogResult.OK) {
                    if (PaieAppelsMainManagerHelper.DSN.ReinitialiserDSNClient(this, DsnPaieManager, dlg.RubriquesAReinitialiser(), false)) {
                        foreach (DADSU_GroupePanel pnGroupe in contenu.ListePanelsRacine)
                        {
                            DADSU_GroupePanel.RelitRubriques(pnGroupe);
                        }
                        if (dlg.DoLoadFiche) {
                            contenu.LoadFiche();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A read-only zone stops the replace dialog with a message. With no current zone the
        /// dialog still opens. Panels are read again only when at least one value was replaced.
        /// </summary>
        private void _btRemplacerFicheControl_Click(object sender, EventArgs e) {
            DADSU_Edit zone = _getCurrentZone();
            if (zone != null) {
                if (zone.Rubrique.LectureSeule) {
                    PaieMessageBoxHelper.PaieMessageBox(this, "Rubrique en lecture seule.");
                    return;
                }
            }
            DSNFicheControl contenu = _getCurrentFicheControl();
            using (DADSURemplacer dlg = new DADSURemplacer(this, DsnPaieManager.Dsn, zone))
            {
                if (dlg.ShowDialog() == DialogResult.OK) {
                    if (PaieAppelsMainManagerHelper.DSN.RemplacerDSNClient(this, DsnPaieManager, contenu.GroupeEnCours, dlg.Rubrique, dlg.AncienneValeur, dlg.NouvelleValeur, dlg.AucuneValeur) > 0) {
                        foreach (DADSU_GroupePanel pnGroupe in contenu.ListePanelsRacine)
                        {
                            DADSU_GroupePanel.RelitRubriques(pnGroupe);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Set while the search window is open and cleared by OnRechercheClosed, so the search
        /// button creates one window and brings it forward on later clicks.
        /// </summary>
        public PaieForm FormRecherche { get; private set; }
        public bool Recherche_VueSimplifiee => false;
        public void OnRechercheClosed() {
            FormRecherche = null;
            BringToFront();
        }
        /// <summary>
        /// Affiche la rubrique passée en paramètre
        /// </summary>
        /// <param name="numero">Numéro de la rubrique à afficher</param>
        public bool SynchroniseRubrique(string numero) {
            // Passes the rubrique number to the current page and returns its answer. The form is
            // brought forward either way.
            bool repondu = (PaieAssistantHelper.CurrentPageContenu(this) as DSNFicheControl).SynchroniseRubrique(numero);
            BringToFront();
            Activate();
            return repondu;
        }
        private void _btRechercherFicheControl_Click(object sender, EventArgs e) {
            if (FormRecherche == null) {
                FormRecherche = new DADSURecherche(this, DsnPaieManager);
                FormRecherche.Show();
            } else {
                FormRecherche.BringToFront();
            }
        }
        /// <summary>
        /// Public entry point for windows opened from this form that need pending saved changes
        /// reloaded.
        /// </summary>
        public void RechargeAssistantSiNecessaire() {
            if (_doRechargeAssistant)
            {
                _rechargeAssistant();
            }
        }
        /// <summary>
        /// Reads the header again by its id, reloads the client-side DSN under the same lock and
        /// refills the lists. It then refreshes the display and reapplies the filter-specific page
        /// sections before clearing the reload flag. The lists returned by the two fill methods are
        /// not used here; only their side effects on the page and the navigator text are.
        /// </summary>
        private void _rechargeAssistant() {
            _dsnStockee = CurrentPaieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(_dsnStockee.InstanceId);
            _dsnPaieManager = SaisieDSNHelper.ChargeDSNClient(this, _dsnStockee, _blocage);
            _initialiseListes();
            _afficheContenu();
            _fillSalaries();
            _fillIndividusNonSalaries();
            _doRechargeAssistant = false;
        }
        /// <summary>
        /// A true result from AfficheAlerteEvenementInexistant stops the command. The form reloads
        /// after a successful regeneration, and also when a reload was already pending.
        /// </summary>
        private void _btRegenerer_Click(object sender, CommandEventArgs e) {
            if (SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, _dsnStockee, CurrentPaieMainManager)) {
                return;
            }
            if (PaieAppelsMainManagerHelper.DSN.RegenererDSN(this, CurrentPaieMainManager, _dsnStockee.InstanceId, false, _blocage) || _doRechargeAssistant) {
                _rechargeAssistant();
            }
        }
        /// <summary>
        /// Same guard as Régénérer. The controls windows are closed before reloading after a full
        /// refresh.
        /// </summary>
        private void _btActualiser_Click(object sender, CommandEventArgs e) {
            if (SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, _dsnStockee, CurrentPaieMainManager)) {
                return;
            }
            if (PaieAppelsMainManagerHelper.DSN.ActualiserDSN(this, CurrentPaieMainManager, _dsnStockee.InstanceId, _blocage) || _doRechargeAssistant) {
                _fermeFormsControles();
                _rechargeAssistant();
            }
        }
        /// <summary>
        /// The employee shown on the page, looked up by code, is preselected in the dialog. A
        /// successful refresh reloads the form and clears the flag, so the second test reloads only
        /// when the dialog was cancelled with a reload pending.
        /// </summary>
        private void _btActualiserSalaries_Click(object sender, CommandEventArgs e) {
            if (SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, _dsnStockee, CurrentPaieMainManager)) {
                return;
            }
            if (!AllowClose()) {
                return;
            }
            ISalarie salarieSel = null;
            FicheDSN_SalarieV2 fiche = PaieAssistantHelper.CurrentPageContenu(this) as FicheDSN_SalarieV2;
            if (fiche != null && fiche.Salarie != null) {
                salarieSel = CurrentPaieMainManager.SalariesManager.GetSalarieBySK(fiche.Salarie.Code);
            }
            using (ListeSalarieSelection dlg = new ListeSalarieSelection(_dsnPaieManager.Dsn, _dsnStockee, salarieSel, "Salariés à actualiser", this)) {
                if (dlg.ShowDialog() == DialogResult.OK && dlg.HasSelection) {
                    if (PaieAppelsMainManagerHelper.DSN.ActualiserParSalariesDSN(this, CurrentPaieMainManager, _dsnStockee, dlg.IdSalariesSelectionnes, _blocage)) {
                        _rechargeAssistant();
                    }
                }
            }
            if (_doRechargeAssistant) {
                _rechargeAssistant();
            }
        }
        /// <summary>
        /// Recalculates the amounts, with the same guard and reload rule as Régénérer.
        /// </summary>
        private void _btRecalculMontants_Click(object sender, CommandEventArgs e) {
            if (SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, _dsnStockee, CurrentPaieMainManager)) {
                return;
            }
            if (PaieAppelsMainManagerHelper.DSN.RecalculMontantsDSN(this, CurrentPaieMainManager, _dsnStockee.InstanceId, _blocage) || _doRechargeAssistant) {
                _rechargeAssistant();
            }
        }
        /// <summary>
        /// The three import handlers differ only in the import class: establishments, contracts or
        /// freelance individuals.
        /// </summary>
        private void _btImporterEtablissements_Click(object sender, CommandEventArgs e) {
            if (PaieAppelsMainManagerHelper.DSN.ImportCSV(MainImportHelper.ClassToImport.CompanieDSN, _dsnStockee, _dsnPaieManager, this) ||
                _doRechargeAssistant) {
                _rechargeAssistant();
            }
        }
        private void _btImporterSalaries_Click(object sender, CommandEventArgs e) {
            if (PaieAppelsMainManagerHelper.DSN.ImportCSV(MainImportHelper.ClassToImport.ContractDSN, _dsnStockee, _dsnPaieManager, this) ||
                _doRechargeAssistant) {
                _rechargeAssistant();
            }
        }
        private void _btImporterINS_Click(object sender, CommandEventArgs e) {
            if (PaieAppelsMainManagerHelper.DSN.ImportCSV(MainImportHelper.ClassToImport.FreelanceDSN, _dsnStockee, _dsnPaieManager, this) ||
                _doRechargeAssistant) {
                _rechargeAssistant();
            }
        }
        /// <summary>
        /// The result of the alert is ignored here, so the report is printed even when the warning
        /// is shown.
        /// </summary>
        private void _btImprimerRapportDSN_Click(object sender, CommandEventArgs e) {
            SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, _dsnStockee, CurrentPaieMainManager);
            EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.RapportDSN, vueDsn.EstPASRAU, _dsnPaieManager, null, null);
        }
        private void _btImprimerComparateurDSN_Click(object sender, CommandEventArgs e) {
            SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, _dsnStockee, CurrentPaieMainManager);
            EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.ControleMontantsDSN, vueDsn.EstPASRAU, _dsnPaieManager, null, null);
        }
        private void _btEditionControlesMetiers_Click(object sender, CommandEventArgs e) {
            SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, _dsnStockee, CurrentPaieMainManager);
            EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.ControlesMetiersDSN, vueDsn.EstPASRAU, _dsnPaieManager, null, null);
        }
        private void _btEditionFicheInformationSalarieCNIL_Click(object sender, CommandEventArgs e) {
            SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, _dsnStockee, CurrentPaieMainManager);
            EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.FicheInformationSalarie, vueDsn.EstPASRAU, _dsnPaieManager, null, null);
        }
        private void _btEditionEditionCotisationsURSSAF_Click(object sender, CommandEventArgs e) {
            SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, _dsnStockee, CurrentPaieMainManager);
            EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.CotisationsUrssafDSN, vueDsn.EstPASRAU, _dsnPaieManager, null, null);
        }
        /// <summary>
        /// Covers one date and the establishment of the monthly DSN only.
        /// </summary>
        private void btDetailCotisationsURSSAF_Click(object sender, CommandEventArgs e) {
            SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, _dsnStockee, CurrentPaieMainManager);
            var parametres = new ParametresDetailMontantsDUCS
            {
                DateDebut = _dsnStockee.Date,
                DateFin = _dsnStockee.Date
            };
            parametres.IdEtablissements.Add(_dsnPaieManager.Dsn.DsnStockeeMensuelle.IdEtablissement);
            EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.DetailMontantsDUCS, vueDsn.EstPASRAU, _dsnPaieManager, parametres, null);
        }
        /// <summary>
        /// Same parameters as the URSSAF detail, for the amounts analysis report.
        /// </summary>
        private void btEditionAnalyseMontantsDSN_Click(object sender, CommandEventArgs e) {
            SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, _dsnStockee, CurrentPaieMainManager);
            var parametres = new ParametresDetailMontantsDUCS
            {
                DateDebut = _dsnStockee.Date,
                DateFin = _dsnStockee.Date
            };
            parametres.IdEtablissements.Add(_dsnPaieManager.Dsn.DsnStockeeMensuelle.IdEtablissement);
            EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.AnalyseMontants, vueDsn.EstPASRAU, _dsnPaieManager, parametres, null);
        }
        private void btEditionSyntheseDsnMensuelle_Click(object sender, CommandEventArgs e) {
            SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, _dsnStockee, CurrentPaieMainManager);
            EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.SyntheseDSNMensuelle, vueDsn.EstPASRAU, _dsnPaieManager, null, null);
        }
        /// <summary>
        /// Uses another Imprime overload, without the DSN manager, on a one-date period.
        /// </summary>
        private void VersementItem_Click(object sender, EventArgs e) {
            var parametres = new ParametresVersements
            {
                DateDebut = _dsnStockee.Date,
                DateFin = _dsnStockee.Date,
                DsnPASRAU = vueDsn.EstPASRAU
            };
            EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.VersementsEasyDSN, vueDsn.EstPASRAU, null, false, CurrentPaieMainManager, parametres);
        }
        private void btEditionSyntheseMontantDsn_Click(object sender, CommandEventArgs e) {
            SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, _dsnStockee, CurrentPaieMainManager);
            EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.SyntheseMontantsDsn, vueDsn.EstPASRAU, _dsnPaieManager, null, CurrentPaieMainManager);
        }
        /// <summary>
        /// The declaration is refreshed only when the dialog closes with OK and a changed
        /// selection. A pending reload is done afterwards if nothing reloaded.
        /// </summary>
        private void _btSelectionSalaries_Click(object sender, CommandEventArgs e) {
            if (SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, _dsnStockee, CurrentPaieMainManager)) {
                return;
            }
            if (!AllowClose()) {
                return;
            }
            using (FicheDSN_SelectionSalaries dlg = new FicheDSN_SelectionSalaries(_dsnPaieManager.Dsn, this, _blocage)) {
                if (dlg.ShowDialog() == DialogResult.OK && dlg.SelectionModifiee) {
                    if (PaieAppelsMainManagerHelper.DSN.ActualiserDSN(this, CurrentPaieMainManager, _dsnStockee.InstanceId, _blocage)) {
                        _rechargeAssistant();
                    }
                }
            }
            if (_doRechargeAssistant) {
                _rechargeAssistant();
            }
        }
        /// <summary>
        /// Same flow as the employee selection, for pay slips.
        /// </summary>
        private void _btSelectionBulletins_Click(object sender, CommandEventArgs e) {
            if (SaisieDSNHelper.AfficheAlerteEvenementInexistant(this, _dsnStockee, CurrentPaieMainManager)) {
                return;
            }
            if (!AllowClose()) {
                return;
            }
            using (FicheDSN_SelectionBulletins dlg = new FicheDSN_SelectionBulletins(_dsnPaieManager.Dsn, this)) {
                if (dlg.ShowDialog() == DialogResult.OK && dlg.SelectionModifiee) {
                    if (PaieAppelsMainManagerHelper.DSN.ActualiserDSN(this, CurrentPaieMainManager, _dsnStockee.InstanceId, _blocage)) {
                        _rechargeAssistant();
                    }
                }
            }
            if (_doRechargeAssistant) {
                _rechargeAssistant();
            }
        }
        /// <summary>
        /// The helper derives the fee period from the monthly DSN and the current establishment,
        /// and the dialog lists fees within those dates.
        /// </summary>
        private void _btSelectionHonoraires_Click(object sender, CommandEventArgs e) {
            if (!AllowClose()) {
                return;
            }
            Tuple<UbiDate, UbiDate> dates = DSNPaieHelper.GetPeriodeHonorairesBeneficiaires(_dsnPaieManager.Dsn.DsnStockeeMensuelle, _dsnPaieManager.Dsn.EtablissementDADSUEnCours, CurrentPaieMainManager);
            using (FicheDSN_SelectionHonoraires dlg = new FicheDSN_SelectionHonoraires(_dsnPaieManager.Dsn, dates.Item1, dates.Item2, this)) {
                if (dlg.ShowDialog() == DialogResult.OK && dlg.SelectionModifiee) {
                    if (PaieAppelsMainManagerHelper.DSN.ActualiserDSN(this, CurrentPaieMainManager, _dsnStockee.InstanceId, _blocage)) {
                        _rechargeAssistant();
                    }
                }
            }
            if (_doRechargeAssistant) {
                _rechargeAssistant();
            }
        }
        private void _btDeclarationPrecedente_Click(object sender, EventArgs e) {
            _changeDeclarationCourante(-1);
        }
        private void _btDeclarationSuivante_Click(object sender, EventArgs e) {
            _changeDeclarationCourante(1);
        }
        /// <summary>
        /// Returns -1 when there is no list or the id is not in it.
        /// </summary>
        private int _indiceDeclaration(Guid idDsn) {
            if (_listeIdDsn != null) {
                return _listeIdDsn.IndexOf(idDsn);
            }
            return -1;
        }
        /// <summary>
        /// Moves by the given offset in _listeIdDsn. Example: with [A, B, C], B open and -1, A
        /// opens; with A open and -1, the index is -1 and nothing happens. The lock moves to the
        /// new declaration before it is opened. If that fails, a message is shown and the current
        /// declaration stays; if opening fails, the form closes.
        /// </summary>
        private void _changeDeclarationCourante(int deplacement) {
            if (_listeIdDsn != null) {
                int indice = _indiceDeclaration(_dsnStockee.InstanceId) + deplacement;
                if (indice >= 0 && indice < _listeIdDsn.Count) {
                    if (!AllowClose()) {
                        return;
                    }
                    Guid idNewDsn = _listeIdDsn[indice];
                    IDSNAncetre newDsn = CurrentPaieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(idNewDsn);
                    if (newDsn != null) {
                        UpdateBtVersementVisibility(newDsn);
                        UpdateBtControlerVisibility(newDsn);
                        UpdateBtHonoraireVisibility(newDsn);
                        UpdateBtIndividuNonSalarieVisibility(newDsn);
                        if (!DeclarationsHelper.EchangeBlocagePosteClient(TypeTraitementPourBlocageEnum.Exploitation_DSN, _blocage, newDsn.InstanceId, CurrentPaieMainManager)) {
                            PaieMessageBoxHelper.PaieMessageBox(this, _blocage.Message);
                            return;
                        }
                        if (!_ouvreDsn(idNewDsn)) {
                            Close();
                            return;
                        }
                        _fermeFormsControles();
                        _initialiseListes();
                        _afficheContenu();
                        _updateBoutonsNavigationDeclarations();
                    }
                }
            }
        }
        /// <summary>
        /// Affiche/masque le dropdown Versement en fonction des critères suivants:
        /// - DSN semi-normalisée ou normalisée
        /// - DSN normale
        /// </summary>
        /// <param name="dsn">DSN à déclarer</param>
        private void UpdateBtVersementVisibility(IDSNAncetre dsn) {
            // Example: a version of "0" or any non-monthly nature hides the tab, and version "1"
            // on a monthly declaration shows it.
            _btVersement.Visible = Convert.ToInt16(dsn.Version) >= 1 && dsn.Nature == NatureDSN.DSNMensuelle;
        }
        /// <summary>
        /// Affiche le bouton Controler si DSN semi-normalisée,
        /// affiche le bouton eControle si DSN normalisée
        /// </summary>
        /// <param name="dsn">DSN à déclarer</param>
        private void UpdateBtControlerVisibility(IDSNAncetre dsn) {
            // The two tests are complementary, so for any version exactly one of Contrôler and
            // eContrôles is visible.
            _btControler.Visible = Convert.ToInt16(dsn.Version) < 2;
            _bteDSNCtrl.Visible = Convert.ToInt16(dsn.Version) >= 2;
        }
        /// <summary>
        /// Affiche/masque le dropdown Benificiaire Honoraire en fonction des critères suivants:
        /// - DSN normalisée
        /// - DSN normale
        /// </summary>
        /// <param name="dsn">DSN à déclarer</param>
        private void UpdateBtHonoraireVisibility(IDSNAncetre dsn) {
            // Visible only from version 2 on, for a monthly, non-PASRAU declaration. It reads
            // vueDsn, so vueDsn must exist before this runs.
            _btHonoraire.Visible = Convert.ToInt16(dsn.Version) >= 2 && dsn.Nature == NatureDSN.DSNMensuelle && !vueDsn.EstPASRAU;
        }
        /// <summary>
        /// Affiche/masque le dropdown Individu non salarie en fonction des critères suivants:
        /// - DSN normale ou Audiens
        /// </summary>
        /// <param name="dsn">DSN à déclarer</param>
        private void UpdateBtIndividuNonSalarieVisibility(IDSNAncetre dsn) {
            // Visible for a non-PASRAU declaration of either nature named in the test.
            _btIndividuNonSalarie.Visible = !vueDsn.EstPASRAU && (dsn.Nature == NatureDSN.DSNMensuelle || dsn.Nature == NatureDSN.Audiens);
        }
        /// <summary>
        /// With a list, both buttons are shown and each is enabled only when a neighbour exists.
        /// Example: at index 0 of 3, Précédente is disabled and Suivante is enabled.
        /// </summary>
        private void _updateBoutonsNavigationDeclarations() {
            if (_listeIdDsn != null) {
                _btDeclarationPrecedente.Visible = true;
                _btDeclarationSuivante.Visible = true;
                int indice = _indiceDeclaration(_dsnStockee.InstanceId);
                _btDeclarationPrecedente.Enabled = indice > 0;
                _btDeclarationSuivante.Enabled = indice < _listeIdDsn.Count - 1;
            }
            else {
                _btDeclarationPrecedente.Visible = false;
                _btDeclarationSuivante.Visible = false;
            }
        }
        /// <summary>
        /// The using block disposes the form after the modal dialog. ShowDialog is skipped when the
        /// form is already disposed.
        /// </summary>
        public static void AfficheModale(PaieAssistantHelper.ModeOuvertureEnum modeOuverture, List<Guid> listeIdDsn, Guid idDsn, PaieForm owner, DeclarationsHelper.Blocage blocage) {
            using (AssistantDSN assistant = new AssistantDSN(modeOuverture, listeIdDsn, idDsn, true, owner, blocage)) {
                if (assistant != null && !assistant.IsDisposed) {
                    assistant.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Passes no declaration list, so the previous/next buttons stay hidden.
        /// </summary>
        public static void AfficheModale_ApresCreation(PaieAssistantHelper.ModeOuvertureEnum modeOuverture, Guid idDsn, PaieForm owner, DeclarationsHelper.Blocage blocage) {
            using (AssistantDSN assistant = new AssistantDSN(modeOuverture, null, idDsn, true, owner, blocage)) {
                if (assistant != null && !assistant.IsDisposed) {
                    assistant.ShowDialog();
                }
            }
        }
        /// <summary>
        /// When the non-employee page is showing and individuals exist, its main section is shown
        /// again and the navigator text is reset. The fresh list is returned.
        /// </summary>
        private List<FDSNIndividuNonSalarie> _fillIndividusNonSalaries() {
            List<FDSNIndividuNonSalarie> listeIndividusNonSalarie = _dsnPaieManager.Dsn.GetAllIndividusNonSalarie();
            DSNFicheControl contenu = _getCurrentFicheControl();
            if (listeIndividusNonSalarie.Count > 0 && contenu is FicheDSN_IndividuNonSalarie) {
                ((FicheDSN_IndividuNonSalarie)contenu).Affiche(((FicheDSN_IndividuNonSalarie)contenu).BtPageIndividuNonSalarie);
                _listeGauche.SetRecordNavigatorText("Individu non salarié :| sur");
            }
            return listeIndividusNonSalarie;
        }
        /// <summary>
        /// Builds the employee list for the combo's current filter and shows the matching section
        /// of the employee page. Each filter has its own navigator label, for example "Salarié AT"
        /// for work stoppages. With no selected value, as on PASRAU, it returns an empty list.
        /// </summary>
        private List<FDSNSalarie> _fillSalaries() {
            List<FDSNSalarie> listeSalaries = new List<FDSNSalarie>();
            if (_paieCBFilterContrats != null && _paieCBFilterContrats.SelectedValue != null) {
                DSNFicheControl contenu = _getCurrentFicheControl();
                switch ((string)_paieCBFilterContrats.SelectedValue) {
                    case _Tous:
                        listeSalaries = _dsnPaieManager.Dsn.GetAllSalaries();
                        _listeGauche.SetRecordNavigatorText("Salarié :| sur");
                        if (listeSalaries.Count > 0 && contenu is FicheDSN_SalarieV2) {
                            ((FicheDSN_SalarieV2)contenu).Affiche(((FicheDSN_SalarieV2)contenu).BtPageSalarie);
                        }
                        break;
                    case _FinsContratTravail:
                        listeSalaries = _getSalariesByFinsContratTravails();
                        _listeGauche.SetRecordNavigatorText("Salarié FCT :| sur");
                        if (listeSalaries.Count > 0) {
                            ((FicheDSN_SalarieV2)contenu).AfficheFinsContrat(((FicheDSN_SalarieV2)contenu).BtPageFinsContrat);
                        }
                        break;
                    case _ArretsTravail:
                        listeSalaries = _getSalariesByArretsTravails();
                        _listeGauche.SetRecordNavigatorText("Salarié AT :| sur");
                        if (listeSalaries.Count > 0) {
                            ((FicheDSN_SalarieV2)contenu).AfficheArretsTravail(((FicheDSN_SalarieV2)contenu).BtPageArretsTravail);
                        }
                        break;
                    case _AutresSuspensions:
                        listeSalaries = _getSalariesByAutresSuspensionsContratTravails();
                        _listeGauche.SetRecordNavigatorText("Salarié absent :| sur");
                        if (listeSalaries.Count > 0) {
                            ((FicheDSN_SalarieV2)contenu).AfficheAutresSuspensions(((FicheDSN_SalarieV2)contenu).BtPageAutresSuspensions);
                        }
                        break;
                }
            }
            return listeSalaries;
        }
        /// <summary>
        /// Replaces _listeSalaries with the filtered list and rebinds the grid, clearing any grid
        /// filters. Example: choosing "Fins de contrat de travail" when 2 of 10 employees have an
        /// end bloc leaves 2 rows and moves to the first.
        /// </summary>
        private void _paieCBFilterContrats_SelectedIndexChanged(object sender, EventArgs e) {
            if (_inLoadListSalaries)
                return;
            _listeSalaries = _fillSalaries();
            _listeGauche.DataSource = _listeSalaries;
            _listeGauche.RemoveFilters();
            _updateVisiblePanelDroite();
            if (_listeSalaries.Count > 0) {
                _listeGauche.RootTable.GridEX.Row = 0;
            }
        }
        /// <summary>
        /// Hides both right panels on the employees page when no employee is listed, for example
        /// when the filter matches nobody.
        /// </summary>
        private void _updateVisiblePanelDroite() {
            if (PaieAssistantHelper.CurrentPageKey(this) == _keySalaries && _listeSalaries.Count <= 0) {
                PnDroiteTitre.Visible = false;
                PnDroiteContenu.Visible = false;
            } else {
                PnDroiteTitre.Visible = true;
                PnDroiteContenu.Visible = true;
            }
        }
        /// <summary>
        /// On the employees page, employees flagged as duplicates of another employee are shown in
        /// bold, and the style is cleared for the others.
        /// </summary>
        private void _listeGaucheFormattingRow(object sender, RowLoadEventArgs e) {
            if (PaieAssistantHelper.CurrentPageKey(this) == _keySalaries && e.Row.RowType == RowType.Record) {
                if ((e.Row.DataRow as FDSNSalarie).DoublonAvecAutresSalaries) {
                    e.Row.RowStyle = new GridEXFormatStyle();
                    e.Row.RowStyle.FontBold = Janus.Windows.GridEX.TriState.True;
                } else {
                    e.Row.RowStyle = null;
                }
            }
        }
        /// <summary>
        /// Lets the base form rebind the left grid without loading the page.
        /// </summary>
        public override void RefreshPnGaucheContenu() {
            _afterSelect();
        }
        /// <summary>
        /// Pages call this after adding a bloc. isBlocVide makes the versements and honoraires
        /// pages select the new empty entry.
        /// </summary>
        public override void RefreshAssistant(bool isBlocVide) {
            _afficheContenu(isBlocVide);
        }
        private void AssistantDSN_Load(object sender, EventArgs e) {
        }
        /// <summary>
        /// Reloads if needed, runs the extended control and reads the header again. It then clears
        /// the employee page's Salarie and sets it back to the saved one, so the setter runs with a
        /// different value before the original returns. It ends by reselecting the current page.
        /// </summary>
        private void AppelEControl() {
            if (AllowClose()) {
                RechargeAssistantSiNecessaire();
                var sav = ficheSalarieEnCours.Salarie;
                SaisieDSNHelper.ControleeDSNCtrlExtended(this, CurrentPaieMainManager, DsnPaieManager, _blocage, vueDsn.EstPASRAU, false, null, false, null);
                _dsnStockee = CurrentPaieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(_dsnStockee.InstanceId);
                ficheSalarieEnCours.Salarie = null;
                ficheSalarieEnCours.Salarie = sav;
                _setCurrentPage();
            }
        }
        private void _bteDSNCtrl_Click(object sender, CommandEventArgs e) {
            AppelEControl();
        }
        /// <summary>
        /// Disposes the components container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the ribbon groups, the commands and the left grid, and wires every click,
        /// FormattingRow and SelectionChanged handler used above. The data commands, the envoi
        /// group and the tools group join the ribbon tab after the DSN Easy group, and the print
        /// menu holds every edition command. Some commands start hidden or disabled, for example
        /// the monthly DSN summary, and the constructor and _ouvreDsn may change their state later.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssistantDSN));
            GridEXLayout listeGaucheLayout = new GridEXLayout();
            this._gpEnvoi = new RibbonGroup();
            this._btMenuImprimer = new DropDownCommand();
            this._btEditionGlobale = new DropDownCommand();
            this._btEditionControleMontants = new DropDownCommand();
            this.btEditionSyntheseMontantDsn = new DropDownCommand();
            this._btEditionSyntheseDsnMensuelle = new DropDownCommand();
            this._btEditionControlesMetiers = new DropDownCommand();
            this._btEditionFicheInformationSalarieCNIL = new DropDownCommand();
            this._btEditionEditionCotisationsURSSAF = new DropDownCommand();
            this.btEditionVersements = new DropDownCommand();
            this.btEditionVersementsOrganismes = new DropDownCommand();
            this._btEditionEtatAnnuelPAS = new DropDownCommand();
            this._btControler = new ButtonCommand();
            this._btControlerFPOC = new ButtonCommand();
            this._btDSNVal = new ButtonCommand();
            this._bteDSNCtrl = new ButtonCommand();
            this._btEnvoyer = new ButtonCommand();
            this._btDetailCotisationsURSSAF = new DropDownCommand();
            this._btEditionAnalyseMontantsDSN = new DropDownCommand();
            this.versementItem = new DropDownCommand();
            this._listeGauche = new PaieGrille();
            this._gpOutils = new RibbonGroup();
            this._btMenuActualiser = new DropDownCommand();
            this._btActualiserTotal = new DropDownCommand();
            this._btActualiserParSalaries = new DropDownCommand();
            this._btRecalculMontants = new DropDownCommand();
            this._btRegenerer = new ButtonCommand();
            this._btImporter = new DropDownCommand();
            this._btImporterEtablissements = new DropDownCommand();
            this._btImporterSalaries = new DropDownCommand();
            this._btImporterINS = new DropDownCommand();
            this.separatorCommand3 = new SeparatorCommand();
            this._gpDonnees = new RibbonGroup();
            this._btSelectionSalaries = new ButtonCommand();
            this._btSelectionBulletins = new ButtonCommand();
            this._btSelectionHonoraires = new ButtonCommand();
            this._btDeclarationSuivante = new PaieButton();
            this._btDeclarationPrecedente = new PaieButton();
            this._btEnvoi = new PaieButton();
            this._btDeclaration = new PaieButton();
            this._btEtablissement = new PaieButton();
            this._btVersement = new PaieButton();
            this._btHonoraire = new PaieButton();
            this._paieCBFilterContrats = new PaieCBEnum();
            this._paiePanelFilterSalaries = new PaiePanelNew();
            this._gpDsnEasy = new RibbonGroup();
            this._btDsnEasyMenu = new DropDownCommand();
            this._btSalaries = new PaieButton();
            this._btIndividuNonSalarie = new PaieButton();
            this.PnDroiteContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.PnGaucheContenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._splitter)).BeginInit();
            this._splitter.SuspendLayout();
            this.PnTabs.SuspendLayout();
            this.PnRibbon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._listeGauche)).BeginInit();
            this._paiePanelFilterSalaries.SuspendLayout();
            this.SuspendLayout();
            // 
            // _multiPage
            // 
            this._multiPage.Margin = new Padding(5, 5, 5, 5);
            this._multiPage.Size = new Size(555, 109);
            // 
            // PnDroiteContenu
            // 
            this.PnDroiteContenu.Location = new Point(5, 40);
            this.PnDroiteContenu.Margin = new Padding(5, 5, 5, 5);
            this.PnDroiteContenu.Padding = new Padding(1, 1, 3, 2);
            this.PnDroiteContenu.Size = new Size(559, 112);
            // 
            // PnActions
            // 
            this.PnActions.Controls.Add(this._btDeclarationSuivante);
            this.PnActions.Controls.Add(this._btDeclarationPrecedente);
            this.PnActions.Location = new Point(10, 273);
            this.PnActions.Margin = new Padding(5, 5, 5, 5);
            this.PnActions.Size = new Size(821, 50);
            this.PnActions.Controls.SetChildIndex(this.BtFermer, 0);
            this.PnActions.Controls.SetChildIndex(this._btDeclarationPrecedente, 0);
            this.PnActions.Controls.SetChildIndex(this._btDeclarationSuivante, 0);
            // 
            // BtFermer
            // 
            this.BtFermer.Location = new Point(19425, 15);
            this.BtFermer.Margin = new Padding(5, 5, 5, 5);
            this.BtFermer.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
            // 
            // PnGaucheContenu
            // 
            this.PnGaucheContenu.Controls.Add(this._listeGauche);
            this.PnGaucheContenu.Controls.Add(this._paiePanelFilterSalaries);
            this.PnGaucheContenu.Location = new Point(10, 40);
            this.PnGaucheContenu.Margin = new Padding(5, 5, 5, 5);
            this.PnGaucheContenu.Padding = new Padding(1, 1, 3, 2);
            this.PnGaucheContenu.Size = new Size(229, 112);
            // 
            // Ribbon
            // 
            this.Ribbon.ControlBoxMenu.SuperTipSettings.ImageListProvider = this.Ribbon.ControlBoxMenu;
            this.Ribbon.Margin = new Padding(5, 5, 5, 5);
            this.Ribbon.Size = new Size(841, 92);
            this.Ribbon.SuperTipComponent.AutoPopDelay = 2000;
            this.Ribbon.SuperTipComponent.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Ribbon.SuperTipComponent.ImageList = null;
            // 
            // RibbonTab
            // 
            this.RibbonTab.Groups.AddRange(new RibbonGroup[] {
            this._gpDsnEasy,
            this._gpDonnees,
            this._gpEnvoi,
            this._gpOutils});
            // 
            // PnGaucheTitre
            // 
            this.PnGaucheTitre.Margin = new Padding(5, 5, 5, 5);
            this.PnGaucheTitre.Padding = new Padding(0, 2, 3, 0);
            this.PnGaucheTitre.Size = new Size(229, 30);
            // 
            // PnDroiteTitre
            // 
            this.PnDroiteTitre.Margin = new Padding(5, 5, 5, 5);
            this.PnDroiteTitre.Padding = new Padding(0, 2, 3, 0);
            this.PnDroiteTitre.Size = new Size(559, 30);
            // 
            // _splitter
            // 
            this._splitter.Margin = new Padding(2, 2, 2, 2);
            this._splitter.Size = new Size(821, 162);
            this._splitter.SplitterDistance = 203;
            this._splitter.SplitterWidth = 3;
            // 
            // PnTabs
            // 
            this.PnTabs.Controls.Add(this._btIndividuNonSalarie);
            this.PnTabs.Controls.Add(this._btHonoraire);
            this.PnTabs.Controls.Add(this._btSalaries);
            this.PnTabs.Controls.Add(this._btVersement);
            this.PnTabs.Controls.Add(this._btEtablissement);
            this.PnTabs.Controls.Add(this._btDeclaration);
            this.PnTabs.Controls.Add(this._btEnvoi);
            this.PnTabs.Margin = new Padding(5, 5, 5, 5);
            this.PnTabs.Size = new Size(821, 30);
            // 
            // PnRibbon
            // 
            this.PnRibbon.Margin = new Padding(5, 5, 5, 5);
            this.PnRibbon.Size = new Size(841, 75);
            // 
            // PnTabsEtendu
            // 
            this.PnTabsEtendu.Location = new Point(0, 62);
            this.PnTabsEtendu.Margin = new Padding(2, 2, 2, 2);
            this.PnTabsEtendu.Size = new Size(821, 39);
            // 
            // _gpEnvoi
            // 
            this._gpEnvoi.AllowAutoSizeItems = false;
            this._gpEnvoi.Commands.AddRange(new CommandBase[] {
            this._btMenuImprimer,
            this._btControler,
            this._bteDSNCtrl,
            this._btDSNVal,
            this._btControlerFPOC,
            this._btEnvoyer});
            this._gpEnvoi.DialogButtonSuperTipSettings.ImageListProvider = this._gpEnvoi;
            this._gpEnvoi.Key = "gpEnvoi";
            this._gpEnvoi.Name = "_gpEnvoi";
            this._gpEnvoi.SuperTipSettings.ImageListProvider = this._gpEnvoi;
            this._gpEnvoi.Text = "Envoi";
            // 
            // _btMenuImprimer
            // 
            this._btMenuImprimer.Commands.AddRange(new CommandBase[] {
            this._btEditionGlobale,
            this._btEditionControleMontants,
            this.btEditionSyntheseMontantDsn,
            this._btEditionSyntheseDsnMensuelle,
            this._btEditionControlesMetiers,
            this._btEditionEditionCotisationsURSSAF,
            this.btEditionVersements,
            this.btEditionVersementsOrganismes,
            this._btEditionFicheInformationSalarieCNIL,
            this._btEditionEtatAnnuelPAS});
            this._btMenuImprimer.Key = "btMenuImprimer";
            this._btMenuImprimer.Name = "_btMenuImprimer";
            this._btMenuImprimer.SuperTipSettings.ImageListProvider = this._btMenuImprimer;
            this._btMenuImprimer.Text = "Imprimer";
            // 
            // _btEditionGlobale
            // 
            this._btEditionGlobale.Key = "EditionGlobale";
            this._btEditionGlobale.Name = "_btEditionGlobale";
            this._btEditionGlobale.SuperTipSettings.ImageListProvider = this._btEditionGlobale;
            this._btEditionGlobale.Text = "Edition globale";
            this._btEditionGlobale.Click += new CommandEventHandler(this._btImprimerRapportDSN_Click);
            // 
            // _btEditionControleMontants
            // 
            this._btEditionControleMontants.Key = "EditionControleMontants";
            this._btEditionControleMontants.Name = "_btEditionControleMontants";
            this._btEditionControleMontants.SuperTipSettings.ImageListProvider = this._btEditionControleMontants;
            this._btEditionControleMontants.Text = "Contrôle montants DSN";
            this._btEditionControleMontants.Click += new CommandEventHandler(this._btImprimerComparateurDSN_Click);
            // 
            // btEditionSyntheseMontantDsn
            // 
            this.btEditionSyntheseMontantDsn.Key = "btEditionSyntheseMontantDsn";
            this.btEditionSyntheseMontantDsn.Name = "btEditionSyntheseMontantDsn";
            this.btEditionSyntheseMontantDsn.SuperTipSettings.ImageListProvider = this.btEditionSyntheseMontantDsn;
            this.btEditionSyntheseMontantDsn.Text = "Synthèse des montants DSN";
            this.btEditionSyntheseMontantDsn.Click += new CommandEventHandler(this.btEditionSyntheseMontantDsn_Click);
            // 
            // _btEditionSyntheseDsnMensuelle
            // 
            this._btEditionSyntheseDsnMensuelle.Enabled = false;
            this._btEditionSyntheseDsnMensuelle.Key = "EditionSyntheseDsnMensuelle";
            this._btEditionSyntheseDsnMensuelle.Name = "_btEditionSyntheseDsnMensuelle";
            this._btEditionSyntheseDsnMensuelle.SuperTipSettings.ImageListProvider = this._btEditionSyntheseDsnMensuelle;
            this._btEditionSyntheseDsnMensuelle.Text = "Synthèse DSN Mensuelle";
            this._btEditionSyntheseDsnMensuelle.Visible = false;
            this._btEditionSyntheseDsnMensuelle.Click += new CommandEventHandler(this.btEditionSyntheseDsnMensuelle_Click);
            // 
            // _btEditionControlesMetiers
            // 
            this._btEditionControlesMetiers.Key = "EditionControlesMetiers";
            this._btEditionControlesMetiers.Name = "_btEditionControlesMetiers";
            this._btEditionControlesMetiers.SuperTipSettings.ImageListProvider = this._btEditionControlesMetiers;
            this._btEditionControlesMetiers.Text = "Contrôles métiers";
            this._btEditionControlesMetiers.Click += new CommandEventHandler(this._btEditionControlesMetiers_Click);
            // 
            // _btEditionFicheInformationSalarieCNIL
            // 
            this._btEditionFicheInformationSalarieCNIL.Key = "EditionFicheInformationSalarieCNIL";
            this._btEditionFicheInformationSalarieCNIL.Name = "_btEditionFicheInformationSalarieCNIL";
            this._btEditionFicheInformationSalarieCNIL.SuperTipSettings.ImageListProvider = this._btEditionFicheInformationSalarieCNIL;
            this._btEditionFicheInformationSalarieCNIL.Text = "Fiche d’information salarié";
            this._btEditionFicheInformationSalarieCNIL.Click += new CommandEventHandler(this._btEditionFicheInformationSalarieCNIL_Click);
            // 
            // _btEditionEditionCotisationsURSSAF
            // 
            this._btEditionEditionCotisationsURSSAF.Key = "EditionEditionCotisationsURSSAF";
            this._btEditionEditionCotisationsURSSAF.Name = "_btEditionEditionCotisationsURSSAF";
            this._btEditionEditionCotisationsURSSAF.SuperTipSettings.ImageListProvider = this._btEditionEditionCotisationsURSSAF;
            this._btEditionEditionCotisationsURSSAF.Text = "Cotisations URSSAF";
            this._btEditionEditionCotisationsURSSAF.Click += new CommandEventHandler(this._btEditionEditionCotisationsURSSAF_Click);
            // 
            // btEditionVersements
            // 
            this.btEditionVersements.Key = "EditionVersements";
            this.btEditionVersements.Name = "btEditionVersements";
            this.btEditionVersements.SuperTipSettings.ImageListProvider = this.btEditionVersements;
            this.btEditionVersements.Text = "Préparation versements";
            this.btEditionVersements.Click += new CommandEventHandler(this.btEditionVersements_Click);
            // 
            // btEditionVersementsOrganismes
            // 
            this.btEditionVersementsOrganismes.Key = "EditionVersementsOrganismes";
            this.btEditionVersementsOrganismes.Name = "btEditionVersementsOrganismes";
            this.btEditionVersementsOrganismes.SuperTipSettings.ImageListProvider = this.btEditionVersementsOrganismes;
            this.btEditionVersementsOrganismes.Text = "Versements par organisme";
            this.btEditionVersementsOrganismes.Click += new CommandEventHandler(this.btEditionVersementsOrganismes_Click);
            // 
            // _btEditionEtatAnnuelPAS
            // 
            this._btEditionEtatAnnuelPAS.Key = "EditionEtatAnnuelPAS";
            this._btEditionEtatAnnuelPAS.Name = "_btEditionEtatAnnuelPAS";
            this._btEditionEtatAnnuelPAS.SuperTipSettings.ImageListProvider = this._btEditionEtatAnnuelPAS;
            this._btEditionEtatAnnuelPAS.Text = "Etat annuel PAS";
            this._btEditionEtatAnnuelPAS.Click += new CommandEventHandler(this._btImprimerEtatannuelPAS_Click);
            // 
            // _btControler
            // 
            this._btControler.Checked = true;
            this._btControler.Key = "btControler";
            this._btControler.Name = "_btControler";
            this._btControler.SuperTipSettings.ImageListProvider = this._btControler;
            this._btControler.Text = "Contrôler";
            this._btControler.Click += new CommandEventHandler(this._btControler_Click);
            // 
            // _btControlerFPOC
            // 
            this._btControlerFPOC.Checked = false;
            this._btControlerFPOC.Key = "btControlerFPOC";
            this._btControlerFPOC.Name = "_btControlerFPOC";
            this._btControlerFPOC.SuperTipSettings.ImageListProvider = this._btControlerFPOC;
            this._btControlerFPOC.Text = "DSN-FPOC";
            this._btControlerFPOC.Click += new CommandEventHandler(this._btControlerFPOC_Click);
            // 
            // _btDSNVal
            // 
            this._btDSNVal.Key = "btDSNVal";
            this._btDSNVal.Name = "_btDSNVal";
            this._btDSNVal.SuperTipSettings.ImageListProvider = this._btDSNVal;
            this._btDSNVal.Text = "DSN-Val";
            this._btDSNVal.Click += new CommandEventHandler(this._btDSNVal_Click);
            // 
            // _bteDSNCtrl
            // 
            this._bteDSNCtrl.Key = "bteDSNCtrl";
            this._bteDSNCtrl.Name = "_bteDSNCtrl";
            this._bteDSNCtrl.SuperTipSettings.ImageListProvider = this._bteDSNCtrl;
            this._bteDSNCtrl.Text = "eContrôles";
            this._bteDSNCtrl.Click += new CommandEventHandler(this._bteDSNCtrl_Click);
            // 
            // _btEnvoyer
            // 
            this._btEnvoyer.Key = "btEnvoyer";
            this._btEnvoyer.Name = "_btEnvoyer";
            this._btEnvoyer.SuperTipSettings.ImageListProvider = this._btEnvoyer;
            this._btEnvoyer.Text = "Envoyer";
            this._btEnvoyer.Click += new CommandEventHandler(this.BtEnvoyer_Click);
            // 
            // _btDetailCotisationsURSSAF
            // 
            this._btDetailCotisationsURSSAF.Key = "DetailCotisationsURSSAF";
            this._btDetailCotisationsURSSAF.Name = "_btDetailCotisationsURSSAF";
            this._btDetailCotisationsURSSAF.SuperTipSettings.ImageListProvider = this._btDetailCotisationsURSSAF;
            this._btDetailCotisationsURSSAF.Text = "Détail des Cotisations URSSAF";
            this._btDetailCotisationsURSSAF.Click += new CommandEventHandler(this.btDetailCotisationsURSSAF_Click);
            // 
            // _btEditionAnalyseMontantsDSN
            // 
            this._btEditionAnalyseMontantsDSN.Key = "EditionAnalyseMontantsDSN";
            this._btEditionAnalyseMontantsDSN.Name = "_btEditionAnalyseMontantsDSN";
            this._btEditionAnalyseMontantsDSN.SuperTipSettings.ImageListProvider = this._btEditionAnalyseMontantsDSN;
            this._btEditionAnalyseMontantsDSN.Text = "Analyse des montants";
            this._btEditionAnalyseMontantsDSN.Click += new CommandEventHandler(this.btEditionAnalyseMontantsDSN_Click);
            // 
            // versementItem
            // 
            this.versementItem.Key = "VersementItem";
            this.versementItem.Name = "versementItem";
            this.versementItem.SuperTipSettings.ImageListProvider = this.versementItem;
            this.versementItem.Text = "Analyse des versements";
            this.versementItem.Click += new CommandEventHandler(this.VersementItem_Click);
            // 
            // _listeGauche
            // 
            this._listeGauche.AutoFit = true;
            this._listeGauche.BuiltInTextsData = resources.GetString("_listeGauche.BuiltInTextsData");
            this._listeGauche.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            this._listeGauche.ColumnAutoResize = true;
            listeGaucheLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._listeGauche.DesignTimeLayout = listeGaucheLayout;
            this._listeGauche.Dock = DockStyle.Fill;
            this._listeGauche.GroupByBackColor = Color.FromArgb(244, 244, 244);
            this._listeGauche.GroupByBoxVisible = false;
            this._listeGauche.GroupByForeColor = Color.FromArgb(77, 77, 77);
            this._listeGauche.Location = new Point(1, 30);
            this._listeGauche.Name = "_listeGauche";
            this._listeGauche.Size = new Size(225, 80);
            this._listeGauche.TabIndex = 0;
            this._listeGauche.FormattingRow += new RowLoadEventHandler(this._listeGaucheFormattingRow);
            this._listeGauche.SelectionChanged += new EventHandler(this._listeGauche_SelectionChanged);
            // 
            // _gpOutils
            // 
            this._gpOutils.AllowAutoSizeItems = false;
            this._gpOutils.Commands.AddRange(new CommandBase[] {
            this._btMenuActualiser,
            this._btRegenerer});
            this._gpOutils.DialogButtonSuperTipSettings.ImageListProvider = this._gpOutils;
            this._gpOutils.Key = "gpOutils";
            this._gpOutils.Name = "_gpOutils";
            this._gpOutils.SuperTipSettings.ImageListProvider = this._gpOutils;
            this._gpOutils.Text = "Outils";
            // 
            // _btMenuActualiser
            // 
            this._btMenuActualiser.Commands.AddRange(new CommandBase[] {
            this._btActualiserTotal,
            this._btActualiserParSalaries,
            this._btRecalculMontants});
            this._btMenuActualiser.Key = "btMenuActualiser";
            this._btMenuActualiser.Name = "_btMenuActualiser";
            this._btMenuActualiser.SuperTipSettings.ImageListProvider = this._btMenuActualiser;
            this._btMenuActualiser.Text = "Actualiser";
            // 
            // _btActualiserTotal
            // 
            this._btActualiserTotal.Key = "ActualiserTotal";
            this._btActualiserTotal.Name = "_btActualiserTotal";
            this._btActualiserTotal.SuperTipSettings.ImageListProvider = this._btActualiserTotal;
            this._btActualiserTotal.Text = "Totale";
            this._btActualiserTotal.Click += new CommandEventHandler(this._btActualiser_Click);
            // 
            // _btActualiserParSalaries
            // 
            this._btActualiserParSalaries.Key = "ActualiserParSalaries";
            this._btActualiserParSalaries.Name = "_btActualiserParSalaries";
            this._btActualiserParSalaries.SuperTipSettings.ImageListProvider = this._btActualiserParSalaries;
            this._btActualiserParSalaries.Text = "Par salariés";
            this._btActualiserParSalaries.Click += new CommandEventHandler(this._btActualiserSalaries_Click);
            // 
            // _btRecalculMontants
            // 
            this._btRecalculMontants.Key = "btRecalculMontants";
            this._btRecalculMontants.Name = "_btRecalculMontants";
            this._btRecalculMontants.SuperTipSettings.ImageListProvider = this._btRecalculMontants;
            this._btRecalculMontants.Text = "Recalcul des montants";
            this._btRecalculMontants.Click += new CommandEventHandler(this._btRecalculMontants_Click);
            // 
            // _btRegenerer
            // 
            this._btRegenerer.Key = "Regenerer";
            this._btRegenerer.Name = "_btRegenerer";
            this._btRegenerer.SuperTipSettings.ImageListProvider = this._btRegenerer;
            this._btRegenerer.Text = "Régénérer";
            this._btRegenerer.Click += new CommandEventHandler(this._btRegenerer_Click);
            // 
            // _btImporter
            // 
            this._btImporter.Commands.AddRange(new CommandBase[] {
            this._btImporterEtablissements,
            this._btImporterSalaries,
            this._btImporterINS});
            this._btImporter.Key = "Importer";
            this._btImporter.Name = "_btImporter";
            this._btImporter.SuperTipSettings.ImageListProvider = this._btImporter;
            this._btImporter.Text = "Importer";
            // 
            // _btImporterEtablissements
            // 
            this._btImporterEtablissements.Key = "ImporterEtablissements";
            this._btImporterEtablissements.Name = "_btImporterEtablissements";
            this._btImporterEtablissements.SuperTipSettings.ImageListProvider = this._btImporterEtablissements;
            this._btImporterEtablissements.Text = "Etablissements";
            this._btImporterEtablissements.Click += new CommandEventHandler(this._btImporterEtablissements_Click);
            // 
            // _btImporterSalaries
            // 
            this._btImporterSalaries.Key = "ImporterSalaries";
            this._btImporterSalaries.Name = "_btImporterSalaries";
            this._btImporterSalaries.SuperTipSettings.ImageListProvider = this._btImporterSalaries;
            this._btImporterSalaries.Text = "Salariés";
            this._btImporterSalaries.Click += new CommandEventHandler(this._btImporterSalaries_Click);
            // 
            // _btImporterINS
            // 
            this._btImporterINS.Key = "ImporterINS";
            this._btImporterINS.Name = "_btImporterINS";
            this._btImporterINS.SuperTipSettings.ImageListProvider = this._btImporterINS;
            this._btImporterINS.Text = "Individus non salariés";
            this._btImporterINS.Click += new CommandEventHandler(this._btImporterINS_Click);
            // 
            // separatorCommand3
            // 
            this.separatorCommand3.Key = "separatorCommand3";
            this.separatorCommand3.Name = "separatorCommand3";
            // 
            // _gpDonnees
            // 
            this._gpDonnees.AllowAutoSizeItems = false;
            this._gpDonnees.Commands.AddRange(new CommandBase[] {
            this._btImporter,
            this._btSelectionSalaries,
            this._btSelectionBulletins,
            this._btSelectionHonoraires});
            this._gpDonnees.DialogButtonSuperTipSettings.ImageListProvider = this._gpDonnees;
            this._gpDonnees.Key = "gpDonnees";
            this._gpDonnees.Name = "_gpDonnees";
            this._gpDonnees.SuperTipSettings.ImageListProvider = this._gpDonnees;
            this._gpDonnees.Text = "Données";
            // 
            // _btSelectionSalaries
            // 
            this._btSelectionSalaries.Key = "btSelectionSalaries";
            this._btSelectionSalaries.Name = "_btSelectionSalaries";
            this._btSelectionSalaries.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Large;
            this._btSelectionSalaries.SuperTipSettings.ImageListProvider = this._btSelectionSalaries;
            this._btSelectionSalaries.Text = "Salariés";
            this._btSelectionSalaries.Click += new CommandEventHandler(this._btSelectionSalaries_Click);
            // 
            // _btSelectionBulletins
            // 
            this._btSelectionBulletins.Key = "btSelectionBulletins";
            this._btSelectionBulletins.Name = "_btSelectionBulletins";
            this._btSelectionBulletins.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Large;
            this._btSelectionBulletins.SuperTipSettings.ImageListProvider = this._btSelectionBulletins;
            this._btSelectionBulletins.Text = "Bulletins";
            this._btSelectionBulletins.Click += new CommandEventHandler(this._btSelectionBulletins_Click);
            // 
            // _btSelectionHonoraires
            // 
            this._btSelectionHonoraires.Key = "btSelectionHonoraires";
            this._btSelectionHonoraires.Name = "_btSelectionHonoraires";
            this._btSelectionHonoraires.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Large;
            this._btSelectionHonoraires.SuperTipSettings.ImageListProvider = this._btSelectionHonoraires;
            this._btSelectionHonoraires.Text = "Honoraires";
            this._btSelectionHonoraires.Click += new CommandEventHandler(this._btSelectionHonoraires_Click);
            // 
            // _btDeclarationSuivante
            // 
            this._btDeclarationSuivante.EnabledByBindingSource = false;
            this._btDeclarationSuivante.Location = new Point(393, 15);
            this._btDeclarationSuivante.CustomStyle = PaieButton.PaieStyle.Classic;
            this._btDeclarationSuivante.Name = "_btDeclarationSuivante";
            this._btDeclarationSuivante.Size = new Size(127, 23);
            this._btDeclarationSuivante.TabIndex = 9;
            this._btDeclarationSuivante.Text = "Déclaration suivante";
            this._btDeclarationSuivante.Click += new EventHandler(this._btDeclarationSuivante_Click);
            // 
            // _btDeclarationPrecedente
            // 
            this._btDeclarationPrecedente.EnabledByBindingSource = false;
            this._btDeclarationPrecedente.Location = new Point(260, 15);
            this._btDeclarationPrecedente.CustomStyle = PaieButton.PaieStyle.Classic;
            this._btDeclarationPrecedente.Name = "_btDeclarationPrecedente";
            this._btDeclarationPrecedente.Size = new Size(127, 23);
            this._btDeclarationPrecedente.TabIndex = 8;
            this._btDeclarationPrecedente.Text = "Déclaration précédente";
            this._btDeclarationPrecedente.Click += new EventHandler(this._btDeclarationPrecedente_Click);
            // 
            // _btEnvoi
            // 
            this._btEnvoi.Location = new Point(0, 0);
            this._btEnvoi.Name = "_btEnvoi";
            this._btEnvoi.Size = new Size(75, 23);
            this._btEnvoi.TabIndex = 3;
            this._btEnvoi.Text = "Envoi";
            this._btEnvoi.Click += new EventHandler(this._btEnvoi_Click);
            // 
            // _btDeclaration
            // 
            this._btDeclaration.Location = new Point(91, 0);
            this._btDeclaration.Name = "_btDeclaration";
            this._btDeclaration.Size = new Size(75, 23);
            this._btDeclaration.TabIndex = 2;
            this._btDeclaration.Text = "Déclaration";
            this._btDeclaration.Click += new EventHandler(this._btDeclaration_Click);
            // 
            // _btEtablissement
            // 
            this._btEtablissement.Location = new Point(172, 0);
            this._btEtablissement.Name = "_btEtablissement";
            this._btEtablissement.Size = new Size(75, 23);
            this._btEtablissement.TabIndex = 1;
            this._btEtablissement.Text = "Etablissement";
            this._btEtablissement.Click += new EventHandler(this._btEtablissement_Click);
            // 
            // _btVersement
            // 
            this._btVersement.Location = new Point(253, 0);
            this._btVersement.Name = "_btVersement";
            this._btVersement.Size = new Size(75, 23);
            this._btVersement.TabIndex = 0;
            this._btVersement.Text = "Versements";
            this._btVersement.Click += new EventHandler(this._btVersement_Click);
            // 
            // _btHonoraire
            // 
            this._btHonoraire.Location = new Point(253, 0);
            this._btHonoraire.Name = "_btHonoraire";
            this._btHonoraire.Size = new Size(75, 23);
            this._btHonoraire.TabIndex = 0;
            this._btHonoraire.Text = "Honoraires";
            this._btHonoraire.Click += new EventHandler(this._btHonoraire_Click);
            // 
            // _paieCBFilterContrats
            // 
            this._paieCBFilterContrats.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._paieCBFilterContrats.EnumDatasource = null;
            this._paieCBFilterContrats.FilterEnumDataSource = null;
            this._paieCBFilterContrats.Font = new Font("Tahoma", 9F);
            this._paieCBFilterContrats.ForeColor = Color.FromArgb(77, 77, 77);
            this._paieCBFilterContrats.Location = new Point(2, 3);
            this._paieCBFilterContrats.Name = "_paieCBFilterContrats";
            this._paieCBFilterContrats.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this._paieCBFilterContrats.Office2007CustomColor = Color.FromArgb(213, 213, 213);
            this._paieCBFilterContrats.SelectInDataSource = true;
            this._paieCBFilterContrats.Size = new Size(195, 22);
            this._paieCBFilterContrats.TabIndex = 6;
            this._paieCBFilterContrats.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this._paieCBFilterContrats.SelectedIndexChanged += new EventHandler(this._paieCBFilterContrats_SelectedIndexChanged);
            // 
            // _paiePanelFilterSalaries
            // 
            this._paiePanelFilterSalaries.Controls.Add(this._paieCBFilterContrats);
            this._paiePanelFilterSalaries.Dock = DockStyle.Top;
            this._paiePanelFilterSalaries.Location = new Point(1, 1);
            this._paiePanelFilterSalaries.Name = "_paiePanelFilterSalaries";
            this._paiePanelFilterSalaries.Size = new Size(225, 29);
            this._paiePanelFilterSalaries.TabIndex = 1;
            // 
            // _gpDsnEasy
            // 
            this._gpDsnEasy.AllowAutoSizeItems = false;
            this._gpDsnEasy.Commands.AddRange(new CommandBase[] {
            this._btDsnEasyMenu});
            this._gpDsnEasy.DialogButtonSuperTipSettings.ImageListProvider = this._gpEnvoi;
            this._gpDsnEasy.Key = "gpDsnEasy";
            this._gpDsnEasy.Name = "_gpDsnEasy";
            this._gpDsnEasy.SuperTipSettings.ImageListProvider = this._gpEnvoi;
            this._gpDsnEasy.Text = "DSN Easy";
            // 
            // _btDsnEasyMenu
            // 
            this._btDsnEasyMenu.Commands.AddRange(new CommandBase[] {
            this._btDetailCotisationsURSSAF,
            this._btEditionAnalyseMontantsDSN,
            this.versementItem});
            this._btDsnEasyMenu.Key = "btDsnEasy";
            this._btDsnEasyMenu.Name = "_btDsnEasy";
            this._btDsnEasyMenu.SuperTipSettings.ImageListProvider = this._btDsnEasyMenu;
            this._btDsnEasyMenu.Text = "DSN Easy";
            // 
            // _btIndividuNonSalarie
            // 
            this._btIndividuNonSalarie.Location = new Point(336, 0);
            this._btIndividuNonSalarie.Name = "_btIndividuNonSalarie";
            this._btIndividuNonSalarie.Size = new Size(200, 23);
            this._btIndividuNonSalarie.TabIndex = 0;
            this._btIndividuNonSalarie.Text = "Individus non salariés";
            this._btIndividuNonSalarie.Click += new EventHandler(this._btVehiculeTechnique_Click);
            // 
            // _btSalaries
            // 
            this._btSalaries.Location = new Point(336, 0);
            this._btSalaries.Name = "_btSalaries";
            this._btSalaries.Size = new Size(75, 23);
            this._btSalaries.TabIndex = 4;
            this._btSalaries.Text = "Salariés";
            this._btSalaries.Click += new EventHandler(this._btSalaries_Click);
            // 
            // AssistantDSN
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(841, 408);
            this.Margin = new Padding(7, 6, 7, 6);
            this.Name = "AssistantDSN";
            this.Text = "AssistantDADSU";
            this.Load += new EventHandler(this.AssistantDSN_Load);
            this.PnDroiteContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.PnGaucheContenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._splitter)).EndInit();
            this._splitter.ResumeLayout(false);
            this.PnTabs.ResumeLayout(false);
            this.PnRibbon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._listeGauche)).EndInit();
            this._paiePanelFilterSalaries.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
