/*
 * Dialog that gathers three print options for the per-organism payments edition, exported as PDF.
 * The caller hands in a VersementsOrganismeDSNParametre. The constructor reads the DSN list from
 * it and sets the checkbox defaults. When the form closes, the handler writes the checkbox states
 * back into that same object, so the caller reads the user's choices from Parametres after the
 * dialog ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN.Edition;

namespace AlteTra.Desktop.Forms.DSN.Tools {
    internal class DSNSelectionVersementOrganisme : EditionDADSUSelection {

        /// <summary>
        /// Paramètres correspondant aux choix de l'utilisateur pour lancer l'édition
        /// </summary>
        public VersementsOrganismeDSNParametre Parametres { get; set; }

        private System.Collections.Generic.List<Guid> _listeDSNs;
        private System.ComponentModel.IContainer components;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnChoix;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox cbxDetailBanque;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox cbxSautPageOrganisme;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox cbxMontantAZero;

        private DSNSelectionVersementOrganisme() : this(null, null) { }

        public DSNSelectionVersementOrganisme(PaieForm owner, VersementsOrganismeDSNParametre parametres)
            : base(owner, EditionDADSUHelper.TypeExport.Pdf) {
            InitializeComponent();

            Parametres = parametres;
            // parametres must not be null here, since its ListeDSNs is read right away.
            _listeDSNs = Parametres.ListeDSNs;
            // These override the designer, which leaves all three boxes checked, so the page break
            // per organism starts unchecked.
            cbxDetailBanque.Checked = true;
            cbxMontantAZero.Checked = true;
            cbxSautPageOrganisme.Checked = false;
        }

        private void DSNSelectionVersementOrganisme_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // FormClosing fires on any close, so the choices are copied back whatever button or
            // action closed the form.
            Parametres.DetailBanque = cbxDetailBanque.Checked;
            Parametres.MontantZero = cbxMontantAZero.Checked;
            Parametres.SautPageOrganisme = cbxSautPageOrganisme.Checked;
        }

        #region Code généré par le Concepteur Windows Form

        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            this._pnChoix = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this.cbxSautPageOrganisme = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.cbxMontantAZero = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.cbxDetailBanque = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.PnChoixContainer.SuspendLayout();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnChoix.PnContenu.SuspendLayout();
            this._pnChoix.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnChoixContainer
            // 
            this.PnChoixContainer.Controls.Add(this._pnChoix);
            this.PnChoixContainer.Size = new System.Drawing.Size(473, 148);
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Size = new System.Drawing.Size(476, 269);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(496, 269);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 269);
            this.PnActions.Size = new System.Drawing.Size(496, 50);
            // 
            // _pnChoix
            // 
            this._pnChoix.Collapsable = false;
            this._pnChoix.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnChoix.Location = new System.Drawing.Point(0, 0);
            this._pnChoix.Name = "_pnChoix";
            // 
            // _pnChoix.PnContenu
            // 
            this._pnChoix.PnContenu.Controls.Add(this.cbxSautPageOrganisme);
            this._pnChoix.PnContenu.Controls.Add(this.cbxMontantAZero);
            this._pnChoix.PnContenu.Controls.Add(this.cbxDetailBanque);
            this._pnChoix.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnChoix.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnChoix.PnContenu.Name = "Contenu";
            this._pnChoix.PnContenu.Size = new System.Drawing.Size(473, 118);
            this._pnChoix.Size = new System.Drawing.Size(473, 148);
            this._pnChoix.TabIndex = 1;
            this._pnChoix.Titre = "Choix des données";
            // 
            // cbxSautPageOrganisme
            // 
            this.cbxSautPageOrganisme.AutoSize = true;
            this.cbxSautPageOrganisme.Checked = true;
            this.cbxSautPageOrganisme.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSautPageOrganisme.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cbxSautPageOrganisme.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.cbxSautPageOrganisme.Location = new System.Drawing.Point(70, 79);
            this.cbxSautPageOrganisme.Name = "cbxSautPageOrganisme";
            this.cbxSautPageOrganisme.Size = new System.Drawing.Size(203, 18);
            this.cbxSautPageOrganisme.TabIndex = 3;
            this.cbxSautPageOrganisme.Text = "Imprimer un organisme par page";
            this.cbxSautPageOrganisme.UseVisualStyleBackColor = true;
            // 
            // cbxMontantAZero
            // 
            this.cbxMontantAZero.AutoSize = true;
            this.cbxMontantAZero.Checked = true;
            this.cbxMontantAZero.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxMontantAZero.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cbxMontantAZero.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.cbxMontantAZero.Location = new System.Drawing.Point(70, 55);
            this.cbxMontantAZero.Name = "cbxMontantAZero";
            this.cbxMontantAZero.Size = new System.Drawing.Size(248, 18);
            this.cbxMontantAZero.TabIndex = 2;
            this.cbxMontantAZero.Text = "Afficher les montants de versements à 0";
            this.cbxMontantAZero.UseVisualStyleBackColor = true;
            // 
            // cbxDetailBanque
            // 
            this.cbxDetailBanque.AutoSize = true;
            this.cbxDetailBanque.Checked = true;
            this.cbxDetailBanque.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxDetailBanque.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cbxDetailBanque.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.cbxDetailBanque.Location = new System.Drawing.Point(70, 31);
            this.cbxDetailBanque.Name = "cbxDetailBanque";
            this.cbxDetailBanque.Size = new System.Drawing.Size(176, 18);
            this.cbxDetailBanque.TabIndex = 1;
            this.cbxDetailBanque.Text = "Afficher le total par banque";
            this.cbxDetailBanque.UseVisualStyleBackColor = true;
            // 
            // DSNSelectionVersementOrganisme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 379);
            this.Name = "DSNSelectionVersementOrganisme";
            this.Titre = "Versements par organisme";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DSNSelectionVersementOrganisme_FormClosing);
            this.PnChoixContainer.ResumeLayout(false);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnChoix.PnContenu.ResumeLayout(false);
            this._pnChoix.PnContenu.PerformLayout();
            this._pnChoix.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
