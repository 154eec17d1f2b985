using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    partial class DSNSelection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbSalariesA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNSelection));
            Janus.Windows.GridEX.GridEXLayout _cbSalariesDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnChoix = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._ckVehiculeTech = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckDeclaration = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckEmetteur = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._cbSalariesA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbSalariesDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._lbSalariesA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalariesDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._ckSalaries = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.PnChoixContainer.SuspendLayout();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnChoix.PnContenu.SuspendLayout();
            this._pnChoix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
            this.SuspendLayout();
            // 
            // PnChoixContainer
            // 
            this.PnChoixContainer.Controls.Add(this._pnChoix);
            this.PnChoixContainer.Size = new System.Drawing.Size(473, 152);
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Size = new System.Drawing.Size(476, 273);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(496, 273);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 273);
            this.PnActions.Size = new System.Drawing.Size(496, 50);
            // 
            // _pnChoix
            // 
            this._pnChoix.Collapsable = false;
            this._pnChoix.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnChoix.Location = new System.Drawing.Point(0, 0);
            this._pnChoix.Name = "_pnChoix";
            this._pnChoix.PnContenu.Controls.Add(this._ckVehiculeTech);
            this._pnChoix.PnContenu.Controls.Add(this._ckDeclaration);
            this._pnChoix.PnContenu.Controls.Add(this._ckEmetteur);
            this._pnChoix.PnContenu.Controls.Add(this._cbSalariesA);
            this._pnChoix.PnContenu.Controls.Add(this._cbSalariesDe);
            this._pnChoix.PnContenu.Controls.Add(this._lbSalariesA);
            this._pnChoix.PnContenu.Controls.Add(this._lbSalariesDe);
            this._pnChoix.PnContenu.Controls.Add(this._ckSalaries);
            this._pnChoix.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnChoix.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnChoix.PnContenu.Name = "Contenu";
            this._pnChoix.PnContenu.Size = new System.Drawing.Size(473, 119);
            this._pnChoix.Size = new System.Drawing.Size(473, 149);
            this._pnChoix.TabIndex = 1;
            this._pnChoix.Titre = "Choix des données";
            // 
            // _ckVehiculeTech
            // 
            this._ckVehiculeTech.AutoSize = true;
            this._ckVehiculeTech.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckVehiculeTech.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckVehiculeTech.Location = new System.Drawing.Point(56, 88);
            this._ckVehiculeTech.Name = "_ckVehiculeTech";
            this._ckVehiculeTech.Size = new System.Drawing.Size(131, 18);
            this._ckVehiculeTech.TabIndex = 9;
            this._ckVehiculeTech.Text = "Véhicule technique - S89";
            this._ckVehiculeTech.UseVisualStyleBackColor = true;
            // 
            // _ckDeclaration
            // 
            this._ckDeclaration.AutoSize = true;
            this._ckDeclaration.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckDeclaration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckDeclaration.Location = new System.Drawing.Point(56, 40);
            this._ckDeclaration.Name = "_ckDeclaration";
            this._ckDeclaration.Size = new System.Drawing.Size(119, 18);
            this._ckDeclaration.TabIndex = 8;
            this._ckDeclaration.Text = "Déclaration - S20";
            this._ckDeclaration.UseVisualStyleBackColor = true;
            // 
            // _ckEmetteur
            // 
            this._ckEmetteur.AutoSize = true;
            this._ckEmetteur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckEmetteur.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckEmetteur.Location = new System.Drawing.Point(56, 16);
            this._ckEmetteur.Name = "_ckEmetteur";
            this._ckEmetteur.Size = new System.Drawing.Size(111, 18);
            this._ckEmetteur.TabIndex = 7;
            this._ckEmetteur.Text = "Emetteur - S10";
            this._ckEmetteur.UseVisualStyleBackColor = true;
            // 
            // _cbSalariesA
            // 
            this._cbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalariesA.DataSourceExterne = null;
            _cbSalariesA_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
            this._cbSalariesA.DesignTimeLayout = _cbSalariesA_DesignTimeLayout;
            this._cbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalariesA.Location = new System.Drawing.Point(339, 60);
            this._cbSalariesA.Name = "_cbSalariesA";
            this._cbSalariesA.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbSalariesA.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbSalariesA.SelectedIndex = -1;
            this._cbSalariesA.SelectedItem = null;
            this._cbSalariesA.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesA.TabIndex = 6;
            this._cbSalariesA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _cbSalariesDe
            // 
            this._cbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalariesDe.DataSourceExterne = null;
            _cbSalariesDe_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesDe_DesignTimeLayout.LayoutString");
            this._cbSalariesDe.DesignTimeLayout = _cbSalariesDe_DesignTimeLayout;
            this._cbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalariesDe.Location = new System.Drawing.Point(230, 60);
            this._cbSalariesDe.Name = "_cbSalariesDe";
            this._cbSalariesDe.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbSalariesDe.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbSalariesDe.SelectedIndex = -1;
            this._cbSalariesDe.SelectedItem = null;
            this._cbSalariesDe.Size = new System.Drawing.Size(84, 22);
            this._cbSalariesDe.TabIndex = 4;
            this._cbSalariesDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbSalariesA
            // 
            this._lbSalariesA.AutoEllipsis = true;
            this._lbSalariesA.AutoSize = true;
            this._lbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalariesA.Location = new System.Drawing.Point(320, 65);
            this._lbSalariesA.Name = "_lbSalariesA";
            this._lbSalariesA.Size = new System.Drawing.Size(13, 14);
            this._lbSalariesA.TabIndex = 5;
            this._lbSalariesA.Text = "à";
            // 
            // _lbSalariesDe
            // 
            this._lbSalariesDe.AutoEllipsis = true;
            this._lbSalariesDe.AutoSize = true;
            this._lbSalariesDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalariesDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalariesDe.Location = new System.Drawing.Point(203, 65);
            this._lbSalariesDe.Name = "_lbSalariesDe";
            this._lbSalariesDe.Size = new System.Drawing.Size(21, 14);
            this._lbSalariesDe.TabIndex = 3;
            this._lbSalariesDe.Text = "de";
            // 
            // _ckSalaries
            // 
            this._ckSalaries.AutoSize = true;
            this._ckSalaries.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckSalaries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckSalaries.Location = new System.Drawing.Point(56, 64);
            this._ckSalaries.Name = "_ckSalaries";
            this._ckSalaries.Size = new System.Drawing.Size(98, 18);
            this._ckSalaries.TabIndex = 2;
            this._ckSalaries.Text = "Salariés - S21";
            this._ckSalaries.UseVisualStyleBackColor = true;
            this._ckSalaries.CheckedChanged += new System.EventHandler(this._ckSalaries_CheckedChanged);
            // 
            // DSNSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 383);
            this.Name = "DSNSelection";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DSNSelection_FormClosing);
            this.PnChoixContainer.ResumeLayout(false);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnChoix.PnContenu.ResumeLayout(false);
            this._pnChoix.PnContenu.PerformLayout();
            this._pnChoix.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
            this.ResumeLayout(false);

        }

    
        #endregion
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnChoix;
        private PaieLabelNew _lbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckSalaries;
        private PaieLabelNew _lbSalariesA;
        private PaieCBListe _cbSalariesDe;
        private PaieCBListe _cbSalariesA;
        private PaieCheckBox _ckDeclaration;
        private PaieCheckBox _ckEmetteur;
        private PaieCheckBox _ckVehiculeTech;
    
    }
}
