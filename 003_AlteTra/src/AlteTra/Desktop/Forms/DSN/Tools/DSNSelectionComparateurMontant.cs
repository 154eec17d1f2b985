/*
 * Collects the settings for a DSN amount comparison report: an employee code range, an optional
 * contract-detail flag, a gap threshold and up to ten calculated values picked in a grid. The
 * constructor builds the controls, then fills each panel from Parametres and binds the checkboxes
 * and the gap text box to its properties, so edits reach it directly. On OK, the handler checks
 * the grid selection and writes the employee range and the first checked values into Parametres.
 * It keeps the form open when nothing is checked.
 */
using Janus.Windows.GridEX;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    internal partial class DSNSelectionComparateurMontant : EditionDADSUSelection
    {
        /// <summary>
        /// Cap on the grid values handed to Parametres; extra checked rows only trigger a warning
        /// and are dropped in BtOK_Click.
        /// </summary>
        private const int _nbColonnePAMax = 10;

        public ComparateurDSNParametres Parametres { get; set; }

        private DSNSelectionComparateurMontant() : this(null, null)
        {
        }

        /// <param name="owner">Fenêtre parente</param>
        public DSNSelectionComparateurMontant(PaieForm owner, ComparateurDSNParametres parametres)
            : base(owner, Report.ReportHelpers.DeclarationDADSU.EditionDADSUHelper.TypeExport.Csv)
        {
            InitializeComponent();
            // Assigned before the three init calls because each of them reads Parametres.
            Parametres = parametres;
            Titre = "Contrôle des montants DSN";
            _grilleAutresValeurs.Actions = PaieGrille.PaieAction.Filtre;
  
            _initPanelFiltres();
            _initPanelValeurs();
            _InitPanelEcart();
        }

        #region Méthodes privées Filtres
        /// <summary>
        /// Méthode pour initialiser le panel filtres
        /// </summary>
        private void _initPanelFiltres()
        {
            // Salariés
            if (Parametres.SelectionSalaries)
            {
                // Both ends of the range get their own GetAllSalaries result and the same
                // Code/Nom/Prénom drop-down layout.
                _initCBListeSalaries(_cbSalariesDe);
                _initCBListeSalaries(_cbSalariesA);
            }
            else
            {
                // The disabled combos still have their Text passed to SetTrancheCodesSalaries when
                // OK is clicked.
                _cbSalariesDe.Enabled = false;
                _cbSalariesA.Enabled = false;
            }

            // Checkbox détail des périodes
            _cbDetailPeriodes.Visible = Parametres.ChoixDetailPeriode;
            // The binding is only added when the checkbox is shown, so a hidden checkbox never
            // writes DetailPeriodes.
            if (Parametres.ChoixDetailPeriode)
                _cbDetailPeriodes.DataBindings.Add(new Binding("Checked", Parametres, "DetailPeriodes"));
        }

        /// <summary>
        /// Méthode privée pour initialiser les paiecb
        /// </summary>
        /// <param name="cb"></param>
        private void _initCBListeSalaries(PaieCBListe cb)
        {
            cb.DataSource = Parametres.GetAllSalaries();
            cb.ValueMember = "Code";
            cb.DropDownList.Columns.Add("Code");
            cb.DropDownList.Columns["Code"].Width = 50;
            cb.DropDownList.Columns.Add("Nom");
            cb.DropDownList.Columns["Nom"].Width = 300;
            cb.DropDownList.Columns.Add("Prenom");
            cb.DropDownList.Columns["Prenom"].Caption = "Prénom";
            cb.DropDownList.Columns["Prenom"].Width = 300;
        }
        #endregion Méthodes privées Filtres

        #region Méthodes privées ChoixDonnées
        /// <summary>
        /// Méthode pour initialiser le panel datas à imprimer
        /// </summary>
        private void _initPanelValeurs()
        {
            // AutresValeurs
            _grilleAutresValeurs.DataSource = Parametres.GetAllCalculDNSs(Parametres.EstPASRAU);
        }
        #endregion Méthodes privées ChoixDonnées

        #region Méthodes privées ChoixData
        /// <summary>
        /// Méthode pour initialiser le panel écarts
        /// </summary>
        private void _InitPanelEcart()
        {
            _cbEcartSeulement.DataBindings.Add(new Binding("Checked", Parametres, "ImprimeSeulementEcarts"));
            _tbEcart.TextAlignment = TextAlignment.Far;
            // Accepts digits, at most one comma or dot, then up to two decimals: "12,5" and "100."
            // match, "1.234" fails on its three decimals, and an empty entry also matches.
            _tbEcart.RegularExpression = "^([0-9]{0,})([\\,,.]{0,1})([0-9]{0,2})$";
            _tbEcart.DataBindings.Add(new Binding("Text", Parametres, "EcartString"));
        }
        #endregion Méthodes privées ChoixData

        #region Evènements
        private void BtOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to None cancels the close that the OK click would otherwise
            // cause, so the user can fix the selection.
            if (!_grilleAutresValeurs.HasCheckedRows)
            {
                PaieMessageBoxHelper.PaieMessageBox(this, "Veuillez sélectionner au moins une valeur à imprimer.");
                DialogResult = DialogResult.None;
                return;
            }

            // Only warns and carries on; with 12 rows checked, the loop below keeps the first 10.
            if (_grilleAutresValeurs.GetCheckedRows().Length > _nbColonnePAMax)
            {
                PaieMessageBoxHelper.PaieMessageBox(this, String.Format("Seules les {0} premières rubriques sélectionnées seront prises en compte dans l'édition.", _nbColonnePAMax), "Rubriques 'Autres valeurs' sélectionnées...");
            }

            // The range is stored before the values so both are set on every path that reaches
            // this point.
            Parametres.SetTrancheCodesSalaries(_cbSalariesDe.Text, _cbSalariesA.Text);

            if (!_grilleAutresValeurs.HasCheckedRows)
                Parametres.SetCalculDSNAutresValeurs(null);
            else
            {
                int count = 0;
                List<ElementCalculDSN> listeRubriques = new List<ElementCalculDSN>();
                foreach (GridEXRow row in _grilleAutresValeurs.GetLignesCheckeesUniquement())
                {
                    ElementCalculDSN element = row.DataRow as ElementCalculDSN;
                    // count is tested before being incremented, so rows 0 to 9 pass and the 11th
                    // row breaks. A row whose DataRow is not an ElementCalculDSN still uses up one
                    // of the ten slots.
                    if (count++ >= _nbColonnePAMax)
                    {
                        break;
                    }
                    if (element != null)
                    {
                        listeRubriques.Add(element);
                    }
                }
                Parametres.SetCalculDSNAutresValeurs(listeRubriques);
            }
        }
        #endregion Evènements
    }
}
