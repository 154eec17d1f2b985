/*
 * Builds the selection dialog for the net taxable income letter export, where the user picks a
 * starting and ending employee. The constructor fills both combo boxes, taking employees from the
 * DADSU declaration when a manager supplies one and from the current payroll's employee manager
 * otherwise. The two properties then read back the chosen codes.
 */
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Desktop.Forms.DADSU.Tools;
using static AlteTra.Model.DeclarationDADSU.DADSUListeHelper;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;

namespace AlteTra.Desktop.Forms.DADSU.Editions
{
    /// <summary>
    /// Sélection pour l'export du Courrier Net imposable
    /// </summary>
    partial class CourrierNetImposableSelection : EditionDADSUSelection
    {
        private readonly DADSUPaie _dadsuPaie;

        /// <summary>
        /// Chains with all nulls, so _dadsuPaie stays null and both lists use the payroll
        /// employees.
        /// </summary>
        private CourrierNetImposableSelection() : this(null, null, null)
        {
  
        }

        public CourrierNetImposableSelection(PaieForm owner, DADSUPaieManager dadsuPaieManager, VueN4DS vueN4DS)
            : base(owner, EditionDADSUHelper.TypeExport.Tout)
        {
            InitializeComponent();

            // A null manager leaves _dadsuPaie null, which selects the fallback list below.
            _dadsuPaie = dadsuPaieManager?.Dadsu;
            Titre = "Courrier Net imposable";

            _initCBListeSalaries(_cbSalariesDe);
            _initCBListeSalaries(_cbSalariesA);
        }

        private void _initCBListeSalaries(PaieCBListe cb)
        {
            if (_dadsuPaie != null)
            {
                cb.DataSource = _dadsuPaie.GetAllSalaries();
            }   
            else
            {
                cb.DataSource = CurrentPaieMainManager.SalariesManager.GetAllSalaries();
            }
             
            // Makes each box's Value the employee Code, which CodeSalarieDebut and CodeSalarieFin
            // cast to string.
            cb.ValueMember = "Code";
            cb.DropDownList.Columns.Add("Code");
            cb.DropDownList.Columns["Code"].Width = 50;
            cb.DropDownList.Columns.Add("Nom");
            cb.DropDownList.Columns["Nom"].Width = 300;
            cb.DropDownList.Columns.Add("Prenom");
            cb.DropDownList.Columns["Prenom"].Caption = "Prénom";
            cb.DropDownList.Columns["Prenom"].Width = 300;
        }

        public string CodeSalarieDebut
        {
            get { return (string)_cbSalariesDe.Value; }
        }

        public string CodeSalarieFin
        {
            get { return (string)_cbSalariesA.Value; }
        }
    }
}
