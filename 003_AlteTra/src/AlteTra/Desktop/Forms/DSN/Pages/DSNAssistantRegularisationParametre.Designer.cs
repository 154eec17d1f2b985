namespace AlteTra.Desktop.Forms.DSN.Pages
{
    partial class DSNAssistantRegularisationParametre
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
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbRubriqueDSN_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNAssistantRegularisationParametre));
            this._pnParametres = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbInfos3 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbInfos1 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._tbLibelleRubriqueDSN = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbRubriqueDSN = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this.paieLabelNew3 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbDateFin = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this.paieLabelNew2 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbDateDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbInfos2 = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._dpPeriodeDSN = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lkLabelTutorielRegularisation = new System.Windows.Forms.LinkLabel();
            this._lbInfos = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.paiePanelNew1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnParametres.PnContenu.SuspendLayout();
            this._pnParametres.SuspendLayout();
            this._pnSaisiesDeclaration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbRubriqueDSN)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnParametres
            // 
            this._pnParametres.Collapsable = false;
            this._pnParametres.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnParametres.Location = new System.Drawing.Point(0, 15);
            this._pnParametres.Name = "_pnParametres";
            // 
            // _pnParametres.PnContenu
            // 
            this._pnParametres.PnContenu.Controls.Add(this._pnSaisiesDeclaration);
            this._pnParametres.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnParametres.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnParametres.PnContenu.Name = "Contenu";
            this._pnParametres.PnContenu.Size = new System.Drawing.Size(817, 180);
            this._pnParametres.Size = new System.Drawing.Size(817, 210);
            this._pnParametres.TabIndex = 5;
            this._pnParametres.Titre = "Paramètres de régularisation";
            // 
            // _pnSaisiesDeclaration
            // 
            this._pnSaisiesDeclaration.Controls.Add(this._lbInfos3);
            this._pnSaisiesDeclaration.Controls.Add(this._lbInfos1);
            this._pnSaisiesDeclaration.Controls.Add(this._tbLibelleRubriqueDSN);
            this._pnSaisiesDeclaration.Controls.Add(this._cbRubriqueDSN);
            this._pnSaisiesDeclaration.Controls.Add(this.paieLabelNew3);
            this._pnSaisiesDeclaration.Controls.Add(this._cbDateFin);
            this._pnSaisiesDeclaration.Controls.Add(this.paieLabelNew2);
            this._pnSaisiesDeclaration.Controls.Add(this._cbDateDebut);
            this._pnSaisiesDeclaration.Controls.Add(this._lbInfos2);
            this._pnSaisiesDeclaration.Controls.Add(this._dpPeriodeDSN);
            this._pnSaisiesDeclaration.Controls.Add(this._lkLabelTutorielRegularisation);
            this._pnSaisiesDeclaration.Controls.Add(this._lbInfos);
            this._pnSaisiesDeclaration.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesDeclaration.Location = new System.Drawing.Point(0, 0);
            this._pnSaisiesDeclaration.Name = "_pnSaisiesDeclaration";
            this._pnSaisiesDeclaration.Size = new System.Drawing.Size(817, 180);
            this._pnSaisiesDeclaration.TabIndex = 1;
            // 
            // _lbInfos3
            // 
            this._lbInfos3.AutoEllipsis = true;
            this._lbInfos3.AutoSize = true;
            this._lbInfos3.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbInfos3.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInfos3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInfos3.Location = new System.Drawing.Point(12, 111);
            this._lbInfos3.Name = "_lbInfos3";
            this._lbInfos3.Size = new System.Drawing.Size(315, 14);
            this._lbInfos3.TabIndex = 13;
            this._lbInfos3.Text = "- La rubrique DSN sur laquelle s\'applique la régularisation ";
            // 
            // _lbInfos1
            // 
            this._lbInfos1.AutoEllipsis = true;
            this._lbInfos1.AutoSize = true;
            this._lbInfos1.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbInfos1.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInfos1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInfos1.Location = new System.Drawing.Point(12, 61);
            this._lbInfos1.Name = "_lbInfos1";
            this._lbInfos1.Size = new System.Drawing.Size(443, 14);
            this._lbInfos1.TabIndex = 12;
            this._lbInfos1.Text = "- La période de déclaration sur laquelle vous souhaitez effectuer la régularisati" +
    "on";
            // 
            // _tbLibelleRubriqueDSN
            // 
            this._tbLibelleRubriqueDSN.CbAssocie = this._cbRubriqueDSN;
            this._tbLibelleRubriqueDSN.DecimalKeepZero = false;
            this._tbLibelleRubriqueDSN.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLibelleRubriqueDSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLibelleRubriqueDSN.Location = new System.Drawing.Point(487, 106);
            this._tbLibelleRubriqueDSN.Name = "_tbLibelleRubriqueDSN";
            this._tbLibelleRubriqueDSN.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._tbLibelleRubriqueDSN.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._tbLibelleRubriqueDSN.ProprieteAssociee = "Libelle";
            this._tbLibelleRubriqueDSN.Size = new System.Drawing.Size(327, 22);
            this._tbLibelleRubriqueDSN.TabIndex = 11;
            this._tbLibelleRubriqueDSN.VisualStyle = Janus.Windows.GridEX.VisualStyle.TabDocuments;
            // 
            // _cbRubriqueDSN
            // 
            this._cbRubriqueDSN.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbRubriqueDSN.DataSourceExterne = null;
            _cbRubriqueDSN_DesignTimeLayout.LayoutString = resources.GetString("_cbRubriqueDSN_DesignTimeLayout.LayoutString");
            this._cbRubriqueDSN.DesignTimeLayout = _cbRubriqueDSN_DesignTimeLayout;
            this._cbRubriqueDSN.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbRubriqueDSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbRubriqueDSN.Location = new System.Drawing.Point(337, 106);
            this._cbRubriqueDSN.Name = "_cbRubriqueDSN";
            this._cbRubriqueDSN.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbRubriqueDSN.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbRubriqueDSN.SelectedIndex = -1;
            this._cbRubriqueDSN.SelectedItem = null;
            this._cbRubriqueDSN.Size = new System.Drawing.Size(144, 22);
            this._cbRubriqueDSN.TabIndex = 10;
            this._cbRubriqueDSN.VisualStyle = Janus.Windows.GridEX.VisualStyle.TabDocuments;
            this._cbRubriqueDSN.ValueChanged += new System.EventHandler(this._cbRubriqueDSN_ValueChanged);
            // 
            // paieLabelNew3
            // 
            this.paieLabelNew3.AutoEllipsis = true;
            this.paieLabelNew3.AutoSize = true;
            this.paieLabelNew3.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.paieLabelNew3.Font = new System.Drawing.Font("Tahoma", 9F);
            this.paieLabelNew3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.paieLabelNew3.Location = new System.Drawing.Point(270, 86);
            this.paieLabelNew3.Name = "paieLabelNew3";
            this.paieLabelNew3.Size = new System.Drawing.Size(20, 14);
            this.paieLabelNew3.TabIndex = 8;
            this.paieLabelNew3.Text = "au";
            // 
            // _cbDateFin
            // 
            this._cbDateFin.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.TabDocuments;
            this._cbDateFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbDateFin.Location = new System.Drawing.Point(296, 83);
            this._cbDateFin.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._cbDateFin.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._cbDateFin.Name = "_cbDateFin";
            this._cbDateFin.NullButtonText = "Aucune";
            this._cbDateFin.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._cbDateFin.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbDateFin.Size = new System.Drawing.Size(80, 20);
            this._cbDateFin.TabIndex = 7;
            this._cbDateFin.TodayButtonText = "Aujourd\'hui";
            this._cbDateFin.Value = new System.DateTime(2017, 10, 10, 0, 0, 0, 0);
            this._cbDateFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.TabDocuments;
            this._cbDateFin.ValueChanged += new System.EventHandler(this._cbDateFin_ValueChanged);
            // 
            // paieLabelNew2
            // 
            this.paieLabelNew2.AutoEllipsis = true;
            this.paieLabelNew2.AutoSize = true;
            this.paieLabelNew2.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.paieLabelNew2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.paieLabelNew2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.paieLabelNew2.Location = new System.Drawing.Point(153, 86);
            this.paieLabelNew2.Name = "paieLabelNew2";
            this.paieLabelNew2.Size = new System.Drawing.Size(21, 14);
            this.paieLabelNew2.TabIndex = 6;
            this.paieLabelNew2.Text = "du";
            // 
            // _cbDateDebut
            // 
            this._cbDateDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.TabDocuments;
            this._cbDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbDateDebut.Location = new System.Drawing.Point(182, 83);
            this._cbDateDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._cbDateDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._cbDateDebut.Name = "_cbDateDebut";
            this._cbDateDebut.NullButtonText = "Aucune";
            this._cbDateDebut.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._cbDateDebut.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbDateDebut.Size = new System.Drawing.Size(80, 20);
            this._cbDateDebut.TabIndex = 5;
            this._cbDateDebut.TodayButtonText = "Aujourd\'hui";
            this._cbDateDebut.Value = new System.DateTime(2017, 10, 10, 0, 0, 0, 0);
            this._cbDateDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.TabDocuments;
            this._cbDateDebut.ValueChanged += new System.EventHandler(this._cbDateDebut_ValueChanged);
            // 
            // _lbInfos2
            // 
            this._lbInfos2.AutoEllipsis = true;
            this._lbInfos2.AutoSize = true;
            this._lbInfos2.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbInfos2.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInfos2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInfos2.Location = new System.Drawing.Point(12, 86);
            this._lbInfos2.Name = "_lbInfos2";
            this._lbInfos2.Size = new System.Drawing.Size(141, 14);
            this._lbInfos2.TabIndex = 4;
            this._lbInfos2.Text = "- La période à régulariser";
            // 
            // _dpPeriodeDSN
            // 
            this._dpPeriodeDSN.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.TabDocuments;
            this._dpPeriodeDSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpPeriodeDSN.Location = new System.Drawing.Point(461, 58);
            this._dpPeriodeDSN.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpPeriodeDSN.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpPeriodeDSN.Name = "_dpPeriodeDSN";
            this._dpPeriodeDSN.NullButtonText = "Aucune";
            this._dpPeriodeDSN.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._dpPeriodeDSN.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._dpPeriodeDSN.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
            this._dpPeriodeDSN.Size = new System.Drawing.Size(160, 20);
            this._dpPeriodeDSN.TabIndex = 3;
            this._dpPeriodeDSN.TodayButtonText = "Aujourd\'hui";
            this._dpPeriodeDSN.Value = new System.DateTime(2017, 10, 10, 0, 0, 0, 0);
            this._dpPeriodeDSN.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.TabDocuments;
            this._dpPeriodeDSN.ValueChanged += new System.EventHandler(this._dpPeriodeDSN_ValueChanged);
            // 
            // _lkLabelTutorielRegularisation
            // 
            this._lkLabelTutorielRegularisation.AutoSize = true;
            this._lkLabelTutorielRegularisation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lkLabelTutorielRegularisation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lkLabelTutorielRegularisation.Location = new System.Drawing.Point(12, 148);
            this._lkLabelTutorielRegularisation.Name = "_lkLabelTutorielRegularisation";
            this._lkLabelTutorielRegularisation.Size = new System.Drawing.Size(149, 14);
            this._lkLabelTutorielRegularisation.TabIndex = 8;
            this._lkLabelTutorielRegularisation.TabStop = true;
            this._lkLabelTutorielRegularisation.Text = "Exemples de paramétrage";
            // 
            // _lbInfos
            // 
            this._lbInfos.AutoEllipsis = true;
            this._lbInfos.AutoSize = true;
            this._lbInfos.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbInfos.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInfos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInfos.Location = new System.Drawing.Point(12, 22);
            this._lbInfos.Name = "_lbInfos";
            this._lbInfos.Size = new System.Drawing.Size(125, 14);
            this._lbInfos.TabIndex = 1;
            this._lbInfos.Text = "Veuillez sélectionner :";
            // 
            // paiePanelNew1
            // 
            this.paiePanelNew1.Dock = System.Windows.Forms.DockStyle.Top;
            this.paiePanelNew1.Location = new System.Drawing.Point(0, 0);
            this.paiePanelNew1.Name = "paiePanelNew1";
            this.paiePanelNew1.Size = new System.Drawing.Size(817, 15);
            this.paiePanelNew1.TabIndex = 6;
            // 
            // DSNAssistantRegularisationParametre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnParametres);
            this.Controls.Add(this.paiePanelNew1);
            this.Name = "DSNAssistantRegularisationParametre";
            this.Size = new System.Drawing.Size(817, 262);
            this._pnParametres.PnContenu.ResumeLayout(false);
            this._pnParametres.ResumeLayout(false);
            this._pnSaisiesDeclaration.ResumeLayout(false);
            this._pnSaisiesDeclaration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbRubriqueDSN)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnParametres;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew paiePanelNew1;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbInfos;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpPeriodeDSN;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbInfos2;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _cbDateDebut;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew paieLabelNew3;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _cbDateFin;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew paieLabelNew2;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbRubriqueDSN;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLibelleRubriqueDSN;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbInfos3;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbInfos1;
        private System.Windows.Forms.LinkLabel _lkLabelTutorielRegularisation;
    }
}
