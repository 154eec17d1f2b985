/*
 * Dialog that collects the settings for an annual PAS report (year, establishments, employee code
 * range, monthly detail) and writes them into a ParametresEtatAnnuelPAS object when the user
 * confirms with OK. It has two modes, chosen by whether a DSNPaieManager is passed. Without one,
 * the year comes from the parameters, employees come from the payroll-wide salaries manager, and
 * establishments are pre-checked from the saved IDs. With one, the year is taken from the stored
 * monthly DSN, employees come from that DSN, and the establishment box is fixed to the DSN's
 * single establishment and disabled. The constructor fills the employee lists, OnLoad sets up the
 * establishments, and FormClosing validates the input before copying it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    internal partial class DSNSelectionEtatAnnuelPAS : EditionDADSUSelection
    {
        /// <summary>
        /// Displayed text of the establishment box, recaptured on each checked-values change; if
        /// the change event fires while ParametreEtatAnnuelPAS is still unset, it takes _codeEtab
        /// instead.
        /// </summary>
        private string _textlisteCodeEtablissements;

        /// <summary>
        /// Filled by ListeEtablissementsIncoherente during validation and cleared at the start of
        /// each check, so IDs from an earlier attempt do not remain.
        /// </summary>
        public List<Guid> ListeInstanceIdEtablissements { get; } = new List<Guid>();

        private string _codeEtab;
        /// <summary>
        /// Used as the data source of both employee lists in DSN mode; _initialiseSalaries refills
        /// it in place, so both combo boxes share this one list instance.
        /// </summary>
        private readonly List<FDSNSalarie> _listeSalaries = new List<FDSNSalarie>();
        private AlteTra.Desktop.Forms.Tools.Controls.PaieForm _owner;
        private readonly DSNPaieManager _dsnPaieManager;
        public readonly ParametresEtatAnnuelPAS ParametreEtatAnnuelPAS;

        /// <summary>
        /// Constructeur privé pour le designer WinForms coté edition
        /// </summary>
        private DSNSelectionEtatAnnuelPAS()
            : this(null, null, null, null)
        {

        }
        /// <summary>
        /// Trimmed codes of the checked establishments; when it is non-empty, _listeCodeEncours
        /// returns it as is instead of parsing the box text.
        /// </summary>
        private List<string> _listeCodeEtablissements = new List<string>();
        /// <summary>
        /// Constructeur coté pages de liens
        /// </summary>
        public DSNSelectionEtatAnnuelPAS(PaieForm owner, DSNPaieManager DSNPaieManager, List<Guid> listeDSNs, ParametresEtatAnnuelPAS parametreEtatAnnuelPAS)
            : base(owner, EditionDADSUHelper.TypeExport.Pdf)
        {
            // Must run first, because the following lines set _dpAnnee and fill combo boxes that
            // it creates.
            InitializeComponent();
            _owner = owner;
            _dsnPaieManager = DSNPaieManager;
            ParametreEtatAnnuelPAS = parametreEtatAnnuelPAS;
            if (_dsnPaieManager == null)
            {
                _dpAnnee.Value = parametreEtatAnnuelPAS.AnneeEtatPAS;
            }
            else
            {
                // With a manager, the year comes from the date of the stored monthly DSN, and
                // AnneeEtatPAS in the parameters is ignored.
                _dpAnnee.Value = _dsnPaieManager.Dsn.DsnStockeeMensuelle.Date.Year;
            }

            // Both ends of the code range get the same source and columns; in DSN mode each call
            // reloads _listeSalaries.
            _initCBListeSalaries(_cbSalariesDe);
            _initCBListeSalaries(_cbSalariesA);
            
        }

     
        /// <summary>
        /// ValueMember is set to "Code", so Value is the employee code of the selected row.
        /// </summary>
        public string CodeSalarieDebut => (string)_cbSalariesDe.Value;

        public string CodeSalarieFin => (string)_cbSalariesA.Value;

        public List<string> ListeCodeEtablissements
        {
            // Recomputed on every read; see _listeCodeEncours.
            get { return _listeCodeEncours(); }
        }
        public string TextListeCodeEtablissements
        {
            get { return _textlisteCodeEtablissements; }
        }


        private void _initialiseSalaries()
        {
            // Clear before AddRange so repeated calls do not duplicate employees.
            _listeSalaries.Clear();
            _listeSalaries.AddRange(_dsnPaieManager.Dsn.GetAllSalaries());
        }

        private void _initCBListeSalaries(PaieCBListe cb)
        {
            if (_dsnPaieManager == null)
            {
                cb.DataSource = CurrentPaieMainManager.SalariesManager.GetAllSalaries();
            }
            else
            {
                _initialiseSalaries();
                cb.DataSource = _listeSalaries;
            }
            // The value is the employee code; the dropdown shows code, last name and first name
            // columns, 50, 200 and 200 pixels wide.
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
        /// Vérifie si un établissement a été choisi
        /// </summary>
        /// <returns>Retourne vrai si un établissement a été choisi</returns>
        private bool AucunEtablissement()
        {
            // Relies on the displayed text: empty text is taken to mean nothing is checked.
            var resultat = string.IsNullOrEmpty(_cbEtablissementsDeclares.Text);

            if (resultat)
                PaieMessageBoxHelper.PaieMessageBox(this, "Veuillez séléctionner au moins un établissement.", "Attention");
            return resultat;
        }

        private bool ListeEtablissementsIncoherente()
        {
            ListeInstanceIdEtablissements.Clear();
            if (_cbEtablissementsDeclares.CheckedItems != null &&
                _cbEtablissementsDeclares.CheckedItems.Length >= 1)
            {
                // A null checked item stops the loop with a warning and returns true, leaving the
                // IDs gathered up to that point in the list.
                foreach (EtablissementBindingObject item in _cbEtablissementsDeclares.CheckedItems)
                {
                    if (item != null)
                    {
                        ListeInstanceIdEtablissements.Add(item.InstanceId);
                    }
                    else
                    {
                        PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez choisir des établissements valides.");
                        return true;
                    }
                }
            }
            // Having no checked items is not flagged here; AucunEtablissement is run first and
            // reports that case.
            return false;
        }

        private void DSNSelectionEtatAnnuelPAS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Validation and the copy only happen on OK; any other result leaves the parameters
            // untouched.
            if (DialogResult == DialogResult.OK)
            {
                if (!CheckCoherenceInformationsSaisies())
                {
                    // Failed validation resets DialogResult and returns before any parameter is
                    // overwritten.
                    DialogResult = DialogResult.None;
                    return;
                }
                // Uses the displayed Text of the employee boxes, not Value as CodeSalarieDebut and
                // CodeSalarieFin do.
                ParametreEtatAnnuelPAS.CodeSalarieInf = _cbSalariesDe.Text;
                ParametreEtatAnnuelPAS.CodeSalarieSup = _cbSalariesA.Text;
                // A new list each time, so an earlier selection is replaced rather than extended;
                // validation has already turned down null checked items.
                ParametreEtatAnnuelPAS.IdEtablissements = new List<Guid>();
                for (int i = 0; i < _cbEtablissementsDeclares.CheckedItems.Length; i++)
                { 
                    ParametreEtatAnnuelPAS.IdEtablissements.Add(((EtablissementBindingObject) (_cbEtablissementsDeclares.CheckedItems[i])).InstanceId);
                }
                ParametreEtatAnnuelPAS.AnneeEtatPAS = _dpAnnee.Value;
                ParametreEtatAnnuelPAS.DetailMensuel = _ckDetailMontants.Checked;
            }
        }
        private void _initCBListeEtablissements(PaieCBListe cb)
        {
            cb.DataSource = CurrentPaieMainManager.DossierManager.GetAllEtablissements();
            cb.ValueMember = "Code";
            cb.DropDownList.Columns.Add("Code");
            cb.DropDownList.Columns["Code"].Width = 50;
            cb.DropDownList.Columns.Add("RaisonSociale");
            cb.DropDownList.Columns["RaisonSociale"].Caption = "Raison sociale";
            cb.DropDownList.Columns["RaisonSociale"].Width = 150;
        }

        private void _cbEtablissementsDeclares_CheckedValuesChanged(object sender, EventArgs e)
        {
            // Events raised before the constructor assigns ParametreEtatAnnuelPAS, for example
            // during InitializeComponent, take the else branch.
            if (ParametreEtatAnnuelPAS != null)
            {
               
                // Rebuilt from scratch on each change so that unchecked establishments drop out.
                _listeCodeEtablissements= new List<string>();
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
                _textlisteCodeEtablissements = _codeEtab;
            }
        }

        private List<string> _listeCodeEncours()
        {
            List<string> lstEtab = new List<string>();
            // When cached codes exist, the same list instance is returned, so a caller that
            // changes it changes the cache too.
            if (_listeCodeEtablissements.Count > 0)
            {
                lstEtab = _listeCodeEtablissements;
            }
            else
            {
                // Example: with no cached codes and the text "E01, E02", the split and trim give
                // "E01" and "E02".
                string[] t = _cbEtablissementsDeclares.Text.Split(new char[] { ',' });
                foreach (string e in t)
                {
                    lstEtab.Add(e.Trim());
                }
            }
            return lstEtab;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Establishments are set up on load, after base.OnLoad, not in the constructor.
            _initialise_cbEtablissementsDeclares();
        }


        private void _initialise_cbEtablissementsDeclares()
        {
            // Non-DSN mode: only when nothing is checked yet, check everything and then narrow the
            // selection to the saved IDs.
            if (ParametreEtatAnnuelPAS != null && _dsnPaieManager == null)
            {
                if(_cbEtablissementsDeclares != null && (_cbEtablissementsDeclares.CheckedItems== null || (_cbEtablissementsDeclares.CheckedItems != null && _cbEtablissementsDeclares.CheckedItems.Length == 0)))
                {
                    _cbEtablissementsDeclares.CheckAll();
                    if (ParametreEtatAnnuelPAS.IdEtablissements?.Count > 0)
                    {
                        // The array is sized to the number of saved IDs; example: saved {A, C}
                        // among checked {A, B, C} gives [A, C], with j ending at 2.
                        var items = new EtablissementBindingObject[ParametreEtatAnnuelPAS.IdEtablissements.Count];
                        int j= 0;
                        for (int i = 0; i < _cbEtablissementsDeclares.CheckedItems.Length; i++)
                        {
                            if (ParametreEtatAnnuelPAS.IdEtablissements.Contains(((EtablissementBindingObject)(_cbEtablissementsDeclares.CheckedItems[i])).InstanceId))
                            {
                                items[j] = (EtablissementBindingObject)_cbEtablissementsDeclares.CheckedItems[i];
                                j++;
                            }
                        }
                        _cbEtablissementsDeclares.CheckedItems = items;
                    }
                }
            }
            else
            {
                // DSN mode: the DSN group's single establishment code is shown as text and the box
                // is disabled; the code is cached so _listeCodeEncours returns it.
                _codeEtab = _dsnPaieManager.Dsn.DSNStockee.DSNGroupesEtablissements.UniqueElement.CodeEtablissement;
                _cbEtablissementsDeclares.Text = _codeEtab;
                _cbEtablissementsDeclares.Enabled = false;
                _listeCodeEtablissements.Add(_codeEtab.Trim());
            }
        }

        /// <summary>
        /// Verifie la cohérence des informations saisies par l'utilisateur.
        /// </summary>
        private bool CheckCoherenceInformationsSaisies()
        {
            // Order matters: an empty selection is reported first and focuses the box; the item
            // check then runs, which also fills ListeInstanceIdEtablissements.
            if (AucunEtablissement())
            {
                _cbEtablissementsDeclares.Focus();
                return false;
            }

            if (ListeEtablissementsIncoherente())
            {
                return false;
            }
            return true;

        }
    }
}
