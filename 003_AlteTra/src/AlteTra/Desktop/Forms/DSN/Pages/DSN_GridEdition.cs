using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.Velnefen.Main;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Rassemble les fonctionnalités liées à l'édition de l'interface d'édition complète de la DSN.
    /// </summary>
    /// <notes>
    /// Objets gérés :
    ///  - Affichage des déclarations, grille, table
    ///  - Enregistrement des déclarations en fonction des valeurs entrées dans la grille
    ///  - Sélection des colonnes et grilles
    /// </notes>
    internal partial class DSN_GridEdition : PaieFiche
    {
        /// <summary>
        /// Définit le contexte (qu'est ce qu'on va afficher dans l'interface : salariés, etabs etc...)
        /// </summary>
        private readonly MainImportHelper.ClassToImport _classType;

        /// <summary>
        /// Grille actuelle (champs à afficher)
        /// </summary>
        private Grid _currentGrid;

        /// <summary>
        /// Grille (modèle validé précédemment sélectionné)
        /// </summary>
        private IPreference _previousSelectedGridProfilePref;

        /// <summary>
        /// DSNs associées en base
        /// </summary>
        private IDSNAncetre[] _dsnStockees;

        /// <summary>
        /// DSNs lues via Paie
        /// </summary>
        private DSNPaieManager[] _dsnPaieManagers;

        /// <summary>
        /// DSN ouverte de type Cahier technique (les cardinalités sont dans ce Cahier technique et
        /// pas forcément dans les seules DSN affichées comme la Neutre)
        /// </summary>
        private DSNBase _dsnCahierTechnique;

        /// <summary>
        /// Indicateur de la première sortie du formulaire (si forçage d'enregistrement des modifications) : Géré par la méthode FormClosing
        /// </summary>
        private bool _isFirstClose = true;

        /// <summary>
        /// Détermine si la liste des profils utilisateurs est en cours de modification ou pas. Si
        /// elle est en cours de modification, c'est lorsque l'utilisateur modifie un profil de la
        /// liste et qu'il souhaite l'enregistrer
        /// </summary>
        private bool _enregistrementGrilleEnCours;

        /// <summary>
        /// Liste des préférences ( 1 préférence = 1 grille)
        /// </summary>
        private UbiList<IPreference> _preferencesProfiles = new UbiList<IPreference>();

        /// <summary>
        /// Permet de savoir si on revient sur une grille sélectionnée quand on change d'avis
        /// </summary>
        private bool _comeBack2PreviousSelectedProfile;

        /// <summary>
        /// Bornage prédéfini par la méthode d'appel, pour le filtre des salariés : null sinon
        /// </summary>
        private string _borneSalarieInf;

        /// <summary>
        /// Bornage prédéfini par la méthode d'appel, pour le filtre des salariés : null sinon
        /// </summary>
        private string _borneSalarieSup;

        #region Filtrage des salariés en cours

        /// <summary>
        /// Liste de tous les salariés du FDS (pour nouvelle saisie filtree)
        /// </summary>
        private List<FDSNSalarie> _fSalaries;
        #endregion Filtrage des salariés en cours

        private DSN_GridEdition()
            : this(PaieAssistantHelper.ModeOuvertureEnum.Modification, MainImportHelper.ClassToImport.DSNBlocageSendMessage, null, null, null)
        {
        }

        private DSN_GridEdition(PaieAssistantHelper.ModeOuvertureEnum modeOuverture, MainImportHelper.ClassToImport classType, List<Guid> idDSNs, List<Blocage> blocages, PaieForm owner)
            : base(TypeFiche.EnregistrerAnnuler, owner)
        {
            InitializeComponent();
            
            _classType = classType;
            _initFiche(idDSNs, blocages);
        }

        /// <summary>
        /// Without at least one DSN id and one lock, the form stays empty with its default title.
        /// idDSNs and blocages are paired by index, so blocages needs at least as many entries as
        /// idDSNs.
        /// </summary>
        private void _initFiche(List<Guid> idDSNs, List<Blocage> blocages)
        {
            if (idDSNs == null || idDSNs.Count <= 0 || blocages == null || blocages.Count <= 0)
            {
                return;
            }

            // choix du titre
            switch (_classType)
            {
                case MainImportHelper.ClassToImport.DSNEtablissement:
                    Titre = "Données établissements";
                    break;
                case MainImportHelper.ClassToImport.DSNSalarie:
                    Titre = "Données salariés";
                    break;
                default:
                    Titre = "";
                    break;
            }

            // Dernière version de la DSN prise en base ou dernière dsn neutre
            _dsnStockees = new IDSNAncetre[idDSNs.Count];
            // Chargement du DSNPaieManager par Paie des DSNs stockées en base
            _dsnPaieManagers = new DSNPaieManager[idDSNs.Count];
            for (var i = 0; i < idDSNs.Count; ++i)
            {
                Guid idDSN = idDSNs[i];
                Blocage blocage = blocages[i];
                // If any DSN fails to open, the form closes. _isFirstClose is set to true first so
                // the closing handler still runs its checks.
                if (!SaisieDSNHelper.OuvreDSN(this, CurrentPaieMainManager, ref _dsnStockees[i], ref _dsnPaieManagers[i], idDSN, blocage, false))
                {
                    _isFirstClose = true;
                    Close();
                    return;
                }
            }

            if (_classType == MainImportHelper.ClassToImport.DSNSalarie)
            {
                // In the employee context the code range must be confirmed before anything loads.
                // Cancelling the range dialog closes the form.
                if (!_afficheChoixSalaries())
                {
                    _isFirstClose = true;
                    Close();
                    return;
                }
                _btFiltreSalaries.Visible = true;
            }
            else
            {
                _btFiltreSalaries.Visible = false;
            }

            // Must run after every DSN is loaded and before _fillGrid, because
            // BuildCardinalitesList reads _dsnCahierTechnique.
            _dsnCahierTechnique = _getDsnCahierTechnique();

            // Mise à jour du titre de l'assistant pour indiquer qu'une DSN est en cours de saisie
            Title = _dsnStockees.Length == 1 ? _dsnStockees[0].Libelle : "Déclarations";

            // Le contextuel-help de la grille pour effectuer des recherche et remplace
            _grille.ContextMenuStrip = _contextMenuStripHelp;

            // Initialise la liste des profils
            _initComboProfilesConfig();

            // Rempli la grille avec la grille par défaut du contexte
            _fillGrid(GridDonneeHelper.GetDefaultGrid(_classType));

            if (CstDesign.StyleDLS)
            {
                _paieButtonManageProfiles.CustomStyle = PaieButton.PaieStyle.Classic;
                _btChooseDSNData.CustomStyle = PaieButton.PaieStyle.Classic;
                _btFiltreSalaries.CustomStyle = PaieButton.PaieStyle.Classic;
            }
        }

        // La gestion des cardinalités nécessite une DSN de type cahier technique si plusieurs natures sont ouvertes
        private DSNBase _getDsnCahierTechnique()
        {
            // Distinct natures across all opened DSNs. With one nature, the first loaded DSN
            // already holds the cardinalities. Two or more (for example 2) need a technical-spec
            // DSN built for the first DSN's version.
            var listeNatures = new List<NatureDSN>(_dsnPaieManagers.Length);
            foreach (var dsnPaieManager in _dsnPaieManagers)
            {
                if (!listeNatures.Contains(dsnPaieManager.Dsn.DSNNature))
                {
                    listeNatures.Add(dsnPaieManager.Dsn.DSNNature);
                }
            }

            if (listeNatures.Count < 2)
            {
                return _dsnPaieManagers[0].Dsn; // dernière DSN prise en base 
            }

            var dsnCahierTechnique = new DSNCahierTechnique(_dsnPaieManagers[0].Dsn.VersionDSN);
            dsnCahierTechnique.LectureXMLs(null, NatureDSN_Cahier.Aucun);
            return dsnCahierTechnique;
        }

        private void _btChooseDSNData_Click(object sender, EventArgs e)
        {
            using (var choixColonneGrille = new GridColumnsSelection(_dsnCahierTechnique, this))
            {
                // select default columns
                choixColonneGrille.Init(_currentGrid);
                if (choixColonneGrille.ShowDialog() == DialogResult.OK)
                {
                    // Rempli la grille avec la grille par défaut du contexte ET corrige les paramètres déjà saisis
                    _currentGrid.GridColumns.Clear();
                    // The column set is replaced in place on the same Grid object. The profile
                    // comparison then sees a change against the stored value, which is read again
                    // from the preferences.
                    _currentGrid.GridColumns.FillFrom(choixColonneGrille.ResultSelection);
                    _fillGrid(_currentGrid);
                }
            }
        }

        private void _genericGrid_SaveButtonClicked(object sender, EventArgs e)
        {
            _saveDSNs();
        }

        /// <summary>
        /// Only declarations the grid marks as modified are sent. All modified flags are then
        /// reset, but only when every save returned; an exception leaves the flags in place.
        /// </summary>
        private void _saveDSNs()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Enregistrement des DSNS
                foreach (DSNPaieManager dsnPaieManager in _dsnPaieManagers)
                {
                    if (_grille.GetDeclarationModifiee(dsnPaieManager))
                    {
                        // Enregistrement de la déclaration depuis le client
                        PaieAppelsMainManagerHelper.DSN.EnregistrerDSNClient(this, dsnPaieManager);
                    }
                }

                _grille.SetAucuneDeclarationModifiee();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rempli la grille avec les paramètres de la grille sélectionnée.
        /// </summary>
        private void _fillGrid(Grid selectedGrid, bool forcerRechargementGrille = false)
        {
            // A null grid (for example no profile selected in the combo) leaves the table and
            // _currentGrid unchanged.
            if (selectedGrid == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                // _currentGrid is replaced before filling, so later comparisons against the stored
                // profile use the new grid even if filling fails.
                _currentGrid = selectedGrid;

                // Construit la liste des cardinalités
                _currentGrid.BuildCardinalitesList(_dsnCahierTechnique);

                // Rempli la grille avec les paramètres de grille définis
                _fillTable(selectedGrid, forcerRechargementGrille);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void _TSMINewGrid_Click(object sender, EventArgs e)
        {
            _newEmptyGrid();
        }

        private void _newEmptyGrid()
        {
            var forceRechargeMontantSalarie = false;
            DialogResult resChange = _displayChangeMadeAndSaveIfNecessary(_previousSelectedGridProfilePref, mustValidateCancel: true);

            if (resChange != DialogResult.Cancel)
            {
                // No means the user discards the edits. The modified DSNs are reloaded and the
                // table is refilled with the forced reload, so discarded values do not stay in the
                // cells.
                if (resChange == DialogResult.No)
                {
                    forceRechargeMontantSalarie = true;
                    _grille.ReloadAllModifiedDSN(_classType);
                }

                // The profile is cleared before the default grid is loaded. Otherwise a later
                // close would offer to update the old profile with the default columns.
                _UIComboProfileSelection.SelectedValue = null;
                _previousSelectedGridProfilePref = null;
                _fillGrid(GridDonneeHelper.GetDefaultGrid(_classType), forceRechargeMontantSalarie);
            }
        }

        /// <summary>
        /// Rempli la table DataTable avec les valeurs en fonction de la grille sélectionnée et
        /// l'affiche dans PaieColumnSelectionGrid par binding sur _tableBindingSource
        /// </summary>
        private void _fillTable(Grid selectedGrid, bool forcerRechargementGrille = false)
        {
            // The start time is passed to ShowTime after the fill, whether or not it fails, to
            // report how long the display took.
            DateTime dt = DateTime.Now;

            try
            {
                _grille.RemplitTableau(_classType, _dsnPaieManagers, _borneSalarieInf, _borneSalarieSup, selectedGrid, forcerRechargementGrille);
            }
            catch (OutOfMemoryException exception)
            {
                // Only employee contexts turn an out-of-memory failure into a message asking for
                // fewer employees; any other context rethrows it. The grid is then left as
                // RemplitTableau stopped it.
                if (_classType == MainImportHelper.ClassToImport.Salarie || _classType == MainImportHelper.ClassToImport.DSNSalarie)
                {
                    string message = "Le volume de données à afficher est trop important.\r\n" +
                                     "Sélectionnez moins de salariés à modifier.";
                    PaieMessageBoxHelper.PaieMessageBox(this, message);
                }
                else
                {
                    throw exception;
                }
            }
            finally
            {
                PaieAppelsMainManagerHelper.ShowTime(this, $"Affichage grille", dt);
            }
        }

        /// <summary>
        /// Crée un profil puis enregistre les modèles dans les préférences
        /// </summary>
        private void _suggestAndSaveUserGridProfile(IPreference selectedGridProfilePref)
        {
            // Also blocked while a name is being chosen for a new profile
            // (_enregistrementGrilleEnCours), so rebuilding the combo in _initComboProfilesConfig
            // cannot open a second save prompt.
            if (!_isFirstClose || _enregistrementGrilleEnCours)
            {
                return;
            }

            Grid selectedGrid = null;
            if (selectedGridProfilePref != null)
            {
                selectedGrid = (Grid)PaieSettings.GetPreferenceObjValue(selectedGridProfilePref);
            }

            // No saved profile behind the current grid: offer to create one, but only when the
            // columns differ from the context default.
            if (selectedGrid == null && !_currentGrid.Equals(GridDonneeHelper.GetDefaultGrid(_classType)))
            {
                // grille actuelle non défaut => propose sauvegarde de la grille sous forme d'un
                // profil
                var message = "Voulez-vous sauvegarder ce modèle de grille pour le réutiliser plus tard ?";

                DialogResult res = PaieMessageBoxHelper.PaieMessageBoxYesNo(this, message);

                if (res == DialogResult.Yes)
                {
                    _enregistrementGrilleEnCours = true;
                    var preferenceName = new PreferenceName();
                    if (preferenceName.ShowDialog() == DialogResult.OK)
                    {
                        PaieSettings.CreatePreference(preferenceName.ProfileName, TypePreference.GridProfile, _classType.ToString(), _currentGrid);

                        // Re-Remplissage du combo avec ajout du nouveau profil
                        if (_preferencesProfiles != null)
                        {
                            // The new profile changes the combo's data source, so the list is
                            // loaded again.
                            _initComboProfilesConfig();
                        }
                    }

                    // Cleared even when the name dialog is cancelled, so later prompts are not
                    // blocked for good.
                    _enregistrementGrilleEnCours = false;
                }
            }
            else if (selectedGrid != null && !selectedGrid.Equals(_currentGrid))
            {
                // grille a changé => propose sauvegarde
                var message = $"Le modèle de grille '{selectedGridProfilePref.Label}' a changé : voulez-vous le sauvegarder ?";
                DialogResult res = PaieMessageBoxHelper.PaieMessageBoxYesNo(this, message);
                if (res == DialogResult.Yes)
                {
                    PaieSettings.UpdatePreference(selectedGridProfilePref.InstanceId, _currentGrid);
                }
            }
        }

        private void _initComboProfilesConfig()
        {
            _preferencesProfiles = GridHelper.GetGridProfiles(TypePreference.GridProfile, _classType);

            if (_UIComboProfileSelection != null)
            {
                // The data source is set to null before being reassigned so the combo rebuilds its
                // items from the new list.
                _UIComboProfileSelection.SelectInDataSource = false;
                _UIComboProfileSelection.DataSource = null;
                _UIComboProfileSelection.DataSource = _preferencesProfiles;
                _UIComboProfileSelection.DisplayMember = "Label";
            }
        }

        private void _gridProfilesSelection_SelectedProfileChanged(object sender, EventArgs e)
        {
            // Attention, au début du programme, le DataBinding du UIComboBox va déclencher
            // l'erreur car la databinding se fait pendant la création du UIComboBox provoquant le
            // déclenchement de cet événement et pendant l'affichage de la fiche. Il est donc
            // préférable dans les méthodes WinForms gérant l'affichage d'une fiche de provoquer
            // la création de certains composants à l'instant T pour éviter ce genre de
            // comportement

            // Revient sur la grille antérieure tant que l'utilisateur n'enregistre pas ses
            // modifications
            var modifChoice = DialogResult.None;
            // Setting SelectedValue back on Cancel fires this event again. The flag swallows
            // exactly that one re-entry, so no prompt appears twice and the refused profile is not
            // reloaded.
            if (!_comeBack2PreviousSelectedProfile)
            {
                modifChoice = _displayChangeMadeAndSaveIfNecessary(_previousSelectedGridProfilePref);
            }
            else
            {
                _comeBack2PreviousSelectedProfile = false;
                return;
            }

            // On Yes or No the selected profile is applied and becomes the new reference for later
            // comparisons. No only skips saving; pending declaration edits stay in the grid.
            if (modifChoice != DialogResult.Cancel)
            {
                // Appel de la méthode remplissant la grille avec les paramètres du profil sélectionné
                _fillGrid(SelectedGridProfile);
                _previousSelectedGridProfilePref = SelectedPreferenceProfile;
            }
            else
            {
                // Set the flag before SelectedValue so the event it raises is the one that gets
                // skipped.
                _comeBack2PreviousSelectedProfile = true;
                _UIComboProfileSelection.SelectedValue = _previousSelectedGridProfilePref;
            }
        }

        public override bool AllowClose()
        {
            return true;
        }

        private void DSN_GridEdition_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_isFirstClose)
            {
                return;
            }

            DialogResult modifChoice = _displayChangeMadeAndSaveIfNecessary(SelectedPreferenceProfile, mustValidateCancel : true);

            if (modifChoice == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
            else
            {
                _isFirstClose = false;
            }
        }

        /// <summary>
        /// Returns No when nothing was asked, and Yes, No or Cancel from the first question
        /// otherwise. Only Cancel stops the caller. On Cancel the grid-model question is not asked
        /// either.
        /// </summary>
        private DialogResult _displayChangeMadeAndSaveIfNecessary(IPreference gridProfilePref, bool mustValidateCancel = false)
        {
            var resCancel = DialogResult.No;

            // Demande de premier niveau d'enregistrement des modifications
            if (mustValidateCancel && DialogResult != DialogResult.OK && _grille.GetAuMoinsUneDeclarationModifiee())
            {
                string message = "Vous avez des modifications en cours : voulez-vous les sauvegarder ?";
                resCancel = PaieMessageBoxHelper.PaieMessageBoxYesNoCancel(this, message);

                if (resCancel == DialogResult.Yes)
                {
                    // enregistrement des DSNs
                    _saveDSNs();
                }
            }

            // Demande de second niveau : enregistrement du profil en cours ou mise à jour de ce profil
            if (resCancel != DialogResult.Cancel && _currentGrid != null && !_currentGrid.Equals(GridDonneeHelper.GetDefaultGrid(_classType)))
            {
                _suggestAndSaveUserGridProfile(gridProfilePref);
            }

            return resCancel;
        }

        public void RefreshProfilesList(Grid selectedGrid)
        {
            // reset grid profile list
            _UIComboProfileSelection.DataSource = null;

            // get profiles list
            _initComboProfilesConfig();

        }

        /// <summary>
        /// Permet de charger la fiche de gestion des profils
        /// </summary>
        private void _paieButtonManageProfiles_Click(object sender, EventArgs e)
        {
            using (var manageProfiles = new GridProfileManager(TypePreference.GridProfile, _classType))
            {
                manageProfiles.SelectedProfile = SelectedPreferenceProfile;
                if (manageProfiles.ShowDialog() == DialogResult.OK)
                {
                    RefreshProfilesList(_currentGrid);
                }
            }
        }

        public IPreference SelectedPreferenceProfile
        {
            get
            {
                // The combo items are bound to IPreference objects, so DataRow is the preference
                // itself. With nothing selected the result is null.
                if (_UIComboProfileSelection.SelectedItem != null)
                {
                    return (IPreference)_UIComboProfileSelection.SelectedItem;
                }

                return null;
            }
        }

        public Grid SelectedGridProfile
        {
            get
            {
                if (SelectedPreferenceProfile != null)
                {
                    // The grid is read again from the preferences on each access, so it can be
                    // compared against the edited _currentGrid.
                    return (Grid)PaieSettings.GetPreferenceObjValue(SelectedPreferenceProfile);
                }

                return null;
            }
        }

        private void _tsmiSearchReplace_Click(object sender, EventArgs e)
        {
            _grille.ShowSearchReplaceDialog();
        }

        /// <summary>
        /// Méthode qui permet d'afficher la boîte de dialogue permettant de choisir le salarié de départ
        /// et de fin de la selection
        /// Le résultat remplit les champs _borneSalarieInf et _borneSalarieSup.
        /// </summary>
        /// <returns>renvoie true si l'utilisateur a cliqué sur OK sinon false</returns>
        private bool _afficheChoixSalaries()
        {

            // Built once per form: employees from all DSNs, deduplicated by Code, keeping the
            // first occurrence in DSN order. For example, codes A,B in the first DSN and B,C in
            // the second give A,B,C. Later filter changes reuse this list.
            if (_fSalaries == null)
            {
                _fSalaries = new List<FDSNSalarie>();

                // Récupération de la liste des FDSNSalariés de toutes les DSNs
                foreach (DSNPaieManager dsnPaieManager in _dsnPaieManagers)
                {
                    foreach (FDSNSalarie salarieToParse in dsnPaieManager.Dsn.GetAllSalaries())
                    {
                        bool salarieFind = false;
                        foreach (FDSNSalarie salarie in _fSalaries)
                        {
                            if (salarieToParse.Code == salarie.Code)
                            {
                                salarieFind = true;
                                break;
                            }
                        }

                        if (!salarieFind)
                        {
                            _fSalaries.Add(salarieToParse);
                        }
                    }
                }
            }


            using (var form = new DSN_GridSelectionSalarie(this, _fSalaries, _borneSalarieInf , _borneSalarieSup))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The chosen bounds feed every later RemplitTableau call. They are kept only
                    // when the user confirms with OK.
                    _borneSalarieInf = form.CodeSalarieDebut;
                    _borneSalarieSup = form.CodeSalarieFin;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Le bouton pour faire du filtrage avec la fenêtre _afficheChoixSalaries
        /// </summary>
        private void _btFiltreSalaries_Click(object sender, EventArgs e)
        {
            // The current columns are kept; only the employee range changes, so the table is
            // refilled with the same grid.
            if (_afficheChoixSalaries())
            {
                _fillGrid(_currentGrid);
            }
        }

        public static void AfficheModale(PaieAssistantHelper.ModeOuvertureEnum modeOuverture,MainImportHelper.ClassToImport classType, List<Guid> idDSNs, List<Blocage> blocages, PaieForm owner)
        {
            using (var saisieDSN = new DSN_GridEdition(modeOuverture, classType, idDSNs, blocages, owner))
            {
                // The constructor may already have called Close during _initFiche; in that case
                // the dialog is not shown.
                if (saisieDSN != null && !saisieDSN.IsDisposed)
                {
                    // Affichage de la fiche d'assistant de saisie DSN
                    saisieDSN.ShowDialog();
                }
            }
        }
    }
}
