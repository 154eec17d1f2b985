using AlteTra.Desktop.Forms.Declarations.Controls;
namespace AlteTra.Desktop.Forms.DSN.Pages
{
    internal partial class SignalChomageDSN_Liste
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private EnteteSelectionListeEvnts _enteteSelectionListeEvnts;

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

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEX1_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            this._enteteSelectionListeEvnts = new EnteteSelectionListeEvnts();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).BeginInit();
            this.PnFiltres.SuspendLayout();
            this.PnContenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Size = new System.Drawing.Size(754, 242);
            // 
            // Liste
            // 
            gridEX1_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this.Liste.DesignTimeLayout = gridEX1_Layout_0;
            this.Liste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Liste.Size = new System.Drawing.Size(751, 183);
            this.Liste.TabIndex = 2;
            // 
            // PnFiltres
            // 
            this.PnFiltres.Controls.Add(this._enteteSelectionListeEvnts);
            this.PnFiltres.Location = new System.Drawing.Point(1, 1);
            this.PnFiltres.Size = new System.Drawing.Size(751, 56);
            // 
            // PaieListe
            // 
            this.PnContenu.Size = new System.Drawing.Size(774, 242);
            this.PnActions.Location = new System.Drawing.Point(0, 242);
            this.PnActions.Size = new System.Drawing.Size(774, 50);
            // 
            // _enteteSelectionListeEvnts
            // 
            this._enteteSelectionListeEvnts.Dock = System.Windows.Forms.DockStyle.Fill;
            this._enteteSelectionListeEvnts.Location = new System.Drawing.Point(0, 0);
            this._enteteSelectionListeEvnts.Name = "_enteteSelectionListeEvnts";
            this._enteteSelectionListeEvnts.Size = new System.Drawing.Size(751, 56);
            this._enteteSelectionListeEvnts.TabIndex = 0;
            // 
            // SignalChomageDSN_Liste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 352);
            this.Name = "SignalChomageDSN_Liste";
            this.SaveFormSize = true;
            this.Text = "Liste des périodes de chômage sans rupture du contrat de travail";
            this.Titre = "Saisie des périodes de chômage";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
            this.PnFiltres.ResumeLayout(false);
            this.PnContenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
