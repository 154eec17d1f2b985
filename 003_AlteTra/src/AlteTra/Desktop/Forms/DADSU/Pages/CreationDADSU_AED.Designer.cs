using AlteTra.Desktop.Forms.Tools.Controls;
namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    partial class CreationDADSU_AED
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsDeclaration;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalarie;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateFinContrat;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateDebut;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateFinContrat;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateDebut;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLibelleSalarie;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSalarie;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnPreavis;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnRuptureContrat;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesPreavis;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsPreavis;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnMessagePreavis;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSaisiesRuptureContrat;
        private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnLabelsRuptureContrat;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateNotificationRupture;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbMotifRupture;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpFinPreavis;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDebutPreavis;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbTypePreavis;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbFinPreavis;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDebutPreavis;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTypePreavis;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbMessagePreavis;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateNotificationRupture;
        private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbMotifRupture;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDJTP;
        private PaieLabelNew _lbDJTP;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate _dpDateEngagementLicenciement;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbVersementIndemniteTransactionnelle;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbDateEngagementLicenciement;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckVersementIndemniteTransactionnelle;
        private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLibelleMotifRupture;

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

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbTypePreavis_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreationDADSU_AED));
            Janus.Windows.GridEX.GridEXLayout _cbSalarie_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbMotifRupture_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._cbTypePreavis = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._ckVersementIndemniteTransactionnelle = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this._pnDeclaration = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._dpDJTP = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._cbSalarie = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._tbLibelleSalarie = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._dpDateFinContrat = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbDateFinContrat = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._dpDateDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._lbDateDebut = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnLabelsDeclaration = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbDJTP = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbSalarie = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnPreavis = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesPreavis = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._dpFinPreavis = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._dpDebutPreavis = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._pnLabelsPreavis = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbFinPreavis = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDebutPreavis = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbTypePreavis = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnMessagePreavis = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tbMessagePreavis = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._pnRuptureContrat = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._pnSaisiesRuptureContrat = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._tbLibelleMotifRupture = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this._cbMotifRupture = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._dpDateEngagementLicenciement = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._dpDateNotificationRupture = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this._pnLabelsRuptureContrat = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._lbVersementIndemniteTransactionnelle = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDateEngagementLicenciement = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbDateNotificationRupture = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._lbMotifRupture = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            AlteTra.Desktop.Forms.Tools.PaieTextBox _tbLibelleTypePreavis = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.BindingSource).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbTypePreavis)).BeginInit();
            this._pnDeclaration.PnContenu.SuspendLayout();
            this._pnDeclaration.SuspendLayout();
            this._pnSaisiesDeclaration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).BeginInit();
            this._pnLabelsDeclaration.SuspendLayout();
            this._pnPreavis.PnContenu.SuspendLayout();
            this._pnPreavis.SuspendLayout();
            this._pnSaisiesPreavis.SuspendLayout();
            this._pnLabelsPreavis.SuspendLayout();
            this._pnMessagePreavis.SuspendLayout();
            this._pnRuptureContrat.PnContenu.SuspendLayout();
            this._pnRuptureContrat.SuspendLayout();
            this._pnSaisiesRuptureContrat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbMotifRupture)).BeginInit();
            this._pnLabelsRuptureContrat.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._pnPreavis);
            this.PnFicheContainer.Controls.Add(this._pnRuptureContrat);
            this.PnFicheContainer.Controls.Add(this._pnDeclaration);
            this.PnFicheContainer.Size = new System.Drawing.Size(737, 421);
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.DADSUBindingObject);
            this.BindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.DADSUBindingObject);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(757, 421);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 421);
            this.PnActions.Size = new System.Drawing.Size(757, 50);
            // 
            // _tbLibelleTypePreavis
            // 
            _tbLibelleTypePreavis.CbAssocie = this._cbTypePreavis;
            _tbLibelleTypePreavis.Font = new System.Drawing.Font("Tahoma", 9F);
            _tbLibelleTypePreavis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            _tbLibelleTypePreavis.Location = new System.Drawing.Point(98, 5);
            _tbLibelleTypePreavis.Name = "_tbLibelleTypePreavis";
            _tbLibelleTypePreavis.ProprieteAssociee = "Libelle";
            _tbLibelleTypePreavis.Size = new System.Drawing.Size(280, 22);
            _tbLibelleTypePreavis.TabIndex = 3;
            _tbLibelleTypePreavis.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _cbTypePreavis
            // 
            this._cbTypePreavis.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbTypePreavis.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "AEDPreavis1_Type", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "", null));
            this._cbTypePreavis.DataSourceExterne = null;
            _cbTypePreavis_DesignTimeLayout.LayoutString = resources.GetString("_cbTypePreavis_DesignTimeLayout.LayoutString");
            this._cbTypePreavis.DesignTimeLayout = _cbTypePreavis_DesignTimeLayout;
            this._cbTypePreavis.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbTypePreavis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbTypePreavis.Location = new System.Drawing.Point(10, 5);
            this._cbTypePreavis.Name = "_cbTypePreavis";
            this._cbTypePreavis.SelectedIndex = -1;
            this._cbTypePreavis.SelectedItem = null;
            this._cbTypePreavis.Size = new System.Drawing.Size(84, 22);
            this._cbTypePreavis.TabIndex = 0;
            this._cbTypePreavis.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _ckVersementIndemniteTransactionnelle
            // 
            this._ckVersementIndemniteTransactionnelle.AutoSize = true;
            this._ckVersementIndemniteTransactionnelle.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "AEDVersementIndemniteTransactionnelle", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "", null));
            this._ckVersementIndemniteTransactionnelle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckVersementIndemniteTransactionnelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckVersementIndemniteTransactionnelle.Location = new System.Drawing.Point(10, 86);
            this._ckVersementIndemniteTransactionnelle.Name = "_ckVersementIndemniteTransactionnelle";
            this._ckVersementIndemniteTransactionnelle.Size = new System.Drawing.Size(15, 14);
            this._ckVersementIndemniteTransactionnelle.TabIndex = 3;
            this._ckVersementIndemniteTransactionnelle.UseVisualStyleBackColor = true;
            // 
            // _pnDeclaration
            // 
            this._pnDeclaration.Collapsable = false;
            this._pnDeclaration.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnDeclaration.Location = new System.Drawing.Point(1, 1);
            this._pnDeclaration.Name = "_pnDeclaration";
            this._pnDeclaration.PnContenu.Controls.Add(this._pnSaisiesDeclaration);
            this._pnDeclaration.PnContenu.Controls.Add(this._pnLabelsDeclaration);
            this._pnDeclaration.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnDeclaration.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnDeclaration.PnContenu.Name = "Contenu";
            this._pnDeclaration.PnContenu.Size = new System.Drawing.Size(734, 111);
            this._pnDeclaration.Size = new System.Drawing.Size(734, 141);
            this._pnDeclaration.TabIndex = 0;
            this._pnDeclaration.Titre = "Déclaration";
            // 
            // _pnSaisiesDeclaration
            // 
            this._pnSaisiesDeclaration.Controls.Add(this._dpDJTP);
            this._pnSaisiesDeclaration.Controls.Add(this._cbSalarie);
            this._pnSaisiesDeclaration.Controls.Add(this._tbLibelleSalarie);
            this._pnSaisiesDeclaration.Controls.Add(this._dpDateFinContrat);
            this._pnSaisiesDeclaration.Controls.Add(this._dpDateDebut);
            this._pnSaisiesDeclaration.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesDeclaration.Location = new System.Drawing.Point(305, 0);
            this._pnSaisiesDeclaration.Name = "_pnSaisiesDeclaration";
            this._pnSaisiesDeclaration.Size = new System.Drawing.Size(429, 111);
            this._pnSaisiesDeclaration.TabIndex = 1;
            // 
            // _dpDJTP
            // 
            this._dpDJTP.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateFin", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "", null));
            this._dpDJTP.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._dpDJTP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._dpDJTP.Location = new System.Drawing.Point(10, 83);
            this._dpDJTP.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDJTP.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDJTP.Name = "_dpDJTP";
            this._dpDJTP.NullButtonText = "Aucune";
            this._dpDJTP.Size = new System.Drawing.Size(84, 20);
            this._dpDJTP.TabIndex = 4;
            this._dpDJTP.TodayButtonText = "Aujourd\'hui";
            this._dpDJTP.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // _cbSalarie
            // 
            this._cbSalarie.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Salarie;
            this._cbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbSalarie.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdSalarie", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "", null));
            this._cbSalarie.DataSourceExterne = null;
            _cbSalarie_DesignTimeLayout.LayoutString = resources.GetString("_cbSalarie_DesignTimeLayout.LayoutString");
            this._cbSalarie.DesignTimeLayout = _cbSalarie_DesignTimeLayout;
            this._cbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbSalarie.Location = new System.Drawing.Point(10, 5);
            this._cbSalarie.Name = "_cbSalarie";
            this._cbSalarie.SelectedIndex = -1;
            this._cbSalarie.SelectedItem = null;
            this._cbSalarie.Size = new System.Drawing.Size(84, 22);
            this._cbSalarie.TabIndex = 0;
            this._cbSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this._cbSalarie.ValueChanged += new System.EventHandler(this._cbSalarie_ValueChanged);
            // 
            // _tbLibelleSalarie
            // 
            this._tbLibelleSalarie.CbAssocie = this._cbSalarie;
            this._tbLibelleSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLibelleSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLibelleSalarie.Location = new System.Drawing.Point(98, 6);
            this._tbLibelleSalarie.Name = "_tbLibelleSalarie";
            this._tbLibelleSalarie.ProprieteAssociee = "Label";
            this._tbLibelleSalarie.Size = new System.Drawing.Size(280, 22);
            this._tbLibelleSalarie.TabIndex = 1;
            this._tbLibelleSalarie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _dpDateFinContrat
            // 
            this._dpDateFinContrat.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "AEDDateFinContrat", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "", null));
            this._dpDateFinContrat.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._dpDateFinContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._dpDateFinContrat.Label = this._lbDateFinContrat;
            this._dpDateFinContrat.Location = new System.Drawing.Point(10, 57);
            this._dpDateFinContrat.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateFinContrat.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateFinContrat.Name = "_dpDateFinContrat";
            this._dpDateFinContrat.NullButtonText = "Aucune";
            this._dpDateFinContrat.Size = new System.Drawing.Size(84, 20);
            this._dpDateFinContrat.TabIndex = 3;
            this._dpDateFinContrat.TodayButtonText = "Aujourd\'hui";
            this._dpDateFinContrat.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._dpDateFinContrat.ValueChanged += new System.EventHandler(this._dpDateFinContrat_ValueChanged);
            // 
            // _lbDateFinContrat
            // 
            this._lbDateFinContrat.AutoEllipsis = true;
            this._lbDateFinContrat.AutoSize = true;
            this._lbDateFinContrat.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateFinContrat.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateFinContrat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbDateFinContrat.Location = new System.Drawing.Point(64, 60);
            this._lbDateFinContrat.Name = "_lbDateFinContrat";
            this._lbDateFinContrat.Size = new System.Drawing.Size(130, 14);
            this._lbDateFinContrat.TabIndex = 2;
            this._lbDateFinContrat.Text = "Date de fin de contrat";
            // 
            // _dpDateDebut
            // 
            this._dpDateDebut.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "DateDebut", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "", null));
            this._dpDateDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._dpDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._dpDateDebut.Label = this._lbDateDebut;
            this._dpDateDebut.Location = new System.Drawing.Point(10, 32);
            this._dpDateDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateDebut.Name = "_dpDateDebut";
            this._dpDateDebut.NullButtonText = "Aucune";
            this._dpDateDebut.Size = new System.Drawing.Size(84, 20);
            this._dpDateDebut.TabIndex = 2;
            this._dpDateDebut.TodayButtonText = "Aujourd\'hui";
            this._dpDateDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // _lbDateDebut
            // 
            this._lbDateDebut.AutoEllipsis = true;
            this._lbDateDebut.AutoSize = true;
            this._lbDateDebut.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateDebut.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbDateDebut.Location = new System.Drawing.Point(67, 35);
            this._lbDateDebut.Name = "_lbDateDebut";
            this._lbDateDebut.Size = new System.Drawing.Size(169, 14);
            this._lbDateDebut.TabIndex = 1;
            this._lbDateDebut.Text = "Date de début de déclaration";
            // 
            // _pnLabelsDeclaration
            // 
            this._pnLabelsDeclaration.Controls.Add(this._lbDJTP);
            this._pnLabelsDeclaration.Controls.Add(this._lbSalarie);
            this._pnLabelsDeclaration.Controls.Add(this._lbDateFinContrat);
            this._pnLabelsDeclaration.Controls.Add(this._lbDateDebut);
            this._pnLabelsDeclaration.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsDeclaration.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsDeclaration.Name = "_pnLabelsDeclaration";
            this._pnLabelsDeclaration.Size = new System.Drawing.Size(305, 111);
            this._pnLabelsDeclaration.TabIndex = 0;
            // 
            // _lbDJTP
            // 
            this._lbDJTP.AutoEllipsis = true;
            this._lbDJTP.AutoSize = true;
            this._lbDJTP.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDJTP.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDJTP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbDJTP.Location = new System.Drawing.Point(23, 86);
            this._lbDJTP.Name = "_lbDJTP";
            this._lbDJTP.Size = new System.Drawing.Size(190, 14);
            this._lbDJTP.TabIndex = 3;
            this._lbDJTP.Text = "Date dernier jour travaillé et payé";
            // 
            // _lbSalarie
            // 
            this._lbSalarie.AutoEllipsis = true;
            this._lbSalarie.AutoSize = true;
            this._lbSalarie.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalarie.Location = new System.Drawing.Point(40, 10);
            this._lbSalarie.Name = "_lbSalarie";
            this._lbSalarie.Size = new System.Drawing.Size(41, 14);
            this._lbSalarie.TabIndex = 0;
            this._lbSalarie.Text = "Salarié";
            // 
            // _pnPreavis
            // 
            this._pnPreavis.Collapsable = false;
            this._pnPreavis.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnPreavis.Location = new System.Drawing.Point(1, 277);
            this._pnPreavis.Name = "_pnPreavis";
            this._pnPreavis.PnContenu.Controls.Add(this._pnSaisiesPreavis);
            this._pnPreavis.PnContenu.Controls.Add(this._pnLabelsPreavis);
            this._pnPreavis.PnContenu.Controls.Add(this._pnMessagePreavis);
            this._pnPreavis.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnPreavis.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnPreavis.PnContenu.Name = "Contenu";
            this._pnPreavis.PnContenu.Size = new System.Drawing.Size(734, 112);
            this._pnPreavis.Size = new System.Drawing.Size(734, 142);
            this._pnPreavis.TabIndex = 2;
            this._pnPreavis.Titre = "Réalisation du préavis";
            // 
            // _pnSaisiesPreavis
            // 
            this._pnSaisiesPreavis.Controls.Add(_tbLibelleTypePreavis);
            this._pnSaisiesPreavis.Controls.Add(this._dpFinPreavis);
            this._pnSaisiesPreavis.Controls.Add(this._dpDebutPreavis);
            this._pnSaisiesPreavis.Controls.Add(this._cbTypePreavis);
            this._pnSaisiesPreavis.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesPreavis.Location = new System.Drawing.Point(305, 25);
            this._pnSaisiesPreavis.Name = "_pnSaisiesPreavis";
            this._pnSaisiesPreavis.Size = new System.Drawing.Size(429, 87);
            this._pnSaisiesPreavis.TabIndex = 2;
            // 
            // _dpFinPreavis
            // 
            this._dpFinPreavis.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "AEDPreavis1_Fin", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "", null));
            this._dpFinPreavis.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._dpFinPreavis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpFinPreavis.Location = new System.Drawing.Point(10, 59);
            this._dpFinPreavis.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpFinPreavis.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpFinPreavis.Name = "_dpFinPreavis";
            this._dpFinPreavis.NullButtonText = "Aucune";
            this._dpFinPreavis.Size = new System.Drawing.Size(84, 20);
            this._dpFinPreavis.TabIndex = 2;
            this._dpFinPreavis.TodayButtonText = "Aujourd\'hui";
            this._dpFinPreavis.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // _dpDebutPreavis
            // 
            this._dpDebutPreavis.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "AEDPreavis1_Debut", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "", null));
            this._dpDebutPreavis.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._dpDebutPreavis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDebutPreavis.Location = new System.Drawing.Point(10, 33);
            this._dpDebutPreavis.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDebutPreavis.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDebutPreavis.Name = "_dpDebutPreavis";
            this._dpDebutPreavis.NullButtonText = "Aucune";
            this._dpDebutPreavis.Size = new System.Drawing.Size(84, 20);
            this._dpDebutPreavis.TabIndex = 1;
            this._dpDebutPreavis.TodayButtonText = "Aujourd\'hui";
            this._dpDebutPreavis.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // _pnLabelsPreavis
            // 
            this._pnLabelsPreavis.Controls.Add(this._lbFinPreavis);
            this._pnLabelsPreavis.Controls.Add(this._lbDebutPreavis);
            this._pnLabelsPreavis.Controls.Add(this._lbTypePreavis);
            this._pnLabelsPreavis.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsPreavis.Location = new System.Drawing.Point(0, 25);
            this._pnLabelsPreavis.Name = "_pnLabelsPreavis";
            this._pnLabelsPreavis.Size = new System.Drawing.Size(305, 87);
            this._pnLabelsPreavis.TabIndex = 1;
            // 
            // _lbFinPreavis
            // 
            this._lbFinPreavis.AutoEllipsis = true;
            this._lbFinPreavis.AutoSize = true;
            this._lbFinPreavis.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbFinPreavis.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbFinPreavis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbFinPreavis.Location = new System.Drawing.Point(126, 62);
            this._lbFinPreavis.Name = "_lbFinPreavis";
            this._lbFinPreavis.Size = new System.Drawing.Size(68, 14);
            this._lbFinPreavis.TabIndex = 2;
            this._lbFinPreavis.Text = "Date de fin";
            // 
            // _lbDebutPreavis
            // 
            this._lbDebutPreavis.AutoEllipsis = true;
            this._lbDebutPreavis.AutoSize = true;
            this._lbDebutPreavis.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDebutPreavis.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDebutPreavis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDebutPreavis.Location = new System.Drawing.Point(109, 36);
            this._lbDebutPreavis.Name = "_lbDebutPreavis";
            this._lbDebutPreavis.Size = new System.Drawing.Size(88, 14);
            this._lbDebutPreavis.TabIndex = 1;
            this._lbDebutPreavis.Text = "Date de début";
            // 
            // _lbTypePreavis
            // 
            this._lbTypePreavis.AutoEllipsis = true;
            this._lbTypePreavis.AutoSize = true;
            this._lbTypePreavis.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbTypePreavis.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTypePreavis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbTypePreavis.Location = new System.Drawing.Point(109, 10);
            this._lbTypePreavis.Name = "_lbTypePreavis";
            this._lbTypePreavis.Size = new System.Drawing.Size(94, 14);
            this._lbTypePreavis.TabIndex = 0;
            this._lbTypePreavis.Text = "Type de préavis";
            // 
            // _pnMessagePreavis
            // 
            this._pnMessagePreavis.Controls.Add(this._tbMessagePreavis);
            this._pnMessagePreavis.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnMessagePreavis.Location = new System.Drawing.Point(0, 0);
            this._pnMessagePreavis.Name = "_pnMessagePreavis";
            this._pnMessagePreavis.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this._pnMessagePreavis.Size = new System.Drawing.Size(734, 25);
            this._pnMessagePreavis.TabIndex = 0;
            // 
            // _tbMessagePreavis
            // 
            this._tbMessagePreavis.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.MultilineLabel;
            this._tbMessagePreavis.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tbMessagePreavis.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbMessagePreavis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbMessagePreavis.Location = new System.Drawing.Point(10, 3);
            this._tbMessagePreavis.Name = "_tbMessagePreavis";
            this._tbMessagePreavis.Size = new System.Drawing.Size(714, 22);
            this._tbMessagePreavis.TabIndex = 0;
            this._tbMessagePreavis.Text = "Si ce salarié a effectué plusieurs types de préavis ...";
            this._tbMessagePreavis.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _pnRuptureContrat
            // 
            this._pnRuptureContrat.Collapsable = false;
            this._pnRuptureContrat.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnRuptureContrat.Location = new System.Drawing.Point(1, 142);
            this._pnRuptureContrat.Name = "_pnRuptureContrat";
            this._pnRuptureContrat.PnContenu.Controls.Add(this._pnSaisiesRuptureContrat);
            this._pnRuptureContrat.PnContenu.Controls.Add(this._pnLabelsRuptureContrat);
            this._pnRuptureContrat.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnRuptureContrat.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnRuptureContrat.PnContenu.Name = "Contenu";
            this._pnRuptureContrat.PnContenu.Size = new System.Drawing.Size(734, 105);
            this._pnRuptureContrat.Size = new System.Drawing.Size(734, 135);
            this._pnRuptureContrat.TabIndex = 1;
            this._pnRuptureContrat.Titre = "Rupture de contrat";
            // 
            // _pnSaisiesRuptureContrat
            // 
            this._pnSaisiesRuptureContrat.Controls.Add(this._tbLibelleMotifRupture);
            this._pnSaisiesRuptureContrat.Controls.Add(this._ckVersementIndemniteTransactionnelle);
            this._pnSaisiesRuptureContrat.Controls.Add(this._dpDateEngagementLicenciement);
            this._pnSaisiesRuptureContrat.Controls.Add(this._dpDateNotificationRupture);
            this._pnSaisiesRuptureContrat.Controls.Add(this._cbMotifRupture);
            this._pnSaisiesRuptureContrat.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnSaisiesRuptureContrat.Location = new System.Drawing.Point(305, 0);
            this._pnSaisiesRuptureContrat.Name = "_pnSaisiesRuptureContrat";
            this._pnSaisiesRuptureContrat.Size = new System.Drawing.Size(429, 105);
            this._pnSaisiesRuptureContrat.TabIndex = 1;
            // 
            // _tbLibelleMotifRupture
            // 
            this._tbLibelleMotifRupture.CbAssocie = this._cbMotifRupture;
            this._tbLibelleMotifRupture.Font = new System.Drawing.Font("Tahoma", 9F);
            this._tbLibelleMotifRupture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._tbLibelleMotifRupture.Location = new System.Drawing.Point(98, 5);
            this._tbLibelleMotifRupture.Name = "_tbLibelleMotifRupture";
            this._tbLibelleMotifRupture.ProprieteAssociee = "Libelle";
            this._tbLibelleMotifRupture.Size = new System.Drawing.Size(280, 22);
            this._tbLibelleMotifRupture.TabIndex = 4;
            this._tbLibelleMotifRupture.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _cbMotifRupture
            // 
            this._cbMotifRupture.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbMotifRupture.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "AEDMotifRupture", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "", null));
            this._cbMotifRupture.DataSourceExterne = null;
            _cbMotifRupture_DesignTimeLayout.LayoutString = resources.GetString("_cbMotifRupture_DesignTimeLayout.LayoutString");
            this._cbMotifRupture.DesignTimeLayout = _cbMotifRupture_DesignTimeLayout;
            this._cbMotifRupture.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbMotifRupture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._cbMotifRupture.Location = new System.Drawing.Point(10, 5);
            this._cbMotifRupture.Name = "_cbMotifRupture";
            this._cbMotifRupture.SelectedIndex = -1;
            this._cbMotifRupture.SelectedItem = null;
            this._cbMotifRupture.Size = new System.Drawing.Size(84, 22);
            this._cbMotifRupture.TabIndex = 0;
            this._cbMotifRupture.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // _dpDateEngagementLicenciement
            // 
            this._dpDateEngagementLicenciement.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "AEDDateEngagementLicenciement", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "", null));
            this._dpDateEngagementLicenciement.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._dpDateEngagementLicenciement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDateEngagementLicenciement.Location = new System.Drawing.Point(10, 60);
            this._dpDateEngagementLicenciement.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateEngagementLicenciement.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateEngagementLicenciement.Name = "_dpDateEngagementLicenciement";
            this._dpDateEngagementLicenciement.NullButtonText = "Aucune";
            this._dpDateEngagementLicenciement.Size = new System.Drawing.Size(84, 20);
            this._dpDateEngagementLicenciement.TabIndex = 2;
            this._dpDateEngagementLicenciement.TodayButtonText = "Aujourd\'hui";
            this._dpDateEngagementLicenciement.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // _dpDateNotificationRupture
            // 
            this._dpDateNotificationRupture.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.BindingSource, "AEDDateNotificationRupture", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "", null));
            this._dpDateNotificationRupture.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this._dpDateNotificationRupture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._dpDateNotificationRupture.Location = new System.Drawing.Point(10, 33);
            this._dpDateNotificationRupture.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this._dpDateNotificationRupture.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this._dpDateNotificationRupture.Name = "_dpDateNotificationRupture";
            this._dpDateNotificationRupture.NullButtonText = "Aucune";
            this._dpDateNotificationRupture.Size = new System.Drawing.Size(84, 20);
            this._dpDateNotificationRupture.TabIndex = 1;
            this._dpDateNotificationRupture.TodayButtonText = "Aujourd\'hui";
            this._dpDateNotificationRupture.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // _pnLabelsRuptureContrat
            // 
            this._pnLabelsRuptureContrat.Controls.Add(this._lbVersementIndemniteTransactionnelle);
            this._pnLabelsRuptureContrat.Controls.Add(this._lbDateEngagementLicenciement);
            this._pnLabelsRuptureContrat.Controls.Add(this._lbDateNotificationRupture);
            this._pnLabelsRuptureContrat.Controls.Add(this._lbMotifRupture);
            this._pnLabelsRuptureContrat.Dock = System.Windows.Forms.DockStyle.Left;
            this._pnLabelsRuptureContrat.Location = new System.Drawing.Point(0, 0);
            this._pnLabelsRuptureContrat.Name = "_pnLabelsRuptureContrat";
            this._pnLabelsRuptureContrat.Size = new System.Drawing.Size(305, 105);
            this._pnLabelsRuptureContrat.TabIndex = 0;
            // 
            // _lbVersementIndemniteTransactionnelle
            // 
            this._lbVersementIndemniteTransactionnelle.AutoEllipsis = true;
            this._lbVersementIndemniteTransactionnelle.AutoSize = true;
            this._lbVersementIndemniteTransactionnelle.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbVersementIndemniteTransactionnelle.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbVersementIndemniteTransactionnelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbVersementIndemniteTransactionnelle.Location = new System.Drawing.Point(109, 87);
            this._lbVersementIndemniteTransactionnelle.Name = "_lbVersementIndemniteTransactionnelle";
            this._lbVersementIndemniteTransactionnelle.Size = new System.Drawing.Size(152, 14);
            this._lbVersementIndemniteTransactionnelle.TabIndex = 3;
            this._lbVersementIndemniteTransactionnelle.Text = "Indemnité transactionnelle";
            // 
            // _lbDateEngagementLicenciement
            // 
            this._lbDateEngagementLicenciement.AutoEllipsis = true;
            this._lbDateEngagementLicenciement.AutoSize = true;
            this._lbDateEngagementLicenciement.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateEngagementLicenciement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateEngagementLicenciement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateEngagementLicenciement.Location = new System.Drawing.Point(98, 63);
            this._lbDateEngagementLicenciement.Name = "_lbDateEngagementLicenciement";
            this._lbDateEngagementLicenciement.Size = new System.Drawing.Size(257, 14);
            this._lbDateEngagementLicenciement.TabIndex = 2;
            this._lbDateEngagementLicenciement.Text = "Engagement de la procédure de licenciement";
            // 
            // _lbDateNotificationRupture
            // 
            this._lbDateNotificationRupture.AutoEllipsis = true;
            this._lbDateNotificationRupture.AutoSize = true;
            this._lbDateNotificationRupture.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbDateNotificationRupture.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbDateNotificationRupture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbDateNotificationRupture.Location = new System.Drawing.Point(98, 36);
            this._lbDateNotificationRupture.Name = "_lbDateNotificationRupture";
            this._lbDateNotificationRupture.Size = new System.Drawing.Size(143, 14);
            this._lbDateNotificationRupture.TabIndex = 1;
            this._lbDateNotificationRupture.Text = "Notification de la rupture";
            // 
            // _lbMotifRupture
            // 
            this._lbMotifRupture.AutoEllipsis = true;
            this._lbMotifRupture.AutoSize = true;
            this._lbMotifRupture.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.Label;
            this._lbMotifRupture.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbMotifRupture.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbMotifRupture.Location = new System.Drawing.Point(109, 10);
            this._lbMotifRupture.Name = "_lbMotifRupture";
            this._lbMotifRupture.Size = new System.Drawing.Size(97, 14);
            this._lbMotifRupture.TabIndex = 0;
            this._lbMotifRupture.Text = "Motif de rupture";
            // 
            // CreationDADSU_AED
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(757, 531);
            this.Name = "CreationDADSU_AED";
            this.Text = "CreationDADSU_AED";
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.BindingSource).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbTypePreavis)).EndInit();
            this._pnDeclaration.PnContenu.ResumeLayout(false);
            this._pnDeclaration.ResumeLayout(false);
            this._pnSaisiesDeclaration.ResumeLayout(false);
            this._pnSaisiesDeclaration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbSalarie)).EndInit();
            this._pnLabelsDeclaration.ResumeLayout(false);
            this._pnLabelsDeclaration.PerformLayout();
            this._pnPreavis.PnContenu.ResumeLayout(false);
            this._pnPreavis.ResumeLayout(false);
            this._pnSaisiesPreavis.ResumeLayout(false);
            this._pnSaisiesPreavis.PerformLayout();
            this._pnLabelsPreavis.ResumeLayout(false);
            this._pnLabelsPreavis.PerformLayout();
            this._pnMessagePreavis.ResumeLayout(false);
            this._pnMessagePreavis.PerformLayout();
            this._pnRuptureContrat.PnContenu.ResumeLayout(false);
            this._pnRuptureContrat.ResumeLayout(false);
            this._pnSaisiesRuptureContrat.ResumeLayout(false);
            this._pnSaisiesRuptureContrat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbMotifRupture)).EndInit();
            this._pnLabelsRuptureContrat.ResumeLayout(false);
            this._pnLabelsRuptureContrat.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
