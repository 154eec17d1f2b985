namespace AlteTra.Desktop.Forms.DSN.Tools
{
    partial class DSNSelectionAnalyseMontants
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
            Janus.Windows.GridEX.GridEXLayout _cbEtablissementsDeclares_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNSelectionAnalyseMontants));
            Janus.Windows.GridEX.GridEXLayout _cbSalariesA_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbSalariesDe_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnFiltres = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._lbDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbEtablissementsDeclares = new AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox();
            this._lbSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbPeriodeA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbPeriodeDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._dpDateFin = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._dpDateDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbPeriode = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSelectionEtablissement = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbSalariesA = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._cbSalariesDe = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._lbSalariesA = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalarieDe = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbEnumPeriodicite = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._lbPeriodicite = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._cbEnumPresentation = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._lbPresentation = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._ckAutres = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckRemuneration = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckCotisations = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._ckPrime = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._pnChoixDesDonnees = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnAffichage = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._ckFiscales = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.PnChoixContainer.SuspendLayout();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnFiltres.PnContenu.SuspendLayout();
            this._pnFiltres.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalariesDe)).BeginInit();
            this._pnChoixDesDonnees.PnContenu.SuspendLayout();
            this._pnChoixDesDonnees.SuspendLayout();
            this._pnAffichage.PnContenu.SuspendLayout();
            this._pnAffichage.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnChoixContainer
            // 
            this.PnChoixContainer.Controls.Add(this._pnAffichage);
            this.PnChoixContainer.Controls.Add(this._pnChoixDesDonnees);
            this.PnChoixContainer.Controls.Add(this._pnFiltres);
            this.PnChoixContainer.Size = new System.Drawing.Size(446, 331);
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Size = new System.Drawing.Size(449, 452);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.BtOK.TabIndex = 12;
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(469, 452);
            this.PnContenu.TabIndex = 20;
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 452);
            this.PnActions.Size = new System.Drawing.Size(469, 50);
            // 
            // _pnFiltres
            // 
            this._pnFiltres.Collapsable = false;
            this._pnFiltres.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnFiltres.Location = new System.Drawing.Point(0, 0);
            this._pnFiltres.Name = "_pnFiltres";
            // 
            // _pnFiltres.PnContenu
            // 
            this._pnFiltres.PnContenu.Controls.Add(this._lbDeclaration);
            this._pnFiltres.PnContenu.Controls.Add(this._cbEtablissementsDeclares);
            this._pnFiltres.PnContenu.Controls.Add(this._lbSalarie);
            this._pnFiltres.PnContenu.Controls.Add(this._lbPeriodeA);
            this._pnFiltres.PnContenu.Controls.Add(this._lbPeriodeDe);
            this._pnFiltres.PnContenu.Controls.Add(this._dpDateFin);
            this._pnFiltres.PnContenu.Controls.Add(this._dpDateDebut);
            this._pnFiltres.PnContenu.Controls.Add(this._lbPeriode);
            this._pnFiltres.PnContenu.Controls.Add(this._lbSelectionEtablissement);
            this._pnFiltres.PnContenu.Controls.Add(this._cbSalariesA);
            this._pnFiltres.PnContenu.Controls.Add(this._cbSalariesDe);
            this._pnFiltres.PnContenu.Controls.Add(this._lbSalariesA);
            this._pnFiltres.PnContenu.Controls.Add(this._lbSalarieDe);
            this._pnFiltres.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnFiltres.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnFiltres.PnContenu.Name = "Contenu";
            this._pnFiltres.PnContenu.Size = new System.Drawing.Size(446, 125);
            this._pnFiltres.Size = new System.Drawing.Size(446, 155);
            this._pnFiltres.TabIndex = 1;
            this._pnFiltres.Titre = "Filtres";
            // 
            // _lbDeclaration
            // 
            this._lbDeclaration.AutoEllipsis = true;
            this._lbDeclaration.AutoSize = true;
            this._lbDeclaration.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbDeclaration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbDeclaration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDeclaration.Location = new System.Drawing.Point(11, 6);
            this._lbDeclaration.Name = "_lbDeclaration";
            this._lbDeclaration.Size = new System.Drawing.Size(49, 13);
            this._lbDeclaration.TabIndex = 26;
            this._lbDeclaration.Text = "message";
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
            this._cbEtablissementsDeclares.Location = new System.Drawing.Point(163, 63);
            this._cbEtablissementsDeclares.Name = "_cbEtablissementsDeclares";
            this._cbEtablissementsDeclares.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbEtablissementsDeclares.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbEtablissementsDeclares.ParentForm = this;
            this._cbEtablissementsDeclares.SaveSettings = false;
            this._cbEtablissementsDeclares.Size = new System.Drawing.Size(248, 22);
            this._cbEtablissementsDeclares.TabIndex = 2;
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
            this._lbSalarie.Location = new System.Drawing.Point(11, 96);
            this._lbSalarie.Name = "_lbSalarie";
            this._lbSalarie.Size = new System.Drawing.Size(46, 14);
            this._lbSalarie.TabIndex = 25;
            this._lbSalarie.Text = "Salariés";
            // 
            // _lbPeriodeA
            // 
            this._lbPeriodeA.AutoEllipsis = true;
            this._lbPeriodeA.AutoSize = true;
            this._lbPeriodeA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPeriodeA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodeA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriodeA.Location = new System.Drawing.Point(287, 40);
            this._lbPeriodeA.Name = "_lbPeriodeA";
            this._lbPeriodeA.Size = new System.Drawing.Size(21, 14);
            this._lbPeriodeA.TabIndex = 24;
            this._lbPeriodeA.Text = "à :";
            // 
            // _lbPeriodeDe
            // 
            this._lbPeriodeDe.AutoEllipsis = true;
            this._lbPeriodeDe.AutoSize = true;
            this._lbPeriodeDe.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPeriodeDe.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodeDe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriodeDe.Location = new System.Drawing.Point(127, 40);
            this._lbPeriodeDe.Name = "_lbPeriodeDe";
            this._lbPeriodeDe.Size = new System.Drawing.Size(30, 14);
            this._lbPeriodeDe.TabIndex = 23;
            this._lbPeriodeDe.Text = "De :";
            // 
            // _dpDateFin
            // 
            this._dpDateFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDateFin.Location = new System.Drawing.Point(314, 37);
            this._dpDateFin.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateFin.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateFin.Name = "_dpDateFin";
            this._dpDateFin.NullButtonText = "Aucune";
            this._dpDateFin.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._dpDateFin.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._dpDateFin.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
            this._dpDateFin.Size = new System.Drawing.Size(97, 20);
            this._dpDateFin.TabIndex = 1;
            this._dpDateFin.TodayButtonText = "Aujourd\'hui";
            this._dpDateFin.Value = new System.DateTime(2015, 3, 30, 0, 0, 0, 0);
            this._dpDateFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _dpDateDebut
            // 
            this._dpDateDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dpDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDateDebut.Location = new System.Drawing.Point(163, 37);
            this._dpDateDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateDebut.Name = "_dpDateDebut";
            this._dpDateDebut.NullButtonText = "Aucune";
            this._dpDateDebut.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this._dpDateDebut.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._dpDateDebut.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
            this._dpDateDebut.Size = new System.Drawing.Size(97, 20);
            this._dpDateDebut.TabIndex = 0;
            this._dpDateDebut.TodayButtonText = "Aujourd\'hui";
            this._dpDateDebut.Value = new System.DateTime(2015, 3, 30, 0, 0, 0, 0);
            this._dpDateDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _lbPeriode
            // 
            this._lbPeriode.AutoEllipsis = true;
            this._lbPeriode.AutoSize = true;
            this._lbPeriode.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriode.Location = new System.Drawing.Point(11, 40);
            this._lbPeriode.Name = "_lbPeriode";
            this._lbPeriode.Size = new System.Drawing.Size(53, 14);
            this._lbPeriode.TabIndex = 19;
            this._lbPeriode.Text = "Périodes";
            // 
            // _lbSelectionEtablissement
            // 
            this._lbSelectionEtablissement.AutoEllipsis = true;
            this._lbSelectionEtablissement.AutoSize = true;
            this._lbSelectionEtablissement.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSelectionEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSelectionEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSelectionEtablissement.Location = new System.Drawing.Point(11, 68);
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
            this._cbSalariesA.Location = new System.Drawing.Point(314, 91);
            this._cbSalariesA.Name = "_cbSalariesA";
            this._cbSalariesA.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbSalariesA.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbSalariesA.SelectedIndex = -1;
            this._cbSalariesA.SelectedItem = null;
            this._cbSalariesA.Size = new System.Drawing.Size(97, 22);
            this._cbSalariesA.TabIndex = 4;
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
            this._cbSalariesDe.Location = new System.Drawing.Point(163, 91);
            this._cbSalariesDe.Name = "_cbSalariesDe";
            this._cbSalariesDe.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this._cbSalariesDe.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbSalariesDe.SelectedIndex = -1;
            this._cbSalariesDe.SelectedItem = null;
            this._cbSalariesDe.Size = new System.Drawing.Size(97, 22);
            this._cbSalariesDe.TabIndex = 3;
            this._cbSalariesDe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbSalariesA
            // 
            this._lbSalariesA.AutoEllipsis = true;
            this._lbSalariesA.AutoSize = true;
            this._lbSalariesA.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalariesA.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalariesA.Location = new System.Drawing.Point(287, 96);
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
            this._lbSalarieDe.Location = new System.Drawing.Point(127, 96);
            this._lbSalarieDe.Name = "_lbSalarieDe";
            this._lbSalarieDe.Size = new System.Drawing.Size(30, 14);
            this._lbSalarieDe.TabIndex = 9;
            this._lbSalarieDe.Text = "De :";
            // 
            // _cbEnumPeriodicite
            // 
            this._cbEnumPeriodicite.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbEnumPeriodicite.EnumDatasource = null;
            this._cbEnumPeriodicite.FilterEnumDataSource = null;
            this._cbEnumPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEnumPeriodicite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEnumPeriodicite.Location = new System.Drawing.Point(163, 32);
            this._cbEnumPeriodicite.Name = "_cbEnumPeriodicite";
            this._cbEnumPeriodicite.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this._cbEnumPeriodicite.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbEnumPeriodicite.SelectInDataSource = true;
            this._cbEnumPeriodicite.Size = new System.Drawing.Size(248, 22);
            this._cbEnumPeriodicite.TabIndex = 10;
            this._cbEnumPeriodicite.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _lbPeriodicite
            // 
            this._lbPeriodicite.AutoEllipsis = true;
            this._lbPeriodicite.AutoSize = true;
            this._lbPeriodicite.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodicite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriodicite.Location = new System.Drawing.Point(11, 37);
            this._lbPeriodicite.Name = "_lbPeriodicite";
            this._lbPeriodicite.Size = new System.Drawing.Size(63, 14);
            this._lbPeriodicite.TabIndex = 30;
            this._lbPeriodicite.Text = "Périodicité";
            // 
            // _cbEnumPresentation
            // 
            this._cbEnumPresentation.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this._cbEnumPresentation.EnumDatasource = null;
            this._cbEnumPresentation.FilterEnumDataSource = null;
            this._cbEnumPresentation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEnumPresentation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbEnumPresentation.Location = new System.Drawing.Point(163, 4);
            this._cbEnumPresentation.Name = "_cbEnumPresentation";
            this._cbEnumPresentation.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Custom;
            this._cbEnumPresentation.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this._cbEnumPresentation.SelectInDataSource = true;
            this._cbEnumPresentation.Size = new System.Drawing.Size(248, 22);
            this._cbEnumPresentation.TabIndex = 9;
            this._cbEnumPresentation.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _lbPresentation
            // 
            this._lbPresentation.AutoEllipsis = true;
            this._lbPresentation.AutoSize = true;
            this._lbPresentation.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPresentation.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPresentation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPresentation.Location = new System.Drawing.Point(11, 9);
            this._lbPresentation.Name = "_lbPresentation";
            this._lbPresentation.Size = new System.Drawing.Size(76, 14);
            this._lbPresentation.TabIndex = 28;
            this._lbPresentation.Text = "Présentation";
            // 
            // _ckAutres
            // 
            this._ckAutres.AutoSize = true;
            this._ckAutres.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckAutres.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckAutres.Location = new System.Drawing.Point(148, 32);
            this._ckAutres.Name = "_ckAutres";
            this._ckAutres.Size = new System.Drawing.Size(62, 18);
            this._ckAutres.TabIndex = 8;
            this._ckAutres.Text = "Autres";
            this._ckAutres.UseVisualStyleBackColor = true;
            // 
            // _ckRemuneration
            // 
            this._ckRemuneration.AutoSize = true;
            this._ckRemuneration.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckRemuneration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckRemuneration.Location = new System.Drawing.Point(14, 32);
            this._ckRemuneration.Name = "_ckRemuneration";
            this._ckRemuneration.Size = new System.Drawing.Size(107, 18);
            this._ckRemuneration.TabIndex = 7;
            this._ckRemuneration.Text = "Rémunérations";
            this._ckRemuneration.UseVisualStyleBackColor = true;
            // 
            // _ckCotisations
            // 
            this._ckCotisations.AutoSize = true;
            this._ckCotisations.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckCotisations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckCotisations.Location = new System.Drawing.Point(14, 8);
            this._ckCotisations.Name = "_ckCotisations";
            this._ckCotisations.Size = new System.Drawing.Size(84, 18);
            this._ckCotisations.TabIndex = 5;
            this._ckCotisations.Text = "Cotisations";
            this._ckCotisations.UseVisualStyleBackColor = true;
            // 
            // _ckPrime
            // 
            this._ckPrime.AutoSize = true;
            this._ckPrime.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckPrime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckPrime.Location = new System.Drawing.Point(148, 8);
            this._ckPrime.Name = "_ckPrime";
            this._ckPrime.Size = new System.Drawing.Size(140, 18);
            this._ckPrime.TabIndex = 6;
            this._ckPrime.Text = "Primes et indemnités";
            this._ckPrime.UseVisualStyleBackColor = true;
            // 
            // _pnChoixDesDonnees
            // 
            this._pnChoixDesDonnees.Collapsable = false;
            this._pnChoixDesDonnees.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnChoixDesDonnees.Location = new System.Drawing.Point(0, 155);
            this._pnChoixDesDonnees.Name = "_pnChoixDesDonnees";
            // 
            // _pnChoixDesDonnees.PnContenu
            // 
            this._pnChoixDesDonnees.PnContenu.Controls.Add(this._ckFiscales);
            this._pnChoixDesDonnees.PnContenu.Controls.Add(this._ckCotisations);
            this._pnChoixDesDonnees.PnContenu.Controls.Add(this._ckAutres);
            this._pnChoixDesDonnees.PnContenu.Controls.Add(this._ckPrime);
            this._pnChoixDesDonnees.PnContenu.Controls.Add(this._ckRemuneration);
            this._pnChoixDesDonnees.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnChoixDesDonnees.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnChoixDesDonnees.PnContenu.Name = "Contenu";
            this._pnChoixDesDonnees.PnContenu.Size = new System.Drawing.Size(446, 60);
            this._pnChoixDesDonnees.Size = new System.Drawing.Size(446, 90);
            this._pnChoixDesDonnees.TabIndex = 2;
            this._pnChoixDesDonnees.Titre = "Choix des données";
            // 
            // _pnAffichage
            // 
            this._pnAffichage.Collapsable = false;
            this._pnAffichage.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnAffichage.Location = new System.Drawing.Point(0, 245);
            this._pnAffichage.Name = "_pnAffichage";
            // 
            // _pnAffichage.PnContenu
            // 
            this._pnAffichage.PnContenu.Controls.Add(this._cbEnumPeriodicite);
            this._pnAffichage.PnContenu.Controls.Add(this._lbPresentation);
            this._pnAffichage.PnContenu.Controls.Add(this._cbEnumPresentation);
            this._pnAffichage.PnContenu.Controls.Add(this._lbPeriodicite);
            this._pnAffichage.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnAffichage.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnAffichage.PnContenu.Name = "Contenu";
            this._pnAffichage.PnContenu.Size = new System.Drawing.Size(446, 56);
            this._pnAffichage.Size = new System.Drawing.Size(446, 86);
            this._pnAffichage.TabIndex = 3;
            this._pnAffichage.Titre = "Affichage";
            // 
            // _ckFiscales
            // 
            this._ckFiscales.AutoSize = true;
            this._ckFiscales.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckFiscales.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckFiscales.Location = new System.Drawing.Point(314, 8);
            this._ckFiscales.Name = "_ckFiscales";
            this._ckFiscales.Size = new System.Drawing.Size(65, 18);
            this._ckFiscales.TabIndex = 9;
            this._ckFiscales.Text = "Fiscales";
            this._ckFiscales.UseVisualStyleBackColor = true;
            // 
            // DSNSelectionAnalyseMontants
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(469, 562);
            this.Name = "DSNSelectionAnalyseMontants";
            this.Titre = "Analyse des montants";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DSNSelectionConsolidationMontants_FormClosing);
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
            this._pnChoixDesDonnees.PnContenu.ResumeLayout(false);
            this._pnChoixDesDonnees.PnContenu.PerformLayout();
            this._pnChoixDesDonnees.ResumeLayout(false);
            this._pnAffichage.PnContenu.ResumeLayout(false);
            this._pnAffichage.PnContenu.PerformLayout();
            this._pnAffichage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnFiltres;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckCotisations;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckRemuneration;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckPrime;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesA;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalariesDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesA;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalarieDe;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSelectionEtablissement;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriode;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriodeA;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriodeDe;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateFin;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateDebut;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieCheckedComboBox _cbEtablissementsDeclares;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckAutres;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPresentation;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbEnumPresentation;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbEnumPeriodicite;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriodicite;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnChoixDesDonnees;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnAffichage;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDeclaration;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckFiscales;        
    }
}
