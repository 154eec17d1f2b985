namespace AlteTra.Desktop.Forms.Tools
{
    partial class PaieEnvoiDirectErreurPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form
        private void InitializeComponent()
        {
            this._tbErreurs = new PaieTextBox();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._tbErreurs);
            this.PnFicheContainer.Size = new System.Drawing.Size(538, 51);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(558, 51);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 51);
            this.PnActions.Size = new System.Drawing.Size(558, 50);
            // 
            // _tbErreurs
            // 
            this._tbErreurs.CustomStyle = PaieTextBox.PaieStyle.ReadOnlyMemo;
            this._tbErreurs.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tbErreurs.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbErreurs.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
            this._tbErreurs.Location = new System.Drawing.Point(1, 1);
            this._tbErreurs.Name = "_tbErreurs";
            this._tbErreurs.Size = new System.Drawing.Size(535, 22);
            this._tbErreurs.TabIndex = 1;
            this._tbErreurs.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // PaieEnvoiDirectErreurPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 161);
            this.Name = "PaieEnvoiDirectErreurPage";
            this.Text = "PaieEnvoiDirectErreurPage";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private PaieTextBox _tbErreurs;
    }
}
