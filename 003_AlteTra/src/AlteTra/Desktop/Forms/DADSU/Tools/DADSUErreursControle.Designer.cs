namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    internal partial class DADSUErreursControle
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private AlteTra.Desktop.Forms.Tools.PaieButton _btRapport;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbErreurs;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckContinuer;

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

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this._tbErreurs = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._btRapport = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._ckContinuer = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._ckContinuer);
            this.PnFicheContainer.Controls.Add(this._btRapport);
            this.PnFicheContainer.Controls.Add(this._tbErreurs);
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
            // _tbErreurs
            // 
            this._tbErreurs.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.MultilineLabel;
            this._tbErreurs.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbErreurs.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbErreurs.Location = new System.Drawing.Point(29, 22);
            this._tbErreurs.Multiline = true;
            this._tbErreurs.Name = "_tbErreurs";
            this._tbErreurs.Size = new System.Drawing.Size(362, 36);
            this._tbErreurs.TabIndex = 0;
            this._tbErreurs.Text = "Votre déclaration comporte des erreurs. Veuillez consulter le rapport d\'anomalies." +
    "";
            this._tbErreurs.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _btRapport
            // 
            this._btRapport.ActionBindingSource = this.BindingSource;
            this._btRapport.Location = new System.Drawing.Point(316, 64);
            this._btRapport.Name = "_btRapport";
            this._btRapport.Size = new System.Drawing.Size(75, 23);
            this._btRapport.TabIndex = 1;
            this._btRapport.Text = "Rapport";
            this._btRapport.Click += new System.EventHandler(this._btRapport_Click);
            // 
            // _ckContinuer
            // 
            this._ckContinuer.AutoSize = true;
            this._ckContinuer.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckContinuer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckContinuer.Location = new System.Drawing.Point(29, 104);
            this._ckContinuer.Name = "_ckContinuer";
            this._ckContinuer.Size = new System.Drawing.Size(337, 18);
            this._ckContinuer.TabIndex = 2;
            this._ckContinuer.Text = "Je souhaite envoyer ma déclaration malgré les anomalies.";
            this._ckContinuer.UseVisualStyleBackColor = true;
            this._ckContinuer.CheckedChanged += new System.EventHandler(this._ckContinuer_CheckedChanged);
            // 
            // DADSUErreursControle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 269);
            this.Name = "DADSUErreursControle";
            this.Text = "DADSUErreursControle";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
