/*
 * Lets the user link each field of a CSV or Excel import file to a target column of the current
 * import model. The file's fields appear as a grid of FieldRowData rows beside a panel of
 * available columns. On the first PageEnter, _init builds that panel, loads the header or start
 * line, and restores links by title key or position, or guesses them from header text. Drag and
 * drop, the combo editor and Ctrl+V all end in _mapColumnWithinGrid, which updates the row, the
 * column and the check box, then rebuilds CurrentBuilderImportModel.Columns from the grid. IsValid
 * rebuilds the model and checks mandatory columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Main;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.Forms.DADSU.Import
{
    internal partial class ImportWFieldMapping : PaieUserControl, IPaieNamedWizardPage
    {
        /// <summary>
        /// Gives access to the file being imported, the model being built, the header fields, all
        /// file lines and the available columns; every step of this page reads or writes through
        /// it.
        /// </summary>
        private readonly ImportWizardHandler _wizardHandler;
        /// <summary>
        /// Built and replaced in _fillInAvailableColumnsPanel for the class being imported; its
        /// check boxes mirror which columns are linked in the grid.
        /// </summary>
        private ImportAvailableColumnsControl _availableColumnsControl;
        /// <summary>
        /// True until the first PageEnter builds the grid; later entries only resync check boxes.
        /// DoReset sets it back so the next entry rebuilds everything.
        /// </summary>
        private bool _firstInit = true;
        /// <summary>
        /// Set by the constructor to the most recently created page.
        /// </summary>
        public static ImportWFieldMapping Instance;

        /// <summary>
        /// Passed only to the DADSU rubriques control when that panel is built.
        /// </summary>
        private readonly IPaieTransactable _dadsu;

        /// <summary>
        /// Zero-based index of the file line shown in the grid; the Previous and Next buttons move
        /// it, and _initPrevNextButtons shows it one-based.
        /// </summary>
        private int _currentLine;

        #region Constructors

        /// <summary>
        /// Chains to the main constructor with no wizard and no transactable.
        /// </summary>
        private ImportWFieldMapping()
            : this(null, null)
        {
        }

        /// <summary>
        /// InitializeComponent must run first so the designer fields exist before the
        /// default-mapping menu item is hidden below.
        /// </summary>
        public ImportWFieldMapping(ImportWizardHandler wizard, IPaieTransactable dadsu)
        {
            InitializeComponent();
            _dadsu = dadsu;
            _wizardHandler = wizard;
            Instance = this;

            // The default-mapping entry stays hidden, though its Enabled state is still refreshed
            // each time the context menu opens.
            _tsmDefaultMapping.Visible = false;
        }

        #endregion

        #region IPaieNamedWizardPage Members

        public string PageName
        {
            get { return "ImportWFieldMapping"; }
        }

        public string NextPageName
        {
            get { return "ImportWProcess"; }
        }


        /// <summary>
        /// Only clears the flag; the grid and the available-columns panel are rebuilt on the next
        /// PageEnter.
        /// </summary>
        public void DoReset()
        {
            _firstInit = true;
        }

        public void PageLeave(bool forwardDirection)
        {
        }

        /// <summary>
        /// There is no bound check here; _initPrevNextButtons disables this button on the last
        /// line, which keeps _currentLine inside AllLines.
        /// </summary>
        private void _btNext_Click(object sender, EventArgs e)
        {
            _currentLine++;
            _reinitSourceFileGrid();
        }

        private void _btPrevious_Click(object sender, EventArgs e)
        {
            _currentLine--;
            _reinitSourceFileGrid();
        }

        #endregion

        #region Méthodes IPaieWizardPage

        public void PageEnter(bool forwardDirection)
        {
            // Every entry, forward or backward, goes through _init; the direction is not used.
            _init();
        }

        /// <summary>
        /// The first pass runs in a fixed order. The available-columns panel must exist before
        /// links are restored, because restoring calls CheckRow on it. The custom-edit delegates
        /// are registered after the data source is set. Later passes only resync check boxes. Both
        /// paths end by refreshing the line caption and the navigation buttons.
        /// </summary>
        private void _init()
        {
            if (_firstInit)
            {
                // Shows the full path of the file being imported above the grid.
                _lbFilename.Text = _wizardHandler.ImportHelper.ImportFile.FullName;

                _lbError.Text = "";

                // Picks the title label and builds the available-columns control; this must come
                // before link restoration below, which checks rows in that control.
                _initAvailableColumnsType(_wizardHandler.ClassObjToImport);

                // contruction des lignes représentant les champs dentêtes du fichier à importer mappé 
                // à la SelectedImportModel/CurrentBuilderImportModel associé. 

                List<ImportWizardHandler.FieldRowData> fieldRowValues = new List<ImportWizardHandler.FieldRowData>();
                int startingLine = _wizardHandler.CurrentBuilderImportModel.HasHeader
                                       ? 0
                                       : _wizardHandler.CurrentBuilderImportModel.StartFromLine;

                // Each helper returns one FieldRowData per field of the chosen line, with no links
                // yet; for None the list stays empty.
                switch (_wizardHandler.ImportHelper.FileTypeToImport)
                {
                    case MainImportHelper.SeparatorFileType.Csv:
                        fieldRowValues = ImportWizardCSVHelper.GetEmptyFieldValues(startingLine, _wizardHandler);
                        break;
                    case MainImportHelper.SeparatorFileType.ExcelXls:
                    case MainImportHelper.SeparatorFileType.ExcelSxlx:
                        fieldRowValues = ImportWizardExcelHelper.GetEmptyFieldValues(startingLine, _wizardHandler);
                        break;
                    case MainImportHelper.SeparatorFileType.None:
                        //Pas d'import !
                        break;
                }

                // le header est trouvé => on pointe sur le header .
                if (_wizardHandler.CurrentBuilderImportModel.HasHeader)
                {
                    // Links rows to saved model columns by matching the header text against each
                    // column's TitleKey.
                    _initModelSourceGridWithHeading(fieldRowValues);
                }
                    // le header n'est pas trouvé => on pointe sur limport linaire
                else
                {
                    // With no titles, links rows to saved model columns by their Position index
                    // instead.
                    _initModelSourceGridWithPosition(fieldRowValues);
                }

                // Setting null first makes the grid drop any previous binding before the new list
                // is attached.
                _gridSourceFile.DataSource = null;
                _gridSourceFile.DataSource = fieldRowValues;

                // The MappedFrom cell edits through a combo built by _getFieldRowEdit, and its
                // result is read back through _getValueFromFieldRowEdit.
                _gridSourceFile.AddGetControlForCustomEditList("MappedFrom",
                                                               new PaieGrille.GetControlForCustomEditDelegate(
                                                                   _getFieldRowEdit));
                _gridSourceFile.AddGetValueFromCustomEditList("MappedFrom",
                                                              new PaieGrille.GetValueFromCustomEditDelegate(
                                                                  _getValueFromFieldRowEdit));

                // Default guessing runs only when the user picked no saved model, so the links of
                // a chosen model are not overwritten.
                if (_wizardHandler.UserSelectedImportModel == null)
                {
                    _fillInDefaultMapping();
                }

                _firstInit = false;
            }
            else
            {
                // On re-entry the grid keeps its rows; only the available-columns check boxes are
                // rebuilt from it.
                _checkStateBoxAllAvailableColumns();
            }

            _initPrevNextButtons();
        }

        /// <summary>
        /// Detaches the grid's data and lets the Excel helper release its data, whatever the file
        /// type.
        /// </summary>
        public void FreeDatas()
        {
            if (_gridSourceFile != null)
            {
                _gridSourceFile.DataSource = null;
                ImportWizardExcelHelper.FreeDatas(_wizardHandler);
            }
        }

        #region Fill in Available Columns

        #region List Fields By Position

        /// <summary>
        /// Assumes rows come in file order: the row at index N gets each model column whose
        /// Position is N, and each such column is checked, but the last one assigned stays on the
        /// row. Null rows are skipped without advancing the index, so rows A, null, B give A
        /// position 0 and B position 1.
        /// </summary>
        private void _initModelSourceGridWithPosition(List<ImportWizardHandler.FieldRowData> fieldRowValues)
        {
            int positionIndex = 0;

            // suppose que les positions sont ordonnées
            foreach (ImportWizardHandler.FieldRowData fieldRow in fieldRowValues)
            {
                if (fieldRow == null)
                {
                    continue;
                }
                foreach (ImportColumn importColumn in _wizardHandler.CurrentBuilderImportModel.Columns)
                {
                    if (importColumn.Position == positionIndex)
                    {
                        fieldRow.MappedColumn = importColumn;
                        _availableColumnsControl.CheckRow(importColumn);
                    }
                }
                positionIndex++;
            }
        }

        #endregion

        #region List Fields By Heading

        /// <summary>
        /// For each header title, finds the saved model column with that TitleKey. It then confirms
        /// that the column's Property, and its PropertyMember when set, exists among the available
        /// columns, searching the top level before nested children. Only confirmed columns are
        /// linked, and their Position is set to the title's index. Example: titles Nom and Prenom,
        /// with a model column titled Prenom, give that column Position 1.
        /// </summary>
        private void _initModelSourceGridWithHeading(List<ImportWizardHandler.FieldRowData> headerFieldValues)
        {
            int cptHeaderColumns = 0;
            foreach (ImportWizardHandler.FieldRowData fieldRowData in headerFieldValues)
            {
                ImportColumn headerColumn =
                    (ImportColumn)
                    _wizardHandler.CurrentBuilderImportModel.Columns.FirstElementSuchThat("TitleKey=" +
                                                                                          fieldRowData.Value.Quote());

                if (headerColumn != null)
                {
                    string expression = "Property=" + headerColumn.Property.Quote();
                    if (!string.IsNullOrEmpty(headerColumn.PropertyMember))
                    {
                        expression += "AND PropertyMember=" + headerColumn.PropertyMember.Quote();
                    }

                    // Top-level available columns are searched first; the recursive search below
                    // runs only when none of them matches.
                    var availableHeaderCol = _wizardHandler.AvailableColumns.FirstElementSuchThat(expression);

                    if (availableHeaderCol == null)
                    {
                        foreach (ImportColumn flatColumn in _wizardHandler.AvailableColumns)
                        {
                            availableHeaderCol = _searchSubChilds(flatColumn, expression);
                            if (availableHeaderCol != null)
                            {
                                break;
                            }
                        }
                    }

                    if (availableHeaderCol != null)
                    {
                        headerColumn.Position = cptHeaderColumns;
                        fieldRowData.MappedColumn = headerColumn;

                        //Associe le header disponibles dans la grille availlableColumnsControl
                        _availableColumnsControl.CheckRow(headerColumn);
                    }
                }
                // The index advances for every title, linked or not, so positions stay aligned
                // with the file's columns.
                cptHeaderColumns++;
            }
        }

        /// <summary>
        /// Depth-first search of Childs. It tests all children of one level against the expression
        /// before descending into each child in order. It returns the first match, or null when
        /// there are no children or no match.
        /// </summary>
        private ImportColumn _searchSubChilds(ImportColumn columnTypeAvailable, string expression)
        {
            UbiList<ImportColumn> importColumnList = columnTypeAvailable.Childs;
            if (importColumnList != null && importColumnList.Count > 0)
            {
                var availableHeaderCol = importColumnList.FirstElementSuchThat(expression);
                if (availableHeaderCol != null)
                {
                    return availableHeaderCol;
                }
                foreach (ImportColumn subColumnTypeAvailable in importColumnList)
                {
                    availableHeaderCol = _searchSubChilds(subColumnTypeAvailable, expression);
                    if (availableHeaderCol != null)
                    {
                        return availableHeaderCol;
                    }
                }
            }
            return null;
        }

        #endregion

        #endregion

        /// <summary>
        /// Guesses links from header text, and returns at once when the file has no header. Each
        /// header field is offered to FindSimilarColumn; a column already taken by an earlier field
        /// is skipped, so one column links to at most one row. The counter cpt pairs header field N
        /// with grid row N.
        /// </summary>
        private void _fillInDefaultMapping()
        {
            if (!_wizardHandler.CurrentBuilderImportModel.HasHeader)
            {
                return;
            }

            List<ImportColumn> usedColumns = new List<ImportColumn>();
            int cpt = 0;
            foreach (var value in _wizardHandler.HeaderFields)
            {
                var column = _wizardHandler.FindSimilarColumn(value);
                if (column != null && !usedColumns.Contains(column))
                {
                    _mapColumnWithinGrid(_gridSourceFile.GetRow(cpt), column);
                    usedColumns.Add(column);
                }
                cpt++;
            }

            if (usedColumns.Count > 0)
            {
                // Reports the count in the error label; for example, three headers with two
                // distinct matches give "2 champ(s) trouvé(s) et relié(s)".
                _lbError.Text = string.Format("{0} champ(s) trouvé(s) et relié(s)", usedColumns.Count);
            }
            else
            {
                _lbError.Text = "Aucun champ correspondant trouvé dans les valeurs d'entêtes.";
            }
        }

        /// <summary>
        /// Clears every check box, then checks one per linked grid row; rows without data are
        /// skipped.
        /// </summary>
        private void _checkStateBoxAllAvailableColumns()
        {
            _availableColumnsControl.UnCheckAllRows();
            foreach (GridEXRow gridEXRow in _gridSourceFile.GetRows())
            {
                if (gridEXRow.DataRow == null)
                {
                    continue;
                }

                ImportWizardHandler.FieldRowData fieldRowData = (ImportWizardHandler.FieldRowData)gridEXRow.DataRow;
                if (fieldRowData.MappedColumn != null)
                {
                    _availableColumnsControl.CheckRow(fieldRowData.MappedColumn);
                }
            }
        }

        /// <summary>
        /// Shows one of the three title labels and builds the matching panel: plain columns for the
        /// BEHO-type classes, DADSU rubriques for the DADSU and DSN classes. DsnsInternsPosAFR, and
        /// any value not listed, change neither the titles nor the panel.
        /// </summary>
        private void _initAvailableColumnsType(MainImportHelper.ClassToImport classTypeToImport)
        {
            switch (classTypeToImport)
            {
                case MainImportHelper.ClassToImport.Behos:
                case MainImportHelper.ClassToImport.HistoriqueBehos:
                case MainImportHelper.ClassToImport.Beneficiaire:
                case MainImportHelper.ClassToImport.Beneficiaires:
                case MainImportHelper.ClassToImport.Honoraire:
                case MainImportHelper.ClassToImport.Honoraires:
                    _lbTitleBEHOImport.Visible = true;
                    _lbTitleDADSUImport.Visible = false;
                    _lbTitleDSNImport.Visible = false;
                    _fillInAvailableColumnsPanel(false);
                    break;
                case MainImportHelper.ClassToImport.Dadsu:
                case MainImportHelper.ClassToImport.RubriquesDadsu:
                case MainImportHelper.ClassToImport.HistoriqueDadsu:
                case MainImportHelper.ClassToImport.RubriquesHistoriqueDadsu:
                case MainImportHelper.ClassToImport.ImportDadsuVersion89:
                    _lbTitleBEHOImport.Visible = false;
                    _lbTitleDADSUImport.Visible = true;
                    _lbTitleDSNImport.Visible = false;
                    _fillInAvailableColumnsPanel(true);
                    break;
                case MainImportHelper.ClassToImport.DsnsReelle:
                case MainImportHelper.ClassToImport.DsnsReelleNormale:
                case MainImportHelper.ClassToImport.DsnsNonIntermittent:
                case MainImportHelper.ClassToImport.DsnsIntermittentsSpectacles:
                case MainImportHelper.ClassToImport.DsnsIntermittentsSpectaclesCdd:
                case MainImportHelper.ClassToImport.DsnsAllEleves:
                case MainImportHelper.ClassToImport.DsnsInternshipAgreement:
                    _lbTitleBEHOImport.Visible = false;
                    _lbTitleDADSUImport.Visible = false;
                    _lbTitleDSNImport.Visible = true;
                    _fillInAvailableColumnsPanel(true);
                    break;
                case MainImportHelper.ClassToImport.DsnsInternsPosAFR:
                    break;
            }
        }

        /// <summary>
        /// Clearing the panel removes the designer's placeholder label and any earlier control
        /// before the new control is added.
        /// </summary>
        private void _fillInAvailableColumnsPanel(bool dadsuColumns)
        {
            _panelAvailableColumns.Controls.Clear();
            if (dadsuColumns)
            {
                // The rubriques control needs the transactable and an Init with the wizard before
                // Columns is set below.
                _availableColumnsControl = new ImportWFieldMappingDADSURubriques(_dadsu);
                ((ImportWFieldMappingDADSURubriques)_availableColumnsControl).Init(_wizardHandler);
            }
            else
            {
                _availableColumnsControl = new ImportWFieldMappingAvailableColumns();
            }
            _availableColumnsControl.Dock = DockStyle.Fill;
            // Both kinds of control receive the same available columns from the wizard.
            _availableColumnsControl.Columns = _wizardHandler.AvailableColumns;
            _panelAvailableColumns.Controls.Add(_availableColumnsControl);
        }

        private void _initPrevNextButtons()
        {
            string lineColumnLabel = "Titre";
            if (_currentLine > 0 || !_wizardHandler.CurrentBuilderImportModel.HasHeader)
            {
                lineColumnLabel = string.Format("Ligne {0}", _currentLine + 1);
            }

            _gridSourceFile.RootTable.Columns["Value"].Caption = lineColumnLabel;
            _btPrevious.Enabled = _currentLine > 0;
            _btNext.Enabled = _currentLine < _wizardHandler.AllLines.Count - 1;
            _lineNumber.Text = string.Format("Ligne {0}/{1}", _currentLine + 1, _wizardHandler.AllLines.Count);
        }

        /// <summary>
        /// Reloads the grid with the values of _currentLine and reapplies links by Position, since
        /// freshly built rows carry none. For file types other than CSV and Excel the grid stays
        /// empty. It ends by refreshing the reset button and the navigation controls.
        /// </summary>
        private void _reinitSourceFileGrid()
        {
            _gridSourceFile.DataSource = null;

            List<ImportWizardHandler.FieldRowData> unMappedFieldValues = null;

            switch (_wizardHandler.ImportHelper.FileTypeToImport)
            {
                case MainImportHelper.SeparatorFileType.Csv:
                    unMappedFieldValues = ImportWizardCSVHelper.GetEmptyFieldValues(_currentLine, _wizardHandler);
                    break;
                case MainImportHelper.SeparatorFileType.ExcelSxlx:
                case MainImportHelper.SeparatorFileType.ExcelXls:
                    unMappedFieldValues = ImportWizardExcelHelper.GetEmptyFieldValues(_currentLine, _wizardHandler);
                    break;
            }

            if (unMappedFieldValues != null)
            {
                // Links are copied onto the new rows before binding, so the grid shows them at
                // once.
                _verbatimCopySelectedColumns(unMappedFieldValues);
                _gridSourceFile.DataSource = unMappedFieldValues;
            }

            _btResetMapping.Enabled = _isThereMappedColumns();
            
            _initPrevNextButtons();

        }

        /// <summary>
        /// Gives row N the model column whose Position equals N; if several match, the last one in
        /// the model wins. Columns with a null Position never match. Rows with no match stay
        /// unlinked, and no check box changes here.
        /// </summary>
        private void _verbatimCopySelectedColumns(List<ImportWizardHandler.FieldRowData> unMappedFieldValues)
        {
            int cpt = 0;

            foreach (var valueField in unMappedFieldValues)
            {
                ImportColumn colElementFind = null;

                foreach (ImportColumn columnPositionedFromModel in _wizardHandler.CurrentBuilderImportModel.Columns)
                {
                    if (columnPositionedFromModel.Position == cpt)
                    {
                        colElementFind = columnPositionedFromModel;
                    }
                }

                if (colElementFind != null && colElementFind.Position >= 0)
                {
                    valueField.MappedColumn = colElementFind;
                }

                cpt++;
            }
        }

        /// <summary>
        /// Resets the mandatory markers in the available control and clears the error label. It
        /// then looks in the model for a column with the same property as each mandatory one.
        /// Missing labels are joined with commas, such as 'Nom, Siret', into one message, and any
        /// miss returns false. It reads the model, so it must run after
        /// _rebuildCurrentModelColumns.
        /// </summary>
        private bool _checkMandatoryColumns()
        {
            _availableColumnsControl.ReinitMandatoryColumns();
            bool result = true;
            _lbError.Text = "";
            string textLabel = "";
            foreach (ImportColumn column in _wizardHandler.CurrentBuilderImportModel.MandatoryColumns)
            {
                if (_wizardHandler.CurrentBuilderImportModel.FindColumnWithSameProperty(column) == null)
                {
                    // le champ n'a pas été lié, le bizin l'a pas fourni :(
                    result = false;
                    textLabel += (string.IsNullOrEmpty(textLabel) ? "" : ", ") + column.Label;
                }
            }

            if (!string.IsNullOrEmpty(textLabel))
            {
                _lbError.Text += string.Format("Les colonnes suivantes sont obligatoires : '{0}' ", textLabel);
            }

            return result;
        }

        /// <summary>
        /// Replaces the model's columns with the grid's linked columns in row order, so the model
        /// holds exactly what the grid shows; unlinked rows add nothing. It also refreshes whether
        /// the reset button is enabled.
        /// </summary>
        private void _rebuildCurrentModelColumns()
        {
            List<ImportColumn> mappedColumns = new List<ImportColumn>();

            foreach (var row in _gridSourceFile.GetRows())
            {
                ImportWizardHandler.FieldRowData fieldRowData = (ImportWizardHandler.FieldRowData)row.DataRow;
                if (fieldRowData.MappedColumn != null)
                {
                    mappedColumns.Add(fieldRowData.MappedColumn);
                }
            }
            _wizardHandler.CurrentBuilderImportModel.Columns.Clear();

            _wizardHandler.CurrentBuilderImportModel.Columns.FillFrom(mappedColumns);

            _btResetMapping.Enabled = _isThereMappedColumns();
        }

        #endregion

        #region Méthodes IPaieWizardPage Members

        public bool AllowsPrevious()
        {
            return true;
        }

        /// <summary>
        /// This page reports no Next step, but Finish is allowed.
        /// </summary>
        public bool AllowsNext()
        {
            return false;
        }

        public bool AllowsFinish()
        {
            return true;
        }

        public bool AllowsCancel()
        {
            return true;
        }

        /// <summary>
        /// The model is rebuilt from the grid first, because the mandatory check reads the model's
        /// columns.
        /// </summary>
        public bool IsValid()
        {
            _rebuildCurrentModelColumns();
            return _checkMandatoryColumns();
        }

        #endregion Méthodes IPaieWizardPage Members

        #region ComboBox in SourceGrid

        /// <summary>
        /// Builds the combo for a MappedFrom cell from the flat list of available columns, shown by
        /// Label in a small font, with a drop-down up to 50 pixels wider than the column. The row's
        /// current link is preselected only when that column is in the list.
        /// </summary>
        private PaieCBEnum _getFieldRowEdit(string keyColumn, object dataRow)
        {
            ImportWizardHandler.FieldRowData fieldRowData = dataRow as ImportWizardHandler.FieldRowData;

            UbiList<ImportColumn> availableColumns = _wizardHandler.GetFlatAvailableColumns();

            Font dropListFont = new Font("Tahoma", 7.5f);
            PaieCBEnum combomappedFrom = new PaieCBEnum();
            combomappedFrom.DropListFont = dropListFont;
            combomappedFrom.Font = dropListFont;
            combomappedFrom.MaxDropDownWidth =
                _gridSourceFile.RootTable.Columns["MappedFrom"].Width +
                50;
            combomappedFrom.DataSource = availableColumns;
            combomappedFrom.DisplayMember = "Label";

            if (fieldRowData != null && fieldRowData.MappedColumn != null)
            {
                // A link that is not found in the flat list leaves nothing selected.
                int index = availableColumns.IndexOf(fieldRowData.MappedColumn);
                if (index >= 0)
                {
                    combomappedFrom.SelectedValue = availableColumns[index];
                }
            }

            return combomappedFrom;
        }

        /// <summary>
        /// Turns the combo's state into the cell value. A string selection or typed text is matched
        /// by label; a column selection is linked directly. Each link goes through
        /// _mapColumnWithinGrid on the current row. Returns null when the control is not a combo or
        /// nothing matches.
        /// </summary>
        private object _getValueFromFieldRowEdit(string keyColumn, object dataRow, Control control)
        {
            PaieCBEnum edit = control as PaieCBEnum;
            if (edit == null)
            {
                return null;
            }

            // A string here means the selection is plain text, so it is resolved the same way as
            // typed text.
            if (edit.SelectedValue != null && edit.SelectedValue is String)
            {
                return _columnFoundFromCompletion(edit);
            }

            if (edit.SelectedValue is ImportColumn)
            {
                _mapColumnWithinGrid(_gridSourceFile.CurrentRow, (ImportColumn)edit.SelectedValue);
                return edit.SelectedValue;
            }

            if (!string.IsNullOrEmpty(edit.Text))
            {
                return _columnFoundFromCompletion(edit);
            }

            return null;
        }

        /// <summary>
        /// Links the current row to the column whose label matches the combo text, and selects that
        /// column in the combo when nothing was selected. Returns null when no label matches,
        /// leaving the row unchanged.
        /// </summary>
        private ImportColumn _columnFoundFromCompletion(PaieCBEnum edit)
        {
            ImportColumn importColumn = _findAvailableColumnWithLabelLike(edit.Text);
            if (importColumn != null)
            {
                _mapColumnWithinGrid(_gridSourceFile.CurrentRow, importColumn);
                if (edit.SelectedValue == null)
                {
                    edit.SelectedValue = importColumn;
                }
            }
            return importColumn;
        }

        /// <summary>
        /// An exact match, ignoring case, is tried first; a prefix match is tried only if there is
        /// none. Neither loop stops early, so the last match in the flat list wins. Example: with
        /// labels "Nom" and "Nom usage", "nom" gives "Nom", while "no" matches both by prefix and
        /// gives "Nom usage".
        /// </summary>
        private ImportColumn _findAvailableColumnWithLabelLike(string textLabel)
        {
            ImportColumn matchingColumn = null;
            foreach (ImportColumn importColumn in _wizardHandler.GetFlatAvailableColumns())
            {
                if (importColumn.Label.Equals(textLabel, StringComparison.InvariantCultureIgnoreCase))
                {
                    matchingColumn = importColumn;
                }
            }

            if (matchingColumn == null)
            {
                foreach (ImportColumn importColumn in _wizardHandler.GetFlatAvailableColumns())
                {
                    if (importColumn.Label.StartsWith(textLabel,
                                                      StringComparison.InvariantCultureIgnoreCase))
                    {
                        matchingColumn = importColumn;
                    }
                }
            }
            return matchingColumn;
        }

        #endregion

        #region Links Drag&Drop

        private void _gridSourceFile_EndCustomEdit(object sender, EndCustomEditEventArgs e)
        {

        }

        /// <summary>
        /// Calcule la GridEXRow correspondant ou se positionne la position hittest du curseur de la souris / grid.
        /// </summary>
        /// <param name="mouseX"></param>
        /// <param name="mouseY"></param>
        /// <returns></returns>
        private GridEXRow _findRowFromSourceFileGrid(int mouseX, int mouseY)
        {
            // Stays null unless the point falls on the Value or MappedFrom column, so clicks and
            // drops on any other column do nothing.
            GridEXRow validRow = null;

            //Init vars
            Point localPoint = PointToClient(new Point(mouseX, mouseY));
            // The converted point is snapped to a nearby column through the small vertical offsets
            // tried in _rowColumnApproximation.
            GridEXColumn hitColumn = _rowColumnApproximation(localPoint.X, localPoint.Y);

            //Puis check de la position hittest souris/gridex

            // Colonne trouvée 
            if (hitColumn != null)
            {
                // cette row peut être MappedFrom, afin de la mettre en mode edition.
                if (hitColumn.Key == "MappedFrom" || hitColumn.Key == "Value")
                {
                    // The row is found the same way, with small vertical offsets when the point
                    // misses a row.
                    int position = _rowPositionApproximation(localPoint.X, localPoint.Y);

                    validRow = _gridSourceFile.GetRow(position);
                }
            }

            //Retourne
            return validRow;
        }

        /// <summary>
        /// Calcule la colonne ou se positionne le curseur de la souris, effectue des approximations
        /// </summary>
        /// <param name="mouseX"></param>
        /// <param name="mouseY"></param>
        /// <returns></returns>
        private GridEXColumn _rowColumnApproximation(int mouseX, int mouseY)
        {
            //Check de la position hittest souris/gridex
            GridEXColumn hitColumn = _gridSourceFile.ColumnFromPoint();

            //Approximation sur la colonne si on no a pas eu le pixel exact....
            if (hitColumn == null)
            {
                // When the cursor itself hits no column, this retries 2 pixels above the given
                // point; a y of 100 tests 98.
                hitColumn = _gridSourceFile.ColumnFromPoint(mouseX, mouseY - 2);
            }
            if (hitColumn == null)
            {
                // The last try is 4 pixels below the given point; a y of 100 tests 104.
                hitColumn = _gridSourceFile.ColumnFromPoint(mouseX, mouseY + 4);
            }

            return hitColumn;
        }

        /// <summary>
        /// Calcule la position de la ligne ou se positionne le curseur de la souris, effectue des approximations
        /// </summary>
        /// <param name="mouseX"></param>
        /// <param name="mouseY"></param>
        /// <returns></returns>
        private int _rowPositionApproximation(int mouseX, int mouseY)
        {
            // The cursor's current position is used first; the given point is used only if that
            // hits no row.
            int position = _gridSourceFile.RowPositionFromPoint();
            if (position < 0)
            {
                if (_gridSourceFile.HitTest(mouseX, mouseY) != GridArea.Rows)
                {
                    // Off the rows area, it tries 2 pixels lower, and if still off, 4 higher, a
                    // net 2 above the start. Example: a y of 100 tests 102, then 98.
                    mouseY += 2;
                }

                if (_gridSourceFile.HitTest(mouseX, mouseY) != GridArea.Rows)
                {
                    mouseY -= 4;
                }

                position = _gridSourceFile.RowPositionFromPoint(mouseX, mouseY);
            }
            return position;
        }


        /// <summary>
        /// Only the left button acts. A click on the MappedFrom cell of the current row opens the
        /// combo instead of starting a drag. Any other click on a Value or MappedFrom cell starts a
        /// copy drag, which _gridSourceFile_DragDrop handles as a move inside the grid.
        /// </summary>
        private void _gridSourceFile_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            //Bloc de code executé si on a pas sélectionné pas le bouton "mappedFrom", 
            //Si on est pas sur la colone "mappedFrom" pour mettre la cellule en mode update

            GridEXRow row = _findRowFromSourceFileGrid(e.X, e.Y);

            if (row != null && row.DataRow != null)
            {
                //Passage de la row en mode update
                bool allowDoDragDrop = true;

                if (row == _gridSourceFile.CurrentRow)
                {
                    GridEXColumn hitColum = _rowColumnApproximation(e.X, e.Y);
                    if (hitColum != null)
                    {
                        if (hitColum.Key == "MappedFrom")
                        {
                            //Repositionnement de la ComboedValeurs sur la ligne en cours
                            allowDoDragDrop = false;
                            _gridSourceFile.CurrentColumn = _gridSourceFile.RootTable.Columns["MappedFrom"];
                            _gridSourceFile.CurrentRow.BeginEdit();
                        }
                    }
                }

                if (allowDoDragDrop)
                {
                    // The dragged data is the current row's FieldRowData.
                    _gridSourceFile.DoDragDrop(new DataObject(_gridSourceFile.CurrentRow.DataRow), DragDropEffects.Copy);
                }
            }
        }

        /// <summary>
        /// Always allows a copy, and moves the grid's current row to the row under the cursor so
        /// the drop target is visible during the drag.
        /// </summary>
        private void _gridSource_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy | DragDropEffects.Scroll;

            GridEXRow row = _findRowFromSourceFileGrid(e.X, e.Y);
            if (row != null)
            {
                _gridSourceFile.MoveTo(row);
                _gridSourceFile.Select();
            }
        }

        /// <summary>
        /// Two drag sources share this handler. Data without a FieldRowData comes from the
        /// available-columns control, whose current row supplies the column; groups are refused
        /// with a message. A FieldRowData means a row dragged inside the grid: its linked column
        /// moves, and an unlinked source cancels the drop. The column is then linked to the row
        /// under the drop point.
        /// </summary>
        private void _gridSourceFile_DragDrop(object sender, DragEventArgs e)
        {
            ImportWizardHandler.FieldRowData fieldValueMovedInsideGrid = (ImportWizardHandler.FieldRowData)
                                                                         e.Data.GetData(
                                                                             typeof(ImportWizardHandler.FieldRowData));

            // Read even for a move inside the grid, where the dragged row's column then replaces
            // it.
            ImportColumn selectedColumn = (ImportColumn)_availableColumnsControl.CurrentRow.DataRow;

            if (fieldValueMovedInsideGrid == null)
            {
                // A group entry cannot be linked; only its sub-elements can.
                if (selectedColumn.Tag is SxxGroupe)
                {
                    PaieMessageBoxHelper.PaieMessageBox(null, "Impossible de relier un groupe à une donnée. Veuillez sélectionner un sous-élément de ce groupe.");
                    return;
                }
            }
            else
            {
                //Pas de drag & drop si la valeur n'a pas été liée au préalable
                if (fieldValueMovedInsideGrid.MappedColumn != null)
                {
                    selectedColumn = fieldValueMovedInsideGrid.MappedColumn;
                }
                else
                {
                    return;
                }
            }

            //Get the targeted row
            GridEXRow targetedRow = _findRowFromSourceFileGrid(e.X, e.Y);

            //And map the targeted/selected column
            _mapColumnWithinGrid(targetedRow, selectedColumn, fieldValueMovedInsideGrid);
        }

        private void _gridSourceFile_DragLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Used for columns coming from outside the grid, so any other row already holding the
        /// column is cleared first.
        /// </summary>
        private void _mapColumnWithinGrid(GridEXRow targetedRow, ImportColumn selectedColumn2Map)
        {
            _mapColumnWithinGrid(targetedRow, selectedColumn2Map, null);
        }

        /// <summary>
        /// Order matters here. The target row's old link is removed first. When the column comes
        /// from the available list, any other row already linked to it is also cleared, so one
        /// column links to at most one row. When a link is moved inside the grid, the source row's
        /// link and cell text are cleared. The position, title key, check box and model rebuild follow.
        /// </summary>
        private void _mapColumnWithinGrid(GridEXRow targetedRow, ImportColumn selectedColumn,
                                          ImportWizardHandler.FieldRowData fieldValueMovedInsideGrid)
        {
            // A drop on no row, or on a row without data, changes nothing.
            if (targetedRow == null || targetedRow.DataRow == null)
            {
                return;
            }

            if (!(targetedRow.DataRow is ImportWizardHandler.FieldRowData))
            {
                return;
            }
            ImportWizardHandler.FieldRowData fieldRowData = (ImportWizardHandler.FieldRowData)targetedRow.DataRow;

            if (fieldValueMovedInsideGrid != null)
            {
                // For a move inside the grid, the target's old link is cleared, then the source
                // row's link and its cell text.
                _removeMappedColumn(targetedRow);

                foreach (var row in _gridSourceFile.GetRows())
                {
                    if (row.DataRow != null && row.DataRow == fieldValueMovedInsideGrid)
                    {
                        fieldValueMovedInsideGrid.MappedColumn = null;
                        row.Cells["MappedFrom"].Text = "";
                        break;
                    }
                }
            }
            else
            {
                // For a column from the available list, the target's old link is cleared, along
                // with any other row already using this column.
                _removeMappedColumn(targetedRow);
                CheckAndRemoveMappedColumn(selectedColumn);
            }

            // The column's Position becomes the grid row position, which
            // _verbatimCopySelectedColumns uses to restore links on other lines.
            selectedColumn.Position = targetedRow.Position;

            if (_wizardHandler.CurrentBuilderImportModel.HasHeader)
            {
                // With a header, the title at that position becomes the TitleKey, so Position 2
                // takes HeaderFields[2]; this lets _initModelSourceGridWithHeading match it later.
                selectedColumn.TitleKey = _wizardHandler.HeaderFields[selectedColumn.Position.Value];
            }

            targetedRow.Cells["MappedFrom"].Text = selectedColumn.Label;
            fieldRowData.MappedColumn = selectedColumn;
            _availableColumnsControl.CheckRow(selectedColumn);
            _availableColumnsControl.Refresh();
            // Keeps CurrentBuilderImportModel.Columns equal to the grid's links after every
            // change.
            _rebuildCurrentModelColumns();
        }

        private void _btResetMapping_Click(object sender, EventArgs e)
        {
            _resetAllMapping();
        }


        /// <summary>
        /// Supprime les liaisons trouvés pour une cellule de la grille.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _gridSource_KeyDown(object sender, KeyEventArgs e)
        {
            // Key code 46 is Delete; it removes the current row's link, along with any other row
            // linked to the same column.
            if (e.KeyValue == 46)
            {
                _removeMappedColumn(_gridSourceFile.CurrentRow);
            } //Ctrl-c
            else if (e.Control && e.KeyCode == Keys.C &&
                     _gridSourceFile.CurrentRow.DataRow != null)
            {
                ImportWizardHandler.FieldRowData fieldRowData =
                    (ImportWizardHandler.FieldRowData)_gridSourceFile.CurrentRow.DataRow;
                if (fieldRowData.MappedColumn != null)
                {
                    // Ctrl+C puts the row's ColumnTitle on the clipboard, and only when the row is
                    // linked.
                    Clipboard.SetDataObject(new DataObject(DataFormats.StringFormat, fieldRowData.ColumnTitle), true);
                }
            } //Ctrl-x
            else if (e.Control && e.KeyCode == Keys.X &&
                     _gridSourceFile.CurrentRow.DataRow != null)
            {
                ImportWizardHandler.FieldRowData fieldRowData =
                    (ImportWizardHandler.FieldRowData)_gridSourceFile.CurrentRow.DataRow;
                if (fieldRowData.MappedColumn != null)
                {
                    // Ctrl+X puts the same text on the clipboard as Ctrl+C, and the link is kept.
                    Clipboard.SetDataObject(new DataObject(DataFormats.StringFormat, fieldRowData.ColumnTitle), true);
                }
            } //Ctrl-v
            else if (e.Control && e.KeyCode == Keys.V)
            {
                // Ctrl+V links the current row to the available column whose label matches the
                // clipboard text, trying an exact match before a prefix; when nothing matches,
                // nothing changes.
                if (!string.IsNullOrEmpty(Clipboard.GetText()))
                {
                    ImportColumn importColumn = _findAvailableColumnWithLabelLike(Clipboard.GetText());
                    if (importColumn != null)
                    {
                        _mapColumnWithinGrid(_gridSourceFile.CurrentRow, importColumn);
                    }
                }
            }
            else
            {
                //Repositionnement de la ComboedValeurs sur la ligne en cours
                _gridSourceFile.CurrentColumn = _gridSourceFile.RootTable.Columns["MappedFrom"];
                // Any other key puts the MappedFrom cell of the current row into edit mode, which
                // opens its combo.
                _gridSourceFile.CurrentRow.BeginEdit();
            }
        }

        /// <summary>
        /// Regarde si une colonne du modèle courant à déjà une liaison avec un fichier
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>       
        private bool _isItAlreadyMapped(ImportColumn column)
        {
            // Compares by reference, and returns true as soon as one row holds this exact column.
            foreach (GridEXRow row in _gridSourceFile.GetRows())
            {
                if (row.DataRow != null && ((ImportWizardHandler.FieldRowData)row.DataRow).MappedColumn != null &&
                    ((ImportWizardHandler.FieldRowData)row.DataRow).MappedColumn == column)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Supprime les liaisons trouvés pour una colonne
        /// </summary>
        /// <param name="column"></param>
        public void CheckAndRemoveMappedColumn(ImportColumn column)
        {
            // A null column is ignored.
            if (column == null)
            {
                return;
            }

            // Each row linked to the column, matched with Equals, loses its link and its cell
            // text, and the column's Position is reset to null.
            foreach (var row in _gridSourceFile.GetRows())
            {
                if (row.DataRow != null)
                {
                    ImportWizardHandler.FieldRowData fieldRowData2 = (ImportWizardHandler.FieldRowData)row.DataRow;
                    if (fieldRowData2.MappedColumn != null &&
                        fieldRowData2.MappedColumn.Equals(column))
                    {
                        ((ImportWizardHandler.FieldRowData)row.DataRow).MappedColumn = null;
                        column.Position = null;
                        row.Cells["MappedFrom"].Text = "";
                        // The column is unchecked in the available list only when no grid row
                        // still links to it.
                        if (!_isItAlreadyMapped(column))
                        {
                            _availableColumnsControl.UnCheckRow(column);
                        }
                    }
                }
            }
        }

        private void _resetAllMapping()
        {
            // Clears the links of every model column. The reload that follows then restores none
            // of them, since their Positions are now null. The check boxes are rebuilt from the
            // grid, and the message is cleared.
            foreach (ImportColumn column in _wizardHandler.CurrentBuilderImportModel.Columns)
            {
                CheckAndRemoveMappedColumn(column);
            }
            _reinitSourceFileGrid();
            _checkStateBoxAllAvailableColumns();
            _lbError.Text = "";
        }

        /// <summary>
        /// Supprime la liaison de la ligne
        /// </summary>
        /// <param name="row"></param>
        private void _removeMappedColumn(GridEXRow row)
        {
            // Clears the row's column everywhere through CheckAndRemoveMappedColumn; a row with no
            // link changes nothing.
            ImportWizardHandler.FieldRowData fieldRowData = (ImportWizardHandler.FieldRowData)row.DataRow;
            if (fieldRowData != null && fieldRowData.MappedColumn != null)
            {
                CheckAndRemoveMappedColumn(fieldRowData.MappedColumn);
            }
        }

        private void _tsmRemoveItemMapping_Click(object sender, EventArgs e)
        {
            _removeMappedColumn(_gridSourceFile.CurrentRow);
        }

        private void _tsmRemoveAllMapping_Click(object sender, EventArgs e)
        {
            _resetAllMapping();
        }

        private void _tsmDefaultMapping_Click(object sender, EventArgs e)
        {
            _fillInDefaultMapping();
        }

        private void _contextMenuStrip_VisibleChanged(object sender, EventArgs e)
        {
            // The item states are refreshed each time the menu opens, and hiding it does nothing.
            // Removing one link needs a linked current row, default mapping needs a header, and
            // removing all needs at least one link.
            if (!_contextMenuStrip.Visible)
            {
                return;
            }
            _tsmRemoveItemMapping.Enabled = _gridSourceFile.CurrentRow.DataRow != null &&
                                            ((ImportWizardHandler.FieldRowData)_gridSourceFile.CurrentRow.DataRow).
                                                MappedColumn != null;
            _tsmDefaultMapping.Enabled = _wizardHandler.CurrentBuilderImportModel.HasHeader;

            _tsmRemoveAllMapping.Enabled = _isThereMappedColumns();
        }

        private bool _isThereMappedColumns()
        {
            // Stops at the first linked row; an empty grid gives false.
            bool result = false;

            foreach (var row in _gridSourceFile.GetRows())
            {
                if (row.DataRow != null &&
                    ((ImportWizardHandler.FieldRowData)row.DataRow).MappedColumn != null)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        #endregion

        #region Links Comments

        internal void SetComment(string comment)
        {
            // Shows the given text in the comment label under the available columns.
            _lbImportColComment.Text = comment;
        }

        #endregion
    }
}
