namespace AlteTra.Desktop.Forms.DSN.Pages
{
    partial class CreationDSNMensuelle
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsDeclares_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreationDSNMensuelle));
            this._pnDeclaration = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._dpPeriode = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._cbEtablissementsDeclares = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
            this._pnLabelsDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEtablissementsDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnEntrepriseMixte = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._ckGeneral = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckAgricole = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._pnMultiEcheances = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._ckEcheance15 = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._lbMultiEcheances = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._ckEcheance5 = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.paiePanelNew1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnDeclaration.PnContenu.SuspendLayout();
            this._pnDeclaration.SuspendLayout();
            this._pnSaisiesDeclaration.SuspendLayout();
            this._pnLabelsDeclaration.SuspendLayout();
            this._pnEntrepriseMixte.SuspendLayout();
            this._pnMultiEcheances.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnDeclaration
            // 
            this._pnDeclaration.Collapsable = false;
            this._pnDeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnDeclaration.Location = new System.Drawing.Point(0, 15);
            this._pnDeclaration.Name = "_pnDeclaration";
            // 
            // _pnDeclaration.Contenu
            // 
            this._pnDeclaration.PnContenu.Controls.Add(this._pnSaisiesDeclaration);
            this._pnDeclaration.PnContenu.Controls.Add(this._pnLabelsDeclaration);
            this._pnDeclaration.PnContenu.Controls.Add(this._pnEntrepriseMixte);
            this._pnDeclaration.PnContenu.Controls.Add(this._pnMultiEcheances);
            this._pnDeclaration.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnDeclaration.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnDeclaration.PnContenu.Name = "Contenu";
            this._pnDeclaration.PnContenu.Size = new System.Drawing.Size(600, 301);
            this._pnDeclaration.Size = new System.Drawing.Size(600, 331);
            this._pnDeclaration.TabIndex = 3;
            this._pnDeclaration.Titre = "Déclarations Mensuelles";
            // 
            // _pnSaisiesDeclaration
            // 
            this._pnSaisiesDeclaration.Controls.Add(this._dpPeriode);
            this._pnSaisiesDeclaration.Controls.Add(this._cbEtablissementsDeclares);
            this._pnSaisiesDeclaration.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesDeclaration.Location = new System.Drawing.Point(200, 0);
            this._pnSaisiesDeclaration.Name = "_pnSaisiesDeclaration";
            this._pnSaisiesDeclaration.Size = new System.Drawing.Size(400, 112);
            this._pnSaisiesDeclaration.TabIndex = 1;
            // 
            // _dpPeriode
            // 
            this._dpPeriode.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dpPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpPeriode.Location = new System.Drawing.Point(10, 37);
            this._dpPeriode.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpPeriode.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpPeriode.Name = "_dpPeriode";
            this._dpPeriode.NullButtonText = "Aucune";
            this._dpPeriode.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
            this._dpPeriode.Size = new System.Drawing.Size(143, 20);
            this._dpPeriode.TabIndex = 2;
            this._dpPeriode.TodayButtonText = "Aujourd'hui";
            this._dpPeriode.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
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
            this._cbEtablissementsDeclares.Location = new System.Drawing.Point(10, 63);
            this._cbEtablissementsDeclares.Name = "_cbEtablissementsDeclares";
            this._cbEtablissementsDeclares.ParentForm = null;
            this._cbEtablissementsDeclares.SaveSettings = false;
            this._cbEtablissementsDeclares.Size = new System.Drawing.Size(345, 22);
            this._cbEtablissementsDeclares.TabIndex = 3;
            this._cbEtablissementsDeclares.ValueAsEnums = null;
            this._cbEtablissementsDeclares.ValuesDataMember = null;
            this._cbEtablissementsDeclares.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this._cbEtablissementsDeclares.CheckedValuesChanged += new System.EventHandler(this._cbEtablissementsDeclares_CheckedValuesChanged);
            // 
            // _pnLabelsDeclaration
            // 
            this._pnLabelsDeclaration.Controls.Add(this._lbPeriode);
            this._pnLabelsDeclaration.Controls.Add(this._lbEtablissementsDeclares);
            this._pnLabelsDeclaration.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsDeclaration.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsDeclaration.Name = "_pnLabelsDeclaration";
            this._pnLabelsDeclaration.Size = new System.Drawing.Size(200, 112);
            this._pnLabelsDeclaration.TabIndex = 0;
            // 
            // _lbPeriode
            // 
            this._lbPeriode.AutoEllipsis = true;
            this._lbPeriode.AutoSize = true;
            this._lbPeriode.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbPeriode.Location = new System.Drawing.Point(70, 40);
            this._lbPeriode.Name = "_lbPeriode";
            this._lbPeriode.Size = new System.Drawing.Size(48, 14);
            this._lbPeriode.TabIndex = 3;
            this._lbPeriode.Text = "Période";
            // 
            // _lbEtablissementsDeclares
            // 
            this._lbEtablissementsDeclares.AutoEllipsis = true;
            this._lbEtablissementsDeclares.AutoSize = true;
            this._lbEtablissementsDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbEtablissementsDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEtablissementsDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbEtablissementsDeclares.Location = new System.Drawing.Point(40, 68);
            this._lbEtablissementsDeclares.Name = "_lbEtablissementsDeclares";
            this._lbEtablissementsDeclares.Size = new System.Drawing.Size(144, 14);
            this._lbEtablissementsDeclares.TabIndex = 5;
            this._lbEtablissementsDeclares.Text = "Etablissements à déclarer";
            // 
            // _pnEntrepriseMixte
            // 
            this._pnEntrepriseMixte.Controls.Add(this._ckGeneral);
            this._pnEntrepriseMixte.Controls.Add(this._ckAgricole);
            this._pnEntrepriseMixte.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnEntrepriseMixte.Location = new System.Drawing.Point(0, 112);
            this._pnEntrepriseMixte.Name = "_pnEntrepriseMixte";
            this._pnEntrepriseMixte.Size = new System.Drawing.Size(600, 95);
            this._pnEntrepriseMixte.TabIndex = 2;
            // 
            // _ckGeneral
            // 
            this._ckGeneral.AutoSize = true;
            this._ckGeneral.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckGeneral.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckGeneral.Location = new System.Drawing.Point(43, 36);
            this._ckGeneral.Name = "_ckGeneral";
            this._ckGeneral.Size = new System.Drawing.Size(217, 18);
            this._ckGeneral.TabIndex = 1;
            this._ckGeneral.Text = "Déclaration partielle régime général";
            this._ckGeneral.UseVisualStyleBackColor = true;
            // 
            // _ckAgricole
            // 
            this._ckAgricole.AutoSize = true;
            this._ckAgricole.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckAgricole.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckAgricole.Location = new System.Drawing.Point(43, 10);
            this._ckAgricole.Name = "_ckAgricole";
            this._ckAgricole.Size = new System.Drawing.Size(218, 18);
            this._ckAgricole.TabIndex = 1;
            this._ckAgricole.Text = "Déclaration partielle régime agricole";
            this._ckAgricole.UseVisualStyleBackColor = true;
            // 
            // _pnMultiEcheances
            // 
            this._pnMultiEcheances.Controls.Add(this._ckEcheance15);
            this._pnMultiEcheances.Controls.Add(this._lbMultiEcheances);
            this._pnMultiEcheances.Controls.Add(this._ckEcheance5);
            this._pnMultiEcheances.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnMultiEcheances.Location = new System.Drawing.Point(0, 207);
            this._pnMultiEcheances.Name = "_pnMultiEcheances";
            this._pnMultiEcheances.Size = new System.Drawing.Size(600, 94);
            this._pnMultiEcheances.TabIndex = 5;
            // 
            // _ckEcheance15
            // 
            this._ckEcheance15.AutoSize = true;
            this._ckEcheance15.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckEcheance15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckEcheance15.Location = new System.Drawing.Point(126, 56);
            this._ckEcheance15.Name = "_ckEcheance15";
            this._ckEcheance15.Size = new System.Drawing.Size(166, 18);
            this._ckEcheance15.TabIndex = 8;
            this._ckEcheance15.Text = "à échéance le 15 du mois";
            this._ckEcheance15.UseVisualStyleBackColor = true;
            // 
            // _lbMultiEcheances
            // 
            this._lbMultiEcheances.AutoEllipsis = true;
            this._lbMultiEcheances.AutoSize = true;
            this._lbMultiEcheances.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbMultiEcheances.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbMultiEcheances.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbMultiEcheances.Location = new System.Drawing.Point(40, 11);
            this._lbMultiEcheances.Name = "_lbMultiEcheances";
            this._lbMultiEcheances.Size = new System.Drawing.Size(487, 14);
            this._lbMultiEcheances.TabIndex = 7;
            this._lbMultiEcheances.Text = "Pour les établissements à plusieurs échéances de déclarations, générer les déclarations :";
            // 
            // _ckEcheance5
            // 
            this._ckEcheance5.AutoSize = true;
            this._ckEcheance5.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckEcheance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckEcheance5.Location = new System.Drawing.Point(126, 32);
            this._ckEcheance5.Name = "_ckEcheance5";
            this._ckEcheance5.Size = new System.Drawing.Size(159, 18);
            this._ckEcheance5.TabIndex = 5;
            this._ckEcheance5.Text = "à échéance le 5 du mois";
            this._ckEcheance5.UseVisualStyleBackColor = true;
            // 
            // paiePanelNew1
            // 
            this.paiePanelNew1.Dock = System.Windows.Forms.DockStyle.Top;
            this.paiePanelNew1.Location = new System.Drawing.Point(0, 0);
            this.paiePanelNew1.Name = "paiePanelNew1";
            this.paiePanelNew1.Size = new System.Drawing.Size(600, 15);
            this.paiePanelNew1.TabIndex = 4;
            // 
            // CreationDSNMensuelle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnDeclaration);
            this.Controls.Add(this.paiePanelNew1);
            this.Name = "CreationDSNMensuelle";
            this.Size = new System.Drawing.Size(600, 430);
            this._pnDeclaration.PnContenu.ResumeLayout(false);
            this._pnDeclaration.ResumeLayout(false);
            this._pnSaisiesDeclaration.ResumeLayout(false);
            this._pnSaisiesDeclaration.PerformLayout();
            this._pnLabelsDeclaration.ResumeLayout(false);
            this._pnLabelsDeclaration.PerformLayout();
            this._pnEntrepriseMixte.ResumeLayout(false);
            this._pnEntrepriseMixte.PerformLayout();
            this._pnMultiEcheances.ResumeLayout(false);
            this._pnMultiEcheances.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesDeclaration;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpPeriode;
        private AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox _cbEtablissementsDeclares;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriode;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEtablissementsDeclares;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew paiePanelNew1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnEntrepriseMixte;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckGeneral;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckAgricole;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnMultiEcheances;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckEcheance15;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbMultiEcheances;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckEcheance5;
    }
}
