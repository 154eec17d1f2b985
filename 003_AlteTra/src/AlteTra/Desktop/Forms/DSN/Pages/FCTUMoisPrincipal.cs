/*
 * Modal OK/Cancel dialog for choosing the month M at which the FCTU "Annule et Remplace"
 * declarations are generated. The constructor fills the month/year picker with the given date.
 * Once the dialog closes, the caller reads MoisPrincipalFCTU, which returns whatever the picker
 * holds at that moment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Valdera.Kernel.DateTime;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    class FCTUMoisPrincipal : PaieFicheModale
    {
        private System.ComponentModel.IContainer components;
        private PaieLabelNew _lbEmetteur;
        private PaieCBDate _dpMoisPrincipalFCTU;
        private PaieLabelNew paieLabelNew1;

        #region Proprietes
        public UbiDate MoisPrincipalFCTU
        {
            // Reads the picker live instead of a stored copy, so it returns the user's last
            // choice.
            get { return _dpMoisPrincipalFCTU.ValueAsUbiDate; }
        }
        #endregion

        #region Constructeurs
        /// <summary>
        /// Chains to the public constructor with null for both the owner and the initial month.
        /// </summary>
        private FCTUMoisPrincipal()
            : this(null, null)
        {
        }

        /// <summary>
        /// Cette fiche permet de saisir le mois M (Mois principal de la FCTU)
        /// </summary>
        /// <param name="moisPrincipalFCTU"></param>
        public FCTUMoisPrincipal(
            PaieForm owner,
            UbiDate moisPrincipalFCTU) : base(PaieFiche.TypeFiche.OKAnnuler, owner)
        {
            InitializeComponent();
            // Must come after InitializeComponent, because the picker is created there.
            _dpMoisPrincipalFCTU.ValueAsUbiDate = moisPrincipalFCTU;
            ShowHeader = false;
            Title = "Déclaration FCTU Annule et Remplace";
            Titre = "Annule et Remplace d'un signalement de fin de contrat unique";
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._lbEmetteur = new PaieLabelNew();
            this._dpMoisPrincipalFCTU = new PaieCBDate();
            this.paieLabelNew1 = new PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this.paieLabelNew1);
            this.PnFicheContainer.Controls.Add(this._dpMoisPrincipalFCTU);
            this.PnFicheContainer.Controls.Add(this._lbEmetteur);
            this.PnFicheContainer.Size = new System.Drawing.Size(505, 106);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            this.BtOK.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.FromArgb(0, 115, 193);
            this.BtOK.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.BtOK.StateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(0, 115, 193);
            this.BtOK.StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(525, 106);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 106);
            this.PnActions.Size = new System.Drawing.Size(525, 50);
            // 
            // _lbEmetteur
            // 
            this._lbEmetteur.AutoEllipsis = true;
            this._lbEmetteur.AutoSize = true;
            this._lbEmetteur.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbEmetteur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEmetteur.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._lbEmetteur.Location = new System.Drawing.Point(110, 59);
            this._lbEmetteur.Name = "_lbEmetteur";
            this._lbEmetteur.Size = new System.Drawing.Size(136, 14);
            this._lbEmetteur.TabIndex = 12;
            this._lbEmetteur.Text = "Mois de la déclaration M";
            // 
            // _dpMoisPrincipalFCTU
            // 
            this._dpMoisPrincipalFCTU.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpMoisPrincipalFCTU.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._dpMoisPrincipalFCTU.Location = new System.Drawing.Point(268, 56);
            this._dpMoisPrincipalFCTU.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpMoisPrincipalFCTU.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpMoisPrincipalFCTU.Name = "_dpMoisPrincipalFCTU";
            this._dpMoisPrincipalFCTU.NullButtonText = "Aucune";
            this._dpMoisPrincipalFCTU.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._dpMoisPrincipalFCTU.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this._dpMoisPrincipalFCTU.PickerStyle = PaieCBDate.PaiePickerStyle.MoisAnnee;
            this._dpMoisPrincipalFCTU.Size = new System.Drawing.Size(84, 20);
            this._dpMoisPrincipalFCTU.TabIndex = 13;
            this._dpMoisPrincipalFCTU.TodayButtonText = "Aujourd'hui";
            this._dpMoisPrincipalFCTU.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // paieLabelNew1
            // 
            this.paieLabelNew1.AutoEllipsis = true;
            this.paieLabelNew1.AutoSize = true;
            this.paieLabelNew1.CustomStyle = PaieLabelNew.PaieStyle.None;
            this.paieLabelNew1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.paieLabelNew1.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this.paieLabelNew1.Location = new System.Drawing.Point(16, 18);
            this.paieLabelNew1.Name = "paieLabelNew1";
            this.paieLabelNew1.Size = new System.Drawing.Size(488, 14);
            this.paieLabelNew1.TabIndex = 14;
            this.paieLabelNew1.Text = "Les déclarations Annule et Remplace seront générées au mois M sélectionné ci-dessous:";
            // 
            // FCTUMoisPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 216);
            this.Name = "FCTUMoisPrincipal";
            this.Text = "FCTUMoisPrincipal";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
