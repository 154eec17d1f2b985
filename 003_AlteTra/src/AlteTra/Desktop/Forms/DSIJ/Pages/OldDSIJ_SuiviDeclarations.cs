/*
 * Shows the salary-certificate declarations of the current payroll context in a grid and runs the
 * actions that act on them: create, edit, send, print, delete, rectify, declare a resumption, and
 * toggle the new, finished and sent marks. The ribbon buttons and the context-menu items call the
 * same private action methods. Each action works on the current row or on the rows from
 * _getLignesSelectionnees, then reloads the grid through _remplitListe. After a load or a row
 * change, _filtreActions enables the buttons and shows the menu items that match the row. The
 * grouping views chosen through the page titles (tasks, dates, types, employees, none) and the two
 * status checkboxes together set _currentFiltre, which _remplitListe passes to
 * DSIJPaieManager.GetInfosDSIJ.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Janus.Data;
using Janus.Windows.EditControls;
using Janus.Windows.Ribbon;
using Janus.Windows.GridEX;
using Janus.Windows.UI;

using AlteTra.Desktop.COM;
using AlteTra.Desktop.Forms.Orchestra.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDSIJ.Calculs;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportHelpers.DeclarationDSIJ;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

using InfoDSIJ = AlteTra.Model.DeclarationDSIJ.Calculs.DSIJPaieListeHelper.InfoDSIJ;
using InfosDSIJ = AlteTra.Model.DeclarationDSIJ.Calculs.DSIJPaieListeHelper.InfosDSIJ;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    /// <summary>
    /// Ecran d'affichage des déclarations existantes.
    /// </summary>
    internal partial class OldDSIJ_SuiviDeclarations : PaieRibbonPage, IPaieCOMPage
    {
        /// <summary>
        /// Read and written only through the FluxPopulation property; no method in this class uses
        /// it.
        /// </summary>
        string _fluxPopulation = null; // Nom du fichier de flux à envoyé à la DSIJ
        /// <summary>
        /// Stays null unless the page is built for one employee, in which case it holds that
        /// employee's InstanceId alone; it is passed unchanged to every GetInfosDSIJ call.
        /// </summary>
        List<Guid> salaries = null; // Id des salariés à afficher
        /// <summary>
        /// The grouping view now shown. Its default is Aucune (0), which lets the constructor's
        /// first _setListe(Taches) call get past the early-return guard.
        /// </summary>
        _typeListeEnum _typeListe;
        /// <summary>
        /// The four groups are built once by _initialiseGroupes and reused each time _setListe
        /// swaps the grid grouping, so they must exist before the first _setListe call.
        /// </summary>
        GridEXGroup _groupeTaches;
        GridEXGroup _groupeDates;
        GridEXGroup _groupeTypes;
        GridEXGroup _groupeSalaries;

        #region IPaieCOMPage
        /// <summary>
        /// The page always reports itself as resizable.
        /// </summary>
        public bool Resizable { get { return true; } }

        public string FluxPopulation
        {
            get { return _fluxPopulation; }
            set { _fluxPopulation = value; }
        }

        /// <summary>
        /// Reloads without keeping any row position, then recomputes which actions apply to the new
        /// current row.
        /// </summary>
        public void Actualise()
        {
            _remplitListe(null);
            _filtreActions();
        }

        /// <summary>
        /// Implémentation de IPaieCOMPage, non prise en charge par cet écran.
        /// </summary>
        /// <param name="fileName"></param>
        public void SetFluxDeclaration(string fileName, short? natureDeclaration)
        {
            // Always throws, so a caller of this page must use FluxPopulation instead.
            throw new NotSupportedException();
        }
        #endregion

        #region Construction - Initialisation
        /// <summary>
        /// The starting value Toutes is replaced in the constructor. The first _setListe(Taches)
        /// computes Taches, and since that differs, the status checkboxes are disabled.
        /// </summary>
        DeclarationsHelper.FiltreEnum _currentFiltre = DeclarationsHelper.FiltreEnum.Toutes;

        /// <summary>
        /// Every constructor chains to the three-argument one, with null standing for "no
        /// declaration to open" and "no employee restriction".
        /// </summary>
        private OldDSIJ_SuiviDeclarations()
            : this(null, null, null)
        {
        }

        public OldDSIJ_SuiviDeclarations(PaieForm owner)
            : this(null, null, owner)
        {
        }

        public OldDSIJ_SuiviDeclarations(ISalarie salarie, PaieForm owner)
            : this(null, salarie, owner)
        {
        }

        public OldDSIJ_SuiviDeclarations(Guid? idDSIJ, PaieForm owner)
            : this(idDSIJ, null, owner)
        {
        }

        /// <summary>
        /// The order of steps matters. The grid columns must exist before _initialiseGroupes looks
        /// them up by name. The groups must exist before _setListe adds _groupeTaches. The list
        /// must be loaded before the assistant opens on idDSIJ.
        /// </summary>
        public OldDSIJ_SuiviDeclarations(Guid? idDSIJ, ISalarie salarie, PaieForm owner)
            : base(owner)
        {
            InitializeComponent();

            Text = "Suivi des attestations de salaire";

            _btCreer.LargeIcon = CstIcons.Creer;
            _btEnvoyer.LargeIcon = CstIcons.Envoyer;
            _btImprimer.LargeIcon = CstIcons.Imprimer;
            _btModifier.LargeIcon = CstIcons.Modifier;
            _btParametrageDeclarations.LargeIcon = CstIcons.Parametres;
            _btSuiviDossiers.LargeIcon = CstIcons.Dossiers;
            _btSupprimer.LargeIcon = CstIcons.Supprimer;

            // Restricts the listing to this one employee for the page's whole life.
            if (salarie != null)
                salaries = new List<Guid> { salarie.InstanceId };

            // Both boxes start checked, so when the user leaves the task view, _getNewFiltre
            // yields Toutes.
            _ckEnvoyees.Checked = true;
            _ckEnCours.Checked = true;

            _initialiseGrille();
            _initialiseGroupes();

            // Passing init = true keeps _setListe from loading. The explicit _remplitListe(idDSIJ)
            // below does the single load and can select the requested declaration.
            _setListe(_typeListeEnum.Taches, _groupeTaches, true);
            _remplitListe(idDSIJ);
            _filtreActions();

            // When opened on a specific declaration, the page also opens the assistant in
            // read-only consultation mode on it, after the grid has been positioned on that row.
            if (idDSIJ != null)
                MDIParentForm.Navigate(this, typeof(AssistantDSIJ), true, new object[] { PaieAssistantHelper.ModeOuvertureEnum.Consultation, idDSIJ }, this);
        }

        /// <summary>
        /// The tasks view ignores the checkboxes. Otherwise: both checked gives Toutes, only "En
        /// cours" gives Encours, and any other case gives Envoyees, including both unchecked.
        /// </summary>
        DeclarationsHelper.FiltreEnum _getNewFiltre()
        {
            if (_typeListe == _typeListeEnum.Taches)
                return DeclarationsHelper.FiltreEnum.Taches;

            if (_ckEnCours.Checked && _ckEnvoyees.Checked)
                return DeclarationsHelper.FiltreEnum.Toutes;
            if (_ckEnCours.Checked)
                return DeclarationsHelper.FiltreEnum.Encours;
            return DeclarationsHelper.FiltreEnum.Envoyees;
        }

        /// <summary>
        /// (Re)Chargement des données de la grille.
        /// </summary>
        private void _remplitListe(Guid? currentIdDSIJ)
        {
            // With no payroll manager the grid is left empty, and _filtreActions then also
            // disables creation and settings.
            if(CurrentPaieMainManager != null)
                _listeDSIJs.DataSource = DSIJPaieManager.GetInfosDSIJ(CurrentPaieMainManager, salaries, _currentFiltre);
            else
                _listeDSIJs.DataSource = null;

            // Repositioning works by looking the id up in the freshly loaded list and moving the
            // grid to the row bound to that item. An id that is not found, for example one
            // excluded by the current filter, leaves the grid's default position.
            if (currentIdDSIJ != null)
            {
                var infoDSIJ = ((InfosDSIJ)_listeDSIJs.DataSource).AbsoluteFindByIdDSIJ(currentIdDSIJ.Value);
                if (infoDSIJ != null)
                {
                    var grilleRow = _grilleDSIJs.GetRow(infoDSIJ);
                    if (grilleRow != null)
                        _grilleDSIJs.MoveTo(grilleRow);
                }
            }
            // Runs after every load, whichever data branch was taken.
            _grilleDSIJs.AddSelectorColumn();
        }

        /// <summary>
        /// Wrapped as a parameterless method so it can be assigned to the grid's DataReload hook in
        /// _initialiseGrille.
        /// </summary>
        void _reloadGrille()
        {
            _remplitListe(null);
        }
        #endregion

        #region Gestion des actions
        /// <summary>
        /// Calcul de l'activation des actions en fonction de la ligne actuelle.
        /// </summary>
        void _filtreActions()
        {
            // Everything below depends on the current row alone, not on the checked rows. A group
            // header or no row gives null, which disables every row action.
            var infoDSIJ = _getCurrentInfoDSIJ();

            // Modification
            _btModifier.Enabled = infoDSIJ != null ? true : false;
            // Each context-menu item is hidden rather than disabled, so the menu only lists the
            // actions the ribbon would allow.
            _modifierItem.Visible = _btModifier.Enabled;

            // Envoi
            _btEnvoyer.Enabled = infoDSIJ != null ? infoDSIJ.Dsij.EnvoiAutorise : false;
            _envoyerItem.Visible = _btEnvoyer.Enabled;

            // Suppression
            _btSupprimer.Enabled = infoDSIJ != null ? infoDSIJ.Dsij.SuppressionAutorisee : false;
            _supprimerItem.Visible = _btSupprimer.Enabled;

            // Creation and settings depend only on a payroll manager being present, not on any
            // row.
            _btCreer.Enabled = CurrentPaieMainManager == null ? false : true;
            _creerItem.Visible = _btCreer.Enabled;

            _btRectifier.Enabled = infoDSIJ != null ? infoDSIJ.Dsij.RectificativeAutorisee : false;
            _rectifierItem.Visible = _btRectifier.Enabled;

            _btReprise.Enabled = infoDSIJ != null ? infoDSIJ.Dsij.RepriseAutorisee : false;
            _repriseItem.Visible = _btReprise.Enabled;

            _btImprimer.Enabled = infoDSIJ == null ? false : true;
            _imprimerItem.Visible = _btImprimer.Enabled;

            // The marking separator is shown only when the "Nouvelle" or "Terminée" pair has an
            // item to show; the "Envoyée" pair below does not change it.
            _toolStripSep_Marquage.Visible = false;

            // Marquage nouvelle
            if (infoDSIJ != null && infoDSIJ.Dsij.Statut != StatutDSIJ.Envoyee)
            {
                // Exactly one item of the pair is shown, the one that flips the current value. For
                // example, a row with UI_Nouvelle true offers only "Marquer comme non 'Nouvelle'".
                _marquerNouvelleItem.Visible = !infoDSIJ.UI_Nouvelle;
                _marquerNonNouvelleItem.Visible = infoDSIJ.UI_Nouvelle;

                _toolStripSep_Marquage.Visible = true;
            }
            else
            {
                _marquerNouvelleItem.Visible = false;
                _marquerNonNouvelleItem.Visible = false;
            }

            // Marquage terminée
            if (infoDSIJ != null && infoDSIJ.Dsij.Tache != TypeTacheDSIJ.DeclarerReprise)
            {
                _marquerTermineeItem.Visible = !infoDSIJ.UI_Terminee;
                _marquerNonTermineeItem.Visible = infoDSIJ.UI_Terminee;

                _toolStripSep_Marquage.Visible = true;
            }
            else
            {
                _marquerTermineeItem.Visible = false;
                _marquerNonTermineeItem.Visible = false;
            }

            // Marquage envoyée
            if (infoDSIJ != null)
            {
                // A sent row offers only "Non envoyée", and any other status offers only
                // "Envoyée".
                _marquerEnvoyeeItem.Visible = (infoDSIJ.Dsij.Statut == StatutDSIJ.Envoyee) == false;
                _marquerNonEnvoyeeItem.Visible = (infoDSIJ.Dsij.Statut == StatutDSIJ.Envoyee);
            }
            else
            {
                _marquerEnvoyeeItem.Visible = false;
                _marquerNonEnvoyeeItem.Visible = false;
            }

            _btParametrageDeclarations.Enabled = (CurrentPaieMainManager == null ? false : true);
        }

        /// <summary>
        /// Retourne l'InfoDSIJ d'une ligne.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        InfoDSIJ _getInfoDSIJFromRow(GridEXRow row)
        {
            // Group headers and other non-record rows yield null, so callers can pass any grid row
            // and only need a null check.
            if (row != null && row.RowType == RowType.Record)
                return row.DataRow as InfoDSIJ;
            return null;
        }

        /// <summary>
        /// Retourne l'InfoDSIJ de la ligne courante.
        /// </summary>
        /// <returns></returns>
        InfoDSIJ _getCurrentInfoDSIJ()
        {
            return _getInfoDSIJFromRow(_grilleDSIJs.CurrentRow);
        }

        /// <summary>
        /// Retourne la liste des lignes cochés dans la grille.
        /// </summary>
        /// <returns></returns>
        private List<GridEXRow> _getLignesSelectionnees()
        {
            // Checked rows take precedence. The selected record rows are used only when nothing is
            // checked. For example, 3 checked rows and 5 highlighted rows give the 3 checked ones.
            var listSelectedRow = new List<GridEXRow>();
            listSelectedRow.AddRange(_grilleDSIJs.GetCheckedRows());
            if (listSelectedRow.Count == 0)
            {
                foreach (GridEXSelectedItem item in _grilleDSIJs.SelectedItems)
                {
                    // Skips group headers that are part of a multi-row selection.
                    if (item.RowType == RowType.Record)
                        listSelectedRow.Add(item.GetRow());
                }
            }
            return listSelectedRow;
        }

        /// <summary>
        /// Lancement de l'assistant de création d'une déclaration.
        /// </summary>
        private void _creerDeclaration()
        {
            var creationPopUp = new DSIJ_CreationPopup(this);
            // Nothing happens unless the popup returns OK; on OK, its IdDSIJ is the declaration
            // just created.
            if (creationPopUp.ShowDialog() == DialogResult.OK)
            {
                MDIParentForm.Navigate(this, typeof(AssistantDSIJ), true, new object[] { PaieAssistantHelper.ModeOuvertureEnum.Modification, creationPopUp.IdDSIJ }, this);
                // Reloads after the assistant call and selects the new declaration in the grid.
                _remplitListe(creationPopUp.IdDSIJ);
            }
        }

        /// <summary>
        /// Lancement de l'assistant de modification d'une déclaration ou de l'assistant en mode ShowState suivant la possibilité de modifier.
        /// </summary>
        private void _modifierDeclaration()
        {
            var infoDSIJ = _getCurrentInfoDSIJ();
            if (infoDSIJ != null)
            {
                // A declaration that cannot be modified still opens, but in consultation mode. The
                // grid is reloaded only after the modification path.
                if (infoDSIJ.Dsij.ModificationAutorisee)
                {
                    MDIParentForm.Navigate(this, typeof(AssistantDSIJ), true, new object[] { PaieAssistantHelper.ModeOuvertureEnum.Modification, infoDSIJ.IdDSIJ }, this);
                    _remplitListe(null);
                }
                else
                    MDIParentForm.Navigate(this, typeof(AssistantDSIJ), true, new object[] { PaieAssistantHelper.ModeOuvertureEnum.Consultation, infoDSIJ.IdDSIJ }, this);
            }
        }

        /// <summary>
        /// Envoi d'une attestation de salaire.
        /// </summary>
        /// <param name="infoDSIJ"></param>
        private void _envoyerDeclaration(InfoDSIJ infoDSIJ)
        {
            if (infoDSIJ != null)
            {
                var errorContainer = new UbiErrorContainer();
                // Generates the declaration file and returns its path. Problems go into
                // errorContainer instead of being thrown.
                string newPath = DSIJPaieManager.Envoyer(CurrentPaieMainManager, infoDSIJ.IdDSIJ, true, errorContainer);
                // When the error page returns true, the method stops before the file is sent, and
                // the grid is not reloaded.
                if (PaieErreursPage.ShowErrorsAndWarnings("Génération de la déclaration", errorContainer, this))
                    return;
                // Sends the generated file together with the declaration's flow attachments and
                // its start and end dates.
                PaieDirectHelper.EnvoiDSIJDirect(this, newPath, infoDSIJ.Dsij.PiecesJointesFlux, infoDSIJ.Dsij.DateDebut, infoDSIJ.Dsij.DateFin, false);
                _remplitListe(null);
            }
        }

        /// <summary>
        /// Envoi des attestations de salaire cochés.
        /// </summary>
        private void _envoyerDeclarations()
        {
            // Each declaration is generated and sent on its own, so an error on one line stops
            // only that line. The list is reloaded after every send, so the declarations are read
            // from the rows before the first send.
            var infosDSIJ = new List<InfoDSIJ>();
            // Each selected row is converted once, and a row with no declaration becomes null,
            // which _envoyerDeclaration ignores.
            foreach (var row in _getLignesSelectionnees())
                infosDSIJ.Add(_getInfoDSIJFromRow(row));
            foreach (var infoDSIJ in infosDSIJ)
                _envoyerDeclaration(infoDSIJ);
        }

        /// <summary>
        /// Impression d'une attestation de salaire.
        /// </summary>
        /// <param name="infoDSIJ"></param>
        /// <returns></returns>
        private MemoryStream _imprimerDeclaration(InfoDSIJ infoDSIJ)
        {
            if (infoDSIJ != null)
            {
                // Chargement de la déclaration
                var errorContainer = new UbiErrorContainer();
                // Loads the full declaration, not just the list summary, because the printed forms
                // need the complete certificate data.
                var DSIJManager = CurrentPaieMainManager.DeclarationDSIJManager.ChargerDSIJ(infoDSIJ.IdDSIJ, ref errorContainer);
                // Uses the modal variant of the error display. When it returns true, this
                // declaration yields no document.
                if (PaieErreursPage.ShowErrorsAndWarningsModal("Chargement de la déclaration", errorContainer, this))
                    return null;

                // The form type alone chooses which of the three edition helpers builds the PDF.
                // Any other form type falls through and yields null.
                switch (DSIJManager.AttestationDeSalaireManager.TypeFormulaire)
                {
                    // S3201
                    case TypeFormulaireDSIJ.Maladie:
                        return EditionDSIJHelper.Edition_S3201(DSIJManager.AttestationDeSalaireManager.AttestationDeSalaire);
                    // S6202
                    case TypeFormulaireDSIJ.AT:
                        return EditionDSIJHelper.Edition_S6202(DSIJManager.AttestationDeSalaireManager.AttestationDeSalaire);
                    // S3202
                    case TypeFormulaireDSIJ.InterruptionSup6Mois:
                        return EditionDSIJHelper.Edition_S3202(DSIJManager.AttestationDeSalaireManager.AttestationDeSalaire);
                }
            }
            return null;
        }

        /// <summary>
        /// Impression des attestations de salaire cochés.
        /// </summary>
        private void _imprimerDeclarations()
        {
            // Every selected declaration's PDF is appended into one stream, so all of them show up
            // as a single document.
            var mainStream = new MemoryStream();
            foreach (var row in _getLignesSelectionnees())
            {
                InfoDSIJ infoDSIJ = _getInfoDSIJFromRow(row);
                mainStream = PdfPrinter.Concat(mainStream, _imprimerDeclaration(infoDSIJ));
            }
            // The combined document is displayed once, after the loop.
            EditionHelper.AfficherPDF(mainStream, "Attestation de salaire");
        }

        /// <summary>
        /// Suppression des attestations de salaire non envoyées sélectionnées.
        /// </summary>
        private void _supprimerDeclarations()
        {
            var lignes = _getLignesSelectionnees();
            string message = "Confirmez-vous la suppression de cette déclaration ?";
            // The wording follows the count: one row keeps the singular message, and 3 rows give
            // "Confirmez-vous la suppression des 3 déclarations sélectionnées ?".
            if (lignes.Count > 1)
                message = String.Format("Confirmez-vous la suppression des {0} déclarations sélectionnées ?", lignes.Count);
            if (lignes != null && MessageBox.Show(message, "Suppression ...", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                // All deletions share one transaction scope, so they are committed together by the
                // single Commit below.
                using (var scope = new UbiTransactionScope(CurrentPaieMainManager))
                {
                    var errors = new List<UbiError>();
                    foreach (GridEXRow ligne in lignes)
                    {
                        var infoDSIJ = _getInfoDSIJFromRow(ligne);
                        // Only declarations whose status is not Envoyee are deleted. A sent one is
                        // kept and gets a named error message built from its Label.
                        if (infoDSIJ != null && infoDSIJ.Dsij.Statut != StatutDSIJ.Envoyee)
                            infoDSIJ.Dsij.Delete();
                        if (infoDSIJ != null && infoDSIJ.Dsij.Statut == StatutDSIJ.Envoyee)
                            errors.Add(new UbiError(UbiError.SeverityEnum.Error, null, null, String.Format("La déclaration \"{0}\" est envoyée, elle ne peut être supprimée.", infoDSIJ.Label)));
                    }

                    // Commit
                    var trans = new UbiErrorContainer();
                    // The refusals are added after the commit, so one error page shows both the
                    // commit's own errors and the list of sent declarations that were kept.
                    scope.Commit(trans, true);
                    foreach (var error in errors)
                        trans.Add(error);
                    PaieErreursPage.ShowErrorsAndWarnings("Suppression des déclarations", trans, this);
                }
                // Runs after the scope is disposed, so the grid shows the state that follows the
                // commit.
                _remplitListe(null);
            }
        }

        /// <summary>
        /// Création d'une déclaration rectificative.
        /// </summary>
        private void _rectifierDeclaration()
        {
            var infoDSIJ = _getCurrentInfoDSIJ();
            if (infoDSIJ != null && MessageBox.Show("Confirmez-vous la création d'une déclaration rectificative pour cette déclaration ?", "Création d'une déclaration rectificative ...", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                // Creates a copy of the current declaration tagged as a rectification. A null
                // result means nothing was created, so neither the assistant nor a reload follows.
                var newDsij = DSIJPaieManager.Dupliquer(CurrentPaieMainManager, infoDSIJ.IdDSIJ, TypeActionDSIJ.Rectificative);
                if (newDsij != null)
                {
                    MDIParentForm.Navigate(this, typeof(AssistantDSIJ), true, new object[] { PaieAssistantHelper.ModeOuvertureEnum.Modification, newDsij.InstanceId }, this);
                    _remplitListe(newDsij.InstanceId);
                }
            }
        }

        /// <summary>
        /// Création d'une déclaration de reprise.
        /// </summary>
        private void _declarerReprise()
        {
            var infoDSIJ = _getCurrentInfoDSIJ();
            if (infoDSIJ != null && MessageBox.Show("Confirmez-vous la création d'une déclaration de reprise pour cette déclaration ?", "Création d'une déclaration de reprise ...", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                // Same flow as _rectifierDeclaration, with the copy tagged as a resumption.
                var newDsij = DSIJPaieManager.Dupliquer(CurrentPaieMainManager, infoDSIJ.IdDSIJ, TypeActionDSIJ.Reprise);
                if (newDsij != null)
                {
                    MDIParentForm.Navigate(this, typeof(AssistantDSIJ), true, new object[] { PaieAssistantHelper.ModeOuvertureEnum.Modification, newDsij.InstanceId }, this);
                    _remplitListe(newDsij.InstanceId);
                }
            }
        }

        /// <summary>
        /// Marquage de l'état nouvelle d'une déclaration.
        /// </summary>
        /// <param name="nouvelle"></param>
        /// <param name="infoDSIJ"></param>
        private void _marquerNouvelle(bool nouvelle, InfoDSIJ infoDSIJ)
        {
            // Rows already holding the requested value are skipped, so no transaction or error
            // page is produced for them.
            if (infoDSIJ != null && infoDSIJ.UI_Nouvelle != nouvelle)
            {
                using (var scope = new UbiTransactionScope(CurrentPaieMainManager))
                {
                    // The flag is written on the underlying declaration, not on the list item; the
                    // list picks up the change at the next reload.
                    infoDSIJ.Dsij.UI_Nouvelle = nouvelle;

                    // Commit
                    var trans = new UbiErrorContainer();
                    scope.Commit(trans, true);
                    PaieErreursPage.ShowErrorsAndWarnings("Changement de statut de la déclaration", trans, this);
                }
            }
        }

        /// <summary>
        /// Marquage de l'état nouvelle des déclarations sélectionnées.
        /// </summary>
        /// <param name="nouvelle"></param>
        private void _marquerNouvelles(bool nouvelle)
        {
            // Each row is committed in its own transaction, and the grid is reloaded once after
            // the whole loop.
            foreach (var row in _getLignesSelectionnees())
                _marquerNouvelle(nouvelle, _getInfoDSIJFromRow(row));
            _remplitListe(null);
        }

        /// <summary>
        /// Marquage de l'état terminée d'une déclaration.
        /// </summary>
        /// <param name="terminee"></param>
        /// <param name="infoDSIJ"></param>
        private void _marquerTerminee(bool terminee, InfoDSIJ infoDSIJ)
        {
            // Same pattern as _marquerNouvelle, applied to the finished flag.
            if (infoDSIJ != null && infoDSIJ.UI_Terminee != terminee)
            {
                using (var scope = new UbiTransactionScope(CurrentPaieMainManager))
                {
                    infoDSIJ.Dsij.UI_Terminee = terminee;

                    // Commit
                    var trans = new UbiErrorContainer();
                    scope.Commit(trans, true);
                    PaieErreursPage.ShowErrorsAndWarnings("Changement de statut de la déclaration", trans, this);
                }
            }
        }

        /// <summary>
        /// Marquage de l'état terminée des déclarations sélectionnées.
        /// </summary>
        /// <param name="terminee"></param>
        private void _marquerTerminees(bool terminee)
        {
            // One transaction per row and one reload at the end, as in _marquerNouvelles.
            foreach (var row in _getLignesSelectionnees())
                _marquerTerminee(terminee, _getInfoDSIJFromRow(row));
            _remplitListe(null);
        }

        /// <summary>
        /// Marquage de l'état envoyée d'une déclaration.
        /// </summary>
        /// <param name="statut"></param>
        /// <param name="infoDSIJ"></param>
        private void _marquerEnvoyee(StatutDSIJ statut, InfoDSIJ infoDSIJ)
        {
            // Sets the status directly, without generating or sending anything. The context menu
            // passes Envoyee to mark a row as sent, or EnCours to undo that.
            if (infoDSIJ != null && infoDSIJ.Dsij.Statut != statut)
            {
                using (var scope = new UbiTransactionScope(CurrentPaieMainManager))
                {
                    infoDSIJ.Dsij.Statut = statut;

                    // Commit
                    var trans = new UbiErrorContainer();
                    scope.Commit(trans, true);
                    PaieErreursPage.ShowErrorsAndWarnings("Changement de statut de la déclaration", trans, this);
                }
            }
        }

        /// <summary>
        /// Marquage de l'état envoyée des déclarations sélectionnées.
        /// </summary>
        /// <param name="statut"></param>
        private void _marquerEnvoyees(StatutDSIJ statut)
        {
            // One transaction per row and a single reload after the loop.
            foreach (var row in _getLignesSelectionnees())
                _marquerEnvoyee(statut, _getInfoDSIJFromRow(row));
            _remplitListe(null);
        }
        #endregion

        #region Evènements
        #region Ribbon
        /// <summary>
        /// Création d'une déclaration.
        /// </summary>
        void _btCreer_Click(object sender, CommandEventArgs e)
        {
            // Each ribbon handler only forwards to the shared action method used by the matching
            // context-menu item.
            _creerDeclaration();
        }

        /// <summary>
        /// Modification d'une déclaration ou afficher l'assistant en mode ShowState suivant la possibilité de modifier.
        /// </summary>
        void _btModifier_Click(object sender, CommandEventArgs e)
        {
            _modifierDeclaration();
        }

        /// <summary>
        /// Envoi d'une ou plusieurs attestations de salaire.
        /// </summary>
        void _btEnvoyer_Click(object sender, CommandEventArgs e)
        {
            _envoyerDeclarations();
        }

        /// <summary>
        /// Impression d'une ou plusieurs attestations de salaire.
        /// </summary>
        void _btImprimer_Click(object sender, CommandEventArgs e)
        {
            _imprimerDeclarations();
        }

        /// <summary>
        /// Suppression d'une ou plusieurs attestations de salaire.
        /// </summary>
        void _btSupprimer_Click(object sender, CommandEventArgs e)
        {
            _supprimerDeclarations();
        }

        /// <summary>
        /// Créer une nouvelle attestation de salaire en tant que déclaration rectificative.
        /// </summary>
        void _btRectifier_Click(object sender, CommandEventArgs e)
        {
            _rectifierDeclaration();
        }

        /// <summary>
        /// Créer une nouvelle attestation de salaire en tant que déclaration de reprise.
        /// </summary>
        void _btReprise_Click(object sender, CommandEventArgs e)
        {
            _declarerReprise();
        }
        #endregion
        #region ContextMenu
        /// <summary>
        /// Voir : <see cref="_btCreer_Click"/>.
        /// </summary>
        void _creerItem_Click(object sender, EventArgs e)
        {
            // Each context-menu handler forwards to the same action method as its ribbon button,
            // so both entry points behave the same.
            _creerDeclaration();
        }

        /// <summary>
        /// Voir : <see cref="_btModifier_Click"/>.
        /// </summary>
        void _modifierItem_Click(object sender, EventArgs e)
        {
            _modifierDeclaration();
        }

        /// <summary>
        /// Voir : <see cref="_btEnvoyer_Click"/>.
        /// </summary>
        void _envoyerItem_Click(object sender, EventArgs e)
        {
            _envoyerDeclarations();
        }

        /// <summary>
        /// Voir : <see cref="_btImprimer_Click"/>.
        /// </summary>
        void _imprimerItem_Click(object sender, EventArgs e)
        {
            _imprimerDeclarations();
        }

        /// <summary>
        /// Voir : <see cref="_btSupprimer_Click"/>.
        /// </summary>
        void _supprimerItem_Click(object sender, EventArgs e)
        {
            _supprimerDeclarations();
        }

        /// <summary>
        /// Voir : <see cref="_btRectifier_Click"/>.
        /// </summary>
        void _rectifierItem_Click(object sender, EventArgs e)
        {
            _rectifierDeclaration();
        }

        /// <summary>
        /// Voir : <see cref="_btReprise_Click"/>.
        /// </summary>
        void _repriseItem_Click(object sender, EventArgs e)
        {
            _declarerReprise();
        }

        /// <summary>
        /// Coche les lignes sélectionnées.
        /// </summary>
        void _selectionnerItem_Click(object sender, EventArgs e)
        {
            // Turns the current highlight into checks, so later bulk actions use these rows,
            // because checked rows take precedence in _getLignesSelectionnees.
            foreach (GridEXSelectedItem item in _grilleDSIJs.SelectedItems)
            {
                if (item.RowType == RowType.Record)
                {
                    var gridRow = item.GetRow();
                    // Rows already checked are left as they are.
                    if (gridRow.IsChecked == false)
                        gridRow.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Marque les attestations comme nouvelles.
        /// </summary>
        void _marquerNouvelleItem_Click(object sender, EventArgs e)
        {
            _marquerNouvelles(true);
        }

        /// <summary>
        /// Retire le marquage attestation nouvelle.
        /// </summary>
        void _marquerNonNouvelleItem_Click(object sender, EventArgs e)
        {
            _marquerNouvelles(false);
        }

        /// <summary>
        /// Marque les attestations comme terminées.
        /// </summary>
        void _marquerTermineeItem_Click(object sender, EventArgs e)
        {
            _marquerTerminees(true);
        }

        /// <summary>
        /// Retire le marquage attestation terminée.
        /// </summary>
        void _marquerNonTermineeItem_Click(object sender, EventArgs e)
        {
            _marquerTerminees(false);
        }

        /// <summary>
        /// Marque les attestations comme envoyées.
        /// </summary>
        void _marquerEnvoyeeItem_Click(object sender, EventArgs e)
        {
            // Any selected row not already sent is set to Envoyee, one transaction per row.
            _marquerEnvoyees(StatutDSIJ.Envoyee);
        }

        /// <summary>
        /// Retire le marquage attestation envoyée.
        /// </summary>
        void _marquerNonEnvoyeeItem_Click(object sender, EventArgs e)
        {
            // Undoing the sent mark returns the status to EnCours.
            _marquerEnvoyees(StatutDSIJ.EnCours);
        }
        #endregion
        /// <summary>
        /// Affichage de l'assistant de paramétrage du service de téléservice.
        /// </summary>
        void _btParametrageDeclarations_Click(object sender, CommandEventArgs e)
        {
            // Opens the registration assistant with no arguments; this page does not reload
            // afterwards.
            MDIParentForm.Navigate(this, typeof(AssistantInscriptionDSIJ), true, null, this);
        }

        /// <summary>
        /// Affichage de la page de suivi des dossiers de téléservice DSIJ.
        /// </summary>
        void _btSuiviDossiers_Click(object sender, CommandEventArgs e)
        {
            // Reloads after the folders page call, with no row to reposition.
            MDIParentForm.Navigate(this, typeof(Dossiers_Suivi), true, new object[] { }, this);
            _remplitListe(null);
        }

        /// <summary>
        /// Filtrage des actions en fonction de la ligne actuelle.
        /// </summary>
        void _grilleDSIJs_SelectionChanged(object sender, EventArgs e)
        {
            if (_grilleDSIJs.CurrentRow == null) return;
            // A group header is never left as the current row: the selection moves to the next row
            // when one exists, and otherwise the fallback row value is used. Action states are
            // recomputed only when the current row is not a header.
            if (_grilleDSIJs.CurrentRow.RowType == RowType.GroupHeader)
            {
                if (_grilleDSIJs.CurrentRow.Position + 1 < _grilleDSIJs.RowCount)
                    _grilleDSIJs.Row = _grilleDSIJs.CurrentRow.Position + 1;
                else
                    _grilleDSIJs.Row = -3;
            }
            else
                _filtreActions();
        }

        /// <summary>
        /// Edition de la déclaration sur double clic.
        /// </summary>
        void _grilleDSIJs_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Double-clicking a row follows the same path as the Modifier button, including the
            // consultation fallback.
            _modifierDeclaration();
        }

        /// <summary>
        /// Filtre sur l'affichage des DSIJ en cours.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ckEnCours_CheckedChanged(object sender, EventArgs e)
        {
            // Both checkbox handlers recompute the filter from both boxes and then reload.
            _currentFiltre = _getNewFiltre();
            _remplitListe(null);
        }

        /// <summary>
        /// Filtre sur l'affichage des DSIJ envoyées.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ckEnvoyees_CheckedChanged(object sender, EventArgs e)
        {
            _currentFiltre = _getNewFiltre();
            _remplitListe(null);
        }
        #endregion

        #region Initialisation Grille/Groupes
        /// <summary>
        /// Mise en place des colonnes de la liste.
        /// </summary>
        private void _initialiseGrille()
        {
            // Hooking DataReload lets the grid's own refresh action reload through _remplitListe.
            _grilleDSIJs.Actions = PaieGrille.PaieAction.ChoixColonnes | PaieGrille.PaieAction.Filtre | PaieGrille.PaieAction.Actualiser;
            _grilleDSIJs.DataReload = _reloadGrille;

            // The design-time columns are replaced entirely. The column keys added here are the
            // names _initialiseGroupes and the format conditions look up.
            _grilleDSIJs.RootTable.Columns.Clear();
            _grilleDSIJs.ColumnAdd("Img", "", 18);
            _grilleDSIJs.RootTable.Columns["Img"].AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
            // Set while only the image column exists; the count of 2 applies to the first two
            // columns, Img and then Code.
            _grilleDSIJs.FrozenColumns = 2;
            _grilleDSIJs.ColumnAdd("Code", null, 50);
            _grilleDSIJs.ColumnAdd("Nom");
            _grilleDSIJs.ColumnAdd("Prenom", "Prénom");
            _grilleDSIJs.ColumnAdd("TypeArret", "Type d'arrêt");
            _grilleDSIJs.ColumnAdd("Action");
            _grilleDSIJs.ColumnAdd("DateDebut", "Début", 66);
            _grilleDSIJs.ColumnAdd("DateFin", "Fin", 66);
            _grilleDSIJs.ColumnAdd("DateReprise", "Reprise", 66);
            _grilleDSIJs.ColumnAdd("Statut");
            _grilleDSIJs.ColumnAdd("DernierJourTravail", "Dernier jour travaillé", 66, false);
            _grilleDSIJs.ColumnAdd("SubrogationDemandee", "Subrogation", null, false);
            _grilleDSIJs.ColumnAdd("Nouvelle", null, null, false);
            _grilleDSIJs.ColumnAdd("Terminee", "Terminée", null, false);
            _grilleDSIJs.ColumnAdd("Tache", "Tâche", null, false);

            _grilleDSIJs.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;

            // Declarations whose "Nouvelle" value is true are shown in bold.
            GridEXFormatCondition condition = new GridEXFormatCondition(_grilleDSIJs.RootTable.Columns["Nouvelle"], ConditionOperator.Equal, true.ToString());
            condition.FormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            _grilleDSIJs.RootTable.FormatConditions.Add(condition);

            // The match uses the status label text, so the sent icon appears only while the Statut
            // column shows the label that GetLabelFromEnum gives for Envoyee; the icon is drawn in
            // the Img column.
            condition = new GridEXFormatCondition(_grilleDSIJs.RootTable.Columns["Statut"], ConditionOperator.Equal, PaieUbiquisHelper.GetLabelFromEnum(StatutDSIJ.Envoyee));
            condition.FormatStyle.BackgroundImage = AlteTra.Desktop.Forms.Tools.Tools.Envoyer_16.ToBitmap();
            condition.FormatStyle.BackgroundImageDrawMode = BackgroundImageDrawMode.Stretch;
            condition.TargetColumn = _grilleDSIJs.RootTable.Columns["Img"];
            _grilleDSIJs.RootTable.FormatConditions.Add(condition);

            _grilleDSIJs.SelectOnExpand = false;
            // Allows several rows to be highlighted within one table, which is what
            // _getLignesSelectionnees falls back on when nothing is checked.
            _grilleDSIJs.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelectionSameTable;

        }

        /// <summary>
        /// Mise en place des colonnes de groupes de la liste.
        /// </summary>
        private void _initialiseGroupes()
        {
            // Registers one page title per view, keyed by the enum value; _setListe highlights the
            // matching one through SelectTitre.
            AddTitre((int)_typeListeEnum.Aucune, "Liste globale", _listeGlobale);
            AddTitre((int)_typeListeEnum.Salaries, "Liste par salariés", _listeParSalaries);
            AddTitre((int)_typeListeEnum.Types, "Liste par types d'arrêt", _listeParTypes);
            AddTitre((int)_typeListeEnum.Dates, "Liste par dates", _listeParDates);
            AddTitre((int)_typeListeEnum.Taches, "Liste par tâches", _listeParTaches);

            var colTaches = _grilleDSIJs.RootTable.Columns["Tache"];
            _groupeTaches = new GridEXGroup(colTaches, Janus.Windows.GridEX.SortOrder.Ascending);
            _groupeTaches.AllowRemove = false;
            _groupeTaches.GroupPrefix = "";
            _groupeTaches.HeaderCaption = "Tâche";

            var colDates = _grilleDSIJs.RootTable.Columns["DateDebut"];
            // Groups start dates by calendar month, newest first. All declarations starting in the
            // same month share one header showing the month name and year.
            _groupeDates = new GridEXGroup(colDates, Janus.Windows.GridEX.SortOrder.Descending, GroupInterval.Month);
            _groupeDates.AllowRemove = false;
            _groupeDates.GroupFormatString = "MMMM yyyy";
            _groupeDates.GroupPrefix = "";
            _groupeDates.HeaderCaption = "Période";

            var colTypes = _grilleDSIJs.RootTable.Columns["TypeArret"];
            _groupeTypes = new GridEXGroup(colTypes, Janus.Windows.GridEX.SortOrder.Ascending);
            _groupeTypes.AllowRemove = false;
            _groupeTypes.GroupPrefix = "";
            _groupeTypes.HeaderCaption = "Type d'arrêt";

            var colCode = _grilleDSIJs.RootTable.Columns["Code"];
            var colNom = _grilleDSIJs.RootTable.Columns["Nom"];
            var colPrenom = _grilleDSIJs.RootTable.Columns["Prenom"];
            // A composite group over code, last name and first name creates one header per
            // distinct employee triple.
            _groupeSalaries = new GridEXGroup();
            _groupeSalaries.AllowRemove = false;
            _groupeSalaries.CustomGroup = new GridEXCustomGroup();
            _groupeSalaries.CustomGroup.CustomGroupType = CustomGroupType.CompositeColumns;
            _groupeSalaries.CustomGroup.CompositeColumns = new [] { colCode, colNom, colPrenom };
            _groupeSalaries.GroupPrefix = "";
            _groupeSalaries.HeaderCaption = "Salarié";
        }
        #endregion

        #region Actions sur les groupes
        /// <summary>
        /// The numeric values serve as the title keys passed to AddTitre and SelectTitre, so
        /// changing them would desynchronize the titles.
        /// </summary>
        enum _typeListeEnum
        {
            Aucune = 0,
            Taches = 1,
            Dates = 2,
            Types = 3,
            Salaries = 4
        }

        /// <summary>
        /// Méthode générique de constitution de la liste.
        /// </summary>
        /// <param name="typeListe"></param>
        /// <param name="group"></param>
        private void _setListe(_typeListeEnum typeListe, GridEXGroup group, bool init)
        {
            // Choosing the view already shown does nothing, which is why the field's default of
            // Aucune matters for the constructor.
            if (_typeListe == typeListe)
                return;

            // The status filters do not apply in the tasks view, so their panel is hidden there.
            _pnFiltres.Visible = (typeListe != _typeListeEnum.Taches);

            SelectTitre((int)typeListe);
            _typeListe = typeListe;

            _grilleDSIJs.RootTable.Groups.Clear();
            if (group != null)
                _grilleDSIJs.RootTable.Groups.Add(group);

            // The list is reloaded only when the filter changes. For example, going from Taches to
            // Dates with both boxes checked changes Taches to Toutes, which reloads and enables
            // the boxes. Going from Dates to Types keeps Toutes and only regroups the rows already
            // loaded.
            var everFiltre = _currentFiltre;
            _currentFiltre = _getNewFiltre();
            if (everFiltre != _currentFiltre)
            {
                // During construction the reload is skipped, because the constructor loads right
                // after this call.
                if (init == false)
                    _remplitListe(null);

                _ckEnCours.Enabled = (_currentFiltre != DeclarationsHelper.FiltreEnum.Taches);
                _ckEnvoyees.Enabled = (_currentFiltre != DeclarationsHelper.FiltreEnum.Taches);
            }
        }

        /// <summary>
        /// Liste groupée par tâches.
        /// </summary>
        void _listeParTaches(object sender, EventArgs e)
        {
            // Each view handler passes its prebuilt group; _listeGlobale passes null, which leaves
            // the grid ungrouped.
            _setListe(_typeListeEnum.Taches, _groupeTaches, false);
        }

        /// <summary>
        /// Liste groupée par dates.
        /// </summary>
        void _listeParDates(object sender, EventArgs e)
        {
            _setListe(_typeListeEnum.Dates, _groupeDates, false);
        }

        /// <summary>
        /// Liste groupée par types d'arrêt.
        /// </summary>
        void _listeParTypes(object sender, EventArgs e)
        {
            _setListe(_typeListeEnum.Types, _groupeTypes, false);
        }

        /// <summary>
        /// Liste groupée par salariés.
        /// </summary>
        void _listeParSalaries(object sender, EventArgs e)
        {
            _setListe(_typeListeEnum.Salaries, _groupeSalaries, false);
        }

        /// <summary>
        /// Liste non groupée.
        /// </summary>
        void _listeGlobale(object sender, EventArgs e)
        {
            _setListe(_typeListeEnum.Aucune, null, false);
        }
        #endregion
    }
}
