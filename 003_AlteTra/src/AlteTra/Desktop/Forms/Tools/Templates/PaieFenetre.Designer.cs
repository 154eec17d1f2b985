using AlteTra.Desktop.Forms.Tools.Controls;
using System.Drawing;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
    /// <summary>
    /// Template de fenêtre
    /// </summary>
    internal partial class PaieFenetre
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Libère les ressources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            _pnTitre = new PaiePanelNew();
            _lbTitre = new PaieLabelNew();
            _pnMain = new PaiePanelNew();
            PnContenu = new PaiePanelNew();
            PnActions = new PaiePanelNew();
            _pnTitre.SuspendLayout();
            _pnMain.SuspendLayout();
            SuspendLayout();
            // 
            // _pnTitre
            // 
            _pnTitre.Controls.Add(_lbTitre);
            _pnTitre.Dock = System.Windows.Forms.DockStyle.Top;
            _pnTitre.Location = new System.Drawing.Point(0, 0);
            _pnTitre.Name = "_pnTitre";
            _pnTitre.Size = new System.Drawing.Size(674, 100);
            _pnTitre.TabIndex = 0;
            // 
            // _lbTitre
            // 
            _lbTitre.AutoSize = true;
            _lbTitre.CustomStyle = PaieLabelNew.PaieStyle.None;
            _lbTitre.Font = new Font("Tahoma", 9F);
            _lbTitre.ForeColor = Color.FromArgb(77, 77, 77);
            _lbTitre.Location = new System.Drawing.Point(0, 0);
            _lbTitre.Name = "_lbTitre";
            _lbTitre.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            _lbTitre.Size = new System.Drawing.Size(48, 14);
            _lbTitre.TabIndex = 0;
            _lbTitre.Text = "Titre";
            _lbTitre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnMain
            // 
            _pnMain.Controls.Add(PnContenu);
            _pnMain.Controls.Add(PnActions);
            _pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnMain.Location = new System.Drawing.Point(0, 100);
            _pnMain.Name = "_pnMain";
            _pnMain.Size = new System.Drawing.Size(674, 189);
            _pnMain.TabIndex = 1;
            // 
            // PnContenu
            // 
            PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            PnContenu.Location = new System.Drawing.Point(0, 0);
            PnContenu.Name = "PnContenu";
            PnContenu.Size = new System.Drawing.Size(674, 89);
            PnContenu.TabIndex = 1;
            // 
            // PnActions
            // 
            PnActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            PnActions.Location = new System.Drawing.Point(0, 89);
            PnActions.Name = "PnActions";
            PnActions.Size = new System.Drawing.Size(674, 100);
            PnActions.TabIndex = 0;
            // 
            // PaieFenetre
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(674, 289);
            Controls.Add(_pnMain);
            Controls.Add(_pnTitre);
            Name = "PaieFenetre";
            Text = "PaieFenetre";
            _pnTitre.ResumeLayout(false);
            _pnTitre.PerformLayout();
            _pnMain.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private PaiePanelNew _pnTitre;
        private PaiePanelNew _pnMain;
        private PaieLabelNew _lbTitre;
        /// <summary>
        /// Contenu
        /// </summary>
        protected internal PaiePanelNew PnContenu;
        /// <summary>
        /// Actions
        /// </summary>
        protected internal PaiePanelNew PnActions;
    }
}
