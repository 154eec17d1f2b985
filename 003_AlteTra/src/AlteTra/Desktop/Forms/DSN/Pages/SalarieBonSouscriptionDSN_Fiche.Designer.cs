namespace AlteTra.Desktop.Forms.DSN.Pages
{
    partial class SalarieBonSouscriptionDSN_Fiche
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalarieBonSouscriptionDSN_Fiche));
            Janus.Windows.GridEX.GridEXLayout CbSalarie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout CbEtablissement_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.CollapsibleInformationsPanel = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this.TbDureeExercice = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.TbPrixAcquisition = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.LbPrixAcquisition = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.TbValeurUnitaire = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.CbSalarie = new AlteTra.Desktop.Forms.DSN.Pages.PaieListeCotEtabForContrat();
            this.LbDureeExercice = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.DtpDateAcquisition = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this.LbDateAcquisition = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.TbFractionGain = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.LbFractionGain = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.LbValeurUnitaire = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.TbNombreTitres = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.LbNombreTitres = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.LbSalarie = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.TbLibelleEtablissement = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.CbEtablissement = new AlteTra.Desktop.Forms.DSN.Pages.PaieListeCotEtabForContrat();
            this.DtpDateDSN = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this.LbEtablissement = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            this.LbDateDSN = new AlteTra.Desktop.Forms.Tools.PaieLabel();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnFicheContainer.SuspendLayout();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this.CollapsibleInformationsPanel.PnContenu.SuspendLayout();
            this.CollapsibleInformationsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbSalarie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEtablissement)).BeginInit();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this.CollapsibleInformationsPanel);
            this.PnFicheContainer.Size = new System.Drawing.Size(658, 494);
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.SalarieBonsSouscriptionDSNBindingObject);
            this.BindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.SalarieBonsSouscriptionDSNBindingObject);
            this.BindingSource.OnBeforeSubmit += new Valdera.Winforms.Binding.UbiBindingSource.BeforeSubmitEventHandler(this.BindingSource_OnBeforeSubmit);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(678, 494);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 494);
            this.PnActions.Size = new System.Drawing.Size(678, 50);
            // 
            // CollapsibleInformationsPanel
            // 
            this.CollapsibleInformationsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CollapsibleInformationsPanel.Location = new System.Drawing.Point(1, 1);
            this.CollapsibleInformationsPanel.Name = "CollapsibleInformationsPanel";
            // 
            // CollapsibleInformationsPanel.PnContenu
            // 
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.TbDureeExercice);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.TbPrixAcquisition);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbPrixAcquisition);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.TbValeurUnitaire);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.CbSalarie);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbDureeExercice);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.DtpDateAcquisition);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbDateAcquisition);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.TbFractionGain);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbFractionGain);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbValeurUnitaire);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.TbNombreTitres);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbNombreTitres);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbSalarie);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.TbLibelleEtablissement);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.DtpDateDSN);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.CbEtablissement);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbEtablissement);
            this.CollapsibleInformationsPanel.PnContenu.Controls.Add(this.LbDateDSN);
            this.CollapsibleInformationsPanel.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CollapsibleInformationsPanel.PnContenu.Location = new System.Drawing.Point(0, 30);
            this.CollapsibleInformationsPanel.PnContenu.Name = "Contenu";
            this.CollapsibleInformationsPanel.PnContenu.Size = new System.Drawing.Size(655, 460);
            this.CollapsibleInformationsPanel.Size = new System.Drawing.Size(655, 490);
            this.CollapsibleInformationsPanel.TabIndex = 1;
            this.CollapsibleInformationsPanel.Titre = "Informations";
            // 
            // TbDureeExercice
            // 
            this.TbDureeExercice.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "DureeExerciceActivite", true));
            this.TbDureeExercice.DecimalKeepZero = false;
            this.TbDureeExercice.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TbDureeExercice.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.TbDureeExercice.Location = new System.Drawing.Point(220, 293);
            this.TbDureeExercice.MaxLength = 8;
            this.TbDureeExercice.Name = "TbDureeExercice";
            this.TbDureeExercice.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.TbDureeExercice.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this.TbDureeExercice.Size = new System.Drawing.Size(96, 22);
            this.TbDureeExercice.TabIndex = 9;
            this.TbDureeExercice.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // TbPrixAcquisition
            // 
            this.TbPrixAcquisition.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "PrixAcquisitionTitres", true));
            this.TbPrixAcquisition.DecimalKeepZero = false;
            this.TbPrixAcquisition.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TbPrixAcquisition.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.TbPrixAcquisition.Location = new System.Drawing.Point(220, 164);
            this.TbPrixAcquisition.MaxLength = 8;
            this.TbPrixAcquisition.Name = "TbPrixAcquisition";
            this.TbPrixAcquisition.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.TbPrixAcquisition.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this.TbPrixAcquisition.Size = new System.Drawing.Size(96, 22);
            this.TbPrixAcquisition.TabIndex = 4;
            this.TbPrixAcquisition.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // LbPrixAcquisition
            // 
            this.LbPrixAcquisition.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbPrixAcquisition.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.LbPrixAcquisition.Location = new System.Drawing.Point(6, 167);
            this.LbPrixAcquisition.Name = "LbPrixAcquisition";
            this.LbPrixAcquisition.Size = new System.Drawing.Size(133, 18);
            this.LbPrixAcquisition.TabIndex = 26;
            this.LbPrixAcquisition.Text = "Prix d\'acquisition";
            // 
            // TbValeurUnitaire
            // 
            this.TbValeurUnitaire.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "ValeurUnitaireTitres", true));
            this.TbValeurUnitaire.DecimalKeepZero = false;
            this.TbValeurUnitaire.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TbValeurUnitaire.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.TbValeurUnitaire.Location = new System.Drawing.Point(220, 197);
            this.TbValeurUnitaire.MaxLength = 8;
            this.TbValeurUnitaire.Name = "TbValeurUnitaire";
            this.TbValeurUnitaire.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.TbValeurUnitaire.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this.TbValeurUnitaire.Size = new System.Drawing.Size(96, 22);
            this.TbValeurUnitaire.TabIndex = 5;
            this.TbValeurUnitaire.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // CbSalarie
            // 
            this.CbSalarie.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Salarie;
            this.CbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this.CbSalarie.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "MatriculeSalarie", true));
            this.CbSalarie.DataSourceExterne = null;
            CbSalarie_DesignTimeLayout.LayoutString = resources.GetString("CbSalarie_DesignTimeLayout.LayoutString");
            this.CbSalarie.DesignTimeLayout = CbSalarie_DesignTimeLayout;
            this.CbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CbSalarie.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.CbSalarie.Location = new System.Drawing.Point(94, 36);
            this.CbSalarie.Name = "CbSalarie";
            this.CbSalarie.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.CbSalarie.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this.CbSalarie.ProprieteLiee = AlteTra.Desktop.Forms.Tools.PaieCBListe.ProprieteType.Code;
            this.CbSalarie.SelectedIndex = -1;
            this.CbSalarie.SelectedItem = null;
            this.CbSalarie.Size = new System.Drawing.Size(96, 22);
            this.CbSalarie.TabIndex = 1;
            this.CbSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.CbSalarie.ValueChanged += new System.EventHandler(this.CbSalarie_ValueChanged);
            // 
            // LbDureeExercice
            // 
            this.LbDureeExercice.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbDureeExercice.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.LbDureeExercice.Location = new System.Drawing.Point(6, 295);
            this.LbDureeExercice.Name = "LbDureeExercice";
            this.LbDureeExercice.Size = new System.Drawing.Size(208, 20);
            this.LbDureeExercice.TabIndex = 25;
            this.LbDureeExercice.Text = "Durée d\'exercice activité bénéficiaire";
            // 
            // DtpDateAcquisition
            // 
            this.DtpDateAcquisition.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateAcquisitionTitres", true));
            this.DtpDateAcquisition.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.DtpDateAcquisition.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.DtpDateAcquisition.Location = new System.Drawing.Point(220, 262);
            this.DtpDateAcquisition.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.DtpDateAcquisition.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DtpDateAcquisition.Name = "DtpDateAcquisition";
            this.DtpDateAcquisition.NullButtonText = "Aucune";
            this.DtpDateAcquisition.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this.DtpDateAcquisition.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this.DtpDateAcquisition.Size = new System.Drawing.Size(96, 20);
            this.DtpDateAcquisition.TabIndex = 8;
            this.DtpDateAcquisition.TodayButtonText = "Aujourd\'hui";
            this.DtpDateAcquisition.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // LbDateAcquisition
            // 
            this.LbDateAcquisition.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbDateAcquisition.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.LbDateAcquisition.Location = new System.Drawing.Point(6, 265);
            this.LbDateAcquisition.Name = "LbDateAcquisition";
            this.LbDateAcquisition.Size = new System.Drawing.Size(109, 20);
            this.LbDateAcquisition.TabIndex = 23;
            this.LbDateAcquisition.Text = "Date d\'acquisition";
            // 
            // TbFractionGain
            // 
            this.TbFractionGain.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "FractionGain", true));
            this.TbFractionGain.DecimalKeepZero = false;
            this.TbFractionGain.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TbFractionGain.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.TbFractionGain.Location = new System.Drawing.Point(220, 230);
            this.TbFractionGain.Name = "TbFractionGain";
            this.TbFractionGain.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.TbFractionGain.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this.TbFractionGain.ProprieteAssociee = "";
            this.TbFractionGain.Size = new System.Drawing.Size(96, 22);
            this.TbFractionGain.TabIndex = 6;
            this.TbFractionGain.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // LbFractionGain
            // 
            this.LbFractionGain.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbFractionGain.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.LbFractionGain.Location = new System.Drawing.Point(6, 232);
            this.LbFractionGain.Name = "LbFractionGain";
            this.LbFractionGain.Size = new System.Drawing.Size(101, 18);
            this.LbFractionGain.TabIndex = 21;
            this.LbFractionGain.Text = "Fraction du gain";
            // 
            // LbValeurUnitaire
            // 
            this.LbValeurUnitaire.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbValeurUnitaire.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.LbValeurUnitaire.Location = new System.Drawing.Point(6, 198);
            this.LbValeurUnitaire.Name = "LbValeurUnitaire";
            this.LbValeurUnitaire.Size = new System.Drawing.Size(101, 20);
            this.LbValeurUnitaire.TabIndex = 19;
            this.LbValeurUnitaire.Text = "Valeur unitaire";
            // 
            // TbNombreTitres
            // 
            this.TbNombreTitres.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "NombreTitres", true));
            this.TbNombreTitres.DecimalKeepZero = false;
            this.TbNombreTitres.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TbNombreTitres.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.TbNombreTitres.Location = new System.Drawing.Point(220, 132);
            this.TbNombreTitres.MaxLength = 8;
            this.TbNombreTitres.Name = "TbNombreTitres";
            this.TbNombreTitres.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.TbNombreTitres.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this.TbNombreTitres.ProprieteAssociee = "";
            this.TbNombreTitres.Size = new System.Drawing.Size(96, 22);
            this.TbNombreTitres.TabIndex = 3;
            this.TbNombreTitres.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // LbNombreTitres
            // 
            this.LbNombreTitres.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbNombreTitres.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.LbNombreTitres.Location = new System.Drawing.Point(6, 135);
            this.LbNombreTitres.Name = "LbNombreTitres";
            this.LbNombreTitres.Size = new System.Drawing.Size(104, 19);
            this.LbNombreTitres.TabIndex = 17;
            this.LbNombreTitres.Text = "Nombre de titres";
            // 
            // LbSalarie
            // 
            this.LbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbSalarie.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.LbSalarie.Location = new System.Drawing.Point(6, 41);
            this.LbSalarie.Name = "LbSalarie";
            this.LbSalarie.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbSalarie.Size = new System.Drawing.Size(79, 14);
            this.LbSalarie.TabIndex = 15;
            this.LbSalarie.Text = "Salarié";
            // 
            // TbLibelleEtablissement
            // 
            this.TbLibelleEtablissement.CbAssocie = this.CbEtablissement;
            this.TbLibelleEtablissement.DecimalKeepZero = false;
            this.TbLibelleEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this.TbLibelleEtablissement.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.TbLibelleEtablissement.Location = new System.Drawing.Point(196, 4);
            this.TbLibelleEtablissement.Name = "TbLibelleEtablissement";
            this.TbLibelleEtablissement.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.TbLibelleEtablissement.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this.TbLibelleEtablissement.ProprieteAssociee = "RaisonSociale";
            this.TbLibelleEtablissement.ReadOnly = true;
            this.TbLibelleEtablissement.Size = new System.Drawing.Size(456, 22);
            this.TbLibelleEtablissement.TabIndex = 1;
            this.TbLibelleEtablissement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // CbEtablissement
            // 
            this.CbEtablissement.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this.CbEtablissement.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this.CbEtablissement.DataSourceExterne = null;
            CbEtablissement_DesignTimeLayout.LayoutString = resources.GetString("CbEtablissement_DesignTimeLayout.LayoutString");
            this.CbEtablissement.DesignTimeLayout = CbEtablissement_DesignTimeLayout;
            this.CbEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this.CbEtablissement.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.CbEtablissement.Location = new System.Drawing.Point(94, 5);
            this.CbEtablissement.Name = "CbEtablissement";
            this.CbEtablissement.Office2007ColorScheme = Janus.Windows.GridEX.Office2007ColorScheme.Custom;
            this.CbEtablissement.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this.CbEtablissement.SelectedIndex = -1;
            this.CbEtablissement.SelectedItem = null;
            this.CbEtablissement.Size = new System.Drawing.Size(96, 22);
            this.CbEtablissement.TabIndex = 0;
            this.CbEtablissement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.CbEtablissement.ValueChanged += new System.EventHandler(this.CbEtablissement_ValueChanged);
            // 
            // DtpDateDSN
            // 
            this.DtpDateDSN.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateDSN", true));
            this.DtpDateDSN.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.DtpDateDSN.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.DtpDateDSN.Location = new System.Drawing.Point(94, 71);
            this.DtpDateDSN.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.DtpDateDSN.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.DtpDateDSN.Name = "DtpDateDSN";
            this.DtpDateDSN.NullButtonText = "Aucune";
            this.DtpDateDSN.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this.DtpDateDSN.Office2007CustomColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this.DtpDateDSN.PickerStyle = AlteTra.Desktop.Forms.Tools.PaieCBDate.PaiePickerStyle.MoisAnnee;
            this.DtpDateDSN.Size = new System.Drawing.Size(96, 20);
            this.DtpDateDSN.TabIndex = 2;
            this.DtpDateDSN.TodayButtonText = "Aujourd\'hui";
            this.DtpDateDSN.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // LbEtablissement
            // 
            this.LbEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbEtablissement.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.LbEtablissement.Location = new System.Drawing.Point(6, 9);
            this.LbEtablissement.Name = "LbEtablissement";
            this.LbEtablissement.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbEtablissement.Size = new System.Drawing.Size(82, 14);
            this.LbEtablissement.TabIndex = 0;
            this.LbEtablissement.Text = "Etablissement";
            // 
            // LbDateDSN
            // 
            this.LbDateDSN.Font = new System.Drawing.Font("Tahoma", 9F);
            this.LbDateDSN.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.LbDateDSN.Location = new System.Drawing.Point(6, 74);
            this.LbDateDSN.Name = "LbDateDSN";
            this.LbDateDSN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LbDateDSN.Size = new System.Drawing.Size(82, 14);
            this.LbDateDSN.TabIndex = 2;
            this.LbDateDSN.Text = "Date DSN";
            // 
            // SalarieBonSouscriptionDSN_Fiche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 604);
            this.Name = "SalarieBonSouscriptionDSN_Fiche";
            this.Text = "Bon de souscription";
            this.Title = "Bon de souscription";
            this.Titre = "Bon de souscription";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SalarieBonSouscriptionDSN_Fiche_FormClosing);
            this.Shown += new System.EventHandler(this.SalarieBonSouscriptionDSN_Fiche_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnFicheContainer.ResumeLayout(false);
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this.CollapsibleInformationsPanel.PnContenu.ResumeLayout(false);
            this.CollapsibleInformationsPanel.PnContenu.PerformLayout();
            this.CollapsibleInformationsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CbSalarie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEtablissement)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel CollapsibleInformationsPanel;
        private PaieListeCotEtabForContrat CbEtablissement;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbEtablissement;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbDateDSN;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate DtpDateDSN;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox TbLibelleEtablissement;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbNombreTitres;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbDureeExercice;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate DtpDateAcquisition;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbDateAcquisition;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox TbFractionGain;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbFractionGain;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbValeurUnitaire;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox TbNombreTitres;
        private PaieListeCotEtabForContrat CbSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox TbValeurUnitaire;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox TbPrixAcquisition;
        private AlteTra.Desktop.Forms.Tools.PaieLabel LbPrixAcquisition;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox TbDureeExercice;
    }
}
