namespace AlteTra.Desktop.Forms.Commun.Tools
{
    partial class FicheIdentiteBancaire_Visu
    {
        private System.ComponentModel.IContainer components = null;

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
            this._pnInner = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._btModifier = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._lbIban = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbCodeBicTitre = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbIbanTitre = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbCodeBic = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnInner
            // 
            this._pnInner.Controls.Add(this._lbIban);
            this._pnInner.Controls.Add(this._lbCodeBicTitre);
            this._pnInner.Controls.Add(this._lbIbanTitre);
            this._pnInner.Controls.Add(this._lbCodeBic);
            this._pnInner.Controls.Add(this._btModifier);
            this._pnInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnInner.Location = new System.Drawing.Point(1, 1);
            this._pnInner.Name = "_pnInner";
            this._pnInner.Size = new System.Drawing.Size(278, 141);
            this._pnInner.TabIndex = 0;
            // 
            // _btModifier
            // 
            this._btModifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btModifier.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieButton.PaieStyle.Link;
            this._btModifier.Location = new System.Drawing.Point(200, 116);
            this._btModifier.Name = "_btModifier";
            this._btModifier.Size = new System.Drawing.Size(75, 23);
            this._btModifier.TabIndex = 7;
            this._btModifier.Text = "Modifier ...";
            this._btModifier.Click += new System.EventHandler(this._btModifier_Click);
            // 
            // _lbIban
            // 
            this._lbIban.AutoEllipsis = true;
            this._lbIban.BackColor = System.Drawing.Color.Transparent;
            this._lbIban.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbIban.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbIban.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbIban.Location = new System.Drawing.Point(6, 28);
            this._lbIban.Name = "_lbIban";
            this._lbIban.Size = new System.Drawing.Size(265, 14);
            this._lbIban.TabIndex = 58;
            this._lbIban.Text = "paieLabelNew2";
            // 
            // _lbCodeBicTitre
            // 
            this._lbCodeBicTitre.AutoEllipsis = true;
            this._lbCodeBicTitre.AutoSize = true;
            this._lbCodeBicTitre.BackColor = System.Drawing.Color.Transparent;
            this._lbCodeBicTitre.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbCodeBicTitre.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCodeBicTitre.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbCodeBicTitre.Location = new System.Drawing.Point(6, 54);
            this._lbCodeBicTitre.Name = "_lbCodeBicTitre";
            this._lbCodeBicTitre.Size = new System.Drawing.Size(65, 14);
            this._lbCodeBicTitre.TabIndex = 61;
            this._lbCodeBicTitre.Text = "Code BIC :";
            // 
            // _lbIbanTitre
            // 
            this._lbIbanTitre.AutoEllipsis = true;
            this._lbIbanTitre.AutoSize = true;
            this._lbIbanTitre.BackColor = System.Drawing.Color.Transparent;
            this._lbIbanTitre.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbIbanTitre.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbIbanTitre.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbIbanTitre.Location = new System.Drawing.Point(6, 9);
            this._lbIbanTitre.Name = "_lbIbanTitre";
            this._lbIbanTitre.Size = new System.Drawing.Size(42, 14);
            this._lbIbanTitre.TabIndex = 59;
            this._lbIbanTitre.Text = "IBAN :";
            // 
            // _lbCodeBic
            // 
            this._lbCodeBic.AutoEllipsis = true;
            this._lbCodeBic.BackColor = System.Drawing.Color.Transparent;
            this._lbCodeBic.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbCodeBic.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCodeBic.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbCodeBic.Location = new System.Drawing.Point(6, 73);
            this._lbCodeBic.Name = "_lbCodeBic";
            this._lbCodeBic.Size = new System.Drawing.Size(265, 14);
            this._lbCodeBic.TabIndex = 60;
            this._lbCodeBic.Text = "paieLabelNew2";
            // 
            // FicheIdentiteBancaire_Visu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnInner);
            this.Name = "FicheIdentiteBancaire_Visu";
            this.Padding = new System.Windows.Forms.Padding(1, 1, 2, 2);
            this.Size = new System.Drawing.Size(281, 144);
            this._pnInner.ResumeLayout(false);
            this._pnInner.PerformLayout();
            this.ResumeLayout(false);
        }

        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnInner;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btModifier;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbIban;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbCodeBicTitre;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbIbanTitre;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbCodeBic;
    }
}
