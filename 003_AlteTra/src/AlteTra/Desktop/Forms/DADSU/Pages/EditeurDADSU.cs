/*
 * Edits a stored DADS-U declaration in a modal ribbon page built as a three-level master-detail
 * view. The constructor opens the declaration through SaisieDADSUHelper.OuvreDADSU, which fills
 * _dadsuStockee and _dadsuPaieManager, then sets which ribbon commands are visible and locks
 * editing once the declaration is sent. After OnLoad, _loadDataSourceParent binds the tree from
 * AffichageClient_Arbre to grilleParents. Selecting a parent loads its displayed children into
 * grilleEnfants, and selecting a child binds bindingSourceRubrique, which fills the description
 * and error panes. Ribbon actions and saves go through helper classes, and when the flag set by
 * SpecificCommitTransaction is raised the tree is reread from storage.
 */
using Janus.Windows.GridEX;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.CalculsDADSU.Cahier;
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
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Salaries;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class EditeurDADSU : PaieRibbonPage
    {
        /// <summary>
        /// Chooses between the full tree and the errors-only tree; _switchView maps it onto the two
        /// ribbon toggles, and the loaders read only _btVueErreur.Checked.
        /// </summary>
        private enum TypeView { Complete, Erreurs }
        /// <summary>
        /// These keys must match the column keys in the grilleEnfants design-time layout, otherwise
        /// the width, custom editor, formatting and click lookups below fail.
        /// </summary>
        private const string _keyColonneNumero = "Numero";
        private const string _keyColonneValeur = "Valeur";
        private const string _keyColonneCalculette = "Calculette";

        /// <summary>
        /// Fixed at construction; in Fichier_Invoqué mode only the single print button is offered,
        /// and that button prints only in this mode.
        /// </summary>
        readonly MessageDADSU _ecranMessage;

        /// <summary>
        /// The stored declaration, replaced by a fresh read from DeclarationDADSUManager each time
        /// the tree is reloaded with rereading.
        /// </summary>
        IDADSU _dadsuStockee;
        /// <summary>
        /// Built from _dadsuStockee for the current message; it supplies the tree, salaries,
        /// validation and print data, and is rebuilt on each reread.
        /// </summary>
        private DADSUPaieManager _dadsuPaieManager;

        /// <summary>
        /// Stays false until OnLoad, so calls to _loadDataSourceParent made during construction do
        /// nothing.
        /// </summary>
        bool _canLoadDataSources;
        /// <summary>
        /// Passed unchanged to every helper that opens, reloads, updates or checks the declaration.
        /// </summary>
        private readonly Blocage _blocage;
        /// <summary>
        /// Set by SpecificCommitTransaction and cleared by _loadDataSourceParent; handlers check it
        /// after a dialog or action so that a save made meanwhile triggers a full reread.
        /// </summary>
        private bool _doLoadDataSourceParent;

        /// <summary>
        /// Used only in the full view: the salary whose group is currently partially loaded, so
        /// that it can be unloaded when another salary is selected.
        /// </summary>
        private FSalarie _currentSalarie;

        /// <summary>
        /// The message filter chosen in _cbMessageDADSU; it starts from the stored declaration's
        /// Message and drives tree building, validation and sending.
        /// </summary>
        private MessageDADSU _messageEnCours;

        /// <summary>
        /// Chains to the main constructor with an empty id, the enum's zero value and null owner
        /// and blocage.
        /// </summary>
        private EditeurDADSU() : this(Guid.Empty, 0, null, null) { }

        private EditeurDADSU(Guid idDadsu, MessageDADSU ecranMessage, PaieForm owner, Blocage blocage)
            : base(owner)
        {
            // Must run first, since every following line uses controls created there.
            InitializeComponent();

            _blocage = blocage;

            // Blocks loading until OnLoad, even though _switchView is called at the end of this
            // constructor.
            _canLoadDataSources = false;

            _lbTitreEnfants.Text = "Aucune sélection";
            _lbTitreRubrique.Text = "Aucune sélection";

            _ecranMessage = ecranMessage;

            _btEnregistrer.Text = Forms.Tools.Tools.Bouton_Valider_Text;
            _btEnregistrerQuitter.Text = Forms.Tools.Tools.Bouton_ValiderEtQuitter_Text;

            //Actions:
            BtCmdImprimerSeul.LargeIcon = CstIcons.Imprimer;
            // BtCmdImprimerSeul and the _ddCmdImprimer dropdown use opposite conditions, so
            // exactly one of them is visible.
            BtCmdImprimerSeul.Visible = (ecranMessage == MessageDADSU.Fichier_Invoqué);

            _ddCmdImprimer.LargeIcon = CstIcons.Imprimer;
            _ddCmdImprimer.Visible = !(ecranMessage == MessageDADSU.Fichier_Invoqué);

            _ddImprimerDeclarationDADSU.Visible = !(ecranMessage == MessageDADSU.Fichier_Invoqué);

            _ddImprimerControleMontantsDadsu.Visible = !(ecranMessage == MessageDADSU.Fichier_Invoqué);

            // These three print entries also need their setting to be enabled; when ecranMessage
            // is Fichier_Invoqué all entries are hidden anyway.
            _ddImprimerControleMontantsPaie.Visible = (ecranMessage != MessageDADSU.Fichier_Invoqué) &&
                                                       PaieSettings.Autorise_ImprimerMtPaie;

            _ddImprimerComparateurDADSU.Visible = (ecranMessage != MessageDADSU.Fichier_Invoqué) &&
                                                   PaieSettings.Autorise_ImprimerComparateurDADSU;

            _ddImprimerSyntheseDADSU.Visible = (ecranMessage != MessageDADSU.Fichier_Invoqué) &&
                                               PaieSettings.Autorise_ImprimerSyntheseDADSU;

            _ddCmdActualiserSalaries.Visible = !(ecranMessage == MessageDADSU.Fichier_Invoqué);

            _btControler.LargeIcon = CstIcons.Controler;
            _btDADSUCtl.LargeIcon = CstIcons.DADSU_CTL;

            BtEnvoyer.LargeIcon = CstIcons.Envoyer;
            _btRegenerer.LargeIcon = CstIcons.Regenerer;
            _ddCmdsActualiser.LargeIcon = CstIcons.Actualiser;
            _btImporter.LargeIcon = CstIcons.Importer;

            PnGaucheContenu.Padding = new Padding(2);

            grilleParents.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;

            // The Valeur column gets a custom editor: _getControlForColonneValeur builds the
            // editing control and _getValueFromControlColonneValeur reads the value back when
            // editing ends.
            grilleEnfants.AddGetControlForCustomEditList(_keyColonneValeur, _getControlForColonneValeur);           // Ajout de dynamisme dans la ColonneValeur
            grilleEnfants.AddGetValueFromCustomEditList(_keyColonneValeur, _getValueFromControlColonneValeur);

            grilleEnfants.OnFormatCell = _grilleEnfants_FormatCell;

            // The one-pixel padding on a red panel around _pnErreurInner makes a red frame around
            // the error text.
            _pnErreur.Padding = new Padding(1);
            _pnErreur.BackColor = Color.Red;

            PaieFiche.AlignRight(PnActions, new PaieButton[] { _btAnnuler, _btEnregistrerQuitter, _btEnregistrer }, PaieButton.PaieStyle.Classic);

            // When the declaration cannot be opened the form is closed and the rest of the setup
            // is skipped; AfficheModale checks IsDisposed before showing it.
            if (!SaisieDADSUHelper.OuvreDADSU(this, CurrentPaieMainManager, ref _dadsuStockee, ref _dadsuPaieManager, idDadsu, false, false, false, _blocage))
            {
                Close();
                return;
            }

            _messageEnCours = _dadsuStockee.Message;
            SaisieDADSUHelper.AfficheCBMessage(_cbMessageDADSU, _messageEnCours);
            // Hands every command that can depend on the declaration to FiltreActions, which
            // adjusts them from _dadsuStockee.
            SaisieDADSUHelper.FiltreActions(this, _dadsuStockee, GpDonnees, _btMenuSalarie, _btSelectionEvenements, _btSelectionSalaries, _btSelectionEtablissements, _btSelectionHonoraires,
                            _btDADSUCtl, _btImporter, _ddCmdsActualiser, _btRegenerer, BtEnvoyer, _ddCmdImprimer, BtCmdImprimerSeul, _ddCmdRecalculMontants);
            Title = _dadsuStockee.Libelle;

            // A sent declaration opens for consultation only: the grid is read-only, both save
            // buttons are hidden and the cancel button becomes a close button.
            if (_dadsuStockee == null || _dadsuStockee.Statut == StatutDADSU.Envoyee)
            {
                grilleEnfants.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
                OpenMode = UbiDataBindingManager.EditMode.Consultation;
                _btEnregistrerQuitter.Visible = false;
                _btEnregistrer.Visible = false;
                _btAnnuler.Text = "Fermer";
            }
            else
            {
                grilleEnfants.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            }
            // The banner message is set only for sent declarations and is empty otherwise.
            Message = _dadsuStockee.Statut == StatutDADSU.Envoyee ? "Déclaration envoyée / non modifiable" : "";

            // Taille des colonnes
            grilleEnfants.RootTable.Columns[_keyColonneNumero].Width = 123;
            DADSU_Edit.FormatColumnCalcul(grilleEnfants.RootTable.Columns[_keyColonneCalculette]);

            // Quelque soit le type de DADSU, l'affichage par défaut est celui des erreurs
            grilleEnfants.Click += _grilleEnfants_Click;

            // Only sets the toggle states here because _canLoadDataSources is still false; the
            // first real load happens in OnLoad.
            _switchView(TypeView.Erreurs);
        }

        /// <summary>
        /// Enables loading and binds the tree for the first time without rereading, since the
        /// constructor has just opened the declaration; the wait cursor is restored afterwards.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Changement de curseur
            Cursor lastCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            _canLoadDataSources = true;

            grilleParents.SelectOnExpand = false;
            _loadDataSourceParent(false);

            Cursor.Current = lastCursor;
        }

        /// <summary>
        /// Closes the DADS-U-CTL result form before the normal closing sequence.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Fermer la fiche du contrôle DADS-U-CTL
            _fermeFormControleDADSUCTL();

            base.OnClosing(e);
        }

        /// <summary>
        /// A click in the Calculette column of a current row opens the calculation detail for that
        /// row as a RubriqueDonneePaie.
        /// </summary>
        private void _grilleEnfants_Click(object sender, EventArgs e)
        {
            if (grilleEnfants.CurrentRow != null && grilleEnfants.CurrentColumn != null && grilleEnfants.CurrentColumn.Key == _keyColonneCalculette)
            {
                RubriqueDonneePaie rubrique = grilleEnfants.CurrentRow.DataRow as RubriqueDonneePaie;
                DADSU_Edit.AfficheDetailCalcul(this, rubrique);
            }
        }

        /// <summary>
        /// Formatting hook for grilleEnfants: the value cell is formatted from the row's own
        /// metadata, and the calculator cell shows an image only when detail is authorised.
        /// </summary>
        private void _grilleEnfants_FormatCell(GridEXCell cell, object value)
        {
            // Affichage format en fonction du type des informations
            if (cell.Column.Key == _keyColonneValeur)
            {
                RubriqueDonneePaie rubrique = cell.Row.DataRow as RubriqueDonneePaie;
                if (rubrique != null)
                    DADSU_Edit.SetFormat(rubrique, cell, value, rubrique.EstObligatoireAffichage, false);
            }

            // Mise du bouton pour la macro lorsqu'il existe
            if (cell.Column.Key == _keyColonneCalculette && PaieSettings.Autorise_DetailMontants)
            {
                RubriqueDonneePaie rubrique = cell.Row.DataRow as RubriqueDonneePaie;
                // Only rows that are sums get the calculation image; every other row has it set to
                // null so that no image is left on the cell.
                if (rubrique != null && rubrique.EstSomme)
                    cell.Image = CstImages.ParametrageCalculs;
                else
                    cell.Image = null;
            }
        }

        /// <summary>
        /// Sets both toggles so that only one stays checked, then rebuilds the tree for the chosen
        /// view without rereading storage.
        /// </summary>
        private void _switchView(TypeView typeView)
        {
            _btVueComplete.Checked = (typeView == TypeView.Complete);
            _btVueErreur.Checked = (typeView == TypeView.Erreurs);

            _loadDataSourceParent(false);
        }

        /// <summary>
        /// Lets outside callers refresh this editor, but only when a save has raised
        /// _doLoadDataSourceParent since the last load.
        /// </summary>
        public void RechargeEditeurSiNecessaire()
        {
            if (_doLoadDataSourceParent)
                _loadDataSourceParent(true);
        }

        /// <summary>
        /// Rebuilds the parent tree for _messageEnCours and the current view; with relireDADSU the
        /// declaration is reread by InstanceId and its manager rebuilt before the tree is taken
        /// from it.
        /// </summary>
        void _loadDataSourceParent(bool relireDADSU)
        {
            if (!_canLoadDataSources)
                return;

            // Relire
            if (relireDADSU)
            {
                //Lecture du dépôt en cours
                _dadsuStockee = CurrentPaieMainManager.DeclarationDADSUManager.GetDADSUByPK(_dadsuStockee.InstanceId);
                _dadsuPaieManager = SaisieDADSUHelper.ChargeDADSUClient(this, _dadsuStockee, _messageEnCours, _blocage);
            }

            // Cleared before rebinding, so a save that happens later raises the flag again for the
            // next check.
            _doLoadDataSourceParent = false;

            // Rafraichissement
            grilleParents.SuspendBinding();
            bindingSourceParents.SuspendBinding();
            // Setting DataSource to null before assigning the new tree makes the binding drop the
            // old list even when the manager returns the same object.
            bindingSourceParents.DataSource = null;
            bindingSourceParents.DataSource = _dadsuPaieManager.AffichageClient_Arbre(_messageEnCours, _btVueErreur.Checked);
            bindingSourceParents.ResumeBinding();
            grilleParents.ResumeBinding();

            //Positionnemnt sur le PremierNat non vide
            if (_btVueErreur.Checked)
            {
                // In the errors view every record is expanded, then the first parent that has
                // displayed children is selected, and the method returns before the full-view
                // positioning.
                grilleParents.ExpandRecords();
                if (grilleParents.RecordCount > 0)
                {
                    _trouvePremiereErreur();
                }
                return;
            }
            else
            {
                // In the full view the first row becomes current and only the root is expanded.
                grilleParents.MoveFirst();
                if (grilleParents.RowCount > 0)
                    // On déplie la racine
                    grilleParents.GetRow(0).Expanded = true;
            }
        }



        /// <summary>
        /// Walks the data rows in grid order and makes the first one with a non-empty
        /// DonneesEnfantsAffichage current; if none has children, the selection is left as it is.
        /// </summary>
        void _trouvePremiereErreur()
        {
            ListeRubriquesDonnees liste = null;
            foreach (GridEXRow row in grilleParents.GetDataRows())
            {
                liste = ((RubriqueBase)row.DataRow).DonneesEnfantsAffichage;
                if (liste != null && liste.Count > 0)
                {
                    grilleParents.Row = row.Position;
                    return;
                }
            }
            return;

        }

        /// <summary>
        /// Fills grilleEnfants from the current parent row; in the full view it also makes sure
        /// that only the group of the salary owning that row is partially loaded.
        /// </summary>
        void _loadDataSourceEnfants()
        {
            if (grilleParents.CurrentRow != null)
            {
                RubriqueBase ancetre = grilleParents.CurrentRow.DataRow as RubriqueBase;

                if (!_btVueErreur.Checked) // modif bugId 324789 - les salariés d'un seul bloc, pas de dépliage
                {
                    // Example: moving from a node of salary A to a node of salary B unloads A's
                    // group and loads B's; moving between two nodes of A finds the same salary and
                    // reloads nothing; moving to a node with no salary unloads A and leaves
                    // _currentSalarie null.
                    FSalarie newSalarie = null;

                    // Recherche du salarié correspondant
                    if (ancetre != null)
                        newSalarie = _dadsuPaieManager.Dadsu.FindSalarie(ancetre);

                    // Vidage du salarié chargé en cours
                    if (_currentSalarie != null && _currentSalarie != newSalarie)
                    {
                        _currentSalarie.Groupe.UnloadChargementPartiel(false, true);
                        _currentSalarie = null;
                    }

                    // Chargement du salarié
                    if (newSalarie != null && newSalarie != _currentSalarie)
                    {
                        _currentSalarie = newSalarie;
                        // Rebuilds the displayed tree data for the newly loaded group, so that its
                        // nodes have their children before they are bound below.
                        _dadsuPaieManager.ResetAffichage_Arbre(_messageEnCours, _btVueErreur.Checked, _currentSalarie.Groupe);
                    }
                }

                grilleEnfants.SuspendBinding();
                bindingSourceEnfants.SuspendBinding();
                // Cleared and reassigned so that the child grid rebinds even when the same list is
                // selected again.
                bindingSourceEnfants.DataSource = null;
                bindingSourceEnfants.DataSource = ancetre.DonneesEnfantsAffichage;

                bindingSourceEnfants.ResumeBinding();
                grilleEnfants.ResumeBinding();

                // Affichage du titre
                _lbTitreEnfants.Text = ancetre.NumeroEtLabel;

                // Selecting the first child makes grilleEnfants_SelectionChanged fill the
                // description and error panes for it.
                grilleEnfants.MoveFirst();
            }
        }

        /// <summary>
        /// Binds the current child row to bindingSourceRubrique when it is a RubriqueDonnee;
        /// otherwise the source gets only the type, which leaves it with no current item and empty
        /// panes.
        /// </summary>
        void _loadDadaSourceRubrique()
        {
            if (grilleEnfants.CurrentRow != null)
            {
                bindingSourceRubrique.SuspendBinding();
                if (grilleEnfants.CurrentRow.DataRow is RubriqueDonnee)
                    bindingSourceRubrique.DataSource = grilleEnfants.CurrentRow.DataRow;
                else
                    bindingSourceRubrique.DataSource = typeof(RubriqueDonnee);
                bindingSourceRubrique.ResumeBinding();
            }
            else
                bindingSourceRubrique.DataSource = typeof(RubriqueDonnee);
        }

        private void grilleParents_SelectionChanged(object sender, EventArgs e)
        {
            _loadDataSourceEnfants();
        }

        private void grilleEnfants_SelectionChanged(object sender, EventArgs e)
        {
            _loadDadaSourceRubrique();
        }

        /// <summary>
        /// Returns no editor for a row that is not a RubriqueDonnee or is read-only; otherwise a
        /// grid-style DADSU_Edit bound to that row, with its controls loaded.
        /// </summary>
        private Control _getControlForColonneValeur(string keyColonne, object dataRow)
        {
            RubriqueDonnee enfant = dataRow as RubriqueDonnee;
            if (enfant == null || enfant.LectureSeule)
                return null;

            DADSU_Edit edit = new DADSU_Edit(this, null, enfant, DADSU_Edit.StyleEdit.Grille);
            edit.ReloadControls();
            return edit;
        }

        /// <summary>
        /// The editor is finalised first, then the value is taken from the data object's Valeur and
        /// formatted, not read from the control.
        /// </summary>
        private object _getValueFromControlColonneValeur(string keyColonne, object dataRow, Control control)
        {
            RubriqueDonnee enfant = (RubriqueDonnee)dataRow;
            DADSU_Edit.FinaliseSaisie(control as DADSU_Edit);
            if (enfant == null)
                return null;
            return enfant.FormatValue(enfant.Valeur);
        }

        private void bindingSourceParents_ListChanged(object sender, ListChangedEventArgs e)
        {
        }

        private void bindingSourceEnfants_ListChanged(object sender, ListChangedEventArgs e)
        {
        }

        /// <summary>
        /// Resets both panes on every change, then shows the error pane only when the current item
        /// has a non-empty MessageErreur; the description pane stays visible with the item's help
        /// text.
        /// </summary>
        private void bindingSourceRubrique_ListChanged(object sender, ListChangedEventArgs e)
        {
            _tbTexteDescription.Text = null;
            _tbTexteErreur.Text = null;
            _pnErreur.Visible = false;
            _pnDescription.Visible = true;
            // Current is null when the source holds only the type, which leaves both panes empty.
            RubriqueBase rubrique = (RubriqueBase)bindingSourceRubrique.Current;
            if (rubrique != null)
            {
                _tbTexteErreur.Text = rubrique.MessageErreur;
                if (!String.IsNullOrEmpty(_tbTexteErreur.Text))
                    _pnErreur.Visible = true;
                _tbTexteDescription.Text = rubrique.GetTexteAide(true);
            }
        }

        /// <summary>
        /// The tooltip of any child cell is the error message of its row.
        /// </summary>
        private void grilleEnfants_FetchCellToolTipText(object sender, Janus.Windows.GridEX.FetchCellToolTipTextEventArgs e)
        {
            RubriqueBase rubrique = e.Row.DataRow as RubriqueBase;
            if (rubrique != null)
                e.ToolTipText = rubrique.MessageErreur;
        }

        /// <summary>
        /// Prints the control report only in Fichier_Invoqué mode, the only mode in which this
        /// button is visible.
        /// </summary>
        private void BtCmdImprimerSeul_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (_ecranMessage == MessageDADSU.Fichier_Invoqué)
                EditionDADSU.Imprime(this, EditionDADSU.TypeRapportEnum.ControleAED, _dadsuPaieManager);
        }

        private void _ddImprimerDeclarationDADSU_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            EditionDADSU.Imprime(this, EditionDADSU.TypeRapportEnum.RapportDADSU, _dadsuPaieManager);
        }

        private void _ddImprimerControleMontantsDadsu_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            EditionDADSU.Imprime(this, EditionDADSU.TypeRapportEnum.ControleMontantsDADSU, _dadsuPaieManager);
        }

        private void _ddImprimerControleMontantsPaie_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            EditionDADSU.Imprime(this, EditionDADSU.TypeRapportEnum.ControleMontantsPaie, _dadsuPaieManager);
        }

        private void _ddImprimerComparateurDADSU_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            EditionDADSU.Imprime(this, EditionDADSU.TypeRapportEnum.ComparateurDADSU, _dadsuPaieManager);
        }

        private void _ddImprimerSyntheseDADSU_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            EditionDADSU.Imprime(this, EditionDADSU.TypeRapportEnum.SyntheseDADSU, _dadsuPaieManager);
        }
        /// <summary>
        /// Runs validation with no selection of controls or levels for the current message; with 1
        /// error the message reads "1 erreur", with 3 it reads "3 erreurs", and with none nothing
        /// is shown.
        /// </summary>
        private void _btControler_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {

            List<ControleGenerique> controlesAExecuter = null;
            List<int> idNiveaux = null;

            DADSUBase.StrucResult_Valider result = _dadsuPaieManager.Valider(controlesAExecuter, idNiveaux, _messageEnCours);

            if (result.NbErreurs > 0)
            {
                if (result.NbErreurs == 1)
                    PaieMessageBoxHelper.PaieMessageBox(this, $"Il y a {result.NbErreurs} erreur.", "Contrôle DADSU");
                else
                    PaieMessageBoxHelper.PaieMessageBox(this, $"Il y a {result.NbErreurs} erreurs.", "Contrôle DADSU");
                // Refreshes the child rows so that new error messages and formatting appear
                // without rebinding the tree.
                bindingSourceEnfants.ResetBindings(false);
            }
        }

        /// <summary>
        /// After sending, the tree is reread only if a save occurred and the form is not closing
        /// with a set DialogResult.
        /// </summary>
        private void BtEnvoyer_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            SaisieDADSUHelper.EnvoieDADSU(this, CurrentPaieMainManager, _dadsuStockee, _messageEnCours, true, null);
            if (_doLoadDataSourceParent && DialogResult == DialogResult.None)
                _loadDataSourceParent(true);
        }

        private void _btVueComplete_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            _switchView(TypeView.Complete);
        }

        private void _btVueErreur_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            _switchView(TypeView.Erreurs);
        }

        /// <summary>
        /// Rebuilds the tree without rereading storage, and only when the chosen message differs
        /// from the current one and the manager has a loaded declaration.
        /// </summary>
        private void _cbMessageDADSU_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MessageDADSU newMessage = (MessageDADSU)_cbMessageDADSU.ComboBox.SelectedValue;
            if (_dadsuPaieManager.Dadsu != null && _messageEnCours != newMessage)
            {
                _messageEnCours = newMessage;
                _loadDataSourceParent(false);
            }
        }

        /// <summary>
        /// Saves and stays open; after a successful commit the declaration is reread and the tree
        /// rebuilt.
        /// </summary>
        private void _btEnregistrer_Click(object sender, EventArgs e)
        {
            if (CommitTransaction())
                _loadDataSourceParent(true);
        }

        /// <summary>
        /// Saves and closes the modal form by setting OK, but only when the commit succeeds.
        /// </summary>
        private void _btEnregistrerQuitter_Click(object sender, EventArgs e)
        {
            if (CommitTransaction())
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Raises the reload flag before saving, so even a failed save leads the next check to
        /// reread the declaration.
        /// </summary>
        protected override bool SpecificCommitTransaction()
        {
            _doLoadDataSourceParent = true;
            return PaieAppelsMainManagerHelper.DADSU.EnregistrerDADSUClient(this, _dadsuPaieManager);
        }

        private void _btAnnuler_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Opens the salary events list, preselecting the salary of the current tree group when it
        /// can be found in SalariesManager; modified salaries are then updated and the tree reread.
        /// </summary>
        private void _btEvenements_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (!AllowClose())
                return;

            // Affichage liste des salariés en sélectionnés en evenements
            ISalarieDADSU salarieDadsuCourant = null;
            if (grilleParents.CurrentRow != null)
            {
                RubriqueGroupe groupeCourant = grilleParents.CurrentRow.DataRow as RubriqueGroupe;
                if (groupeCourant != null)
                {
                    FSalarie salarieCourant = _dadsuPaieManager.Dadsu.FindSalarie(groupeCourant);
                    if (salarieCourant != null)
                    {
                        ISalarie itemSalarie = CurrentPaieMainManager.SalariesManager.GetSalarieBySK(salarieCourant.Code);
                        if (itemSalarie != null)
                            salarieDadsuCourant = itemSalarie.SalarieDADSU;
                    }
                }
            }

            using (ListeSalariesEvenementsDADSU ecran = new ListeSalariesEvenementsDADSU(_dadsuPaieManager.Dadsu, _dadsuStockee, salarieDadsuCourant, this))
            {
                ecran.ShowDialog();
                if (ecran.SalarieEstModifie)
                {
                    // On donne le sk à plat
                    Guid[] idSalariesModifies = new Guid[ecran.ListeCodeSalarieModifie.Count];
                    // The id array has the same length as the list of modified codes; a code with
                    // no matching salary gets Guid.Empty in its place.
                    for (int i = 0; i < ecran.ListeCodeSalarieModifie.Count; i++)
                    {
                        string codeSalarie = ecran.ListeCodeSalarieModifie[i];
                        ISalarie itemSalarie = CurrentPaieMainManager.SalariesManager.GetSalarieBySK(codeSalarie);
                        idSalariesModifies[i] = itemSalarie != null ? itemSalarie.InstanceId : Guid.Empty;
                    }

                    // Recalcul de la selection avec la sélection des salariés modifiées pour pouvoir appeler la méthode du desktop commune entre les ribbons
                    if (PaieAppelsMainManagerHelper.DADSU.ActualiserDADSU(this, CurrentPaieMainManager, _dadsuStockee, idSalariesModifies, _blocage))
                        _loadDataSourceParent(true);
                }
            }

            // Covers saves made from the dialog even when no salary was reported as modified.
            if (_doLoadDataSourceParent)
                _loadDataSourceParent(true);
        }

        private void _btRegenerer_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            _regenererDADSU();
        }

        private void _btActualiser_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            _actualiserDADSU();
        }

        /// <summary>
        /// Lets the user choose salaries to update, preselecting the saved salary record that
        /// matches the current tree group.
        /// </summary>
        private void _btActualiserSalaries_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (!AllowClose())
                return;

            // Sélection des salariés
            ISalarie salarieCourant = null;
            if (grilleParents.CurrentRow != null)
            {
                RubriqueGroupe ancetreCourant = grilleParents.CurrentRow.DataRow as RubriqueGroupe;
                if (ancetreCourant != null)
                {
                    // Recherche du salarié correspondant
                    FSalarie salarie = _dadsuPaieManager.Dadsu.FindSalarie(ancetreCourant);
                    if (salarie != null)
                    {
                        // NewBi 786811 fixe on ne veut pas le salarie DADSU, mais le profil Horloge (salarie enregistré dans la base Erpi)
                        salarieCourant = CurrentPaieMainManager.SalariesManager.GetSalarieBySK(salarie.Code);
                    }
                }
            }

            using (ListeSalarieSelection ecran = new ListeSalarieSelection(_dadsuPaieManager.Dadsu, _dadsuStockee, salarieCourant, "Salariés à actualiser", this))
            {
                // The update runs only when the dialog returns OK and something is selected; the
                // tree is reread only when the update returns true.
                if (ecran.ShowDialog() == DialogResult.OK && ecran.HasSelection
                    && PaieAppelsMainManagerHelper.DADSU.ActualiserDADSU(this, CurrentPaieMainManager, _dadsuStockee, ecran.IdSalariesSelectionnes, _blocage))
                    _loadDataSourceParent(true);
            }

            if (_doLoadDataSourceParent)
                _loadDataSourceParent(true);
        }

        private void _btRecalculMontants_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            _recalculerMontantsDADSU();
        }
        private void _ddImportEtablissements_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            // Reads the import result first, so the import always runs; the tree is reread when it
            // returns true or a save raised the flag.
            if (PaieAppelsMainManagerHelper.DADSU.ImportCSV(MainImportHelper.ClassToImport.DeclarationDADSUEtabliss, _dadsuStockee, _dadsuPaieManager, this) || _doLoadDataSourceParent)
                _loadDataSourceParent(true);
        }

        private void _ddImportSalaries_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (PaieAppelsMainManagerHelper.DADSU.ImportCSV(MainImportHelper.ClassToImport.DeclarationDADSUSal, _dadsuStockee, _dadsuPaieManager, this) || _doLoadDataSourceParent)
                _loadDataSourceParent(true);
        }

        /// <summary>
        /// Rebuilds the declaration through the helper and rereads the tree when that returns true
        /// or a save raised the flag.
        /// </summary>
        private void _regenererDADSU()
        {
            if (PaieAppelsMainManagerHelper.DADSU.RegenererDADSU(this, CurrentPaieMainManager, _dadsuStockee, false, false, _blocage) || _doLoadDataSourceParent)
                _loadDataSourceParent(true);
        }

        private void _actualiserDADSU()
        {
            // Updates the whole declaration with its stored MotifDepot; a true result or a raised
            // flag leads to a reread.
            if (PaieAppelsMainManagerHelper.DADSU.ActualiserDADSU(this, CurrentPaieMainManager, _dadsuStockee.InstanceId, _dadsuStockee.MotifDepot, _blocage) || _doLoadDataSourceParent) // Avec le code motif pas forcément renseigné Val doit être utilisé
                _loadDataSourceParent(true);
        }

        private void _recalculerMontantsDADSU()
        {
            // Recomputes the declaration's amounts by InstanceId and rereads the tree on success
            // or when the flag is raised.
            if (PaieAppelsMainManagerHelper.DADSU.RecalculMontantsDADSU(this, CurrentPaieMainManager, _dadsuStockee.InstanceId, _blocage) || _doLoadDataSourceParent)
                _loadDataSourceParent(true);
        }

        /// <summary>
        /// After the salary selection dialog changes the selection, the whole declaration is
        /// updated so that the manager reflects it.
        /// </summary>
        private void _btSelectionSalaries_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (!AllowClose())
                return;

            // Affichage de l'écran de sélection des fiches individuelles
            FicheDADSU_SelectionSalariesV2 dialog = new FicheDADSU_SelectionSalariesV2(_dadsuPaieManager.Dadsu, this, _blocage);

            if (dialog.ShowDialog() == DialogResult.OK && dialog.SelectionModifiee)
            {
                // Une régénération suite à une modification de la sélection des fiches
                // ce qui recharge le DADSUPaieManager
                _actualiserDADSU();
            }

            if (_doLoadDataSourceParent)
                _loadDataSourceParent(true);
        }

        /// <summary>
        /// Same sequence as the salary selection, applied to establishments: a changed selection
        /// updates the whole declaration.
        /// </summary>
        private void _btSelectionEtablissements_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (!AllowClose())
                return;

            // Affichage de l'écran de sélection des fiches individuelles
            FicheDADSU_SelectionEtablissements dialog = new FicheDADSU_SelectionEtablissements(_dadsuPaieManager.Dadsu, this);
            if (dialog.ShowDialog() == DialogResult.OK && dialog.SelectionModifiee)
            {
                // Une régénération suite à une modification de la sélection des fiches
                // ce qui recharge le DADSUPaieManager
                _actualiserDADSU();
            }

            if (_doLoadDataSourceParent)
                _loadDataSourceParent(true);
        }

        /// <summary>
        /// Same sequence for fees; this dialog is disposed through the using block once it has been
        /// handled.
        /// </summary>
        private void _btSelectionHonoraires_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (!AllowClose())
                return;

            // Affichage de l'écran de sélection des fiches individuelles
            using (FicheDADSU_SelectionHonoraires dialog = new FicheDADSU_SelectionHonoraires(_dadsuPaieManager.Dadsu, this))
                if (dialog.ShowDialog() == DialogResult.OK && dialog.SelectionModifiee)
                {
                    // Une régénération suite à une modification de la sélection des fiches
                    // ce qui recharge le DADSUPaieManager
                    _actualiserDADSU();
                }

            if (_doLoadDataSourceParent)
                _loadDataSourceParent(true);
        }

        /// <summary>
        /// Runs the DADS-U-CTL check on the stored declaration, then rereads only if a save raised
        /// the flag.
        /// </summary>
        private void _btDADSUCtl_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            SaisieDADSUHelper.ControleDADSUCTL(this, CurrentPaieMainManager, _dadsuStockee, _blocage);
            if (_doLoadDataSourceParent)
                _loadDataSourceParent(true);
        }

        void _fermeFormControleDADSUCTL()
        {
            SaisieDADSUHelper.FermeFormControleDADSUCTL();
        }

        /// <summary>
        /// Entry point: builds the editor and shows it modally unless the constructor closed it
        /// after failing to open the declaration; the form is disposed on exit.
        /// </summary>
        public static void AfficheModale(Guid idDadsu, MessageDADSU ecranMessage, PaieForm owner, Blocage blocage)
        {
            using (EditeurDADSU ecran = new EditeurDADSU(idDadsu, ecranMessage, owner, blocage))
                if (ecran != null && !ecran.IsDisposed)
                    ecran.ShowDialog();
        }
    }
}
