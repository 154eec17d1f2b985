using AlteTra.Report.BindingObjects;
namespace AlteTra.Desktop.Forms.Dossier.Pages
{
	partial class FicheSalarie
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

		#region Code généré par le Concepteur Windows Form

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout _cbNationalite_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheSalarie));
			Janus.Windows.GridEX.GridEXLayout _cbPaysNaissance_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbStatutConventionnel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbCodeEtablissement_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbPays_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.PageIdentite = new System.Windows.Forms.TabPage();
			this.panelPageIdentite = new Tools.PaiePanel();
			this.panelNaissance = new Tools.PaiePanel();
			this._tbNationaliteLibelle = new Tools.PaieTextBox();
			this._cbNationalite = new Tools.PaieCBListe();
			this._tbDepartementNaissance = new Tools.PaieTextBox();
			this._lbDepartementNaissance = new Tools.PaieLabel();
			this._tbCommuneNaissance = new Tools.PaieTextBox();
			this._lbCommuneNaissance = new Tools.PaieLabel();
			this._btAideNoSS = new Tools.PaieButton();
			this._tbPaysNaissanceLibelle = new Tools.PaieTextBox();
			this._cbPaysNaissance = new Tools.PaieCBListe();
			this._tbNoSS = new Tools.PaieTextBox();
			this._lbNoSS = new Tools.PaieLabel();
			this._dtDateNaissance = new Tools.PaieCBDate();
			this.panelLeftNaissance = new Tools.PaiePanel();
			this._lbNationalite = new Tools.PaieLabel();
			this._lbPaysNaissance = new Tools.PaieLabel();
			this._lbDateNaissance = new Tools.PaieLabel();
			this.panelNaissanceTitre = new Tools.PaiePanel();
			this.panelEtatCivil = new Tools.PaiePanel();
			this._tbSurnom = new Tools.PaieTextBox();
			this._lbSurnom = new Tools.PaieLabel();
			this._tbNomJeuneFille = new Tools.PaieTextBox();
			this._lbNomJeuneFille = new Tools.PaieLabel();
			this._tbCode = new Tools.PaieTextBox();
			this._lbCode = new Tools.PaieLabel();
			this._tbNom = new Tools.PaieTextBox();
			this._lbNom = new Tools.PaieLabel();
			this._tbPrenom = new Tools.PaieTextBox();
			this._lbPrenom = new Tools.PaieLabel();
			this._cbCivilite = new Tools.PaieCBEnum();
			this._lbCivilite = new Tools.PaieLabel();
			this.panelLeftEtatCivil = new Tools.PaiePanel();
			this.panelEtatCivilTitre = new Tools.PaiePanel();
			this.panelPageIdentiteTitre = new Tools.PaiePanel();
			this._linkedSalarieAdresseBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			this._linkedSalariePosteBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			this.PageEmploi = new System.Windows.Forms.TabPage();
			this.panelPageEmploi = new Tools.PaiePanel();
			this.panelContrat = new Tools.PaiePanel();
			this._tbStatutConventionnelLibelle = new Tools.PaieTextBox();
			this._cbStatutConventionnel = new Tools.PaieCBListe();
			this._tbSalaireMensuel = new Tools.PaieTextBox();
			this._lbSalaireMensuel = new Tools.PaieLabel();
			this.panelLeftContrat = new Tools.PaiePanel();
			this._lbStatutConventionnel = new Tools.PaieLabel();
			this.panelContratTitre = new Tools.PaiePanel();
			this.panelGeneral = new Tools.PaiePanel();
			this._ckEnSommeil = new Tools.PaieCheckBox();
			this._cbCodeEtablissement = new Tools.PaieCBListe();
			this._tbEtablissementRaisonSociale = new Tools.PaieTextBox();
			this._dtDateEmbauche = new Tools.PaieCBDate();
			this.panelLeftGeneral = new Tools.PaiePanel();
			this._lbDateEmbauche = new Tools.PaieLabel();
			this._lbCodeEtablissement = new Tools.PaieLabel();
			this.panelGeneralTitre = new Tools.PaiePanel();
			this.panelPageEmploiTitre = new Tools.PaiePanel();
			this.PageHistoriques = new System.Windows.Forms.TabPage();
			this.panelPageHistoriques = new Tools.PaiePanel();
			this.tvHistoriques = new System.Windows.Forms.TreeView();
			this.panelPageHistoriquesTitre = new Tools.PaiePanel();
			this.PageCoordonnees = new System.Windows.Forms.TabPage();
			this.paiePanel3 = new Tools.PaiePanel();
			this.paiePanel7 = new Tools.PaiePanel();
			this._tbCleRIB = new Tools.PaieTextBox();
			this._linkedSalarieBanquePrincipaleBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			this._tbNoCompte = new Tools.PaieTextBox();
			this._tbCodeGuichet = new Tools.PaieTextBox();
			this._tbCodeBanque = new Tools.PaieTextBox();
			this._tbTitulaire = new Tools.PaieTextBox();
			this._lbTitulaire = new Tools.PaieLabel();
			this._tbBanque = new Tools.PaieTextBox();
			this.paiePanel8 = new Tools.PaiePanel();
			this._lbCleRIB = new Tools.PaieLabel();
			this._lbNoCompte = new Tools.PaieLabel();
			this._lbCodeGuichet = new Tools.PaieLabel();
			this._lbCodeBanque = new Tools.PaieLabel();
			this._lbBanque = new Tools.PaieLabel();
			this.paiePanel1 = new Tools.PaiePanel();
			this.paiePanel4 = new Tools.PaiePanel();
			this._tbTelephone2 = new Tools.PaieTextBox();
			this._tbTelephone1 = new Tools.PaieTextBox();
			this._tbEmail = new Tools.PaieTextBox();
			this._tbPaysLibelle = new Tools.PaieTextBox();
			this._cbPays = new Tools.PaieCBListe();
			this._tbVille = new Tools.PaieTextBox();
			this._tbCodePostal = new Tools.PaieTextBox();
			this._tbComplement = new Tools.PaieTextBox();
			this._lbComplement = new Tools.PaieLabel();
			this._tbNumeroVoie = new Tools.PaieTextBox();
			this._lbNumeroVoie = new Tools.PaieLabel();
			this.paiePanel5 = new Tools.PaiePanel();
			this._lbTelephone2 = new Tools.PaieLabel();
			this._lbTelephone1 = new Tools.PaieLabel();
			this._lbEmail = new Tools.PaieLabel();
			this._lbPays = new Tools.PaieLabel();
			this._lbCodePostalVille = new Tools.PaieLabel();
			this.paiePanel6 = new Tools.PaiePanel();
			this.paiePanel2 = new Tools.PaiePanel();
			((System.ComponentModel.ISupportInitialize)(this.FicheBindingSource)).BeginInit();
			this.Pages.SuspendLayout();
			this.PageIdentite.SuspendLayout();
			this.panelPageIdentite.SuspendLayout();
			this.panelNaissance.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbNationalite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbPaysNaissance)).BeginInit();
			this.panelLeftNaissance.SuspendLayout();
			this.panelEtatCivil.SuspendLayout();
			this.panelLeftEtatCivil.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._linkedSalarieAdresseBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._linkedSalariePosteBindingSource)).BeginInit();
			this.PageEmploi.SuspendLayout();
			this.panelPageEmploi.SuspendLayout();
			this.panelContrat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbStatutConventionnel)).BeginInit();
			this.panelLeftContrat.SuspendLayout();
			this.panelGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbCodeEtablissement)).BeginInit();
			this.panelLeftGeneral.SuspendLayout();
			this.PageHistoriques.SuspendLayout();
			this.panelPageHistoriques.SuspendLayout();
			this.PageCoordonnees.SuspendLayout();
			this.paiePanel3.SuspendLayout();
			this.paiePanel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._linkedSalarieBanquePrincipaleBindingSource)).BeginInit();
			this.paiePanel8.SuspendLayout();
			this.paiePanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbPays)).BeginInit();
			this.paiePanel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// FicheBindingSource
			// 
			this.FicheBindingSource.DataSource = typeof(SalarieBindingObject);
			this.FicheBindingSource.DataSourceType = typeof(SalarieBindingObject);
			this.FicheBindingSource.CurrentChanged += new System.EventHandler(this.FicheBindingSource_CurrentChanged);
			// 
			// panelContenu
			// 
			this.panelContenu.Size = new System.Drawing.Size(747, 572);
			// 
			// Pages
			// 
			this.Pages.Controls.Add(this.PageIdentite);
			this.Pages.Controls.Add(this.PageCoordonnees);
			this.Pages.Controls.Add(this.PageEmploi);
			this.Pages.Controls.Add(this.PageHistoriques);
			this.Pages.Size = new System.Drawing.Size(567, 572);
			// 
			// PageIdentite
			// 
			this.PageIdentite.Controls.Add(this.panelPageIdentite);
			this.PageIdentite.Location = new System.Drawing.Point(4, 5);
			this.PageIdentite.Name = "PageIdentite";
			this.PageIdentite.Padding = new System.Windows.Forms.Padding(3);
			this.PageIdentite.Size = new System.Drawing.Size(559, 563);
			this.PageIdentite.TabIndex = 0;
			this.PageIdentite.Text = "Identité";
			this.PageIdentite.UseVisualStyleBackColor = true;
			// 
			// panelPageIdentite
			// 
			this.panelPageIdentite.BackColor = System.Drawing.Color.White;
			this.panelPageIdentite.BorderColor = System.Drawing.Color.Transparent;
			this.panelPageIdentite.Controls.Add(this.panelNaissance);
			this.panelPageIdentite.Controls.Add(this.panelNaissanceTitre);
			this.panelPageIdentite.Controls.Add(this.panelEtatCivil);
			this.panelPageIdentite.Controls.Add(this.panelEtatCivilTitre);
			this.panelPageIdentite.Controls.Add(this.panelPageIdentiteTitre);
			this.panelPageIdentite.CustomStyle = Tools.PaiePanel.PaieStyle.PageFiche;
			this.panelPageIdentite.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPageIdentite.Edge = 0;
			this.panelPageIdentite.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelPageIdentite.Image = null;
			this.panelPageIdentite.Location = new System.Drawing.Point(3, 3);
			this.panelPageIdentite.Margin = new System.Windows.Forms.Padding(0);
			this.panelPageIdentite.Name = "panelPageIdentite";
			this.panelPageIdentite.PanelAOuvrirFermer = null;
			this.panelPageIdentite.Selected = false;
			this.panelPageIdentite.Size = new System.Drawing.Size(553, 557);
			this.panelPageIdentite.TabIndex = 1;
			this.panelPageIdentite.Titre = null;
			// 
			// panelNaissance
			// 
			this.panelNaissance.BackColor = System.Drawing.Color.Transparent;
			this.panelNaissance.BorderColor = System.Drawing.Color.Transparent;
			this.panelNaissance.Controls.Add(this._tbNationaliteLibelle);
			this.panelNaissance.Controls.Add(this._cbNationalite);
			this.panelNaissance.Controls.Add(this._tbDepartementNaissance);
			this.panelNaissance.Controls.Add(this._tbCommuneNaissance);
			this.panelNaissance.Controls.Add(this._btAideNoSS);
			this.panelNaissance.Controls.Add(this._tbPaysNaissanceLibelle);
			this.panelNaissance.Controls.Add(this._cbPaysNaissance);
			this.panelNaissance.Controls.Add(this._tbNoSS);
			this.panelNaissance.Controls.Add(this._dtDateNaissance);
			this.panelNaissance.Controls.Add(this.panelLeftNaissance);
			this.panelNaissance.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelNaissance.Edge = 0;
			this.panelNaissance.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelNaissance.Image = null;
			this.panelNaissance.Location = new System.Drawing.Point(0, 287);
			this.panelNaissance.Name = "panelNaissance";
			this.panelNaissance.PanelAOuvrirFermer = null;
			this.panelNaissance.Selected = false;
			this.panelNaissance.Size = new System.Drawing.Size(553, 303);
			this.panelNaissance.TabIndex = 48;
			this.panelNaissance.Titre = null;
			// 
			// _tbNationaliteLibelle
			// 
			this._tbNationaliteLibelle.CbAssocie = this._cbNationalite;
			this._tbNationaliteLibelle.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbNationaliteLibelle.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbNationaliteLibelle.Location = new System.Drawing.Point(270, 134);
			this._tbNationaliteLibelle.Name = "_tbNationaliteLibelle";
			this._tbNationaliteLibelle.ProprieteAssociee = "Libelle";
			this._tbNationaliteLibelle.ReadOnly = true;
			this._tbNationaliteLibelle.Size = new System.Drawing.Size(270, 20);
			this._tbNationaliteLibelle.TabIndex = 64;
			this._tbNationaliteLibelle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbNationalite
			// 
			this._cbNationalite.Classe = Tools.PaieCBListe.ClasseType.Pays;
			this._cbNationalite.CustomStyle = Tools.PaieCBListe.PaieStyle.None;
			this._cbNationalite.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.FicheBindingSource, "IdPaysNationalite", true));
			_cbNationalite_DesignTimeLayout.LayoutString = resources.GetString("_cbNationalite_DesignTimeLayout.LayoutString");
			this._cbNationalite.DesignTimeLayout = _cbNationalite_DesignTimeLayout;
			this._cbNationalite.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbNationalite.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._cbNationalite.Location = new System.Drawing.Point(164, 135);
			this._cbNationalite.Name = "_cbNationalite";
			this._cbNationalite.SelectedIndex = -1;
			this._cbNationalite.SelectedItem = null;
			this._cbNationalite.Size = new System.Drawing.Size(100, 22);
			this._cbNationalite.TabIndex = 63;
			this._cbNationalite.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbDepartementNaissance
			// 
			this._tbDepartementNaissance.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "DepartementNaissance", true));
			this._tbDepartementNaissance.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbDepartementNaissance.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbDepartementNaissance.Label = this._lbDepartementNaissance;
			this._tbDepartementNaissance.Location = new System.Drawing.Point(164, 59);
			this._tbDepartementNaissance.Name = "_tbDepartementNaissance";
			this._tbDepartementNaissance.Size = new System.Drawing.Size(100, 20);
			this._tbDepartementNaissance.TabIndex = 62;
			this._tbDepartementNaissance.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbDepartementNaissance
			// 
			this._lbDepartementNaissance.AutoSize = true;
			this._lbDepartementNaissance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbDepartementNaissance.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbDepartementNaissance.Location = new System.Drawing.Point(15, 59);
			this._lbDepartementNaissance.Name = "_lbDepartementNaissance";
			this._lbDepartementNaissance.Size = new System.Drawing.Size(79, 13);
			this._lbDepartementNaissance.TabIndex = 60;
			this._lbDepartementNaissance.Text = "Département";
			// 
			// _tbCommuneNaissance
			// 
			this._tbCommuneNaissance.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "CommuneNaissance", true));
			this._tbCommuneNaissance.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbCommuneNaissance.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbCommuneNaissance.Label = this._lbCommuneNaissance;
			this._tbCommuneNaissance.Location = new System.Drawing.Point(164, 33);
			this._tbCommuneNaissance.Name = "_tbCommuneNaissance";
			this._tbCommuneNaissance.Size = new System.Drawing.Size(376, 20);
			this._tbCommuneNaissance.TabIndex = 61;
			this._tbCommuneNaissance.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbCommuneNaissance
			// 
			this._lbCommuneNaissance.AutoSize = true;
			this._lbCommuneNaissance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbCommuneNaissance.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbCommuneNaissance.Location = new System.Drawing.Point(15, 32);
			this._lbCommuneNaissance.Name = "_lbCommuneNaissance";
			this._lbCommuneNaissance.Size = new System.Drawing.Size(61, 13);
			this._lbCommuneNaissance.TabIndex = 59;
			this._lbCommuneNaissance.Text = "Commune";
			// 
			// _btAideNoSS
			// 
			this._btAideNoSS.Action = AlteTra.Winforms.Controls.UbiUIRulesHelper.UIAction.Help;
			this._btAideNoSS.ActionBindingSource = this.FicheBindingSource;
			this._btAideNoSS.AutoSize = true;
			this._btAideNoSS.CustomStyle = Tools.PaieButton.PaieStyle.Image;
			this._btAideNoSS.Image = ((System.Drawing.Image)(resources.GetObject("_btAideNoSS.Image")));
			this._btAideNoSS.Location = new System.Drawing.Point(326, 108);
			this._btAideNoSS.Name = "_btAideNoSS";
			this._btAideNoSS.NomZone = "Numéro de sécurité sociale";
			this._btAideNoSS.SetNumeroRubrique(AlteTra.CalculsDADSU.Main.DADSUVersion.CurrentCahierVersion.ToString(), "S30.G01.00.001");
			this._btAideNoSS.Size = new System.Drawing.Size(28, 26);
			this._btAideNoSS.TabIndex = 60;
			// 
			// _tbPaysNaissanceLibelle
			// 
			this._tbPaysNaissanceLibelle.CbAssocie = this._cbPaysNaissance;
			this._tbPaysNaissanceLibelle.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbPaysNaissanceLibelle.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbPaysNaissanceLibelle.Location = new System.Drawing.Point(270, 85);
			this._tbPaysNaissanceLibelle.Name = "_tbPaysNaissanceLibelle";
			this._tbPaysNaissanceLibelle.ProprieteAssociee = "Libelle";
			this._tbPaysNaissanceLibelle.ReadOnly = true;
			this._tbPaysNaissanceLibelle.Size = new System.Drawing.Size(270, 20);
			this._tbPaysNaissanceLibelle.TabIndex = 59;
			this._tbPaysNaissanceLibelle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbPaysNaissance
			// 
			this._cbPaysNaissance.Classe = Tools.PaieCBListe.ClasseType.Pays;
			this._cbPaysNaissance.CustomStyle = Tools.PaieCBListe.PaieStyle.None;
			this._cbPaysNaissance.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.FicheBindingSource, "IdPaysNaissance", true));
			_cbPaysNaissance_DesignTimeLayout.LayoutString = resources.GetString("_cbPaysNaissance_DesignTimeLayout.LayoutString");
			this._cbPaysNaissance.DesignTimeLayout = _cbPaysNaissance_DesignTimeLayout;
			this._cbPaysNaissance.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbPaysNaissance.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._cbPaysNaissance.Location = new System.Drawing.Point(164, 85);
			this._cbPaysNaissance.Name = "_cbPaysNaissance";
			this._cbPaysNaissance.SelectedIndex = -1;
			this._cbPaysNaissance.SelectedItem = null;
			this._cbPaysNaissance.Size = new System.Drawing.Size(100, 22);
			this._cbPaysNaissance.TabIndex = 58;
			this._cbPaysNaissance.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbNoSS
			// 
			this._tbNoSS.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "NoSS", true));
			this._tbNoSS.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbNoSS.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbNoSS.Label = this._lbNoSS;
			this._tbNoSS.Location = new System.Drawing.Point(164, 110);
			this._tbNoSS.Name = "_tbNoSS";
			this._tbNoSS.Size = new System.Drawing.Size(155, 20);
			this._tbNoSS.TabIndex = 57;
			this._tbNoSS.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbNoSS
			// 
			this._lbNoSS.AutoSize = true;
			this._lbNoSS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbNoSS.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbNoSS.Location = new System.Drawing.Point(16, 108);
			this._lbNoSS.Name = "_lbNoSS";
			this._lbNoSS.Size = new System.Drawing.Size(41, 13);
			this._lbNoSS.TabIndex = 57;
			this._lbNoSS.Text = "N° SS";
			// 
			// _dtDateNaissance
			// 
			this._dtDateNaissance.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this.FicheBindingSource, "DateNaissance", true));
			this._dtDateNaissance.DropDownCalendar.FirstMonth = new System.DateTime(2007, 8, 1, 0, 0, 0, 0);
			this._dtDateNaissance.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._dtDateNaissance.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._dtDateNaissance.Location = new System.Drawing.Point(164, 7);
			this._dtDateNaissance.Name = "_dtDateNaissance";
			this._dtDateNaissance.Nullable = true;
			this._dtDateNaissance.Size = new System.Drawing.Size(103, 20);
			this._dtDateNaissance.TabIndex = 56;
			this._dtDateNaissance.TodayButtonText = "Aujourd'hui";
			this._dtDateNaissance.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// panelLeftNaissance
			// 
			this.panelLeftNaissance.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
			this.panelLeftNaissance.BorderColor = System.Drawing.Color.Transparent;
			this.panelLeftNaissance.Controls.Add(this._lbNationalite);
			this.panelLeftNaissance.Controls.Add(this._lbDepartementNaissance);
			this.panelLeftNaissance.Controls.Add(this._lbCommuneNaissance);
			this.panelLeftNaissance.Controls.Add(this._lbPaysNaissance);
			this.panelLeftNaissance.Controls.Add(this._lbNoSS);
			this.panelLeftNaissance.Controls.Add(this._lbDateNaissance);
			this.panelLeftNaissance.CustomStyle = Tools.PaiePanel.PaieStyle.Labels;
			this.panelLeftNaissance.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeftNaissance.Edge = 0;
			this.panelLeftNaissance.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelLeftNaissance.Image = null;
			this.panelLeftNaissance.Location = new System.Drawing.Point(0, 0);
			this.panelLeftNaissance.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.panelLeftNaissance.Name = "panelLeftNaissance";
			this.panelLeftNaissance.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
			this.panelLeftNaissance.PanelAOuvrirFermer = null;
			this.panelLeftNaissance.Selected = false;
			this.panelLeftNaissance.Size = new System.Drawing.Size(159, 303);
			this.panelLeftNaissance.TabIndex = 0;
			this.panelLeftNaissance.Titre = null;
			// 
			// _lbNationalite
			// 
			this._lbNationalite.AutoSize = true;
			this._lbNationalite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbNationalite.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbNationalite.Location = new System.Drawing.Point(16, 135);
			this._lbNationalite.Name = "_lbNationalite";
			this._lbNationalite.Size = new System.Drawing.Size(68, 13);
			this._lbNationalite.TabIndex = 61;
			this._lbNationalite.Text = "Nationalité";
			// 
			// _lbPaysNaissance
			// 
			this._lbPaysNaissance.AutoSize = true;
			this._lbPaysNaissance.CustomStyle = Tools.PaieLabel.PaieStyle.Label;
			this._lbPaysNaissance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbPaysNaissance.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbPaysNaissance.Location = new System.Drawing.Point(16, 84);
			this._lbPaysNaissance.Name = "_lbPaysNaissance";
			this._lbPaysNaissance.Size = new System.Drawing.Size(113, 13);
			this._lbPaysNaissance.TabIndex = 58;
			this._lbPaysNaissance.Text = "Pays de naissance";
			// 
			// _lbDateNaissance
			// 
			this._lbDateNaissance.AutoSize = true;
			this._lbDateNaissance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbDateNaissance.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbDateNaissance.Location = new System.Drawing.Point(15, 11);
			this._lbDateNaissance.Name = "_lbDateNaissance";
			this._lbDateNaissance.Size = new System.Drawing.Size(113, 13);
			this._lbDateNaissance.TabIndex = 56;
			this._lbDateNaissance.Text = "Date de naissance";
			// 
			// panelNaissanceTitre
			// 
			this.panelNaissanceTitre.BackColor = System.Drawing.Color.Transparent;
			this.panelNaissanceTitre.BorderColor = System.Drawing.Color.Transparent;
			this.panelNaissanceTitre.CustomStyle = Tools.PaiePanel.PaieStyle.SousTitre;
			this.panelNaissanceTitre.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelNaissanceTitre.Edge = 0;
			this.panelNaissanceTitre.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelNaissanceTitre.Image = null;
			this.panelNaissanceTitre.Location = new System.Drawing.Point(0, 255);
			this.panelNaissanceTitre.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.panelNaissanceTitre.Name = "panelNaissanceTitre";
			this.panelNaissanceTitre.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.panelNaissanceTitre.PanelAOuvrirFermer = null;
			this.panelNaissanceTitre.Selected = false;
			this.panelNaissanceTitre.Size = new System.Drawing.Size(553, 32);
			this.panelNaissanceTitre.TabIndex = 47;
			this.panelNaissanceTitre.Titre = "Naissance";
			// 
			// panelEtatCivil
			// 
			this.panelEtatCivil.BackColor = System.Drawing.Color.Transparent;
			this.panelEtatCivil.BorderColor = System.Drawing.Color.Transparent;
			this.panelEtatCivil.Controls.Add(this._tbSurnom);
			this.panelEtatCivil.Controls.Add(this._tbNomJeuneFille);
			this.panelEtatCivil.Controls.Add(this._tbCode);
			this.panelEtatCivil.Controls.Add(this._tbNom);
			this.panelEtatCivil.Controls.Add(this._tbPrenom);
			this.panelEtatCivil.Controls.Add(this._cbCivilite);
			this.panelEtatCivil.Controls.Add(this.panelLeftEtatCivil);
			this.panelEtatCivil.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEtatCivil.Edge = 0;
			this.panelEtatCivil.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelEtatCivil.Image = null;
			this.panelEtatCivil.Location = new System.Drawing.Point(0, 64);
			this.panelEtatCivil.Name = "panelEtatCivil";
			this.panelEtatCivil.PanelAOuvrirFermer = null;
			this.panelEtatCivil.Selected = false;
			this.panelEtatCivil.Size = new System.Drawing.Size(553, 191);
			this.panelEtatCivil.TabIndex = 46;
			this.panelEtatCivil.Titre = null;
			// 
			// _tbSurnom
			// 
			this._tbSurnom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "Surnom", true));
			this._tbSurnom.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbSurnom.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbSurnom.Label = this._lbSurnom;
			this._tbSurnom.Location = new System.Drawing.Point(164, 137);
			this._tbSurnom.Name = "_tbSurnom";
			this._tbSurnom.Size = new System.Drawing.Size(376, 20);
			this._tbSurnom.TabIndex = 55;
			this._tbSurnom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbSurnom
			// 
			this._lbSurnom.AutoSize = true;
			this._lbSurnom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbSurnom.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbSurnom.Location = new System.Drawing.Point(20, 140);
			this._lbSurnom.Name = "_lbSurnom";
			this._lbSurnom.Size = new System.Drawing.Size(49, 13);
			this._lbSurnom.TabIndex = 40;
			this._lbSurnom.Text = "Surnom";
			// 
			// _tbNomJeuneFille
			// 
			this._tbNomJeuneFille.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "NomNaissance", true));
			this._tbNomJeuneFille.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbNomJeuneFille.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbNomJeuneFille.Label = this._lbNomJeuneFille;
			this._tbNomJeuneFille.Location = new System.Drawing.Point(164, 85);
			this._tbNomJeuneFille.Name = "_tbNomJeuneFille";
			this._tbNomJeuneFille.Size = new System.Drawing.Size(376, 20);
			this._tbNomJeuneFille.TabIndex = 54;
			this._tbNomJeuneFille.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbNomJeuneFille
			// 
			this._lbNomJeuneFille.AutoSize = true;
			this._lbNomJeuneFille.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbNomJeuneFille.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbNomJeuneFille.Location = new System.Drawing.Point(20, 88);
			this._lbNomJeuneFille.Name = "_lbNomJeuneFille";
			this._lbNomJeuneFille.Size = new System.Drawing.Size(109, 13);
			this._lbNomJeuneFille.TabIndex = 39;
			this._lbNomJeuneFille.Text = "Nom de jeune fille";
			// 
			// _tbCode
			// 
			this._tbCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "Code", true));
			this._tbCode.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbCode.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbCode.Label = this._lbCode;
			this._tbCode.Location = new System.Drawing.Point(164, 10);
			this._tbCode.Name = "_tbCode";
			this._tbCode.Size = new System.Drawing.Size(100, 20);
			this._tbCode.TabIndex = 46;
			this._tbCode.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbCode
			// 
			this._lbCode.AutoSize = true;
			this._lbCode.CustomStyle = Tools.PaieLabel.PaieStyle.Label;
			this._lbCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbCode.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbCode.Location = new System.Drawing.Point(20, 13);
			this._lbCode.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
			this._lbCode.Name = "_lbCode";
			this._lbCode.Size = new System.Drawing.Size(36, 13);
			this._lbCode.TabIndex = 33;
			this._lbCode.Text = "Code";
			// 
			// _tbNom
			// 
			this._tbNom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "Nom", true));
			this._tbNom.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbNom.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbNom.Label = this._lbNom;
			this._tbNom.Location = new System.Drawing.Point(164, 60);
			this._tbNom.Name = "_tbNom";
			this._tbNom.Size = new System.Drawing.Size(376, 20);
			this._tbNom.TabIndex = 47;
			this._tbNom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbNom
			// 
			this._lbNom.AutoSize = true;
			this._lbNom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbNom.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbNom.Location = new System.Drawing.Point(20, 63);
			this._lbNom.Name = "_lbNom";
			this._lbNom.Size = new System.Drawing.Size(32, 13);
			this._lbNom.TabIndex = 34;
			this._lbNom.Text = "Nom";
			// 
			// _tbPrenom
			// 
			this._tbPrenom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.FicheBindingSource, "Prenom", true));
			this._tbPrenom.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbPrenom.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbPrenom.Label = this._lbPrenom;
			this._tbPrenom.Location = new System.Drawing.Point(164, 110);
			this._tbPrenom.Name = "_tbPrenom";
			this._tbPrenom.Size = new System.Drawing.Size(376, 20);
			this._tbPrenom.TabIndex = 48;
			this._tbPrenom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbPrenom
			// 
			this._lbPrenom.AutoSize = true;
			this._lbPrenom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbPrenom.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbPrenom.Location = new System.Drawing.Point(20, 113);
			this._lbPrenom.Name = "_lbPrenom";
			this._lbPrenom.Size = new System.Drawing.Size(49, 13);
			this._lbPrenom.TabIndex = 35;
			this._lbPrenom.Text = "Prénom";
			// 
			// _cbCivilite
			// 
			this._cbCivilite.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.FicheBindingSource, "Civilite", true));
			this._cbCivilite.EnumDatasource = null;
			this._cbCivilite.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbCivilite.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._cbCivilite.Label = this._lbCivilite;
			this._cbCivilite.Location = new System.Drawing.Point(164, 35);
			this._cbCivilite.Name = "_cbCivilite";
			this._cbCivilite.Size = new System.Drawing.Size(103, 22);
			this._cbCivilite.TabIndex = 50;
			this._cbCivilite.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// _lbCivilite
			// 
			this._lbCivilite.AutoSize = true;
			this._lbCivilite.CustomStyle = Tools.PaieLabel.PaieStyle.Label;
			this._lbCivilite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbCivilite.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbCivilite.Location = new System.Drawing.Point(20, 39);
			this._lbCivilite.Name = "_lbCivilite";
			this._lbCivilite.Size = new System.Drawing.Size(45, 13);
			this._lbCivilite.TabIndex = 37;
			this._lbCivilite.Text = "Civilité";
			// 
			// panelLeftEtatCivil
			// 
			this.panelLeftEtatCivil.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
			this.panelLeftEtatCivil.BorderColor = System.Drawing.Color.Transparent;
			this.panelLeftEtatCivil.Controls.Add(this._lbSurnom);
			this.panelLeftEtatCivil.Controls.Add(this._lbNomJeuneFille);
			this.panelLeftEtatCivil.Controls.Add(this._lbCivilite);
			this.panelLeftEtatCivil.Controls.Add(this._lbPrenom);
			this.panelLeftEtatCivil.Controls.Add(this._lbNom);
			this.panelLeftEtatCivil.Controls.Add(this._lbCode);
			this.panelLeftEtatCivil.CustomStyle = Tools.PaiePanel.PaieStyle.Labels;
			this.panelLeftEtatCivil.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeftEtatCivil.Edge = 0;
			this.panelLeftEtatCivil.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelLeftEtatCivil.Image = null;
			this.panelLeftEtatCivil.Location = new System.Drawing.Point(0, 0);
			this.panelLeftEtatCivil.Margin = new System.Windows.Forms.Padding(0);
			this.panelLeftEtatCivil.Name = "panelLeftEtatCivil";
			this.panelLeftEtatCivil.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
			this.panelLeftEtatCivil.PanelAOuvrirFermer = null;
			this.panelLeftEtatCivil.Selected = false;
			this.panelLeftEtatCivil.Size = new System.Drawing.Size(159, 191);
			this.panelLeftEtatCivil.TabIndex = 35;
			this.panelLeftEtatCivil.Titre = null;
			// 
			// panelEtatCivilTitre
			// 
			this.panelEtatCivilTitre.BackColor = System.Drawing.Color.White;
			this.panelEtatCivilTitre.BorderColor = System.Drawing.Color.Transparent;
			this.panelEtatCivilTitre.CustomStyle = Tools.PaiePanel.PaieStyle.SousTitre;
			this.panelEtatCivilTitre.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEtatCivilTitre.Edge = 0;
			this.panelEtatCivilTitre.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelEtatCivilTitre.Image = null;
			this.panelEtatCivilTitre.Location = new System.Drawing.Point(0, 32);
			this.panelEtatCivilTitre.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.panelEtatCivilTitre.Name = "panelEtatCivilTitre";
			this.panelEtatCivilTitre.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.panelEtatCivilTitre.PanelAOuvrirFermer = null;
			this.panelEtatCivilTitre.Selected = false;
			this.panelEtatCivilTitre.Size = new System.Drawing.Size(553, 32);
			this.panelEtatCivilTitre.TabIndex = 36;
			this.panelEtatCivilTitre.Titre = "Etat civil";
			// 
			// panelPageIdentiteTitre
			// 
			this.panelPageIdentiteTitre.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.panelPageIdentiteTitre.BorderColor = System.Drawing.Color.Transparent;
			this.panelPageIdentiteTitre.CustomStyle = Tools.PaiePanel.PaieStyle.TitrePageFiche;
			this.panelPageIdentiteTitre.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPageIdentiteTitre.Edge = 0;
			this.panelPageIdentiteTitre.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelPageIdentiteTitre.Image = null;
			this.panelPageIdentiteTitre.Location = new System.Drawing.Point(0, 0);
			this.panelPageIdentiteTitre.Name = "panelPageIdentiteTitre";
			this.panelPageIdentiteTitre.PanelAOuvrirFermer = null;
			this.panelPageIdentiteTitre.Selected = false;
			this.panelPageIdentiteTitre.Size = new System.Drawing.Size(553, 32);
			this.panelPageIdentiteTitre.TabIndex = 51;
			this.panelPageIdentiteTitre.Titre = "Identité";
			// 
			// _linkedSalarieAdresseBindingSource
			// 
			this._linkedSalarieAdresseBindingSource.AllowNew = true;
			this._linkedSalarieAdresseBindingSource.DataSource = typeof(AdresseBindingObject);
			this._linkedSalarieAdresseBindingSource.DataSourceType = typeof(AdresseBindingObject);
			this._linkedSalarieAdresseBindingSource.ParentContainer = this;
			// 
			// _linkedSalariePosteBindingSource
			// 
			this._linkedSalariePosteBindingSource.AllowNew = true;
			this._linkedSalariePosteBindingSource.DataSource = typeof(SalariePosteBindingObject);
			this._linkedSalariePosteBindingSource.DataSourceType = typeof(SalariePosteBindingObject);
			this._linkedSalariePosteBindingSource.ParentContainer = this;
			// 
			// PageEmploi
			// 
			this.PageEmploi.Controls.Add(this.panelPageEmploi);
			this.PageEmploi.Location = new System.Drawing.Point(4, 5);
			this.PageEmploi.Name = "PageEmploi";
			this.PageEmploi.Size = new System.Drawing.Size(559, 563);
			this.PageEmploi.TabIndex = 1;
			this.PageEmploi.Text = "Emploi";
			this.PageEmploi.UseVisualStyleBackColor = true;
			// 
			// panelPageEmploi
			// 
			this.panelPageEmploi.BackColor = System.Drawing.Color.White;
			this.panelPageEmploi.BorderColor = System.Drawing.Color.Transparent;
			this.panelPageEmploi.Controls.Add(this.panelContrat);
			this.panelPageEmploi.Controls.Add(this.panelContratTitre);
			this.panelPageEmploi.Controls.Add(this.panelGeneral);
			this.panelPageEmploi.Controls.Add(this.panelGeneralTitre);
			this.panelPageEmploi.Controls.Add(this.panelPageEmploiTitre);
			this.panelPageEmploi.CustomStyle = Tools.PaiePanel.PaieStyle.PageFiche;
			this.panelPageEmploi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPageEmploi.Edge = 0;
			this.panelPageEmploi.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelPageEmploi.Image = null;
			this.panelPageEmploi.Location = new System.Drawing.Point(0, 0);
			this.panelPageEmploi.Margin = new System.Windows.Forms.Padding(0);
			this.panelPageEmploi.Name = "panelPageEmploi";
			this.panelPageEmploi.PanelAOuvrirFermer = null;
			this.panelPageEmploi.Selected = false;
			this.panelPageEmploi.Size = new System.Drawing.Size(559, 563);
			this.panelPageEmploi.TabIndex = 1;
			this.panelPageEmploi.Titre = null;
			// 
			// panelContrat
			// 
			this.panelContrat.BackColor = System.Drawing.Color.Transparent;
			this.panelContrat.BorderColor = System.Drawing.Color.Transparent;
			this.panelContrat.Controls.Add(this._tbStatutConventionnelLibelle);
			this.panelContrat.Controls.Add(this._cbStatutConventionnel);
			this.panelContrat.Controls.Add(this._tbSalaireMensuel);
			this.panelContrat.Controls.Add(this.panelLeftContrat);
			this.panelContrat.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContrat.Edge = 0;
			this.panelContrat.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelContrat.Image = null;
			this.panelContrat.Location = new System.Drawing.Point(0, 196);
			this.panelContrat.Name = "panelContrat";
			this.panelContrat.PanelAOuvrirFermer = null;
			this.panelContrat.Selected = false;
			this.panelContrat.Size = new System.Drawing.Size(559, 100);
			this.panelContrat.TabIndex = 3;
			this.panelContrat.Titre = null;
			// 
			// _tbStatutConventionnelLibelle
			// 
			this._tbStatutConventionnelLibelle.CbAssocie = this._cbStatutConventionnel;
			this._tbStatutConventionnelLibelle.Font = new System.Drawing.Font("Tahoma", 9F);
			this._tbStatutConventionnelLibelle.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			this._tbStatutConventionnelLibelle.Location = new System.Drawing.Point(247, 44);
			this._tbStatutConventionnelLibelle.Name = "_tbStatutConventionnelLibelle";
			this._tbStatutConventionnelLibelle.ProprieteAssociee = "Libelle";
			this._tbStatutConventionnelLibelle.ReadOnly = true;
			this._tbStatutConventionnelLibelle.Size = new System.Drawing.Size(232, 22);
			this._tbStatutConventionnelLibelle.TabIndex = 3;
			this._tbStatutConventionnelLibelle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbStatutConventionnel
			// 
			this._cbStatutConventionnel.Classe = Tools.PaieCBListe.ClasseType.StatutConventionnel;
			this._cbStatutConventionnel.CustomStyle = Tools.PaieCBListe.PaieStyle.None;
			this._cbStatutConventionnel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._linkedSalariePosteBindingSource, "IdStatutConventionnel", true));
			_cbStatutConventionnel_DesignTimeLayout.LayoutString = resources.GetString("_cbStatutConventionnel_DesignTimeLayout.LayoutString");
			this._cbStatutConventionnel.DesignTimeLayout = _cbStatutConventionnel_DesignTimeLayout;
			this._cbStatutConventionnel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbStatutConventionnel.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			this._cbStatutConventionnel.Location = new System.Drawing.Point(156, 43);
			this._cbStatutConventionnel.Name = "_cbStatutConventionnel";
			this._cbStatutConventionnel.SelectedIndex = -1;
			this._cbStatutConventionnel.SelectedItem = null;
			this._cbStatutConventionnel.Size = new System.Drawing.Size(84, 22);
			this._cbStatutConventionnel.TabIndex = 2;
			this._cbStatutConventionnel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbSalaireMensuel
			// 
			this._tbSalaireMensuel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSalariePosteBindingSource, "SalaireMensuel", true));
			this._tbSalaireMensuel.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbSalaireMensuel.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbSalaireMensuel.Label = this._lbSalaireMensuel;
			this._tbSalaireMensuel.Location = new System.Drawing.Point(156, 11);
			this._tbSalaireMensuel.Name = "_tbSalaireMensuel";
			this._tbSalaireMensuel.Size = new System.Drawing.Size(100, 20);
			this._tbSalaireMensuel.TabIndex = 1;
			this._tbSalaireMensuel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbSalaireMensuel
			// 
			this._lbSalaireMensuel.AutoSize = true;
			this._lbSalaireMensuel.CustomStyle = Tools.PaieLabel.PaieStyle.Label;
			this._lbSalaireMensuel.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbSalaireMensuel.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbSalaireMensuel.Location = new System.Drawing.Point(21, 14);
			this._lbSalaireMensuel.Name = "_lbSalaireMensuel";
			this._lbSalaireMensuel.Size = new System.Drawing.Size(81, 13);
			this._lbSalaireMensuel.TabIndex = 0;
			this._lbSalaireMensuel.Text = "Salaire mensuel";
			// 
			// panelLeftContrat
			// 
			this.panelLeftContrat.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
			this.panelLeftContrat.BorderColor = System.Drawing.Color.Transparent;
			this.panelLeftContrat.Controls.Add(this._lbStatutConventionnel);
			this.panelLeftContrat.Controls.Add(this._lbSalaireMensuel);
			this.panelLeftContrat.CustomStyle = Tools.PaiePanel.PaieStyle.Labels;
			this.panelLeftContrat.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeftContrat.Edge = 0;
			this.panelLeftContrat.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelLeftContrat.Image = null;
			this.panelLeftContrat.Location = new System.Drawing.Point(0, 0);
			this.panelLeftContrat.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.panelLeftContrat.Name = "panelLeftContrat";
			this.panelLeftContrat.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
			this.panelLeftContrat.PanelAOuvrirFermer = null;
			this.panelLeftContrat.Selected = false;
			this.panelLeftContrat.Size = new System.Drawing.Size(142, 100);
			this.panelLeftContrat.TabIndex = 0;
			this.panelLeftContrat.Titre = null;
			// 
			// _lbStatutConventionnel
			// 
			this._lbStatutConventionnel.AutoSize = true;
			this._lbStatutConventionnel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._lbStatutConventionnel.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbStatutConventionnel.Location = new System.Drawing.Point(24, 43);
			this._lbStatutConventionnel.Name = "_lbStatutConventionnel";
			this._lbStatutConventionnel.Size = new System.Drawing.Size(33, 14);
			this._lbStatutConventionnel.TabIndex = 1;
			this._lbStatutConventionnel.Text = "Profil";
			// 
			// panelContratTitre
			// 
			this.panelContratTitre.BackColor = System.Drawing.Color.Transparent;
			this.panelContratTitre.BorderColor = System.Drawing.Color.Transparent;
			this.panelContratTitre.CustomStyle = Tools.PaiePanel.PaieStyle.SousTitre;
			this.panelContratTitre.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContratTitre.Edge = 0;
			this.panelContratTitre.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelContratTitre.Image = null;
			this.panelContratTitre.Location = new System.Drawing.Point(0, 164);
			this.panelContratTitre.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.panelContratTitre.Name = "panelContratTitre";
			this.panelContratTitre.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.panelContratTitre.PanelAOuvrirFermer = null;
			this.panelContratTitre.Selected = false;
			this.panelContratTitre.Size = new System.Drawing.Size(559, 32);
			this.panelContratTitre.TabIndex = 2;
			this.panelContratTitre.Titre = "Contrat";
			// 
			// panelGeneral
			// 
			this.panelGeneral.BackColor = System.Drawing.Color.Transparent;
			this.panelGeneral.BorderColor = System.Drawing.Color.Transparent;
			this.panelGeneral.Controls.Add(this._ckEnSommeil);
			this.panelGeneral.Controls.Add(this._cbCodeEtablissement);
			this.panelGeneral.Controls.Add(this._tbEtablissementRaisonSociale);
			this.panelGeneral.Controls.Add(this._dtDateEmbauche);
			this.panelGeneral.Controls.Add(this.panelLeftGeneral);
			this.panelGeneral.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGeneral.Edge = 0;
			this.panelGeneral.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelGeneral.Image = null;
			this.panelGeneral.Location = new System.Drawing.Point(0, 64);
			this.panelGeneral.Name = "panelGeneral";
			this.panelGeneral.PanelAOuvrirFermer = null;
			this.panelGeneral.Selected = false;
			this.panelGeneral.Size = new System.Drawing.Size(559, 100);
			this.panelGeneral.TabIndex = 1;
			this.panelGeneral.Titre = null;
			// 
			// _ckEnSommeil
			// 
			this._ckEnSommeil.AutoSize = true;
			this._ckEnSommeil.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkedSalariePosteBindingSource, "EnSommeil", true));
			this._ckEnSommeil.Font = new System.Drawing.Font("Tahoma", 8F);
			this._ckEnSommeil.ForeColor = System.Drawing.Color.FromArgb(116, 116, 116);
			this._ckEnSommeil.Location = new System.Drawing.Point(156, 80);
			this._ckEnSommeil.Name = "_ckEnSommeil";
			this._ckEnSommeil.Size = new System.Drawing.Size(78, 17);
			this._ckEnSommeil.TabIndex = 57;
			this._ckEnSommeil.Text = "En sommeil";
			this._ckEnSommeil.UseVisualStyleBackColor = true;
			this._ckEnSommeil.UseWaitCursor = true;
			// 
			// _cbCodeEtablissement
			// 
			this._cbCodeEtablissement.Classe = Tools.PaieCBListe.ClasseType.Etablissement;
			this._cbCodeEtablissement.CustomStyle = Tools.PaieCBListe.PaieStyle.None;
			this._cbCodeEtablissement.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._linkedSalariePosteBindingSource, "IdEtablissement", true));
			_cbCodeEtablissement_DesignTimeLayout.LayoutString = resources.GetString("_cbCodeEtablissement_DesignTimeLayout.LayoutString");
			this._cbCodeEtablissement.DesignTimeLayout = _cbCodeEtablissement_DesignTimeLayout;
			this._cbCodeEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbCodeEtablissement.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._cbCodeEtablissement.Location = new System.Drawing.Point(156, 54);
			this._cbCodeEtablissement.Name = "_cbCodeEtablissement";
			this._cbCodeEtablissement.SelectedIndex = -1;
			this._cbCodeEtablissement.SelectedItem = null;
			this._cbCodeEtablissement.Size = new System.Drawing.Size(103, 22);
			this._cbCodeEtablissement.TabIndex = 56;
			this._cbCodeEtablissement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbEtablissementRaisonSociale
			// 
			this._tbEtablissementRaisonSociale.CbAssocie = this._cbCodeEtablissement;
			this._tbEtablissementRaisonSociale.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbEtablissementRaisonSociale.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbEtablissementRaisonSociale.Location = new System.Drawing.Point(265, 54);
			this._tbEtablissementRaisonSociale.Name = "_tbEtablissementRaisonSociale";
			this._tbEtablissementRaisonSociale.ProprieteAssociee = "RaisonSociale";
			this._tbEtablissementRaisonSociale.ReadOnly = true;
			this._tbEtablissementRaisonSociale.Size = new System.Drawing.Size(239, 20);
			this._tbEtablissementRaisonSociale.TabIndex = 54;
			this._tbEtablissementRaisonSociale.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _dtDateEmbauche
			// 
			this._dtDateEmbauche.DataBindings.Add(new System.Windows.Forms.Binding("BindableValue", this._linkedSalariePosteBindingSource, "DateEntree", true));
			this._dtDateEmbauche.DropDownCalendar.FirstMonth = new System.DateTime(2007, 8, 1, 0, 0, 0, 0);
			this._dtDateEmbauche.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._dtDateEmbauche.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._dtDateEmbauche.Location = new System.Drawing.Point(156, 28);
			this._dtDateEmbauche.Name = "_dtDateEmbauche";
			this._dtDateEmbauche.Nullable = true;
			this._dtDateEmbauche.Size = new System.Drawing.Size(103, 20);
			this._dtDateEmbauche.TabIndex = 55;
			this._dtDateEmbauche.TodayButtonText = "Aujourd'hui";
			this._dtDateEmbauche.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// panelLeftGeneral
			// 
			this.panelLeftGeneral.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
			this.panelLeftGeneral.BorderColor = System.Drawing.Color.Transparent;
			this.panelLeftGeneral.Controls.Add(this._lbDateEmbauche);
			this.panelLeftGeneral.Controls.Add(this._lbCodeEtablissement);
			this.panelLeftGeneral.CustomStyle = Tools.PaiePanel.PaieStyle.Labels;
			this.panelLeftGeneral.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeftGeneral.Edge = 0;
			this.panelLeftGeneral.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelLeftGeneral.Image = null;
			this.panelLeftGeneral.Location = new System.Drawing.Point(0, 0);
			this.panelLeftGeneral.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.panelLeftGeneral.Name = "panelLeftGeneral";
			this.panelLeftGeneral.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
			this.panelLeftGeneral.PanelAOuvrirFermer = null;
			this.panelLeftGeneral.Selected = false;
			this.panelLeftGeneral.Size = new System.Drawing.Size(142, 100);
			this.panelLeftGeneral.TabIndex = 0;
			this.panelLeftGeneral.Titre = null;
			// 
			// _lbDateEmbauche
			// 
			this._lbDateEmbauche.AutoSize = true;
			this._lbDateEmbauche.CustomStyle = Tools.PaieLabel.PaieStyle.Label;
			this._lbDateEmbauche.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbDateEmbauche.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbDateEmbauche.Location = new System.Drawing.Point(18, 32);
			this._lbDateEmbauche.Name = "_lbDateEmbauche";
			this._lbDateEmbauche.Size = new System.Drawing.Size(90, 13);
			this._lbDateEmbauche.TabIndex = 40;
			this._lbDateEmbauche.Text = "Date d'embauche";
			// 
			// _lbCodeEtablissement
			// 
			this._lbCodeEtablissement.AutoSize = true;
			this._lbCodeEtablissement.CustomStyle = Tools.PaieLabel.PaieStyle.Label;
			this._lbCodeEtablissement.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbCodeEtablissement.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbCodeEtablissement.Location = new System.Drawing.Point(18, 56);
			this._lbCodeEtablissement.Name = "_lbCodeEtablissement";
			this._lbCodeEtablissement.Size = new System.Drawing.Size(73, 13);
			this._lbCodeEtablissement.TabIndex = 39;
			this._lbCodeEtablissement.Text = "Etablissement";
			// 
			// panelGeneralTitre
			// 
			this.panelGeneralTitre.BackColor = System.Drawing.Color.Transparent;
			this.panelGeneralTitre.BorderColor = System.Drawing.Color.Transparent;
			this.panelGeneralTitre.CustomStyle = Tools.PaiePanel.PaieStyle.SousTitre;
			this.panelGeneralTitre.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGeneralTitre.Edge = 0;
			this.panelGeneralTitre.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelGeneralTitre.Image = null;
			this.panelGeneralTitre.Location = new System.Drawing.Point(0, 32);
			this.panelGeneralTitre.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.panelGeneralTitre.Name = "panelGeneralTitre";
			this.panelGeneralTitre.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.panelGeneralTitre.PanelAOuvrirFermer = null;
			this.panelGeneralTitre.Selected = false;
			this.panelGeneralTitre.Size = new System.Drawing.Size(559, 32);
			this.panelGeneralTitre.TabIndex = 0;
			this.panelGeneralTitre.Titre = "Général";
			// 
			// panelPageEmploiTitre
			// 
			this.panelPageEmploiTitre.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.panelPageEmploiTitre.BorderColor = System.Drawing.Color.Transparent;
			this.panelPageEmploiTitre.CustomStyle = Tools.PaiePanel.PaieStyle.TitrePageFiche;
			this.panelPageEmploiTitre.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPageEmploiTitre.Edge = 0;
			this.panelPageEmploiTitre.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelPageEmploiTitre.Image = null;
			this.panelPageEmploiTitre.Location = new System.Drawing.Point(0, 0);
			this.panelPageEmploiTitre.Name = "panelPageEmploiTitre";
			this.panelPageEmploiTitre.PanelAOuvrirFermer = null;
			this.panelPageEmploiTitre.Selected = false;
			this.panelPageEmploiTitre.Size = new System.Drawing.Size(559, 32);
			this.panelPageEmploiTitre.TabIndex = 4;
			this.panelPageEmploiTitre.Titre = "Emploi";
			// 
			// PageHistoriques
			// 
			this.PageHistoriques.Controls.Add(this.panelPageHistoriques);
			this.PageHistoriques.Location = new System.Drawing.Point(4, 5);
			this.PageHistoriques.Name = "PageHistoriques";
			this.PageHistoriques.Size = new System.Drawing.Size(381, 325);
			this.PageHistoriques.TabIndex = 2;
			this.PageHistoriques.Text = "Historiques";
			this.PageHistoriques.UseVisualStyleBackColor = true;
			// 
			// panelPageHistoriques
			// 
			this.panelPageHistoriques.BackColor = System.Drawing.Color.White;
			this.panelPageHistoriques.BorderColor = System.Drawing.Color.Transparent;
			this.panelPageHistoriques.Controls.Add(this.tvHistoriques);
			this.panelPageHistoriques.Controls.Add(this.panelPageHistoriquesTitre);
			this.panelPageHistoriques.CustomStyle = Tools.PaiePanel.PaieStyle.PageFiche;
			this.panelPageHistoriques.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPageHistoriques.Edge = 0;
			this.panelPageHistoriques.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelPageHistoriques.Image = null;
			this.panelPageHistoriques.Location = new System.Drawing.Point(0, 0);
			this.panelPageHistoriques.Margin = new System.Windows.Forms.Padding(0);
			this.panelPageHistoriques.Name = "panelPageHistoriques";
			this.panelPageHistoriques.PanelAOuvrirFermer = null;
			this.panelPageHistoriques.Selected = false;
			this.panelPageHistoriques.Size = new System.Drawing.Size(381, 325);
			this.panelPageHistoriques.TabIndex = 1;
			this.panelPageHistoriques.Titre = null;
			// 
			// tvHistoriques
			// 
			this.tvHistoriques.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvHistoriques.Location = new System.Drawing.Point(0, 32);
			this.tvHistoriques.Name = "tvHistoriques";
			this.tvHistoriques.Size = new System.Drawing.Size(381, 293);
			this.tvHistoriques.TabIndex = 5;
			// 
			// panelPageHistoriquesTitre
			// 
			this.panelPageHistoriquesTitre.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.panelPageHistoriquesTitre.BorderColor = System.Drawing.Color.Transparent;
			this.panelPageHistoriquesTitre.CustomStyle = Tools.PaiePanel.PaieStyle.TitrePageFiche;
			this.panelPageHistoriquesTitre.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPageHistoriquesTitre.Edge = 0;
			this.panelPageHistoriquesTitre.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.panelPageHistoriquesTitre.Image = null;
			this.panelPageHistoriquesTitre.Location = new System.Drawing.Point(0, 0);
			this.panelPageHistoriquesTitre.Name = "panelPageHistoriquesTitre";
			this.panelPageHistoriquesTitre.PanelAOuvrirFermer = null;
			this.panelPageHistoriquesTitre.Selected = false;
			this.panelPageHistoriquesTitre.Size = new System.Drawing.Size(381, 32);
			this.panelPageHistoriquesTitre.TabIndex = 4;
			this.panelPageHistoriquesTitre.Titre = "Historiques";
			// 
			// PageCoordonnees
			// 
			this.PageCoordonnees.Controls.Add(this.paiePanel3);
			this.PageCoordonnees.Controls.Add(this.paiePanel2);
			this.PageCoordonnees.Location = new System.Drawing.Point(4, 5);
			this.PageCoordonnees.Name = "PageCoordonnees";
			this.PageCoordonnees.Size = new System.Drawing.Size(381, 325);
			this.PageCoordonnees.TabIndex = 3;
			this.PageCoordonnees.Text = "Coordonnées";
			this.PageCoordonnees.UseVisualStyleBackColor = true;
			// 
			// paiePanel3
			// 
			this.paiePanel3.BackColor = System.Drawing.Color.White;
			this.paiePanel3.BorderColor = System.Drawing.Color.Transparent;
			this.paiePanel3.Controls.Add(this.paiePanel7);
			this.paiePanel3.Controls.Add(this.paiePanel1);
			this.paiePanel3.Controls.Add(this.paiePanel4);
			this.paiePanel3.Controls.Add(this.paiePanel6);
			this.paiePanel3.CustomStyle = Tools.PaiePanel.PaieStyle.PageFiche;
			this.paiePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paiePanel3.Edge = 0;
			this.paiePanel3.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.paiePanel3.Image = null;
			this.paiePanel3.Location = new System.Drawing.Point(0, 32);
			this.paiePanel3.Margin = new System.Windows.Forms.Padding(0);
			this.paiePanel3.Name = "paiePanel3";
			this.paiePanel3.PanelAOuvrirFermer = null;
			this.paiePanel3.Selected = false;
			this.paiePanel3.Size = new System.Drawing.Size(381, 293);
			this.paiePanel3.TabIndex = 54;
			this.paiePanel3.Titre = null;
			// 
			// paiePanel7
			// 
			this.paiePanel7.BackColor = System.Drawing.Color.Transparent;
			this.paiePanel7.BorderColor = System.Drawing.Color.Transparent;
			this.paiePanel7.Controls.Add(this._tbCleRIB);
			this.paiePanel7.Controls.Add(this._tbNoCompte);
			this.paiePanel7.Controls.Add(this._tbCodeGuichet);
			this.paiePanel7.Controls.Add(this._tbCodeBanque);
			this.paiePanel7.Controls.Add(this._tbTitulaire);
			this.paiePanel7.Controls.Add(this._tbBanque);
			this.paiePanel7.Controls.Add(this.paiePanel8);
			this.paiePanel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.paiePanel7.Edge = 0;
			this.paiePanel7.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.paiePanel7.Image = null;
			this.paiePanel7.Location = new System.Drawing.Point(0, 264);
			this.paiePanel7.Name = "paiePanel7";
			this.paiePanel7.PanelAOuvrirFermer = null;
			this.paiePanel7.Selected = false;
			this.paiePanel7.Size = new System.Drawing.Size(381, 200);
			this.paiePanel7.TabIndex = 52;
			this.paiePanel7.Titre = null;
			// 
			// _tbCleRIB
			// 
			this._tbCleRIB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSalarieBanquePrincipaleBindingSource, "CleRIB", true));
			this._tbCleRIB.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbCleRIB.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbCleRIB.Location = new System.Drawing.Point(165, 139);
			this._tbCleRIB.Name = "_tbCleRIB";
			this._tbCleRIB.Size = new System.Drawing.Size(46, 20);
			this._tbCleRIB.TabIndex = 72;
			this._tbCleRIB.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _linkedSalarieBanquePrincipaleBindingSource
			// 
			this._linkedSalarieBanquePrincipaleBindingSource.AllowNew = true;
			this._linkedSalarieBanquePrincipaleBindingSource.DataSource = typeof(SalarieBanqueBindingObject);
			this._linkedSalarieBanquePrincipaleBindingSource.DataSourceType = typeof(SalarieBanqueBindingObject);
			this._linkedSalarieBanquePrincipaleBindingSource.ParentContainer = this;
			// 
			// _tbNoCompte
			// 
			this._tbNoCompte.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSalarieBanquePrincipaleBindingSource, "NoCompte", true));
			this._tbNoCompte.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbNoCompte.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbNoCompte.Location = new System.Drawing.Point(165, 113);
			this._tbNoCompte.Name = "_tbNoCompte";
			this._tbNoCompte.Size = new System.Drawing.Size(166, 20);
			this._tbNoCompte.TabIndex = 71;
			this._tbNoCompte.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbCodeGuichet
			// 
			this._tbCodeGuichet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSalarieBanquePrincipaleBindingSource, "CodeGuichet", true));
			this._tbCodeGuichet.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbCodeGuichet.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbCodeGuichet.Location = new System.Drawing.Point(164, 87);
			this._tbCodeGuichet.Name = "_tbCodeGuichet";
			this._tbCodeGuichet.Size = new System.Drawing.Size(100, 20);
			this._tbCodeGuichet.TabIndex = 6;
			this._tbCodeGuichet.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbCodeBanque
			// 
			this._tbCodeBanque.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSalarieBanquePrincipaleBindingSource, "CodeBanque", true));
			this._tbCodeBanque.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbCodeBanque.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbCodeBanque.Location = new System.Drawing.Point(164, 60);
			this._tbCodeBanque.Name = "_tbCodeBanque";
			this._tbCodeBanque.Size = new System.Drawing.Size(100, 20);
			this._tbCodeBanque.TabIndex = 5;
			this._tbCodeBanque.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbTitulaire
			// 
			this._tbTitulaire.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSalarieBanquePrincipaleBindingSource, "Titulaire", true));
			this._tbTitulaire.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbTitulaire.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbTitulaire.Label = this._lbTitulaire;
			this._tbTitulaire.Location = new System.Drawing.Point(163, 34);
			this._tbTitulaire.Name = "_tbTitulaire";
			this._tbTitulaire.Size = new System.Drawing.Size(377, 20);
			this._tbTitulaire.TabIndex = 4;
			this._tbTitulaire.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbTitulaire
			// 
			this._lbTitulaire.AutoSize = true;
			this._lbTitulaire.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbTitulaire.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbTitulaire.Location = new System.Drawing.Point(15, 38);
			this._lbTitulaire.Name = "_lbTitulaire";
			this._lbTitulaire.Size = new System.Drawing.Size(53, 13);
			this._lbTitulaire.TabIndex = 1;
			this._lbTitulaire.Text = "Titulaire";
			// 
			// _tbBanque
			// 
			this._tbBanque.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSalarieBanquePrincipaleBindingSource, "Banque", true));
			this._tbBanque.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbBanque.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbBanque.Location = new System.Drawing.Point(163, 7);
			this._tbBanque.Name = "_tbBanque";
			this._tbBanque.Size = new System.Drawing.Size(377, 20);
			this._tbBanque.TabIndex = 1;
			this._tbBanque.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// paiePanel8
			// 
			this.paiePanel8.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
			this.paiePanel8.BorderColor = System.Drawing.Color.Transparent;
			this.paiePanel8.Controls.Add(this._lbCleRIB);
			this.paiePanel8.Controls.Add(this._lbNoCompte);
			this.paiePanel8.Controls.Add(this._lbCodeGuichet);
			this.paiePanel8.Controls.Add(this._lbCodeBanque);
			this.paiePanel8.Controls.Add(this._lbTitulaire);
			this.paiePanel8.Controls.Add(this._lbBanque);
			this.paiePanel8.CustomStyle = Tools.PaiePanel.PaieStyle.Labels;
			this.paiePanel8.Dock = System.Windows.Forms.DockStyle.Left;
			this.paiePanel8.Edge = 0;
			this.paiePanel8.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.paiePanel8.Image = null;
			this.paiePanel8.Location = new System.Drawing.Point(0, 0);
			this.paiePanel8.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.paiePanel8.Name = "paiePanel8";
			this.paiePanel8.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
			this.paiePanel8.PanelAOuvrirFermer = null;
			this.paiePanel8.Selected = false;
			this.paiePanel8.Size = new System.Drawing.Size(159, 200);
			this.paiePanel8.TabIndex = 0;
			this.paiePanel8.Titre = null;
			// 
			// _lbCleRIB
			// 
			this._lbCleRIB.AutoSize = true;
			this._lbCleRIB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbCleRIB.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbCleRIB.Location = new System.Drawing.Point(15, 142);
			this._lbCleRIB.Name = "_lbCleRIB";
			this._lbCleRIB.Size = new System.Drawing.Size(50, 13);
			this._lbCleRIB.TabIndex = 70;
			this._lbCleRIB.Text = "Clé RIB";
			// 
			// _lbNoCompte
			// 
			this._lbNoCompte.AutoSize = true;
			this._lbNoCompte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbNoCompte.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbNoCompte.Location = new System.Drawing.Point(17, 116);
			this._lbNoCompte.Name = "_lbNoCompte";
			this._lbNoCompte.Size = new System.Drawing.Size(84, 13);
			this._lbNoCompte.TabIndex = 69;
			this._lbNoCompte.Text = "N° de compte";
			// 
			// _lbCodeGuichet
			// 
			this._lbCodeGuichet.AutoSize = true;
			this._lbCodeGuichet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbCodeGuichet.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbCodeGuichet.Location = new System.Drawing.Point(15, 89);
			this._lbCodeGuichet.Name = "_lbCodeGuichet";
			this._lbCodeGuichet.Size = new System.Drawing.Size(82, 13);
			this._lbCodeGuichet.TabIndex = 3;
			this._lbCodeGuichet.Text = "Code guichet";
			// 
			// _lbCodeBanque
			// 
			this._lbCodeBanque.AutoSize = true;
			this._lbCodeBanque.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbCodeBanque.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbCodeBanque.Location = new System.Drawing.Point(15, 62);
			this._lbCodeBanque.Name = "_lbCodeBanque";
			this._lbCodeBanque.Size = new System.Drawing.Size(82, 13);
			this._lbCodeBanque.TabIndex = 2;
			this._lbCodeBanque.Text = "Code banque";
			// 
			// _lbBanque
			// 
			this._lbBanque.AutoSize = true;
			this._lbBanque.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbBanque.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbBanque.Location = new System.Drawing.Point(15, 15);
			this._lbBanque.Name = "_lbBanque";
			this._lbBanque.Size = new System.Drawing.Size(50, 13);
			this._lbBanque.TabIndex = 0;
			this._lbBanque.Text = "Banque";
			// 
			// paiePanel1
			// 
			this.paiePanel1.BackColor = System.Drawing.Color.Transparent;
			this.paiePanel1.BorderColor = System.Drawing.Color.Transparent;
			this.paiePanel1.CustomStyle = Tools.PaiePanel.PaieStyle.SousTitre;
			this.paiePanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.paiePanel1.Edge = 0;
			this.paiePanel1.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.paiePanel1.Image = null;
			this.paiePanel1.Location = new System.Drawing.Point(0, 232);
			this.paiePanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.paiePanel1.Name = "paiePanel1";
			this.paiePanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.paiePanel1.PanelAOuvrirFermer = null;
			this.paiePanel1.Selected = false;
			this.paiePanel1.Size = new System.Drawing.Size(381, 32);
			this.paiePanel1.TabIndex = 51;
			this.paiePanel1.Titre = "Banque";
			// 
			// paiePanel4
			// 
			this.paiePanel4.BackColor = System.Drawing.Color.Transparent;
			this.paiePanel4.BorderColor = System.Drawing.Color.Transparent;
			this.paiePanel4.Controls.Add(this._tbTelephone2);
			this.paiePanel4.Controls.Add(this._tbTelephone1);
			this.paiePanel4.Controls.Add(this._tbEmail);
			this.paiePanel4.Controls.Add(this._tbPaysLibelle);
			this.paiePanel4.Controls.Add(this._cbPays);
			this.paiePanel4.Controls.Add(this._tbVille);
			this.paiePanel4.Controls.Add(this._tbCodePostal);
			this.paiePanel4.Controls.Add(this._tbComplement);
			this.paiePanel4.Controls.Add(this._tbNumeroVoie);
			this.paiePanel4.Controls.Add(this.paiePanel5);
			this.paiePanel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.paiePanel4.Edge = 0;
			this.paiePanel4.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.paiePanel4.Image = null;
			this.paiePanel4.Location = new System.Drawing.Point(0, 32);
			this.paiePanel4.Name = "paiePanel4";
			this.paiePanel4.PanelAOuvrirFermer = null;
			this.paiePanel4.Selected = false;
			this.paiePanel4.Size = new System.Drawing.Size(381, 200);
			this.paiePanel4.TabIndex = 50;
			this.paiePanel4.Titre = null;
			// 
			// _tbTelephone2
			// 
			this._tbTelephone2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSalarieAdresseBindingSource, "Telephone2", true));
			this._tbTelephone2.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbTelephone2.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbTelephone2.Location = new System.Drawing.Point(165, 165);
			this._tbTelephone2.Name = "_tbTelephone2";
			this._tbTelephone2.Size = new System.Drawing.Size(100, 20);
			this._tbTelephone2.TabIndex = 73;
			this._tbTelephone2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbTelephone1
			// 
			this._tbTelephone1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSalarieAdresseBindingSource, "Telephone1", true));
			this._tbTelephone1.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbTelephone1.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbTelephone1.Location = new System.Drawing.Point(165, 139);
			this._tbTelephone1.Name = "_tbTelephone1";
			this._tbTelephone1.Size = new System.Drawing.Size(100, 20);
			this._tbTelephone1.TabIndex = 72;
			this._tbTelephone1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbEmail
			// 
			this._tbEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSalarieAdresseBindingSource, "Email", true));
			this._tbEmail.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbEmail.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbEmail.Location = new System.Drawing.Point(165, 113);
			this._tbEmail.Name = "_tbEmail";
			this._tbEmail.Size = new System.Drawing.Size(376, 20);
			this._tbEmail.TabIndex = 71;
			this._tbEmail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbPaysLibelle
			// 
			this._tbPaysLibelle.CbAssocie = this._cbPays;
			this._tbPaysLibelle.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbPaysLibelle.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbPaysLibelle.Location = new System.Drawing.Point(270, 86);
			this._tbPaysLibelle.Name = "_tbPaysLibelle";
			this._tbPaysLibelle.ProprieteAssociee = "Libelle";
			this._tbPaysLibelle.ReadOnly = true;
			this._tbPaysLibelle.Size = new System.Drawing.Size(270, 20);
			this._tbPaysLibelle.TabIndex = 8;
			this._tbPaysLibelle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbPays
			// 
			this._cbPays.Classe = Tools.PaieCBListe.ClasseType.Pays;
			this._cbPays.CustomStyle = Tools.PaieCBListe.PaieStyle.None;
			this._cbPays.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._linkedSalarieAdresseBindingSource, "IdPays", true));
			_cbPays_DesignTimeLayout.LayoutString = resources.GetString("_cbPays_DesignTimeLayout.LayoutString");
			this._cbPays.DesignTimeLayout = _cbPays_DesignTimeLayout;
			this._cbPays.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbPays.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._cbPays.Location = new System.Drawing.Point(164, 86);
			this._cbPays.Name = "_cbPays";
			this._cbPays.SelectedIndex = -1;
			this._cbPays.SelectedItem = null;
			this._cbPays.Size = new System.Drawing.Size(100, 22);
			this._cbPays.TabIndex = 7;
			this._cbPays.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbVille
			// 
			this._tbVille.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSalarieAdresseBindingSource, "Ville", true));
			this._tbVille.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbVille.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbVille.Location = new System.Drawing.Point(270, 59);
			this._tbVille.Name = "_tbVille";
			this._tbVille.Size = new System.Drawing.Size(270, 20);
			this._tbVille.TabIndex = 6;
			this._tbVille.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbCodePostal
			// 
			this._tbCodePostal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSalarieAdresseBindingSource, "CodePostal", true));
			this._tbCodePostal.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbCodePostal.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbCodePostal.Location = new System.Drawing.Point(164, 60);
			this._tbCodePostal.Name = "_tbCodePostal";
			this._tbCodePostal.Size = new System.Drawing.Size(100, 20);
			this._tbCodePostal.TabIndex = 5;
			this._tbCodePostal.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbComplement
			// 
			this._tbComplement.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSalarieAdresseBindingSource, "Complement", true));
			this._tbComplement.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbComplement.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbComplement.Label = this._lbComplement;
			this._tbComplement.Location = new System.Drawing.Point(163, 34);
			this._tbComplement.Name = "_tbComplement";
			this._tbComplement.Size = new System.Drawing.Size(377, 20);
			this._tbComplement.TabIndex = 4;
			this._tbComplement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbComplement
			// 
			this._lbComplement.AutoSize = true;
			this._lbComplement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbComplement.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbComplement.Location = new System.Drawing.Point(15, 38);
			this._lbComplement.Name = "_lbComplement";
			this._lbComplement.Size = new System.Drawing.Size(75, 13);
			this._lbComplement.TabIndex = 1;
			this._lbComplement.Text = "Complément";
			// 
			// _tbNumeroVoie
			// 
			this._tbNumeroVoie.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSalarieAdresseBindingSource, "NumeroVoie", true));
			this._tbNumeroVoie.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbNumeroVoie.ForeColor = System.Drawing.Color.FromArgb(103, 92, 83);
			this._tbNumeroVoie.Label = this._lbNumeroVoie;
			this._tbNumeroVoie.Location = new System.Drawing.Point(163, 7);
			this._tbNumeroVoie.Name = "_tbNumeroVoie";
			this._tbNumeroVoie.Size = new System.Drawing.Size(377, 20);
			this._tbNumeroVoie.TabIndex = 1;
			this._tbNumeroVoie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbNumeroVoie
			// 
			this._lbNumeroVoie.AutoSize = true;
			this._lbNumeroVoie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbNumeroVoie.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbNumeroVoie.Location = new System.Drawing.Point(15, 15);
			this._lbNumeroVoie.Name = "_lbNumeroVoie";
			this._lbNumeroVoie.Size = new System.Drawing.Size(64, 13);
			this._lbNumeroVoie.TabIndex = 0;
			this._lbNumeroVoie.Text = "N° et voie";
			// 
			// paiePanel5
			// 
			this.paiePanel5.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
			this.paiePanel5.BorderColor = System.Drawing.Color.Transparent;
			this.paiePanel5.Controls.Add(this._lbTelephone2);
			this.paiePanel5.Controls.Add(this._lbTelephone1);
			this.paiePanel5.Controls.Add(this._lbEmail);
			this.paiePanel5.Controls.Add(this._lbPays);
			this.paiePanel5.Controls.Add(this._lbCodePostalVille);
			this.paiePanel5.Controls.Add(this._lbComplement);
			this.paiePanel5.Controls.Add(this._lbNumeroVoie);
			this.paiePanel5.CustomStyle = Tools.PaiePanel.PaieStyle.Labels;
			this.paiePanel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.paiePanel5.Edge = 0;
			this.paiePanel5.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.paiePanel5.Image = null;
			this.paiePanel5.Location = new System.Drawing.Point(0, 0);
			this.paiePanel5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.paiePanel5.Name = "paiePanel5";
			this.paiePanel5.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
			this.paiePanel5.PanelAOuvrirFermer = null;
			this.paiePanel5.Selected = false;
			this.paiePanel5.Size = new System.Drawing.Size(159, 200);
			this.paiePanel5.TabIndex = 0;
			this.paiePanel5.Titre = null;
			// 
			// _lbTelephone2
			// 
			this._lbTelephone2.AutoSize = true;
			this._lbTelephone2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbTelephone2.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbTelephone2.Location = new System.Drawing.Point(15, 168);
			this._lbTelephone2.Name = "_lbTelephone2";
			this._lbTelephone2.Size = new System.Drawing.Size(78, 13);
			this._lbTelephone2.TabIndex = 71;
			this._lbTelephone2.Text = "Téléphone 2";
			// 
			// _lbTelephone1
			// 
			this._lbTelephone1.AutoSize = true;
			this._lbTelephone1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbTelephone1.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbTelephone1.Location = new System.Drawing.Point(15, 142);
			this._lbTelephone1.Name = "_lbTelephone1";
			this._lbTelephone1.Size = new System.Drawing.Size(78, 13);
			this._lbTelephone1.TabIndex = 70;
			this._lbTelephone1.Text = "Téléphone 1";
			// 
			// _lbEmail
			// 
			this._lbEmail.AutoSize = true;
			this._lbEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbEmail.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbEmail.Location = new System.Drawing.Point(17, 116);
			this._lbEmail.Name = "_lbEmail";
			this._lbEmail.Size = new System.Drawing.Size(37, 13);
			this._lbEmail.TabIndex = 69;
			this._lbEmail.Text = "Email";
			// 
			// _lbPays
			// 
			this._lbPays.AutoSize = true;
			this._lbPays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbPays.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbPays.Location = new System.Drawing.Point(15, 89);
			this._lbPays.Name = "_lbPays";
			this._lbPays.Size = new System.Drawing.Size(34, 13);
			this._lbPays.TabIndex = 3;
			this._lbPays.Text = "Pays";
			// 
			// _lbCodePostalVille
			// 
			this._lbCodePostalVille.AutoSize = true;
			this._lbCodePostalVille.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._lbCodePostalVille.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbCodePostalVille.Location = new System.Drawing.Point(15, 62);
			this._lbCodePostalVille.Name = "_lbCodePostalVille";
			this._lbCodePostalVille.Size = new System.Drawing.Size(112, 13);
			this._lbCodePostalVille.TabIndex = 2;
			this._lbCodePostalVille.Text = "Code postal / Ville";
			// 
			// paiePanel6
			// 
			this.paiePanel6.BackColor = System.Drawing.Color.Transparent;
			this.paiePanel6.BorderColor = System.Drawing.Color.Transparent;
			this.paiePanel6.CustomStyle = Tools.PaiePanel.PaieStyle.SousTitre;
			this.paiePanel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.paiePanel6.Edge = 0;
			this.paiePanel6.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.paiePanel6.Image = null;
			this.paiePanel6.Location = new System.Drawing.Point(0, 0);
			this.paiePanel6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.paiePanel6.Name = "paiePanel6";
			this.paiePanel6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.paiePanel6.PanelAOuvrirFermer = null;
			this.paiePanel6.Selected = false;
			this.paiePanel6.Size = new System.Drawing.Size(381, 32);
			this.paiePanel6.TabIndex = 49;
			this.paiePanel6.Titre = "Adresse";
			// 
			// paiePanel2
			// 
			this.paiePanel2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.paiePanel2.BorderColor = System.Drawing.Color.Transparent;
			this.paiePanel2.CustomStyle = Tools.PaiePanel.PaieStyle.TitrePageFiche;
			this.paiePanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.paiePanel2.Edge = 0;
			this.paiePanel2.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.paiePanel2.Image = null;
			this.paiePanel2.Location = new System.Drawing.Point(0, 0);
			this.paiePanel2.Name = "paiePanel2";
			this.paiePanel2.PanelAOuvrirFermer = null;
			this.paiePanel2.Selected = false;
			this.paiePanel2.Size = new System.Drawing.Size(381, 32);
			this.paiePanel2.TabIndex = 53;
			this.paiePanel2.Titre = "Coordonnées";
			// 
			// FicheSalarie
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(767, 641);
			this.Name = "FicheSalarie";
			this.Text = "FicheSalarie";
			((System.ComponentModel.ISupportInitialize)(this.FicheBindingSource)).EndInit();
			this.Pages.ResumeLayout(false);
			this.PageIdentite.ResumeLayout(false);
			this.panelPageIdentite.ResumeLayout(false);
			this.panelNaissance.ResumeLayout(false);
			this.panelNaissance.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbNationalite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbPaysNaissance)).EndInit();
			this.panelLeftNaissance.ResumeLayout(false);
			this.panelLeftNaissance.PerformLayout();
			this.panelEtatCivil.ResumeLayout(false);
			this.panelEtatCivil.PerformLayout();
			this.panelLeftEtatCivil.ResumeLayout(false);
			this.panelLeftEtatCivil.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._linkedSalarieAdresseBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._linkedSalariePosteBindingSource)).EndInit();
			this.PageEmploi.ResumeLayout(false);
			this.panelPageEmploi.ResumeLayout(false);
			this.panelContrat.ResumeLayout(false);
			this.panelContrat.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbStatutConventionnel)).EndInit();
			this.panelLeftContrat.ResumeLayout(false);
			this.panelLeftContrat.PerformLayout();
			this.panelGeneral.ResumeLayout(false);
			this.panelGeneral.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbCodeEtablissement)).EndInit();
			this.panelLeftGeneral.ResumeLayout(false);
			this.panelLeftGeneral.PerformLayout();
			this.PageHistoriques.ResumeLayout(false);
			this.panelPageHistoriques.ResumeLayout(false);
			this.PageCoordonnees.ResumeLayout(false);
			this.paiePanel3.ResumeLayout(false);
			this.paiePanel7.ResumeLayout(false);
			this.paiePanel7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._linkedSalarieBanquePrincipaleBindingSource)).EndInit();
			this.paiePanel8.ResumeLayout(false);
			this.paiePanel8.PerformLayout();
			this.paiePanel4.ResumeLayout(false);
			this.paiePanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbPays)).EndInit();
			this.paiePanel5.ResumeLayout(false);
			this.paiePanel5.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#region Composants de FicheForm

		#region Identité
		private System.Windows.Forms.TabPage PageIdentite;
		private Tools.PaiePanel panelPageIdentite;
		private Tools.PaiePanel panelNaissance;
		private Tools.PaieCBDate _dtDateNaissance;
		private Tools.PaiePanel panelLeftNaissance;
		private Tools.PaieLabel _lbDateNaissance;
		private Tools.PaiePanel panelNaissanceTitre;
		private Tools.PaiePanel panelEtatCivil;
		private Tools.PaieTextBox _tbNomJeuneFille;
		private Tools.PaieLabel _lbNomJeuneFille;
		private Tools.PaieTextBox _tbCode;
		private Tools.PaieLabel _lbCode;
		private Tools.PaieTextBox _tbNom;
		private Tools.PaieLabel _lbNom;
		private Tools.PaieTextBox _tbPrenom;
		private Tools.PaieLabel _lbPrenom;
		private Tools.PaieCBEnum _cbCivilite;
		private Tools.PaieLabel _lbCivilite;
		private Tools.PaiePanel panelLeftEtatCivil;
		private Tools.PaiePanel panelEtatCivilTitre;
		private Tools.PaiePanel panelPageIdentiteTitre;
		#endregion

		#region Emploi
		private System.Windows.Forms.TabPage PageEmploi;
		private Tools.PaiePanel panelPageEmploi;
		private Tools.PaiePanel panelContrat;
		private Tools.PaiePanel panelLeftContrat;
		private Tools.PaiePanel panelContratTitre;
		private Tools.PaiePanel panelGeneral;
		private Tools.PaiePanel panelLeftGeneral;
		private Tools.PaiePanel panelGeneralTitre;
		private Tools.PaiePanel panelPageEmploiTitre;
		private Tools.PaieTextBox _tbNoSS;
		private Tools.PaieLabel _lbNoSS;
		private Tools.PaieTextBox _tbSurnom;
		private Tools.PaieLabel _lbSurnom;
		private Tools.PaieCBListe _cbCodeEtablissement;
		private Tools.PaieTextBox _tbEtablissementRaisonSociale;
		private Tools.PaieCBDate _dtDateEmbauche;
		private Tools.PaieLabel _lbDateEmbauche;
		private Tools.PaieLabel _lbCodeEtablissement;
		private Tools.PaieTextBox _tbPaysNaissanceLibelle;
		private Tools.PaieCBListe _cbPaysNaissance;
		private Tools.PaieLabel _lbPaysNaissance;
		private Tools.PaieButton _btAideNoSS;
		#endregion

		#region Historiques
		private System.Windows.Forms.TabPage PageHistoriques;
		private Tools.PaiePanel panelPageHistoriques;
		private Tools.PaiePanel panelPageHistoriquesTitre;
		private System.Windows.Forms.TreeView tvHistoriques;
		private Tools.PaieTextBox _tbSalaireMensuel;
		private Tools.PaieLabel _lbSalaireMensuel;
		private Tools.PaieCheckBox _ckEnSommeil;
		#endregion

        private Tools.PaieLabel _lbCommuneNaissance;
        private Tools.PaieTextBox _tbCommuneNaissance;
        private Tools.PaieLabel _lbDepartementNaissance;
        private Tools.PaieCBListe _cbNationalite;
        private Tools.PaieTextBox _tbDepartementNaissance;
        private Tools.PaieLabel _lbNationalite;

        #region Coordonnées
        private System.Windows.Forms.TabPage PageCoordonnees;
		private Tools.PaieTextBox _tbNationaliteLibelle;
		private Tools.PaiePanel paiePanel3;
		private Tools.PaiePanel paiePanel4;
		private Tools.PaieTextBox _tbPaysLibelle;
		private Tools.PaieCBListe _cbPays;
		private Tools.PaieTextBox _tbVille;
		private Tools.PaieTextBox _tbCodePostal;
		private Tools.PaieTextBox _tbComplement;
		private Tools.PaieLabel _lbComplement;
		private Tools.PaieTextBox _tbNumeroVoie;
		private Tools.PaiePanel paiePanel5;
		private Tools.PaieLabel _lbPays;
		private Tools.PaieLabel _lbCodePostalVille;
		private Tools.PaieLabel _lbNumeroVoie;
		private Tools.PaiePanel paiePanel6;
		private Tools.PaiePanel paiePanel2;
		private Tools.PaieTextBox _tbTelephone2;
		private Tools.PaieTextBox _tbTelephone1;
		private Tools.PaieTextBox _tbEmail;
		private Valdera.Winforms.Binding.UbiBindingSource _linkedSalarieBanquePrincipaleBindingSource;
		private Tools.PaieLabel _lbTelephone1;
		private Tools.PaieLabel _lbEmail;
		private Tools.PaiePanel paiePanel7;
		private Tools.PaieTextBox _tbCleRIB;
		private Tools.PaieTextBox _tbNoCompte;
		private Tools.PaieTextBox _tbCodeGuichet;
		private Tools.PaieTextBox _tbCodeBanque;
		private Tools.PaieTextBox _tbTitulaire;
		private Tools.PaieLabel _lbTitulaire;
		private Tools.PaieTextBox _tbBanque;
		private Tools.PaiePanel paiePanel8;
		private Tools.PaieLabel _lbCleRIB;
		private Tools.PaieLabel _lbNoCompte;
		private Tools.PaieLabel _lbCodeGuichet;
		private Tools.PaieLabel _lbCodeBanque;
		private Tools.PaieLabel _lbBanque;
		private Tools.PaiePanel paiePanel1;
		private Tools.PaieLabel _lbTelephone2;
		#endregion

		private Valdera.Winforms.Binding.UbiBindingSource _linkedSalariePosteBindingSource;
		private Valdera.Winforms.Binding.UbiBindingSource _linkedSalarieAdresseBindingSource;
		private Tools.PaieTextBox _tbStatutConventionnelLibelle;
		private Tools.PaieCBListe _cbStatutConventionnel;
		private Tools.PaieLabel _lbStatutConventionnel;
		#endregion
	}
}
