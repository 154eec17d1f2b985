/*
 * Shows the columns that can be imported in a hierarchical grid, lets the user drag a column out
 * to map it, and recomputes which mapped columns are mandatory for the kind of object being
 * imported. Init must run before ReinitMandatoryColumns or the help logic, since both read the
 * wizard handler it stores. The Columns setter binds the list to the grid, and checking, hovering,
 * dropping and clipboard copying are handed to base-class helpers along with this grid. For salary
 * imports the mandatory set depends on which property ranges are mapped; for DSN it comes from
 * walking each mapped rubrique's group chain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;

namespace AlteTra.Desktop.Forms.DADSU.Import
{
	/// <summary>
	/// Description résumée de ImportWFieldMappingDADSURubriques.
	/// </summary>
	internal partial class ImportWFieldMappingDADSURubriques : ImportAvailableColumnsControl
	{
		#region Déclarations

		/// <summary>
		/// Backing list for the Columns property and the grid's data source; it stays null until
		/// Columns is set.
		/// </summary>
		private UbiList<ImportColumn> _columns = null;
		/// <summary>
		/// Set only by Init; ReinitMandatoryColumns and both DSN and salary paths dereference it,
		/// so they throw NullReferenceException if called before Init.
		/// </summary>
		private ImportWizardHandler _wizardHandler;
		/// <summary>
		/// Declaration passed to the constructor and read only by GetVersion when help is opened;
		/// null when the parameterless constructor is used.
		/// </summary>
		private readonly IPaieTransactable _dadsu;

		#endregion Déclarations

		#region Constructeurs/Destructeur
		/// <summary>
		/// Chains with a null declaration, so opening help from an instance built this way makes
		/// GetVersion throw NotImplementedException.
		/// </summary>
		private ImportWFieldMappingDADSURubriques()
			: this(null)
		{
		}

		public ImportWFieldMappingDADSURubriques(IPaieTransactable dadsu)
		{
			// Creates the grid and context menu; every other member relies on
			// _gridAvailableProperties existing, so this must come first.
			InitializeComponent();

			_dadsu = dadsu;
		}

		#endregion Constructeurs/Destructeur


		#region Methodes de la classe
		/// <summary>
		/// Stores the handler, then asks the grid to load its layout and data.
		/// </summary>
		public void Init(ImportWizardHandler wizardHandler)
		{
			_wizardHandler = wizardHandler;
			_gridAvailableProperties.Load();
		}

		#endregion Methodes de la classe

		#region Proprietes
		public override UbiList<ImportColumn> Columns
		{
			get
			{
				return _columns;
			}
			set
			{
				// Stores the list and binds the same list as the grid's data source, so the grid
				// shows whatever this list holds.
				_columns = value;
				_gridAvailableProperties.DataSource = value;
			}
		}

		public override GridEXRow CurrentRow
		{
			get { return _gridAvailableProperties.CurrentRow; }
		}
		#endregion Proprietes

		/// <summary>
		/// These three overrides pass this control's grid to the shared base-class versions, which
		/// do the actual row checking.
		/// </summary>
		public override void UnCheckAllRows()
		{
			UnCheckAllRows(_gridAvailableProperties);
		}

		public override void UnCheckRow(ImportColumn importColumnType)
		{
			UnCheckRow(importColumnType, _gridAvailableProperties);
		}

		public override void CheckRow(ImportColumn importColumn)
		{
			CheckRow(importColumn, _gridAvailableProperties);
		}

		/// <summary>
		/// Only the three salary kinds and the three DSN kinds are handled; for any other
		/// ClassObjToImport the mandatory columns are left as they are.
		/// </summary>
		public override void ReinitMandatoryColumns()
		{
			switch (_wizardHandler.ClassObjToImport)
			{
				case MainImportHelper.ClassToImport.Salarie_General:
				case MainImportHelper.ClassToImport.Salarie_MvtsApprentis:
				case MainImportHelper.ClassToImport.Salarie_MvtsSalaries:
					_reinitSalarieMandatoryColumns();
					break;
				case MainImportHelper.ClassToImport.Dsn20:
				case MainImportHelper.ClassToImport.Dsn21:
				case MainImportHelper.ClassToImport.Dsn22:
					_reinitMandatoryColumnsDSN();
					break;
			}
		}

		/// <summary>
		/// Scans the current model's columns in order; the first one that matches one of the rules
		/// below picks the class passed to ReInitMandatoryColumns and ends the scan, and
		/// Salarie_General is used only when no column matches.
		/// </summary>
		private void _reinitSalarieMandatoryColumns()
		{
			bool bBlocFinancier = false;
			foreach (ImportColumn column in _wizardHandler.CurrentBuilderImportModel.Columns)
			{
				if (!string.IsNullOrEmpty(column.Property))
				{
					// String ordering picks the range: "S45.G01" is at least "S40" and below
					// "S60", so it selects MvtsApprentis; "S60.x" fails the upper bound and is
					// caught by the next test instead.
					if (column.Property.CompareTo("S40") >= 0 && column.Property.CompareTo("S60") < 0)
					{
						GridDonneeHelper.ReInitMandatoryColumns(_wizardHandler.CurrentBuilderImportModel, _wizardHandler.AvailableColumns, MainImportHelper.ClassToImport.Salarie_MvtsApprentis, _wizardHandler.PaieManager);
						bBlocFinancier = true;
						break;
					}
					if (column.Property.StartsWith("S60"))
					{
						GridDonneeHelper.ReInitMandatoryColumns(_wizardHandler.CurrentBuilderImportModel, _wizardHandler.AvailableColumns, MainImportHelper.ClassToImport.Salarie_MvtsSalaries, _wizardHandler.PaieManager);
						bBlocFinancier = true;
						break;
					}
					// Third rule: a non-mandatory column outside S65 whose property is an enum
					// according to IsItAnEnum also selects MvtsSalaries.
					if (!column.Property.StartsWith("S65")
						&& !column.Mandatory
						&& GridDonneeHelper.IsItAnEnum(column.Property, _wizardHandler.PaieManager))
					{
						GridDonneeHelper.ReInitMandatoryColumns(_wizardHandler.CurrentBuilderImportModel, _wizardHandler.AvailableColumns, MainImportHelper.ClassToImport.Salarie_MvtsSalaries, _wizardHandler.PaieManager);
						bBlocFinancier = true;
						break;
					}
				}
			}
			// Reached only when the loop ended without a break, including when the model has no
			// columns.
			if (!bBlocFinancier)
			{
				GridDonneeHelper.ReInitMandatoryColumns(_wizardHandler.CurrentBuilderImportModel, _wizardHandler.AvailableColumns, MainImportHelper.ClassToImport.Salarie_General, _wizardHandler.PaieManager);
			}
		}

		/// <summary>
		/// Looks each rubrique number up among the available columns; numbers that are not offered
		/// there are skipped without error.
		/// </summary>
		private void _addMandatoryColumnsDSNRubriques(ref UbiList<ImportColumn> mandatoryColumns, params string[] numerosRubriques)
		{
			foreach (string numeroRubrique in numerosRubriques)
			{
				ImportColumn column = GridDonneeHelper.FindColumnWithinAvailableColumns(numeroRubrique, _wizardHandler.AvailableColumns);
				if (column != null)
				{
					mandatoryColumns.AddIfNew(column);
				}
			}
		}

		/// <summary>
		/// Fixed table from a group number to its mandatory rubrique numbers; groups not listed,
		/// and S21.G00.62 and S21.G00.80, add nothing. For several groups the list depends on
		/// dsn.VersionDSN: under P22V01 group S21.G00.51 adds .001 and .002, while any other
		/// version also adds .009, .010 and .011.
		/// </summary>
		private void _addMandatoryColumnsDSNGroupe(DSNPaie dsn, SxxGroupe groupe, ref UbiList<ImportColumn> mandatoryColumns)
		{
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.15")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.15.001",
					"S21.G00.15.002");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.20")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.20.002",
					"S21.G00.20.006");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.22")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.22.002",
					"S21.G00.22.003");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.23")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.23.001",
					"S21.G00.23.002",
					"S21.G00.23.003",
					"S21.G00.23.006");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.31")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.31.001");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.40")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.40.001",
					"S21.G00.40.009");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.41")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.41.001");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.50")
			{
				// Under P22V01 only .001 is mandatory for this group; every other version also
				// requires .003.
				if (dsn.VersionDSN == VersionDSN_Cahier.P22V01)
				{
					_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
						"S21.G00.50.001");
				}
				else
				{
					_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
						"S21.G00.50.001",
						"S21.G00.50.003");
				}
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.51")
			{
				if (dsn.VersionDSN == VersionDSN_Cahier.P22V01)
				{
					_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
						"S21.G00.51.001",
						"S21.G00.51.002");
				}
				else
				{
					_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
						"S21.G00.51.001",
						"S21.G00.51.002",
						"S21.G00.51.009",
						"S21.G00.51.010",
						"S21.G00.51.011");
				}
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.52")
			{
				if (dsn.VersionDSN == VersionDSN_Cahier.P22V01)
				{
					_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
						"S21.G00.52.001",
						"S21.G00.52.003",
						"S21.G00.52.004");
				}
				else
				{
					_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
						"S21.G00.52.001",
						"S21.G00.52.003",
						"S21.G00.52.004",
						"S21.G00.52.005",
						"S21.G00.52.006");
				}
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.53")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.53.001",
					"S21.G00.53.003");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.54")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.54.001",
					"S21.G00.54.003",
					"S21.G00.54.004");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.60")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.60.001",
					"S21.G00.60.002",
					"S21.G00.60.003");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.61")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.61.005");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.62")
			{
				// Pas de rubrique obligatoire à l'import
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.63")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.63.001");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.65")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.65.002");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.70")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.70.001",
					"S21.G00.70.002");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.71")
			{
				// Here the version swaps the rubrique rather than extending it: .001 under P22V01,
				// .002 otherwise, never both.
				if (dsn.VersionDSN == VersionDSN_Cahier.P22V01)
				{
					_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
						"S21.G00.71.001");
				}
				else
				{
					_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
						"S21.G00.71.002");
				}
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.72")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.72.001");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.78")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.78.001",
					"S21.G00.78.002");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.79")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.79.001",
					"S21.G00.79.002");
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.80")
			{
				// Pas de rubrique obligatoire à l'import
			}
			// ReSharper disable once InvertIf
			if (groupe.Numero == "S21.G00.81")
			{
				_addMandatoryColumnsDSNRubriques(ref mandatoryColumns,
					"S21.G00.81.001");
			}
		}

		/// <summary>
		/// Climbs from a group through its Parent chain, adding each group's mandatory rubriques.
		/// The climb stops at null, S21.G00.11 or S21.G00.30, and adds nothing for those groups or
		/// anything above them: starting at a group whose parent is S21.G00.30 adds that group's
		/// rubriques and then stops.
		/// </summary>
		private void _addMandatoryColumnsDSNGroupesRemarquables(DSNPaie dsn, SxxGroupe groupe, ref UbiList<ImportColumn> mandatoryColumns)
		{
			if (groupe != null &&
				groupe.Numero != "S21.G00.11" &&
				groupe.Numero != "S21.G00.30")
			{
				_addMandatoryColumnsDSNGroupe(dsn, groupe, ref mandatoryColumns);
				_addMandatoryColumnsDSNGroupesRemarquables(dsn, groupe.Parent, ref mandatoryColumns);
			}

		}

		/// <summary>
		/// Always resets mandatory columns through the helper first. Dsn22 then only prunes that
		/// result for the S89 blocks and returns; the other DSN kinds add mandatory rubriques
		/// derived from the cahier technique.
		/// </summary>
		private void _reinitMandatoryColumnsDSN()
		{
			GridDonneeHelper.ReInitMandatoryColumns(_wizardHandler.CurrentBuilderImportModel, _wizardHandler.AvailableColumns, _wizardHandler.ClassObjToImport, _wizardHandler.PaieManager);

			if (_wizardHandler.ClassObjToImport == MainImportHelper.ClassToImport.Dsn22)
			{
				bool S92 = false;
				bool S93 = false;
				bool S94 = false;
				List<ImportColumn> columns = new List<ImportColumn>();
				UbiCollection importColumns;
				// The null-conditional comparison is false when the model or its Columns is null,
				// so the code falls back to the user-selected model and then to all available
				// columns.
				if (_wizardHandler.CurrentBuilderImportModel?.Columns?.Count > 0)
				{
					importColumns = _wizardHandler.CurrentBuilderImportModel.Columns;
				}
				else if (_wizardHandler.UserSelectedImportModel != null)
				{
					importColumns = _wizardHandler.UserSelectedImportModel.Columns;
				}
				else
				{
					importColumns = _wizardHandler.AvailableColumns;
				}
				foreach (ImportColumn nc in importColumns)
				{
					columns.Add(nc);
				}
				// Without any S89.G00.91 property the helper's mandatory set is kept unchanged.
				if (columns.FindAll(col => { return col.Property.Contains("S89.G00.91"); }).Count == 0)
				{
					return;
				}
				// A block counts as used only when a property is longer than the group prefix,
				// i.e. names a rubrique inside it: "S89.G00.92.001" counts, a bare "S89.G00.92"
				// does not.
				S92 = columns.FindAll(col => { return col.Property.Contains("S89.G00.92") && col.Property.Length > "S89.G00.92".Length; }).Count > 0;
				S93 = columns.FindAll(col => { return col.Property.Contains("S89.G00.93") && col.Property.Length > "S89.G00.93".Length; }).Count > 0;
				S94 = columns.FindAll(col => { return col.Property.Contains("S89.G00.94") && col.Property.Length > "S89.G00.94".Length; }).Count > 0;
				// Blocks 93 or 94 used without 92 also leave the helper's set untouched.
				if (!S92 && (S93 || S94))
				{
					return;
				}
				List<ImportColumn> columnsToRemove = new List<ImportColumn>();
				// Drops the mandatory entries of each unused block, e.g. with 92 and 93 used but
				// not 94, every mandatory column containing S89.G00.94 is removed. Removal happens
				// after the loop so MandatoryColumns is not changed while it is being enumerated.
				if (!S92 || !S93 || !S94)
				{
					foreach (ImportColumn col in _wizardHandler.CurrentBuilderImportModel.MandatoryColumns)
					{
						if ((!S92 && col.Property.Contains("S89.G00.92")) ||
						   (!S93 && col.Property.Contains("S89.G00.93")) ||
						   (!S94 && col.Property.Contains("S89.G00.94")))
						{
							columnsToRemove.Add(col);
						}
					}
					foreach (var col in columnsToRemove)
					{
						_wizardHandler.CurrentBuilderImportModel.MandatoryColumns.Remove(col);
					}
				}
				return;
			}

			// PaieManager must be a DSNPaieManager on this path, otherwise the cast throws
			// InvalidCastException.
			DSNPaie dsn = ((DSNPaieManager)_wizardHandler.PaieManager).Dsn;
			ListeSxxBases listeSxxBases = dsn.ListeRubriquesCahierTechnique;
			UbiList<ImportColumn> mandatoryColumns = new UbiList<ImportColumn>();
			// Mapped columns whose property is not a rubrique number in the cahier technique are
			// ignored; for the others the walk starts at the rubrique's parent group.
			foreach (ImportColumn column in _wizardHandler.CurrentBuilderImportModel.Columns)
			{
				SxxBase sxxBase = listeSxxBases.FindByNumero(column.Property);
				if (sxxBase != null)
				{
					this._addMandatoryColumnsDSNGroupesRemarquables(dsn, sxxBase.Parent, ref mandatoryColumns);
				}
			}
			// Merges the collected columns into the set the helper just reset, so the result is
			// the helper's columns plus those required by the mapped groups.
			_wizardHandler.CurrentBuilderImportModel.MandatoryColumns.AddOrReplaceFromCollection(mandatoryColumns);
		}

		#region Events
		#region Cahier des charges
		/// <summary>
		/// Module de paie - v540 UC Procédure opératoire 2017 PO_WEB_PAIE_PO-T6_2.
		///                 [Bloc 5 Import/Export PO-T6.2] évolution onglet Cadre Droite.
		/// </summary>
		#endregion Cahier des charges
		private void _gridAvailableProperties_MouseDown(object sender, MouseEventArgs e)
		{
			// A left click first runs the base uncheck logic, then starts a copy drag carrying the
			// row's ImportColumn; group rows with no DataRow are not dragged, and DoDragDrop does
			// not return until the drag ends.
			if (e.Button == MouseButtons.Left)
			{
				_uncheckCurrentRow(e, _gridAvailableProperties);
				if (_gridAvailableProperties.CurrentRow != null && _gridAvailableProperties.CurrentRow.DataRow != null)
				{
					DataObject dataObject = new DataObject(_gridAvailableProperties.CurrentRow.DataRow as ImportColumn);
					_gridAvailableProperties.DoDragDrop(dataObject, DragDropEffects.Copy);
				}
			}
		}

		/// <summary>
		/// Module de paie - v540 UC Procédure opératoire 2017 PO_WEB_PAIE_PO-T6_2.
		///                 [Bloc 5 Import/Export PO-T6.2] évolution onglet Cadre Droite.
		/// </summary>
		private void _gridAvailableProperties_DragOver(object sender, DragEventArgs e)
		{
			// Accepts any drag over the grid as a copy, so a column dragged back here can be
			// dropped and handled by the DragDrop handler.
			e.Effect = DragDropEffects.Copy;
		}

		/// <summary>
		/// Both check-state handlers forward to the shared base-class logic.
		/// </summary>
		private void _gridAvailableProperties_RowCheckStateChanged(object sender, RowCheckStateChangeEventArgs e)
		{
			GridAvailableProperties_RowCheckStateChanged(sender, e);
		}

		private void _gridAvailableProperties_RowCheckStateChanging(object sender, RowCheckStateChangingEventArgs e)
		{
			GridAvailableProperties_RowCheckStateChanging(sender, e);
		}

		/// <summary>
		/// Set to false after the first loaded row, so only that row is forced open and later loads
		/// keep the user's expand state.
		/// </summary>
		private bool _firstLoad = true;
		private void _gridAvailableProperties_LoadingRow(object sender, RowLoadEventArgs e)
		{
			if (_firstLoad)
			{
				if (!e.Row.Expanded)
				{
					e.Row.Expanded = true;
				}
				_firstLoad = false;
			}
		}

		#region Replier tout / Déplier tout
		/// <summary>
		/// Sets Expanded on each row that GetRows returns; used by the context menu with false for
		/// Replier tout and true for Déplier tout.
		/// </summary>
		private void _expandCollapse(bool expand)
		{
			foreach (GridEXRow currentRow in _gridAvailableProperties.GetRows())
			{
				currentRow.Expanded = expand;
			}
		}

		private void _tsmCollapse_Click(object sender, EventArgs e)
		{
			_expandCollapse(false);
		}

		private void _tsmExpand_Click(object sender, EventArgs e)
		{
			_expandCollapse(true);
		}
		#endregion

		#region Informations bulles
		/// <summary>
		/// Module de paie - v540 UC Procédure opératoire 2017 PO_WEB_PAIE_PO-T6_2.
		///                 [Bloc 5 Import/Export PO-T6.2] évolution onglet Cadre Droite.
		/// </summary>
		private void _gridAvailableProperties_MouseHover(object sender, EventArgs e)
		{
			// Tooltip display and hiding are left to the base class.
			ImportAvailableColumnsControl_MouseHover();
		}

		/// <summary>
		/// Module de paie - v540 UC Procédure opératoire 2017 PO_WEB_PAIE_PO-T6_2.
		///                 [Bloc 5 Import/Export PO-T6.2] évolution onglet Cadre Droite.
		/// </summary>
		private void _gridAvailableProperties_MouseLeave(object sender, EventArgs e)
		{
			ImportAvailableColumnsControl_MouseLeave();
		}

		/// <summary>
		/// Module de paie - v540 UC Procédure opératoire 2017 PO_WEB_PAIE_PO-T6_2.
		///                 [Bloc 5 Import/Export PO-T6.2] évolution onglet Cadre Droite.
		/// </summary>
		private void _gridAvailableProperties_DragDrop(object sender, DragEventArgs e)
		{
			// A drop on this grid is handed to the base class, which removes the column from the
			// mapping.
			DragDropRemoveMappedColumn(e);
		}
		#endregion

		/// <summary>
		/// The help button and the F1 key both end in _openHelper.
		/// </summary>
		private void _gridAvailableProperties_HelpButton(object sender, EventArgs e)
		{
			_openHelper();
		}

		private void _openHelper()
		{
			// Without a selection, or on a group row with no DataRow, the user is asked to pick a
			// field instead.
			if (_gridAvailableProperties.CurrentRow == null || _gridAvailableProperties.CurrentRow.DataRow == null)
			{
				PaieMessageBoxHelper.PaieMessageBox(null, "Veuillez sélectionner un champ");
				return;
			}

			ImportColumn column = _gridAvailableProperties.CurrentRow.DataRow as ImportColumn;
			// Only columns whose Tag holds a rubrique get help; the help is keyed by that
			// rubrique's number and the declaration version.
			if (column.Tag != null)
			{
				SxxBase rubrique = column.Tag as SxxBase;
				string numero = rubrique.Numero;
				var btnHelp = new PaieButton();
				btnHelp.SetNumeroRubrique(GetVersion(_dadsu), numero);
				btnHelp.AfficherAide();
			}
		}


		/// <summary>
		/// Returns the version as text from whichever declaration interface the object implements,
		/// with IDADSU tested first; any other object, or null, throws NotImplementedException.
		/// </summary>
		private string GetVersion(IPaieTransactable paieobject)
		{
			if (paieobject is AlteTra.Model.DeclarationDADSU.IDADSU)
			{
				return (paieobject as AlteTra.Model.DeclarationDADSU.IDADSU).Version.ToString();
			}

			if (paieobject is AlteTra.Model.DeclarationDSN.IDSNAncetre)
			{
				return (paieobject as AlteTra.Model.DeclarationDSN.IDSNAncetre).Version.ToString();
			}
			throw new NotImplementedException();
		}

		private void _gridAvailableProperties_KeyDown(object sender, KeyEventArgs e)
		{
			// F1 opens help; any other key is passed with its event to CopyLabelInClipboard, and a
			// group row passes a null column.
			if (_gridAvailableProperties.CurrentRow != null)
			{
				if (e.KeyCode == Keys.F1)
				{
					_openHelper();
				}
				else
				{
					CopyLabelInClipboard(_gridAvailableProperties.CurrentRow.DataRow as ImportColumn, e);
				}
			}
		}

		/// <summary>
		/// Module de paie - v540 UC Procédure opératoire 2017 PO_WEB_PAIE_PO-T6_2.
		///                 [Bloc 5 Import/Export PO-T6.2] évolution onglet Cadre Droite.
		/// </summary>
		private void _gridAvailableProperties_SelectionChanged(object sender, EventArgs e)
		{
			// Shows the selected column's Comment in the shared ImportWFieldMapping instance, and
			// clears it when nothing or a group row is selected.
			if (_gridAvailableProperties.CurrentRow != null && _gridAvailableProperties.CurrentRow.DataRow != null)
			{
				ImportColumn column = _gridAvailableProperties.CurrentRow.DataRow as ImportColumn;
				ImportWFieldMapping.Instance.SetComment(column.Comment);
			}
			else
			{
				ImportWFieldMapping.Instance.SetComment("");
			}
		}


		#endregion Events
	}
}
