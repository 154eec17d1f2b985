/*
 * Modal OK/Cancel dialog for entering an alternate bank account used in salary subrogation
 * payments. DSIJSaisieIBAN_Init keeps the given DSIJPaieManager, loads the country box and eight
 * IBAN segment boxes from its SubrogationDuSalaire, and shows the employee's establishment name.
 * BtOK_Click copies the box texts back into the same SubrogationDuSalaire fields. The manager is
 * the only state shared by the two methods, so Init must run before the dialog is shown. If it
 * does not, OK changes nothing in the model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DSIJ;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSIJ.Calculs;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.DSIJ.Tools
{
    /// <summary>
    /// The base is built as an OK/Cancel modal sheet. That base must supply BtOK, PnFicheContainer,
    /// PnContenu, PnActions and BindingSource, which InitializeComponent configures here.
    /// </summary>
    internal class DSIJSaisieIBAN : PaieFicheModale
    {
        /// <summary>
        /// Manager set by DSIJSaisieIBAN_Init and read again on OK. While it is null, both methods
        /// leave the model untouched.
        /// </summary>
        Model.DeclarationDSIJ.Calculs.DSIJPaieManager _dsijPaieManager;
        public Model.DeclarationDSIJ.Calculs.DSIJPaieManager DSIJPaieManagerIBAN
        {
            set { _dsijPaieManager = value; }
            get { return _dsijPaieManager; }
        }

        private System.ComponentModel.IContainer components;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbIBAN8;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbIBAN;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbIBAN7;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbIBAN6;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbIBAN5;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbIBAN4;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbIBAN3;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbIBAN2;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbIBAN1;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbInfosSubrogation3;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbInfosSubrogation2;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbInfosSubrogation1;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbIBANPays;
        private AlteTra.Desktop.Forms.Tools.PaieLabel _lbRaisonSocialeEtablissement;

        #region CONSTRUCTION

        /// <summary>
        /// Chains to the public constructor with a null owner. Being private, it cannot be called
        /// from outside this class.
        /// </summary>
        private DSIJSaisieIBAN()
            : this(null)
        {
        }

        /// <summary>
        /// The base constructor runs first, so the inherited panels and BtOK already exist when
        /// InitializeComponent lays them out and attaches BtOK_Click.
        /// </summary>
        public DSIJSaisieIBAN(PaieForm owner)
            : base(PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();
        }

        #endregion CONSTRUCTION


        /// <summary>
        /// Loads the model into the boxes. Each value is copied only when it is not null, so a
        /// missing field leaves its box empty. Values are trimmed, so padded stored text such as
        /// "FR76  " shows as "FR76".
        /// </summary>
        public void DSIJSaisieIBAN_Init(Model.DeclarationDSIJ.Calculs.DSIJPaieManager dsijPaieManager)
        {
            DSIJPaieManagerIBAN = dsijPaieManager;

            // With no manager, the boxes stay empty and the establishment label keeps its designer
            // placeholder text.
            if (DSIJPaieManagerIBAN != null)
            {
                //Informations pour le paiement par subrogation
                if (DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBANPAYSCHK != null)
                {
                    _tbIBANPays.Text = DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBANPAYSCHK.Trim();
                }
                if (DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN1 != null)
                {
                    _tbIBAN1.Text = DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN1.Trim();
                }
                if (DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN2 != null)
                {
                    _tbIBAN2.Text = DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN2.Trim();
                }
                if (DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN3 != null)
                {
                    _tbIBAN3.Text = DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN3.Trim();
                }
                if (DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN4 != null)
                {
                    _tbIBAN4.Text = DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN4.Trim();
                }
                if (DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN5 != null)
                {
                    _tbIBAN5.Text = DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN5.Trim();
                }
                if (DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN6 != null)
                {
                    _tbIBAN6.Text = DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN6.Trim();
                }
                if (DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN7 != null)
                {
                    _tbIBAN7.Text = DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN7.Trim();
                }
                if (DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN8 != null)
                {
                    _tbIBAN8.Text = DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN8.Trim();
                }

                // Replaces the designer placeholder text with the trimmed company name of the
                // employee's establishment.
                _lbRaisonSocialeEtablissement.Text = DSIJPaieManagerIBAN.AttestationDeSalaireManager.SalariePoste.Etablissement.RaisonSociale.Trim();
            }
        }

        #region Events

        /// <summary>
        /// Saves the boxes without trimming and without any null check. An empty box stores an
        /// empty string rather than null, so a later Init shows it as empty again.
        /// </summary>
        private void BtOK_Click(object sender, EventArgs e)
        {
            if (DSIJPaieManagerIBAN != null)
            {
                //Informations pour le paiement par subrogation
                DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBANPAYSCHK = _tbIBANPays.Text;
                DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN1 = _tbIBAN1.Text;
                DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN2 = _tbIBAN2.Text;
                DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN3 = _tbIBAN3.Text;
                DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN4 = _tbIBAN4.Text;
                DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN5 = _tbIBAN5.Text;
                DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN6 = _tbIBAN6.Text;
                DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN7 = _tbIBAN7.Text;
                DSIJPaieManagerIBAN.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_IBAN8 = _tbIBAN8.Text;
            }
        }

        #endregion Events

        /// <summary>
        /// Disposes the designer component container when disposing explicitly, then lets the base
        /// release its own resources.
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
        /// Builds the layout. The country box and segments 1 to 7 accept up to 4 characters each,
        /// and segment 8 accepts 2, giving at most 4 + 7×4 + 2 = 34 characters. The boxes sit 44 px
        /// apart along y = 84 with tab indexes 31 to 43 from left to right, and their casing is set
        /// to upper. Layout is suspended on each panel before children are added and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _tbIBAN8 = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            _lbIBAN = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            _tbIBAN7 = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            _tbIBAN6 = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            _tbIBAN5 = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            _tbIBAN4 = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            _tbIBAN3 = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            _tbIBAN2 = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            _tbIBAN1 = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            _lbInfosSubrogation3 = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            _lbInfosSubrogation2 = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            _lbInfosSubrogation1 = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            _tbIBANPays = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            _lbRaisonSocialeEtablissement = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            PnContenu.SuspendLayout();
            PnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._lbRaisonSocialeEtablissement);
            this.PnFicheContainer.Controls.Add(this._tbIBAN8);
            this.PnFicheContainer.Controls.Add(this._lbIBAN);
            this.PnFicheContainer.Controls.Add(this._tbIBAN7);
            this.PnFicheContainer.Controls.Add(this._tbIBAN6);
            this.PnFicheContainer.Controls.Add(this._tbIBAN5);
            this.PnFicheContainer.Controls.Add(this._tbIBAN4);
            this.PnFicheContainer.Controls.Add(this._tbIBAN3);
            this.PnFicheContainer.Controls.Add(this._tbIBAN2);
            this.PnFicheContainer.Controls.Add(this._tbIBAN1);
            this.PnFicheContainer.Controls.Add(this._lbInfosSubrogation3);
            this.PnFicheContainer.Controls.Add(this._lbInfosSubrogation2);
            this.PnFicheContainer.Controls.Add(this._lbInfosSubrogation1);
            this.PnFicheContainer.Controls.Add(this._tbIBANPays);
            this.PnFicheContainer.Size = new System.Drawing.Size(591, 121);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.Click += new System.EventHandler(this.BtOK_Click);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(611, 121);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 121);
            this.PnActions.Size = new System.Drawing.Size(611, 50);
            // 
            // _tbIBAN8
            // 
            this._tbIBAN8.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this._tbIBAN8.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbIBAN8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbIBAN8.Location = new System.Drawing.Point(435, 84);
            this._tbIBAN8.MaxLength = 2;
            this._tbIBAN8.Name = "_tbIBAN8";
            this._tbIBAN8.Size = new System.Drawing.Size(20, 22);
            this._tbIBAN8.TabIndex = 43;
            this._tbIBAN8.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbIBAN
            // 
            this._lbIBAN.AutoSize = true;
            this._lbIBAN.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbIBAN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbIBAN.Location = new System.Drawing.Point(13, 89);
            this._lbIBAN.Name = "_lbIBAN";
            this._lbIBAN.Size = new System.Drawing.Size(34, 14);
            this._lbIBAN.TabIndex = 42;
            this._lbIBAN.Text = "IBAN";
            // 
            // _tbIBAN7
            // 
            this._tbIBAN7.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this._tbIBAN7.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbIBAN7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbIBAN7.Location = new System.Drawing.Point(390, 84);
            this._tbIBAN7.MaxLength = 4;
            this._tbIBAN7.Name = "_tbIBAN7";
            this._tbIBAN7.Size = new System.Drawing.Size(38, 22);
            this._tbIBAN7.TabIndex = 41;
            this._tbIBAN7.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._tbIBAN7.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbIBAN6
            // 
            this._tbIBAN6.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this._tbIBAN6.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbIBAN6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbIBAN6.Location = new System.Drawing.Point(346, 84);
            this._tbIBAN6.MaxLength = 4;
            this._tbIBAN6.Name = "_tbIBAN6";
            this._tbIBAN6.Size = new System.Drawing.Size(38, 22);
            this._tbIBAN6.TabIndex = 40;
            this._tbIBAN6.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._tbIBAN6.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbIBAN5
            // 
            this._tbIBAN5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this._tbIBAN5.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbIBAN5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbIBAN5.Location = new System.Drawing.Point(302, 84);
            this._tbIBAN5.MaxLength = 4;
            this._tbIBAN5.Name = "_tbIBAN5";
            this._tbIBAN5.Size = new System.Drawing.Size(38, 22);
            this._tbIBAN5.TabIndex = 39;
            this._tbIBAN5.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._tbIBAN5.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbIBAN4
            // 
            this._tbIBAN4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this._tbIBAN4.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbIBAN4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbIBAN4.Location = new System.Drawing.Point(258, 84);
            this._tbIBAN4.MaxLength = 4;
            this._tbIBAN4.Name = "_tbIBAN4";
            this._tbIBAN4.Size = new System.Drawing.Size(38, 22);
            this._tbIBAN4.TabIndex = 38;
            this._tbIBAN4.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._tbIBAN4.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbIBAN3
            // 
            this._tbIBAN3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this._tbIBAN3.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbIBAN3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbIBAN3.Location = new System.Drawing.Point(214, 84);
            this._tbIBAN3.MaxLength = 4;
            this._tbIBAN3.Name = "_tbIBAN3";
            this._tbIBAN3.Size = new System.Drawing.Size(38, 22);
            this._tbIBAN3.TabIndex = 37;
            this._tbIBAN3.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._tbIBAN3.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbIBAN2
            // 
            this._tbIBAN2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this._tbIBAN2.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbIBAN2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbIBAN2.Location = new System.Drawing.Point(170, 84);
            this._tbIBAN2.MaxLength = 4;
            this._tbIBAN2.Name = "_tbIBAN2";
            this._tbIBAN2.Size = new System.Drawing.Size(38, 22);
            this._tbIBAN2.TabIndex = 36;
            this._tbIBAN2.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._tbIBAN2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbIBAN1
            // 
            this._tbIBAN1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this._tbIBAN1.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbIBAN1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbIBAN1.Location = new System.Drawing.Point(126, 84);
            this._tbIBAN1.MaxLength = 4;
            this._tbIBAN1.Name = "_tbIBAN1";
            this._tbIBAN1.Size = new System.Drawing.Size(38, 22);
            this._tbIBAN1.TabIndex = 35;
            this._tbIBAN1.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._tbIBAN1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbInfosSubrogation3
            // 
            this._lbInfosSubrogation3.AutoSize = true;
            this._lbInfosSubrogation3.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInfosSubrogation3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInfosSubrogation3.Location = new System.Drawing.Point(9, 62);
            this._lbInfosSubrogation3.Name = "_lbInfosSubrogation3";
            this._lbInfosSubrogation3.Size = new System.Drawing.Size(316, 14);
            this._lbInfosSubrogation3.TabIndex = 34;
            this._lbInfosSubrogation3.Text = "utilisé, renseigner les coordonnées bancaires ci-dessous :";
            // 
            // _lbInfosSubrogation2
            // 
            this._lbInfosSubrogation2.AutoSize = true;
            this._lbInfosSubrogation2.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInfosSubrogation2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInfosSubrogation2.Location = new System.Drawing.Point(9, 44);
            this._lbInfosSubrogation2.Name = "_lbInfosSubrogation2";
            this._lbInfosSubrogation2.Size = new System.Drawing.Size(523, 14);
            this._lbInfosSubrogation2.TabIndex = 33;
            this._lbInfosSubrogation2.Text = "Si vous souhaitez percevoir les remboursements sur un autre compte que celui habit" +
                "uellement";
            // 
            // _lbInfosSubrogation1
            // 
            this._lbInfosSubrogation1.AutoSize = true;
            this._lbInfosSubrogation1.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInfosSubrogation1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInfosSubrogation1.Location = new System.Drawing.Point(9, 17);
            this._lbInfosSubrogation1.Name = "_lbInfosSubrogation1";
            this._lbInfosSubrogation1.Size = new System.Drawing.Size(382, 14);
            this._lbInfosSubrogation1.TabIndex = 32;
            this._lbInfosSubrogation1.Text = "Etablissement destinataire du règlement (Etablissement du salarié) : ";
            // 
            // _tbIBANPays
            // 
            this._tbIBANPays.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this._tbIBANPays.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbIBANPays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbIBANPays.Location = new System.Drawing.Point(82, 84);
            this._tbIBANPays.MaxLength = 4;
            this._tbIBANPays.Name = "_tbIBANPays";
            this._tbIBANPays.Size = new System.Drawing.Size(38, 22);
            this._tbIBANPays.TabIndex = 31;
            this._tbIBANPays.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._tbIBANPays.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbRaisonSocialeEtablissement
            // 
            this._lbRaisonSocialeEtablissement.AutoSize = true;
            this._lbRaisonSocialeEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbRaisonSocialeEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbRaisonSocialeEtablissement.Location = new System.Drawing.Point(398, 17);
            this._lbRaisonSocialeEtablissement.Name = "_lbRaisonSocialeEtablissement";
            this._lbRaisonSocialeEtablissement.Size = new System.Drawing.Size(176, 14);
            this._lbRaisonSocialeEtablissement.TabIndex = 44;
            this._lbRaisonSocialeEtablissement.Text = "_lbRaisonSocialeEtablissement1";
            // 
            // DSIJSaisieIBAN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 231);
            this.Name = "DSIJSaisieIBAN";
            this.Text = "Coordonnées bancaires (Autre compte)";
            this.Titre = "";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
