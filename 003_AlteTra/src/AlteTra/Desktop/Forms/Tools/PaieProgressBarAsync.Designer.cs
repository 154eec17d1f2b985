namespace AlteTra.Desktop.Forms.Tools
{
    partial class PaieProgressBarAsync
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
            this._panelBordure = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._panelContenu = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnTitre = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbTitre = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnAvancement = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbAvancement = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnProgressBar = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._progressBar = new Janus.Windows.EditControls.UIProgressBar();
            this._pnBordureBas = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._btCancel = new PaieButton();
            this._panelBordure.SuspendLayout();
            this._panelContenu.SuspendLayout();
            this._pnTitre.SuspendLayout();
            this._pnAvancement.SuspendLayout();
            this._pnProgressBar.SuspendLayout();
            this._pnBordureBas.SuspendLayout();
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
            this._panelBordure.Size = new System.Drawing.Size(349, 167);
            this._panelBordure.TabIndex = 2;
            // 
            // _panelContenu
            // 
            this._panelContenu.BackColor = System.Drawing.Color.Transparent;
            this._panelContenu.BorderColor = System.Drawing.Color.Transparent;
            this._panelContenu.Controls.Add(this._pnTitre);
            this._panelContenu.Controls.Add(this._pnAvancement);
            this._panelContenu.Controls.Add(this._pnProgressBar);
            this._panelContenu.Controls.Add(this._pnBordureBas);
            this._panelContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelContenu.Location = new System.Drawing.Point(2, 2);
            this._panelContenu.Name = "_panelContenu";
            this._panelContenu.Size = new System.Drawing.Size(345, 163);
            this._panelContenu.TabIndex = 4;
            // 
            // _pnTitre
            // 
            this._pnTitre.Controls.Add(this._lbTitre);
            this._pnTitre.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnTitre.Location = new System.Drawing.Point(0, 0);
            this._pnTitre.Name = "_pnTitre";
            this._pnTitre.Size = new System.Drawing.Size(345, 77);
            this._pnTitre.TabIndex = 6;
            // 
            // _lbTitre
            // 
            this._lbTitre.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbTitre.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbTitre.Font = new System.Drawing.Font("Tahoma", 10F);
            this._lbTitre.ForeColor = System.Drawing.Color.SteelBlue;
            this._lbTitre.Location = new System.Drawing.Point(0, 0);
            this._lbTitre.Name = "_lbTitre";
            this._lbTitre.Size = new System.Drawing.Size(345, 77);
            this._lbTitre.TabIndex = 6;
            this._lbTitre.Text = "Titre";
            this._lbTitre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnAvancement
            // 
            this._pnAvancement.Controls.Add(this._lbAvancement);
            this._pnAvancement.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnAvancement.Location = new System.Drawing.Point(0, 77);
            this._pnAvancement.Name = "_pnAvancement";
            this._pnAvancement.Size = new System.Drawing.Size(345, 21);
            this._pnAvancement.TabIndex = 8;
            // 
            // _lbAvancement
            // 
            this._lbAvancement.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbAvancement.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbAvancement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAvancement.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbAvancement.Location = new System.Drawing.Point(0, 0);
            this._lbAvancement.Name = "_lbAvancement";
            this._lbAvancement.Size = new System.Drawing.Size(345, 21);
            this._lbAvancement.TabIndex = 0;
            this._lbAvancement.Text = "Avancement";
            this._lbAvancement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnProgressBar
            // 
            this._pnProgressBar.Controls.Add(this._progressBar);
            this._pnProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnProgressBar.Location = new System.Drawing.Point(0, 98);
            this._pnProgressBar.Name = "_pnProgressBar";
            this._pnProgressBar.Size = new System.Drawing.Size(345, 24);
            this._pnProgressBar.TabIndex = 7;
            // 
            // _progressBar
            // 
            this._progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this._progressBar.Location = new System.Drawing.Point(0, 0);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new System.Drawing.Size(345, 24);
            this._progressBar.TabIndex = 0;
            this._progressBar.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _pnBordureBas
            // 
            this._pnBordureBas.Controls.Add(this._btCancel);
            this._pnBordureBas.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnBordureBas.Location = new System.Drawing.Point(0, 122);
            this._pnBordureBas.Name = "_pnBordureBas";
            this._pnBordureBas.Size = new System.Drawing.Size(345, 41);
            this._pnBordureBas.TabIndex = 9;
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(135, 9);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(75, 23);
            this._btCancel.TabIndex = 0;
            this._btCancel.Text = "Annuler";
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // PaieProgressBarAsync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 171);
            this.Controls.Add(this._panelBordure);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "PaieProgressBar";
            this.Opacity = 0.9D;
            this.Padding = new System.Windows.Forms.Padding(2);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Traitement en cours ...";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PaieWaitingBox_FormClosed);
            this._panelBordure.ResumeLayout(false);
            this._panelContenu.ResumeLayout(false);
            this._pnTitre.ResumeLayout(false);
            this._pnAvancement.ResumeLayout(false);
            this._pnProgressBar.ResumeLayout(false);
            this._pnBordureBas.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelBordure;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _panelContenu;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnTitre;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTitre;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnProgressBar;
        private Janus.Windows.EditControls.UIProgressBar _progressBar;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnBordureBas;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnAvancement;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbAvancement;
        private PaieButton _btCancel;
    }
}
