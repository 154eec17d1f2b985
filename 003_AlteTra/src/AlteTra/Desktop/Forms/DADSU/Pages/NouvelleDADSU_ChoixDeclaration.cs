/*
 * Shows the first wizard step: a bold question label and four radio buttons placed in the
 * inherited panelContenuPage. The options are a new period, a new message from a sent declaration,
 * a corrective declaration or a complementary one. Because all four share one container, WinForms
 * lets only one be checked at a time.
 */
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    /// <summary>
    /// Page de choix de la déclaration.
    /// </summary>
    class NouvelleDADSU_ChoixDeclaration : PaieWizardPageContenu
    {
        private System.ComponentModel.IContainer components;
        private RadioButton _rbNouvellePeriode;
        private PaieLabel _lbChoix;
        private RadioButton _rbRectificative;
        private RadioButton _rbNouveauMessage;
        private RadioButton _rbComplementaire;

        #region Dispose
        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it may be null; base.Dispose
            // always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Constructeur.
        /// </summary>
        public NouvelleDADSU_ChoixDeclaration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this._rbNouvellePeriode = new System.Windows.Forms.RadioButton();
            this._lbChoix = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this._rbNouveauMessage = new System.Windows.Forms.RadioButton();
            this._rbRectificative = new System.Windows.Forms.RadioButton();
            this._rbComplementaire = new System.Windows.Forms.RadioButton();
            this.panelContenuPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContenuPage
            // 
            this.panelContenuPage.Controls.Add(this._rbComplementaire);
            this.panelContenuPage.Controls.Add(this._rbRectificative);
            this.panelContenuPage.Controls.Add(this._rbNouveauMessage);
            this.panelContenuPage.Controls.Add(this._lbChoix);
            this.panelContenuPage.Controls.Add(this._rbNouvellePeriode);
            // 
            // _rbNouvellePeriode
            // 
            this._rbNouvellePeriode.AutoSize = true;
            this._rbNouvellePeriode.Location = new System.Drawing.Point(75, 111);
            this._rbNouvellePeriode.Name = "_rbNouvellePeriode";
            this._rbNouvellePeriode.Size = new System.Drawing.Size(284, 17);
            this._rbNouvellePeriode.TabIndex = 0;
            this._rbNouvellePeriode.TabStop = true;
            this._rbNouvellePeriode.Text = "Créer une nouvelle DADSU pour une nouvelle période.";
            this._rbNouvellePeriode.UseVisualStyleBackColor = true;
            // 
            // _lbChoix
            // 
            this._lbChoix.AutoSize = true;
            this._lbChoix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbChoix.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbChoix.IsMandatory = false;
            this._lbChoix.Location = new System.Drawing.Point(32, 69);
            this._lbChoix.Name = "_lbChoix";
            this._lbChoix.Size = new System.Drawing.Size(159, 13);
            this._lbChoix.TabIndex = 1;
            this._lbChoix.Text = "Que souhaitez-vous faire ?";
            // 
            // _rbNouveauMessage
            // 
            this._rbNouveauMessage.AutoSize = true;
            this._rbNouveauMessage.Location = new System.Drawing.Point(75, 135);
            this._rbNouveauMessage.Name = "_rbNouveauMessage";
            this._rbNouveauMessage.Size = new System.Drawing.Size(321, 17);
            this._rbNouveauMessage.TabIndex = 2;
            this._rbNouveauMessage.TabStop = true;
            this._rbNouveauMessage.Text = "Envoyer un nouveau message à partir d\'une DADSU envoyée.";
            this._rbNouveauMessage.UseVisualStyleBackColor = true;
            // 
            // _rbRectificative
            // 
            this._rbRectificative.AutoSize = true;
            this._rbRectificative.Location = new System.Drawing.Point(75, 159);
            this._rbRectificative.Name = "_rbRectificative";
            this._rbRectificative.Size = new System.Drawing.Size(184, 17);
            this._rbRectificative.TabIndex = 3;
            this._rbRectificative.TabStop = true;
            this._rbRectificative.Text = "Faire une déclaration rectificative.";
            this._rbRectificative.UseVisualStyleBackColor = true;
            // 
            // _rbComplementaire
            // 
            this._rbComplementaire.AutoSize = true;
            this._rbComplementaire.Location = new System.Drawing.Point(75, 183);
            this._rbComplementaire.Name = "_rbComplementaire";
            this._rbComplementaire.Size = new System.Drawing.Size(201, 17);
            this._rbComplementaire.TabIndex = 4;
            this._rbComplementaire.TabStop = true;
            this._rbComplementaire.Text = "Faire une déclaration complémentaire";
            this._rbComplementaire.UseVisualStyleBackColor = true;
            // 
            // NouvelleDADSU_ChoixDeclaration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NouvelleDADSU_ChoixDeclaration";
            this.panelContenuPage.ResumeLayout(false);
            this.panelContenuPage.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
