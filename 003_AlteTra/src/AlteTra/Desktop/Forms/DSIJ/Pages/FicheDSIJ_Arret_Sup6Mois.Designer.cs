namespace AlteTra.Desktop.Forms.DSIJ.Pages {
    partial class FicheDSIJ_Arret_Sup6Mois {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheDSIJ_Arret_Sup6Mois));
            this._linkArret = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._panelDeclaration = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnLigneTypeArret = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._pnSaisiesTypeArret = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._rbCasParticulier = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbCasGeneral = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._dtDernierJourTravaille = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._cbTypeArret = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
            this._pnLabelsTypeArret = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbCasSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDernierJourTravaille = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbTypeArret = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnEtudeDroits = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._btDetailSalaires = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._lbHeures3M = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbHeures12M = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEuros6M = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbEuros12M = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._tbHeures3M = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbHeures12M = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbCotisations6M = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._tbCotisations12M = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbNbHeures3M = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbNbHeures12M = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSoitHeures = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbCotisations6M = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbCotisations12M = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSoitCotisations = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbIndiquer = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._linkArret)).BeginInit();
            this._panelDeclaration.PnContenu.SuspendLayout();
            this._panelDeclaration.SuspendLayout();
            this._pnLigneTypeArret.SuspendLayout();
            this._pnSaisiesTypeArret.SuspendLayout();
            this._pnLabelsTypeArret.SuspendLayout();
            this._pnEtudeDroits.PnContenu.SuspendLayout();
            this._pnEtudeDroits.SuspendLayout();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_ContexteSalarie_Plus);
            this.BindingSource.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_ContexteSalarie_Plus);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._pnEtudeDroits);
            this.PanelContenuFiche.Controls.Add(this._panelDeclaration);
            this.PanelContenuFiche.Size = new System.Drawing.Size(800, 600);
            // 
            // _linkArret
            // 
            this._linkArret.AllowNew = true;
            this._linkArret.DataSource = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_ArretDeTravail);
            this._linkArret.DataSourceType = typeof(AlteTra.Model.DeclarationDSIJ.Calculs.Cahier.Package_ArretDeTravail);
            this._linkArret.ParentContainer = this;
            // 
            // _panelDeclaration
            // 
            this._panelDeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this._panelDeclaration.Location = new System.Drawing.Point(0, 0);
            this._panelDeclaration.Name = "_panelDeclaration";
            // 
            // Contenu
            // 
            this._panelDeclaration.PnContenu.Controls.Add(this._pnLigneTypeArret);
            this._panelDeclaration.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelDeclaration.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._panelDeclaration.PnContenu.Name = "Contenu";
            this._panelDeclaration.PnContenu.Size = new System.Drawing.Size(800, 85);
            this._panelDeclaration.Size = new System.Drawing.Size(800, 115);
            this._panelDeclaration.TabIndex = 1;
            this._panelDeclaration.Titre = "Déclaration";
            // 
            // _pnLigneTypeArret
            // 
            this._pnLigneTypeArret.Controls.Add(this._pnSaisiesTypeArret);
            this._pnLigneTypeArret.Controls.Add(this._pnLabelsTypeArret);
            this._pnLigneTypeArret.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnLigneTypeArret.Location = new System.Drawing.Point(0, 0);
            this._pnLigneTypeArret.Name = "_pnLigneTypeArret";
            this._pnLigneTypeArret.Size = new System.Drawing.Size(800, 85);
            this._pnLigneTypeArret.TabIndex = 5;
            // 
            // _pnSaisiesTypeArret
            // 
            this._pnSaisiesTypeArret.Controls.Add(this._rbCasParticulier);
            this._pnSaisiesTypeArret.Controls.Add(this._rbCasGeneral);
            this._pnSaisiesTypeArret.Controls.Add(this._dtDernierJourTravaille);
            this._pnSaisiesTypeArret.Controls.Add(this._cbTypeArret);
            this._pnSaisiesTypeArret.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesTypeArret.Location = new System.Drawing.Point(250, 0);
            this._pnSaisiesTypeArret.Name = "_pnSaisiesTypeArret";
            this._pnSaisiesTypeArret.Size = new System.Drawing.Size(550, 85);
            this._pnSaisiesTypeArret.TabIndex = 1;
            // 
            // _rbCasParticulier
            // 
            this._rbCasParticulier.AutoSize = true;
            this._rbCasParticulier.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "UI_Sup6Mois_CasParticulier", true));
            this._rbCasParticulier.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbCasParticulier.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbCasParticulier.Location = new System.Drawing.Point(103, 54);
            this._rbCasParticulier.Name = "_rbCasParticulier";
            this._rbCasParticulier.Size = new System.Drawing.Size(99, 18);
            this._rbCasParticulier.TabIndex = 4;
            this._rbCasParticulier.TabStop = true;
            this._rbCasParticulier.Text = "Cas particulier";
            this._rbCasParticulier.UseVisualStyleBackColor = true;
            // 
            // _rbCasGeneral
            // 
            this._rbCasGeneral.AutoSize = true;
            this._rbCasGeneral.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "UI_Sup6Mois_CasGeneral", true));
            this._rbCasGeneral.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbCasGeneral.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._rbCasGeneral.Location = new System.Drawing.Point(10, 54);
            this._rbCasGeneral.Name = "_rbCasGeneral";
            this._rbCasGeneral.Size = new System.Drawing.Size(87, 18);
            this._rbCasGeneral.TabIndex = 3;
            this._rbCasGeneral.TabStop = true;
            this._rbCasGeneral.Text = "Cas général";
            this._rbCasGeneral.UseVisualStyleBackColor = true;
            // 
            // _dtDernierJourTravaille
            // 
            this._dtDernierJourTravaille.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this._linkArret, "DJT", true));
            // 
            // _dtDernierJourTravaille.DropDownCalendar
            // 
            this._dtDernierJourTravaille.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this._dtDernierJourTravaille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
            this._dtDernierJourTravaille.Location = new System.Drawing.Point(10, 32);
            this._dtDernierJourTravaille.Name = "_dtDernierJourTravaille";
            this._dtDernierJourTravaille.Nullable = true;
            this._dtDernierJourTravaille.Size = new System.Drawing.Size(84, 20);
            this._dtDernierJourTravaille.TabIndex = 2;
            this._dtDernierJourTravaille.TodayButtonText = "Aujourd\'hui";
            this._dtDernierJourTravaille.Value = new System.DateTime(2009, 3, 25, 0, 0, 0, 0);
            this._dtDernierJourTravaille.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // _cbTypeArret
            // 
            this._cbTypeArret.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this._linkArret, "UI_TypeArret", true));
            this._cbTypeArret.EnumDatasource = null;
            this._cbTypeArret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbTypeArret.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._cbTypeArret.Location = new System.Drawing.Point(10, 5);
            this._cbTypeArret.Name = "_cbTypeArret";
            this._cbTypeArret.Size = new System.Drawing.Size(350, 22);
            this._cbTypeArret.TabIndex = 1;
            this._cbTypeArret.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // _pnLabelsTypeArret
            // 
            this._pnLabelsTypeArret.Controls.Add(this._lbCasSalarie);
            this._pnLabelsTypeArret.Controls.Add(this._lbDernierJourTravaille);
            this._pnLabelsTypeArret.Controls.Add(this._lbTypeArret);
            this._pnLabelsTypeArret.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsTypeArret.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsTypeArret.Name = "_pnLabelsTypeArret";
            this._pnLabelsTypeArret.Size = new System.Drawing.Size(250, 85);
            this._pnLabelsTypeArret.TabIndex = 0;
            // 
            // _lbCasSalarie
            // 
            this._lbCasSalarie.AutoSize = true;
            this._lbCasSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbCasSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCasSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbCasSalarie.Location = new System.Drawing.Point(148, 56);
            this._lbCasSalarie.Name = "_lbCasSalarie";
            this._lbCasSalarie.Size = new System.Drawing.Size(41, 14);
            this._lbCasSalarie.TabIndex = 2;
            this._lbCasSalarie.Text = "Salarié";
            // 
            // _lbDernierJourTravaille
            // 
            this._lbDernierJourTravaille.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbDernierJourTravaille.AutoSize = true;
            this._lbDernierJourTravaille.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDernierJourTravaille.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDernierJourTravaille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbDernierJourTravaille.Location = new System.Drawing.Point(122, 33);
            this._lbDernierJourTravaille.Name = "_lbDernierJourTravaille";
            this._lbDernierJourTravaille.Size = new System.Drawing.Size(115, 14);
            this._lbDernierJourTravaille.TabIndex = 1;
            this._lbDernierJourTravaille.Text = "Dernier jour travaillé";
            // 
            // _lbTypeArret
            // 
            this._lbTypeArret.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lbTypeArret.AutoSize = true;
            this._lbTypeArret.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbTypeArret.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTypeArret.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbTypeArret.Location = new System.Drawing.Point(172, 10);
            this._lbTypeArret.Name = "_lbTypeArret";
            this._lbTypeArret.Size = new System.Drawing.Size(75, 14);
            this._lbTypeArret.TabIndex = 0;
            this._lbTypeArret.Text = "Type d\'arrêt";
            // 
            // _pnEtudeDroits
            // 
            this._pnEtudeDroits.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnEtudeDroits.Location = new System.Drawing.Point(0, 115);
            this._pnEtudeDroits.Name = "_pnEtudeDroits";
            // 
            // Contenu
            // 
            this._pnEtudeDroits.PnContenu.Controls.Add(this._btDetailSalaires);
            this._pnEtudeDroits.PnContenu.Controls.Add(this._lbHeures3M);
            this._pnEtudeDroits.PnContenu.Controls.Add(this._lbHeures12M);
            this._pnEtudeDroits.PnContenu.Controls.Add(this._lbEuros6M);
            this._pnEtudeDroits.PnContenu.Controls.Add(this._lbEuros12M);
            this._pnEtudeDroits.PnContenu.Controls.Add(this._tbHeures3M);
            this._pnEtudeDroits.PnContenu.Controls.Add(this._tbHeures12M);
            this._pnEtudeDroits.PnContenu.Controls.Add(this._tbCotisations6M);
            this._pnEtudeDroits.PnContenu.Controls.Add(this._tbCotisations12M);
            this._pnEtudeDroits.PnContenu.Controls.Add(this._lbNbHeures3M);
            this._pnEtudeDroits.PnContenu.Controls.Add(this._lbNbHeures12M);
            this._pnEtudeDroits.PnContenu.Controls.Add(this._lbSoitHeures);
            this._pnEtudeDroits.PnContenu.Controls.Add(this._lbCotisations6M);
            this._pnEtudeDroits.PnContenu.Controls.Add(this._lbCotisations12M);
            this._pnEtudeDroits.PnContenu.Controls.Add(this._lbSoitCotisations);
            this._pnEtudeDroits.PnContenu.Controls.Add(this._lbIndiquer);
            this._pnEtudeDroits.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnEtudeDroits.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnEtudeDroits.PnContenu.Name = "Contenu";
            this._pnEtudeDroits.PnContenu.Size = new System.Drawing.Size(800, 455);
            this._pnEtudeDroits.Size = new System.Drawing.Size(800, 485);
            this._pnEtudeDroits.TabIndex = 2;
            this._pnEtudeDroits.Titre = "Renseignements permettant l\'étude des droits";
            // 
            // _btDetailSalaires
            // 
            this._btDetailSalaires.EnabledByBindingSource = false;
            this._btDetailSalaires.Location = new System.Drawing.Point(607, 360);
            this._btDetailSalaires.Name = "_btDetailSalaires";
            this._btDetailSalaires.Size = new System.Drawing.Size(97, 23);
            this._btDetailSalaires.TabIndex = 15;
            this._btDetailSalaires.Text = "Détail des salaires";
            this._btDetailSalaires.Click += new System.EventHandler(this._btDetailSalaires_Click);
            // 
            // _lbHeures3M
            // 
            this._lbHeures3M.AutoSize = true;
            this._lbHeures3M.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbHeures3M.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbHeures3M.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbHeures3M.Location = new System.Drawing.Point(660, 318);
            this._lbHeures3M.Name = "_lbHeures3M";
            this._lbHeures3M.Size = new System.Drawing.Size(44, 14);
            this._lbHeures3M.TabIndex = 14;
            this._lbHeures3M.Text = "heures";
            // 
            // _lbHeures12M
            // 
            this._lbHeures12M.AutoSize = true;
            this._lbHeures12M.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbHeures12M.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbHeures12M.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbHeures12M.Location = new System.Drawing.Point(660, 251);
            this._lbHeures12M.Name = "_lbHeures12M";
            this._lbHeures12M.Size = new System.Drawing.Size(44, 14);
            this._lbHeures12M.TabIndex = 13;
            this._lbHeures12M.Text = "heures";
            // 
            // _lbEuros6M
            // 
            this._lbEuros6M.AutoSize = true;
            this._lbEuros6M.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEuros6M.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEuros6M.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEuros6M.Location = new System.Drawing.Point(660, 130);
            this._lbEuros6M.Name = "_lbEuros6M";
            this._lbEuros6M.Size = new System.Drawing.Size(37, 14);
            this._lbEuros6M.TabIndex = 12;
            this._lbEuros6M.Text = "euros";
            // 
            // _lbEuros12M
            // 
            this._lbEuros12M.AutoSize = true;
            this._lbEuros12M.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEuros12M.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEuros12M.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEuros12M.Location = new System.Drawing.Point(660, 57);
            this._lbEuros12M.Name = "_lbEuros12M";
            this._lbEuros12M.Size = new System.Drawing.Size(37, 14);
            this._lbEuros12M.TabIndex = 11;
            this._lbEuros12M.Text = "euros";
            // 
            // _tbHeures3M
            // 
            this._tbHeures3M.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "UI_Sup6Mois_Heures3M", true));
            this._tbHeures3M.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbHeures3M.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._tbHeures3M.Location = new System.Drawing.Point(545, 315);
            this._tbHeures3M.Name = "_tbHeures3M";
            this._tbHeures3M.Size = new System.Drawing.Size(100, 22);
            this._tbHeures3M.TabIndex = 10;
            this._tbHeures3M.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbHeures12M
            // 
            this._tbHeures12M.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "UI_Sup6Mois_Heures12M", true));
            this._tbHeures12M.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbHeures12M.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._tbHeures12M.Location = new System.Drawing.Point(542, 248);
            this._tbHeures12M.Name = "_tbHeures12M";
            this._tbHeures12M.Size = new System.Drawing.Size(100, 22);
            this._tbHeures12M.TabIndex = 9;
            this._tbHeures12M.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbCotisations6M
            // 
            this._tbCotisations6M.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "UI_Sup6Mois_Cotisations6M", true));
            this._tbCotisations6M.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbCotisations6M.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._tbCotisations6M.Location = new System.Drawing.Point(544, 127);
            this._tbCotisations6M.Name = "_tbCotisations6M";
            this._tbCotisations6M.Size = new System.Drawing.Size(100, 22);
            this._tbCotisations6M.TabIndex = 8;
            this._tbCotisations6M.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _tbCotisations12M
            // 
            this._tbCotisations12M.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "UI_Sup6Mois_Cotisations12M", true));
            this._tbCotisations12M.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbCotisations12M.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._tbCotisations12M.Location = new System.Drawing.Point(544, 54);
            this._tbCotisations12M.Name = "_tbCotisations12M";
            this._tbCotisations12M.Size = new System.Drawing.Size(100, 22);
            this._tbCotisations12M.TabIndex = 7;
            this._tbCotisations12M.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // _lbNbHeures3M
            // 
            this._lbNbHeures3M.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbNbHeures3M.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNbHeures3M.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbNbHeures3M.Location = new System.Drawing.Point(94, 315);
            this._lbNbHeures3M.Name = "_lbNbHeures3M";
            this._lbNbHeures3M.Size = new System.Drawing.Size(415, 45);
            this._lbNbHeures3M.TabIndex = 6;
            this._lbNbHeures3M.Text = "et le nombre d\'heures de travail salarié ou assimilé au cours des 3 premiers mois " +
                "de la période considérée.";
            // 
            // _lbNbHeures12M
            // 
            this._lbNbHeures12M.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbNbHeures12M.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNbHeures12M.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbNbHeures12M.Location = new System.Drawing.Point(91, 248);
            this._lbNbHeures12M.Name = "_lbNbHeures12M";
            this._lbNbHeures12M.Size = new System.Drawing.Size(418, 50);
            this._lbNbHeures12M.TabIndex = 5;
            this._lbNbHeures12M.Text = "le nombre d\'heures de travail salarié ou assimilé au cours des 12 mois civils ou d" +
                "es 365 jours précédant la date d\'interruption de travail";
            // 
            // _lbSoitHeures
            // 
            this._lbSoitHeures.AutoSize = true;
            this._lbSoitHeures.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSoitHeures.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSoitHeures.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbSoitHeures.Location = new System.Drawing.Point(18, 248);
            this._lbSoitHeures.Name = "_lbSoitHeures";
            this._lbSoitHeures.Size = new System.Drawing.Size(26, 14);
            this._lbSoitHeures.TabIndex = 4;
            this._lbSoitHeures.Text = "soit";
            // 
            // _lbCotisations6M
            // 
            this._lbCotisations6M.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbCotisations6M.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCotisations6M.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbCotisations6M.Location = new System.Drawing.Point(94, 127);
            this._lbCotisations6M.Name = "_lbCotisations6M";
            this._lbCotisations6M.Size = new System.Drawing.Size(415, 45);
            this._lbCotisations6M.TabIndex = 3;
            this._lbCotisations6M.Text = resources.GetString("_lbCotisations6M.Text");
            // 
            // _lbCotisations12M
            // 
            this._lbCotisations12M.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbCotisations12M.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbCotisations12M.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbCotisations12M.Location = new System.Drawing.Point(91, 54);
            this._lbCotisations12M.Name = "_lbCotisations12M";
            this._lbCotisations12M.Size = new System.Drawing.Size(418, 50);
            this._lbCotisations12M.TabIndex = 2;
            this._lbCotisations12M.Text = resources.GetString("_lbCotisations12M.Text");
            // 
            // _lbSoitCotisations
            // 
            this._lbSoitCotisations.AutoSize = true;
            this._lbSoitCotisations.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSoitCotisations.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSoitCotisations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbSoitCotisations.Location = new System.Drawing.Point(18, 54);
            this._lbSoitCotisations.Name = "_lbSoitCotisations";
            this._lbSoitCotisations.Size = new System.Drawing.Size(26, 14);
            this._lbSoitCotisations.TabIndex = 1;
            this._lbSoitCotisations.Text = "soit";
            // 
            // _lbIndiquer
            // 
            this._lbIndiquer.AutoSize = true;
            this._lbIndiquer.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbIndiquer.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbIndiquer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbIndiquer.Location = new System.Drawing.Point(18, 18);
            this._lbIndiquer.Name = "_lbIndiquer";
            this._lbIndiquer.Size = new System.Drawing.Size(60, 14);
            this._lbIndiquer.TabIndex = 0;
            this._lbIndiquer.Text = "Indiquer :";
            // 
            // FicheDSIJ_Arret_Sup6Mois
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FicheDSIJ_Arret_Sup6Mois";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false); 
            ((System.ComponentModel.ISupportInitialize)(this._linkArret)).EndInit();
            this._panelDeclaration.PnContenu.ResumeLayout(false);
            this._panelDeclaration.ResumeLayout(false); 
            this._pnLigneTypeArret.ResumeLayout(false);
            this._pnSaisiesTypeArret.ResumeLayout(false);
            this._pnSaisiesTypeArret.PerformLayout();
            this._pnLabelsTypeArret.ResumeLayout(false);
            this._pnLabelsTypeArret.PerformLayout();
            this._pnEtudeDroits.PnContenu.ResumeLayout(false);
            this._pnEtudeDroits.PnContenu.PerformLayout();
            this._pnEtudeDroits.ResumeLayout(false); 
            this.ResumeLayout(false);
        }

        #endregion

        private Valdera.Winforms.Binding.UbiBindingSource _linkArret;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _panelDeclaration;
        private AlteTra.Desktop.Forms.Tools.PaieCBEnum _cbTypeArret;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTypeArret;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLigneTypeArret;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsTypeArret;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesTypeArret;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDernierJourTravaille;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dtDernierJourTravaille;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnEtudeDroits;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbIndiquer;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSoitCotisations;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbCotisations12M;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbNbHeures3M;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbNbHeures12M;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSoitHeures;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbCotisations6M;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbHeures3M;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbHeures12M;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbCotisations6M;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbCotisations12M;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbHeures3M;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbHeures12M;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEuros6M;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEuros12M;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbCasParticulier;
        private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbCasGeneral;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbCasSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btDetailSalaires;
    }
}
