/*
 * Builds the DSN (or PASRAU, chosen by the constructor flag) preferences page of a multi-page
 * settings form. The constructor hides panels according to online mode, EDI tracking and the
 * PASRAU flag, fills the norm combo and reads two global parameters. LoadDataSources later loads
 * the company object into the page's own binding source and fills the norm, establishment and
 * tool-path controls from it and from client settings. SaisieValide checks the paths, saves them
 * with the global parameters, then writes the chosen norm and establishment list back into the
 * company object. The establishment choice lives in ListeEtablissements plus a one-shot flag,
 * while the list of taken-over items lives in a stored preference mirrored in _ancienneListe.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Janus.Windows.EditControls;
using Janus.Windows.GridEX;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Binding;

using AlteTra.Report.BindingObjects;
using AlteTra.Velnefen.Main;
using AlteTra.CalculsDADSU;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Main;
using AlteTra.HelperSystem.Desktop;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Winforms.Controls;
using AlteTra.Desktop.Properties;
using ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Préférences de la déclaration DSN.
    /// </summary>
    internal class ParametrageDSN_Preferences : PaieMultiPage_Page
    {
        private const String _keyColonneTypeEcheanceDeclaration = "TypeEcheanceDeclaration";
        private const String _keyColonneFractionsCheckBox = "FractionsCheckBox";
        private const String _keyColonneFractionsProprietes = "FractionsProprietes";
        /// <summary>
        /// Clef de paramètre utilisateur : valeur de <see cref="PaieUbiquisHelper.PaieUserSettingsDirectory"/>+<see cref="Ubiquis_SettingsPath"/>+CheminFicheParametrageFPOC
        /// </summary>
        public const String UserSettingsCheminFicheParametrageFPOC = "CheminFicheParametrageFPOC";
        public const String UserSettingsCheminOutilCoherenceDSN = "CheminOutilCoherenceDSN";
        /// <summary>
        /// Establishment codes chosen for data takeover; null or empty means "Tous", and after
        /// deduplication it can hold trailing null slots that GetCodesEtablissement skips.
        /// </summary>
        private String[] ListeEtablissements;
        /// <summary>
        /// Set once the stored codes have been pushed into the checked combo; until then
        /// CheckedValuesChanged ignores the combo so its initial load cannot overwrite
        /// ListeEtablissements.
        /// </summary>
        private bool CBEtablissementsRepriseChargementInitialOK = false;
        /// <summary>
        /// Chooses PASRAU versus DSN norms for the combo, the hidden panels and which company
        /// property SaisieValide writes.
        /// </summary>
        private bool _dsnPASRAU;
        /// <summary>
        /// Stored preference holding the taken-over items as one '|'-joined string; created lazily
        /// by _majListeRubriquesReprises when none was read.
        /// </summary>
        private IPreference _preference = null;
        /// <summary>
        /// Split copy of _preference.Value, or null when nothing is selected; the export button and
        /// the selection dialog both start from it.
        /// </summary>
        private String[] _ancienneListe = null;
        private IContainer components;
        private PaieCollapsiblePanel pnParametrageAvance;
        private UbiBindingSource _bindingSourcePagePreference;
        private PaieCollapsiblePanel pnOutilControle;
        private PaieCBEnum _cbNormeDSNPASRAU;
        private PaieLabelNew lbMessageActivationPhase;
        private PaieLabelNew _lbNormeDSN;
        private PaieLabelNew lbCheminOutilControleDsnVal;
        private PaieTextBox tbCheminOutilControleDsnVal;
        private PaieButton btCheminOutilControleDsnVal;
        private PaiePanelNew pnCheminOutilControleDsnVal;
        private PaieButton btnUpdateResources;
        private PaieCheckBox ckDesactiverMajNomenclaturesAuto;
        private PaieCheckBox ckAutoriserArchivage;
        private PaieCheckBox ckCloseGroupPanels;
        private PaieLabelNew lbDateDerniereMajNomenclatures;
        private PaieCollapsiblePanel pnEnvoiDeclarations;
        private PaieCheckBox ckActiveSuiviEDI;
        private PaiePanelNew pnCheminOutilControleFPOC;
        private PaieButton btCheminOutilControleFPOC;
        private PaieTextBox tbCheminOutilControleFPOC;
        private PaieLabelNew lbCheminOutilControleFPOC;
        private PaiePanelNew pnCheminFicheParamFPOC;
        private PaieButton btCheminFicheParamFPOC;
        private PaieTextBox tbCheminFicheParamFPOC;
        private PaieLabelNew lbCheminFicheParamFPOC;
        private PaiePanelNew pnCheminOutilCoherenceDSN;
        private PaieLabelNew lbCheminOutilCoherenceDSN;
        private PaieButton btCheminOutilCoherenceDSN;
        private PaieTextBox tbCheminOutilCoherenceDSN;
        private PaieLabelNew _lbEtablissements;
        private PaieCheckedComboBox _cbEtablissementsDeclares;
        private PaieRadioButton rbEtablissementSelection;
        private PaieRadioButton rbEtablissementTous;
        private PaieButton _btExporterListe;
        private PaieButton _btImporterListe;
        private PaieCollapsiblePanel _pnRepriseDonnees;
        private PaieCollapsiblePanel _pnTempsPartielTherapeutique;
        private PaieButton _btSelectionRubriquesReprises;
        private PaieLabelNew _lbStatutRubriquesReprises;
        private PaieCheckBox _ckActiveLectureDeclarationPrecedente;
        private PaieCheckBox _ckActiveMontantTPT;

        /// <summary>
        /// Titre de la page.
        /// </summary>
        public override String Titre
        {
            get { return "Préférences"; }
        }

        /// <summary>
        /// Crée une nouvelle instance de ParametrageDSN_Preferences.
        /// </summary>
        public ParametrageDSN_Preferences(bool dsnPASRAU)
        {
            InitializeComponent();

            // Set after InitializeComponent because the designer code assigns null to this
            // property.
            _cbEtablissementsDeclares.ParentForm = PaieParentForm;

            lbMessageActivationPhase.Visible = false;

            _dsnPASRAU = dsnPASRAU;

            // The EDI tracking box is shown only when tracking is enabled and not in online mode;
            // in every other case the whole sending panel is hidden.
            if (PaieSettings.SuiviEDIActive && !AlteTra.HelperSystem.Model.HelperSystemConfig.IsDsOnline)
            {
                ckActiveSuiviEDI.Visible = true;
            }
            else
            {
                pnEnvoiDeclarations.Visible = false;
            }

            // In online mode the coherence-tool row is hidden and the tool panel is shrunk to fit
            // the three remaining rows.
            if (AlteTra.HelperSystem.Model.HelperSystemConfig.IsDsOnline)
            {
                pnCheminOutilCoherenceDSN.Visible = false;
                pnOutilControle.PnContenu.Size = new Size(730, 87);
                pnOutilControle.Size = new Size(713, 126);
            }

            // Online mode hides the whole tool panel; PASRAU additionally hides the takeover
            // panel, and outside online mode PASRAU also hides the part-time panel and the FPOC
            // rows and relabels the norm caption.
            if (AlteTra.HelperSystem.Model.HelperSystemConfig.IsDsOnline)
            {
                pnOutilControle.Visible = false;
                if(dsnPASRAU)
                    _pnRepriseDonnees.Visible = false;
            }
            else if(dsnPASRAU)
            {
                _pnTempsPartielTherapeutique.Visible = false;
                pnCheminOutilControleFPOC.Visible = false;
                pnCheminFicheParamFPOC.Visible = false;
                pnOutilControle.Visible = false;
                _pnRepriseDonnees.Visible = false;

                _lbNormeDSN.Text = "Normes PASRAU";

            }

	        // The combo must hold its items here, before LoadDataSources tries to select the
	        // stored version in _initialiseNormesDisponibles.
	        _initialiseComboVersion();
            InitialiseCbMajAutoNomenclatures();
            InitialiseCkAutoriserArchivage();
        }

        /// <summary>
        /// Initialise la case à cocher de mise à jour automatique des nomenclatures.
        /// </summary>
        private void InitialiseCbMajAutoNomenclatures()
        {

            // Both global parameters are only read when the parameter object exists; otherwise the
            // boxes keep their designer state.
            if(PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.ParametrageOrchestra != null)
            {
                // The box mirrors MajAutoNomenclatures directly; SaisieValide writes its state
                // back to the same property.
                ckDesactiverMajNomenclaturesAuto.Checked = PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.ParametrageOrchestra.MajAutoNomenclatures;
            }

            // The label keeps its empty designer text when no download date is returned; otherwise
            // the date is appended with its default string form.
            DateTime? lastDateMaj = CalculsDADSU.CalculsDadsuServices.MasterData.GetLastDateDownloadResources();
            if (lastDateMaj != null)
            {
                lbDateDerniereMajNomenclatures.Text = "Dernière MAJ le " + lastDateMaj;
            }
        }

        /// <summary>
        /// Initialise la case à cocher de l'archivage.
        /// </summary>
        private void InitialiseCkAutoriserArchivage()
        {
            if (PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.ParametrageOrchestra != null)
            {
                ckAutoriserArchivage.Checked = PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.ParametrageOrchestra.AutoriserArchivage;
            }
        }

        #region Initialisation

        /// <summary>
        /// Initialise la combo des établissements.
        /// </summary>
        private void InitialiseComboEtablissements()
        {
            // Applies the stored codes only once, and only when the dropdown already has rows; if
            // rows arrive later, _cbEtablissementsDeclares_AfterLoad performs the same step
            // instead.
            if (_cbEtablissementsDeclares.DropDownList.RowCount > 0 && ListeEtablissements != null && !CBEtablissementsRepriseChargementInitialOK)
            {
                _cbEtablissementsDeclares.CheckedValues = ListeEtablissements;
                CBEtablissementsRepriseChargementInitialOK = true;
            }

        }

        
        #endregion

        /// <summary>
        /// Evènement de chargement de la page
        /// </summary>
        /// <param name="e">Paramètres</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The base load runs first so that the controls exist before the page reloads them.
            ReloadControls();
        }

        /// <summary>
        /// Initialise la liste des établissements avec ceux reprises dans la déclaration précédente.
        /// </summary>
        /// <param name="societeBindingObject"></param>
        private void InitialiseListeEtablissements(SocieteBindingObject societeBindingObject)
        {
            // Reset first so a null company object leaves the list null and selects "Tous" below.
            ListeEtablissements = null;

            if (societeBindingObject != null)
            {
                if (!string.IsNullOrEmpty(societeBindingObject.DSNEtablissementsRepriseDonnees))
                {
                    // Codes are stored with a trailing ';', so the last split element is empty and
                    // is dropped; e.g. "A;B;" splits to A, B, "" and keeps A, B.
                    String[] ListeEt = societeBindingObject.DSNEtablissementsRepriseDonnees.Split(';');
                    if (ListeEt.Length > 0 && ListeEt[ListeEt.Length - 1] == String.Empty)
                    {
                        ListeEtablissements = new String[ListeEt.Length - 1];
                        Array.Copy(ListeEt, 0, ListeEtablissements, 0, ListeEt.Length - 1);
                    }
                }
                else
                {
                    // An empty stored string gives an empty array, which selects "Tous" below.
                    ListeEtablissements = new String[0];
                }
            }

            // Initialisation de la liste droulante des établissments
            InitialiseComboEtablissements();

            // Initialisation des boutons radio
            rbEtablissementSelection.Checked = false;
            // Both buttons are cleared first so the one set below fires its CheckedChanged handler
            // even when it was already checked.
            rbEtablissementTous.Checked = false;

            // True only for a non-null list with at least one code; e.g. {"A"} checks "Sélection"
            // and enables the combo.
            if (ListeEtablissements is { Length: > 0 })
            {
                rbEtablissementSelection.Checked = true;
                _cbEtablissementsDeclares.Enabled = true;
            }
            else
            {
                rbEtablissementTous.Checked = true;
                _cbEtablissementsDeclares.Enabled = false;
            }
        }

        /// <summary>
        /// Reconstitue la liste de codes établissements à raison d'un établissement par code séparé par le caratère ;
        /// </summary>
        /// <returns>Liste de codes établissements à raison d'un établissement par code séparé par le caratère ;</returns>
        private string GetCodesEtablissement()
        {
            // Stays null when there is no code, so SaisieValide stores null rather than an empty
            // string.
            string codeEtablissement_s = null;
            if (ListeEtablissements != null)
            {
                foreach (string codeEtablissement in ListeEtablissements)
                {
                    // Skips the null slots left by deduplication in
                    // _cbEtablissementsDeclares_CheckedValuesChanged.
                    if (!String.IsNullOrEmpty(codeEtablissement))
                    {
                        // Each code is followed by ';', e.g. {"A", null, "B"} gives "A;B;", the
                        // format InitialiseListeEtablissements parses.
                        codeEtablissement_s = codeEtablissement_s + codeEtablissement + ";";
                    }
                }
            }

            return codeEtablissement_s;
        }

	    /// <summary>
	    /// Fills the norm combo with PASRAU or DSN versions according to the page mode; it is
	    /// called from the constructor.
	    /// </summary>
	    void _initialiseComboVersion()
	    {
		    if (_dsnPASRAU)
			    SaisieDSNHelper.RemplitComboBoxVersionPASRAUPreferences(_cbNormeDSNPASRAU);
			else
		        SaisieDSNHelper.RemplitComboBoxVersionDSNPreferences(_cbNormeDSNPASRAU);
	    }

        /// <summary>
        /// Initialise la combo box 'Versions DSN/PASRAU'
         /// </summary>
        /// <param name="societeBindingObject"></param>
        private void _initialiseNormesDisponibles(SocieteBindingObject societeBindingObject)
        {
            // Index 0 is selected first as the default; it is replaced only when the matching
            // stored norm has a value, and SaisieValide maps index 0 back to null.
            if (societeBindingObject != null)
            {
                _cbNormeDSNPASRAU.SelectedIndex = 0;

                if (_dsnPASRAU)
                {
                    if (societeBindingObject.DSNPASRAUNormeCT.HasValue)
                    {
                        // Text is set as well as the value so the combo shows the enum label of
                        // the stored norm.
                        _cbNormeDSNPASRAU.SelectedValue = societeBindingObject.DSNPASRAUNormeCT;
                        _cbNormeDSNPASRAU.Text = PaieUbiquisHelper.GetLabelFromEnum(societeBindingObject.DSNPASRAUNormeCT);
                    }

                }
                else
                {
                    if (societeBindingObject.DSNNormeCT.HasValue)
                    {
                        _cbNormeDSNPASRAU.SelectedValue = societeBindingObject.DSNNormeCT;
                        _cbNormeDSNPASRAU.Text = PaieUbiquisHelper.GetLabelFromEnum(societeBindingObject.DSNNormeCT);
                    }
                }
            }

        }


        /// <summary>
        /// Chargement des DataSources.
        /// </summary>

        public override void LoadDataSources()
        {
            // Chargement de l'objetBindingSource à partir du gestionnaire
            _bindingSourcePagePreference.SelectSingleton();
            _initialiseNormesDisponibles((SocieteBindingObject)_bindingSourcePagePreference.Current);
            InitialiseListeEtablissements((SocieteBindingObject)_bindingSourcePagePreference.Current);
            // Two paths come from client settings and two from the helper; SaisieValide writes
            // them back to the same places.
            tbCheminOutilControleDsnVal.Text = ClientSettings.Instance.CheminDSNCTL;
            tbCheminOutilControleFPOC.Text = ClientSettings.Instance.CheminOutilControlFPOC;
            tbCheminFicheParamFPOC.Text = SaisieDSNHelper.GetCheminFicheParametrageOC();
            tbCheminOutilCoherenceDSN.Text = SaisieDSNHelper.GetCheminOutilCoherenceDSN();

            // true makes the status method read the stored preference before updating the label.
            _getStatutRubriquesReprises(true);
        }

        /// <summary>
        /// Returns true for a hidden, disabled or empty box; otherwise a command file name must
        /// exist as a file and any other name must exist as a directory, and a failure shows an
        /// error and focuses the box.
        /// </summary>
        private bool _controleCheminOutilControle(PaieTextBox _tbChemin)
        {
            if (_tbChemin.Visible && _tbChemin.Enabled && !String.IsNullOrEmpty(_tbChemin.Text))
            {
                string filetest = Path.GetFileName(_tbChemin.Text);
                // Example: for a name the helper recognises, only File.Exists counts; for a plain
                // folder path only Directory.Exists counts.
                if ((!String.IsNullOrEmpty(filetest) && DSNCTLHelper.EstFichierCommandeDSNCTL(filetest) && !File.Exists(_tbChemin.Text)) ||
                    (!DSNCTLHelper.EstFichierCommandeDSNCTL(filetest) && !Directory.Exists(_tbChemin.Text)))
                {
                    PaieMessageBoxHelper.PaieMessageBoxErreur(PaieParentForm, "Le chemin d'accès à l'outil de contrôle n'existe pas.");
                    _tbChemin.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Retourne True si la saisie de la page est valide. False sinon.
        /// </summary>
        public override bool SaisieValide()
        {
            // All path checks run before anything is saved, so a failing path leaves settings and
            // the company object untouched.
            if (!_controleCheminOutilControle(tbCheminOutilControleDsnVal)) return false;
            if (!_controleCheminOutilControle(tbCheminOutilControleFPOC)) return false;
            if (!_controleCheminOutilControle(tbCheminFicheParamFPOC)) return false;

            // Paths are saved before the global parameters and before the company object is
            // edited.
            ClientSettings.Instance.CheminDSNCTL = tbCheminOutilControleDsnVal.Text;
            ClientSettings.Instance.CheminOutilControlFPOC = tbCheminOutilControleFPOC.Text;
            SaisieDSNHelper.SetCheminFicheParametrageOC(tbCheminFicheParamFPOC.Text);
            SaisieDSNHelper.SetCheminOutilCoherenceDSN(tbCheminOutilCoherenceDSN.Text);

            if (PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.ParametrageOrchestra != null)
            {
                // The two global parameters are written inside one transaction scope committed at
                // the end.
                using (UbiTransactionScope tScope = new UbiTransactionScope(PaieDesktopManager.CurrentOrchestraMainManager))
                {
                    if (ParentForm != null)
                    {
                        var pscope = ParentForm as AssistantParametrageDSN;
                        // Computed before AutoriserArchivage is overwritten, so it compares the
                        // stored value with the new box state.
                        pscope.NeedRefresh = (PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.ParametrageOrchestra.AutoriserArchivage !=
                                                                                       ckAutoriserArchivage.Checked);
                    }

                    PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.ParametrageOrchestra.MajAutoNomenclatures = ckDesactiverMajNomenclaturesAuto.Checked;
                    PaieDesktopManager.CurrentOrchestraMainManager.AdministrationManager.ParametrageOrchestra.AutoriserArchivage = ckAutoriserArchivage.Checked;

                    tScope.Commit();
                }
            }

            // MAJ de l'objetBindingSource à partir du gestionnaire
            if (BindingSource.EditMode == UbiDataBindingManager.EditMode.AddOrEdit)
            {
                BindingSource.Edit();
            }

            if(_bindingSourcePagePreference.EditMode == UbiDataBindingManager.EditMode.AddOrEdit)
            {
                _bindingSourcePagePreference.Edit();
            }

            // The norm and establishment list are copied only when the page's binding source is in
            // Edit mode.
            if (_bindingSourcePagePreference.EditMode == UbiDataBindingManager.EditMode.Edit)
            {
                SocieteBindingObject societeBindingObject = (SocieteBindingObject) _bindingSourcePagePreference.Current;

                if (societeBindingObject != null)
                {
                    if (_dsnPASRAU)
                    {
                        // SelectedIndex 0 maps to null, so choosing the first entry clears the
                        // stored norm; any other index casts the enum item's value.
                        Nullable<VersionPASRAU> versionSelectionneePASRAU = (_cbNormeDSNPASRAU.SelectedIndex > 0) ?
                                                                            (VersionPASRAU?)((UbiEnumDataSourceItem)_cbNormeDSNPASRAU.SelectedValue).Value : null;

                        // The property is assigned only when the selection differs from the stored
                        // value.
                        if (versionSelectionneePASRAU != societeBindingObject.DSNPASRAUNormeCT)
                        {
                            societeBindingObject.DSNPASRAUNormeCT = versionSelectionneePASRAU;
                        }
                    }
                    else
                    {
                        Nullable<VersionDSN> versionSelectionneeDSN = (_cbNormeDSNPASRAU.SelectedIndex > 0) ?
                                                                      (VersionDSN?)((UbiEnumDataSourceItem)_cbNormeDSNPASRAU.SelectedValue).Value : null;

                        if (versionSelectionneeDSN != societeBindingObject.DSNNormeCT)
                        {
                            societeBindingObject.DSNNormeCT = versionSelectionneeDSN;
                        }
                    }

                    // ---------------------- Reprise de données ----------------------------------
                    String ListeEtab = null;
                    // With "Tous" checked the list stays null, so any stored establishment list is
                    // cleared.
                    if (rbEtablissementSelection.Checked)
                        ListeEtab = GetCodesEtablissement();

                    // String comparison by value; e.g. stored "A;B;" and rebuilt "A;B;" cause no
                    // assignment.
                    if (ListeEtab != societeBindingObject.DSNEtablissementsRepriseDonnees)
                    {
                        societeBindingObject.DSNEtablissementsRepriseDonnees = ListeEtab;
                    }
                }
            }

            // Once the path checks pass, the page always reports valid input.
            return true;
        }

        #region Gestion des images de la grille

        private void _grilleEtablissements_FormatCell(GridEXCell cell, object value)
        {
            DSNPaieHelper.InfoEtablissement infoEtablissement = null;

            var colonneKey = cell?.Column.Key;

            if (colonneKey == _keyColonneFractionsCheckBox)
            {
                infoEtablissement = cell.Row.DataRow as DSNPaieHelper.InfoEtablissement;
                if (infoEtablissement != null)
                {
                    cell.Image = infoEtablissement.EtablissementFractionne ? Resources.GrilleCheckBox_Checked : Resources.GrilleCheckBox_Unchecked;
                    cell.FormatStyle = new GridEXFormatStyle() { ImageHorizontalAlignment = ImageHorizontalAlignment.Center };
                }
            }
            else if (colonneKey == _keyColonneFractionsProprietes)
            {
                infoEtablissement = cell.Row.DataRow as DSNPaieHelper.InfoEtablissement;
                if (infoEtablissement != null)
                {
                    cell.Image = infoEtablissement.EtablissementFractionne ? CstImages.ChoixColonnes : null;
                    cell.FormatStyle = new GridEXFormatStyle() { ImageHorizontalAlignment = ImageHorizontalAlignment.Center };
                }
            }

        }

        #endregion

        /// <summary>
        /// Gestion de fenêtre pour sélection de fichiers ou dossiers.
        /// </summary>
        /// <param name="tb">Zone de l'écran où sera renseigné le chemin d'accès à l'outil de contrôle</param>
        private void GetFolder(PaieTextBox tb)
        {
            // The dialog opens on the current path only when that directory exists; cancelling
            // leaves the box text unchanged.
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
            {
                if (Directory.Exists(tb.Text))
                {
                    folderDialog.SelectedPath = tb.Text;
                }
                if (folderDialog.ShowDialog(this) == DialogResult.OK)
                {
                    tb.Text = folderDialog.SelectedPath;
                }
            }
        }

        private string GetExeDirectoryAndFileName(string pathAndName)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Fichier exe (*.exe)|*.exe";
            fileDialog.RestoreDirectory = true;
            // An empty path gives a null start directory; otherwise the dialog opens in the folder
            // of the current file.
            fileDialog.InitialDirectory = String.IsNullOrEmpty(pathAndName) ? null : Path.GetDirectoryName(pathAndName);
            // Returns the chosen full file name, or null when the dialog is not confirmed.
            if (HelperFileDialog.OpenFileShowDialog(fileDialog, PaieParentForm) == DialogResult.OK)
            {
                return fileDialog.FileName;
            }
            return null;
        }

        #region Evènements 

        /// <summary>
        /// Méthode interceptant le clic sur le bouton de sélection du chemin d'accès au contrôle des DSN Val.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'évènement.</param>
        /// <param name="e">La valeur permettant d'ouvrir la fenêtre de sélection des éléments.</param>
        private void BtCheminOutilControleDsnVal_Click(object sender, EventArgs e)
        {
            GetFolder(tbCheminOutilControleDsnVal);
        }
        
        /// <summary>
        /// Shows one message in every case: updated, already current, or the error text when the
        /// update throws.
        /// </summary>
        private void btnUpdateResources_Click(object sender, EventArgs e)
        {
            string result;
            
            try
            {
                // The update result says whether any table changed; only then are the
                // configuration file and the date label refreshed.
                bool updated = CalculsDADSU.CalculsDadsuServices.MasterData.Update(CurrentPaieMainManager);

                result = updated ? "Les tables de nomenclature ont été mises à jour." : "Les tables de nomenclature sont déjà à jour.";
                if (updated)
                {
                    PaieSettings.SetInfosConfigurationXML();
                    lbDateDerniereMajNomenclatures.Text = "Dernière MAJ le " + CalculsDADSU.CalculsDadsuServices.MasterData.GetLastDateDownloadResources();
                }
            }
            catch (Exception ex)
            {
                result = "Une erreur s'est produite lors de la mise à jour des tables de nomenclature." + Environment.NewLine + ex.Message;
            }

            MessageBox.Show(result);
        }

        /// <summary>
        /// The FPOC tool and parameter-sheet paths are chosen as folders, unlike the coherence
        /// tool, which is chosen as an executable.
        /// </summary>
        private void btCheminOutilControleFPOC_Click(object sender, EventArgs e)
        {
            GetFolder(tbCheminOutilControleFPOC);
        }

        private void btCheminOutilCoherenceDSN_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog returns null and keeps the current path.
            string chemin = GetExeDirectoryAndFileName(tbCheminOutilCoherenceDSN.Text);
            if (chemin != null)
                tbCheminOutilCoherenceDSN.Text = chemin;
        }

        private void _btNouvelleVersionCoherenceDSN_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://downloads.example/PME/DS/CoherenceDSN/Installation%20Coherence%20DSN.exe");
        }

        private void btCheminFicheParamFPOC_Click(object sender, EventArgs e)
        {
            GetFolder(tbCheminFicheParamFPOC);
        }

        /// <summary>
        /// Export needs a loaded list; it writes every item on a single line joined by '|', the
        /// format the import button reads back.
        /// </summary>
        private void _btExporterListe_Click(object sender, EventArgs e)
        {
            if(_ancienneListe == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(PaieParentForm, "Pas d'export possible, la liste est vide.");
                return;
            }

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Fichier txt (*.txt)|*.txt";
            dialog.RestoreDirectory = true;
            if (HelperFileDialog.SaveFileShowDialog(dialog, PaieParentForm) == DialogResult.OK)
            {
                using(StreamWriter sw = new StreamWriter(dialog.FileName))
                {
                    sw.WriteLine(PaieOutils.UnSplit(_ancienneListe, '|'));
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Every non-empty line is split on '|' and the pieces are appended, so a file from the
        /// export button round-trips; duplicates are kept.
        /// </summary>
        private void _btImporterListe_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Fichier txt (*.txt)|*.txt";
            dialog.RestoreDirectory = true;
            if (HelperFileDialog.OpenFileShowDialog(dialog, PaieParentForm) == DialogResult.OK)
            {
                List<String> liste = new List<string>();
                using(StreamReader sr = new StreamReader(dialog.FileName))
                {
                    while (!sr.EndOfStream)
                    {
                        String line_s = sr.ReadLine();
                        if(!String.IsNullOrEmpty(line_s))
                        {
                            liste.AddRange(line_s.Split('|'));
                        }
                    }

                    sr.Close();
                }

                // A file with no non-empty line yields no item and is rejected with an error
                // instead of clearing the stored selection.
                if(liste.Count > 0)
                    _majListeRubriquesReprises(liste.ToArray());
                else
                {
                    PaieMessageBoxHelper.PaieMessageBoxErreur(PaieParentForm, "Pas d'import possible, le fichier est incorrect.");
                }
            }
        }

        /// <summary>
        /// The three list buttons follow the bound takeover box; it runs after binding and after
        /// load so their state matches the stored value.
        /// </summary>
        private void _synchronizeActivationLectureDeclarationPrecedente()
        {
            _btSelectionRubriquesReprises.Enabled = _ckActiveLectureDeclarationPrecedente.Checked;
            _btImporterListe.Enabled = _ckActiveLectureDeclarationPrecedente.Checked;
            _btExporterListe.Enabled = _ckActiveLectureDeclarationPrecedente.Checked;
        }

        private void _ckActiveLectureDeclarationPrecedente_BindingComplete(object sender, EventArgs e)
        {
            _synchronizeActivationLectureDeclarationPrecedente();
        }

        private void _ckActiveLectureDeclarationPrecedente_AfterLoad(object sender, EventArgs e)
        {
            _synchronizeActivationLectureDeclarationPrecedente();
        }

        /// <summary>
        /// The dialog gets a copy of the current items and the norm version read from the main
        /// manager; the stored list changes only when it returns true.
        /// </summary>
        private void _btSelectionRubriquesReprises_Click(object sender, EventArgs e)
        {
            List<String> listeExistants = new List<string>();
            if (_ancienneListe != null)
                listeExistants.AddRange(_ancienneListe);

            String[] nouvelleListe;
            if (DSNSelectionRubriques.AfficheModale(
                DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager),
                listeExistants, out nouvelleListe, PaieParentForm))
            {
                _majListeRubriquesReprises(nouvelleListe);
            }
        }

        /// <summary>
        /// Persists a new item list into the preference and refreshes the status label; nothing
        /// happens when both the new and the current list are null.
        /// </summary>
        private void _majListeRubriquesReprises(String[] nouvelleListe)
        {
            Boolean needUpdate = true;

            if(nouvelleListe == null)
            {
                if (_ancienneListe == null)
                    needUpdate = false;
            }

            if (needUpdate)
            {
                using (UbiTransactionScope tScope = new UbiTransactionScope(CurrentOrchestraMainManager))
                {
                    // Created once with the same type and subtype "DSN" that
                    // _getStatutRubriquesReprises searches for, so a later read finds it.
                    if (_preference == null)
                    {
                        _preference = CurrentOrchestraMainManager.AdministrationManager.CreatePreference();
                        _preference.TypeEnum = TypePreference.LectureDonneesDepuisPrecedenteDeclaration;
                        _preference.SubType = "DSN";
                    }

                    // A null list stores a null value, which the status method shows as no
                    // selection; otherwise the items are joined with '|'.
                    if (nouvelleListe == null)
                        _preference.Value = null;
                    else
                        _preference.Value = PaieOutils.UnSplit(nouvelleListe, '|');

                    tScope.Commit();
                }
                // false skips the read because _preference already holds the value just written.
                _getStatutRubriquesReprises(false);
            }
        }

        /// <summary>
        /// Optionally reloads the first matching stored preference, then derives _ancienneListe and
        /// the status label from its value.
        /// </summary>
        private void _getStatutRubriquesReprises(Boolean avecLecture)
        {
            if(avecLecture)
            {
                // Récupération de la liste des rubriques reprises
                foreach (IPreference preference in PaieSettings.GetPreferences(TypePreference.LectureDonneesDepuisPrecedenteDeclaration, "DSN"))
                {
                    _preference = preference;
                    break;
                }
            }

            // A missing preference or empty value clears _ancienneListe, which also makes the
            // export button refuse.
            if (_preference == null || String.IsNullOrEmpty(_preference.Value))
            {
                _lbStatutRubriquesReprises.Text = "Aucune rubrique sélectionnée";
                _ancienneListe = null;
            }
            else
            {
                // Example: "R1|R2" gives {"R1","R2"} and the label "Rubriques sélectionnées".
                _ancienneListe = _preference.Value.Split('|');

                if(_ancienneListe.Length == 0)
                {
                    _lbStatutRubriquesReprises.Text = "Aucune rubrique sélectionnée";
                }
                else
                {
                    _lbStatutRubriquesReprises.Text = "Rubriques sélectionnées";
                }
            }
        }      

        /// <summary>
        /// Active la combo des établissements.
        /// </summary>
        /// <param name="sender">Objet qui déclenche l'évennement.</param>
        /// <param name="e">Arguments par défaut.</param>
        private void rbEtablissementSelection_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling follows this button's state; unchecking it is also covered by the "Tous"
            // handler below.
            _cbEtablissementsDeclares.Enabled = rbEtablissementSelection.Checked;
        }

        /// <summary>
        /// Désactive la combo des établissements.
        /// </summary>
        /// <param name="sender">Objet qui déclenche l'évennement.</param>
        /// <param name="e">Arguments par défaut.</param>
        private void rbEtablissementTous_CheckedChanged(object sender, EventArgs e)
        {
            // Fires on both check and uncheck of "Tous"; when "Sélection" becomes checked its own
            // handler enables the combo again.
            _cbEtablissementsDeclares.Enabled = false;
        }

        /// <summary>
        /// Défini le premier comboBox des établissements et la liste en fonction de la déclation courante 
        /// </summary>
        /// <param name="sender">Description de l'objet appelant (bouton,checkbox,... .)</param>
        /// <param name="e">Evènement</param>       
        private void _cbEtablissementsDeclares_AfterLoad(object sender, EventArgs e)
        {
           // Covers the case where rows arrive after InitialiseComboEtablissements ran; the flag
           // makes the stored codes apply only once.
           if (_cbEtablissementsDeclares.DropDownList.RowCount > 0 && ListeEtablissements != null && !CBEtablissementsRepriseChargementInitialOK)
            {
                _cbEtablissementsDeclares.CheckedValues = ListeEtablissements;
                CBEtablissementsRepriseChargementInitialOK = true;
            }
        }

        /// <summary>
        /// Ajoute des établissements à la liste  
        /// </summary>
        /// <param name="sender">Description de l'objet appelant (bouton,checkbox,... .)</param>
        /// <param name="e">Evènement</param>        
        private void _cbEtablissementsDeclares_CheckedValuesChanged(object sender, EventArgs e)
        {
            // Ignored until the stored codes have been applied, so the combo's own initial
            // checking cannot replace them.
            if (CBEtablissementsRepriseChargementInitialOK)
            {
                if (_cbEtablissementsDeclares.CheckedValues != null)
                {
                    // The array is sized to the checked count and filled without duplicates; e.g.
                    // A, B, A gives {"A","B",null}, and the null slot is skipped when codes are
                    // rebuilt.
                    ListeEtablissements = new String[_cbEtablissementsDeclares.CheckedValues.Length];
                    int i = 0;
                    foreach (String s in _cbEtablissementsDeclares.CheckedValues)
                    {
                        if (Array.IndexOf(ListeEtablissements, s) < 0)
                        {
                            ListeEtablissements.SetValue(s, i);
                            i++;
                        }
                    }
                }

                // Puts the main binding source in edit mode so the change counts as a pending edit
                // for the page.
                BindingSource.Edit();
            }
        }
        #endregion

        /// <summary>
        /// Nettoyage des Ressources
        /// </summary>
        /// <param name="disposing">True si les ressources doivent être supprimées, False dans le cas contraire</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, before the base class
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsDeclares_DesignTimeLayout =
                new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ParametrageDSN_Preferences));
            this.pnParametrageAvance = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this.btnUpdateResources = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.lbMessageActivationPhase = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbNormeDSN = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbNormeDSNPASRAU = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this.ckDesactiverMajNomenclaturesAuto = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.ckAutoriserArchivage = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.ckCloseGroupPanels = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.lbDateDerniereMajNomenclatures = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._bindingSourcePagePreference = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this.pnOutilControle = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this.pnCheminOutilCoherenceDSN = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.btCheminOutilCoherenceDSN = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.tbCheminOutilCoherenceDSN = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.lbCheminOutilCoherenceDSN = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.pnCheminFicheParamFPOC = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.btCheminFicheParamFPOC = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.tbCheminFicheParamFPOC = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.lbCheminFicheParamFPOC = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.pnCheminOutilControleFPOC = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.btCheminOutilControleFPOC = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.tbCheminOutilControleFPOC = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.lbCheminOutilControleFPOC = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.pnCheminOutilControleDsnVal = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.btCheminOutilControleDsnVal = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.tbCheminOutilControleDsnVal = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.lbCheminOutilControleDsnVal = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.pnEnvoiDeclarations = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this.ckActiveSuiviEDI = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._pnRepriseDonnees = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._cbEtablissementsDeclares = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
            this.rbEtablissementTous = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this.rbEtablissementSelection = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._lbEtablissements = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._btExporterListe = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btImporterListe = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._ckActiveLectureDeclarationPrecedente = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._btSelectionRubriquesReprises = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._lbStatutRubriquesReprises = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnTempsPartielTherapeutique = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._ckActiveMontantTPT = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this.pnParametrageAvance.PnContenu.SuspendLayout();
            this.pnParametrageAvance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSourcePagePreference)).BeginInit();
            this.pnOutilControle.PnContenu.SuspendLayout();
            this.pnOutilControle.SuspendLayout();
            this.pnCheminOutilCoherenceDSN.SuspendLayout();
            this.pnCheminFicheParamFPOC.SuspendLayout();
            this.pnCheminOutilControleFPOC.SuspendLayout();
            this.pnCheminOutilControleDsnVal.SuspendLayout();
            this.pnEnvoiDeclarations.PnContenu.SuspendLayout();
            this.pnEnvoiDeclarations.SuspendLayout();
            this._pnRepriseDonnees.PnContenu.SuspendLayout();
            this._pnRepriseDonnees.SuspendLayout();
            this._pnTempsPartielTherapeutique.PnContenu.SuspendLayout();
            this._pnTempsPartielTherapeutique.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnTools
            // 
            this.PnTools.Size = new System.Drawing.Size(730, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._pnTempsPartielTherapeutique);
            this.PanelContenuFiche.Controls.Add(this.pnEnvoiDeclarations);
            this.PanelContenuFiche.Controls.Add(this._pnRepriseDonnees);
            this.PanelContenuFiche.Controls.Add(this.pnOutilControle);
            this.PanelContenuFiche.Controls.Add(this.pnParametrageAvance);
            this.PanelContenuFiche.Size = new System.Drawing.Size(730, 490);
            // 
            // PnPages
            // 
            this.PnPages.Size = new System.Drawing.Size(730, 0);
            // 
            // pnParametrageAvance
            // 
            this.pnParametrageAvance.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnParametrageAvance.Location = new System.Drawing.Point(0, 0);
            this.pnParametrageAvance.Name = "pnParametrageAvance";
            // 
            // pnParametrageAvance.PnContenu
            // 
            this.pnParametrageAvance.PnContenu.Controls.Add(this.btnUpdateResources);
            this.pnParametrageAvance.PnContenu.Controls.Add(this.lbMessageActivationPhase);
            this.pnParametrageAvance.PnContenu.Controls.Add(this._lbNormeDSN);
            this.pnParametrageAvance.PnContenu.Controls.Add(this._cbNormeDSNPASRAU);
            this.pnParametrageAvance.PnContenu.Controls.Add(this.ckDesactiverMajNomenclaturesAuto);
            this.pnParametrageAvance.PnContenu.Controls.Add(this.lbDateDerniereMajNomenclatures);
            this.pnParametrageAvance.PnContenu.Controls.Add(this.ckAutoriserArchivage);
            this.pnParametrageAvance.PnContenu.Controls.Add(this.ckCloseGroupPanels);
            this.pnParametrageAvance.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnParametrageAvance.PnContenu.Location = new System.Drawing.Point(0, 30);
            this.pnParametrageAvance.PnContenu.Name = "Contenu";
            this.pnParametrageAvance.PnContenu.Size = new System.Drawing.Size(713, 100);
            this.pnParametrageAvance.Size = new System.Drawing.Size(713, 130);
            this.pnParametrageAvance.TabIndex = 0;
            this.pnParametrageAvance.Titre = "Paramétrage avancé";
            // 
            // btnUpdateResources
            // 
            this.btnUpdateResources.Appearance = Janus.Windows.UI.Appearance.FlatBorder;
            this.btnUpdateResources.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this.btnUpdateResources.Location = new System.Drawing.Point(553, 11);
            this.btnUpdateResources.Name = "btnUpdateResources";
            this.btnUpdateResources.Size = new System.Drawing.Size(163, 23);
            this.btnUpdateResources.TabIndex = 10;
            this.btnUpdateResources.Text = "Mise à jour des nomenclatures";
            this.btnUpdateResources.UseThemes = false;
            this.btnUpdateResources.Click += new System.EventHandler(this.btnUpdateResources_Click);
            // 
            // lbMessageActivationPhase
            // 
            this.lbMessageActivationPhase.AutoEllipsis = true;
            this.lbMessageActivationPhase.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.lbMessageActivationPhase.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbMessageActivationPhase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbMessageActivationPhase.Location = new System.Drawing.Point(69, 87);
            this.lbMessageActivationPhase.Name = "lbMessageActivationPhase";
            this.lbMessageActivationPhase.Size = new System.Drawing.Size(647, 18);
            this.lbMessageActivationPhase.TabIndex = 9;
            this.lbMessageActivationPhase.Text = "Information importante : Fin de la DSN phase 1 à partir des paies d\'octobre 2015 " +
    "(déclarées le 5 ou 15 Novembre) ";
            // 
            // _lbNormeDSN
            // 
            this._lbNormeDSN.AutoEllipsis = true;
            this._lbNormeDSN.AutoSize = true;
            this._lbNormeDSN.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbNormeDSN.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNormeDSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbNormeDSN.Location = new System.Drawing.Point(15, 14);
            this._lbNormeDSN.Name = "_lbNormeDSN";
            this._lbNormeDSN.Size = new System.Drawing.Size(75, 14);
            this._lbNormeDSN.TabIndex = 1;
            this._lbNormeDSN.Text = "Normes DSN";
            // 
            // _cbNormeDSNPASRAU
            // 
            this._cbNormeDSNPASRAU.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbNormeDSNPASRAU.EnumDatasource = null;
            this._cbNormeDSNPASRAU.FilterEnumDataSource = null;
            this._cbNormeDSNPASRAU.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbNormeDSNPASRAU.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbNormeDSNPASRAU.Location = new System.Drawing.Point(260, 10);
            this._cbNormeDSNPASRAU.Name = "_cbNormeDSNPASRAU";
            this._cbNormeDSNPASRAU.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this._cbNormeDSNPASRAU.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbNormeDSNPASRAU.SelectInDataSource = true;
            this._cbNormeDSNPASRAU.Size = new System.Drawing.Size(172, 22);
            this._cbNormeDSNPASRAU.TabIndex = 7;
            this._cbNormeDSNPASRAU.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // ckDesactiverMajNomenclaturesAuto
            // 
            this.ckDesactiverMajNomenclaturesAuto.AutoSize = true;
            this.ckDesactiverMajNomenclaturesAuto.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ckDesactiverMajNomenclaturesAuto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.ckDesactiverMajNomenclaturesAuto.Location = new System.Drawing.Point(56, 38);
            this.ckDesactiverMajNomenclaturesAuto.Name = "ckDesactiverMajNomenclaturesAuto";
            this.ckDesactiverMajNomenclaturesAuto.Size = new System.Drawing.Size(300, 18);
            this.ckDesactiverMajNomenclaturesAuto.TabIndex = 11;
            this.ckDesactiverMajNomenclaturesAuto.Text = "Activer la MAJ des nomenclatures en automatique";
            this.ckDesactiverMajNomenclaturesAuto.UseVisualStyleBackColor = true;
            // 
            // ckAutoriserArchivage
            // 
            this.ckAutoriserArchivage.AutoSize = true;
            this.ckAutoriserArchivage.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ckAutoriserArchivage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.ckAutoriserArchivage.Location = new System.Drawing.Point(56, 60);
            this.ckAutoriserArchivage.Name = "ckAutoriserArchivage";
            this.ckAutoriserArchivage.Size = new System.Drawing.Size(300, 18);
            this.ckAutoriserArchivage.TabIndex = 12;
            this.ckAutoriserArchivage.Text = "Suppression possible des déclarations envoyées (Avec archivage du flux déclaratif" +
    ")";
            this.ckAutoriserArchivage.UseVisualStyleBackColor = true;
            // 
            // ckCloseGroupPanels
            // 
            this.ckCloseGroupPanels.AutoSize = true;
            this.ckCloseGroupPanels.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSourcePagePreference, "DSNFermerGroupes", true));
            this.ckCloseGroupPanels.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ckCloseGroupPanels.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.ckCloseGroupPanels.Location = new System.Drawing.Point(56, 82);
            this.ckCloseGroupPanels.Name = "ckCloseGroupPanels";
            this.ckCloseGroupPanels.Size = new System.Drawing.Size(375, 18);
            this.ckCloseGroupPanels.TabIndex = 2;
            this.ckCloseGroupPanels.Text = "Fermeture des blocs DSN";
            this.ckCloseGroupPanels.UseVisualStyleBackColor = true;
            // 
            // lbDateDerniereMajNomenclatures
            // 
            this.lbDateDerniereMajNomenclatures.AutoEllipsis = true;
            this.lbDateDerniereMajNomenclatures.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.lbDateDerniereMajNomenclatures.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbDateDerniereMajNomenclatures.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbDateDerniereMajNomenclatures.Location = new System.Drawing.Point(558, 40);
            this.lbDateDerniereMajNomenclatures.Name = "lbDateDerniereMajNomenclatures";
            this.lbDateDerniereMajNomenclatures.Size = new System.Drawing.Size(163, 18);
            this.lbDateDerniereMajNomenclatures.TabIndex = 13;
            // 
            // _bindingSourcePagePreference
            // 
            this._bindingSourcePagePreference.AllowNew = true;
            this._bindingSourcePagePreference.DataSource = typeof(SocieteBindingObject);
            this._bindingSourcePagePreference.DataSourceProfile = Valdera.Winforms.Binding.UbiBindingSource.DataSourceProfileEnum.Universal;
            this._bindingSourcePagePreference.DataSourceType = typeof(SocieteBindingObject);
            this._bindingSourcePagePreference.ParentContainer = this;
            // 
            // pnOutilControle
            // 
            this.pnOutilControle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnOutilControle.Location = new System.Drawing.Point(0, 88);
            this.pnOutilControle.Name = "pnOutilControle";
            // 
            // pnOutilControle.PnContenu
            // 
            this.pnOutilControle.PnContenu.Controls.Add(this.pnCheminOutilCoherenceDSN);
            this.pnOutilControle.PnContenu.Controls.Add(this.pnCheminFicheParamFPOC);
            this.pnOutilControle.PnContenu.Controls.Add(this.pnCheminOutilControleFPOC);
            this.pnOutilControle.PnContenu.Controls.Add(this.pnCheminOutilControleDsnVal);
            this.pnOutilControle.PnContenu.Location = new System.Drawing.Point(0, 30);
            this.pnOutilControle.PnContenu.Name = "Contenu";
            this.pnOutilControle.PnContenu.Size = new System.Drawing.Size(730, 110);
            this.pnOutilControle.Size = new System.Drawing.Size(713, 150);
            this.pnOutilControle.TabIndex = 2;
            this.pnOutilControle.Titre = "Outil de contrôle";
            // 
            // pnCheminOutilCoherenceDSN
            // 
            this.pnCheminOutilCoherenceDSN.Controls.Add(this.btCheminOutilCoherenceDSN);
            this.pnCheminOutilCoherenceDSN.Controls.Add(this.tbCheminOutilCoherenceDSN);
            this.pnCheminOutilCoherenceDSN.Controls.Add(this.lbCheminOutilCoherenceDSN);
            this.pnCheminOutilCoherenceDSN.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCheminOutilCoherenceDSN.Location = new System.Drawing.Point(0, 84);
            this.pnCheminOutilCoherenceDSN.Name = "pnCheminOutilCoherenceDSN";
            this.pnCheminOutilCoherenceDSN.Size = new System.Drawing.Size(730, 60);
            this.pnCheminOutilCoherenceDSN.TabIndex = 50;
            // 
            // btCheminOutilCoherenceDSN
            // 
            this.btCheminOutilCoherenceDSN.Appearance = Janus.Windows.UI.Appearance.FlatBorder;
            this.btCheminOutilCoherenceDSN.EnabledByBindingSource = false;
            this.btCheminOutilCoherenceDSN.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this.btCheminOutilCoherenceDSN.Location = new System.Drawing.Point(703, 3);
            this.btCheminOutilCoherenceDSN.Name = "btCheminOutilCoherenceDSN";
            this.btCheminOutilCoherenceDSN.Size = new System.Drawing.Size(23, 23);
            this.btCheminOutilCoherenceDSN.TabIndex = 53;
            this.btCheminOutilCoherenceDSN.Text = "...";
            this.btCheminOutilCoherenceDSN.UseThemes = false;
            this.btCheminOutilCoherenceDSN.Click += new System.EventHandler(this.btCheminOutilCoherenceDSN_Click);
            // 
            // tbCheminOutilCoherenceDSN
            // 
            this.tbCheminOutilCoherenceDSN.DecimalKeepZero = false;
            this.tbCheminOutilCoherenceDSN.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tbCheminOutilCoherenceDSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.tbCheminOutilCoherenceDSN.Location = new System.Drawing.Point(260, 3);
            this.tbCheminOutilCoherenceDSN.Name = "tbCheminOutilCoherenceDSN";
            this.tbCheminOutilCoherenceDSN.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.tbCheminOutilCoherenceDSN.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.tbCheminOutilCoherenceDSN.Size = new System.Drawing.Size(441, 22);
            this.tbCheminOutilCoherenceDSN.TabIndex = 52;
            this.tbCheminOutilCoherenceDSN.TbAssocie = null;
            this.tbCheminOutilCoherenceDSN.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // lbCheminOutilCoherenceDSN
            // 
            this.lbCheminOutilCoherenceDSN.AutoEllipsis = true;
            this.lbCheminOutilCoherenceDSN.AutoSize = true;
            this.lbCheminOutilCoherenceDSN.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.lbCheminOutilCoherenceDSN.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbCheminOutilCoherenceDSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbCheminOutilCoherenceDSN.Location = new System.Drawing.Point(15, 7);
            this.lbCheminOutilCoherenceDSN.Name = "lbCheminOutilCoherenceDSN";
            this.lbCheminOutilCoherenceDSN.Size = new System.Drawing.Size(181, 14);
            this.lbCheminOutilCoherenceDSN.TabIndex = 51;
            this.lbCheminOutilCoherenceDSN.Text = "Chemin d\'accès Cohérence DSN";
            // 
            // pnCheminFicheParamFPOC
            // 
            this.pnCheminFicheParamFPOC.Controls.Add(this.btCheminFicheParamFPOC);
            this.pnCheminFicheParamFPOC.Controls.Add(this.tbCheminFicheParamFPOC);
            this.pnCheminFicheParamFPOC.Controls.Add(this.lbCheminFicheParamFPOC);
            this.pnCheminFicheParamFPOC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCheminFicheParamFPOC.Location = new System.Drawing.Point(0, 56);
            this.pnCheminFicheParamFPOC.Name = "pnCheminFicheParamFPOC";
            this.pnCheminFicheParamFPOC.Size = new System.Drawing.Size(730, 28);
            this.pnCheminFicheParamFPOC.TabIndex = 10;
            // 
            // btCheminFicheParamFPOC
            // 
            this.btCheminFicheParamFPOC.Appearance = Janus.Windows.UI.Appearance.FlatBorder;
            this.btCheminFicheParamFPOC.EnabledByBindingSource = false;
            this.btCheminFicheParamFPOC.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this.btCheminFicheParamFPOC.Location = new System.Drawing.Point(703, 3);
            this.btCheminFicheParamFPOC.Name = "btCheminFicheParamFPOC";
            this.btCheminFicheParamFPOC.Size = new System.Drawing.Size(23, 23);
            this.btCheminFicheParamFPOC.TabIndex = 3;
            this.btCheminFicheParamFPOC.Text = "...";
            this.btCheminFicheParamFPOC.UseThemes = false;
            this.btCheminFicheParamFPOC.Click += new System.EventHandler(this.btCheminFicheParamFPOC_Click);
            // 
            // tbCheminFicheParamFPOC
            // 
            this.tbCheminFicheParamFPOC.DecimalKeepZero = false;
            this.tbCheminFicheParamFPOC.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tbCheminFicheParamFPOC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.tbCheminFicheParamFPOC.Location = new System.Drawing.Point(260, 3);
            this.tbCheminFicheParamFPOC.Name = "tbCheminFicheParamFPOC";
            this.tbCheminFicheParamFPOC.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.tbCheminFicheParamFPOC.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.tbCheminFicheParamFPOC.Size = new System.Drawing.Size(441, 22);
            this.tbCheminFicheParamFPOC.TabIndex = 2;
            this.tbCheminFicheParamFPOC.TbAssocie = null;
            this.tbCheminFicheParamFPOC.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // lbCheminFicheParamFPOC
            // 
            this.lbCheminFicheParamFPOC.AutoEllipsis = true;
            this.lbCheminFicheParamFPOC.AutoSize = true;
            this.lbCheminFicheParamFPOC.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.lbCheminFicheParamFPOC.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbCheminFicheParamFPOC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbCheminFicheParamFPOC.Location = new System.Drawing.Point(15, 7);
            this.lbCheminFicheParamFPOC.Name = "lbCheminFicheParamFPOC";
            this.lbCheminFicheParamFPOC.Size = new System.Drawing.Size(240, 14);
            this.lbCheminFicheParamFPOC.TabIndex = 1;
            this.lbCheminFicheParamFPOC.Text = "Chemin d\'accès aux fiches de paramétrage";
            // 
            // pnCheminOutilControleFPOC
            // 
            this.pnCheminOutilControleFPOC.Controls.Add(this.btCheminOutilControleFPOC);
            this.pnCheminOutilControleFPOC.Controls.Add(this.tbCheminOutilControleFPOC);
            this.pnCheminOutilControleFPOC.Controls.Add(this.lbCheminOutilControleFPOC);
            this.pnCheminOutilControleFPOC.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCheminOutilControleFPOC.Location = new System.Drawing.Point(0, 28);
            this.pnCheminOutilControleFPOC.Name = "pnCheminOutilControleFPOC";
            this.pnCheminOutilControleFPOC.Size = new System.Drawing.Size(730, 28);
            this.pnCheminOutilControleFPOC.TabIndex = 9;
            // 
            // btCheminOutilControleFPOC
            // 
            this.btCheminOutilControleFPOC.Appearance = Janus.Windows.UI.Appearance.FlatBorder;
            this.btCheminOutilControleFPOC.EnabledByBindingSource = false;
            this.btCheminOutilControleFPOC.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this.btCheminOutilControleFPOC.Location = new System.Drawing.Point(703, 3);
            this.btCheminOutilControleFPOC.Name = "btCheminOutilControleFPOC";
            this.btCheminOutilControleFPOC.Size = new System.Drawing.Size(23, 23);
            this.btCheminOutilControleFPOC.TabIndex = 3;
            this.btCheminOutilControleFPOC.Text = "...";
            this.btCheminOutilControleFPOC.UseThemes = false;
            this.btCheminOutilControleFPOC.Click += new System.EventHandler(this.btCheminOutilControleFPOC_Click);
            // 
            // tbCheminOutilControleFPOC
            // 
            this.tbCheminOutilControleFPOC.DecimalKeepZero = false;
            this.tbCheminOutilControleFPOC.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tbCheminOutilControleFPOC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.tbCheminOutilControleFPOC.Location = new System.Drawing.Point(260, 3);
            this.tbCheminOutilControleFPOC.Name = "tbCheminOutilControleFPOC";
            this.tbCheminOutilControleFPOC.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.tbCheminOutilControleFPOC.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.tbCheminOutilControleFPOC.Size = new System.Drawing.Size(441, 22);
            this.tbCheminOutilControleFPOC.TabIndex = 2;
            this.tbCheminOutilControleFPOC.TbAssocie = null;
            this.tbCheminOutilControleFPOC.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // lbCheminOutilControleFPOC
            // 
            this.lbCheminOutilControleFPOC.AutoEllipsis = true;
            this.lbCheminOutilControleFPOC.AutoSize = true;
            this.lbCheminOutilControleFPOC.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.lbCheminOutilControleFPOC.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbCheminOutilControleFPOC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbCheminOutilControleFPOC.Location = new System.Drawing.Point(15, 7);
            this.lbCheminOutilControleFPOC.Name = "lbCheminOutilControleFPOC";
            this.lbCheminOutilControleFPOC.Size = new System.Drawing.Size(161, 14);
            this.lbCheminOutilControleFPOC.TabIndex = 1;
            this.lbCheminOutilControleFPOC.Text = "Chemin d\'accès à DSN-FPOC";
            // 
            // pnCheminOutilControleDsnVal
            // 
            this.pnCheminOutilControleDsnVal.Controls.Add(this.btCheminOutilControleDsnVal);
            this.pnCheminOutilControleDsnVal.Controls.Add(this.tbCheminOutilControleDsnVal);
            this.pnCheminOutilControleDsnVal.Controls.Add(this.lbCheminOutilControleDsnVal);
            this.pnCheminOutilControleDsnVal.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCheminOutilControleDsnVal.Location = new System.Drawing.Point(0, 0);
            this.pnCheminOutilControleDsnVal.Name = "pnCheminOutilControleDsnVal";
            this.pnCheminOutilControleDsnVal.Size = new System.Drawing.Size(730, 28);
            this.pnCheminOutilControleDsnVal.TabIndex = 6;
            // 
            // btCheminOutilControleDsnVal
            // 
            this.btCheminOutilControleDsnVal.Appearance = Janus.Windows.UI.Appearance.FlatBorder;
            this.btCheminOutilControleDsnVal.EnabledByBindingSource = false;
            this.btCheminOutilControleDsnVal.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this.btCheminOutilControleDsnVal.Location = new System.Drawing.Point(703, 3);
            this.btCheminOutilControleDsnVal.Name = "btCheminOutilControleDsnVal";
            this.btCheminOutilControleDsnVal.Size = new System.Drawing.Size(23, 23);
            this.btCheminOutilControleDsnVal.TabIndex = 3;
            this.btCheminOutilControleDsnVal.Text = "...";
            this.btCheminOutilControleDsnVal.UseThemes = false;
            this.btCheminOutilControleDsnVal.Click += new System.EventHandler(this.BtCheminOutilControleDsnVal_Click);
            // 
            // tbCheminOutilControleDsnVal
            // 
            this.tbCheminOutilControleDsnVal.DecimalKeepZero = false;
            this.tbCheminOutilControleDsnVal.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tbCheminOutilControleDsnVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.tbCheminOutilControleDsnVal.Location = new System.Drawing.Point(260, 3);
            this.tbCheminOutilControleDsnVal.Name = "tbCheminOutilControleDsnVal";
            this.tbCheminOutilControleDsnVal.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.tbCheminOutilControleDsnVal.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.tbCheminOutilControleDsnVal.Size = new System.Drawing.Size(441, 22);
            this.tbCheminOutilControleDsnVal.TabIndex = 2;
            this.tbCheminOutilControleDsnVal.TbAssocie = null;
            this.tbCheminOutilControleDsnVal.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // lbCheminOutilControleDsnVal
            // 
            this.lbCheminOutilControleDsnVal.AutoEllipsis = true;
            this.lbCheminOutilControleDsnVal.AutoSize = true;
            this.lbCheminOutilControleDsnVal.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.lbCheminOutilControleDsnVal.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbCheminOutilControleDsnVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbCheminOutilControleDsnVal.Location = new System.Drawing.Point(15, 7);
            this.lbCheminOutilControleDsnVal.Name = "lbCheminOutilControleDsnVal";
            this.lbCheminOutilControleDsnVal.Size = new System.Drawing.Size(148, 14);
            this.lbCheminOutilControleDsnVal.TabIndex = 1;
            this.lbCheminOutilControleDsnVal.Text = "Chemin d\'accès à DSN-Val";
            // 
            // pnEnvoiDeclarations
            // 
            this.pnEnvoiDeclarations.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnEnvoiDeclarations.Location = new System.Drawing.Point(0, 393);
            this.pnEnvoiDeclarations.Name = "pnEnvoiDeclarations";
            // 
            // pnEnvoiDeclarations.PnContenu
            // 
            this.pnEnvoiDeclarations.PnContenu.Controls.Add(this.ckActiveSuiviEDI);
            this.pnEnvoiDeclarations.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEnvoiDeclarations.PnContenu.Location = new System.Drawing.Point(0, 30);
            this.pnEnvoiDeclarations.PnContenu.Name = "Contenu";
            this.pnEnvoiDeclarations.PnContenu.Size = new System.Drawing.Size(713, 120);
            this.pnEnvoiDeclarations.Size = new System.Drawing.Size(713, 80);
            this.pnEnvoiDeclarations.TabIndex = 3;
            this.pnEnvoiDeclarations.Titre = "Envoi des déclarations";
            // 
            // ckActiveSuiviEDI
            // 
            this.ckActiveSuiviEDI.AutoSize = true;
            this.ckActiveSuiviEDI.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSourcePagePreference, "SuiviEDIActive", true));
            this.ckActiveSuiviEDI.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ckActiveSuiviEDI.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.ckActiveSuiviEDI.Location = new System.Drawing.Point(53, 14);
            this.ckActiveSuiviEDI.Name = "ckActiveSuiviEDI";
            this.ckActiveSuiviEDI.Size = new System.Drawing.Size(76, 18);
            this.ckActiveSuiviEDI.TabIndex = 7;
            this.ckActiveSuiviEDI.Text = "Sage EDI";
            this.ckActiveSuiviEDI.UseVisualStyleBackColor = true;
            // 
            // _pnRepriseDonnees
            // 
            this._pnRepriseDonnees.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnRepriseDonnees.Location = new System.Drawing.Point(0, 263);
            this._pnRepriseDonnees.Name = "_pnRepriseDonnees";
            // 
            // _pnRepriseDonnees.PnContenu
            // 
            this._pnRepriseDonnees.PnContenu.Controls.Add(this._cbEtablissementsDeclares);
            this._pnRepriseDonnees.PnContenu.Controls.Add(this.rbEtablissementTous);
            this._pnRepriseDonnees.PnContenu.Controls.Add(this.rbEtablissementSelection);
            this._pnRepriseDonnees.PnContenu.Controls.Add(this._lbEtablissements);
            this._pnRepriseDonnees.PnContenu.Controls.Add(this._btExporterListe);
            this._pnRepriseDonnees.PnContenu.Controls.Add(this._btImporterListe);
            this._pnRepriseDonnees.PnContenu.Controls.Add(this._ckActiveLectureDeclarationPrecedente);
            this._pnRepriseDonnees.PnContenu.Controls.Add(this._btSelectionRubriquesReprises);
            this._pnRepriseDonnees.PnContenu.Controls.Add(this._lbStatutRubriquesReprises);
            this._pnRepriseDonnees.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnRepriseDonnees.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnRepriseDonnees.PnContenu.Name = "Contenu";
            this._pnRepriseDonnees.PnContenu.Size = new System.Drawing.Size(713, 100);
            this._pnRepriseDonnees.Size = new System.Drawing.Size(713, 130);
            this._pnRepriseDonnees.TabIndex = 2;
            this._pnRepriseDonnees.Titre = "Sélection des données reprises d\'une déclaration précédente";
            // 
            // _cbEtablissementsDeclares
            // 
            this._cbEtablissementsDeclares.ButtonCancelText = "Annuler";
            this._cbEtablissementsDeclares.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEtablissementsDeclares.Confidentialite = null;
            this._cbEtablissementsDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox.PaieStyle.None;
            this._cbEtablissementsDeclares.DataSourceExterne = null;
            _cbEtablissementsDeclares_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDeclares_DesignTimeLayout.LayoutString");
            this._cbEtablissementsDeclares.DesignTimeLayout = _cbEtablissementsDeclares_DesignTimeLayout;
            this._cbEtablissementsDeclares.EnumDatasource = null;
            this._cbEtablissementsDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissementsDeclares.Location = new System.Drawing.Point(451, 65);
            this._cbEtablissementsDeclares.Name = "_cbEtablissementsDeclares";
            this._cbEtablissementsDeclares.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbEtablissementsDeclares.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbEtablissementsDeclares.ParentForm = null;
            this._cbEtablissementsDeclares.SaveSettings = false;
            this._cbEtablissementsDeclares.Size = new System.Drawing.Size(210, 22);
            this._cbEtablissementsDeclares.TabIndex = 11;
            this._cbEtablissementsDeclares.ValueAsEnums = null;
            this._cbEtablissementsDeclares.ValuesDataMember = null;
            this._cbEtablissementsDeclares.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbEtablissementsDeclares.AfterLoad += new System.EventHandler(this._cbEtablissementsDeclares_AfterLoad);
            this._cbEtablissementsDeclares.CheckedValuesChanged += new System.EventHandler(this._cbEtablissementsDeclares_CheckedValuesChanged);
            // 
            // rbEtablissementTous
            // 
            this.rbEtablissementTous.AutoSize = true;
            this.rbEtablissementTous.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.rbEtablissementTous.FlatAppearance.BorderSize = 0;
            this.rbEtablissementTous.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rbEtablissementTous.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.rbEtablissementTous.Location = new System.Drawing.Point(236, 63);
            this.rbEtablissementTous.Name = "rbEtablissementTous";
            this.rbEtablissementTous.Size = new System.Drawing.Size(52, 18);
            this.rbEtablissementTous.TabIndex = 15;
            this.rbEtablissementTous.TabStop = true;
            this.rbEtablissementTous.Text = "Tous";
            this.rbEtablissementTous.UseVisualStyleBackColor = true;
            this.rbEtablissementTous.CheckedChanged += new System.EventHandler(this.rbEtablissementTous_CheckedChanged);
            // 
            // rbEtablissementSelection
            // 
            this.rbEtablissementSelection.AutoSize = true;
            this.rbEtablissementSelection.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.rbEtablissementSelection.FlatAppearance.BorderSize = 0;
            this.rbEtablissementSelection.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rbEtablissementSelection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.rbEtablissementSelection.Location = new System.Drawing.Point(320, 63);
            this.rbEtablissementSelection.Name = "rbEtablissementSelection";
            this.rbEtablissementSelection.Size = new System.Drawing.Size(75, 18);
            this.rbEtablissementSelection.TabIndex = 16;
            this.rbEtablissementSelection.TabStop = true;
            this.rbEtablissementSelection.Text = "Sélection";
            this.rbEtablissementSelection.UseVisualStyleBackColor = true;
            this.rbEtablissementSelection.CheckedChanged += new System.EventHandler(this.rbEtablissementSelection_CheckedChanged);
            // 
            // _lbEtablissements
            // 
            this._lbEtablissements.AutoEllipsis = true;
            this._lbEtablissements.AutoSize = true;
            this._lbEtablissements.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissements.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEtablissements.Location = new System.Drawing.Point(55, 65);
            this._lbEtablissements.Name = "_lbEtablissements";
            this._lbEtablissements.Size = new System.Drawing.Size(87, 14);
            this._lbEtablissements.TabIndex = 7;
            this._lbEtablissements.Text = "Etablissements";
            // 
            // _btExporterListe
            // 
            this._btExporterListe.Appearance = Janus.Windows.UI.Appearance.FlatBorder;
            this._btExporterListe.EnabledByBindingSource = false;
            this._btExporterListe.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this._btExporterListe.Location = new System.Drawing.Point(546, 36);
            this._btExporterListe.Name = "_btExporterListe";
            this._btExporterListe.Size = new System.Drawing.Size(95, 23);
            this._btExporterListe.TabIndex = 4;
            this._btExporterListe.Text = "Exporter la liste";
            this._btExporterListe.UseThemes = false;
            this._btExporterListe.Click += new System.EventHandler(this._btExporterListe_Click);
            // 
            // _btImporterListe
            // 
            this._btImporterListe.Appearance = Janus.Windows.UI.Appearance.FlatBorder;
            this._btImporterListe.EnabledByBindingSource = false;
            this._btImporterListe.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this._btImporterListe.Location = new System.Drawing.Point(451, 36);
            this._btImporterListe.Name = "_btImporterListe";
            this._btImporterListe.Size = new System.Drawing.Size(95, 23);
            this._btImporterListe.TabIndex = 3;
            this._btImporterListe.Text = "Importer la liste";
            this._btImporterListe.UseThemes = false;
            this._btImporterListe.Click += new System.EventHandler(this._btImporterListe_Click);
            // 
            // _ckActiveLectureDeclarationPrecedente
            // 
            this._ckActiveLectureDeclarationPrecedente.AutoSize = true;
            this._ckActiveLectureDeclarationPrecedente.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSourcePagePreference, "DSNActiveLecturePrecedente", true));
            this._ckActiveLectureDeclarationPrecedente.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckActiveLectureDeclarationPrecedente.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckActiveLectureDeclarationPrecedente.Location = new System.Drawing.Point(56, 12);
            this._ckActiveLectureDeclarationPrecedente.Name = "_ckActiveLectureDeclarationPrecedente";
            this._ckActiveLectureDeclarationPrecedente.Size = new System.Drawing.Size(375, 18);
            this._ckActiveLectureDeclarationPrecedente.TabIndex = 2;
            this._ckActiveLectureDeclarationPrecedente.Text = "Activer la reprise des informations d\'une déclaration précédente";
            this._ckActiveLectureDeclarationPrecedente.UseVisualStyleBackColor = true;
            this._ckActiveLectureDeclarationPrecedente.BindingComplete += new System.EventHandler(this._ckActiveLectureDeclarationPrecedente_BindingComplete);
            this._ckActiveLectureDeclarationPrecedente.AfterLoad += new System.EventHandler(this._ckActiveLectureDeclarationPrecedente_AfterLoad);
            // 
            // _btSelectionRubriquesReprises
            // 
            this._btSelectionRubriquesReprises.Appearance = Janus.Windows.UI.Appearance.FlatBorder;
            this._btSelectionRubriquesReprises.EnabledByBindingSource = false;
            this._btSelectionRubriquesReprises.FlatBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this._btSelectionRubriquesReprises.Location = new System.Drawing.Point(236, 36);
            this._btSelectionRubriquesReprises.Name = "_btSelectionRubriquesReprises";
            this._btSelectionRubriquesReprises.Size = new System.Drawing.Size(209, 23);
            this._btSelectionRubriquesReprises.TabIndex = 1;
            this._btSelectionRubriquesReprises.Text = "Sélection des rubriques à reprendre";
            this._btSelectionRubriquesReprises.UseThemes = false;
            this._btSelectionRubriquesReprises.Click += new System.EventHandler(this._btSelectionRubriquesReprises_Click);
            // 
            // _lbStatutRubriquesReprises
            // 
            this._lbStatutRubriquesReprises.AutoEllipsis = true;
            this._lbStatutRubriquesReprises.AutoSize = true;
            this._lbStatutRubriquesReprises.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbStatutRubriquesReprises.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbStatutRubriquesReprises.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbStatutRubriquesReprises.Location = new System.Drawing.Point(53, 40);
            this._lbStatutRubriquesReprises.Name = "_lbStatutRubriquesReprises";
            this._lbStatutRubriquesReprises.Size = new System.Drawing.Size(171, 14);
            this._lbStatutRubriquesReprises.TabIndex = 0;
            this._lbStatutRubriquesReprises.Text = "Aucune rubrique sélectionnée";
            // 
            // _pnTempsPartielTherapeutique
            // 
            this._pnTempsPartielTherapeutique.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnTempsPartielTherapeutique.Location = new System.Drawing.Point(0, 543);
            this._pnTempsPartielTherapeutique.Name = "_pnTempsPartielTherapeutique";
            // 
            // _pnTempsPartielTherapeutique.PnContenu
            // 
            this._pnTempsPartielTherapeutique.PnContenu.Controls.Add(this._ckActiveMontantTPT);
            this._pnTempsPartielTherapeutique.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnTempsPartielTherapeutique.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnTempsPartielTherapeutique.PnContenu.Name = "Contenu";
            this._pnTempsPartielTherapeutique.PnContenu.Size = new System.Drawing.Size(713, 100);
            this._pnTempsPartielTherapeutique.Size = new System.Drawing.Size(713, 130);
            this._pnTempsPartielTherapeutique.TabIndex = 2;
            this._pnTempsPartielTherapeutique.Titre = "Temps partiel thérapeutique : S21.G00.66.003 - Montant de la perte de salaire (Hor" +
    "s MSA)";
            // 
            // _ckActiveMontantTPT
            // 
            this._ckActiveMontantTPT.AutoSize = true;
            this._ckActiveMontantTPT.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSourcePagePreference, "DSNDeclareMontantTPT", true));
            this._ckActiveMontantTPT.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckActiveMontantTPT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckActiveMontantTPT.Location = new System.Drawing.Point(53, 15);
            this._ckActiveMontantTPT.Name = "_ckActiveMontantTPT";
            this._ckActiveMontantTPT.Size = new System.Drawing.Size(483, 18);
            this._ckActiveMontantTPT.TabIndex = 3;
            this._ckActiveMontantTPT.Text = "Déclarer le montant de la rubrique S21.G00.66.003 - Montant de la perte de salair" +
    "e";
            this._ckActiveMontantTPT.UseVisualStyleBackColor = true;
            // 
            // ParametrageDSN_Preferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ParametrageDSN_Preferences";
            this.Size = new System.Drawing.Size(730, 525);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this.pnParametrageAvance.PnContenu.ResumeLayout(false);
            this.pnParametrageAvance.PnContenu.PerformLayout();
            this.pnParametrageAvance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSourcePagePreference)).EndInit();
            this.pnOutilControle.PnContenu.ResumeLayout(false);
            this.pnOutilControle.ResumeLayout(false);
            this.pnCheminOutilCoherenceDSN.ResumeLayout(false);
            this.pnCheminOutilCoherenceDSN.PerformLayout();
            this.pnCheminFicheParamFPOC.ResumeLayout(false);
            this.pnCheminFicheParamFPOC.PerformLayout();
            this.pnCheminOutilControleFPOC.ResumeLayout(false);
            this.pnCheminOutilControleFPOC.PerformLayout();
            this.pnCheminOutilControleDsnVal.ResumeLayout(false);
            this.pnCheminOutilControleDsnVal.PerformLayout();
            this.pnEnvoiDeclarations.PnContenu.ResumeLayout(false);
            this.pnEnvoiDeclarations.PnContenu.PerformLayout();
            this.pnEnvoiDeclarations.ResumeLayout(false);
            this._pnRepriseDonnees.PnContenu.ResumeLayout(false);
            this._pnRepriseDonnees.PnContenu.PerformLayout();
            this._pnRepriseDonnees.ResumeLayout(false);
            this._pnTempsPartielTherapeutique.PnContenu.ResumeLayout(false);
            this._pnTempsPartielTherapeutique.PnContenu.PerformLayout();
            this._pnTempsPartielTherapeutique.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
