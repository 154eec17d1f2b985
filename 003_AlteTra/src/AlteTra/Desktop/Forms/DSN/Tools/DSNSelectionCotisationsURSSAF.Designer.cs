using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    partial class DSNSelectionCotisationsURSSAF
    {
        private System.ComponentModel.IContainer components;
        private PaieCollapsiblePanel _pnChoix;
        public PaieCheckBox CkBasesAssujettiesSalaries;
        public PaieCheckBox CkVersementsURSSAF;
        public PaieCheckBox CkBordereaux;
        public PaieCheckBox CkTotalMultiDeclarations;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._pnChoix = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this.CkTotalMultiDeclarations = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.CkVersementsURSSAF = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.CkBordereaux = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.CkBasesAssujettiesSalaries = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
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
            this.PnChoixContainer.Size = new System.Drawing.Size(473, 149);
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Size = new System.Drawing.Size(476, 270);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(496, 270);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 270);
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
            this._pnChoix.PnContenu.Controls.Add(this.CkTotalMultiDeclarations);
            this._pnChoix.PnContenu.Controls.Add(this.CkVersementsURSSAF);
            this._pnChoix.PnContenu.Controls.Add(this.CkBordereaux);
            this._pnChoix.PnContenu.Controls.Add(this.CkBasesAssujettiesSalaries);
            this._pnChoix.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnChoix.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnChoix.PnContenu.Name = "Contenu";
            this._pnChoix.PnContenu.Size = new System.Drawing.Size(473, 117);
            this._pnChoix.Size = new System.Drawing.Size(473, 147);
            this._pnChoix.TabIndex = 1;
            this._pnChoix.Titre = "Choix des données";
            // 
            // CkTotalMultiDeclarations
            // 
            this.CkTotalMultiDeclarations.AutoSize = true;
            this.CkTotalMultiDeclarations.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CkTotalMultiDeclarations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CkTotalMultiDeclarations.Location = new System.Drawing.Point(92, 64);
            this.CkTotalMultiDeclarations.Name = "CkTotalMultiDeclarations";
            this.CkTotalMultiDeclarations.Size = new System.Drawing.Size(180, 18);
            this.CkTotalMultiDeclarations.TabIndex = 9;
            this.CkTotalMultiDeclarations.Text = "Avec total multi-déclarations";
            this.CkTotalMultiDeclarations.UseVisualStyleBackColor = true;
            // 
            // CkVersementsURSSAF
            // 
            this.CkVersementsURSSAF.AutoSize = true;
            this.CkVersementsURSSAF.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CkVersementsURSSAF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CkVersementsURSSAF.Location = new System.Drawing.Point(56, 40);
            this.CkVersementsURSSAF.Name = "CkVersementsURSSAF";
            this.CkVersementsURSSAF.Size = new System.Drawing.Size(138, 18);
            this.CkVersementsURSSAF.TabIndex = 8;
            this.CkVersementsURSSAF.Text = "Versements URSSAF";
            this.CkVersementsURSSAF.UseVisualStyleBackColor = true;
            // 
            // CkBordereaux
            // 
            this.CkBordereaux.AutoSize = true;
            this.CkBordereaux.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CkBordereaux.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CkBordereaux.Location = new System.Drawing.Point(56, 16);
            this.CkBordereaux.Name = "CkBordereaux";
            this.CkBordereaux.Size = new System.Drawing.Size(172, 18);
            this.CkBordereaux.TabIndex = 7;
            this.CkBordereaux.Text = "Bordereaux des cotisations";
            this.CkBordereaux.UseVisualStyleBackColor = true;
            // 
            // CkBasesAssujettiesSalaries
            // 
            this.CkBasesAssujettiesSalaries.AutoSize = true;
            this.CkBasesAssujettiesSalaries.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CkBasesAssujettiesSalaries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CkBasesAssujettiesSalaries.Location = new System.Drawing.Point(56, 88);
            this.CkBasesAssujettiesSalaries.Name = "CkBasesAssujettiesSalaries";
            this.CkBasesAssujettiesSalaries.Size = new System.Drawing.Size(158, 18);
            this.CkBasesAssujettiesSalaries.TabIndex = 2;
            this.CkBasesAssujettiesSalaries.Text = "Bases assujetties salariés";
            this.CkBasesAssujettiesSalaries.UseVisualStyleBackColor = true;
            // 
            // DSNSelectionCotisationsURSSAF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 380);
            this.Name = "DSNSelectionCotisationsURSSAF";
            this.Titre = "Cotisations URSSAF";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DSNSelectionCotisationsURSSAF_FormClosing);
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
    }
}
