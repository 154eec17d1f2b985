/*
 * Sets up the selection dialog for the DTS-MSA amount-control print: salary and establishment
 * range pickers, a grid of calculation elements kept to remuneration and assiette natures, and a
 * gap threshold with an "only with gaps" flag. The constructor fills the pickers and the grid and
 * binds the gap controls to a ParametresEcart instance. Each single- or multi-row check change
 * rebuilds the read-only memo of checked elements. Closing with OK while no element is checked is
 * cancelled and a message is shown. Callers read the choices through the public properties.
 */
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Report;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.MSA.Tools
{
    internal partial class DTSMSASelectionControleMontant : EditionDADSUSelection
    {
        /// <summary>
        /// Null when the parameterless constructor is used; the picker setup then falls back to the
        /// lists from CurrentPaieMainManager.
        /// </summary>
        readonly DeclarationDtsMsa _declarationDtsMsa;
        /// <summary>
        /// Holds the gap settings through data binding, so SalarieAvecEcart and ValeurEcart reflect
        /// what the user typed or checked.
        /// </summary>
        readonly ParametresEcart _parametres;

        private DTSMSASelectionControleMontant() : this(null, null) { } // Pour les tests fonctionnels via le designer
        public DTSMSASelectionControleMontant(PaieForm owner, DeclarationDtsMsa declarationDtsMsa) : base(owner, EditionDADSUHelper.TypeExport.Tout)
        {
            // Must run first so the combos, grid and text boxes exist before they are configured
            // below.
            InitializeComponent();
            // Assigned before the picker setup because both _initCB methods read it to choose
            // their data source.
            _declarationDtsMsa = declarationDtsMsa;
            // Created before _InitPanelEcart, which binds the check box and text box to this
            // object.
            _parametres = new ParametresEcart();
            _initCBListeSalaries(this._cbSalariesDe);
            _initCBListeSalaries(this._cbSalariesA);
            _initCBListeEtablissements(this._cbEtablissementsDe);
            _initCBListeEtablissements(this._cbEtablissementsA);
            _initialiseGrille();
            _InitPanelEcart();
        }

        #region Helpers

        private void _initialiseGrille()
        {
            // Bound to a freshly filtered list, so checked states start from whatever the grid
            // layout defines.
            _gridList.DataSource = _getAllCalculMSARemunerationAssiette();
            this._gridList.Load();
            // Fills the memo once at load so rows already checked appear before any check event
            // fires.
            DTSMSASelectionControleMontant.UpdateListeSelectionnees(this._tbListeRubriquesSelectionnees, this._gridList.GetRows(), true, true);
        }

        public List<ICalculMSA> _getAllCalculMSARemunerationAssiette()
        {
            List<ICalculMSA> lstCalculMSAremuneration = new List<ICalculMSA>();
            foreach (ICalculMSA cal in CurrentPaieMainManager.DeclarationMSAManager.GetAllCalculMSAs())
            {
                // The nature code comes from the element's code; nature "30" is dropped before the
                // list test.
                string natureMSA = MSAPaieHelper.GetTypeElementCalcul(cal.Code);
                if (natureMSA == "30")
                {
                    continue;
                }
                const string strAssiettes = @"53,54,56,57,58,59,61,62,63,65,66,67,68,69,70,72,73,74,75,77,79,97,98";
                const string strRemunerations = @"01,02,08,09,12,13,14,19,20,30,80,81,82,83,91,92,93,94,95,96";
                // Contains searches the comma-separated text as a substring rather than splitting
                // it into entries.
                if (strAssiettes.Contains(natureMSA) || strRemunerations.Contains(natureMSA))
                {
                    lstCalculMSAremuneration.Add(cal);
                }
            }
            return lstCalculMSAremuneration;

        }

        void _initCBListeSalaries(PaieCBListe cb)
        {
            // Si la source n'est pas initialisée par l'appelant la prendre dans CurrentPaieMainManager
            if (_declarationDtsMsa != null)
            {
                cb.DataSource = _declarationDtsMsa.GetAllSalaries();
            }
            else
            {
                cb.DataSource = CurrentPaieMainManager.SalariesManager.GetAllSalaries();
            }
            // Value then returns the salary Code, which CodeSalarieDebut and CodeSalarieFin cast
            // to string.
            cb.ValueMember = "Code";
            cb.DropDownList.Columns.Add("Code");
            cb.DropDownList.Columns["Code"].Width = 50;
            cb.DropDownList.Columns.Add("Nom");
            cb.DropDownList.Columns["Nom"].Width = 300;
            cb.DropDownList.Columns.Add("Prenom");
            cb.DropDownList.Columns["Prenom"].Caption = "Prénom";
            cb.DropDownList.Columns["Prenom"].Width = 300;
        }

        void _initCBListeEtablissements(PaieCBListe cb)
        {
            // Si la source n'est pas initialisée par l'appelant la prendre dans CurrentPaieMainManager
            if (_declarationDtsMsa != null)
            {
                cb.DataSource = _declarationDtsMsa.GetAllEtablissements(CurrentPaieMainManager);
            }
            else
            {
                cb.DataSource = CurrentPaieMainManager.DossierManager.GetAllEtablissements();
            }

            // Value then returns the NIC, which the establishment range properties cast to string.
            cb.ValueMember = "NIC";
            cb.DropDownList.Columns.Add("NIC");
            cb.DropDownList.Columns["NIC"].Width = 50;
            cb.DropDownList.Columns.Add("RaisonSociale");
            cb.DropDownList.Columns["RaisonSociale"].Caption = "Raison sociale";
            cb.DropDownList.Columns["RaisonSociale"].Width = 300;
        }

        #endregion

        #region Propriétés

        public bool TotalSalaires
        {
            // Constant false, so the mandatory-data check reduces to "at least one element
            // checked".
            get { return false; }
        }

        public bool AssiettesEntreprise
        {
            get { return false; }
        }

        public string CodeSalarieDebut
        {
            // Cast of the picker's Value; it gives null when that Value is null.
            get { return (string)this._cbSalariesDe.Value; }
        }

        public string CodeSalarieFin
        {
            get { return (string)this._cbSalariesA.Value; }
        }

        public string NICEtablissementDebut
        {
            get { return (string)this._cbEtablissementsDe.Value; }
        }

        public string NICEtablissementFin
        {
            get { return (string)this._cbEtablissementsA.Value; }
        }

        public bool SalarieAvecEcart
        {
            // The null test only guards access; the constructor always assigns _parametres.
            get { return _parametres == null ? false : _parametres.EcartCheck; }
        }

        public decimal ValeurEcart
        {
            get { return _parametres == null ? decimal.Zero : _parametres.ValeurEcart; }
        }

        public List<ICalculMSA> ListeCalculsSelectionnes
        {
            get { return _getCalculMSASelectionnes(); }
        }

        #endregion

        #region Vérifications

        /// <summary>
        /// Returns true only when the dialog is closing with OK and no grid row is checked; in that
        /// case it also shows the message. Closing with any other result always returns false.
        /// </summary>
        bool _mandatoryDataNOTSelected()
        {
            bool mandatoryDataNOTSelected = false;

            // Si assez d'elements ont été selectionnés, on peut lancer l'impression sinon on affiche un message et on garde la fenêtre ouverte
            List<ICalculMSA> selectedCals = _getCalculMSASelectionnes();
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                mandatoryDataNOTSelected = !this.TotalSalaires &&
                   !this.AssiettesEntreprise &&
                   selectedCals.Count == 0;
            }

            if (mandatoryDataNOTSelected)
            {
                PaieMessageBoxHelper.PaieMessageBox(this, "Veuillez sélectionner les données à imprimer.");
            }

            return mandatoryDataNOTSelected;
        }

        List<ICalculMSA> _getCalculMSASelectionnes()
        {
            List<ICalculMSA> selectedCals = new List<ICalculMSA>();
            // Only checked rows are read; a row whose DataRow is not an ICalculMSA adds a null
            // entry.
            foreach (GridEXRow row in this._gridList.GetLignesCheckeesUniquement())
            {
                selectedCals.Add(row.DataRow as ICalculMSA);
            }
            return selectedCals;
        }

        private void DTSMSASelectionControleMontant_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling here keeps the dialog open so the user can check elements and confirm
            // again.
            if (_mandatoryDataNOTSelected())
            {
                e.Cancel = true;
            }          
        }

        #endregion


        #region DTS-MSA

        /// <summary>
        /// Example: code "101" and libelle "Salaire" give a tab followed by "101 - Salaire".
        /// </summary>
        public static string FormatLigneMemoSelectionnees(string code, string libelle)
        {
            string strPrefixe = "\t";
            string strMiddle = " - ";
            return string.Format("{0}{1}{2}{3}", strPrefixe, code, strMiddle, libelle);
        }

        /// <summary>
        /// Builds one line per checked ICalculMSA row, with an optional header line. clearTextBox
        /// chooses between replacing the text and appending to it.
        /// </summary>
        public static void UpdateListeSelectionnees(PaieTextBox tb, GridEXRow[] rows, bool clearTextBox, bool avecEntete)
        {
            StringBuilder sb = new StringBuilder();
            if (avecEntete) sb.AppendLine("Eléments de calcul sélectionnés : ");
            foreach (GridEXRow row in rows)
            {
                if (row.CheckState != RowCheckState.Checked)
                {
                    continue;
                }
                ICalculMSA cal = row.DataRow as ICalculMSA;
                if (cal == null)
                {
                    // Stops at the first checked row without an ICalculMSA, so checked rows after
                    // it are not listed.
                    break;
                }
                sb.AppendLine(DTSMSASelectionControleMontant.FormatLigneMemoSelectionnees(cal.Code, cal.Libelle));
            }

            if (clearTextBox)
            {
                tb.Text = sb.ToString();
            }
            else
            {
                tb.Text += sb.ToString();
            }
        }
        #endregion

        private void _gridList_RowCheckStateChanged(object sender, RowCheckStateChangeEventArgs e)
        {
            // Other change types leave the memo as it is.
            if (e.ChangeType == CheckStateChangeType.SingleRow || e.ChangeType == CheckStateChangeType.MultipleRows)
                DTSMSASelectionControleMontant.UpdateListeSelectionnees(this._tbListeRubriquesSelectionnees, this._gridList.GetRows(), true, true);
        }

        private void _InitPanelEcart()
        {
            this._cbEcartSeulement.DataBindings.Add(new Binding("Checked", _parametres, "EcartCheck"));
            this._tbEcart.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            // Accepts digits, at most one comma or dot, then up to two decimals: "12,50" matches,
            // "1.234" does not, and the empty string matches.
            this._tbEcart.RegularExpression = @"^([0-9]{0,})([\,,.]{0,1})([0-9]{0,2})$";
            // Binding to ValeurEcart leaves conversion of the text to a decimal to the standard
            // Binding formatting.
            this._tbEcart.DataBindings.Add(new Binding("Text", _parametres, "ValeurEcart"));
        }
    }
}
