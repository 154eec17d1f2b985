namespace AlteTra.Desktop.Forms.Commun.Tools
{
    partial class ModeAvance
    {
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
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this._ckActiverTraces = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._btCopierTraces = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._ckActiverReparation = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._btTrierDADSU = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btTrierDSN = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._ckDeblocageReseau = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._btTriOptions = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._ckDesactiverMisesAJour = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._btDupliquerBase = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._lbDuplicationBase = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDuplicationBase2 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnExtraction = new AlteTra.Winforms.Controls.UbiPanel();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            //
            this.PnFicheContainer.Controls.Add(this._lbDuplicationBase);
            this.PnFicheContainer.Controls.Add(this._pnExtraction);
            this.PnFicheContainer.Controls.Add(this._lbDuplicationBase2);
            this.PnFicheContainer.Controls.Add(this._ckDesactiverMisesAJour);
            this.PnFicheContainer.Controls.Add(this._btDupliquerBase);
            this.PnFicheContainer.Controls.Add(this._ckDeblocageReseau);
            this.PnFicheContainer.Controls.Add(this._ckActiverReparation);
            this.PnFicheContainer.Controls.Add(this._btCopierTraces);
            this.PnFicheContainer.Controls.Add(this._ckActiverTraces);
            this.PnFicheContainer.Size = new System.Drawing.Size(378, 198);
            // 
            // BtOK
            //             
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(398, 198);
            // 
            // PnActions
            // 
            this.PnActions.Controls.Add(this._btTrierDSN);
            this.PnActions.Controls.Add(this._btTrierDADSU);
            this.PnActions.Controls.Add(this._btTriOptions);
            this.PnActions.Location = new System.Drawing.Point(0, 198);
            this.PnActions.Size = new System.Drawing.Size(398, 50);
            this.PnActions.Controls.SetChildIndex(this._btTriOptions, 0);
            this.PnActions.Controls.SetChildIndex(this._btTrierDADSU, 0);
            this.PnActions.Controls.SetChildIndex(this._btTrierDSN, 0);
            this.PnActions.Controls.SetChildIndex(this.BtOK, 0);
            // 
            // _ckActiverTraces
            // 
            this._ckActiverTraces.AutoSize = true;
            this._ckActiverTraces.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckActiverTraces.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckActiverTraces.Location = new System.Drawing.Point(33, 34);
            this._ckActiverTraces.Name = "_ckActiverTraces";
            this._ckActiverTraces.Size = new System.Drawing.Size(197, 18);
            this._ckActiverTraces.TabIndex = 0;
            this._ckActiverTraces.Text = "Activer les traces de connexion";
            this._ckActiverTraces.UseVisualStyleBackColor = true;
            this._ckActiverTraces.CheckedChanged += new System.EventHandler(this._ckActiverTraces_CheckedChanged);
            // 
            // _btCopierTraces
            // 
            this._btCopierTraces.ActionBindingSource = this.BindingSource;
            this._btCopierTraces.Location = new System.Drawing.Point(236, 31);
            this._btCopierTraces.Name = "_btCopierTraces";
            this._btCopierTraces.Size = new System.Drawing.Size(116, 23);
            this._btCopierTraces.TabIndex = 1;
            this._btCopierTraces.Text = "Copier les traces";
            this._btCopierTraces.Click += new System.EventHandler(this._btCopierTraces_Click);
            // 
            // _ckActiverReparation
            // 
            this._ckActiverReparation.AutoSize = true;
            this._ckActiverReparation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckActiverReparation.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckActiverReparation.Location = new System.Drawing.Point(33, 58);
            this._ckActiverReparation.Name = "_ckActiverReparation";
            this._ckActiverReparation.Size = new System.Drawing.Size(171, 18);
            this._ckActiverReparation.TabIndex = 2;
            this._ckActiverReparation.Text = "Activer le mode réparation";
            this._ckActiverReparation.UseVisualStyleBackColor = true;
            this._ckActiverReparation.CheckedChanged += new System.EventHandler(this._ckActiverReparation_CheckedChanged);
            // 
            // _btTrierDADSU
            // 
            this._btTrierDADSU.ActionBindingSource = this.BindingSource;
            this._btTrierDADSU.Location = new System.Drawing.Point(12, 13);
            this._btTrierDADSU.Name = "_btTrierDADSU";
            this._btTrierDADSU.Size = new System.Drawing.Size(40, 34);
            this._btTrierDADSU.TabIndex = 7;
            this._btTrierDADSU.Text = "Trier DADSU";
            this._btTrierDADSU.Click += new System.EventHandler(this._btTrierDADSU_Click);
            // 
            // _btTrierDSN
            // 
            this._btTrierDSN.ActionBindingSource = this.BindingSource;
            this._btTrierDSN.Location = new System.Drawing.Point(51, 13);
            this._btTrierDSN.Name = "_btTrierDSN";
            this._btTrierDSN.Size = new System.Drawing.Size(40, 34);
            this._btTrierDSN.TabIndex = 7;
            this._btTrierDSN.Text = "Trier DSN";
            this._btTrierDSN.Click += new System.EventHandler(this._btTrierDSN_Click);
            // 
            // _ckDeblocageReseau
            // 
            this._ckDeblocageReseau.AutoSize = true;
            this._ckDeblocageReseau.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckDeblocageReseau.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckDeblocageReseau.Location = new System.Drawing.Point(33, 82);
            this._ckDeblocageReseau.Name = "_ckDeblocageReseau";
            this._ckDeblocageReseau.Size = new System.Drawing.Size(177, 18);
            this._ckDeblocageReseau.TabIndex = 3;
            this._ckDeblocageReseau.Text = "Activer le déblocage réseau";
            this._ckDeblocageReseau.UseVisualStyleBackColor = true;
            this._ckDeblocageReseau.CheckedChanged += new System.EventHandler(this._ckDeblocageReseau_CheckedChanged);
            // 
            // _btTriOptions
            // 
            this._btTriOptions.ActionBindingSource = this.BindingSource;
            this._btTriOptions.Location = new System.Drawing.Point(97, 13);
            this._btTriOptions.Name = "_btTriOptions";
            this._btTriOptions.Size = new System.Drawing.Size(20, 23);
            this._btTriOptions.TabIndex = 8;
            this._btTriOptions.Text = "...";
            this._btTriOptions.Click += new System.EventHandler(this._btTriOptions_Click);
            //
            // _ckDesactiverMisesAJour
            //
            this._ckDesactiverMisesAJour.AutoSize = true;
            this._ckDesactiverMisesAJour.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckDesactiverMisesAJour.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._ckDesactiverMisesAJour.Location = new System.Drawing.Point(33, 106);
            this._ckDesactiverMisesAJour.Name = "_ckDesactiverMisesAJour";
            this._ckDesactiverMisesAJour.Size = new System.Drawing.Size(241, 18);
            this._ckDesactiverMisesAJour.TabIndex = 4;
            this._ckDesactiverMisesAJour.Text = "Désactiver les mises à jour automatique";
            this._ckDesactiverMisesAJour.UseVisualStyleBackColor = true;
            this._ckDesactiverMisesAJour.CheckedChanged += new System.EventHandler(this._ckDesactiverMisesAJour_CheckedChanged);
            // 
            // _btDupliquerBase
            // 
            this._btDupliquerBase.ActionBindingSource = this.BindingSource;
            this._btDupliquerBase.Location = new System.Drawing.Point(236, 164);
            this._btDupliquerBase.Name = "_btDupliquerBase";
            this._btDupliquerBase.Size = new System.Drawing.Size(116, 23);
            this._btDupliquerBase.TabIndex = 5;
            this._btDupliquerBase.Text = "Extraction de base";
            this._btDupliquerBase.Click += new System.EventHandler(this._btDupliquerBase_Click);
            // 
            // _lbDuplicationBase
            // 
            this._lbDuplicationBase.AutoEllipsis = true;
            this._lbDuplicationBase.AutoSize = true;
            this._lbDuplicationBase.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbDuplicationBase.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDuplicationBase.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbDuplicationBase.Location = new System.Drawing.Point(30, 147);
            this._lbDuplicationBase.Name = "_lbDuplicationBase";
            this._lbDuplicationBase.Size = new System.Drawing.Size(290, 14);
            this._lbDuplicationBase.TabIndex = 6;
            this._lbDuplicationBase.Text = "L\'extraction sert à effectuer la migration de la base ";
            // 
            // _lbDuplicationBase2
            // 
            this._lbDuplicationBase2.AutoEllipsis = true;
            this._lbDuplicationBase2.AutoSize = true;
            this._lbDuplicationBase2.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbDuplicationBase2.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDuplicationBase2.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this._lbDuplicationBase2.Location = new System.Drawing.Point(30, 168);
            this._lbDuplicationBase2.Name = "_lbDuplicationBase2";
            this._lbDuplicationBase2.Size = new System.Drawing.Size(98, 14);
            this._lbDuplicationBase2.TabIndex = 7;
            this._lbDuplicationBase2.Text = "vers SQL Server.";
            // 
            // _pnExtraction
            // 
            this._pnExtraction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pnExtraction.Location = new System.Drawing.Point(33, 133);
            this._pnExtraction.Name = "_pnExtraction";
            this._pnExtraction.Size = new System.Drawing.Size(319, 1);
            this._pnExtraction.TabIndex = 8;
            //
            // ModeAvance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 308);
            this.Name = "ModeAvance";
            this.Text = "ModeAvance";
            this.PnFicheContainer.ResumeLayout(false);
            this.PnFicheContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckActiverTraces;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btCopierTraces;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckActiverReparation;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btTrierDADSU;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btTrierDSN;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckDeblocageReseau;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btTriOptions;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckDesactiverMisesAJour;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btDupliquerBase;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDuplicationBase2;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDuplicationBase;
        private AlteTra.Winforms.Controls.UbiPanel _pnExtraction;
    }
}
