/*
 * Binds a payroll sick-leave page to the salary certificate held by DSIJPaieManager and enables or
 * disables its inputs from that data. LoadDataSources chains the binding sources from the employee
 * context to the work stoppage and its return-to-work record, and binds the child and subrogation
 * sources directly. The constructor attaches handlers that all run _synchronizeInfos once a
 * control has loaded or one of the two driving checkboxes has pushed its value. That method reads
 * the model rather than the controls, so it reflects the latest committed value.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using AlteTra.Velnefen;
using AlteTra.Desktop.Forms.DSIJ.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
    internal partial class FicheDSIJ_Arret_Maladie : DSIJFicheControl
    {
        public override string Titre => "Arrêt";

        public override void LoadDataSources()
        {
            _cbSituationArret.LoadDataSource(DSIJPaieManager, AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Table.StatutActivite);

            // The root DataSource must be assigned before the SetDataMember calls below, because
            // each child source resolves its member against it.
            BindingSource.DataSource = DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie;
            _linkActivite.SetDataMember(BindingSource, "Activite");
            _linkArret.SetDataMember(BindingSource, "ArretDeTravail");
            // _linkReprise is chained to _linkArret, not to BindingSource, so it follows whichever
            // stoppage record _linkArret currently points at.
            _linkReprise.SetDataMember(_linkArret, "ReprisedActivite");

            _linkEnfant.DataSource = DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Enfant.Pphysique;
            _linkSubrogation.DataSource = DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire;

            // The maternity and paternity rows are shown only when the stoppage type equals their
            // own value. Visibility is computed here only once, and the type combo is disabled
            // after load, so it does not change while the page is open.
            _pnLigneFormulaireMaternite.Visible = DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.ArretDeTravail.UI_TypeArret == TypeArretDSIJ.AttestationSalaireMaternite;
            _pnLigneFormulairePaternite.Visible = DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.ArretDeTravail.UI_TypeArret == TypeArretDSIJ.AttestationSalairePaternite;

            // Highlights the return-to-work section only when creating a declaration whose stored
            // status is A_telecharger.
            if (DSIJPaieManager.AttestationDeSalaireManager.TypeAction == TypeActionDSIJ.Creation && DSIJPaieManager.DSIJStockee.Statut == StatutDSIJ.A_telecharger)
                _panelReprise.PnContenu.BackColor = CstColors.Sage_LightPurple;

        }

        public FicheDSIJ_Arret_Maladie()
            : base()
        {
            // Must run before the subscriptions below, since those controls are created by
            // InitializeComponent.
            InitializeComponent();

            _ckNonRepris.BindingComplete += _ckNonRepris_BindingComplete;
            _ckDemandeSubrogation.BindingComplete += _ckDemandeSubrogation_BindingComplete;
            _cbTypeArret.AfterLoad += _cbTypeArret_AfterLoad;
            _ckNonRepris.AfterLoad += _ckNonRepris_AfterLoad;
            _dtDateReprise.AfterLoad += _dtDateReprise_AfterLoad;
            _ckMotifMedical.AfterLoad += _ckMotifMedical_AfterLoad;
            _ckRaisonPersonnelle.AfterLoad += _ckRaisonPersonnelle_AfterLoad;
            _ckDemandeSubrogation.AfterLoad += _ckDemandeSubrogation_AfterLoad;
            _dtDebutSubrogation.AfterLoad += _dtDebutSubrogation_AfterLoad;
            _dtFinSubrogation.AfterLoad += _dtFinSubrogation_AfterLoad;
        }

        /// <summary>
        /// Meme gérés sur les controles de la grille, on ne peut pas imaginer
        /// qu'une subrogation soit autorisée sans que les propriétés soient accessibles
        /// </summary>
        private void _synchronizeInfos()
        {
            _ckNonRepris.Enabled = !BindingSource.IsReadOnlyMode && DSIJPaieManager.AttestationDeSalaireManager.TypeAction != TypeActionDSIJ.Creation;
            _dtDateReprise.Enabled = !BindingSource.IsReadOnlyMode && !DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.ArretDeTravail.ReprisedActivite.UI_NonRepris;
            _ckMotifMedical.Enabled = !BindingSource.IsReadOnlyMode && !DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.ArretDeTravail.ReprisedActivite.UI_NonRepris;
            _ckRaisonPersonnelle.Enabled = !BindingSource.IsReadOnlyMode && !DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.ArretDeTravail.ReprisedActivite.UI_NonRepris;

            _ckDemandeSubrogation.Enabled = !BindingSource.IsReadOnlyMode && DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_DemandeSubrogationAutorisee;
            _dtDebutSubrogation.Enabled = !BindingSource.IsReadOnlyMode && DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_DemandeSubrogation;
            _dtFinSubrogation.Enabled = !BindingSource.IsReadOnlyMode && DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_DemandeSubrogation;
            _btIBAN.Enabled = !BindingSource.IsReadOnlyMode && DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_DemandeSubrogation;
        }

        /// <summary>
        /// Runs after the checkbox value has been written to the model, so the dates and the IBAN
        /// button pick up the new UI_DemandeSubrogation state.
        /// </summary>
        private void _ckDemandeSubrogation_BindingComplete(object sender, EventArgs e)
        {
            _synchronizeInfos();
        }

        private void _ckNonRepris_BindingComplete(object sender, EventArgs e)
        {
            _synchronizeInfos();
        }

        private void _cbTypeArret_AfterLoad(object sender, EventArgs e)
        {
            // The stoppage type is shown but never editable on this page.
            _cbTypeArret.Enabled = false;
        }

        private void _ckNonRepris_AfterLoad(object sender, EventArgs e)
        {
            _synchronizeInfos();
        }

        private void _dtDateReprise_AfterLoad(object sender, EventArgs e)
        {
            _synchronizeInfos();
        }

        private void _ckMotifMedical_AfterLoad(object sender, EventArgs e)
        {
            _synchronizeInfos();
        }

        private void _ckRaisonPersonnelle_AfterLoad(object sender, EventArgs e)
        {
            _synchronizeInfos();
        }

        private void _ckDemandeSubrogation_AfterLoad(object sender, EventArgs e)
        {
            _synchronizeInfos();
        }

        private void _dtDebutSubrogation_AfterLoad(object sender, EventArgs e)
        {
            _synchronizeInfos();
        }

        private void _dtFinSubrogation_AfterLoad(object sender, EventArgs e)
        {
            _synchronizeInfos();
        }

        private void _btIBAN_Click(object sender, EventArgs e)
        {
            // The IBAN dialog is modal and is disposed when it closes. It is initialised with the
            // manager before being shown.
            using (DSIJSaisieIBAN ibanSaisie = new DSIJSaisieIBAN(PaieParentForm))
            {
                ibanSaisie.DSIJSaisieIBAN_Init(DSIJPaieManager);
                ibanSaisie.ShowDialog();
            }
        }

    }
}
