/*
 * A Janus-based grid that adds a deletion workflow, a checkbox selector column, row-selection
 * helpers and custom in-cell editors chosen by column type. Deletions from the Delete button, from
 * a grid delete, or from the toolbar all end in SuppressionLignes. There, view mode, owner
 * callbacks and a confirmation can stop the deletion, and the grid's own deletion is always
 * cancelled. Cell editing uses per-column tables filled by the column helpers in
 * PaieGrille.Actions.cs. OnInitCustomEdit builds an editor, and OnEndCustomEdit reads the value
 * back using the same order of precedence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Data;
using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.GridEX.Export;
using Janus.Windows.UI.CommandBars;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.HelperSystem.Desktop;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Main;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Binding;

namespace AlteTra.Desktop.Forms.Tools
{
	internal partial class PaieGrille : UbiJanusGridEX
	{
		/// <summary>
		/// OnColumnButtonClick and OnEditingCell recognise the delete-button column by this key.
		/// </summary>
		private const string _colDeleteName = "Delete";
		/// <summary>
		/// Set by _designActions for the Supprimer flag or by AddDeleteColumn. When true,
		/// SuppressionLignes asks for confirmation.
		/// </summary>
		private bool _confirmMessageOnDelete = false;
		[Browsable(false)]
		public List<Valdera.Kernel.Meta.UbiBaseObject.Factory> FactoriesRegisteredForProxies { get; set; } = new List<Valdera.Kernel.Meta.UbiBaseObject.Factory>();
		/// <summary>The Janus grid itself (callers written for the grid wrapped in a control reach it here).</summary>
		[Browsable(false)]
		public GridEX GridEXView { get { return this; } }

        #region constructeurs
        /// <summary>
        /// Sets French texts for the group-by box and the empty grid. It also selects entire rows
        /// and turns column removal off, which the ChoixColonnes button turns back on.
        /// </summary>
        public PaieGrille() : base()
		{
			BuiltInTexts[GridEXBuiltInText.GroupByBoxInfo] = "Glissez ici la colonne que vous souhaitez regrouper.";
			BuiltInTexts[GridEXBuiltInText.EmptyGrid] = "Aucune donnée.";
			CellToolTip = CellToolTip.TrimmedCellsOnly;
            // AutoFit's field initializer has already run here, so this sets true.
            ColumnAutoResize = AutoFit;
			AllowRemoveColumns = InheritableBoolean.False;
			CellSelectionMode = CellSelectionMode.EntireRow;
		}
        #endregion

        #region Propriétés
        /// <summary>
        /// Null when the grid is not hosted in a PaieForm.
        /// </summary>
        public IPaieMainManager CurrentPaieMainManager => (FindForm() as PaieForm)?.CurrentPaieMainManager;

        #region Propriétés secondaires
        private const string _confirmDeleteRowMessage_Default = "Confirmez-vous la suppression de cette ligne ?";
		public string ConfirmDeleteRowMessage { get; set; } = _confirmDeleteRowMessage_Default;
		private const string _confirmDeleteRowsMessage_Default = "Confirmez-vous la suppression des {0} lignes sélectionnées ?";
		public string ConfirmDeleteRowsMessage { get; set; } = _confirmDeleteRowsMessage_Default;
		#endregion
		#endregion

        #region Méthodes privées et protégées
		public OverrideDesignDelegate OverrideDesign;

        /// <summary>
        /// Style is applied before the toolbar, and OverrideDesign runs last so owners can change
        /// anything both of them set.
        /// </summary>
        public override void Load()
		{
			base.Load();
			this._designGrille();
			this._designActions();
			this.OverrideDesign?.Invoke();
		}
        protected override void OnError(ErrorEventArgs e)
		{
			// Only the invalid-row-index error is replaced by a message box. Every other error
			// keeps the base handling.
			if (e.ErrorMessage == BuiltInTexts[GridEXBuiltInText.InvalidRowIndex])
			{
				PaieMessageBoxHelper.PaieMessageBoxErreur(this.FindForm() as PaieForm, "Impossible d'atteindre la ligne demandée.");
				e.DisplayErrorMessage = false;
			}
			else
				base.OnError(e);
		}
        #endregion

        #region Méthodes publiques

        #region Paramétrage de grille
        public void SetEmptyGridInfoText(string value)
		{
			BuiltInTexts[GridEXBuiltInText.EmptyGrid] = value;
		}

		public void SetRecordNavigatorText(string value)
		{
			BuiltInTexts[GridEXBuiltInText.ofWord] = value;
		}
        #endregion

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeFactoriesRegisteredForProxies() => false;

        #region Colonne de Suppresion
        /// <summary>
        /// A fixed 22-pixel column whose image button appears when the pointer is over a cell.
        /// </summary>
        private GridEXColumn GetDeleteColumn()
        {
            return new GridEXColumn(_colDeleteName)
            {
                Caption = string.Empty,
                Width = 22,
                AllowSize = false,
                ButtonImage = CstIcons.Supprimer_Grille.ToBitmap(),
                ButtonDisplayMode = CellButtonDisplayMode.HoverCell,
                ButtonStyle = Janus.Windows.GridEX.ButtonStyle.Image,
                ButtonToolTipText = "Supprimer",
                EditType = EditType.NoEdit
            };
        }

        /// <summary>
        /// A table gets the column when it allows deletion itself, or when it inherits from a grid
        /// that allows deletion. Child tables are then handled the same way, recursively, at
        /// position 0.
        /// </summary>
        private void AddDeleteColumn(GridEXTable table)
        {
            if (table.AllowDelete == InheritableBoolean.True
                || (table.AllowDelete == InheritableBoolean.Default && AllowDelete == InheritableBoolean.True))
            {
                table.Columns.Insert(0, GetDeleteColumn());
            }

            foreach (GridEXTable childTable in table.ChildTables)
            {
                AddDeleteColumn(childTable);
            }
        }
		/// <summary>
		/// WinForms designer convention: the message is written to generated code only when it
		/// differs from the default, and the Reset method restores that default.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeConfirmDeleteRowMessage()
		{
			return ConfirmDeleteRowMessage != _confirmDeleteRowMessage_Default;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetConfirmDeleteRowMessage()
		{
			ConfirmDeleteRowMessage = _confirmDeleteRowMessage_Default;
		}

		private string GetConfirmDeleteRowsMessage(int rowsCount)
		{
			// Example: with the default text and 3 rows, "{0}" becomes 3. A message without "{0}"
			// is returned unchanged.
			if (ConfirmDeleteRowsMessage.Contains("{0}"))
				return string.Format(ConfirmDeleteRowsMessage, rowsCount);
			return ConfirmDeleteRowsMessage;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeConfirmDeleteRowsMessage()
		{
			return ConfirmDeleteRowsMessage != _confirmDeleteRowsMessage_Default;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetConfirmDeleteRowsMessage()
		{
			ConfirmDeleteRowsMessage = _confirmDeleteRowsMessage_Default;
		}
		
		internal void AddDeleteColumn(bool withConfirmMessage)
		{
			AddDeleteColumn(withConfirmMessage, _confirmDeleteRowMessage_Default);
		}
		/// <summary>
		/// Turns deletion on for the grid, so every table that inherits AllowDelete gets the
		/// column.
		/// </summary>
		internal void AddDeleteColumn(bool withConfirmMessage, string confirmDeleteMessage)
		{
            _confirmMessageOnDelete = withConfirmMessage;
            ConfirmDeleteRowMessage = confirmDeleteMessage;
            AllowDelete = InheritableBoolean.True;
            AddDeleteColumn(RootTable);
        }
		#endregion

		#region Suppression Ligne
		/// <summary>
		/// Lets the owner exclude single rows from the built-in deletion. It is not consulted when
		/// SupprimerLignes is set.
		/// </summary>
		public LigneSupprimableDelegate LigneSupprimable;

		/// <summary>
		/// Runs the deletion steps in order: refuse when the form is open in View mode, let
		/// AvantSupprimerLignes cancel, ask for confirmation if required, then either hand the rows
		/// to SupprimerLignes or delete the rows that LigneSupprimable accepts. Every path ends
		/// with e.Cancel set to true, so the grid's own deletion never proceeds.
		/// </summary>
		protected void SuppressionLignes(PaieRowActionCancelEventArgs e)
		{
			var paieForm = FindForm() as PaieForm;
			if (paieForm != null && paieForm.OpenMode == UbiDataBindingManager.EditMode.View)
			{
				e.Cancel = true;
				return;
			}

			if (AvantSupprimerLignes != null)
			{
				AvantSupprimerLignes(e);
				if (e.Cancel)
					return;
			}

			// The message depends on the count: the single-row message for one row, and the
			// formatted multi-row message otherwise.
			if (_confirmMessageOnDelete &&
				PaieMessageBoxHelper.PaieMessageBoxYesNo(this.FindForm() as PaieForm,
                    e.Rows.Count == 1 ? ConfirmDeleteRowMessage : GetConfirmDeleteRowsMessage(e.Rows.Count),
                    PaieMessageBoxHelper.CaptionAttention,
					MessageBoxIcon.Warning) == DialogResult.No)
			{
				e.Cancel = true;
				return;
			}

			// When the owner handles deletion, no row is removed here.
			if (SupprimerLignes != null)
			{
				SupprimerLignes(e.Rows);
				e.Cancel = true;
				return;
			}


			foreach (GridEXRow row in e.Rows)
			{
				if (LigneSupprimable == null || LigneSupprimable.Invoke(row))
				{
					row.Delete();
				}
			}

			e.Cancel = true;
		}
		/// <summary>
		/// Deletes the checked rows, or the selected rows when none are checked. When there is no
		/// row to delete, e is left untouched.
		/// </summary>
		protected override void OnDeletingRecords(CancelEventArgs e)
		{
			var lignes = GetLignesSelectionnees();

			if (lignes.Count == 0)
			{
				return;
			}

			var args = new PaieRowActionCancelEventArgs(lignes, false);
			SuppressionLignes(args);
			e.Cancel = args.Cancel;
		}

		protected override void OnColumnButtonClick(ColumnActionEventArgs e)
		{
			base.OnColumnButtonClick(e);
			// A click on the delete column deletes only the current row.
			if (e.Column.Key == _colDeleteName)
			{
				var args = new PaieRowActionCancelEventArgs(CurrentRow, true);
				SuppressionLignes(args);
			}
		}
        #endregion

        #region Colonnes de Sélection
		private const string _colSelectorName = "Selector";

        public static bool IsSelectorColumn(GridEXColumn column)
		{
			return column != null && column.Key == _colSelectorName;
		}
		private static GridEXColumn GetSelectorColumn()
		{
			return new GridEXColumn(_colSelectorName)
			{
				ActAsSelector = true,
				Caption = string.Empty,
				ColumnType = ColumnType.CheckBox,
				EditType = EditType.CheckBox,
				Width = 40,
				AllowSize = false,
				AllowSort = true,
				ShowInFieldChooser = false,
				AllowRemove = InheritableBoolean.False
			};
		}

		/// <summary>
		/// The selector is inserted at position 0 only if the table does not already have one, so
		/// repeated calls are harmless. Child tables follow, recursively.
		/// </summary>
		private static void AddSelectorColumn(GridEXTable table)
		{
			if (table.Columns[_colSelectorName] == null)
			{
				table.Columns.Insert(0, GetSelectorColumn());
			}
            foreach (GridEXTable childTable in table.ChildTables)
            {
                AddSelectorColumn(childTable);
			}
		}

		internal void AddSelectorColumn()
		{
			AddSelectorColumn(RootTable);
		}

		internal static void AddSelectorColumn(GridEX grille)
		{
			AddSelectorColumn(grille.RootTable);
		}

		/// <summary>
		/// Subscribes the handler that copies a select-all check down to child rows. Each call adds
		/// another subscription.
		/// </summary>
		internal void SetSelectorForChildTables()
		{
			RowCheckStateChanged += RowCheckStateChangedEvent;
		}

		/// <summary>
		/// Rows at the top level are skipped because the grid has already changed their state.
		/// Every descendant is set to the same state.
		/// </summary>
		private void CheckChildRows(GridEXRow[] rows, RowCheckState state, bool isRoot)
		{
			foreach (var row in rows)
			{
				if (!isRoot)
				{
					row.CheckState = state;
				}
				CheckChildRows(row.GetChildRows(), state, false);
			}
		}

		private void RowCheckStateChangedEvent(object sender, RowCheckStateChangeEventArgs e)
		{
			// Reacts only to check-all and uncheck-all, not to single rows or the indeterminate
			// state.
			if (e.ChangeType == CheckStateChangeType.ChangeOnAll && e.CheckState != RowCheckState.Indeterminate)
			{
				CheckChildRows(GetRows(), e.CheckState, true);
			}
		}

		public RowCheckChanged OnRowCheckChanged { get; set; }

		/// <summary>
		/// Calls the base implementation, then notifies the OnRowCheckChanged delegate.
		/// </summary>
		protected override void OnRowCheckStateChanged(RowCheckStateChangeEventArgs e)
		{
			base.OnRowCheckStateChanged(e);
			if (OnRowCheckChanged != null)
			{
				OnRowCheckChanged(e);
			}
		}
        #endregion

		/// <summary>
		/// Keeps only record rows, so group and other non-record rows in the selection are dropped.
		/// </summary>
		public List<GridEXRow> _getLignesSelectionnees()
		{
			var listeRows = new List<GridEXRow>();

			foreach (GridEXSelectedItem selectedItem in SelectedItems)
			{
				if (selectedItem.RowType == RowType.Record)
					listeRows.Add(selectedItem.GetRow());
			}

			return listeRows;
		}

		public List<GridEXRow> GetLignesCheckeesUniquement()
		{
			var listeRows = new List<GridEXRow>();
			listeRows.AddRange(GetCheckedRows());

			return listeRows;
		}

		/// <summary>
		/// Checked rows take precedence. The selection is used only when nothing is checked.
		/// </summary>
		public List<GridEXRow> GetLignesSelectionnees()
		{
			var listeRows = new List<GridEXRow>();
			listeRows.AddRange(GetCheckedRows());
			if (listeRows.Count == 0)
			{
				var listeRows2 = _getLignesSelectionnees();
				listeRows.AddRange(listeRows2);
			}
			return listeRows;
		}

		/// <summary>
		/// Transactable rows match on InstanceId, so two copies of the same object count as
		/// present. Other rows match only the same reference. A null item always gives false.
		/// </summary>
		public bool DataRowsContains(object item)
		{
			if (item == null) return false;
			foreach (var row in GetDataRows())
			{
				var itemTransactable = row.DataRow as IPaieTransactable;
				if (itemTransactable != null)
				{
					var transactableItem = item as IPaieTransactable;
					if (transactableItem != null && itemTransactable.InstanceId == transactableItem.InstanceId)
						return true;
				}
				else if (ReferenceEquals(row.DataRow, item))
					return true;
			}

			return false;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// While the left button is held in MultipleSelectionSameTable mode, each record row
			// the pointer passes over is added to the selection.
			if (DesignMode == false && e.Button == MouseButtons.Left && SelectionMode == Janus.Windows.GridEX.SelectionMode.MultipleSelectionSameTable)
			{
				var row = GetRow(RowPositionFromPoint());

				if (row != null && row.RowType == RowType.Record && row.Selected == false)
				{
					SelectedItems.Add(row.Position);
				}
			}
		}
		#endregion

		#region Edition personnalisée des cellules
		/// <summary>
		/// Keyed by column key. A missing key reads as null, so the casts below give null instead
		/// of throwing.
		/// </summary>
		private readonly Hashtable _typeColumns = new Hashtable();
		private readonly Hashtable _dataSourceColumns = new Hashtable();
		private readonly Hashtable _sxxTableColumns = new Hashtable();
		private readonly Dictionary<string, List<string[]>> _labelCBColumns = new Dictionary<string, List<string[]>>();
		internal Hashtable GetControlForCustomEditMethodList = new Hashtable();
		internal Hashtable GetValueFromCustomEditList = new Hashtable();
		internal GetControlForCustomEditDelegate GetControlForCustomEdit;
		internal GetValueFromCustomEditDelegate GetValueFromCustomEdit;
		public AllowEditCellDelegate AllowEditCell;

		/// <summary>
		/// The editor created by the last OnInitCustomEdit, whichever source created it.
		/// </summary>
		internal Control CurrentEditControl { get; private set; }

		/// <summary>
		/// A null type is ignored, and the column then falls back to the runtime type of its value.
		/// </summary>
		public void SetTypeColumn(string key, Type type)
		{
			if (type == null)
				return;
			_typeColumns[key] = type;
		}

		public void SetDataSourceColumn(string key, object dataSource)
		{
			if (dataSource == null)
				return;
			_dataSourceColumns[key] = dataSource;
		}

		/// <summary>
		/// Registers both the table and the SxxTable type, so the column opens a list editor.
		/// </summary>
		public void SetTableColumn(string keyColumn, SxxTable tableColumn)
		{
			_sxxTableColumns[keyColumn] = tableColumn;
			_typeColumns[keyColumn] = typeof(SxxTable);
		}

		/// <summary>
		/// Returns a DateTime as is and parses a string with current-culture rules. Anything else,
		/// an unparseable string included, gives null.
		/// </summary>
		private DateTime? _dateTimeFromNullableDateTime(object date)
		{
			if (date is DateTime dateTime)
				return dateTime;
			if (DateTime.TryParse(date as string, out var dateLue))
				return dateLue;
			return null;
		}

		internal void AddGetControlForCustomEditList(string key, GetControlForCustomEditDelegate method)
		{
			GetControlForCustomEditMethodList[key] = method;
		}

		internal void AddGetValueFromCustomEditList(string key, GetValueFromCustomEditDelegate method)
		{
			GetValueFromCustomEditList[key] = method;
		}

		/// <summary>
		/// The editor comes from the first source that applies: a per-column delegate, then the
		/// grid-wide delegate, then the declared or runtime type. A list editor is used for
		/// transactable or SxxTable types, an enum combo for enums, a date picker for dates, and a
		/// text box otherwise.
		/// </summary>
		protected override void OnInitCustomEdit(InitCustomEditEventArgs e)
		{
			base.OnInitCustomEdit(e);

			var methode = (GetControlForCustomEditDelegate)GetControlForCustomEditMethodList[e.Column.Key];
			if (methode != null)
			{
				var control = methode(e.Column.Key, e.Row.DataRow);
				e.EditControl = control;
				CurrentEditControl = control;
				return;
			}

			if (GetControlForCustomEdit != null)
			{
				var control = GetControlForCustomEdit(e.Column.Key, e.Row.DataRow);
				e.EditControl = control;
				CurrentEditControl = control;
				return;
			}

			var type = (Type)_typeColumns[e.Column.Key];
			// With no declared type, the cell's value decides. An empty or DBNull cell then gets
			// no custom editor.
			if (type == null && !(e.Value is DBNull) && e.Value != null)
				type = e.Value.GetType();

			if (type == null)
				return;

			if (typeof(IPaieTransactable).IsAssignableFrom(type) || typeof(SxxTable).IsAssignableFrom(type))
			{
				var cbListe = new PaieCBListe();
				cbListe.Value = e.Value;
				cbListe.SetClasseTypeFromPaieObject(type);
				if (typeof(SxxTable).IsAssignableFrom(type))
				{
					// SxxTable columns take their list from the registered table. Other list
					// columns use a registered data source if one exists.
					var table = (SxxTable)_sxxTableColumns[e.Column.Key];
					if (table != null)
						cbListe.DataSourceExterne = table.Valeurs;
				}
				else if (_dataSourceColumns.ContainsKey(e.Column.Key))
				{
					cbListe.DataSourceExterne = _dataSourceColumns[e.Column.Key];
				}

				if (_labelCBColumns.ContainsKey(e.Column.Key))
				{
					foreach (var label in _labelCBColumns[e.Column.Key])
					{
						if (label.Length == 2)
							cbListe.SetColumnAssociee(this, label[0], label[1]);
					}
				}

				cbListe.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
				cbListe.Font = e.FormatStyle.Font;
				cbListe.ForeColor = RowFormatStyle.ForeColor;
				cbListe.AutoSize = false;
				cbListe.Dock = DockStyle.Fill;
				cbListe.Load();
				e.EditControl = cbListe;
			}
			else if (typeof(Enum).IsAssignableFrom(type))
			{
				var cbEnum = new PaieCBEnum();
				// The cell holds the enum label, which is converted back to the enum value to
				// preselect it.
				cbEnum.SelectedValue = PaieUbiquisHelper.GetEnumFromLabel(type, e.Value?.ToString());
				if (_dataSourceColumns.ContainsKey(e.Column.Key))
				{
					cbEnum.DataSource = _dataSourceColumns[e.Column.Key] as UbiEnumDataSource;
					cbEnum.DisplayMember = "Text";
					cbEnum.ValueMember = "Value";
				}
				else
				{
					cbEnum.EnumDatasource = type;
				}
				cbEnum.Load();
				cbEnum.BorderStyle = Janus.Windows.UI.BorderStyle.None;
				cbEnum.Font = e.FormatStyle.Font;
				PaieFontHelper.FontResize(cbEnum.Font, cbEnum.Font.Size - 1f);
				cbEnum.ForeColor = RowFormatStyle.ForeColor;
				cbEnum.AutoSize = false;
				cbEnum.Dock = DockStyle.Fill;
				e.EditControl = cbEnum;
			}
			else if (type == typeof(DateTime) || type == typeof(DateTime?) || type == typeof(UbiDate))
			{
				var cbDate = new PaieCBDate();
				// A null, DBNull or empty-string value leaves the picker empty.
				if (e.Value == null || e.Value is DBNull || (e.Value is string texte && texte.Length == 0))
					cbDate.BindableValue = null;
				else if (type == typeof(UbiDate))
					cbDate.ValueAsUbiDate = e.Value as UbiDate;
				else
					cbDate.BindableValue = _dateTimeFromNullableDateTime(e.Value);

				// Columns formatted as month and year get a month-year picker.
				if (e.Column.FormatString == "MMMM yyyy")
					cbDate.PickerStyle = PaieCBDate.PaiePickerStyle.MoisAnnee;

				cbDate.BorderStyle = Janus.Windows.CalendarCombo.BorderStyle.None;
				cbDate.Font = e.FormatStyle.Font;
				cbDate.ForeColor = RowFormatStyle.ForeColor;
				cbDate.AutoSize = false;
				cbDate.Dock = DockStyle.Fill;
				cbDate.Load();
				e.EditControl = cbDate;
			}
			else
			{
				// The whole text is selected so that typing replaces it.
				var textBox = new UbiTextBox();
				textBox.Text = e.Value == null || e.Value is DBNull ? null : e.Value.ToString();
				textBox.SelectionLength = textBox.Text.Length;
				textBox.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
				textBox.Font = e.FormatStyle.Font;
				textBox.ForeColor = RowFormatStyle.ForeColor;
				textBox.AutoSize = false;
				textBox.Dock = DockStyle.Fill;
				e.EditControl = textBox;
			}

			CurrentEditControl = e.EditControl;
		}

		/// <summary>
		/// Values are compared with Equals, so boxed values compare by value. Example: 5 and 5 give
		/// false, while null and "" give true.
		/// </summary>
		private bool _valueHasChanged(object oldValue, object newValue)
		{
			if (oldValue == null || newValue == null)
				return oldValue != newValue;
			return !oldValue.Equals(newValue);
		}

		/// <summary>
		/// Reads the value back with the same precedence as OnInitCustomEdit, but only for record
		/// rows and only when the update was not cancelled. The cell is marked changed only when
		/// the value really differs.
		/// </summary>
		protected override void OnEndCustomEdit(EndCustomEditEventArgs e)
		{
			base.OnEndCustomEdit(e);
			if (e.CancelUpdate)
				return;
			if (e.Row.RowType != RowType.Record)
				return;

			var methode = (GetValueFromCustomEditDelegate)GetValueFromCustomEditList[e.Column.Key];
			if (methode != null)
			{
				var valeur = methode(e.Column.Key, e.Row.DataRow, e.EditControl);
				if (_valueHasChanged(e.Value, valeur))
				{
					e.DataChanged = true;
					e.Value = valeur;
				}
				return;
			}

			if (GetValueFromCustomEdit != null)
			{
				var valeur = GetValueFromCustomEdit(e.Column.Key, e.Row.DataRow, e.EditControl);
				if (_valueHasChanged(e.Value, valeur))
				{
					e.DataChanged = true;
					e.Value = valeur;
				}
				return;
			}

			// The same type resolution as OnInitCustomEdit, so the casts below match the editor
			// created there.
			var type = (Type)_typeColumns[e.Column.Key];
			if (type == null && !(e.Value is DBNull) && e.Value != null)
				type = e.Value.GetType();

			if (type != null)
			{
				if (typeof(IPaieTransactable).IsAssignableFrom(type) || typeof(SxxTable).IsAssignableFrom(type))
				{
					var cbListe = (PaieCBListe)e.EditControl;
					if (_valueHasChanged(e.Value, cbListe.Value))
					{
						e.DataChanged = true;
						e.Value = cbListe.Value;
					}
				}
				else if (typeof(Enum).IsAssignableFrom(type))
				{
					var cbEnum = (PaieCBEnum)e.EditControl;
					if (_valueHasChanged(PaieUbiquisHelper.GetEnumFromLabel(type, e.Value?.ToString()), cbEnum.SelectedValue))
					{
						e.DataChanged = true;
						// Enum columns store the label, not the enum value, as does the date
						// branch below. The old label is therefore converted back to the enum
						// before comparing.
						e.Value = PaieUbiquisHelper.GetLabelFromEnum((Enum)cbEnum.SelectedValue);
					}
				}
				else if (type == typeof(DateTime) || type == typeof(DateTime?) || type == typeof(UbiDate))
				{
					var cbDate = (PaieCBDate)e.EditControl;
					// Ends the picker's own edit before its value is read.
					cbDate.EndEdit();
					if (type == typeof(UbiDate))
					{
						if (_valueHasChanged(e.Value, cbDate.ValueAsUbiDate))
						{
							e.DataChanged = true;
							e.Value = cbDate.ValueAsUbiDate;
						}
					}
					else if (_valueHasChanged(e.Value, cbDate.BindableValue))
					{
						e.DataChanged = true;
						// A plain DateTime is stored as its string form in the current culture,
						// while a UbiDate is stored as the object itself.
						e.Value = cbDate.BindableValue?.ToString();
					}
				}
				else
				{
					var textBox = (UbiTextBox)e.EditControl;
					if (_valueHasChanged(e.Value, textBox.Text))
					{
						e.DataChanged = true;
						e.Value = textBox.Text;
					}
				}
			}

			// After a change, the binding source is put into edit mode unless it is already adding
			// or editing.
			if (e.DataChanged)
			{
				var bindingSource = DataSource as UbiBindingSource;
				if (bindingSource != null
					&& bindingSource.EditMode != UbiDataBindingManager.EditMode.Add
					&& bindingSource.EditMode != UbiDataBindingManager.EditMode.Edit)
				{
					bindingSource.Edit();
				}
			}
		}

		protected override void OnEditingCell(EditingCellEventArgs e)
		{
			base.OnEditingCell(e);
			// AllowEditCell is not consulted for the delete and selector columns.
			if (AllowEditCell != null && e.Column.Key != _colDeleteName && e.Column.Key != _colSelectorName)
				AllowEditCell(this, e);
		}
		#endregion
	}
}
