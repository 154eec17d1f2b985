/*
 * Edits a DADS-U technical specification held by a CahierTechniqueDADSUManager: records (groups
 * and data items) with their parent links, their messages and their value tables, shown in four
 * grids. The manager is created and read from XML on the first _chargeParametrage call. Each grid
 * edit and each import ends by calling _chargeParametrage again, which refreshes the manager and
 * rebinds every grid and dropdown. Imports read CSV or Excel rows into the shared staging fields
 * _listeRubriquesCsv and _listeTablesCsv. Then _appliqueHierarchie and one of the
 * _modifieParametrage methods merge that staging into the manager's lists, and _writeXml saves the
 * tree and the tables to XML files the user picks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI.CommandBars;
using AlteTra.HelperSystem.Desktop;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Util;
using Janus.Windows.GridEX;
using AlteTra.Model.Main;

namespace AlteTra.Desktop.Forms.Outils.Pages
{
  /// <summary>
  /// Description résumée de CahierTechniqueDADSU.
  /// </summary>
  internal partial class CahierTechniqueDADSU : PaieForm
  {
    #region //Champs et propriétés

    /// <summary>
    /// Grid column keys. Each setup method looks a column up by one of these keys and skips the
    /// setup when the layout has no such column. "Parent.Numero" is a nested property path: the
    /// parent's number is shown in the main grid.
    /// </summary>
    private const string _keyColonneTableAssociee = "TableAssociee";
    private const string _keyColonneMessageXml = "MessagesXml";
    private const string _keyColonneSource = "Source";
    private const string _keyColonneOrigineRubrique = "OrigineRubrique";
    private const string _keyColonneProfil = "ProfilRubrique";
    private const string _keyColonneUsage = "Usage";
    private const string _keyColonneNature = "Nature";
    private const string _keyColonneParent = "Parent.Numero";
    private const string _keyColonneFusionner = "FusionnerTable";
    private const string _keyTableValeurs = "Valeurs";
    private const string _keyColonneRubriquesExclues = "ListeRubriquesExclues";

    /// <summary>
    /// Created lazily by the first _chargeParametrage call and then kept for the life of the form.
    /// Every grid, every import and every export works on this one instance.
    /// </summary>
    private CahierTechniqueDADSUManager _cahierTechniqueDADSUManager;
    /// <summary>
    /// One shared editor control serves the messages column of both specificity grids. Its checked
    /// values are set each time a cell enters edit and read back when the edit is committed.
    /// </summary>
    private readonly PaieCheckedComboBox _listeMessages = new PaieCheckedComboBox();
    /// <summary>
    /// Drop-down of groups, bound by _chargeParametrage to the hierarchical group list. It is used
    /// as the custom editor of the parent column in the main grid.
    /// </summary>
    private readonly PaieCBListe _listeGroupes = new PaieCBListe();
    /// <summary>
    /// Drop-down of tables for the merge column of the lists grid. It is rebound to the manager's
    /// tables on every reload and before each record update.
    /// </summary>
    private readonly PaieCBListe _listeTables = new PaieCBListe();
    private readonly PaieCheckedComboBox _listeRubriquesExclues = new PaieCheckedComboBox();
    /// <summary>
    /// Staging list of records read from a CSV or Excel file. Each reader clears it, fills it,
    /// builds the parent links in _appliqueHierarchie, and then merges it into the manager.
    /// </summary>
    private readonly ListeSxxBases _listeRubriquesCsv = new ListeSxxBases();
    /// <summary>
    /// Staging of table values. The key is a table name (N4DS imports) or a data record number (old
    /// CSV format). Each value is a Hashtable that maps a code to a LigneTable_Old or
    /// LigneTable_N4DS. Later keys for the same code overwrite earlier ones.
    /// </summary>
    private readonly Hashtable _listeTablesCsv = new Hashtable();
    /// <summary>
    /// Sentinel code and label for a table that is imported without its values. A staged table
    /// whose only entry is this key is created when missing, but its existing lines are left
    /// untouched by _modifieParametrageTables_N4DS.
    /// </summary>
    private const string _chaineVide = "¶¿¶";
    #endregion //Champs et propriétés

    #region //Initialisation dynamique des edit controls

    /// <summary>
    /// Fills the messages editor with the MessageDADSU enum values and docks it to fill the grid
    /// cell while it is edited.
    /// </summary>
    private void _initListeMessages()
    {
      _listeMessages.EnumDatasource = typeof(MessageDADSU);
      _listeMessages.Load();
      _listeMessages.Dock = DockStyle.Fill;
    }

    /// <summary>
    /// Preselects the messages editor for the record being edited. It uses the record's explicit
    /// Messages when it has any, and its MessagesCalcules otherwise. When dataRow is null, the
    /// previous selection is kept.
    /// </summary>
    private Control _getListeMessagesForCustomEdit(string keyColonne, object dataRow)
    {
      if (dataRow != null)
      {
        List<object> valeurs = new List<object>();
        // Each dropdown row holds a MessageDADSU value. It is cast through short to
        // MessageDADSU_Cahier, so the two enums are matched by their numeric value.
        foreach (GridEXRow row in _listeMessages.DropDownList.GetRows())
        {
          if (((SxxBase)dataRow).Messages.Count > 0)
          {
            foreach (MessageDADSU_Cahier message in ((SxxBase)dataRow).Messages)
            {
              if (message == (MessageDADSU_Cahier)(short)((UbiEnumDataSourceItem)row.DataRow).Value)
              {
                valeurs.Add(((UbiEnumDataSourceItem)row.DataRow).Value);
              }
            }
          }
          else
          {
            foreach (MessageDADSU_Cahier message in ((SxxBase)dataRow).MessagesCalcules)
            {
              if (message == (MessageDADSU_Cahier)(short)((UbiEnumDataSourceItem)row.DataRow).Value)
              {
                valeurs.Add(((UbiEnumDataSourceItem)row.DataRow).Value);
              }
            }
          }
        }
        // Only the values that matched a message of the record end up checked.
        _listeMessages.Values = valeurs.ToArray();
      }
      // The same control instance is returned on every call, for both grids that use it.
      return _listeMessages;
    }

    /// <summary>
    /// Rewrites the record's Messages from the checked values and returns the resulting MessagesXml
    /// to the grid. A null or empty check list leaves the record with no explicit messages.
    /// </summary>
    private object _getValueFromListeMessages(string keyColonne, object dataRow, Control control)
    {
      if (dataRow != null)
      {
        ((SxxBase)dataRow).Messages.Clear();
        if (_listeMessages.CheckedValues != null)
        {
          foreach (object value in _listeMessages.CheckedValues)
          {
            ((SxxBase)dataRow).Messages.Add((MessageDADSU_Cahier)value);
          }
        }
        // When the record's serialized messages equal its parent's, the value is stored as null.
        // The record therefore keeps no copy identical to the parent's.
        if (((SxxBase)dataRow).Parent != null)
        {
          if (((SxxBase)dataRow).MessagesXml == ((SxxBase)dataRow).Parent.MessagesXml)
          {
            ((SxxBase)dataRow).MessagesXml = null;
          }
        }
        return ((SxxBase)dataRow).MessagesXml;
      }
      return null;
    }

    /// <summary>
    /// Configures the group picker as a self-referencing tree: the children of each group come from
    /// its GroupesEnfants list. Both the value and the displayed text are the group number.
    /// </summary>
    private void _initListeGroupes()
    {
      _listeGroupes.Dock = DockStyle.Fill;
      _listeGroupes.ValueMember = "Numero";
      _listeGroupes.DisplayMember = "Numero";
      _listeGroupes.DropDownList.Columns.Add("Numero");
      _listeGroupes.DropDownList.Columns.Add("Nom");
      _listeGroupes.DropDownList.Columns["Numero"].Caption = "Numéro";
      _listeGroupes.DroppedDown = true;
      _listeGroupes.DropDownList.RootTable.HierarchicalMode = HierarchicalMode.SelfReference;
      _listeGroupes.DropDownList.RootTable.SelfReferencingSettings.ChildListMember = "GroupesEnfants";
    }

    /// <summary>
    /// Opens the parent editor on the current parent's number. A null value is used for a record
    /// without a parent, or when there is no row.
    /// </summary>
    private Control _getListeGroupesForCustomEdit(string keyColonne, object dataRow)
    {
      if (dataRow != null && ((SxxBase)dataRow).Parent != null)
      {
        _listeGroupes.Value = ((SxxBase)dataRow).Parent.Numero;
      }
      else
      {
        _listeGroupes.Value = null;
      }
      return _listeGroupes;
    }

    /// <summary>
    /// Moves the record under the chosen group. A null selection detaches it. The whole page is
    /// then reloaded so that every grid shows the new hierarchy.
    /// </summary>
    private object _getValueFromListeGroupes(string keyColonne, object dataRow, Control control)
    {
      if (dataRow != null)
      {
        ((SxxBase)dataRow).Parent = (SxxGroupe)_listeGroupes.SelectedItem;
        _chargeParametrage();
        return _listeGroupes.Value;
      }
      return null;
    }

    /// <summary>
    /// The table picker shows and returns table names. Its list comes from the manager's tables,
    /// bound in _chargeParametrage.
    /// </summary>
    private void _initListeTables()
    {
      _listeTables.Dock = DockStyle.Fill;
      _listeTables.ValueMember = "Nom";
      _listeTables.DisplayMember = "Nom";
      _listeTables.DropDownList.Columns.Add("Nom");
    }

    /// <summary>
    /// The merge editor always opens with no selection. Committing without picking a table leaves
    /// the data untouched.
    /// </summary>
    private Control _getListeTablesForCustomEdit(string keyColonne, object dataRow)
    {
      _listeTables.Value = null;
      return _listeTables;
    }

    /// <summary>
    /// Merges the table of the edited row into the table picked in the editor, then deletes the
    /// edited table. The cell itself stores nothing, because the method returns null.
    /// </summary>
    private object _getValueFromListeTables(string keyColonne, object dataRow, Control control)
    {
      if (dataRow != null)
      {
        SxxTable tableSelectionnee = (SxxTable)_listeTables.SelectedItem;
        SxxTable tableDonnee = (SxxTable)dataRow;
        // Nothing happens when no table is picked or when a table is picked to merge into itself.
        if (tableSelectionnee != null && (tableDonnee != tableSelectionnee))
        {
          //on intègre leur valeurs dans l'autre
          foreach (SxxLigneTable ligneTable in tableDonnee.Valeurs)
          {
            // A line whose code is already in the target table keeps the target's label. Only new
            // codes are carried over.
            if (tableSelectionnee.Valeurs.FindByCode(ligneTable.Code) == null)
            {
              tableSelectionnee.Valeurs.Add(ligneTable);
            }
          }

          //On change la table référencée par toutes les numéros de rubrique de l'autre pour les mettre sur la table sélectionnée
          List<string> blaNumeros = new List<string>();
          // The loop runs over a copy of the record numbers, so the reassignments below cannot
          // change the list being enumerated.
          blaNumeros.AddRange(tableDonnee.NumerosRubrique);
          foreach (string numero in blaNumeros)
          {
            // Each data record that used the old table is pointed at the target table. Numbers
            // with no matching data record are skipped.
            SxxDonnee donneeAssociee = (SxxDonnee)_cahierTechniqueDADSUManager.ListeBases.FindDonneeByNumero(numero);
            if (donneeAssociee != null)
            {
              donneeAssociee.TableAssociee = tableSelectionnee;
            }
          }
          // The old table is dropped only after its lines and records have moved. The reload then
          // rebuilds the value lists that held its name.
          _cahierTechniqueDADSUManager.ListeTables.Remove(tableDonnee);
          _chargeParametrage();
        }
      }
      return null;
    }

    /// <summary>
    /// Fills the excluded-messages editor with the MessageDADSU enum values, in the same way as the
    /// messages editor.
    /// </summary>
    private void _initListeRubriquesExclues()
    {
      _listeRubriquesExclues.EnumDatasource = typeof(MessageDADSU);
      _listeRubriquesExclues.Load();
      _listeRubriquesExclues.Dock = DockStyle.Fill;
    }

    private Control _getListeRubriquesExcluesForCustomEdit(string keyColonne, object dataRow)
    {
      return _listeRubriquesExclues;
    }

    private object _getValueFromListeRubriquesExclues(string keyColonne, object dataRow, Control control)
    {
      return null;
    }

    #endregion //Initialisation dynamique des edit controls

    #region //Initialisation grilles

    /// <summary>
    /// The messages column of the groups grid gets the shared messages editor. Source and
    /// OrigineRubrique switch to custom editing when the layout has them.
    /// </summary>
    private void _initGrilleGroupesSpecificites()
    {
      _initListeMessages();
      GridEXColumn columnMessagesXml = _grilleGroupesSpecificites.RootTable.Columns[_keyColonneMessageXml];
      if (columnMessagesXml != null)
      {
        columnMessagesXml.EditType = EditType.Custom;
        _grilleGroupesSpecificites.AddGetControlForCustomEditList(_keyColonneMessageXml, _getListeMessagesForCustomEdit);
        _grilleGroupesSpecificites.AddGetValueFromCustomEditList(_keyColonneMessageXml, _getValueFromListeMessages);
      }
      GridEXColumn colSource = _grilleGroupesSpecificites.RootTable.Columns[_keyColonneSource];
      if (colSource != null)
      {
        colSource.EditType = EditType.Custom;
      }
      GridEXColumn colOrigineRubrique = _grilleGroupesSpecificites.RootTable.Columns[_keyColonneOrigineRubrique];
      if (colOrigineRubrique != null)
      {
        colOrigineRubrique.EditType = EditType.Custom;
      }
    }

    /// <summary>
    /// The table column's combo yields a table name. This handler turns that name into the SxxTable
    /// object on the data record itself.
    /// </summary>
    private void _grilleDonneesSpecificites_ParseEditValue(object sender, ParseEditValueEventArgs e)
    {
      if (e.Column.Key == _keyColonneTableAssociee)
      {
        // Sans cette ligne, la table n°13 était associée au groupe '13' et non à la donnée !!!
        SxxTable table = _cahierTechniqueDADSUManager.ListeTables.FindTableByNom((string)e.Value);
        // An unknown name leaves the current association unchanged.
        if (table != null)
        {
          ((SxxDonnee)e.Row.DataRow).TableAssociee = table;
        }
      }
    }

    /// <summary>
    /// The table column becomes a combo whose list is filled by name in _chargeParametrage. The
    /// messages column uses the same shared editor as the groups grid.
    /// </summary>
    private void _initGrilleDonneesSpecificites()
    {
      // Subscribed once, here. The handler resolves the table name as each cell edit is parsed.
      _grilleDonneesSpecificites.ParseEditValue += _grilleDonneesSpecificites_ParseEditValue;
      GridEXColumn colTableAssociee = _grilleDonneesSpecificites.RootTable.Columns[_keyColonneTableAssociee];
      if (colTableAssociee != null)
      {
        colTableAssociee.HasValueList = true;
        colTableAssociee.EditType = EditType.Combo;
      }
      GridEXColumn colOrigineRubrique = _grilleDonneesSpecificites.RootTable.Columns[_keyColonneOrigineRubrique];
      if (colOrigineRubrique != null)
      {
        colOrigineRubrique.EditType = EditType.Custom;
      }
      GridEXColumn columnMessagesXml = _grilleDonneesSpecificites.RootTable.Columns[_keyColonneMessageXml];
      if (columnMessagesXml != null)
      {
        columnMessagesXml.EditType = EditType.Custom;
        _grilleDonneesSpecificites.AddGetControlForCustomEditList(_keyColonneMessageXml, _getListeMessagesForCustomEdit);
        _grilleDonneesSpecificites.AddGetValueFromCustomEditList(_keyColonneMessageXml, _getValueFromListeMessages);
      }
    }

    /// <summary>
    /// The main grid gets a delete column and a custom parent editor backed by the group picker.
    /// The profile, usage, nature and origin columns switch to custom editing.
    /// </summary>
    private void _initGrilleCahierTechnique()
    {
      _initListeGroupes();
      _grilleCahierTechnique.AddDeleteColumn(true, null);

      //modifie le parent
      GridEXColumn col = _grilleCahierTechnique.RootTable.Columns[_keyColonneParent];
      // Only the parent column has a custom editor with get and set callbacks. The other custom
      // columns below only change their edit type.
      if (col != null)
      {
        col.EditType = EditType.Custom;
        _grilleCahierTechnique.AddGetControlForCustomEditList(_keyColonneParent, _getListeGroupesForCustomEdit);
        _grilleCahierTechnique.AddGetValueFromCustomEditList(_keyColonneParent, _getValueFromListeGroupes);
      }
      GridEXColumn colProfil = _grilleCahierTechnique.RootTable.Columns[_keyColonneProfil];
      if (colProfil != null)
      {
        colProfil.EditType = EditType.Custom;
      }
      GridEXColumn colUsage = _grilleCahierTechnique.RootTable.Columns[_keyColonneUsage];
      if (colUsage != null)
      {
        colUsage.EditType = EditType.Custom;
      }
      GridEXColumn colNature = _grilleCahierTechnique.RootTable.Columns[_keyColonneNature];
      if (colNature != null)
      {
        colNature.EditType = EditType.Custom;
      }
      GridEXColumn colOrigineRubrique = _grilleCahierTechnique.RootTable.Columns[_keyColonneOrigineRubrique];
      if (colOrigineRubrique != null)
      {
        colOrigineRubrique.EditType = EditType.Custom;
      }
    }

    /// <summary>
    /// Rebinds the merge picker before a row of the lists grid is committed, so that tables just
    /// added or renamed in the grid can be chosen.
    /// </summary>
    private void _grilleListes_UpdatingRecord(object sender, CancelEventArgs e)
    {
      _listeTables.DataSource = _cahierTechniqueDADSUManager.ListeTables;
    }

    /// <summary>
    /// The lists grid gets a delete column and the merge column. Committing a value in that column
    /// merges two tables through _getValueFromListeTables.
    /// </summary>
    private void _initGrilleListes()
    {
      _initListeTables();
      _grilleListes.UpdatingRecord += _grilleListes_UpdatingRecord;
      _grilleListes.AddDeleteColumn(true, null);

      GridEXColumn colFusionner = _grilleListes.RootTable.Columns[_keyColonneFusionner];
      if (colFusionner != null)
      {
        colFusionner.EditType = EditType.Custom;
        _grilleListes.AddGetControlForCustomEditList(_keyColonneFusionner, _getListeTablesForCustomEdit);
        _grilleListes.AddGetValueFromCustomEditList(_keyColonneFusionner, _getValueFromListeTables);
      }
    }

    /// <summary>
    /// Central reload, called at start-up, after every import and merge, after a parent change, on
    /// tab clicks and on version change. It refreshes the manager and rebinds every grid and picker
    /// to freshly built lists.
    /// </summary>
    private void _chargeParametrage()
    {
      // The first call creates the manager, reads its XML and shows its version in the combo.
      // Later calls reuse the same manager.
      if (_cahierTechniqueDADSUManager == null)
      {
        _cahierTechniqueDADSUManager = new CahierTechniqueDADSUManager();
        _cahierTechniqueDADSUManager.LectureXml();
        _cbVersion.SelectedValue = _cahierTechniqueDADSUManager.Version;
      }
      // The refresh runs before the lists are rebuilt, so the roots, data records and groups below
      // reflect its result.
      _cahierTechniqueDADSUManager.Refresh();

      // Three views of the same records: the group hierarchy for the groups grid and the parent
      // picker, the data records, and the roots for the main tree.
      List<SxxBase> blaGroupes = CahierTechniqueDADSUManager.ListeHierarchiqueGroupes(_cahierTechniqueDADSUManager);
      List<SxxBase> blaDonnees = CahierTechniqueDADSUManager.ListeDonnees(_cahierTechniqueDADSUManager);
      List<SxxBase> blaRacines = CahierTechniqueDADSUManager.ListeRacines(_cahierTechniqueDADSUManager);
      _grilleCahierTechnique.SetDataBinding(blaRacines, null);
      _grilleDonneesSpecificites.SetDataBinding(blaDonnees, null);
      _grilleGroupesSpecificites.SetDataBinding(blaGroupes, null);

      // The same ListeTables instance is bound again. Binding to null first makes the grid drop
      // its previous binding before taking the list again.
      _grilleListes.SetDataBinding(null, null);
      _grilleListes.SetDataBinding(_cahierTechniqueDADSUManager.ListeTables, null);
      // The table combo of the data grid is refilled by table name, so tables created or merged by
      // an import appear in it.
      GridEXColumn colTableAssociee = _grilleDonneesSpecificites.RootTable.Columns[_keyColonneTableAssociee];
      if (colTableAssociee != null)
      {
        colTableAssociee.ValueList.PopulateValueList(_cahierTechniqueDADSUManager.ListeTables, "Nom", "Nom");
      }

      _listeGroupes.DataSource = blaGroupes;
      _listeTables.DataSource = _cahierTechniqueDADSUManager.ListeTables;
    }
    #endregion //Initialisation grilles

    #region //Constructeurs best practices
    /// <summary>
    /// Parameterless constructor that chains to the main constructor with no owner form.
    /// </summary>
    private CahierTechniqueDADSU()
        : this(null)
    {
    }

    /// <summary>
    /// The designer builds the controls first. The grids are then configured, so that the custom
    /// editors are registered before the first data load below.
    /// </summary>
    public CahierTechniqueDADSU(PaieForm owner)
      : base(owner)
    {
      //
      // Requis pour la prise en charge du Concepteur Windows Forms
      //
      InitializeComponent();
      _initGrilleCahierTechnique();
      _initGrilleGroupesSpecificites();
      _initGrilleDonneesSpecificites();
      _initGrilleListes();

      // The version combo must list the VersionDADSU values before _chargeParametrage selects the
      // manager's version in it.
      _cbVersion.EnumDatasource = typeof(VersionDADSU);

      _chargeParametrage();
    }
    #endregion //Constructeurs best practices

    #region //Actions

    /// <summary>
    /// Asks for one file of the given extension and returns its path, or null when the dialog is
    /// not confirmed. With "csv", the filter reads "Fichier csv (*.csv)|*.csv".
    /// </summary>
    private string _ouvreFichier(string typeFichier)
    {
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.Filter = string.Format("Fichier {0} (*.{0})|*.{0}", typeFichier);
      openFileDialog.RestoreDirectory = true;
      openFileDialog.Multiselect = false;
      if (openFileDialog.OpenFileShowDialog(this) == DialogResult.OK)
      {
        return openFileDialog.FileName;
      }
      return null;
    }

    /// <summary>
    /// Multi-select variant of _ouvreFichier. It returns every chosen path, or null when the dialog
    /// is not confirmed.
    /// </summary>
    private string[] _ouvreFichiers(string typeFichier)
    {
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.Filter = string.Format("Fichier {0} (*.{0})|*.{0}", typeFichier);
      openFileDialog.RestoreDirectory = true;
      openFileDialog.Multiselect = true;

      if (openFileDialog.OpenMultiFileShowDialog(out String[] fileNames, this) == DialogResult.OK)
      {
        return fileNames;
      }
      return null;
    }

    /// <summary>
    /// Asks for a destination file with a suggested name and returns the path, or null when the
    /// dialog is not confirmed. Some callers use only the folder of the chosen path.
    /// </summary>
    private string _sauveFichier(string typeFichier, string defaultFileName)
    {
      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.Filter = string.Format("Fichier {0} (*.{0})|*.{0}", typeFichier);
      saveFileDialog.FileName = defaultFileName;
      saveFileDialog.RestoreDirectory = true;
      if (saveFileDialog.SaveFileShowDialog(this) == DialogResult.OK)
      {
        return saveFileDialog.FileName;
      }
      return null;
    }


    /// <summary>
    /// Tells whether a Tables cell of the old CSV holds one usable "code:label" value. Cells with
    /// SUPPRIME or INACTIF are rejected, and so is any cell without exactly one colon. "01:Oui" is
    /// accepted; "01:a:b" splits into three parts and is rejected.
    /// </summary>
    private bool _isDonneeTable(string divers)
    {
      if (divers.Contains("SUPPRIME"))
      {
        return false;
      }

      if (divers.Contains("INACTIF"))
      {
        return false;
      }

      if (divers.Split(':').Length != 2)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// One value line of the old CSV. The number of its record is the key of its staged table.
    /// </summary>
    private class LigneTable_Old
    {
      public string NumeroRubrique { get; set; }
      public string Code { get; set; }
      public string Libelle { get; set; }

      /// <summary>
      /// The divers text must have passed _isDonneeTable, which guarantees exactly two parts. The
      /// code is trimmed, and the label is trimmed and passed through UbiString.Capitalize.
      /// </summary>
      public LigneTable_Old(string numeroRubrique, string divers)
      {
        NumeroRubrique = numeroRubrique;
        string[] blaDone = divers.Split(':');
        Code = blaDone[0].Trim();
        Libelle = UbiString.Capitalize(blaDone[1].Trim());
      }
    }

    /// <summary>
    /// One code/label pair for an N4DS table, an Excel table or an external table. It is stored in
    /// the staged Hashtable under its code.
    /// </summary>
    private class LigneTable_N4DS
    {
      public string Code { get; set; }
      public string Libelle { get; set; }

      public LigneTable_N4DS(string code, string libelle)
      {
        Code = code;
        Libelle = libelle;
      }
    }

    /// <summary>
    /// One row of the old specification CSV. Fields are matched to the header line by column
    /// position, so the header array must come from the same file.
    /// </summary>
    private class _ligneCSV_Old
    {
      /// <summary>
      /// The headers this format expects. _verifieEntete checks the file's header line against this
      /// list when the format is not N4DS.
      /// </summary>
      public static readonly string[] ListeEntetes =
        new[]
        {
          EnteteVersion,
          EnteteStructure,
          EnteteNomStructure,
          EnteteEvolVer,
          EnteteEvolRev,
          EnteteNumRubrique,
          EnteteNomRubrique,
          EnteteUsage,
          EnteteNature,
          EnteteLongueur,
          EnteteTables
        };

      public readonly string Version;
      private const string EnteteVersion = "Version";
      public readonly string Structure;
      private const string EnteteStructure = "Structure";
      public string NomStructure;
      private const string EnteteNomStructure = "NomStructure";
      public readonly string EvolVer;
      private const string EnteteEvolVer = "EvolVer";
      public readonly string EvolRev;
      private const string EnteteEvolRev = "EvolRev";
      public readonly string NumRubrique;
      private const string EnteteNumRubrique = "NumRubrique";
      public readonly string NomRubrique;
      private const string EnteteNomRubrique = "NomRubrique";
      public readonly string Usage;
      private const string EnteteUsage = "Usage";
      public readonly string Nature;
      private const string EnteteNature = "Nature";
      public readonly string Longueur;
      private const string EnteteLongueur = "Longueur";
      public readonly string Tables;
      private const string EnteteTables = "Tables";

      /// <summary>
      /// Splits the line on ';'. Only columns within the header count and with non-empty trimmed
      /// text are stored. Fields that are not filled stay null.
      /// </summary>
      public _ligneCSV_Old(string ligneDonnee, string[] entetes)
      {
        string[] blaLigne = ligneDonnee.Split(';');
        for (int i = 0; i < blaLigne.Length; ++i)
        {
          string data = blaLigne[i].Trim();
          if (i < entetes.Length && !string.IsNullOrEmpty(data))
          {
            switch (entetes[i])
            {
              case EnteteVersion:
                Version = data;
                break;
              case EnteteStructure:
                Structure = data;
                break;
              case EnteteNomStructure:
                NomStructure = data;
                break;
              case EnteteEvolVer:
                EvolVer = data;
                break;
              case EnteteEvolRev:
                EvolRev = data;
                break;
              case EnteteNumRubrique:
                NumRubrique = data;
                // Drops anything before the first 'S', so the record number starts with 'S'.
                if (!string.IsNullOrEmpty(NumRubrique))
                {
                  if (NumRubrique[0] != 'S')
                  {
                    NumRubrique = NumRubrique.Remove(0, NumRubrique.IndexOf('S'));
                  }
                }
                break;
              case EnteteNomRubrique:
                NomRubrique = data;
                break;
              case EnteteUsage:
                Usage = data;
                break;
              case EnteteNature:
                Nature = data;
                break;
              case EnteteLongueur:
                Longueur = data;
                // Collapses runs of dots to exactly two. For example, "1....10" becomes "1...10"
                // and then "1..10".
                while (Longueur.Contains("..."))
                {
                  Longueur = Longueur.Replace("...", "..");
                }
                break;
              case EnteteTables:
                Tables = data;
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// One row of the N4DS records CSV. It is matched by position against the file's header line;
    /// the group number and name come from the same row as the data item.
    /// </summary>
    private class _ligneRubriqueCSV_N4DS
    {
      public static readonly string[] ListeEntetes =
        new[]
        {
          EnteteNumGroupeParent,
          EnteteNomGroupeParent,
          EnteteNumRubrique,
          EnteteNomRubrique,
          EnteteUsage,
          EnteteNature,
          EnteteLongueurMin,
          EnteteLongueurMax,
          EnteteRegexp,
          EnteteDataType
        };

      public readonly string NumGroupeParent;
      private const string EnteteNumGroupeParent = "ID sous-groupe";
      public readonly string NomGroupeParent;
      private const string EnteteNomGroupeParent = "Nom sous-groupe";
      public readonly string NumRubrique;
      private const string EnteteNumRubrique = "Identifiant";
      public readonly string NomRubrique;
      private const string EnteteNomRubrique = "Nom";
      public readonly string Usage;
      private const string EnteteUsage = "Usage";
      public readonly string DataType;
      private const string EnteteDataType = "Datatype";
      public readonly string Nature;
      private const string EnteteNature = "Nature";
      public readonly string Regexp;
      private const string EnteteRegexp = "Regexp";
      public readonly string LongueurMin;
      private const string EnteteLongueurMin = "Lg Min";
      public readonly string LongueurMax;
      private const string EnteteLongueurMax = "Lg Max";

      /// <summary>
      /// Labels pass through _filtreLibelle. The Nature text is turned into the one-letter code
      /// later parsed by SxxBase.GetNatureFromString.
      /// </summary>
      public _ligneRubriqueCSV_N4DS(string ligneDonnee, string[] entetes)
      {
        string[] blaLigne = ligneDonnee.Split(';');
        for (int i = 0; i < blaLigne.Length; ++i)
        {
          string data = blaLigne[i].Trim();
          if (i < entetes.Length && !string.IsNullOrEmpty(data))
          {
            switch (entetes[i])
            {
              case EnteteNumGroupeParent:
                NumGroupeParent = data;
                break;
              case EnteteNomGroupeParent:
                NomGroupeParent = _filtreLibelle(data);
                break;
              case EnteteNumRubrique:
                NumRubrique = data;
                break;
              case EnteteNomRubrique:
                NomRubrique = _filtreLibelle(data);
                break;
              case EnteteUsage:
                Usage = data;
                break;
              case EnteteDataType:
                DataType = data;
                break;
              case EnteteNature:
                // "Numeric" becomes N and "Date" becomes D. Every other nature, named or not,
                // becomes X.
                switch (data)
                {
                  case "Numeric":
                    Nature = "N";
                    break;
                  case "Date":
                    Nature = "D";
                    break;
                  case "Alphanumeric":
                  case "ExternalReferential":
                  case "Enumeration":
                  default:
                    Nature = "X";
                    break;
                }
                break;
              case EnteteRegexp:
                Regexp = data;
                break;
              case EnteteLongueurMin:
                LongueurMin = data;
                break;
              case EnteteLongueurMax:
                LongueurMax = data;
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// One row of the N4DS datatypes CSV. Only Enumeration and ExternalReferential rows are used by
    /// the readers.
    /// </summary>
    private class _ligneTableCSV_N4DS
    {
      public static readonly string[] ListeEntetes =
        new[]
        {
          EnteteIdentifiant,
          EnteteNature,
          EnteteLongueur,
          EnteteValeurs
        };

      public readonly string Identifiant;
      private const string EnteteIdentifiant = "Identifiant";
      public readonly string Nature;
      private const string EnteteNature = "Nature";
      /// <summary>
      /// The code length is read from the "Lg Min" column. _getValeur uses it to cut the Valeurs
      /// text into codes.
      /// </summary>
      public readonly short Longueur;
      private const string EnteteLongueur = "Lg Min";
      public readonly string Valeurs;
      private const string EnteteValeurs = "Valeurs";

      public _ligneTableCSV_N4DS(string ligneDonnee, string[] entetes)
      {
        string[] blaLigne = ligneDonnee.Split(';');
        for (int i = 0; i < blaLigne.Length; ++i)
        {
          string data = blaLigne[i].Trim();
          if (i < entetes.Length && !string.IsNullOrEmpty(data))
          {
            switch (entetes[i])
            {
              case EnteteIdentifiant:
                Identifiant = data;
                break;
              case EnteteNature:
                Nature = data;
                break;
              case EnteteLongueur:
                // A failed parse leaves Longueur at 0, because TryParse sets its out argument to 0
                // on failure.
                short.TryParse(data, out Longueur);
                break;
              case EnteteValeurs:
                Valeurs = data;
                break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Excel variant of _ligneRubriqueCSV_N4DS. Columns are found by header name in the DataRow
    /// instead of by position.
    /// </summary>
    private class _ligneRubriqueXls_N4DS
    {
      public static readonly string[] ListeEntetes =
        new[]
        {
          EnteteNumGroupeParent,
          EnteteNomGroupeParent,
          EnteteNumRubrique,
          EnteteNomRubrique,
          EnteteUsage,
          EnteteNature,
          EnteteLongueurMin,
          EnteteLongueurMax,
          EnteteRegexp,
          EnteteDataType
        };

      public readonly string NumGroupeParent;
      private const string EnteteNumGroupeParent = "ID sous-groupe";
      public readonly string NomGroupeParent;
      private const string EnteteNomGroupeParent = "Nom sous-groupe";
      public readonly string NumRubrique;
      private const string EnteteNumRubrique = "Identifiant";
      public readonly string NomRubrique;
      private const string EnteteNomRubrique = "Nom";
      public readonly string Usage;
      private const string EnteteUsage = "Usage";
      public readonly string DataType;
      private const string EnteteDataType = "Datatype";
      public readonly string Nature;
      private const string EnteteNature = "Nature";
      public readonly string Regexp;
      private const string EnteteRegexp = "Regexp";
      public readonly string LongueurMin;
      private const string EnteteLongueurMin = "Lg Min";
      public readonly string LongueurMax;
      private const string EnteteLongueurMax = "Lg Max";

      /// <summary>
      /// Only the expected columns present in the sheet are read. Empty cells come through as empty
      /// strings rather than being skipped as in the CSV variant.
      /// </summary>
      public _ligneRubriqueXls_N4DS(DataRow row)
      {
        for (int i = 0; i < ListeEntetes.Length; ++i)
        {
          string colName = ListeEntetes[i];
          if (!row.Table.Columns.Contains(colName))
          {
            continue;
          }
          string data = row[colName].ToString();
          switch (colName)
          {
            case EnteteNumGroupeParent:
              NumGroupeParent = data;
              break;
            case EnteteNomGroupeParent:
              NomGroupeParent = _filtreLibelle(data);
              break;
            case EnteteNumRubrique:
              NumRubrique = data;
              break;
            case EnteteNomRubrique:
              NomRubrique = _filtreLibelle(data);
              break;
            case EnteteUsage:
              Usage = data;
              break;
            case EnteteDataType:
              // Both country datatype names are folded into "Pays", so such records link to the
              // table of that name in _ajouteInfosRubriques.
              if ((data == "ISO_3166-1-A2_Pays_Reduite") || (data == "N4DS_Pays"))
              {
                data = "Pays";
              }
              DataType = data;
              break;
            case EnteteNature:
              switch (data)
              {
                case "Numeric":
                  Nature = "N";
                  break;
                case "Date":
                  Nature = "D";
                  break;
                case "Alphanumeric":
                case "ExternalReferential":
                case "Enumeration":
                default:
                  Nature = "X";
                  break;
              }
              break;
            case EnteteRegexp:
              Regexp = data;
              break;
            case EnteteLongueurMin:
              LongueurMin = data;
              break;
            case EnteteLongueurMax:
              LongueurMax = data;
              break;
          }
        }
      }
    }

    /// <summary>
    /// Excel variant of _ligneTableCSV_N4DS, read by column name. The code length again comes from
    /// the "Lg Min" column.
    /// </summary>
    private class _ligneTableXls_N4DS
    {
      public static readonly string[] ListeEntetes =
        new[]
        {
          EnteteIdentifiant,
          EnteteNature,
          EnteteLongueur,
          EnteteValeurs
        };

      public readonly string Identifiant;
      private const string EnteteIdentifiant = "Identifiant";
      public readonly string Nature;
      private const string EnteteNature = "Nature";
      public readonly short Longueur;
      private const string EnteteLongueur = "Lg Min";
      public readonly string Valeurs;
      private const string EnteteValeurs = "Valeurs";

      /// <summary>
      /// A missing column leaves its field at its default value, and an unparsable length leaves
      /// Longueur at 0.
      /// </summary>
      public _ligneTableXls_N4DS(DataRow row)
      {
        for (int i = 0; i < ListeEntetes.Length; ++i)
        {
          string colName = ListeEntetes[i];
          if (!row.Table.Columns.Contains(colName))
          {
            continue;
          }
          string data = row[colName].ToString();
          switch (colName)
          {
            case EnteteIdentifiant:
              Identifiant = data;
              break;
            case EnteteNature:
              Nature = data;
              break;
            case EnteteLongueur:
              short.TryParse(data, out Longueur);
              break;
            case EnteteValeurs:
              Valeurs = data;
              break;
          }
        }
      }
    }

    /// <summary>
    /// Rebuilds parent links across the staged records by number prefix, then drops staged groups
    /// whose Enfants list is empty. It runs after each record import and before the merge into the
    /// manager.
    /// </summary>
    private void _appliqueHierarchie()
    {
      SxxBase blaParent = null;
      List<SxxBase> blaParents = new List<SxxBase>();

      // Sorting by number puts a number ahead of the longer numbers that begin with it, which is
      // what the prefix matching below relies on.
      _listeRubriquesCsv.Sort((item1, item2) => item1.Numero.CompareTo(item2.Numero));
      // The first record only becomes the current prefix. Any later record whose number starts
      // with the current prefix is attached to it, and the prefix stays unchanged.
      foreach (SxxBase rubrique in _listeRubriquesCsv)
      {
        //C'est le premier
        if (blaParent == null)
        {
          blaParent = rubrique;
        }
        else
        {
          // With a current prefix "S10", the records "S10.G01" and "S10.G01.001" both start with
          // "S10", so both get S10 as parent.
          if (rubrique.Numero.StartsWith(blaParent.Numero))
          {
            rubrique.Parent = (SxxGroupe)blaParent;
          }
          else
          {
            // On a mismatch, earlier records are tried in descending number order, and the first
            // one whose number is a prefix of this record becomes its parent. When none matches,
            // the parent already set is kept.
            blaParents.Sort((item1, item2) => -1 * item1.Numero.CompareTo(item2.Numero));
            foreach (SxxBase objGroupe in blaParents)
            {
              if (rubrique.Numero.StartsWith(objGroupe.Numero))
              {
                rubrique.Parent = (SxxGroupe)objGroupe;
                break;
              }
            }
            // After a mismatch, the record becomes the new current prefix.
            blaParent = rubrique;
          }
          // Each record except the first is remembered as a candidate parent for the records that
          // follow.
          blaParents.Add(rubrique);
        }
      }

      //enlève les groupes sans enfants
      List<SxxBase> blaRubriquesASupprimer = new List<SxxBase>();
      // Removal happens in a second pass, so the staged list is never changed while it is being
      // enumerated.
      foreach (SxxBase rubrique in _listeRubriquesCsv)
      {
        SxxGroupe blaGroupe = rubrique as SxxGroupe;
        if (blaGroupe != null && blaGroupe.Enfants.Count == 0)
        {
          blaRubriquesASupprimer.Add(blaGroupe);
        }
      }
      foreach (SxxBase rubrique in blaRubriquesASupprimer)
      {
        _listeRubriquesCsv.Remove(rubrique);
      }
    }

    /// <summary>
    /// Merges the staged old-format records and tables into the manager. Records are created or
    /// updated by number, and records absent from the import are dropped. Table values are then
    /// added or relabelled but never removed.
    /// </summary>
    private void _modifieParametrage_Old()
    {
      ListeSxxBases blaNouvellesDonnees = new ListeSxxBases();
      foreach (SxxBase rubriqueCsv in _listeRubriquesCsv)
      {
        // Records are matched by number. A record already in the manager keeps its identity, and
        // its attributes are overwritten below.
        SxxBase rubrique = _cahierTechniqueDADSUManager.ListeBases.FindByNumero(rubriqueCsv.Numero);
        if (rubrique == null)
        {
          //création
          if (rubriqueCsv.ProfilRubrique == TypeProfilRubrique.Donnee)
          {
            rubrique = new SxxDonnee();
          }
          else
          {
            rubrique = new SxxGroupe();
          }
          // A new record is created with the same kind as the staged one. Its parent is looked up
          // by number among the manager's groups, which relies on the sort in _appliqueHierarchie
          // putting parents first.
          _cahierTechniqueDADSUManager.ListeBases.Add(rubrique);
          if (rubriqueCsv.Parent != null)
          {
            rubrique.Parent = (SxxGroupe)_cahierTechniqueDADSUManager.ListeBases.FindGroupeByNumero(rubriqueCsv.Parent.Numero);
          }
          rubrique.Numero = rubriqueCsv.Numero;
        }

        // Each merged record is marked as coming from the CSV, and its name, usage, nature,
        // lengths and pattern are taken from the import.
        rubrique.OrigineRubrique = TypeOrigineRubrique.Csv;
        rubrique.Nom = rubriqueCsv.Nom;
        rubrique.Usage = rubriqueCsv.Usage;
        rubrique.NatureCahier = rubriqueCsv.Nature;
        rubrique.LongueurMin = rubriqueCsv.LongueurMin;
        rubrique.LongueurMax = rubriqueCsv.LongueurMax;
        rubrique.ExpressionReguliere = rubriqueCsv.ExpressionReguliere;
        blaNouvellesDonnees.Add(rubrique);
      }

      //Gérer les anciennes données n'existant plus
      ListeSxxBases blaAncienDonneesASupprimer = new ListeSxxBases();

      // Data records, and any record not of Standard origin, are removed when the import no longer
      // contains them. Standard groups are kept.
      foreach (SxxBase rubrique in _cahierTechniqueDADSUManager.ListeBases)
      {
        //Si ancienne donnée codée en dur
        if (rubrique.ProfilRubrique == TypeProfilRubrique.Donnee || rubrique.OrigineRubrique != TypeOrigineRubrique.Standard)
        {
          if (blaNouvellesDonnees.FindByNumero(rubrique.Numero) == null)
          {
            blaAncienDonneesASupprimer.Add(rubrique);
          }
        }
      }

      // The removal list is built first, so the manager list is not changed while it is
      // enumerated.
      foreach (SxxBase aSuppr in blaAncienDonneesASupprimer)
      {
        //car on n'a pas trouver de solution pour faire marcher le cascade de NHibernate
        //Une cascade ne se fait pas sur un child si on a pas modifier le parent...et avec un update à null, notre type TUIRubrique n'est pas bien compris.
        aSuppr.Parent = null;
        _cahierTechniqueDADSUManager.ListeBases.Remove(aSuppr);
      }

      //on fusionne les tables (les tables contenus dans le fichier xml ou dans database.xml sont remplacées par celles du csv
      foreach (string numero in _listeTablesCsv.Keys)
      {
        // In this format the staged table key is a record number. The table is found through that
        // data record's TableAssociee.
        Hashtable dadsus = (Hashtable)_listeTablesCsv[numero];
        //on récupère la tables originale pour gérer les ajouts et suppression comme ci dessous
        SxxTable table = null;

        SxxDonnee bla = (SxxDonnee)_cahierTechniqueDADSUManager.ListeBases.FindDonneeByNumero(numero);
        if (bla != null)
        {
          table = bla.TableAssociee;
        }

        //S'il n'existe pas alors on la crée
        if (table == null)
        {
          // A missing table is created under the record number, linked to the record when the
          // record exists, and added to the manager.
          table = new SxxTable(numero);
          if (bla != null)
          {
            bla.TableAssociee = table;
          }
          _cahierTechniqueDADSUManager.ListeTables.Add(table);
        }

        // Codes already present get the imported label, and new codes are appended.
        foreach (LigneTable_Old ligneTable in dadsus.Values)
        {
          SxxLigneTable valeurTable = table.Valeurs.FindByCode(ligneTable.Code);
          if (valeurTable == null)
          {
            table.Valeurs.Add(new SxxLigneTable(ligneTable.Code, ligneTable.Libelle));
          }
          else
          {
            valeurTable.Libelle = ligneTable.Libelle;
          }
        }

        //Pas de gestion des tables supprimées
      }

      //RAFRAICHIT supprime les données du cahier récupéré dans le fichier tables.xml
      _chargeParametrage();
    }

    /// <summary>
    /// N4DS variant of the record merge. Records are matched, created, updated and pruned by the
    /// same rules as _modifieParametrage_Old, but tables are left to
    /// _modifieParametrageTables_N4DS.
    /// </summary>
    private void _modifieParametrageRubriques_N4DS()
    {
      ListeSxxBases blaNouvellesDonnees = new ListeSxxBases();
      foreach (SxxBase rubriqueCsv in _listeRubriquesCsv)
      {
        SxxBase rubrique = _cahierTechniqueDADSUManager.ListeBases.FindByNumero(rubriqueCsv.Numero);
        if (rubrique == null)
        {
          //création
          if (rubriqueCsv.ProfilRubrique == TypeProfilRubrique.Donnee)
          {
            rubrique = new SxxDonnee();
          }
          else
          {
            rubrique = new SxxGroupe();
          }
          _cahierTechniqueDADSUManager.ListeBases.Add(rubrique);
          if (rubriqueCsv.Parent != null)
          {
            rubrique.Parent = (SxxGroupe)_cahierTechniqueDADSUManager.ListeBases.FindGroupeByNumero(rubriqueCsv.Parent.Numero);
          }
          rubrique.Numero = rubriqueCsv.Numero;
        }

        rubrique.OrigineRubrique = TypeOrigineRubrique.Csv;
        rubrique.Nom = rubriqueCsv.Nom;
        rubrique.Usage = rubriqueCsv.Usage;
        rubrique.NatureCahier = rubriqueCsv.Nature;
        rubrique.LongueurMin = rubriqueCsv.LongueurMin;
        rubrique.LongueurMax = rubriqueCsv.LongueurMax;
        rubrique.ExpressionReguliere = rubriqueCsv.ExpressionReguliere;
        blaNouvellesDonnees.Add(rubrique);
      }

      //Gérer les anciennes données n'existant plus
      ListeSxxBases blaAncienDonneesASupprimer = new ListeSxxBases();

      foreach (SxxBase rubrique in _cahierTechniqueDADSUManager.ListeBases)
      {
        //Si ancienne donnée codée en dur
        if (rubrique.ProfilRubrique == TypeProfilRubrique.Donnee || rubrique.OrigineRubrique != TypeOrigineRubrique.Standard)
        {
          if (blaNouvellesDonnees.FindByNumero(rubrique.Numero) == null)
          {
            blaAncienDonneesASupprimer.Add(rubrique);
          }
        }
      }

      foreach (SxxBase aSuppr in blaAncienDonneesASupprimer)
      {
        //car on n'a pas trouver de solution pour faire marcher le cascade de NHibernate
        //Une cascade ne se fait pas sur un child si on a pas modifier le parent...et avec un update à null, notre type TUIRubrique n'est pas bien compris.
        aSuppr.Parent = null;
        _cahierTechniqueDADSUManager.ListeBases.Remove(aSuppr);
      }
      //RAFRAICHIT supprime les données du cahier récupéré dans le fichier tables.xml
      _chargeParametrage();
    }

    /// <summary>
    /// Merges staged tables into the manager by table name. When tableExterne is true, lines
    /// missing from the import are kept if PresenceRubriquesInclues reports records on them. When
    /// it is false, every missing line is removed.
    /// </summary>
    private void _modifieParametrageTables_N4DS(bool tableExterne)
    {
      //on fusionne les tables (les tables contenus dans le fichier xml ou dans database.xml sont remplacées par celles du csv
      foreach (string nomTable in _listeTablesCsv.Keys)
      {
        // Each key here is a table name. A table unknown to the manager is created empty before
        // the staged values are applied.
        Hashtable hashTable = (Hashtable)_listeTablesCsv[nomTable];
        //on récupère la tables originale pour gérer les ajouts et suppression comme ci dessous
        SxxTable table = _cahierTechniqueDADSUManager.ListeTables.FindTableByNom(nomTable);

        //S'il n'existe pas alors on la crée
        if (table == null)
        {
          table = new SxxTable(nomTable);
          _cahierTechniqueDADSUManager.ListeTables.Add(table);
        }

        // Si la liste ne contient pas que la valeur vide, alors on la remplace
        if (!(hashTable.Values.Count == 1 && hashTable.ContainsKey(_chaineVide)))
        {
          // Collects the manager's line objects that match the import, so that the removal pass
          // can tell which lines the import still contains.
          ListeSxxLignesTable blaLignesCsvTrouvees = new ListeSxxLignesTable();

          foreach (LigneTable_N4DS ligneTable in hashTable.Values)
          {
            SxxLigneTable valeurTable = table.Valeurs.FindByCode(ligneTable.Code);
            if (valeurTable == null)
            {
              valeurTable = new SxxLigneTable(ligneTable.Code, ligneTable.Libelle);
              table.Valeurs.Add(valeurTable);
            }
            else
            {
              valeurTable.Libelle = ligneTable.Libelle;
            }
            blaLignesCsvTrouvees.Add(valeurTable);
          }

          //Anciennes données n'existant plus on les supprime
          ListeSxxLignesTable blaAncienDonneesASupprimer = new ListeSxxLignesTable();

          // Lines are compared by code. A line is removed unless the import still has its code, or
          // the table is external and the line has included records.
          foreach (SxxLigneTable ligneTable in table.Valeurs)
          {
            if (blaLignesCsvTrouvees.FindByCode(ligneTable.Code) == null)
            {
              if (!tableExterne || !ligneTable.PresenceRubriquesInclues())
              {
                blaAncienDonneesASupprimer.Add(ligneTable);
              }
            }
          }

          foreach (SxxLigneTable aSuppr in blaAncienDonneesASupprimer)
          {
            table.Valeurs.Remove(aSuppr);
          }
        }
      }

      //RAFRAICHIT supprime les données du cahier récupéré dans le fichier tables.xml
      _chargeParametrage();
    }

    /// <summary>
    /// A row is kept only when its Version column is empty, its name is not "Séparateur" and
    /// neither evolution column is "S".
    /// </summary>
    private bool _estLigneValide_Old(_ligneCSV_Old ligne)
    {
      return string.IsNullOrEmpty(ligne.Version) && ligne.NomRubrique != "Séparateur" && ligne.EvolRev != "S" && ligne.EvolVer != "S";
    }

    /// <summary>
    /// Imports the old specification CSV. The header is checked first, each valid row stages a
    /// group or a data record plus an optional table value, and the hierarchy and merge then run.
    /// An exception anywhere stops the import silently.
    /// </summary>
    private void _readCsv_Old(string fileName)
    {
      _listeRubriquesCsv.Clear();
      _listeTablesCsv.Clear();
      // The file is decoded as UTF-7.
      using (StreamReader sr = new StreamReader(fileName, System.Text.Encoding.UTF7))
      {
        try
        {
          // The first line is the header. Its column order drives how every following line is
          // split.
          string[] blaEntetes = sr.ReadLine().Split(';');
          if (!_verifieEntete(blaEntetes, false))
          {
            return;
          }

          string str = sr.ReadLine();
          while (str != null)
          {
            _ligneCSV_Old ligne = new _ligneCSV_Old(str, blaEntetes);
            //on exclut les lignes de version et les séparateurs
            if (_estLigneValide_Old(ligne))
            {
              SxxBase rubrique = null;
              // A row with a Structure value describes a group. A row without one describes a data
              // item numbered from NumRubrique.
              if (!string.IsNullOrEmpty(ligne.Structure))
              {
                rubrique = new SxxGroupe();
                rubrique.Numero = ligne.Structure;
                // The group's own code is the part of Structure from its first 'G'. When the group
                // name starts with that code, the code is removed: with Structure "S20.G01" and
                // name "G01 Identification", the name becomes "Identification".
                string numStructure = ligne.Structure.Substring(ligne.Structure.IndexOf('G'), ligne.Structure.Length - ligne.Structure.IndexOf('G'));
                if (ligne.NomStructure.StartsWith(numStructure))
                {
                  ligne.NomStructure = ligne.NomStructure.Remove(0, numStructure.Length).Trim();
                }
                rubrique.Nom = ligne.NomStructure;
              }
              else
              {
                rubrique = new SxxDonnee();
                rubrique.Numero = ligne.NumRubrique;
                rubrique.Nom = ligne.NomRubrique;
              }
              // Usage and nature are parsed from the row's text. A nature the parser does not
              // recognise falls back to Chaine.
              rubrique.Usage = SxxBase.GetUsageFromString(ligne.Usage);
              TypeNature? typeNature = SxxBase.GetNatureFromString(ligne.Nature);
              rubrique.NatureCahier = typeNature ?? TypeNature.Chaine;

              //Evite les doublons pour les richnumericperiod par exemple
              if (_listeRubriquesCsv.FindDonneeByNumero(rubrique.Numero) == null)
              {
                _listeRubriquesCsv.Add(rubrique);
              }
              // Table values are staged under the record number. A repeated code on a later row
              // replaces the earlier one.
              if (!string.IsNullOrEmpty(ligne.Tables) && _isDonneeTable(ligne.Tables))
              {
                Hashtable tableActuelle = (Hashtable)_listeTablesCsv[rubrique.Numero];
                if (tableActuelle == null)
                {
                  tableActuelle = new Hashtable();
                  _listeTablesCsv.Add(rubrique.Numero, tableActuelle);
                }

                LigneTable_Old ligneTable = new LigneTable_Old(rubrique.Numero, ligne.Tables);
                tableActuelle[ligneTable.Code] = ligneTable;
              }
            }
            str = sr.ReadLine();
          }
          // Parents must be linked before the merge, because the merge resolves new parents by
          // number.
          _appliqueHierarchie();
          _modifieParametrage_Old();
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Returns true when every expected header is present. Otherwise it lists the missing ones and
    /// returns the user's yes/no answer on whether to load the file anyway.
    /// </summary>
    private bool _verifieEntete(string[] entetes, bool n4ds)
    {
      List<string> blaEntetesManquantes = new List<string>();
      foreach (string blaEntete in _getListeEntete(n4ds))
      {
        bool blaTrouve = false;
        foreach (string entete in entetes)
        {
          if (blaEntete == entete)
          {
            blaTrouve = true;
            break;
          }
        }
        if (!blaTrouve)
        {
          blaEntetesManquantes.Add(blaEntete);
        }
      }
      if (blaEntetesManquantes.Count > 0)
      {
        return PaieMessageBoxHelper.PaieMessageBoxYesNo(null,
                                                   string.Format(
                                                     "Le fichier ne contient pas les colonnes suivantes : {0}.\r\nVoulez-vous le charger ?",
                                                     string.Join(", ", blaEntetesManquantes.ToArray())), PaieMessageBoxHelper.CaptionAttention) ==
          DialogResult.Yes;
      }
      return true;
    }

    /// <summary>
    /// Same check as _verifieEntete, against the headers expected in the N4DS datatypes CSV.
    /// </summary>
    private bool _verifieEnteteTables(string[] entetes)
    {
      List<string> blaEntetesManquantes = new List<string>();
      foreach (string blaEntete in _ligneTableCSV_N4DS.ListeEntetes)
      {
        bool blaTrouve = false;
        foreach (string entete in entetes)
        {
          if (blaEntete == entete)
          {
            blaTrouve = true;
            break;
          }
        }
        if (!blaTrouve)
        {
          blaEntetesManquantes.Add(blaEntete);
        }
      }
      if (blaEntetesManquantes.Count > 0)
      {
        return PaieMessageBoxHelper.PaieMessageBoxYesNo(null,
                                                   string.Format(
                                                     "Le fichier ne contient pas les colonnes suivantes : {0}.\r\nVoulez-vous le charger ?",
                                                     string.Join(", ", blaEntetesManquantes.ToArray())), PaieMessageBoxHelper.CaptionAttention) ==
          DialogResult.Yes;
      }
      return true;
    }

    /// <summary>
    /// Picks the expected header list: the N4DS records CSV or the old format.
    /// </summary>
    private string[] _getListeEntete(bool n4ds)
    {
      if (n4ds)
      {
        return _ligneRubriqueCSV_N4DS.ListeEntetes;
      }
      return _ligneCSV_Old.ListeEntetes;

    }

    /// <summary>
    /// Cleans a label from an import: leading spaces are removed and repeated spaces collapsed. It
    /// is static so that the nested row classes can call it. Null and empty labels are returned
    /// unchanged.
    /// </summary>
    private static string _filtreLibelle(string libelle)
    {
      if (!string.IsNullOrEmpty(libelle))
      {
        // Only leading spaces are trimmed here; trailing spaces stay.
        libelle = libelle.TrimStart(' ');
        while (libelle.IndexOf("  ") >= 0)
        {
          libelle = libelle.Replace("  ", " ");
        }
        // Bare newlines become CRLF, but only when the label has no CRLF at all, so existing pairs
        // are not doubled.
        if (libelle.IndexOf("\r\n") < 0)
        {
          libelle = libelle.Replace("\n", "\r\n");
        }
        // Fixed multi-character sequences are replaced with an accented letter, "oe", or " ...".
        libelle = libelle.Replace("à»", "û");
        libelle = libelle.Replace("à¢", "â");
        libelle = libelle.Replace("â\u0080¦", " ...");
        libelle = libelle.Replace("â€¦", " ...");
        libelle = libelle.Replace("Å\u0093", "oe");
        libelle = libelle.Replace("à‰", "É");
        // A '?' preceded by a non-space and followed by a non-space, or placed at the end, becomes
        // an apostrophe: "l?emploi" becomes "l'emploi". The scan starts at index 1, so a leading
        // '?' is never changed.
        for (int i=1; i < libelle.Length; ++i)
        {
          char c=libelle[i];
          if (c == '?')
          {
            if (libelle[i - 1] != ' ')
            {
              if (libelle.Length == i + 1 || libelle[i + 1] != ' ')
              {
                // Bizarre bug de copier/coller : dans ce libellé ci-dessous, c'est un "acute accent" à tort
                //  "Trfactur apr ajustement (t-1) de prvoyance de la tranche A"
                // -> on le remplace par une apostrophe
                libelle = libelle.Remove(i, 1);
                libelle = libelle.Insert(i, "'");
              }
            }
          }
        }
        // Only the first character is upper-cased. The rest of the label is left as it is.
        libelle = libelle.Substring(0, 1).ToUpperInvariant() + libelle.Substring(1, libelle.Length - 1);
      }
      return libelle;
    }

    /// <summary>
    /// Only enumerated and external-referential datatypes produce tables.
    /// </summary>
    private bool _estLigneTableValide_N4DS(_ligneTableCSV_N4DS ligne)
    {
      return ligne.Nature == "Enumeration" || ligne.Nature == "ExternalReferential";
    }

    /// <summary>
    /// A row counts as a record only when it has an identifier.
    /// </summary>
    private bool _estLigneRubriqueValide_N4DS(_ligneRubriqueCSV_N4DS ligne)
    {
      return !string.IsNullOrEmpty(ligne.NumRubrique);
    }

    /// <summary>
    /// Finds where the next "code=" starts in the text that follows a label, for codes of length
    /// longueurCode. It returns the index of the ';' before that code, or -1 when no further code
    /// follows.
    /// </summary>
    private int _rechercheCodeSuivant(string valeurs, int longueurCode)
    {
      // Example with length 2 and "Alpha;02=Beta": '=' is at 8, and index 8-2-1=5 holds ';', so 5
      // is returned.
      int posEgal=valeurs.IndexOf("=");
      if (posEgal < 0)
      {
        return -1;
      }
      // The separator is expected exactly one code length plus one before the '='.
      if (valeurs.Substring(posEgal - longueurCode - 1, 1) == ";")
      {
        return posEgal - longueurCode - 1;
      }

      // When there is no second '=' after this one, this '=' cannot start a later code, so there
      // is no next code.
      string restant = valeurs.Substring(posEgal + 1, valeurs.Length - posEgal - 1);
      if (restant.IndexOf("=") < 0)
      {
        return -1;
      }

      // Otherwise the text is cut after the first '=' or ';', whichever comes first, and the
      // search starts again on the rest. For "Prix x=y;02=Beta", the first '=' (6) comes before
      // ';' (8), so the search resumes after index 6.
      int posPointVirgule=valeurs.IndexOf(";");

      int posErreur=-1;
      if (posPointVirgule < 0 || posEgal<posPointVirgule)
      {// Le premier cas rencontré est le code suivant (suivi de  "xy=abcdef;wxc=jki;qw;f=abcdef;") - on recommence avec la suite en ignorant la première portion
        posErreur = posEgal;
      }
      else
      {// Le premier cas rencontré est une erreur (suivi de  "xy=abcde;wx;ab=abcdef;") - on recommence avec la suite en ignorant la première portion
        posErreur = posPointVirgule;
      }

      // The recursive result is shifted back by the length removed. In the example, the recursive
      // call returns 1, so 1+6+1=8 is returned and the label becomes "Prix x=y".
      int pos=_rechercheCodeSuivant(valeurs.Remove(0, posErreur + 1), longueurCode);
      if (pos<0)
      {
        return pos;
      }
      else
      {
        return pos + posErreur + 1;
      }
    }

    /// <summary>
    /// Reads one "code=label" pair from the start of valeurs and consumes it. It returns false when
    /// the text is too short or has no '=' right after the code. With length 2, "01=Alpha;02=Beta"
    /// gives "01"/"Alpha" and leaves "02=Beta"; the next call gives "02"/"Beta" and leaves "".
    /// </summary>
    private bool _getValeur(ref string valeurs, out string code, out string libelle, int longueurCode)
    {
      code=null;
      libelle=null;
      // At least one character must follow the '=', so "01=" alone yields no value.
      if (valeurs.Length > longueurCode + 1 && valeurs[longueurCode] == '=')
      {
        code=valeurs.Substring(0, longueurCode);
        valeurs=valeurs.Remove(0, longueurCode + 1);
        // On recherche le debut de la valeur suivante
        int posCodeSuivant=_rechercheCodeSuivant(valeurs, longueurCode);
        // When no next code is found, the rest of the text is the last label and valeurs is
        // emptied, which ends the caller's loop.
        if (posCodeSuivant > 0)
        {
          libelle=valeurs.Substring(0, posCodeSuivant);
          valeurs=valeurs.Remove(0, posCodeSuivant + 1);
        }
        else
        {
          libelle=valeurs;
          valeurs="";
        }
        return true;
      }
      return false;
    }

    /// <summary>
    /// Imports the N4DS datatypes CSV into the staged tables and merges them with tableExterne
    /// false, so existing lines missing from the file are removed. An exception stops the import
    /// without a message.
    /// </summary>
    private void _readTablesCsv_N4DS(string fileName)
    {
      _listeTablesCsv.Clear();
      using (StreamReader sr = new StreamReader(fileName, System.Text.Encoding.UTF7))
      {
        try
        {
          string[] blaEntetes = sr.ReadLine().Split(';');
          if (!_verifieEnteteTables(blaEntetes))
          {
            return;
          }

          string str = sr.ReadLine();
          while (str != null)
          {
            _ligneTableCSV_N4DS ligne = new _ligneTableCSV_N4DS(str, blaEntetes);
            // Each valid row stages a table under its identifier, even when no value is parsed
            // from it.
            if (_estLigneTableValide_N4DS(ligne))
            {
              Hashtable tableActuelle = (Hashtable)_listeTablesCsv[ligne.Identifiant];
              if (tableActuelle == null)
              {
                tableActuelle = new Hashtable();
                _listeTablesCsv.Add(ligne.Identifiant, tableActuelle);
              }

              // Only Enumeration rows carry values here. ExternalReferential rows stage a table
              // with no entries.
              if (ligne.Nature == "Enumeration")
              {
                // The first and last characters of the Valeurs field are dropped before the pairs
                // are read.
                string valeurs = ligne.Valeurs.Remove(0, 1);
                valeurs = valeurs.Remove(valeurs.Length - 1, 1);

                string code;
                string libelle;
                // Labels are cleaned with _filtreLibelle. A repeated code keeps the last label
                // read.
                while (_getValeur(ref valeurs, out code, out libelle, ligne.Longueur))
                {
                  libelle = _filtreLibelle(libelle);
                  LigneTable_N4DS ligneTable = new LigneTable_N4DS(code, libelle);
                  tableActuelle[code] = ligneTable;
                }
              }
            }
            str = sr.ReadLine();
          }
          // The merge runs only after the whole file has been read, so one failing row stops it
          // from running at all.
          _modifieParametrageTables_N4DS(false);
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Imports the N4DS records CSV. Each valid row yields its parent group and its data record,
    /// and links the record to its datatype table by number. The hierarchy and merge then run.
    /// </summary>
    private void _readRubriquesCsv_N4DS(string fileName)
    {
      _listeRubriquesCsv.Clear();
      using (StreamReader sr = new StreamReader(fileName, System.Text.Encoding.UTF7))
      {
        try
        {
          string[] blaEntetes = sr.ReadLine().Split(';');
          if (!_verifieEntete(blaEntetes, true))
          {
            return;
          }

          string str = sr.ReadLine();
          while (str != null)
          {
            _ligneRubriqueCSV_N4DS ligne = new _ligneRubriqueCSV_N4DS(str, blaEntetes);
            if (_estLigneRubriqueValide_N4DS(ligne))
            {
              // Groups are identified by the row's group number. The first row that mentions a
              // group creates it with that row's group name.
              SxxGroupe groupeParent = (SxxGroupe)_listeRubriquesCsv.FindGroupeByNumero(ligne.NumGroupeParent);
              if (groupeParent == null)
              {
                groupeParent = new SxxGroupe();
                groupeParent.Numero = ligne.NumGroupeParent;
                groupeParent.Nom = ligne.NomGroupeParent;
                _listeRubriquesCsv.Add(groupeParent);
              }
              // A repeated identifier reuses the staged record, so later rows update its
              // attributes but not its name.
              SxxBase rubrique = _listeRubriquesCsv.FindDonneeByNumero(ligne.NumRubrique);
              if (rubrique == null)
              {
                rubrique = new SxxDonnee();
                rubrique.Numero = ligne.NumRubrique;
                rubrique.Nom = ligne.NomRubrique;
                _listeRubriquesCsv.Add(rubrique);
              }
              rubrique.Usage = SxxBase.GetUsageFromString(ligne.Usage);
              TypeNature? typeNature = SxxBase.GetNatureFromString(ligne.Nature);
              rubrique.NatureCahier = typeNature ?? TypeNature.Chaine;
              // An empty length gives 0; a non-numeric one makes Convert throw, and the whole import
              // stops in the catch.
              rubrique.LongueurMin = string.IsNullOrEmpty(ligne.LongueurMin) ? 0 : Convert.ToInt32(ligne.LongueurMin);
              rubrique.LongueurMax = string.IsNullOrEmpty(ligne.LongueurMax) ? 0 : Convert.ToInt32(ligne.LongueurMax);
              rubrique.ExpressionReguliere = string.IsNullOrEmpty(ligne.Regexp) ? null : ligne.Regexp;

              // The datatype name is looked up among the manager's tables. A match records the
              // data number on that table, without duplicates.
              SxxTable tableAssociee = _cahierTechniqueDADSUManager.ListeTables.FindTableByNom(ligne.DataType);
              if (tableAssociee != null)
              {
                //Count > 0 en utilisant ExistsPredicate
                if (!tableAssociee.NumerosRubrique.Exists((string item) => { return item == rubrique.Numero; }))
                {
                  tableAssociee.NumerosRubrique.Add(rubrique.Numero);
                }
              }
              // The row's group becomes the parent here. _appliqueHierarchie may later replace it
              // with the parent found by number prefix.
              rubrique.Parent = groupeParent;
            }
            str = sr.ReadLine();
          }
          // The hierarchy pass and the merge run only after every row has been read.
          _appliqueHierarchie();
          _modifieParametrageRubriques_N4DS();
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Writes a record and then its children, depth first, with the children sorted before writing.
    /// For the specification each element is nested in its parent's; for presentation every record
    /// is written flat under the root.
    /// </summary>
    private void _ecriture(SxxBase rubriqueParent, XmlElement elementParent, XmlElement elementRoot, bool cahier)
    {
      XmlElement elementCreation = cahier ? rubriqueParent.EcritureElement(elementParent) : rubriqueParent.WriteProprietesPresentation(elementRoot);
      rubriqueParent.Enfants.Sort();
      foreach (SxxBase rubriqueEnfant in rubriqueParent.Enfants)
      {
        _ecriture(rubriqueEnfant, elementCreation, elementRoot, cahier);
      }
    }

    /// <summary>
    /// Creates an XML document with a UTF-8 declaration and a DADSU root element that carries the
    /// manager's current version.
    /// </summary>
    private XmlDocument _initDocumentXml()
    {
      XmlDocument document = new XmlDocument();

      XmlNode docNode = document.CreateXmlDeclaration("1.0", "utf-8", null);
      document.AppendChild(docNode);
      XmlElement mainElement = document.CreateElement("DADSU");
      mainElement.SetAttribute("Version", _cahierTechniqueDADSUManager.Version.ToString());
      document.AppendChild(mainElement);

      return document;
    }

    /// <summary>
    /// Builds the records document and the tables document, asks for a file name for each, and
    /// saves only those the user confirms. Cancelling one dialog does not stop the next.
    /// </summary>
    private void _writeXml(bool cahier)
    {
      XmlDocument document = _initDocumentXml();

      // Only roots are passed in. _ecriture reaches every other record through Enfants.
      foreach (SxxBase rubrique in CahierTechniqueDADSUManager.ListeRacines(_cahierTechniqueDADSUManager))
      {
        _ecriture(rubrique, document.DocumentElement, document.DocumentElement, cahier);
      }

      // The tables document is built in both modes, with each table's values sorted, but it is
      // saved only for the specification.
      XmlDocument documentTables = _initDocumentXml();
      foreach (SxxTable table in _cahierTechniqueDADSUManager.ListeTables)
      {
        table.Valeurs.Sort();
        table.EcritureElementXml(documentTables.DocumentElement);
      }

      // The default name includes the manager version: with cahier true it is
      // "DADSU_<version>.xml", otherwise "DADSU_<version>_Presentation.xml".
      string fileName=null;
      if (cahier)
      {
        fileName = _sauveFichier("xml", "DADSU_" + _cahierTechniqueDADSUManager.Version + ".xml");
      }
      else
      {
        fileName = _sauveFichier("xml", "DADSU_" + _cahierTechniqueDADSUManager.Version + "_Presentation.xml");
      }
      if (!string.IsNullOrEmpty(fileName))
      {
        document.Save(fileName);
      }

      if (cahier)
      {
        string path5 = _sauveFichier("xml", "DADSU_" + _cahierTechniqueDADSUManager.Version + "_Listes.xml");
        if (!string.IsNullOrEmpty(path5))
        {
          documentTables.Save(path5);
        }
      }
    }

    private void butEcritureXml_Click(object sender, EventArgs e)
    {
      _writeXml(true);
    }
    
    private void _btLectureTables_Click(object sender, EventArgs e)
    {
      string fileName = _ouvreFichier("csv");
      if (!string.IsNullOrEmpty(fileName))
      {
        _readTablesCsv_N4DS(fileName);
      }
    }

    /// <summary>
    /// The old CSV reader is used for the 2006 version. Every other version is read as the N4DS
    /// records CSV.
    /// </summary>
    private void butLectureCSV_Click(object sender, EventArgs e)
    {
      string fileName = _ouvreFichier("csv");
      if (!string.IsNullOrEmpty(fileName))
      {
        if (_cahierTechniqueDADSUManager.Version == VersionDADSU_Cahier.VersionDADSU_2006)
        {
          _readCsv_Old(fileName);
        }
        else
        {
          _readRubriquesCsv_N4DS(fileName);
        }
      }
    }

    /// <summary>
    /// Clicking a tab page reloads everything, so each grid shows the latest data.
    /// </summary>
    private void _tabPageCahierTechnique_Click(object sender, EventArgs e)
    {
      _chargeParametrage();
    }

    private void _tabPageDonneesSpecificites_Click(object sender, EventArgs e)
    {
      _chargeParametrage();
    }

    private void _tabPageGroupesSpecificites_Click(object sender, EventArgs e)
    {
      _chargeParametrage();
    }

    private void _tabPageListes_Click(object sender, EventArgs e)
    {
      _chargeParametrage();
    }

    /// <summary>
    /// Switches the manager to the chosen version and reloads. The lists rebuilt depend on what
    /// Refresh does for that version.
    /// </summary>
    private void _cbVersion_SelectedIndexChanged(object sender, EventArgs e)
    {
      _cahierTechniqueDADSUManager.Version=(VersionDADSU_Cahier)_cbVersion.SelectedValue;
      _chargeParametrage();
    }
    #endregion //Actions

    /// <summary>
    /// The form closes only when the user answers Yes to the reminder about saving.
    /// </summary>
    protected override bool SpecificAllowClose()
    {
      return PaieMessageBoxHelper.PaieMessageBoxYesNo(this, "Avez-vous pensé à sauvegarder vos modifications ?", PaieMessageBoxHelper.CaptionAttention) == DialogResult.Yes;
    }

    #region //ControlesNorme

    /// <summary>
    /// Walks the XML tree recursively and collects each EnregNo element's code (from a Code or Rub
    /// child) and label (from a Libelle child). Elements with other names are searched deeper.
    /// </summary>
    private void _getLignesZoomDADSU(XmlElement elementParent, Dictionary<string, string> lignesZoomDADSU)
    {
      if (elementParent == null)
      {
        return;
      }
      foreach (XmlNode xmlRubrique in elementParent)
      {
        if (xmlRubrique.NodeType == XmlNodeType.Element)
        {
          XmlElement elementRubrique = (XmlElement)xmlRubrique;
          if (elementRubrique.Name == "EnregNo")
          {
            string blaCode = null;
            string blaLibelle = null;
            foreach (XmlNode xmlLigne in elementRubrique)
            {
              if (xmlLigne.NodeType == XmlNodeType.Element)
              {
                XmlElement blaLigne = (XmlElement)xmlLigne;
                string blaName = blaLigne.Name;
                if (blaName == "Code" || blaName == "Rub")
                {
                  blaCode = blaLigne.InnerText;
                }
                if (blaName == "Libelle")
                {
                  blaLibelle = blaLigne.InnerText;
                }
              }
            }
            // Entries without a code are skipped. For a repeated code, the first label found is
            // kept.
            if (!string.IsNullOrEmpty(blaCode) && !lignesZoomDADSU.ContainsKey(blaCode))
            {
              lignesZoomDADSU.Add(blaCode, blaLibelle);
            }

          }
          else
          {
            _getLignesZoomDADSU(elementRubrique, lignesZoomDADSU);
          }
        }
      }

    }

    /// <summary>
    /// Imports one XML file as a table. The table is named after the file, or after a data record
    /// number when the file name with '_' replaced by '.' matches an existing data record. The
    /// table's values are replaced completely.
    /// </summary>
    private void _readZoomDADSU(string fileName)
    {
      XmlDocument document = new XmlDocument();
      // No resolver is set, so the load does not fetch external resources referenced by the file.
      document.XmlResolver = null;
      document.Load(fileName);
      Dictionary<string, string> lignesZoomDADSU = new Dictionary<string, string>();
      _getLignesZoomDADSU(document.DocumentElement, lignesZoomDADSU);
      if (lignesZoomDADSU.Count == 0)
      {
        MessageBox.Show("Aucune donnée dans le fichier.");

        return;
      }

      // For a file "A_B.xml", the candidate record number is "A.B". When such a data record exists
      // the table is named "A.B", otherwise "A_B".
      string nomTable = Path.GetFileNameWithoutExtension(fileName);
      string nomRubrique = nomTable.Replace('_', '.');
      if (_cahierTechniqueDADSUManager.ListeBases.FindDonneeByNumero(nomRubrique) != null)
      {
        nomTable = nomRubrique;
      }
      else
      {
        nomRubrique = null;
      }

      SxxTable table = _cahierTechniqueDADSUManager.ListeTables.FindTableByNom(nomTable);
      if (table == null)
      {
        table = new SxxTable(nomTable);
        _cahierTechniqueDADSUManager.ListeTables.Add(table);
      }
      // The record's number is added to the table only when the file name matched a data record.
      if (nomTable == nomRubrique)
      {
        table.NumerosRubrique.Add(nomRubrique);
      }

      // Existing values are cleared first, so the file's codes become the table's entire content.
      table.Valeurs.Clear();
      foreach (string code in lignesZoomDADSU.Keys)
      {
        table.Valeurs.Add(new SxxLigneTable(code, lignesZoomDADSU[code]));
      }

      _chargeParametrage();
    }

    /// <summary>
    /// Imports every chosen XML file in turn. Each one reloads the page when it is done.
    /// </summary>
    private void _btImportXmlsTablePaieSage_Click(object sender, EventArgs e)
    {
      String[] fileNames=_ouvreFichiers("xml");
      if (fileNames != null)
      {
        foreach (string fileName in fileNames)
        {
          if (!string.IsNullOrEmpty(fileName))
          {
            _readZoomDADSU(fileName);
          }
        }
      }
    }

    /// <summary>
    /// Reads "number;short label" lines after a header line and sets the short label of each known
    /// record. Lines without exactly two fields, or with an unknown number, are skipped.
    /// </summary>
    private void _btLibellesCourts_Click(object sender, EventArgs e)
    {
      string fileName = _ouvreFichier("csv");
      if (!string.IsNullOrEmpty(fileName))
      {
        using (StreamReader sr = new StreamReader(fileName, System.Text.Encoding.UTF7))
        {
          try
          {
            //passe les entetes
            sr.ReadLine();

            string str = sr.ReadLine();
            while (str != null)
            {
              string[] data = str.Split(';');
              if (data.Length == 2)
              {
                string numero = data[0];
                SxxBase rubrique = _cahierTechniqueDADSUManager.ListeBases.FindByNumero(numero);
                if (rubrique != null)
                {
                  rubrique.SetLibelleCourt(data[1]);
                }
              }
              str = sr.ReadLine();
            }
            _chargeParametrage();
          }
          catch
          {
          }
        }
      }
    }
    #endregion //ControlesNorme

    //Ce patch n'est pas indispensable, si un jour on a des problèmes dû au non respect de l'ASS824 on pourra s'en servir
    private void _patchOleDbJetDriver()
    {
      // Registry values are read from LocalMachine, and a TypeGuessRows value of 8 is rewritten as
      // the string "0". Failures are logged through UbiLog instead of being thrown.
      try
      {
        List<string> blaKeys = new List<string>();
        blaKeys.Add(@"SOFTWARE\Microsoft\Jet\3.5\Engines\Excel\TypeGuessRows");
        blaKeys.Add(@"SOFTWARE\Wow6432Node\Microsoft\Jet\3.5\Engines\Excel\TypeGuessRows");
        blaKeys.Add(@"SOFTWARE\Microsoft\Jet\4.0\Engines\Excel\TypeGuessRows");
        blaKeys.Add(@"SOFTWARE\Wow6432Node\Microsoft\Jet\4.0\Engines\Jet 4.0\Engines\Excel\TypeGuessRows");

        foreach (string blaKey in blaKeys)
        {
          if (UbiRegistry.GetIntValue(Registry.LocalMachine, blaKey, -1) == 8)
          {
            UbiRegistry.SetStringValue(Registry.LocalMachine, blaKey, "0");
          }
        }
      }
      catch (Exception blaException)
      {
        UbiLog.Exception(blaException);
      }
    }

    /// <summary>
    /// Loads the first sheet of an Excel file into a DataTable. The first row is read as headers
    /// (HDR=Yes). It returns null when the provider gives no schema table.
    /// </summary>
    private DataTable _loadExcelFile(string fileName)
    {
      string connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + @";Extended Properties=""Excel 8.0;HDR=Yes;MaxScanRows=500;""";
      // The Jet 4.0 provider is used for files other than .xlsx. .xlsx files use ACE 12.0 with
      // Excel 12.0 properties.
      if (Path.GetExtension(fileName).ToLower() == ".xlsx")
      {
        connString = "Provider=Microsoft.Ace.OLEDB.12.0;Data Source=" + fileName + @";Extended Properties=""Excel 12.0;HDR=Yes;MaxScanRows=500;""";
      }

      DataTable objDT = null;
      using (OleDbConnection objConnection = new OleDbConnection(connString))
      {
        objConnection.Open();

        DataTable objTables = objConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
        // On détermine la première feuille Excel
        if (objTables == null)
        {
          return null;
        }

        // The first table listed by the provider's schema is taken as the sheet to read.
        string excelSheetName = null;
        foreach (DataRow drTable in objTables.Rows)
        {
          excelSheetName = drTable["TABLE_NAME"].ToString();
          break;
        }

        objDT = new DataTable();
        OleDbDataAdapter oda = new OleDbDataAdapter("select * from [" + excelSheetName + "]", objConnection);
        oda.Fill(objDT); //Insert the excel data in to the empty table   
      }

      return objDT;
    }

    /// <summary>
    /// Output path for one generated text. For "Aide" it is
    /// "&lt;folder&gt;\&lt;Identifiant&gt;.xml"; for errors it is
    /// "&lt;folder&gt;\&lt;category&gt;.&lt;type&gt;-&lt;id&gt;.xml", which groups files by
    /// category.
    /// </summary>
    private string _getFileName(DataRow row, string commandKey, string repertoire)
    {
      // Pour une aide, on prend l'identifiant comme nom de fichier
      if (commandKey=="Aide")
      {
        return string.Format(@"{0}\{1}.xml",repertoire, row["Identifiant"]);
      }

      // Erreurs...on met par catégorie
      return string.Format(@"{0}\{1}.{2}-{3}.xml", repertoire, row["category"], row["type"], row["id"]);
    }

    /// <summary>
    /// Title of a generated text: "Identifiant - Nom" for help texts, and the category alone for
    /// errors.
    /// </summary>
    private string _getTitre(DataRow row, string commandKey)
    {
      // Pour une aide, on utilise le nom complet Identifiant-Nom
      if (commandKey == "Aide")
      {
        return string.Format(@"{0} - {1}", row["Identifiant"], row["Nom"]);
      }

      // Pour une erreur, on met la catégorie
      return string.Format(@"{0}", row["category"]);
    }

    private string _getDescription(DataRow row, string commandKey)
    {
      return row["Description"].ToString();
    }

    /// <summary>
    /// Writes one small XML file per sheet row, with a Texte root holding a Titre and a Description
    /// element, both cleaned by _filtreLibelle. The user picks a file name, but only its folder is
    /// used.
    /// </summary>
    private void _genereTextes(DataTable dt, string commandKey)
    {
      string repertoire = _sauveFichier("xml", null);
      if (!string.IsNullOrEmpty(repertoire))
      {
        // Any file name typed by the user is ignored; only the folder it sits in is kept.
        repertoire = Path.GetDirectoryName(repertoire);
      }

      if (string.IsNullOrEmpty(repertoire))
      {
        return;
      }

      int nb = 0;
      // Each row is written as soon as it is built. An exception stops the loop, and files already
      // written stay on disk.
      foreach (DataRow dr in dt.Rows)
      {
        // On crée un XMl par ligne
        XmlDocument docWrite = new XmlDocument();

        XmlNode docNode = docWrite.CreateXmlDeclaration("1.0", "utf-8", null);
        docWrite.AppendChild(docNode);
        XmlElement mainElement = docWrite.CreateElement("Texte");
        docWrite.AppendChild(mainElement);

        string filePath = _getFileName(dr, commandKey, repertoire);

        XmlElement elementTitre = mainElement.OwnerDocument.CreateElement("Titre");
        mainElement.AppendChild(elementTitre);
        XmlText itemTitre = mainElement.OwnerDocument.CreateTextNode(_filtreLibelle(_getTitre(dr, commandKey)));
        elementTitre.AppendChild(itemTitre);

        XmlElement elementDescription = mainElement.OwnerDocument.CreateElement("Description");
        mainElement.AppendChild(elementDescription);
        XmlText itemLibelle = mainElement.OwnerDocument.CreateTextNode(_filtreLibelle(_getDescription(dr, commandKey)));
        elementDescription.AppendChild(itemLibelle);

        ++nb;
        docWrite.Save(filePath);
      }
    }

    /// <summary>
    /// Applies one presentation attribute from a sheet and then writes the presentation XML. The
    /// attribute is first reset on every record, so records absent from the sheet end up with the
    /// default.
    /// </summary>
    private void _ajouteInfosPresentation(DataTable dt, string commandKey)
    {
      foreach (SxxBase rubrique in _cahierTechniqueDADSUManager.ListeBases)
      {
        //Par défaut, toutes les donnees de sage sont invisibles.
        if (commandKey=="VisibleResume")        
        {
          rubrique.VisibleResumeSage = null;
        }
        if (commandKey == "LibelleCourt")
        {
          rubrique.SetLibelleCourt(null);
        }
        if (commandKey == "GroupeFerme")
        {
          rubrique.GroupeFerme = false;
        }
      }

      // The record number comes from the Identifiant column for short labels, and from the first
      // column for closed groups.
      foreach (DataRow dr in dt.Rows)
      {
        string numero = null;
        if (commandKey == "LibelleCourt")
        {
          numero = dr["Identifiant"].ToString();
        }
        if (commandKey == "GroupeFerme")
        {
          numero = dr[0].ToString();
        }
        SxxBase rubrique = _cahierTechniqueDADSUManager.ListeBases.FindByNumero(numero);
        if (rubrique != null)
        {
          if (commandKey == "LibelleCourt")
          {
            string nomCourt = dr["Nom"].ToString();
            // A short label is set only when it is non-empty and differs from the record's full
            // name. Otherwise the reset value stays.
            if (!string.IsNullOrEmpty(nomCourt) && nomCourt != rubrique.Nom)
            {
              rubrique.SetLibelleCourt(nomCourt);
            }
          }
          if (commandKey == "GroupeFerme")
          {
            rubrique.GroupeFerme = true;
          }
        }
      }

      // Only the presentation document is written; nothing is reloaded into the grids.
      _writeXml(false);
    }

    /// <summary>
    /// Reads decimal settings for numeric records from datatype names and then writes the
    /// presentation XML. Rows whose datatype begins with none of the known prefixes are skipped
    /// without changing the record.
    /// </summary>
    private void _ajouteInfosMontants(DataTable dt)
    {
      foreach (DataRow dr in dt.Rows)
      {
        string numero = dr["Identifiant"].ToString();
        SxxBase rubrique = _cahierTechniqueDADSUManager.ListeBases.FindByNumero(numero);
        if (rubrique != null)
        {
          // Only records of numeric nature are considered. The record number comes from the
          // Identifiant column.
          if (rubrique.Nature == TypeNature.Numerique)
          {
            string custom = dr["Datatype"].ToString();
            if (!string.IsNullOrEmpty(custom))
            {
              // Each "_ZNS" variant is checked before its shorter prefix. Otherwise
              // "Montant_ZNS..." would match "Montant" and leave "_ZNS..." behind.
              if (custom.StartsWith("Montant_ZNS"))
              {
                custom = custom.Remove(0, "Montant_ZNS".Length);
              }
              else if (custom.StartsWith("Montant"))
              {
                custom = custom.Remove(0, "Montant".Length);
              }
              else if (custom.StartsWith("Nombre_ZNS"))
              {
                custom = custom.Remove(0, "Nombre_ZNS".Length);
              }
              else if (custom.StartsWith("Nombre"))
              {
                custom = custom.Remove(0, "Nombre".Length);
              }
              else if (custom.StartsWith("Quantite_ZNS"))
              {
                custom = custom.Remove(0, "Quantite_ZNS".Length);
              }
              else if (custom.StartsWith("Quantite"))
              {
                custom = custom.Remove(0, "Quantite".Length);
              }
              else if (custom.StartsWith("Taux_ZNS"))
              {
                custom = custom.Remove(0, "Taux_ZNS".Length);
              }
              else if (custom.StartsWith("Taux"))
              {
                custom = custom.Remove(0, "Taux".Length);
              }
              else
              {
                continue;
              }
              // Defaults before parsing: 0 decimals and zero values not kept. They apply whenever
              // the suffix does not fully match.
              rubrique.NbDecimales = 0;
              rubrique.GarderValeurZero = false;
              if (!string.IsNullOrEmpty(custom))
              {
                // The datatype must carry the record's own lengths. With lengths 1 and 15,
                // "Montant_ZNS_1_15_2_N_Z" leaves "_1_15_2_N_Z" after the prefix, and "_2_N_Z"
                // after this step.
                string strLongueurMinMax = string.Format("_{0}_{1}", rubrique.LongueurMin, rubrique.LongueurMax);
                if (custom.StartsWith(strLongueurMinMax))
                {
                  custom = custom.Remove(0, strLongueurMinMax.Length);
                  if (!string.IsNullOrEmpty(custom))
                  {
                    // The text between the leading '_' and the next '_' is the number of decimals:
                    // "_2_N_Z" gives "2".
                    string strNombreDecimales = custom;
                    strNombreDecimales = strNombreDecimales.Remove(0, 1);
                    int posPointVirgule = strNombreDecimales.IndexOf("_");
                    if (posPointVirgule > 0)
                    {
                      strNombreDecimales = strNombreDecimales.Substring(0, posPointVirgule);
                    }

                    short nbDecimales;
                    if (short.TryParse(strNombreDecimales, out nbDecimales))
                    {
                      // Two decimals are stored as null and any other count is stored as is. In
                      // the example, NbDecimales becomes null and "_N_Z" remains.
                      if (nbDecimales == 2)
                      {
                        rubrique.NbDecimales = null;
                      }
                      else
                      {
                        rubrique.NbDecimales = nbDecimales;
                      }

                      // Removes the decimals and their leading separator, so "_2_N_Z" becomes
                      // "_N_Z".
                      custom = custom.Remove(0, strNombreDecimales.Length + 1);
                    }
                    if (!string.IsNullOrEmpty(custom))
                    {
                      // An optional "_N" is skipped. A remaining "_Z" exactly turns on
                      // GarderValeurZero, so "_N_Z" ends with zero values kept.
                      if (custom.StartsWith("_N"))
                      {
                        custom = custom.Remove(0, "_N".Length);
                      }

                      if (!string.IsNullOrEmpty(custom) && custom == "_Z")
                      {
                        rubrique.GarderValeurZero = true;
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }

      _writeXml(false);
    }

    /// <summary>
    /// Returns the record whose number is in the given column, or null when the column is missing,
    /// the number is unknown or the lookup throws.
    /// </summary>
    private SxxBase _getRubrique(DataRow row, string colName)
    {
      SxxBase rubrique = null;
      try
      {
        if (row.Table.Columns.Contains(colName))
        {
          string val = row[colName].ToString();
          rubrique = _cahierTechniqueDADSUManager.ListeBases.FindByNumero(val);
        }
      }
      catch
      {
      }
      return rubrique;
    }

    /// <summary>
    /// Collects records named in the product columns of a sheet into six lists, then applies either
    /// SetVisibleResume or SetGroupeFerme to every record, and writes the presentation XML.
    /// </summary>
    private void _ajouteInfosPresentationMixtes(DataTable dt, string commandKey)
    {
      List<SxxBase> blaVisiblesSageDADSU = new List<SxxBase>();
      List<SxxBase> blaVisiblesSageAED = new List<SxxBase>();
      List<SxxBase> blaVisiblesSageCIEL = new List<SxxBase>();
      List<SxxBase> blaVisiblesSageCielAED = new List<SxxBase>();
      List<SxxBase> blaVisiblesSageESP = new List<SxxBase>();
      List<SxxBase> blaVisiblesSageESPAED = new List<SxxBase>();

      // A row can name a different record in each column. Every non-null match is appended, so one
      // record may appear several times in a list.
      foreach (DataRow dr in dt.Rows)
      {
        SxxBase rubrique = _getRubrique(dr, "PME - DADSU");
        if (rubrique != null)
        {
          blaVisiblesSageDADSU.Add(rubrique);
        }
        rubrique = _getRubrique(dr, "PME - AED");
        if (rubrique != null)
        {
          blaVisiblesSageAED.Add(rubrique);
        }
        // The bare "PME" column feeds the same list as "PME - DADSU". CIEL and ESP below follow
        // the same rule.
        rubrique = _getRubrique(dr, "PME");
        if (rubrique != null)
        {
          blaVisiblesSageDADSU.Add(rubrique);
        }

        rubrique = _getRubrique(dr, "CIEL - DADSU");
        if (rubrique != null)
        {
          blaVisiblesSageCIEL.Add(rubrique);
        }
        rubrique = _getRubrique(dr, "CIEL - AED");
        if (rubrique != null)
        {
          blaVisiblesSageCielAED.Add(rubrique);
        }
        rubrique = _getRubrique(dr, "CIEL");
        if (rubrique != null)
        {
          blaVisiblesSageCIEL.Add(rubrique);
        }

        rubrique = _getRubrique(dr, "ESP - DADSU");
        if (rubrique != null)
        {
          blaVisiblesSageESP.Add(rubrique);
        }
        rubrique = _getRubrique(dr, "ESP - AED");
        if (rubrique != null)
        {
          blaVisiblesSageESPAED.Add(rubrique);
        }
        rubrique = _getRubrique(dr, "ESP");
        if (rubrique != null)
        {
          blaVisiblesSageESP.Add(rubrique);
        }
      }

      // Every record in the manager receives the lists, including those not named in the sheet.
      foreach (SxxBase rubrique in _cahierTechniqueDADSUManager.ListeBases)
      {
        if (commandKey == "VisibleResume")
        {
          rubrique.SetVisibleResume(blaVisiblesSageDADSU, blaVisiblesSageAED, blaVisiblesSageCIEL, blaVisiblesSageCielAED, blaVisiblesSageESP, blaVisiblesSageESPAED);
        }
        if (commandKey == "GroupeFerme")
        {
          // Closed groups use only the PME DADSU and CIEL DADSU lists.
          rubrique.SetGroupeFerme(blaVisiblesSageDADSU, blaVisiblesSageCIEL);
        }
      }
      _writeXml(false);
    }

    private bool _estLigneRubriqueValide_N4DS(_ligneRubriqueXls_N4DS ligne)
    {
      return !string.IsNullOrEmpty(ligne.NumRubrique);
    }

    /// <summary>
    /// Excel counterpart of _readRubriquesCsv_N4DS, reading rows from a DataTable. It rebuilds the
    /// staged records, links the hierarchy and merges. Any exception stops it silently.
    /// </summary>
    private void _ajouteInfosRubriques(DataTable dt)
    {
      _listeRubriquesCsv.Clear();
      try
      {
        foreach (DataRow dr in dt.Rows)
        {
          // Columns are matched by header name, so the sheet's column order does not matter.
          _ligneRubriqueXls_N4DS ligne = new _ligneRubriqueXls_N4DS(dr);
          if (_estLigneRubriqueValide_N4DS(ligne))
          {
            SxxGroupe groupeParent = (SxxGroupe)_listeRubriquesCsv.FindGroupeByNumero(ligne.NumGroupeParent);
            if (groupeParent == null)
            {
              groupeParent = new SxxGroupe();
              groupeParent.Numero = ligne.NumGroupeParent;
              groupeParent.Nom = ligne.NomGroupeParent;
              _listeRubriquesCsv.Add(groupeParent);
            }
            SxxBase rubrique = _listeRubriquesCsv.FindDonneeByNumero(ligne.NumRubrique);
            if (rubrique == null)
            {
              rubrique = new SxxDonnee();
              rubrique.Numero = ligne.NumRubrique;
              rubrique.Nom = ligne.NomRubrique;
              _listeRubriquesCsv.Add(rubrique);
            }
            // Parsing is the same as in the CSV reader. A non-numeric length throws, and that ends
            // the whole import in the catch below.
            rubrique.Usage = SxxBase.GetUsageFromString(ligne.Usage);
            TypeNature? typeNature = SxxBase.GetNatureFromString(ligne.Nature);
            rubrique.NatureCahier = typeNature ?? TypeNature.Chaine;
            rubrique.LongueurMin = string.IsNullOrEmpty(ligne.LongueurMin) ? 0 : Convert.ToInt32(ligne.LongueurMin);
            rubrique.LongueurMax = string.IsNullOrEmpty(ligne.LongueurMax) ? 0 : Convert.ToInt32(ligne.LongueurMax);
            rubrique.ExpressionReguliere = string.IsNullOrEmpty(ligne.Regexp) ? null : ligne.Regexp;

            // The datatype name, already folded to "Pays" for the country datatypes, selects the
            // table that receives this record's number.
            SxxTable tableAssociee = _cahierTechniqueDADSUManager.ListeTables.FindTableByNom(ligne.DataType);
            if (tableAssociee != null)
            {
              //Count > 0 en utilisant ExistsPredicate
              if (!tableAssociee.NumerosRubrique.Exists((string item) => { return item == rubrique.Numero; }))
              {
                tableAssociee.NumerosRubrique.Add(rubrique.Numero);
              }
            }
            rubrique.Parent = groupeParent;
          }
        }
        // The hierarchy and the merge run only when every row has been read without error.
        _appliqueHierarchie();
        _modifieParametrageRubriques_N4DS();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Unlike the CSV check, a row also needs a non-empty Valeurs cell to produce a table.
    /// </summary>
    private bool _estLigneTableValide_N4DS(_ligneTableXls_N4DS ligne)
    {
      return (ligne.Nature == "Enumeration" || ligne.Nature == "ExternalReferential") && !string.IsNullOrEmpty(ligne.Valeurs);
    }

    /// <summary>
    /// Excel counterpart of _readTablesCsv_N4DS. It stages enumerated values or an
    /// external-referential marker per identifier, then merges with tableExterne false.
    /// </summary>
    private void _ajouteInfosTables(DataTable dt)
    {
      _listeTablesCsv.Clear();
      try
      {
        foreach (DataRow dr in dt.Rows)
        {
          _ligneTableXls_N4DS ligne = new _ligneTableXls_N4DS(dr);
          if (_estLigneTableValide_N4DS(ligne))
          {
            Hashtable tableActuelle = (Hashtable)_listeTablesCsv[ligne.Identifiant];
            if (tableActuelle == null)
            {
              tableActuelle = new Hashtable();
              _listeTablesCsv.Add(ligne.Identifiant, tableActuelle);
            }

            if (ligne.Nature == "Enumeration")
            {
              // The Valeurs cell is parsed as it is; no first or last character is dropped, unlike
              // in the CSV reader.
              string valeurs = ligne.Valeurs;
            
              string code;
              string libelle;
              while (_getValeur(ref valeurs, out code, out libelle, ligne.Longueur))
              {
                libelle = _filtreLibelle(libelle);
                LigneTable_N4DS ligneTable = new LigneTable_N4DS(code, libelle);
                tableActuelle[code] = ligneTable;
              }
            }
            else// Les listes externes...on s'en fout de connaître les valeurs
            {
              // External lists stage only the sentinel entry. The merge then creates the table
              // when missing and keeps its existing lines.
              tableActuelle[_chaineVide]=new LigneTable_N4DS(_chaineVide, _chaineVide);
            }
          }
        }
        _modifieParametrageTables_N4DS(false);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Stages the "AA_Destinataire" table from a sheet, code in the second column and label in the
    /// third. It then merges with tableExterne true, so lines with included records survive.
    /// </summary>
    private void _ajouteInfosTableAADestinataire(DataTable dt)
    {
      string nomTable = "AA_Destinataire";
      Hashtable tableActuelle = (Hashtable)_listeTablesCsv[nomTable];
      if (tableActuelle == null)
      {
        tableActuelle = new Hashtable();
        _listeTablesCsv.Add(nomTable, tableActuelle);
      }

      // The first data row is skipped in addition to the header row consumed by HDR=Yes.
      bool firstTime = true;
      foreach (DataRow dr in dt.Rows)
      {
        if (firstTime)
        {
          firstTime = false;
        }
        else
        {
          // Internal runs of spaces are collapsed in the code and the label. Rows with an empty
          // code are ignored.
          string code=dr[1].ToString().Trim();
          while (code.IndexOf("  ") >= 0)
          {
            code = code.Replace("  ", " ");
          }

          if (!string.IsNullOrEmpty(code))
          {
            string libelle=dr[2].ToString().Trim();
            while (libelle.IndexOf("  ") >= 0)
            {
              libelle = libelle.Replace("  ", " ");
            }
            LigneTable_N4DS ligneTable = new LigneTable_N4DS(code, libelle);
            tableActuelle[code] = ligneTable;
          }
        }
      }
      // The staging is not cleared first, so any tables staged by an earlier import are merged
      // again here.
      _modifieParametrageTables_N4DS(true);
    }

    /// <summary>
    /// Runs the chosen context-menu command on each selected Excel file in turn. The command key
    /// selects the handler, and one file's error is shown with its name before the next file is
    /// tried.
    /// </summary>
    private void _contextMenuLectureXls_CommandClick(object sender, CommandEventArgs e)
    {
      // Declared outside the loop, so the table from the previous file stays set when a later name
      // is empty.
      DataTable dt = null;
      String[] fileNames=_ouvreFichiers("xls");
      if (fileNames==null)
      {
        return;
      }

      foreach (string fileName in fileNames)
      {
        try
        {
          if (!string.IsNullOrEmpty(fileName))
          {
            dt = _loadExcelFile(fileName);
          }

          if (dt != null)
          {
            // Génération des fichiers contenant les textes pour les aides ou les erreurs du DADS
            if (e.Command.Key == "Aide" || e.Command.Key == "Erreur")
            {
              _genereTextes(dt, e.Command.Key);
            }
            else if (e.Command.Key == "LibelleCourt")
            {
              _ajouteInfosPresentation(dt, e.Command.Key);
            }
            else if (e.Command.Key == "VisibleResume" || e.Command.Key == "GroupeFerme")
            {
              _ajouteInfosPresentationMixtes(dt, e.Command.Key);
            }
            else if (e.Command.Key == "Rubriques")
            {
              _ajouteInfosRubriques(dt);
            }
            else if (e.Command.Key == "Tables")
            {
              _ajouteInfosTables(dt);
            }
            else if (e.Command.Key == "Montants")
            {
              _ajouteInfosMontants(dt);
            }
            else if (e.Command.Key == "TableAADestinataire")
            {
              _ajouteInfosTableAADestinataire(dt);
            }
          }
        }
        catch (Exception bla)
        {
          // The error shows the file name and the exception message. The remaining files are still
          // processed.
          MessageBox.Show(fileName+":"+bla.Message, "Export Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    /// <summary>
    /// Rewrites the presentation XML from the current in-memory values, without importing anything.
    /// </summary>
    private void _btNettoyerPreferences_Click(object sender, EventArgs e)
    {
      _writeXml(false);
    }

    /// <summary>
    /// Writes the control differences between V01X07 and V01X08 to a chosen XML file. Each entry
    /// becomes a Controle element with Numero and Code attributes and Erreur1/Erreur2 children.
    /// </summary>
    private void _btDeltaControles_Click(object sender, EventArgs e)
    {
      string fileName=_sauveFichier("xml", null);
      if (string.IsNullOrEmpty(fileName))
      {
        return;
      }

      List<string[]> blaErreurs = new List<string[]>();
      // Each entry is read by index: 0 is the number, 1 the code, and 2 and 3 the two error texts.
      CahierTechniqueDADSUManager.CompareControlesNorme(blaErreurs, VersionDADSU_Cahier.V01X07, VersionDADSU_Cahier.V01X08);

      XmlDocument document = new XmlDocument();

      XmlNode docNode = document.CreateXmlDeclaration("1.0", "utf-8", null);
      document.AppendChild(docNode);
      XmlElement mainElement = document.CreateElement("DeltaControles");
      document.AppendChild(mainElement);

      foreach (string[] blaErreur in blaErreurs)
      {
        XmlElement elementControle = mainElement.OwnerDocument.CreateElement("Controle");
        mainElement.AppendChild(elementControle);
        elementControle.SetAttribute("Numero", blaErreur[0]);
        elementControle.SetAttribute("Code", blaErreur[1]);

        XmlElement elementErreur1 = mainElement.OwnerDocument.CreateElement("Erreur1");
        elementControle.AppendChild(elementErreur1);
        XmlText itemErreur1 = mainElement.OwnerDocument.CreateTextNode(blaErreur[2]);
        elementErreur1.AppendChild(itemErreur1);

        XmlElement elementErreur2 = mainElement.OwnerDocument.CreateElement("Erreur2");
        elementControle.AppendChild(elementErreur2);
        XmlText itemErreur2 = mainElement.OwnerDocument.CreateTextNode(blaErreur[3]);
        elementErreur2.AppendChild(itemErreur2);

      }

      document.Save(fileName);
    }

    /// <summary>
    /// Appends to the parent an element of the given name holding the value as text.
    /// </summary>
    private void _addElement(string nom, string value, XmlElement elementParentDestination, XmlDocument docDestination)
    {
      XmlElement e = docDestination.CreateElement(nom);
      elementParentDestination.AppendChild(e);
      XmlText item = docDestination.CreateTextNode(value);
      e.AppendChild(item);
    }

    /// <summary>
    /// Copies one XML documentation member of the specification namespace into a Methode element.
    /// The Methode holds the name, the short method name and the known child tags.
    /// </summary>
    private void _addInfosControles(XmlElement elementSource, XmlElement elementParentDestination, XmlDocument docDestination)
    {
      // Documentation member names carry a kind prefix such as "M:", which the Substring below
      // removes.
      string nomMethode = elementSource.GetAttribute("name");
      nomMethode = nomMethode.Substring(2, nomMethode.Length - 2);
      string strCahier = "AlteTra.CalculsDADSU.Cahier.";
      // Only members whose first segment after the namespace starts with 'S' are kept, and those
      // starting with "Sxx" are excluded.
      if (!nomMethode.StartsWith(strCahier + "S"))
      {
        return;
      }
      if (nomMethode.StartsWith(strCahier + "Sxx"))
      {
        return;
      }

      // The namespace is removed: "AlteTra.CalculsDADSU.Cahier.S20G01.Controle1(System.String)"
      // gives "S20G01.Controle1(System.String)".
      int posCahier = nomMethode.IndexOf(strCahier) + strCahier.Length;

      nomMethode = nomMethode.Substring(posCahier, nomMethode.Length - posCahier);

      XmlElement methode = docDestination.CreateElement("Methode");
      elementParentDestination.AppendChild(methode);
      methode.SetAttribute("Nom", nomMethode);

      // NomTK is the last dotted segment before any parameter list, here "Controle1". It is added
      // only when the name contains a dot.
      int posParentheses=nomMethode.IndexOf('(');
      string strNomTK=posParentheses<0 ? nomMethode : nomMethode.Substring(0, posParentheses);
      int posPremierPoint=strNomTK.LastIndexOf('.')+1;
      if (posPremierPoint > 0)
      {
        strNomTK = strNomTK.Substring(posPremierPoint, strNomTK.Length - posPremierPoint);
        _addElement("NomTK", strNomTK, methode, docDestination);
      }

      // summary becomes Description. Rubrique, Controle, Action and the three version tags are
      // copied under their own names; other tags are ignored.
      foreach (XmlNode xmlLigne in elementSource)
      {
        if (xmlLigne.NodeType == XmlNodeType.Element)
        {
          XmlElement ligne = (XmlElement)xmlLigne;
          string name = ligne.Name;
          if (name == "summary")
          {
            _addElement("Description", ligne.InnerText, methode, docDestination);
          }
          else if (name == "Rubrique")
          {
            _addElement("Rubrique", ligne.InnerText, methode, docDestination);
          }
          else if (name == "Controle")
          {
            _addElement("Controle", ligne.InnerText, methode, docDestination);
          }
          else if (name == "Action")
          {
            _addElement("Action", ligne.InnerText, methode, docDestination);
          }
          else if (name == "V01X06")
          {
            _addElement("V01X06", ligne.InnerText, methode, docDestination);
          }
          else if (name == "V01X07")
          {
            _addElement("V01X07", ligne.InnerText, methode, docDestination);
          }
          else if (name == "V01X08")
          {
            _addElement("V01X08", ligne.InnerText, methode, docDestination);
          }
        }
      }
    }

    /// <summary>
    /// Searches the tree recursively. Each member element is handled by _addInfosControles, and any
    /// other element is searched deeper.
    /// </summary>
    private void _boucleElementsMember(XmlElement elementBoucle, XmlElement elementParentDestination, XmlDocument docDestination)
    {
      foreach (XmlNode xmlMethode in elementBoucle)
      {
        if (xmlMethode.NodeType == XmlNodeType.Element)
        {
          XmlElement methode = (XmlElement)xmlMethode;
          if (methode.Name == "member")
          {
            _addInfosControles(methode, elementParentDestination, docDestination);
          }
          else
          {
            _boucleElementsMember(methode, elementParentDestination, docDestination);
          }
        }
      }
    }

    /// <summary>
    /// Builds a list of the documented controls from a documentation XML file and saves it to a
    /// chosen file. The Yes/No question must be answered Yes before anything runs.
    /// </summary>
    private void _btListeControles_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show(this, "Avez-vous compilé la dll CalculsDADSU avec l'option génération xml ?", "Attention", MessageBoxButtons.YesNo) == DialogResult.Yes)
      {
        string fileNameLecture=_ouvreFichier("xml");
        if (!string.IsNullOrEmpty(fileNameLecture))
        {
          // The suggested output name includes the short program version and today's date in
          // yyyy_MM_dd form.
          string fileNameEcriture=_sauveFichier("xml", string.Format("Liste des contrôles V{0} - {1:yyyy_MM_dd}", PaieVersion.CurrentVersionDSCourteAsString, DateTime.Now));
          if (!string.IsNullOrEmpty(fileNameEcriture))
          {
            XmlDocument docLecture = new XmlDocument();
            // No resolver is set, so loading the documentation file fetches nothing it references
            // externally.
            docLecture.XmlResolver = null;
            docLecture.Load(fileNameLecture);

            XmlDocument docEcriture = new XmlDocument();

            XmlNode docNode = docEcriture.CreateXmlDeclaration("1.0", "utf-8", null);
            docEcriture.AppendChild(docNode);
            XmlElement mainElement = docEcriture.CreateElement("ListeControles");
            docEcriture.AppendChild(mainElement);

            _boucleElementsMember(docLecture.DocumentElement, mainElement, docEcriture);

            docEcriture.Save(fileNameEcriture);
          }
        }
      }
    }
    #region swtich nom
    /// <summary>
    /// Maps the table code in the first column of the external-tables CSV to a table name in the
    /// specification. It returns null for unknown codes, and those rows are skipped. Several codes
    /// can map to the same table, for example RED and EXO.
    /// </summary>
    private string _switchNomTable(string nom)
    {
      if (nom == "PAY")
      {
        return "Pays";
      }
      if (nom == "IRC")
      {
        return "AA_Destinataire";
      }
      if (nom == "IPR-MUT-ASS")
      {
        return "Prevoyance_Destinataire";
      }
      if (nom == "CCI")
      {
        return "CCI-BTP_Destinataire";
      }
      if (nom == "MET")
      {
        return "CCI-BTP_Metier";
      }
      if (nom == "RED")
      {
        return "MSA_Reduction";
      }
      if (nom == "REM")
      {
        return "MSA_Remuneration_Nature";
      }
      if (nom == "EXO")
      {
        return "MSA_Reduction";
      }
      if (nom == "ESE")
      {
        return "Insee_PCS-ESE";
      }
      if (nom == "PCS" || nom == "NMH")
      {
        return "FP_PCS_NMH";
      }
      if (nom == "NNE" || nom == "NET" || nom == "NEHMED" || nom == "NEHNMED")
      {
        return "FP_Nomenclatures_Emploi";
      }
      if (nom == "TER")
      {
        return "SRE_Territoire";
      }
      if (nom == "NAF")
      {
        return "Insee_Naf_2008_4";
      }
      if (nom == "CCO" || nom == "CCOBTP")
      {
        return "CCN";
      }
      if (nom == "RAT2015" || nom == "RAT2016")
      {
        return "ATMP_Risque_Code";
      }
      return null;
    }
    #endregion //switch nom

    /// <summary>
    /// Normalises a country label: upper case without accents, only characters allowed by
    /// CaracteresAutorisesPays, single spaces, and no space or hyphen at either end. The result is
    /// cut to 38 characters.
    /// </summary>
    private string _filtreLibellePays(string libelle)
    {
      libelle = libelle.MajusculesSansAccents();
      libelle = SxxDonnee.FiltreCaracteresInterdits(libelle, CaracteresAutorisesPays.Instance);
      while (libelle.Contains("  "))
      {
        libelle = libelle.Replace("  ", " ");
      }
      libelle = SxxDonnee.FiltrePremierCaractere(libelle, " ");
      libelle = SxxDonnee.FiltrePremierCaractere(libelle, "-");
      libelle = SxxDonnee.FiltreDernierCaractere(libelle, " ");
      libelle = SxxDonnee.FiltreDernierCaractere(libelle, "-");
      // Truncation happens last, after all filtering, so the 38-character limit applies to the
      // cleaned text.
      if (libelle.Length > 38)
      {
        libelle = libelle.Substring(0, 38);
      }

      return libelle;
    }

    /// <summary>
    /// Reads the external-tables CSV, where each line gives a table code, a value code and a label.
    /// Known rows are staged per table and merged with tableExterne true. An exception ends the
    /// import silently.
    /// </summary>
    private void _ajouteTablesExternesCSV(string fileName)
    {
      using (StreamReader sr = new StreamReader(fileName, System.Text.Encoding.UTF7))
      {
        try
        {
          // The header line is skipped without being checked.
          sr.ReadLine();
          
          string str = sr.ReadLine();
          while (str != null)
          {
            // A line is expected to have at least three fields. A shorter line with a known table
            // code throws and stops the import.
            string[] blaSplit = str.Split(';');
            string nomTable = _switchNomTable(blaSplit[0]);
            if (!string.IsNullOrEmpty(nomTable))
            {
              Hashtable tableActuelle = (Hashtable)_listeTablesCsv[nomTable];
              if (tableActuelle == null)
              {
                tableActuelle = new Hashtable();
                _listeTablesCsv.Add(nomTable, tableActuelle);
              }
              string code = blaSplit[1];
              string libelle = blaSplit[2];
              // Only labels of the "Pays" table are normalised. Other labels are kept exactly as
              // read.
              if (nomTable == "Pays")
              {
                libelle = _filtreLibellePays(libelle);
              }

              LigneTable_N4DS ligneTable = new LigneTable_N4DS(code, libelle);
              tableActuelle[code] = ligneTable;
            }
            str = sr.ReadLine();
          }
          // As with the AA_Destinataire import, the staging is not cleared first, so earlier
          // staged tables are merged again.
          _modifieParametrageTables_N4DS(true);
        }
        catch
        {
        }
      }
    }


    /// <summary>
    /// Asks for a CSV file and imports it as external tables. Nothing happens when the dialog is
    /// not confirmed.
    /// </summary>
    private void _btTablesExternesCsv_Click(object sender, EventArgs e)
    {
      string fileName=_ouvreFichier("csv");
      if (string.IsNullOrEmpty(fileName))
      {
        return;
      }
      _ajouteTablesExternesCSV(fileName);
    }
  }
}
