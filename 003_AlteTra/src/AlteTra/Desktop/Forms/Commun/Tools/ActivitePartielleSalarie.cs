/*
 * Collects a reference month, a payroll item code and an output folder in a modal OK/Cancel sheet,
 * then runs an XML export of employee and hours data with them. AfficheModale builds the sheet:
 * the constructor loads the item list, and OnLoad presets a default code chosen by brand. On OK,
 * SpecificAllowClose keeps the sheet open until the folder exists and a code is entered. Only then
 * does AfficheModale read the three public properties, run ExportXmlSalariesTempsPartiel.DoExport
 * under a wait cursor and show the returned report.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Core;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Report.ReportHelpers.DeclarationDSN;
using Valdera.Kernel.Collections;
using static Valdera.Kernel.Core.UbiError;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal partial class ActivitePartielleSalarie : PaieFiche
    {
        private IPaieMainManager        _paieMainManager;

        /// <summary>
        /// Only one of these two defaults is written into the combo text in OnLoad, depending on
        /// PaieSettings.Marque.
        /// </summary>
        private readonly string _defautCodeRubriquePartielExperts = "488101000";
        private readonly string _defautCodeRubriquePartielCiel    = "RACTPAR";
        #region Proprietes

        public string PathFilesActivitePartielle            { get { return _tbFichier.Text; } }        
        /// <summary>
        /// A new UbiDate is built from the picker value on every read; the picker is set to a
        /// month-and-year style.
        /// </summary>
        public Valdera.Kernel.DateTime.UbiDate PeriodeDemandee { get { return new Valdera.Kernel.DateTime.UbiDate(_dpMoisReference.Value); } }
        /// <summary>
        /// Returns the combo's Text rather than its value member (InstanceId), so a code typed by
        /// hand comes back exactly as entered.
        /// </summary>
        public string CodeRubriquePaie                       { get { return _cbRubriquesPaiePartiel.Text; } }

        #endregion

        #region Constructeur

        /// <summary>
        /// Callers go through AfficheModale. InitializeComponent must run first so the combo
        /// exists, and _paieMainManager must be assigned before LoadCombo, which uses it.
        /// </summary>
        private ActivitePartielleSalarie(PaieForm owner, IPaieMainManager paieMainManager) : base(TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();
            this.Titre = "Exportation xml données salarié et heures pour les DSN mensuelles";
            base.Title = "Activité partielle";

            _paieMainManager = paieMainManager;
            BtOK.Text   = "Générer";
            BtOK.Click  +=new EventHandler(BtOk_Click);
            LoadCombo();
        }

        /// <summary>
        /// Runs after the constructor has filled the list, so the default code is set against
        /// loaded items.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (PaieSettings.Marque == TypeMarque.Ciel)
            {
                _cbRubriquesPaiePartiel.Text = _defautCodeRubriquePartielCiel;
            }
            else
            {
                _cbRubriquesPaiePartiel.Text = _defautCodeRubriquePartielExperts;
            }
        }

        #endregion

        /// <summary>
        /// Cancel or any other non-OK result closes with no checks. Returning false keeps the sheet
        /// open, and the folder is checked before the code, so at most one message shows per
        /// attempt.
        /// </summary>
        protected override bool SpecificAllowClose()
        {
            if (DialogResult != DialogResult.OK)
            {
                return true;
            }
            // Directory.Exists is false for empty text, so a blank path is refused here too.
            if (!Directory.Exists(_tbFichier.Text))
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(
                        this,
                        "Le chemin " + _tbFichier.Text +" n'existe pas.");
                return false;
            }
            if (String.IsNullOrEmpty(_cbRubriquesPaiePartiel.Text))
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(
                    this,
                    "Vous devez saisir une rubrique de Paie.");
                return false;
            }
            return true;
        }

        private void BtOk_Click(object sender, System.EventArgs e)
        {
            
        }

        #region Methode

        private void LoadCombo()
        {
            var rubriques = _paieMainManager.PlanPaieManager.GetAllRubriquesByOrdre();
            _cbRubriquesPaiePartiel.DataSourceExterne = rubriques;
        }

        /// <summary>
        /// Refreshes the text boxes linked to the combo, such as _tbRubriquePaiePartiel, which the
        /// designer ties to the item's Libelle.
        /// </summary>
        private void cbRubriquesPaiePartiel_ValueChanged(object sender, EventArgs e)
        {
            _cbRubriquesPaiePartiel.MajTextBoxAssociees();
        }
        #endregion

        #region Evenements des controles
       
        private void _btFichier_Click(object sender, System.EventArgs e)
        {
            GetFolder(_tbFichier);
        }

        /// <summary>
        /// Starts browsing at the current path only when it exists; cancelling the browser leaves
        /// the text unchanged.
        /// </summary>
        private void GetFolder(PaieTextBox tb)
        {
            using (var fb = new FolderBrowserDialog())
            {
                if (Directory.Exists(tb.Text))
                {
                    fb.SelectedPath = tb.Text;
                }
                if (fb.ShowDialog(this) == DialogResult.OK)
                {
                    tb.Text = fb.SelectedPath;
                }
            }
        }

        #endregion

        #region Methodes Statiques
        public static void AfficheModale(PaieForm owner, IPaieMainManager paieMainManager)
        {
            using (var dlg = new ActivitePartielleSalarie(owner, paieMainManager))
            {
                // Skips showing when construction left the sheet disposed.
                if (dlg.IsDisposed) return;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    var curseurSave = Cursor.Current;
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    var logiciel = PaieDirectHelper.GetInfosLogicielPaie();

                    var export = new ExportXmlSalariesTempsPartiel(paieMainManager);
                    var errorReportPeriode = export.DoExport(paieMainManager, logiciel,
                        dlg.PathFilesActivitePartielle, dlg.CodeRubriquePaie, dlg.PeriodeDemandee);

                    Cursor.Current = curseurSave;
                    // Still inside the using block, so dlg can serve as owner of the report
                    // window.
                    PaieErreursPage.ShowModal("Exportation xml données salarié et heures pour les DSN mensuelles", errorReportPeriode, 
                       new UbiError.SeverityEnum[] { UbiError.SeverityEnum.Information }, dlg,"Rapport de génération...");
                }
            }
        }
        #endregion
    }
}
