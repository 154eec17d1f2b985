namespace AlteTra.Desktop.Forms.MSA.Pages
{
  using System;
  using System.ComponentModel;

internal partial class FicheMSA_Etablissement
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheMSA_Etablissement));
      this._pcInfosEtablissement = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
      this._lbEffectifCICE = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._tbEffectifCICE = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
      this._lbTotalSalaires = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._tbTotalSalaires = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
      this._dtFinPeriode = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
      this._lbFinPeriode = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._dtDebutPeriode = new AlteTra.Desktop.Forms.Tools.PaieCBDate();
      this._lbDebutPeriode = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._lbUniteGestionMSA = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._tbUniteGestionMSA = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
      this._lbCodeActiviteProfessionnelle = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._tbCodeActiviteProfessionnelle = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
      this._lbIdentifiantEtablissement = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._tbIdentifiantEtablissement = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
      this._pcAssiettesEtablissement = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
      this._pgAssiettes = new AlteTra.Desktop.Forms.Tools.PaieGrille();
      this._ckAssietteCICE = new AlteTra.Desktop.Forms.Tools.PaieCheckBox();
      this.calculsAssietteBindingSource = new System.Windows.Forms.BindingSource(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
      this.PanelContenuFiche.SuspendLayout();
      this._pcInfosEtablissement.PnContenu.SuspendLayout();
      this._pcInfosEtablissement.SuspendLayout();
      this._pcAssiettesEtablissement.PnContenu.SuspendLayout();
      this._pcAssiettesEtablissement.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._pgAssiettes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.calculsAssietteBindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // BindingSource
      // 
      this.BindingSource.DataSource = typeof(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaEtablissement);
      this.BindingSource.DataSourceType = typeof(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaEtablissement);
      // 
      // PnTools
      // 
      this.PnTools.Margin = new System.Windows.Forms.Padding(5);
      this.PnTools.Size = new System.Drawing.Size(584, 29);
      // 
      // PanelContenuFiche
      // 
      this.PanelContenuFiche.Controls.Add(this._pcAssiettesEtablissement);
      this.PanelContenuFiche.Controls.Add(this._pcInfosEtablissement);
      this.PanelContenuFiche.Margin = new System.Windows.Forms.Padding(5);
      this.PanelContenuFiche.Size = new System.Drawing.Size(584, 394);
      // 
      // PnPages
      // 
      this.PnPages.Location = new System.Drawing.Point(0, 29);
      this.PnPages.Margin = new System.Windows.Forms.Padding(4);
      this.PnPages.Size = new System.Drawing.Size(584, 0);
      // 
      // _pcInfosEtablissement
      // 
      this._pcInfosEtablissement.Dock = System.Windows.Forms.DockStyle.Top;
      this._pcInfosEtablissement.Location = new System.Drawing.Point(0, 0);
      this._pcInfosEtablissement.Name = "_pcInfosEtablissement";
      // 
      // Contenu
      // 
      this._pcInfosEtablissement.PnContenu.Controls.Add(this._ckAssietteCICE);
      this._pcInfosEtablissement.PnContenu.Controls.Add(this._lbEffectifCICE);
      this._pcInfosEtablissement.PnContenu.Controls.Add(this._tbEffectifCICE);
      this._pcInfosEtablissement.PnContenu.Controls.Add(this._lbTotalSalaires);
      this._pcInfosEtablissement.PnContenu.Controls.Add(this._tbTotalSalaires);
      this._pcInfosEtablissement.PnContenu.Controls.Add(this._dtFinPeriode);
      this._pcInfosEtablissement.PnContenu.Controls.Add(this._lbFinPeriode);
      this._pcInfosEtablissement.PnContenu.Controls.Add(this._dtDebutPeriode);
      this._pcInfosEtablissement.PnContenu.Controls.Add(this._lbDebutPeriode);
      this._pcInfosEtablissement.PnContenu.Controls.Add(this._lbUniteGestionMSA);
      this._pcInfosEtablissement.PnContenu.Controls.Add(this._tbUniteGestionMSA);
      this._pcInfosEtablissement.PnContenu.Controls.Add(this._lbCodeActiviteProfessionnelle);
      this._pcInfosEtablissement.PnContenu.Controls.Add(this._tbCodeActiviteProfessionnelle);
      this._pcInfosEtablissement.PnContenu.Controls.Add(this._lbIdentifiantEtablissement);
      this._pcInfosEtablissement.PnContenu.Controls.Add(this._tbIdentifiantEtablissement);
      this._pcInfosEtablissement.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
      this._pcInfosEtablissement.PnContenu.Location = new System.Drawing.Point(0, 30);
      this._pcInfosEtablissement.PnContenu.Name = "Contenu";
      this._pcInfosEtablissement.PnContenu.Size = new System.Drawing.Size(584, 169);
      this._pcInfosEtablissement.Size = new System.Drawing.Size(584, 199);
      this._pcInfosEtablissement.TabIndex = 15;
      this._pcInfosEtablissement.Titre = "Informations générales";
      // 
      // _lbEffectifCICE
      // 
      this._lbEffectifCICE.AutoSize = true;
      this._lbEffectifCICE.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbEffectifCICE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._lbEffectifCICE.Location = new System.Drawing.Point(15, 142);
      this._lbEffectifCICE.Name = "_lbEffectifCICE";
      this._lbEffectifCICE.Size = new System.Drawing.Size(75, 14);
      this._lbEffectifCICE.TabIndex = 40;
      this._lbEffectifCICE.Text = "Effectif CICE";
      // 
      // _tbEffectifCICE
      // 
      this._tbEffectifCICE.Font = new System.Drawing.Font("Tahoma", 9F);
      this._tbEffectifCICE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._tbEffectifCICE.Location = new System.Drawing.Point(199, 137);
      this._tbEffectifCICE.Name = "_tbEffectifCICE";
      this._tbEffectifCICE.Size = new System.Drawing.Size(84, 22);
      this._tbEffectifCICE.TabIndex = 6;
      this._tbEffectifCICE.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      // 
      // _lbTotalSalaires
      // 
      this._lbTotalSalaires.AutoSize = true;
      this._lbTotalSalaires.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbTotalSalaires.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._lbTotalSalaires.Location = new System.Drawing.Point(15, 114);
      this._lbTotalSalaires.Name = "_lbTotalSalaires";
      this._lbTotalSalaires.Size = new System.Drawing.Size(99, 14);
      this._lbTotalSalaires.TabIndex = 38;
      this._lbTotalSalaires.Text = "Total des salaires";
      // 
      // _tbTotalSalaires
      // 
      this._tbTotalSalaires.Font = new System.Drawing.Font("Tahoma", 9F);
      this._tbTotalSalaires.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._tbTotalSalaires.Location = new System.Drawing.Point(199, 109);
      this._tbTotalSalaires.Name = "_tbTotalSalaires";
      this._tbTotalSalaires.Size = new System.Drawing.Size(96, 22);
      this._tbTotalSalaires.TabIndex = 5;
      this._tbTotalSalaires.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      // 
      // _dtFinPeriode
      // 
      // 
      // _dtFinPeriode.DropDownCalendar
      // 
      this._dtFinPeriode.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
      this._dtFinPeriode.Enabled = false;
      this._dtFinPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._dtFinPeriode.Location = new System.Drawing.Point(438, 83);
      this._dtFinPeriode.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
      this._dtFinPeriode.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this._dtFinPeriode.Name = "_dtFinPeriode";
      this._dtFinPeriode.NullButtonText = "Aucune";
      this._dtFinPeriode.Size = new System.Drawing.Size(84, 20);
      this._dtFinPeriode.TabIndex = 4;
      this._dtFinPeriode.TodayButtonText = "Aujourd\'hui";
      this._dtFinPeriode.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
      // 
      // _lbFinPeriode
      // 
      this._lbFinPeriode.AutoSize = true;
      this._lbFinPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbFinPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._lbFinPeriode.Location = new System.Drawing.Point(320, 86);
      this._lbFinPeriode.Name = "_lbFinPeriode";
      this._lbFinPeriode.Size = new System.Drawing.Size(85, 14);
      this._lbFinPeriode.TabIndex = 35;
      this._lbFinPeriode.Text = "Fin de période";
      // 
      // _dtDebutPeriode
      // 
      // 
      // _dtDebutPeriode.DropDownCalendar
      // 
      this._dtDebutPeriode.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
      this._dtDebutPeriode.Enabled = false;
      this._dtDebutPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._dtDebutPeriode.Location = new System.Drawing.Point(199, 83);
      this._dtDebutPeriode.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
      this._dtDebutPeriode.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
      this._dtDebutPeriode.Name = "_dtDebutPeriode";
      this._dtDebutPeriode.NullButtonText = "Aucune";
      this._dtDebutPeriode.Size = new System.Drawing.Size(84, 20);
      this._dtDebutPeriode.TabIndex = 3;
      this._dtDebutPeriode.TodayButtonText = "Aujourd\'hui";
      this._dtDebutPeriode.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
      // 
      // _lbDebutPeriode
      // 
      this._lbDebutPeriode.AutoSize = true;
      this._lbDebutPeriode.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbDebutPeriode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._lbDebutPeriode.Location = new System.Drawing.Point(15, 86);
      this._lbDebutPeriode.Name = "_lbDebutPeriode";
      this._lbDebutPeriode.Size = new System.Drawing.Size(104, 14);
      this._lbDebutPeriode.TabIndex = 33;
      this._lbDebutPeriode.Text = "Début de période";
      // 
      // _lbUniteGestionMSA
      // 
      this._lbUniteGestionMSA.AutoSize = true;
      this._lbUniteGestionMSA.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbUniteGestionMSA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._lbUniteGestionMSA.Location = new System.Drawing.Point(15, 60);
      this._lbUniteGestionMSA.Name = "_lbUniteGestionMSA";
      this._lbUniteGestionMSA.Size = new System.Drawing.Size(126, 14);
      this._lbUniteGestionMSA.TabIndex = 32;
      this._lbUniteGestionMSA.Text = "Unité de gestion MSA";
      // 
      // _tbUniteGestionMSA
      // 
      this._tbUniteGestionMSA.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "UniteGestionMSA", true));
      this._tbUniteGestionMSA.Font = new System.Drawing.Font("Tahoma", 9F);
      this._tbUniteGestionMSA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._tbUniteGestionMSA.Location = new System.Drawing.Point(199, 55);
      this._tbUniteGestionMSA.Name = "_tbUniteGestionMSA";
      this._tbUniteGestionMSA.Size = new System.Drawing.Size(53, 22);
      this._tbUniteGestionMSA.TabIndex = 2;
      this._tbUniteGestionMSA.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      // 
      // _lbCodeActiviteProfessionnelle
      // 
      this._lbCodeActiviteProfessionnelle.AutoSize = true;
      this._lbCodeActiviteProfessionnelle.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbCodeActiviteProfessionnelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._lbCodeActiviteProfessionnelle.Location = new System.Drawing.Point(15, 36);
      this._lbCodeActiviteProfessionnelle.Name = "_lbCodeActiviteProfessionnelle";
      this._lbCodeActiviteProfessionnelle.Size = new System.Drawing.Size(162, 14);
      this._lbCodeActiviteProfessionnelle.TabIndex = 30;
      this._lbCodeActiviteProfessionnelle.Text = "Code activité professionnelle";
      // 
      // _tbCodeActiviteProfessionnelle
      // 
      this._tbCodeActiviteProfessionnelle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BindingSource, "CodeActiviteProfessionnelle", true));
      this._tbCodeActiviteProfessionnelle.Font = new System.Drawing.Font("Tahoma", 9F);
      this._tbCodeActiviteProfessionnelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._tbCodeActiviteProfessionnelle.Location = new System.Drawing.Point(199, 31);
      this._tbCodeActiviteProfessionnelle.Name = "_tbCodeActiviteProfessionnelle";
      this._tbCodeActiviteProfessionnelle.Size = new System.Drawing.Size(53, 22);
      this._tbCodeActiviteProfessionnelle.TabIndex = 1;
      this._tbCodeActiviteProfessionnelle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      // 
      // _lbIdentifiantEtablissement
      // 
      this._lbIdentifiantEtablissement.AutoSize = true;
      this._lbIdentifiantEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbIdentifiantEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._lbIdentifiantEtablissement.Location = new System.Drawing.Point(15, 12);
      this._lbIdentifiantEtablissement.Name = "_lbIdentifiantEtablissement";
      this._lbIdentifiantEtablissement.Size = new System.Drawing.Size(142, 14);
      this._lbIdentifiantEtablissement.TabIndex = 28;
      this._lbIdentifiantEtablissement.Text = "Identifiant établissement";
      // 
      // _tbIdentifiantEtablissement
      // 
      this._tbIdentifiantEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
      this._tbIdentifiantEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._tbIdentifiantEtablissement.Location = new System.Drawing.Point(199, 7);
      this._tbIdentifiantEtablissement.Name = "_tbIdentifiantEtablissement";
      this._tbIdentifiantEtablissement.Size = new System.Drawing.Size(150, 22);
      this._tbIdentifiantEtablissement.TabIndex = 0;
      this._tbIdentifiantEtablissement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      // 
      // _pcAssiettesEtablissement
      // 
      this._pcAssiettesEtablissement.Dock = System.Windows.Forms.DockStyle.Fill;
      this._pcAssiettesEtablissement.Location = new System.Drawing.Point(0, 199);
      this._pcAssiettesEtablissement.Name = "_pcAssiettesEtablissement";
      this._pcAssiettesEtablissement.Collapsable = false;
      // 
      // Contenu
      // 
      this._pcAssiettesEtablissement.PnContenu.Controls.Add(this._pgAssiettes);
      this._pcAssiettesEtablissement.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
      this._pcAssiettesEtablissement.PnContenu.Location = new System.Drawing.Point(0, 30);
      this._pcAssiettesEtablissement.PnContenu.Name = "Contenu";
      this._pcAssiettesEtablissement.PnContenu.Size = new System.Drawing.Size(584, 165);
      this._pcAssiettesEtablissement.Size = new System.Drawing.Size(584, 195);
      this._pcAssiettesEtablissement.TabIndex = 16;
      this._pcAssiettesEtablissement.Titre = "Assiettes établissement";
      // 
      // _pgAssiettes
      // 
      this._pgAssiettes.AutoFit = true;
      this._pgAssiettes.BuiltInTextsData = resources.GetString("_pgAssiettes.BuiltInTextsData");
      this._pgAssiettes.CellToolTip = Janus.Windows.GridEX.CellToolTip.Show;
      this._pgAssiettes.ColumnAutoResize = true;
      this._pgAssiettes.Dock = System.Windows.Forms.DockStyle.Fill;
      this._pgAssiettes.Location = new System.Drawing.Point(0, 0);
      this._pgAssiettes.Name = "_pgAssiettes";
      this._pgAssiettes.Size = new System.Drawing.Size(584, 165);
      this._pgAssiettes.TabIndex = 0;
      // 
      // calculsAssietteBindingSource
      // 
      this.calculsAssietteBindingSource.DataMember = "CalculsAssiette";
      this.calculsAssietteBindingSource.DataSource = this.BindingSource;
      // 
      // _ckAssietteCICE
      // 
      this._ckAssietteCICE.AutoSize = true;
      this._ckAssietteCICE.Font = new System.Drawing.Font("Tahoma", 9F);
      this._ckAssietteCICE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
      this._ckAssietteCICE.Location = new System.Drawing.Point(323, 141);
      this._ckAssietteCICE.Name = "_ckAssietteCICE";
      this._ckAssietteCICE.Size = new System.Drawing.Size(99, 18);
      this._ckAssietteCICE.TabIndex = 72;
      this._ckAssietteCICE.Text = "Assiette CICE";
      this._ckAssietteCICE.UseVisualStyleBackColor = true;
      this._ckAssietteCICE.CheckedChanged += new System.EventHandler(this._ckAssietteCICE_CheckedChanged);
      // 
      // FicheMSA_Etablissement
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Margin = new System.Windows.Forms.Padding(5);
      this.Name = "FicheMSA_Etablissement";
      this.Size = new System.Drawing.Size(584, 452);
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
      this.PanelContenuFiche.ResumeLayout(false);
      this._pcInfosEtablissement.PnContenu.ResumeLayout(false);
      this._pcInfosEtablissement.PnContenu.PerformLayout();
      this._pcInfosEtablissement.ResumeLayout(false);
      this._pcAssiettesEtablissement.PnContenu.ResumeLayout(false);
      this._pcAssiettesEtablissement.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._pgAssiettes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.calculsAssietteBindingSource)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pcInfosEtablissement;
    private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pcAssiettesEtablissement;
    private AlteTra.Desktop.Forms.Tools.PaieGrille _pgAssiettes;
    private AlteTra.Desktop.Forms.Tools.PaieLabel _lbTotalSalaires;
    private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbTotalSalaires;
    private AlteTra.Desktop.Forms.Tools.PaieCBDate _dtFinPeriode;
    private AlteTra.Desktop.Forms.Tools.PaieLabel _lbFinPeriode;
    private AlteTra.Desktop.Forms.Tools.PaieCBDate _dtDebutPeriode;
    private AlteTra.Desktop.Forms.Tools.PaieLabel _lbDebutPeriode;
    private AlteTra.Desktop.Forms.Tools.PaieLabel _lbUniteGestionMSA;
    private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbUniteGestionMSA;
    private AlteTra.Desktop.Forms.Tools.PaieLabel _lbCodeActiviteProfessionnelle;
    private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbCodeActiviteProfessionnelle;
    private AlteTra.Desktop.Forms.Tools.PaieLabel _lbIdentifiantEtablissement;
    private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbIdentifiantEtablissement;
    private AlteTra.Desktop.Forms.Tools.PaieLabel _lbEffectifCICE;
    private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbEffectifCICE;
    private System.Windows.Forms.BindingSource calculsAssietteBindingSource;
    private AlteTra.Desktop.Forms.Tools.PaieCheckBox _ckAssietteCICE;
  }
}
