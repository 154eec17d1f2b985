/*
 * Edits the settings of a DSN regularisation as the first page of a wizard and writes every change
 * straight into the shared handler's Parametres object. OnLoad seeds the period pickers and the
 * rubric list from those parameters, and the ValueChanged handlers wired in the designer copy each
 * edit back. PageEnter locks the rubric and declaration period when AlreadyCreate is set. IsValid
 * then checks the parameters, not the controls, before the wizard moves on to the page named by
 * NextPageName.
 */
using System;
using System.Linq;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Janus.Windows.CalendarCombo;
using Janus.Windows.GridEX.EditControls;
using System.Diagnostics;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal partial class DSNAssistantRegularisationParametre : PaieUserControl, IPaieNamedWizardPage
    {
        /// <summary>
        /// Shared with the other wizard pages; this page only writes its Parametres, and the next
        /// page reads them.
        /// </summary>
        private readonly CreationDSNRegularisationsParametresHandler _handler;
        private const string _urlTutorielRegularisation = "https://aide.example/tutoriels";
        private IPaieMainManager _mainManager { get; set; }

        /// <summary>
        /// Passes null for both the manager and the handler, yet OnLoad and IsValid dereference
        /// both, so a page that is shown needs the two-argument constructor.
        /// </summary>
        public DSNAssistantRegularisationParametre()
            : this(null, null)
        {
        }

        public DSNAssistantRegularisationParametre(IPaieMainManager mainManager, CreationDSNRegularisationsParametresHandler handler)
        {
            InitializeComponent();
            this._handler = handler;
            _mainManager = mainManager;
        }

        /// <summary>
        /// An existing declaration period wins and is locked; otherwise the first day of the
        /// previous month is used, so a run on 15 March proposes 1 February. Assigning Value
        /// triggers _dpPeriodeDSN_ValueChanged when the value changes, which stores it back into
        /// Parametres.
        /// </summary>
        private void InitDatePeriode()
        {
            if (_handler.Parametres.PeriodeDeclaration != null)
            {
                _dpPeriodeDSN.Value = new DateTime(_handler.Parametres.PeriodeDeclaration.Year, _handler.Parametres.PeriodeDeclaration.Month, _handler.Parametres.PeriodeDeclaration.Day);
                _dpPeriodeDSN.Enabled = false;
            }
            else
            {
                DateTime dateForDsn = DateTime.Today.AddMonths(-1);
                _dpPeriodeDSN.Value = new DateTime(dateForDsn.Year, dateForDsn.Month, 1);
            }
            
            // The start and end pickers simply mirror whatever dates the handler already holds.
            _cbDateDebut.Value = _handler.Parametres.DateDebutPeriode.ToDateTime();
            _cbDateFin.Value = _handler.Parametres.DateFinPeriode.ToDateTime();
        }

        private void InitLinkTutorielRegularisations()
        {
            _lkLabelTutorielRegularisation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._lkLabelTutorielRegularisation_LinkClicked);
            // Only the DLS style overrides the link colour; otherwise the designer colour stays.
            if (CstDesign.StyleDLS)
            {
                _lkLabelTutorielRegularisation.LinkColor = CstColors.DLS_Down_VertTresFonce;
            }
            // The target address travels in LinkData, and the click handler reads it back from
            // there.
            _lkLabelTutorielRegularisation.Links.Add(new System.Windows.Forms.LinkLabel.Link { LinkData = _urlTutorielRegularisation });
        }

        private void InitCBListeRubriquesDSN(PaieCBListe cb)
        {
            // Keeps only the calculations whose Code contains one of the three listed block codes;
            // the list is fetched once at load.
            var lstRubriqueReglonger = _mainManager.DeclarationDSNManager.GetAllCalculDSNs().ToList().FindAll(
                delegate (ICalculDSN calcul) { return calcul.Code.Contains("S21.G00.78") || calcul.Code.Contains("S21.G00.79") || calcul.Code.Contains("S21.G00.81"); });

            cb.DataSource = lstRubriqueReglonger;

            //Conf CB
            cb.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            // Binding on Code makes the text assigned below select the matching calculation.
            cb.ValueMember = "Code";
            
            cb.DropDownList.Columns.Add("Code");
            cb.DropDownList.Columns["Code"].Width = 150;
            
            cb.DropDownList.Columns.Add("Libelle");
            cb.DropDownList.Columns["Libelle"].Width = 200;

            _tbLibelleRubriqueDSN.ProprieteAssociee = "Libelle";
            _tbLibelleRubriqueDSN.Visible = true;


            // A preset rubric code is shown and locked so it cannot be changed.
            if (_handler.Parametres.CodeRubriqueDSN != null)
            {
                cb.Text = _handler.Parametres.CodeRubriqueDSN;
                cb.Enabled = false;
            }

        }

        void _lkLabelTutorielRegularisation_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens the address with the shell's default handler.
            Process.Start(e.Link.LinkData as string);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first, then the dates, then the rubric list, then the link.
            base.OnLoad(e);
            InitDatePeriode();
            InitCBListeRubriquesDSN(_cbRubriqueDSN);
            InitLinkTutorielRegularisations();
        }

        #region Implémentation des Wizard Pages

        public string PageName
        {
            get { return "DSNAssistantRegularisationParametre"; }
        }

        public string NextPageName
        {
            get { return "DSNAssistantRegularisationRubriqueVariable"; }
        }

        /// <summary>
        /// Writes Enabled on the same two controls that the load step may already have locked, so
        /// whichever of the two runs last decides their state.
        /// </summary>
        public void PageEnter(bool forwardDirection)
        {
            //on défini le controle en fonction de si on est dans une régul d'une régul
            _cbRubriqueDSN.Enabled = !_handler.Parametres.AlreadyCreate;
            _dpPeriodeDSN.Enabled = !_handler.Parametres.AlreadyCreate;
        }

        public void PageLeave(bool forwardDirection)
        {
        }

        public void DoReset()
        {
        }

        /// <summary>
        /// This page starts the wizard and cannot finish it, so only Next and Cancel are offered.
        /// </summary>
        public bool AllowsPrevious()
        {
            return false;
        }

        public bool AllowsFinish()
        {
            return false;
        }

        public bool AllowsNext()
        {
            return true;
        }

        public bool AllowsCancel()
        {
            return true;
        }

        public bool IsValid()
        {
            // A missing bound, or a start later than the end (such as 10 March to 5 March), stops
            // the wizard with a warning.
            if (_handler.Parametres.DateDebutPeriode == null ||
                _handler.Parametres.DateFinPeriode == null ||
                _handler.Parametres.DateDebutPeriode > _handler.Parametres.DateFinPeriode)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "La période à régulariser est incorrecte.");
                return false;
            }

            // Rubric checks are skipped when the parameters are already created, matching the
            // locked controls.
            if (!_handler.Parametres.AlreadyCreate)
            {
                if (string.IsNullOrEmpty(_handler.Parametres.RubriqueAReguler))
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "Vous devez sélectionner une rubrique à régulariser.");
                    return false;
                }

                // A duplicate is detected through the calculation's InstanceId combined with the
                // declaration period; an unknown code is let through.
                ICalculDonnee calculDonnee = _mainManager.DeclarationsManager.GetCalculDonneeBySK(_handler.Parametres.RubriqueAReguler);
                if (calculDonnee != null &&
                    null != _mainManager.DeclarationsManager.GetCalculDonneeRegularisationBySK(
                            calculDonnee.InstanceId,
                            _handler.Parametres.PeriodeDeclaration))
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(PaieParentForm, "Une régularisation sur " + _handler.Parametres.RubriqueAReguler +
                                                                                 " existe déjà pour la même période de régularisation.");
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Event Region

        private void _cbRubriqueDSN_ValueChanged(object sender, EventArgs e)
        {
            // Nothing is recorded until an item is actually selected, so clearing the list keeps
            // the previous rubric in Parametres.
            var control = (PaieCBListe)sender;
            if (control != null && control.SelectedItem != null)
            {

                (sender as PaieCBListe)?.MajTextBoxAssociees();
                // The code and the instance id are taken from the same selected calculation, so
                // the two stay consistent.
                _handler.Parametres.RubriqueAReguler = ((ICalculDSN)control.SelectedItem).Code;
                _handler.Parametres.IdCalculDSN = ((ICalculDSN)control.SelectedItem).InstanceId;
            }
        }

        private void _dpPeriodeDSN_ValueChanged(object sender, EventArgs e)
        {
            // The month picker's raw value is wrapped in a UbiDate, unlike the two range pickers,
            // which use ValueAsUbiDate.
            _handler.Parametres.PeriodeDeclaration = new UbiDate(((PaieCBDate)sender).Value);
        }

        private void _cbDateDebut_ValueChanged(object sender, EventArgs e)
        {
            // IsValid later compares this value with DateFinPeriode.
            _handler.Parametres.DateDebutPeriode = ((PaieCBDate)sender).ValueAsUbiDate;
        }

        private void _cbDateFin_ValueChanged(object sender, EventArgs e)
        {
            _handler.Parametres.DateFinPeriode = ((PaieCBDate)sender).ValueAsUbiDate;
        }
        #endregion

    }
}
