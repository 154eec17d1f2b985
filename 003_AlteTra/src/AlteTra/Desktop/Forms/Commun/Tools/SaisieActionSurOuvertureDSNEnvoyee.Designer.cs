namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal partial class SaisieActionSurOuvertureDSNEnvoyee
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private global::System.Windows.Forms.GroupBox gbMain;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton rbAnnulerRemplacerDSN;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton rbModiferDSN;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton rbConsulterDSN;
        private AlteTra.Desktop.Forms.Tools.PaieLabel lbActionDeclaration;
        private AlteTra.Desktop.Forms.Tools.PaieLabel lbEtatEnvoi;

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

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.rbAnnulerRemplacerDSN = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this.rbModiferDSN = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this.rbConsulterDSN = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this.lbEtatEnvoi = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.lbActionDeclaration = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.gbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.BorderColor = System.Drawing.Color.Transparent;
            this.PnFicheContainer.Controls.Add(this.lbActionDeclaration);
            this.PnFicheContainer.Controls.Add(this.lbEtatEnvoi);
            this.PnFicheContainer.Controls.Add(this.gbMain);
            this.PnFicheContainer.Margin = new System.Windows.Forms.Padding(4);
            this.PnFicheContainer.Size = new System.Drawing.Size(409, 142);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.Click += new System.EventHandler(this.BtOK_Click);
            // 
            // PnContenu
            // 
            this.PnContenu.Margin = new System.Windows.Forms.Padding(4);
            this.PnContenu.Size = new System.Drawing.Size(429, 142);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 142);
            this.PnActions.Margin = new System.Windows.Forms.Padding(5);
            this.PnActions.Size = new System.Drawing.Size(429, 50);
            // 
            // gbMain
            // 
            this.gbMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbMain.BackColor = System.Drawing.Color.Transparent;
            this.gbMain.Controls.Add(this.rbAnnulerRemplacerDSN);
            this.gbMain.Controls.Add(this.rbModiferDSN);
            this.gbMain.Controls.Add(this.rbConsulterDSN);
            this.gbMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbMain.Location = new System.Drawing.Point(1, 55);
            this.gbMain.Margin = new System.Windows.Forms.Padding(0);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(406, 85);
            this.gbMain.TabIndex = 4;
            this.gbMain.TabStop = false;
            // 
            // rbAnnulerRemplacerDSN
            // 
            this.rbAnnulerRemplacerDSN.AutoSize = true;
            this.rbAnnulerRemplacerDSN.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rbAnnulerRemplacerDSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.rbAnnulerRemplacerDSN.Location = new System.Drawing.Point(6, 57);
            this.rbAnnulerRemplacerDSN.Name = "rbAnnulerRemplacerDSN";
            this.rbAnnulerRemplacerDSN.Size = new System.Drawing.Size(274, 18);
            this.rbAnnulerRemplacerDSN.TabIndex = 2;
            this.rbAnnulerRemplacerDSN.TabStop = true;
            this.rbAnnulerRemplacerDSN.Text = "Annuler et Remplacer (si elle a été acceptée)";
            this.rbAnnulerRemplacerDSN.UseVisualStyleBackColor = true;
            // 
            // rbModiferDSN
            // 
            this.rbModiferDSN.AutoSize = true;
            this.rbModiferDSN.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rbModiferDSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.rbModiferDSN.Location = new System.Drawing.Point(6, 33);
            this.rbModiferDSN.Name = "rbModiferDSN";
            this.rbModiferDSN.Size = new System.Drawing.Size(187, 18);
            this.rbModiferDSN.TabIndex = 1;
            this.rbModiferDSN.TabStop = true;
            this.rbModiferDSN.Text = "Modifier (si elle a été rejetée)";
            this.rbModiferDSN.UseVisualStyleBackColor = true;
            // 
            // rbConsulterDSN
            // 
            this.rbConsulterDSN.AutoSize = true;
            this.rbConsulterDSN.Font = new System.Drawing.Font("Tahoma", 9F);
            this.rbConsulterDSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.rbConsulterDSN.Location = new System.Drawing.Point(6, 9);
            this.rbConsulterDSN.Name = "rbConsulterDSN";
            this.rbConsulterDSN.Size = new System.Drawing.Size(76, 18);
            this.rbConsulterDSN.TabIndex = 0;
            this.rbConsulterDSN.TabStop = true;
            this.rbConsulterDSN.Text = "Consulter";
            this.rbConsulterDSN.UseVisualStyleBackColor = true;
            // 
            // lbEtatEnvoi
            // 
            this.lbEtatEnvoi.AutoSize = true;
            this.lbEtatEnvoi.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbEtatEnvoi.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbEtatEnvoi.Location = new System.Drawing.Point(4, 16);
            this.lbEtatEnvoi.Name = "lbEtatEnvoi";
            this.lbEtatEnvoi.Size = new System.Drawing.Size(189, 14);
            this.lbEtatEnvoi.TabIndex = 5;
            this.lbEtatEnvoi.Text = "Cette déclaration a été envoyée.";
            // 
            // lbActionDeclaration
            // 
            this.lbActionDeclaration.AutoSize = true;
            this.lbActionDeclaration.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbActionDeclaration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbActionDeclaration.Location = new System.Drawing.Point(4, 41);
            this.lbActionDeclaration.Name = "lbActionDeclaration";
            this.lbActionDeclaration.Size = new System.Drawing.Size(107, 14);
            this.lbActionDeclaration.TabIndex = 6;
            this.lbActionDeclaration.Text = "Vous souhaitez la :";
            // 
            // SaisieActionSurOuvertureDSNEnvoyee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 252);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaisieActionSurOuvertureDSNEnvoyee";
            this.Text = "SaisieActionSurOuvertureDSNEnvoyee";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
