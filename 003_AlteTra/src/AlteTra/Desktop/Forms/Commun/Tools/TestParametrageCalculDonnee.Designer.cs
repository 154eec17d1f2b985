namespace AlteTra.Desktop.Forms.Commun.Tools
{
    partial class TestParametrageCalculDonnee
    {
        private System.ComponentModel.IContainer components = null;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnChoix;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnResultat;
        private AlteTra.Desktop.Forms.Tools.PaieButton _btCalculer;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateFin;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateDebut;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLibelleSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalarie;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriodeAu;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbPeriodeDu;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalarie;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnMontant;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbMontantCalcule;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbMontantCalcule;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbNature;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNature;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _listeRubriques;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _listeVariables;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbContrat;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbContrat;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnVariables;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnRubriques;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanelConteneur _pnCollapsablePanelConteneur;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout _cbSalarie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _listeRubriques_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestParametrageCalculDonnee));
            Janus.Windows.GridEX.GridEXLayout _listeVariables_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnChoix = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._tbContrat = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbContrat = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._tbNature = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbNature = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._btCalculer = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._dpDateFin = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._dpDateDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._tbLibelleSalarie = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbSalarie = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._lbPeriodeAu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbPeriodeDu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnResultat = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnMontant = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tbMontantCalcule = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._lbMontantCalcule = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._listeRubriques = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._listeVariables = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._pnRubriques = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnVariables = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnCollapsablePanelConteneur = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanelConteneur();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnChoix.PnContenu.SuspendLayout();
            this._pnChoix.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).BeginInit();
            this._pnResultat.PnContenu.SuspendLayout();
            this._pnResultat.SuspendLayout();
            this._pnMontant.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._listeRubriques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._listeVariables)).BeginInit();
            this._pnRubriques.PnContenu.SuspendLayout();
            this._pnRubriques.SuspendLayout();
            this._pnVariables.PnContenu.SuspendLayout();
            this._pnVariables.SuspendLayout();
            this._pnCollapsablePanelConteneur.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnCollapsablePanelConteneur);
            this.PnFicheContainer.Controls.Add(this._pnResultat);
            this.PnFicheContainer.Controls.Add(this._pnChoix);
            this.PnFicheContainer.Size = new System.Drawing.Size(675, 589);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(695, 589);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 589);
            this.PnActions.Size = new System.Drawing.Size(695, 50);
            // 
            // _pnChoix
            // 
            this._pnChoix.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnChoix.Location = new System.Drawing.Point(1, 1);
            this._pnChoix.Name = "_pnChoix";
            // 
            // _pnChoix.Contenu
            // 
            this._pnChoix.PnContenu.Controls.Add(this._tbContrat);
            this._pnChoix.PnContenu.Controls.Add(this._lbContrat);
            this._pnChoix.PnContenu.Controls.Add(this._tbNature);
            this._pnChoix.PnContenu.Controls.Add(this._lbNature);
            this._pnChoix.PnContenu.Controls.Add(this._btCalculer);
            this._pnChoix.PnContenu.Controls.Add(this._dpDateFin);
            this._pnChoix.PnContenu.Controls.Add(this._dpDateDebut);
            this._pnChoix.PnContenu.Controls.Add(this._tbLibelleSalarie);
            this._pnChoix.PnContenu.Controls.Add(this._cbSalarie);
            this._pnChoix.PnContenu.Controls.Add(this._lbPeriodeAu);
            this._pnChoix.PnContenu.Controls.Add(this._lbPeriodeDu);
            this._pnChoix.PnContenu.Controls.Add(this._lbSalarie);
            this._pnChoix.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnChoix.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnChoix.PnContenu.Name = "Contenu";
            this._pnChoix.PnContenu.Size = new System.Drawing.Size(672, 112);
            this._pnChoix.Size = new System.Drawing.Size(672, 142);
            this._pnChoix.TabIndex = 0;
            this._pnChoix.Titre = "Choix du salarié";
            // 
            // _tbContrat
            // 
            this._tbContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbContrat.Location = new System.Drawing.Point(158, 81);
            this._tbContrat.Name = "_tbContrat";
            this._tbContrat.Size = new System.Drawing.Size(100, 22);
            this._tbContrat.TabIndex = 11;
            this._tbContrat.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _lbContrat
            // 
            this._lbContrat.AutoSize = true;
            this._lbContrat.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbContrat.Location = new System.Drawing.Point(48, 86);
            this._lbContrat.Name = "_lbContrat";
            this._lbContrat.Size = new System.Drawing.Size(48, 14);
            this._lbContrat.TabIndex = 10;
            this._lbContrat.Text = "Contrat";
            // 
            // _tbNature
            // 
            this._tbNature.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbNature.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbNature.Location = new System.Drawing.Point(158, 54);
            this._tbNature.Name = "_tbNature";
            this._tbNature.Size = new System.Drawing.Size(100, 22);
            this._tbNature.TabIndex = 9;
            this._tbNature.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _lbNature
            // 
            this._lbNature.AutoSize = true;
            this._lbNature.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbNature.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbNature.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbNature.Location = new System.Drawing.Point(48, 59);
            this._lbNature.Name = "_lbNature";
            this._lbNature.Size = new System.Drawing.Size(44, 14);
            this._lbNature.TabIndex = 8;
            this._lbNature.Text = "Nature";
            // 
            // _btCalculer
            // 
            this._btCalculer.ActionBindingSource = this.BindingSource;
            this._btCalculer.Enabled = false;
            this._btCalculer.Location = new System.Drawing.Point(555, 28);
            this._btCalculer.Name = "_btCalculer";
            this._btCalculer.Size = new System.Drawing.Size(75, 23);
            this._btCalculer.TabIndex = 7;
            this._btCalculer.Text = "Calculer";
            this._btCalculer.Click += new System.EventHandler(this._btCalculer_Click);
            // 
            // _dpDateFin
            // 
            this._dpDateFin.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dpDateFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDateFin.Location = new System.Drawing.Point(289, 31);
            this._dpDateFin.Name = "_dpDateFin";
            this._dpDateFin.NullButtonText = "Aucune";
            this._dpDateFin.Size = new System.Drawing.Size(84, 20);
            this._dpDateFin.TabIndex = 6;
            this._dpDateFin.TodayButtonText = "Aujourd'hui";
            this._dpDateFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _dpDateDebut
            // 
            this._dpDateDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            this._dpDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDateDebut.Location = new System.Drawing.Point(158, 31);
            this._dpDateDebut.Name = "_dpDateDebut";
            this._dpDateDebut.NullButtonText = "Aucune";
            this._dpDateDebut.Size = new System.Drawing.Size(84, 20);
            this._dpDateDebut.TabIndex = 5;
            this._dpDateDebut.TodayButtonText = "Aujourd'hui";
            this._dpDateDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2010;
            // 
            // _tbLibelleSalarie
            // 
            this._tbLibelleSalarie.CbAssocie = this._cbSalarie;
            this._tbLibelleSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
            this._tbLibelleSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLibelleSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLibelleSalarie.Location = new System.Drawing.Point(260, 5);
            this._tbLibelleSalarie.Name = "_tbLibelleSalarie";
            this._tbLibelleSalarie.ProprieteAssociee = "Nom";
            this._tbLibelleSalarie.Size = new System.Drawing.Size(205, 22);
            this._tbLibelleSalarie.TabIndex = 4;
            this._tbLibelleSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _cbSalarie
            // 
            this._cbSalarie.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Salarie;
            this._cbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalarie.DataSourceExterne = null;
            _cbSalarie_DesignTimeLayout.LayoutString = resources.GetString("_cbSalarie_DesignTimeLayout.LayoutString");
            this._cbSalarie.DesignTimeLayout = _cbSalarie_DesignTimeLayout;
            this._cbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalarie.Location = new System.Drawing.Point(158, 5);
            this._cbSalarie.Name = "_cbSalarie";
            this._cbSalarie.SelectedIndex = -1;
            this._cbSalarie.SelectedItem = null;
            this._cbSalarie.Size = new System.Drawing.Size(84, 22);
            this._cbSalarie.TabIndex = 3;
            this._cbSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this._cbSalarie.ValueChanged += new System.EventHandler(this._cbSalarie_ValueChanged);
            // 
            // _lbPeriodeAu
            // 
            this._lbPeriodeAu.AutoSize = true;
            this._lbPeriodeAu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPeriodeAu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodeAu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriodeAu.Location = new System.Drawing.Point(257, 34);
            this._lbPeriodeAu.Name = "_lbPeriodeAu";
            this._lbPeriodeAu.Size = new System.Drawing.Size(20, 14);
            this._lbPeriodeAu.TabIndex = 2;
            this._lbPeriodeAu.Text = "au";
            // 
            // _lbPeriodeDu
            // 
            this._lbPeriodeDu.AutoSize = true;
            this._lbPeriodeDu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbPeriodeDu.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbPeriodeDu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbPeriodeDu.Location = new System.Drawing.Point(48, 34);
            this._lbPeriodeDu.Name = "_lbPeriodeDu";
            this._lbPeriodeDu.Size = new System.Drawing.Size(66, 14);
            this._lbPeriodeDu.TabIndex = 1;
            this._lbPeriodeDu.Text = "Période du";
            // 
            // _lbSalarie
            // 
            this._lbSalarie.AutoSize = true;
            this._lbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalarie.Location = new System.Drawing.Point(48, 10);
            this._lbSalarie.Name = "_lbSalarie";
            this._lbSalarie.Size = new System.Drawing.Size(41, 14);
            this._lbSalarie.TabIndex = 0;
            this._lbSalarie.Text = "Salarié";
            // 
            // _pnResultat
            // 
            this._pnResultat.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnResultat.Location = new System.Drawing.Point(0, 0);
            this._pnResultat.Name = "_pnResultat";
            // 
            // _pnResultat.Contenu
            // 
            this._pnResultat.PnContenu.Controls.Add(this._pnMontant);
            this._pnResultat.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnResultat.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnResultat.PnContenu.Name = "Contenu";
            this._pnResultat.PnContenu.Size = new System.Drawing.Size(672, 47);
            this._pnResultat.Size = new System.Drawing.Size(672, 77);
            this._pnResultat.TabIndex = 1;
            this._pnResultat.Titre = "Résultat";
            // 
            // _pnMontant
            // 
            this._pnMontant.Controls.Add(this._tbMontantCalcule);
            this._pnMontant.Controls.Add(this._lbMontantCalcule);
            this._pnMontant.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnMontant.Location = new System.Drawing.Point(0, 0);
            this._pnMontant.Name = "_pnMontant";
            this._pnMontant.Size = new System.Drawing.Size(672, 46);
            this._pnMontant.TabIndex = 0;
            // 
            // _tbMontantCalcule
            // 
            this._tbMontantCalcule.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbMontantCalcule.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbMontantCalcule.Location = new System.Drawing.Point(158, 11);
            this._tbMontantCalcule.Name = "_tbMontantCalcule";
            this._tbMontantCalcule.Size = new System.Drawing.Size(100, 22);
            this._tbMontantCalcule.TabIndex = 1;
            this._tbMontantCalcule.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            // 
            // _lbMontantCalcule
            // 
            this._lbMontantCalcule.AutoSize = true;
            this._lbMontantCalcule.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbMontantCalcule.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbMontantCalcule.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbMontantCalcule.Location = new System.Drawing.Point(48, 16);
            this._lbMontantCalcule.Name = "_lbMontantCalcule";
            this._lbMontantCalcule.Size = new System.Drawing.Size(93, 14);
            this._lbMontantCalcule.TabIndex = 0;
            this._lbMontantCalcule.Text = "Montant calculé";
            // 
            // _listeRubriques
            // 
            this._listeRubriques.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
            this._listeRubriques.AutoFit = true;
            this._listeRubriques.BuiltInTextsData = resources.GetString("_listeRubriques.BuiltInTextsData");
            this._listeRubriques.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            this._listeRubriques.ColumnAutoResize = true;
            _listeRubriques_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._listeRubriques.DesignTimeLayout = _listeRubriques_DesignTimeLayout;
            this._listeRubriques.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listeRubriques.Location = new System.Drawing.Point(0, 0);
            this._listeRubriques.Name = "_listeRubriques";
            this._listeRubriques.SettingsKey = "Rubriques";
            this._listeRubriques.Size = new System.Drawing.Size(672, 191);
            this._listeRubriques.TabIndex = 4;
            // 
            // _listeVariables
            // 
            this._listeVariables.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
            this._listeVariables.AutoFit = true;
            this._listeVariables.BuiltInTextsData = resources.GetString("_listeVariables.BuiltInTextsData");
            this._listeVariables.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
            this._listeVariables.ColumnAutoResize = true;
            _listeVariables_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
            this._listeVariables.DesignTimeLayout = _listeVariables_DesignTimeLayout;
            this._listeVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listeVariables.Location = new System.Drawing.Point(0, 0);
            this._listeVariables.Name = "_listeVariables";
            this._listeVariables.SettingsKey = "Variables";
            this._listeVariables.Size = new System.Drawing.Size(672, 112);
            this._listeVariables.TabIndex = 5;
            // 
            // _pnRubriques
            // 
            this._pnRubriques.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnRubriques.Location = new System.Drawing.Point(0, 77);
            this._pnRubriques.Name = "_pnRubriques";
            // 
            // _pnRubriques.Contenu
            // 
            this._pnRubriques.PnContenu.Controls.Add(this._listeRubriques);
            this._pnRubriques.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnRubriques.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnRubriques.PnContenu.Name = "Contenu";
            this._pnRubriques.PnContenu.Size = new System.Drawing.Size(672, 191);
            this._pnRubriques.Size = new System.Drawing.Size(672, 221);
            this._pnRubriques.TabIndex = 2;
            this._pnRubriques.Titre = "Rubriques";
            // 
            // _pnVariables
            // 
            this._pnVariables.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnVariables.Location = new System.Drawing.Point(0, 298);
            this._pnVariables.Name = "_pnVariables";
            // 
            // _pnVariables.Contenu
            // 
            this._pnVariables.PnContenu.Controls.Add(this._listeVariables);
            this._pnVariables.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnVariables.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnVariables.PnContenu.Name = "Contenu";
            this._pnVariables.PnContenu.Size = new System.Drawing.Size(672, 112);
            this._pnVariables.Size = new System.Drawing.Size(672, 142);
            this._pnVariables.TabIndex = 3;
            this._pnVariables.Titre = "Variables";
            // 
            // _pnCollapsablePanelConteneur
            // 
            this._pnCollapsablePanelConteneur.Controls.Add(this._pnVariables);
            this._pnCollapsablePanelConteneur.Controls.Add(this._pnRubriques);
            this._pnCollapsablePanelConteneur.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnCollapsablePanelConteneur.Location = new System.Drawing.Point(1, 143);
            this._pnCollapsablePanelConteneur.Name = "_pnCollapsablePanelConteneur";
            this._pnCollapsablePanelConteneur.Size = new System.Drawing.Size(672, 444);
            this._pnCollapsablePanelConteneur.TabIndex = 4;
            // 
            // TestParametrageCalculDonnee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 699);
            this.MinimizeBox = false;
            this.Name = "TestParametrageCalculDonnee";
            this.Text = "TestParametrageCalculDonnee";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnChoix.PnContenu.ResumeLayout(false);
            this._pnChoix.PnContenu.PerformLayout();
            this._pnChoix.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).EndInit();
            this._pnResultat.PnContenu.ResumeLayout(false);
            this._pnResultat.ResumeLayout(false);
            this._pnMontant.ResumeLayout(false);
            this._pnMontant.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._listeRubriques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._listeVariables)).EndInit();
            this._pnRubriques.PnContenu.ResumeLayout(false);
            this._pnRubriques.ResumeLayout(false);
            this._pnVariables.PnContenu.ResumeLayout(false);
            this._pnVariables.ResumeLayout(false);
            this._pnCollapsablePanelConteneur.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
