/*
 * A wizard page for choosing which payroll rubriques and variables a regularisation covers. The
 * regularisation is attached to one calculated data item. The constructor builds the two grids.
 * OnLoad either wraps an existing regularisation (update mode) or adds a new one for the item
 * chosen earlier. When the regularisation binding source's current record changes, column
 * visibility and formatting are reset and both grids are reloaded through CalculDonneeFicheHelper.
 * Add and delete actions go through OuvreTransaction. Pending edits are committed by
 * SubmitTransaction or cancelled by RollBackTransaction. IsValid rejects any association whose
 * start date is after its end date.
 */
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Report.BindingObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Binding;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
	/// <summary>
	/// Acts as the final page of the regularisation wizard: it offers no next page and allows
	/// finishing.
	/// </summary>
	internal class DSNAssistantRegularisationRubriqueVariable : PaieUserControl, IPaieNamedWizardPage, IPaieWizardPage
	{
		/// <summary>
		/// Supplies the wizard parameters read here: the item key, the optional existing
		/// regularisation id, the declaration period and the default association dates.
		/// </summary>
		private readonly CreationDSNRegularisationsParametresHandler _handler;

		/// <summary>
		/// Binding object for the item being regularised. It stays null when nothing was found, and
		/// then InitControls keeps the designer label.
		/// </summary>
		private CalculDonneeBindingObject _calculDonnee;

		private CalculDonneeRegularisationBindingObject _calculDonneeRegularisation;

		/// <summary>
		/// The nature-parent and break-group columns are kept so SetFormats can show or hide them
		/// per loaded item.
		/// </summary>
		private GridEXColumn _colonneRubriqueNatureParent;

		private GridEXColumn _colonneVariableNatureParent;

		private GridEXColumn _colonneRubriqueGroupeRupture;

		/// <summary>
		/// Data member names compared in the cell formatting and edit checks; these two columns
		/// stay editable even on external rows.
		/// </summary>
		private const string _dataMemberNatureParent = "NatureParent";

		private const string _dataMemberGroupeRupture = "Groupe";

		/// <summary>
		/// True when the parameters carry an existing regularisation id. It chooses the load path
		/// (wrap versus AddNew) and whether new variable associations get default dates.
		/// </summary>
		private bool _updateCalculRegularisation;

		private CalculDonneeFicheHelper _calculDonneeFicheHelper;

		private IContainer components;

		private PaieCollapsiblePanelConteneur _pnCollapsablePanelConteneur;

		private PaieLabelNew _lbLibelleTop;

		private PaieLabelNew _lbLibelleRubriques;

		private PaieLabelNew _lbLibelleConstantes;

		private PaiePanelNew _pnSaisiesDeclaration;

		private PaiePanelNew _pnTop;

		private PaieGrille _listeRubriques;

		private PaieGrille _listeVariables;

		private PaieCollapsiblePanel _pnRubriques;

		private PaieCollapsiblePanel _pnVariables;

		private UbiBindingSource _lkVariables;

		private UbiBindingSource _lkRubriques;

		protected internal UbiBindingSource BindingSource;

		protected internal UbiBindingSource BindingSourceRegularisation;

		private IPaieMainManager _mainManager { get; set; }

		public DSNAssistantRegularisationRubriqueVariable()
			: this(null, null)
		{
		}

		public DSNAssistantRegularisationRubriqueVariable(IPaieMainManager mainManager, CreationDSNRegularisationsParametresHandler handler)
		{
			InitializeComponent();
			// The handler must be non-null, because its parameters are read before it is stored.
			_updateCalculRegularisation = handler.Parametres.IdCalculRegularisationDSN.HasValue;
			_handler = handler;
			// _mainManager must be set before the grid setup, because the grid initialisers read
			// the cahier version from it.
			_mainManager = mainManager;
			_calculDonneeFicheHelper = new CalculDonneeFicheHelper();
			InitialiseListeRubriques();
			InitialiseListeVariables();
			// Runs after both grids have their columns, since the helper configures the
			// nature-parent column of each.
			_calculDonneeFicheHelper.InitTableNatureParent(_listeRubriques, _listeVariables, _mainManager);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The binding object is loaded before the grids, so the regularisation data is in
			// place when they load; InitControls then reads the loaded item.
			LoadBindingObject();
			_listeRubriques.Load();
			_listeVariables.Load();
			InitControls();
		}

		private void LoadBindingObject()
		{
			// Nothing is loaded when there is neither an item key nor an existing regularisation
			// id; the binding sources then keep their designer setup.
			if (!string.IsNullOrEmpty(_handler.Parametres.RubriqueAReguler) || _updateCalculRegularisation)
			{
				ICalculDonnee calculDonnee = null;
				ICalculDonneeRegularisation calculDonneeRegularisation = null;
				if (_updateCalculRegularisation)
				{
					// Update mode reaches the item through the stored regularisation; otherwise
					// the item is looked up by the key chosen earlier.
					calculDonneeRegularisation = _mainManager.DeclarationsManager.GetCalculDonneeRegularisationByPK(_handler.Parametres.IdCalculRegularisationDSN.Value);
					if (calculDonneeRegularisation != null)
					{
						calculDonnee = calculDonneeRegularisation.CalculDonnee;
					}
				}
				else
				{
					calculDonnee = _mainManager.DeclarationDSNManager.GetCalculDSNBySK(_handler.Parametres.RubriqueAReguler);
				}
				if (calculDonnee != null)
				{
					_calculDonnee = new CalculDSNBindingObject();
					_calculDonnee.SetBusinessObject(calculDonnee);
					// Creation mode adds a new regularisation record and marks the parameters as
					// created. It links the record to the item's InstanceId and dates it at the
					// declaration period.
					if (!_updateCalculRegularisation)
					{
						_handler.Parametres.AlreadyCreate = true;
						_calculDonneeRegularisation = (CalculDonneeRegularisationBindingObject)BindingSourceRegularisation.AddNew();
						_calculDonneeRegularisation.IdCalculDonnee = _calculDonnee.InstanceId;
						_calculDonneeRegularisation.PeriodeRegularisation = _handler.Parametres.PeriodeDeclaration.ToDateTime();
					}
					else
					{
						_calculDonneeRegularisation = new CalculDonneeRegularisationBindingObject();
						_calculDonneeRegularisation.SetBusinessObject(calculDonneeRegularisation);
					}
				}
				else
				{
					// If no item is found, the method returns before any binding, so both sources
					// stay unbound and _calculDonnee stays null.
					return;
				}
				// Setting this type is what lets IsCalculDSN, NatureParentSaisissable and
				// GroupeRuptureSaisissable return true later.
				BindingSource.DataSourceType = typeof(CalculDSNBindingObject);
				BindingSource.DataSource = _calculDonnee;
				// The item is assigned before the regularisation source, so the current-changed
				// handler sees _calculDonnee already set.
				BindingSourceRegularisation.DataSource = _calculDonneeRegularisation;
				if (_updateCalculRegularisation)
				{
					// Puts the existing record into edit mode so RollBackTransaction can cancel
					// changes made on this page.
					BindingSourceRegularisation.Edit();
				}
			}
		}

		private void InitControls()
		{
			if (_calculDonnee != null)
			{
				_lbLibelleTop.Text = _calculDonnee.Libelle + " " + _calculDonnee.Code;
			}
		}

		public string PageName => "DSNAssistantRegularisationRubriqueVariable";

		public string NextPageName => null;

		/// <summary>
		/// Shows or hides the nature-parent and break-group columns. A column that was hidden gets
		/// width 60 when it is shown again. The break-group column may be null, as for the
		/// variables grid.
		/// </summary>
		private void SetFormats(PaieGrille liste, GridEXColumn colonneNatureParent, GridEXColumn colonneGroupeRupture, bool natureParentSaisissable, bool groupeRuptureSaisissable)
		{
			if (colonneNatureParent.Visible != natureParentSaisissable)
			{
				if (!colonneNatureParent.Visible)
				{
					colonneNatureParent.Width = 60;
				}
				colonneNatureParent.Visible = natureParentSaisissable;
			}
			if (colonneGroupeRupture != null && colonneGroupeRupture.Visible != groupeRuptureSaisissable)
			{
				if (!_colonneRubriqueGroupeRupture.Visible)
				{
					colonneGroupeRupture.Width = 60;
				}
				colonneGroupeRupture.Visible = groupeRuptureSaisissable;
			}
			liste.AllowEditCell = IsCellReadOnly;
			// Both handlers are detached first, so repeated calls never attach one twice.
			// Row-level styling applies when neither column is editable; otherwise cell-level
			// styling applies.
			liste.OnFormatCell -= Liste_formattingCell;
			liste.FormattingRow -= Liste_FormattingRow;
			if (!natureParentSaisissable && !groupeRuptureSaisissable)
			{
				liste.FormattingRow += Liste_FormattingRow;
			}
			else
			{
				liste.OnFormatCell += Liste_formattingCell;
			}
		}

		/// <summary>
		/// Rows from external payroll get the read-only background; all other rows get the modified
		/// text colour.
		/// </summary>
		private static void Liste_FormattingRow(object sender, RowLoadEventArgs e)
		{
			if (e.Row.RowType == RowType.Record)
			{
				ElementCalculDonnee dataRow = e.Row.DataRow as ElementCalculDonnee;
				if (dataRow.Origine == OrigineObjet.PaieExterne)
				{
					PaieGrille.SetRowStyle(e.Row, CstColors.TextBox_ReadOnlyBackColor, System.Drawing.Color.Empty);
				}
				else
				{
					PaieGrille.SetRowStyle(e.Row, System.Drawing.Color.Empty, CstColors.TextBox_ModifiedForeColor);
				}
			}
		}

		/// <summary>
		/// In the nature-parent column the colour follows the value's origin: Paie gives the
		/// default-value colour, Utilisateur the modified colour, and Defaut leaves the style
		/// untouched. Other cells follow the same external/internal rule as row formatting.
		/// </summary>
		private static void Liste_formattingCell(GridEXCell cell, object value)
		{
			if (cell.Row.RowType == RowType.Record)
			{
				ElementCalculDonnee element = cell.Row.DataRow as ElementCalculDonnee;
				// A format style is created on demand so the colour assignments below have
				// something to write to.
				if (cell.FormatStyle == null)
				{
					cell.FormatStyle = new GridEXFormatStyle();
				}
				if (cell.Column.DataMember == _dataMemberNatureParent)
				{
					switch (element.NatureParentOrigine)
					{
					case OrigineNatureParent.Paie:
						cell.FormatStyle.ForeColor = CstColors.TextBox_DefaultValueForeColor;
						break;
					case OrigineNatureParent.Utilisateur:
						cell.FormatStyle.ForeColor = CstColors.TextBox_ModifiedForeColor;
						break;
					case OrigineNatureParent.Defaut:
						break;
					}
				}
				else if (element.Origine == OrigineObjet.PaieExterne)
				{
					cell.FormatStyle.BackColor = CstColors.TextBox_ReadOnlyBackColor;
				}
				else
				{
					cell.FormatStyle.ForeColor = CstColors.TextBox_ModifiedForeColor;
				}
			}
		}

		/// <summary>
		/// Blocks editing of external payroll rows except in the nature-parent and break-group
		/// columns. For example, editing Code on such a row is cancelled, while editing
		/// NatureParent is allowed.
		/// </summary>
		private void IsCellReadOnly(PaieGrille sender, EditingCellEventArgs e)
		{
			GridEXRow currentRow = sender.CurrentRow;
			if (currentRow != null && currentRow.RowType == RowType.Record)
			{
				ElementCalculDonnee dataRow = currentRow.DataRow as ElementCalculDonnee;
				if (dataRow.Origine == OrigineObjet.PaieExterne && e.Column.DataMember != _dataMemberNatureParent && e.Column.DataMember != _dataMemberGroupeRupture)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Both grids allow adding and deleting rows. Only the rubriques grid has the element,
		/// break-group and Periodicite columns.
		/// </summary>
		private void InitialiseListeRubriques()
		{
			_lkRubriques.DataSourceType = typeof(ElementCalculDonnee);
			_listeRubriques.Actions = PaieGrille.PaieAction.Ajouter | PaieGrille.PaieAction.Supprimer;
			_listeRubriques.AjouterLigne = _ajouterRubrique;
			_listeRubriques.SupprimerLignes = SupprimerRubriques;
			_listeRubriques.CustomStyle = PaieGrille.PaieStyle.Saisie;
			_listeRubriques.EditColumnAdd("SensLabel", "Sens", 60, typeof(AjoutEnum));
			_listeRubriques.EditColumnAdd("Code", null, 60, typeof(IRubrique), "Libelle", "Libelle");
			_listeRubriques.ColumnAdd("Libelle", "Libellé", 200, true);
			_listeRubriques.EditColumnAdd("ElementRubriqueLabel", "Elément", 100, typeof(TypeElementCalculDonneeEnum));
			_listeRubriques.EditColumnAdd("Nature", null, 60, typeof(string));
			_listeRubriques.EditColumnAdd("DebutPeriode", "Début période", 90, typeof(DateTime));
			_listeRubriques.EditColumnAdd("FinPeriode", "Fin période", 90, typeof(DateTime));
			_listeRubriques.AutoFit = true;
			_colonneRubriqueNatureParent = _listeRubriques.EditColumnAdd(_dataMemberNatureParent, "Parent", 60, typeof(string));
			_colonneRubriqueGroupeRupture = _listeRubriques.EditColumnAdd(_dataMemberGroupeRupture, "Rupture", 60, typeof(string));
			// The Unite column is added only when the cahier version is P22V01 or later.
			if (DSNPaieHelper.GetVersionCahierFromPaieMainManager(_mainManager) >= VersionDSN_Cahier.P22V01)
			{
				_listeRubriques.EditColumnAdd("Unite", "Unité", 60, typeof(string));
			}
			_listeRubriques.ColumnAdd("Periodicite", "Périodicité", 100, true);
		}

		/// <summary>
		/// Returns true only for a code that passes the periodic-group test, and only when the
		/// brand is not SRM and the PE option flag is off.
		/// </summary>
		public static bool ShowPeriodicite(string code)
		{
			if (SxxGroupe.TestGroupePeriodique(code) && PaieSettings.Marque != TypeMarque.SRM && !PaieSettings.EstMarqueOptions_PE)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Delegates to the helper, which rebuilds the rubriques grid from the current item and
		/// regularisation.
		/// </summary>
		public void LoadRubriques()
		{
			_calculDonneeFicheHelper.LoadRubriques(BindingSourceRegularisation, _lkRubriques, _listeRubriques, _calculDonnee, _calculDonneeRegularisation, _mainManager);
		}

		private void InitialiseListeVariables()
		{
			// The panel is titled "Constantes" only for the NXP brand without PourNPE; every other
			// case uses "Variables".
			if (PaieSettings.Marque == TypeMarque.NXP && !PaieSettings.PourNPE)
			{
				_pnVariables.Titre = "Constantes";
			}
			else
			{
				_pnVariables.Titre = "Variables";
			}
			_lkVariables.DataSourceType = typeof(ElementCalculDonnee);
			_listeVariables.Actions = PaieGrille.PaieAction.Ajouter | PaieGrille.PaieAction.Supprimer;
			_listeVariables.AjouterLigne = AjouterVariable;
			_listeVariables.SupprimerLignes = SupprimerVariables;
			_listeVariables.CustomStyle = PaieGrille.PaieStyle.Saisie;
			_listeVariables.EditColumnAdd("SensLabel", "Sens", 60, typeof(AjoutEnum));
			_listeVariables.EditColumnAdd("Code", null, 60, typeof(IVariable), "Libelle", "Libelle");
			_listeVariables.ColumnAdd("Libelle", "Libellé", 200, true);
			_listeVariables.EditColumnAdd("Nature", null, 60, typeof(string));
			_listeVariables.EditColumnAdd("DebutPeriode", "Début période", 90, typeof(DateTime));
			_listeVariables.EditColumnAdd("FinPeriode", "Fin période", 90, typeof(DateTime));
			_listeVariables.AutoFit = true;
			_colonneVariableNatureParent = _listeVariables.EditColumnAdd(_dataMemberNatureParent, "Parent", 60, typeof(string));
			if (DSNPaieHelper.GetVersionCahierFromPaieMainManager(_mainManager) >= VersionDSN_Cahier.P22V01)
			{
				_listeVariables.EditColumnAdd("Unite", "Unité", 60, typeof(string));
			}
		}

		public void LoadVariables()
		{
			_calculDonneeFicheHelper.LoadVariables(BindingSourceRegularisation, _lkVariables, _listeVariables, _calculDonnee, _calculDonneeRegularisation, _mainManager);
		}

		/// <summary>
		/// Default period dates are applied only when creating a regularisation. This differs from
		/// _ajouterRubrique, which always sets them.
		/// </summary>
		private void AjouterVariable()
		{
			if (OuvreTransaction())
			{
				AssociationCalculDonneeVariableRegularisationBindingObject association = _calculDonneeRegularisation.AssociationsCalculDonneeVariableRegularisation.AddNewItem();
				if (!_updateCalculRegularisation)
				{
					association.DateDebutRegularisation = _handler.Parametres.DateDebutPeriode.ToDateTime();
					association.DateFinRegularisation = _handler.Parametres.DateFinPeriode.ToDateTime();
				}
				LoadVariables();
			}
		}

		/// <summary>
		/// Rows that are not ElementCalculDonnee are skipped. External associations are deactivated
		/// rather than deleted, and the grid is reloaded afterwards.
		/// </summary>
		private void SupprimerVariables(List<GridEXRow> rows)
		{
			if (OuvreTransaction())
			{
				foreach (GridEXRow row in rows)
				{
					ElementCalculDonnee element = row.DataRow as ElementCalculDonnee;
					if (element != null)
					{
						IAssociationCalculDonneeVariableRegularisation associationCalculDonneeVariableRegularisation = element.AssociationCalculDonneeVariableRegularisation;
						if (associationCalculDonneeVariableRegularisation.Origine == OrigineObjet.PaieExterne)
						{
							associationCalculDonneeVariableRegularisation.Desactive = true;
						}
						else
						{
							associationCalculDonneeVariableRegularisation.Delete();
						}
					}
				}
				LoadVariables();
			}
		}

		public bool SubmitTransaction()
		{
			return BindingSourceRegularisation.Submit();
		}

		/// <summary>
		/// Cancels only when the source is in New or Edit mode; in any other mode nothing happens.
		/// </summary>
		public void RollBackTransaction()
		{
			if (BindingSourceRegularisation.EditMode == UbiDataBindingManager.EditMode.New || BindingSourceRegularisation.EditMode == UbiDataBindingManager.EditMode.Edit)
			{
				BindingSourceRegularisation.Cancel();
			}
		}

		/// <summary>
		/// Closing the form discards any edits that were not submitted.
		/// </summary>
		public void OnFormClosing()
		{
			RollBackTransaction();
		}

		/// <summary>
		/// Returns false in BasedOnDatabase mode, which blocks add and delete.
		/// BasedOnEditedDatabase is switched into Edit first. Any other mode passes through
		/// unchanged.
		/// </summary>
		protected bool OuvreTransaction()
		{
			if (BindingSourceRegularisation.EditMode == UbiDataBindingManager.EditMode.BasedOnDatabase)
			{
				return false;
			}
			if (BindingSourceRegularisation.EditMode == UbiDataBindingManager.EditMode.BasedOnEditedDatabase)
			{
				BindingSourceRegularisation.Edit();
			}
			return true;
		}

		/// <summary>
		/// A new rubrique association always receives the wizard's start and end dates.
		/// </summary>
		private void _ajouterRubrique()
		{
			if (OuvreTransaction())
			{
				AssociationCalculDonneeRubriqueRegularisationBindingObject association = _calculDonneeRegularisation.AssociationsCalculDonneeRubriqueRegularisation.AddNewItem();
				association.DateDebutRegularisation = _handler.Parametres.DateDebutPeriode.ToDateTime();
				association.DateFinRegularisation = _handler.Parametres.DateFinPeriode.ToDateTime();
				LoadRubriques();
			}
		}

		/// <summary>
		/// Follows the same rules as SupprimerVariables, applied to rubrique associations.
		/// </summary>
		private void SupprimerRubriques(List<GridEXRow> rows)
		{
			if (OuvreTransaction())
			{
				foreach (GridEXRow row in rows)
				{
					ElementCalculDonnee element = row.DataRow as ElementCalculDonnee;
					if (element != null)
					{
						IAssociationCalculDonneeRubriqueRegularisation associationCalculDonneeRubriqueRegularisation = element.AssociationCalculDonneeRubriqueRegularisation;
						if (associationCalculDonneeRubriqueRegularisation.Origine == OrigineObjet.PaieExterne)
						{
							associationCalculDonneeRubriqueRegularisation.Desactive = true;
						}
						else
						{
							associationCalculDonneeRubriqueRegularisation.Delete();
						}
					}
				}
				LoadRubriques();
			}
		}

		private bool IsCalculDSN()
		{
			return BindingSource.DataSourceType == typeof(CalculDSNBindingObject);
		}

		/// <summary>
		/// Requires a loaded DSN item. An item whose Origine is 0 is always editable; a non-zero
		/// Origine defers to DSNPaieHelper.NatureParentAutorise with the item code.
		/// </summary>
		private bool NatureParentSaisissable()
		{
			CalculDonneeBindingObject calculDonnee = _calculDonnee;
			if (calculDonnee != null && BindingSource.DataSourceType == typeof(CalculDSNBindingObject))
			{
				if (_calculDonnee.Origine != 0)
				{
					return DSNPaieHelper.NatureParentAutorise(null, _calculDonnee.Code);
				}
				return true;
			}
			return false;
		}

		private bool GroupeRuptureSaisissable()
		{
			CalculDonneeBindingObject calculDonnee = _calculDonnee;
			// Contains is a substring test on the semicolon-separated text. For example, with a
			// non-zero Origine and Code "S21.G00.81.004", the result is true.
			if (calculDonnee == null || !IsCalculDSN() || (_calculDonnee.Origine != 0 && !"S21.G00.81.003;S21.G00.81.004;S21.G00.81.007".Contains(_calculDonnee.Code)))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Refreshes the cached regularisation from Current, then reapplies the column formats; the
		/// variables grid never has a break-group column. It then resets the nature tables and
		/// reloads both grids.
		/// </summary>
		private void BindingSourceRegularisation_CurrentChanged(object sender, EventArgs e)
		{
			_calculDonneeRegularisation = (CalculDonneeRegularisationBindingObject)BindingSourceRegularisation.Current;
			SetFormats(_listeRubriques, _colonneRubriqueNatureParent, _colonneRubriqueGroupeRupture, NatureParentSaisissable(), GroupeRuptureSaisissable());
			SetFormats(_listeVariables, _colonneVariableNatureParent, null, NatureParentSaisissable(), groupeRuptureSaisissable: false);
			_calculDonneeFicheHelper.InitTableNature(_listeRubriques, _listeVariables, _calculDonnee, _mainManager);
			LoadRubriques();
			LoadVariables();
		}

		public void PageEnter(bool forwardDirection)
		{
		}

		public void PageLeave(bool forwardDirection)
		{
		}

		public void DoReset()
		{
		}

		public bool AllowsPrevious()
		{
			return true;
		}

		public bool AllowsFinish()
		{
			return true;
		}

		public bool AllowsNext()
		{
			return false;
		}

		public bool AllowsCancel()
		{
			return true;
		}

		/// <summary>
		/// Scans the rubrique associations, then the variable associations, stopping at the first
		/// one whose start and end dates are both set with start after end. Missing dates are
		/// ignored. With no regularisation loaded, the page is valid.
		/// </summary>
		public bool IsValid()
		{
			if (_calculDonneeRegularisation != null)
			{
				bool datesIncorrectes = false;
				foreach (AssociationCalculDonneeRubriqueRegularisationBindingObject associationRubrique in (List<AssociationCalculDonneeRubriqueRegularisationBindingObject>)_calculDonneeRegularisation.AssociationsCalculDonneeRubriqueRegularisation)
				{
					DateTime? dateDebutRegularisation = associationRubrique.DateDebutRegularisation;
					DateTime? dateFinRegularisation = associationRubrique.DateFinRegularisation;
					if (dateDebutRegularisation.HasValue && dateFinRegularisation.HasValue && dateDebutRegularisation > dateFinRegularisation)
					{
						datesIncorrectes = true;
						break;
					}
				}
				if (!datesIncorrectes)
				{
					foreach (AssociationCalculDonneeVariableRegularisationBindingObject associationVariable in (List<AssociationCalculDonneeVariableRegularisationBindingObject>)_calculDonneeRegularisation.AssociationsCalculDonneeVariableRegularisation)
					{
						DateTime? dateDebutRegularisation = associationVariable.DateDebutRegularisation;
						DateTime? dateFinRegularisation = associationVariable.DateFinRegularisation;
						if (dateDebutRegularisation.HasValue && dateFinRegularisation.HasValue && dateDebutRegularisation > dateFinRegularisation)
						{
							datesIncorrectes = true;
							break;
						}
					}
				}
				if (datesIncorrectes)
				{
					PaieMessageBoxHelper.PaieMessageBoxAttention(base.PaieParentForm, "Ce paramétrage comporte des dates de période incorrectes.");
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Each call adds the entity model to each grid's list again before returning both grids.
		/// </summary>
		public PaieGrille[] GrillesRegisteredForProxies()
		{
			_listeRubriques.FactoriesRegisteredForProxies.Add(CstAssociationCalculDonneeRubriqueRegularisation.EntiteModel);
			_listeVariables.FactoriesRegisteredForProxies.Add(CstAssociationCalculDonneeVariableRegularisation.EntiteModel);
			return new PaieGrille[] { _listeRubriques, _listeVariables };
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. BindingSource starts typed as CalculDonneeBindingObject, so IsCalculDSN
		/// stays false until LoadBindingObject changes the type. The CurrentChanged handler is
		/// wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlteTra.Desktop.Forms.DSN.Pages.DSNAssistantRegularisationRubriqueVariable));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			this.BindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			this._pnCollapsablePanelConteneur = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanelConteneur();
			this._pnVariables = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._listeVariables = new AlteTra.Desktop.Forms.Tools.PaieGrille();
			this._lkVariables = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			this._lbLibelleConstantes = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._pnRubriques = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			this._listeRubriques = new AlteTra.Desktop.Forms.Tools.PaieGrille();
			this._lkRubriques = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			this._lbLibelleRubriques = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._pnSaisiesDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this._lbLibelleTop = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this._pnTop = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			this.BindingSourceRegularisation = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this._pnCollapsablePanelConteneur.SuspendLayout();
			this._pnVariables.PnContenu.SuspendLayout();
			this._pnVariables.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._listeVariables)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._lkVariables)).BeginInit();
			this._pnRubriques.PnContenu.SuspendLayout();
			this._pnRubriques.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._listeRubriques)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._lkRubriques)).BeginInit();
			this._pnTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSourceRegularisation)).BeginInit();
			base.SuspendLayout();
			this.BindingSource.AllowNew = true;
			this.BindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.CalculDonneeBindingObject);
			this.BindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.CalculDonneeBindingObject);
			this.BindingSource.ParentContainer = this;
			this._pnCollapsablePanelConteneur.Controls.Add(this._pnVariables);
			this._pnCollapsablePanelConteneur.Controls.Add(this._pnRubriques);
			this._pnCollapsablePanelConteneur.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnCollapsablePanelConteneur.Location = new System.Drawing.Point(0, 23);
			this._pnCollapsablePanelConteneur.Name = "_pnCollapsablePanelConteneur";
			this._pnCollapsablePanelConteneur.Size = new System.Drawing.Size(600, 383);
			this._pnCollapsablePanelConteneur.TabIndex = 0;
			this._pnVariables.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnVariables.Location = new System.Drawing.Point(0, 222);
			this._pnVariables.Name = "_pnVariables";
			this._pnVariables.PnContenu.Controls.Add(this._listeVariables);
			this._pnVariables.PnContenu.Controls.Add(this._lbLibelleConstantes);
			this._pnVariables.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnVariables.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._pnVariables.PnContenu.Name = "Contenu";
			this._pnVariables.PnContenu.Size = new System.Drawing.Size(600, 232);
			this._pnVariables.Size = new System.Drawing.Size(600, 262);
			this._pnVariables.TabIndex = 0;
			this._pnVariables.Titre = "Variables";
			this._listeVariables.AutoFit = true;
			this._listeVariables.BuiltInTextsData = resources.GetString("_listeVariables.BuiltInTextsData");
			this._listeVariables.CellToolTip = Janus.Windows.GridEX.CellToolTip.ShowWhenRowIsNotFullyVisible;
			this._listeVariables.ColumnAutoResize = true;
			this._listeVariables.DataSource = this._lkVariables;
			gridEXLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			this._listeVariables.DesignTimeLayout = gridEXLayout;
			this._listeVariables.Dock = System.Windows.Forms.DockStyle.Fill;
			this._listeVariables.GroupByBackColor = System.Drawing.Color.FromArgb(227, 227, 227);
			this._listeVariables.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._listeVariables.Location = new System.Drawing.Point(0, 0);
			this._listeVariables.Name = "_listeVariables";
			this._listeVariables.Size = new System.Drawing.Size(600, 232);
			this._listeVariables.TabIndex = 1;
			this._lkVariables.AllowNew = true;
			this._lkVariables.DataSourceType = null;
			this._lkVariables.ParentContainer = this;
			this._lbLibelleConstantes.AutoEllipsis = true;
			this._lbLibelleConstantes.AutoSize = true;
			this._lbLibelleConstantes.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbLibelleConstantes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this._lbLibelleConstantes.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbLibelleConstantes.Location = new System.Drawing.Point(8, 5);
			this._lbLibelleConstantes.Name = "_lbLibelleConstantes";
			this._lbLibelleConstantes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this._lbLibelleConstantes.Size = new System.Drawing.Size(254, 14);
			this._lbLibelleConstantes.TabIndex = 8;
			this._lbLibelleConstantes.Text = "Sélectionner les constantes à régulariser";
			this._pnRubriques.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnRubriques.Location = new System.Drawing.Point(0, 0);
			this._pnRubriques.Name = "_pnRubriques";
			this._pnRubriques.PnContenu.Controls.Add(this._listeRubriques);
			this._pnRubriques.PnContenu.Controls.Add(this._lbLibelleRubriques);
			this._pnRubriques.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnRubriques.PnContenu.Location = new System.Drawing.Point(0, 30);
			this._pnRubriques.PnContenu.Name = "Contenu";
			this._pnRubriques.PnContenu.Size = new System.Drawing.Size(600, 192);
			this._pnRubriques.Size = new System.Drawing.Size(600, 222);
			this._pnRubriques.TabIndex = 1;
			this._pnRubriques.Titre = "Rubriques";
			this._listeRubriques.AutoFit = true;
			this._listeRubriques.BuiltInTextsData = resources.GetString("_listeRubriques.BuiltInTextsData");
			this._listeRubriques.CellToolTip = Janus.Windows.GridEX.CellToolTip.ShowWhenRowIsNotFullyVisible;
			this._listeRubriques.ColumnAutoResize = true;
			this._listeRubriques.DataSource = this._lkRubriques;
			gridEXLayout2.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			this._listeRubriques.DesignTimeLayout = gridEXLayout2;
			this._listeRubriques.Dock = System.Windows.Forms.DockStyle.Fill;
			this._listeRubriques.GroupByBackColor = System.Drawing.Color.FromArgb(227, 227, 227);
			this._listeRubriques.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._listeRubriques.Location = new System.Drawing.Point(0, 0);
			this._listeRubriques.Name = "_listeRubriques";
			this._listeRubriques.Size = new System.Drawing.Size(600, 192);
			this._listeRubriques.TabIndex = 1;
			this._lkRubriques.AllowNew = true;
			this._lkRubriques.DataSourceType = null;
			this._lkRubriques.ParentContainer = this;
			this._lbLibelleRubriques.AutoEllipsis = true;
			this._lbLibelleRubriques.AutoSize = true;
			this._lbLibelleRubriques.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbLibelleRubriques.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this._lbLibelleRubriques.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbLibelleRubriques.Location = new System.Drawing.Point(8, 5);
			this._lbLibelleRubriques.Name = "_lbLibelleRubriques";
			this._lbLibelleRubriques.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this._lbLibelleRubriques.Size = new System.Drawing.Size(292, 14);
			this._lbLibelleRubriques.TabIndex = 8;
			this._lbLibelleRubriques.Text = "Sélectionner les rubriques de paie à régulariser";
			this._pnSaisiesDeclaration.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnSaisiesDeclaration.Location = new System.Drawing.Point(0, 0);
			this._pnSaisiesDeclaration.Name = "_pnSaisiesDeclaration";
			this._pnSaisiesDeclaration.Size = new System.Drawing.Size(600, 0);
			this._pnSaisiesDeclaration.TabIndex = 1;
			this._lbLibelleTop.AutoEllipsis = true;
			this._lbLibelleTop.AutoSize = true;
			this._lbLibelleTop.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
			this._lbLibelleTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._lbLibelleTop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this._lbLibelleTop.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this._lbLibelleTop.Location = new System.Drawing.Point(0, 0);
			this._lbLibelleTop.Name = "_lbLibelleTop";
			this._lbLibelleTop.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this._lbLibelleTop.Size = new System.Drawing.Size(45, 14);
			this._lbLibelleTop.TabIndex = 7;
			this._lbLibelleTop.Text = "Libellé";
			this._pnTop.Controls.Add(this._lbLibelleTop);
			this._pnTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._pnTop.Location = new System.Drawing.Point(0, 0);
			this._pnTop.Name = "_pnTop";
			this._pnTop.Size = new System.Drawing.Size(600, 23);
			this._pnTop.TabIndex = 6;
			this.BindingSourceRegularisation.AllowNew = true;
			this.BindingSourceRegularisation.DataSourceType = typeof(AlteTra.Report.BindingObjects.CalculDonneeRegularisationBindingObject);
			this.BindingSourceRegularisation.ParentContainer = this;
			this.BindingSourceRegularisation.CurrentChanged += new System.EventHandler(this.BindingSourceRegularisation_CurrentChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this._pnCollapsablePanelConteneur);
			base.Controls.Add(this._pnTop);
			base.Name = "DSNAssistantRegularisationRubriqueVariable";
			base.Size = new System.Drawing.Size(600, 406);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this._pnCollapsablePanelConteneur.ResumeLayout(false);
			this._pnRubriques.PnContenu.ResumeLayout(false);
			this._pnRubriques.PnContenu.PerformLayout();
			this._pnRubriques.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._listeRubriques)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._lkRubriques)).EndInit();
			this._pnVariables.PnContenu.ResumeLayout(false);
			this._pnVariables.PnContenu.PerformLayout();
			this._pnVariables.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._listeVariables)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._lkVariables)).EndInit();
			this._pnTop.ResumeLayout(false);
			this._pnTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSourceRegularisation)).EndInit();
			base.ResumeLayout(false);
		}
	}
}
