using AlteTra.Report.BindingObjects;
namespace AlteTra.Desktop.Forms.DSN.Tools
{
    internal partial class SalariesContratsTravail_Fiche
    {
        private System.ComponentModel.IContainer components;

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnRupture;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnRuptureDroite;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnRuptureGauche;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnContrat;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnContratDroite;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnContratGauche;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDJT;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateRupture;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbMotif;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDJT;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateRupture;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateFinPrevisionnelle;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateDebut;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalarie;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateFinPrevisionnelle;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateDebut;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbMotifRupture;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbMotifRupture;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateEmbauche;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateEmbauche;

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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbSalarie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbMotifRupture_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalariesContratsTravail_Fiche));
            this._pnContrat = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnContratDroite = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._dpDateFinPrevisionnelle = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._dpDateDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._tbSalarie = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbSalarie = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._pnContratGauche = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbDateFinPrevisionnelle = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDateDebut = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnRupture = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnRuptureDroite = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tbMotifRupture = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbMotifRupture = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._dpDJT = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._dpDateRupture = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._pnRuptureGauche = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbMotif = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDJT = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDateRupture = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._dpDateEmbauche = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbDateEmbauche = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            this._pnContrat.PnContenu.SuspendLayout();
            this._pnContrat.SuspendLayout();
            this._pnContratDroite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).BeginInit();
            this._pnContratGauche.SuspendLayout();
            this._pnRupture.PnContenu.SuspendLayout();
            this._pnRupture.SuspendLayout();
            this._pnRuptureDroite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbMotifRupture)).BeginInit();
            this._pnRuptureGauche.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnRupture);
            this.PnFicheContainer.Controls.Add(this._pnContrat);
            this.PnFicheContainer.Size = new System.Drawing.Size(654, 272);
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(SalarieContratTravailDSNBindingObject);
            this.BindingSource.DataSourceType = typeof(SalarieContratTravailDSNBindingObject);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(674, 272);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 272);
            // 
            // _pnContrat
            // 
            this._pnContrat.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnContrat.Location = new System.Drawing.Point(1, 1);
            this._pnContrat.Name = "_pnContrat";
            // 
            // _pnContrat.PnContenu
            // 
            this._pnContrat.PnContenu.Controls.Add(this._pnContratDroite);
            this._pnContrat.PnContenu.Controls.Add(this._pnContratGauche);
            this._pnContrat.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnContrat.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnContrat.PnContenu.Name = "Contenu";
            this._pnContrat.PnContenu.Size = new System.Drawing.Size(651, 109);
            this._pnContrat.Size = new System.Drawing.Size(651, 139);
            this._pnContrat.TabIndex = 0;
            this._pnContrat.Titre = "Informations";
            // 
            // _pnContratDroite
            // 
            this._pnContratDroite.Controls.Add(this._dpDateEmbauche);
            this._pnContratDroite.Controls.Add(this._dpDateFinPrevisionnelle);
            this._pnContratDroite.Controls.Add(this._dpDateDebut);
            this._pnContratDroite.Controls.Add(this._tbSalarie);
            this._pnContratDroite.Controls.Add(this._cbSalarie);
            this._pnContratDroite.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnContratDroite.Location = new System.Drawing.Point(200, 0);
            this._pnContratDroite.Name = "_pnContratDroite";
            this._pnContratDroite.Size = new System.Drawing.Size(451, 109);
            this._pnContratDroite.TabIndex = 1;
            // 
            // _dpDateFinPrevisionnelle
            // 
            this._dpDateFinPrevisionnelle.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateFinPrevisionnelle", true));
            this._dpDateFinPrevisionnelle.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._dpDateFinPrevisionnelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDateFinPrevisionnelle.Location = new System.Drawing.Point(8, 79);
            this._dpDateFinPrevisionnelle.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateFinPrevisionnelle.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateFinPrevisionnelle.Name = "_dpDateFinPrevisionnelle";
            this._dpDateFinPrevisionnelle.NullButtonText = "Aucune";
            this._dpDateFinPrevisionnelle.Size = new System.Drawing.Size(84, 20);
            this._dpDateFinPrevisionnelle.TabIndex = 4;
            this._dpDateFinPrevisionnelle.TodayButtonText = "Aujourd\'hui";
            this._dpDateFinPrevisionnelle.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // _dpDateDebut
            // 
            this._dpDateDebut.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateDebut", true));
            this._dpDateDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._dpDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDateDebut.Location = new System.Drawing.Point(8, 54);
            this._dpDateDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateDebut.Name = "_dpDateDebut";
            this._dpDateDebut.NullButtonText = "Aucune";
            this._dpDateDebut.Size = new System.Drawing.Size(84, 20);
            this._dpDateDebut.TabIndex = 3;
            this._dpDateDebut.TodayButtonText = "Aujourd\'hui";
            this._dpDateDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // _tbSalarie
            // 
            this._tbSalarie.CbAssocie = this._cbSalarie;
            this._tbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbSalarie.Location = new System.Drawing.Point(98, 4);
            this._tbSalarie.Name = "_tbSalarie";
            this._tbSalarie.ProprieteAssociee = "Label";
            this._tbSalarie.Size = new System.Drawing.Size(350, 22);
            this._tbSalarie.TabIndex = 1;
            this._tbSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _cbSalarie
            // 
            this._cbSalarie.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.SalarieDADSU;
            this._cbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalarie.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdSalarieDADSU", true));
            this._cbSalarie.DataSourceExterne = null;
            _cbSalarie_DesignTimeLayout.LayoutString = resources.GetString("_cbSalarie_DesignTimeLayout.LayoutString");
            this._cbSalarie.DesignTimeLayout = _cbSalarie_DesignTimeLayout;
            this._cbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalarie.Location = new System.Drawing.Point(8, 4);
            this._cbSalarie.Name = "_cbSalarie";
            this._cbSalarie.SelectedIndex = -1;
            this._cbSalarie.SelectedItem = null;
            this._cbSalarie.Size = new System.Drawing.Size(84, 22);
            this._cbSalarie.TabIndex = 0;
            this._cbSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _pnContratGauche
            // 
            this._pnContratGauche.Controls.Add(this._lbDateEmbauche);
            this._pnContratGauche.Controls.Add(this._lbDateFinPrevisionnelle);
            this._pnContratGauche.Controls.Add(this._lbDateDebut);
            this._pnContratGauche.Controls.Add(this._lbSalarie);
            this._pnContratGauche.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnContratGauche.Location = new System.Drawing.Point(0, 0);
            this._pnContratGauche.Name = "_pnContratGauche";
            this._pnContratGauche.Size = new System.Drawing.Size(200, 109);
            this._pnContratGauche.TabIndex = 0;
            // 
            // _lbDateFinPrevisionnelle
            // 
            this._lbDateFinPrevisionnelle.AutoEllipsis = true;
            this._lbDateFinPrevisionnelle.AutoSize = true;
            this._lbDateFinPrevisionnelle.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateFinPrevisionnelle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateFinPrevisionnelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateFinPrevisionnelle.Location = new System.Drawing.Point(50, 82);
            this._lbDateFinPrevisionnelle.Name = "_lbDateFinPrevisionnelle";
            this._lbDateFinPrevisionnelle.Size = new System.Drawing.Size(144, 14);
            this._lbDateFinPrevisionnelle.TabIndex = 2;
            this._lbDateFinPrevisionnelle.Text = "Date de fin prévisionnelle";
            // 
            // _lbDateDebut
            // 
            this._lbDateDebut.AutoEllipsis = true;
            this._lbDateDebut.AutoSize = true;
            this._lbDateDebut.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateDebut.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateDebut.Location = new System.Drawing.Point(106, 57);
            this._lbDateDebut.Name = "_lbDateDebut";
            this._lbDateDebut.Size = new System.Drawing.Size(88, 14);
            this._lbDateDebut.TabIndex = 1;
            this._lbDateDebut.Text = "Date de début";
            // 
            // _lbSalarie
            // 
            this._lbSalarie.AutoEllipsis = true;
            this._lbSalarie.AutoSize = true;
            this._lbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalarie.Location = new System.Drawing.Point(125, 9);
            this._lbSalarie.Name = "_lbSalarie";
            this._lbSalarie.Size = new System.Drawing.Size(41, 14);
            this._lbSalarie.TabIndex = 0;
            this._lbSalarie.Text = "Salarié";
            // 
            // _pnRupture
            // 
            this._pnRupture.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnRupture.Location = new System.Drawing.Point(1, 140);
            this._pnRupture.Name = "_pnRupture";
            // 
            // _pnRupture.PnContenu
            // 
            this._pnRupture.PnContenu.Controls.Add(this._pnRuptureDroite);
            this._pnRupture.PnContenu.Controls.Add(this._pnRuptureGauche);
            this._pnRupture.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnRupture.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnRupture.PnContenu.Name = "Contenu";
            this._pnRupture.PnContenu.Size = new System.Drawing.Size(651, 88);
            this._pnRupture.Size = new System.Drawing.Size(651, 118);
            this._pnRupture.TabIndex = 1;
            this._pnRupture.Titre = "Fin de contrat";
            // 
            // _pnRuptureDroite
            // 
            this._pnRuptureDroite.Controls.Add(this._tbMotifRupture);
            this._pnRuptureDroite.Controls.Add(this._cbMotifRupture);
            this._pnRuptureDroite.Controls.Add(this._dpDJT);
            this._pnRuptureDroite.Controls.Add(this._dpDateRupture);
            this._pnRuptureDroite.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnRuptureDroite.Location = new System.Drawing.Point(200, 0);
            this._pnRuptureDroite.Name = "_pnRuptureDroite";
            this._pnRuptureDroite.Size = new System.Drawing.Size(451, 88);
            this._pnRuptureDroite.TabIndex = 1;
            // 
            // _tbMotifRupture
            // 
            this._tbMotifRupture.CbAssocie = this._cbMotifRupture;
            this._tbMotifRupture.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbMotifRupture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbMotifRupture.Location = new System.Drawing.Point(98, 53);
            this._tbMotifRupture.Name = "_tbMotifRupture";
            this._tbMotifRupture.ProprieteAssociee = "Libelle";
            this._tbMotifRupture.Size = new System.Drawing.Size(350, 22);
            this._tbMotifRupture.TabIndex = 3;
            this._tbMotifRupture.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _cbMotifRupture
            // 
            this._cbMotifRupture.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbMotifRupture.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "MotifRupture", true));
            this._cbMotifRupture.DataSourceExterne = null;
            _cbMotifRupture_DesignTimeLayout.LayoutString = resources.GetString("_cbMotifRupture_DesignTimeLayout.LayoutString");
            this._cbMotifRupture.DesignTimeLayout = _cbMotifRupture_DesignTimeLayout;
            this._cbMotifRupture.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbMotifRupture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbMotifRupture.Location = new System.Drawing.Point(8, 54);
            this._cbMotifRupture.Name = "_cbMotifRupture";
            this._cbMotifRupture.SelectedIndex = -1;
            this._cbMotifRupture.SelectedItem = null;
            this._cbMotifRupture.Size = new System.Drawing.Size(84, 22);
            this._cbMotifRupture.TabIndex = 2;
            this._cbMotifRupture.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _dpDJT
            // 
            this._dpDJT.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DernierJourTravaille", true));
            this._dpDJT.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._dpDJT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDJT.Location = new System.Drawing.Point(8, 29);
            this._dpDJT.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDJT.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDJT.Name = "_dpDJT";
            this._dpDJT.NullButtonText = "Aucune";
            this._dpDJT.Size = new System.Drawing.Size(84, 20);
            this._dpDJT.TabIndex = 1;
            this._dpDJT.TodayButtonText = "Aujourd\'hui";
            this._dpDJT.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // _dpDateRupture
            // 
            this._dpDateRupture.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateRupture", true));
            this._dpDateRupture.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._dpDateRupture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDateRupture.Location = new System.Drawing.Point(8, 5);
            this._dpDateRupture.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateRupture.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateRupture.Name = "_dpDateRupture";
            this._dpDateRupture.NullButtonText = "Aucune";
            this._dpDateRupture.Size = new System.Drawing.Size(84, 20);
            this._dpDateRupture.TabIndex = 0;
            this._dpDateRupture.TodayButtonText = "Aujourd\'hui";
            this._dpDateRupture.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // _pnRuptureGauche
            // 
            this._pnRuptureGauche.Controls.Add(this._lbMotif);
            this._pnRuptureGauche.Controls.Add(this._lbDJT);
            this._pnRuptureGauche.Controls.Add(this._lbDateRupture);
            this._pnRuptureGauche.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnRuptureGauche.Location = new System.Drawing.Point(0, 0);
            this._pnRuptureGauche.Name = "_pnRuptureGauche";
            this._pnRuptureGauche.Size = new System.Drawing.Size(200, 88);
            this._pnRuptureGauche.TabIndex = 0;
            // 
            // _lbMotif
            // 
            this._lbMotif.AutoEllipsis = true;
            this._lbMotif.AutoSize = true;
            this._lbMotif.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbMotif.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbMotif.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbMotif.Location = new System.Drawing.Point(96, 58);
            this._lbMotif.Name = "_lbMotif";
            this._lbMotif.Size = new System.Drawing.Size(97, 14);
            this._lbMotif.TabIndex = 2;
            this._lbMotif.Text = "Motif de rupture";
            // 
            // _lbDJT
            // 
            this._lbDJT.AutoEllipsis = true;
            this._lbDJT.AutoSize = true;
            this._lbDJT.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDJT.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDJT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDJT.Location = new System.Drawing.Point(82, 32);
            this._lbDJT.Name = "_lbDJT";
            this._lbDJT.Size = new System.Drawing.Size(115, 14);
            this._lbDJT.TabIndex = 1;
            this._lbDJT.Text = "Dernier jour travaille";
            // 
            // _lbDateRupture
            // 
            this._lbDateRupture.AutoEllipsis = true;
            this._lbDateRupture.AutoSize = true;
            this._lbDateRupture.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateRupture.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateRupture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateRupture.Location = new System.Drawing.Point(97, 8);
            this._lbDateRupture.Name = "_lbDateRupture";
            this._lbDateRupture.Size = new System.Drawing.Size(96, 14);
            this._lbDateRupture.TabIndex = 0;
            this._lbDateRupture.Text = "Date de rupture";
            // 
            // _dpDateEmbauche
            // 
            this._dpDateEmbauche.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateEmbauche", true));
            this._dpDateEmbauche.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._dpDateEmbauche.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDateEmbauche.Location = new System.Drawing.Point(8, 29);
            this._dpDateEmbauche.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateEmbauche.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateEmbauche.Name = "_dpDateEmbauche";
            this._dpDateEmbauche.NullButtonText = "Aucune";
            this._dpDateEmbauche.Size = new System.Drawing.Size(84, 20);
            this._dpDateEmbauche.TabIndex = 2;
            this._dpDateEmbauche.TodayButtonText = "Aujourd\'hui";
            this._dpDateEmbauche.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // _lbDateEmbauche
            // 
            this._lbDateEmbauche.AutoEllipsis = true;
            this._lbDateEmbauche.AutoSize = true;
            this._lbDateEmbauche.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateEmbauche.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateEmbauche.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateEmbauche.Location = new System.Drawing.Point(89, 32);
            this._lbDateEmbauche.Name = "_lbDateEmbauche";
            this._lbDateEmbauche.Size = new System.Drawing.Size(104, 14);
            this._lbDateEmbauche.TabIndex = 3;
            this._lbDateEmbauche.Text = "Date d\'embauche";
            // 
            // SalariesContratsTravail_Fiche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 382);
            this.Name = "SalariesContratsTravail_Fiche";
            this.Text = "SalariesContratsTravail_Fiche";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            this._pnContrat.PnContenu.ResumeLayout(false);
            this._pnContrat.ResumeLayout(false);
            this._pnContratDroite.ResumeLayout(false);
            this._pnContratDroite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).EndInit();
            this._pnContratGauche.ResumeLayout(false);
            this._pnContratGauche.PerformLayout();
            this._pnRupture.PnContenu.ResumeLayout(false);
            this._pnRupture.ResumeLayout(false);
            this._pnRuptureDroite.ResumeLayout(false);
            this._pnRuptureDroite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbMotifRupture)).EndInit();
            this._pnRuptureGauche.ResumeLayout(false);
            this._pnRuptureGauche.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
