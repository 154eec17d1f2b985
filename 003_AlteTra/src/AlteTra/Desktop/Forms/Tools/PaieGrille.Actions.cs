/*
 * Builds the grid's action toolbar, its predefined grouping views, its column-creation helpers,
 * its sizing and its visual style. Load in PaieGrille.cs calls _designActions, which reads the
 * PaieAction flags in Actions and adds one PaieButton per flag to a FlowLayoutPanel. That panel is
 * either docked on the parent or supplied earlier through SetPanelActionsContainer. Button
 * handlers act on the grid directly (filter, column chooser, export) or forward to the public
 * delegates and events that owners assign. The column helpers store each column's declared type,
 * SxxTable source and label pairs in tables keyed by column key, and the custom cell editors in
 * PaieGrille.cs read them back from there.
 */
using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.GridEX.Export;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.HelperSystem.Desktop;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Main;
using AlteTra.Winforms.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;
using Janus.Windows.UI.CommandBars;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Winforms.Binding;
using TextAlignment = Janus.Windows.GridEX.TextAlignment;

namespace AlteTra.Desktop.Forms.Tools
{
	internal partial class PaieGrille
	{
		/// <summary>
		/// Set once a button from AjouteActions has been added, so a second design pass does not
		/// add the custom buttons again. If AjouteActions returns an empty list, the flag stays
		/// false and the delegate is called again on the next pass.
		/// </summary>
		private bool _customActionsLoaded = false;
		private FlowLayoutPanel _pnActions;
		private FlowLayoutPanel _pnActionsContainer;
		/// <summary>
		/// _designActions calls AjouteActions to get extra buttons, which it places after the
		/// built-in ones. Each Action gives a text, an icon, a tooltip, a click handler, an
		/// optional width and a callback that receives the created button.
		/// </summary>
		public delegate List<Action> AjouteActionsDelegate();
		public AjouteActionsDelegate AjouteActions;

		/// <summary>
		/// Two pixels taller than a toolbar button. CalculeTailleGrille also adds this height when
		/// the panel exists.
		/// </summary>
		public static int PnActionsHeight = CstDesign.ToolbarButtonHeight + 2;

		#region Propriétés
		#region Propriétés publiques
		public ColonneExporteeDelegate ColonneExportee;

		public LigneExporteeDelegate LigneExportee;

		public ColonneMemoDelegate ColonneMemo;

		/// <summary>
		/// Owners assign these. The toolbar handlers here and the deletion workflow in
		/// PaieGrille.cs invoke each one only when it is not null.
		/// </summary>
		public ActualiserClickEvent ActualiserClick;
		public DataReloadDelegate DataReload;
		public ModifierLigneEvent ModifierLigne;
		public AvantSupprimerLignesEvent AvantSupprimerLignes;
		public SupprimerLignesEvent SupprimerLignes;
		public AjouterLigneEvent AjouterLigne;
		public ImporterLigneEvent ImporterLignes;

		/// <summary>
		/// The view most recently applied by SelectGroupe. Its hidden columns are shown again
		/// before the next view is applied. It stays null until a view is first selected.
		/// </summary>
		private GroupePredefini _currentGroupePredefini;

		#region Static
		public static Color CouleurNonSaisissable = CstColors.TextBox_ReadOnlyBackColor;
		private static readonly Color _groupByDefaultForeColor = CstColors.ForeColor_Grille;
		/// <summary>
		/// DesignGrille copies these two colours into the group row style, so set them before Load
		/// applies the style.
		/// </summary>
		public Color GroupByForeColor { get; set; } = _groupByDefaultForeColor;
		private static Color _groupByDefaultBackColor => Color.FromArgb(227, 227, 227);
		public Color GroupByBackColor { get; set; } = _groupByDefaultBackColor;
		#endregion
		#endregion
		#endregion

		#region Méthodes privées
		private GridEXExporter _exportGrille;
		/// <summary>
		/// Each button stays null until _designActions creates it. The null checks there stop
		/// repeated calls from adding a button twice.
		/// </summary>
		private PaieButton _btChoix, 
			_btExcel,
			_btFiltre,
			_btActualiser,
			_btAjouter,
			_btModifier,
			_btSupprimer,
			_btAide,
			_btImprimer,
			_btImporter;
		private PaieButton _btSelectionGroupes;
		private UIContextMenu _cmSelectionGroupes;

		/// <summary>
		/// Flags that choose which built-in buttons _designActions creates. Aucune skips the whole
		/// toolbar, custom buttons included. Because ShouldSerializeActions returns false, the
		/// designer never writes this property into generated code.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public PaieAction Actions { get; set; }
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeActions() => false;
		#endregion

		#region Méthodes publiques
		public PaieButton BtExcel { get => _btExcel; protected set => _btExcel = value; }
		public PaieButton BtSupprimer { get => _btSupprimer; protected set => _btSupprimer = value; }
		/// <summary>
		/// RightToLeft is the default, so the first button added sits at the right edge. Set the
		/// direction before Load, because the panel and the button margins read it when they are
		/// created.
		/// </summary>
		private FlowDirection _actionFlowDirection = FlowDirection.RightToLeft;
		public void SetActionFlowDirection(FlowDirection value)
		{
			_actionFlowDirection = value;
		}

		/// <summary>
		/// Creates a toolbar-style button and appends it to conteneur. When an icon is given, the
		/// text is cleared and only the icon and tooltip remain. The space goes on the side facing
		/// the previous button: the left margin in right-to-left flow, the right margin in
		/// left-to-right flow, and none in other directions. _designActions passes its y value of 1
		/// as space, so buttons sit one pixel apart.
		/// </summary>
		private PaieButton _addActionButton(FlowLayoutPanel conteneur, string text, Icon icon, string toolTipText, EventHandler method, ref int y, int space, int? width)
		{
			// Bouton
			var btn = new PaieButton
			{
				CustomStyle = PaieButton.PaieStyle.Toolbar,
				CustomFontSize = CstDesign.FontSize_Grille,
				Text = text,
				ToolTipText = toolTipText
			};

			if (icon != null)
			{
				btn.Text = null;
				btn.Icon = icon;
			}

			if (method != null)
				btn.Click += method;

			if (width != null)
				btn.ToolBarWidth = width.Value;

			// Repositionnement
			btn.Margin = new Padding(
				_actionFlowDirection == FlowDirection.RightToLeft ? space : 0,
				0,
				_actionFlowDirection == (int)FlowDirection.LeftToRight ? space : 0,
				0);
			conteneur.Controls.Add(btn);
			return btn;
		}

		/// <summary>
		/// Call this before Load so the buttons go into this panel. Once _pnActions has been
		/// assigned, it is never replaced.
		/// </summary>
		public void SetPanelActionsContainer(FlowLayoutPanel panel)
		{
			_pnActionsContainer = panel;
		}

		/// <summary>
		/// Called from Load. Each flag in Actions gets a button only if that button does not exist
		/// yet, so calling this again adds only the missing ones. With right-to-left flow, the
		/// order of the blocks below gives the on-screen order from right to left.
		/// </summary>
		private void _designActions()
		{
			if (this.Actions == PaieAction.Aucune) return;

			if (_pnActions == null)
			{
				if (_pnActionsContainer == null)
				{
					_pnActions = new FlowLayoutPanel
					{
						Height = PnActionsHeight,
						FlowDirection = _actionFlowDirection,
						BackColor = CstColors.PaieGrille_Actions_BackColor,
						Dock = DockStyle.Top,
						Margin = new Padding(0)
					};

					// The new panel is docked at the top of the parent, so Parent must already be
					// set when Load runs.
					Parent.Controls.Add(_pnActions);
				}
				else
				{
					_pnActions = _pnActionsContainer;
				}
			}

			int x = Width - 1; int y = 1;

			if (this.Actions.HasFlag(PaieAction.Aide) && _btAide == null)
				_btAide = _addActionButton(_pnActions, "Aide", CstIcons.Aide_Grille, "Aide sur élément", this._aideClick, ref x, y, null);

			if (this.Actions.HasFlag(PaieAction.ChoixColonnes) && _btChoix== null)
			{
				_btChoix = _addActionButton(_pnActions, "Choix", CstIcons.ChoixColonnes, "Choix des colonnes affichées", this._choixClick, ref x, y, null);
				// The constructor sets AllowRemoveColumns to False. The chooser button turns it on
				// so columns can be removed from the view.
				AllowRemoveColumns = InheritableBoolean.True;
			}

			if (this.Actions.HasFlag(PaieAction.ExportExcel) && _btExcel == null)
			{
                // This exporter serves only the .xml output in _excelClick. The .xls and .csv
                // formats go through GridExcelExport.
                _exportGrille = new GridEXExporter(new System.ComponentModel.Container())
                {
                    GridEX = this,
                    IncludeChildTables = true,
                    ExportMode = ExportMode.AllRowsAndChildRows,
                    IncludeHeaders = true,
                    IncludeExcelProcessingInstruction = true,
                    IncludeFormatStyle = true
                };
                _btExcel = _addActionButton(_pnActions, "Excel", CstIcons.ExporterExcel, "Export au format Excel", this._excelClick, ref x, y, null);
			}

			if (this.Actions.HasFlag(PaieAction.Filtre) && _btFiltre == null)
			{
				// The filter row matches substrings and re-filters as soon as a value changes.
				DefaultFilterRowComparison = FilterConditionOperator.Contains;
				FilterRowUpdateMode = FilterRowUpdateMode.WhenValueChanges;

				_btFiltre = _addActionButton(_pnActions, "Rechercher", CstIcons.Rechercher, "Filtre des lignes affichées", this._filtreClick, ref x, y, null);
			}

			if (this.Actions.HasFlag(PaieAction.Actualiser) && _btActualiser== null)
			{
				_btActualiser = _addActionButton(_pnActions, "Actualiser", CstIcons.Actualiser_Grille, "Rafraichir la liste", this._actualiserClick, ref x, y, null);
			}
			if (this.Actions.HasFlag(PaieAction.Importer) && _btImporter == null)
			{
				_btImporter = _addActionButton(_pnActions, "Importer", CstIcons.Importer, "Importer", this._importerClick, ref x, y, null);
			}
            if (this.Actions.HasFlag(PaieAction.Ajouter) && _btAjouter == null)
			{
				_btAjouter = _addActionButton(_pnActions, "Ajouter", CstIcons.Creer_Grille, "Ajouter un élément", this._ajouterClick, ref x, y, null);
			}

			if (this.Actions.HasFlag(PaieAction.Supprimer) && _btSupprimer == null)
			{
				// Deletion works on the checked rows first, or on the selected rows when none are
				// checked (GetLignesSelectionnees). So this block adds a checkbox selector column,
				// allows multiple selection, and makes SuppressionLignes ask for confirmation.
				this.AddSelectorColumn();
				SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
				_confirmMessageOnDelete = true;
				AllowDelete = InheritableBoolean.True;
				_btSupprimer = _addActionButton(_pnActions, "Supprimer", CstIcons.Supprimer_Grille, "Supprimer le ou les éléments sélectionnés", this._supprimerClick, ref x, y, null);
			}
			if (this.Actions.HasFlag(PaieAction.Modifier) && _btModifier == null)
			{
				_btModifier = _addActionButton(_pnActions, "Modifier", CstIcons.Modifier_Grille, "Modifier l'élément", this._modifierClick, ref x, y, null);
			}
			if (this.Actions.HasFlag(PaieAction.Imprimer) && _btImprimer == null)
			{
				_btImprimer = _addActionButton(_pnActions, "Imprimer", CstIcons.Imprimer, "Imprimer l'élément", this._imprimerClick, ref x, y, null);
			}
			// The menu is built only if GroupesPredefinis already holds views at this point. Views
			// added after Load get no menu entry.
			if (this.Actions.HasFlag(PaieAction.SelectionGroupes) && _btSelectionGroupes == null && GroupesPredefinis != null && GroupesPredefinis.Count > 0)
			{
				_btSelectionGroupes = _addActionButton(_pnActions, "Sélection de la vue", null, null, null, ref x, y, 200);

				// Maps a submenu title to its command, so views that share a TitreMenuCommande go
				// under one submenu. Example: view 0 has no title, and views 1 and 2 have the same
				// title. This gives a top-level command "0" and one submenu holding commands "1"
				// and "2".
				var dicoMenusGrouElement = new Dictionary<string,UICommand>();
				_cmSelectionGroupes = new UIContextMenu();
				for (var i = 0; i < GroupesPredefinis.Count; i++)
				{
					var groupe = GroupesPredefinis[i];

					if (string.IsNullOrEmpty(groupe.TitreMenuCommande))
					{
						// The command key is the view's index as text.
						// _cmSelectionGroupes_CommandClick parses it back into an index, and
						// _checkCommand treats numeric keys as views.
						_cmSelectionGroupes.Commands.Add(new UICommand(i.ToString(), groupe.MenuGroup.HeaderCaption));
					}
					else
					{
						if (!dicoMenusGrouElement.TryGetValue(groupe.TitreMenuCommande, out UICommand groupeCommand))
						{
							// A submenu header is keyed by its title. A non-numeric title makes
							// _checkCommand recurse into its children instead of checking the
							// header itself.
							groupeCommand = new UICommand(groupe.TitreMenuCommande, groupe.TitreMenuCommande);
							_cmSelectionGroupes.Commands.Add(groupeCommand);

							dicoMenusGrouElement.Add(groupe.TitreMenuCommande,groupeCommand);
						}
						groupeCommand.Commands.Add(new UICommand(i.ToString() , groupe.MenuGroup.HeaderCaption));
					}	
				}

				_cmSelectionGroupes.CommandClick += this._cmSelectionGroupes_CommandClick;

				_btSelectionGroupes.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.PushButtonDropDown;
				_btSelectionGroupes.DropDownContextMenu = _cmSelectionGroupes;
			}
			// Custom buttons are added whatever flags are set in Actions (the Custom flag is not
			// tested), as long as Actions is not Aucune.
			if (AjouteActions != null && !_customActionsLoaded)
			{
				foreach (var action in AjouteActions())
				{
					var btn = _addActionButton(_pnActions, action.Text, action.Icon, action.ToolTipText, action.MethodClick, ref x, y, action.Width);
					action.MethodAfterCreate?.Invoke(btn);
					_customActionsLoaded = true;
				}
			}
        }

		/// <summary>
		/// Opens the field chooser on RootTable with a resizable tool-window border. In DsOnline
		/// mode the chooser is kept above other windows.
		/// </summary>
		private void _choixClick(object sender, EventArgs e)
        {
			var form = ShowFieldChooser(FindForm(), "Choisissez les colonnes ...", RootTable, true);
			form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			if (HelperSystemConfig.IsDsOnline)
				form.TopMost = true;
		}

		/// <summary>
		/// Removes every Click handler on the Excel button, including _excelClick, and attaches
		/// method instead. It does nothing when the button does not exist yet (before Load, or
		/// without the ExportExcel flag) or when method is null.
		/// </summary>
		public void SetExcelClick(EventHandler method)
		{
			if (_btExcel != null && method != null)
			{
				RemoveClickEvent(_btExcel);
				_btExcel.Click += method;
			}
		}

		/// <summary>
		/// Same replacement as SetExcelClick, applied to the print button.
		/// </summary>
		public void SetImprimerClick(EventHandler method)
		{
			if (_btImprimer != null && method != null)
			{
				RemoveClickEvent(_btImprimer);
				_btImprimer.Click += method;
			}
		}

		/// <summary>
		/// Uses reflection to read Control's private static key for the Click event (field
		/// EventClick or ClickEvent, whichever the runtime defines). It then reads the button's
		/// protected Events list and removes the delegate stored under that key. That stored
		/// delegate holds every Click subscriber, so all of them are removed at once.
		/// </summary>
		private void RemoveClickEvent(PaieButton bouton)
		{
			var evento = (typeof(Control)
					.GetField("EventClick", System.Reflection.BindingFlags.Static |
					System.Reflection.BindingFlags.NonPublic) ?? typeof(Control).GetField("ClickEvent", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)).GetValue(bouton);
			var oEvents = (System.ComponentModel.EventHandlerList)bouton.GetType()
					.GetProperty("Events", System.Reflection.BindingFlags.Instance |
					System.Reflection.BindingFlags.NonPublic).GetValue(bouton, null);

			oEvents.RemoveHandler(evento, oEvents[evento]);
		}

		/// <summary>
		/// Asks for a file name. In DsOnline mode only .csv is offered; otherwise .xls and .xml are
		/// offered. The extension then decides the writer.
		/// </summary>
		private void _excelClick(object sender, EventArgs e)
        {
            var saveFileDialog = new SaveFileDialog();
			if (!HelperSystemConfig.IsDsOnline)
			{
				saveFileDialog.Filter = "Fichier Excel 2003 (*.xls)|*.xls|Fichier Excel Xml (*.xml)|*.xml";
			}
			else
				saveFileDialog.Filter = @"Fichier csv (*.csv)|*.csv";
			saveFileDialog.RestoreDirectory = true;

			if (HelperFileDialog.SaveFileShowDialog(saveFileDialog, this) == DialogResult.OK)
			{
				// The extension test ignores case. Example: "Paie.XLS" selects Excel, "Paie.csv"
				// selects tab-separated CSV, and any other extension, such as .xml, falls to the
				// XML exporter.
				if (Path.GetExtension(saveFileDialog.FileName)
					.Equals(".xls", StringComparison.InvariantCultureIgnoreCase))
					GridExcelExport.FileTypeToExport = GridExcelExport.SeparatorFileType.Excel;
				else if (Path.GetExtension(saveFileDialog.FileName)
				.Equals(".csv", StringComparison.InvariantCultureIgnoreCase))
					GridExcelExport.FileTypeToExport = GridExcelExport.SeparatorFileType.CSVTab;
				else
					GridExcelExport.FileTypeToExport = GridExcelExport.SeparatorFileType.XML;

				if (GridExcelExport.FileTypeToExport == GridExcelExport.SeparatorFileType.Excel || GridExcelExport.FileTypeToExport == GridExcelExport.SeparatorFileType.CSVTab)
				{
					GridExcelExport.Export(saveFileDialog.FileName, this, GridExcelExport.FileTypeToExport);
				}
				else
				{
					using (var fileStream = new FileStream(saveFileDialog.FileName, FileMode.Create))
					{
						var nom = Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
						// The sheet name is the file name without its extension, cut to its first
						// 30 characters.
						if (nom != null && nom.Length > 30) nom = nom.Substring(0, 30);
						_exportGrille.SheetName = nom;
						_exportGrille.Export(fileStream);
						fileStream.Close();
					}
				}
			}
		}

		private void _filtreClick(object sender, EventArgs e)
		{
			// Switches the filter row between None and Automatic. Any other current mode becomes
			// None.
			FilterMode = (FilterMode == FilterMode.None) ? FilterMode.Automatic : FilterMode.None;
		}

		private void _actualiserClick(object sender, EventArgs e)
		{
			// DataReload runs before ActualiserClick, so handlers of ActualiserClick see the
			// reloaded data.
			DataReload?.Invoke();
			ActualiserClick?.Invoke();
		}


		private void _modifierClick(object sender, EventArgs e)
		{
			// Nothing happens while the grid is disabled, when no handler is set, or when there is
			// no current row. The handler receives the object bound to the current row.
			if (Enabled && ModifierLigne != null && CurrentRow != null)
				ModifierLigne(CurrentRow.DataRow);
		}

		private void _supprimerClick(object sender, EventArgs e)
		{
			// Deletion is skipped while the grid is disabled.
			if (Enabled)
				Delete();
		}

		private void _ajouterClick(object sender, EventArgs e)
		{
			if (Enabled && AjouterLigne != null)
				AjouterLigne();
		}

		private void _importerClick(object sender, EventArgs e)
		{
			if (Enabled && ImporterLignes != null)
				ImporterLignes();
		}


        #endregion

        #region Evènement Btn Aide

        public event AideEvent AideButton;
		public delegate void AideEvent(object sender, EventArgs e);
		/// <summary>
		/// Raises AideButton with the clicked button as sender.
		/// </summary>
		private void _aideClick(object sender, EventArgs e)
		{
			AideButton?.Invoke(sender, e);
		}

		public delegate void ImprimerEvent(object sender, EventArgs e);
		public event ImprimerEvent ImprimerButton;
		private void _imprimerClick(object sender, EventArgs e)
		{
			ImprimerButton?.Invoke(sender, e);
		}
        #endregion

        #region Evènements Grille
        /// <summary>
        /// A double-click opens the current row through ModifierLigne. Unlike the Modifier button,
        /// this is not gated on Enabled.
        /// </summary>
        protected override void OnRowDoubleClick(RowActionEventArgs e)
		{
			base.OnRowDoubleClick(e);
			if (ModifierLigne != null && CurrentRow != null)
				ModifierLigne(CurrentRow.DataRow);
		}
		#endregion


		#region Menu sélection des groupements prédéfinis
		/// <summary>
		/// The views offered by the "Sélection de la vue" menu. Fill this list before Load, because
		/// the menu is built then. Each view's index in the list is its menu key.
		/// </summary>
		public List<GroupePredefini> GroupesPredefinis { get; } = new List<GroupePredefini>();

		public delegate void AfterSelectGroupeDelegate(GroupePredefini groupe);
		public AfterSelectGroupeDelegate AfterSelectGroupe;
		private void _cmSelectionGroupes_CommandClick(object sender, CommandEventArgs e)
		{
			// Keys that do not parse as numbers belong to submenu headers and are ignored.
			if (int.TryParse(e.Command.Key, out int index))
			{
				SelectGroupe(index);
			}
		}

		private void _showHideColumnsGroupes(List<GridEXColumn> columns, bool show)
		{
			foreach (var column in columns)
			{
				column.Visible = show;
			}
		}

		/// <summary>
		/// Walks the menu tree recursively. Every command whose key is a number is checked when
		/// that number equals index and unchecked otherwise. Commands with non-numeric keys are
		/// headers, and only their children are visited. The result is exactly one checked view.
		/// </summary>
		private static void _checkCommand(UICommandCollection cmds, int index)
		{
			foreach (UICommand cmd in cmds)
			{
				if (int.TryParse(cmd.Key, out int val) )
				{
					if (val == index)
					{
						cmd.Checked = Janus.Windows.UI.InheritableBoolean.True;
					}
					else
					{
						cmd.Checked = Janus.Windows.UI.InheritableBoolean.False;
					}
				}
				else
				{
					_checkCommand(cmd.Commands, index);
				}
			}
		}

		/// <summary>
		/// Applies the view at index, which must be a valid list index (otherwise the List indexer
		/// throws). It needs the menu built by _designActions. The steps are: show the previous
		/// view's hidden columns, replace all RootTable groups with this view's groups, hide this
		/// view's columns, tick its menu entry, notify AfterSelectGroupe, then record the view as
		/// current.
		/// </summary>
		public void SelectGroupe(int index)
		{
			var groupe = GroupesPredefinis[index];

			// Selecting the view that is already current does nothing.
			if (_currentGroupePredefini == null || _currentGroupePredefini != groupe)
			{

				if (_currentGroupePredefini != null)
				{
					// The old view's columns are shown before the new view's columns are hidden.
					// So a column listed by both views ends up hidden.
					_showHideColumnsGroupes(_currentGroupePredefini.Columns, true);
				}

				RootTable.Groups.Clear();

				foreach (GridEXGroup group in groupe.Groups)
				{
					RootTable.Groups.Add(group);
				}

				_showHideColumnsGroupes(groupe.Columns, false);

				_checkCommand(_cmSelectionGroupes.Commands, index);

				AfterSelectGroupe?.Invoke(groupe);

				_currentGroupePredefini = groupe;
			}
		}

		public delegate void FormatCellDelegate(GridEXCell cell, object value);
		public FormatCellDelegate OnFormatCell;
		/// <summary>
		/// For each cell, a column with no format string gets dd/MM/yyyy as soon as a DateTime
		/// value reaches it. That format then applies to the whole column. Next the OnFormatCell
		/// hook runs, and only then the base formatting.
		/// </summary>
		protected override void OnFormattingRow(RowLoadEventArgs e)
		{
			foreach (GridEXCell cell in e.Row.Cells)
			{
				var value = cell.Value;

				//Format des cellules contenant des dates dans les tableaux des annexes
				if (String.IsNullOrEmpty(cell.Column.FormatString)
					&& value != null && value.GetType() == typeof(DateTime))
				{
					cell.Column.FormatString = "dd/MM/yyyy";
				}

				OnFormatCell?.Invoke(cell, value);
			}

			base.OnFormattingRow(e);
		}

		/// <summary>
		/// A selectable view. MenuGroup supplies the menu caption, Groups are applied to RootTable,
		/// and Columns are hidden while the view is active. The constructors that take a single
		/// group use it both as the caption and as the only grouping. The arrays are copied into
		/// new lists, and a null array makes the List constructor throw.
		/// </summary>
		public class GroupePredefini
		{
			public GridEXGroup MenuGroup { get; }
			public List<GridEXGroup> Groups { get; }
			public List<GridEXColumn> Columns { get; }
			public string TitreMenuCommande { get; }

			public GroupePredefini(GridEXGroup group, GridEXColumn[] columns)
				: this(group, columns, null)
			{ }

			public GroupePredefini(GridEXGroup menuGroup, GridEXGroup[] groups, GridEXColumn[] columns)
				: this(menuGroup, groups, columns, null)
			{ }

			public GroupePredefini(GridEXGroup group, GridEXColumn[] columns, string titreMenuCommande)
				: this(group, new[] { group }, columns, titreMenuCommande)
			{ }

			public GroupePredefini(GridEXGroup menuGroup, GridEXGroup[] groups, GridEXColumn[] columns, string titreMenuCommande)
			{
				MenuGroup = menuGroup;
				Groups = new List<GridEXGroup>(groups);
				Columns = new List<GridEXColumn>(columns);
				TitreMenuCommande = titreMenuCommande;
			}
		}
        #endregion


        #region Ajout de colonnes

        #region Constantes
        public const int TailleColonneDate = 82;
        #endregion

        /// <summary>
        /// Shared by the ColumnAdd and EditColumnAdd overloads. A null typeColumn gives a column
        /// that is never editable. A typed column uses CustomEdit unless readOnly is set, and its
        /// type is stored in _typeColumns so OnInitCustomEdit picks the editor from the declared
        /// type rather than from the cell value.
        /// </summary>
        private GridEXColumn _columnAdd(GridEXTable table, string name, string caption, int? width, bool visible, Type typeColumn, bool readOnly, bool rightAlign, params string[][] labels)
        {
            var column = new GridEXColumn(name);
            if (caption != null)
            {
                column.Caption = caption;
                column.DefaultGroupPrefix = caption + " :";
            }
            // Numeric alignment applies to decimal, int, their nullable forms and any type a
            // decimal or int can be assigned to, object included. rightAlign forces it for any
            // other column.
            if ((typeColumn != null && (typeColumn.IsAssignableFrom(typeof(decimal)) || typeColumn.IsAssignableFrom(typeof(int)))) | rightAlign)
                column.TextAlignment = TextAlignment.Far;

            if (typeColumn == null) column.EditType = EditType.NoEdit;
            else
            {
                column.EditType = readOnly ? EditType.NoEdit : EditType.CustomEdit;
                _typeColumns[column.Key] = typeColumn;
            }

            column.FilterEditType = FilterEditType.TextBox;
            // A read-only bool column is shown as a checkbox and filtered with a three-state
            // checkbox.
            if (readOnly && typeColumn != null && typeColumn.IsAssignableFrom(typeof(bool)))
            {   
                column.ColumnType = ColumnType.CheckBox;
				column.EditType = EditType.NoEdit;
				column.FilterEditType = FilterEditType.TriStateCheckbox;
            }
            if (width != null)
                column.Width = width.Value;

            column.Trimming = StringTrimming.EllipsisCharacter;
            if (typeColumn != null && typeColumn.IsAssignableFrom(typeof(DateTime)))
                column.FormatString = "dd/MM/yyyy";

            column.Visible = visible;
            column.ShowInFieldChooser = true;

            if (labels != null)
            {
                foreach (var label in labels)
                {
                    // Each label needs at least two entries, and a pair with an empty entry is
                    // skipped. Each accepted pair is copied and later passed to
                    // PaieCBListe.SetColumnAssociee when the list editor opens.
                    if (label != null && !String.IsNullOrEmpty(label[0]) && !String.IsNullOrEmpty(label[1]))
                    {
                        if (!_labelCBColumns.ContainsKey(column.Key))
                            _labelCBColumns.Add(column.Key, new List<string[]>());
                        _labelCBColumns[column.Key].Add(new[] { label[0], label[1] });
                    }
                }
            }
            table.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// Like every untyped overload, this gives a non-editable column. hiddable sets
        /// ShowInFieldChooser.
        /// </summary>
        public GridEXColumn ColumnAdd(GridEXTable table, string name, string caption, int? width = null, bool visible = true, bool hiddable = true)
        {
            var col = _columnAdd(table, name, caption, width, visible, null, false, false);
            col.ShowInFieldChooser = hiddable; // hiddable: the user may show/hide it from the field chooser
            return col;
        }

        public GridEXColumn ColumnAdd(string name, string caption = null, int? width = null, bool visible = true, bool hiddable = true, bool rightAlign = false)
        {
            var col = _columnAdd(RootTable, name, caption, width, visible, null, false, rightAlign);
            col.ShowInFieldChooser = hiddable;
            return col;
        }

        public GridEXColumn ColumnAdd(string name, string caption, int? width, bool visible)
        {
            return _columnAdd(RootTable, name, caption, width, visible, null, false, false);
        }

        public GridEXColumn ColumnAdd(string name, string caption, int? width, bool visible, bool rightAlign)
        {
            return _columnAdd(RootTable, name, caption, width, visible, null, false, rightAlign);
        }

        /// <summary>
        /// The only plain ColumnAdd overload that accepts a type, so it is the only one that can
        /// give an editable or checkbox column.
        /// </summary>
        public GridEXColumn ColumnAdd(string name, string caption, int? width, bool visible, Type typeColumn, bool readOnly)
        {
            return _columnAdd(RootTable, name, caption, width, visible, typeColumn, readOnly, false);
        }

        /// <summary>
        /// EditColumnAdd columns are always visible and, when a type is given, editable. This
        /// overload registers one label pair.
        /// </summary>
        public GridEXColumn EditColumnAdd(string name, string caption, int? width, Type typeColumn, string colLabel, string propertyLabel)
        {
            return _columnAdd(RootTable, name, caption, width, true, typeColumn, false, false, new[] { colLabel, propertyLabel });
        }

        public GridEXColumn EditColumnAdd(string name, string caption, int? width, Type typeColumn, params string[][] labels)
        {
            return _columnAdd(RootTable, name, caption, width, true, typeColumn, false, false, labels);
        }

        public GridEXColumn EditColumnAdd(string name, string caption, int? width, Type typeColumn)
        {
            return _columnAdd(RootTable, name, caption, width, true, typeColumn, false, false);
        }

        /// <summary>
        /// The column is typed as SxxTable, and the table is stored under the column key.
        /// OnInitCustomEdit then opens a list editor filled from table.Valeurs.
        /// </summary>
        public GridEXColumn EditColumnAdd(string name, string caption, int? width, SxxTable table)
        {
            var col = _columnAdd(RootTable, name, caption, width, true, typeof(SxxTable), false, false);
            _sxxTableColumns[col.Key] = table;
            return col;
        }

        public GridEXColumn EditColumnAdd(string name, string caption, int? width, SxxTable table, string colLabel, string propertyLabel)
        {
            var col = _columnAdd(RootTable, name, caption, width, true, typeof(SxxTable), false, false, new[] { colLabel, propertyLabel });
            _sxxTableColumns[col.Key] = table;
            return col;
        }

        public GridEXColumn EditColumnAdd(string name, string caption, int? width, SxxTable table, params string[][] labels)
        {
            var col = _columnAdd(RootTable, name, caption, width, true, typeof(SxxTable), false, false, labels);
            _sxxTableColumns[col.Key] = table;
            return col;
        }

        /// <summary>
        /// DSN info columns are always read-only. AllowSize and AllowDrag both follow
        /// AllowSizeAndDrag.
        /// </summary>
        public GridEXColumn ColumnAdd(DSNListeHelper.InfoColonne info)
        {
            var col = _columnAdd(RootTable, info.Nom, info.Libelle, info.Width, info.Visible, info.Type, true, false);
            col.ShowInFieldChooser = info.Affichable;
            col.AllowSize = col.AllowDrag = info.AllowSizeAndDrag;
            return col;
        }

        public GridEXColumn ColumnAdd(MSAListeHelper.InfoColonne info)
        {
            // Same as the DSN overload, except that sizing and dragging keep their defaults.
            var col = _columnAdd(RootTable, info.Nom, info.Libelle, info.Width, info.Visible, info.Type, true, false);
            col.ShowInFieldChooser = info.Affichable;
            return col;
        }

        /// <summary>
        /// Permet d'ajouter une colonne automatiquement
        /// </summary>
        public static GridEXColumn AjouteColonne(PaieGrille grille, object[] values, params ColProperty[] properties)
        {
            // properties and values are parallel arrays: values[i] is the setting named by
            // properties[i]. Example: properties {Nom, Width, ReadOnly} with values {"Montant",
            // 90, true} gives a read-only column 90 wide. A values array shorter than properties
            // throws. The bool and Color settings are cast directly and throw on a null or wrongly
            // typed value. Width and the strings become null when the value has another type.
            string name = null;
            string caption = null;
            int? width = null;
            Type typeColumn = null;
            bool readOnly = false;
            bool visible = true;
            bool affichable = true;
            object cbDataSource = null; // Utilisé dans les CB maj
            Color backColor = Color.Empty;

            for (int i = 0; i < properties.Length; i++)
            {
                switch (properties[i])
                {
                    case ColProperty.Nom: name = values[i] as string; break;
                    case ColProperty.Caption: caption = values[i] as string; break;
                    case ColProperty.Width: width = values[i] as int?; break;
                    case ColProperty.TypeColumn: typeColumn = values[i] as Type; break;
                    case ColProperty.ReadOnly: readOnly = (bool)values[i]; break;
                    case ColProperty.Visible: visible = (bool)values[i]; break;
                    case ColProperty.Affichable: affichable = (bool)values[i]; break;
                    case ColProperty.BackColor: backColor = (Color)values[i]; break;
                    case ColProperty.CbDataSource: cbDataSource = values[i]; break;
                }
            }
            return _ajouteColonne(grille, name, caption, width, typeColumn, readOnly, visible, affichable, backColor, cbDataSource);
        }

        /// <summary>
        /// Builds a TextBox-edited column bound to its field, then adjusts it by type. Date and
        /// enum columns are registered with the grid so OnInitCustomEdit gives them a date picker
        /// or an enum list. Finally the column is added to RootTable.
        /// </summary>
        private static GridEXColumn _ajouteColonne(PaieGrille grille, string name, string caption, int? width, Type typeColumn, bool readOnly, bool visible, bool affichable, Color backColor, object cbDataSource)
        {
            var col = new GridEXColumn(name);

            if (caption != null)
            {
                col.Caption = caption;
                col.DefaultGroupPrefix = caption + " :";
            }

            col.EditType = EditType.TextBox;

            col.EditTarget = EditTarget.Field;
            col.FilterEditType = FilterEditType.TextBox;
            if (typeColumn != null)
            {
                // The branches are tested in order, and each test asks whether a value of the
                // listed type can be assigned to typeColumn. So decimal? and object both take the
                // decimal branch.
                if (typeColumn.IsAssignableFrom(typeof(decimal)))
                {
                    col.FormatString = "# ### ### ### ##0.00";
                    col.InputMask = "Number2";
                    col.TextAlignment = TextAlignment.Far;
                }
                else if (typeColumn.IsAssignableFrom(typeof(int)))
                {
                    col.InputMask = "General";
                    col.TextAlignment = TextAlignment.Far;
                }
                else if (typeColumn.IsAssignableFrom(typeof(bool)))
                {
                    col.ColumnType = ColumnType.CheckBox;
                    col.FilterEditType = FilterEditType.TriStateCheckbox;
                }
                else if (typeColumn.IsAssignableFrom(typeof(DateTime)))
                {
                    col.FormatString = "dd/MM/yyyy";
                    col.EditType = EditType.CustomEdit;
                    grille.SetTypeColumn(col.Key, typeColumn);
                    col.TextAlignment = TextAlignment.Center;
                }
                else if (typeColumn.IsAssignableFrom(typeof(Image)))
                {
                    col.ColumnType = ColumnType.Image;
                    col.BoundMode = ColumnBoundMode.Bound;
                    col.EditType = EditType.NoEdit;
                }
                else if (typeof(Enum).IsAssignableFrom(typeColumn))
                {
                    col.EditType = EditType.CustomEdit;
                    grille.SetTypeColumn(col.Key, typeColumn);
                    if (cbDataSource != null)
                        grille.SetDataSourceColumn(col.Key, cbDataSource);
                    // The data source is passed on only when one is given. Otherwise the enum
                    // editor lists the enum's own values.
                    col.FilterEditType = FilterEditType.Combo;
                }
            }
            if (readOnly)
            {
                // readOnly is applied after the type branches, so it overrides the CustomEdit they
                // may have set.
                col.EditType = EditType.NoEdit;
            }
            if (width != null)
            {
                col.Width = width.Value;
            }
            if (backColor != Color.Empty)
            {
                col.CellStyle.BackColor = backColor;
            }

            col.Trimming = StringTrimming.EllipsisCharacter;

            // A column kept out of the field chooser is also never visible, whatever the visible
            // argument says.
            col.Visible = visible && affichable;
            col.ShowInFieldChooser = affichable;
            col.HideWhenGrouped = InheritableBoolean.True;
            grille.RootTable.Columns.Add(col);
            return col;
        }

        public enum ColProperty
        {
            Nom, Caption, Width, TypeColumn, ReadOnly, Affichable, BackColor, Visible, CbDataSource
        }
        #endregion

        #region Autofit
        private bool _autoFit = true;
        /// <summary>
        /// Also drives ColumnAutoResize. The constructor copies the default, true, into it.
        /// </summary>
        public bool AutoFit
        {
            get => _autoFit;
            set
            {
                _autoFit = value;
                ColumnAutoResize = value;
            }
        }
        #endregion

        #region Open all group
        /// <summary>
        /// Expands every row and then, recursively, its child rows, so nested groups open at every
        /// depth.
        /// </summary>
        private void _expandAllGroups(GridEXRow[] rows)
        {
            foreach (var row in rows)
            {
                row.Expanded = true;
                _expandAllGroups(row.GetChildRows());
            }
        }

        /// <summary>
        /// Expand all groups of this grille.
        /// Attention, cette méthode doit absolument être appelée après RootTable.ChildTables.Add
        /// et aprés le DataBinding!
        /// </summary>
        internal void ExpandAllGroups()
        {
            _expandAllGroups(GetRows());
        }
        #endregion

        /// <summary>
        /// Calcule la taille idéale de la grille pour afficher toutes ses colonnes sans barre de défilement horizontale
        /// </summary>
        /// <param name="nbColonnesAffichees">le nombre de colonnes, faire -1 pour prendre en compte toutes les colonnes</param>
        /// <param name="nbLignesAffichees">le nombre de lignes, faire -1 pour prendre en compte toutes les lignes</param>
        public void CalculeTailleGrille(int nbColonnesAffichees, int nbLignesAffichees, bool panelParent, bool withVerticalScrollBar)
        {
            // Largeur grille
            int width = 0;
            // The first nbColonnesAffichees columns are taken by position, and hidden columns
            // count toward that limit without adding width. Each visible column adds its width
            // plus 1. Example: visible widths 100, 80 and 60 give 243.
            for (int i = 0; i < RootTable.Columns.Count; i++)
            {
                GridEXColumn col = RootTable.Columns[i];
                if ((nbColonnesAffichees < 0 || i < nbColonnesAffichees) && col.Visible) width += col.Width + 1;
            }
            if (withVerticalScrollBar)
            {
                ScrollBars = Janus.Windows.GridEX.ScrollBars.Vertical;
                width += ScrollBarWidth;
            }

            // With panelParent, the parent gets the same size as the grid.
            if (panelParent) Parent.Width = width;
            Width = width;

            // Hauteur grille
            int nbLignes = nbLignesAffichees < 0 ? RowCount : nbLignesAffichees;
            // Each row is 20 pixels high, plus 12 and the header line count. Example: 5 rows with
            // 1 header line gives 113.
            int height = (20 * nbLignes) + (12 + RootTable.HeaderLines); // Ligne * Nb + header
            // Barre de défilement
            if (nbColonnesAffichees >= 0 && RootTable.Columns.Count > nbColonnesAffichees){
                height += ScrollBarWidth;
            }else{
                height += 2;
            }
            // Panel boutons
            if (_pnActions != null) height += _pnActions.Height;

            if (panelParent) Parent.Height = height;
            Height = height;
        }
		#region Style

		/// <summary>
		/// Chooses the branch that DesignGrille applies at Load.
		/// </summary>
		[Category("Paie Configuration")]
		[DefaultValue(PaieStyle.None)]
		[Description("Style Paie à appliquer à la Grille.")]
		public PaieStyle CustomStyle { get; set; }

		/// <summary>
		/// Skipped in the designer so that styling happens only at run time.
		/// </summary>
		private void _designGrille()
		{
			if (DesignMode)
				return;

			DesignGrille(this, CustomStyle);
		}

		/// <summary>
		/// Starts from a copy of the grid's row style, then overrides only the colours that are not
		/// Color.Empty. Color.Empty therefore means keep the grid's colour.
		/// </summary>
		internal static void SetRowStyle(GridEXRow row,Color backColor, Color foreColor)
		{
			row.RowStyle = new GridEXFormatStyle(row.GridEX.RowFormatStyle);

			if (backColor != Color.Empty)
				row.RowStyle.BackColor = backColor;
			if (foreColor != Color.Empty)
				row.RowStyle.ForeColor = foreColor;
		}

		internal static Color HeaderFormatStyleBackColor
		{
			get { return CstColors.PaieGrille_HeaderBackColor; }
		}
		internal static BackgroundGradientMode HeaderFormatStyleBackgroundGradientMode
		{
			get { return BackgroundGradientMode.None; }
		}
		internal static Color HeaderFormatStyleBackColorGradient
		{
			get { return HeaderFormatStyleBackColor; }
		}
		/// <summary>
		/// Applies the application's look to any GridEX, not only PaieGrille. For other grids, the
		/// group row colours fall back to the static defaults.
		/// </summary>
		internal static void DesignGrille(GridEX grille,PaieStyle style)
        {
			// The two drop-down styles keep their own visual style and use the ordinary grid text
			// colour in the header.
			if (style != PaieStyle.DropDownForCombo && style != PaieStyle.DropDownForCkCB)
			{
			grille.VisualStyle = CstDesign.StylePaieGrille;
			}

			grille.Font = PaieFontHelper.NewPaieFont_Grille();
			grille.Indent = 9;
			grille.GridLines = GridLines.Horizontal;
            if (grille.RootTable != null)
            {
                grille.RootTable.GridLineColor = Color.FromArgb(231, 231, 231);
            }
            grille.EmptyGridInfoAlignment = ContentAlignment.TopLeft;
			grille.RowFormatStyle.ForeColor = CstColors.ForeColor_Grille;

			grille.AlternatingColors = true;
			grille.RowFormatStyle.BackColor = Color.White;
			grille.AlternatingRowFormatStyle.BackColor = Color.FromArgb(246, 246, 246);

			// The flag is removed only after checking that it is set, because XOR on its own would
			// turn the flag on when it is absent.
			if ((grille.ThemedAreas & ThemedArea.DataRowArea) == ThemedArea.DataRowArea)
				grille.ThemedAreas ^= ThemedArea.DataRowArea;
			if(grille is PaieGrille paieGrille)
            {
				grille.GroupRowFormatStyle.ForeColor = paieGrille.GroupByForeColor;
				grille.GroupRowFormatStyle.BackColor = paieGrille.GroupByBackColor;
				grille.GroupRowFormatStyle.BackColorGradient = paieGrille.GroupByBackColor;
			}
			else
			{
				grille.GroupRowFormatStyle.ForeColor = _groupByDefaultForeColor;
				grille.GroupRowFormatStyle.BackColor = _groupByDefaultBackColor;
				grille.GroupRowFormatStyle.BackColorGradient = _groupByDefaultBackColor;
			}

			grille.HideSelection = HideSelection.WithoutInactiveHighlight;
			grille.SelectedFormatStyle.BackColor = CstColors.PaieGrille_Row_HoverBackColor;
			grille.SelectedFormatStyle.ForeColor = CstColors.ForeColor_Grille;
			grille.FocusCellDisplayMode = FocusCellDisplayMode.HyperlinkStyle;
			grille.FocusStyle = FocusStyle.Dotted;

			grille.HeaderFormatStyle.TextAlignment = TextAlignment.Center;

			if (style != PaieStyle.DropDownForCombo && style != PaieStyle.DropDownForCkCB)
			{
				grille.HeaderFormatStyle.ForeColor = CstColors.PaieGrille_Header_ForeColor;
			}
			else
			{
				grille.HeaderFormatStyle.ForeColor = CstColors.ForeColor_Grille;
			}

			if ((grille.ThemedAreas & ThemedArea.HeaderArea) == ThemedArea.HeaderArea)
				grille.ThemedAreas ^= ThemedArea.HeaderArea;
			grille.GroupByBoxFormatStyle.BackColor = CstColors.PaieGrille_GroupeByBox_BackColor;
			if ((grille.ThemedAreas & ThemedArea.GroupByBoxArea) == ThemedArea.GroupByBoxArea)
				grille.ThemedAreas ^= ThemedArea.GroupByBoxArea;

			grille.HeaderFormatStyle.BackColor = HeaderFormatStyleBackColor;
			grille.HeaderFormatStyle.BackgroundGradientMode = HeaderFormatStyleBackgroundGradientMode;
			grille.HeaderFormatStyle.BackColorGradient = HeaderFormatStyleBackColorGradient;


			// ReadOnlyList blends into the parent: no border, the parent's background, and
			// selected rows painted in the row colour so they do not stand out. The group-by box
			// is also hidden.
			if (style == PaieStyle.ReadOnlyList)
			{
				grille.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
				grille.BackColor = CstColors.GetParentBackColor(grille);
				grille.HideSelection = HideSelection.Highlight;
				grille.RowFormatStyle.BackColor = grille.BackColor;
				grille.SelectedFormatStyle.BackColor = grille.RowFormatStyle.BackColor;
				grille.GroupByBoxVisible = false;
			}
			else if (style == PaieStyle.Suivi || style == PaieStyle.None)
			{
				if (CstDesign.StyleDLS)
				{
					grille.BackColor = CstColors.PaieGrille_Suivi_BackColor;
				}
			}
			else if (style == PaieStyle.Saisie)
			{
				// Saisie enables in-place editing: single-cell selection, edit on entry, and
				// updates for the current cell or checked rows.
				grille.AllowEdit = InheritableBoolean.True;
				grille.AutoEdit = true;
				grille.CellSelectionMode = CellSelectionMode.SingleCell;
				grille.UpdateMode = UpdateMode.CurrentCellOrCheckedRows;
				if (CstDesign.StyleDLS)
				{
					grille.BackColor = CstColors.PaieGrille_Suivi_BackColor;
				}
			}
		}


		#endregion

		#region Types
		/// <summary>
		/// Describes one custom toolbar button returned by AjouteActions. _designActions creates
		/// the button, attaches MethodClick if it is set, applies Width if it is set, then passes
		/// the button to MethodAfterCreate.
		/// </summary>
		public class Action
		{
			internal string Text;
			internal Icon Icon;
			internal string ToolTipText;
			internal EventHandler MethodClick;
			internal MethodAfterCreateDelegate MethodAfterCreate;
			internal int? Width;

			public Action(string text, Icon icon, string toolTipText, EventHandler methodClick)
				: this(text, icon, toolTipText, methodClick, null, null)
			{ }

			public Action(string text, Icon icon, string toolTipText, EventHandler methodClick, int? width)
				: this(text, icon, toolTipText, methodClick, null, width)
			{ }

			public Action(string text, Icon icon, string toolTipText, EventHandler methodClick, MethodAfterCreateDelegate methodAfterCreate, int? width)
			{
				Text = text;
				Icon = icon;
				ToolTipText = toolTipText;
				MethodClick = methodClick;
				MethodAfterCreate = methodAfterCreate;
				Width = width;
			}

			internal delegate void MethodAfterCreateDelegate(PaieButton paieButton);
		}

		public delegate void ActualiserClickEvent();
		public delegate void AjouterLigneEvent();
		public delegate void AllowEditCellDelegate(PaieGrille sender, EditingCellEventArgs e);
		public delegate void AvantSupprimerLignesEvent(PaieRowActionCancelEventArgs e);
		public delegate bool ColonneExporteeDelegate(PaieGrille sender, GridEXColumn col);
		public delegate bool ColonneMemoDelegate(PaieGrille sender, GridEXColumn col);
		public delegate void DataReloadDelegate();
		internal delegate Control GetControlForCustomEditDelegate(string keyColumn, object dataRow);
		internal delegate object GetValueFromCustomEditDelegate(string keyColonne, object dataRow, Control control);
		public delegate void ImporterLigneEvent();
		public delegate bool LigneExporteeDelegate(PaieGrille sender, object dataRow);
		public delegate bool LigneSupprimableDelegate(GridEXRow row);
		public delegate void ModifierLigneEvent(object dataRow);
		public delegate void OverrideDesignDelegate();
		public delegate void RowCheckChanged(RowCheckStateChangeEventArgs e);
		public delegate void SupprimerLignesEvent(List<GridEXRow> rows);

		/// <summary>
		/// Bit flags combined with |. Each value is a distinct power of two, so HasFlag tests each
		/// button independently. Example: ExportExcel | Filtre is 5.
		/// </summary>
		[Flags]
		public enum PaieAction
		{
			Aucune = 0,
			ExportExcel = 1,
			ChoixColonnes = 2,
			Filtre = 4,
			Actualiser = 8,
			Ajouter = 16,
			Modifier = 32,
			Supprimer = 64,
			Aide = 128,
			Imprimer = 256,
			SelectionGroupes = 512,
			Importer = 1024,
			Custom = 2048
		}

		/// <summary>
		/// Read by DesignGrille. None and Suivi share the same branch.
		/// </summary>
		public enum PaieStyle
		{
			None = 0,
			DropDownForCombo = 1,
			DropDownForCkCB = 2,
			Suivi = 3,
			ReadOnlyList = 4,
			Saisie = 5
		}
		#endregion
	}
}
