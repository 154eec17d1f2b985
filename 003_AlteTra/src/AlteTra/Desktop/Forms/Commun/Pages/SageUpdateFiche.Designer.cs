using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Commun.Pages
{
    partial class SageUpdateFiche
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PaieTextBox _tbDescription;
        private PaieCheckBox _ckNePlusProposer;
        private PaieButton _btInstaller;
        private PaieButton _btPlusTard;
        private PaieButton _btQuitter;
        private PaiePanelNew _pnMiseAJoutOuter;
        private PaiePanelNew _pnMiseAJourInner;
        private PaieLabelNew _lbMiseAJour;
        private PaiePanelNew _pnSeparator1;
        private PaiePanelNew _pnSeparator2;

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

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._tbDescription = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._ckNePlusProposer = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._btPlusTard = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btInstaller = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btQuitter = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._pnMiseAJoutOuter = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnMiseAJourInner = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbMiseAJour = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnSeparator1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnSeparator2 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnMiseAJoutOuter.SuspendLayout();
            this._pnMiseAJourInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._tbDescription);
            this.PnFicheContainer.Controls.Add(this._pnSeparator2);
            this.PnFicheContainer.Controls.Add(this._ckNePlusProposer);
            this.PnFicheContainer.Controls.Add(this._pnSeparator1);
            this.PnFicheContainer.Controls.Add(this._pnMiseAJoutOuter);
            this.PnFicheContainer.Padding = new System.Windows.Forms.Padding(20, 20, 20, 10);
            this.PnFicheContainer.Size = new System.Drawing.Size(619, 267);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(639, 267);
            // 
            // PnActions
            // 
            this.PnActions.Controls.Add(this._btQuitter);
            this.PnActions.Controls.Add(this._btInstaller);
            this.PnActions.Controls.Add(this._btPlusTard);
            this.PnActions.Location = new System.Drawing.Point(0, 267);
            this.PnActions.Size = new System.Drawing.Size(639, 50);
            this.PnActions.Controls.SetChildIndex(this.BtOK, 0);
            this.PnActions.Controls.SetChildIndex(this._btPlusTard, 0);
            this.PnActions.Controls.SetChildIndex(this._btInstaller, 0);
            this.PnActions.Controls.SetChildIndex(this._btQuitter, 0);
            // 
            // _tbDescription
            // 
            this._tbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tbDescription.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbDescription.Location = new System.Drawing.Point(20, 70);
            this._tbDescription.Margin = new System.Windows.Forms.Padding(5);
            this._tbDescription.Name = "_tbDescription";
            this._tbDescription.Size = new System.Drawing.Size(579, 22);
            this._tbDescription.TabIndex = 1;
            this._tbDescription.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
            // 
            // _ckNePlusProposer
            // 
            this._ckNePlusProposer.AutoSize = true;
            this._ckNePlusProposer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._ckNePlusProposer.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckNePlusProposer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckNePlusProposer.Location = new System.Drawing.Point(20, 239);
            this._ckNePlusProposer.Name = "_ckNePlusProposer";
            this._ckNePlusProposer.Size = new System.Drawing.Size(579, 18);
            this._ckNePlusProposer.TabIndex = 2;
            this._ckNePlusProposer.Text = "Ne plus me proposer la mise à jour de cette version à chaque lancement de Déclarat" +
    "ions Sociales. ";
            this._ckNePlusProposer.UseVisualStyleBackColor = true;
            this._ckNePlusProposer.CheckedChanged += new System.EventHandler(this._ckNePlusProposer_CheckedChanged);
            // 
            // _btPlusTard
            // 
            this._btPlusTard.ActionBindingSource = this.BindingSource;
            this._btPlusTard.Location = new System.Drawing.Point(13, 7);
            this._btPlusTard.Name = "_btPlusTard";
            this._btPlusTard.Size = new System.Drawing.Size(75, 23);
            this._btPlusTard.TabIndex = 8;
            this._btPlusTard.Text = "Plus tard";
            this._btPlusTard.Click += new System.EventHandler(this._btPlusTard_Click);
            // 
            // _btInstaller
            // 
            this._btInstaller.ActionBindingSource = this.BindingSource;
            this._btInstaller.Location = new System.Drawing.Point(95, 24);
            this._btInstaller.Name = "_btInstaller";
            this._btInstaller.Size = new System.Drawing.Size(75, 23);
            this._btInstaller.TabIndex = 9;
            this._btInstaller.Text = "Installer";
            this._btInstaller.Click += new System.EventHandler(this._btInstaller_Click);
            // 
            // _btQuitter
            // 
            this._btQuitter.ActionBindingSource = this.BindingSource;
            this._btQuitter.Location = new System.Drawing.Point(138, 26);
            this._btQuitter.Name = "_btQuitter";
            this._btQuitter.Size = new System.Drawing.Size(75, 23);
            this._btQuitter.TabIndex = 10;
            this._btQuitter.Text = "Annuler";
            this._btQuitter.Click += new System.EventHandler(this._btQuitter_Click);
            // 
            // _pnMiseAJoutOuter
            // 
            this._pnMiseAJoutOuter.Controls.Add(this._pnMiseAJourInner);
            this._pnMiseAJoutOuter.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnMiseAJoutOuter.Location = new System.Drawing.Point(20, 20);
            this._pnMiseAJoutOuter.Name = "_pnMiseAJoutOuter";
            this._pnMiseAJoutOuter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this._pnMiseAJoutOuter.Size = new System.Drawing.Size(579, 40);
            this._pnMiseAJoutOuter.TabIndex = 3;
            // 
            // _pnMiseAJourInner
            // 
            this._pnMiseAJourInner.Controls.Add(this._lbMiseAJour);
            this._pnMiseAJourInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnMiseAJourInner.Location = new System.Drawing.Point(0, 0);
            this._pnMiseAJourInner.Name = "_pnMiseAJourInner";
            this._pnMiseAJourInner.Size = new System.Drawing.Size(579, 37);
            this._pnMiseAJourInner.TabIndex = 0;
            // 
            // _lbMiseAJour
            // 
            this._lbMiseAJour.AutoEllipsis = true;
            this._lbMiseAJour.AutoSize = true;
            this._lbMiseAJour.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbMiseAJour.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbMiseAJour.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbMiseAJour.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbMiseAJour.Location = new System.Drawing.Point(0, 0);
            this._lbMiseAJour.Name = "_lbMiseAJour";
            this._lbMiseAJour.Size = new System.Drawing.Size(122, 14);
            this._lbMiseAJour.TabIndex = 1;
            this._lbMiseAJour.Text = "Mise à jour disponible";
            // 
            // _pnSeparator1
            // 
            this._pnSeparator1.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnSeparator1.Location = new System.Drawing.Point(20, 60);
            this._pnSeparator1.Name = "_pnSeparator1";
            this._pnSeparator1.Size = new System.Drawing.Size(579, 10);
            this._pnSeparator1.TabIndex = 4;
            // 
            // _pnSeparator2
            // 
            this._pnSeparator2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnSeparator2.Location = new System.Drawing.Point(20, 229);
            this._pnSeparator2.Name = "_pnSeparator2";
            this._pnSeparator2.Size = new System.Drawing.Size(579, 10);
            this._pnSeparator2.TabIndex = 5;
            // 
            // SageUpdateFiche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 377);
            this.Name = "SageUpdateFiche";
            this.Text = "SageUpdate";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnMiseAJoutOuter.ResumeLayout(false);
            this._pnMiseAJourInner.ResumeLayout(false);
            this._pnMiseAJourInner.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
