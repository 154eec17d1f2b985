namespace AlteTra.Desktop.Forms.Tools
{
    internal partial class PanelMenuItem
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Méthode Dispose remplacée pour nettoyer la liste des composants.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.panelGauche = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.panelHaut = new System.Windows.Forms.Panel();
            this.labelTitre = new System.Windows.Forms.Label();
            this.panelCentre = new System.Windows.Forms.Panel();
            this.labelContenu = new System.Windows.Forms.Label();
            this.panelGauche.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panelHaut.SuspendLayout();
            this.panelCentre.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelGauche
            // 
            this.panelGauche.Controls.Add(this.pictureBox);
            this.panelGauche.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelGauche.Location = new System.Drawing.Point(5, 5);
            this.panelGauche.Name = "panelGauche";
            this.panelGauche.Size = new System.Drawing.Size(63, 115);
            this.panelGauche.TabIndex = 0;
            // 
            // pictureBox
            // 
            this.pictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(63, 50);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // panelHaut
            // 
            this.panelHaut.Controls.Add(this.labelTitre);
            this.panelHaut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelHaut.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHaut.Location = new System.Drawing.Point(68, 5);
            this.panelHaut.Name = "panelHaut";
            this.panelHaut.Size = new System.Drawing.Size(242, 27);
            this.panelHaut.TabIndex = 1;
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
            // panelCentre
            // 
            this.panelCentre.Controls.Add(this.labelContenu);
            this.panelCentre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCentre.Location = new System.Drawing.Point(68, 32);
            this.panelCentre.Name = "panelCentre";
            this.panelCentre.Size = new System.Drawing.Size(242, 88);
            this.panelCentre.TabIndex = 2;
            // 
            // labelContenu
            // 
            this.labelContenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelContenu.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelContenu.ForeColor = System.Drawing.Color.SteelBlue;
            this.labelContenu.Location = new System.Drawing.Point(0, 0);
            this.labelContenu.Name = "labelContenu";
            this.labelContenu.Size = new System.Drawing.Size(242, 88);
            this.labelContenu.TabIndex = 0;
            this.labelContenu.TabStop = true;
            this.labelContenu.Text = "Contenu\r\nAaa\r\n";
            // 
            // PanelMenuItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelCentre);
            this.Controls.Add(this.panelHaut);
            this.Controls.Add(this.panelGauche);
            this.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.Name = "PanelMenuItem";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(315, 125);
            this.panelGauche.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panelHaut.ResumeLayout(false);
            this.panelHaut.PerformLayout();
            this.panelCentre.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelGauche;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Panel panelHaut;
        private System.Windows.Forms.Panel panelCentre;
        private System.Windows.Forms.Label labelTitre;
        private System.Windows.Forms.Label labelContenu;
    }
}
