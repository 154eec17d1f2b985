/*
 * Lists employees in a grid and opens one detail sheet per employee code on double-click.
 * _fichesSalarie maps each code to its open sheet, so double-clicking the same row again activates
 * that sheet instead of making another. Each sheet's FormClosing handler removes its entry, so a
 * later double-click opens a fresh one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    internal partial class TestListeSalaries: PaieForm
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad( e );
            // Fills the grid's data source once the base load has run.
            salariesBindingSource.SelectAll();
        }

        private void _ficheSalarie_FormClosing(object sender, FormClosingEventArgs e)
        {
            TestFicheSalarie sheet = ( TestFicheSalarie ) sender;
            string code = sheet.CodeSalarie;
            _fichesSalarie.Remove( code );
        }

        private void grilleSalaries_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            string code = ( ( SalarieBindingObject ) e.Row.DataRow ).Code;
            // Hashtable's indexer returns null for an absent code, which leads to the create
            // branch.
            TestFicheSalarie etablissementSheet = ( TestFicheSalarie ) _fichesSalarie[code];
            if( etablissementSheet == null )
            {
                etablissementSheet = new TestFicheSalarie();
                etablissementSheet.Owner = this;
                etablissementSheet.MdiParent = MdiParent;
                // Setting the code makes the sheet select that employee's record in its own
                // binding source.
                etablissementSheet.CodeSalarie = code;
                etablissementSheet.Show();
                etablissementSheet.FormClosing += _ficheSalarie_FormClosing;
                _fichesSalarie.Add( code, etablissementSheet );
            }
            else
            {
                etablissementSheet.Activate();
            }
        }
    }
}
