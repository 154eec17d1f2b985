namespace AlteTra.Desktop.Forms.DSN.Tools
{
    partial class DSNSelectionEtatAnnuelPAS
    {
        #region Composants

        private System.ComponentModel.IContainer components;
       
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnFiltres;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesA;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesA;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalarieDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSelectionEtablissement;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox _cbEtablissementsDeclares;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbAnnee;
       
      
        
        private Janus.Windows.GridEX.EditControls.IntegerUpDown _dpAnnee;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckDetailMontants;

        #endregion
   
        #region InitializeComponent

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            var _cbEtablissementsDeclares_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNSelectionEtatAnnuelPAS));
            var _cbSalariesA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            var _cbSalariesDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();

            this._pnFiltres = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._lbAnnee = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._dpAnnee = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this._cbEtablissementsDeclares = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
            this._lbSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSelectionEtablissement = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbSalariesA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbSalariesDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._lbSalariesA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalarieDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._ckDetailMontants = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.PnChoixContainer.SuspendLayout();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnFiltres.PnContenu.SuspendLayout();
            this._pnFiltres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
            this.SuspendLayout();
            // 
            // PnChoixContainer
            // 
            this.PnChoixContainer.Controls.Add(this._pnFiltres);
            this.PnChoixContainer.Size = new System.Drawing.Size(446, 157);
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Size = new System.Drawing.Size(449, 278);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.TabIndex = 12;
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(469, 278);
            this.PnContenu.TabIndex = 20;
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 278);
            this.PnActions.Size = new System.Drawing.Size(469, 50);
            // 
            // _pnFiltres
            // 
            // 
            // _pnFiltres.PnContenu
            // 
            this._pnFiltres.PnContenu.Controls.Add(this._ckDetailMontants);
            this._pnFiltres.PnContenu.Controls.Add(this._lbAnnee);
            this._pnFiltres.PnContenu.Controls.Add(this._dpAnnee);
            this._pnFiltres.PnContenu.Controls.Add(this._cbEtablissementsDeclares);
            this._pnFiltres.PnContenu.Controls.Add(this._lbSalarie);
            this._pnFiltres.PnContenu.Controls.Add(this._lbSelectionEtablissement);
            this._pnFiltres.PnContenu.Controls.Add(this._cbSalariesA);
            this._pnFiltres.PnContenu.Controls.Add(this._cbSalariesDe);
            this._pnFiltres.PnContenu.Controls.Add(this._lbSalariesA);
            this._pnFiltres.PnContenu.Controls.Add(this._lbSalarieDe);
            this._pnFiltres.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnFiltres.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnFiltres.PnContenu.Name = "Contenu";
            this._pnFiltres.PnContenu.Size = new System.Drawing.Size(446, 127);
            this._pnFiltres.Size = new System.Drawing.Size(446, 157);
            this._pnFiltres.Collapsable = false;
            this._pnFiltres.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltres.Location = new System.Drawing.Point(0, 0);
            this._pnFiltres.Name = "_pnFiltres";
            this._pnFiltres.TabIndex = 1;
            this._pnFiltres.Titre = "Filtres";

            //
            // _lbAnnee
            //
            this._lbAnnee.AutoEllipsis = true;
            this._lbAnnee.AutoSize = true;
            this._lbAnnee.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbAnnee.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbAnnee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbAnnee.Location = new System.Drawing.Point(11, 16);
            this._lbAnnee.Name = "_lbAnnee";
            this._lbAnnee.Size = new System.Drawing.Size(43, 14);
            this._lbAnnee.TabIndex = 27;
            this._lbAnnee.Text = "Année";


            //
            // _dpAnnee
            //
            this._dpAnnee.Font = new System.Drawing.Font("Tahoma", 9F);
            this._dpAnnee.Location = new System.Drawing.Point(163, 12);
            this._dpAnnee.Maximum = 2999;
            this._dpAnnee.Minimum = 2011;
            this._dpAnnee.Name = "_dpAnnee";
            this._dpAnnee.Size = new System.Drawing.Size(60, 22);
            this._dpAnnee.TabIndex = 10;
            this._dpAnnee.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this._dpAnnee.Value = 2011;
            //
            // _cbEtablissementsDeclares
            //
            this._cbEtablissementsDeclares.ButtonCancelText = "Annuler";
            this._cbEtablissementsDeclares.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEtablissementsDeclares.Confidentialite = null;
            this._cbEtablissementsDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox.PaieStyle.None;
            this._cbEtablissementsDeclares.DataSourceExterne = null;
            _cbEtablissementsDeclares_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissementsDeclares_DesignTimeLayout.LayoutString");
            this._cbEtablissementsDeclares.DesignTimeLayout = _cbEtablissementsDeclares_DesignTimeLayout;
            this._cbEtablissementsDeclares.EnumDatasource = null;
            this._cbEtablissementsDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEtablissementsDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEtablissementsDeclares.Location = new System.Drawing.Point(163, 40);
            this._cbEtablissementsDeclares.Name = "_cbEtablissementsDeclares";
            this._cbEtablissementsDeclares.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbEtablissementsDeclares.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbEtablissementsDeclares.ParentForm = this;
            this._cbEtablissementsDeclares.SaveSettings = false;
            this._cbEtablissementsDeclares.Size = new System.Drawing.Size(248, 22);
            this._cbEtablissementsDeclares.TabIndex = 3;
            this._cbEtablissementsDeclares.ValueAsEnums = null;
            this._cbEtablissementsDeclares.ValuesDataMember = null;
            this._cbEtablissementsDeclares.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbEtablissementsDeclares.CheckedValuesChanged += new System.EventHandler(this._cbEtablissementsDeclares_CheckedValuesChanged);
            // 
            // _lbSalarie
            // 
            this._lbSalarie.AutoEllipsis = true;
            this._lbSalarie.AutoSize = true;
            this._lbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalarie.Location = new System.Drawing.Point(11, 73);
            this._lbSalarie.Name = "_lbSalarie";
            this._lbSalarie.Size = new System.Drawing.Size(46, 14);
            this._lbSalarie.TabIndex = 25;
            this._lbSalarie.Text = "Salariés";
            // 
            // _lbSelectionEtablissement
            // 
            this._lbSelectionEtablissement.AutoEllipsis = true;
            this._lbSelectionEtablissement.AutoSize = true;
            this._lbSelectionEtablissement.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSelectionEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSelectionEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSelectionEtablissement.Location = new System.Drawing.Point(11, 45);
            this._lbSelectionEtablissement.Name = "_lbSelectionEtablissement";
            this._lbSelectionEtablissement.Size = new System.Drawing.Size(87, 14);
            this._lbSelectionEtablissement.TabIndex = 14;
            this._lbSelectionEtablissement.Text = "Etablissements";
            // 
            // _cbSalariesA
            // 
            this._cbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalariesA.DataSourceExterne = null;
            _cbSalariesA_DesignTimeLayout.LayoutString = resources.GetString("_cbSalariesA_DesignTimeLayout.LayoutString");
            this._cbSalariesA.DesignTimeLayout = _cbSalariesA_DesignTimeLayout;
            this._cbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalariesA.Location = new System.Drawing.Point(314, 68);
            this._cbSalariesA.Name = "_cbSalariesA";
            this._cbSalariesA.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbSalariesA.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbSalariesA.SelectedIndex = -1;
            this._cbSalariesA.SelectedItem = null;
            this._cbSalariesA.Size = new System.Drawing.Size(97, 22);
            this._cbSalariesA.TabIndex = 5;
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
            this._cbSalariesDe.Location = new System.Drawing.Point(163, 68);
            this._cbSalariesDe.Name = "_cbSalariesDe";
            this._cbSalariesDe.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbSalariesDe.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbSalariesDe.SelectedIndex = -1;
            this._cbSalariesDe.SelectedItem = null;
            this._cbSalariesDe.Size = new System.Drawing.Size(97, 22);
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
            this._lbSalariesA.Location = new System.Drawing.Point(287, 73);
            this._lbSalariesA.Name = "_lbSalariesA";
            this._lbSalariesA.Size = new System.Drawing.Size(21, 14);
            this._lbSalariesA.TabIndex = 11;
            this._lbSalariesA.Text = "à :";
            // 
            // _lbSalarieDe
            // 
            this._lbSalarieDe.AutoEllipsis = true;
            this._lbSalarieDe.AutoSize = true;
            this._lbSalarieDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalarieDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalarieDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalarieDe.Location = new System.Drawing.Point(127, 73);
            this._lbSalarieDe.Name = "_lbSalarieDe";
            this._lbSalarieDe.Size = new System.Drawing.Size(30, 14);
            this._lbSalarieDe.TabIndex = 9;
            this._lbSalarieDe.Text = "De :";
            //
            // _ckDetailMontants
            //
            this._ckDetailMontants.AutoSize = true;
            this._ckDetailMontants.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckDetailMontants.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckDetailMontants.Location = new System.Drawing.Point(15, 99);
            this._ckDetailMontants.Name = "_ckDetailMontants";
            this._ckDetailMontants.Size = new System.Drawing.Size(135, 18);
            this._ckDetailMontants.TabIndex = 31;
            this._ckDetailMontants.Text = "Avec détail mensuel";
            this._ckDetailMontants.UseVisualStyleBackColor = true;
            // 
            // DSNSelectionEtatAnnuelPAS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 388);
            this.Name = "DSNSelectionEtatAnnuelPAS";
            
            this.Titre = "Etat annuel PAS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DSNSelectionEtatAnnuelPAS_FormClosing);

            this.PnChoixContainer.ResumeLayout(false);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnFiltres.PnContenu.ResumeLayout(false);
            this._pnFiltres.PnContenu.PerformLayout();
            this._pnFiltres.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #region Dispose


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
