using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using Valdera.Kernel.Core;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class HonorairesDADSU
    {
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnFiltre;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbFiltre;

        /// <summary>
        /// Gestionnaire de conteneur de composants requis par ce modèle.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout _liste_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HonorairesDADSU));
            this._pnFiltre = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._cbFiltre = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).BeginInit();
            this.PnContenu.SuspendLayout();
            this._pnFiltre.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Location = new System.Drawing.Point(10, 26);
            this.PnFicheContainer.Size = new System.Drawing.Size(754, 216);
            // 
            // Liste
            // 
            _liste_DesignTimeLayout.LayoutString = resources.GetString("Liste_DesignTimeLayout.LayoutString");
            this.Liste.DesignTimeLayout = _liste_DesignTimeLayout;
            this.Liste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Liste.Size = new System.Drawing.Size(751, 213);
            this.Liste.TabIndex = 2;
            // 
            // PnContenu
            // 
            this.PnContenu.Controls.Add(this._pnFiltre);
            this.PnContenu.Size = new System.Drawing.Size(774, 242);
            this.PnContenu.Controls.SetChildIndex(this._pnFiltre, 0);
            this.PnContenu.Controls.SetChildIndex(this.PnFicheContainer, 0);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 242);
            this.PnActions.Size = new System.Drawing.Size(774, 50);
            // 
            // _pnFiltre
            // 
            this._pnFiltre.Controls.Add(this._cbFiltre);
            this._pnFiltre.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltre.Location = new System.Drawing.Point(10, 0);
            this._pnFiltre.Name = "_pnFiltre";
            this._pnFiltre.Size = new System.Drawing.Size(754, 26);
            this._pnFiltre.TabIndex = 1;
            // 
            // _cbFiltre
            // 
            this._cbFiltre.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbFiltre.EnumDatasource = null;
            this._cbFiltre.FilterEnumDataSource = null;
            this._cbFiltre.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbFiltre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbFiltre.Location = new System.Drawing.Point(3, 2);
            this._cbFiltre.Name = "_cbFiltre";
            this._cbFiltre.Size = new System.Drawing.Size(292, 22);
            this._cbFiltre.TabIndex = 1;
            this._cbFiltre.Text = "...";
            this._cbFiltre.VisualStyle = Janus.Windows.UI.VisualStyle.Office2010;
            // 
            // HonorairesDADSU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 352);
            this.Name = "HonorairesDADSU";
            this.SaveFormSize = true;
            this.ShowInTaskbar = false;
            this.Text = "Liste des honoraires";
            this.Titre = "Saisie des honoraires";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this._pnFiltre.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
