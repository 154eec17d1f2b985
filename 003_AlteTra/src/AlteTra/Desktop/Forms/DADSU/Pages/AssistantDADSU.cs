/*
 * Drives a ribbon wizard for viewing and editing one DADS-U declaration, or for stepping through a
 * batch of them when it is opened on the employer attestation screen. Opening goes through
 * SaisieDADSUHelper, which fills _dadsuStockee and _dadsuPaieManager. From that data the form
 * builds flat lists of establishments, employees, activity and inactivity periods, fee payers and
 * beneficiaries, and keeps one integer index per list. _afterSelect rebinds the left grid for the
 * current page key and pushes the selected objects into the page, _afterDesign then makes the page
 * load its form, and grid selections write the indices back. Data-changing ribbon commands call
 * the main manager helpers and then rebuild everything through _rechargeAssistant.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.DADSU.Editions;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Blocage = AlteTra.Model.Declarations.DeclarationsHelper.Blocage;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    /// <summary>
    /// Also implements the callbacks that search and error-list windows use to move this form to a
    /// given field (SynchroniseRubrique) and to tell it they have closed.
    /// </summary>
    internal class AssistantDADSU : PaieAssistantRibbon, IAssistantDeclaration_FonctionRecherche
    {
        #region Fields

        // clefs des pages contenu
        private const string _keyEmetteur = "Emetteur";
        private const string _keyDeclaration = "Declaration";
        private const string _keyEtablissements = "Etablissements";
        private const string _keySalaries = "Salaries";
        private const string _keyHonoraires = "Honoraires";

        /// <summary>
        /// The message screen chosen at construction, which never changes afterwards, unlike
        /// _messageEnCours. AttestationEmployeur hides the fees page button, shows the single print
        /// button and allows the declaration navigation buttons; every other value gets the full
        /// print drop-down.
        /// </summary>
        private readonly Model.DeclarationDADSU.MessageDADSU _ecranMessage;

        // DADSU en mode multi-déclaration et ID des 4N DS du lot
        private readonly List<Guid> _listeIdDadsu;
        /// <summary>
        /// True only when the batch holds at least two ids; a null list or a list of one id leaves
        /// it false.
        /// </summary>
        private bool _modeMultiDeclarations;

        // Pour la propagation en mode blocage
        private readonly Blocage _blocage;

        // stockage des listes utilisées pour la liste gauche
        private readonly List<FSalarie> _listeSalaries = new();
        /// <summary>
        /// The period lists are flat across all employees. _indiceActivite and _indiceInactivite
        /// index these lists, not an employee's own periods, and each period's Salarie property
        /// leads back to its owner in _listeSalaries.
        /// </summary>
        private readonly List<FSalariePeriodeActivite> _listeSalariesPeriodesActivites = new();
        private readonly List<FSalariePeriodeInactivite> _listeSalariesPeriodesInactivites = new();
        private readonly List<FEtablissement> _listeEtablissements = new();
        /// <summary>
        /// _listeHonoraires is flat across all payers. A beneficiary's
        /// EtablissementVersantHonoraires gives back its payer's position in
        /// _listeEtablissementsVersantHonoraires.
        /// </summary>
        private readonly List<FEtablissementVersantHonoraires> _listeEtablissementsVersantHonoraires = new();
        private readonly List<FBeneficiaireHonoraires> _listeHonoraires = new();

        // état interne
        private bool _formLoading;
        /// <summary>
        /// The stored declaration record (id, status, message, label) and the manager whose Dadsu
        /// holds the editable data. _ouvreDadsu fills both by reference and _rechargeAssistant
        /// replaces both together, so they always refer to the same declaration.
        /// </summary>
        private Model.DeclarationDADSU.IDADSU _dadsuStockee;
        private DADSUPaieManager _dadsuPaieManager;
        /// <summary>
        /// Turns on the strike-through rule in _listeGauche_FormattingRow. It is set only while the
        /// establishments list is bound, and _unloadListe clears it.
        /// </summary>
        private bool _formatActive;
        /// <summary>
        /// True while _afterSelect pushes data into the page. The grid's SelectionChanged handler
        /// and _afterDesign return at once while it is set, so cursor moves made from code do not
        /// overwrite the indices being restored.
        /// </summary>
        private bool _contenuLoading;
        private int _indiceEtablissement;
        /// <summary>
        /// Backing fields for the index properties further down; -1 means nothing is selected.
        /// Writing a field directly, as _afterSelect does after rebinding, skips the resets that
        /// the properties apply to related indices.
        /// </summary>
        private int _valueIndiceActivite = -1;
        private int _valueIndiceEtablissementVersantHonoraires;
        private int _valueIndiceHonoraire = -1;
        private int _valueIndiceInactivite = -1;
        private int _valueIndiceSalarie;
        private Model.DeclarationDADSU.MessageDADSU _messageEnCours;
        /// <summary>
        /// Set by _enregistre before it calls the save helper, and by _affichePeriodes after a
        /// successful refresh. Command handlers test it after their own call so that a reload still
        /// happens when that call reports failure. Only _rechargeAssistant clears it.
        /// </summary>
        private bool _doRechargeAssistant;

        #endregion

        #region Properties

        // paramètres d'affichage
        public bool AfficherLibelles { get; set; } = true;

        /// <summary>
        /// Starts true, is then overwritten in the constructor from the brand setting, and can be
        /// overwritten again from the saved user layout in UpdateFormLayout.
        /// </summary>
        public bool VueSimplifiee { get; private set; } = true;

        #endregion

        #region Override

        protected override bool ShowHeaderTitle => true;

        protected override bool ShowHeaderToolbar => true;

        protected override bool ShowPreviousNext => false;

        /// <summary>
        /// Gives the employer attestation variant its own form-name suffix, _AED; every other
        /// screen gets an empty suffix.
        /// </summary>
        protected override string GetSuffixFormName() => _ecranMessage == Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur ? "_AED" : string.Empty;

        #endregion

        #region Constructor

        // depuis la création de l'assistant DADSU dans _btNouveau_Click de la liste des 4N DS => seule la déclaration est non nulle
        // après la création de l'assistant DADSU depuis la création => seule l'ID dadsu est non nulle
        // création d'un assistant pour l'annexe d'erreurs d'une déclaration electronique donnée 
        private AssistantDADSU()
            : this(false, PaieAssistantHelper.ModeOuvertureEnum.Modification, null, Guid.Empty, 0, true, true, null, null) { }

        /// <summary>
        /// Builds the controls, opens the declaration and, only if opening succeeds, creates the
        /// five pages and registers the base-class callbacks. reparationDoublons and suiteCreation
        /// go straight to the opening helper, and uneSeuleDeclarationDemandee is inverted into the
        /// helper's multi-declaration flag. If opening fails, the form is closed and the
        /// constructor returns early, leaving the pages and callbacks unset.
        /// </summary>
        private AssistantDADSU(
            bool reparationDoublons,
            PaieAssistantHelper.ModeOuvertureEnum modeOuverture,
            List<Guid> listeIdDadsu,
            Guid idDadsu,
            Model.DeclarationDADSU.MessageDADSU ecranMessage,
            bool suiteCreation,
            bool uneSeuleDeclarationDemandee,
            PaieForm owner,
            Blocage blocage) : base(modeOuverture, owner)
        {
            InitializeComponent();

            _blocage       = blocage;
            _ecranMessage = ecranMessage;
            _listeIdDadsu = listeIdDadsu;
            // A batch of a single id is handled as single-declaration mode.
            _modeMultiDeclarations = listeIdDadsu != null && listeIdDadsu.Count > 1;

            Width = CstDesign.InnerFormWidth;
            Height = CstDesign.InnerFormHeight;
            MinimumSize = new System.Drawing.Size(900, Height);

            // Ancrer les boutons du menu "Déclaration"
            _btDeclarationPrecedente.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            _btDeclarationSuivante.Anchor = AnchorStyles.Top | AnchorStyles.Left;

            // mode orchestra ou standard, par défaut on affiche la vue simplifiée
            VueSimplifiee = PaieSettings.Marque != AlteTra.Orchestra.Model.Administration.TypeMarque.Sage;

            // Overrides the property's initial value of true; the saved layout can switch it back
            // on.
            AfficherLibelles = false;

            _listeGauche.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            // il est délicat pour l'utilisateur de sélectionner le premier enfant : c'est le groupe qui se sélectionne. On désactive donc le sélect on expand
            _listeGauche.SelectOnExpand = false;

            // icones du ruban
            _btEmetteur.LargeIcon = CstIcons.Emetteur;
            _btDeclaration.LargeIcon = CstIcons.Declaration;
            _btEtablissements.LargeIcon = CstIcons.Etablissements;
            _btSalaries.LargeIcon = CstIcons.Salaries;
            _btHonoraires.LargeIcon = CstIcons.Honoraires;

            BtCmdImprimerSeul.LargeIcon = CstIcons.Imprimer;
            _ddCmdsImprimer.LargeIcon = CstIcons.Imprimer;
            _btControler.LargeIcon = CstIcons.Controler;
            _btDADSUCtl.LargeIcon = CstIcons.DADSU_CTL;
            BtEnvoyer.LargeIcon = CstIcons.Envoyer;
            _btRegenerer.LargeIcon = CstIcons.Regenerer;
            _ddCmdsActualiser.LargeIcon = CstIcons.Actualiser;

            _btImporter.LargeIcon = CstIcons.Importer;

            // Employer attestation screens have no fees page, so its button is hidden from the
            // start.
            if (this._ecranMessage == Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur)
            {
                _btHonoraires.Visible = false;
            }

            // On employer attestations only the AED control report is printable, through the
            // single button. Other screens get the drop-down, where the paie amounts, comparator
            // and summary entries also depend on PaieSettings permissions.
            this.BtCmdImprimerSeul.Visible = this._ecranMessage == Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur;
            this._ddCmdsImprimer.Visible = this._ecranMessage != Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur;

            this._ddCmdImprimerDeclarationDadsu.Visible = _ecranMessage != Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur; 
            this._ddCmdImprimerControleAED.Visible = _ecranMessage == Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur; 
            this._ddCmdImprimerControleMontantsDadsu.Visible = _ecranMessage != Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur;
            this._ddCmdImprimerControleMontantsPaie.Visible = _ecranMessage != Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur && PaieSettings.Autorise_ImprimerMtPaie;
            this._ddCmdImprimerComparateurDADSU.Visible = _ecranMessage != Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur && PaieSettings.Autorise_ImprimerComparateurDADSU;
            this._ddCmdImprimerSyntheseDADSU.Visible = _ecranMessage != Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur && PaieSettings.Autorise_ImprimerSyntheseDADSU;
            
            // pas de boutons actualiser salarie pour les annexes, car le périmètre est la DADSU 4N DS
            this._ddCmdActualiserSalarie.Visible = _ecranMessage != Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur;
            // The declaration navigation buttons appear only for employer attestations opened with
            // a batch list and outside duplicate-repair mode. _updateBoutonsNavigationDeclarations
            // sets their enabled state later.
            _btDeclarationPrecedente.Visible = _ecranMessage == Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur && !reparationDoublons && listeIdDadsu != null;
            _btDeclarationSuivante.Visible = _ecranMessage == Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur && !reparationDoublons && listeIdDadsu != null;

            // Images pour bouton période
            _btPeriodeSuivante.Image = CstImages.Suivant_24x17;
            _btPeriodePrecedent.Image = CstImages.Precedent_24x17;
            
            // fonction non implémentée pour le moment
            NonVisibleBtNouveautes();

            // c'est le comportement du bouton Fermer
            PageApresEnregistrerQuitter = typeof(AccueilDADSU);
            // Must run before _initialiseListes, because the lists are filled from
            // _dadsuPaieManager, which this call assigns.
            if (!_ouvreDadsu(idDadsu, reparationDoublons, suiteCreation, !uneSeuleDeclarationDemandee))
            {
                Close(); 
                return;
            }
            
            // les actions de type (b)
            _listeGauche.Actions = PaieGrille.PaieAction.Filtre;

            // initialisation des listes donnant la liste de gauche et les pages à afficher
            _initialiseListes();

            // création des onglets
            PaieAssistantHelper.AddPage(this, _keyEmetteur, new FicheDADSU_Emetteur());
            // _afterSelect and the click handlers select pages by these keys and cast the page
            // content to the matching FicheDADSU type. Each key must stay paired with the page
            // class it is added with here.
            PaieAssistantHelper.AddPage(this, _keyDeclaration, new FicheDADSU_Declaration());
            PaieAssistantHelper.AddPage(this, _keyEtablissements, new FicheDADSU_Etablissement());
            PaieAssistantHelper.AddPage(this, _keySalaries, new FicheDADSU_Salarie());
            PaieAssistantHelper.AddPage(this, _keyHonoraires, new FicheDADSU_Honoraires());

            // Save runs validation, saves and reloads. Save-and-quit only saves. Cancel is always
            // accepted.
            TraitementEnregistre = _traitementEnregistre;
            TraitementEnregistreQuitte = _traitementEnregistreQuitte;
            TraitementAnnule = _traitementAnnule;

            // _afterSelect feeds the current page, _afterDesign makes it load its form, and
            // _estPageVisible tells the helper which pages are currently available.
            PaieAssistantHelper.SetAfterDesign(this, _afterDesign);
            PaieAssistantHelper.SetAfterSelect(this, _afterSelect);
            PaieAssistantHelper.SetPageVisible(this, _estPageVisible);

            // Subscribed after InitializeComponent and only when opening succeeded; it strikes
            // through establishments that are marked not to be sent.
            _listeGauche.FormattingRow += _listeGauche_FormattingRow;
        }

        /// <summary>
        /// Ouvre la DADSU indiquée
        /// </summary>
        /// <param name="idDadsu"></param>
        /// <param name="reparationDoublons"></param>
        /// <param name="suiteCreation"></param>
        /// <param name="modeMultiDeclarations"></param>
        /// <returns></returns>
        private bool _ouvreDadsu(Guid idDadsu, bool reparationDoublons, bool suiteCreation, bool modeMultiDeclarations)
        {
            // Both fields are passed by ref so the helper can replace them. On success the title,
            // open mode, header, message combo and allowed ribbon actions are refreshed from the
            // new record. _changeDeclarationCourante reuses this method to switch to another
            // declaration of the batch.
            var ok = SaisieDADSUHelper.OuvreDADSU(
                this,
                CurrentPaieMainManager,
                ref _dadsuStockee,
                ref _dadsuPaieManager,
                idDadsu,
                reparationDoublons,
                suiteCreation,
                modeMultiDeclarations,
                _blocage
            );
            if (ok)
            {
                Title = _dadsuStockee.Libelle;
                // The form opens for editing only when the list view allows modification for the
                // record's status; any other status opens it read-only.
                ModeOuverture = Model.DeclarationDADSU.DADSUListeHelper.VueN4DS.GetModificationAutorisee(_dadsuStockee.Statut)
                                    ? PaieAssistantHelper.ModeOuvertureEnum.Modification
                                    : PaieAssistantHelper.ModeOuvertureEnum.Consultation;
                PaieAssistantHelper.Initialisation(this, PnActions, ShowHeaderTitle, ShowHeaderToolbar, ShowPreviousNext);

                // afficher le message demandé
                _messageEnCours = _dadsuStockee.Message;
                SaisieDADSUHelper.AfficheCBMessage(_cbMessageDADSU, _messageEnCours);

                // autoriser ou non les boutons
                SaisieDADSUHelper.FiltreActions(
                    this,
                    _dadsuStockee,
                    GpDonnees,
                    _btMenuSalaries,
                    _btSelectionEvenements,
                    _btSelectionSalaries,
                    _btSelectionEtablissements,
                    _btSelectionHonoraires,
                    _btDADSUCtl,
                    _btImporter,
                    _ddCmdsActualiser,
                    _btRegenerer,
                    BtEnvoyer,
                    _ddCmdsImprimer,
                    BtCmdImprimerSeul,
                    _ddCmdRecalculMontants
                );
            }
            return ok;
        }

        #endregion

        #region PaieForm events

        /// <summary>
        /// _formLoading is held for the whole load, so selection events raised while the grid fills
        /// do not reach _afficheContenu; the finally block resets it even if loading throws. When
        /// there is at least one employee the employees page opens first; otherwise the helper
        /// picks its default page.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                _formLoading = true;
                LoadUserLayout(false);

                if (_listeSalaries.Count > 0)
                {
                    if (_listeSalariesPeriodesActivites.Count > 0)
                    {
                        // Goes through the setter, which clears the inactivity index and points
                        // the employee index at period 0's owner. Example: if period 0 belongs to
                        // the employee at position 2, the grid opens on that employee's first
                        // activity period.
                        _indiceActivite = 0;
                    }
                    PaieAssistantHelper.FinaliseAffichage(this, _keySalaries);
                }
                else
                {
                    PaieAssistantHelper.FinaliseAffichage(this);
                }
                base.OnLoad(e);

                // afficher les boutons de navigation entre déclarations
                _updateBoutonsNavigationDeclarations();
            }
            finally
            {
                _formLoading = false;
            }
        }

        /// <summary>
        /// Reads back the two view flags stored under VueSimplifie and AfficherLibelles. A missing
        /// key keeps the current value, and the cast expects each stored value to be a bool.
        /// </summary>
        protected override void UpdateFormLayout(Dictionary<string, object> dictionaryLayout)
        {
            if (dictionaryLayout != null)
            {
                if (dictionaryLayout.ContainsKey("VueSimplifie"))
                {
                    VueSimplifiee = (bool)dictionaryLayout["VueSimplifie"];
                }
                if (dictionaryLayout.ContainsKey("AfficherLibelles"))
                {
                    AfficherLibelles = (bool)dictionaryLayout["AfficherLibelles"];
                }
            }
        }

        /// <summary>
        /// Writes the same two keys, adding them when absent, so that UpdateFormLayout finds them
        /// next time. The key strings must match the ones read above, including VueSimplifie
        /// without a final e.
        /// </summary>
        protected override void InitValeursFormLayout(Dictionary<string, object> dictionaryLayout)
        {
            if (dictionaryLayout != null)
            {
                if (dictionaryLayout.ContainsKey("AfficherLibelles"))
                {
                    dictionaryLayout["AfficherLibelles"] = AfficherLibelles;
                }
                else
                {
                    dictionaryLayout.Add("AfficherLibelles", AfficherLibelles);
                }

                if (dictionaryLayout.ContainsKey("VueSimplifie"))
                {
                    dictionaryLayout["VueSimplifie"] = VueSimplifiee;
                }
                else
                {
                    dictionaryLayout.Add("VueSimplifie", VueSimplifiee);
                }
            }
        }

        #endregion

        #region Affichage par menu

        /// <summary>
        /// On affiche selon le contenu actuel du menu
        /// </summary>
        private void _affichage(string currentKey)
        {
            // Sets the check marks only: the two view buttons from VueSimplifiee, and one page
            // button per key. A key that matches no page leaves every page button unchecked.
            _btVueComplete.Checked = !VueSimplifiee;
            _btVueSimplifiee.Checked = VueSimplifiee;

            _btEmetteur.Checked = currentKey == _keyEmetteur;
            _btDeclaration.Checked = currentKey == _keyDeclaration;
            _btEtablissements.Checked = currentKey == _keyEtablissements;
            _btSalaries.Checked = currentKey == _keySalaries;
            _btHonoraires.Checked = currentKey == _keyHonoraires;
        }

        #endregion

        #region Liste

        private void _unloadListe()
        {
            // Leaves the grid empty and unbound, so each branch of _afterSelect can add its own
            // columns and child tables. Clearing DataSource also changes its type, and the
            // "DataSource is not ..." tests in _afterSelect use that type to decide whether to
            // rebuild.
            if (_listeGauche.RowCount > 0)
            {
                _listeGauche.MoveFirst();
            }
            _listeGauche.DataSource = null;
            _listeGauche.RootTable.Columns.Clear();
            _listeGauche.RootTable.ChildTables.Clear();
            _listeGauche.RootTable.FormatConditions.Clear();
            // The strike-through rule is meant for establishments only, so it is turned off with
            // every unload.
            _formatActive = false;
        }

        #endregion

        #region Formatage

        private void _listeGauche_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Only establishment rows are styled, and only while _formatActive is set. A row
            // flagged NePasEnvoyer is struck through; any other row gets a null style, so a flag
            // cleared since the last formatting no longer shows.
            if (_formatActive)
            {
                if (e.Row.DataRow is FEtablissement etablissement)
                {
                    if (etablissement.NePasEnvoyer)
                    {
                        e.Row.RowStyle = new GridEXFormatStyle
                        {
                            FontStrikeout = Janus.Windows.GridEX.TriState.True
                        };
                    }
                    else
                    {
                        e.Row.RowStyle = null;
                    }
                }
            }
        }

        #endregion

        #region Synchronisation de la liste de gauche (indices) et de la fiche principale du contenu

        internal void RefreshListe()
        {
            // Reformats just the current row, so a change to NePasEnvoyer on a page shows in the
            // list without rebinding. It requires a current row.
            _listeGauche.CurrentRow.Format();
        }

        /// <summary>
        /// Lors du ££changement de page on synchronise la liste gauche et la fiche principale du contenu
        /// </summary>
        private void _afterSelect(bool isBlocVide = false)
        {
            // Pushes the settings every page shares (view mode, labels, manager, read-only when
            // the status is sent) into the current DADSUFicheControl. It then branches on the page
            // key: it rebinds the left grid only when another page's list is bound, restores the
            // remembered indices, moves the cursor to the selected object, and sets the page's
            // main group and typed properties.
            var saveCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Stays true until the finally block, so SelectionChanged and _afterDesign, raised
                // by the rebinding and MoveTo calls below, return at once.
                _contenuLoading = true;

                var contenu = PaieAssistantHelper.CurrentPageContenu(this) as DADSUFicheControl;
                // A page that is not a DADSUFicheControl gets nothing; the finally block still
                // restores the flag and the cursor.
                if (contenu == null)
                {
                    return;
                }
                contenu.Loading = true;
                contenu.FicheSimplifiee = VueSimplifiee;
                contenu.AfficherLibelles = AfficherLibelles;
                contenu.DADSUPaieManager = _dadsuPaieManager;
                // Only the sent status makes the page read-only here. The open mode chosen in
                // _ouvreDadsu is a separate setting.
                contenu.LectureSeule = _dadsuStockee.Statut == Model.DeclarationDADSU.StatutDADSU.Envoyee;

                var key = PaieAssistantHelper.CurrentPageKey(this);

                // affiche
                _affichage(key);
                // The period navigator belongs to the employees page only;
                // _updateBoutonsNavigationPeriodes refines this after the page has loaded.
                _pnNavigateurPeriodes.Visible = key == _keySalaries;

                #region Emetteur

                if (key == _keyEmetteur)
                {
                    // There is at most one issuer. A null issuer leaves the grid with its
                    // empty-list text and the page with no main group.
                    var emetteur = _dadsuPaieManager.Dadsu.GetEmetteur();
                    if (_listeGauche.DataSource is not FEmetteur)
                    {
                        // unload de la liste sans raffraichir la grille car on va la recharger avec la bonne liste juste après
                        _unloadListe();

                        // liste à gauche
                        _listeGauche.ColumnAdd("RaisonSociale", "Raison sociale");

                        var emetteurs = new List<FEmetteur>();
                        if (emetteur != null)
                        {
                            emetteurs.Add(emetteur);
                        }
                        _listeGauche.DataSource = emetteurs;
                        _listeGauche.SetEmptyGridInfoText("Pas d'émetteur");
                        _listeGauche.RecordNavigator = false;
                    }

                    if (emetteur != null)
                    {
                        contenu.GroupePrincipal = emetteur.Groupe;
                    }
                    else
                    {
                        contenu.GroupePrincipal = null;
                    }
                }

                #endregion

                #region Déclaration

                else if (key == _keyDeclaration)
                {
                    // The declarations list comes straight from the manager. Only its first entry
                    // feeds the page, and an empty list gives a null group.
                    var declarations = _dadsuPaieManager.Dadsu.GetDeclarations();
                    if (_listeGauche.DataSource is not List<FDeclaration>)
                    {
                        // unload de la liste sans raffraichir la grille car on va la recharger avec la bonne liste juste après
                        _unloadListe();

                        // liste à gauche
                        _listeGauche.ColumnAdd("Nic", "NIC", 40);
                        _listeGauche.ColumnAdd("RaisonSociale", "Raison sociale");

                        _listeGauche.DataSource = declarations;
                        _listeGauche.SetEmptyGridInfoText("Pas d'établissement déclarant");
                        _listeGauche.RecordNavigator = false;
                    }

                    var declaration = declarations.Count > 0 ? declarations[0] : null;
                    if (declaration != null)
                    {
                        contenu.GroupePrincipal = declaration.Groupe;
                    }
                    else
                    {
                        contenu.GroupePrincipal = null;
                    }
                }

                #endregion

                #region Etablissements

                else if (key == _keyEtablissements)
                {
                    if (_listeGauche.DataSource is not List<FEtablissement>)
                    {
                        // unload de la liste sans raffraichir la grille car on va la recharger avec la bonne liste juste après
                        _unloadListe();

                        // liste à gauche
                        if (!_dadsuStockee.ImportV08R10)
                        {
                            _listeGauche.ColumnAdd("Code", null, 40);
                        }
                        _listeGauche.ColumnAdd("Nic", "NIC", 40);
                        _listeGauche.ColumnAdd("RaisonSociale", "Raison sociale");

                        // format conditionnel supplémentaire
                        _formatActive = true;

                        // The remembered index is saved before binding and restored afterwards, so
                        // whatever the binding does to the selection does not change which
                        // establishment is shown.
                        var indiceEtablissement = _indiceEtablissement;
                        _listeGauche.DataSource = _listeEtablissements;
                        _indiceEtablissement = indiceEtablissement;

                        _listeGauche.SetEmptyGridInfoText("Aucun établissement");
                        _listeGauche.RecordNavigator = true;
                        _listeGauche.SetRecordNavigatorText("Etablissement :| sur");
                    }

                    // A negative index means there are no establishments. The page's group and
                    // establishment are then left as they were.
                    if (_indiceEtablissement >= 0)
                    {
                        var etablissement = _listeEtablissements[_indiceEtablissement];
                        // GetRow can return null when the grid has no row for this object; the
                        // cursor then stays where it is.
                        var rrow = _listeGauche.GetRow(etablissement);
                        if (rrow != null)
                        {
                            _listeGauche.MoveTo(rrow);
                        }

                        if (etablissement != null)
                        {
                            contenu.GroupePrincipal = etablissement.Groupe;
                        }
                        else
                        {
                            contenu.GroupePrincipal = null;
                        }
                        ((FicheDADSU_Etablissement) contenu).Etablissement = etablissement;
                    }
                }

                #endregion

                #region Salaries

                else if (key == _keySalaries)
                {
                    // Built as a hierarchy: employees at the root, with two child tables bound
                    // through PeriodesActivite and PeriodesInactivite, so each employee expands
                    // into its activity periods and its inactivity periods.
                    if (_listeGauche.DataSource is not List<FSalarie>)
                    {
                        // unload de la liste sans raffraichir la grille car on va la recharger avec la bonne liste juste après
                        _unloadListe();

                        // liste à gauche
                        _listeGauche.ColumnAdd("Code", null, 50);
                        _listeGauche.ColumnAdd("Nom");
                        _listeGauche.ColumnAdd("Prenom", "Prénom");

                        // colonnes supplémentaires pour les périodes
                        _listeGauche.Hierarchical = true;

                        #region Activite

                        var gtActivite = new GridEXTable();
                        _listeGauche.ColumnAdd(gtActivite, "DateDebutAffichee", "Du");
                        _listeGauche.ColumnAdd(gtActivite, "DateFinAffichee", "Au");

                        gtActivite.DataMember = "PeriodesActivite";
                        gtActivite.TableHeader = Janus.Windows.GridEX.InheritableBoolean.False;
                        gtActivite.Caption = "Périodes d'activité";

                        _listeGauche.RootTable.ChildTables.Add(gtActivite);

                        #endregion

                        #region Inactivite

                        var gtInactivite = new GridEXTable();
                        _listeGauche.ColumnAdd(gtInactivite, "DateDebutAffichee", "Du");
                        _listeGauche.ColumnAdd(gtInactivite, "DateFinAffichee", "Au");

                        gtInactivite.DataMember = "PeriodesInactivite";
                        gtInactivite.TableHeader = Janus.Windows.GridEX.InheritableBoolean.False;
                        gtInactivite.Caption = "Périodes d'inactivité";

                        _listeGauche.RootTable.ChildTables.Add(gtInactivite);

                        #endregion

                        // The three indices are saved before binding and restored straight into
                        // the backing fields. Going through _indiceSalarie would clear both period
                        // indices if binding had changed it, and the selected period would be
                        // lost.
                        var indiceSalarie = _indiceSalarie;
                        var indiceActivite = _indiceActivite;
                        var indiceInactivite = _indiceInactivite;
                        _listeGauche.DataSource = _listeSalaries;
                        _valueIndiceSalarie = indiceSalarie;
                        _valueIndiceActivite = indiceActivite;
                        _valueIndiceInactivite = indiceInactivite;

                        _listeGauche.SetEmptyGridInfoText("Aucun salarié");
                        // On employer attestations the grid shows no record navigator; on other
                        // screens it counts employees.
                        if (_messageEnCours == Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur)
                        {
                            _listeGauche.RecordNavigator = false;
                        }
                        else
                        {
                            _listeGauche.RecordNavigator = true;
                            _listeGauche.SetRecordNavigatorText("Salarié :| sur");
                        }
                    }

                    // A negative employee index, which happens when the list is empty, leaves the
                    // page untouched.
                    if (_indiceSalarie >= 0)
                    {
                        var salarie = _listeSalaries[_indiceSalarie];
                        FSalariePeriodeActivite activite = null;
                        FSalariePeriodeInactivite inactivite = null;

                        if (_indiceActivite >= 0)
                        {
                            activite = _listeSalariesPeriodesActivites[_indiceActivite];
                        }
                        if (_indiceInactivite >= 0)
                        {
                            inactivite = _listeSalariesPeriodesInactivites[_indiceInactivite];
                        }
                        // The most specific selection wins: an activity period, then an inactivity
                        // period, then the employee. The index setters never leave both period
                        // indices set at the same time.
                        var aSelectionner = activite ?? (FAncetre) inactivite ?? salarie;
                        // The cursor moves only when it is not already on that object, so a
                        // selection the user just made in the grid is not repeated. The row
                        // reached is expanded so its children are visible.
                        if (_listeGauche.CurrentRow == null || _listeGauche.CurrentRow.DataRow != aSelectionner)
                        {
                            _listeGaucheMoveTo(aSelectionner);
                            var row = _listeGauche.CurrentRow;
                            if (row != null)
                            {
                                row.Expanded = true;
                            }
                        }

                        // The page's main group follows the same priority as the selected object.
                        if (activite != null)
                        {
                            contenu.GroupePrincipal = activite.Groupe;
                        }
                        else if (inactivite != null)
                        {
                            contenu.GroupePrincipal = inactivite.Groupe;
                        }
                        else if (salarie != null)
                        {
                            contenu.GroupePrincipal = salarie.Groupe;
                        }
                        else
                        {
                            contenu.GroupePrincipal = null;
                        }

                        ((FicheDADSU_Salarie)contenu).Salarie = salarie;
                        ((FicheDADSU_Salarie)contenu).Activite = activite;
                        ((FicheDADSU_Salarie)contenu).Inactivite = inactivite;
                    }
                }

                #endregion

                #region Honoraires

                else if (key == _keyHonoraires)
                {
                    // Same hierarchy pattern as the employees page: fee-paying establishments at
                    // the root, with their beneficiaries in one child table bound through
                    // BeneficiairesHonoraires.
                    if (_listeGauche.DataSource is not List<FEtablissementVersantHonoraires>)
                    {
                        // unload de la liste sans raffraichir la grille car on va la recharger avec la bonne liste juste après
                        _unloadListe();
                        
                        // liste à gauche
                        if (!_dadsuStockee.ImportV08R10)
                        {
                            _listeGauche.ColumnAdd("Code", null, 40);
                        }
                        _listeGauche.ColumnAdd("Nic", "NIC", 40);
                        _listeGauche.ColumnAdd("RaisonSociale", "Raison sociale");

                        // colonnes supplémentaires pour les périodes
                        _listeGauche.Hierarchical = true;

                        var gtHonoraire = new GridEXTable();
                        _listeGauche.ColumnAdd(gtHonoraire, "Siret", "SIRET");
                        _listeGauche.ColumnAdd(gtHonoraire, "Label", "Nom");

                        gtHonoraire.DataMember = "BeneficiairesHonoraires";
                        gtHonoraire.TableHeader = Janus.Windows.GridEX.InheritableBoolean.False;
                        gtHonoraire.Caption = "Bénéficiaires";

                        _listeGauche.RootTable.ChildTables.Add(gtHonoraire);

                        // Restored into the backing fields for the same reason as the employee
                        // indices: the payer setter would clear the beneficiary index.
                        var indiceEtablissementVersantHonoraires = _indiceEtablissementVersantHonoraires;
                        var indiceHonoraire = _indiceHonoraire;

                        _listeGauche.DataSource = _listeEtablissementsVersantHonoraires;
                        _valueIndiceEtablissementVersantHonoraires = indiceEtablissementVersantHonoraires;
                        _valueIndiceHonoraire = indiceHonoraire;

                        _listeGauche.SetEmptyGridInfoText("Aucun honoraire");
                        _listeGauche.RecordNavigator = true;
                        _listeGauche.SetRecordNavigatorText("Etablissement :| sur");
                    }

                    if (_indiceEtablissementVersantHonoraires >= 0)
                    {
                        var etablissement = _listeEtablissementsVersantHonoraires[_indiceEtablissementVersantHonoraires];
                        FBeneficiaireHonoraires honoraire = null;
                        if (_indiceHonoraire >= 0)
                        {
                            honoraire = _listeHonoraires[_indiceHonoraire];
                        }
                        // A beneficiary takes priority over its payer. Unlike the employees
                        // branch, the current row is expanded even when the cursor did not move.
                        var aSelectionner = (FAncetre) honoraire ?? etablissement;
                        if (_listeGauche.CurrentRow == null || _listeGauche.CurrentRow.DataRow != aSelectionner)
                        {
                            _listeGaucheMoveTo(aSelectionner);
                        }
                        var row = _listeGauche.CurrentRow;
                        if (row != null)
                        {
                            row.Expanded = true;
                        }

                        if (honoraire != null)
                        {
                            contenu.GroupePrincipal = honoraire.Groupe;
                        }
                        else if (etablissement != null)
                        {
                            contenu.GroupePrincipal = etablissement.Groupe;
                        }
                        else
                        {
                            contenu.GroupePrincipal = null;
                        }

                        ((FicheDADSU_Honoraires) contenu).Etablissement = etablissement;
                        ((FicheDADSU_Honoraires) contenu).Beneficiaire = honoraire;
                    }
                }
                #endregion

                else
                {
                    // Any other key unbinds the grid and clears the page's Id.
                    _listeGauche.DataSource = null;
                    _listeGauche.SetEmptyGridInfoText("");
                    contenu.Id = Guid.Empty;
                }
            }
            finally
            {
                _contenuLoading = false;
                Cursor.Current = saveCursor;
            }
        }

        /// <summary>
        /// Après le LoadFiche sur le contenu on doit dégriser les périodes si salariés
        /// </summary>
        private void _afterDesign()
        {
            // on bloque le rafraichissement fiche gauche/fiche de base
            if (_contenuLoading)
            {
                return;
            }
            var saveCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                
                // LoadFiche reads what _afterSelect has just assigned (group, establishment,
                // employee, period), so this call must follow _afterSelect, as it does in
                // _afficheContenu.
                if (PaieAssistantHelper.CurrentPageContenu(this) is DADSUFicheControl contenu)
                {
                    // charge la fiche associée au contenu en fonction du Guid qui est filé de la liste vers contenu
                    contenu.LoadFiche();

                    // boutons de navigation périodes
                    _updateBoutonsNavigationPeriodes();
                }
            }
            finally
            {
                Cursor.Current = saveCursor;
            }
        }

        /// <summary>
        /// on change de page courante si la page courante est inactive suite à la modification des données
        /// </summary>
        private void _changeCurrentPageSiInactive()
        {
            // Walks back from the current page towards the issuer (fees, employees,
            // establishments, declaration, issuer) until _estPageVisible accepts one. Issuer and
            // declaration are always accepted, so the walk always stops. Example: on the fees page
            // after a refresh that empties both beneficiaries and employees, it lands on
            // establishments if there are any, or else on the declaration page.
            var currentKey = PaieAssistantHelper.CurrentPageKey(this);
            var nextKey = currentKey;
            while (nextKey != null && !_estPageVisible(nextKey))
            {
                if (nextKey == _keyHonoraires)
                {
                    nextKey = _keySalaries;
                }
                else if (nextKey == _keySalaries)
                {
                    nextKey = _keyEtablissements;
                }
                else if (nextKey == _keyEtablissements)
                {
                    nextKey = _keyDeclaration;
                }
                else if (nextKey == _keyDeclaration)
                {
                    nextKey = _keyEmetteur;
                }
                else
                {
                    nextKey = null;
                }
            }
            if (nextKey != null && currentKey != nextKey)
            {
                _setPage(currentKey, nextKey);
            }
        }

        /// <summary>
        /// Méthode de synchronisation entre fiche principale et liste de gauche
        /// </summary>
        private void _afficheContenu()
        {
            // The full refresh used after any selection or data change: first leave a page that
            // has become empty, then push the data, then load the form. It does nothing during
            // OnLoad or while _afterSelect runs, which keeps the grid events it triggers from
            // re-entering.
            if (_formLoading || _contenuLoading)
            {
                return;
            }
            var saveCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                _changeCurrentPageSiInactive();
                _afterSelect(false);
                _afterDesign();
            }
            finally
            {
                Cursor.Current = saveCursor;
            }
        }

        #endregion

        #region Outils Enregistrement

        private bool _enregistre()
        {
            // Having nothing to save counts as success: no manager, no data, or no open
            // transaction.
            if (_dadsuPaieManager == null || _dadsuPaieManager.Dadsu == null)
            {
                return true;
            }
            if (!IsInTransaction)
            {
                return true;
            }
            // A validation failure returns before the reload flag is raised.
            if (!IsValid())
            {
                return false;
            }
            // Raised before the save is attempted, so callers reload even when the save then
            // returns false.
            _doRechargeAssistant = true;
            if (PaieAppelsMainManagerHelper.DADSU.EnregistrerDADSUClient(this, _dadsuPaieManager))
            {
                // Updates is reset only after a successful save.
                Updates = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reloads after a successful save, and also after a failed save once _enregistre has
        /// raised the flag; it returns true in both cases. It returns false only when saving failed
        /// and no reload is pending.
        /// </summary>
        private bool _traitementEnregistre()
        {
            if (_enregistre() || _doRechargeAssistant)
            {
                _rechargeAssistant();
                return true;
            }
            return false;
        }

        private bool _traitementEnregistreQuitte()
        {
            // Save-and-quit, and the base class's commit hook below, use _enregistre alone with no
            // reload.
            return _enregistre();
        }

        protected override bool SpecificCommitTransaction()
        {
            return _enregistre();
        }

        private bool _traitementAnnule()
        {
            // Cancel always reports success.
            if (_dadsuPaieManager != null)
            {
                var current = _dadsuPaieManager.Dadsu;
            }
            return true;
        }

        #endregion

        #region Synchronisation de la liste de gauche (indices) et de la fiche principale du contenu

        private void _initialiseEtablissements()
        {
            // Refills the list from the manager and sorts it by Code, using the nullable
            // comparison. The index is then clamped: negative becomes 0 when there are items, past
            // the end falls back to 0, and an empty list disables the ribbon button and sets -1.
            // Example: index 7 after a refresh that leaves 3 establishments becomes 0.
            _listeEtablissements.Clear();
            _listeEtablissements.AddRange(_dadsuPaieManager.Dadsu.GetAllEtablissements());
            _listeEtablissements.Sort((item1, item2) => PaieOutils.CompareNullableProperty(item1.Code, item2.Code));
            if (_indiceEtablissement < 0 && _listeEtablissements.Count > 0)
            {
                _indiceEtablissement = 0;
            }
            if (_indiceEtablissement > _listeEtablissements.Count - 1)
            {
                _indiceEtablissement = 0;
            }
            _btEtablissements.Enabled = _listeEtablissements.Count > 0;
            if (!_btEtablissements.Enabled)
            {
                _indiceEtablissement = -1;
            }
        }

        private void _initialiseSalaries()
        {
            // The indices are written through the properties, so the employee is clamped first,
            // and any change to it clears both period indices. Example: employee 4 with activity
            // 9, refreshed to 3 employees and 5 periods, gives employee 0 and no period. If
            // instead the employee stays valid and only activity 9 overflows, the activity index
            // becomes 0 and the employee moves to period 0's owner.
            _listeSalaries.Clear();
            _listeSalariesPeriodesActivites.Clear();
            _listeSalariesPeriodesInactivites.Clear();
            _listeSalaries.AddRange(_dadsuPaieManager.Dadsu.GetAllSalaries());
            _listeSalariesPeriodesActivites.AddRange(_dadsuPaieManager.Dadsu.GetAllSalariesPeriodesActivite());
            _listeSalariesPeriodesInactivites.AddRange(_dadsuPaieManager.Dadsu.GetAllSalariesPeriodesInactivite());

            if (_indiceSalarie < 0 && _listeSalaries.Count > 0)
            {
                _indiceSalarie = 0;
            }
            if (_indiceSalarie > _listeSalaries.Count - 1)
            {
                _indiceSalarie = 0;
            }
            // Period indices past the end of the reloaded lists fall back to the first period,
            // or to no selection when the list is empty.
            if (_indiceActivite > _listeSalariesPeriodesActivites.Count - 1)
            {
                _indiceActivite = _listeSalariesPeriodesActivites.Count > 0 ? 0 : -1;
            }
            if (_indiceInactivite > _listeSalariesPeriodesInactivites.Count - 1)
            {
                _indiceInactivite = _listeSalariesPeriodesInactivites.Count > 0 ? 0 : -1;
            }
            // With no employees the page button is disabled, and setting -1 also clears the period
            // indices.
            _btSalaries.Enabled = _listeSalaries.Count > 0;
            if (!_btSalaries.Enabled)
            {
                _indiceSalarie = -1;
            }
        }

        private void _initialiseHonoraires()
        {
            // The payer index is clamped like the other indices. The beneficiary index is either
            // kept or set to -1, never moved to another beneficiary. The fees button depends on
            // the number of beneficiaries, not payers. When it is disabled the payer index is
            // cleared, and its setter clears the beneficiary index as well.
            _listeEtablissementsVersantHonoraires.Clear();
            _listeHonoraires.Clear();
            _listeEtablissementsVersantHonoraires.AddRange(_dadsuPaieManager.Dadsu.GetAllEtablissementsVersantHonoraires());
            _listeHonoraires.AddRange(_dadsuPaieManager.Dadsu.GetAllBeneficiairesHonoraires());
            if (_indiceEtablissementVersantHonoraires < 0 && _listeEtablissementsVersantHonoraires.Count > 0)
            {
                _indiceEtablissementVersantHonoraires = 0;
            }
            if (_indiceEtablissementVersantHonoraires > _listeEtablissementsVersantHonoraires.Count - 1)
            {
                _indiceEtablissementVersantHonoraires = _listeEtablissementsVersantHonoraires.Count > 0 ? 0 : -1;
            }
            if (_indiceHonoraire < 0 && _listeHonoraires.Count > 0)
            {
                _indiceHonoraire = -1;
            }
            if (_indiceHonoraire > _listeHonoraires.Count - 1)
            {
                _indiceHonoraire = -1;
            }
            _btHonoraires.Enabled = _listeHonoraires.Count > 0;
            if (!_btHonoraires.Enabled)
            {
                _indiceEtablissementVersantHonoraires = -1;
            }
        }

        #region Indices

        /// <summary>
        /// Initialise le tableau de données principal
        /// </summary>
        private void _initialiseListes()
        {
            // The lists are the same List instances that may still be bound to the grid. Unloading
            // first forces the next _afterSelect to rebind; otherwise its type test would pass and
            // the grid would keep showing the old rows.
            _unloadListe();

            _initialiseEtablissements();
            _initialiseSalaries();
            _initialiseHonoraires();

            // The banner message states when the declaration has been sent and is no longer
            // editable, and is cleared otherwise.
            Message = _dadsuStockee.Statut == Model.DeclarationDADSU.StatutDADSU.Envoyee
                            ? "Déclaration envoyée / non modifiable"
                            : "";
        }

        /// <summary>
        /// Changing the employee clears both period indices; assigning the same value keeps them.
        /// </summary>
        private int _indiceSalarie
        {
            get => _valueIndiceSalarie;
            set 
            {
                if (_valueIndiceSalarie != value)
                {
                    _valueIndiceSalarie = value;
                    _valueIndiceActivite = -1;
                    _valueIndiceInactivite = -1;
                }
            }
        }

        /// <summary>
        /// Choosing an activity period clears any inactivity period and moves the employee index to
        /// that period's owner. The owner is written to the backing field so the employee setter
        /// does not clear the period just chosen. Example: period 3 owned by the employee at
        /// position 1 sets the employee index to 1. An out-of-range value such as -1 only clears
        /// both period fields.
        /// </summary>
        private int _indiceActivite
        {
            get => _valueIndiceActivite;
            set 
            {
                if (_valueIndiceActivite != value)
                {
                    _valueIndiceActivite = value;
                    _valueIndiceInactivite = -1;
                    if (value >= 0 && value < _listeSalariesPeriodesActivites.Count)
                    {
                        _valueIndiceSalarie = _listeSalaries.IndexOf(_listeSalariesPeriodesActivites[value].Salarie);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of _indiceActivite for inactivity periods: it clears the activity index and moves
        /// the employee index to the period's owner.
        /// </summary>
        private int _indiceInactivite
        {
            get => _valueIndiceInactivite;
            set 
            {
                if (_valueIndiceInactivite != value)
                {
                    _valueIndiceInactivite = value;
                    _valueIndiceActivite = -1;
                    if (value >= 0 && value < _listeSalariesPeriodesInactivites.Count)
                    {
                        _valueIndiceSalarie = _listeSalaries.IndexOf(_listeSalariesPeriodesInactivites[value].Salarie);
                    }
                }
            }
        }

        /// <summary>
        /// Changing the payer clears the beneficiary selection.
        /// </summary>
        private int _indiceEtablissementVersantHonoraires
        {
            get => _valueIndiceEtablissementVersantHonoraires;
            set 
            {
                if (_valueIndiceEtablissementVersantHonoraires != value)
                {
                    _valueIndiceEtablissementVersantHonoraires = value;
                    _valueIndiceHonoraire = -1;
                }
            }
        }

        /// <summary>
        /// Choosing a beneficiary moves the payer index to its payer through the backing field, so
        /// the payer setter does not clear the beneficiary just chosen.
        /// </summary>
        private int _indiceHonoraire
        {
            get => _valueIndiceHonoraire;
            set
            {
                if (_valueIndiceHonoraire != value)
                {
                    _valueIndiceHonoraire = value;
                    if (value >= 0 && value < _listeHonoraires.Count)
                    {
                        _valueIndiceEtablissementVersantHonoraires = _listeEtablissementsVersantHonoraires.IndexOf(_listeHonoraires[value].EtablissementVersantHonoraires);
                    }
                }
            }
        }
        #endregion

        #endregion

        #region Gestion des flèches de navigation ++ / - -

        private string _nextPage(string currentKey)
        {
            // On a list page with items left, it advances that page's index and returns the same
            // key, so the page stays. Otherwise it resets all three root indices to 0 and returns
            // null. Example: 4 establishments at index 3 cannot advance, so every index goes to 0.
            if (currentKey == _keyEtablissements && _indiceEtablissement < _listeEtablissements.Count - 1)
            {
                _indiceEtablissement++;
                return currentKey;
            }
            if (currentKey == _keySalaries && _indiceSalarie < _listeSalaries.Count - 1)
            {
                _indiceSalarie++;
                return currentKey;
            }
            if (currentKey == _keyHonoraires && _indiceEtablissementVersantHonoraires < _listeEtablissementsVersantHonoraires.Count - 1)
            {
                _indiceEtablissementVersantHonoraires++;
                return currentKey;
            }
            _indiceEtablissement = 0;
            _indiceSalarie = 0;
            _indiceEtablissementVersantHonoraires = 0;
            return null;
        }

        private string _previousPage(string currentKey)
        {
            // Mirror of _nextPage. An index of -1 is first set to the count, so the decrement
            // lands on the last item. Example: 5 employees at -1 gives 5, then 4. At index 0, or
            // on other pages, each index goes to its list's last position (-1 for an empty list)
            // and null is returned.
            if (currentKey == _keyEtablissements && _indiceEtablissement != 0)
            {
                if (_indiceEtablissement == -1)
                {
                    _indiceEtablissement = _listeEtablissements.Count;
                }
                _indiceEtablissement--;
                return currentKey;
            }
            if (currentKey == _keySalaries && _indiceSalarie != 0)
            {
                if (_indiceSalarie == -1)
                {
                    _indiceSalarie = _listeSalaries.Count;
                }
                _indiceSalarie--;
                return currentKey;
            }
            if (currentKey == _keyHonoraires && _indiceEtablissementVersantHonoraires != 0)
            {
                if (_indiceEtablissementVersantHonoraires == -1)
                {
                    _indiceEtablissementVersantHonoraires = _listeEtablissementsVersantHonoraires.Count;
                }
                _indiceEtablissementVersantHonoraires--;
                return currentKey;
            }
            _indiceEtablissement = _listeEtablissements.Count - 1;
            _indiceSalarie = _listeSalaries.Count - 1;
            _indiceEtablissementVersantHonoraires = _listeEtablissementsVersantHonoraires.Count - 1;
            return null;
        }

        private bool _estPageVisible(string currentKey)
        {
            // A list page counts as visible when its ribbon button is enabled, which the
            // _initialise methods set from the list counts. Issuer and declaration are always
            // visible.
            if (currentKey == _keyEtablissements)
            {
                return _btEtablissements.Enabled;
            }
            if (currentKey == _keySalaries)
            {
                return _btSalaries.Enabled;
            }
            if (currentKey == _keyHonoraires)
            {
                return _btHonoraires.Enabled;
            }
            return true;
        }

        /// <summary>
        /// Fonction qui positionne le curseur sur la ligne de la liste qui correspond à la fiche donnée
        /// </summary>
        /// <param name="fiche"></param>
        private void _listeGaucheMoveTo(FAncetre fiche)
        {
            // Searches every row of the grid, including child rows, for the row bound to this
            // object.
            _listeGaucheMoveTo(_listeGauche.GetRows(), fiche);
        }

        private bool _listeGaucheMoveTo(GridEXRow[] rows, FAncetre fiche)
        {
            // Depth-first and by reference: each row is checked first, then the rows of each of
            // its child tables. The cursor moves to the first match and true is returned; false
            // means nothing matched and the cursor did not move.
            foreach (var ligne in rows)
            {
                if (ligne.DataRow == fiche)
                {
                    _listeGauche.MoveTo(ligne);
                    return true;
                }
                if (ligne.Table != null)
                {
                    foreach (GridEXTable tableauEnfant in ligne.Table.ChildTables)
                    {
                        if (_listeGaucheMoveTo(ligne.GetChildRows(tableauEnfant), fiche))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Permet de rechercher les salariés ayant la même période que celle en cours de saisie en passant par PeriodeActivite et parcourant chaque salarié
        /// </summary>
        private void _btPeriodePrecedent_Click(object sender, EventArgs e)
        {
            // Moves the grid cursor to the previous period of the selected kind in the flat list,
            // which may belong to another employee. At the first period nothing happens. An
            // activity period is tried first, since the setters never leave both kinds selected.
            if (_indiceActivite >= 0)
            {
                if (_indiceActivite > 0)
                {
                    _listeGaucheMoveTo(_listeSalariesPeriodesActivites[_indiceActivite - 1]);
                }
            }
            else
            {
                if (_indiceInactivite >= 0)
                {
                    if (_indiceInactivite > 0)
                    {
                        _listeGaucheMoveTo(_listeSalariesPeriodesInactivites[_indiceInactivite - 1]);
                    }
                }
            }
        }

        private void _btPeriodeSuivante_Click(object sender, EventArgs e)
        {
            // Moves the cursor to the next period of the same kind; at the last period nothing
            // happens.
            if (_indiceActivite >= 0)
            {
                if (_indiceActivite < _listeSalariesPeriodesActivites.Count - 1)
                {
                    _listeGaucheMoveTo(_listeSalariesPeriodesActivites[_indiceActivite + 1]);
                }
            }
            else
            {
                if (_indiceInactivite >= 0)
                {
                    if (_indiceInactivite < _listeSalariesPeriodesInactivites.Count - 1)
                    {
                        _listeGaucheMoveTo(_listeSalariesPeriodesInactivites[_indiceInactivite + 1]);
                    }
                }
            }
        }
        #endregion

        #region Outils mAffichage navigation periodes

        /// <summary>
        /// Met à jour le panel "Navigation périodes" pour ne l'afficher que lorsqu'on est sur les périodes.
        /// On update les boutons Grisés et non grisés et on update le libellé
        /// </summary>
        private void _updateBoutonsNavigationPeriodes()
        {
            // Hidden unless the employees page is shown and a period is selected. The arrows are
            // enabled within the bounds of the flat list of the selected kind. Example: activity
            // index 0 of 3 enables next only.
            if (PaieAssistantHelper.CurrentPageKey(this) != _keySalaries || (_indiceActivite < 0 && _indiceInactivite < 0))
            {
                _pnNavigateurPeriodes.Visible = false; return;
            }
            if (_indiceActivite >= 0)
            {
                _pnNavigateurPeriodes.Visible = true;
                _lbNavigateurPeriodes.Text = "Périodes d'activités :";
                _btPeriodeSuivante.Enabled = _indiceActivite < this._listeSalariesPeriodesActivites.Count - 1;
                _btPeriodePrecedent.Enabled = _indiceActivite > 0;
            }
            else
            {
                _lbNavigateurPeriodes.Text = "Périodes d'inactivités :";
                _btPeriodeSuivante.Enabled = _indiceInactivite < this._listeSalariesPeriodesInactivites.Count - 1;
                _btPeriodePrecedent.Enabled = _indiceInactivite > 0;
            }
        }

        /// <summary>
        /// Permet de switcher entre les pages de la liste gauche de l'assistant dès que ion clique sur ses boutons.
        /// On Affecte la valeur du bouton au key. on appelle ensuite _setPage pour switcher entre les pages
        /// </summary>
        private void _setPage(string currentKey, string newKey)
        {
            // Selecting the page that is already current does nothing.
            if (currentKey != newKey)
            {
                PaieAssistantHelper.SelectPage(this, newKey);
            }
        }

        private void _btEmetteur_Click(object sender, CommandEventArgs e)
        {
            // Each page button only switches the page through _setPage.
            _setPage(PaieAssistantHelper.CurrentPageKey(this), _keyEmetteur);
        }

        private void _btDeclaration_Click(object sender, CommandEventArgs e)
        {
            _setPage(PaieAssistantHelper.CurrentPageKey(this), _keyDeclaration);
        }

        private void _btEtablissements_Click(object sender, CommandEventArgs e)
        {
            _setPage(PaieAssistantHelper.CurrentPageKey(this), _keyEtablissements);
        }

        private void _btSalaries_Click(object sender, CommandEventArgs e)
        {
            _setPage(PaieAssistantHelper.CurrentPageKey(this), _keySalaries);
        }

        private void _btHonoraires_Click(object sender, CommandEventArgs e)
        {
            _setPage(PaieAssistantHelper.CurrentPageKey(this), _keyHonoraires);
        }
        #endregion

        #region Evénements

        /// <summary>
        /// On affiche le contenu quand la liste gauche change
        /// </summary>
        private void _listeGauche_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while _afterSelect moves the cursor itself. Only record rows count, so group
            // or header rows do not change the selection.
            if (_contenuLoading)
            {
                return;
            }

            if (_listeGauche.CurrentRow != null && _listeGauche.CurrentRow.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                var key = PaieAssistantHelper.CurrentPageKey(this);
                if (key == _keyEtablissements)
                {
                    // IndexOf gives -1 when the row is not an establishment of the list.
                    _indiceEtablissement = _listeEtablissements.IndexOf(_listeGauche.CurrentRow.DataRow as FEtablissement);
                    _afficheContenu();
                }
                else if (key == _keySalaries)
                {
                    // Reset first, which also clears the period indices, so a row that is neither
                    // an employee nor a period leaves nothing selected. A period row then sets its
                    // own index, and that setter moves the employee index to the period's owner.
                    _indiceSalarie = -1;
                    var salarie = _listeGauche.CurrentRow.DataRow as FSalarie;
                    if (salarie != null)
                    {
                        _indiceSalarie = _listeSalaries.IndexOf(salarie);
                    }
                    else
                    {
                        var periodeActivite = _listeGauche.CurrentRow.DataRow as FSalariePeriodeActivite;
                        if (periodeActivite != null)
                        {
                            _indiceActivite = _listeSalariesPeriodesActivites.IndexOf(periodeActivite);
                        }
                        else
                        {
                            var periodeInactivite = _listeGauche.CurrentRow.DataRow as FSalariePeriodeInactivite;
                            if (periodeInactivite != null)
                            {
                                _indiceInactivite = _listeSalariesPeriodesInactivites.IndexOf(periodeInactivite);
                            }
                        }
                    }
                    _afficheContenu();
                }
                else if (key == _keyHonoraires)
                {
                    // Same pattern for fees: a payer row selects the payer; a beneficiary row
                    // selects the beneficiary, and its setter selects the payer as well.
                    _indiceEtablissementVersantHonoraires = -1;
                    var etab = _listeGauche.CurrentRow.DataRow as FEtablissementVersantHonoraires;
                    if (etab != null)
                    {
                        _indiceEtablissementVersantHonoraires = _listeEtablissementsVersantHonoraires.IndexOf(etab);
                    }
                    else
                    {
                        var honoraire = _listeGauche.CurrentRow.DataRow as FBeneficiaireHonoraires;
                        if (honoraire != null)
                        {
                            _indiceHonoraire = _listeHonoraires.IndexOf(honoraire);
                        }
                    }
                    _afficheContenu();
                }
            }
        }

        private void _switch(object clickedButton)
        {
            // Both Checked states are set from VueSimplifiee, so exactly one button stays checked,
            // whichever button was clicked and whatever CheckOnClick did to it.
            VueSimplifiee = (clickedButton == _btVueSimplifiee);
            _btVueComplete.Checked = !VueSimplifiee;
            _btVueSimplifiee.Checked = VueSimplifiee;

            // pour ménager un rafraichissement du Contenu : FicheSimplifiee => false
            var contenu = PaieAssistantHelper.CurrentPageContenu(this) as DADSUFicheControl;
            // Only the current page is told now; other pages receive the flag on their next
            // _afterSelect.
            if (contenu != null)
            {   
                contenu.FicheSimplifiee = _btVueSimplifiee.Checked;
            }
        }

        private void btVueComplete_Click(object sender, CommandEventArgs e)
        {
            _switch(sender);
        }

        private void btVueSimplifiee_Click(object sender, CommandEventArgs e)
        {
            _switch(sender);
        }
        #endregion

        #region Interface IAssistantDeclaration_FonctionRecherche

        public PaieForm FormControlesInternes { get; set; }

        /// <summary>Callback pour le FormSaisie d'une annexe d'erreur</summary>
        public void OnControlerClosed()
        {
            // Clearing the reference lets the next Contrôler click create a new error-list window.
            FormControlesInternes = null;
            BringToFront();
        }

        /// <summary>Fermeture du formsaisieannexe</summary>
        private void _fermeFormControlesInternes()
        {
            // Only closes a window that is still open; OnControlerClosed is what clears the
            // reference.
            if (FormControlesInternes != null && !FormControlesInternes.IsDisposed)
            {
                FormControlesInternes.Close();
            }
        }

        /// <summary>
        /// Synchronise le contenu avec la rubrique : le numero de la rubrique 
        /// permet d'identifier la fiche et d'afficher la fiche
        /// </summary>
        public void SynchroniseRubrique(RubriqueDonneePaie rubrique)
        {
            // Maps the field's source to a page. For row-level sources it finds the matching
            // object in the manager's data and sets that page's index through the properties, so
            // owners follow. Manual-sum control sources, and sources that no branch matches (the
            // key stays null), change nothing.
            var source = rubrique.Source;
            if (source != SourceDADSU_Cahier.CtlrlSommeManuel)
            {
                string key = null;
                if (source == SourceDADSU_Cahier.Emetteur || source == SourceDADSU_Cahier.Etablissement_TypeCodeAdherent_Emetteur)
                {
                    key = _keyEmetteur;
                }
                else
                {
                    if (source == SourceDADSU_Cahier.Declaration)
                    {
                        key = _keyDeclaration;
                    }
                    else
                    {
                        if (source == SourceDADSU_Cahier.Etablissement)
                        {
                            key = _keyEtablissements;
                            // If the establishment is not found, the previous index is kept.
                            var etablissement = this._dadsuPaieManager.Dadsu.FindEtablissement(rubrique);
                            if (etablissement != null)
                            {
                                _indiceEtablissement = _listeEtablissements.IndexOf(etablissement);
                            }
                        }
                        else
                        {
                            if (source == SourceDADSU_Cahier.Salarie)
                            {
                                key = _keySalaries;
                                var salarie = this._dadsuPaieManager.Dadsu.FindSalarie(rubrique);
                                if (salarie != null)
                                {
                                    this._indiceSalarie = _listeSalaries.IndexOf(salarie);
                                }
                            }
                            else
                            {
                                if (source == SourceDADSU_Cahier.SalariePeriodeActivite_General
                                    || source == SourceDADSU_Cahier.SalariePeriodeActivite_Emploi
                                    || source == SourceDADSU_Cahier.SalariePeriodeActivite_Exposition
                                    || source == SourceDADSU_Cahier.SalariePeriodeActivite_Remuneration)
                                {
                                    key = _keySalaries;
                                    var periodeActiviteSelectionnee = this._dadsuPaieManager.Dadsu.FindSalariePeriodeActivite(rubrique);
                                    // A period that is not found gives -1, which clears the period
                                    // selection and keeps the employee index as it was.
                                    _indiceActivite = _listeSalariesPeriodesActivites.IndexOf(periodeActiviteSelectionnee);
                                }
                                else
                                {
                                    if (source == SourceDADSU_Cahier.SalariePeriodeInactivite)
                                    {
                                        key = _keySalaries;
                                        var periodeInactiviteSelectionnee = this._dadsuPaieManager.Dadsu.FindSalariePeriodeInactivite(rubrique);
                                        _indiceInactivite = _listeSalariesPeriodesInactivites.IndexOf(periodeInactiviteSelectionnee);
                                    }
                                    else
                                    {
                                        if (source == SourceDADSU_Cahier.EtablissementVersantHonoraires)
                                        {
                                            key = _keyHonoraires;
                                            var etablissementVersantSelectionne = this._dadsuPaieManager.Dadsu.FindEtablissementVersantHonoraires(rubrique);
                                            _indiceEtablissementVersantHonoraires = _listeEtablissementsVersantHonoraires.IndexOf(etablissementVersantSelectionne);
                                        }
                                        else
                                        {
                                            if (source == SourceDADSU_Cahier.HonoraireBeneficiaire)
                                            {
                                                key = _keyHonoraires;
                                                var beneficiaireSelectionne = this._dadsuPaieManager.Dadsu.FindBeneficiaireHonoraires(rubrique);
                                                _indiceHonoraire = _listeHonoraires.IndexOf(beneficiaireSelectionne);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (key != null)
                {
                    // A field hidden in the simplified view forces the full view before the page
                    // is shown.
                    if (!rubrique.VisibleResume
                        && VueSimplifiee)
                    {
                        VueSimplifiee = false;
                    }
                    if (PaieAssistantHelper.CurrentPageKey(this) != key)
                    {
                        _setPage(PaieAssistantHelper.CurrentPageKey(this), key);
                    }
                    // Runs even when the page did not change, so the new indices reach the page
                    // before it positions itself on the field.
                    _afficheContenu();
                    var contenu = PaieAssistantHelper.CurrentPageContenu(this) as DADSUFicheControl;
                    contenu.SynchroniseRubrique(rubrique);
                    BringToFront();
                    Activate();
                }
            }
        }
        #endregion

        #region Annexe d'anomalies

        /// <summary>
        /// toutes les exceptions sont remontées dans le bandeau message
        /// </summary>
        private void _btControler_Click(object sender, CommandEventArgs e)
        {
            // Only one error-list window exists at a time: an existing one is brought to the
            // front, and a new one is created only after OnControlerClosed has cleared the
            // reference.
            if (FormControlesInternes == null)
            {
                FormControlesInternes = new DADSUListeErreurs(_dadsuPaieManager, _messageEnCours, this, PaieOwnerForm);
                FormControlesInternes.Show();
            }
            FormControlesInternes.BringToFront();
        }

        private void _fermeFormsControles()
        {   
            // Closes both control windows: the internal error list and the external control form.
            _fermeFormControlesInternes();
            _fermeFormControleDADSUCTL();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The control windows are closed before the base class handles the close, even if that
            // handling then cancels it.
            _fermeFormsControles();
            base.OnClosing(e);
        }

        /// <summary>Sélection d'un message DADS-U</summary>
        private void comboBoxCommand1_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast expects SelectedValue to hold a MessageDADSU. Choosing the same message
            // again does nothing; a new one only refreshes the display.
            var message = (Model.DeclarationDADSU.MessageDADSU)_cbMessageDADSU.ComboBox.SelectedValue;

            if (_dadsuPaieManager.Dadsu != null && _messageEnCours != message)
            {
                _messageEnCours = message;
                _afficheContenu();
            }
        }

        /// <summary>Bouton d'envoi d'une dadsu (csv, lcr, email...)</summary>
        private void BtEnvoyer_Click(object sender, CommandEventArgs e)
        {
            // The assistant reloads only when the reload flag is set and DialogResult is still
            // None.
            SaisieDADSUHelper.EnvoieDADSU(this, CurrentPaieMainManager, _dadsuStockee, _messageEnCours, true, _blocage);
            if (_doRechargeAssistant && DialogResult == DialogResult.None) _rechargeAssistant();
        }

        #endregion

        #region Interface IAssistantDeclaration_FonctionRecherche

        /// <summary> Gère l'ouverture du formulaire de recherche </summary>
        public PaieForm FormRecherche { get; set; }

        public bool Recherche_VueSimplifiee => VueSimplifiee;

        /// <summary>Callback pour le FormRecherche</summary>
        public void OnRechercheClosed()
        {
            FormRecherche = null;
            BringToFront();
        }

        /// <summary>Synchronisation du formulaire appelant (aller vers la case à cocher pour annulation par exemple) </summary>
        public bool SynchroniseRubrique(string numero)
        {
            // The current page must be a DADSUFicheControl; the page itself finds the field by its
            // number.
            var ret = (PaieAssistantHelper.CurrentPageContenu(this) as DADSUFicheControl).SynchroniseRubrique(numero);
            BringToFront();
            Activate();
            return ret;
        }
        #endregion

        #region Outils

        public void RechargeAssistantSiNecessaire()
        {
            // Lets callers outside this form trigger a pending reload.
            if (_doRechargeAssistant)
            {
                _rechargeAssistant();
            }
        }

        /// <summary>
        /// Recharge la déclaration et réinitialise l'assistant
        /// </summary>
        private void _rechargeAssistant()
        {
            // Closes the control windows first, since they hold the old manager. It then fetches
            // the record again by id, builds a new manager for the current message, refills the
            // lists and refreshes the page. Indices survive wherever they are still in range,
            // because of the clamping in the _initialise methods. The flag is cleared last.
            _fermeFormsControles();

            _dadsuStockee = CurrentPaieMainManager.DeclarationDADSUManager.GetDADSUByPK(_dadsuStockee.InstanceId);
            _dadsuPaieManager = SaisieDADSUHelper.ChargeDADSUClient(this, _dadsuStockee, _messageEnCours, _blocage);

            // initialiser les listes
            _initialiseListes();

            // initialiser toutes les pages
            _afficheContenu();

            _doRechargeAssistant = false;
        }

        /// <summary> "Régénérer la déclaration" </summary>
        private void _btRegenerer_Click(object sender, CommandEventArgs e)
        {
            // Every tool command follows the same pattern: reload on success, or when an earlier
            // step has raised the reload flag.
            if (PaieAppelsMainManagerHelper.DADSU.RegenererDADSU(this, CurrentPaieMainManager, _dadsuStockee, false, false, _blocage)
                || _doRechargeAssistant)
            {
                _rechargeAssistant();
            }
        }

        /// <summary>"Actualiser les données"</summary>
        private void _btActualiser_Click(object sender, CommandEventArgs e)
        {
            if (PaieAppelsMainManagerHelper.DADSU.ActualiserDADSU(this, CurrentPaieMainManager, _dadsuStockee.InstanceId, _dadsuStockee.MotifDepot, _blocage)
                || _doRechargeAssistant)
            {
                _rechargeAssistant();
            }
        }

        /// <summary>
        /// "Actualiser les salariés ciblés" - "Actualiser les salariés" 
        /// Remarque : Pour l'actualisation par salarié, les etablissements seront actualisés également des changements de salarié 
        /// peuvent amener à un changement d'établissement
        /// </summary>
        private void _btActualiserSalaries_Click(object sender, CommandEventArgs e)
        {
            // AllowClose must return true before any data-changing dialog opens. The employee
            // shown on the page, looked up by its code, preselects the dialog. The trailing check
            // reloads when the flag was raised without a successful refresh.
            if (!AllowClose()) { return; }

            // salarié de départ
            var fSalarie = PaieAssistantHelper.CurrentPageContenu(this) as FicheDADSU_Salarie;
            ISalarie salarieSelectionne = null;
            if (fSalarie != null && fSalarie.Salarie != null) salarieSelectionne = CurrentPaieMainManager.SalariesManager.GetSalarieBySK(fSalarie.Salarie.Code);

            using (var listeUI = new ListeSalarieSelection(_dadsuPaieManager.Dadsu, _dadsuStockee, salarieSelectionne, "Salariés à actualiser", this))
            {
                if (listeUI.ShowDialog() == DialogResult.OK && listeUI.HasSelection)
                {
                    if (PaieAppelsMainManagerHelper.DADSU.ActualiserDADSU(this, CurrentPaieMainManager, _dadsuStockee, listeUI.IdSalariesSelectionnes, _blocage))
                        _rechargeAssistant();
                }
            }
            if (_doRechargeAssistant)
            {
                _rechargeAssistant();
            }
        }

        /// <summary>
        /// "Recalcul des montants"
        /// </summary>
        private void _btRecalculMontants(object sender, CommandEventArgs e)
        {
            // Recalculates amounts for the whole declaration by its id, then reloads on success or
            // when a reload is pending.
            if (PaieAppelsMainManagerHelper.DADSU.RecalculMontantsDADSU(this, CurrentPaieMainManager, _dadsuStockee.InstanceId, _blocage)
                || _doRechargeAssistant)
            {
                _rechargeAssistant();
            }
        }
        #endregion

        #region Import depuis CSV

        private void _ddImportEtablissements_Click(object sender, CommandEventArgs e)
        {
            // ImportCSV receives the class to import, the stored record and the live manager; the
            // assistant reloads afterwards on success or when a reload is pending.
            if (PaieAppelsMainManagerHelper.DADSU.ImportCSV(Velnefen.ImportPaie.FlatFileImport.MainImportHelper.ClassToImport.FEtablissement, _dadsuStockee, _dadsuPaieManager, this)
                || _doRechargeAssistant)
            {
                _rechargeAssistant();
            }
        }

        private void _ddImportSalaries_Click(object sender, CommandEventArgs e)
        {
            if (PaieAppelsMainManagerHelper.DADSU.ImportCSV(Velnefen.ImportPaie.FlatFileImport.MainImportHelper.ClassToImport.FSalarie, _dadsuStockee, _dadsuPaieManager, this)
                || _doRechargeAssistant)
            {
                _rechargeAssistant();
            }
        }
        #endregion

        #region Edition

        /// <summary>
        /// Lance l'impression du document sélectionné.
        /// </summary>
        /// <remarks>
        /// Actuellement, seul le contrôle AED est proposé à l'impression via
        /// un seul bouton. De fait le traitement associé est inconditionnel.
        /// </remarks> 
        private void BtCmdImprimerSeul_Click(object sender, CommandEventArgs e)
        {
            // Prints only on the employer attestation screen, which is the only screen where this
            // button is visible.
            if (_ecranMessage == Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur)
            {
                EditionDADSU.Imprime(this, EditionDADSU.TypeRapportEnum.ControleAED, _dadsuPaieManager);
            }
        }

        /// <summary> Affiche l'aperçu avant impression du bilan DADSU. </summary>
        private void _btImprimerRapportDADSU_Click(object sender, CommandEventArgs e)
        {
            // Each print entry passes its report type and the current manager to
            // EditionDADSU.Imprime.
            EditionDADSU.Imprime(this, EditionDADSU.TypeRapportEnum.RapportDADSU, _dadsuPaieManager);
        }

        /// <summary> Affiche l'aperçu avant impression du contrôle des montants DADS-U. </summary>
        private void _ddCmdImprimerControleMontants_Click(object sender, CommandEventArgs e)
        {
            EditionDADSU.Imprime(this, EditionDADSU.TypeRapportEnum.ControleMontantsDADSU, _dadsuPaieManager);
        }

        /// <summary> Affiche l'aperçu avant impression du bilan AED. </summary>
        private void _ddCmdImprimerControleAED_Click(object sender, CommandEventArgs e)
        {
            EditionDADSU.Imprime(this, EditionDADSU.TypeRapportEnum.ControleAED, _dadsuPaieManager);
        }

        /// <summary> Affiche l'aperçu avant impression du contrôle des montants de paie. </summary>
        private void _ddCmdImprimerMontantsPaie_Click(object sender, CommandEventArgs e)
        {
            EditionDADSU.Imprime(this, EditionDADSU.TypeRapportEnum.ControleMontantsPaie, _dadsuPaieManager);
        }

        /// <summary> Affiche l'aperçu avant impression du comparateur DADS-U paie. </summary>
        private void _ddCmdImprimerComparateurDADSU_Click(object sender, CommandEventArgs e)
        {
            EditionDADSU.Imprime(this, EditionDADSU.TypeRapportEnum.ComparateurDADSU, _dadsuPaieManager);
        }

        /// <summary> Affiche l'aperçu avant impression de la synthèse des rémunérations déclarées dans la DADS-U. </summary>
        private void _ddCmdImprimerSyntheseDADSU_Click(object sender, CommandEventArgs e)
        {
            EditionDADSU.Imprime(this, EditionDADSU.TypeRapportEnum.SyntheseDADSU, _dadsuPaieManager);
        }

        /// <summary> Affiche l'aperçu avant impression pour préparer les courriers Net imposable. </summary>
        private void _ddCmdImprimerCourrierNetImposable_Click(object sender, CommandEventArgs e)
        {
            EditionDADSU.Imprime(this, EditionDADSU.TypeRapportEnum.CourrierNetImposable, _dadsuPaieManager);
        }
        #endregion

        #region Evenements & salariés

        /// <summary>Sélection du ou des salariés concernés par l'action de création d'évènement(s).</summary>
        private void _btEvenements_Click(object sender, CommandEventArgs e)
        {
            if (!AllowClose()) { return; }

            // The page's employee, looked up by code, preselects the events dialog; with no
            // employee on the page, nothing is preselected.
            var fSalarie = PaieAssistantHelper.CurrentPageContenu(this) as FicheDADSU_Salarie;
            Model.DeclarationDADSU.ISalarieDADSU sal = null;
            if (fSalarie != null && fSalarie.Salarie != null)
            {
                var sa = CurrentPaieMainManager.SalariesManager.GetSalarieBySK(fSalarie.Salarie.Code);
                if (sa != null)
                {
                    sal = sa.SalarieDADSU;
                }
            }
            using (var form = new ListeSalariesEvenementsDADSU(_dadsuPaieManager.Dadsu, _dadsuStockee, sal, this))
            {
                form.ShowDialog();

                if (form.SalarieEstModifie)
                {
                    // Modified employee codes become instance ids in the same order. A code that
                    // is no longer found leaves Guid.Empty in its slot. Example: two modified
                    // codes, the second unknown, give that first employee's id followed by
                    // Guid.Empty. The refresh then runs once for all of them.
                    var count = form.ListeCodeSalarieModifie.Count;
                    var table = new Guid[count];
                    for (var i = 0; i < count; i++)
                    {
                        var codeSalarie = form.ListeCodeSalarieModifie[i];
                        var salarie = CurrentPaieMainManager.SalariesManager.GetSalarieBySK(codeSalarie);
                        table[i] = salarie != null ? salarie.InstanceId : Guid.Empty;
                    }
                    if (PaieAppelsMainManagerHelper.DADSU.ActualiserDADSU(this, CurrentPaieMainManager, this._dadsuStockee, table, _blocage))
                    {
                        _rechargeAssistant();
                    }
                }
            }
            if (_doRechargeAssistant)
            {
                _rechargeAssistant();
            }
        }

        private void _btSelectionSalaries_Click(object sender, CommandEventArgs e)
        {
            if (!AllowClose()) { return; }

            using (var form = new FicheDADSU_SelectionSalariesV2(_dadsuPaieManager.Dadsu, this, _blocage))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The refresh runs only when the dialog returned OK and reports a changed
                    // selection; null is passed instead of a list of employee ids.
                    if (form.SelectionModifiee && PaieAppelsMainManagerHelper.DADSU.ActualiserDADSU(this, CurrentPaieMainManager, _dadsuStockee.InstanceId, null, _blocage))
                    {
                        _rechargeAssistant();
                    }
                }
            }
            if (_doRechargeAssistant)
            {
                _rechargeAssistant();
            }
        }

        private void _btSelectionEtablissements_Click(object sender, CommandEventArgs e)
        {
            if (!AllowClose()) return;

            using (var form = new FicheDADSU_SelectionEtablissements(_dadsuPaieManager.Dadsu, this))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Same rule as for employees: refresh only on OK with a changed selection.
                    if (form.SelectionModifiee 
                        && PaieAppelsMainManagerHelper.DADSU.ActualiserDADSU(this, CurrentPaieMainManager, _dadsuStockee.InstanceId, null, _blocage))
                    {
                        _rechargeAssistant();
                    }
                }
            }
            if (_doRechargeAssistant)
            {
                _rechargeAssistant();
            }
        }

        private void _btSelectionHonoraires_Click(object sender, CommandEventArgs e)
        {
            if (!AllowClose())
            {
                return;
            }

            using (var form = new FicheDADSU_SelectionHonoraires(_dadsuPaieManager.Dadsu, this))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    if (form.SelectionModifiee
                        && PaieAppelsMainManagerHelper.DADSU.ActualiserDADSU(this, CurrentPaieMainManager, _dadsuStockee.InstanceId, null, _blocage))
                    {
                        _rechargeAssistant();
                    }
                }
            }
            if (_doRechargeAssistant)
            {
                _rechargeAssistant();
            }
        }

        public void AffichePeriodes(SourceDADSU_Cahier source)
        {
            // Public entry point for pages. AllowClose must return true before the period editor
            // opens.
            if (!AllowClose())
            {
                return;
            }
            _affichePeriodes(source);
        }

        private void _affichePeriodes(SourceDADSU_Cahier source)
        {
            // _indiceSalarie must point at a valid employee here. After edits, only that employee
            // is refreshed, and the reload flag is raised so the trailing check rebuilds the
            // assistant.
            var salarie = _listeSalaries[_indiceSalarie];
            using (var form = new FicheSalariePeriodesDADSU(salarie, _dadsuPaieManager.Dadsu, source, this))
            {
                form.ShowDialog();
                if (form.PeriodesModifiees)
                {
                    var sal = CurrentPaieMainManager.SalariesManager.GetSalarieBySK(salarie.Code);
                    if (PaieAppelsMainManagerHelper.DADSU.ActualiserDADSU(this, CurrentPaieMainManager, _dadsuStockee, new Guid[] { sal.InstanceId }, _blocage))
                    {
                        _doRechargeAssistant = true;
                    }
                }
            }
            if (_doRechargeAssistant)
            {
                _rechargeAssistant();
            }
        }

        private void _btPeriodes_Click(object sender, CommandEventArgs e)
        {
            if (!this.AllowClose()) { return; }

            // Only acts on the employees page, and opens the editor on the general activity
            // section.
            if (PaieAssistantHelper.CurrentPageKey(this) != _keySalaries) { return; }
            var ficheSalarie = _listeSalaries[_indiceSalarie];
            if (ficheSalarie == null) { return; }

            _affichePeriodes(SourceDADSU_Cahier.SalariePeriodeActivite_General);
        }
        #endregion

        #region Controles DADSU_CTL

        private void _btDADSUCtl_Click(object sender, CommandEventArgs e)
        {
            if (!AllowClose()) return;

            // A pending reload is done first, so the external control receives the current stored
            // record.
            if (_doRechargeAssistant) _rechargeAssistant();
            SaisieDADSUHelper.ControleDADSUCTL(this, CurrentPaieMainManager, _dadsuStockee, _blocage);
        }

        private void _fermeFormControleDADSUCTL()
        {
            SaisieDADSUHelper.FermeFormControleDADSUCTL();
        }
        #endregion

        #region Boutons Périodes

        private void _btPeriodeSuivante_MouseEnter(object sender, EventArgs e)
        {
            // Each arrow image is grey when its button is disabled, highlighted on hover, and
            // plain otherwise. The EnabledChanged handlers keep the grey state in step when
            // _updateBoutonsNavigationPeriodes toggles the arrows.
            _btPeriodeSuivante.Image = !_btPeriodeSuivante.Enabled ? CstImages.SuivantGrise_24x17 : CstImages.SuivantHot_24x17;
        }

        private void _btPeriodeSuivante_MouseLeave(object sender, EventArgs e)
        {
            _btPeriodeSuivante.Image = !_btPeriodeSuivante.Enabled ? CstImages.SuivantGrise_24x17 : CstImages.Suivant_24x17;
        }

        private void _btPeriodeSuivante_EnabledChanged(object sender, EventArgs e)
        {
            _btPeriodeSuivante.Image = !_btPeriodeSuivante.Enabled ? CstImages.SuivantGrise_24x17 : CstImages.Suivant_24x17;
        }

        private void _btPeriodePrecedent_MouseEnter(object sender, EventArgs e)
        {
            _btPeriodePrecedent.Image = !_btPeriodePrecedent.Enabled ? CstImages.PrecedentGrise_24x17 : CstImages.PrecedentHot_24x17;
        }

        private void _btPeriodePrecedent_MouseLeave(object sender, EventArgs e)
        {
            _btPeriodePrecedent.Image = !_btPeriodePrecedent.Enabled ? CstImages.PrecedentGrise_24x17 : CstImages.Precedent_24x17;
        }

        private void _btPeriodePrecedent_EnabledChanged(object sender, EventArgs e)
        {
            _btPeriodePrecedent.Image = !_btPeriodePrecedent.Enabled ? CstImages.PrecedentGrise_24x17 : CstImages.Precedent_24x17;
        }
        #endregion

        #region Précédente / Suivante

        private void _btDeclarationPrecedente_Click(object sender, EventArgs e)
        {
            _changeDeclarationCourante(-1);
        }

        private void _btDeclarationSuivante_Click(object sender, EventArgs e)
        {
            _changeDeclarationCourante(1);
        }

        private int _indiceDeclaration(Guid idDadsu)
        {
            // Returns -1 without a batch, or when the id is not part of it.
            if (_listeIdDadsu != null)
            {
                return _listeIdDadsu.IndexOf(idDadsu);
            }
            return -1;
        }

        private void _changeDeclarationCourante(int deplacement)
        {
            // Only for employer attestations opened with a batch. Control windows are closed
            // first, even when the move turns out to be out of range. Example: ids a, b, c with b
            // current and +1 moves to c; from c, +1 gives 3 and nothing happens.
            if (_messageEnCours == Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur && _listeIdDadsu != null)
            {
                _fermeFormsControles();

                var indiceSuivant = _indiceDeclaration(_dadsuStockee.InstanceId) + deplacement;
                if (indiceSuivant >= 0 && indiceSuivant < _listeIdDadsu.Count)
                {
                    // AllowClose must return true before leaving the current declaration.
                    if (!AllowClose())
                    {
                        return;
                    }
                    var idDadsu = _listeIdDadsu[indiceSuivant];
                    var dadsuAModifier = CurrentPaieMainManager.DeclarationDADSUManager.GetDADSUByPK(idDadsu);
                    if (dadsuAModifier != null)
                    {
                        // passage en Open si autorisé
                        if (!DeclarationsHelper.EchangeBlocagePosteClient(TypeTraitementPourBlocageEnum.AppelAssistantDADSU2, _blocage, idDadsu, CurrentPaieMainManager))
                        {
                            PaieMessageBoxHelper.PaieMessageBox(this, _blocage.Message);
                            return;
                        }
                        // The new declaration is opened in multi-declaration mode. If opening
                        // fails, the assistant closes; otherwise the lists, the page and the
                        // arrows are rebuilt in that order.
                        if (!_ouvreDadsu(idDadsu, false, false, true))
                        {
                            Close();
                            return;
                        }
                        _initialiseListes();
                        _afficheContenu();
                        _updateBoutonsNavigationDeclarations();
                    }
                }
            }
        }

        private void _updateBoutonsNavigationDeclarations()
        {
            // Previous is enabled above index 0 and next below the last index. If the current id
            // is not in the batch (-1), previous is off and next is on.
            if (_messageEnCours == Model.DeclarationDADSU.MessageDADSU.AttestationEmployeur && _listeIdDadsu != null)
            {
                var indiceCourant = _indiceDeclaration(_dadsuStockee.InstanceId);
                _btDeclarationPrecedente.Enabled = (indiceCourant > 0);
                _btDeclarationSuivante.Enabled = (indiceCourant < _listeIdDadsu.Count - 1);
            }
        }
        #endregion

        #region Ouverture modale

        /// <summary>
        /// Affiche l'annexe d'erreur en appelé par le bouton (pleine page) du formulaire contrôle AED ouvert après l'envoi des dadsu-csv
        /// Ce formulaire navigue à disposition à travers les dadsu csv... On peut y faire des corrections.
        /// </summary>
        /// <param name="modeOuverture"></param>
        /// <param name="listeIdDadsu"></param>
        /// <param name="idDadsu"></param>
        /// <param name="uneSeuleDeclarationDemandee"></param>
        /// <param name="ecranMessage"></param>
        /// <param name="owner"></param>
        public static void AfficheModale_OuvrePlusieursDeclarations(
            PaieAssistantHelper.ModeOuvertureEnum modeOuverture,
            List<Guid> listeIdDadsu,
            Guid idDadsu,
            bool uneSeuleDeclarationDemandee,
            Model.DeclarationDADSU.MessageDADSU ecranMessage,
            PaieForm owner,
            Blocage blocage)
        {
            // Each static opener builds the assistant with its own flags and shows it modally; the
            // using block disposes it afterwards. ShowDialog is skipped for an assistant that was
            // disposed during construction.
            using (var editionControles = new AssistantDADSU(false, modeOuverture, listeIdDadsu, idDadsu, ecranMessage, false, uneSeuleDeclarationDemandee, owner, blocage))
            {
                if (editionControles != null && !editionControles.IsDisposed)
                {
                    editionControles.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Après import, si un des ests égalité avec une précédente DADSU faire passer l'assistant dadsu en mode réparation cohérence avec proprity
        /// </summary>
        /// <param name="modeOuverture"></param>
        /// <param name="idDadsu"></param>
        /// <param name="ecranMessage"></param>
        /// <param name="owner"></param>
        public static void AfficheModale_ModeReparation(
            PaieAssistantHelper.ModeOuvertureEnum modeOuverture,
            Guid idDadsu, 
            Model.DeclarationDADSU.MessageDADSU ecranMessage, 
            PaieForm owner,
            Blocage blocage)
        {
            // Duplicate-repair mode: no batch, a single declaration, and no declaration navigation
            // buttons.
            using (var editionControles = new AssistantDADSU(true, modeOuverture, null, idDadsu, ecranMessage, false, true, owner, blocage))
            {
                if (editionControles != null && !editionControles.IsDisposed)
                {
                    editionControles.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Crée l'enveloppe DADSU par défaut reprenant tous les salariés et tous les établissements, on applique les sélections salariés et établissements avant d'ouvrir l'assistant
        /// </summary>
        /// <param name="modeOuverture"></param>
        /// <param name="idDadsu"></param>
        /// <param name="ecranMessage"></param>
        /// <param name="owner"></param>
        public static void AfficheModale_ApresCreation(
            PaieAssistantHelper.ModeOuvertureEnum modeOuverture,
            Guid idDadsu, 
            Model.DeclarationDADSU.MessageDADSU ecranMessage, 
            PaieForm owner,
            Blocage blocage)
        {
            // Opens right after creation: suiteCreation is passed to the opening helper.
            using (var editionControles = new AssistantDADSU(false, modeOuverture, null, idDadsu, ecranMessage, true, true, owner, blocage))
            {
                if (editionControles != null && !editionControles.IsDisposed)
                {
                    editionControles.ShowDialog();
                }
            }
        }

        /// <summary>
        /// On ouvre le formulaire contrôle AED puis le bouton (pleine page) vers l'assistant annexe d'erreur avec précédente/suivante
        /// </summary>
        /// <param name="modeOuverture"></param>
        /// <param name="idDadsu"></param>
        /// <param name="ecranMessage"></param>
        /// <param name="owner"></param>
        public static void AfficheModale_OuvreUneDeclaration(
            PaieAssistantHelper.ModeOuvertureEnum modeOuverture,
            Guid idDadsu,
            Model.DeclarationDADSU.MessageDADSU ecranMessage,
            PaieForm owner,
            Blocage blocage)
        {
            // Plain single-declaration opening, with no repair and no creation follow-up.
            using (var editionControles = new AssistantDADSU(false, modeOuverture, null, idDadsu, ecranMessage, false, true, owner, blocage))
            {
                if (editionControles != null && !editionControles.IsDisposed)
                {
                    editionControles.ShowDialog();
                }
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Container for components created in InitializeComponent; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private RibbonGroup _gpDeclaration;
        private ButtonCommand _btDeclaration;
        private ButtonCommand _btEtablissements;
        private ButtonCommand _btSalaries;
        private ButtonCommand _btHonoraires;
        private RibbonGroup _gpEnvoi;
        private ButtonCommand _btControler;
        private PaieGrille _listeGauche;
        private RibbonGroup _gpAffichage;
        private ButtonCommand _btVueComplete;
        private ButtonCommand _btVueSimplifiee;
        private SeparatorCommand separatorCommand1;
        private ButtonGroup _btGpVue;
        private ComboBoxCommand _cbMessageDADSU;
        private ButtonCommand _btRegenerer;
        private DropDownCommand _btImporter;
        private SeparatorCommand separatorCommand3;
        private ButtonCommand _btEmetteur;
        private DropDownCommand _ddImportEtablissements;
        private DropDownCommand _ddImportSalaries;
        internal RibbonGroup GpDonnees;
        internal ButtonCommand BtEnvoyer;
        internal RibbonGroup GpOutils;
        private ButtonCommand _btSelectionEtablissements;
        private ButtonCommand _btDADSUCtl;
        private DropDownCommand _ddCmdsImprimer;
        private DropDownCommand _ddCmdImprimerDeclarationDadsu;
        private DropDownCommand _ddCmdImprimerControleMontantsDadsu;
        private DropDownCommand _ddCmdImprimerControleAED;
        private DropDownCommand _ddCmdImprimerControleMontantsPaie;
        private DropDownCommand _ddCmdImprimerComparateurDADSU;
        private DropDownCommand _ddCmdImprimerSyntheseDADSU;
        private DropDownCommand _ddCmdImprimerCourrierNetImposable;
        private ButtonCommand BtCmdImprimerSeul;
        private DropDownCommand _ddCmdsActualiser;
        private DropDownCommand _ddCmdActualiserTotal;
        private DropDownCommand _ddCmdActualiserSalarie;
        private DropDownCommand _ddCmdRecalculMontants;
        private FlowLayoutPanel _pnNavigateurPeriodes;
        private PaieLabelNew _lbNavigateurPeriodes;
        private PictureBox _btPeriodeSuivante;
        private PictureBox _btPeriodePrecedent;
        private PaieButton _btDeclarationSuivante;
        private PaieButton _btDeclarationPrecedente;
        private ButtonCommand _btSelectionHonoraires;
        private DropDownCommand _btMenuSalaries;
        private DropDownCommand _btSelectionSalaries;
        private DropDownCommand _btSelectionEvenements;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the five ribbon groups (Déclaration, Données, Envoi, Affichage, Outils), the left
        /// grid, the period navigator panel and the declaration navigation buttons, and wires every
        /// handler used above. PnActions, PnGaucheContenu, Ribbon and BtFermer belong to the base
        /// form and are only adjusted here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssistantDADSU));
            Janus.Windows.GridEX.GridEXLayout listeGaucheLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._gpDeclaration = new RibbonGroup();
            this._btEmetteur = new ButtonCommand();
            this._btDeclaration = new ButtonCommand();
            this._btEtablissements = new ButtonCommand();
            this._btSalaries = new ButtonCommand();
            this._btHonoraires = new ButtonCommand();
            this._gpEnvoi = new RibbonGroup();
            this.BtCmdImprimerSeul = new ButtonCommand();
            this._ddCmdsImprimer = new DropDownCommand();
            this._ddCmdImprimerDeclarationDadsu = new DropDownCommand();
            this._ddCmdImprimerControleMontantsDadsu = new DropDownCommand();
            this._ddCmdImprimerControleAED = new DropDownCommand();
            this._ddCmdImprimerControleMontantsPaie = new DropDownCommand();
            this._ddCmdImprimerComparateurDADSU = new DropDownCommand();
            this._ddCmdImprimerCourrierNetImposable = new DropDownCommand();
            this._btControler = new ButtonCommand();
            this._btDADSUCtl = new ButtonCommand();
            this.BtEnvoyer = new ButtonCommand();
            this._listeGauche = new PaieGrille();
            this._gpAffichage = new RibbonGroup();
            this._btGpVue = new ButtonGroup();
            this._btVueSimplifiee = new ButtonCommand();
            this._btVueComplete = new ButtonCommand();
            this._cbMessageDADSU = new ComboBoxCommand();
            this.separatorCommand1 = new SeparatorCommand();
            this.GpOutils = new RibbonGroup();
            this._ddCmdsActualiser = new DropDownCommand();
            this._ddCmdActualiserTotal = new DropDownCommand();
            this._ddCmdActualiserSalarie = new DropDownCommand();
            this._ddCmdRecalculMontants = new DropDownCommand();
            this._btRegenerer = new ButtonCommand();
            this._btImporter = new DropDownCommand();
            this._ddImportEtablissements = new DropDownCommand();
            this._ddImportSalaries = new DropDownCommand();
            this.separatorCommand3 = new SeparatorCommand();
            this.GpDonnees = new RibbonGroup();
            this._btMenuSalaries = new DropDownCommand();
            this._btSelectionSalaries = new DropDownCommand();
            this._btSelectionEvenements = new DropDownCommand();
            this._btSelectionEtablissements = new ButtonCommand();
            this._btSelectionHonoraires = new ButtonCommand();
            this._pnNavigateurPeriodes = new FlowLayoutPanel();
            this._lbNavigateurPeriodes = new PaieLabelNew();
            this._btPeriodePrecedent = new PictureBox();
            this._btPeriodeSuivante = new PictureBox();
            this._btDeclarationSuivante = new PaieButton();
            this._ddCmdImprimerSyntheseDADSU = new DropDownCommand();
            this._btDeclarationPrecedente = new PaieButton();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).BeginInit();
            this.PnActions.SuspendLayout();
            this.PnGaucheContenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._listeGauche)).BeginInit();
            this._pnNavigateurPeriodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._btPeriodePrecedent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btPeriodeSuivante)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonTab
            // 
            this.RibbonTab.Groups.AddRange(new RibbonGroup[] {
                this._gpDeclaration,
                this.GpDonnees,
                this._gpEnvoi,
                this._gpAffichage,
                this.GpOutils});
            // 
            // PnDroiteContenu
            // 
            this.PnDroiteContenu.Size = new System.Drawing.Size(564, 228);
            // 
            // Ribbon
            // 
            this.Ribbon.ControlBoxMenu.SuperTipSettings.ImageListProvider = this.Ribbon.ControlBoxMenu;
            this.Ribbon.ShowQuickCustomizeMenu = false;
            this.Ribbon.Size = new System.Drawing.Size(821, 92);
            this.Ribbon.SuperTipComponent.AutoPopDelay = 2000;
            this.Ribbon.SuperTipComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Ribbon.SuperTipComponent.ImageList = null;
            // 
            // PnActions
            // 
            this.PnActions.Controls.Add(this._btDeclarationSuivante);
            this.PnActions.Controls.Add(this._btDeclarationPrecedente);
            this.PnActions.Location = new System.Drawing.Point(0, 264);
            this.PnActions.Size = new System.Drawing.Size(841, 50);
            this.PnActions.Controls.SetChildIndex(this.BtFermer, 0);
            this.PnActions.Controls.SetChildIndex(this._btDeclarationPrecedente, 0);
            this.PnActions.Controls.SetChildIndex(this._btDeclarationSuivante, 0);
            // 
            // BtFermer
            // 
            this.BtFermer.Location = new System.Drawing.Point(13526, 15);
            this.BtFermer.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnGaucheContenu
            // 
            this.PnGaucheContenu.Controls.Add(this._listeGauche);
            this.PnGaucheContenu.Controls.Add(this._pnNavigateurPeriodes);
            this.PnGaucheContenu.Size = new System.Drawing.Size(243, 228);
            // 
            // _gpDeclaration
            // 
            this._gpDeclaration.AllowAutoSizeItems = false;
            this._gpDeclaration.Commands.AddRange(new CommandBase[] {
                this._btEmetteur,
                this._btDeclaration,
                this._btEtablissements,
                this._btSalaries,
                this._btHonoraires});
            this._gpDeclaration.DialogButtonSuperTipSettings.ImageListProvider = this._gpDeclaration;
            this._gpDeclaration.Key = "gpDeclaration";
            this._gpDeclaration.Name = "_gpDeclaration";
            this._gpDeclaration.SuperTipSettings.ImageListProvider = this._gpDeclaration;
            this._gpDeclaration.Text = "Déclaration";
            // 
            // _btEmetteur
            // 
            this._btEmetteur.Key = "btEmetteur";
            this._btEmetteur.Name = "_btEmetteur";
            this._btEmetteur.SuperTipSettings.ImageListProvider = this._btEmetteur;
            this._btEmetteur.Text = "Emetteur";
            this._btEmetteur.Click += new CommandEventHandler(this._btEmetteur_Click);
            // 
            // _btDeclaration
            // 
            this._btDeclaration.Key = "btDeclaration";
            this._btDeclaration.Name = "_btDeclaration";
            this._btDeclaration.SuperTipSettings.ImageListProvider = this._btDeclaration;
            this._btDeclaration.Text = "Déclaration";
            this._btDeclaration.Click += new CommandEventHandler(this._btDeclaration_Click);
            // 
            // _btEtablissements
            // 
            this._btEtablissements.Key = "btEtablissements";
            this._btEtablissements.Name = "_btEtablissements";
            this._btEtablissements.SuperTipSettings.ImageListProvider = this._btEtablissements;
            this._btEtablissements.Text = "Etablissements";
            this._btEtablissements.Click += new CommandEventHandler(this._btEtablissements_Click);
            // 
            // _btSalaries
            // 
            this._btSalaries.Key = "btSalaries";
            this._btSalaries.Name = "_btSalaries";
            this._btSalaries.SuperTipSettings.ImageListProvider = this._btSalaries;
            this._btSalaries.Text = "Salariés";
            this._btSalaries.Click += new CommandEventHandler(this._btSalaries_Click);
            // 
            // _btHonoraires
            // 
            this._btHonoraires.Key = "btHonoraires";
            this._btHonoraires.Name = "_btHonoraires";
            this._btHonoraires.SuperTipSettings.ImageListProvider = this._btHonoraires;
            this._btHonoraires.Text = "Honoraires";
            this._btHonoraires.Click += new CommandEventHandler(this._btHonoraires_Click);
            // 
            // _gpEnvoi
            // 
            this._gpEnvoi.AllowAutoSizeItems = false;
            this._gpEnvoi.Commands.AddRange(new CommandBase[] {
                this.BtCmdImprimerSeul,
                this._ddCmdsImprimer,
                this._btControler,
                this._btDADSUCtl,
                this.BtEnvoyer});
            this._gpEnvoi.DialogButtonSuperTipSettings.ImageListProvider = this._gpEnvoi;
            this._gpEnvoi.Key = "gpEnvoi";
            this._gpEnvoi.Name = "_gpEnvoi";
            this._gpEnvoi.SuperTipSettings.ImageListProvider = this._gpEnvoi;
            this._gpEnvoi.Text = "Envoi";
            // 
            // BtCmdImprimerSeul
            // 
            this.BtCmdImprimerSeul.Key = "BtCmdImprimerSeul";
            this.BtCmdImprimerSeul.Name = "BtCmdImprimerSeul";
            this.BtCmdImprimerSeul.SuperTipSettings.ImageListProvider = this.BtCmdImprimerSeul;
            this.BtCmdImprimerSeul.Text = "Imprimer";
            this.BtCmdImprimerSeul.Click += new CommandEventHandler(this.BtCmdImprimerSeul_Click);
            // 
            // _ddCmdsImprimer
            // 
            this._ddCmdsImprimer.Commands.AddRange(new CommandBase[] {
                this._ddCmdImprimerDeclarationDadsu,
                this._ddCmdImprimerControleMontantsDadsu,
                this._ddCmdImprimerControleAED,
                this._ddCmdImprimerControleMontantsPaie,
                this._ddCmdImprimerComparateurDADSU,
                this._ddCmdImprimerSyntheseDADSU,
                this._ddCmdImprimerCourrierNetImposable});
            this._ddCmdsImprimer.Key = "dropDownCommand1";
            this._ddCmdsImprimer.Name = "_ddCmdsImprimer";
            this._ddCmdsImprimer.SuperTipSettings.ImageListProvider = this._ddCmdsImprimer;
            this._ddCmdsImprimer.Text = "Imprimer";
            // 
            // _ddCmdImprimerDeclarationDadsu
            // 
            this._ddCmdImprimerDeclarationDadsu.Key = "dropDownCommand2";
            this._ddCmdImprimerDeclarationDadsu.Name = "_ddCmdImprimerDeclaration";
            this._ddCmdImprimerDeclarationDadsu.SuperTipSettings.ImageListProvider = this._ddCmdImprimerDeclarationDadsu;
            this._ddCmdImprimerDeclarationDadsu.Text = "Edition globale";
            this._ddCmdImprimerDeclarationDadsu.Click += new CommandEventHandler(this._btImprimerRapportDADSU_Click);
            // 
            // _ddCmdImprimerControleMontantsDadsu
            // 
            this._ddCmdImprimerControleMontantsDadsu.Key = "_ddCmdImprimerControleMontants";
            this._ddCmdImprimerControleMontantsDadsu.Name = "_ddCmdImprimerControleMontants";
            this._ddCmdImprimerControleMontantsDadsu.SuperTipSettings.ImageListProvider = this._ddCmdImprimerControleMontantsDadsu;
            this._ddCmdImprimerControleMontantsDadsu.Text = "Contrôle montants DADS-U";
            this._ddCmdImprimerControleMontantsDadsu.Click += new CommandEventHandler(this._ddCmdImprimerControleMontants_Click);
            // 
            // _ddCmdImprimerControleAED
            // 
            this._ddCmdImprimerControleAED.Key = "_ddCmdImprimerControleAED";
            this._ddCmdImprimerControleAED.Name = "_ddCmdImprimerControleAED";
            this._ddCmdImprimerControleAED.SuperTipSettings.ImageListProvider = this._ddCmdImprimerControleAED;
            this._ddCmdImprimerControleAED.Text = "Contrôle Attestation Employeur";
            this._ddCmdImprimerControleAED.Click += new CommandEventHandler(this._ddCmdImprimerControleAED_Click);
            // 
            // _ddCmdImprimerControleMontantsPaie
            // 
            this._ddCmdImprimerControleMontantsPaie.Key = "dropDownCommand1";
            this._ddCmdImprimerControleMontantsPaie.Name = "_ddCmdImprimerMontantsPaie";
            this._ddCmdImprimerControleMontantsPaie.SuperTipSettings.ImageListProvider = this._ddCmdImprimerControleMontantsPaie;
            this._ddCmdImprimerControleMontantsPaie.Text = "Contrôle montants Paie";
            this._ddCmdImprimerControleMontantsPaie.Click += new CommandEventHandler(this._ddCmdImprimerMontantsPaie_Click);
            // 
            // _ddCmdImprimerComparateurDADSU
            // 
            this._ddCmdImprimerComparateurDADSU.Key = "_ddCmdImprimerComparateurDADSU";
            this._ddCmdImprimerComparateurDADSU.Name = "_ddCmdImprimerComparateurDADSU";
            this._ddCmdImprimerComparateurDADSU.SuperTipSettings.ImageListProvider = this._ddCmdImprimerComparateurDADSU;
            this._ddCmdImprimerComparateurDADSU.Text = "Comparateur DADS-U";
            this._ddCmdImprimerComparateurDADSU.Click += new CommandEventHandler(this._ddCmdImprimerComparateurDADSU_Click);
            // 
            // _ddCmdImprimerCourrierNetImposable
            // 
            this._ddCmdImprimerCourrierNetImposable.Key = "_ddCmdImprimerCourrierNetImposable";
            this._ddCmdImprimerCourrierNetImposable.Name = "_ddCmdImprimerCourrierNetImposable";
            this._ddCmdImprimerCourrierNetImposable.SuperTipSettings.ImageListProvider = this._ddCmdImprimerCourrierNetImposable;
            this._ddCmdImprimerCourrierNetImposable.Text = "Courrier Net imposable";
            this._ddCmdImprimerCourrierNetImposable.Click += new CommandEventHandler(this._ddCmdImprimerCourrierNetImposable_Click);
            // 
            // _btControler
            // 
            this._btControler.Key = "btControler";
            this._btControler.Name = "_btControler";
            this._btControler.SuperTipSettings.ImageListProvider = this._btControler;
            this._btControler.Text = "Contrôler";
            this._btControler.Click += new CommandEventHandler(this._btControler_Click);
            // 
            // _btDADSUCtl
            // 
            this._btDADSUCtl.Key = "btDADSUCtl";
            this._btDADSUCtl.Name = "_btDADSUCtl";
            this._btDADSUCtl.SuperTipSettings.ImageListProvider = this._btDADSUCtl;
            this._btDADSUCtl.Text = "Dadsu-ctl";
            this._btDADSUCtl.Click += new CommandEventHandler(this._btDADSUCtl_Click);
            // 
            // BtEnvoyer
            // 
            this.BtEnvoyer.Key = "btEnvoyer";
            this.BtEnvoyer.Name = "BtEnvoyer";
            this.BtEnvoyer.SuperTipSettings.ImageListProvider = this.BtEnvoyer;
            this.BtEnvoyer.Text = "Envoyer";
            this.BtEnvoyer.Click += new CommandEventHandler(this.BtEnvoyer_Click);
            // 
            // _listeGauche
            // 
            this._listeGauche.Actions = PaieGrille.PaieAction.Aucune;
            this._listeGauche.AutoFit = true;
            this._listeGauche.BuiltInTextsData = resources.GetString("_listeGauche.BuiltInTextsData");
            this._listeGauche.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            this._listeGauche.ColumnAutoResize = true;
            listeGaucheLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._listeGauche.DesignTimeLayout = listeGaucheLayout;
            this._listeGauche.Dock = DockStyle.Fill;
            this._listeGauche.GroupByBoxVisible = false;
            this._listeGauche.Location = new System.Drawing.Point(1, 1);
            this._listeGauche.Name = "_listeGauche";
            this._listeGauche.Size = new System.Drawing.Size(240, 203);
            this._listeGauche.TabIndex = 0;
            this._listeGauche.SelectionChanged += new EventHandler(this._listeGauche_SelectionChanged);
            // 
            // _gpAffichage
            // 
            this._gpAffichage.AllowAutoSizeItems = false;
            this._gpAffichage.CenterItems = true;
            this._gpAffichage.Commands.AddRange(new CommandBase[] {
                this._btGpVue,
                this._cbMessageDADSU});
            this._gpAffichage.DialogButtonSuperTipSettings.ImageListProvider = this._gpAffichage;
            this._gpAffichage.Key = "gpAffichage";
            this._gpAffichage.Name = "_gpAffichage";
            this._gpAffichage.SuperTipSettings.ImageListProvider = this._gpAffichage;
            this._gpAffichage.Text = "Affichage";
            // 
            // _btGpVue
            // 
            this._btGpVue.Commands.AddRange(new CommandBase[] {
                this._btVueSimplifiee,
                this._btVueComplete});
            this._btGpVue.Key = "btGpVue";
            this._btGpVue.Name = "_btGpVue";
            // 
            // _btVueSimplifiee
            // 
            this._btVueSimplifiee.Checked = true;
            this._btVueSimplifiee.CheckOnClick = true;
            this._btVueSimplifiee.Key = "VueSimplifiee";
            this._btVueSimplifiee.Name = "_btVueSimplifiee";
            this._btVueSimplifiee.SizeStyle = CommandSizeStyle.Small;
            this._btVueSimplifiee.SuperTipSettings.ImageListProvider = this._btVueSimplifiee;
            this._btVueSimplifiee.Text = "Vue simplifiée";
            this._btVueSimplifiee.Click += new CommandEventHandler(this.btVueSimplifiee_Click);
            // 
            // _btVueComplete
            // 
            this._btVueComplete.CheckOnClick = true;
            this._btVueComplete.Key = "VueComplete";
            this._btVueComplete.Name = "_btVueComplete";
            this._btVueComplete.SizeStyle = CommandSizeStyle.Small;
            this._btVueComplete.SuperTipSettings.ImageListProvider = this._btVueComplete;
            this._btVueComplete.Text = "Vue complète";
            this._btVueComplete.Click += new CommandEventHandler(this.btVueComplete_Click);
            // 
            // _cbMessageDADSU
            // 
            this._cbMessageDADSU.ComboBox.Location = new System.Drawing.Point(768, 42);
            this._cbMessageDADSU.ComboBox.Name = "";
            this._cbMessageDADSU.ComboBox.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this._cbMessageDADSU.ComboBox.Office2007CustomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this._cbMessageDADSU.ComboBox.Size = new System.Drawing.Size(100, 20);
            this._cbMessageDADSU.ComboBox.TabIndex = 0;
            this._cbMessageDADSU.ComboBox.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            this._cbMessageDADSU.ComboBox.SelectedIndexChanged += new EventHandler(this.comboBoxCommand1_ComboBox_SelectedIndexChanged);
            this._cbMessageDADSU.Key = "MessageDADSU";
            this._cbMessageDADSU.Name = "_cbMessageDADSU";
            this._cbMessageDADSU.SuperTipSettings.ImageListProvider = this._cbMessageDADSU;
            this._cbMessageDADSU.Text = "Filtre";
            // 
            // separatorCommand1
            // 
            this.separatorCommand1.Key = "separatorCommand1";
            this.separatorCommand1.Name = "separatorCommand1";
            // 
            // GpOutils
            // 
            this.GpOutils.AllowAutoSizeItems = false;
            this.GpOutils.Commands.AddRange(new CommandBase[] {
                this._ddCmdsActualiser,
                this._btRegenerer});
            this.GpOutils.DialogButtonSuperTipSettings.ImageListProvider = this.GpOutils;
            this.GpOutils.Key = "gpOutils";
            this.GpOutils.Name = "GpOutils";
            this.GpOutils.SuperTipSettings.ImageListProvider = this.GpOutils;
            this.GpOutils.Text = "Outils";
            // 
            // _ddCmdsActualiser
            // 
            this._ddCmdsActualiser.Commands.AddRange(new CommandBase[] {
                this._ddCmdActualiserTotal,
                this._ddCmdActualiserSalarie,
                this._ddCmdRecalculMontants});
            this._ddCmdsActualiser.Key = "ddCmdsActualiser";
            this._ddCmdsActualiser.Name = "_ddCmdsActualiser";
            this._ddCmdsActualiser.SuperTipSettings.ImageListProvider = this._ddCmdsActualiser;
            this._ddCmdsActualiser.Text = "Actualiser";
            // 
            // _ddCmdActualiserTotal
            // 
            this._ddCmdActualiserTotal.Key = "ddCmdActualiserTotal";
            this._ddCmdActualiserTotal.Name = "_ddCmdActualiserTotal";
            this._ddCmdActualiserTotal.SuperTipSettings.ImageListProvider = this._ddCmdActualiserTotal;
            this._ddCmdActualiserTotal.Text = "Totale";
            this._ddCmdActualiserTotal.Click += new CommandEventHandler(this._btActualiser_Click);
            // 
            // _ddCmdActualiserSalarie
            // 
            this._ddCmdActualiserSalarie.Key = "ddCmdActualiserSalarie";
            this._ddCmdActualiserSalarie.Name = "_ddCmdActualiserSalarie";
            this._ddCmdActualiserSalarie.SuperTipSettings.ImageListProvider = this._ddCmdActualiserSalarie;
            this._ddCmdActualiserSalarie.Text = "Par salariés";
            this._ddCmdActualiserSalarie.Click += new CommandEventHandler(this._btActualiserSalaries_Click);
            // 
            // _ddCmdRecalculMontants
            // 
            this._ddCmdRecalculMontants.Key = "ddCmdRecalculMontants";
            this._ddCmdRecalculMontants.Name = "_ddCmdRecalculMontants";
            this._ddCmdRecalculMontants.SuperTipSettings.ImageListProvider = this._ddCmdRecalculMontants;
            this._ddCmdRecalculMontants.Text = "Recalcul des montants";
            this._ddCmdRecalculMontants.Click += new CommandEventHandler(this._btRecalculMontants);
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
                this._ddImportEtablissements,
                this._ddImportSalaries});
            this._btImporter.Key = "Importer";
            this._btImporter.Name = "_btImporter";
            this._btImporter.SuperTipSettings.ImageListProvider = this._btImporter;
            this._btImporter.Text = "Importer";
            // 
            // _ddImportEtablissements
            // 
            this._ddImportEtablissements.Key = "dropDownCommand1";
            this._ddImportEtablissements.Name = "_ddImportEtablissements";
            this._ddImportEtablissements.SuperTipSettings.ImageListProvider = this._ddImportEtablissements;
            this._ddImportEtablissements.Text = "Etablissements";
            this._ddImportEtablissements.Click += new CommandEventHandler(this._ddImportEtablissements_Click);
            // 
            // _ddImportSalaries
            // 
            this._ddImportSalaries.Key = "dropDownCommand2";
            this._ddImportSalaries.Name = "_ddImportSalaries";
            this._ddImportSalaries.SuperTipSettings.ImageListProvider = this._ddImportSalaries;
            this._ddImportSalaries.Text = "Salariés";
            this._ddImportSalaries.Click += new CommandEventHandler(this._ddImportSalaries_Click);
            // 
            // separatorCommand3
            // 
            this.separatorCommand3.Key = "separatorCommand3";
            this.separatorCommand3.Name = "separatorCommand3";
            // 
            // GpDonnees
            // 
            this.GpDonnees.AllowAutoSizeItems = false;
            this.GpDonnees.Commands.AddRange(new CommandBase[] {
                this._btMenuSalaries,
                this._btSelectionEtablissements,
                this._btSelectionHonoraires,
                this.separatorCommand1,
                this._btImporter});
            this.GpDonnees.DialogButtonSuperTipSettings.ImageListProvider = this.GpDonnees;
            this.GpDonnees.Key = "gpDonnees";
            this.GpDonnees.Name = "GpDonnees";
            this.GpDonnees.SuperTipSettings.ImageListProvider = this.GpDonnees;
            this.GpDonnees.Text = "Données";
            // 
            // _btMenuSalaries
            // 
            this._btMenuSalaries.Commands.AddRange(new CommandBase[] {
                this._btSelectionSalaries,
                this._btSelectionEvenements});
            this._btMenuSalaries.Key = "dropDownCommand1";
            this._btMenuSalaries.Name = "_btMenuSalaries";
            this._btMenuSalaries.SizeStyle = CommandSizeStyle.Small;
            this._btMenuSalaries.SuperTipSettings.ImageListProvider = this._btMenuSalaries;
            this._btMenuSalaries.Text = "Salariés";
            // 
            // _btSelectionSalaries
            // 
            this._btSelectionSalaries.Key = "dropDownCommand1";
            this._btSelectionSalaries.Name = "_btSelectionSalaries";
            this._btSelectionSalaries.SuperTipSettings.ImageListProvider = this._btSelectionSalaries;
            this._btSelectionSalaries.Text = "Sélection";
            this._btSelectionSalaries.Click += new CommandEventHandler(this._btSelectionSalaries_Click);
            // 
            // _btSelectionEvenements
            // 
            this._btSelectionEvenements.Key = "btSelectionEvenements";
            this._btSelectionEvenements.Name = "_btSelectionEvenements";
            this._btSelectionEvenements.SuperTipSettings.ImageListProvider = this._btSelectionEvenements;
            this._btSelectionEvenements.Text = "Evènements";
            this._btSelectionEvenements.Click += new CommandEventHandler(this._btEvenements_Click);
            // 
            // _btSelectionEtablissements
            // 
            this._btSelectionEtablissements.Key = "btSelectionEtablissements";
            this._btSelectionEtablissements.Name = "_btSelectionEtablissements";
            this._btSelectionEtablissements.SizeStyle = CommandSizeStyle.Small;
            this._btSelectionEtablissements.SuperTipSettings.ImageListProvider = this._btSelectionEtablissements;
            this._btSelectionEtablissements.Text = "Etablissements";
            this._btSelectionEtablissements.Click += new CommandEventHandler(this._btSelectionEtablissements_Click);
            // 
            // _btSelectionHonoraires
            // 
            this._btSelectionHonoraires.Key = "btSelectionHonoraires";
            this._btSelectionHonoraires.Name = "_btSelectionHonoraires";
            this._btSelectionHonoraires.SizeStyle = CommandSizeStyle.Small;
            this._btSelectionHonoraires.SuperTipSettings.ImageListProvider = this._btSelectionHonoraires;
            this._btSelectionHonoraires.Text = "Honoraires";
            this._btSelectionHonoraires.Click += new CommandEventHandler(this._btSelectionHonoraires_Click);
            // 
            // _pnNavigateurPeriodes
            // 
            this._pnNavigateurPeriodes.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            this._pnNavigateurPeriodes.Controls.Add(this._lbNavigateurPeriodes);
            this._pnNavigateurPeriodes.Controls.Add(this._btPeriodePrecedent);
            this._pnNavigateurPeriodes.Controls.Add(this._btPeriodeSuivante);
            this._pnNavigateurPeriodes.Dock = DockStyle.Bottom;
            this._pnNavigateurPeriodes.Location = new System.Drawing.Point(1, 204);
            this._pnNavigateurPeriodes.Name = "_pnNavigateurPeriodes";
            this._pnNavigateurPeriodes.Size = new System.Drawing.Size(240, 22);
            this._pnNavigateurPeriodes.TabIndex = 0;
            // 
            // _lbNavigateurPeriodes
            // 
            this._lbNavigateurPeriodes.AutoSize = true;
            this._lbNavigateurPeriodes.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbNavigateurPeriodes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbNavigateurPeriodes.ForeColor = System.Drawing.Color.Black;
            this._lbNavigateurPeriodes.Location = new System.Drawing.Point(3, 3);
            this._lbNavigateurPeriodes.Margin = new Padding(3);
            this._lbNavigateurPeriodes.Name = "_lbNavigateurPeriodes";
            this._lbNavigateurPeriodes.Size = new System.Drawing.Size(50, 13);
            this._lbNavigateurPeriodes.TabIndex = 0;
            this._lbNavigateurPeriodes.Text = "Période :";
            this._lbNavigateurPeriodes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _btPeriodePrecedent
            // 
            this._btPeriodePrecedent.Location = new System.Drawing.Point(59, 3);
            this._btPeriodePrecedent.Name = "_btPeriodePrecedent";
            this._btPeriodePrecedent.Size = new System.Drawing.Size(24, 17);
            this._btPeriodePrecedent.TabIndex = 6;
            this._btPeriodePrecedent.TabStop = false;
            this._btPeriodePrecedent.MouseLeave += new EventHandler(this._btPeriodePrecedent_MouseLeave);
            this._btPeriodePrecedent.Click += new EventHandler(this._btPeriodePrecedent_Click);
            this._btPeriodePrecedent.EnabledChanged += new EventHandler(this._btPeriodePrecedent_EnabledChanged);
            this._btPeriodePrecedent.MouseEnter += new EventHandler(this._btPeriodePrecedent_MouseEnter);
            // 
            // _btPeriodeSuivante
            // 
            this._btPeriodeSuivante.Location = new System.Drawing.Point(89, 3);
            this._btPeriodeSuivante.Name = "_btPeriodeSuivante";
            this._btPeriodeSuivante.Size = new System.Drawing.Size(24, 17);
            this._btPeriodeSuivante.TabIndex = 5;
            this._btPeriodeSuivante.TabStop = false;
            this._btPeriodeSuivante.MouseLeave += new EventHandler(this._btPeriodeSuivante_MouseLeave);
            this._btPeriodeSuivante.Click += new EventHandler(this._btPeriodeSuivante_Click);
            this._btPeriodeSuivante.EnabledChanged += new EventHandler(this._btPeriodeSuivante_EnabledChanged);
            this._btPeriodeSuivante.MouseEnter += new EventHandler(this._btPeriodeSuivante_MouseEnter);
            // 
            // _btDeclarationSuivante
            // 
            this._btDeclarationSuivante.EnabledByBindingSource = false;
            this._btDeclarationSuivante.Location = new System.Drawing.Point(393, 15);
            this._btDeclarationSuivante.CustomStyle = PaieButton.PaieStyle.Classic;
            this._btDeclarationSuivante.Name = "_btDeclarationSuivante";
            this._btDeclarationSuivante.Size = new System.Drawing.Size(127, 23);
            this._btDeclarationSuivante.TabIndex = 9;
            this._btDeclarationSuivante.Text = "Déclaration suivante";
            this._btDeclarationSuivante.Click += new EventHandler(this._btDeclarationSuivante_Click);
            // 
            // _btDeclarationPrecedente
            // 
            this._btDeclarationPrecedente.EnabledByBindingSource = false;
            this._btDeclarationPrecedente.Location = new System.Drawing.Point(260, 15);
            this._btDeclarationPrecedente.CustomStyle = PaieButton.PaieStyle.Classic;
            this._btDeclarationPrecedente.Name = "_btDeclarationPrecedente";
            this._btDeclarationPrecedente.Size = new System.Drawing.Size(127, 23);
            this._btDeclarationPrecedente.TabIndex = 8;
            this._btDeclarationPrecedente.Text = "Déclaration précédente";
            this._btDeclarationPrecedente.Click += new EventHandler(this._btDeclarationPrecedente_Click);
            // 
            // _ddCmdImprimerSyntheseDADSU
            // 
            this._ddCmdImprimerSyntheseDADSU.Key = "dropDownCommand1";
            this._ddCmdImprimerSyntheseDADSU.Name = "_ddCmdImprimerSyntheseDADSU";
            this._ddCmdImprimerSyntheseDADSU.SuperTipSettings.ImageListProvider = this._ddCmdImprimerSyntheseDADSU;
            this._ddCmdImprimerSyntheseDADSU.Text = "Synthèse DADS-U";
            this._ddCmdImprimerSyntheseDADSU.Click += new CommandEventHandler(this._ddCmdImprimerSyntheseDADSU_Click);
            // 
            // AssistantDADSU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 408);
            this.Name = "AssistantDADSU";
            this.Text = "AssistantDADSU";
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon)).EndInit();
            this.PnActions.ResumeLayout(false);
            this.PnGaucheContenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._listeGauche)).EndInit();
            this._pnNavigateurPeriodes.ResumeLayout(false);
            this._pnNavigateurPeriodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._btPeriodePrecedent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btPeriodeSuivante)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
