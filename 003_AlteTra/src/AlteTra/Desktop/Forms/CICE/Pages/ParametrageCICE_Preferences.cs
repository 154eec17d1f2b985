/*
 * Edits three yearly parameter tables, the hourly SMIC values, the CICE credit rates and the BTP
 * rates, each in its own grid. Construction builds each grid's columns and attaches its add,
 * delete, update and edit hooks. LoadDataSources then resizes the grids, loads each list for the
 * previous calendar year and binds it to its grid. Every change first goes through
 * _ouvreTransaction, which blocks changes while the page's binding source is read-only and starts
 * editing when it is only browsing. Deletes and committed record updates save the affected list
 * immediately, and SMIC rows whose Saisissable flag is false can be neither edited nor deleted.
 */
using Janus.Windows.GridEX;

using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationCICE.Rapport;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


namespace AlteTra.Desktop.Forms.CICE.Pages
{
    /// <summary>
    /// Préférences du CICE
    /// </summary>
    internal partial class ParametrageCICE_Preferences : PaieMultiPage_Page
    {
        #region Constructeur
        /// <summary>
        /// Initialise une nouvelle instance de <see cref="ParametrageCICE_Preferences"/>
        /// </summary>
        public ParametrageCICE_Preferences()
        {
            InitializeComponent();
            // _design must run after InitializeComponent, because InitializeComponent creates the
            // three grids that _design configures.
            _design();
        }
        #endregion

        #region Properties

        public override string Titre => "Préférences";
        #endregion

        #region Liste SMIC Horaires

        /// <summary>
        /// Liste des valeurs de SMIC Horaires
        /// </summary>
        private ListeInfosSMICHoraires? _listeSMICHoraires;

        #endregion

        #region Liste Taux CICE
        /// <summary>
        /// Liste des taux du crédit d'impôt
        /// </summary>
        private ListeInfosTauxCICE? _listeTauxCICE;

        #endregion

        #region Liste Taux BTP

        /// <summary>
        /// Like the two lists above, this stays null until LoadDataSources creates it, and the grid
        /// handlers below dereference it with the null-forgiving operator.
        /// </summary>
        private ListeInfosTauxBTP? _listeTauxBTP;

        #endregion

        /// <inheritdoc />
        public override void LoadDataSources()
        {
            BindingSource.SelectSingleton();

            // Resizing runs on every data load, not at construction, so the grid sizes are
            // recalculated each time the page reloads.
            _overrideGrillesDesign();

            // The exercise is always the calendar year before the local clock's current year. If
            // the clock reads year Y, all three lists load year Y-1.
            int exercice = DateTime.Now.Year - 1;

            // SMIC Horaires
            _listeSMICHoraires = new ListeInfosSMICHoraires(CurrentPaieMainManager);
            // Each list is loaded before it becomes the grid's DataSource, so the grid binds to
            // data that is already filled.
            _listeSMICHoraires.Load(exercice);
            _grilleSMICHoraire.DataSource = _listeSMICHoraires;

            // Taux CICE
            _listeTauxCICE = new ListeInfosTauxCICE(CurrentPaieMainManager);
            _listeTauxCICE.Load(exercice);
            _grilleTauxCICE.DataSource = _listeTauxCICE;

            // Taux BTP
            _listeTauxBTP = new ListeInfosTauxBTP(CurrentPaieMainManager);
            _listeTauxBTP.Load(exercice);
            _grilleTauxBTP.DataSource = _listeTauxBTP;
        }

        private void _design()
        {
            _initialiseGrilles();
        }

        /// <summary>
        /// Ouvre une transaction s'il n'y a aucune transaction en cours
        /// </summary>
        /// <returns></returns>
        private bool _ouvreTransaction()
        {
            // Returning false makes every add, delete and save handler do nothing, so a read-only
            // page cannot change any list.
            if (BindingSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.ReadOnly)
                return false;
            // Browse is switched to edit mode. Any other non-read-only mode, such as editing
            // already in progress, is left unchanged and still returns true.
            if (BindingSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.Browse)
                BindingSource.Edit();
            return true;
        }

        #region Gestion des SMIC Horaires

        private void _ajouterSMICHoraire()
        {
            if (_ouvreTransaction())
            {
                // AddNew only adds the item to the list. Saving happens later, in the
                // record-updated or delete handlers.
                _listeSMICHoraires!.AddNew();
            }
        }

        /// <summary>
        /// Retourne True si la ligne est supprimable
        /// </summary>
        private bool _ligneSMICHoraireSupprimable(GridEXRow row)
        {
            // A row is deletable exactly when its item's Saisissable flag is true. The same flag
            // also blocks cell editing and selects the greyed format condition.
            return (row.DataRow as InfoSMICHoraire)!.Saisissable;
        }

        /// <summary>
        /// Indique si l'on peut supprimer une valeur de SMIC horaire (O7798)
        /// </summary>
        protected void _SMICHoraireSupprimable(PaieRowActionCancelEventArgs e)
        {
            bool lockedRowExist = false;
            bool isOkCancel = false;
            int i;
            // The loop runs backwards because locked rows are removed from e.Rows during the loop.
            // This keeps the indexes of rows not yet visited valid.
            for (i = e.Rows.Count - 1; i >= 0; i--)
            {
                GridEXRow r = e.Rows[i];
                // Rows that are not records are skipped. They are neither removed nor counted in
                // either flag.
                if (r.RowType != RowType.Record) continue;

                if (!_ligneSMICHoraireSupprimable(r))
                {
                    lockedRowExist = true;
                    e.Rows.Remove(r);
                }
                else
                {
                    isOkCancel = true;
                }
            }
            // There are three outcomes. If some rows are locked and some are free, the user
            // confirms with OK/Cancel. If all rows are locked, an error is shown and the delete is
            // cancelled. If no row is locked, the delete proceeds untouched. Example: with three
            // selected records and one locked, the locked row leaves e.Rows, and OK goes on to
            // delete the other two.
            if (lockedRowExist)
            {
                // O8022
                if (isOkCancel)
                {
                    if (AlteTra.Desktop.Forms.Tools.Helpers.PaieMessageBoxHelper.PaieMessageBoxOkCancel(PaieParentForm, "Vous avez sélectionné des lignes non supprimables car elles sont issues du logiciel de paie. Seules les lignes non verrouillées seront supprimées.") ==
                        DialogResult.Cancel)
                    {
                        // On Cancel, the locked rows have already been removed from e.Rows before
                        // the delete is cancelled.
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    // O8022
                    AlteTra.Desktop.Forms.Tools.Helpers.PaieMessageBoxHelper.PaieMessageBoxErreur(PaieParentForm, "Les lignes sélectionnées ne sont pas supprimables car elles sont issues du logiciel de paie.");
                    e.Cancel = true;
                }
            }
        }
        private void _supprimerSMICHoraires(List<GridEXRow> rows)
        {
            // A read-only page stops here, before any row is removed or saved.
            if (!_ouvreTransaction())
            {
                return;
            }
            foreach (GridEXRow row in rows)
            {
                // Locked rows are skipped again at this point, so a locked SMIC row is never
                // removed, even if it reaches this list.
                if (_ligneSMICHoraireSupprimable(row))
                {
                    _listeSMICHoraires!.Remove(row.DataRow as InfoSMICHoraire);
                }
            }
            // The list is saved once, after all removals, and it is saved even when every row was
            // skipped.
            _listeSMICHoraires!.Save();
        }

        /// <summary>
        /// Check si la case peut être éditée
        /// </summary>
        private void _SMICHoraireModifiable(object sender, EditingCellEventArgs e)
        {
            PaieGrille grid = sender as PaieGrille;
            // The check reads the hidden Saisissable cell of the current row. Editing is refused
            // only when that flag is false.
            if (grid!.CurrentRow != null && (bool)grid.CurrentRow.Cells["Saisissable"].Value == false)
            {
                e.Cancel = true;
            }
        }

        private void _modifierSMICHoraire(object sender, EventArgs e)
        {
            if (_ouvreTransaction())
            {
                // Each committed record update saves the whole SMIC list, unless the page is
                // read-only.
                _listeSMICHoraires!.Save();
            }
        }
        #endregion

        #region Gestion des Taux CICE

        private void _ajouterTauxCICE()
        {
            if (_ouvreTransaction())
            {
                _listeTauxCICE!.AddNew();
            }
        }
        private void _supprimerTauxCICE(List<GridEXRow> rows)
        {
            if (!_ouvreTransaction())
            {
                return;
            }
            foreach (GridEXRow row in rows)
            {
                // Unlike the SMIC grid, this grid has no lock check, so every selected row is
                // removed before the single save.
                _listeTauxCICE!.Remove(row.DataRow as InfoTauxCICE);
            }
            _listeTauxCICE!.Save();
        }

        private void _modifierTauxCICE(object sender, EventArgs e)
        {
            if (_ouvreTransaction())
            {
                _listeTauxCICE!.Save();
            }
        }
        #endregion

        #region Gestion des Taux BTP

        private void _ajouterTauxBTP()
        {
            if (_ouvreTransaction())
            {
                _listeTauxBTP!.AddNew();
            }
        }
        private void _supprimerTauxBTP(List<GridEXRow> rows)
        {
            if (!_ouvreTransaction())
            {
                return;
            }
            foreach (GridEXRow row in rows)
            {
                _listeTauxBTP!.Remove(row.DataRow as InfoTauxBTP);
            }
            _listeTauxBTP!.Save();
        }

        private void _modifierTauxBTP(object sender, EventArgs e)
        {
            if (_ouvreTransaction())
            {
                _listeTauxBTP!.Save();
            }
        }
        #endregion

        /// <summary>
        /// Initialise les informations communes d'une grille
        /// </summary>
        private void _initialiseInfosCommunesGrille(PaieGrille grille)
        {
            // Initialisation Janus
            grille.AutoFit = false;
            grille.AutoEdit = true;
            grille.UpdateMode = UpdateMode.CellUpdate;
            grille.NewRowPosition = NewRowPosition.BottomRow;

            // bouton Editer/Ajouter/Supprimer
            grille.Actions = PaieGrille.PaieAction.Ajouter | PaieGrille.PaieAction.Supprimer;

            if (grille.RootTable == null)
            {
                grille.RootTable = new GridEXTable();
            }
            // Clearing the columns leaves only the columns added by each grid-specific
            // initializer, so no column set up elsewhere survives.
            grille.RootTable.Columns.Clear();

            // Clone du paramétrage de la grille sur laquelle on a paramétré le style
            grille.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            grille.GroupByBoxVisible = false;
            grille.SelectOnExpand = false;
            grille.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
        }

        #region Initialisation des grilles

        /// <summary>
        /// Initialise la grille des SMIC Horaires
        /// </summary>
        private void _initialiseGrilleSMICHoraire()
        {
            _initialiseInfosCommunesGrille(_grilleSMICHoraire);

            // Ajout des colonnes
            PaieGrille.AjouteColonne(_grilleSMICHoraire, new object[] { "DateApplication", "Date d'application", typeof(DateTime) }, new[] { PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.Caption, PaieGrille.ColProperty.TypeColumn });
            PaieGrille.AjouteColonne(_grilleSMICHoraire, new object[] { "SMICHoraire", "Valeur", typeof(decimal) }, new[] { PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.Caption, PaieGrille.ColProperty.TypeColumn });
            // Saisissable is added as a non-displayed column. The edit check and the format
            // condition look it up by name, so it must exist even though it is never shown.
            PaieGrille.AjouteColonne(_grilleSMICHoraire, new object[] { "Saisissable", typeof(bool), false }, new[] { PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.TypeColumn, PaieGrille.ColProperty.Affichable });

            // Condition formattage lignes non supprimables (O7798)
            GridEXFormatCondition nonSupprimableCondition = new GridEXFormatCondition(_grilleSMICHoraire.RootTable!.Columns["Saisissable"], ConditionOperator.Equal, false);
            nonSupprimableCondition.FormatStyle.BackColor = PaieGrille.CouleurNonSaisissable;
            _grilleSMICHoraire.RootTable.FormatConditions.Add(nonSupprimableCondition);

            // Action sur la grille
            _grilleSMICHoraire.AjouterLigne = _ajouterSMICHoraire;
            _grilleSMICHoraire.SupprimerLignes = _supprimerSMICHoraires;

            _grilleSMICHoraire.RecordUpdated += _modifierSMICHoraire;
            _grilleSMICHoraire.EditingCell += _SMICHoraireModifiable;
            // Only the SMIC grid has a pre-delete check. The CICE and BTP grids pass their
            // selected rows straight to their delete handlers.
            _grilleSMICHoraire.AvantSupprimerLignes = _SMICHoraireSupprimable;
        }

        /// <summary>
        /// Initialise la grille des taux CICE
        /// </summary>
        private void _initialiseGrilleTauxCICE()
        {
            _initialiseInfosCommunesGrille(_grilleTauxCICE);

            // Ajout des colonnes
            PaieGrille.AjouteColonne(_grilleTauxCICE, new object[] { "Exercice", typeof(int) }, new[] { PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.TypeColumn });
            PaieGrille.AjouteColonne(_grilleTauxCICE, new object[] { "Valeur", typeof(decimal) }, new[] { PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.TypeColumn });

            var exerciceColumn = _grilleTauxCICE.RootTable!.Columns["Exercice"];
            if (exerciceColumn is not null)
            {
                // A MaxLength of 4 limits the exercise entry to four characters.
                exerciceColumn.MaxLength = 4;
            }
            // Action sur la grille
            _grilleTauxCICE.AjouterLigne = _ajouterTauxCICE;
            _grilleTauxCICE.SupprimerLignes = _supprimerTauxCICE;

            _grilleTauxCICE.RecordUpdated += _modifierTauxCICE;
        }

        /// <summary>
        /// Initialise la grille des taux BTP
        /// </summary>
        private void _initialiseGrilleTauxBTP()
        {
            _initialiseInfosCommunesGrille(_grilleTauxBTP);

            // Ajout des colonnes
            // Accessible à partir de l'exercice: Exercice sur lequel le taux est valide et au moins toutes les années suivantes sauf si une ligne avec un exercice plus grand est créé
            PaieGrille.AjouteColonne(_grilleTauxBTP, new object[] { "A partir de", "Exercice", typeof(int) }, new[] { PaieGrille.ColProperty.Caption, PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.TypeColumn });
            var col = PaieGrille.AjouteColonne(_grilleTauxBTP, new object[] { "Valeur", typeof(decimal) }, new[] { PaieGrille.ColProperty.Nom, PaieGrille.ColProperty.TypeColumn });
            // The format string always shows the rate with exactly four decimal places.
            col.FormatString = "# ### ### ### ##0.0000";
            col.InputMask = "Number4";

            var exerciceColumn = _grilleTauxBTP.RootTable!.Columns["Exercice"];
            if (exerciceColumn is not null)
            {
                exerciceColumn.MaxLength = 4;
            }

            // Action sur la grille
            _grilleTauxBTP.AjouterLigne = _ajouterTauxBTP;
            _grilleTauxBTP.SupprimerLignes = _supprimerTauxBTP;

            // Each committed BTP record update saves the whole BTP list through _modifierTauxBTP,
            // unless the page is read-only.
            _grilleTauxBTP.RecordUpdated += _modifierTauxBTP;
        }

        /// <summary>
        /// Initialise les 3 grilles
        /// </summary>
        private void _initialiseGrilles()
        {
            // Each initializer clears its own grid's columns first, so the three calls are
            // independent of one another.
            _initialiseGrilleSMICHoraire();
            _initialiseGrilleTauxCICE();
            _initialiseGrilleTauxBTP();
        }
        #endregion

        /// <summary>
        /// Surcharge du design des grilles
        /// </summary>
        private void _overrideGrillesDesign()
        {
            _grilleSMICHoraire.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            _grilleSMICHoraire.CalculeTailleGrille(3, 5, true, true);

            _grilleTauxCICE.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            _grilleTauxCICE.CalculeTailleGrille(3, 3, true, true);

            _grilleTauxBTP.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            _grilleTauxBTP.CalculeTailleGrille(3, 3, true, true);
        }
    }
}
