using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
    partial class PaieMultiPage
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
            this._pnBackground = new PaiePanelNew();
            this._pnPagesContainer = new PaiePanelNew();
            this._pnPages = new PaiePanelNew();
            this._pnTitresContainer = new PaiePanelNew();
            this._pnTitres = new PaiePanelNew();
            this._pnBackground.SuspendLayout();
            this._pnPagesContainer.SuspendLayout();
            this._pnTitresContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnBackground
            // 
            this._pnBackground.Controls.Add(this._pnPagesContainer);
            this._pnBackground.Controls.Add(this._pnTitresContainer);
            this._pnBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnBackground.Location = new System.Drawing.Point(0, 0);
            this._pnBackground.Name = "_pnBackground";
            this._pnBackground.Size = new System.Drawing.Size(689, 353);
            this._pnBackground.TabIndex = 0;
            // 
            // _pnPagesContainer
            // 
            this._pnPagesContainer.Controls.Add(this._pnPages);
            this._pnPagesContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnPagesContainer.Location = new System.Drawing.Point(200, 0);
            this._pnPagesContainer.Name = "_pnPagesContainer";
            this._pnPagesContainer.Size = new System.Drawing.Size(489, 353);
            this._pnPagesContainer.TabIndex = 1;
            // 
            // _pnPages
            // 
            this._pnPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnPages.Location = new System.Drawing.Point(0, 0);
            this._pnPages.Name = "_pnPages";
            this._pnPages.Size = new System.Drawing.Size(489, 353);
            this._pnPages.TabIndex = 0;
            // 
            // _pnTitresContainer
            // 
            this._pnTitresContainer.Controls.Add(this._pnTitres);
            this._pnTitresContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnTitresContainer.Location = new System.Drawing.Point(0, 0);
            this._pnTitresContainer.Name = "_pnTitresContainer";
            this._pnTitresContainer.Size = new System.Drawing.Size(200, 353);
            this._pnTitresContainer.TabIndex = 0;
            // 
            // _pnTitres
            // 
            this._pnTitres.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnTitres.Location = new System.Drawing.Point(0, 0);
            this._pnTitres.Name = "_pnTitres";
            this._pnTitres.Size = new System.Drawing.Size(200, 353);
            this._pnTitres.TabIndex = 0;
            // 
            // PaieMultiPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnBackground);
            this.Name = "PaieMultiPage";
            this.Size = new System.Drawing.Size(689, 353);
            this._pnBackground.ResumeLayout(false);
            this._pnPagesContainer.ResumeLayout(false);
            this._pnTitresContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PaiePanelNew _pnBackground;
        private PaiePanelNew _pnPagesContainer;
        private PaiePanelNew _pnPages;
        private PaiePanelNew _pnTitresContainer;
        private PaiePanelNew _pnTitres;
    }
}
