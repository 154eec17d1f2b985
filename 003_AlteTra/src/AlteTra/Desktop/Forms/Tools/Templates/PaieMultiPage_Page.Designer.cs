using AlteTra.Desktop.Forms.Tools.Controls;
using Valdera.Winforms.Binding;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
    partial class PaieMultiPage_Page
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
            this.components = new System.ComponentModel.Container();
            this.BindingSource = new UbiBindingSource(this.components);
            this.PanelContenuFiche = new PaiePanelNew();
            this.PnPages = new PaiePanelNew();
            this._pnTitre = new PaiePanelNew();
            this._lbTitre = new PaieLabelNew();
            this.PnTools = new PaiePanelNew();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this._pnTitre.SuspendLayout();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.AllowNew = true;
            this.BindingSource.DataSourceProfile = UbiBindingSource.DataSourceProfileEnum.STANDARD;
            this.BindingSource.DataSourceType = null;
            this.BindingSource.ParentContainer = this;
            this.BindingSource.BindingComplete += new System.Windows.Forms.BindingCompleteEventHandler(this.BindingSource_BindingComplete);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.AutoScroll = true;
            this.PanelContenuFiche.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelContenuFiche.Location = new System.Drawing.Point(0, 58);
            this.PanelContenuFiche.Name = "PanelContenuFiche";
            this.PanelContenuFiche.Size = new System.Drawing.Size(150, 92);
            this.PanelContenuFiche.TabIndex = 0;
            // 
            // PnPages
            // 
            this.PnPages.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnPages.Location = new System.Drawing.Point(0, 58);
            this.PnPages.Name = "PnPages";
            this.PnPages.Size = new System.Drawing.Size(150, 29);
            this.PnPages.TabIndex = 0;
            // 
            // _pnTitre
            // 
            this._pnTitre.Controls.Add(this._lbTitre);
            this._pnTitre.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnTitre.Location = new System.Drawing.Point(0, 0);
            this._pnTitre.Name = "_pnTitre";
            this._pnTitre.Size = new System.Drawing.Size(150, 29);
            this._pnTitre.TabIndex = 2;
            // 
            // _lbTitre
            // 
            this._lbTitre.AutoEllipsis = true;
            this._lbTitre.AutoSize = true;
            this._lbTitre.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbTitre.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTitre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbTitre.Location = new System.Drawing.Point(5, 2);
            this._lbTitre.Name = "_lbTitre";
            this._lbTitre.Size = new System.Drawing.Size(33, 14);
            this._lbTitre.TabIndex = 0;
            this._lbTitre.Text = "Titre";
            // 
            // PnTools
            // 
            this.PnTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnTools.Location = new System.Drawing.Point(0, 29);
            this.PnTools.Name = "PnTools";
            this.PnTools.Size = new System.Drawing.Size(150, 29);
            this.PnTools.TabIndex = 3;
            // 
            // PaieMultiPage_Page
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PanelContenuFiche);
            this.Controls.Add(this.PnTools);
            this.Controls.Add(this.PnPages);
            this.Controls.Add(this._pnTitre);
            this.Name = "PaieMultiPage_Page";
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this._pnTitre.ResumeLayout(false);
            this._pnTitre.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Barre d'outils contenant les boutons
        /// </summary>
        protected PaiePanelNew PnTools;

        /// <summary>
        /// Panel contenant les onglets
        /// </summary>
        protected internal PaiePanelNew PnPages;

        /// <summary>
        /// Libellé du titre de la page
        /// </summary>
        private PaieLabelNew _lbTitre;

        /// <summary>
        /// Panel contenant le titre de la page
        /// </summary>
        private PaiePanelNew _pnTitre;
        /// <summary>
        /// Panel contenant le contenu des pages
        /// </summary>
        protected internal PaiePanelNew PanelContenuFiche;

        /// <summary>
        /// Source de données
        /// </summary>
        protected internal UbiBindingSource BindingSource;
    }
}
