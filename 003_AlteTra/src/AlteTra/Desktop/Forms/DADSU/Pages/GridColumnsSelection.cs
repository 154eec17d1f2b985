/*
 * Runs a dialog for choosing and ordering the columns of a flat-file import grid from a tree of
 * Sxx groups and data items (DADS-U, or DSN when the calculation base is a DSNBase). Init clones
 * the caller's Grid into _gridResult, binds it to the right-hand grid, and fills the left-hand
 * grid with a filtered copy of the tree that hides anything already chosen. Adding works on a
 * further clone, which is kept only when something was added; that step checks
 * multiple-cardinality limits and injects mandatory or key columns. Removing, reordering and every
 * add rebind the grids and then rebuild the available tree. The caller reads ResultSelection after
 * the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Desktop.Forms.Tools.Controls;
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using System.Drawing;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
  using System.ComponentModel;

  ///*************************************************************************************
  /// <summary>
  /// Choix des colonnes d'une grille d'import fichier plat au format DADS-U
  /// </summary>
  ///*************************************************************************************
  internal class GridColumnsSelection : PaieForm
  {

    #region Fields

    /// <summary>
    /// Calculation data passed to GetRootGroup, BuildCardinalitesList and GetSxxBase; when it is a
    /// DSNBase, the DSN rules apply instead of the S40/S60 rules.
    /// </summary>
    private readonly DADSUBase _dadsuBase;
    /// <summary>
    /// The grid given to Init, kept untouched and used only to recompute the root group of the
    /// available tree.
    /// </summary>
    private Grid               _gridOrigin;
    /// <summary>
    /// Working copy of the grid, bound to the selected-columns view; replaced by a fresh clone on
    /// each successful add.
    /// </summary>
    private Grid               _gridResult;
    /// <summary>
    /// Item under the cursor in the available tree before a rebuild, used to put the cursor back
    /// near the same place afterwards.
    /// </summary>
    private SxxBase            _lastItemSelectedInAvailableCol;
    /// <summary>
    /// For a group row, the group shown just above it (or the parent of the data item above it),
    /// used as the landing place once the group itself disappears from the tree.
    /// </summary>
    private SxxGroupe          _siblingGroupOfLastSelected;
    /// <summary>
    /// Available-tree rows whose content was added during the current add; they are deleted from
    /// the tree once the add is kept, and the list is cleared after every add attempt.
    /// </summary>
    private readonly List<GridEXRow> _lastRowSelectedInAvailableCols = new List<GridEXRow>();
    /// <summary>
    /// Unfiltered children of the root group, used as the source for filtering and for looking up
    /// key rubriques.
    /// </summary>
    private List<SxxBase> _allAvailableSxxItems = new List<SxxBase>();

    /// <summary>
    /// Filtered copy of the tree that is bound to the available-columns grid.
    /// </summary>
    private List<SxxBase>  _availableFilteredSxxItemList = new List<SxxBase>();
    /// <summary>
    /// Index of the last inserted column in the selected view; -1 until an insert happens, and
    /// clamped to the last row when the view is refreshed.
    /// </summary>
    private int            _lastPositionOfInsertOrRemove = -1;

    private IContainer components;
    private AlteTra.Desktop.Forms.Tools.PaieButton _btCancel;
    private AlteTra.Desktop.Forms.Tools.PaieButton _btValidate;
    private AlteTra.Desktop.Forms.Tools.PaieLabel _lbSelectedColumns;
    private AlteTra.Desktop.Forms.Tools.PaieLabel _lbAvailableColumns;
    private AlteTra.Desktop.Forms.Tools.PaieButton _btAddColumn;
    private AlteTra.Desktop.Forms.Tools.PaieButton _btRemoveColumn;
    private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
    private System.Windows.Forms.Panel _panelButtons;
    private AlteTra.Desktop.Forms.Tools.PaieGrille _gridAvailableColumns;
    private AlteTra.Desktop.Forms.Tools.PaieGrille _gridColumnsSelection;
    private System.Windows.Forms.Panel _panelSelectedColumns;
    private AlteTra.Desktop.Forms.Tools.PaieButton _btDown;
    private AlteTra.Desktop.Forms.Tools.PaieButton _btUp;
    private System.Windows.Forms.Panel _panelColumnsSelectedTitle;
    private AlteTra.Desktop.Forms.Tools.PaieLabel _lbErrorMessage;
    private System.Windows.Forms.ContextMenuStrip _contextAvailColMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem _tsmCollapseAll;
    private System.Windows.Forms.ToolStripMenuItem _tsmExpandAll;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel _panelAvailableColumns;
    private System.Windows.Forms.ContextMenuStrip _contextSelectedColMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem _TSMItemRemove;
    private System.Windows.Forms.ToolStripMenuItem _TSMItemRemoveAll;
    /// <summary>
    /// Non-null only when the calculation base is a DSN one; this null test is how the code
    /// switches between the DSN and DADS-U rules.
    /// </summary>
    private DSNBase            _dsnBase { get { return _dadsuBase as DSNBase; } }
    #endregion Fields

    #region Constructeur public
    /// <summary>
    /// Constructeur.
    /// </summary>
    /// <param name="dadsuBase">Données de calcul DADSU.</param>
    /// <param name="owner">Fenêtre propriétaire.</param>
    public GridColumnsSelection(DADSUBase dadsuBase, PaieForm owner) : base(owner)
    {
      // The designer-built controls must exist before Init binds data sources to the grids.
      InitializeComponent();
      _dadsuBase = dadsuBase;
    }

    #endregion

    #region Propriété publique

    /// <summary>
    /// Built from the working copy, so it reflects every change made in the dialog; Init must have
    /// run with a non-null grid first.
    /// </summary>
    public UbiList<GridColumn> ResultSelection { get { return UbiList<GridColumn>.Convert(_gridResult.GridColumns); } }
    #endregion

    #region Méthodes publiques

    /// <summary>
    /// Must be called before the dialog is shown. Cloning the grid means edits never touch the
    /// caller's grid; the caller only sees them through ResultSelection.
    /// </summary>
    public void Init(Grid grid)
    {
      // With a null grid both grid fields stay null, so the later handlers that use them cannot
      // work.
      if (grid == null)
      {
        return;
      }
      _gridOrigin= grid;
      _gridResult = grid.Clone();
      _gridColumnsSelection.DataSource = _gridResult.GridColumns;
      // The available tree is only bound when a root group exists; otherwise the left grid keeps
      // no data source.
      SxxGroupe  groupRoot = grid.GetRootGroup(_dadsuBase);
      if (groupRoot != null)
      {
        _allAvailableSxxItems = groupRoot.Enfants;
        _filterAvailableColumns(groupRoot);
        _gridAvailableColumns.DataSource = _availableFilteredSxxItemList;
      }
      // Clears the designer placeholder text of the message label.
      _lbErrorMessage.Text = "";
      if (_dsnBase != null)
      {
        Text = "Choix des données DSN";
      }
      _initCmdButtons();
    }

    /// <summary>
    /// Builds _availableFilteredSxxItemList from the root's children. A top-level data item already
    /// in the result is skipped. A top-level group is replaced by a filtered copy and kept only if
    /// that copy still has children, so a fully selected group vanishes from the tree.
    /// </summary>
    private void _filterAvailableColumns(SxxGroupe groupRoot)
    {
      List<SxxBase> availableFilteredSxxItemList = new List<SxxBase>();
      foreach (SxxBase item in _allAvailableSxxItems)
      {
        // S21.G00.11 et S21.G00.30 ne sont pas pris en compte en même temps
        if (groupRoot.Numero == "S21.G00.11" && item.Numero == "S21.G00.30")
        {
          continue;
        }
        // Uses _gridResult, so Init must have set it before filtering.
        if (_columnAlreadySelected(item.Numero, _gridResult))
        {
          continue;
        }

        // On filtre le sous groupe afin de ne pas afficher dans l'arborescence des groupes ou données déjà selectionnés
        SxxBase filteredItem = _cloneAndFilterSxxGroupe(item);

        // Only top-level groups left empty are dropped here; empty nested groups produced by the
        // recursive copy are still kept.
        if (filteredItem is SxxDonnee || ((filteredItem is SxxGroupe) && ((SxxGroupe)filteredItem).Enfants.Count > 0))
        {
          availableFilteredSxxItemList.Add(filteredItem);
        }
      }

      _availableFilteredSxxItemList = availableFilteredSxxItemList;
    }

    /// <summary>
    /// Returns a new SxxGroupe holding the data children not yet in _gridResult plus filtered
    /// copies of every sub-group, recursively; data items are returned as the same objects. Only
    /// Nom, NomTable, Numero and Enfants are carried onto the copy.
    /// </summary>
    private SxxBase _cloneAndFilterSxxGroupe(SxxBase sxxBase2Clone)
    {
      if (sxxBase2Clone is SxxGroupe)
      {
        // Il ne faut pas on peut modifier les enfants de l'objet SxxGroupe passé en paramètre.
        // On va clonner ce groupe que l'on renverra avec les enfants non déjà existants dans la grille active.
        SxxGroupe group = new SxxGroupe();
        List<SxxBase> enfants = new List<SxxBase>();
        foreach (SxxBase sxxEnfant in sxxBase2Clone.Enfants)
        {
          if (sxxEnfant is SxxDonnee && !_columnAlreadySelected(sxxEnfant.Numero, _gridResult))
          {
            enfants.Add(sxxEnfant);
          }
          else if (sxxEnfant is SxxGroupe)
          {
            enfants.Add(_cloneAndFilterSxxGroupe(sxxEnfant));
          }
        }
        group.Enfants.InsertRange(0, enfants);
        group.Nom = sxxBase2Clone.Nom;
        group.NomTable = sxxBase2Clone.NomTable;
        group.Numero = sxxBase2Clone.Numero;
        return group;
      }
      return sxxBase2Clone;
    }

    #endregion

    #region Gestion des événements

    /// <summary>
    /// Position -1 appends the added columns at the end of the selected list.
    /// </summary>
    private void _btAddColumn_Click(object sender, EventArgs e)
    {
      _addSelectedColumns(-1);
    }

    private void _gridAvailableColumns_RowDoubleClick(object sender, RowActionEventArgs e)
    {
      _addSelectedColumns(-1);
    }

    private void _btRemoveColumn_Click(object sender, EventArgs e)
    {
      _removeSelectedColumns();
    }

    private void _gridColumnsSelection_RowDoubleClick(object sender, RowActionEventArgs e)
    {
      _removeSelectedColumns();
    }

    private void _TSMItemRemove_Click(object sender, EventArgs e)
    {
      _removeSelectedColumns();
    }

    /// <summary>
    /// Queues every record row of the selected view whose GridColumn has an empty Property, then
    /// removes them in one batch so mandatory checks and refreshes run once.
    /// </summary>
    private void _TSMItemRemoveAll_Click(object sender, EventArgs e)
    {
      var rowToRemoveList = new List<GridEXRow>();
      foreach (GridEXRow row in _gridColumnsSelection.GetRows())
      {
        if (row.RowType != RowType.Record) continue;
        var gridColumn = row.DataRow as GridColumn;
        if (gridColumn != null && string.IsNullOrEmpty(gridColumn.Property))
        {
          rowToRemoveList.Add(row);
        }
      }
      _removeSelectedColumns(rowToRemoveList);
    }

    private void _removeSelectedColumns()
    {
      _removeSelectedColumns(null);
    }

    /// <summary>
    /// With no list given, the record rows currently selected in the right-hand grid are used.
    /// </summary>
    private void _removeSelectedColumns(List<GridEXRow> selectedList)
    {
      if (selectedList == null)
      {
        selectedList = new List<GridEXRow>();
        foreach (GridEXSelectedItem row in _gridColumnsSelection.SelectedItems)
        {
          if (row.RowType == RowType.Record)
          {
            selectedList.Add(row.GetRow());
          }
        }
      }

      int nbRemoved = 0;
      for (int i=0; i < selectedList.Count; i++)
      {
        if (_removeColumn(selectedList[i]))
        {
          nbRemoved++;
        }
      }

      // A second pass retries every row when some were refused, because removing the other columns
      // in the first pass can make a guarded column removable; for example S40.G01.00.001 is
      // refused while another S40 column remains but is accepted once that column has gone.
      if (nbRemoved < selectedList.Count)
      {
        for (int i=0; i < selectedList.Count; i++)
        {
          if (_removeColumn(selectedList[i]))
          {
            nbRemoved++;
          }
        }
      }

      // Cardinalities and the available tree are only rebuilt when at least one column actually
      // left the grid.
      if (nbRemoved > 0)
      {
        _gridResult.BuildCardinalitesList(_dadsuBase);
        _refreshColAvailableDataGrid();
      }
    }

    /// <summary>
    /// Returns false for rows without data and for columns _canRemoveColumn keeps; otherwise the
    /// column is taken out of the working grid and its row out of the view.
    /// </summary>
    private bool _removeColumn(GridEXRow rowToRemove)
    {
      if (rowToRemove == null ||
        rowToRemove.DataRow == null)
      {
        return false;
      }
      // Every attempt clears the message first, so after a batch only the last refusal is shown.
      _lbErrorMessage.Text = "";
      GridColumn gridColToRemove = (GridColumn)rowToRemove.DataRow;
      if (!_canRemoveColumn(gridColToRemove))
      {
        _printInfoMessage("La colonne " + gridColToRemove.Label + " est obligatoire.");
        return false;
      }
      _gridResult.GridColumns.Remove(gridColToRemove);
      rowToRemove.Delete();
      return true;
    }

    private void _printErrorMessage(string text)
    {
      _lbErrorMessage.ForeColor = Color.Maroon;
      _lbErrorMessage.Text = text;
    }

    private void _printInfoMessage(string text)
    {
      _lbErrorMessage.ForeColor = SystemColors.ControlText;
      _lbErrorMessage.Text = text;
    }

    /// <summary>
    /// position is the insertion index in the selected list, or -1 to append. Columns are added to
    /// a clone of the working grid. The clone replaces _gridResult only when the last processed
    /// item added columns, so a refused cardinality check (-1) leaves the working grid as it was.
    /// </summary>
    private void _addSelectedColumns(int position)
    {
      _lbErrorMessage.Text = "";
      int nbAdded = 0;
      // Sauvegarde de la grille avant modification afin de pouvoir restaurer si besoin.
      Grid gridResultSave = _gridResult.Clone();
      if (_gridAvailableColumns.SelectedItems.Count > 0)
      {
        foreach (GridEXSelectedItem item in _gridAvailableColumns.SelectedItems)
        {
          if (item.RowType == RowType.Record)
          {
            nbAdded = _addColumnFromRow(item.GetRow(), position, gridResultSave);
            // When inserting at a given index, the index moves past each added item so that
            // several items keep their order.
            if (nbAdded > 0 && position >= 0)
            {
              position++;
            }
            else if (nbAdded == -1)
              break;
          }
        }
      }
      // nbAdded holds the result for the last processed item only; the available grid is
      // single-selection, so at most one record row is processed here.
      if (nbAdded > 0)
      {
        _gridResult = gridResultSave;
        _refreshColSelectionDataGrid();
        // The added rows, including key columns injected by the mandatory checks, are removed from
        // the available tree without rebuilding it.
        if (_lastRowSelectedInAvailableCols.Count > 0)
        {
          for (int i = 0; i < _lastRowSelectedInAvailableCols.Count; i++)
          {
            _lastRowSelectedInAvailableCols[i].Delete();
          }
        }
        _moveSelectionToTheBestPlace();
      }
      _lastRowSelectedInAvailableCols.Clear();
    }

    /// <summary>
    /// Resetting DataSource to null before rebinding forces the grid to re-read the list. The
    /// cursor then goes to the last insert position, clamped to the last row; for example, 4 rows
    /// and a stored position of 6 become 3.
    /// </summary>
    private void _refreshColSelectionDataGrid()
    {
      _gridColumnsSelection.DataSource = null;
      _gridColumnsSelection.DataSource = _gridResult.GridColumns;
      if (_lastPositionOfInsertOrRemove >= 0)
      {
        if (_lastPositionOfInsertOrRemove >= _gridColumnsSelection.RowCount)
        {
          _lastPositionOfInsertOrRemove = _gridColumnsSelection.RowCount - 1;
        }
        _gridColumnsSelection.MoveToRowIndex(_lastPositionOfInsertOrRemove);
      }
    }

    /// <summary>
    /// Rebuilds the available tree after removals. It records which groups were expanded and where
    /// the cursor was, recomputes the filtered tree from the original grid's root group, rebinds
    /// it, re-expands rows whose Numero matches a recorded group, and moves the cursor back near
    /// its old place.
    /// </summary>
    private void _refreshColAvailableDataGrid()
    {
      List<SxxBase> expandedRows = new List<SxxBase>();
      _getExpandedRows(expandedRows, _gridAvailableColumns.GetRows());
      _setSelectionToTheBestPlace(_gridAvailableColumns.CurrentRow);
      SxxGroupe  groupRoot = _gridOrigin.GetRootGroup(_dadsuBase);
      _allAvailableSxxItems = groupRoot.Enfants;
      _filterAvailableColumns(groupRoot);
      _gridAvailableColumns.DataSource = null;
      _gridAvailableColumns.DataSource = _availableFilteredSxxItemList;
      foreach (GridEXRow row in _gridAvailableColumns.GetRows())
      {
        if (row.DataRow != null)
        {
          SxxBase sxxBase = (SxxBase)row.DataRow;
          if (expandedRows.Exists(sxx => sxxBase.Numero == sxx.Numero))
          {
            row.Expanded = true;
          }
        }
      }
      _moveSelectionToTheBestPlace();
    }

    /// <summary>
    /// Falls back to the current row when given null. For a group row that is not first, it
    /// remembers the row above it: that row's group, or the parent of a data item, becomes the
    /// fallback target.
    /// </summary>
    private void _setSelectionToTheBestPlace(GridEXRow lastRowSelected)
    {
      if (lastRowSelected == null)
      {
        lastRowSelected = _gridAvailableColumns.CurrentRow;
      }
      _siblingGroupOfLastSelected = null;
      if (lastRowSelected != null && lastRowSelected.Position > 0
        && lastRowSelected.DataRow is SxxGroupe)
      {
        var row = _gridAvailableColumns.GetRow(lastRowSelected.Position - 1);
        if (row.DataRow is SxxGroupe)
          _siblingGroupOfLastSelected = (SxxGroupe)row.DataRow;
        else if (row.DataRow is SxxDonnee)
          _siblingGroupOfLastSelected = ((SxxDonnee)row.DataRow).Parent;
      }
      // Data rows are assumed to hold SxxBase items; the cast would fail otherwise.
      _lastItemSelectedInAvailableCol = lastRowSelected != null ? (SxxBase)lastRowSelected.DataRow : null;
    }

    /// <summary>
    /// For a data item the cursor goes to its parent group, which may still be in the tree. For a
    /// group it goes to the remembered sibling, since the group itself may have been filtered out.
    /// Nothing moves when no match is found.
    /// </summary>
    private void _moveSelectionToTheBestPlace()
    {
      if (_lastItemSelectedInAvailableCol != null)
      {
        string numero = _lastItemSelectedInAvailableCol.Numero;
        GridEXRow rowFounded = null;
        if (_lastItemSelectedInAvailableCol is SxxDonnee)
        {
          numero = _lastItemSelectedInAvailableCol.Parent.Numero;
          rowFounded = _findRowInAvailableGridFrom(numero, _gridAvailableColumns.GetRows());
        }
        else if (_siblingGroupOfLastSelected != null)
        {
          rowFounded = _findRowInAvailableGridFrom(_siblingGroupOfLastSelected.Numero, _gridAvailableColumns.GetRows());
        }

        if (rowFounded != null)
        {
          _gridAvailableColumns.MoveTo(rowFounded);
        }
      }
    }

    /// <summary>
    /// Collects the items of expanded rows and descends only into expanded rows, because collapsed
    /// descendants have no visible state to restore.
    /// </summary>
    private void _getExpandedRows(List<SxxBase> expandedGroups, GridEXRow[] rows)
    {
      foreach (GridEXRow row in rows)
      {
        if (row.Expanded && row.DataRow != null)
        {
          expandedGroups.Add((SxxBase)row.DataRow);
          if (row.Children > 0)
          {
            _getExpandedRows(expandedGroups, row.GetChildRows());
          }
        }
      }
    }


    /// <summary>
    /// Ajout de la colonne correspondant à la ligne rowContent2Add.
    /// </summary>
    /// <param name="rowContent2Add">Ligne à ajouter.</param>
    /// <param name="position">Position d'insertion, -1 : ajout à la fin.</param>
    private int _addColumnFromRow(GridEXRow rowContent2Add, int position, Grid gridResult)
    {
      // Returns the number of columns added for this row and its descendants, or -1 as soon as any
      // descendant fails the cardinality check, which aborts the whole add.
      int nbAdded = 0;
      if (rowContent2Add.DataRow == null)
        return nbAdded;

      SxxBase sxxItem = (SxxBase) rowContent2Add.DataRow;
      if (sxxItem is SxxGroupe)
      {
        // Pour chaque enfant, on appele cette sous procédure récursive
        foreach (GridEXRow rowContent2AddChild in rowContent2Add.GetChildRows())
        {
          int result = _addColumnFromRow(rowContent2AddChild, position, gridResult);
          if (result == -1)
            return result;
          nbAdded += result;
        }

      }
      else if (sxxItem is SxxDonnee)
      {
        int result = _addColumnIfNew(sxxItem, position, gridResult);
        if (result == -1)
          return result;
        nbAdded += result;
      }

      // Cas de la fin de récusivité (feuille de l'arbrescence non groupe)
      if (nbAdded > 0)
      {
        // Both groups and leaves that added something are recorded, so they can be deleted from
        // the available tree once the add is kept.
        _lastRowSelectedInAvailableCols.Add(rowContent2Add);
        _setSelectionToTheBestPlace(rowContent2Add);
      }
      return nbAdded;
    }

    /// <summary>
    /// Ajoute la colonne si elle n'existe pas déjà.
    /// </summary>
    /// <param name="rowContent2Add">Ligne ou enfant pour ajout de la colonnr.</param>
    /// <param name="position">Position d'insertion, -1 : ajout à la fin.</param>
    private int _addColumnIfNew(SxxBase sxxItem, int position, Grid gridResult)
    {
      // Returns 1 when the column is added, 0 when it was already present (with an info message),
      // and -1 when the cardinality check refuses it.
      int nbAdded = 0;
      bool existe = _columnAlreadySelected(sxxItem.Numero, gridResult);

      // The column is built even when it already exists, because its label is needed for the
      // message.
      GridColumn gridCol2add = new GridColumn(null);
      gridCol2add.Numero = sxxItem.Numero;
      gridCol2add.Label = sxxItem.LibelleCourt;

      if (!existe)
      {
        if (_checkIfCardinaliteOK(sxxItem, gridResult))
        {
          if (position >= 0)
          {
            gridResult.GridColumns.Insert(position, gridCol2add);
            _lastPositionOfInsertOrRemove = position;
          }
          else
          {
            gridResult.GridColumns.Add(gridCol2add);
            _lastPositionOfInsertOrRemove = gridResult.GridColumns.Count - 1;
          }
          nbAdded++;
          // Cardinalities are rebuilt right after each insert so that the next item's cardinality
          // check and the mandatory checks see the new column.
          gridResult.BuildCardinalitesList(_dadsuBase);
          if (_dsnBase != null)
          {
            _checkDsnMandatoryColumns(sxxItem, gridResult);
          }
          else
          {
            _checkS40S60AndAddMandatoryColumns(sxxItem, gridResult);
          }
        }
        else
        {
          return -1;
        }
      }
      else
      {
        _printInfoMessage("La colonne " + gridCol2add.Label + " est déjà dans la liste.");
      }
      return nbAdded;
    }

    /// <summary>
    /// Decides whether a selected column may leave the grid. A mandatory column without Numero is
    /// always kept. The S40 date pair stays while any other non-mandatory S40 column, or a column
    /// under an S40 group, remains. The S60 pair stays while any non-mandatory column starting with
    /// S60 remains. In DSN mode a mandatory column stays while its group has other columns. In
    /// every other case, only non-mandatory columns can be removed.
    /// </summary>
    private bool _canRemoveColumn(GridColumn gridColumn2Remove)
    {
      // cas des deux lignes S40.G01.00.001 et S40.G01.00.003 obligatoires ajoutées par soft
      // Si elles sont imposées, il faut que qu'il ne reste plus de colonne en rapport avec S40
      if (string.IsNullOrEmpty(gridColumn2Remove.Numero) && gridColumn2Remove.MandatoryInEdition)
      {
        return false;
      }
      if (gridColumn2Remove.Numero == "S40.G01.00.001" || gridColumn2Remove.Numero == "S40.G01.00.003")
      {
        foreach (GridColumn gridColumn in _gridResult.GridColumns)
        {
          if(gridColumn.MandatoryInEdition || string.IsNullOrEmpty(gridColumn.Numero))
          {
            continue;
          }
          if (gridColumn.Numero.StartsWith("S40")
            || _isThereNumeroGroupeInParents(gridColumn.GetSxxBase(_dadsuBase), _gridResult, "S40"))
          {
            return false;
          }
        }
        return true;
      }
      if (gridColumn2Remove.Numero == "S60.G05.00.002" || gridColumn2Remove.Numero == "S60.G05.00.003")
      {
        foreach (GridColumn gridColumn in _gridResult.GridColumns)
        {
          if(gridColumn.MandatoryInEdition || string.IsNullOrEmpty(gridColumn.Numero))
          {
            continue;
          }
          if (gridColumn.Numero.StartsWith("S60"))
          {
            return false;
          }
        }
        return true;
      }
      // The group is the first ten characters of the number; for example S21.G00.40.001 gives
      // S21.G00.40.
      if(_dsnBase != null && gridColumn2Remove.MandatoryInEdition && !string.IsNullOrEmpty(gridColumn2Remove.Numero))
      {
        return _canRemoveMandatoryColumn(_gridResult, gridColumn2Remove.Numero.Substring(0, 10));
      }
      return !gridColumn2Remove.MandatoryInEdition;
    }

    /// <summary>
    /// Returns false as soon as a non-mandatory column with a number starts with the group number
    /// or has that group among its ancestors below the grid's own group.
    /// </summary>
    private bool _canRemoveMandatoryColumn(Grid grid, string groupeNumero)
    {
      foreach (GridColumn gridColumn in grid.GridColumns)
      {
        if(gridColumn.MandatoryInEdition || string.IsNullOrEmpty(gridColumn.Numero))
        {
          continue;
        }
        if (gridColumn.Numero.StartsWith(groupeNumero)
            || _isThereNumeroGroupeInParents(gridColumn.GetSxxBase(_dadsuBase), grid, groupeNumero))
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Walks up the parent chain from the item and returns true at the first number starting with
    /// numero. The walk stops, returning false, at any item whose number starts with the grid's
    /// Group, so ancestors above the grid's own level are never reached.
    /// </summary>
    private bool _isThereNumeroGroupeInParents(SxxBase sxxItem, Grid gridResult, string numero)
    {
      if (sxxItem == null)
      {
        return false;
      }
      if (sxxItem.Numero.StartsWith(numero))
      {
        return true;
      }
      if (sxxItem.Numero.StartsWith(gridResult.Group))
      {
        return false;
      }
      if (!sxxItem.Parent.Numero.StartsWith(gridResult.Group)
          && _isThereNumeroGroupeInParents(sxxItem.Parent, gridResult, numero))
      {
        return true;
      }
      return false;
    }


    #endregion

    /// <summary>
    /// Vérifie les groupes S40 et S60 des rubriques à sélectionner et propose les lignes obligatorie
    /// S40.G01.00.001 Date de début de vérification.
    /// S40.G01.00.003 Date de fin d'activité pour les artistes.
    /// S60.G01.00.005 date de reprise d'activéité après arrêt
    /// </summary>
    /// <param name="sxxItem">Element correspond au numero de la rubrique</param>
    private void _checkS40S60AndAddMandatoryColumns(SxxBase sxxItem, Grid gridResult)
    {
      // An item under an S40 group pulls in the default activity-date columns; an item whose own
      // number starts with S60 pulls in the default inactivity-date columns.
      if (_isThereNumeroGroupeInParents(sxxItem, gridResult, "S40"))
      {
        Grid defaultGrid = GridDonneeHelper.GetDefaultGrid(MainImportHelper.ClassToImport.ActiviteEtInactivite);
        string message = "Dates d'activités obligatoires ajoutées";
        _completeGridWithMandatoryColumns(defaultGrid, message, gridResult);
      }
      else if (sxxItem.Numero.StartsWith("S60"))
      {
        Grid defaultGrid = GridDonneeHelper.GetDefaultGrid(MainImportHelper.ClassToImport.ArretDeTravail);
        string message = "Dates d'inactivité ajoutées";
        _completeGridWithMandatoryColumns(defaultGrid, message, gridResult);
      }
    }

    /// <summary>
    /// Uses the same upward walk as _isThereNumeroGroupeInParents, with the group number fixed to
    /// S21.G00.40.
    /// </summary>
    private bool _isThereDsnContratTravailInParents(SxxBase sxxItem, Grid gridResult)
    {
      if (sxxItem == null)
      {
        return false;
      }
      if (sxxItem.Numero.StartsWith("S21.G00.40"))
      {
        return true;
      }
      if (sxxItem.Numero.StartsWith(gridResult.Group))
      {
        return false;
      }
      if (!sxxItem.Parent.Numero.StartsWith(gridResult.Group)
          && _isThereDsnContratTravailInParents(sxxItem.Parent, gridResult))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Climbs from the item's group (or from the item itself when it is a group) up to the root.
    /// Each level's key rubriques are inserted at the front, so the outermost group's keys come
    /// first. Keys found in the full tree become Mandatory columns, which are then merged into the
    /// grid.
    /// </summary>
    private void _checkDsnMandatoryColumns(SxxBase sxxItem, Grid gridResult)
    {
      SxxGroupe groupRoot = _gridOrigin.GetRootGroup(_dadsuBase);
      SxxGroupe parent = sxxItem as SxxGroupe;
      if (parent == null)
      {
        parent = sxxItem.Parent;
      }
      List<string> rubriquesAForcer = new List<string>();
      while (parent.Numero != groupRoot.Numero)
      {
        List<string> rubriques = parent.GetRubriquesCle(_dadsuBase);
        rubriquesAForcer.InsertRange(0, rubriques);
        parent = parent.Parent;
      }
      Grid defaultGrid = new Grid(null);
      foreach (string numero in rubriquesAForcer)
      {
        SxxBase fundSxxBase = _findSxxItem(_allAvailableSxxItems, numero);
        if (fundSxxBase != null)
        {
          GridColumn gridColumn = new GridColumn(null);
          gridColumn.Numero = fundSxxBase.Numero;
          gridColumn.Label = fundSxxBase.LibelleCourt;
          gridColumn.Mandatory = true;
          defaultGrid.GridColumns.Add(gridColumn);
        }
      }

      string message = "Rubriques clés ajoutées";
      _completeGridWithMandatoryColumns(defaultGrid, message, gridResult);

    }

    /// <summary>
    /// Depth-first search by exact Numero through the items and all nested groups; returns null
    /// when nothing matches.
    /// </summary>
    private SxxBase _findSxxItem(List<SxxBase> sxxItems, string numero)
    {
      foreach (SxxBase item in sxxItems)
      {
        if (item.Numero == numero)
        {
          return item;
        }
        SxxGroupe group = item as SxxGroupe;
        if (group != null)
        {
          SxxBase itemFounded = _findSxxItem(group.Enfants, numero);
          if (itemFounded != null)
          {
            return itemFounded;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// For each forced column with a number, an existing MandatoryInEdition copy is kept as is. Any
    /// other existing copy is removed, and the forced column is inserted just after the leading run
    /// of MandatoryInEdition columns; for example, with [M1, M2, X] it goes to index 2.
    /// </summary>
    private void _completeGridWithMandatoryColumns(Grid defaultGrid, string message, Grid gridResult)
    {
      foreach (GridColumn gridColumnForced in defaultGrid.GridColumns)
      {
        if (string.IsNullOrEmpty(gridColumnForced.Numero))
        {
          continue;
        }
        GridColumn gridColumnAlreadyIn = (GridColumn)gridResult.GridColumns.FirstElementSuchThat("Numero=" + UbiString.Quote(gridColumnForced.Numero));
        if (gridColumnAlreadyIn != null)
        {
          if (gridColumnAlreadyIn.MandatoryInEdition)
          {
            continue;
          }
          gridResult.GridColumns.Remove(gridColumnAlreadyIn);
        }
        int index = 0;
        foreach (GridColumn gridColumn in gridResult.GridColumns)
        {
          if (gridColumn.MandatoryInEdition)
          {
            index++;
            continue;
          }
          break;
        }
        gridResult.GridColumns.Insert(index, gridColumnForced);
        // The matching row in the available tree is queued, so it is deleted from that tree along
        // with the user's own selection.
        GridEXRow gridRow = _findRowInAvailableGridFrom(gridColumnForced);
        if (gridRow != null)
        {
          _lastRowSelectedInAvailableCols.Add(gridRow);
        }
        _printInfoMessage(message);
      }
    }

    private GridEXRow _findRowInAvailableGridFrom(GridColumn gridColumn2Search)
    {
      return _findRowInAvailableGridFrom(gridColumn2Search.Numero, _gridAvailableColumns.GetRows());
    }


    /// <summary>
    /// Depth-first search of the available grid rows by Numero, including child rows; an empty
    /// number never matches, but the search still descends.
    /// </summary>
    private GridEXRow _findRowInAvailableGridFrom(string numero2Search, GridEXRow[] rows)
    {
      foreach (GridEXRow row in rows)
      {
        if (row.DataRow != null)
        {
          SxxBase sxxItem = (SxxBase)row.DataRow;
          if (!string.IsNullOrEmpty(numero2Search) && sxxItem.Numero == numero2Search)
          {
            return row;
          }
          if (row.Children > 0)
          {
            GridEXRow founded = _findRowInAvailableGridFrom(numero2Search, row.GetChildRows());
            if (founded != null)
            {
              return founded;
            }
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Allows at most one multiple-cardinality subgroup per grid. The nearest such ancestor of the
    /// item is compared with the group the grid is already linked to. The item is refused when they
    /// differ and the linked group's own ancestor is not the item's group. The one exception is a
    /// child of the linked S40.G01.00 group.
    /// </summary>
    private bool _checkIfCardinaliteOK(SxxBase sxxItem2Check, Grid gridResult)
    {
      SxxGroupe groupeParent = null;
      if (sxxItem2Check is SxxGroupe)
      {
        groupeParent = (SxxGroupe)sxxItem2Check;
      }
      else
      {
        groupeParent = sxxItem2Check.Parent;
      }
      SxxGroupe parentWithMultipleCardinality = GridHelper.ParentWithMultipleCardinality(groupeParent, gridResult, _dadsuBase);

      if (parentWithMultipleCardinality != null && gridResult.GroupLinkedToMultipleCardinality != null)
      {
        SxxGroupe parentWithMultipleCardinality2 = GridHelper.ParentWithMultipleCardinality(
          gridResult.GroupLinkedToMultipleCardinality.Parent, gridResult, _dadsuBase);
        if ((gridResult.GroupLinkedToMultipleCardinality != parentWithMultipleCardinality)
          && (parentWithMultipleCardinality2 != groupeParent))
        {
          if (gridResult.GroupLinkedToMultipleCardinality.Numero == "S40.G01.00" && parentWithMultipleCardinality.Parent == gridResult.GroupLinkedToMultipleCardinality)
          {
            return true;
          }
          string message = string.Format("Un seul sous-groupe à cardinalité multiple est autorisé dans une même grille. Le sous-groupe '{1}' empêche l'insertion du sous-groupe '{0}'.", groupeParent.Numero, gridResult.GroupLinkedToMultipleCardinality.Numero);
          // When exactly one group is selected and it is the parent of the conflicting group, the
          // message instead says that the selected group holds several multiple-cardinality
          // subgroups.
          if (_gridAvailableColumns.SelectedItems.Count == 1)
          {
            GridEXRow gridexrow = _gridAvailableColumns.SelectedItems[0].GetRow();
            if (gridexrow.DataRow != null)
            {
              var gridexParentWithMultipleCardinality = gridexrow.DataRow as SxxGroupe;
              if (groupeParent != null && gridexParentWithMultipleCardinality != null && groupeParent.Numero != gridexParentWithMultipleCardinality.Numero && groupeParent.Parent.Numero == gridexParentWithMultipleCardinality.Numero)
              {
                message = "L’insertion du sous-groupe '" + gridexParentWithMultipleCardinality.Numero + "' est impossible car il est composé de plusieurs sous-groupes à cardinalité multiple.";
              }
            }
          }
          _printErrorMessage(message);
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Linear scan by Numero; null entries are skipped, and a null numero matches any column whose
    /// Numero is null.
    /// </summary>
    private bool _columnAlreadySelected(string numero, Grid gridResult)
    {
      bool founded = false;
      // On test si la colonne n'a pas déjà été ajoutée.
      foreach (
          GridColumn gridColumnExisted in gridResult.GridColumns)
      {
        if (gridColumnExisted != null && gridColumnExisted.Numero == numero)
        {
          founded = true;
          break;
        }
      }
      return founded;
    }

    /// <summary>
    /// Dragging from the selected view carries the GridColumn itself; its drop handlers use this
    /// type to tell a reorder from an add.
    /// </summary>
    private void _gridColumnsSelection_MouseMove(object sender, MouseEventArgs e)
    {
      if ((e.Button == MouseButtons.Left && _gridColumnsSelection.CurrentRow != null
           && _gridColumnsSelection.CurrentRow.DataRow != null))
      {
        _gridColumnsSelection.DoDragDrop(new DataObject(_gridColumnsSelection.CurrentRow.DataRow), DragDropEffects.Copy);
      }
    }

    private void _gridColumnsSelection_MouseDown(object sender, MouseEventArgs e)
    {
    }

    private void _gridColumnsSelection_DragLeave(object sender, EventArgs e)
    {

    }

    private void _gridColumnsSelection_KeyDown(object sender, KeyEventArgs e)
    {
      // Suppression d'une ligne avec la touche Suppr.
      if (e.KeyValue == 46)
      {
        _removeSelectedColumns();
      }
      // Copier dans le presse papier le libéle d'une donnée (Ctrl+c)
      if (e.Control && e.KeyCode == Keys.C)
      {
        if (_gridColumnsSelection.CurrentRow != null && _gridColumnsSelection.CurrentRow.DataRow != null)
        {
          GridColumn gridColumn = (GridColumn)_gridColumnsSelection.CurrentRow.DataRow;
          Clipboard.SetDataObject(new DataObject(DataFormats.StringFormat, gridColumn.Label), true);
        }

      }
    }

    /// <summary>
    /// A GridColumn payload comes from the selected view and reorders columns relative to the row
    /// under the cursor. Any other payload comes from the available tree and is added at the drop
    /// row's index, or appended when dropped below the rows.
    /// </summary>
    private void _gridColumnsSelection_DragDrop(object sender, DragEventArgs e)
    {
      GridColumn gridColumn = (GridColumn)e.Data.GetData(typeof(GridColumn));
      if (gridColumn != null)
      {
        GridEXRow gridCol1 = GridHelper.FindRowFromGrid(e.X, e.Y, _gridColumnsSelection);
        if (gridCol1 != null)
        {
          if (_gridColumnsSelection.SelectedItems.Count > 1)
          {
            _moveGridColumns(gridCol1, _gridColumnsSelection.SelectedItems);
            _gridColumnsSelection.MoveToRowIndex(gridCol1.Position);
          }
          else
          {
            _moveGridColumn((GridColumn)gridCol1.DataRow, gridColumn);
            _gridColumnsSelection.MoveToRowIndex(gridCol1.Position);
          }
        }
      }
      else
      {
        GridEXRow gridCol1 = GridHelper.FindRowFromGrid(e.X, e.Y, _gridColumnsSelection);
        int position = -1;
        if( gridCol1 != null )
        {
          position = gridCol1.Position;
        }
        _addSelectedColumns(position);
      }
    }

    /// <summary>
    /// With several rows selected the cursor is not moved, because moving it would replace the
    /// multi-selection that will be dragged.
    /// </summary>
    private void _gridColumnsSelection_DragOver(object sender, DragEventArgs e)
    {
      e.Effect = DragDropEffects.Copy | DragDropEffects.Scroll;
      if (_gridColumnsSelection.SelectedItems.Count > 1)
      {
        return;
      }
      GridEXRow gridCol1 = GridHelper.FindRowFromGrid(e.X, e.Y, _gridColumnsSelection);
      if (gridCol1 != null)
      {
        _gridColumnsSelection.MoveTo(gridCol1);
        _gridColumnsSelection.Select();
      }
    }

    /// <summary>
    /// Dragging from the available tree carries the SxxBase item, which the selected view treats as
    /// an add.
    /// </summary>
    private void _gridAvailableColumns_MouseMove(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Left &&
        _gridAvailableColumns.CurrentRow != null && _gridAvailableColumns.CurrentRow.DataRow != null)
      {
        _gridAvailableColumns.DoDragDrop(new DataObject(_gridAvailableColumns.CurrentRow.DataRow), DragDropEffects.Copy);
      }
    }

    private void _gridAvailableColumns_DragOver(object sender, DragEventArgs e)
    {
      e.Effect = DragDropEffects.Copy | DragDropEffects.Scroll;
    }

    private void _gridAvailableColumns_MouseDown(object sender, MouseEventArgs e)
    {

    }

    /// <summary>
    /// Only a GridColumn payload, which means a drag started in the selected view, removes the
    /// selected columns.
    /// </summary>
    private void _gridAvailableColumns_DragDrop(object sender, DragEventArgs e)
    {
      GridColumn gridColumn = (GridColumn)e.Data.GetData(typeof(GridColumn));
      if (gridColumn != null)
      {
          _removeSelectedColumns();
      }
    }

    private void _gridAvailableColumns_KeyDown(object sender, KeyEventArgs e)
    {
      if (_gridAvailableColumns.CurrentRow == null || _gridAvailableColumns.CurrentRow.DataRow == null)
      {
        return;
      }
      SxxBase sxxBase = (SxxBase)_gridAvailableColumns.CurrentRow.DataRow;
      if (e.Control && e.KeyCode == Keys.C)
      {
        Clipboard.SetDataObject(new DataObject(DataFormats.StringFormat, sxxBase.NumeroEtNom), true);
      }
    }

    private void _gridAvailableColumns_SelectionChanged(object sender, EventArgs e)
    {
      _initCmdButtons();
    }

    /// <summary>
    /// Up is enabled unless the current row is first, Down unless it is last; Remove needs a
    /// current selected row and Add a current available row.
    /// </summary>
    private void _initCmdButtons()
    {
      _btUp.Enabled = _gridColumnsSelection.CurrentRow != null && _gridColumnsSelection.CurrentRow.Position > 0;
      _btDown.Enabled = _gridColumnsSelection.CurrentRow != null && _gridColumnsSelection.CurrentRow.Position < (_gridColumnsSelection.GetRows().Length - 1);
      _btRemoveColumn.Enabled = _gridColumnsSelection.CurrentRow != null;
      _btAddColumn.Enabled = _gridAvailableColumns.CurrentRow != null;
    }

    /// <summary>
    /// Removes the current column and reinserts it one place higher or lower. The list is then
    /// copied into a new UbiList and rebound, so the grid picks up the new order, and the cursor
    /// follows the moved column.
    /// </summary>
    private void _moveUpDown(bool upMove)
    {
      if (_gridColumnsSelection.CurrentRow == null || _gridColumnsSelection.CurrentRow.DataRow == null)
      {
        return;
      }
      if (upMove && _gridColumnsSelection.CurrentRow.Position == 0)
      {
        return;
      }

      GridColumn gcSelected = (GridColumn)_gridColumnsSelection.CurrentRow.DataRow;
      _gridResult.GridColumns.Remove(gcSelected);
      var index = upMove ? _gridColumnsSelection.CurrentRow.Position - 1 : _gridColumnsSelection.CurrentRow.Position + 1;
      _gridResult.GridColumns.Insert(index, gcSelected);
      UbiList<GridColumn> gridColumns = new UbiList<GridColumn>();
      gridColumns.FillFrom(_gridResult.GridColumns);
      _gridResult.GridColumns = gridColumns;
      _gridColumnsSelection.DataSource = gridColumns;
      _gridColumnsSelection.MoveToRowIndex(index);
    }

    /// <summary>
    /// Déplacement des lignes sélectionnées colonnes selon la nouvelle position
    /// </summary>
    /// <param name="gridCol1Target">Nouveau colonne de déplacement</param>
    /// <param name="items">Item coonien sélectionnée colonnes</param>
    private void _moveGridColumns(GridEXRow gridCol1Target, GridEXSelectedItemCollection items)
    {
      // The selected columns are collected before any move, because each move rebinds the view and
      // its selection.
      UbiList<GridColumn> gridColMove = new UbiList<GridColumn>();
      GridColumn gridColColTarget = (GridColumn) gridCol1Target.DataRow;
      foreach (GridEXSelectedItem itItem in items)
      {
        GridEXRow itRow = itItem.GetRow();
        if (itRow.DataRow != null)
        {
          gridColMove.Add((GridColumn)itRow.DataRow);
        }
      }
      foreach (GridColumn gridCol in gridColMove)
      {
        _moveGridColumn(gridColColTarget, gridCol);
      }
    }

    /// <summary>
    /// Déplacement d'une seule colonne
    /// </summary>
    /// <param name="col1Target">Nouveau colonne de déplacement</param>
    /// <param name="col2move">Ancien colonne de déplacement</param>
    private void _moveGridColumn(GridColumn col1Target, GridColumn col2move)
    {

      // Removes the dragged column and reinserts it after the target. When it was directly after
      // the target, it goes before the target instead, which swaps the two. For example, in
      // [A,B,C,D], dropping D on B gives [A,B,D,C], and dropping C on B gives [A,C,B,D].
      int index1 = _gridResult.GridColumns.IndexOf(col1Target);
      int index2 = _gridResult.GridColumns.IndexOf(col2move);
      if (index1 < 0 || index2 < 0 || index1 == index2)
      {
        return;
      }
      _gridResult.GridColumns.RemoveAt(index2);

      int nbNewPosition = 1;

      if (_gridResult.GridColumns.IndexOf(col1Target) + 1 != index2)
      {
        nbNewPosition = 1;
      }
      else if (index2 > index1)
        nbNewPosition = 0;

      index1 = _gridResult.GridColumns.IndexOf(col1Target) + nbNewPosition;
      if (index1 >= _gridResult.GridColumns.Count)
      {
        _gridResult.GridColumns.Add(col2move);
      }
      else
      {
        _gridResult.GridColumns.Insert(index1, col2move);
      }

      // Rebinding to a new list makes the view show the new order.
      UbiList<GridColumn> gridColumns = new UbiList<GridColumn>();
      gridColumns.FillFrom(_gridResult.GridColumns);
      _gridResult.GridColumns = gridColumns;
      _gridColumnsSelection.DataSource = gridColumns;
    }


    private void _btUp_Click(object sender, EventArgs e)
    {
      _moveUpDown(true);
    }

    private void _btDown_Click(object sender, EventArgs e)
    {
      _moveUpDown(false);
    }

    private void _gridColumnsSelection_SelectionChanged(object sender, EventArgs e)
    {
      _initCmdButtons();
    }

    private void _tsmCollapseAll_Click(object sender, EventArgs e)
    {
      _expandCollapse(false);
    }

    private void _tsmExpandAll_Click(object sender, EventArgs e)
    {
      _expandCollapse(true);
    }

    /// <summary>
    /// When the current row is a group, only that group and its direct child rows change; otherwise
    /// every row returned by GetRows changes.
    /// </summary>
    private void _expandCollapse(bool expand)
    {
      GridEXRow[] rows = _gridAvailableColumns.GetRows();
      if (_gridAvailableColumns.CurrentRow != null
        && _gridAvailableColumns.CurrentRow.DataRow != null
        && _gridAvailableColumns.CurrentRow.DataRow is SxxGroupe)
      {
        _gridAvailableColumns.CurrentRow.Expanded = expand;
        rows = _gridAvailableColumns.CurrentRow.GetChildRows();
      }

      foreach (GridEXRow row in rows)
      {
        row.Expanded = expand;
      }
    }

    private void _paieButtonValidate_Click(object sender, EventArgs e)
    {
      // Closes with OK; the caller then reads ResultSelection.
      DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// The Cancel button's DialogResult set in the designer closes the form, so this handler has
    /// nothing to do.
    /// </summary>
    private void _btCancel_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Desposeur
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      // Releases the designer container, which holds the two context menus.
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);

    }

    /// <summary>
    /// Designer-built layout: available tree on the left, add, remove and move buttons in the
    /// middle, selected columns on the right, and the message label at the bottom.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridColumnsSelection));
      Janus.Windows.GridEX.GridEXLayout _gridAvailableColumns_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout _gridColumnsSelection_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this._btCancel = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this._btValidate = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this._lbSelectedColumns = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._lbAvailableColumns = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._btAddColumn = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this._btRemoveColumn = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this._panelAvailableColumns = new System.Windows.Forms.Panel();
      this._gridAvailableColumns = new AlteTra.Desktop.Forms.Tools.PaieGrille();
      this._contextAvailColMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this._tsmCollapseAll = new System.Windows.Forms.ToolStripMenuItem();
      this._tsmExpandAll = new System.Windows.Forms.ToolStripMenuItem();
      this._panelSelectedColumns = new System.Windows.Forms.Panel();
      this._gridColumnsSelection = new AlteTra.Desktop.Forms.Tools.PaieGrille();
      this._panelButtons = new System.Windows.Forms.Panel();
      this._btUp = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this._btDown = new AlteTra.Desktop.Forms.Tools.PaieButton();
      this._panelColumnsSelectedTitle = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this._lbErrorMessage = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._contextSelectedColMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this._TSMItemRemove = new System.Windows.Forms.ToolStripMenuItem();
      this._TSMItemRemoveAll = new System.Windows.Forms.ToolStripMenuItem();
      this._tableLayoutPanel.SuspendLayout();
      this._panelAvailableColumns.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._gridAvailableColumns)).BeginInit();
      this._contextAvailColMenuStrip.SuspendLayout();
      this._panelSelectedColumns.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._gridColumnsSelection)).BeginInit();
      this._panelButtons.SuspendLayout();
      this._panelColumnsSelectedTitle.SuspendLayout();
      this._contextSelectedColMenuStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // _btCancel
      // 
      this._btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this._btCancel.Location = new System.Drawing.Point(541, 363);
      this._btCancel.Name = "_btCancel";
      this._btCancel.Size = new System.Drawing.Size(82, 23);
      this._btCancel.TabIndex = 1;
      this._btCancel.Text = "Annuler";
      this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
      // 
      // _btValidate
      // 
      this._btValidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this._btValidate.Location = new System.Drawing.Point(453, 363);
      this._btValidate.Name = "_btValidate";
      this._btValidate.Size = new System.Drawing.Size(82, 23);
      this._btValidate.TabIndex = 2;
      this._btValidate.Text = "OK";
      this._btValidate.Click += new System.EventHandler(this._paieButtonValidate_Click);
      // 
      // _lbSelectedColumns
      // 
      this._lbSelectedColumns.AutoSize = true;
      this._lbSelectedColumns.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbSelectedColumns.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._lbSelectedColumns.Location = new System.Drawing.Point(-3, 0);
      this._lbSelectedColumns.Name = "_lbSelectedColumns";
      this._lbSelectedColumns.Size = new System.Drawing.Size(134, 14);
      this._lbSelectedColumns.TabIndex = 4;
      this._lbSelectedColumns.Text = "Colonnes sélectionnées";
      // 
      // _lbAvailableColumns
      // 
      this._lbAvailableColumns.AutoSize = true;
      this._lbAvailableColumns.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbAvailableColumns.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._lbAvailableColumns.Location = new System.Drawing.Point(4, 0);
      this._lbAvailableColumns.Name = "_lbAvailableColumns";
      this._lbAvailableColumns.Size = new System.Drawing.Size(118, 14);
      this._lbAvailableColumns.TabIndex = 5;
      this._lbAvailableColumns.Text = "Colonnes disponibles";
      // 
      // _btAddColumn
      // 
      this._btAddColumn.Location = new System.Drawing.Point(3, 98);
      this._btAddColumn.Name = "_btAddColumn";
      this._btAddColumn.Size = new System.Drawing.Size(68, 23);
      this._btAddColumn.TabIndex = 6;
      this._btAddColumn.Text = "Ajouter ->";
      this._btAddColumn.Click += new System.EventHandler(this._btAddColumn_Click);
      // 
      // _btRemoveColumn
      // 
      this._btRemoveColumn.Location = new System.Drawing.Point(3, 127);
      this._btRemoveColumn.Name = "_btRemoveColumn";
      this._btRemoveColumn.Size = new System.Drawing.Size(68, 23);
      this._btRemoveColumn.TabIndex = 7;
      this._btRemoveColumn.Text = "<- Enlever";
      this._btRemoveColumn.Click += new System.EventHandler(this._btRemoveColumn_Click);
      // 
      // _tableLayoutPanel
      // 
      this._tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._tableLayoutPanel.ColumnCount = 3;
      this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
      this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this._tableLayoutPanel.Controls.Add(this._panelAvailableColumns, 0, 1);
      this._tableLayoutPanel.Controls.Add(this._panelSelectedColumns, 0, 0);
      this._tableLayoutPanel.Controls.Add(this._gridColumnsSelection, 2, 1);
      this._tableLayoutPanel.Controls.Add(this._panelButtons, 1, 1);
      this._tableLayoutPanel.Controls.Add(this._panelColumnsSelectedTitle, 2, 0);
      this._tableLayoutPanel.Controls.Add(this.panel2, 1, 0);
      this._tableLayoutPanel.Location = new System.Drawing.Point(5, 12);
      this._tableLayoutPanel.Name = "_tableLayoutPanel";
      this._tableLayoutPanel.RowCount = 2;
      this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._tableLayoutPanel.Size = new System.Drawing.Size(621, 342);
      this._tableLayoutPanel.TabIndex = 8;
      // 
      // _panelAvailableColumns
      // 
      this._panelAvailableColumns.Controls.Add(this._gridAvailableColumns);
      this._panelAvailableColumns.Dock = System.Windows.Forms.DockStyle.Fill;
      this._panelAvailableColumns.Location = new System.Drawing.Point(3, 33);
      this._panelAvailableColumns.Name = "_panelAvailableColumns";
      this._panelAvailableColumns.Size = new System.Drawing.Size(264, 306);
      this._panelAvailableColumns.TabIndex = 0;
      // 
      // _gridAvailableColumns
      // 
      this._gridAvailableColumns.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Filtre;
      this._gridAvailableColumns.AllowDrop = true;
      this._gridAvailableColumns.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this._gridAvailableColumns.AutoFit = true;
      this._gridAvailableColumns.BuiltInTextsData = resources.GetString("_gridAvailableColumns.BuiltInTextsData");
      this._gridAvailableColumns.CellToolTip = Janus.Windows.GridEX.CellToolTip.Record;
      this._gridAvailableColumns.ColumnAutoResize = true;
      this._gridAvailableColumns.ContextMenuStrip = this._contextAvailColMenuStrip;
      _gridAvailableColumns_DesignTimeLayout.LayoutString = resources.GetString("_gridAvailableColumns_DesignTimeLayout.LayoutString");
      this._gridAvailableColumns.DesignTimeLayout = _gridAvailableColumns_DesignTimeLayout;
      this._gridAvailableColumns.Dock = System.Windows.Forms.DockStyle.Fill;
      this._gridAvailableColumns.GroupByBoxVisible = false;
      this._gridAvailableColumns.Hierarchical = true;
      this._gridAvailableColumns.Location = new System.Drawing.Point(0, 0);
      this._gridAvailableColumns.Name = "_gridAvailableColumns";
      this._gridAvailableColumns.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
      this._gridAvailableColumns.Size = new System.Drawing.Size(264, 306);
      this._gridAvailableColumns.TabIndex = 10;
      this._gridAvailableColumns.DragOver += new System.Windows.Forms.DragEventHandler(this._gridAvailableColumns_DragOver);
      this._gridAvailableColumns.SelectionChanged += new System.EventHandler(this._gridAvailableColumns_SelectionChanged);
      this._gridAvailableColumns.KeyDown += new System.Windows.Forms.KeyEventHandler(this._gridAvailableColumns_KeyDown);
      this._gridAvailableColumns.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this._gridAvailableColumns_RowDoubleClick);
      this._gridAvailableColumns.MouseMove += new System.Windows.Forms.MouseEventHandler(this._gridAvailableColumns_MouseMove);
      this._gridAvailableColumns.DragDrop += new System.Windows.Forms.DragEventHandler(this._gridAvailableColumns_DragDrop);
      this._gridAvailableColumns.MouseDown += new System.Windows.Forms.MouseEventHandler(this._gridAvailableColumns_MouseDown);
      // 
      // _contextAvailColMenuStrip
      // 
      this._contextAvailColMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsmCollapseAll,
            this._tsmExpandAll});
      this._contextAvailColMenuStrip.Name = "_contextMenuStrip";
      this._contextAvailColMenuStrip.Size = new System.Drawing.Size(137, 48);
      // 
      // _tsmCollapseAll
      // 
      this._tsmCollapseAll.Name = "_tsmCollapseAll";
      this._tsmCollapseAll.Size = new System.Drawing.Size(136, 22);
      this._tsmCollapseAll.Text = "Replier tout";
      this._tsmCollapseAll.Click += new System.EventHandler(this._tsmCollapseAll_Click);
      // 
      // _tsmExpandAll
      // 
      this._tsmExpandAll.Name = "_tsmExpandAll";
      this._tsmExpandAll.Size = new System.Drawing.Size(136, 22);
      this._tsmExpandAll.Text = "Déplier tout";
      this._tsmExpandAll.Click += new System.EventHandler(this._tsmExpandAll_Click);
      // 
      // _panelSelectedColumns
      // 
      this._panelSelectedColumns.Controls.Add(this._lbAvailableColumns);
      this._panelSelectedColumns.Dock = System.Windows.Forms.DockStyle.Fill;
      this._panelSelectedColumns.Location = new System.Drawing.Point(3, 3);
      this._panelSelectedColumns.Name = "_panelSelectedColumns";
      this._panelSelectedColumns.Size = new System.Drawing.Size(264, 24);
      this._panelSelectedColumns.TabIndex = 9;
      // 
      // _gridColumnsSelection
      // 
      this._gridColumnsSelection.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
      this._gridColumnsSelection.AllowDrop = true;
      this._gridColumnsSelection.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this._gridColumnsSelection.AutoFit = true;
      this._gridColumnsSelection.BuiltInTextsData = resources.GetString("_gridColumnsSelection.BuiltInTextsData");
      this._gridColumnsSelection.CellToolTip = Janus.Windows.GridEX.CellToolTip.Record;
      this._gridColumnsSelection.ColumnAutoResize = true;
      this._gridColumnsSelection.ContextMenuStrip = this._contextSelectedColMenuStrip;
      _gridColumnsSelection_DesignTimeLayout.LayoutString = resources.GetString("_gridColumnsSelection_DesignTimeLayout.LayoutString");
      this._gridColumnsSelection.DesignTimeLayout = _gridColumnsSelection_DesignTimeLayout;
      this._gridColumnsSelection.Dock = System.Windows.Forms.DockStyle.Fill;
      this._gridColumnsSelection.GroupByBoxVisible = false;
      this._gridColumnsSelection.Hierarchical = true;
      this._gridColumnsSelection.Location = new System.Drawing.Point(353, 33);
      this._gridColumnsSelection.Name = "_gridColumnsSelection";
      this._gridColumnsSelection.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
      this._gridColumnsSelection.Size = new System.Drawing.Size(265, 306);
      this._gridColumnsSelection.TabIndex = 11;
      this._gridColumnsSelection.DragOver += new System.Windows.Forms.DragEventHandler(this._gridColumnsSelection_DragOver);
      this._gridColumnsSelection.SelectionChanged += new System.EventHandler(this._gridColumnsSelection_SelectionChanged);
      this._gridColumnsSelection.KeyDown += new System.Windows.Forms.KeyEventHandler(this._gridColumnsSelection_KeyDown);
      this._gridColumnsSelection.DragLeave += new System.EventHandler(this._gridColumnsSelection_DragLeave);
      this._gridColumnsSelection.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this._gridColumnsSelection_RowDoubleClick);
      this._gridColumnsSelection.MouseMove += new System.Windows.Forms.MouseEventHandler(this._gridColumnsSelection_MouseMove);
      this._gridColumnsSelection.DragDrop += new System.Windows.Forms.DragEventHandler(this._gridColumnsSelection_DragDrop);
      this._gridColumnsSelection.MouseDown += new System.Windows.Forms.MouseEventHandler(this._gridColumnsSelection_MouseDown);
      // 
      // _panelButtons
      // 
      this._panelButtons.Controls.Add(this._btUp);
      this._panelButtons.Controls.Add(this._btDown);
      this._panelButtons.Controls.Add(this._btAddColumn);
      this._panelButtons.Controls.Add(this._btRemoveColumn);
      this._panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
      this._panelButtons.Location = new System.Drawing.Point(273, 33);
      this._panelButtons.Name = "_panelButtons";
      this._panelButtons.Size = new System.Drawing.Size(74, 306);
      this._panelButtons.TabIndex = 9;
      // 
      // _btUp
      // 
      this._btUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._btUp.Location = new System.Drawing.Point(3, 198);
      this._btUp.Name = "_btUp";
      this._btUp.Size = new System.Drawing.Size(68, 23);
      this._btUp.TabIndex = 8;
      this._btUp.Text = "Monter";
      this._btUp.ToolTipText = "Monter";
      this._btUp.Click += new System.EventHandler(this._btUp_Click);
      // 
      // _btDown
      // 
      this._btDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._btDown.Location = new System.Drawing.Point(3, 227);
      this._btDown.Name = "_btDown";
      this._btDown.Size = new System.Drawing.Size(68, 23);
      this._btDown.TabIndex = 9;
      this._btDown.Text = "Descendre";
      this._btDown.ToolTipText = "Descendre";
      this._btDown.Click += new System.EventHandler(this._btDown_Click);
      // 
      // _panelColumnsSelectedTitle
      // 
      this._panelColumnsSelectedTitle.Controls.Add(this._lbSelectedColumns);
      this._panelColumnsSelectedTitle.Dock = System.Windows.Forms.DockStyle.Fill;
      this._panelColumnsSelectedTitle.Location = new System.Drawing.Point(353, 3);
      this._panelColumnsSelectedTitle.Name = "_panelColumnsSelectedTitle";
      this._panelColumnsSelectedTitle.Size = new System.Drawing.Size(265, 24);
      this._panelColumnsSelectedTitle.TabIndex = 10;
      // 
      // panel2
      // 
      this.panel2.Location = new System.Drawing.Point(273, 3);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(74, 24);
      this.panel2.TabIndex = 12;
      // 
      // _lbErrorMessage
      // 
      this._lbErrorMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._lbErrorMessage.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbErrorMessage.ForeColor = System.Drawing.Color.Maroon;
      this._lbErrorMessage.Location = new System.Drawing.Point(12, 357);
      this._lbErrorMessage.Name = "_lbErrorMessage";
      this._lbErrorMessage.Size = new System.Drawing.Size(435, 38);
      this._lbErrorMessage.TabIndex = 9;
      this._lbErrorMessage.Text = "Error message";
      this._lbErrorMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _contextSelectedColMenuStrip
      // 
      this._contextSelectedColMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._TSMItemRemove,
            this._TSMItemRemoveAll});
      this._contextSelectedColMenuStrip.Name = "_contextSelectedColMenuStrip";
      this._contextSelectedColMenuStrip.Size = new System.Drawing.Size(153, 70);
      // 
      // _TSMItemRemove
      // 
      this._TSMItemRemove.Name = "_TSMItemRemove";
      this._TSMItemRemove.Size = new System.Drawing.Size(152, 22);
      this._TSMItemRemove.Text = "Enlever";
      this._TSMItemRemove.Click += new System.EventHandler(this._TSMItemRemove_Click);
      // 
      // _TSMItemRemoveAll
      // 
      this._TSMItemRemoveAll.Name = "_TSMItemRemoveAll";
      this._TSMItemRemoveAll.Size = new System.Drawing.Size(152, 22);
      this._TSMItemRemoveAll.Text = "Enlever tout";
      this._TSMItemRemoveAll.Click += new System.EventHandler(this._TSMItemRemoveAll_Click);
      // 
      // GridColumnsSelection
      // 
      this.AcceptButton = this._btValidate;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this._btCancel;
      this.ClientSize = new System.Drawing.Size(638, 395);
      this.Controls.Add(this._lbErrorMessage);
      this.Controls.Add(this._tableLayoutPanel);
      this.Controls.Add(this._btValidate);
      this.Controls.Add(this._btCancel);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "GridColumnsSelection";
      this.SaveFormSize = true;
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Choix des données DADSU";
      this._tableLayoutPanel.ResumeLayout(false);
      this._panelAvailableColumns.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._gridAvailableColumns)).EndInit();
      this._contextAvailColMenuStrip.ResumeLayout(false);
      this._panelSelectedColumns.ResumeLayout(false);
      this._panelSelectedColumns.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._gridColumnsSelection)).EndInit();
      this._panelButtons.ResumeLayout(false);
      this._panelColumnsSelectedTitle.ResumeLayout(false);
      this._panelColumnsSelectedTitle.PerformLayout();
      this._contextSelectedColMenuStrip.ResumeLayout(false);
      this.ResumeLayout(false);

    }
  }

}
