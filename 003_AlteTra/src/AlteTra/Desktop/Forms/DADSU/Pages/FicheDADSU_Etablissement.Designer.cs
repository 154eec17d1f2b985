using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class FicheDADSU_Etablissement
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
            this._ckNePasEnvoyer = new PaieCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSourceType = typeof(AlteTra.CalculsDADSU.Fiches.FEtablissement);
            // 
            // PnTools
            // 
            this.PnTools.Controls.Add(this._ckNePasEnvoyer);
            this.PnTools.Size = new System.Drawing.Size(535, 54);
            this.PnTools.Controls.SetChildIndex(this._ckNePasEnvoyer, 0);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Location = new System.Drawing.Point(0, 83);
            this.PanelContenuFiche.Size = new System.Drawing.Size(535, 67);
            // 
            // _ckNePasEnvoyer
            // 
            this._ckNePasEnvoyer.AutoSize = true;
            this._ckNePasEnvoyer.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckNePasEnvoyer.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckNePasEnvoyer.Location = new System.Drawing.Point(4, 30);
            this._ckNePasEnvoyer.Name = "_ckNePasEnvoyer";
            this._ckNePasEnvoyer.Size = new System.Drawing.Size(304, 18);
            this._ckNePasEnvoyer.TabIndex = 7;
            this._ckNePasEnvoyer.Text = "Ne pas envoyer cet établissement (NIC en double)";
            this._ckNePasEnvoyer.UseVisualStyleBackColor = true;
            this._ckNePasEnvoyer.CheckedChanged += new System.EventHandler(this._ckNePasEnvoyer_CheckedChanged);
            // 
            // FicheDADSU_Etablissement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheDADSU_Etablissement";
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnTools.ResumeLayout(false);
            this.PnTools.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private PaieCheckBox _ckNePasEnvoyer;
    }
}
