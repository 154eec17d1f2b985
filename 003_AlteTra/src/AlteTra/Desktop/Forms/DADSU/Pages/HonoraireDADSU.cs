/*
 * Edit sheet for one fee record, bound through BindingSource to a HonoraireDADSUBindingObject. The
 * constructor builds the designer controls and then registers eighteen amount text boxes, each
 * paired with its label, in lignesSaisies. Those boxes are then formatted as two-decimal fields of
 * at most 13 characters. Finally, the DSN date is hidden when the owner's owner is an
 * N4DS_SuiviDeclarations. On submit, BindingSource raises OnBeforeSubmit, and the handler cancels
 * if any registered box holds more text than its MaxLength allows.
 */
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static AlteTra.Desktop.Forms.Tools.PaieCBDate;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    /// <summary>
    /// Fiche d'édition en base des Honoraires.
    /// </summary>
    internal class HonoraireDADSU : PaieFicheFromListe
    {
        #region Déclarations

        private PaieLabel _lbEtablissement;
        private PaieLabel _lbBeneficiaire;
        private PaieLabel _lbDate;
        private PaieLabel _lbDateDSN;
        private PaieCBDate _dateDateTimePicker;
        /// <summary>
        /// Shows month and year ("MMMM yyyy") bound to DateDeclaration; UpdateDesign hides it
        /// together with _lbDateDSN in the details context.
        /// </summary>
        private PaieCBDate _dateDateDSNTimePicker;
        private PaieCBListe _cbEtablissement;
        private PaieCBListe _cbBeneficiaire;
        private PaieCollapsiblePanel _collapsibleInfoPanel;
        private PaieCollapsiblePanel _collapsibleAmountsPanel;
        private GroupBox _gbTVADroitsAuteur;
        private PaieLabel _lbTVADroitsAuteur;
        private PaieTextBox _tbTVADroitsAuteur;
        private GroupBox _gbModalitesPriseEnChargeIndemnites;
        private PaieTextBox _tbAllocations;
        private PaieLabel _lbAllocations;
        private PaieLabel _lbRemboursement;
        private PaieTextBox _tbRemboursement;
        private PaieLabel _lbPriseEnCharge;
        private PaieTextBox _tbPriseEnCharge;
        private GroupBox _gbMontantsHonoraires;
        private PaieLabel _lbRetenueImpotsRevenu;
        private PaieLabel _lbHonorairesVacations;
        private PaieTextBox _tbRetenueImpotsRevenu;
        private PaieTextBox _tbHonorairesVacations;
        private PaieLabel _lbCommission;
        private PaieTextBox _tbCommission;
        private PaieLabel _lbCourtages;
        private PaieTextBox _tbCourtages;
        private PaieLabel _lbRistournes;
        private PaieTextBox _tbRistournes;
        private PaieLabel _lbJetonsPresence;
        private PaieTextBox _tbJetonsPresence;
        private PaieLabel _lbDroitsAuteur;
        private PaieTextBox _tbDroitsAuteur;
        private PaieLabel _lbDroitsInventeur;
        private PaieTextBox _tbDroitsInventeur;
        private PaieLabel _lbAutresRemunerations;
        private PaieTextBox _tbAutresRemunerations;
        private GroupBox _gbAvantagesEnNature;
        private PaieTextBox _tbNourriture;
        private PaieLabel _lbNourriture;
        private PaieLabel _lbLogement;
        private PaieTextBox _tbLogement;
        private PaieLabel _lbVoiture;
        private PaieTextBox _tbVoiture;
        private PaieLabel _lbNouvellesTechno;
        private PaieTextBox _tbNouvellesTechno;
        private PaieLabel _lbAutreAvantage;
        private PaieTextBox _tbAutreAvantage;
        private PaieTextBox _tbLibelleEtablissement;
        private PaieTextBox _tbLibelleBeneficiaire;

        /// <summary>
        /// Character limit for each amount field, set as MaxLength and rechecked before submit; for
        /// example "1234567890.12" has 13 characters and fits, while one more digit does not.
        /// </summary>
        private const int TAILLE_MAX_CHAMP_EDIT = 13;
        #endregion

        #region Initialisation du composant

        /// <summary>
        /// Only the text boxes added here get amount formatting and the pre-submit length check;
        /// the dates, the combos and the two libellé boxes are left out. This must run after
        /// InitializeComponent, since the fields are null before it.
        /// </summary>
        private void StockeChampsGestionMontant()
        {
            this.lignesSaisies.Add(new LigneSaisie(this._tbHonorairesVacations, this._lbHonorairesVacations));
            this.lignesSaisies.Add(new LigneSaisie(this._tbCommission, this._lbCommission));
            this.lignesSaisies.Add(new LigneSaisie(this._tbCourtages, this._lbCourtages));
            this.lignesSaisies.Add(new LigneSaisie(this._tbRistournes, this._lbRistournes));
            this.lignesSaisies.Add(new LigneSaisie(this._tbJetonsPresence, this._lbJetonsPresence));
            this.lignesSaisies.Add(new LigneSaisie(this._tbDroitsAuteur, this._lbDroitsAuteur));
            this.lignesSaisies.Add(new LigneSaisie(this._tbDroitsInventeur, this._lbDroitsInventeur));
            this.lignesSaisies.Add(new LigneSaisie(this._tbAutresRemunerations, this._lbAutresRemunerations));
            this.lignesSaisies.Add(new LigneSaisie(this._tbRetenueImpotsRevenu, this._lbRetenueImpotsRevenu));
            this.lignesSaisies.Add(new LigneSaisie(this._tbNourriture, this._lbNourriture));
            this.lignesSaisies.Add(new LigneSaisie(this._tbLogement, this._lbLogement));
            this.lignesSaisies.Add(new LigneSaisie(this._tbVoiture, this._lbVoiture));
            this.lignesSaisies.Add(new LigneSaisie(this._tbNouvellesTechno, this._lbNouvellesTechno));
            this.lignesSaisies.Add(new LigneSaisie(this._tbAutreAvantage, this._lbAutreAvantage));
            this.lignesSaisies.Add(new LigneSaisie(this._tbAllocations, this._lbAllocations));
            this.lignesSaisies.Add(new LigneSaisie(this._tbRemboursement, this._lbRemboursement));
            this.lignesSaisies.Add(new LigneSaisie(this._tbPriseEnCharge, this._lbPriseEnCharge));
            this.lignesSaisies.Add(new LigneSaisie(this._tbTVADroitsAuteur, this._lbTVADroitsAuteur));

        }

        /// <summary>
        /// Must follow StockeChampsGestionMontant: on an empty list the loop formats nothing.
        /// </summary>
        private void FormateChampsSaisieMontant()
        {
            foreach (LigneSaisie ligne in this.lignesSaisies)
            {
                ligne.EditTextBox.MaxLength = TAILLE_MAX_CHAMP_EDIT;
                // With this format, a value of 1234.5 displays as "1234.50"; the 2 passed on the
                // next line matches those two decimals.
                ligne.EditTextBox.SetDecimalFormat("{0:0.00}");
                ligne.EditTextBox.SetDecimalProperties(2);
            }
        }

        /// <summary>
        /// The field initializer runs before the constructor body, so the list exists when
        /// StockeChampsGestionMontant fills it once; after that it is only read.
        /// </summary>
        private List<LigneSaisie> lignesSaisies = new List<LigneSaisie>();

        #endregion

        #region Constructeurs

        /// <summary>
        /// With a null owner, UpdateDesign finds Owner null and leaves the DSN date visible.
        /// </summary>
        public HonoraireDADSU() : this(null)
        {
        }

        public HonoraireDADSU(HonorairesDADSU owner) : base(owner)
        {
            InitializeComponent();

            // Reads the Title set to "Honoraire" inside InitializeComponent, so it has to stay
            // after that call.
            Titre = base.Title;

            Owner = owner;

            this.BindingSource.DataSourceType = typeof(HonoraireDADSUBindingObject);

            this.StockeChampsGestionMontant();
            this.FormateChampsSaisieMontant();

            UpdateDesign();
        }

        #endregion

        #region Updates

        // Update l'affichage des contrôles si le owner est une fiche détails
        private void UpdateDesign()
        {
            // True only when Owner and Owner.Owner are both non-null and the latter is an
            // N4DS_SuiviDeclarations; in every other case the designer visibility stays.
            var isInDetails = false;
            if (Owner != null && Owner.Owner != null)
            {
                isInDetails = Owner.Owner is N4DS_SuiviDeclarations;
            }

            if (isInDetails)
            {
                this._lbDateDSN.Visible = false;
                this._dateDateDSNTimePicker.Visible = false;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Returns false if any registered box's text is longer than its MaxLength. A line whose
        /// box, text or label is null is skipped, and an empty list gives true. The loop checks
        /// every line without stopping early, which does not change the result.
        /// </summary>
        private bool CheckCoherenceInformationsSaisies()
        {
            var isCoherent = true;
            foreach (LigneSaisie ligneSaisie in this.lignesSaisies)
            {
                if (ligneSaisie.EditTextBox != null &&
                    ligneSaisie.EditTextBox.Text != null &&
                    ligneSaisie.LabelTextBox != null &&
                    ligneSaisie.EditTextBox.Text.Length > ligneSaisie.EditTextBox.MaxLength)
                {
                    isCoherent = false;
                }

            }

            return isCoherent;
        }

        // Vérifie les informations remplies
        private void BindingSource_OnBeforeSubmit(object sender, CancelEventArgs e)
        {
            // Setting e.Cancel stops the submission; this handler shows no message.
            if (!this.CheckCoherenceInformationsSaisies())
            {
                e.Cancel = true;
                return;
            }
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Code généré par le Concepteur Windows Form

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer layout. Amount boxes bind Text to properties of the binding object. The pickers
        /// bind BindableValue to Date and DateDeclaration, and the combos bind Value to
        /// IdEtablissementDADSU and IdBeneficiaireDADSU. Each libellé box is tied to its combo
        /// through CbAssocie and shows that combo's RaisonSociale or Label. The pre-submit handler
        /// is also attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbEtablissement_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HonoraireDADSU));
            Janus.Windows.GridEX.GridEXLayout _cbBeneficiaire_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._lbBeneficiaire = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbEtablissement = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbDate = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbDateDSN = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._dateDateTimePicker = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._dateDateDSNTimePicker = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._cbEtablissement = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbBeneficiaire = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._collapsibleInfoPanel = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._tbLibelleEtablissement = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbLibelleBeneficiaire = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._collapsibleAmountsPanel = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._gbTVADroitsAuteur = new System.Windows.Forms.GroupBox();
            this._lbTVADroitsAuteur = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbTVADroitsAuteur = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._gbModalitesPriseEnChargeIndemnites = new System.Windows.Forms.GroupBox();
            this._tbAllocations = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbAllocations = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbRemboursement = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbRemboursement = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbPriseEnCharge = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbPriseEnCharge = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._gbMontantsHonoraires = new System.Windows.Forms.GroupBox();
            this._lbRetenueImpotsRevenu = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbHonorairesVacations = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbRetenueImpotsRevenu = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbHonorairesVacations = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbCommission = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbCommission = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbCourtages = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbCourtages = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbRistournes = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbRistournes = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbJetonsPresence = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbJetonsPresence = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbDroitsAuteur = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbDroitsAuteur = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbDroitsInventeur = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbDroitsInventeur = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbAutresRemunerations = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbAutresRemunerations = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._gbAvantagesEnNature = new System.Windows.Forms.GroupBox();
            this._tbNourriture = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbNourriture = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._lbLogement = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbLogement = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbVoiture = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbVoiture = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbNouvellesTechno = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbNouvellesTechno = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbAutreAvantage = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._tbAutreAvantage = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbBeneficiaire)).BeginInit();
            this._collapsibleInfoPanel.PnContenu.SuspendLayout();
            this._collapsibleInfoPanel.SuspendLayout();
            this._collapsibleAmountsPanel.PnContenu.SuspendLayout();
            this._collapsibleAmountsPanel.SuspendLayout();
            this._gbTVADroitsAuteur.SuspendLayout();
            this._gbModalitesPriseEnChargeIndemnites.SuspendLayout();
            this._gbMontantsHonoraires.SuspendLayout();
            this._gbAvantagesEnNature.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._collapsibleAmountsPanel);
            this.PnFicheContainer.Controls.Add(this._collapsibleInfoPanel);
            this.PnFicheContainer.Size = new System.Drawing.Size(588, 519);
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.HonoraireDADSUBindingObject);
            this.BindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.HonoraireDADSUBindingObject);
            this.BindingSource.OnBeforeSubmit += new Valdera.Winforms.Binding.UbiBindingSource.BeforeSubmitEventHandler(this.BindingSource_OnBeforeSubmit);
            // 
            // btOK
            // 
            this.BtOK.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this.BtOK.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(193)))));
            this.BtOK.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
            // 
            // PnContenu
            // 
            this.PnContenu.AutoScroll = true;
            this.PnContenu.Size = new System.Drawing.Size(608, 519);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 519);
            this.PnActions.Size = new System.Drawing.Size(608, 50);
            // 
            // _lbBeneficiaire
            // 
            this._lbBeneficiaire.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbBeneficiaire.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbBeneficiaire.Location = new System.Drawing.Point(6, 9);
            this._lbBeneficiaire.Name = "_lbBeneficiaire";
            this._lbBeneficiaire.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbBeneficiaire.Size = new System.Drawing.Size(82, 14);
            this._lbBeneficiaire.TabIndex = 0;
            this._lbBeneficiaire.Text = "Bénéficiaire";
            // 
            // _lbEtablissement
            // 
            this._lbEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEtablissement.Location = new System.Drawing.Point(6, 38);
            this._lbEtablissement.Name = "_lbEtablissement";
            this._lbEtablissement.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbEtablissement.Size = new System.Drawing.Size(82, 14);
            this._lbEtablissement.TabIndex = 2;
            this._lbEtablissement.Text = "Etablissement";
            // 
            // _lbDate
            // 
            this._lbDate.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDate.Location = new System.Drawing.Point(3, 66);
            this._lbDate.Name = "_lbDate";
            this._lbDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbDate.Size = new System.Drawing.Size(82, 14);
            this._lbDate.TabIndex = 4;
            this._lbDate.Text = "Date";
            // 
            // _lbDateDSN
            // 
            this._lbDateDSN.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateDSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateDSN.Location = new System.Drawing.Point(191, 66);
            this._lbDateDSN.Name = "_lbDateDSN";
            this._lbDateDSN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbDateDSN.Size = new System.Drawing.Size(82, 14);
            this._lbDateDSN.TabIndex = 4;
            this._lbDateDSN.Text = "Date de DSN";
            // 
            // _dateDateTimePicker
            // 
            this._dateDateTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "Date", true));
            this._dateDateTimePicker.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dateDateTimePicker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dateDateTimePicker.Location = new System.Drawing.Point(94, 63);
            this._dateDateTimePicker.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dateDateTimePicker.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dateDateTimePicker.Name = "_dateDateTimePicker";
            this._dateDateTimePicker.NullButtonText = "Aucune";
            this._dateDateTimePicker.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._dateDateTimePicker.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._dateDateTimePicker.Size = new System.Drawing.Size(96, 20);
            this._dateDateTimePicker.TabIndex = 5;
            this._dateDateTimePicker.TodayButtonText = "Aujourd\'hui";
            this._dateDateTimePicker.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _dateDateDSNTimePicker
            // 
            this._dateDateDSNTimePicker.CustomFormat = "MMMM yyyy";
            this._dateDateDSNTimePicker.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateDeclaration", true));
            this._dateDateDSNTimePicker.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
            this._dateDateDSNTimePicker.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dateDateDSNTimePicker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dateDateDSNTimePicker.Location = new System.Drawing.Point(281, 64);
            this._dateDateDSNTimePicker.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dateDateDSNTimePicker.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dateDateDSNTimePicker.Name = "_dateDateDSNTimePicker";
            this._dateDateDSNTimePicker.NullButtonText = "Aucune";
            this._dateDateDSNTimePicker.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._dateDateDSNTimePicker.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._dateDateDSNTimePicker.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
            this._dateDateDSNTimePicker.Size = new System.Drawing.Size(96, 20);
            this._dateDateDSNTimePicker.TabIndex = 6;
            this._dateDateDSNTimePicker.TodayButtonText = "Aujourd\'hui";
            this._dateDateDSNTimePicker.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _cbEtablissement
            // 
            this._cbEtablissement.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.EtablissementDADSU;
            this._cbEtablissement.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEtablissement.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdEtablissementDADSU", true));
            this._cbEtablissement.DataSourceExterne = null;
            _cbEtablissement_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissement_DesignTimeLayout.LayoutString");
            this._cbEtablissement.DesignTimeLayout = _cbEtablissement_DesignTimeLayout;
            this._cbEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissement.Location = new System.Drawing.Point(94, 33);
            this._cbEtablissement.Name = "_cbEtablissement";
            this._cbEtablissement.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbEtablissement.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbEtablissement.SelectedIndex = -1;
            this._cbEtablissement.SelectedItem = null;
            this._cbEtablissement.Size = new System.Drawing.Size(96, 22);
            this._cbEtablissement.TabIndex = 3;
            this._cbEtablissement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbBeneficiaire
            // 
            this._cbBeneficiaire.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Beneficiaire;
            this._cbBeneficiaire.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbBeneficiaire.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdBeneficiaireDADSU", true));
            this._cbBeneficiaire.DataSourceExterne = null;
            _cbBeneficiaire_DesignTimeLayout.LayoutString = resources.GetString("_cbBeneficiaire_DesignTimeLayout.LayoutString");
            this._cbBeneficiaire.DesignTimeLayout = _cbBeneficiaire_DesignTimeLayout;
            this._cbBeneficiaire.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbBeneficiaire.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbBeneficiaire.Location = new System.Drawing.Point(94, 5);
            this._cbBeneficiaire.Name = "_cbBeneficiaire";
            this._cbBeneficiaire.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbBeneficiaire.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbBeneficiaire.SelectedIndex = -1;
            this._cbBeneficiaire.SelectedItem = null;
            this._cbBeneficiaire.Size = new System.Drawing.Size(96, 22);
            this._cbBeneficiaire.TabIndex = 1;
            this._cbBeneficiaire.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _collapsibleInfoPanel
            // 
            this._collapsibleInfoPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._collapsibleInfoPanel.Location = new System.Drawing.Point(1, 1);
            this._collapsibleInfoPanel.Name = "_collapsibleInfoPanel";
            // 
            // _collapsibleInfoPanel.Contenu
            // 
            this._collapsibleInfoPanel.PnContenu.Controls.Add(this._tbLibelleEtablissement);
            this._collapsibleInfoPanel.PnContenu.Controls.Add(this._tbLibelleBeneficiaire);
            this._collapsibleInfoPanel.PnContenu.Controls.Add(this._cbBeneficiaire);
            this._collapsibleInfoPanel.PnContenu.Controls.Add(this._lbBeneficiaire);
            this._collapsibleInfoPanel.PnContenu.Controls.Add(this._dateDateTimePicker);
            this._collapsibleInfoPanel.PnContenu.Controls.Add(this._dateDateDSNTimePicker);
            this._collapsibleInfoPanel.PnContenu.Controls.Add(this._lbDate);
            this._collapsibleInfoPanel.PnContenu.Controls.Add(this._lbDateDSN);
            this._collapsibleInfoPanel.PnContenu.Controls.Add(this._cbEtablissement);
            this._collapsibleInfoPanel.PnContenu.Controls.Add(this._lbEtablissement);
            this._collapsibleInfoPanel.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._collapsibleInfoPanel.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._collapsibleInfoPanel.PnContenu.Name = "Contenu";
            this._collapsibleInfoPanel.PnContenu.Size = new System.Drawing.Size(585, 105);
            this._collapsibleInfoPanel.Size = new System.Drawing.Size(585, 135);
            this._collapsibleInfoPanel.TabIndex = 0;
            this._collapsibleInfoPanel.Titre = "Informations";
            // 
            // _tbLibelleEtablissement
            // 
            this._tbLibelleEtablissement.CbAssocie = this._cbEtablissement;
            this._tbLibelleEtablissement.DecimalKeepZero = false;
            this._tbLibelleEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLibelleEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLibelleEtablissement.Location = new System.Drawing.Point(196, 33);
            this._tbLibelleEtablissement.Name = "_tbLibelleEtablissement";
            this._tbLibelleEtablissement.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbLibelleEtablissement.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbLibelleEtablissement.ProprieteAssociee = "RaisonSociale";
            this._tbLibelleEtablissement.Size = new System.Drawing.Size(380, 22);
            this._tbLibelleEtablissement.TabIndex = 7;
            this._tbLibelleEtablissement.TbAssocie = null;
            this._tbLibelleEtablissement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbLibelleBeneficiaire
            // 
            this._tbLibelleBeneficiaire.CbAssocie = this._cbBeneficiaire;
            this._tbLibelleBeneficiaire.DecimalKeepZero = false;
            this._tbLibelleBeneficiaire.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLibelleBeneficiaire.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLibelleBeneficiaire.Location = new System.Drawing.Point(196, 5);
            this._tbLibelleBeneficiaire.Name = "_tbLibelleBeneficiaire";
            this._tbLibelleBeneficiaire.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbLibelleBeneficiaire.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbLibelleBeneficiaire.ProprieteAssociee = "Label";
            this._tbLibelleBeneficiaire.Size = new System.Drawing.Size(380, 22);
            this._tbLibelleBeneficiaire.TabIndex = 6;
            this._tbLibelleBeneficiaire.TbAssocie = null;
            this._tbLibelleBeneficiaire.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _collapsibleAmountsPanel
            // 
            this._collapsibleAmountsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._collapsibleAmountsPanel.Location = new System.Drawing.Point(1, 136);
            this._collapsibleAmountsPanel.Name = "_collapsibleAmountsPanel";
            // 
            // _collapsibleAmountsPanel.Contenu
            // 
            this._collapsibleAmountsPanel.PnContenu.Controls.Add(this._gbTVADroitsAuteur);
            this._collapsibleAmountsPanel.PnContenu.Controls.Add(this._gbModalitesPriseEnChargeIndemnites);
            this._collapsibleAmountsPanel.PnContenu.Controls.Add(this._gbMontantsHonoraires);
            this._collapsibleAmountsPanel.PnContenu.Controls.Add(this._gbAvantagesEnNature);
            this._collapsibleAmountsPanel.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._collapsibleAmountsPanel.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._collapsibleAmountsPanel.PnContenu.Name = "Contenu";
            this._collapsibleAmountsPanel.PnContenu.Size = new System.Drawing.Size(585, 351);
            this._collapsibleAmountsPanel.Size = new System.Drawing.Size(585, 381);
            this._collapsibleAmountsPanel.TabIndex = 1;
            this._collapsibleAmountsPanel.Titre = "Montants";
            // 
            // _gbTVADroitsAuteur
            // 
            this._gbTVADroitsAuteur.Controls.Add(this._lbTVADroitsAuteur);
            this._gbTVADroitsAuteur.Controls.Add(this._tbTVADroitsAuteur);
            this._gbTVADroitsAuteur.Location = new System.Drawing.Point(9, 291);
            this._gbTVADroitsAuteur.Name = "_gbTVADroitsAuteur";
            this._gbTVADroitsAuteur.Size = new System.Drawing.Size(280, 46);
            this._gbTVADroitsAuteur.TabIndex = 5;
            this._gbTVADroitsAuteur.TabStop = false;
            // 
            // _lbTVADroitsAuteur
            // 
            this._lbTVADroitsAuteur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTVADroitsAuteur.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbTVADroitsAuteur.Location = new System.Drawing.Point(6, 21);
            this._lbTVADroitsAuteur.Name = "_lbTVADroitsAuteur";
            this._lbTVADroitsAuteur.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbTVADroitsAuteur.Size = new System.Drawing.Size(150, 14);
            this._lbTVADroitsAuteur.TabIndex = 2;
            this._lbTVADroitsAuteur.Text = "TVA Droits d\'auteur";
            // 
            // _tbTVADroitsAuteur
            // 
            this._tbTVADroitsAuteur.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "TVADroitsAuteurs", true));
            this._tbTVADroitsAuteur.DecimalKeepZero = false;
            this._tbTVADroitsAuteur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbTVADroitsAuteur.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbTVADroitsAuteur.Location = new System.Drawing.Point(165, 16);
            this._tbTVADroitsAuteur.Name = "_tbTVADroitsAuteur";
            this._tbTVADroitsAuteur.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbTVADroitsAuteur.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbTVADroitsAuteur.Size = new System.Drawing.Size(100, 22);
            this._tbTVADroitsAuteur.TabIndex = 3;
            this._tbTVADroitsAuteur.TbAssocie = null;
            this._tbTVADroitsAuteur.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _gbModalitesPriseEnChargeIndemnites
            // 
            this._gbModalitesPriseEnChargeIndemnites.Controls.Add(this._tbAllocations);
            this._gbModalitesPriseEnChargeIndemnites.Controls.Add(this._lbAllocations);
            this._gbModalitesPriseEnChargeIndemnites.Controls.Add(this._lbRemboursement);
            this._gbModalitesPriseEnChargeIndemnites.Controls.Add(this._tbRemboursement);
            this._gbModalitesPriseEnChargeIndemnites.Controls.Add(this._lbPriseEnCharge);
            this._gbModalitesPriseEnChargeIndemnites.Controls.Add(this._tbPriseEnCharge);
            this._gbModalitesPriseEnChargeIndemnites.Location = new System.Drawing.Point(295, 198);
            this._gbModalitesPriseEnChargeIndemnites.Name = "_gbModalitesPriseEnChargeIndemnites";
            this._gbModalitesPriseEnChargeIndemnites.Size = new System.Drawing.Size(280, 139);
            this._gbModalitesPriseEnChargeIndemnites.TabIndex = 7;
            this._gbModalitesPriseEnChargeIndemnites.TabStop = false;
            this._gbModalitesPriseEnChargeIndemnites.Text = "Modalité de prise en charge des indemnités";
            // 
            // _tbAllocations
            // 
            this._tbAllocations.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "AllocationsForfaitaires", true));
            this._tbAllocations.DecimalKeepZero = false;
            this._tbAllocations.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbAllocations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbAllocations.Location = new System.Drawing.Point(163, 25);
            this._tbAllocations.Name = "_tbAllocations";
            this._tbAllocations.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbAllocations.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbAllocations.Size = new System.Drawing.Size(100, 22);
            this._tbAllocations.TabIndex = 30;
            this._tbAllocations.TbAssocie = null;
            this._tbAllocations.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbAllocations
            // 
            this._lbAllocations.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAllocations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbAllocations.Location = new System.Drawing.Point(6, 30);
            this._lbAllocations.Name = "_lbAllocations";
            this._lbAllocations.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbAllocations.Size = new System.Drawing.Size(152, 14);
            this._lbAllocations.TabIndex = 29;
            this._lbAllocations.Text = "Allocations forfaitaires";
            // 
            // _lbRemboursement
            // 
            this._lbRemboursement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbRemboursement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbRemboursement.Location = new System.Drawing.Point(6, 58);
            this._lbRemboursement.Name = "_lbRemboursement";
            this._lbRemboursement.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbRemboursement.Size = new System.Drawing.Size(152, 14);
            this._lbRemboursement.TabIndex = 31;
            this._lbRemboursement.Text = "Remboursement";
            // 
            // _tbRemboursement
            // 
            this._tbRemboursement.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "Remboursement", true));
            this._tbRemboursement.DecimalKeepZero = false;
            this._tbRemboursement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbRemboursement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbRemboursement.Location = new System.Drawing.Point(163, 53);
            this._tbRemboursement.Name = "_tbRemboursement";
            this._tbRemboursement.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbRemboursement.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbRemboursement.Size = new System.Drawing.Size(100, 22);
            this._tbRemboursement.TabIndex = 32;
            this._tbRemboursement.TbAssocie = null;
            this._tbRemboursement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbPriseEnCharge
            // 
            this._lbPriseEnCharge.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPriseEnCharge.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPriseEnCharge.Location = new System.Drawing.Point(6, 86);
            this._lbPriseEnCharge.Name = "_lbPriseEnCharge";
            this._lbPriseEnCharge.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbPriseEnCharge.Size = new System.Drawing.Size(152, 14);
            this._lbPriseEnCharge.TabIndex = 33;
            this._lbPriseEnCharge.Text = "Prise en charge employeur";
            // 
            // _tbPriseEnCharge
            // 
            this._tbPriseEnCharge.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "PriseEnChargeEmployeur", true));
            this._tbPriseEnCharge.DecimalKeepZero = false;
            this._tbPriseEnCharge.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbPriseEnCharge.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbPriseEnCharge.Location = new System.Drawing.Point(163, 81);
            this._tbPriseEnCharge.Name = "_tbPriseEnCharge";
            this._tbPriseEnCharge.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbPriseEnCharge.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbPriseEnCharge.Size = new System.Drawing.Size(100, 22);
            this._tbPriseEnCharge.TabIndex = 34;
            this._tbPriseEnCharge.TbAssocie = null;
            this._tbPriseEnCharge.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _gbMontantsHonoraires
            // 
            this._gbMontantsHonoraires.Controls.Add(this._lbRetenueImpotsRevenu);
            this._gbMontantsHonoraires.Controls.Add(this._lbHonorairesVacations);
            this._gbMontantsHonoraires.Controls.Add(this._tbRetenueImpotsRevenu);
            this._gbMontantsHonoraires.Controls.Add(this._tbHonorairesVacations);
            this._gbMontantsHonoraires.Controls.Add(this._lbCommission);
            this._gbMontantsHonoraires.Controls.Add(this._tbCommission);
            this._gbMontantsHonoraires.Controls.Add(this._lbCourtages);
            this._gbMontantsHonoraires.Controls.Add(this._tbCourtages);
            this._gbMontantsHonoraires.Controls.Add(this._lbRistournes);
            this._gbMontantsHonoraires.Controls.Add(this._tbRistournes);
            this._gbMontantsHonoraires.Controls.Add(this._lbJetonsPresence);
            this._gbMontantsHonoraires.Controls.Add(this._tbJetonsPresence);
            this._gbMontantsHonoraires.Controls.Add(this._lbDroitsAuteur);
            this._gbMontantsHonoraires.Controls.Add(this._tbDroitsAuteur);
            this._gbMontantsHonoraires.Controls.Add(this._lbDroitsInventeur);
            this._gbMontantsHonoraires.Controls.Add(this._tbDroitsInventeur);
            this._gbMontantsHonoraires.Controls.Add(this._lbAutresRemunerations);
            this._gbMontantsHonoraires.Controls.Add(this._tbAutresRemunerations);
            this._gbMontantsHonoraires.Location = new System.Drawing.Point(9, 13);
            this._gbMontantsHonoraires.Name = "_gbMontantsHonoraires";
            this._gbMontantsHonoraires.Size = new System.Drawing.Size(280, 272);
            this._gbMontantsHonoraires.TabIndex = 4;
            this._gbMontantsHonoraires.TabStop = false;
            this._gbMontantsHonoraires.Text = "Montant des honoraires";
            // 
            // _lbRetenueImpotsRevenu
            // 
            this._lbRetenueImpotsRevenu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbRetenueImpotsRevenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbRetenueImpotsRevenu.Location = new System.Drawing.Point(6, 246);
            this._lbRetenueImpotsRevenu.Name = "_lbRetenueImpotsRevenu";
            this._lbRetenueImpotsRevenu.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbRetenueImpotsRevenu.Size = new System.Drawing.Size(153, 14);
            this._lbRetenueImpotsRevenu.TabIndex = 39;
            this._lbRetenueImpotsRevenu.Text = "Retenue impôts revenu";
            // 
            // _lbHonorairesVacations
            // 
            this._lbHonorairesVacations.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbHonorairesVacations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbHonorairesVacations.Location = new System.Drawing.Point(6, 22);
            this._lbHonorairesVacations.Name = "_lbHonorairesVacations";
            this._lbHonorairesVacations.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbHonorairesVacations.Size = new System.Drawing.Size(153, 14);
            this._lbHonorairesVacations.TabIndex = 1;
            this._lbHonorairesVacations.Text = "Honoraires Vacations";
            // 
            // _tbRetenueImpotsRevenu
            // 
            this._tbRetenueImpotsRevenu.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "RetenueImpotsRevenu", true));
            this._tbRetenueImpotsRevenu.DecimalKeepZero = false;
            this._tbRetenueImpotsRevenu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbRetenueImpotsRevenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbRetenueImpotsRevenu.Location = new System.Drawing.Point(165, 241);
            this._tbRetenueImpotsRevenu.Name = "_tbRetenueImpotsRevenu";
            this._tbRetenueImpotsRevenu.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbRetenueImpotsRevenu.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbRetenueImpotsRevenu.Size = new System.Drawing.Size(100, 22);
            this._tbRetenueImpotsRevenu.TabIndex = 40;
            this._tbRetenueImpotsRevenu.TbAssocie = null;
            this._tbRetenueImpotsRevenu.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbHonorairesVacations
            // 
            this._tbHonorairesVacations.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "HonorairesVacations", true));
            this._tbHonorairesVacations.DecimalKeepZero = false;
            this._tbHonorairesVacations.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbHonorairesVacations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbHonorairesVacations.Location = new System.Drawing.Point(165, 17);
            this._tbHonorairesVacations.Name = "_tbHonorairesVacations";
            this._tbHonorairesVacations.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbHonorairesVacations.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbHonorairesVacations.Size = new System.Drawing.Size(100, 22);
            this._tbHonorairesVacations.TabIndex = 2;
            this._tbHonorairesVacations.TbAssocie = null;
            this._tbHonorairesVacations.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbCommission
            // 
            this._lbCommission.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCommission.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbCommission.Location = new System.Drawing.Point(6, 50);
            this._lbCommission.Name = "_lbCommission";
            this._lbCommission.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbCommission.Size = new System.Drawing.Size(153, 14);
            this._lbCommission.TabIndex = 3;
            this._lbCommission.Text = "Commission";
            // 
            // _tbCommission
            // 
            this._tbCommission.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "Commissions", true));
            this._tbCommission.DecimalKeepZero = false;
            this._tbCommission.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbCommission.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbCommission.Location = new System.Drawing.Point(165, 45);
            this._tbCommission.Name = "_tbCommission";
            this._tbCommission.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbCommission.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbCommission.Size = new System.Drawing.Size(100, 22);
            this._tbCommission.TabIndex = 4;
            this._tbCommission.TbAssocie = null;
            this._tbCommission.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbCourtages
            // 
            this._lbCourtages.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCourtages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbCourtages.Location = new System.Drawing.Point(6, 78);
            this._lbCourtages.Name = "_lbCourtages";
            this._lbCourtages.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbCourtages.Size = new System.Drawing.Size(153, 14);
            this._lbCourtages.TabIndex = 5;
            this._lbCourtages.Text = "Courtages";
            // 
            // _tbCourtages
            // 
            this._tbCourtages.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "Courtages", true));
            this._tbCourtages.DecimalKeepZero = false;
            this._tbCourtages.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbCourtages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbCourtages.Location = new System.Drawing.Point(165, 73);
            this._tbCourtages.Name = "_tbCourtages";
            this._tbCourtages.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbCourtages.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbCourtages.Size = new System.Drawing.Size(100, 22);
            this._tbCourtages.TabIndex = 6;
            this._tbCourtages.TbAssocie = null;
            this._tbCourtages.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbRistournes
            // 
            this._lbRistournes.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbRistournes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbRistournes.Location = new System.Drawing.Point(6, 106);
            this._lbRistournes.Name = "_lbRistournes";
            this._lbRistournes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbRistournes.Size = new System.Drawing.Size(153, 14);
            this._lbRistournes.TabIndex = 7;
            this._lbRistournes.Text = "Ristournes";
            // 
            // _tbRistournes
            // 
            this._tbRistournes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "Ristournes", true));
            this._tbRistournes.DecimalKeepZero = false;
            this._tbRistournes.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbRistournes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbRistournes.Location = new System.Drawing.Point(165, 101);
            this._tbRistournes.Name = "_tbRistournes";
            this._tbRistournes.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbRistournes.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbRistournes.Size = new System.Drawing.Size(100, 22);
            this._tbRistournes.TabIndex = 8;
            this._tbRistournes.TbAssocie = null;
            this._tbRistournes.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbJetonsPresence
            // 
            this._lbJetonsPresence.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbJetonsPresence.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbJetonsPresence.Location = new System.Drawing.Point(6, 134);
            this._lbJetonsPresence.Name = "_lbJetonsPresence";
            this._lbJetonsPresence.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbJetonsPresence.Size = new System.Drawing.Size(153, 14);
            this._lbJetonsPresence.TabIndex = 9;
            this._lbJetonsPresence.Text = "Jetons de présence";
            // 
            // _tbJetonsPresence
            // 
            this._tbJetonsPresence.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "JetonsPresence", true));
            this._tbJetonsPresence.DecimalKeepZero = false;
            this._tbJetonsPresence.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbJetonsPresence.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbJetonsPresence.Location = new System.Drawing.Point(165, 129);
            this._tbJetonsPresence.Name = "_tbJetonsPresence";
            this._tbJetonsPresence.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbJetonsPresence.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbJetonsPresence.Size = new System.Drawing.Size(100, 22);
            this._tbJetonsPresence.TabIndex = 10;
            this._tbJetonsPresence.TbAssocie = null;
            this._tbJetonsPresence.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbDroitsAuteur
            // 
            this._lbDroitsAuteur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDroitsAuteur.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDroitsAuteur.Location = new System.Drawing.Point(6, 162);
            this._lbDroitsAuteur.Name = "_lbDroitsAuteur";
            this._lbDroitsAuteur.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbDroitsAuteur.Size = new System.Drawing.Size(153, 14);
            this._lbDroitsAuteur.TabIndex = 11;
            this._lbDroitsAuteur.Text = "Droits d\'auteur";
            // 
            // _tbDroitsAuteur
            // 
            this._tbDroitsAuteur.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "DroitsAuteur", true));
            this._tbDroitsAuteur.DecimalKeepZero = false;
            this._tbDroitsAuteur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbDroitsAuteur.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbDroitsAuteur.Location = new System.Drawing.Point(165, 157);
            this._tbDroitsAuteur.Name = "_tbDroitsAuteur";
            this._tbDroitsAuteur.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbDroitsAuteur.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbDroitsAuteur.Size = new System.Drawing.Size(100, 22);
            this._tbDroitsAuteur.TabIndex = 12;
            this._tbDroitsAuteur.TbAssocie = null;
            this._tbDroitsAuteur.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbDroitsInventeur
            // 
            this._lbDroitsInventeur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDroitsInventeur.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDroitsInventeur.Location = new System.Drawing.Point(6, 190);
            this._lbDroitsInventeur.Name = "_lbDroitsInventeur";
            this._lbDroitsInventeur.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbDroitsInventeur.Size = new System.Drawing.Size(153, 14);
            this._lbDroitsInventeur.TabIndex = 13;
            this._lbDroitsInventeur.Text = "Droits d\'inventeur";
            // 
            // _tbDroitsInventeur
            // 
            this._tbDroitsInventeur.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "DroitsInventeur", true));
            this._tbDroitsInventeur.DecimalKeepZero = false;
            this._tbDroitsInventeur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbDroitsInventeur.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbDroitsInventeur.Location = new System.Drawing.Point(165, 185);
            this._tbDroitsInventeur.Name = "_tbDroitsInventeur";
            this._tbDroitsInventeur.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbDroitsInventeur.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbDroitsInventeur.Size = new System.Drawing.Size(100, 22);
            this._tbDroitsInventeur.TabIndex = 14;
            this._tbDroitsInventeur.TbAssocie = null;
            this._tbDroitsInventeur.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbAutresRemunerations
            // 
            this._lbAutresRemunerations.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAutresRemunerations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbAutresRemunerations.Location = new System.Drawing.Point(6, 218);
            this._lbAutresRemunerations.Name = "_lbAutresRemunerations";
            this._lbAutresRemunerations.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbAutresRemunerations.Size = new System.Drawing.Size(153, 14);
            this._lbAutresRemunerations.TabIndex = 15;
            this._lbAutresRemunerations.Text = "Autres rémunérations";
            // 
            // _tbAutresRemunerations
            // 
            this._tbAutresRemunerations.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "AutresRemunerations", true));
            this._tbAutresRemunerations.DecimalKeepZero = false;
            this._tbAutresRemunerations.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbAutresRemunerations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbAutresRemunerations.Location = new System.Drawing.Point(165, 213);
            this._tbAutresRemunerations.Name = "_tbAutresRemunerations";
            this._tbAutresRemunerations.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbAutresRemunerations.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbAutresRemunerations.Size = new System.Drawing.Size(100, 22);
            this._tbAutresRemunerations.TabIndex = 16;
            this._tbAutresRemunerations.TbAssocie = null;
            this._tbAutresRemunerations.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _gbAvantagesEnNature
            // 
            this._gbAvantagesEnNature.Controls.Add(this._tbNourriture);
            this._gbAvantagesEnNature.Controls.Add(this._lbNourriture);
            this._gbAvantagesEnNature.Controls.Add(this._lbLogement);
            this._gbAvantagesEnNature.Controls.Add(this._tbLogement);
            this._gbAvantagesEnNature.Controls.Add(this._lbVoiture);
            this._gbAvantagesEnNature.Controls.Add(this._tbVoiture);
            this._gbAvantagesEnNature.Controls.Add(this._lbNouvellesTechno);
            this._gbAvantagesEnNature.Controls.Add(this._tbNouvellesTechno);
            this._gbAvantagesEnNature.Controls.Add(this._lbAutreAvantage);
            this._gbAvantagesEnNature.Controls.Add(this._tbAutreAvantage);
            this._gbAvantagesEnNature.Location = new System.Drawing.Point(295, 13);
            this._gbAvantagesEnNature.Name = "_gbAvantagesEnNature";
            this._gbAvantagesEnNature.Size = new System.Drawing.Size(280, 163);
            this._gbAvantagesEnNature.TabIndex = 6;
            this._gbAvantagesEnNature.TabStop = false;
            this._gbAvantagesEnNature.Text = "Avantages en nature";
            // 
            // _tbNourriture
            // 
            this._tbNourriture.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "Nourriture", true));
            this._tbNourriture.DecimalKeepZero = false;
            this._tbNourriture.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNourriture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNourriture.Location = new System.Drawing.Point(163, 17);
            this._tbNourriture.Name = "_tbNourriture";
            this._tbNourriture.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbNourriture.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbNourriture.Size = new System.Drawing.Size(100, 22);
            this._tbNourriture.TabIndex = 19;
            this._tbNourriture.TbAssocie = null;
            this._tbNourriture.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbNourriture
            // 
            this._lbNourriture.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNourriture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbNourriture.Location = new System.Drawing.Point(6, 22);
            this._lbNourriture.Name = "_lbNourriture";
            this._lbNourriture.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbNourriture.Size = new System.Drawing.Size(151, 14);
            this._lbNourriture.TabIndex = 18;
            this._lbNourriture.Text = "Nourriture";
            // 
            // _lbLogement
            // 
            this._lbLogement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbLogement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbLogement.Location = new System.Drawing.Point(6, 47);
            this._lbLogement.Name = "_lbLogement";
            this._lbLogement.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbLogement.Size = new System.Drawing.Size(151, 17);
            this._lbLogement.TabIndex = 20;
            this._lbLogement.Text = "Logement";
            // 
            // _tbLogement
            // 
            this._tbLogement.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "Logement", true));
            this._tbLogement.DecimalKeepZero = false;
            this._tbLogement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLogement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLogement.Location = new System.Drawing.Point(163, 42);
            this._tbLogement.Name = "_tbLogement";
            this._tbLogement.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbLogement.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbLogement.Size = new System.Drawing.Size(100, 22);
            this._tbLogement.TabIndex = 21;
            this._tbLogement.TbAssocie = null;
            this._tbLogement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbVoiture
            // 
            this._lbVoiture.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbVoiture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbVoiture.Location = new System.Drawing.Point(6, 75);
            this._lbVoiture.Name = "_lbVoiture";
            this._lbVoiture.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbVoiture.Size = new System.Drawing.Size(151, 14);
            this._lbVoiture.TabIndex = 22;
            this._lbVoiture.Text = "Voiture";
            // 
            // _tbVoiture
            // 
            this._tbVoiture.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "Voiture", true));
            this._tbVoiture.DecimalKeepZero = false;
            this._tbVoiture.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbVoiture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbVoiture.Location = new System.Drawing.Point(163, 70);
            this._tbVoiture.Name = "_tbVoiture";
            this._tbVoiture.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbVoiture.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbVoiture.Size = new System.Drawing.Size(100, 22);
            this._tbVoiture.TabIndex = 23;
            this._tbVoiture.TbAssocie = null;
            this._tbVoiture.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbNouvellesTechno
            // 
            this._lbNouvellesTechno.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNouvellesTechno.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbNouvellesTechno.Location = new System.Drawing.Point(6, 103);
            this._lbNouvellesTechno.Name = "_lbNouvellesTechno";
            this._lbNouvellesTechno.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbNouvellesTechno.Size = new System.Drawing.Size(151, 14);
            this._lbNouvellesTechno.TabIndex = 24;
            this._lbNouvellesTechno.Text = "Nouvelles Technologies de l\'Informatique et de la Communication";
            // 
            // _tbNouvellesTechno
            // 
            this._tbNouvellesTechno.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "NouvellesTechnologies", true));
            this._tbNouvellesTechno.DecimalKeepZero = false;
            this._tbNouvellesTechno.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNouvellesTechno.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNouvellesTechno.Location = new System.Drawing.Point(163, 98);
            this._tbNouvellesTechno.Name = "_tbNouvellesTechno";
            this._tbNouvellesTechno.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbNouvellesTechno.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbNouvellesTechno.Size = new System.Drawing.Size(100, 22);
            this._tbNouvellesTechno.TabIndex = 25;
            this._tbNouvellesTechno.TbAssocie = null;
            this._tbNouvellesTechno.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbAutreAvantage
            // 
            this._lbAutreAvantage.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAutreAvantage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbAutreAvantage.Location = new System.Drawing.Point(6, 131);
            this._lbAutreAvantage.Name = "_lbAutreAvantage";
            this._lbAutreAvantage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._lbAutreAvantage.Size = new System.Drawing.Size(151, 14);
            this._lbAutreAvantage.TabIndex = 26;
            this._lbAutreAvantage.Text = "Autre avantage";
            // 
            // _tbAutreAvantage
            // 
            this._tbAutreAvantage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "AutreAvantage", true));
            this._tbAutreAvantage.DecimalKeepZero = false;
            this._tbAutreAvantage.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbAutreAvantage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbAutreAvantage.Location = new System.Drawing.Point(163, 126);
            this._tbAutreAvantage.Name = "_tbAutreAvantage";
            this._tbAutreAvantage.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbAutreAvantage.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbAutreAvantage.Size = new System.Drawing.Size(100, 22);
            this._tbAutreAvantage.TabIndex = 27;
            this._tbAutreAvantage.TbAssocie = null;
            this._tbAutreAvantage.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // HonoraireDADSU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 629);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HonoraireDADSU";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Honoraire";
            this.Title = "Honoraire";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbEtablissement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbBeneficiaire)).EndInit();
            this._collapsibleInfoPanel.PnContenu.ResumeLayout(false);
            this._collapsibleInfoPanel.PnContenu.PerformLayout();
            this._collapsibleInfoPanel.ResumeLayout(false);
            this._collapsibleAmountsPanel.PnContenu.ResumeLayout(false);
            this._collapsibleAmountsPanel.ResumeLayout(false);
            this._gbTVADroitsAuteur.ResumeLayout(false);
            this._gbTVADroitsAuteur.PerformLayout();
            this._gbModalitesPriseEnChargeIndemnites.ResumeLayout(false);
            this._gbModalitesPriseEnChargeIndemnites.PerformLayout();
            this._gbMontantsHonoraires.ResumeLayout(false);
            this._gbMontantsHonoraires.PerformLayout();
            this._gbAvantagesEnNature.ResumeLayout(false);
            this._gbAvantagesEnNature.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
