/*
 * Modal form for creating or editing an employer attestation declaration (message AED). On load it
 * fills the rupture-motive and notice-type lists from the DADSU technical tables and marks three
 * lists as mandatory. It then either adds a new declaration through the binding source or wraps
 * the given one in a fresh binding object. Picking an employee pre-fills the rupture and notice
 * fields from that employee's DADSU data. While the declaration is new, a change of contract end
 * date is copied into the last-day-worked-and-paid date. On save, required fields and date order
 * are checked, and a new declaration gets the next order number.
 */
using System;
using System.Windows.Forms;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Main;
using AlteTra.Velnefen.Main;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal partial class CreationDADSU_AED : PaieFicheModale
    {
        /// <summary>
        /// Null until OnLoad when the form is opened without a declaration, so IdDADSU can only be
        /// read after loading in that case.
        /// </summary>
        private IDADSU _dadsu;
        /// <summary>
        /// Notice-type table kept from _initTablesDADSU and passed to
        /// GetValeursPourInitialisationAED when pre-filling from an employee.
        /// </summary>
        private SxxTable TableTypePreavis;

        public Guid IdDADSU => _dadsu.InstanceId;

        private CreationDADSU_AED()
            : this(null, null) { }

        /// <summary>
        /// Cleared while OnLoad swaps the DataSource, so that any employee ValueChanged raised by
        /// the rebinding does not pre-fill; _initValeursAED is then called once explicitly.
        /// </summary>
        private bool _doInitValeursAED = true;

        public CreationDADSU_AED(PaieForm owner, IDADSU dadsu)
            : base(TypeFiche.EnregistrerAnnuler, owner)
        {
            InitializeComponent();

            _dadsu = dadsu;

            this.Text = "Attestation employeur";


            if (_dadsu == null)
            {
                Titre = "Nouvelle";
            }
            else
            {
                Titre = "Options";
            }

            _tbMessagePreavis.Text = "Si ce salarié a effectué plusieurs types de préavis, saisissez le 1er dans cette fiche et ajoutez les autres en saisie de la déclaration.";
            _cbSalarie.Confidentialite = PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.AED);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Tables must be loaded before base.OnLoad and before _initValeursAED, which needs
            // TableTypePreavis.
            _initTablesDADSU();
            _initZonesObligatoires();

            base.OnLoad(e);

            if (_dadsu == null)
            {
                // The new binding object's Transactable is the declaration itself; it is tagged as
                // AED before the norm is patched.
                _dadsu = (IDADSU)((DADSUBindingObject)BindingSource.AddNew()).Transactable;
                _dadsu.Message = MessageDADSU.AED;

                DADSUPaieHelper.PatchNormeAED(_dadsu, CurrentPaieMainManager);
            }
            else
            {
                // generation d'un nouveau business object pour maj du .totransactable
                DADSUBindingObject newBinding = new DADSUBindingObject();
                newBinding.SetBusinessObject(_dadsu);

                _doInitValeursAED = false;
                BindingSource.DataSource = newBinding;
                // An existing declaration keeps its employee, so the employee list is locked.
                _cbSalarie.Enabled = false;
                _doInitValeursAED = true;

                _initValeursAED();
            }
        }

        protected override bool SpecificCommitTransaction()
        {
            // Checks run in order; the first failure warns, moves focus to the field concerned and
            // returns false so nothing is saved. Example: start 10 March, last day 5 March,
            // contract end 31 March passes the contract-end check but fails the last-day check.
            if (_dadsu.IdSalarie == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Vous devez sélectionner un salarié.");
                _cbSalarie.Focus();
                return false;
            }

            if (_dadsu.DateDebut == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez saisir la date de début de déclaration.");
                _dpDateDebut.Focus();
                return false;
            }

            if (_dadsu.AEDDateFinContrat == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez saisir la date de fin de contrat.");
                _dpDateFinContrat.Focus();
                return false;
            }

            if (_dadsu.DateFin == null)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez saisir la date de dernier jour travaillé et payé.");
                _dpDJTP.Focus();
                return false;
            }

            if (_dadsu.DateDebut > _dadsu.AEDDateFinContrat)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "La date de début ne peut être supérieure à la date de fin de contrat.");
                _dpDateDebut.Focus();
                return false;
            }

            if (_dadsu.DateDebut > _dadsu.DateFin)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "La date de début ne peut être supérieure à la date de dernier jour travaillé et payé.");
                _dpDateDebut.Focus();
                return false;
            }

            if (_dadsu.DateFin > _dadsu.AEDDateFinContrat)
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "La date de dernier jour travaillé et payé ne peut être supérieure à la date de fin de contrat.");
                _dpDateFinContrat.Focus();
                return false;
            }

            // Only new declarations get an order number, and only once every check has passed.
            if (_dadsu.IsNew)
            {
                DADSUPaie_Old.SetNumeroOrdreSuivant(CurrentPaieMainManager, _dadsu);
            }

            return true;
        }

        private void _dpDateFinContrat_ValueChanged(object sender, EventArgs e)
        {
            // En création, on répercute la date de fin de contrat en DJTP
            if (_dadsu.IsNew)
            {
                // The last day follows the contract end only if it is empty or still equal to the
                // stored contract end. Example: if the last day was typed as 15 June while the
                // contract end is 30 June, moving the contract end does not overwrite it.
                if (_dadsu.DateFin == null || _dadsu.DateFin == _dadsu.AEDDateFinContrat)
                {
                    _dpDJTP.ValueAsUbiDate = _dpDateFinContrat.ValueAsUbiDate;
                }
            }
        }

        private void _cbSalarie_ValueChanged(object sender, EventArgs e)
        {
            _initValeursAED();
        }

        private void _initValeursAED()
        {
            if (!_doInitValeursAED)
            {
                return;
            }

            // Does nothing when no employee is selected or the employee has no DADSU data; the
            // declaration's last-day date, possibly null, is passed as the reference date.
            SalarieBindingObject bindingSalarie = _cbSalarie.SelectedItem as SalarieBindingObject;
            if (bindingSalarie != null)
            {
                var salarieDADSU = bindingSalarie.SalarieInstance.SalarieDADSU;
                if (salarieDADSU != null)
                {
                    RubriqueDonneeSalarie.ValeursInitialesAED valeursInitialisation = RubriqueDonneeSalarie.GetValeursPourInitialisationAED(salarieDADSU, CurrentPaieMainManager, _dadsu?.DateFin, TableTypePreavis);

                    // Lists are set through Text and dates through SetAndForceParse, so the
                    // controls hold the values and the bindings push them to the declaration.
                    _cbMotifRupture.Text = valeursInitialisation.MotifRupture;
                    _dpDateNotificationRupture.SetAndForceParse(valeursInitialisation.DateNotificationRupture);
                    _dpDateEngagementLicenciement.SetAndForceParse(valeursInitialisation.DateEngagementLicenciement);
                    _ckVersementIndemniteTransactionnelle.Checked = valeursInitialisation.VersementIndemniteTransactionnelle;

                    _cbTypePreavis.Text = valeursInitialisation.TypePreavis;
                    _dpDebutPreavis.SetAndForceParse(valeursInitialisation.DebutPreavis);
                    _dpFinPreavis.SetAndForceParse(valeursInitialisation.FinPreavis);
                }
            }
        }

        private void _initZonesObligatoires()
        {
            // Each mandatory message is built from the matching label's text.
            _cbSalarie.SetIsMandatory(PaieErrorMessageProvider.ChampObligatoire(_lbSalarie.Text));
            _cbMotifRupture.SetIsMandatory(PaieErrorMessageProvider.ChampObligatoire(_lbMotifRupture.Text));
            _cbTypePreavis.SetIsMandatory(PaieErrorMessageProvider.ChampObligatoire(_lbTypePreavis.Text));
        }

        // chargements des tables DADSU pour proposer les valeurs lors des saisies
        private void _initTablesDADSU()
        {
            // Starts null and is passed by reference to both list loaders; the table lookup below
            // dereferences it, so the loaders must leave it set.
            AlteTra.CalculsDADSU.Main.DADSUBase dadsu = null;

            _cbMotifRupture.InitFromDADSUCahierTechnique(ref dadsu, "S48.G55.00.001");
            _cbTypePreavis.InitFromDADSUCahierTechnique(ref dadsu, "S48.G55.05.001");

            TableTypePreavis = dadsu.GetTableByNumero("S48.G55.05.001");
        }
    }
}
