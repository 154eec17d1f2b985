using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Report.BindingObjects;
namespace AlteTra.Desktop.Forms.DADSU.Pages
{
  internal class BeneficiaireDADSU : PaieFicheFromListe
  {
    private BeneficiaireDADSUBindingObject _beneficiaireDadsu;
    private PaieCBEnum _CBEnumTypeBeneficiaire;
    private PaieCollapsiblePanel _CollapsiblePanelName;
    private PaieTextBox _tbNom;
    private PaieTextBox _tbPrenom;
    private PaieLabel _lbPrenom;
    private PaieLabel _lbCode;
    private PaieTextBox _tbCode;
    private PaieTextBox _tbSiret;
    private PaieTextBox _tbRS;
    private PaieLabel _lbSiret;
    private PaieLabel _lbRS;
    private PaieCollapsiblePanel _CollapsiblePanelCoordonnees;
    private BeneficiaireDADSUAdresse _beneficiaireDADSUAdresse;
    private PaiePanel _PanelRaisonSociale;
    private PaiePanel _PanelNomPrenom;
    private PaieTextBox _tbActivite;
    private PaieLabel _lbActivite;
    private PaieCollapsiblePanel _CollapsiblePanelMisc;
    private PaieCBEnum _CBRetenue;
    private PaieLabel _lbRetenueSource;
    
    public BeneficiaireDADSU() : this((PaieListe) null)
    {
    }

    public BeneficiaireDADSU(PaieListe owner) : base((AlteTra.Desktop.Forms.Tools.Controls.PaieForm) owner)
    {
      this.InitializeComponent();
      this.BindingSource.DataSourceType = typeof (BeneficiaireDADSUBindingObject);
    }

    # region Récupération des données lors de l'affichage de l'écran
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      this._initMainForm();
    }

    private void _initForm()
    {
      this.Titre = this._beneficiaireDadsu.Label;
      this._initVisibility(this._beneficiaireDadsu.IsPerson);
      this._beneficiaireDADSUAdresse.Init(this._beneficiaireDadsu);
    }

    private void _initMainForm()
    {
      if (this.BindingSource.Current is BeneficiaireDADSUBindingObject)
        this._beneficiaireDadsu = (BeneficiaireDADSUBindingObject) this.BindingSource.Current;
      if (this.BindingSource.EditMode == Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.ADDNEW)
      {
        this._initNewForm(this._beneficiaireDadsu.IsPerson);
      }
      else
      {
        this._initForm();
      }
    }
    #endregion Récupération des données lors de l'affichage de l'écran
    
    #region Manipulation de données
    
    private void _initVisibility(bool isPerson)
    {
      this._PanelNomPrenom.Visible = isPerson;
      this._PanelNomPrenom.Enabled = isPerson;
      this._PanelRaisonSociale.Visible = !isPerson;
      this._PanelRaisonSociale.Enabled = !isPerson;
    }

    private void _initNewForm(bool isPerson)
    {
      this.Titre = "Création nouveau bénéficiaire";
      this._initVisibility(this._beneficiaireDadsu.IsPerson);
      this._beneficiaireDADSUAdresse.Init(this._beneficiaireDadsu);
    }

    private void _CBEnumTypeBeneficiaire_SelectedValueChanged(object sender, EventArgs e)
    {
      if (this._CBEnumTypeBeneficiaire.SelectedValue != null && this._CBEnumTypeBeneficiaire.SelectedValue is bool)
        this._initVisibility((bool) this._CBEnumTypeBeneficiaire.SelectedValue);
    }
    #endregion Manipulation de données
    
    #region Evènements BindingSource
    private void BindingSource_DataSourceChanged(object sender, EventArgs e)
    {
      if (this._beneficiaireDadsu == null)
        return;
      this._beneficiaireDadsu = (BeneficiaireDADSUBindingObject) this.BindingSource.Current;
      this._initForm();
    }
    #endregion Evènements BindingSource

    #region Commit

    protected override bool SpecificCommitTransaction()
    {
      if (this._beneficiaireDadsu.IsPerson)
        this._beneficiaireDadsu.RaisonSociale = "";
      else
      {
        this._beneficiaireDadsu.Prenom = "";
        this._beneficiaireDadsu.Nom = "";
      }
      return true;
    }
    #endregion Commit

    #region Code généré
    private void InitializeComponent()
    {
      Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
      Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
      this._CBEnumTypeBeneficiaire = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
      this._CollapsiblePanelName = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
      this._tbActivite = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
      this._lbActivite = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._PanelRaisonSociale = new AlteTra.Desktop.Forms.Tools.PaiePanel();
      this._lbRS = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._tbRS = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
      this._PanelNomPrenom = new AlteTra.Desktop.Forms.Tools.PaiePanel();
      this._tbNom = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
      this._lbPrenom = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._tbPrenom = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
      this._lbCode = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._tbCode = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
      this._tbSiret = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
      this._lbSiret = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this._CollapsiblePanelCoordonnees = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
      this._beneficiaireDADSUAdresse = new BeneficiaireDADSUAdresse();
      this._CollapsiblePanelMisc = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
      this._CBRetenue = new AlteTra.Desktop.Forms.Tools.PaieCBEnum();
      this._lbRetenueSource = new AlteTra.Desktop.Forms.Tools.PaieLabel();
      this.PnFicheContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.BindingSource).BeginInit();
      this.PnContenu.SuspendLayout();
      this._CollapsiblePanelName.PnContenu.SuspendLayout();
      this._CollapsiblePanelName.SuspendLayout();
      this._PanelRaisonSociale.SuspendLayout();
      this._PanelNomPrenom.SuspendLayout();
      this._CollapsiblePanelCoordonnees.PnContenu.SuspendLayout();
      this._CollapsiblePanelCoordonnees.SuspendLayout();
      this._CollapsiblePanelMisc.PnContenu.SuspendLayout();
      this._CollapsiblePanelMisc.SuspendLayout();
      this.SuspendLayout();
      this.PnFicheContainer.Controls.Add((Control) this._CollapsiblePanelMisc);
      this.PnFicheContainer.Controls.Add((Control) this._CollapsiblePanelCoordonnees);
      this.PnFicheContainer.Controls.Add((Control) this._CollapsiblePanelName);
      this.PnFicheContainer.Size = new Size(513, 424);
      this.BindingSource.DataSource = (object) typeof (BeneficiaireDADSUBindingObject);
      this.BindingSource.DataSourceType = typeof (BeneficiaireDADSUBindingObject);
      this.BindingSource.DataSourceChanged += new EventHandler(this.BindingSource_DataSourceChanged);
      this.PnContenu.Size = new Size(533, 424);
      this.PnContenu.TabIndex = 0;
      this.PnActions.Location = new Point(0, 424);
      this.PnActions.Size = new Size(533, 50);
      this._CBEnumTypeBeneficiaire.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
      this._CBEnumTypeBeneficiaire.DataBindings.Add(new Binding("SelectedValue", (object) this.BindingSource, "IsPerson", true));
      this._CBEnumTypeBeneficiaire.EnumDatasource = (Type) null;
      this._CBEnumTypeBeneficiaire.FilterEnumDataSource = (AlteTra.Winforms.Controls.UbiJanusUIComboBox.FilterEnumDataSourceDelegate) null;
      this._CBEnumTypeBeneficiaire.Font = new Font("Tahoma", 9f);
      this._CBEnumTypeBeneficiaire.ForeColor = Color.FromArgb(77, 77, 77);
      uiComboBoxItem1.FormatStyle.Alpha = 0;
      uiComboBoxItem1.IsSeparator = false;
      uiComboBoxItem1.Text = "Société";
      uiComboBoxItem1.Value = (object) false;
      uiComboBoxItem2.FormatStyle.Alpha = 0;
      uiComboBoxItem2.IsSeparator = false;
      uiComboBoxItem2.Text = "Personne";
      uiComboBoxItem2.Value = (object) true;
      this._CBEnumTypeBeneficiaire.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[2]
      {
        uiComboBoxItem1,
        uiComboBoxItem2
      });
      this._CBEnumTypeBeneficiaire.Location = new Point(364, 6);
      this._CBEnumTypeBeneficiaire.Name = "_CBEnumTypeBeneficiaire";
      this._CBEnumTypeBeneficiaire.SelectedIndex = 0;
      this._CBEnumTypeBeneficiaire.Size = new Size(110, 22);
      this._CBEnumTypeBeneficiaire.TabIndex = 2;
      this._CBEnumTypeBeneficiaire.Text = "Société";
      this._CBEnumTypeBeneficiaire.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
      this._CBEnumTypeBeneficiaire.SelectedValueChanged += new EventHandler(this._CBEnumTypeBeneficiaire_SelectedValueChanged);
      this._CollapsiblePanelName.Dock = DockStyle.Top;
      this._CollapsiblePanelName.Location = new Point(1, 1);
      this._CollapsiblePanelName.Name = "_CollapsiblePanelName";
      this._CollapsiblePanelName.PnContenu.Controls.Add((Control) this._tbActivite);
      this._CollapsiblePanelName.PnContenu.Controls.Add((Control) this._lbActivite);
      this._CollapsiblePanelName.PnContenu.Controls.Add((Control) this._PanelRaisonSociale);
      this._CollapsiblePanelName.PnContenu.Controls.Add((Control) this._PanelNomPrenom);
      this._CollapsiblePanelName.PnContenu.Controls.Add((Control) this._CBEnumTypeBeneficiaire);
      this._CollapsiblePanelName.PnContenu.Controls.Add((Control) this._lbCode);
      this._CollapsiblePanelName.PnContenu.Controls.Add((Control) this._tbCode);
      this._CollapsiblePanelName.PnContenu.Controls.Add((Control) this._tbSiret);
      this._CollapsiblePanelName.PnContenu.Controls.Add((Control) this._lbSiret);
      this._CollapsiblePanelName.PnContenu.Dock = DockStyle.Fill;
      this._CollapsiblePanelName.PnContenu.Location = new Point(0, 30);
      this._CollapsiblePanelName.PnContenu.Name = "Contenu";
      this._CollapsiblePanelName.PnContenu.Size = new Size(510, 120);
      this._CollapsiblePanelName.Size = new Size(510, 150);
      this._CollapsiblePanelName.TabIndex = 0;
      this._CollapsiblePanelName.Titre = "Bénéficiaire";
      this._tbActivite.DataBindings.Add(new Binding("Text", (object) this.BindingSource, "Activite", true));
      this._tbActivite.Font = new Font("Tahoma", 9f);
      this._tbActivite.ForeColor = Color.FromArgb(77, 77, 77);
      this._tbActivite.Location = new Point(136, 62);
      this._tbActivite.Name = "_tbActivite";
      this._tbActivite.Size = new Size(338, 22);
      this._tbActivite.TabIndex = 6;
      this._tbActivite.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      this._lbActivite.Font = new Font("Tahoma", 9f);
      this._lbActivite.ForeColor = Color.FromArgb(77, 77, 77);
      this._lbActivite.Location = new Point(3, 67);
      this._lbActivite.Name = "_lbActivite";
      this._lbActivite.RightToLeft = RightToLeft.Yes;
      this._lbActivite.Size = new Size(127, 19);
      this._lbActivite.TabIndex = 5;
      this._lbActivite.Text = "Profession/qualité";
      this._PanelRaisonSociale.BackColor = Color.Transparent;
      this._PanelRaisonSociale.BorderColor = Color.Transparent;
      this._PanelRaisonSociale.Controls.Add((Control) this._lbRS);
      this._PanelRaisonSociale.Controls.Add((Control) this._tbRS);
      this._PanelRaisonSociale.Edge = 0;
      this._PanelRaisonSociale.Id = new Guid("00000000-0000-0000-0000-000000000000");
      this._PanelRaisonSociale.Image = (Image) null;
      this._PanelRaisonSociale.Location = new Point(28, 33);
      this._PanelRaisonSociale.Name = "_PanelRaisonSociale";
      this._PanelRaisonSociale.PanelAOuvrirFermer = (PaiePanel) null;
      this._PanelRaisonSociale.Selected = false;
      this._PanelRaisonSociale.Size = new Size(458, 27);
      this._PanelRaisonSociale.TabIndex = 3;
      this._PanelRaisonSociale.Titre = (string) null;
      this._lbRS.Font = new Font("Tahoma", 9f);
      this._lbRS.ForeColor = Color.FromArgb(77, 77, 77);
      this._lbRS.Location = new Point(-25, 6);
      this._lbRS.Name = "_lbRS";
      this._lbRS.RightToLeft = RightToLeft.Yes;
      this._lbRS.Size = new Size(127, 19);
      this._lbRS.TabIndex = 0;
      this._lbRS.Text = "Raison Sociale";
      this._tbRS.DataBindings.Add(new Binding("Text", (object) this.BindingSource, "RaisonSociale", true));
      this._tbRS.Font = new Font("Tahoma", 9f);
      this._tbRS.ForeColor = Color.FromArgb(77, 77, 77);
      this._tbRS.Location = new Point(108, 1);
      this._tbRS.Name = "_tbRS";
      this._tbRS.Size = new Size(338, 22);
      this._tbRS.TabIndex = 1;
      this._tbRS.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      this._PanelNomPrenom.BackColor = Color.Transparent;
      this._PanelNomPrenom.BorderColor = Color.Transparent;
      this._PanelNomPrenom.Controls.Add((Control) this._tbNom);
      this._PanelNomPrenom.Controls.Add((Control) this._lbPrenom);
      this._PanelNomPrenom.Controls.Add((Control) this._tbPrenom);
      this._PanelNomPrenom.Edge = 0;
      this._PanelNomPrenom.Id = new Guid("00000000-0000-0000-0000-000000000000");
      this._PanelNomPrenom.Image = (Image) null;
      this._PanelNomPrenom.Location = new Point(29, 34);
      this._PanelNomPrenom.Name = "_PanelNomPrenom";
      this._PanelNomPrenom.PanelAOuvrirFermer = (PaiePanel) null;
      this._PanelNomPrenom.Selected = false;
      this._PanelNomPrenom.Size = new Size(457, 24);
      this._PanelNomPrenom.TabIndex = 4;
      this._PanelNomPrenom.Titre = (string) null;
      this._tbNom.DataBindings.Add(new Binding("Text", (object) this.BindingSource, "Nom", true));
      this._tbNom.Font = new Font("Tahoma", 9f);
      this._tbNom.ForeColor = Color.FromArgb(77, 77, 77);
      this._tbNom.Location = new Point(108, 0);
      this._tbNom.Name = "_tbNom";
      this._tbNom.Size = new Size(163, 22);
      this._tbNom.TabIndex = 1;
      this._tbNom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      this._lbPrenom.Font = new Font("Tahoma", 9f);
      this._lbPrenom.ForeColor = Color.FromArgb(77, 77, 77);
      this._lbPrenom.Location = new Point(3, 5);
      this._lbPrenom.Name = "_lbPrenom";
      this._lbPrenom.RightToLeft = RightToLeft.Yes;
      this._lbPrenom.Size = new Size(101, 14);
      this._lbPrenom.TabIndex = 2;
      this._lbPrenom.Text = "Nom et Prénom";
      this._tbPrenom.DataBindings.Add(new Binding("Text", (object) this.BindingSource, "Prenom", true));
      this._tbPrenom.Font = new Font("Tahoma", 9f);
      this._tbPrenom.ForeColor = Color.FromArgb(77, 77, 77);
      this._tbPrenom.Location = new Point(286, 0);
      this._tbPrenom.Name = "_tbPrenom";
      this._tbPrenom.Size = new Size(159, 22);
      this._tbPrenom.TabIndex = 3;
      this._tbPrenom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      this._lbCode.Font = new Font("Tahoma", 9f);
      this._lbCode.ForeColor = Color.FromArgb(77, 77, 77);
      this._lbCode.Location = new Point(1, 11);
      this._lbCode.Name = "_lbCode";
      this._lbCode.RightToLeft = RightToLeft.Yes;
      this._lbCode.Size = new Size(130, 19);
      this._lbCode.TabIndex = 0;
      this._lbCode.Text = "Code";
      this._tbCode.DataBindings.Add(new Binding("Text", (object) this.BindingSource, "Code", true));
      this._tbCode.Font = new Font("Tahoma", 9f);
      this._tbCode.ForeColor = Color.FromArgb(77, 77, 77);
      this._tbCode.Location = new Point(136, 6);
      this._tbCode.Name = "_tbCode";
      this._tbCode.Size = new Size(98, 22);
      this._tbCode.TabIndex = 1;
      this._tbCode.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      this._tbSiret.DataBindings.Add(new Binding("Text", (object) this.BindingSource, "Siret", true));
      this._tbSiret.Font = new Font("Tahoma", 9f);
      this._tbSiret.ForeColor = Color.FromArgb(77, 77, 77);
      this._tbSiret.Location = new Point(136, 88);
      this._tbSiret.Name = "_tbSiret";
      this._tbSiret.Size = new Size(338, 22);
      this._tbSiret.TabIndex = 8;
      this._tbSiret.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      this._lbSiret.Font = new Font("Tahoma", 9f);
      this._lbSiret.ForeColor = Color.FromArgb(77, 77, 77);
      this._lbSiret.Location = new Point(-1, 93);
      this._lbSiret.Name = "_lbSiret";
      this._lbSiret.RightToLeft = RightToLeft.Yes;
      this._lbSiret.Size = new Size(131, 19);
      this._lbSiret.TabIndex = 7;
      this._lbSiret.Text = "Siret";
      this._CollapsiblePanelCoordonnees.Dock = DockStyle.Top;
      this._CollapsiblePanelCoordonnees.Location = new Point(1, 151);
      this._CollapsiblePanelCoordonnees.Name = "_CollapsiblePanelCoordonnees";
      this._CollapsiblePanelCoordonnees.PnContenu.Controls.Add((Control) this._beneficiaireDADSUAdresse);
      this._CollapsiblePanelCoordonnees.PnContenu.Dock = DockStyle.Fill;
      this._CollapsiblePanelCoordonnees.PnContenu.Location = new Point(0, 30);
      this._CollapsiblePanelCoordonnees.PnContenu.Name = "Contenu";
      this._CollapsiblePanelCoordonnees.PnContenu.Size = new Size(510, 147);
      this._CollapsiblePanelCoordonnees.Size = new Size(510, 200);
      this._CollapsiblePanelCoordonnees.TabIndex = 1;
      this._CollapsiblePanelCoordonnees.Titre = "Coordonnées";
      this._beneficiaireDADSUAdresse.Dock = DockStyle.Fill;
      this._beneficiaireDADSUAdresse.Location = new Point(0, 0);
      this._beneficiaireDADSUAdresse.Name = "_beneficiaireDADSUAdresse";
      this._beneficiaireDADSUAdresse.Size = new Size(510, 147);
      this._beneficiaireDADSUAdresse.TabIndex = 0;
      this._CollapsiblePanelMisc.Dock = DockStyle.Top;
      this._CollapsiblePanelMisc.Location = new Point(1, 328);
      this._CollapsiblePanelMisc.Name = "_CollapsiblePanelMisc";
      this._CollapsiblePanelMisc.PnContenu.Controls.Add((Control) this._CBRetenue);
      this._CollapsiblePanelMisc.PnContenu.Controls.Add((Control) this._lbRetenueSource);
      this._CollapsiblePanelMisc.PnContenu.Dock = DockStyle.Fill;
      this._CollapsiblePanelMisc.PnContenu.Location = new Point(0, 30);
      this._CollapsiblePanelMisc.PnContenu.Name = "Contenu";
      this._CollapsiblePanelMisc.PnContenu.Size = new Size(510, 56);
      this._CollapsiblePanelMisc.Size = new Size(510, 86);
      this._CollapsiblePanelMisc.TabIndex = 2;
      this._CollapsiblePanelMisc.Titre = "Renseignements";
      this._CBRetenue.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
      this._CBRetenue.DataBindings.Add(new Binding("SelectedValue", (object) this.BindingSource, "CodeRetenueSource", true));
      this._CBRetenue.EnumDatasource = (Type) null;
      this._CBRetenue.FilterEnumDataSource = (AlteTra.Winforms.Controls.UbiJanusUIComboBox.FilterEnumDataSourceDelegate) null;
      this._CBRetenue.Font = new Font("Tahoma", 9f);
      this._CBRetenue.ForeColor = Color.FromArgb(77, 77, 77);
      this._CBRetenue.Location = new Point(136, 12);
      this._CBRetenue.Name = "_CBRetenue";
      this._CBRetenue.Size = new Size(228, 22);
      this._CBRetenue.TabIndex = 10;
      this._CBRetenue.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
      this._lbRetenueSource.Font = new Font("Tahoma", 9f);
      this._lbRetenueSource.ForeColor = Color.FromArgb(77, 77, 77);
      this._lbRetenueSource.Location = new Point(11, 17);
      this._lbRetenueSource.Name = "_lbRetenueSource";
      this._lbRetenueSource.RightToLeft = RightToLeft.Yes;
      this._lbRetenueSource.Size = new Size(119, 22);
      this._lbRetenueSource.TabIndex = 9;
      this._lbRetenueSource.Text = "Retenue à la source";
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.ClientSize = new Size(533, 550);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (BeneficiaireDADSU);
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Bénéficiaire";
      this.PnFicheContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.BindingSource).EndInit();
      this.PnContenu.ResumeLayout(false);
      this._CollapsiblePanelName.PnContenu.ResumeLayout(false);
      this._CollapsiblePanelName.PnContenu.PerformLayout();
      this._CollapsiblePanelName.ResumeLayout(false);
      this._PanelRaisonSociale.ResumeLayout(false);
      this._PanelRaisonSociale.PerformLayout();
      this._PanelNomPrenom.ResumeLayout(false);
      this._PanelNomPrenom.PerformLayout();
      this._CollapsiblePanelCoordonnees.PnContenu.ResumeLayout(false);
      this._CollapsiblePanelCoordonnees.ResumeLayout(false);
      this._CollapsiblePanelMisc.PnContenu.ResumeLayout(false);
      this._CollapsiblePanelMisc.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion Code généré
  }
}
