/*
 * Opens one stored DADSU declaration and shows its data in an editable grid, one column per chosen
 * data item plus read-only property columns. AfficheModale builds the form: the constructor loads
 * the declaration through SaisieDADSUHelper.OuvreDADSU, asks for an employee and establishment
 * range when the class type is A1, and fills the grid from the default Grid definition. A saved
 * grid profile picked in the combo box can replace that definition. Each editable cell is edited
 * through a DADSU_Edit control that the grid asks for per column key, and _someValuesHaveChanged
 * records real edits. Switching profile, starting a new grid or closing the form then asks whether
 * to save the data and the grid layout. Ctrl+F, Ctrl+R, F3 and a dialog give search and replace
 * inside one column.
 */
#region Using Directives


using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
#endregion




namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class GridEdition : PaieFiche
    {
        #region Constructor
        /// <summary>
        /// Chains to the full constructor with an empty id, so _initFiche loads nothing and no grid
        /// is built.
        /// </summary>
        private GridEdition()
            : this(PaieAssistantHelper.ModeOuvertureEnum.Modification, Guid.Empty, MainImportHelper.ClassToImport.A1, MessageDADSU.Normal, null, null)
        {
        }

        /// <summary>
        /// Disposes the designer component container, which holds the context menu, before the base
        /// form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order matters here. InitializeComponent must run first because _initFiche uses the
        /// controls. _blocage, ReadonlyColor and _classType must also be set before _initFiche,
        /// because loading, the window title and column building read them. modeOuverture is not
        /// stored.
        /// </summary>
        private GridEdition(PaieAssistantHelper.ModeOuvertureEnum modeOuverture, Guid idDadsu, MainImportHelper.ClassToImport DADSUobjectType, MessageDADSU ecranMessage, PaieForm owner, Blocage blocage)
            : base(TypeFiche.EnregistrerAnnuler, owner)
        {
            this.InitializeComponent();
            _blocage = blocage;
            // The static field always points at the most recently constructed editor, so other
            // code can reach it.
            Instance = this;
            // This light grey marks every non-editable column, both property columns and data
            // items added in no-edit mode.
            ReadonlyColor = (Color)new ColorConverter().ConvertFromString("#EEEEEE");
            _classType = DADSUobjectType;
            // _initFiche may call Close() before the form is ever shown. AfficheModale therefore
            // checks IsDisposed before calling ShowDialog.
            _initFiche(idDadsu, ecranMessage);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Saved grid profiles for the current class type. _initComboProfilesConfig replaces the
        /// list, and its count decides whether the profile panel is shown.
        /// </summary>
        internal Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.Administration.IPreference> PreferenceProfiles { get; private set; } = new Valdera.Kernel.Collections.UbiList<AlteTra.Orchestra.Model.Administration.IPreference>();
        internal DADSUPaieManager PaieManager
        {
            get
            {
                return _dadsuPaieManager;
            }
        }
        /// <summary>
        /// Filled by SaisieDADSUHelper.OuvreDADSU through a ref argument during _initFiche. It
        /// stays null when the id is empty.
        /// </summary>
        internal IDADSU DadsuStockee { get { return _dadsuStockee; } }

        #endregion

        #region Fields

        private readonly Color ReadonlyColor;

        private IDADSU _dadsuStockee;
        private DADSUPaieManager _dadsuPaieManager;
        internal static GridEdition Instance;
        private readonly MainImportHelper.ClassToImport _classType;
        /// <summary>
        /// The grid definition currently displayed, set only by FillGrid. It is compared with the
        /// default grid of the class type to decide whether to offer saving it as a profile.
        /// </summary>
        private Grid _currentGrid;
        /// <summary>
        /// The profile that was shown before the latest combo change. Its layout changes are
        /// offered for saving, and it is restored in the combo when the user cancels.
        /// </summary>
        private IPreference _previousSelectedGridProfilePref;
        /// <summary>
        /// The cell value captured when editing starts. CellEdited compares against it, and the
        /// search features reuse it as their initial search text.
        /// </summary>
        private object _currentCellValue;
        /// <summary>
        /// Set only when an edit really changes a value and cleared after a successful save. It
        /// drives the unsaved-changes prompt.
        /// </summary>
        private bool _someValuesHaveChanged;
        /// <summary>
        /// The last editor created by _getDADSUEdit. The key handlers type into it, and search and
        /// replace make it reload its data item.
        /// </summary>
        private DADSU_Edit _currentDADSUEdit;
        private readonly Blocage _blocage;
        /// <summary>
        /// Created on the first _fillTable call and reused by every later one.
        /// </summary>
        private GridDataTable _dataTable;
        /// <summary>
        /// Guards _suggestAndSaveUserGridProfile against running again while the profile-name
        /// dialog is open.
        /// </summary>
        private bool _enregistrementGrilleEnCours;
        /// <summary>
        /// Set just before the previous profile is put back into the combo, so that the change
        /// event this raises is ignored once.
        /// </summary>
        private bool _comeBack2PreviousSelectedProfile;
        /// <summary>
        /// Stays true until the closing prompt has been passed. After that, FormClosing and
        /// _suggestAndSaveUserGridProfile do nothing, so the questions are not asked twice.
        /// </summary>
        private bool _isFirstClose = true;
        /// <summary>
        /// The row wrappers the grid is bound to. Every _fillTable call replaces the list.
        /// </summary>
        private IList<GridRowWrapper> _dataSource = new List<GridRowWrapper>();
        private bool _searchDialogOpened;
        private GridSearch _search;
        /// <summary>
        /// These four range bounds come from the GridSelection dialog and are handed to the data
        /// table each time the grid is filled. They stay null until that dialog is accepted.
        /// </summary>
        private string _borneSalarieInf;
        private string _borneSalarieSup;
        private string _borneEtablissementInf;
        private string _borneEtablissementSup;
        #endregion

        #region Private methods

        /// <summary>
        /// Gets the selected preference (grid configuration).
        /// </summary>
        /// <value>The selected preference profile.</value>
        public IPreference SelectedPreferenceProfile
        {
            get
            {
                // Returns null when no profile is selected, for example after _newEmptyGrid clears
                // the combo.
                return _UIComboProfileSelection.SelectedItem != null ? (IPreference)_UIComboProfileSelection.SelectedItem : null;
            }
        }

        /// <summary>
        /// Gets the selected grid profile.
        /// </summary>
        /// <value>The selected grid profile.</value>
        public Grid SelectedGridProfile
        {
            get
            {
                // Reads the Grid object stored in the selected preference through PaieSettings.
                // Returns null when no profile is selected, which FillGrid then ignores.
                if (SelectedPreferenceProfile != null)
                    return (Grid)PaieSettings.GetPreferenceObjValue(SelectedPreferenceProfile);
                else
                    return null;
            }
        }

        /// <summary>
        /// Shows the red label under the grid and sets its text. An empty message keeps the label
        /// visible but blank. No shown code hides it again.
        /// </summary>
        internal void SetError(string message)
        {
            if (_lbError.Visible == false)
            {
                _lbError.Visible = true;
            }
            _lbError.Text = message;
        }

        /// <summary>
        /// Nothing is loaded when the id is Guid.Empty. Otherwise the steps are: set the window
        /// title from the class type, load the declaration, ask for the range (A1 only), then build
        /// the grid. _initGridEx must run before FillGrid, because _fillTable adds its columns to
        /// the RootTable created there.
        /// </summary>
        private void _initFiche(Guid idDadsu, MessageDADSU ecranMessage)
        {
            // Charge DADSU pour tous les cas "sauf ajout" !
            if (idDadsu != Guid.Empty)
            {
                #region Titre

                switch (_classType)
                {
                    case MainImportHelper.ClassToImport.Liasse:
                    case MainImportHelper.ClassToImport.DadsuHL:
                        {
                            Titre = "Données établissements";
                        }
                        break;
                    case MainImportHelper.ClassToImport.HL:
                        {
                            Titre = "Données honoraires";
                        }
                        break;
                    case MainImportHelper.ClassToImport.A1:
                    case MainImportHelper.ClassToImport.DadsuA1:
                        {
                            Titre = "Données salariés";
                        }
                        break;
                    default:
                        Titre = "";
                        break;
                }

                #endregion Titre

                // On success, this call fills _dadsuStockee and _dadsuPaieManager. On failure the
                // form closes. No grid and no edits exist yet, so the close check has nothing to
                // ask.
                if (!SaisieDADSUHelper.OuvreDADSU(this, CurrentPaieMainManager, ref _dadsuStockee, ref _dadsuPaieManager, idDadsu, false, false
                    , false, _blocage))
                {
                    _isFirstClose = true;
                    Close();
                    return;
                }
                if (_classType == MainImportHelper.ClassToImport.A1)
                {
                    // When the screen message is Salarie, the range dialog is skipped and the four
                    // bounds stay null. Otherwise, refusing the dialog closes the form.
                    if (ecranMessage != MessageDADSU.Salarie && !_afficheChoixSalaries())
                    {
                        _isFirstClose = true;
                        Close();
                        return;
                    }
                }
                else
                {
                    // The employee range filter only applies to A1 data, so the button is hidden
                    // for the other class types.
                    _btFiltreSalaries.Visible = false;
                }

                Title = _dadsuStockee.Libelle;

                _initGridEx();
                _initComboProfilesConfig();
                FillGrid(GridDonneeHelper.GetDefaultGrid(_classType));
                // With no saved profile for this class type, the profile chooser is hidden and
                // collapsed.
                _pnProfilesCollapsiblePanel.Collapsed = PreferenceProfiles.Count == 0;
                _pnProfilesCollapsiblePanel.Visible = PreferenceProfiles.Count > 0;
            }
        }

        /// <summary>
        /// The column chooser starts from the current grid definition. On OK, the columns of
        /// _currentGrid are replaced in place and the whole grid is rebuilt. Cancel leaves
        /// everything unchanged.
        /// </summary>
        private void _btChooseDADSUData_Click(object sender, EventArgs e)
        {
            using (GridColumnsSelection form = new GridColumnsSelection(_dadsuPaieManager.Dadsu, this))
            {
                form.Init(_currentGrid);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    _currentGrid.GridColumns.Clear();
                    _currentGrid.GridColumns.FillFrom(form.ResultSelection);
                    FillGrid(_currentGrid);
                }
            }
        }

        private void _genericGrid_SaveButtonClicked(object sender, EventArgs e)
        {
            _saveDADSU();
        }

        /// <summary>
        /// The flag is cleared only when saving returns normally. If saving throws, the changes are
        /// still reported as pending. The finally block always restores the cursor.
        /// </summary>
        private void _saveDADSU()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                PaieAppelsMainManagerHelper.DADSU.EnregistrerDADSUClient(this, _dadsuPaieManager);
                _someValuesHaveChanged = false;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A null grid is ignored, which happens when SelectedGridProfile finds no selection.
        /// _currentGrid is set before BuildCardinalitesList and _fillTable run, so later profile
        /// comparisons refer to what is being displayed.
        /// </summary>
        public void FillGrid(Grid selectedGrid)
        {
            if (selectedGrid == null)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            try
            {
                _currentGrid = selectedGrid;
                _currentGrid.BuildCardinalitesList(_dadsuPaieManager.Dadsu);
                _fillTable(selectedGrid);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void _TSMINewGrid_Click(object sender, EventArgs e)
        {
            _newEmptyGrid();
        }

        /// <summary>
        /// Asks first about pending data and the layout of the previous profile. Cancel leaves the
        /// grid untouched. Otherwise the columns are dropped and both the combo selection and the
        /// remembered profile are cleared, so the default grid now counts as not yet saved as a
        /// profile.
        /// </summary>
        private void _newEmptyGrid()
        {
            DialogResult dr = _displayChangeMadeAndSaveIfNecessary(_previousSelectedGridProfilePref, true);
            if (dr != DialogResult.Cancel)
            {
                _gridGeneric.RootTable = new GridEXTable();
                this._UIComboProfileSelection.SelectedValue = null;
                _previousSelectedGridProfilePref = null;
                FillGrid(GridDonneeHelper.GetDefaultGrid(_classType));
            }
        }

        #region Manage Grid

        /// <summary>
        /// Cells are read-only when no declaration is loaded or its status is Envoyee. Rows can
        /// never be added, Enter does nothing, and every cell is formatted through
        /// _gridGeneric_FormatCell.
        /// </summary>
        private void _initGridEx()
        {
            _gridGeneric.RootTable = new GridEXTable();

            if (_dadsuStockee == null || _dadsuStockee.Statut == StatutDADSU.Envoyee)
            {
                _gridGeneric.AllowEdit = InheritableBoolean.False;
            }
            else
            {
                _gridGeneric.AllowEdit = InheritableBoolean.True;
            }

            _gridGeneric.AllowAddNew = InheritableBoolean.False;
            _gridGeneric.EnterKeyBehavior = EnterKeyBehavior.None;
            this._gridGeneric.OnFormatCell = _gridGeneric_FormatCell;
        }

        /// <summary>
        /// Looks up the data item behind this cell from the row wrapper and the column key.
        /// DADSU_Edit.SetFormat styles the cell, using whether the item is mandatory for the
        /// message being evaluated. Rows that are not GridRowWrapper, or columns with no data item,
        /// keep their default style.
        /// </summary>
        private void _gridGeneric_FormatCell(GridEXCell cell, object value)
        {
            GridRowWrapper row = cell.Row.DataRow as GridRowWrapper;
            if (row == null) return;

            RubriqueDonnee rub = row.GetRubriqueDonnee(cell.Column.Key);
            if (rub != null)
            {
                DADSU_Edit.SetFormat(rub, cell, value, (rub).EstObligatoireMessageEnCoursEvaluation(), false);
            }
        }

        /// <summary>
        /// The grid calls this factory for each editable column when a cell enters edit mode. It
        /// returns null for foreign rows, unknown keys and read-only items. Otherwise it builds a
        /// new grid-style editor, remembers it in _currentDADSUEdit, and shows the item's error
        /// message or a blank error label.
        /// </summary>
        private DADSU_Edit _getDADSUEdit(string keyColumn, object dataRow)
        {
            GridRowWrapper row = dataRow as GridRowWrapper;
            if (row == null) return null;
            RubriqueDonnee rub = row.GetRubriqueDonnee(keyColumn);
            if (rub == null || (rub).LectureSeule) return null;

            DADSU_Edit edit = new DADSU_Edit(this, null, null, rub, DADSU_Edit.StyleEdit.Grille);
            _currentDADSUEdit = edit;
            if (rub != null)
            {
                if ((rub).Erreur != null)
                {
                    SetError(edit.Rubrique.Erreur.MessageErreur);
                }
                else
                {
                    SetError("");
                }
            }

            edit.ReloadControls();
            return edit;
        }

        /// <summary>
        /// The grid calls this counterpart when editing ends. FinaliseSaisie commits the editor's
        /// input into its data item, and the item's value then becomes the cell value. The result
        /// is null, with a debug log entry, when the editor has no item.
        /// </summary>
        private object _getValueFromDADSUEdit(string keyColumn, object dataRow, Control control)
        {
            DADSU_Edit edit = control as DADSU_Edit;
            if (edit.Rubrique == null)
            {
                UbiLog.Debug("_getValueFromDADSUEdit : edit.Rubrique=null.  keyColumn=" + keyColumn);
            }
            DADSU_Edit.FinaliseSaisie(edit);
            return edit.Rubrique != null ? edit.Rubrique.Valeur : null;
        }

        /// <summary>
        /// Returns the same list instance the grid is bound to, until the next _fillTable replaces
        /// it.
        /// </summary>
        internal IList<GridRowWrapper> GetDataSource()
        {
            return this._dataSource;
        }
        /// <summary>
        /// Rebuilds the columns and the bound rows from a grid definition. Existing columns are
        /// cleared first, then the definition's columns are added in order, and the rows are
        /// rebound. The first column becomes the default search column. The elapsed time is
        /// reported in the finally block, even on the early return for a null grid.
        /// </summary>
        private void _fillTable(Grid selectedGrid)
        {
            DateTime dtDeb = DateTime.Now;
            try
            {
                if (selectedGrid == null)
                {
                    return;
                }

                // vidange de la grille.
                if (_gridGeneric != null && _gridGeneric.RootTable != null && _gridGeneric.RootTable.Columns.Count > 0)
                {
                    _gridGeneric.RootTable.Columns.Clear();
                }

                if (_dataTable == null)
                {
                    _dataTable = new GridDataTable(_dadsuStockee, _dadsuPaieManager);
                }

                // The class type and the four range bounds are handed to the data table here. When
                // no range was chosen, all four are null.
                _dataTable.AddAncetresColumnData(selectedGrid, _classType, _borneSalarieInf, _borneSalarieSup, _borneEtablissementInf, _borneEtablissementSup);

                foreach (GridColumn column in selectedGrid.GridColumns)
                {
                    _addColumn(_dataTable, column);
                }

                _dataSource = _dataTable.ToDataSource();
                _gridGeneric.DataSource = _dataSource;

                if (_gridGeneric.RootTable.Columns.Count > 0)
                {
                    _gridGeneric.SearchColumn = _gridGeneric.RootTable.Columns[0];
                }
            }
            catch (OutOfMemoryException memoryEx)
            {
                // For A1 data, running out of memory only shows a message asking for a smaller
                // employee range, and the grid stays partly built. Other class types pass the
                // exception on.
                if (_classType == MainImportHelper.ClassToImport.A1)
                {
                    string message = "Le volume de données à afficher est trop important." + Environment.NewLine +
                        "Sélectionnez moins de salariés à modifier.";

                    PaieMessageBoxHelper.PaieMessageBoxAttention(this, message);
                }
                else
                {
                    throw memoryEx;
                }

            }
            finally
            {
                PaieAppelsMainManagerHelper.ShowTime(this, "Affichage grille", dtDeb);
            }
        }

        /// <summary>
        /// A column that names a Property becomes a read-only property column. Otherwise its
        /// element is resolved against the loaded declaration, and only SxxDonnee elements get a
        /// column; any other element is skipped. editionMode is the negation of MandatoryInEdition,
        /// so a column with that flag set is added as no-edit.
        /// </summary>
        private void _addColumn(GridDataTable dataTable, GridColumn column)
        {
            if (!string.IsNullOrEmpty(column.Property))
            {
                _addPropertyReadonlyColumn(_gridGeneric.RootTable, column);
            }
            else
            {
                SxxBase col = column.GetSxxBase(_dadsuPaieManager.Dadsu);
                if (col is SxxDonnee)
                {
                    SxxDonnee element = (SxxDonnee)col;
                    _addRubriqueDonneeColumn(_gridGeneric.RootTable, element, !column.MandatoryInEdition);
                }
            }
        }

        /// <summary>
        /// As called from _addColumn, Property is never empty. The key is therefore the property
        /// name and Tag is null, which makes _openHelper do nothing for these columns. The caption
        /// and the group prefix both come from the column label.
        /// </summary>
        private void _addPropertyReadonlyColumn(GridEXTable table, GridColumn column)
        {
            string columnKey = column.Property;
            if (string.IsNullOrEmpty(column.Property))
            {
                columnKey = GridHelper.GetColumnKey(column.GetSxxBase(_dadsuPaieManager.Dadsu));
            }

            GridEXColumn colReadonly = new GridEXColumn(columnKey);
            colReadonly.Visible = true;
            colReadonly.ShowInFieldChooser = false;
            // le libéllé si la colonne provient a 'un libéllé propre
            // ou ceux de l'élément Sxx si la colonne est une propriété de ce Sxx 
            {
                colReadonly.Caption = column.Label;
                colReadonly.DefaultGroupPrefix = column.Label + " :";
            }

            colReadonly.EditType = EditType.NoEdit;
            colReadonly.Width = 120;
            colReadonly.CellStyle.BackColor = ReadonlyColor;
            colReadonly.FilterEditType = FilterEditType.Default;
            colReadonly.Tag = string.IsNullOrEmpty(column.Property) ? column.GetSxxBase(_dadsuPaieManager.Dadsu) : null;
            table.Columns.Add(colReadonly);
        }

        /// <summary>
        /// The column key from GridHelper.GetColumnKey ties the grid column to the row wrapper's
        /// data item. For editable columns, the editor factory and the value reader are registered
        /// under that same key. Tag keeps the element for help lookups, and the header tooltip
        /// shows its number and name.
        /// </summary>
        private void _addRubriqueDonneeColumn(GridEXTable table, SxxBase sxxElement, bool editionMode)
        {
            string columnKey = GridHelper.GetColumnKey(sxxElement);
            GridEXColumn column = new GridEXColumn(columnKey);
            if (sxxElement.Nom != null)
            {
                column.Caption = sxxElement.LibelleCourt;
                column.DefaultGroupPrefix = sxxElement.Nom + " :";
            }

            column.FilterEditType = FilterEditType.Default;

            if (editionMode)
            {
                column.EditType = EditType.CustomEdit;
                _gridGeneric.AddGetControlForCustomEditList(columnKey, _getDADSUEdit);
                _gridGeneric.AddGetValueFromCustomEditList(columnKey, _getValueFromDADSUEdit);
            }
            else
            {
                column.EditType = EditType.NoEdit;
                column.CellStyle.BackColor = ReadonlyColor;
            }

            column.Tag = sxxElement;
            column.HeaderToolTip = sxxElement.NumeroEtNom;

            table.Columns.Add(column);
        }

        /// <summary>
        /// Walks the flat display list of data items for the stored message and keeps every
        /// RubriqueDonnee whose Numero matches. Returns an empty list when none match.
        /// </summary>
        private ListeRubriquesDonnees _fetchRubriquesDonnees(string numeroRubrique)
        {
            ListeRubriquesBases listeRubriques = _dadsuPaieManager.GetListeRubriques_PourAffichage_APlat(_dadsuStockee.Message, false);
            ListeRubriquesDonnees result = new ListeRubriquesDonnees();
            foreach (RubriqueBase rubrique in listeRubriques)
            {
                RubriqueDonnee rub = rubrique as RubriqueDonnee;
                if (rub != null && rub.Numero == numeroRubrique)
                {
                    result.Add(rub);
                }
            }

            return result;
        }



        #endregion


        private void _contextMenuStripHelp_Opening(object sender, CancelEventArgs e)
        {
            GridEXColumn col = _gridGeneric.CurrentColumn;
        }


        private void _paieButtonHelp_Click(object sender, EventArgs e)
        {
            _openHelper();
        }

        private void _tsmiHelp_Click(object sender, EventArgs e)
        {
            _openHelper();
        }

        /// <summary>
        /// Help only works on columns whose Tag is an Sxx element, which means data-item columns.
        /// It uses the declaration version and the item number. Property columns and a missing
        /// current column get no help, and the latter shows a prompt to select a cell.
        /// </summary>
        private void _openHelper()
        {
            string numeroRubrique = "";
            GridEXColumn col = _gridGeneric.CurrentColumn;
            if (col == null)
            {
                PaieMessageBoxHelper.PaieMessageBox(this, "Veuillez sélectionner une cellule.");
                return;
            }

            if (col.Tag != null && (col.Tag is SxxBase))
            {
                numeroRubrique = ((SxxBase)col.Tag).Numero;
                PaieButton aide = new PaieButton();
                aide.SetNumeroRubrique(_dadsuStockee.Version.ToString(), numeroRubrique);
                aide.AfficherAide();
            }
        }

        #region Events

        private void _gridGeneric_EditingCell(object sender, EditingCellEventArgs e)
        {
            _currentCellValue = e.Value;
        }

        /// <summary>
        /// Compares the captured start value with the new cell value. Both null means no change,
        /// and exactly one null means a change. Otherwise the two ToString() results are compared,
        /// so 12 and "12" count as equal. This handler only ever sets the flag; only saving clears
        /// it.
        /// </summary>
        private void _gridGeneric_CellEdited(object sender, ColumnActionEventArgs e)
        {
            GridEXCell cell = _gridGeneric.CurrentRow.Cells[e.Column];
            if (cell == null || (cell.Value == null && _currentCellValue == null))
            {
                return;
            }
            if (_currentCellValue == null && cell.Value != null)
            {
                _someValuesHaveChanged = true;
                return;
            }
            if (_currentCellValue != null && cell.Value == null)
            {
                _someValuesHaveChanged = true;
                return;
            }
            if (_currentCellValue.ToString() != cell.Value.ToString())
            {
                _someValuesHaveChanged = true;
            }
        }

        /// <summary>
        /// Makes the clicked column current, so search, replace and help target it.
        /// </summary>
        private void _gridGeneric_ColumnHeaderClick(object sender, ColumnActionEventArgs e)
        {
            _gridGeneric.CurrentColumn = e.Column;
        }

        /// <summary>
        /// A right click on a header also makes that column current before the context menu opens,
        /// so its items act on the clicked column.
        /// </summary>
        private void _gridGeneric_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (_gridGeneric.HitTest(e.X, e.Y) == GridArea.ColumnHeader)
                {
                    _gridGeneric.CurrentColumn = _gridGeneric.ColumnFromPoint(e.X, e.Y);
                }
            }
        }

        #endregion

        /// <summary>
        /// Does nothing after the first close prompt or while a save is already running. With no
        /// profile, a layout that differs from the default can be saved as a new named preference,
        /// and the combo is then reloaded. With a profile whose stored grid differs from the
        /// current one, that preference can be updated in place.
        /// </summary>
        private void _suggestAndSaveUserGridProfile(IPreference selectedGridProfilePref)
        {
            if (!_isFirstClose || _enregistrementGrilleEnCours)
            {
                return;
            }

            Grid selectedGrid = null;
            if (selectedGridProfilePref != null)
            {
                selectedGrid = (Grid)PaieSettings.GetPreferenceObjValue(selectedGridProfilePref);
            }
            if (selectedGrid == null && !_currentGrid.Equals(GridDonneeHelper.GetDefaultGrid(_classType)))
            {
                string message = "Voulez-vous sauvegarder ce modèle de grille pour le réutiliser plus tard ?";
                if (PaieMessageBoxHelper.PaieMessageBoxYesNo(this, message) == DialogResult.Yes)
                {
                    _enregistrementGrilleEnCours = true;
                    PreferenceName preferenceName = new PreferenceName();
                    if (preferenceName.ShowDialog() == DialogResult.OK)
                    {
                        PaieSettings.CreatePreference(preferenceName.ProfileName, TypePreference.Grid, _classType.ToString(), _currentGrid);
                        if (PreferenceProfiles != null)
                        {
                            _initComboProfilesConfig();
                        }
                    }
                    // The in-progress flag is reset whether the name dialog was accepted or
                    // cancelled.
                    _enregistrementGrilleEnCours = false;
                }
            }
            else if (selectedGrid != null && !selectedGrid.Equals(_currentGrid))
            {
                string message = string.Format("Le modèle de grille '{0}' a changé : voulez-vous le sauvegarder ?",
                    selectedGridProfilePref.Label);
                if (PaieMessageBoxHelper.PaieMessageBoxYesNo(this, message) == DialogResult.Yes)
                {
                    PaieSettings.UpdatePreference(selectedGridProfilePref.InstanceId, _currentGrid);
                }
            }
        }

        /// <summary>
        /// Reloads the saved profiles for this class type. The combo is unbound before being bound
        /// to the new list, and entries are shown by their Label.
        /// </summary>
        private void _initComboProfilesConfig()
        {
            PreferenceProfiles = GridHelper.GetGridProfiles(TypePreference.Grid, _classType);
            if (_UIComboProfileSelection != null)
            {
                _UIComboProfileSelection.SelectInDataSource = false;
                _UIComboProfileSelection.DataSource = null;
                _UIComboProfileSelection.DataSource = PreferenceProfiles;
                _UIComboProfileSelection.DisplayMember = "Label";
            }
        }

        /// <summary>
        /// Example: the user is on profile A with edits, picks B, then answers Cancel. The flag is
        /// set and the combo is put back to A. The change event this raises finds the flag, clears
        /// it and returns, so the grid still shows A. Otherwise, B's grid is loaded and B becomes
        /// the remembered profile.
        /// </summary>
        private void _gridProfilesSelection_SelectedProfileChanged(object sender, EventArgs e)
        {
            DialogResult dr = DialogResult.None;
            if (!_comeBack2PreviousSelectedProfile)
            {
                // The prompt is about the previous profile, so layout changes are offered for
                // saving into the profile that was displayed, not the newly picked one.
                dr = _displayChangeMadeAndSaveIfNecessary(_previousSelectedGridProfilePref, true);
            }
            else
            {
                _comeBack2PreviousSelectedProfile = false;
                return;
            }

            if (dr != DialogResult.Cancel)
            {
                FillGrid(SelectedGridProfile);
                _previousSelectedGridProfilePref = SelectedPreferenceProfile;
            }
            else
            {
                _comeBack2PreviousSelectedProfile = true;
                this._UIComboProfileSelection.SelectedValue = _previousSelectedGridProfilePref;
            }
        }

        /// <summary>
        /// Always allows closing. Closing is decided in GridEdition_FormClosing instead.
        /// </summary>
        public override bool AllowClose()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Only the first close attempt asks the questions, using the profile selected now. Cancel
        /// keeps the form open and allows another attempt. Any other answer clears _isFirstClose,
        /// so later closing events pass straight through.
        /// </summary>
        private void GridEdition_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_isFirstClose)
            {
                return;
            }

            DialogResult dr = _displayChangeMadeAndSaveIfNecessary(SelectedPreferenceProfile, true);
            if (dr == DialogResult.Cancel)
            {
                e.Cancel = true;
            }
            else
            {
                _isFirstClose = false;
            }
        }

        /// <summary>
        /// Returns No when nothing was asked. The data question appears only when the form's
        /// DialogResult is not OK and edits are pending, and Yes saves at once. Unless the answer
        /// was Cancel, a layout that differs from the default is then offered for saving. Only the
        /// data question can return Cancel, because the layout questions are Yes/No.
        /// </summary>
        private DialogResult _displayChangeMadeAndSaveIfNecessary(IPreference gridProfilePref, bool checkValuesChanges)
        {
            DialogResult dr = DialogResult.No;

            if (checkValuesChanges)
            {
                if (DialogResult != DialogResult.OK && _someValuesHaveChanged)
                {
                    dr = PaieMessageBoxHelper.PaieMessageBoxYesNoCancel(this, "Vous avez des modifications en cours : voulez-vous les sauvegarder ?");
                    if (dr == DialogResult.Yes)
                    {
                        _saveDADSU();
                    }
                }
            }
            if (dr != DialogResult.Cancel)
            {
                // _currentGrid non null : a été initialisé en créant la première fenêtre grille 'par défaut'.
                if (_currentGrid != null && !_currentGrid.Equals(GridDonneeHelper.GetDefaultGrid(_classType)))
                {
                    _suggestAndSaveUserGridProfile(gridProfilePref);
                }
            }

            return dr;
        }

        /// <summary>
        /// Reloads the combo from the stored profiles. The selection is not restored.
        /// </summary>
        public void RefreshProfilesList(Grid selectedGrid)
        {
            _UIComboProfileSelection.DataSource = null;
            _initComboProfilesConfig();
        }

        /// <summary>
        /// The profile manager opens on the current selection. Only an OK result reloads the combo.
        /// </summary>
        private void _paieButtonManageProfiles_Click(object sender, EventArgs e)
        {
            using (GridProfileManager gridProfileManager = new GridProfileManager(TypePreference.Grid, _classType))
            {
                gridProfileManager.SelectedProfile = SelectedPreferenceProfile;
                if (gridProfileManager.ShowDialog() == DialogResult.OK)
                {
                    RefreshProfilesList(_currentGrid);
                }
            }
        }

        /// <summary>
        /// Ctrl+F or Ctrl+R opens the search dialog, and Ctrl+N starts a new grid. F3 searches the
        /// current column for the next match. The Delete key is also handled here.
        /// </summary>
        private void _paieGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Control && e.KeyCode == Keys.F) || (e.Control && e.KeyCode == Keys.R))
            {
                // Recherche (Ctrl+R même si non supporté par grille).
                _showSearchReplaceDialog();
            }

            if (e.Control && e.KeyCode == Keys.N)
            {
                // Ctrl+N = nouvelle grille.
                _newEmptyGrid();
                return;
            }

            if (e.KeyCode == Keys.F3)
            {
                // The F3 search text is taken, in order, from the search dialog, then from the
                // value captured at edit start, then from the current cell's text. _search is kept
                // after its dialog closes, so its last text still wins.
                string searchText = null;
                if (_search != null)
                {
                    searchText = _search.SearchText;
                }
                else if (_currentCellValue != null && !string.IsNullOrEmpty(_currentCellValue.ToString()))
                {
                    searchText = _currentCellValue.ToString();
                }
                else if (_gridGeneric.CurrentRow != null && _gridGeneric.CurrentColumn != null)
                {
                    searchText = _gridGeneric.CurrentRow.Cells[_gridGeneric.CurrentColumn].Text;
                }

                if (!string.IsNullOrEmpty(searchText) && _gridGeneric.CurrentColumn != null)
                {
                    _chercheTexte(_gridGeneric.CurrentColumn.Position, searchText);
                }
            }
            else
                // Suppr
                if (e.KeyValue == 46 && _gridGeneric.CurrentRow != null && _gridGeneric.CurrentColumn != null
                    && _gridGeneric.CurrentColumn.EditType != EditType.NoEdit
                    && _currentDADSUEdit != null && _currentDADSUEdit.Focused)
                {
                    Control edit = _currentDADSUEdit.CurrentControl;
                    if (edit == null) return;
                    if (!edit.Focused && edit.CanFocus)
                    {
                        _currentDADSUEdit.SetText("");
                    }
                }
        }

        /// <summary>
        /// Handles only ASCII letters and digits, and only when the editor host of an editable cell
        /// has focus but its inner control does not. The typed character replaces the text, and
        /// focus moves into the control.
        /// </summary>
        private void _gridGeneric_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z')
                || (e.KeyChar >= '0' && e.KeyChar <= '9'))
            {
                if (_gridGeneric.CurrentRow != null && _gridGeneric.CurrentColumn != null
                    && _gridGeneric.CurrentColumn.EditType != EditType.NoEdit
                    && _currentDADSUEdit != null && _currentDADSUEdit.Focused)
                {
                    Control edit = _currentDADSUEdit.CurrentControl;
                    if (edit == null) return;
                    if (!edit.Focused && edit.CanFocus)
                    {
                        _currentDADSUEdit.SetText(e.KeyChar.ToString());

                        // Si on est sur un PaieTextBox / PaieCBListe, une fois le texte écrit,
                        // on recule au plus pres possible du curseur.
                        if (_currentDADSUEdit.CurrentControl is PaieTextBox)
                        {
                            (_currentDADSUEdit.CurrentControl as PaieTextBox).SelectionStart = 1;
                        }
                        else if (_currentDADSUEdit.CurrentControl is PaieCBListe)
                        {
                            (_currentDADSUEdit.CurrentControl as PaieCBListe).TextBox.SelectionStart = 1;
                        }

                        edit.Focus();
                    }
                }
            }
        }

        #region Recherche / Remplacement

        /// <summary>
        /// Keeps a single search window. Focus moves to the open one instead of creating a second.
        /// A new window targets the current column. When rows are selected, it is prefilled with
        /// the value captured at edit start, with dates formatted through UbiDate. It is shown
        /// modeless, owned by this form.
        /// </summary>
        private void _showSearchReplaceDialog()
        {
            // Une fenêtre existe déjà : on la met en avant.
            if (_searchDialogOpened && _search != null)
            {
                _search.Focus();
                return;
            }

            _search = new GridSearch(ParentForm as PaieForm, _gridGeneric.CurrentColumn);
            _search.ClickSearchButton += new GridSearch.ButtonClickEventHandler(_clickSearch);
            _search.FormClosing += new System.Windows.Forms.FormClosingEventHandler(_closeSearchForm);
            if (_gridGeneric.SelectedItems.Count > 0)
            {
                if (_currentCellValue != null && _currentCellValue is DateTime)
                {
                    _search.SearchText = new UbiDate((DateTime)_currentCellValue).ToString();
                }
                else
                {
                    _search.SearchText = _currentCellValue != null ? _currentCellValue.ToString() : "";
                }
            }

            _search.Show(this);
            _searchDialogOpened = true;
        }

        private void _closeSearchForm(object sender, EventArgs e)
        {
            _searchDialogOpened = false;
        }

        private void _tsmiSearchReplace_Click(object sender, EventArgs e)
        {
            _showSearchReplaceDialog();
        }

        /// <summary>
        /// The clicked button's Tag string picks the action, and nothing happens without a selected
        /// column. Afterwards, the open editor reloads its data item so it shows any replaced
        /// value.
        /// </summary>
        private void _clickSearch(object sender, EventArgs e)
        {
            string tag = ((PaieButton)sender).Tag as string;
            if (_search.SelectedColumn != null)
            {
                if (tag == "FindNext")
                {
                    _chercheTexte(_search.SelectedColumn.Position, _search.SearchText);
                }
                else if (tag == "Replace")
                {
                    _remplaceTexte(_search.SelectedColumn.Position, _search.SearchText, _search.ReplaceWith);
                }
                else if (tag == "ReplaceAll")
                {
                    _remplaceToutTexte(_search.SelectedColumn.Position, _search.SearchText, _search.ReplaceWith);
                }
                if (_currentDADSUEdit != null)
                {
                    _currentDADSUEdit.RelitRubrique();
                }
            }
        }

        /// <summary>
        /// Acts only when the cell text matches the searched text. The new text is written into the
        /// cell's data item and into the grid through SetValue. SetValue is given only the column,
        /// so the row is the grid's current one; _chercheRemplaceTexte moves to the row before
        /// calling.
        /// </summary>
        private void _changeTexteCell(GridEXCell cell, string occurrence2Search, string replaceBy)
        {
            if (PaieOutils.StringPropertEquality(cell.Text, occurrence2Search, true))
            {
                GridRowWrapper row = cell.Row.DataRow as GridRowWrapper;
                if (row != null)
                {
                    RubriqueDonnee rub = row.GetRubriqueDonnee(cell.Column.Key);
                    if (rub != null)
                    {
                        rub.Valeur = replaceBy;
                        _gridGeneric.SetValue(cell.Column, replaceBy);
                    }
                }
            }
        }

        // Retourne TRUE si trouvé.
        private bool _chercheRemplaceTexte(int col, int startRow, string occurrence2Search, string replaceBy, bool remplace, bool setFocus)
        {
            for (int i = startRow; i < _gridGeneric.RowCount; i++)
            {
                GridEXRow row = _gridGeneric.GetRow(i);
                if (row.RowType == RowType.Record)
                {
                    GridEXCell cell = row.Cells[col];
                    if (PaieOutils.StringPropertEquality(cell.Text, occurrence2Search, true))
                    {
                        _gridGeneric.MoveTo(row);
                        _gridGeneric.Col = col;
                        if (setFocus)
                        {
                            _gridGeneric.Focus();
                        }
                        if (remplace)
                        {
                            _changeTexteCell(cell, occurrence2Search, replaceBy);
                        }

                        return true;
                    }
                }
            }

            return false;
        }

        // Cherche l'occurrence à partir de la ligne courant + 1.
        // Si fin de données : propose de reprendre depuis le début.
        private void _chercheTexte(int col, string occurrence2Search)
        {
            const string lang_fr = "Vous avez atteint la fin de la liste. Voulez-vous recommencer depuis le début ?";

            int startRow = _gridGeneric.CurrentRow == null ? 0 : _gridGeneric.CurrentRow.Position + 1;
            if (!_chercheRemplaceTexte(col, startRow, occurrence2Search, null, false, true))
            {
                 DialogResult dr = PaieMessageBoxHelper.PaieMessageBoxYesNo(this, lang_fr, "Recherche");
                if (dr == DialogResult.Yes)
                {
                    if (!_chercheRemplaceTexte(col, 0, occurrence2Search, null, false, true))
                    {
                        PaieMessageBoxHelper.PaieMessageBox(this, "Occurrence '" + (string.IsNullOrEmpty(occurrence2Search) ? "Vide" : occurrence2Search) + "' non trouvée");
                    }
                }
            }
        }

        /// <summary>
        /// Replaces in the current cell, whose column is the grid's current one and not col. It
        /// then moves to the next match from the current row inclusive, without replacing. A
        /// replaced cell that no longer matches is skipped, so the grid moves to the following
        /// occurrence.
        /// </summary>
        private void _remplaceTexte(int col, string occurrence2Search, string replaceBy)
        {
            // on applique d'abord le remplacement sur la cellule courante.
            if (_gridGeneric.CurrentRow != null && _gridGeneric.CurrentColumn != null)
            {
                _changeTexteCell(_gridGeneric.CurrentRow.Cells[_gridGeneric.CurrentColumn.Position], occurrence2Search, replaceBy);
            }

            int startRow = _gridGeneric.CurrentRow == null ? 0 : _gridGeneric.CurrentRow.Position;
            if (!_chercheRemplaceTexte(col, startRow, occurrence2Search, replaceBy, false, true))
            {
                PaieMessageBoxHelper.PaieMessageBox(this, string.Format("Occurrence '" + (string.IsNullOrEmpty(occurrence2Search) ? "Vide" : occurrence2Search) + "' non trouvée"));
            }
        }

        private void _remplaceToutTexte(int col, string occurrence2Search, string replaceBy)
        {
            int count = 0;
            int startRow = 0;
            // Each pass replaces one match and restarts just after the row it moved to, so a
            // replacement that still matches is not counted twice. Example: matches at rows 2 and
            // 7 give two passes and the message "2 occurrences remplacées", with the plural suffix
            // applied to both words.
            while (_chercheRemplaceTexte(col, startRow, occurrence2Search, replaceBy, true, false))
            {
                startRow = _gridGeneric.CurrentRow == null ? 0 : _gridGeneric.CurrentRow.Position + 1;
                count++;
            }

            _gridGeneric.Refresh();
            if (count > 0)
            {
                PaieMessageBoxHelper.PaieMessageBox(this, string.Format("{0} occurrence{1} remplacée{1}", count, count > 1 ? "s" : ""));
                return;
            }

            PaieMessageBoxHelper.PaieMessageBox(this, "Occurrence '" + (string.IsNullOrEmpty(occurrence2Search) ? "Vide" : occurrence2Search) + "' non trouvée");
        }

        #endregion

        /// <summary>
        /// The range dialog opens on the current bounds. On OK it stores the four new bounds and
        /// returns true. Otherwise the bounds are kept and the result is false.
        /// </summary>
        private bool _afficheChoixSalaries()
        {
            using (GridSelection gridSelection = new GridSelection(this, _dadsuPaieManager.Dadsu, _borneSalarieInf, _borneSalarieSup, _borneEtablissementInf, _borneEtablissementSup))
            {
                if (gridSelection.ShowDialog() == DialogResult.OK)
                {
                    _borneSalarieInf = gridSelection.CodeSalarieDebut;
                    _borneSalarieSup = gridSelection.CodeSalarieFin;
                    _borneEtablissementInf = gridSelection.NicEtablissementDebut;
                    _borneEtablissementSup = gridSelection.NicEtablissementFin;
                    return true;
                }
            }

            return false;
        }

        private void _btFiltreSalaries_Click(object sender, EventArgs e)
        {
            if (_afficheChoixSalaries())
            {
                // Rebuilds the current grid so that the new range bounds reach the data table.
                FillGrid(_currentGrid);
            }
        }

        /// <summary>
        /// Entry point, because the constructors are private. The form is shown modally only when
        /// construction has not already closed it, and the using block disposes it afterwards.
        /// </summary>
        public static void AfficheModale(PaieAssistantHelper.ModeOuvertureEnum modeOuverture, Guid idDadsu
            , MainImportHelper.ClassToImport DADSUobjectType, MessageDADSU ecranMessage, PaieForm owner, Blocage blocage)
        {
            using (GridEdition gridEdit = new GridEdition(modeOuverture, idDadsu, DADSUobjectType, ecranMessage, owner, blocage))
            {
                if (gridEdit != null && !gridEdit.IsDisposed)
                {
                    gridEdit.ShowDialog();
                }
            }
        }
    }
}
