/*
 * Shows a modal form for entering bank details, as a country/check box plus eight IBAN pieces and
 * a BIC, for either an establishment or another-bank record, depending on the display mode. The
 * constructor finds the target record, has the helper fill the text boxes from it, and then hooks
 * every text box so that typing puts the binding source into edit mode. On commit, the helper
 * copies the boxes back into the establishment or the bank record, creating a bank record first if
 * there is none. DonneesModifiees is true only after a commit has run to its end.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.ButtonBar;
using Janus.Windows.GridEX.EditControls;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal class FicheIdentiteBancaire_Saisie : PaieFicheModale, IFicheIdentiteBancaire
    {
        private readonly IFicheIdentiteBancaire_Helper.AffichageEnum _affichage;

        public IAutreBanqueDSN AutreBanqueDSN { get; set; }

        private IParametrageDSNIdentiteBancaireSpecifique _identiteBancaireSpecifique { get; set; }

        public IEtablissement Etablissement { get; }

        private FicheIdentiteBancaire_Saisie() : this(null, IFicheIdentiteBancaire_Helper.AffichageEnum.Etablissement, null, null, null) { }

        public FicheIdentiteBancaire_Saisie(PaieForm owner, IFicheIdentiteBancaire_Helper.AffichageEnum affichage, IPaieTransactable paieTransactable, IParametrageDSNIdentiteBancaireSpecifique identiteBancaireSpecifique, IAutreBanqueDSN autreBanqueDSN) : base(PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
        {
            InitializeComponent();
            _identiteBancaireSpecifique = identiteBancaireSpecifique;
            AutreBanqueDSN = autreBanqueDSN;
            // When no bank record is passed in, identiteBancaireSpecifique must not be null,
            // because its IdAutreBanque is read to load the record by id. If that id is null,
            // AutreBanqueDSN stays null until commit creates one.
            if (AutreBanqueDSN == null)
            {
                if (_identiteBancaireSpecifique.IdAutreBanque != null)
                {
                    AutreBanqueDSN = CurrentPaieMainManager.DeclarationDSNManager.GetAutreBanqueDSN(identiteBancaireSpecifique.IdAutreBanque.Value);
                }
            }

            _affichage = affichage;

            // Etablissement is null unless paieTransactable implements IEtablissement; in that
            // case the commit writes nothing back in establishment mode.
            Etablissement = paieTransactable as IEtablissement;

            Title = @"Informations";

            if (_affichage == IFicheIdentiteBancaire_Helper.AffichageEnum.AutreBanque)
            {
                Titre = "Identité bancaire";
                IFicheIdentiteBancaire_Helper.RemplitIdentiteBancaireFromBanque(AutreBanqueDSN, this);
            }
            else
            {
                Titre = @"Etablissement";
                IFicheIdentiteBancaire_Helper.RemplitIdentiteBancaireFromEtablissement(Etablissement, this);
            }

            // The handlers are attached only after the helper has filled the boxes, so the initial
            // fill does not call BindingSource.Edit.
            _ajouteTextChanged(this);
        }

        /// <summary>
        /// Walks the control tree depth-first and hooks each PaieTextBox it finds. It does not look
        /// inside a PaieTextBox's own children; other controls are searched recursively.
        /// </summary>
        private void _ajouteTextChanged(Control control)
        {
            PaieTextBox box = control as PaieTextBox;

            if (box != null)
            {
                box.TextChanged += tb_TextChanged;
                return;
            }

            foreach (Control ctrl in control.Controls)
            {
                _ajouteTextChanged(ctrl);
            }
        }

        /// <summary>
        /// Any change to any hooked box puts the BindingSource into edit mode.
        /// </summary>
        private void tb_TextChanged(object sender, EventArgs e)
        {
            BindingSource.Edit();
        }

        #region Implementation de IFicheIdentiteBancaire

        /// <summary>
        /// The full IBAN is not held by this form: reading it gives null and writing it is
        /// discarded, so the helper has to use the separate pieces.
        /// </summary>
        string IFicheIdentiteBancaire.IBANComplet { get { return null; } set { } }
        string IFicheIdentiteBancaire.IBANPaysChk { get { return _tbIBANPays.Text; } set { _tbIBANPays.Text = value; } }
        string IFicheIdentiteBancaire.IBAN1 { get { return _tbIBAN1.Text; } set { _tbIBAN1.Text = value; } }
        string IFicheIdentiteBancaire.IBAN2 { get { return _tbIBAN2.Text; } set { _tbIBAN2.Text = value; } }
        string IFicheIdentiteBancaire.IBAN3 { get { return _tbIBAN3.Text; } set { _tbIBAN3.Text = value; } }
        string IFicheIdentiteBancaire.IBAN4 { get { return _tbIBAN4.Text; } set { _tbIBAN4.Text = value; } }
        string IFicheIdentiteBancaire.IBAN5 { get { return _tbIBAN5.Text; } set { _tbIBAN5.Text = value; } }
        string IFicheIdentiteBancaire.IBAN6 { get { return _tbIBAN6.Text; } set { _tbIBAN6.Text = value; } }
        string IFicheIdentiteBancaire.IBAN7 { get { return _tbIBAN7.Text; } set { _tbIBAN7.Text = value; } }
        string IFicheIdentiteBancaire.IBAN8 { get { return _tbIBAN8.Text; } set { _tbIBAN8.Text = value; } }
        string IFicheIdentiteBancaire.CodeBIC { get { return _tbCodeBic.Text; } set { _tbCodeBic.Text = value; } }

        #endregion


        private void _remplitEtablissement()
        {
            if (Etablissement != null)
            {
                IFicheIdentiteBancaire_Helper.RemplitEtablissementFromIdentiteBancaire(this, Etablissement);
            }
        }
        /// <summary>
        /// With no bank record yet, a new one is created and attached to the specific parameter
        /// before it is filled, so the parameter holds the record that gets the entered values.
        /// </summary>
        private void _remplitAutreBanque()
        {
            if (AutreBanqueDSN == null)
            {
                AutreBanqueDSN = CurrentPaieMainManager.DeclarationDSNManager.CreateAutreBanqueDSN();
                _identiteBancaireSpecifique.AutreBanqueDSN = AutreBanqueDSN;
            }
            IFicheIdentiteBancaire_Helper.RemplitBanqueFromIdentiteBancaire(this, AutreBanqueDSN);
        }

        public bool DonneesModifiees { get; private set; }

        /// <summary>
        /// DonneesModifiees is cleared first and set again only at the end, so it stays false if a
        /// write-back throws. Only one branch runs, matching the mode fixed in the constructor, and
        /// the method always returns true.
        /// </summary>
        protected override bool SpecificCommitTransaction()
        {
            DonneesModifiees = false;
            var err = new UbiErrorContainer();

            if (_affichage == IFicheIdentiteBancaire_Helper.AffichageEnum.Etablissement)
            {
                _remplitEtablissement();
            }

            if (_affichage == IFicheIdentiteBancaire_Helper.AffichageEnum.AutreBanque)
                _remplitAutreBanque();

            DonneesModifiees = true;
            return true;
        }

        #region Self

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generé par Windows Form Designer

        private IContainer components = null;

        private PaieTextBox _tbIBAN8;
        private PaieLabel _lbIBAN;
        private PaieTextBox _tbIBAN7;
        private PaieTextBox _tbIBAN6;
        private PaieTextBox _tbIBAN5;
        private PaieTextBox _tbIBAN4;
        private PaieTextBox _tbIBAN3;
        private PaieTextBox _tbIBAN2;
        private PaieTextBox _tbIBAN1;
        private PaieLabel _lbInfos1;
        private PaieTextBox _tbIBANPays;

        private PaieLabel _lbCodeBic;
        private PaieTextBox _tbCodeBic;

        /// <summary>
        /// All entry boxes force upper case. The country box and IBAN1 to IBAN7 allow 4 characters
        /// each and IBAN8 allows 2, which gives at most 4 + 7×4 + 2 = 34 characters. The pieces sit
        /// 44 pixels apart, from x = 73 to 426, and the BIC box allows 11 characters.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _tbIBAN8 = new PaieTextBox();
            _lbIBAN = new PaieLabel();
            _tbIBAN7 = new PaieTextBox();
            _tbIBAN6 = new PaieTextBox();
            _tbIBAN5 = new PaieTextBox();
            _tbIBAN4 = new PaieTextBox();
            _tbIBAN3 = new PaieTextBox();
            _tbIBAN2 = new PaieTextBox();
            _tbIBAN1 = new PaieTextBox();
            _lbInfos1 = new PaieLabel();
            _tbIBANPays = new PaieTextBox();
            _lbCodeBic = new PaieLabel();
            _tbCodeBic = new PaieTextBox();
            PnFicheContainer.SuspendLayout();
            ((ISupportInitialize)BindingSource).BeginInit();
            PnContenu.SuspendLayout();
            PnActions.SuspendLayout();
            SuspendLayout();
            // 
            // PnFicheContainer
            // 
            PnFicheContainer.Controls.Add(_lbCodeBic);
            PnFicheContainer.Controls.Add(_tbCodeBic);
            PnFicheContainer.Controls.Add(_tbIBAN8);
            PnFicheContainer.Controls.Add(_lbIBAN);
            PnFicheContainer.Controls.Add(_tbIBAN7);
            PnFicheContainer.Controls.Add(_tbIBAN6);
            PnFicheContainer.Controls.Add(_tbIBAN5);
            PnFicheContainer.Controls.Add(_tbIBAN4);
            PnFicheContainer.Controls.Add(_tbIBAN3);
            PnFicheContainer.Controls.Add(_tbIBAN2);
            PnFicheContainer.Controls.Add(_tbIBAN1);
            PnFicheContainer.Controls.Add(_lbInfos1);
            PnFicheContainer.Controls.Add(_tbIBANPays);
            PnFicheContainer.Size = new System.Drawing.Size(543, 141);
            // 
            // BtOK
            // 
            BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            PnContenu.Size = new System.Drawing.Size(563, 141);
            // 
            // PnActions
            // 
            PnActions.Location = new System.Drawing.Point(0, 141);
            PnActions.Size = new System.Drawing.Size(563, 50);
            // 
            // _tbIBAN8
            // 
            _tbIBAN8.CharacterCasing = CharacterCasing.Upper;
            _tbIBAN8.Font = new System.Drawing.Font("Tahoma", 9F);
            _tbIBAN8.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _tbIBAN8.Location = new System.Drawing.Point(426, 41);
            _tbIBAN8.MaxLength = 2;
            _tbIBAN8.Name = "_tbIBAN8";
            _tbIBAN8.Size = new System.Drawing.Size(20, 22);
            _tbIBAN8.TabIndex = 55;
            _tbIBAN8.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbIBAN
            // 
            _lbIBAN.AutoSize = true;
            _lbIBAN.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbIBAN.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbIBAN.Location = new System.Drawing.Point(4, 46);
            _lbIBAN.Name = "_lbIBAN";
            _lbIBAN.Size = new System.Drawing.Size(34, 14);
            _lbIBAN.TabIndex = 54;
            _lbIBAN.Text = "IBAN";
            // 
            // _tbIBAN7
            // 
            _tbIBAN7.CharacterCasing = CharacterCasing.Upper;
            _tbIBAN7.Font = new System.Drawing.Font("Tahoma", 9F);
            _tbIBAN7.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _tbIBAN7.Location = new System.Drawing.Point(381, 41);
            _tbIBAN7.MaxLength = 4;
            _tbIBAN7.Name = "_tbIBAN7";
            _tbIBAN7.Size = new System.Drawing.Size(38, 22);
            _tbIBAN7.TabIndex = 53;
            _tbIBAN7.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            _tbIBAN7.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbIBAN6
            // 
            _tbIBAN6.CharacterCasing = CharacterCasing.Upper;
            _tbIBAN6.Font = new System.Drawing.Font("Tahoma", 9F);
            _tbIBAN6.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _tbIBAN6.Location = new System.Drawing.Point(337, 41);
            _tbIBAN6.MaxLength = 4;
            _tbIBAN6.Name = "_tbIBAN6";
            _tbIBAN6.Size = new System.Drawing.Size(38, 22);
            _tbIBAN6.TabIndex = 52;
            _tbIBAN6.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            _tbIBAN6.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbIBAN5
            // 
            _tbIBAN5.CharacterCasing = CharacterCasing.Upper;
            _tbIBAN5.Font = new System.Drawing.Font("Tahoma", 9F);
            _tbIBAN5.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _tbIBAN5.Location = new System.Drawing.Point(293, 41);
            _tbIBAN5.MaxLength = 4;
            _tbIBAN5.Name = "_tbIBAN5";
            _tbIBAN5.Size = new System.Drawing.Size(38, 22);
            _tbIBAN5.TabIndex = 51;
            _tbIBAN5.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            _tbIBAN5.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbIBAN4
            // 
            _tbIBAN4.CharacterCasing = CharacterCasing.Upper;
            _tbIBAN4.Font = new System.Drawing.Font("Tahoma", 9F);
            _tbIBAN4.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _tbIBAN4.Location = new System.Drawing.Point(249, 41);
            _tbIBAN4.MaxLength = 4;
            _tbIBAN4.Name = "_tbIBAN4";
            _tbIBAN4.Size = new System.Drawing.Size(38, 22);
            _tbIBAN4.TabIndex = 50;
            _tbIBAN4.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            _tbIBAN4.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbIBAN3
            // 
            _tbIBAN3.CharacterCasing = CharacterCasing.Upper;
            _tbIBAN3.Font = new System.Drawing.Font("Tahoma", 9F);
            _tbIBAN3.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _tbIBAN3.Location = new System.Drawing.Point(205, 41);
            _tbIBAN3.MaxLength = 4;
            _tbIBAN3.Name = "_tbIBAN3";
            _tbIBAN3.Size = new System.Drawing.Size(38, 22);
            _tbIBAN3.TabIndex = 49;
            _tbIBAN3.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            _tbIBAN3.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbIBAN2
            // 
            _tbIBAN2.CharacterCasing = CharacterCasing.Upper;
            _tbIBAN2.Font = new System.Drawing.Font("Tahoma", 9F);
            _tbIBAN2.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _tbIBAN2.Location = new System.Drawing.Point(161, 41);
            _tbIBAN2.MaxLength = 4;
            _tbIBAN2.Name = "_tbIBAN2";
            _tbIBAN2.Size = new System.Drawing.Size(38, 22);
            _tbIBAN2.TabIndex = 48;
            _tbIBAN2.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            _tbIBAN2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbIBAN1
            // 
            _tbIBAN1.CharacterCasing = CharacterCasing.Upper;
            _tbIBAN1.Font = new System.Drawing.Font("Tahoma", 9F);
            _tbIBAN1.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _tbIBAN1.Location = new System.Drawing.Point(117, 41);
            _tbIBAN1.MaxLength = 4;
            _tbIBAN1.Name = "_tbIBAN1";
            _tbIBAN1.Size = new System.Drawing.Size(38, 22);
            _tbIBAN1.TabIndex = 47;
            _tbIBAN1.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            _tbIBAN1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbInfos1
            // 
            _lbInfos1.AutoSize = true;
            _lbInfos1.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbInfos1.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbInfos1.Location = new System.Drawing.Point(4, 16);
            _lbInfos1.Name = "_lbInfos1";
            _lbInfos1.Size = new System.Drawing.Size(322, 14);
            _lbInfos1.TabIndex = 46;
            _lbInfos1.Text = "Veuillez renseigner les coordonnées bancaires ci-dessous :";
            // 
            // _tbIBANPays
            // 
            _tbIBANPays.CharacterCasing = CharacterCasing.Upper;
            _tbIBANPays.Font = new System.Drawing.Font("Tahoma", 9F);
            _tbIBANPays.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _tbIBANPays.Location = new System.Drawing.Point(73, 41);
            _tbIBANPays.MaxLength = 4;
            _tbIBANPays.Name = "_tbIBANPays";
            _tbIBANPays.Size = new System.Drawing.Size(38, 22);
            _tbIBANPays.TabIndex = 44;
            _tbIBANPays.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            _tbIBANPays.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbCodeBic
            // 
            _lbCodeBic.AutoSize = true;
            _lbCodeBic.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbCodeBic.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbCodeBic.Location = new System.Drawing.Point(4, 80);
            _lbCodeBic.Name = "_lbCodeBic";
            _lbCodeBic.Size = new System.Drawing.Size(57, 14);
            _lbCodeBic.TabIndex = 57;
            _lbCodeBic.Text = "Code BIC";
            // 
            // _tbCodeBic
            // 
            _tbCodeBic.CharacterCasing = CharacterCasing.Upper;
            _tbCodeBic.Font = new System.Drawing.Font("Tahoma", 9F);
            _tbCodeBic.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _tbCodeBic.Location = new System.Drawing.Point(73, 75);
            _tbCodeBic.MaxLength = 11;
            _tbCodeBic.Name = "_tbCodeBic";
            _tbCodeBic.Size = new System.Drawing.Size(126, 22);
            _tbCodeBic.TabIndex = 100;
            _tbCodeBic.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            _tbCodeBic.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // FicheIdentiteBancaire_Saisie
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(563, 251);
            Name = "FicheIdentiteBancaire_Saisie";
            Text = "FicheIdentiteBancaire_Saisie";
            PnFicheContainer.ResumeLayout(false);
            PnFicheContainer.PerformLayout();
            ((ISupportInitialize)BindingSource).EndInit();
            PnContenu.ResumeLayout(false);
            PnActions.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #endregion Self
    }
}
