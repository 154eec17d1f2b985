using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools
{
    partial class PaieMenuItem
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
            this._mainPanel = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.labelContenu = new System.Windows.Forms.Label();
            this.panelHaut = new System.Windows.Forms.Panel();
            this.labelTitre = new System.Windows.Forms.Label();
            this.panelGauche = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this._mainPanel.SuspendLayout();
            this.panelHaut.SuspendLayout();
            this.panelGauche.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.AutoSize = true;
            this._mainPanel.BackColor = System.Drawing.Color.Transparent;
            this._mainPanel.BorderColor = System.Drawing.Color.White;
            this._mainPanel.Controls.Add(this.labelContenu);
            this._mainPanel.Controls.Add(this.panelHaut);
            this._mainPanel.Controls.Add(this.panelGauche);
            this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainPanel.GradientEndColor = System.Drawing.Color.White;
            this._mainPanel.GradientStartColor = System.Drawing.Color.White;
            this._mainPanel.Location = new System.Drawing.Point(0, 0);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Padding = new System.Windows.Forms.Padding(7);
            this._mainPanel.RoundCorner = 20;
            this._mainPanel.Size = new System.Drawing.Size(340, 83);
            this._mainPanel.TabIndex = 0;
            // 
            // labelContenu
            // 
            this.labelContenu.BackColor = System.Drawing.Color.Transparent;
            this.labelContenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelContenu.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelContenu.ForeColor = System.Drawing.Color.SteelBlue;
            this.labelContenu.Location = new System.Drawing.Point(70, 34);
            this.labelContenu.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.labelContenu.Name = "labelContenu";
            this.labelContenu.Padding = new System.Windows.Forms.Padding(3);
            this.labelContenu.Size = new System.Drawing.Size(263, 42);
            this.labelContenu.TabIndex = 3;
            this.labelContenu.TabStop = true;
            this.labelContenu.Text = "Contenu\r\nAaa\r\n";
            // 
            // panelHaut
            // 
            this.panelHaut.BackColor = System.Drawing.Color.Transparent;
            this.panelHaut.Controls.Add(this.labelTitre);
            this.panelHaut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelHaut.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHaut.Location = new System.Drawing.Point(70, 7);
            this.panelHaut.Name = "panelHaut";
            this.panelHaut.Size = new System.Drawing.Size(263, 27);
            this.panelHaut.TabIndex = 4;
            // 
            // labelTitre
            // 
            this.labelTitre.AutoSize = true;
            this.labelTitre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitre.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitre.ForeColor = System.Drawing.Color.SeaGreen;
            this.labelTitre.Location = new System.Drawing.Point(0, 0);
            this.labelTitre.Margin = new System.Windows.Forms.Padding(3);
            this.labelTitre.Name = "labelTitre";
            this.labelTitre.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelTitre.Size = new System.Drawing.Size(50, 18);
            this.labelTitre.TabIndex = 0;
            this.labelTitre.Text = "Titre";
            // 
            // panelGauche
            // 
            this.panelGauche.BackColor = System.Drawing.Color.Transparent;
            this.panelGauche.Controls.Add(this.pictureBox);
            this.panelGauche.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelGauche.Location = new System.Drawing.Point(7, 7);
            this.panelGauche.Name = "panelGauche";
            this.panelGauche.Size = new System.Drawing.Size(63, 69);
            this.panelGauche.TabIndex = 2;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(63, 50);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // PaieMenuItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this._mainPanel);
            this.Name = "PaieMenuItem";
            this.Size = new System.Drawing.Size(340, 83);
            this._mainPanel.ResumeLayout(false);
            this.panelHaut.ResumeLayout(false);
            this.panelHaut.PerformLayout();
            this.panelGauche.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PaiePanelNew _mainPanel;
        private System.Windows.Forms.Label labelContenu;
        private System.Windows.Forms.Panel panelHaut;
        private System.Windows.Forms.Label labelTitre;
        private System.Windows.Forms.Panel panelGauche;
        private System.Windows.Forms.PictureBox pictureBox;
    }
}
