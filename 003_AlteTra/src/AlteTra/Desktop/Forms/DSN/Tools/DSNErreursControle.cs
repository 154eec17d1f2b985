/*
 * A modal dialog, shown before a DSN declaration is sent, that warns about control errors or
 * warnings. In DSNVal mode the send button starts disabled and becomes enabled only while the user
 * ticks the "send anyway" checkbox, and the report button opens the error display through the
 * control helper. In the other mode the checkbox is hidden, the text asks the user to run the
 * eControl, sending is allowed at once, and the report button sets EControleDemande and closes the
 * dialog so the caller can act on it.
 */
#region Using

using System;
using System.ComponentModel;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDSN;
#endregion

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    internal class DSNErreursControle : PaieFicheModale
    {
        #region Private declarations
        private readonly DSNCTLHelper _dsnCTLHelper;
        private readonly IDSNAncetre _dsn;
        private readonly Blocage _blocage;
        private readonly bool _modeDsnVal;
        private IContainer components;
        #endregion

        #region Public declarations
        /// <summary>
        /// Set only by the report button outside DSNVal mode, so after the dialog closes it tells
        /// the caller that the user chose the eControl rather than sending.
        /// </summary>
        public bool EControleDemande { get; set; }

        public PaieButton BtRapport;
        public PaieTextBox TbErreurs;
        public PaieCheckBox CkContinuer;
        #endregion

        #region Constructor / Dispose
        private DSNErreursControle()
            : this(null, null, null, true, false, null) { }

        public DSNErreursControle(PaieForm owner, DSNCTLHelper dsnCTLHelper, IDSNAncetre dsn, bool modeDsnVal,
            bool aucunControle, Blocage blocage = null)
            : base(PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();

            _modeDsnVal = modeDsnVal;
            _blocage = blocage;
            if (modeDsnVal) Title = "Erreurs ...";
            else Title = "Attention ...";

            ShowHeader = false;
            _dsnCTLHelper = dsnCTLHelper;
            _dsn = dsn;

            CkContinuer.Checked = false;

            // With the checkbox hidden, the text box grows to height 90 and the button moves to
            // top 120 to fill the freed space.
            if (!modeDsnVal)
            {
                CkContinuer.Checked = false;
                CkContinuer.Visible = false;
                TbErreurs.Height = 90;
                BtRapport.Top = 120;
                if (aucunControle)
                {
                    TbErreurs.Text = "\r\nAucun contrôle n’a été effectué sur cette(ou ces) DSN(s).\r\n\r\n" +
                                     "Nous vous invitons à effectuer ce contrôle.";
                }
                else
                {
                    TbErreurs.Text = "Des erreurs et / ou des avertissements sont présents dans votre/vos déclaration(s).\r\n" +
                                     "Pour les visualiser, lancez le Econtrôle.\r\n" +
                                     "Les avertissements ne sont pas bloquants mais nous vous invitons fortement à les corriger au risque d'avoir des retours de la part des organismes.";
                }

                BtRapport.Text = "eContrôle";
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In DSNVal mode the send button stays disabled until CkContinuer's handler enables
            // it.
            BtOK.Enabled = !_modeDsnVal;
            BtOK.Text = "Envoyer";
        }

        private void CkContinuer_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking disables sending again, so the declaration can be sent only while the
            // acknowledgment stays checked.
            BtOK.Enabled = CkContinuer.Checked;
        }

        private void _btRapport_Click(object sender, EventArgs e)
        {
            if (_modeDsnVal)
            {
                // This form is passed as owner and the dialog stays open, so the user can read the
                // report and then decide whether to send.
                _dsnCTLHelper.AfficheErreurs(this, _dsn, null, _blocage, false, null, DSNCTLHelper.TypeControle.DSNVal, null, null);
            }
            else
            {
                // The flag is set before closing so that the caller can read it once the modal
                // call returns.
                this.EControleDemande = true;
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components field is never assigned in InitializeComponent, so it can be null
            // here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TbErreurs = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.BtRapport = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.CkContinuer = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this.CkContinuer);
            this.PnFicheContainer.Controls.Add(this.BtRapport);
            this.PnFicheContainer.Controls.Add(this.TbErreurs);
            this.PnFicheContainer.Size = new System.Drawing.Size(437, 159);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(457, 159);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 159);
            this.PnActions.Size = new System.Drawing.Size(457, 50);
            // 
            // TbErreurs
            // 
            this.TbErreurs.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.MultilineLabel;
            this.TbErreurs.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TbErreurs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.TbErreurs.Location = new System.Drawing.Point(29, 22);
            this.TbErreurs.Multiline = true;
            this.TbErreurs.Name = "TbErreurs";
            this.TbErreurs.Size = new System.Drawing.Size(362, 36);
            this.TbErreurs.TabIndex = 0;
            this.TbErreurs.Text = "Votre déclaration comporte des erreurs. Veuillez consulter le rapport d\'anomalies.";
            this.TbErreurs.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // BtRapport
            // 
            this.BtRapport.ActionBindingSource = this.BindingSource;
            this.BtRapport.Location = new System.Drawing.Point(316, 64);
            this.BtRapport.Name = "_btRapport";
            this.BtRapport.Size = new System.Drawing.Size(75, 23);
            this.BtRapport.TabIndex = 1;
            this.BtRapport.Text = "Rapport";
            this.BtRapport.Click += new System.EventHandler(this._btRapport_Click);
            // 
            // CkContinuer
            // 
            this.CkContinuer.AutoSize = true;
            this.CkContinuer.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CkContinuer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CkContinuer.Location = new System.Drawing.Point(29, 104);
            this.CkContinuer.Name = "CkContinuer";
            this.CkContinuer.Size = new System.Drawing.Size(337, 18);
            this.CkContinuer.TabIndex = 2;
            this.CkContinuer.Text = "Je souhaite envoyer ma déclaration malgré les anomalies.";
            this.CkContinuer.UseVisualStyleBackColor = true;
            this.CkContinuer.CheckedChanged += new System.EventHandler(this.CkContinuer_CheckedChanged);
            // 
            // DSNErreursControle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 269);
            this.Name = "DSNErreursControle";
            this.Text = "DSNErreursControle";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
