/*
 * Builds a selection form for an Xls export that lets the user choose a range of employees by
 * code, using two drop-downs laid out in the designer part. The constructor fills both drop-downs
 * the same way, and the chosen start and end codes are read back through two properties.
 */
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using System;
using System.Collections.Generic;

namespace AlteTra.Desktop.Forms.DSN.Editions
{
    internal partial class FicheInformationSalarieCNILSelection : EditionDADSUSelection
    {
        private readonly DSNPaie _DSNPaie;

        public FicheInformationSalarieCNILSelection(PaieForm owner, DSNPaieManager DSNPaieManager, List<Guid> listeDSNs)
            : base(owner, EditionDADSUHelper.TypeExport.Xls)
        {
            InitializeComponent();
            // Stays null when either the manager or its Dsn is null, so the lists fall back to all
            // payroll employees.
            _DSNPaie = DSNPaieManager?.Dsn;
            Titre = "Fiche d'information DSN ";
            // Must come after InitializeComponent, which creates both drop-downs.
            _initCBListeSalaries(_cbSalariesDe);
            _initCBListeSalaries(_cbSalariesA);
        }

        /// <summary>
        /// Passing nulls leaves _DSNPaie null, so this constructor lists every payroll employee.
        /// </summary>
        private FicheInformationSalarieCNILSelection()
            : this(null, null, null)
        {
        }

        public string CodeSalarieDebut => (string)_cbSalariesDe.Value;

        public string CodeSalarieFin => (string)_cbSalariesA.Value;

        private void _initCBListeSalaries(PaieCBListe cb)
        {
            if (_DSNPaie != null)
            {
                cb.DataSource = _DSNPaie.GetAllSalaries();
            }
            else
            {
                cb.DataSource = CurrentPaieMainManager.SalariesManager.GetAllSalaries();
            }
            // Makes Value return the employee code, which CodeSalarieDebut and CodeSalarieFin cast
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
    }
}
