/*
 * Collects the criteria for a DSN payments report, covering period, establishments, salary-code
 * range, payment type, periodicity and per-employee detail, and writes them into
 * ParametresEditionVersements. The constructor builds the default parameters, fills the date
 * pickers and then loads the payment types from the DSNs in that period. Changing either date
 * reloads the payment types. OnLoad checks every establishment, and checks every periodicity when
 * none is checked. Closing with OK runs CheckCoherenceInformationsSaisies, which copies the
 * control values into the parameters while it validates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.DeclarationDSN;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;

namespace AlteTra.Desktop.Forms.DSN.Editions
{
	/// <summary>
	/// Formulaire d'affichage des critères de sélection des options d'édition des fiches DSN
	/// </summary>
	internal partial class DSNSelectionVersements : EditionDADSUSelection
	{
		public Model.DeclarationDSN.Edition.ParametresVersements ParametresEditionVersements { get; set; }
		public ListeVersementsCumul VersementsCumul { get; set; }

		/// <summary>
		/// Rebuilt on each call to InitialiseTypeVersements; the combo is bound to a de-duplicated
		/// copy of it.
		/// </summary>
		private List<string> _typeVersements;
		/// <summary>
		/// Assigned in the constructor after the type list is loaded; read only by the 36-month
		/// check.
		/// </summary>
		private bool _isEasyDSN;

		private string titre = "Préparation versements";

		/// <summary>
		/// Constructeur de la fenêtre
		/// </summary>
		private DSNSelectionVersements() : this(null, null, null, null, null, false, false)
		{ }

		/// <summary>
		/// Passed to DSNListeHelper to read the payment types between the two dates.
		/// </summary>
		private IPaieMainManager paieManager;
		/// <summary>
		/// May be null, in which case the employee combos list the salaries of
		/// CurrentPaieMainManager.
		/// </summary>
		private readonly DSNPaieManager _dsnPaieManager;
		/// <summary>
		/// One list instance shared as DataSource by both employee combos; it is cleared and
		/// refilled for each combo.
		/// </summary>
		private readonly List<CalculsDADSU.Fiches.DSN.FDSNSalarie> _listeSalaries = new List<CalculsDADSU.Fiches.DSN.FDSNSalarie>();
		private bool _dsnPASRAU;
		/// <summary>
		/// Upper bound in months, compared against PaieCalendrierHelper.NbMois in EasyDSN mode; the
		/// warning text repeats this number literally.
		/// </summary>
		private readonly int _dureeMaxEditionVersements = 36;

		/// <summary>
		/// The base form receives the Xls and Grille export types combined as flags.
		/// </summary>
		public DSNSelectionVersements(PaieForm owner, DSNPaieManager DSNPaieManager, IPaieMainManager paieMainManager, List<Guid> listeDSNs, Model.DeclarationDSN.Edition.ParametresVersements parametresSelection, bool isEasyDSN, bool dsnPASRAU)
			: base(owner, (EditionDADSUHelper.TypeExport.Xls | EditionDADSUHelper.TypeExport.Grille))
		{
			if(isEasyDSN)
			{

				titre = "Analyse des versements";
			}
			_dsnPaieManager = DSNPaieManager;
			_dsnPASRAU = dsnPASRAU;
			paieManager = paieMainManager;

			InitializeComponent();

			InitParametresEdition(paieMainManager, dsnPASRAU);
			 // Each picker falls back to the current date when no earlier selection is passed.
			 _edPeriodeDu.ValueAsUbiDate = parametresSelection != null ? parametresSelection.DateDebut : new UbiDate(DateTime.Now);
			_edPeriodeAu.ValueAsUbiDate = parametresSelection != null ? parametresSelection.DateFin : new UbiDate(DateTime.Now);

			if (parametresSelection != null)
			{
				// A supplied selection replaces the object InitParametresEdition just built, along
				// with its DsnPASRAU flag and its establishment list.
				ParametresEditionVersements = parametresSelection;
			}

			InitialiseCbPeriodicite();

			// The payment types are read from the DSNs between the two period dates, so this must
			// run after the date pickers are filled above; it is rerun when the dates change
			// later.
			InitialiseTypeVersements();
			_edPeriodeDu.ValueChanged += _edPeriode_ValueChanged;
			_edPeriodeAu.ValueChanged += _edPeriode_ValueChanged;

			this._isEasyDSN = isEasyDSN;

			this.Text = this.titre;
			this.Titre = this.titre;

			// The designer leaves the box unchecked, so this raises CheckedChanged, which copies
			// true into ParametresEditionVersements.DetailSalarie.
			_ckDetailSalarie.Checked = true;
			// The per-employee detail option is disabled while grid output is chosen;
			// RbGrille_CheckedChanged keeps this in sync afterwards.
			_ckDetailSalarie.Enabled = !RbGrille.Checked;

			InitCBListeSalaries(_cbSalariesDe);
			InitCBListeSalaries(_cbSalariesA);

			_cbEtablissementsDeclares.Confidentialite = PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle);

			RbGrille.CheckedChanged += RbGrille_CheckedChanged;
		}

		private void _edPeriode_ValueChanged(object sender, EventArgs e)
		{
			InitialiseTypeVersements();
		}

		private void RbGrille_CheckedChanged(object sender, EventArgs e)
		{
			// The handler does nothing if the sender is not a PaieRadioButton.
			PaieRadioButton radio = sender as PaieRadioButton;
			if (radio != null)
			{
				_ckDetailSalarie.Enabled = !radio.Checked;
			}
		}

		private void InitParametresEdition(IPaieMainManager paieMainManager, bool dsnPASRAU)
		{
			// Starts with every establishment of the dossier selected, taken from DossierManager.
			ParametresEditionVersements = new Model.DeclarationDSN.Edition.ParametresVersements();
			ParametresEditionVersements.DsnPASRAU = dsnPASRAU;
			ParametresEditionVersements.SelectionEtablissements.Clear();
			foreach (IEtablissement etablissement in paieMainManager.DossierManager.GetAllEtablissements())
			{
				ParametresEditionVersements.SelectionEtablissements.Add(etablissement.InstanceId);
			}
		}

		private void InitialiseSalaries()
		{
			_listeSalaries.Clear();
			_listeSalaries.AddRange(_dsnPaieManager.Dsn.GetAllSalaries());
		}

		private void InitCBListeSalaries(PaieCBListe cb)
		{
			if (_dsnPaieManager == null)
			{
				cb.DataSource = CurrentPaieMainManager.SalariesManager.GetAllSalaries();
			}
			else
			{
				// The list is refetched from the DSN for each combo, so both combos show the same
				// rows.
				InitialiseSalaries();
				cb.DataSource = _listeSalaries;
			}

			// Combo values are salary codes, and CheckCoherenceInformationsSaisies reads the Text
			// of these combos as the code bounds.
			cb.ValueMember = "Code";
			cb.DropDownList.Columns.Add("Code");
			cb.DropDownList.Columns["Code"].Width = 50;
			cb.DropDownList.Columns.Add("Nom");
			cb.DropDownList.Columns["Nom"].Width = 200;
			cb.DropDownList.Columns.Add("Prenom");
			cb.DropDownList.Columns["Prenom"].Caption = "Prénom";
			cb.DropDownList.Columns["Prenom"].Width = 200;
		}
		/// <summary>
		/// Gère l'événement sur le onLoad du form.
		/// </summary>
		/// <param name="e">Événement</param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (_cbPeriodicite != null)
			{
				// Preserves any periodicities already checked and falls back to checking all of
				// them.
				if (_cbPeriodicite.CheckedItems == null || (_cbPeriodicite.CheckedItems != null && _cbPeriodicite.CheckedItems.Length == 0))
				{
					_cbPeriodicite.CheckAll();
				}
			}
			if (_cbEtablissementsDeclares != null)
			{
				// All establishments are checked on every load, whatever the current selection.
				_cbEtablissementsDeclares.CheckAll();
			}
		}

		/// <summary>
		/// si on veut avoir le détail salariés
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ckDetailSalarie_CheckedChanged(object sender, EventArgs e)
		{
			PaieCheckBox cb = (PaieCheckBox)sender;
			if (cb != null)
			{
				this.ParametresEditionVersements.DetailSalarie = cb.Checked;
			}
		}

		private void InitialiseTypeVersements()
		{
			_typeVersements = new List<string>();
			// Only Item2 of the returned tuple, the distinct organisme types, is used to build the
			// payment types.
			var result = DSNListeHelper.GetDistinctTypeOrganismeInDSNs(paieManager, _dsnPASRAU, _edPeriodeDu.ValueAsUbiDate, _edPeriodeAu.ValueAsUbiDate);
			var distinctListeTypeOrganisme = result.Item2;
			DSNListeHelper.AddTypeVersementToList(_typeVersements, distinctListeTypeOrganisme);
			// Duplicates are removed before binding, and Sorted then orders the entries.
			CBEnumTypeVersements.DataSource = _typeVersements.Distinct().ToList();
			CBEnumTypeVersements.Sorted = true;
		}
		private void InitialiseCbPeriodicite()
		{
			_cbPeriodicite.EnumDatasource = typeof(VersementsHelper.PeriodiciteVersementsEnum);
		}

		/// <summary>
		/// Met a jour les périodicités sélectionnées
		/// </summary>
		/// <param name="CheckedItems">Les périodicité sélectionnées dans le checkcombobox</param>
		private void UpdatePeriodicites(object[] CheckedItems)
		{
			ParametresEditionVersements.Periodicites = new List<int>();
			// Each checked entry is cast to UbiEnumDataSourceItem and its Value is stored as an
			// int.
			foreach (UbiEnumDataSourceItem item in CheckedItems)
			{
				if (item != null)
				{
					ParametresEditionVersements.Periodicites.Add((int)item.Value);
				}
				else
				{
					// A null entry shows a warning, sets DialogResult to None and stops the loop.
					PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez choisir des périodicités valides");
					_edPeriodeDu.Select();
					DialogResult = DialogResult.None;
					return;
				}
			}
		}

		/// <summary>
		/// Vérifie si les infos saisies sont en cohérence
		/// </summary>
		/// <returns></returns>
		private bool CheckCoherenceInformationsSaisies()
		{
			// Both dates are written into the parameters before any check runs, so they are set
			// even when validation fails.
			ParametresEditionVersements.DateDebut = _edPeriodeDu.ValueAsUbiDate;

			// The end date is moved to EndOfMonth, or stays null when the picker is empty.
			ParametresEditionVersements.DateFin = _edPeriodeAu.ValueAsUbiDate?.EndOfMonth;

			// Checks run in a fixed order and stop at the first failure: missing data, missing
			// period, EasyDSN duration, reversed dates, periodicities, establishments.
			if (_edPeriodeDu.ValueAsUbiDate == null && _edPeriodeAu.ValueAsUbiDate == null && !IsPeriodicitesNotNull())
			{
				PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez sélectionner des données.");
				_edPeriodeDu.Select();
				return false;
			}
			else if (_edPeriodeDu.ValueAsUbiDate == null || _edPeriodeAu.ValueAsUbiDate == null)
			{
				PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez sélectionner une période.");
				_edPeriodeDu.Select();
				return false;
			}
			// The 36-month limit applies only in EasyDSN mode; the Value properties compared here
			// are DateTime, not UbiDate.
			if (this._isEasyDSN && PaieCalendrierHelper.NbMois(new DateTime?(_edPeriodeDu.Value), new DateTime?(_edPeriodeAu.Value)) > _dureeMaxEditionVersements)
			{
				PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez sélectionner une durée maximale de 36 mois.");
				_edPeriodeDu.Select();
				return false;
			}
			else if (DateTime.Compare(_edPeriodeDu.Value, _edPeriodeAu.Value) > 0)
			{
				PaieMessageBoxHelper.PaieMessageBoxAttention(this, "La saisie de la période est incorrecte.");
				_edPeriodeDu.Select();
				return false;
			}
			if (IsPeriodicitesNotNull())
			{
				UpdatePeriodicites(_cbPeriodicite.CheckedItems);
			}
			else
			{
				PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez sélectionner au moins une périodicité.");
				_cbPeriodicite.Select();
				return false;
			}

			// The selection is rebuilt from scratch, so null or unchecked items leave it empty and
			// trigger the next warning.
			ParametresEditionVersements.SelectionEtablissements.Clear();
			if (_cbEtablissementsDeclares.CheckedItems != null)
			{
				foreach (EtablissementBindingObject item in _cbEtablissementsDeclares.CheckedItems)
				{
					if (item != null)
					{
						ParametresEditionVersements.SelectionEtablissements.Add(item.InstanceId);
					}
				}
			}
			if (ParametresEditionVersements.SelectionEtablissements.Count == 0)
			{
				PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez sélectionner au moins un établissement.");
				_cbEtablissementsDeclares.Select();
				return false;
			}
			// An empty combo text leaves a bound null, which leaves that end of the salary-code
			// range unset.
			ParametresEditionVersements.CodeSalarieInf = null;
			if (!string.IsNullOrEmpty(_cbSalariesDe.Text))
			{
				ParametresEditionVersements.CodeSalarieInf = _cbSalariesDe.Text;
			}
			ParametresEditionVersements.CodeSalarieSup = null;
			if (!string.IsNullOrEmpty(_cbSalariesA.Text))
			{
				ParametresEditionVersements.CodeSalarieSup = _cbSalariesA.Text;
			}

			if (CBEnumTypeVersements != null)
			{
				// Stores the selected payment-type string as chosen from the bound list.
				ParametresEditionVersements.TypeVersement = (string)CBEnumTypeVersements.SelectedValue;
			}

			return true;
		}

		/// <summary>
		/// Verifie si le checkcombobox n'est pas vide
		/// </summary>
		/// <returns></returns>
		private bool IsPeriodicitesNotNull()
		{
			// Returns false when CheckedItems is null or empty.
			if (_cbPeriodicite.CheckedItems == null || _cbPeriodicite.CheckedItems.Length < 1)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Gère l'événement sur le FormClosing du form.
		/// </summary>
		/// <param name="e">Événement</param>
		private void DSNVersements_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Validation runs only when the form closes with OK; any other close skips it.
			if (DialogResult == DialogResult.OK && !CheckCoherenceInformationsSaisies())
			{
				// On empêche la fermeture tant que les informations sont incorrectes
				DialogResult = DialogResult.None;
				return;
			}
		}
	}
}
