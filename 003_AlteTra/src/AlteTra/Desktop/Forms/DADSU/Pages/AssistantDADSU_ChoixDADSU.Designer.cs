using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class AssistantDADSU_ChoixDADSU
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
            Janus.Windows.GridEX.GridEXLayout _cbListeDADSU_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssistantDADSU_ChoixDADSU));
            this._lbChoix = new PaieLabel();
            this._cbListeDADSU = new PaieCBListe();
            this.PanelContenuFiche.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbListeDADSU)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._cbListeDADSU);
            this.PanelContenuFiche.Controls.Add(this._lbChoix);
            this.PanelContenuFiche.Size = new System.Drawing.Size(421, 226);
            // 
            // PanelTitreFiche
            // 
            this.PanelTitreFiche.Size = new System.Drawing.Size(421, 32);
            // 
            // _lbChoix
            // 
            this._lbChoix.AutoSize = true;
            this._lbChoix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._lbChoix.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbChoix.IsMandatory = false;
            this._lbChoix.Location = new System.Drawing.Point(30, 51);
            this._lbChoix.Name = "_lbChoix";
            this._lbChoix.Size = new System.Drawing.Size(317, 13);
            this._lbChoix.TabIndex = 6;
            this._lbChoix.Text = "Choisissez la déclaration que vous souhaitez modifier :";
            // 
            // _cbListeDADSU
            // 
            this._cbListeDADSU.Classe = PaieCBListe.ClasseType.DADSU;
            _cbListeDADSU_DesignTimeLayout.LayoutString = resources.GetString("_cbListeDADSU_DesignTimeLayout.LayoutString");
            this._cbListeDADSU.DesignTimeLayout = _cbListeDADSU_DesignTimeLayout;
            this._cbListeDADSU.IsMandatory = false;
            this._cbListeDADSU.Location = new System.Drawing.Point(78, 99);
            this._cbListeDADSU.Name = "_cbListeDADSU";
            this._cbListeDADSU.ProprieteAffichee = PaieCBListe.ProprieteType.Libelle;
            this._cbListeDADSU.SelectedIndex = -1;
            this._cbListeDADSU.SelectedItem = null;
            this._cbListeDADSU.Size = new System.Drawing.Size(257, 20);
            this._cbListeDADSU.TabIndex = 7;
            this._cbListeDADSU.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // FicheDADSU_ChoixDADSU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheDADSU_ChoixDADSU";
            this.Size = new System.Drawing.Size(421, 258);
            this.PanelContenuFiche.ResumeLayout(false);
            this.PanelContenuFiche.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbListeDADSU)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PaieLabel _lbChoix;
        private PaieCBListe _cbListeDADSU;
    }
}
