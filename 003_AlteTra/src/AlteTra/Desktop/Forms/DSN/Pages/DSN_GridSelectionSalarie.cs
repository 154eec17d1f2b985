/*
 * Shows an OK/Cancel modal dialog for choosing a range of employees by code. Two drop-downs are
 * bound to the same employee list and preset to the lower and upper bounds given by the caller.
 * The caller then reads the chosen codes back through the two code properties.
 */
using System.Collections.Generic;
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal partial class DSN_GridSelectionSalarie : PaieFicheModale
    {
        private DADSUPaie _dadsuPaie;

        private DSN_GridSelectionSalarie() : this(null, null, null, null)
        {
        }

        public DSN_GridSelectionSalarie(PaieForm owner, List<FDSNSalarie> fSalaries, string borneSalarieInf, string borneSalarieSup)
            : base(TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();

            this.Title = "Choix des salariés ...";
            this.ShowHeader = false;

            // Both lists share one data source, so each bound can take any employee in the list.
            _initCBListeSalaries(_cbSalariesDe, fSalaries, borneSalarieInf);
            _initCBListeSalaries(_cbSalariesA, fSalaries, borneSalarieSup);

        }

        private void _initCBListeSalaries(PaieCBListe cb, List<FDSNSalarie> fSalaries, string value)
        {
            cb.DataSource = fSalaries;
            // ValueMember makes the drop-down's Value the employee's Code, which the code
            // properties below cast to string.
            cb.ValueMember = "Code";
            cb.DropDownList.Columns.Add("Code");
            cb.DropDownList.Columns["Code"].Width = 50;
            cb.DropDownList.Columns.Add("Nom");
            cb.DropDownList.Columns["Nom"].Width = 300;
            cb.DropDownList.Columns.Add("Prenom");
            cb.DropDownList.Columns["Prenom"].Caption = "Prénom";
            cb.DropDownList.Columns["Prenom"].Width = 300;
            // Set after binding and column setup, so the given bound is shown against the loaded
            // list.
            cb.SelectedText = value;
        }

        public string CodeSalarieDebut
        {
            get
            {
                // The cast expects the bound Code to be a string.
                return (string)_cbSalariesDe.Value;
            }
        }


        public string CodeSalarieFin
        {
            get
            {
                return (string)_cbSalariesA.Value;
            }
        }

    }
}
