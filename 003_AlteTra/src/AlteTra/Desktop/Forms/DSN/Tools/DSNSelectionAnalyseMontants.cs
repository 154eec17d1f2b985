/*
 * Collects the settings for an analysis of DSN amounts (period, establishments, employee range,
 * data categories, presentation and periodicity) and exposes them through read-only properties for
 * the caller to read after the dialog closes. It works in two modes, chosen by whether selection
 * parameters were passed in. With parameters, employees come from the whole dossier, dates come
 * from the parameters, and establishments are pre-checked from the parameters' establishment ids.
 * Without them, employees and dates come from the current DSN, and the single establishment is
 * fixed with its controls disabled. The constructor fills the dates and combos, OnLoad sets the
 * establishments, and validation runs in FormClosing only when the result is OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Report.BindingObjects;
using Valdera.Kernel.DateTime;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    internal partial class DSNSelectionAnalyseMontants : AlteTra.Desktop.Forms.DADSU.Tools.EditionDADSUSelection
    {
    //ReSharper disable once UnusedMember.Local
        private DSNSelectionAnalyseMontants()
            : this(null, null,null, null, false)
        { }

        /// <summary>
        /// Set only by the establishments' CheckedValuesChanged handler: to the combo text when
        /// parameters are present, otherwise to _codeEtab. It stays null until that event fires.
        /// </summary>
        private string _textlisteCodeEtablissements;

        /// <summary>
        /// Liste des instanceId des établissements
        /// </summary>
        public List<Guid> ListeInstanceIdEtablissements { get; } = new List<Guid>();

        /// <summary>
        /// When true, the data-choice panel is hidden, and Prime and Autres start unchecked.
        /// </summary>
        public  bool DsnPASRAU { get; private set; }
        /// <summary>
        /// Holds trimmed establishment codes. When it is empty, _listeCodeEncours falls back to
        /// splitting the combo text. The checked handler replaces the list rather than clearing it.
        /// </summary>
        private List<string> _listeCodeEtablissements = new List<string>();

        /// <summary>
        /// Filled only in DSN mode. Both employee combos are bound to this same list instance, and
        /// it is cleared and refilled on each bind.
        /// </summary>
        private readonly List<CalculsDADSU.Fiches.DSN.FDSNSalarie> _listeSalaries = new List<CalculsDADSU.Fiches.DSN.FDSNSalarie>();

        /// <summary>
        /// Code of the DSN's single establishment, set during OnLoad in DSN mode.
        /// </summary>
        private string _codeEtab;

        private PaieForm _owner;

        private readonly DSNPaieManager _dsnPaieManager;

        private DSNPaie _dsnPaie;

        private readonly ParametresDetailMontantsDUCS _editionDetailMontantsDUCS;

        public DSNSelectionAnalyseMontants(PaieForm owner,
                                           DSNPaieManager DSNPaieManager,
                                           List<Guid> listeDSNs,
                                           ParametresDetailMontantsDUCS parametresSelection,                                           
                                           bool dsnPASRAU)
            : base(owner, AlteTra.Report.ReportHelpers.DeclarationDADSU.EditionDADSUHelper.TypeExport.Xls | AlteTra.Report.ReportHelpers.DeclarationDADSU.EditionDADSUHelper.TypeExport.Grille)
        {
            
            InitializeComponent();
            _lbDeclaration.Text = "(Les déclarations Phase 1 ne seront pas traitées.)";
            _owner = owner;
            _dsnPaieManager = DSNPaieManager;
            // Must be assigned before _initialiseDates and _initCBListeSalaries, because both
            // branch on whether it is null. In DSN mode they also need _dsnPaieManager.
            _editionDetailMontantsDUCS = parametresSelection;

            _initialiseDates();
            DsnPASRAU = dsnPASRAU;
            if (DsnPASRAU)
            {
                // The height shrinks by the panel's height before the panel is hidden, so the
                // dialog does not keep an empty gap.
                Height -= _pnChoixDesDonnees.Height;
                _pnChoixDesDonnees.Visible = false;
            }
            // Cotisations, Rémunérations and Fiscales always start checked, so AucunChoixDonnees
            // passes by default even when the panel is hidden in PASRAU mode.
            _ckPrime.Checked = !dsnPASRAU;
            _ckAutres.Checked = !dsnPASRAU;
            _ckCotisations.Checked = true;
            _ckRemuneration.Checked = true;
            _ckFiscales.Checked = true;

            _initCBListeSalaries(_cbSalariesDe);
            _initCBListeSalaries(_cbSalariesA);
            _initCBEnumPresentation();
            _initCBEnumPeriodicite();

            _dpDateDebut.PickerStyle = PaieCBDate.PaiePickerStyle.MoisAnnee;
            _dpDateFin.PickerStyle = PaieCBDate.PaiePickerStyle.MoisAnnee;
            // Only the confidentiality is set here; the establishment items are checked later, in
            // OnLoad.
            _cbEtablissementsDeclares.Confidentialite =
                PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle);
        }

        #region PROPERTIES

        public bool Prime
        {
            get { return (_ckPrime.Checked); }
        }

        public bool Remuneration
        {
            get { return (_ckRemuneration.Checked); }
        }

        public bool Cotisations
        {
            get { return (_ckCotisations.Checked); }
        }

        public bool Autres
        {
            get { return (_ckAutres.Checked); }
        }

        public bool Fiscales
        {
            get { return (_ckFiscales.Checked); }
        }

        /// <summary>
        /// This is null when no employee is selected, because Value is cast with as string. Value
        /// holds the Code column set as ValueMember.
        /// </summary>
        public string CodeSalarieDebut
        {
            get
            {
                return (_cbSalariesDe.Value as string);
            }
        }

        public string CodeSalarieFin
        {
            get { return _cbSalariesA.Value as string; }
        }

        public DateTime DateDebut
        {
            get { return (_dpDateDebut.Value); }
        }

        public DateTime DateFin
        {
            get { return (_dpDateFin.Value); }
        }

        /// <summary>
        /// Recomputed on every read through _listeCodeEncours.
        /// </summary>
        public List<string> ListeCodeEtablissements
        {
            get { return _listeCodeEncours(); }
        }
        
        public string TextListeCodeEtablissements
        {
            get { return _textlisteCodeEtablissements; }
        }

        /// <summary>
        /// Follows the item order in _initCBEnumPresentation: 0 Société, 1 Etablissement, 2
        /// Salariés.
        /// </summary>
        public int IndexPresentation
        {
            get { return _cbEnumPresentation.SelectedIndex; }
        }
        public string TextPresentation
        {
            get { return _cbEnumPresentation.Text; }
        }

        /// <summary>
        /// Follows the item order in _initCBEnumPeriodicite: 0 Mensuelle, 1 Trimestrielle, 2
        /// Semestrielle, 3 Annuelle.
        /// </summary>
        public int IndexPeriodicite
        {
            get { return _cbEnumPeriodicite.SelectedIndex; }
        }
        public string TextPeriodicite
        {
            get { return _cbEnumPeriodicite.Text; }
        }

        #endregion

        private void _initialiseSalaries()
        {   
            // Clearing first keeps the second call, for the "to" combo, from doubling the entries
            // the "from" combo also shows.
            _listeSalaries.Clear();
            _listeSalaries.AddRange(_dsnPaieManager.Dsn.GetAllSalaries());
        }

        /// <summary>
        /// Binds employees and sets Code as the value, so CodeSalarieDebut and CodeSalarieFin
        /// return employee codes. The drop-down shows Code, Nom and Prénom columns.
        /// </summary>
        private void _initCBListeSalaries(PaieCBListe cb)
        {
            if (_editionDetailMontantsDUCS != null)
            {
              cb.DataSource = CurrentPaieMainManager.SalariesManager.GetAllSalaries();
            }
            else
            {
                _initialiseSalaries();
                cb.DataSource = _listeSalaries;

            }
            cb.ValueMember = @"Code";
            cb.DropDownList.Columns.Add(@"Code");
            cb.DropDownList.Columns[@"Code"].Width = 50;
            cb.DropDownList.Columns.Add(@"Nom");
            cb.DropDownList.Columns[@"Nom"].Width = 200;
            cb.DropDownList.Columns.Add(@"Prenom");
            cb.DropDownList.Columns[@"Prenom"].Caption = @"Prénom";
            cb.DropDownList.Columns[@"Prenom"].Width = 200;

        }

        private void _ckSalaries_CheckedChanged(object sender, EventArgs e)
        {
            // The employee range is editable only while Cotisations is checked.
            _cbSalariesDe.Enabled = _ckCotisations.Checked;
            _cbSalariesA.Enabled = _ckCotisations.Checked;
        }

        #region TOOLS
        /// <summary>
        /// Each check in this region shows its own warning and returns true when the input is
        /// rejected, so CheckCoherenceInformationsSaisies can stop at the first failure. This one
        /// rejects a selection where all five data checkboxes are unchecked.
        /// </summary>
        private bool AucunChoixDonnees()
        {
            bool msg = !Prime && !Remuneration && !Cotisations && !Autres && !Fiscales;
            if(msg) PaieMessageBoxHelper.PaieMessageBox(this, @"Veuillez sélectionner les données.", @"Attention");
            return msg;
        }

        private bool DureeIncoherente()
        {
            // Rejects a period for which PaieCalendrierHelper.NbMois returns more than 36 months
            // between the start and end dates.
            bool msg = PaieCalendrierHelper.NbMois(UbiDate.FromNullableDateTime(DateDebut), UbiDate.FromNullableDateTime(DateFin)) > 36;
            if (msg) PaieMessageBoxHelper.PaieMessageBox(this, @"Veuillez sélectionner une durée maximale de 36 mois.", @"Attention");
            return msg;
        }
        
        private bool DatesIncoherentes()
        {
            // For example, a start of June 2015 and an end of March 2015 is rejected.
            bool msg = DateDebut > DateFin;
            if (msg) PaieMessageBoxHelper.PaieMessageBox(this, "La saisie de la période est incorrecte.", "Attention");
            return msg;
        }

        private bool AucuneDateDebut()
        {
            // Tests the text rather than Value, because Value is a non-nullable DateTime; an empty
            // text is treated as no date entered.
            bool msg = string.IsNullOrEmpty(_dpDateDebut.Text);
            if (msg) PaieMessageBoxHelper.PaieMessageBox(this, @"Veuillez saisir des dates valides.", @"Attention");
            return msg;
        }

        private bool AucuneDateFin()
        {
            bool msg = string.IsNullOrEmpty(_dpDateFin.Text);
            if (msg) PaieMessageBoxHelper.PaieMessageBox(this, @"Veuillez saisir des dates valides.", @"Attention");
            return msg;
        }

        private bool AucunEtablissement()
        {
            // The checked combo's text is empty when no establishment is checked.
            bool msg = string.IsNullOrEmpty(_cbEtablissementsDeclares.Text);
            if (msg) PaieMessageBoxHelper.PaieMessageBox(this, @"Veuillez séléctionner au moins un établissement.", @"Attention");
            return msg;
        }

        private bool ListeEtablissementsIncoherente()
        {
            // Cleared on each validation so repeated OK attempts do not accumulate duplicate ids.
            ListeInstanceIdEtablissements.Clear();

            if (_cbEtablissementsDeclares.CheckedItems != null && _cbEtablissementsDeclares.CheckedItems.Length >= 1)
            {
                foreach(EtablissementBindingObject ets in _cbEtablissementsDeclares.CheckedItems)
                {
                    // A null checked item aborts the scan with a warning, and the list of ids is
                    // left partly filled.
                    if (ets != null) ListeInstanceIdEtablissements.Add(ets.InstanceId);
                    else
                    {
                        PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez choisir des établissements valides.");
                        _dpDateDebut.Select();
                        return true;
                    }
                }
            }

            // Also returns false when nothing is checked; emptiness is caught earlier by
            // AucunEtablissement.
            return false;

        }
        #endregion

        void DSNSelectionConsolidationMontants_FormClosing(object sender, FormClosingEventArgs e)
        {            
            // Only a closing with OK is validated, so Cancel or the window's close button skips
            // all checks. On failure, DialogResult is reset so the caller does not receive OK.
            if (DialogResult == DialogResult.OK && !CheckCoherenceInformationsSaisies())
            {
                DialogResult = DialogResult.None;
                return;   
            }
        }
        
        /// <summary>
        /// Binds all of the dossier's establishments by Code, with a Raison sociale column.
        /// </summary>
        private void _initCBListeEtablissements(PaieCBListe cb)
        {
            cb.DataSource = CurrentPaieMainManager.DossierManager.GetAllEtablissements();
            cb.ValueMember = @"Code";
            cb.DropDownList.Columns.Add(@"Code");
            cb.DropDownList.Columns[@"Code"].Width = 50;
            cb.DropDownList.Columns.Add(@"RaisonSociale");
            cb.DropDownList.Columns[@"RaisonSociale"].Caption = @"Raison sociale";
            cb.DropDownList.Columns[@"RaisonSociale"].Width = 150;
        }
        
        private void _initCBEnumPresentation()
        {
            _cbEnumPresentation.Items.Add(@"Société");
            _cbEnumPresentation.Items.Add(@"Etablissement");
            _cbEnumPresentation.Items.Add(@"Salariés");
            _cbEnumPresentation.SelectedIndex = 0;
        }

        private void _initCBEnumPeriodicite()
        {
            _cbEnumPeriodicite.Items.Add(@"Mensuelle");
            _cbEnumPeriodicite.Items.Add(@"Trimestrielle");
            _cbEnumPeriodicite.Items.Add(@"Semestrielle");
            _cbEnumPeriodicite.Items.Add(@"Annuelle");
            _cbEnumPeriodicite.SelectedIndex = 0;
        }

        private void _cbEtablissementsDeclares_CheckedValuesChanged(object sender, EventArgs e)
        {
            // With parameters, rebuilds the trimmed codes from the checked items, skipping null
            // entries. The text is copied only when CheckedItems is not null.
            if (_editionDetailMontantsDUCS != null)
            {
                _listeCodeEtablissements = new List<string>();
                if (_cbEtablissementsDeclares.CheckedItems != null)
                {
                    foreach (EtablissementBindingObject item in _cbEtablissementsDeclares.CheckedItems)
                    {
                        if (item != null)
                        {
                            _listeCodeEtablissements.Add(item.Code.Trim());
                        }
                    }
                _textlisteCodeEtablissements = _cbEtablissementsDeclares.Text;
                }
            }
            else
            {
                 // In DSN mode, the text is always the single establishment code.
                 _textlisteCodeEtablissements = _codeEtab;
            }
        }

        /// <summary>
        /// _listeCodeEncours
        /// </summary>
        /// <returns></returns>
        private List<string> _listeCodeEncours()
        {
            List<string> liste = new List<string>();
            if (_listeCodeEtablissements.Count > 0)
            {
                // Returns the field instance itself, not a copy, so a caller that changes the
                // returned list changes this form's state.
                liste = _listeCodeEtablissements;
            }
            else
            {
                // Fallback when no codes were collected: for example, the text "E01, E02" gives
                // ["E01", "E02"].
                string[] listeCode = _cbEtablissementsDeclares.Text.Split(',');
                foreach (string codeEtab in listeCode)
                {
                    liste.Add(codeEtab.Trim());
                }
            }

            return liste;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after the base load, and only once per showing of the form.
            _initialise_cbEtablissementsDeclares();
        }

        private void _initialiseDates()
        {
            if (_editionDetailMontantsDUCS != null)
            {
                // UbiDate(MaxValue) as the start and UbiDate(MinValue) as the end mark missing
                // dates, and each is replaced by the current date.
                _dpDateDebut.Value = _editionDetailMontantsDUCS.DateDebut != new UbiDate(DateTime.MaxValue) ?
                    _editionDetailMontantsDUCS.DateDebut.ToDateTime() : DateTime.Now;
                _dpDateFin.Value = _editionDetailMontantsDUCS.DateFin != new UbiDate(DateTime.MinValue) ?
                    _editionDetailMontantsDUCS.DateFin.ToDateTime() : DateTime.Now;
                _dpDateDebut.Select();
            }
            else
            {
                // In DSN mode the period comes from the DSN; both date pickers are later disabled
                // in OnLoad.
                _dpDateDebut.Value = _dsnPaieManager.Dsn.DebutPeriode;
                _dpDateFin.Value = _dsnPaieManager.Dsn.FinPeriode;
                _dpDateDebut.Select();
            }
        }

        private void _initialise_cbEtablissementsDeclares()
        {
            if (_editionDetailMontantsDUCS != null)
            {
                // Acts only when nothing is checked yet, so items checked earlier are kept.
                if (_cbEtablissementsDeclares != null && (_cbEtablissementsDeclares.CheckedItems == null || (_cbEtablissementsDeclares.CheckedItems != null && _cbEtablissementsDeclares.CheckedItems.Length == 0)))
                {
                    _cbEtablissementsDeclares.CheckAll();
                    //Exception dans le cas de consolidation les CheckedItems d'us ComboCheckbox sont décochés
                    if (_editionDetailMontantsDUCS.IdEtablissements.Count > 0)
                    {
                        var listItemsCheck = new EtablissementBindingObject[_editionDetailMontantsDUCS.IdEtablissements.Count];
                        var count = 0;
                        for (var i = 0; i < _cbEtablissementsDeclares.CheckedItems.Length; i++)
                        {
                            if (_editionDetailMontantsDUCS.IdEtablissements.Contains(((EtablissementBindingObject)(_cbEtablissementsDeclares.CheckedItems[i])).InstanceId))
                            {
                                listItemsCheck[count] = (EtablissementBindingObject)_cbEtablissementsDeclares.CheckedItems[i];
                                count++;
                            }
                        }
                        _cbEtablissementsDeclares.CheckedItems = listItemsCheck;
                    }
                }
            }
            else
            {
                // Reads the single establishment group of the stored DSN, shows its code and locks
                // the establishment and date controls. The code is added to the list because no
                // check event fills it in this mode.
                _codeEtab = _dsnPaieManager.Dsn.DSNStockee.DSNGroupesEtablissements.UniqueElement.CodeEtablissement;
                _cbEtablissementsDeclares.Text = _codeEtab;
                _cbEtablissementsDeclares.Enabled = false;
                _dpDateDebut.Enabled = false;
                _dpDateFin.Enabled = false;
                _listeCodeEtablissements.Add(_codeEtab.Trim());
            }
        }

        /// <summary>
        /// Checks run in order: start date, end date, order of the two dates, 36-month limit,
        /// establishment chosen, valid checked items, data choice. The establishment combo gets
        /// focus when none is chosen.
        /// </summary>
        private bool CheckCoherenceInformationsSaisies()
        {
            if (AucuneDateDebut()) return false;
            if (AucuneDateFin()) return false;
            if (DatesIncoherentes()) return false;
            if (DureeIncoherente()) return false;
            if (AucunEtablissement()){_cbEtablissementsDeclares.Focus();return false;}               
            if (ListeEtablissementsIncoherente()) return false;
            if (AucunChoixDonnees()) return false;
            return true;
        }
    }
}
