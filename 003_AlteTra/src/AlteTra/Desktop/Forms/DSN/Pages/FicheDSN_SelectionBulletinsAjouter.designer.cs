namespace AlteTra.Desktop.Forms.DSN.Pages
{
    partial class FicheDSN_SelectionBulletinsAjouter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected internal Valdera.Winforms.Binding.UbiBindingSource ListeDeclarations;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheDSN_SelectionBulletinsAjouter));
            Janus.Windows.GridEX.GridEXLayout _grille_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            _pnSelectionPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _cbAvecDateDeclaration = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            _dpPeriodeA = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            _lbPeriodeA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            _dpPeriodeDe = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            _lbPeriodeDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            _cbPeriode = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            _lbPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            _pnGrille = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            _grille = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(BindingSource)).BeginInit();
            PnContenu.SuspendLayout();
            PnActions.SuspendLayout();
            _pnSelectionPeriode.SuspendLayout();
            _pnGrille.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_grille)).BeginInit();
            SuspendLayout();
            // 
            // PnFicheContainer
            // 
            PnFicheContainer.Controls.Add(_pnGrille);
            PnFicheContainer.Controls.Add(_pnSelectionPeriode);
            // 
            // BtOK
            // 
            BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // _pnSelectionPeriode
            // 
            _pnSelectionPeriode.Controls.Add(_cbAvecDateDeclaration);
            _pnSelectionPeriode.Controls.Add(_dpPeriodeA);
            _pnSelectionPeriode.Controls.Add(_lbPeriodeA);
            _pnSelectionPeriode.Controls.Add(_dpPeriodeDe);
            _pnSelectionPeriode.Controls.Add(_lbPeriodeDe);
            _pnSelectionPeriode.Controls.Add(_cbPeriode);
            _pnSelectionPeriode.Controls.Add(_lbPeriode);
            _pnSelectionPeriode.Dock = System.Windows.Forms.DockStyle.Top;
            _pnSelectionPeriode.Location = new System.Drawing.Point(1, 1);
            _pnSelectionPeriode.Name = "_pnSelectionPeriode";
            _pnSelectionPeriode.Size = new System.Drawing.Size(651, 27);
            _pnSelectionPeriode.TabIndex = 4;
            // 
            // _cbAvecDateDeclaration
            // 
            _cbAvecDateDeclaration.AutoSize = true;
            _cbAvecDateDeclaration.Font = new System.Drawing.Font("Tahoma", 9F);
            _cbAvecDateDeclaration.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _cbAvecDateDeclaration.Location = new System.Drawing.Point(490, 6);
            _cbAvecDateDeclaration.Name = "_cbAvecDateDeclaration";
            _cbAvecDateDeclaration.Size = new System.Drawing.Size(186, 18);
            _cbAvecDateDeclaration.TabIndex = 8;
            _cbAvecDateDeclaration.Text = "Inclure bulletins déjà déclarés";
            _cbAvecDateDeclaration.UseVisualStyleBackColor = true;
            _cbAvecDateDeclaration.CheckedChanged += _cbAvecDateDeclaration_CheckedChanged;
            // 
            // _dpPeriodeA
            // 
            _dpPeriodeA.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            _dpPeriodeA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _dpPeriodeA.Location = new System.Drawing.Point(358, 5);
            _dpPeriodeA.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            _dpPeriodeA.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            _dpPeriodeA.Name = "_dpPeriodeA";
            _dpPeriodeA.NullButtonText = "Aucune";
            _dpPeriodeA.Size = new System.Drawing.Size(84, 20);
            _dpPeriodeA.TabIndex = 7;
            _dpPeriodeA.TodayButtonText = "Aujourd'hui";
            _dpPeriodeA.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            _dpPeriodeA.ValueChanged += _dpPeriodeA_ValueChanged;
            // 
            // _lbPeriodeA
            // 
            _lbPeriodeA.AutoEllipsis = true;
            _lbPeriodeA.AutoSize = true;
            _lbPeriodeA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            _lbPeriodeA.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbPeriodeA.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbPeriodeA.Location = new System.Drawing.Point(331, 8);
            _lbPeriodeA.Name = "_lbPeriodeA";
            _lbPeriodeA.Size = new System.Drawing.Size(21, 14);
            _lbPeriodeA.TabIndex = 6;
            _lbPeriodeA.Text = "à :";
            // 
            // _dpPeriodeDe
            // 
            _dpPeriodeDe.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            _dpPeriodeDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _dpPeriodeDe.Location = new System.Drawing.Point(241, 6);
            _dpPeriodeDe.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            _dpPeriodeDe.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            _dpPeriodeDe.Name = "_dpPeriodeDe";
            _dpPeriodeDe.NullButtonText = "Aucune";
            _dpPeriodeDe.Size = new System.Drawing.Size(84, 20);
            _dpPeriodeDe.TabIndex = 5;
            _dpPeriodeDe.TodayButtonText = "Aujourd'hui";
            _dpPeriodeDe.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            _dpPeriodeDe.ValueChanged += _dpPeriodeDe_ValueChanged;
            // 
            // _lbPeriodeDe
            // 
            _lbPeriodeDe.AutoEllipsis = true;
            _lbPeriodeDe.AutoSize = true;
            _lbPeriodeDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            _lbPeriodeDe.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbPeriodeDe.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbPeriodeDe.Location = new System.Drawing.Point(209, 8);
            _lbPeriodeDe.Name = "_lbPeriodeDe";
            _lbPeriodeDe.Size = new System.Drawing.Size(29, 14);
            _lbPeriodeDe.TabIndex = 4;
            _lbPeriodeDe.Text = "de :";
            // 
            // _cbPeriode
            // 
            _cbPeriode.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            _cbPeriode.EnumDatasource = null;
            _cbPeriode.FilterEnumDataSource = null;
            _cbPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            _cbPeriode.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _cbPeriode.Location = new System.Drawing.Point(60, 3);
            _cbPeriode.Name = "_cbPeriode";
            _cbPeriode.SelectInDataSource = true;
            _cbPeriode.Size = new System.Drawing.Size(134, 22);
            _cbPeriode.TabIndex = 3;
            _cbPeriode.Text = "paieCBEnum1";
            _cbPeriode.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            _cbPeriode.SelectedIndexChanged += _cbPeriode_SelectedIndexChanged;
            // 
            // _lbPeriode
            // 
            _lbPeriode.AutoEllipsis = true;
            _lbPeriode.AutoSize = true;
            _lbPeriode.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            _lbPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            _lbPeriode.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _lbPeriode.Location = new System.Drawing.Point(3, 8);
            _lbPeriode.Name = "_lbPeriode";
            _lbPeriode.Size = new System.Drawing.Size(56, 14);
            _lbPeriode.TabIndex = 2;
            _lbPeriode.Text = "Période :";
            // 
            // _pnGrille
            // 
            _pnGrille.Controls.Add(_grille);
            _pnGrille.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnGrille.Location = new System.Drawing.Point(1, 28);
            _pnGrille.Name = "_pnGrille";
            _pnGrille.Size = new System.Drawing.Size(651, 149);
            _pnGrille.TabIndex = 5;
            // 
            // _grille
            // 
            _grille.AutoFit = true;
            _grille.BuiltInTextsData = resources.GetString("_grille.BuiltInTextsData");
            _grille.CellToolTip = Janus.Windows.GridEX.CellToolTip.Any;
            _grille.ColumnAutoResize = true;
            _grille.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieStyle.Suivi;
            _grille.DataSource = this.BindingSource;
            _grille_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            _grille.DesignTimeLayout = _grille_DesignTimeLayout;
            _grille.Dock = System.Windows.Forms.DockStyle.Fill;
            _grille.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            _grille.GroupByBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            _grille.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            _grille.Location = new System.Drawing.Point(0, 0);
            _grille.Name = "_grille";
            _grille.Size = new System.Drawing.Size(651, 149);
            _grille.TabIndex = 1;
            // 
            // FicheDSN_SelectionBulletinsAjouter
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(674, 289);
            Name = "FicheDSN_SelectionBulletinsAjouter";
            Text = "Ajout de bulletins à déclarer";
            Titre = "Sélectionner les bulletins à déclarer";
            SaveButtonClicked += FicheDSN_SelectionBulletinsAjouter_SaveButtonClicked;
            PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(BindingSource)).EndInit();
            PnContenu.ResumeLayout(false);
            PnActions.ResumeLayout(false);
            _pnSelectionPeriode.ResumeLayout(false);
            _pnSelectionPeriode.PerformLayout();
            _pnGrille.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_grille)).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grille;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSelectionPeriode;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriodeA;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriodeDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriode;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnGrille;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpPeriodeA;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpPeriodeDe;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbPeriode;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _cbAvecDateDeclaration;
    }
}
