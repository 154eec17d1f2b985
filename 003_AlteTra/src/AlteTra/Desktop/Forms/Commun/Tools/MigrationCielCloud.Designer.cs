namespace AlteTra.Desktop.Forms.Commun.Tools
{
    partial class MigrationCielCloud
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected Forms.Tools.Controls.PaieLabelNew _lbSelectionEtablissement;
        protected Forms.Tools.PaieTextBox _tbPathFiles;
        protected Forms.Tools.Controls.PaieLabelNew paieLabelNew1;
        protected Forms.Tools.Controls.PaieLabelNew paieLabelNew3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
                              

        private void InitializeComponent()
        {
            this._lbSelectionEtablissement = new Forms.Tools.Controls.PaieLabelNew();
            this.paieLabelNew1 = new Forms.Tools.Controls.PaieLabelNew();
            this._tbPathFiles = new Forms.Tools.PaieTextBox();
            this.paieLabelNew3 = new Forms.Tools.Controls.PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this.paieLabelNew3);
            this.PnFicheContainer.Controls.Add(this._tbPathFiles);
            this.PnFicheContainer.Controls.Add(this.paieLabelNew1);
            this.PnFicheContainer.Controls.Add(this._lbSelectionEtablissement);
            this.PnFicheContainer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.PnFicheContainer.Size = new System.Drawing.Size(409, 142);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            this.BtOK.Click += new System.EventHandler(this.BtOK_Click);
            // 
            // PnContenu
            // 
            this.PnContenu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.PnContenu.Size = new System.Drawing.Size(429, 142);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 142);
            this.PnActions.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.PnActions.Size = new System.Drawing.Size(429, 50);
            // 
            // _lbSelectionEtablissement
            // 
            this._lbSelectionEtablissement.AutoEllipsis = true;
            this._lbSelectionEtablissement.AutoSize = true;
            this._lbSelectionEtablissement.CustomStyle = Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSelectionEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSelectionEtablissement.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbSelectionEtablissement.Location = new System.Drawing.Point(4, 25);
            this._lbSelectionEtablissement.Name = "_lbSelectionEtablissement";
            this._lbSelectionEtablissement.Size = new System.Drawing.Size(68, 14);
            this._lbSelectionEtablissement.TabIndex = 1;
            this._lbSelectionEtablissement.Text = "Attention !";
            // 
            // paieLabelNew1
            // 
            this.paieLabelNew1.AutoEllipsis = true;
            this.paieLabelNew1.AutoSize = true;
            this.paieLabelNew1.CustomStyle = Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.paieLabelNew1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.paieLabelNew1.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.paieLabelNew1.Location = new System.Drawing.Point(4, 48);
            this.paieLabelNew1.Name = "paieLabelNew1";
            this.paieLabelNew1.Size = new System.Drawing.Size(256, 14);
            this.paieLabelNew1.TabIndex = 2;
            this.paieLabelNew1.Text = "Les fichiers seront générés sur le répertoire : ";
            // 
            // _tbPathFiles
            // 
            this._tbPathFiles.AutoSize = true;
            this._tbPathFiles.CustomStyle = Forms.Tools.PaieTextBox.PaieStyle.MultilineLabel;
            this._tbPathFiles.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbPathFiles.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._tbPathFiles.Location = new System.Drawing.Point(4, 70);
            this._tbPathFiles.Name = "_tbPathFiles";
            this._tbPathFiles.Size = new System.Drawing.Size(400, 28);
            this._tbPathFiles.TabIndex = 3;
            this._tbPathFiles.Text = "PathFilesDSN";
            this._tbPathFiles.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._tbPathFiles.Multiline = true;
            // 
            // paieLabelNew3
            // 
            this.paieLabelNew3.AutoEllipsis = true;
            this.paieLabelNew3.AutoSize = true;
            this.paieLabelNew3.CustomStyle = Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.paieLabelNew3.Font = new System.Drawing.Font("Tahoma", 9F);
            this.paieLabelNew3.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.paieLabelNew3.Location = new System.Drawing.Point(5, 103);
            this.paieLabelNew3.Name = "paieLabelNew3";
            this.paieLabelNew3.Size = new System.Drawing.Size(397, 14);
            this.paieLabelNew3.TabIndex = 4;
            this.paieLabelNew3.Text = "Déclarations Sociales se refermera automatiquement après création des \nfichiers.";
            // 
            // MigrationCielCloud
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 252);
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "MigrationCielCloud";
            this.Text = "MigrationCielCloud";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
