namespace AlteTra.Desktop.Forms.DSN.Editions
{
    partial class DSNSelectionVersementsPreparation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout _cbPeriodicite_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNSelectionVersementsPreparation));
            this.Contenu = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._paieCollapsibleSelection = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._lbInformation = new System.Windows.Forms.Label();
            this._lbPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._edPeriodeAu = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._edPeriodeDu = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbPeriodeAu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbPeriodeDu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._paieCollapsibleAffichage = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._cbPeriodicite = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
            this.paieLabelPeriodicite = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.lblVersements = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.CBEnumTypeVersements = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this.PnChoixContainer.SuspendLayout();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._paieCollapsibleSelection.PnContenu.SuspendLayout();
            this._paieCollapsibleSelection.SuspendLayout();
            this._paieCollapsibleAffichage.PnContenu.SuspendLayout();
            this._paieCollapsibleAffichage.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnChoixContainer
            // 
            this.PnChoixContainer.Controls.Add(this._paieCollapsibleAffichage);
            this.PnChoixContainer.Controls.Add(this._paieCollapsibleSelection);
            this.PnChoixContainer.Size = new System.Drawing.Size(433, 186);
            this.PnChoixContainer.TabIndex = 0;
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Size = new System.Drawing.Size(436, 307);
            // 
            // BtOK
            // 
            this.BtOK.Location = new System.Drawing.Point(271, 13);
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.TabIndex = 0;
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(456, 307);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 307);
            this.PnActions.Size = new System.Drawing.Size(456, 50);
            // 
            // Contenu
            // 
            this.Contenu.Location = new System.Drawing.Point(0, 30);
            this.Contenu.Name = "Contenu";
            this.Contenu.Size = new System.Drawing.Size(365, 70);
            this.Contenu.TabIndex = 1;
            // 
            // _paieCollapsibleSelection
            // 
            this._paieCollapsibleSelection.Collapsable = false;
            this._paieCollapsibleSelection.Dock = System.Windows.Forms.DockStyle.Top;
            this._paieCollapsibleSelection.Location = new System.Drawing.Point(0, 0);
            this._paieCollapsibleSelection.Name = "_paieCollapsibleSelection";
            // 
            // _paieCollapsibleSelection.PnContenu
            // 
            this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbInformation);
            this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbPeriode);
            this._paieCollapsibleSelection.PnContenu.Controls.Add(this._edPeriodeAu);
            this._paieCollapsibleSelection.PnContenu.Controls.Add(this._edPeriodeDu);
            this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbPeriodeAu);
            this._paieCollapsibleSelection.PnContenu.Controls.Add(this._lbPeriodeDu);
            this._paieCollapsibleSelection.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._paieCollapsibleSelection.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._paieCollapsibleSelection.PnContenu.Name = "Contenu";
            this._paieCollapsibleSelection.PnContenu.Size = new System.Drawing.Size(433, 60);
            this._paieCollapsibleSelection.Size = new System.Drawing.Size(433, 90);
            this._paieCollapsibleSelection.TabIndex = 4;
            this._paieCollapsibleSelection.Titre = "Filtres";
            // 
            // _lbInformation
            // 
            this._lbInformation.AutoSize = true;
            this._lbInformation.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbInformation.Location = new System.Drawing.Point(3, 4);
            this._lbInformation.Name = "_lbInformation";
            this._lbInformation.Size = new System.Drawing.Size(300, 13);
            this._lbInformation.TabIndex = 24;
            this._lbInformation.Text = "(Les déclarations Phase 1 et Phase 2 ne seront pas traitées.)";
            // 
            // _lbPeriode
            // 
            this._lbPeriode.AutoEllipsis = true;
            this._lbPeriode.AutoSize = true;
            this._lbPeriode.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriode.Location = new System.Drawing.Point(11, 35);
            this._lbPeriode.Name = "_lbPeriode";
            this._lbPeriode.Size = new System.Drawing.Size(48, 14);
            this._lbPeriode.TabIndex = 23;
            this._lbPeriode.Text = "Période";
            // 
            // _edPeriodeAu
            // 
            this._edPeriodeAu.DropDownCalendar.Visible = false;
            this._edPeriodeAu.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._edPeriodeAu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._edPeriodeAu.Location = new System.Drawing.Point(306, 32);
            this._edPeriodeAu.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._edPeriodeAu.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._edPeriodeAu.Name = "_edPeriodeAu";
            this._edPeriodeAu.NullButtonText = "Aucune";
            this._edPeriodeAu.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._edPeriodeAu.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._edPeriodeAu.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
            this._edPeriodeAu.Size = new System.Drawing.Size(116, 20);
            this._edPeriodeAu.TabIndex = 19;
            this._edPeriodeAu.TodayButtonText = "Aujourd\'hui";
            this._edPeriodeAu.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _edPeriodeDu
            // 
            this._edPeriodeDu.DropDownCalendar.Visible = false;
            this._edPeriodeDu.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._edPeriodeDu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._edPeriodeDu.Location = new System.Drawing.Point(162, 32);
            this._edPeriodeDu.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._edPeriodeDu.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._edPeriodeDu.Name = "_edPeriodeDu";
            this._edPeriodeDu.NullButtonText = "Aucune";
            this._edPeriodeDu.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._edPeriodeDu.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._edPeriodeDu.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
            this._edPeriodeDu.Size = new System.Drawing.Size(116, 20);
            this._edPeriodeDu.TabIndex = 17;
            this._edPeriodeDu.TodayButtonText = "Aujourd\'hui";
            this._edPeriodeDu.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _lbPeriodeAu
            // 
            this._lbPeriodeAu.AutoEllipsis = true;
            this._lbPeriodeAu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPeriodeAu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodeAu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriodeAu.Location = new System.Drawing.Point(286, 35);
            this._lbPeriodeAu.Name = "_lbPeriodeAu";
            this._lbPeriodeAu.Size = new System.Drawing.Size(22, 14);
            this._lbPeriodeAu.TabIndex = 20;
            this._lbPeriodeAu.Text = "à :";
            // 
            // _lbPeriodeDu
            // 
            this._lbPeriodeDu.AutoEllipsis = true;
            this._lbPeriodeDu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPeriodeDu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodeDu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriodeDu.Location = new System.Drawing.Point(133, 35);
            this._lbPeriodeDu.Name = "_lbPeriodeDu";
            this._lbPeriodeDu.Size = new System.Drawing.Size(30, 14);
            this._lbPeriodeDu.TabIndex = 18;
            this._lbPeriodeDu.Text = "De :";
            // 
            // _paieCollapsibleAffichage
            // 
            this._paieCollapsibleAffichage.Collapsable = false;
            this._paieCollapsibleAffichage.Dock = System.Windows.Forms.DockStyle.Top;
            this._paieCollapsibleAffichage.Location = new System.Drawing.Point(0, 90);
            this._paieCollapsibleAffichage.Name = "_paieCollapsibleAffichage";
            // 
            // _paieCollapsibleAffichage.PnContenu
            // 
            this._paieCollapsibleAffichage.PnContenu.Controls.Add(this._cbPeriodicite);
            this._paieCollapsibleAffichage.PnContenu.Controls.Add(this.paieLabelPeriodicite);
            this._paieCollapsibleAffichage.PnContenu.Controls.Add(this.lblVersements);
            this._paieCollapsibleAffichage.PnContenu.Controls.Add(this.CBEnumTypeVersements);
            this._paieCollapsibleAffichage.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._paieCollapsibleAffichage.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._paieCollapsibleAffichage.PnContenu.Name = "Contenu";
            this._paieCollapsibleAffichage.PnContenu.Size = new System.Drawing.Size(433, 64);
            this._paieCollapsibleAffichage.Size = new System.Drawing.Size(433, 94);
            this._paieCollapsibleAffichage.TabIndex = 5;
            this._paieCollapsibleAffichage.Titre = "Affichage";
            // 
            // _cbPeriodicite
            // 
            this._cbPeriodicite.ButtonCancelText = "Annuler";
            this._cbPeriodicite.Confidentialite = null;
            this._cbPeriodicite.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox.PaieStyle.None;
            this._cbPeriodicite.DataSourceExterne = null;
            _cbPeriodicite_DesignTimeLayout.LayoutString = resources.GetString("_cbPeriodicite_DesignTimeLayout.LayoutString");
            this._cbPeriodicite.DesignTimeLayout = _cbPeriodicite_DesignTimeLayout;
            this._cbPeriodicite.EnumDatasource = null;
            this._cbPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbPeriodicite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbPeriodicite.Location = new System.Drawing.Point(162, 34);
            this._cbPeriodicite.Name = "_cbPeriodicite";
            this._cbPeriodicite.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbPeriodicite.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbPeriodicite.ParentForm = this;
            this._cbPeriodicite.SaveSettings = false;
            this._cbPeriodicite.Size = new System.Drawing.Size(254, 22);
            this._cbPeriodicite.TabIndex = 22;
            this._cbPeriodicite.ValueAsEnums = null;
            this._cbPeriodicite.ValuesDataMember = null;
            this._cbPeriodicite.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // paieLabelPeriodicite
            // 
            this.paieLabelPeriodicite.AutoEllipsis = true;
            this.paieLabelPeriodicite.AutoSize = true;
            this.paieLabelPeriodicite.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.paieLabelPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F);
            this.paieLabelPeriodicite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.paieLabelPeriodicite.Location = new System.Drawing.Point(11, 42);
            this.paieLabelPeriodicite.Name = "paieLabelPeriodicite";
            this.paieLabelPeriodicite.Size = new System.Drawing.Size(67, 14);
            this.paieLabelPeriodicite.TabIndex = 13;
            this.paieLabelPeriodicite.Text = "Périodicité ";
            // 
            // lblVersements
            // 
            this.lblVersements.AutoEllipsis = true;
            this.lblVersements.AutoSize = true;
            this.lblVersements.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.lblVersements.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblVersements.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lblVersements.Location = new System.Drawing.Point(11, 12);
            this.lblVersements.Name = "lblVersements";
            this.lblVersements.Size = new System.Drawing.Size(102, 14);
            this.lblVersements.TabIndex = 12;
            this.lblVersements.Text = "Type versements";
            // 
            // CBEnumTypeVersements
            // 
            this.CBEnumTypeVersements.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.CBEnumTypeVersements.EnumDatasource = null;
            this.CBEnumTypeVersements.FilterEnumDataSource = null;
            this.CBEnumTypeVersements.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CBEnumTypeVersements.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.CBEnumTypeVersements.Location = new System.Drawing.Point(162, 7);
            this.CBEnumTypeVersements.Name = "CBEnumTypeVersements";
            this.CBEnumTypeVersements.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this.CBEnumTypeVersements.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.CBEnumTypeVersements.SelectInDataSource = true;
            this.CBEnumTypeVersements.Size = new System.Drawing.Size(254, 22);
            this.CBEnumTypeVersements.TabIndex = 11;
            this.CBEnumTypeVersements.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // DSNSelectionVersementsPreparation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 417);
            this.Name = "DSNSelectionVersementsPreparation";
            this.Text = "Préparation versements";
            this.Titre = "Préparation versements";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DSNVersements_FormClosing);
            this.PnChoixContainer.ResumeLayout(false);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._paieCollapsibleSelection.PnContenu.ResumeLayout(false);
            this._paieCollapsibleSelection.PnContenu.PerformLayout();
            this._paieCollapsibleSelection.ResumeLayout(false);
            this._paieCollapsibleAffichage.PnContenu.ResumeLayout(false);
            this._paieCollapsibleAffichage.PnContenu.PerformLayout();
            this._paieCollapsibleAffichage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew Contenu;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _paieCollapsibleSelection;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _edPeriodeAu;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _edPeriodeDu;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriodeAu;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriodeDu;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _paieCollapsibleAffichage;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew paieLabelPeriodicite;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew lblVersements;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum CBEnumTypeVersements;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriode;
        private System.Windows.Forms.Label _lbInformation;
        private AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox _cbPeriodicite;
    }
}
