/*
 * Lets the user tick several employees in a grid and record, for each one, the same period of
 * unemployment without contract break for DSN declarations. The constructor loads the technical
 * spec XMLs, clears the dates, builds the grid columns and fills the grid with employees filtered
 * by confidentiality rights. OnLoad marks four date fields as mandatory. BtOK_Click checks that
 * rows are ticked and those dates are set, then creates one record per ticked employee inside a
 * single transaction. Any validation or commit error keeps the dialog open by setting DialogResult
 * to None.
 */
using System.Collections.Generic;
using Janus.Windows.GridEX;
using AlteTra.Velnefen.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using DSNPaieHelper = AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaieHelper;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal class SignalMultiChomageDSN_Fiche : PaieFicheModale
    {
        /// <summary>
        /// Grid row type holding just what the list shows, plus the instance id that BtOK_Click
        /// uses to fetch the real employee with GetSalarieByPK.
        /// </summary>
        protected class SalariePourSelection
        {
            public System.Guid InstanceIdSalarie { get; }
            public string Code { get; }
            public string Nom { get; }
            public string Prenom { get; }

            public SalariePourSelection(
                System.Guid instanceId,
                string code,
                string nom,
                string prenom)
            {
                InstanceIdSalarie = instanceId;
                Code = code;
                Nom = nom;
                Prenom = prenom;
            }
        }

        private System.ComponentModel.IContainer components;
        private PaieCollapsiblePanel _panelIdentification;
        private PaiePanelNew _panelSaisiesIdentification;
        private PaieGrille _gridListeSalaries;
        private PaieCBDate _dtDateValidite;
        private PaiePanelNew _panelLabelsIdentification;
        private PaieLabelNew _lbDateValidite;
        private PaieLabelNew _lbSalarie;
        private PaieCollapsiblePanel _panelChomage;
        private PaieCBDate _dtDateDernierJourTravaille;
        private PaieCBDate _dtDateReprisePrevue;
        private PaieCBDate _dtDateFin;
        private PaieCBDate _dtDateDebut;
        private PaiePanelNew _pnStatut;
        private PaieCheckBox _ckANePasSignaler;
        private PaiePanelNew _pnLabelsChomage;
        private PaieLabelNew _lbDernierJourTravaille;
        private PaieLabelNew _lbDateReprisePrevue;
        private PaieLabelNew _lbDateFin;
        private PaieLabelNew _lbDateDebut;

        /// <summary>
        /// Expression-bodied, so each read calls GetTypeDeclarationConfidentialite again rather
        /// than caching a value.
        /// </summary>
        private TypeDeclarationConfidentialite _confidentialiteDSNMensuelle =>
            PaieConfidentialite.GetTypeDeclarationConfidentialite(
                PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle);

        private TypeDeclarationConfidentialite _confidentialiteDSNEvenementielle =>
            PaieConfidentialite.GetTypeDeclarationConfidentialite(
                PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNEvenementielle);

        /// <summary>
        /// Delegates to the public constructor with a null owner.
        /// </summary>
        private SignalMultiChomageDSN_Fiche()
            : this(null)
        {
        }

        public SignalMultiChomageDSN_Fiche(PaieForm owner)
            : base(PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();

            Title = "DSN";
            Titre = "Chômage sans rupture de contrat";
            // The DSNCahierTechnique instance is not stored. The call runs for what LectureXMLs
            // loads, with the spec version taken from CurrentPaieMainManager.
            new DSNCahierTechnique(DSNPaieHelper.GetVersionCahierFromPaieMainManager(CurrentPaieMainManager)).LectureXMLs();

            // Controls are reset before the grid is built and filled.
            _initControls();
            _initListeSalaries();
        }

        private void _initControls()
        {
            // All five dates start null. Null is a legal state here, since each picker offers an
            // "Aucune" button, and BtOK_Click tests four of them for null.
            _dtDateDebut.ValueAsUbiDate = null;
            _dtDateFin.ValueAsUbiDate = null;
            _dtDateReprisePrevue.ValueAsUbiDate = null;
            _dtDateDernierJourTravaille.ValueAsUbiDate = null;
            _dtDateValidite.ValueAsUbiDate = null;
        }

        private void _initListeSalaries()
        {
            // Columns must exist before DataSource is set. The selector column is added afterwards
            // and provides the check boxes that GetCheckedRows reads.
            var colonnes = new ListeColonnesSalariesEnSaisieMultiple();
            foreach (var infoColonne in colonnes)
            {
                _gridListeSalaries.ColumnAdd(infoColonne);
            }

            _gridListeSalaries.DataSource = _remplitListeSalaries();
            _gridListeSalaries.AddSelectorColumn();
        }

        /// <summary>
        /// Closing is never vetoed by this page.
        /// </summary>
        public override bool AllowClose()
        {
            return true;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // Each mandatory message is built from its label's text. The end date is left
            // optional, which matches BtOK_Click, which does not test _dtDateFin.
            _dtDateValidite.SetIsMandatory(PaieErrorMessageProvider.ChampObligatoire(_lbDateValidite.Text));
            _dtDateDebut.SetIsMandatory(PaieErrorMessageProvider.ChampObligatoire(_lbDateDebut.Text));
            _dtDateDernierJourTravaille.SetIsMandatory(PaieErrorMessageProvider.ChampObligatoire(_lbDernierJourTravaille.Text));
            _dtDateReprisePrevue.SetIsMandatory(PaieErrorMessageProvider.ChampObligatoire(_lbDateReprisePrevue.Text));

            base.OnLoad(e);
        }

        /// <summary>
        /// Returns false after showing the message and setting DialogResult to None, so the OK
        /// click does not close the modal. For example, an empty start date shows "Vous devez
        /// saisir une date de début de la période." and the caller stops.
        /// </summary>
        private bool _testDate(PaieCBDate date, string messageErreur)
        {
            if (date.ValueAsUbiDate == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(this, messageErreur);
                DialogResult = System.Windows.Forms.DialogResult.None;
                return false;
            }

            return true;
        }

        private void BtOK_Click(System.Object sender, System.EventArgs e)
        {
            var errors = new UbiErrorContainer();

            // With no ticked rows, the else branch shows an error and the dialog stays open.
            if (_gridListeSalaries.GetCheckedRows().Length != 0)
            {
                // Checks run in this order and stop at the first missing date, so one click
                // reports at most one date error.
                if (!_testDate(_dtDateDebut, "Vous devez saisir une date de début de la période."))
                {
                    return;
                }

                if (!_testDate(_dtDateDernierJourTravaille, "Vous devez saisir une date de dernier jour travaillé."))
                {
                    return;
                }

                if (!_testDate(_dtDateReprisePrevue, "Vous devez saisir une date de reprise prévue."))
                {
                    return;
                }

                if (!_testDate(_dtDateValidite, "Vous devez saisir une date de validité."))
                {
                    return;
                }

                // Every record is created inside this scope, and Commit is called once after the
                // loop, with failures collected into errors.
                using (var scope = new UbiTransactionScope(CurrentPaieMainManager))
                {
                    foreach (GridEXRow row in _gridListeSalaries.GetCheckedRows())
                    {
                        // Rows whose data is not a SalariePourSelection, or whose employee is no
                        // longer found by primary key, are skipped without any message.
                        var salarie = row.DataRow as SalariePourSelection;
                        if (salarie != null)
                        {
                            var salarieObjet = CurrentPaieMainManager.SalariesManager.GetSalarieByPK(salarie.InstanceIdSalarie);

                            if (salarieObjet != null)
                            {
                                // Each ticked employee gets a new record filled with the same form
                                // values. DateFin may be null here.
                                var signalChomage = CurrentPaieMainManager.DeclarationDSNManager.CreateSalarieChomageSansRuptureDSN();
                                signalChomage.DateDebut = _dtDateDebut.ValueAsUbiDate;
                                signalChomage.DateFin = _dtDateFin.ValueAsUbiDate;
                                signalChomage.DateValidite = _dtDateValidite.ValueAsUbiDate;
                                signalChomage.DernierJourTravaille = _dtDateDernierJourTravaille.ValueAsUbiDate;
                                signalChomage.DateReprisePrevue = _dtDateReprisePrevue.ValueAsUbiDate;
                                signalChomage.NePasSignaler = _ckANePasSignaler.Checked;

                                // The record is linked through the employee's DADSU sub-record, so
                                // that sub-record is created when it is missing and tied back to
                                // the employee's InstanceId.
                                if (salarieObjet.SalarieDADSU == null)
                                {
                                    salarieObjet.SalarieDADSU = CurrentPaieMainManager.DeclarationDADSUManager.CreateSalarieDADSU();
                                    salarieObjet.SalarieDADSU.IdSalarie = salarieObjet.InstanceId;
                                }

                                signalChomage.IdSalarieDadsu = salarieObjet.SalarieDADSU.InstanceId;
                            }
                        }
                    }

                    scope.Commit(errors, true);
                }

                // Commit errors keep the dialog open and are listed in the errors page.
                if (errors.ErrorCount > 0)
                {
                    DialogResult = System.Windows.Forms.DialogResult.None;
                    PaieErreursPage.ShowErrors("Création des périodes de chômage", errors, this);
                    return;
                }
            }
            else
            {
                PaieMessageBoxHelper.PaieMessageBoxErreur(this, "Veuillez sélectionner au moins un salarié.");
                DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
        }

        /// <summary>
        ///   Renvoi la liste des salaries en filtrant éventuellement si la confidentialité empêche l'accès à certains salariés.
        /// </summary>
        private List<SalariePourSelection> _remplitListeSalaries()
        {
            // Filtering applies only when the monthly DSN right is denied and the event DSN
            // employee filter is on. For example, Autorise = false with FiltreSalariesActive =
            // false lists every employee. Autorise = false with the filter on keeps only codes
            // accepted by EstSalarieAutorise.
            var isConfidentiel = !_confidentialiteDSNMensuelle.Autorise && _confidentialiteDSNEvenementielle.FiltreSalariesActive;

            var salaries = new List<SalariePourSelection>();

            foreach (var salarie in CurrentPaieMainManager.SalariesManager.GetAllSalaries())
            {
                if (!isConfidentiel || _confidentialiteDSNEvenementielle.EstSalarieAutorise(salarie.Code))
                {
                    salaries.Add(new SalariePourSelection(salarie.InstanceId, salarie.Code, salarie.Nom, salarie.Prenom));
                }
            }

            return salaries;
        }

        /// <summary>
        /// Disposes the designer components container when it exists, then lets the base form
        /// dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The identification and unemployment panels are docked at the top, each
        /// with a label column docked left. The "A ne pas signaler" check box sits in a panel
        /// docked right. Every date picker accepts dates from 1900 to 2100.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SignalMultiChomageDSN_Fiche));
            var gridListeSalariesLayout = new GridEXLayout();
            _panelIdentification = new PaieCollapsiblePanel();
            _panelSaisiesIdentification = new PaiePanelNew();
            _gridListeSalaries = new PaieGrille();
            _dtDateValidite = new PaieCBDate();
            _panelLabelsIdentification = new PaiePanelNew();
            _lbDateValidite = new PaieLabelNew();
            _lbSalarie = new PaieLabelNew();
            _panelChomage = new PaieCollapsiblePanel();
            _dtDateDernierJourTravaille = new PaieCBDate();
            _dtDateReprisePrevue = new PaieCBDate();
            _dtDateFin = new PaieCBDate();
            _dtDateDebut = new PaieCBDate();
            _pnStatut = new PaiePanelNew();
            _ckANePasSignaler = new PaieCheckBox();
            _pnLabelsChomage = new PaiePanelNew();
            _lbDernierJourTravaille = new PaieLabelNew();
            _lbDateReprisePrevue = new PaieLabelNew();
            _lbDateFin = new PaieLabelNew();
            _lbDateDebut = new PaieLabelNew();
            PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)BindingSource).BeginInit();
            PnContenu.SuspendLayout();
            PnActions.SuspendLayout();
            _panelIdentification.PnContenu.SuspendLayout();
            _panelIdentification.SuspendLayout();
            _panelSaisiesIdentification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_gridListeSalaries).BeginInit();
            _panelLabelsIdentification.SuspendLayout();
            _panelChomage.PnContenu.SuspendLayout();
            _panelChomage.SuspendLayout();
            _pnStatut.SuspendLayout();
            _pnLabelsChomage.SuspendLayout();
            SuspendLayout();
            //
            // PnFicheContainer
            //
            PnFicheContainer.Controls.Add(_panelChomage);
            PnFicheContainer.Controls.Add(_panelIdentification);
            PnFicheContainer.Margin = new System.Windows.Forms.Padding(4);
            PnFicheContainer.Padding = new System.Windows.Forms.Padding(10, 10, 20, 19);
            PnFicheContainer.Size = new System.Drawing.Size(755, 378);
            //
            // BtOK
            //
            BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            BtOK.Click += new System.EventHandler(BtOK_Click);
            //
            // PnContenu
            //
            PnContenu.Margin = new System.Windows.Forms.Padding(4);
            PnContenu.Size = new System.Drawing.Size(775, 378);
            //
            // PnActions
            //
            PnActions.Location = new System.Drawing.Point(0, 378);
            PnActions.Margin = new System.Windows.Forms.Padding(5);
            PnActions.Size = new System.Drawing.Size(775, 50);
            //
            // _panelIdentification
            //
            _panelIdentification.Dock = System.Windows.Forms.DockStyle.Top;
            _panelIdentification.Location = new System.Drawing.Point(10, 10);
            _panelIdentification.Name = "_panelIdentification";
            _panelIdentification.PnContenu.Controls.Add(_panelSaisiesIdentification);
            _panelIdentification.PnContenu.Controls.Add(_panelLabelsIdentification);
            _panelIdentification.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            _panelIdentification.PnContenu.Location = new System.Drawing.Point(0, 30);
            _panelIdentification.PnContenu.Name = "Contenu";
            _panelIdentification.PnContenu.Size = new System.Drawing.Size(725, 180);
            _panelIdentification.Size = new System.Drawing.Size(725, 210);
            _panelIdentification.TabIndex = 1;
            _panelIdentification.Titre = "Identification";
            //
            // _panelSaisiesIdentification
            //
            _panelSaisiesIdentification.Controls.Add(_gridListeSalaries);
            _panelSaisiesIdentification.Controls.Add(_dtDateValidite);
            _panelSaisiesIdentification.Dock = System.Windows.Forms.DockStyle.Fill;
            _panelSaisiesIdentification.Location = new System.Drawing.Point(170, 0);
            _panelSaisiesIdentification.Name = "_panelSaisiesIdentification";
            _panelSaisiesIdentification.Size = new System.Drawing.Size(555, 180);
            _panelSaisiesIdentification.TabIndex = 1;
            //
            // _gridListeSalaries
            //
            _gridListeSalaries.AllowDrop = true;
            _gridListeSalaries.AllowEdit = InheritableBoolean.False;
            _gridListeSalaries.AutoFit = true;
            _gridListeSalaries.BuiltInTextsData = resources.GetString("_gridListeSalaries.BuiltInTextsData");
            _gridListeSalaries.CellToolTip = (CellToolTip)4;
            _gridListeSalaries.ColumnAutoResize = true;
            gridListeSalariesLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            _gridListeSalaries.DesignTimeLayout = gridListeSalariesLayout;
            _gridListeSalaries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _gridListeSalaries.Location = new System.Drawing.Point(6, 8);
            _gridListeSalaries.Name = "_gridListeSalaries";
            _gridListeSalaries.SelectionMode = (SelectionMode)2;
            _gridListeSalaries.Size = new System.Drawing.Size(542, 142);
            _gridListeSalaries.TabIndex = 0;
            //
            // _dtDateValidite
            //
            _dtDateValidite.DropDownCalendar.VisualStyle = (Janus.Windows.CalendarCombo.VisualStyle)4;
            _dtDateValidite.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _dtDateValidite.Location = new System.Drawing.Point(6, 156);
            _dtDateValidite.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            _dtDateValidite.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            _dtDateValidite.Name = "_dtDateValidite";
            _dtDateValidite.NullButtonText = "Aucune";
            _dtDateValidite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            _dtDateValidite.Size = new System.Drawing.Size(96, 20);
            _dtDateValidite.TabIndex = 1;
            _dtDateValidite.TodayButtonText = "Aujourd'hui";
            _dtDateValidite.VisualStyle = (Janus.Windows.CalendarCombo.VisualStyle)4;
            //
            // _panelLabelsIdentification
            //
            _panelLabelsIdentification.Controls.Add(_lbDateValidite);
            _panelLabelsIdentification.Controls.Add(_lbSalarie);
            _panelLabelsIdentification.Dock = System.Windows.Forms.DockStyle.Left;
            _panelLabelsIdentification.Location = new System.Drawing.Point(0, 0);
            _panelLabelsIdentification.Name = "_panelLabelsIdentification";
            _panelLabelsIdentification.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            _panelLabelsIdentification.Size = new System.Drawing.Size(170, 180);
            _panelLabelsIdentification.TabIndex = 0;
            //
            // _lbDateValidite
            //
            _lbDateValidite.AutoEllipsis = true;
            _lbDateValidite.CustomStyle = PaieLabelNew.PaieStyle.Label;
            _lbDateValidite.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbDateValidite.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbDateValidite.Location = new System.Drawing.Point(50, 159);
            _lbDateValidite.Name = "_lbDateValidite";
            _lbDateValidite.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            _lbDateValidite.Size = new System.Drawing.Size(114, 18);
            _lbDateValidite.TabIndex = 3;
            _lbDateValidite.Text = "Date de validité";
            //
            // _lbSalarie
            //
            _lbSalarie.AutoEllipsis = true;
            _lbSalarie.CustomStyle = PaieLabelNew.PaieStyle.Label;
            _lbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbSalarie.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbSalarie.Location = new System.Drawing.Point(82, 17);
            _lbSalarie.Name = "_lbSalarie";
            _lbSalarie.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            _lbSalarie.Size = new System.Drawing.Size(82, 14);
            _lbSalarie.TabIndex = 1;
            _lbSalarie.Text = "Salariés";
            //
            // _panelChomage
            //
            _panelChomage.Dock = System.Windows.Forms.DockStyle.Top;
            _panelChomage.Location = new System.Drawing.Point(10, 220);
            _panelChomage.Name = "_panelChomage";
            _panelChomage.PnContenu.Controls.Add(_dtDateDernierJourTravaille);
            _panelChomage.PnContenu.Controls.Add(_dtDateReprisePrevue);
            _panelChomage.PnContenu.Controls.Add(_dtDateFin);
            _panelChomage.PnContenu.Controls.Add(_dtDateDebut);
            _panelChomage.PnContenu.Controls.Add(_pnStatut);
            _panelChomage.PnContenu.Controls.Add(_pnLabelsChomage);
            _panelChomage.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            _panelChomage.PnContenu.Location = new System.Drawing.Point(0, 30);
            _panelChomage.PnContenu.Name = "Contenu";
            _panelChomage.PnContenu.Size = new System.Drawing.Size(725, 117);
            _panelChomage.Size = new System.Drawing.Size(725, 147);
            _panelChomage.TabIndex = 2;
            _panelChomage.Titre = "Chômage sans rupture de contrat de travail";
            //
            // _dtDateDernierJourTravaille
            //
            _dtDateDernierJourTravaille.DropDownCalendar.VisualStyle = (Janus.Windows.CalendarCombo.VisualStyle)4;
            _dtDateDernierJourTravaille.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _dtDateDernierJourTravaille.Location = new System.Drawing.Point(176, 60);
            _dtDateDernierJourTravaille.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            _dtDateDernierJourTravaille.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            _dtDateDernierJourTravaille.Name = "_dtDateDernierJourTravaille";
            _dtDateDernierJourTravaille.NullButtonText = "Aucune";
            _dtDateDernierJourTravaille.Size = new System.Drawing.Size(96, 20);
            _dtDateDernierJourTravaille.TabIndex = 2;
            _dtDateDernierJourTravaille.TodayButtonText = "Aujourd'hui";
            _dtDateDernierJourTravaille.VisualStyle = (Janus.Windows.CalendarCombo.VisualStyle)4;
            //
            // _dtDateReprisePrevue
            //
            _dtDateReprisePrevue.DropDownCalendar.VisualStyle = (Janus.Windows.CalendarCombo.VisualStyle)4;
            _dtDateReprisePrevue.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _dtDateReprisePrevue.Location = new System.Drawing.Point(176, 86);
            _dtDateReprisePrevue.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            _dtDateReprisePrevue.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            _dtDateReprisePrevue.Name = "_dtDateReprisePrevue";
            _dtDateReprisePrevue.NullButtonText = "Aucune";
            _dtDateReprisePrevue.Size = new System.Drawing.Size(96, 20);
            _dtDateReprisePrevue.TabIndex = 3;
            _dtDateReprisePrevue.TodayButtonText = "Aujourd'hui";
            _dtDateReprisePrevue.VisualStyle = (Janus.Windows.CalendarCombo.VisualStyle)4;
            //
            // _dtDateFin
            //
            _dtDateFin.DropDownCalendar.VisualStyle = (Janus.Windows.CalendarCombo.VisualStyle)4;
            _dtDateFin.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _dtDateFin.Location = new System.Drawing.Point(176, 34);
            _dtDateFin.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            _dtDateFin.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            _dtDateFin.Name = "_dtDateFin";
            _dtDateFin.NullButtonText = "Aucune";
            _dtDateFin.Size = new System.Drawing.Size(96, 20);
            _dtDateFin.TabIndex = 1;
            _dtDateFin.TodayButtonText = "Aujourd'hui";
            _dtDateFin.VisualStyle = (Janus.Windows.CalendarCombo.VisualStyle)4;
            //
            // _dtDateDebut
            //
            _dtDateDebut.DropDownCalendar.VisualStyle = (Janus.Windows.CalendarCombo.VisualStyle)4;
            _dtDateDebut.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _dtDateDebut.Location = new System.Drawing.Point(176, 8);
            _dtDateDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            _dtDateDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            _dtDateDebut.Name = "_dtDateDebut";
            _dtDateDebut.NullButtonText = "Aucune";
            _dtDateDebut.Size = new System.Drawing.Size(96, 20);
            _dtDateDebut.TabIndex = 0;
            _dtDateDebut.TodayButtonText = "Aujourd'hui";
            _dtDateDebut.VisualStyle = (Janus.Windows.CalendarCombo.VisualStyle)4;
            //
            // _pnStatut
            //
            _pnStatut.BackColor = System.Drawing.Color.Silver;
            _pnStatut.Controls.Add(_ckANePasSignaler);
            _pnStatut.Dock = System.Windows.Forms.DockStyle.Right;
            _pnStatut.Location = new System.Drawing.Point(571, 0);
            _pnStatut.Name = "_pnStatut";
            _pnStatut.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            _pnStatut.Size = new System.Drawing.Size(154, 117);
            _pnStatut.TabIndex = 46;
            //
            // _ckANePasSignaler
            //
            _ckANePasSignaler.AutoSize = true;
            _ckANePasSignaler.Font = new System.Drawing.Font("Tahoma", 9F);
            _ckANePasSignaler.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _ckANePasSignaler.Location = new System.Drawing.Point(11, 10);
            _ckANePasSignaler.Name = "_ckANePasSignaler";
            _ckANePasSignaler.Size = new System.Drawing.Size(118, 18);
            _ckANePasSignaler.TabIndex = 0;
            _ckANePasSignaler.Text = "A ne pas signaler";
            _ckANePasSignaler.UseVisualStyleBackColor = true;
            //
            // _pnLabelsChomage
            //
            _pnLabelsChomage.Controls.Add(_lbDernierJourTravaille);
            _pnLabelsChomage.Controls.Add(_lbDateReprisePrevue);
            _pnLabelsChomage.Controls.Add(_lbDateFin);
            _pnLabelsChomage.Controls.Add(_lbDateDebut);
            _pnLabelsChomage.Dock = System.Windows.Forms.DockStyle.Left;
            _pnLabelsChomage.Location = new System.Drawing.Point(0, 0);
            _pnLabelsChomage.Name = "_pnLabelsChomage";
            _pnLabelsChomage.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            _pnLabelsChomage.Size = new System.Drawing.Size(170, 117);
            _pnLabelsChomage.TabIndex = 44;
            //
            // _lbDernierJourTravaille
            //
            _lbDernierJourTravaille.AutoEllipsis = true;
            _lbDernierJourTravaille.CustomStyle = PaieLabelNew.PaieStyle.Label;
            _lbDernierJourTravaille.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbDernierJourTravaille.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbDernierJourTravaille.Location = new System.Drawing.Point(50, 62);
            _lbDernierJourTravaille.Name = "_lbDernierJourTravaille";
            _lbDernierJourTravaille.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            _lbDernierJourTravaille.Size = new System.Drawing.Size(115, 15);
            _lbDernierJourTravaille.TabIndex = 6;
            _lbDernierJourTravaille.Text = "Dernier jour travaillé";
            //
            // _lbDateReprisePrevue
            //
            _lbDateReprisePrevue.AutoEllipsis = true;
            _lbDateReprisePrevue.CustomStyle = PaieLabelNew.PaieStyle.Label;
            _lbDateReprisePrevue.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbDateReprisePrevue.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbDateReprisePrevue.Location = new System.Drawing.Point(12, 88);
            _lbDateReprisePrevue.Name = "_lbDateReprisePrevue";
            _lbDateReprisePrevue.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            _lbDateReprisePrevue.Size = new System.Drawing.Size(152, 18);
            _lbDateReprisePrevue.TabIndex = 4;
            _lbDateReprisePrevue.Text = "Date de reprise prévue";
            //
            // _lbDateFin
            //
            _lbDateFin.AutoEllipsis = true;
            _lbDateFin.CustomStyle = PaieLabelNew.PaieStyle.Label;
            _lbDateFin.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbDateFin.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbDateFin.Location = new System.Drawing.Point(50, 36);
            _lbDateFin.Name = "_lbDateFin";
            _lbDateFin.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            _lbDateFin.Size = new System.Drawing.Size(114, 18);
            _lbDateFin.TabIndex = 3;
            _lbDateFin.Text = "Date de fin";
            //
            // _lbDateDebut
            //
            _lbDateDebut.AutoEllipsis = true;
            _lbDateDebut.CustomStyle = PaieLabelNew.PaieStyle.Label;
            _lbDateDebut.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbDateDebut.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbDateDebut.Location = new System.Drawing.Point(50, 10);
            _lbDateDebut.Name = "_lbDateDebut";
            _lbDateDebut.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            _lbDateDebut.Size = new System.Drawing.Size(114, 18);
            _lbDateDebut.TabIndex = 2;
            _lbDateDebut.Text = "Date de début";
            //
            // SignalMultiChomageDSN_Fiche
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(775, 488);
            Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            Name = "SignalMultiChomageDSN_Fiche";
            Text = "SignalMultiChomageDSN_Fiche";
            PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)BindingSource).EndInit();
            PnContenu.ResumeLayout(false);
            PnActions.ResumeLayout(false);
            _panelIdentification.PnContenu.ResumeLayout(false);
            _panelIdentification.ResumeLayout(false);
            _panelSaisiesIdentification.ResumeLayout(false);
            _panelSaisiesIdentification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_gridListeSalaries).EndInit();
            _panelLabelsIdentification.ResumeLayout(false);
            _panelChomage.PnContenu.ResumeLayout(false);
            _panelChomage.PnContenu.PerformLayout();
            _panelChomage.ResumeLayout(false);
            _pnStatut.ResumeLayout(false);
            _pnStatut.PerformLayout();
            _pnLabelsChomage.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
