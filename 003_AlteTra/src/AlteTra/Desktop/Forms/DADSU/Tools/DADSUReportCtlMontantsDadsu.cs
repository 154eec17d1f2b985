/*
 * Collects the options for the DADS-U amounts control report: which groups of amounts to include,
 * display flags, and optional employee and establishment ranges. The constructor reads the
 * declaration's message type and fee flag, either from the manager's stored declaration or from
 * the N4DS view, then fills the message filter and the four range combos. The filter handler
 * checks and enables the amount boxes that apply to the chosen message, and the public properties
 * read the controls' current state for the caller. Clicking OK shows a warning when none of the
 * ten amount boxes is checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.DeclarationDADSU;
using static AlteTra.Model.DeclarationDADSU.DADSUListeHelper;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    /// <summary>
    /// Permet de choisir les données DADSU à fournir au fichier de contrôle
    /// </summary>
    internal partial class DADSUReportCtlMontantsDadsu : EditionDADSUSelection
    {
        /// <summary>
        /// Message type of the declaration being checked; when it is NormalM the user may pick
        /// another type in the filter, otherwise the filter is locked to it.
        /// </summary>
        private readonly MessageDADSU _message;
        /// <summary>
        /// Whether the declaration carries fees; used by the filter handler to check and enable the
        /// fees box for the NormalM and Premier messages.
        /// </summary>
        private readonly bool _avecHonoraires;

        #region Constructeurs
        private DADSUReportCtlMontantsDadsu()
            : this(null, null, null)
        {
        }

        /// <summary>
        /// The manager takes precedence: the view is read only when dadsuPaieManager is null, so at
        /// least one of the two must be supplied.
        /// </summary>
        public DADSUReportCtlMontantsDadsu(PaieForm owner, DADSUPaieManager dadsuPaieManager, VueN4DS vueN4DS)
            : base(owner, EditionDADSUHelper.TypeExport.Tout)
        {
            // Must run first, because every control set below is created here and the filter
            // handler is wired here too.
            InitializeComponent();

            if (dadsuPaieManager != null)
            {
                _message = dadsuPaieManager.Dadsu.DADSUStockee.Message;
                _avecHonoraires = dadsuPaieManager.Dadsu.DADSUStockee.AvecHonoraires;
            }

            else
            {
                _message = vueN4DS.Message;
                _avecHonoraires = vueN4DS.AvecHonoraires;
            }

            // Defaults before the filter is initialised; the filter handler may then uncheck and
            // disable some of these boxes for the current message.
            _cbBasesSS.Checked = true;
            _cbBaseImpots.Checked = true;
            _cbExonerationsReductions.Checked = true;
            _cbExoTEPA.Checked = true;
            _cbReductionFillonCICE.Checked = true;
            _cbIRC.Checked = true;
            _cbInstitutPrevoyance.Checked = true;
            _cbHonoraires.Checked = true;
            // The BTP box is shown only for that message, and only the AutreAEM case of the filter
            // handler checks it.
            _cbBTP.Visible = _message == MessageDADSU.AutreAEM; // le message AEM

            // The two "de" and "à" combos of each range get the same data source and columns, so a
            // range is picked from one list.
            _initCBEnumMessage();
            _initCBListeSalaries(_cbSalariesDe);
            _initCBListeSalaries(_cbSalariesA);
            _initCBListeEtablissements(_cbEtablissementsDe);
            _initCBListeEtablissements(_cbEtablissementsA);

            _cbCumulEtablissements.Checked = false;

        }
        #endregion

        #region Public props
        /// <summary>
        /// Each of these properties reads a checkbox live, so the caller should read them after the
        /// dialog closes with OK; a box that is disabled by the filter handler is also unchecked
        /// and so reads false.
        /// </summary>
        public bool BaseSecuriteSociale
        {
            get
            {
                return _cbBasesSS.Checked;
            }
        }

        public bool BaseImpots
        {
            get
            {
                return _cbBaseImpots.Checked;
            }
        }

        public bool ExonerationURSSAF
        {
            get
            {
                return _cbExonerationsReductions.Checked;
            }
        }

        public bool ReductionFillonCICE
        {
            get
            {
                return _cbReductionFillonCICE.Checked;
            }
        }

        public bool ExonerationHeuresSup
        {
            get
            {
                return _cbExoTEPA.Checked;
            }
        }

        public bool Heures
        {
            get
            {
                return _cbHeures.Checked;
            }
        }

        public bool AGIRC_ARRCO
        {
            get
            {
                return _cbIRC.Checked;
            }
        }

        public bool IPrevoyance
        {
            get
            {
                return _cbInstitutPrevoyance.Checked;
            }
        }

        public bool Honoraires
        {
            get
            {
                return _cbHonoraires.Checked;
            }
        }

        public bool BTP
        {
            get
            {
                return _cbBTP.Checked;
            }
        }

        public bool CumulEtablissements
        {
            get
            {
                return _cbCumulEtablissements.Checked;
            }
        }

        public bool ImprimerZeros
        {
            get
            {
                return _cbImprimerZeroValues.Checked;
            }
        }

        public bool ImprimerNumeroRubrique
        {
            get
            {
                return _cbImprimerNumeroRubrique.Checked;
            }
        }

        /// <summary>
        /// Code du salarié choisi pour le début d'impression (if Any)
        /// </summary>
        public string CodeSalarieDebut
        {
            // Returns the raw Value of the start combo cast to string; it is null when nothing is
            // selected.
            get
            {
                return (string)_cbSalariesDe.Value;
            }
        }

        /// <summary>
        /// Code du salarié choisi pour la fin d'impression (if Any)
        /// </summary>
        public string CodeSalarieFin
        {
            get
            {
                return (string)_cbSalariesA.Value;
            }
        }

        /// <summary>
        /// Nic de l'établissement choisi pour le début d'impression (if Any)
        /// </summary>
        public string NICEtablissementDebut
        {
            get
            {
                return (string)_cbEtablissementsDe.Value;
            }
        }

        /// <summary>
        /// NIC de l'établissement choisi pour la fin d'impression (if Any)
        /// </summary>
        public string NICEtablissementFin
        {
            get
            {
                return (string)_cbEtablissementsA.Value;
            }
        }

        /// <summary>
        /// Type Message DADS-U choisi
        /// </summary>
        public MessageDADSU Message
        {
            // Only a NormalM declaration lets the user change the type; for any other stored type
            // the filter is disabled and the stored value is returned as is.
            get
            {
  
                if (_message == MessageDADSU.NormalM) // Si message normal : il prend la valeur choisie dans cb : cbFiltre = Value
                    return (MessageDADSU)_cbFiltre.SelectedValue;
                else
                    return _message;
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Builds the filter list from the MessageDADSU enum, keeping only the types this report
        /// handles.
        /// </summary>
        private void _initCBEnumMessage()
        {
            // Ajout des données dans le Combobox
            UbiEnumDataSource enumDatasource = new UbiEnumDataSource(typeof(MessageDADSU));
            var items = new List<UbiEnumDataSourceItem>(System.Linq.Enumerable.Cast<UbiEnumDataSourceItem>(enumDatasource));

            foreach (UbiEnumDataSourceItem item in items)
            {

                // Five types are always added; AutreAEM is added only when the declaration itself
                // is AutreAEM, so it can never be chosen from a NormalM declaration.
                if(item.Value.Equals(MessageDADSU.NormalM) || (item.Value.Equals(MessageDADSU.Premier)) || (item.Value.Equals(MessageDADSU.Retraite)) ||
                    (item.Value.Equals(MessageDADSU.SituationCharge) || (item.Value.Equals(MessageDADSU.AutreAEM) && _message == MessageDADSU.AutreAEM) ||
                    item.Value.Equals(MessageDADSU.Intermittent)))
                {
                    _cbFiltre.Items.Add(new UIComboBoxItem(item.Text, item.Value));
                }

            }

            // Preselects the declaration's own type so the filter starts on it.
            _cbFiltre.SelectedValue = (short)_message;
        
            // Si différent de type message N4DS : on met le filtre d'attestation automatiquement, on ne peut pas l'éditer
            if(_message != MessageDADSU.NormalM)
            {
                _lbFiltre.Enabled = false;
                _cbFiltre.Enabled = false;
            }

        }

        /// <summary>
        /// Cette méthode permet de changer la sélection des critères de l'attestation en fonction du filtre choisi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cbFiltre_SelectedValueChanged(object sender, EventArgs e)
        {

            // A null selection leaves every box unchanged instead of failing the cast below.
            if(_cbFiltre.SelectedValue == null)
            {
                return;
            }


            // Each case checks and enables the boxes relevant to that message and unchecks and
            // disables the rest. For example, Intermittent leaves only Honoraires checked and
            // enabled. The BTP box is set only in the AutreAEM case, and any other value falls
            // through to default and changes nothing.
            switch ((MessageDADSU)_cbFiltre.SelectedValue)
            {
                case MessageDADSU.NormalM:

                    _checkAndEnable(_cbBasesSS, true);
                    _checkAndEnable(_cbBaseImpots, true);
                    _checkAndEnable(_cbExonerationsReductions, true);
                    _checkAndEnable(_cbReductionFillonCICE, true);
                    _checkAndEnable(_cbExoTEPA, true);
                    _checkAndEnable(_cbHeures, true);
                    _checkAndEnable(_cbIRC, true);
                    _checkAndEnable(_cbInstitutPrevoyance, true);
                    // Fees stay checked and enabled only when the declaration has fees; otherwise
                    // the box is cleared and locked.
                    _checkAndEnable(_cbHonoraires, _avecHonoraires);
                    break;

                case MessageDADSU.Premier:
                    _checkAndEnable(_cbBasesSS, true);
                    _checkAndEnable(_cbBaseImpots, true);
                    _checkAndEnable(_cbExonerationsReductions, true);
                    _checkAndEnable(_cbReductionFillonCICE, true);
                    _checkAndEnable(_cbExoTEPA, true);
                    _checkAndEnable(_cbHeures, true);
                    _checkAndEnable(_cbIRC, false);
                    _checkAndEnable(_cbInstitutPrevoyance, false);
                    _checkAndEnable(_cbHonoraires, _avecHonoraires);
                    break;

                case MessageDADSU.Intermittent:
                    _checkAndEnable(_cbBasesSS, false);
                    _checkAndEnable(_cbBaseImpots, false);
                    _checkAndEnable(_cbExonerationsReductions, false);
                    _checkAndEnable(_cbReductionFillonCICE, false);
                    _checkAndEnable(_cbExoTEPA, false);
                    _checkAndEnable(_cbHeures, false);
                    _checkAndEnable(_cbIRC, false);
                    _checkAndEnable(_cbInstitutPrevoyance, false);
                    _checkAndEnable(_cbHonoraires, true);
                    break;

                case MessageDADSU.SituationCharge:
                    _checkAndEnable(_cbBasesSS, true);
                    _checkAndEnable(_cbBaseImpots, false);
                    _checkAndEnable(_cbExonerationsReductions, false);
                    _checkAndEnable(_cbReductionFillonCICE, false);
                    _checkAndEnable(_cbExoTEPA, false);
                    _checkAndEnable(_cbHeures, false);
                    _checkAndEnable(_cbIRC, true);
                    _checkAndEnable(_cbInstitutPrevoyance, false);
                    _checkAndEnable(_cbHonoraires, false);
                    break;

                case MessageDADSU.Retraite:
                    _checkAndEnable(_cbBasesSS, true);
                    _checkAndEnable(_cbBaseImpots, false);
                    _checkAndEnable(_cbExonerationsReductions, false);
                    _checkAndEnable(_cbReductionFillonCICE, false);
                    _checkAndEnable(_cbExoTEPA, false);
                    _checkAndEnable(_cbHeures, false);
                    _checkAndEnable(_cbIRC, false);
                    _checkAndEnable(_cbInstitutPrevoyance, true);
                    _checkAndEnable(_cbHonoraires, false);
                    break;

                case MessageDADSU.AutreAEM:
                    _checkAndEnable(_cbBasesSS, true);
                    _checkAndEnable(_cbBaseImpots, false);
                    _checkAndEnable(_cbExonerationsReductions, false);
                    _checkAndEnable(_cbReductionFillonCICE, false);
                    _checkAndEnable(_cbExoTEPA, false);
                    _checkAndEnable(_cbHeures, true);
                    _checkAndEnable(_cbIRC, false);
                    _checkAndEnable(_cbInstitutPrevoyance, false);
                    _checkAndEnable(_cbHonoraires, false);
                    _checkAndEnable(_cbBTP, true);
                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// Keeps Checked and Enabled equal, so a disabled box is always unchecked and never counts
        /// toward the report or the completeness test.
        /// </summary>
        private void _checkAndEnable(PaieCheckBox checkBox, bool checkAndEnable)
        {
            checkBox.Checked = checkAndEnable;
            checkBox.Enabled = checkAndEnable;
        }

        private void _initCBListeSalaries(PaieCBListe cb)
        {
            // The list holds every employee from the salaries manager, and the selected Code
            // becomes the combo's Value read by CodeSalarieDebut and CodeSalarieFin.
            cb.DataSource = CurrentPaieMainManager.SalariesManager.GetAllSalaries();
            cb.ValueMember = "Code";
            // Columns are added by name and then looked up by the same name, so each name here
            // must match a property of the bound items.
            cb.DropDownList.Columns.Add("Code");
            cb.DropDownList.Columns["Code"].Width = 50;
            cb.DropDownList.Columns.Add("Nom");
            cb.DropDownList.Columns["Nom"].Width = 300;
            cb.DropDownList.Columns.Add("Prenom");
            cb.DropDownList.Columns["Prenom"].Caption = "Prénom";
            cb.DropDownList.Columns["Prenom"].Width = 300;
        }

        private void _initCBListeEtablissements(PaieCBListe cb)
        {
            // Same pattern as the employee list, keyed on NIC with the company name as a wider
            // second column.
            cb.DataSource = CurrentPaieMainManager.DossierManager.GetAllEtablissements();
            cb.ValueMember = "NIC";
            cb.DropDownList.Columns.Add("NIC");
            cb.DropDownList.Columns["NIC"].Width = 50;
            cb.DropDownList.Columns.Add("RaisonSociale");
            cb.DropDownList.Columns["RaisonSociale"].Caption = "Raison sociale";
            cb.DropDownList.Columns["RaisonSociale"].Width = 300;
        }
        #endregion

        #region Eventhandler

        private void _cbCumulEtablissements_CheckedChanged(object sender, EventArgs e)
        {
            // Cumulating by establishment disables the whole range panel, so per-employee and
            // per-establishment bounds cannot be combined with it.
            _panelChoiceSalariesEtabl.Enabled = !_cbCumulEtablissements.Checked;

            if (!_panelChoiceSalariesEtabl.Enabled)
            {
                // Clears the text of all four combos when the panel is disabled, so no hidden
                // bound stays shown; unchecking re-enables the panel without restoring them.
                _cbSalariesA.Text = string.Empty;
                _cbSalariesDe.Text = string.Empty;
                _cbEtablissementsA.Text = string.Empty;
                _cbEtablissementsDe.Text = string.Empty;
            }
        }

        /// <summary>
        /// Lors du changement de salarié, RAZ du state étab()
        /// </summary>
        private void _cbSalariesDe_ValueChanged(object sender, EventArgs e)
        {
            _initSalarieSelectionChanged();
        }

        private void _cbSalariesA_ValueChanged(object sender, EventArgs e)
        {
            _initSalarieSelectionChanged();
        }

        private void _initSalarieSelectionChanged()
        {
            // An employee bound in either combo clears both establishment bounds, so the two kinds
            // of range are not mixed.
            if (!string.IsNullOrEmpty(_cbSalariesDe.Text) || !string.IsNullOrEmpty(_cbSalariesA.Text))
            {
                _cbEtablissementsDe.Text = "";
                _cbEtablissementsA.Text = "";
            }

            // Both establishment combos follow the start employee combo only. For example, picking
            // an employee only in the "à" combo clears the establishment texts but leaves those
            // combos enabled.
            _cbEtablissementsDe.Enabled = string.IsNullOrEmpty(_cbSalariesDe.Text);
            _cbEtablissementsA.Enabled = string.IsNullOrEmpty(_cbSalariesDe.Text);
        }

        /// <summary>
        /// On teste si on a une sélection qui peut être incomplète et on informe l'utilisateur s'il veut annuler event
        /// OnOK
        /// </summary>
        private void _btOK_Click(object sender, EventArgs e)
        {

            // Returns after the warning; the handler does not itself set DialogResult or close the
            // form.
            if (_mandatorySelectionUncomplete())
            {
                PaieMessageBoxHelper.PaieMessageBox(this, "Veuillez sélectionner les données à imprimer.");
                return;
            }
        }

        /// <summary>
        /// On teste si la sélection initiale est incomplète pour empecher la fenêtre de se fermer si tel est le cas
        /// </summary>
        private void DADSUReportCtlMontantsDadsuFormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels the close only when it is an OK close with nothing selected, so Cancel or
            // closing the window still works with an empty selection.
            if (_mandatorySelectionUncomplete() && DialogResult == DialogResult.OK)
            {
                e.Cancel = true;
            }
        }

        private bool _mandatorySelectionUncomplete()
        {
            // True only when all ten amount flags are false; ImprimerZeros, ImprimerNumeroRubrique
            // and CumulEtablissements are display options and do not count. The BTP box counts
            // even when it is hidden.
            return !BaseSecuriteSociale && !BaseImpots && !ExonerationURSSAF && !ReductionFillonCICE && !ExonerationHeuresSup &&
                !Heures && !AGIRC_ARRCO && !IPrevoyance && !Honoraires && !BTP;
        }

        #endregion

    }
}
