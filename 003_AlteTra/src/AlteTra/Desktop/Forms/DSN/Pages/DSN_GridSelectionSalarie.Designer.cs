using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    partial class DSN_GridSelectionSalarie
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbSalariesA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSN_GridSelectionSalarie));
            Janus.Windows.GridEX.GridEXLayout _cbSalariesDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._cbSalariesA = new PaieCBListe();
            this._cbSalariesDe = new PaieCBListe();
            this._lbSalariesA = new PaieLabelNew();
            this._lbSalariesDe = new PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._cbSalariesA);
            this.PnFicheContainer.Controls.Add(this._cbSalariesDe);
            this.PnFicheContainer.Controls.Add(this._lbSalariesA);
            this.PnFicheContainer.Controls.Add(this._lbSalariesDe);
            this.PnFicheContainer.Size = new System.Drawing.Size(371, 83);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(391, 83);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 83);
            this.PnActions.Size = new System.Drawing.Size(391, 50);
            // 
            // _cbSalariesA
            // 
            this._cbSalariesA.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbSalariesA.DataSourceExterne = null;
            _cbSalariesA_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
            this._cbSalariesA.DesignTimeLayout = _cbSalariesA_DesignTimeLayout;
            this._cbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbSalariesA.Location = new System.Drawing.Point(250, 30);
            this._cbSalariesA.Name = "_cbSalariesA";
            this._cbSalariesA.SelectedIndex = -1;
            this._cbSalariesA.SelectedItem = null;
            this._cbSalariesA.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesA.TabIndex = 10;
            this._cbSalariesA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbSalariesDe
            // 
            this._cbSalariesDe.CustomStyle = PaieCBListe.PaieStyle.None;
            this._cbSalariesDe.DataSourceExterne = null;
            _cbSalariesDe_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesDe_DesignTimeLayout.LayoutString");
            this._cbSalariesDe.DesignTimeLayout = _cbSalariesDe_DesignTimeLayout;
            this._cbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._cbSalariesDe.Location = new System.Drawing.Point(141, 30);
            this._cbSalariesDe.Name = "_cbSalariesDe";
            this._cbSalariesDe.SelectedIndex = -1;
            this._cbSalariesDe.SelectedItem = null;
            this._cbSalariesDe.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesDe.TabIndex = 8;
            this._cbSalariesDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _lbSalariesA
            // 
            this._lbSalariesA.AutoEllipsis = true;
            this._lbSalariesA.AutoSize = true;
            this._lbSalariesA.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbSalariesA.Location = new System.Drawing.Point(231, 35);
            this._lbSalariesA.Name = "_lbSalariesA";
            this._lbSalariesA.Size = new System.Drawing.Size(13, 14);
            this._lbSalariesA.TabIndex = 9;
            this._lbSalariesA.Text = "à";
            // 
            // _lbSalariesDe
            // 
            this._lbSalariesDe.AutoEllipsis = true;
            this._lbSalariesDe.AutoSize = true;
            this._lbSalariesDe.CustomStyle = PaieLabelNew.PaieStyle.None;
            this._lbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbSalariesDe.Location = new System.Drawing.Point(33, 35);
            this._lbSalariesDe.Name = "_lbSalariesDe";
            this._lbSalariesDe.Size = new System.Drawing.Size(64, 14);
            this._lbSalariesDe.TabIndex = 7;
            this._lbSalariesDe.Text = "Salariés de";
            // 
            // DSN_GridSelectionSalarie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(391, 193);
            this.Name = "DSN_GridSelectionSalarie";
            this.Text = "DSN_GridSelectionSalarie";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private PaieCBListe _cbSalariesA;
        private PaieCBListe _cbSalariesDe;
        private PaieLabelNew _lbSalariesA;
        private PaieLabelNew _lbSalariesDe;
    }
}
