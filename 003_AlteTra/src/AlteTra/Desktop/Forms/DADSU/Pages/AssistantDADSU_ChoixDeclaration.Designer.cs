using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class AssistantDADSU_ChoixDeclaration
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

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this._rbComplementaire = new PaieRadioButton();
            this._rbRectificative = new PaieRadioButton();
            this._rbNouveauMessage = new PaieRadioButton();
            this._lbChoix = new PaieLabel();
            this._rbNouvellePeriode = new PaieRadioButton();
            this.PanelContenuFiche.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._rbComplementaire);
            this.PanelContenuFiche.Controls.Add(this._rbRectificative);
            this.PanelContenuFiche.Controls.Add(this._rbNouveauMessage);
            this.PanelContenuFiche.Controls.Add(this._lbChoix);
            this.PanelContenuFiche.Controls.Add(this._rbNouvellePeriode);
            this.PanelContenuFiche.Size = new System.Drawing.Size(421, 226);
            // 
            // PanelTitreFiche
            // 
            this.PanelTitreFiche.Size = new System.Drawing.Size(421, 32);
            // 
            // _rbComplementaire
            // 
            this._rbComplementaire.AutoSize = true;
            this._rbComplementaire.Font = new System.Drawing.Font("Tahoma", 8F);
            this._rbComplementaire.Location = new System.Drawing.Point(73, 165);
            this._rbComplementaire.Name = "_rbComplementaire";
            this._rbComplementaire.Size = new System.Drawing.Size(204, 17);
            this._rbComplementaire.TabIndex = 9;
            this._rbComplementaire.TabStop = true;
            this._rbComplementaire.Text = "Faire une déclaration complémentaire";
            this._rbComplementaire.UseVisualStyleBackColor = true;
            // 
            // _rbRectificative
            // 
            this._rbRectificative.AutoSize = true;
            this._rbRectificative.Font = new System.Drawing.Font("Tahoma", 8F);
            this._rbRectificative.Location = new System.Drawing.Point(73, 141);
            this._rbRectificative.Name = "_rbRectificative";
            this._rbRectificative.Size = new System.Drawing.Size(189, 17);
            this._rbRectificative.TabIndex = 8;
            this._rbRectificative.TabStop = true;
            this._rbRectificative.Text = "Faire une déclaration rectificative.";
            this._rbRectificative.UseVisualStyleBackColor = true;
            // 
            // _rbNouveauMessage
            // 
            this._rbNouveauMessage.AutoSize = true;
            this._rbNouveauMessage.Font = new System.Drawing.Font("Tahoma", 8F);
            this._rbNouveauMessage.Location = new System.Drawing.Point(73, 117);
            this._rbNouveauMessage.Name = "_rbNouveauMessage";
            this._rbNouveauMessage.Size = new System.Drawing.Size(323, 17);
            this._rbNouveauMessage.TabIndex = 7;
            this._rbNouveauMessage.TabStop = true;
            this._rbNouveauMessage.Text = "Envoyer un nouveau message à partir d\'une DADSU envoyée.";
            this._rbNouveauMessage.UseVisualStyleBackColor = true;
            // 
            // _lbChoix
            // 
            this._lbChoix.AutoSize = true;
            this._lbChoix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbChoix.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbChoix.IsMandatory = false;
            this._lbChoix.Location = new System.Drawing.Point(30, 51);
            this._lbChoix.Name = "_lbChoix";
            this._lbChoix.Size = new System.Drawing.Size(159, 13);
            this._lbChoix.TabIndex = 6;
            this._lbChoix.Text = "Que souhaitez-vous faire ?";
            // 
            // _rbNouvellePeriode
            // 
            this._rbNouvellePeriode.AutoSize = true;
            this._rbNouvellePeriode.Font = new System.Drawing.Font("Tahoma", 8F);
            this._rbNouvellePeriode.Location = new System.Drawing.Point(73, 93);
            this._rbNouvellePeriode.Name = "_rbNouvellePeriode";
            this._rbNouvellePeriode.Size = new System.Drawing.Size(285, 17);
            this._rbNouvellePeriode.TabIndex = 5;
            this._rbNouvellePeriode.TabStop = true;
            this._rbNouvellePeriode.Text = "Créer une nouvelle DADSU pour une nouvelle période.";
            this._rbNouvellePeriode.UseVisualStyleBackColor = true;
            // 
            // FicheDADSU_ChoixDeclaration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheDADSU_ChoixDeclaration";
            this.Size = new System.Drawing.Size(421, 258);
            this.PanelContenuFiche.ResumeLayout(false);
            this.PanelContenuFiche.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PaieRadioButton _rbComplementaire;
        private PaieRadioButton _rbRectificative;
        private PaieRadioButton _rbNouveauMessage;
        private PaieLabel _lbChoix;
        private PaieRadioButton _rbNouvellePeriode;
    }
}
