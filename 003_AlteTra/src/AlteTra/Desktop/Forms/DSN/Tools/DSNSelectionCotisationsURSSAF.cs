/*
 * Lets the user pick which URSSAF contribution data to print, with an Xls export type passed to
 * the base selection dialog. The constructor sets the default choices, and the total across
 * several declarations is offered only when more than one DSN is listed and payments are ticked.
 * On closing, FormClosing calls the mandatory check and keeps the dialog open if OK was pressed
 * with none of the three data choices ticked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    internal partial class DSNSelectionCotisationsURSSAF : AlteTra.Desktop.Forms.DADSU.Tools.EditionDADSUSelection
    {
        private DSNPaie _dsnPaie;
        private readonly List<Guid> _listeDSNs;

        private DSNSelectionCotisationsURSSAF()
            : this(null, null, null)
        {

        }

        public DSNSelectionCotisationsURSSAF(PaieForm owner, List<Guid> listeDSNs, DSNPaieManager dsnPaieManager)
            : base(owner, EditionDADSUHelper.TypeExport.Xls)
        {
            InitializeComponent();

            _listeDSNs = listeDSNs;
            // With no manager, _dsnPaie stays null.
            if (dsnPaieManager != null)
            {
                this._dsnPaie = dsnPaieManager.Dsn;
            }

            CkBasesAssujettiesSalaries.Checked = false;
            CkVersementsURSSAF.Checked = true;
            CkVersementsURSSAF.CheckedChanged +=
                new System.EventHandler(_ckVersementsURSSAF_CheckedChanged);
            CkBordereaux.Checked = true;
            CkTotalMultiDeclarations.Enabled = _listeDSNs.Count > 1;
        }

        public Boolean Bordereaux
        {
            get { return CkBordereaux.Checked; }
        }

        public Boolean Versements
        {
            get { return CkVersementsURSSAF.Checked; }
        }

        public Boolean BasesAssujetties
        {
            get { return CkBasesAssujettiesSalaries.Checked; }
        }

        private void _ckVersementsURSSAF_CheckedChanged(object sender, EventArgs e)
        {
            // With a single DSN the total box stays disabled, as set in the constructor.
            if (_listeDSNs.Count > 1)
            {
                CkTotalMultiDeclarations.Enabled = ((PaieCheckBox) sender).Checked;

                if (!CkTotalMultiDeclarations.Enabled)
                {
                    // Unticking payments also clears the total, so a disabled box never stays
                    // checked.
                    CkTotalMultiDeclarations.Checked = false;
                }
            }
        }

        private Boolean _mandatoryDataNOTSelected()
        {
            // True only when OK closes the dialog with none of the three boxes ticked; the total
            // box does not count, and Cancel is never blocked.
            Boolean method
                = !Bordereaux
                && !Versements
                && !BasesAssujetties
                && (this.DialogResult == DialogResult.OK);

            if (method)
            {
                PaieMessageBoxHelper.PaieMessageBox(this,
                                                    "Veuillez sélectionner les données à imprimer.");
            }

            return method;
        }
        private void DSNSelectionCotisationsURSSAF_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mandatoryDataNOTSelected())
            {
                e.Cancel = true;
            }
        }
    }
}
