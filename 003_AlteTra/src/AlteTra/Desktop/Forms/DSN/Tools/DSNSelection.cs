/*
 * Shows a dialog that picks which DSN data to print: four check boxes choose the Emetteur (S10),
 * Déclaration (S20), Salariés (S21) and Véhicule technique (S89) blocks, and two dropdowns give a
 * range of employee codes. The constructor decides whether the DSN is PASRAU, ticks every visible
 * box and fills both dropdowns from the same employee source. When the dialog closes with OK and
 * no box ticked, it warns the user and stays open. The caller then reads the choices through the
 * public properties.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    internal partial class DSNSelection : EditionDADSUSelection
    {
        #region Variables

        /// <summary>
        /// When set, supplies both the employee list and the PASRAU flag; when null, both come from
        /// CurrentPaieMainManager.
        /// </summary>
        private readonly DSNPaie _dsnPaie;

        /// <summary>
        /// Only the first element is read, and only when _dsnPaie has no stored monthly DSN; a null
        /// or empty list leaves _estPASRAU false.
        /// </summary>
        private System.Collections.Generic.List<Guid> _listeDSNs;

        private bool _estPASRAU;

        #endregion

        #region Constructeurs

        /// <summary>
        ///   Constructeur
        /// </summary>
        private DSNSelection() : this(null, null, null) { }

        /// <summary>
        ///   Constructeur
        /// </summary>
        public DSNSelection(PaieForm owner, System.Collections.Generic.List<Guid> listeDSNs,DSNPaie dsnPaie = null) : base(owner, EditionDADSUHelper.TypeExport.Xls)
        {
            // Must run first: it creates the controls used below and wires
            // _ckSalaries_CheckedChanged, so a change to _ckSalaries.Checked here also updates the
            // dropdowns.
            InitializeComponent();
            _listeDSNs = listeDSNs;
            _dsnPaie = dsnPaie;

            // The stored monthly DSN takes priority; the ?.Count test is false for a null list, so
            // the helper is then not called.
            if (_dsnPaie != null && _dsnPaie.DsnStockeeMensuelle != null)
            {
                _estPASRAU = _dsnPaie.DsnStockeeMensuelle.EstPASRAU;
            }
            else if (_listeDSNs?.Count > 0)
            {
                _estPASRAU = DSNPaieHelper.EstDSNMensuellePASRAU(_listeDSNs[0], CurrentPaieMainManager);
            }
            // The vehicle box is hidden and left unchecked for PASRAU, so VehiculeTechnique
            // returns false for that variant.
            _ckVehiculeTech.Visible = !_estPASRAU;
            _ckSalaries.Checked      = true;
            _ckDeclaration.Checked   = true;
            _ckEmetteur.Checked      = true;
            _ckVehiculeTech.Checked  = !_estPASRAU;

            _initCBListeSalaries(_cbSalariesDe);
            _initCBListeSalaries(_cbSalariesA);
        }

        /// <summary>
        /// Both dropdowns are filled the same way; ValueMember "Code" makes Value return the
        /// employee code that CodeSalarieDebut and CodeSalarieFin read.
        /// </summary>
        private void _initCBListeSalaries(PaieCBListe cb)
        {
            if (_dsnPaie != null) { cb.DataSource = _dsnPaie.GetAllSalaries(); }
            else { cb.DataSource = CurrentPaieMainManager.SalariesManager.GetAllSalaries(); }
            cb.ValueMember = "Code";
            cb.DropDownList.Columns.Add("Code");
            cb.DropDownList.Columns["Code"].Width = 50;
            cb.DropDownList.Columns.Add("Nom");
            cb.DropDownList.Columns["Nom"].Width = 300;
            cb.DropDownList.Columns.Add("Prenom");
            cb.DropDownList.Columns["Prenom"].Caption = "Prénom";
            cb.DropDownList.Columns["Prenom"].Width = 300;
        }
        /// <summary>
        /// Clearing the box disables both range dropdowns, but their Value stays readable through
        /// the properties.
        /// </summary>
        private void _ckSalaries_CheckedChanged(object sender, EventArgs e)
        {
            _cbSalariesDe.Enabled = _ckSalaries.Checked;
            _cbSalariesA.Enabled = _ckSalaries.Checked;
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Résultat : Avec l'emetteur ?
        /// </summary>
        public bool Emetteur
        {
            get { return _ckEmetteur.Checked; }
        }

        /// <summary>
        /// Résultat : Avec la déclaration ?
        /// </summary>
        public bool Declaration
        {
            get { return _ckDeclaration.Checked; }
        }

        /// <summary>
        /// Résultat : Avec les salariés ?
        /// </summary>
        public bool Salaries
        {
            get { return _ckSalaries.Checked; }
        }

        /// <summary>
        /// Résultat : Code du salarié de début (si sélection effectuée)
        /// </summary>
        public string CodeSalarieDebut
        {

            // A null Value casts to null rather than throwing.
            get { return (string)_cbSalariesDe.Value; }
        }

        /// <summary>
        /// Résultat : Code du salarié de fin (si sélection effectuée)
        /// </summary>
        public string CodeSalarieFin
        {
            get { return (string)_cbSalariesA.Value; }
        }

        /// <summary>
        /// Résultat  : VehiculeTechnique ?
        /// </summary>
        public bool VehiculeTechnique
        {
            get { return _ckVehiculeTech.Checked; }
        }

        private bool _mandatoryDataNOTSelected()
        {
            // For PASRAU, VehiculeTechnique is always false, so only the other three boxes count;
            // any DialogResult other than OK never blocks.
            var notSelected = !Emetteur && !Declaration && !Salaries && !VehiculeTechnique && DialogResult == DialogResult.OK;
            if (notSelected)
            {
                PaieMessageBoxHelper.PaieMessageBox(this, "Veuillez sélectionner les données à imprimer.");
            }

            return notSelected;
        }


        private void DSNSelection_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mandatoryDataNOTSelected())
            {
                // Cancelling keeps the dialog open so the user can tick at least one block.
                e.Cancel = true;
            }
        }
        #endregion
    }
}
