/*
 * Collects the period, payment periodicities and payment type for a payments-preparation edition
 * and stores them in ParametresEditionVersements. The constructor seeds the two month-year pickers
 * from the given parameters or from today's date. It fills the periodicity checklist from an enum
 * and fills the payment-type combo from the organism types found in DSNs of the selected period,
 * refilling it whenever either date changes. When the form closes with OK, the inputs are checked
 * in a fixed order and copied into the parameters, and a failed check resets DialogResult to None.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.DeclarationDSN;
using AlteTra.Winforms.Controls;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using VersementsHelper = AlteTra.Report.ReportHelpers.DeclarationDSN.VersementsHelper;

namespace AlteTra.Desktop.Forms.DSN.Editions
{
    /// <summary>
    /// Formulaire de sélection des paramètres pour l'édition de la préparation des versements
    /// </summary>
    internal partial class DSNSelectionVersementsPreparation : EditionDADSUSelection
    {
        /// <summary>
        /// Payment-type labels rebuilt as a new list on each refresh; the combo receives a
        /// deduplicated copy.
        /// </summary>
        private List<string> _typeVersements;

        /// <summary>
        /// When true, validation rejects periods longer than 36 months; the title is chosen from
        /// the same flag.
        /// </summary>
        private bool _isEasyDSN;
        public ParametresVersements ParametresEditionVersements { get; set; }
        private IPaieMainManager paieManager;
        /// <summary>
        /// Passed to the DSN lookup that lists organism types, and copied into the edition
        /// parameters.
        /// </summary>
        private bool _dsnPASRAU;

        /// <summary>
        /// Chains with null arguments and false flags, so both pickers start at the current date.
        /// </summary>
        private DSNSelectionVersementsPreparation() : this(null, null, null, null, null, false, false)
        {
        }

        string titre = "Préparation versements";


        public DSNSelectionVersementsPreparation(PaieForm owner, DSNPaieManager DSNPaieManager, IPaieMainManager paieMainManager,
            List<Guid> listeDSNs, ParametresVersements parametresSelection, bool isEasyDSN, bool dsnPASRAU) : base(owner, EditionDADSUHelper.TypeExport.Xls | EditionDADSUHelper.TypeExport.Grille)
        {
            // EasyDSN mode replaces the default title before it is applied to Text and Titre
            // below.
            if (isEasyDSN)
            {
                titre = "Analyse des versements";
            }
            _dsnPASRAU = dsnPASRAU;
            paieManager = paieMainManager;
            InitializeComponent();
            ParametresEditionVersements = new ParametresVersements();
            ParametresEditionVersements.DsnPASRAU = dsnPASRAU;
            // With no saved parameters, both pickers default to now, giving a one-month period.
            _edPeriodeDu.ValueAsUbiDate = parametresSelection != null ? parametresSelection.DateDebut : new UbiDate(DateTime.Now);
            _edPeriodeAu.ValueAsUbiDate = parametresSelection != null ? parametresSelection.DateFin : new UbiDate(DateTime.Now);
            InitialiseCbPeriodicite();
            // The payment types are read for the period in the date pickers, so this call must
            // come after both dates are set; it is rerun when the dates change later.
            InitialiseTypeVersements();
            // The handlers are attached after the first fill, so the initial date assignments do
            // not trigger a second lookup.
            _edPeriodeDu.ValueChanged += (sender, e) => InitialiseTypeVersements();
            _edPeriodeAu.ValueChanged += (sender, e) => InitialiseTypeVersements();
            _isEasyDSN = isEasyDSN;
            this.Text = titre;
            this.Titre = titre;
            SetVisibiliteModeApercu(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_cbPeriodicite != null)
            {
                // A null or empty selection is treated alike, so the default on opening is every
                // periodicity checked rather than none.
                if (_cbPeriodicite.CheckedItems == null || (_cbPeriodicite.CheckedItems != null && _cbPeriodicite.CheckedItems.Length == 0))
                {
                    _cbPeriodicite.CheckAll();
                }
            }
        }

        private void InitialiseTypeVersements()
        {
            _typeVersements = new List<string>();
            // Only Item2, the organism types, is used; the boolean in Item1 is ignored here.
            Tuple<bool, List<TypeOrganismeEnum>> listeTypeOrganismeInDSNs = DSNListeHelper.GetDistinctTypeOrganismeInDSNs(paieManager, _dsnPASRAU, _edPeriodeDu.ValueAsUbiDate, _edPeriodeAu.ValueAsUbiDate);
            DSNListeHelper.AddTypeVersementToList(_typeVersements, listeTypeOrganismeInDSNs.Item2);
            // Distinct removes names that several organism types map to, and Sorted orders the
            // entries.
            CBEnumTypeVersements.DataSource = _typeVersements.Distinct().ToList();
            CBEnumTypeVersements.Sorted = true;
        }


        private void InitialiseCbPeriodicite()
        {
            // Items come from this enum, so each checked item's Value is an enum member, which
            // UpdatePeriodicites casts to int.
            _cbPeriodicite.EnumDatasource = typeof(VersementsHelper.PeriodiciteVersementsEnum);
        }
        /// <summary>
        /// Rebuilds the list from scratch. A null item shows a warning and stops, leaving only the
        /// values added before it, and clears DialogResult.
        /// </summary>
        private void UpdatePeriodicites(object[] CheckedItems)
        {
            ParametresEditionVersements.Periodicites = new List<int>();
            foreach (UbiEnumDataSourceItem checkedItem in CheckedItems)
            {
                if (checkedItem != null)
                {
                    ParametresEditionVersements.Periodicites.Add((int)checkedItem.Value);
                }
                else
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez choisir des périodicités valides");
                    _edPeriodeDu.Select();
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }

            }
        }

        private bool CheckCoherenceInformationsSaisies()
        {

            // The dates are written before any check, and the end is moved to month end. For
            // example, a March pick becomes the last day of March, while a null pick stays null.
            ParametresEditionVersements.DateDebut = _edPeriodeDu.ValueAsUbiDate;
            ParametresEditionVersements.DateFin = _edPeriodeAu.ValueAsUbiDate?.EndOfMonth;

            // Nothing at all was entered: both dates are missing and no periodicity is checked.
            if (_edPeriodeDu.ValueAsUbiDate == null && _edPeriodeAu.ValueAsUbiDate == null && !IsPeriodicitesNotNull())
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez sélectionner des données.");
                _edPeriodeDu.Select();
                return false;
            }

            // After the previous check, this catches a period where only one of the two bounds is
            // set.
            if (_edPeriodeDu.ValueAsUbiDate == null || _edPeriodeAu.ValueAsUbiDate == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez sélectionner une période.");
                _edPeriodeDu.Select();
                return false;
            }
            if (_isEasyDSN)
            {
                // Only in EasyDSN mode is the month count between the picker values, as computed
                // by PaieCalendrierHelper, limited to 36.
                if (PaieCalendrierHelper.NbMois(_edPeriodeDu.Value, _edPeriodeAu.Value) > 36)
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez sélectionner une durée maximale de 36 mois.");
                    _edPeriodeDu.Select();
                    return false;
                }
            }
            // A start later than the end is rejected; equal months pass.
            if (DateTime.Compare(_edPeriodeDu.Value, _edPeriodeAu.Value) > 0)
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
            if (CBEnumTypeVersements != null)
            {
                // SelectedValue holds one of the label strings from _typeVersements.
                ParametresEditionVersements.TypeVersement = (string)CBEnumTypeVersements.SelectedValue;
            }
            return true;
        }

        private bool IsPeriodicitesNotNull()
        {
            if (_cbPeriodicite.CheckedItems == null || _cbPeriodicite.CheckedItems.Length < 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only an OK result is validated; other results close without filling the parameters.
        /// </summary>
        private void DSNVersements_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {

                if (!CheckCoherenceInformationsSaisies())
                {
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
            }
        }
    }
}
