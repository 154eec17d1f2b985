using AlteTra.Report.BindingObjects;
namespace AlteTra.Desktop.Forms.MSA.Pages
{
  partial class ParametrageMSA_Declaration
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Code généré par le Concepteur de composants

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Janus.Windows.GridEX.GridEXLayout _cbEmetteur_ListeEtablissements_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParametrageMSA_Declaration));
      this._pnEmetteur = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
      this._tbEmetteurRaisonSociale = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
      this._cbEmetteur_ListeEtablissements = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
      this._coordonneesEmetteur = new AlteTra.Desktop.Forms.DADSU.Tools.DADSUCoordonnees_Visu();
      this._lbEmetteur = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
      this._rbEmetteur_AutreEtablissement = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
      this._rbEmetteur_EtablissementPrincipal = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
      this._linkParametrageDeclarant = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
      this._linkParametrageResultat = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
      this.PanelContenuFiche.SuspendLayout();
      this._pnEmetteur.PnContenu.SuspendLayout();
      this._pnEmetteur.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._cbEmetteur_ListeEtablissements)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._linkParametrageDeclarant)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._linkParametrageResultat)).BeginInit();
      this.SuspendLayout();
      // 
      // BindingSource
      // 
      this.BindingSource.DataSource = typeof(ParametrageMSAEmetteurBindingObject);
      this.BindingSource.DataSourceType = typeof(ParametrageMSAEmetteurBindingObject);
      // 
      // PnTools
      // 
      this.PnTools.Size = new System.Drawing.Size(730, 29);
      // 
      // PanelContenuFiche
      // 
      this.PanelContenuFiche.Controls.Add(this._pnEmetteur);
      this.PanelContenuFiche.Size = new System.Drawing.Size(730, 440);
      // 
      // PnPages
      // 
      this.PnPages.Size = new System.Drawing.Size(730, 0);
      // 
      // _pnEmetteur
      // 
      this._pnEmetteur.Dock = System.Windows.Forms.DockStyle.Top;
      this._pnEmetteur.Location = new System.Drawing.Point(0, 0);
      this._pnEmetteur.Name = "_pnEmetteur";
      // 
      // _pnEmetteur.Contenu
      // 
      this._pnEmetteur.PnContenu.Controls.Add(this._tbEmetteurRaisonSociale);
      this._pnEmetteur.PnContenu.Controls.Add(this._coordonneesEmetteur);
      this._pnEmetteur.PnContenu.Controls.Add(this._lbEmetteur);
      this._pnEmetteur.PnContenu.Controls.Add(this._cbEmetteur_ListeEtablissements);
      this._pnEmetteur.PnContenu.Controls.Add(this._rbEmetteur_AutreEtablissement);
      this._pnEmetteur.PnContenu.Controls.Add(this._rbEmetteur_EtablissementPrincipal);
      this._pnEmetteur.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
      this._pnEmetteur.PnContenu.Location = new System.Drawing.Point(0, 30);
      this._pnEmetteur.PnContenu.Name = "Contenu";
      this._pnEmetteur.PnContenu.Size = new System.Drawing.Size(730, 150);
      this._pnEmetteur.Size = new System.Drawing.Size(730, 180);
      this._pnEmetteur.TabIndex = 0;
      this._pnEmetteur.Titre = "Emetteur";
      // 
      // _tbEmetteurRaisonSociale
      // 
      this._tbEmetteurRaisonSociale.CbAssocie = this._cbEmetteur_ListeEtablissements;
      this._tbEmetteurRaisonSociale.Font = new System.Drawing.Font("Tahoma", 9F);
      this._tbEmetteurRaisonSociale.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this._tbEmetteurRaisonSociale.Location = new System.Drawing.Point(150, 77);
      this._tbEmetteurRaisonSociale.Name = "_tbEmetteurRaisonSociale";
      this._tbEmetteurRaisonSociale.ProprieteAssociee = "RaisonSociale";
      this._tbEmetteurRaisonSociale.Size = new System.Drawing.Size(281, 22);
      this._tbEmetteurRaisonSociale.TabIndex = 13;
      this._tbEmetteurRaisonSociale.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
      // 
      // _cbEmetteur_ListeEtablissements
      // 
      this._cbEmetteur_ListeEtablissements.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
      this._cbEmetteur_ListeEtablissements.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
      this._cbEmetteur_ListeEtablissements.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdEtablissementFixe", true));
      this._cbEmetteur_ListeEtablissements.DataSourceExterne = null;
      _cbEmetteur_ListeEtablissements_DesignTimeLayout.LayoutString = resources.GetString("_cbEmetteur_ListeEtablissements_DesignTimeLayout.LayoutString");
      this._cbEmetteur_ListeEtablissements.DesignTimeLayout = _cbEmetteur_ListeEtablissements_DesignTimeLayout;
      this._cbEmetteur_ListeEtablissements.DisplayMember = "Label";
      this._cbEmetteur_ListeEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
      this._cbEmetteur_ListeEtablissements.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
      this._cbEmetteur_ListeEtablissements.Location = new System.Drawing.Point(64, 77);
      this._cbEmetteur_ListeEtablissements.Name = "_cbEmetteur_ListeEtablissements";
      this._cbEmetteur_ListeEtablissements.SelectedIndex = -1;
      this._cbEmetteur_ListeEtablissements.SelectedItem = null;
      this._cbEmetteur_ListeEtablissements.SelectInDataSource = true;
      this._cbEmetteur_ListeEtablissements.Size = new System.Drawing.Size(83, 22);
      this._cbEmetteur_ListeEtablissements.TabIndex = 9;
      this._cbEmetteur_ListeEtablissements.ValueMember = "InstanceId";
      this._cbEmetteur_ListeEtablissements.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
      this._cbEmetteur_ListeEtablissements.ValueChanged += new System.EventHandler(this._cbEmetteur_ListeEtablissements_ValueChanged);
      // 
      // _coordonneesEmetteur
      // 
      this._coordonneesEmetteur.Location = new System.Drawing.Point(440, 3);
      this._coordonneesEmetteur.Name = "_coordonneesEmetteur";
      this._coordonneesEmetteur.Size = new System.Drawing.Size(281, 144);
      this._coordonneesEmetteur.TabIndex = 12;
      // 
      // _lbEmetteur
      // 
      this._lbEmetteur.AutoEllipsis = true;
      this._lbEmetteur.AutoSize = true;
      this._lbEmetteur.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
      this._lbEmetteur.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbEmetteur.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
      this._lbEmetteur.Location = new System.Drawing.Point(17, 8);
      this._lbEmetteur.Name = "_lbEmetteur";
      this._lbEmetteur.Size = new System.Drawing.Size(161, 14);
      this._lbEmetteur.TabIndex = 11;
      this._lbEmetteur.Text = "Qui envoie les déclarations ?";
      // 
      // _rbEmetteur_AutreEtablissement
      // 
      this._rbEmetteur_AutreEtablissement.AutoSize = true;
      this._rbEmetteur_AutreEtablissement.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "UI_PrendreEtablissementFixe", true));
      this._rbEmetteur_AutreEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
      this._rbEmetteur_AutreEtablissement.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
      this._rbEmetteur_AutreEtablissement.Location = new System.Drawing.Point(47, 57);
      this._rbEmetteur_AutreEtablissement.Name = "_rbEmetteur_AutreEtablissement";
      this._rbEmetteur_AutreEtablissement.Size = new System.Drawing.Size(160, 18);
      this._rbEmetteur_AutreEtablissement.TabIndex = 8;
      this._rbEmetteur_AutreEtablissement.TabStop = true;
      this._rbEmetteur_AutreEtablissement.Text = "Un autre établissement :";
      this._rbEmetteur_AutreEtablissement.UseVisualStyleBackColor = true;
      this._rbEmetteur_AutreEtablissement.CheckedChanged += new System.EventHandler(this._rbEmetteur_AutreEtablissement_CheckedChanged);
      // 
      // _rbEmetteur_EtablissementPrincipal
      // 
      this._rbEmetteur_EtablissementPrincipal.AutoSize = true;
      this._rbEmetteur_EtablissementPrincipal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "PrendreEtablissementPrincipal", true));
      this._rbEmetteur_EtablissementPrincipal.Font = new System.Drawing.Font("Tahoma", 9F);
      this._rbEmetteur_EtablissementPrincipal.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
      this._rbEmetteur_EtablissementPrincipal.Location = new System.Drawing.Point(47, 31);
      this._rbEmetteur_EtablissementPrincipal.Name = "_rbEmetteur_EtablissementPrincipal";
      this._rbEmetteur_EtablissementPrincipal.Size = new System.Drawing.Size(156, 18);
      this._rbEmetteur_EtablissementPrincipal.TabIndex = 6;
      this._rbEmetteur_EtablissementPrincipal.TabStop = true;
      this._rbEmetteur_EtablissementPrincipal.Text = "L'établissement principal";
      this._rbEmetteur_EtablissementPrincipal.UseVisualStyleBackColor = true;
      this._rbEmetteur_EtablissementPrincipal.CheckedChanged += new System.EventHandler(this._rbEmetteur_EtablissementPrincipal_CheckedChanged);
      // 
      // _linkParametrageDeclarant
      // 
      this._linkParametrageDeclarant.AllowNew = true;
      this._linkParametrageDeclarant.DataSource = typeof(ParametrageDADSUDeclarantBindingObject);
      this._linkParametrageDeclarant.DataSourceType = typeof(ParametrageDADSUDeclarantBindingObject);
      this._linkParametrageDeclarant.ParentContainer = this;
      // 
      // _linkParametrageResultat
      // 
      this._linkParametrageResultat.AllowNew = true;
      this._linkParametrageResultat.DataSource = typeof(ParametrageDADSUResultatBindingObject);
      this._linkParametrageResultat.DataSourceType = typeof(ParametrageDADSUResultatBindingObject);
      this._linkParametrageResultat.ParentContainer = this;
      // 
      // ParametrageMSA_Declaration
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "ParametrageMSA_Declaration";
      this.Size = new System.Drawing.Size(730, 498);
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
      this.PanelContenuFiche.ResumeLayout(false);
      this._pnEmetteur.PnContenu.ResumeLayout(false);
      this._pnEmetteur.PnContenu.PerformLayout();
      this._pnEmetteur.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._cbEmetteur_ListeEtablissements)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._linkParametrageDeclarant)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._linkParametrageResultat)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pnEmetteur;
    private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEmetteur;
    private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbEmetteur_ListeEtablissements;
    private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbEmetteur_AutreEtablissement;
    private AlteTra.Desktop.Forms.Tools.PaieRadioButton _rbEmetteur_EtablissementPrincipal;
    private AlteTra.Desktop.Forms.DADSU.Tools.DADSUCoordonnees_Visu _coordonneesEmetteur;
    private Valdera.Winforms.Binding.UbiBindingSource _linkParametrageDeclarant;
    private Valdera.Winforms.Binding.UbiBindingSource _linkParametrageResultat;
    private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbEmetteurRaisonSociale;
  }
}
