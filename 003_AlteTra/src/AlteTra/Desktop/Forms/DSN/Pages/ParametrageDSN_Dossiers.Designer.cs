using AlteTra.Report.BindingObjects;
namespace AlteTra.Desktop.Forms.DSN.Pages
{
    partial class ParametrageDSN_Dossiers
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParametrageDSN_Dossiers));
            this._bindingSourcePageDossier = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._pnInfosEtablissement = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._grilleEtablissements = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._ckHoraireEnJour = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
            this.pnParametreEntreprise = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this.dtCvaeFin = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this.dtCvaeDebut = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
            this.lbPeriodeAu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.lbPeriodeDu = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this.lbPeriodeRefCvae = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSourcePageDossier)).BeginInit();
            this._pnInfosEtablissement.PnContenu.SuspendLayout();
            this._pnInfosEtablissement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grilleEtablissements)).BeginInit();
            this.pnParametreEntreprise.PnContenu.SuspendLayout();
            this.pnParametreEntreprise.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnTools
            // 
            this.PnTools.Size = new System.Drawing.Size(730, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._pnInfosEtablissement);
            this.PanelContenuFiche.Controls.Add(this.pnParametreEntreprise);
            this.PanelContenuFiche.Size = new System.Drawing.Size(730, 440);
            // 
            // PnPages
            // 
            this.PnPages.Size = new System.Drawing.Size(730, 0);
            // 
            // _bindingSourcePageDossier
            // 
            this._bindingSourcePageDossier.AllowNew = true;
            this._bindingSourcePageDossier.DataSource = typeof(SocieteBindingObject);
            this._bindingSourcePageDossier.DataSourceProfile = Valdera.Winforms.Binding.UbiBindingSource.DataSourceProfileEnum.Edition;
            this._bindingSourcePageDossier.DataSourceType = typeof(SocieteBindingObject);
            this._bindingSourcePageDossier.ParentContainer = this;
            // 
            // _pnInfosEtablissement
            // 
            this._pnInfosEtablissement.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnInfosEtablissement.Location = new System.Drawing.Point(0, 81);
            this._pnInfosEtablissement.Name = "_pnInfosEtablissement";
            // 
            // _pnInfosEtablissement.PnContenu
            // 
            this._pnInfosEtablissement.PnContenu.Controls.Add(this._grilleEtablissements);
            this._pnInfosEtablissement.PnContenu.Controls.Add(this._ckHoraireEnJour);
            this._pnInfosEtablissement.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnInfosEtablissement.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnInfosEtablissement.PnContenu.Name = "Contenu";
            this._pnInfosEtablissement.PnContenu.Padding = new System.Windows.Forms.Padding(50, 10, 0, 10);
            this._pnInfosEtablissement.PnContenu.Size = new System.Drawing.Size(730, 329);
            this._pnInfosEtablissement.Size = new System.Drawing.Size(730, 359);
            this._pnInfosEtablissement.TabIndex = 4;
            this._pnInfosEtablissement.Titre = "Etablissements";
            // 
            // _grilleEtablissements
            // 
            this._grilleEtablissements.AutoFit = true;
            this._grilleEtablissements.BuiltInTextsData = resources.GetString("_grilleEtablissements.BuiltInTextsData");
            this._grilleEtablissements.CellToolTip = Janus.Windows.GridEX.CellToolTip.ShowOnAllCells;
            this._grilleEtablissements.ColumnAutoResize = true;
            this._grilleEtablissements.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grilleEtablissements.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._grilleEtablissements.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this._grilleEtablissements.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._grilleEtablissements.Location = new System.Drawing.Point(50, 28);
            this._grilleEtablissements.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this._grilleEtablissements.Name = "_grilleEtablissements";
            this._grilleEtablissements.Size = new System.Drawing.Size(680, 291);
            this._grilleEtablissements.TabIndex = 2;
            this._grilleEtablissements.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this._grilleEtablissements_CellUpdated);
            this._grilleEtablissements.MouseClick += new System.Windows.Forms.MouseEventHandler(this._grilleEtablissements_MouseClick);
            // 
            // _ckHoraireEnJour
            // 
            this._ckHoraireEnJour.AutoSize = true;
            this._ckHoraireEnJour.Dock = System.Windows.Forms.DockStyle.Top;
            this._ckHoraireEnJour.Font = new System.Drawing.Font("Tahoma", 9F);
            this._ckHoraireEnJour.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._ckHoraireEnJour.Location = new System.Drawing.Point(50, 10);
            this._ckHoraireEnJour.Name = "_ckHoraireEnJour";
            this._ckHoraireEnJour.Size = new System.Drawing.Size(680, 18);
            this._ckHoraireEnJour.TabIndex = 1;
            this._ckHoraireEnJour.Text = "Horaire en jours";
            this._ckHoraireEnJour.UseVisualStyleBackColor = true;
            // 
            // pnParametreEntreprise
            // 
            this.pnParametreEntreprise.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnParametreEntreprise.Location = new System.Drawing.Point(0, 0);
            this.pnParametreEntreprise.Name = "pnParametreEntreprise";
            // 
            // pnParametreEntreprise.PnContenu
            // 
            this.pnParametreEntreprise.PnContenu.Controls.Add(this.dtCvaeFin);
            this.pnParametreEntreprise.PnContenu.Controls.Add(this.dtCvaeDebut);
            this.pnParametreEntreprise.PnContenu.Controls.Add(this.lbPeriodeAu);
            this.pnParametreEntreprise.PnContenu.Controls.Add(this.lbPeriodeDu);
            this.pnParametreEntreprise.PnContenu.Controls.Add(this.lbPeriodeRefCvae);
            this.pnParametreEntreprise.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnParametreEntreprise.PnContenu.Location = new System.Drawing.Point(0, 30);
            this.pnParametreEntreprise.PnContenu.Name = "Contenu";
            this.pnParametreEntreprise.PnContenu.Size = new System.Drawing.Size(730, 51);
            this.pnParametreEntreprise.Size = new System.Drawing.Size(730, 81);
            this.pnParametreEntreprise.TabIndex = 3;
            this.pnParametreEntreprise.Titre = "Entreprise";
            // 
            // dtCvaeFin
            // 
            this.dtCvaeFin.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dtCvaeFin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.dtCvaeFin.IsNullDate = true;
            this.dtCvaeFin.Location = new System.Drawing.Point(502, 15);
            this.dtCvaeFin.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dtCvaeFin.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtCvaeFin.Name = "dtCvaeFin";
            this.dtCvaeFin.Nullable = true;
            this.dtCvaeFin.NullButtonText = "Aucune";
            this.dtCvaeFin.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this.dtCvaeFin.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.dtCvaeFin.Size = new System.Drawing.Size(84, 20);
            this.dtCvaeFin.TabIndex = 14;
            this.dtCvaeFin.TodayButtonText = "Aujourd\'hui";
            this.dtCvaeFin.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // dtCvaeDebut
            // 
            this.dtCvaeDebut.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dtCvaeDebut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.dtCvaeDebut.IsNullDate = true;
            this.dtCvaeDebut.Location = new System.Drawing.Point(323, 15);
            this.dtCvaeDebut.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dtCvaeDebut.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtCvaeDebut.Name = "dtCvaeDebut";
            this.dtCvaeDebut.Nullable = true;
            this.dtCvaeDebut.NullButtonText = "Aucune";
            this.dtCvaeDebut.Office2007ColorScheme = Janus.Windows.CalendarCombo.Office2007ColorScheme.Custom;
            this.dtCvaeDebut.Office2007CustomColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.dtCvaeDebut.Size = new System.Drawing.Size(84, 20);
            this.dtCvaeDebut.TabIndex = 13;
            this.dtCvaeDebut.TodayButtonText = "Aujourd\'hui";
            this.dtCvaeDebut.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // lbPeriodeAu
            // 
            this.lbPeriodeAu.AutoEllipsis = true;
            this.lbPeriodeAu.AutoSize = true;
            this.lbPeriodeAu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.lbPeriodeAu.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbPeriodeAu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbPeriodeAu.Location = new System.Drawing.Point(470, 18);
            this.lbPeriodeAu.Name = "lbPeriodeAu";
            this.lbPeriodeAu.Size = new System.Drawing.Size(20, 14);
            this.lbPeriodeAu.TabIndex = 5;
            this.lbPeriodeAu.Text = "au";
            // 
            // lbPeriodeDu
            // 
            this.lbPeriodeDu.AutoEllipsis = true;
            this.lbPeriodeDu.AutoSize = true;
            this.lbPeriodeDu.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.lbPeriodeDu.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbPeriodeDu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbPeriodeDu.Location = new System.Drawing.Point(290, 18);
            this.lbPeriodeDu.Name = "lbPeriodeDu";
            this.lbPeriodeDu.Size = new System.Drawing.Size(21, 14);
            this.lbPeriodeDu.TabIndex = 2;
            this.lbPeriodeDu.Text = "du";
            // 
            // lbPeriodeRefCvae
            // 
            this.lbPeriodeRefCvae.AutoEllipsis = true;
            this.lbPeriodeRefCvae.AutoSize = true;
			this.lbPeriodeRefCvae.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this.lbPeriodeRefCvae.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lbPeriodeRefCvae.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbPeriodeRefCvae.Location = new System.Drawing.Point(33, 18);
            this.lbPeriodeRefCvae.Name = "lbPeriodeRefCvae";
            this.lbPeriodeRefCvae.Size = new System.Drawing.Size(157, 14);
            this.lbPeriodeRefCvae.TabIndex = 1;
            this.lbPeriodeRefCvae.Text = "Période de référence CVAE";
            // 
            // ParametrageDSN_Dossiers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ParametrageDSN_Dossiers";
            this.Size = new System.Drawing.Size(730, 498);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSourcePageDossier)).EndInit();
            this._pnInfosEtablissement.PnContenu.ResumeLayout(false);
            this._pnInfosEtablissement.PnContenu.PerformLayout();
            this._pnInfosEtablissement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grilleEtablissements)).EndInit();
            this.pnParametreEntreprise.PnContenu.ResumeLayout(false);
            this.pnParametreEntreprise.PnContenu.PerformLayout();
            this.pnParametreEntreprise.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion 
        private Valdera.Winforms.Binding.UbiBindingSource _bindingSourcePageDossier;
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnInfosEtablissement;
        private AlteTra.Desktop.Forms.Tools.PaieGrille _grilleEtablissements;
        private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckHoraireEnJour;
        private Janus.Windows.GridEX.GridEXColumn _colFractionsProprietes;
        private const string keyColonneTypeEcheanceDeclaration = "TypeEcheanceDeclaration";
        private const string keyColonneFractionsCheckBox = "FractionsCheckBox";
        private const string keyColonneFractionsProprietes = "FractionsProprietes";
        private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel pnParametreEntreprise;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew lbPeriodeDu;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew lbPeriodeRefCvae;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew lbPeriodeAu;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate dtCvaeFin;
        private AlteTra.Desktop.Forms.Tools.PaieCBDate dtCvaeDebut;
        private bool _dsnPASRAU;
    }
}
