using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    partial class FicheCoordonnees_Visu
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this._pnInner = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbSiret = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._btModifier = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._lbEmail = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbResponsable = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbCPVille = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbComplement = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbNumeroVoie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbRaisonSociale = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbTypeCoordonnees = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnInner
            // 
            this._pnInner.Controls.Add(this._lbSiret);
            this._pnInner.Controls.Add(this._btModifier);
            this._pnInner.Controls.Add(this._lbEmail);
            this._pnInner.Controls.Add(this._lbResponsable);
            this._pnInner.Controls.Add(this._lbCPVille);
            this._pnInner.Controls.Add(this._lbComplement);
            this._pnInner.Controls.Add(this._lbNumeroVoie);
            this._pnInner.Controls.Add(this._lbRaisonSociale);
            this._pnInner.Controls.Add(this._lbTypeCoordonnees);
            this._pnInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnInner.Location = new System.Drawing.Point(1, 1);
            this._pnInner.Name = "_pnInner";
            this._pnInner.Size = new System.Drawing.Size(278, 141);
            this._pnInner.TabIndex = 0;
            // 
            // _lbSiret
            // 
            this._lbSiret.AutoEllipsis = true;
            this._lbSiret.BackColor = System.Drawing.Color.Transparent;
            this._lbSiret.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSiret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSiret.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSiret.Location = new System.Drawing.Point(11, 72);
            this._lbSiret.Name = "_lbSiret";
            this._lbSiret.Size = new System.Drawing.Size(264, 14);
            this._lbSiret.TabIndex = 8;
            this._lbSiret.Text = "paieLabelNew5";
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
            // _lbEmail
            // 
            this._lbEmail.AutoEllipsis = true;
            this._lbEmail.BackColor = System.Drawing.Color.Transparent;
            this._lbEmail.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEmail.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEmail.Location = new System.Drawing.Point(11, 102);
            this._lbEmail.Name = "_lbEmail";
            this._lbEmail.Size = new System.Drawing.Size(264, 14);
            this._lbEmail.TabIndex = 6;
            this._lbEmail.Text = "paieLabelNew1";
            // 
            // _lbResponsable
            // 
            this._lbResponsable.AutoEllipsis = true;
            this._lbResponsable.BackColor = System.Drawing.Color.Transparent;
            this._lbResponsable.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbResponsable.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbResponsable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbResponsable.Location = new System.Drawing.Point(11, 87);
            this._lbResponsable.Name = "_lbResponsable";
            this._lbResponsable.Size = new System.Drawing.Size(264, 14);
            this._lbResponsable.TabIndex = 5;
            this._lbResponsable.Text = "paieLabelNew6";
            // 
            // _lbCPVille
            // 
            this._lbCPVille.AutoEllipsis = true;
            this._lbCPVille.BackColor = System.Drawing.Color.Transparent;
            this._lbCPVille.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbCPVille.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCPVille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbCPVille.Location = new System.Drawing.Point(85, 55);
            this._lbCPVille.Name = "_lbCPVille";
            this._lbCPVille.Size = new System.Drawing.Size(192, 14);
            this._lbCPVille.TabIndex = 4;
            this._lbCPVille.Text = "paieLabelNew5";
            // 
            // _lbComplement
            // 
            this._lbComplement.AutoEllipsis = true;
            this._lbComplement.BackColor = System.Drawing.Color.Transparent;
            this._lbComplement.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbComplement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbComplement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbComplement.Location = new System.Drawing.Point(85, 40);
            this._lbComplement.Name = "_lbComplement";
            this._lbComplement.Size = new System.Drawing.Size(192, 14);
            this._lbComplement.TabIndex = 3;
            this._lbComplement.Text = "paieLabelNew4";
            // 
            // _lbNumeroVoie
            // 
            this._lbNumeroVoie.AutoEllipsis = true;
            this._lbNumeroVoie.BackColor = System.Drawing.Color.Transparent;
            this._lbNumeroVoie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbNumeroVoie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNumeroVoie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbNumeroVoie.Location = new System.Drawing.Point(85, 25);
            this._lbNumeroVoie.Name = "_lbNumeroVoie";
            this._lbNumeroVoie.Size = new System.Drawing.Size(192, 14);
            this._lbNumeroVoie.TabIndex = 2;
            this._lbNumeroVoie.Text = "paieLabelNew3";
            // 
            // _lbRaisonSociale
            // 
            this._lbRaisonSociale.AutoEllipsis = true;
            this._lbRaisonSociale.BackColor = System.Drawing.Color.Transparent;
            this._lbRaisonSociale.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbRaisonSociale.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbRaisonSociale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbRaisonSociale.Location = new System.Drawing.Point(85, 10);
            this._lbRaisonSociale.Name = "_lbRaisonSociale";
            this._lbRaisonSociale.Size = new System.Drawing.Size(192, 14);
            this._lbRaisonSociale.TabIndex = 1;
            this._lbRaisonSociale.Text = "paieLabelNew2";
            // 
            // _lbTypeCoordonnees
            // 
            this._lbTypeCoordonnees.AutoSize = true;
            this._lbTypeCoordonnees.BackColor = System.Drawing.Color.Transparent;
            this._lbTypeCoordonnees.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbTypeCoordonnees.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTypeCoordonnees.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbTypeCoordonnees.Location = new System.Drawing.Point(11, 10);
            this._lbTypeCoordonnees.Name = "_lbTypeCoordonnees";
            this._lbTypeCoordonnees.Size = new System.Drawing.Size(72, 14);
            this._lbTypeCoordonnees.TabIndex = 0;
            this._lbTypeCoordonnees.Text = "Employeur :";
            // 
            // DSIJCoordonnees_Visu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnInner);
            this.Name = "DSIJCoordonnees_Visu";
            this.Padding = new System.Windows.Forms.Padding(1, 1, 2, 2);
            this.Size = new System.Drawing.Size(281, 144);
            this._pnInner.ResumeLayout(false);
            this._pnInner.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnInner;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbResponsable;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbCPVille;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbComplement;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbNumeroVoie;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbRaisonSociale;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTypeCoordonnees;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEmail;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btModifier;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSiret;
    }
}
