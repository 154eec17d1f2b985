/*
 * A modal form for choosing bulletins to add to a DSN declaration. The period combo, the two date
 * pickers and the checkbox each reload the grid's binding source through _loadDataSource.
 * _initialiseInfosPeriode keeps the combo and the pickers in step, and a flag stops their change
 * events from feeding back into each other. On save, the instance ids of the ticked rows go to a
 * server update that sets their declaration date to the DSN's period end, then the errors and the
 * elapsed time are shown.
 */
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using SelectionMode = Janus.Windows.GridEX.SelectionMode;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal partial class FicheDSN_SelectionBulletinsAjouter : PaieFicheModale
	{
        #region [ Enums ]


        /// <summary>
        /// Values are month counts read by _calculeDates; Libre is 0 and leaves the pickers as the
        /// user typed them.
        /// </summary>
        public enum PeriodeEnum : short
        {
            DeuxMois = 2,
            SixMois = 6,
            DouzeMois = 12,
            Libre = 0,
        }
        #endregion [ Enums ]

        #region [ Members ]

        private readonly DSNPaie _dsnPaie = null;
        private IDSNMensuelle _selectedDsn = null;

        /// <summary>
        /// Set while _initialiseInfosPeriode runs, because it changes the combo or the pickers from
        /// code, and their change events call back in.
        /// </summary>
        private bool _initialisationInfosPeriodeEnCours = false;
        #endregion [ Members ]

        #region [ Properties ]

        public override PaieGrille[] GrillesRegisteredForSaveLayout
        {
            get { return new PaieGrille[] { _grille }; }
        }
        /// <summary>
        /// Becomes true only when the server update returns without throwing, even if the returned
        /// container holds errors.
        /// </summary>
        internal bool SelectionModifiee { get; private set; } = false;

        #endregion [ Properties ]

        #region [ Constructeurs ]
        private FicheDSN_SelectionBulletinsAjouter()
            : this(null, null)
        {
        }

        public FicheDSN_SelectionBulletinsAjouter(DSNPaie dsnPaie, PaieForm owner)
            : base(PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
        {
            InitializeComponent();
            // With a null DSN, as from the parameterless constructor, the size, the columns and
            // the period list are not set up.
            if (dsnPaie == null)
                return;

            _dsnPaie = dsnPaie;
            _selectedDsn = dsnPaie.DSNStockee as IDSNMensuelle;

            Width = CstDesign.InnerFormWidth;
            Height = CstDesign.InnerFormHeight;
            _design();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _loadDataSource();
        }
        #endregion [ Constructeurs ]

        #region [ Methods ]

        #region [ Private ]
        private void _design()
        {
            // Multiple selection plus the selector column let several rows be ticked; the save
            // handler reads them back with GetLignesSelectionnees.
            _grille.SelectionMode = SelectionMode.MultipleSelection;
            _grille.AddSelectorColumn();

            foreach(InfoColonne infocolonne in new ListeColonnesSelectionBulletins())
                    _grille.ColumnAdd(infocolonne);

            _grille.ModifierLigne = null;
            _grille.Actions = PaieGrille.PaieAction.Filtre;

            _initialiseCBPeriode();
        }
        #endregion [ Private ]

        #region [ Internal ]

        public void _loadDataSource()
        {
            // Passes the negation of the "include already declared" box, together with the current
            // picker range.
            BindingSource.DataSource = ListeVuesBulletins.RemplitListeBulletinsPourAjoutDeclaration(_dsnPaie, _dpPeriodeDe.ValueAsUbiDate, _dpPeriodeA.ValueAsUbiDate, !_cbAvecDateDeclaration.Checked, CurrentPaieMainManager);
        }
        #endregion [ Internal ]
        private void _calculeDates()
        {
            // The value is unboxed as short, the enum's underlying type, as supplied by the
            // combo's "Value" member.
            int _valeur = (short)_cbPeriode.SelectedValue;
            if (_valeur != (int)PeriodeEnum.Libre)
            {
                // For a FinPeriode in June with SixMois: the end is the last day of June, and the
                // start is the first of June minus 5 months, which is the first of January, giving
                // six whole months.
                _dpPeriodeA.ValueAsUbiDate = new UbiDate(_dsnPaie.FinPeriode).EndOfMonth;
                _dpPeriodeDe.ValueAsUbiDate = new UbiDate(_dsnPaie.FinPeriode).BegOfMonth.AddMonths(-(_valeur - 1));
            }
        }
        private void _initialiseInfosPeriode(object sender)
        {
            // A nested call raised by our own control updates exits here, so a date set by
            // _calculeDates doesn't switch the combo to Libre.
            if (_initialisationInfosPeriodeEnCours)
                return;

            _initialisationInfosPeriodeEnCours = true;
            // A null sender means initial setup: the combo defaults to two months and the dates
            // are computed, with no reload.
            if (sender == null)
            {
                _cbPeriode.SelectedValue = (short)PeriodeEnum.DeuxMois;

                _calculeDates();
            }
            else
            {
                if (sender == _cbPeriode)
                    _calculeDates();
                else if (sender == _dpPeriodeDe || sender == _dpPeriodeA)
                    _cbPeriode.SelectedValue = (short)PeriodeEnum.Libre;

                // One reload runs after both the combo and the pickers are consistent.
                _loadDataSource();
            }
            _initialisationInfosPeriodeEnCours = false;
        }

        private void _dpPeriodeDe_ValueChanged(object sender, EventArgs e)
        {
           _initialiseInfosPeriode(sender);
        }
        private void _dpPeriodeA_ValueChanged(object sender, EventArgs e)
        {
           _initialiseInfosPeriode(sender);
        }

        private void _cbPeriode_SelectedIndexChanged(object sender, EventArgs e)
        {
           _initialiseInfosPeriode(sender);
        }

        private void _cbAvecDateDeclaration_CheckedChanged(object sender, EventArgs e)
        {
            _loadDataSource();
        }

        /// <summary>
        /// Initialiser la liste déroulante des Périodes
        /// </summary>
        public void _initialiseCBPeriode()
        {
            var _dataSource = new List<UbiEnumDataSourceItem>();
            _dataSource.Add(new UbiEnumDataSourceItem(PeriodeEnum.DeuxMois, "2 derniers mois"));
            _dataSource.Add(new UbiEnumDataSourceItem(PeriodeEnum.SixMois, "6 derniers mois"));
            _dataSource.Add(new UbiEnumDataSourceItem(PeriodeEnum.DouzeMois, "12 derniers mois"));
            _dataSource.Add(new UbiEnumDataSourceItem(PeriodeEnum.Libre, "Saisie des dates"));

            // These members make SelectedValue return the PeriodeEnum value of the chosen item.
            _cbPeriode.DisplayMember = "Text";
            _cbPeriode.ValueMember = "Value";
            _cbPeriode.DataSource = _dataSource;
        }
        #endregion [ Methods ]
        private void FicheDSN_SelectionBulletinsAjouter_SaveButtonClicked(object sender, EventArgs e)
        {
            var _bulletinsSelected = _grille.GetLignesSelectionnees();
            // With nothing ticked, no update is sent and SelectionModifiee stays false.
            if (_bulletinsSelected.Count == 0)
                return;

            var _listIdVuesBulletin = new List<Guid>();
            foreach (GridEXRow _row in _bulletinsSelected)
            {
                // Rows whose bound object is not a VueBulletin are skipped.
                if (_row.DataRow is VueBulletin _vueBulletin)
                    _listIdVuesBulletin.Add(_vueBulletin.InstanceId);
            }

            string    _typeOperation = "Mise à jour des bulletins";
            DateTime  _dateDepart    = DateTime.Now;
            // Created up front so the catch block has a container even if the call throws before
            // assigning one.
            UbiErrorContainer _ert   = new UbiErrorContainer();

            try
            {
                _ert = PaieAppelsAsynchronesHelper.Dossier.UpdateBulletinDateDeclaration_Serveur_AvecProgression(_typeOperation, this, CurrentPaieMainManager, _listIdVuesBulletin, UbiDate.FromNullableDateTime(_dsnPaie.FinPeriode));
                SelectionModifiee = true;
            }
            catch (Exception ex)
            {
                _ert.AddError(ex.Message);
            }
            finally
            {
                // Runs on both success and failure, so the user always sees the collected errors.
                PaieErreursPage.ShowErrors(_typeOperation, _ert, this);
            }
            // Reports the elapsed time measured from _dateDepart.
            PaieAppelsMainManagerHelper.ShowTime(this, _typeOperation, _dateDepart);

        }

    }
}
