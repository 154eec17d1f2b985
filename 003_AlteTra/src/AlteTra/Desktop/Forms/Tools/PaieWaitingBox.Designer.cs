using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools
{
    partial class PaieWaitingBox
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
            this._panelBordure = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._panelContenu = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnMessage = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbAttendre = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pbWaiting = new System.Windows.Forms.PictureBox();
            this._panelBordure.SuspendLayout();
            this._panelContenu.SuspendLayout();
            this._pnMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbWaiting)).BeginInit();
            this.SuspendLayout();
            // 
            // _panelBordure
            // 
            this._panelBordure.BackColor = System.Drawing.Color.Transparent;
            this._panelBordure.BorderColor = System.Drawing.Color.Transparent;
            this._panelBordure.Controls.Add(this._panelContenu);
            this._panelBordure.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelBordure.Location = new System.Drawing.Point(2, 2);
            this._panelBordure.Name = "_panelBordure";
            this._panelBordure.Padding = new System.Windows.Forms.Padding(2);
            this._panelBordure.Size = new System.Drawing.Size(311, 126);
            this._panelBordure.TabIndex = 2;
            // 
            // _panelContenu
            // 
            this._panelContenu.BackColor = System.Drawing.Color.Transparent;
            this._panelContenu.BorderColor = System.Drawing.Color.Transparent;
            this._panelContenu.Controls.Add(this._pnMessage);
            this._panelContenu.Controls.Add(this._pbWaiting);
            this._panelContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelContenu.Location = new System.Drawing.Point(2, 2);
            this._panelContenu.Name = "_panelContenu";
            this._panelContenu.Size = new System.Drawing.Size(307, 122);
            this._panelContenu.TabIndex = 4;
            // 
            // _pnMessage
            // 
            this._pnMessage.Controls.Add(this._lbAttendre);
            this._pnMessage.Dock = System.Windows.Forms.DockStyle.Right;
            this._pnMessage.Location = new System.Drawing.Point(91, 0);
            this._pnMessage.Name = "_pnMessage";
            this._pnMessage.Size = new System.Drawing.Size(216, 122);
            this._pnMessage.TabIndex = 6;
            // 
            // _lbAttendre
            // 
            this._lbAttendre.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbAttendre.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbAttendre.Font = new System.Drawing.Font("Tahoma", 10F);
            this._lbAttendre.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbAttendre.Location = new System.Drawing.Point(0, 0);
            this._lbAttendre.Name = "_lbAttendre";
            this._lbAttendre.Size = new System.Drawing.Size(216, 122);
            this._lbAttendre.TabIndex = 6;
            this._lbAttendre.Text = "Patientez ...";
            this._lbAttendre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pbWaiting
            // 
            this._pbWaiting.Location = new System.Drawing.Point(14, 23);
            this._pbWaiting.Name = "_pbWaiting";
            this._pbWaiting.Size = new System.Drawing.Size(55, 54);
            this._pbWaiting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._pbWaiting.TabIndex = 4;
            this._pbWaiting.TabStop = false;
            this._pbWaiting.UseWaitCursor = true;
            // 
            // PaieWaitingBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 130);
            this.Controls.Add(this._panelBordure);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "PaieWaitingBox";
            this.Opacity = 0.9D;
            this.Padding = new System.Windows.Forms.Padding(2);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Traitement en cours ...";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PaieWaitingBox_FormClosed);
            this._panelBordure.ResumeLayout(false);
            this._panelContenu.ResumeLayout(false);
            this._pnMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pbWaiting)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PaiePanelNew _panelBordure;
        private PaiePanelNew _panelContenu;
        private System.Windows.Forms.PictureBox _pbWaiting;
        private PaiePanelNew _pnMessage;
        private PaieLabelNew _lbAttendre;
    }
}
