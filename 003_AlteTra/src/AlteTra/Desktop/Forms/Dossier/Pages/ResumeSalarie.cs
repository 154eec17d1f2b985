/*
 * Shows a read-only summary of one employee record: identity, birth details, address, and the
 * establishment, convention and status of the employee's position. The inherited root binding
 * source is typed to SalarieBindingObject. The constructor chains three child binding sources onto
 * it through the Adresse, SalariePoste and SalariePosteParametres members, so every field follows
 * the record that is current on the root. Each code-plus-label pair has a list control bound to an
 * Id and a text box with no binding of its own, linked to that list control by a property name.
 */
using System.Text;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
	/// <summary>
	/// Uses the base class's ResumeBindingSource, title label and content panels, which are set up
	/// in InitializeComponent.
	/// </summary>
	internal class ResumeSalarie : AlteTra.Desktop.Forms.Tools.ResumeControl
	{
		private System.ComponentModel.IContainer components;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbNom;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbCivilite;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbCivilite;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbCode;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbCode;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbPrenom;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbPrenom;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNom;
		private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbSituationFamiliale;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbSituationFamiliale;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNomUsage;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbNomUsage;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNomNaissance;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbNomNaissance;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbNoSS;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbNoSS;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbSurnom;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbSurnom;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbDateNaissance;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbDateNaissance;
		/// <summary>
		/// Set at design time to the AdresseBindingObject type only. The constructor then rebinds
		/// it to the Adresse member of the root source.
		/// </summary>
		private Valdera.Winforms.Binding.UbiBindingSource _linkedAdresseBindingSource;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbPaysNationalite;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbAdresseInsee;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbAdresseHexacle;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbAdresseHexacleInsee;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbAdressePaysLibelle;
		private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbPays;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbPays;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbAdresseBureauDistributeur;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbAdresseBureauDistributeur;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbAdresseCodePostal;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbAdresseVille;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbAdresseComplement;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbAdresseCodePostalVille;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbAdresseComplement;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbAdresseNumeroVoie;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbAdresseNumeroVoie;
		private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbPaysNationalite;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbCommuneNaissance;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbCommuneNaissance;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbPaysNationaliteLibelle;
		private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbEtablissement;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbEtablissement;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbDepartementNaissance;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbDepartementNaissance;
		/// <summary>
		/// Feeds the establishment, conventional status and entry date fields. It is also the
		/// parent of the parameters source.
		/// </summary>
		private Valdera.Winforms.Binding.UbiBindingSource _linkedSalariePosteBindingSource;
		private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbConvention;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbConvention;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbEtablissementLibelle;
		private Valdera.Winforms.Binding.UbiBindingSource _linkedSalariePosteParametresBindingSource;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbConventionLibelle;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbDateEntree;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbDateEntree;
		private AlteTra.Desktop.Forms.Tools.PaieTextBox _tbStatutConventionnelLibelle;
		private AlteTra.Desktop.Forms.Tools.PaieCBListe _cbStatutConventionnel;
		private AlteTra.Desktop.Forms.Tools.PaieLabel _lbStatutConventionnel;

		public ResumeSalarie()
		{
			// This must run first because it creates the three linked sources. The assignments
			// below would otherwise hit null, and they overwrite the type-only DataSource values
			// set there.
			InitializeComponent();
			Ecran = typeof(AlteTra.Desktop.Forms.Dossier.Pages.FicheSalarie);
			_linkedAdresseBindingSource.DataSource = ResumeBindingSource;
			_linkedAdresseBindingSource.DataMember = "Adresse";
			_linkedSalariePosteBindingSource.DataSource = ResumeBindingSource;
			_linkedSalariePosteBindingSource.DataMember = "SalariePoste";
			// Chained to the position source rather than the root, so the collective convention
			// follows the current SalariePoste item. This must come after the position source is
			// given its own DataSource and DataMember.
			_linkedSalariePosteParametresBindingSource.DataSource = _linkedSalariePosteBindingSource;
			_linkedSalariePosteParametresBindingSource.DataMember = "SalariePosteParametres";
		}

		/// <summary>
		/// The three linked binding sources are created with the components container, so they are
		/// released here, but only when disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and binds their Text or Value properties to the three sources. It
		/// places labels at x=70 and values near x=195 inside a scrolling panel. The
		/// BeginInit/EndInit and Suspend/ResumeLayout pairs hold back binding and layout until
		/// every property is set.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout _cbSituationFamiliale_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbPays_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbPaysNationalite_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbEtablissement_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbConvention_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbStatutConventionnel_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResumeSalarie));
			this._lbCode = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbCode = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbCivilite = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbCivilite = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbNom = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbNom = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbPrenom = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbPrenom = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbSituationFamiliale = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._cbSituationFamiliale = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._lbNomNaissance = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbNomNaissance = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbNomUsage = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbNomUsage = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbSurnom = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbSurnom = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbNoSS = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbNoSS = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbDateNaissance = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbDateNaissance = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._linkedAdresseBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			this._tbAdresseInsee = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._tbAdresseHexacle = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbAdresseHexacleInsee = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbAdressePaysLibelle = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._cbPays = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._lbPays = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbAdresseBureauDistributeur = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbAdresseBureauDistributeur = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbAdresseCodePostal = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._tbAdresseVille = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._tbAdresseComplement = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbAdresseCodePostalVille = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._lbAdresseComplement = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbAdresseNumeroVoie = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbAdresseNumeroVoie = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._lbPaysNationalite = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._cbPaysNationalite = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._tbPaysNationaliteLibelle = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbCommuneNaissance = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbCommuneNaissance = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbDepartementNaissance = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbDepartementNaissance = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbEtablissement = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._cbEtablissement = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._linkedSalariePosteBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			this._tbEtablissementLibelle = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbConvention = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._cbConvention = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._linkedSalariePosteParametresBindingSource = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			this._tbConventionLibelle = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbStatutConventionnel = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._cbStatutConventionnel = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
			this._tbStatutConventionnelLibelle = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._lbDateEntree = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this._tbDateEntree = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			((System.ComponentModel.ISupportInitialize)(this.ResumeBindingSource)).BeginInit();
			this.panelContenuBordure.SuspendLayout();
			this.panelContenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbSituationFamiliale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._linkedAdresseBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbPays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbPaysNationalite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbEtablissement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._linkedSalariePosteBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbConvention)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._linkedSalariePosteParametresBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbStatutConventionnel)).BeginInit();
			this.SuspendLayout();
			// 
			// ResumeBindingSource
			// 
			this.ResumeBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.SalarieBindingObject);
			this.ResumeBindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.SalarieBindingObject);
			// 
			// LabelTitre
			// 
			this.labelTitre.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "NomPrenom", true));
			this.labelTitre.Size = new System.Drawing.Size(200, 22);
			this.labelTitre.Text = "Aucune donnée à afficher";
			// 
			// panelContenuBordure
			// 
			this.panelContenuBordure.Size = new System.Drawing.Size(590, 677);
			// 
			// panelContenu
			// 
			this.panelContenu.AutoScroll = true;
			this.panelContenu.Controls.Add(this._tbDateEntree);
			this.panelContenu.Controls.Add(this._lbDateEntree);
			this.panelContenu.Controls.Add(this._tbStatutConventionnelLibelle);
			this.panelContenu.Controls.Add(this._cbStatutConventionnel);
			this.panelContenu.Controls.Add(this._lbStatutConventionnel);
			this.panelContenu.Controls.Add(this._tbConventionLibelle);
			this.panelContenu.Controls.Add(this._cbConvention);
			this.panelContenu.Controls.Add(this._lbConvention);
			this.panelContenu.Controls.Add(this._tbEtablissementLibelle);
			this.panelContenu.Controls.Add(this._cbEtablissement);
			this.panelContenu.Controls.Add(this._lbEtablissement);
			this.panelContenu.Controls.Add(this._tbDepartementNaissance);
			this.panelContenu.Controls.Add(this._lbDepartementNaissance);
			this.panelContenu.Controls.Add(this._tbCommuneNaissance);
			this.panelContenu.Controls.Add(this._lbCommuneNaissance);
			this.panelContenu.Controls.Add(this._tbPaysNationaliteLibelle);
			this.panelContenu.Controls.Add(this._cbPaysNationalite);
			this.panelContenu.Controls.Add(this._lbPaysNationalite);
			this.panelContenu.Controls.Add(this._tbAdresseInsee);
			this.panelContenu.Controls.Add(this._tbAdresseHexacle);
			this.panelContenu.Controls.Add(this._lbAdresseHexacleInsee);
			this.panelContenu.Controls.Add(this._tbAdressePaysLibelle);
			this.panelContenu.Controls.Add(this._cbPays);
			this.panelContenu.Controls.Add(this._lbPays);
			this.panelContenu.Controls.Add(this._tbAdresseBureauDistributeur);
			this.panelContenu.Controls.Add(this._lbAdresseBureauDistributeur);
			this.panelContenu.Controls.Add(this._tbAdresseCodePostal);
			this.panelContenu.Controls.Add(this._tbAdresseVille);
			this.panelContenu.Controls.Add(this._tbAdresseComplement);
			this.panelContenu.Controls.Add(this._lbAdresseCodePostalVille);
			this.panelContenu.Controls.Add(this._lbAdresseComplement);
			this.panelContenu.Controls.Add(this._tbAdresseNumeroVoie);
			this.panelContenu.Controls.Add(this._lbAdresseNumeroVoie);
			this.panelContenu.Controls.Add(this._tbDateNaissance);
			this.panelContenu.Controls.Add(this._tbNomUsage);
			this.panelContenu.Controls.Add(this._lbDateNaissance);
			this.panelContenu.Controls.Add(this._lbNoSS);
			this.panelContenu.Controls.Add(this._tbNoSS);
			this.panelContenu.Controls.Add(this._tbSurnom);
			this.panelContenu.Controls.Add(this._lbNomUsage);
			this.panelContenu.Controls.Add(this._lbSurnom);
			this.panelContenu.Controls.Add(this._lbNomNaissance);
			this.panelContenu.Controls.Add(this._tbNomNaissance);
			this.panelContenu.Controls.Add(this._lbSituationFamiliale);
			this.panelContenu.Controls.Add(this._cbSituationFamiliale);
			this.panelContenu.Controls.Add(this._tbPrenom);
			this.panelContenu.Controls.Add(this._lbPrenom);
			this.panelContenu.Controls.Add(this._tbNom);
			this.panelContenu.Controls.Add(this._lbNom);
			this.panelContenu.Controls.Add(this._tbCivilite);
			this.panelContenu.Controls.Add(this._lbCivilite);
			this.panelContenu.Controls.Add(this._tbCode);
			this.panelContenu.Controls.Add(this._lbCode);
			this.panelContenu.Size = new System.Drawing.Size(574, 661);
			// 
			// _lbCode
			// 
			this._lbCode.AutoSize = true;
			this._lbCode.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbCode.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbCode.Location = new System.Drawing.Point(70, 26);
			this._lbCode.Name = "_lbCode";
			this._lbCode.Size = new System.Drawing.Size(32, 13);
			this._lbCode.TabIndex = 3;
			this._lbCode.Text = "Code";
			// 
			// _tbCode
			// 
			this._tbCode.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "Code", true));
			this._tbCode.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this._tbCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbCode.Location = new System.Drawing.Point(195, 23);
			this._tbCode.Name = "_tbCode";
			this._tbCode.ReadOnly = true;
			this._tbCode.Size = new System.Drawing.Size(352, 20);
			this._tbCode.TabIndex = 4;
			this._tbCode.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbCivilite
			// 
			this._lbCivilite.AutoSize = true;
			this._lbCivilite.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbCivilite.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbCivilite.Location = new System.Drawing.Point(70, 52);
			this._lbCivilite.Name = "_lbCivilite";
			this._lbCivilite.Size = new System.Drawing.Size(38, 13);
			this._lbCivilite.TabIndex = 5;
			this._lbCivilite.Text = "Civilité";
			// 
			// _tbCivilite
			// 
			this._tbCivilite.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbCivilite.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "CiviliteLocalizedLabel", true));
			this._tbCivilite.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this._tbCivilite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbCivilite.Location = new System.Drawing.Point(195, 49);
			this._tbCivilite.Name = "_tbCivilite";
			this._tbCivilite.ReadOnly = true;
			this._tbCivilite.Size = new System.Drawing.Size(352, 20);
			this._tbCivilite.TabIndex = 6;
			this._tbCivilite.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbNom
			// 
			this._lbNom.AutoSize = true;
			this._lbNom.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbNom.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbNom.Location = new System.Drawing.Point(70, 78);
			this._lbNom.Name = "_lbNom";
			this._lbNom.Size = new System.Drawing.Size(28, 13);
			this._lbNom.TabIndex = 7;
			this._lbNom.Text = "Nom";
			// 
			// _tbNom
			// 
			this._tbNom.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbNom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "Nom", true));
			this._tbNom.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this._tbNom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbNom.Location = new System.Drawing.Point(195, 75);
			this._tbNom.Name = "_tbNom";
			this._tbNom.ReadOnly = true;
			this._tbNom.Size = new System.Drawing.Size(352, 20);
			this._tbNom.TabIndex = 8;
			this._tbNom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbPrenom
			// 
			this._lbPrenom.AutoSize = true;
			this._lbPrenom.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbPrenom.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbPrenom.Location = new System.Drawing.Point(70, 104);
			this._lbPrenom.Name = "_lbPrenom";
			this._lbPrenom.Size = new System.Drawing.Size(43, 13);
			this._lbPrenom.TabIndex = 9;
			this._lbPrenom.Text = "Prénom";
			// 
			// _tbPrenom
			// 
			this._tbPrenom.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbPrenom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "Prenom", true));
			this._tbPrenom.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this._tbPrenom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbPrenom.Location = new System.Drawing.Point(195, 101);
			this._tbPrenom.Name = "_tbPrenom";
			this._tbPrenom.ReadOnly = true;
			this._tbPrenom.Size = new System.Drawing.Size(352, 20);
			this._tbPrenom.TabIndex = 10;
			this._tbPrenom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbSituationFamiliale
			// 
			this._lbSituationFamiliale.AutoSize = true;
			this._lbSituationFamiliale.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbSituationFamiliale.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbSituationFamiliale.Location = new System.Drawing.Point(70, 131);
			this._lbSituationFamiliale.Name = "_lbSituationFamiliale";
			this._lbSituationFamiliale.Size = new System.Drawing.Size(90, 13);
			this._lbSituationFamiliale.TabIndex = 11;
			this._lbSituationFamiliale.Text = "Situation familiale";
			// 
			// _cbSituationFamiliale
			// 
			this._cbSituationFamiliale.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
			this._cbSituationFamiliale.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ResumeBindingSource, "IdSituationFamiliale", true));
			_cbSituationFamiliale_DesignTimeLayout.LayoutString = resources.GetString("_cbSituationFamiliale_DesignTimeLayout.LayoutString");
			this._cbSituationFamiliale.DesignTimeLayout = _cbSituationFamiliale_DesignTimeLayout;
			this._cbSituationFamiliale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._cbSituationFamiliale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._cbSituationFamiliale.Location = new System.Drawing.Point(195, 127);
			this._cbSituationFamiliale.Name = "_cbSituationFamiliale";
			this._cbSituationFamiliale.ProprieteAffichee = AlteTra.Desktop.Forms.Tools.PaieCBListe.ProprieteType.Libelle;
			this._cbSituationFamiliale.ReadOnly = true;
			this._cbSituationFamiliale.SelectedIndex = -1;
			this._cbSituationFamiliale.SelectedItem = null;
			this._cbSituationFamiliale.Size = new System.Drawing.Size(100, 20);
			this._cbSituationFamiliale.TabIndex = 12;
			this._cbSituationFamiliale.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbNomNaissance
			// 
			this._lbNomNaissance.AutoSize = true;
			this._lbNomNaissance.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbNomNaissance.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbNomNaissance.Location = new System.Drawing.Point(70, 156);
			this._lbNomNaissance.Name = "_lbNomNaissance";
			this._lbNomNaissance.Size = new System.Drawing.Size(93, 13);
			this._lbNomNaissance.TabIndex = 14;
			this._lbNomNaissance.Text = "Nom de naissance";
			// 
			// _tbNomNaissance
			// 
			this._tbNomNaissance.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbNomNaissance.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "NomNaissance", true));
			this._tbNomNaissance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this._tbNomNaissance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbNomNaissance.Location = new System.Drawing.Point(195, 153);
			this._tbNomNaissance.Name = "_tbNomNaissance";
			this._tbNomNaissance.ReadOnly = true;
			this._tbNomNaissance.Size = new System.Drawing.Size(352, 20);
			this._tbNomNaissance.TabIndex = 15;
			this._tbNomNaissance.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbNomUsage
			// 
			this._lbNomUsage.AutoSize = true;
			this._lbNomUsage.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbNomUsage.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbNomUsage.Location = new System.Drawing.Point(70, 208);
			this._lbNomUsage.Name = "_lbNomUsage";
			this._lbNomUsage.Size = new System.Drawing.Size(68, 13);
			this._lbNomUsage.TabIndex = 18;
			this._lbNomUsage.Text = "Nom d\'usage";
			// 
			// _tbNomUsage
			// 
			this._tbNomUsage.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbNomUsage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "NomUsage", true));
			this._tbNomUsage.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this._tbNomUsage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbNomUsage.Location = new System.Drawing.Point(195, 205);
			this._tbNomUsage.Name = "_tbNomUsage";
			this._tbNomUsage.ReadOnly = true;
			this._tbNomUsage.Size = new System.Drawing.Size(352, 20);
			this._tbNomUsage.TabIndex = 19;
			this._tbNomUsage.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbSurnom
			// 
			this._lbSurnom.AutoSize = true;
			this._lbSurnom.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbSurnom.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbSurnom.Location = new System.Drawing.Point(70, 234);
			this._lbSurnom.Name = "_lbSurnom";
			this._lbSurnom.Size = new System.Drawing.Size(43, 13);
			this._lbSurnom.TabIndex = 20;
			this._lbSurnom.Text = "Surnom";
			// 
			// _tbSurnom
			// 
			this._tbSurnom.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbSurnom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "Surnom", true));
			this._tbSurnom.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this._tbSurnom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbSurnom.Location = new System.Drawing.Point(195, 231);
			this._tbSurnom.Name = "_tbSurnom";
			this._tbSurnom.ReadOnly = true;
			this._tbSurnom.Size = new System.Drawing.Size(352, 20);
			this._tbSurnom.TabIndex = 21;
			this._tbSurnom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbNoSS
			// 
			this._lbNoSS.AutoSize = true;
			this._lbNoSS.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbNoSS.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbNoSS.Location = new System.Drawing.Point(70, 260);
			this._lbNoSS.Name = "_lbNoSS";
			this._lbNoSS.Size = new System.Drawing.Size(34, 13);
			this._lbNoSS.TabIndex = 22;
			this._lbNoSS.Text = "N° SS";
			// 
			// _tbNoSS
			// 
			this._tbNoSS.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbNoSS.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "NoSS", true));
			this._tbNoSS.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this._tbNoSS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbNoSS.Location = new System.Drawing.Point(195, 257);
			this._tbNoSS.Name = "_tbNoSS";
			this._tbNoSS.ReadOnly = true;
			this._tbNoSS.Size = new System.Drawing.Size(352, 20);
			this._tbNoSS.TabIndex = 23;
			this._tbNoSS.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbDateNaissance
			// 
			this._lbDateNaissance.AutoSize = true;
			this._lbDateNaissance.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbDateNaissance.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbDateNaissance.Location = new System.Drawing.Point(70, 287);
			this._lbDateNaissance.Name = "_lbDateNaissance";
			this._lbDateNaissance.Size = new System.Drawing.Size(95, 13);
			this._lbDateNaissance.TabIndex = 24;
			this._lbDateNaissance.Text = "Date de naissance";
			// 
			// _tbDateNaissance
			// 
			this._tbDateNaissance.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbDateNaissance.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "DateNaissance", true));
			this._tbDateNaissance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this._tbDateNaissance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbDateNaissance.Location = new System.Drawing.Point(195, 284);
			this._tbDateNaissance.Name = "_tbDateNaissance";
			this._tbDateNaissance.ReadOnly = true;
			this._tbDateNaissance.Size = new System.Drawing.Size(352, 20);
			this._tbDateNaissance.TabIndex = 25;
			this._tbDateNaissance.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _linkedAdresseBindingSource
			// 
			this._linkedAdresseBindingSource.AllowNew = true;
			this._linkedAdresseBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.AdresseBindingObject);
			this._linkedAdresseBindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.AdresseBindingObject);
			this._linkedAdresseBindingSource.ParentContainer = this;
			// 
			// _tbAdresseInsee
			// 
			this._tbAdresseInsee.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbAdresseInsee.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedAdresseBindingSource, "CodeInseeCommune", true));
			this._tbAdresseInsee.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbAdresseInsee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbAdresseInsee.Location = new System.Drawing.Point(340, 522);
			this._tbAdresseInsee.Name = "_tbAdresseInsee";
			this._tbAdresseInsee.Size = new System.Drawing.Size(150, 20);
			this._tbAdresseInsee.TabIndex = 40;
			this._tbAdresseInsee.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbAdresseHexacle
			// 
			this._tbAdresseHexacle.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbAdresseHexacle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedAdresseBindingSource, "CodeHexacle", true));
			this._tbAdresseHexacle.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbAdresseHexacle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbAdresseHexacle.Location = new System.Drawing.Point(192, 522);
			this._tbAdresseHexacle.Name = "_tbAdresseHexacle";
			this._tbAdresseHexacle.Size = new System.Drawing.Size(142, 20);
			this._tbAdresseHexacle.TabIndex = 39;
			this._tbAdresseHexacle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbAdresseHexacleInsee
			// 
			this._lbAdresseHexacleInsee.AutoSize = true;
			this._lbAdresseHexacleInsee.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbAdresseHexacleInsee.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbAdresseHexacleInsee.Location = new System.Drawing.Point(70, 525);
			this._lbAdresseHexacleInsee.Name = "_lbAdresseHexacleInsee";
			this._lbAdresseHexacleInsee.Size = new System.Drawing.Size(84, 13);
			this._lbAdresseHexacleInsee.TabIndex = 38;
			this._lbAdresseHexacleInsee.Text = "Hexacle / INSEE";
			// 
			// _tbAdressePaysLibelle
			// 
			this._tbAdressePaysLibelle.CbAssocie = this._cbPays;
			this._tbAdressePaysLibelle.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbAdressePaysLibelle.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbAdressePaysLibelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbAdressePaysLibelle.Location = new System.Drawing.Point(269, 496);
			this._tbAdressePaysLibelle.Name = "_tbAdressePaysLibelle";
			this._tbAdressePaysLibelle.ProprieteAssociee = "Libelle";
			this._tbAdressePaysLibelle.ReadOnly = true;
			this._tbAdressePaysLibelle.Size = new System.Drawing.Size(221, 20);
			this._tbAdressePaysLibelle.TabIndex = 37;
			this._tbAdressePaysLibelle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbPays
			// 
			this._cbPays.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Pays;
			this._cbPays.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.Label;
			this._cbPays.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._linkedAdresseBindingSource, "IdPays", true));
			_cbPays_DesignTimeLayout.LayoutString = resources.GetString("_cbPays_DesignTimeLayout.LayoutString");
			this._cbPays.DesignTimeLayout = _cbPays_DesignTimeLayout;
			this._cbPays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this._cbPays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._cbPays.Location = new System.Drawing.Point(193, 495);
			this._cbPays.Name = "_cbPays";
			this._cbPays.SelectedIndex = -1;
			this._cbPays.SelectedItem = null;
			this._cbPays.Size = new System.Drawing.Size(70, 20);
			this._cbPays.TabIndex = 36;
			this._cbPays.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbPays
			// 
			this._lbPays.AutoSize = true;
			this._lbPays.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbPays.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbPays.Location = new System.Drawing.Point(70, 499);
			this._lbPays.Name = "_lbPays";
			this._lbPays.Size = new System.Drawing.Size(30, 13);
			this._lbPays.TabIndex = 35;
			this._lbPays.Text = "Pays";
			// 
			// _tbAdresseBureauDistributeur
			// 
			this._tbAdresseBureauDistributeur.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbAdresseBureauDistributeur.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedAdresseBindingSource, "BureauDistributeur", true));
			this._tbAdresseBureauDistributeur.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbAdresseBureauDistributeur.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbAdresseBureauDistributeur.Location = new System.Drawing.Point(193, 468);
			this._tbAdresseBureauDistributeur.Name = "_tbAdresseBureauDistributeur";
			this._tbAdresseBureauDistributeur.Size = new System.Drawing.Size(297, 20);
			this._tbAdresseBureauDistributeur.TabIndex = 34;
			this._tbAdresseBureauDistributeur.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbAdresseBureauDistributeur
			// 
			this._lbAdresseBureauDistributeur.AutoSize = true;
			this._lbAdresseBureauDistributeur.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbAdresseBureauDistributeur.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbAdresseBureauDistributeur.Location = new System.Drawing.Point(70, 471);
			this._lbAdresseBureauDistributeur.Name = "_lbAdresseBureauDistributeur";
			this._lbAdresseBureauDistributeur.Size = new System.Drawing.Size(99, 13);
			this._lbAdresseBureauDistributeur.TabIndex = 33;
			this._lbAdresseBureauDistributeur.Text = "Bureau distributeur";
			// 
			// _tbAdresseCodePostal
			// 
			this._tbAdresseCodePostal.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbAdresseCodePostal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedAdresseBindingSource, "CodePostal", true));
			this._tbAdresseCodePostal.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbAdresseCodePostal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbAdresseCodePostal.Location = new System.Drawing.Point(193, 441);
			this._tbAdresseCodePostal.Name = "_tbAdresseCodePostal";
			this._tbAdresseCodePostal.Size = new System.Drawing.Size(70, 20);
			this._tbAdresseCodePostal.TabIndex = 31;
			this._tbAdresseCodePostal.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbAdresseVille
			// 
			this._tbAdresseVille.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbAdresseVille.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedAdresseBindingSource, "Ville", true));
			this._tbAdresseVille.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbAdresseVille.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbAdresseVille.Location = new System.Drawing.Point(269, 441);
			this._tbAdresseVille.Name = "_tbAdresseVille";
			this._tbAdresseVille.Size = new System.Drawing.Size(221, 20);
			this._tbAdresseVille.TabIndex = 32;
			this._tbAdresseVille.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbAdresseComplement
			// 
			this._tbAdresseComplement.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbAdresseComplement.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedAdresseBindingSource, "Complement", true));
			this._tbAdresseComplement.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbAdresseComplement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbAdresseComplement.Location = new System.Drawing.Point(193, 415);
			this._tbAdresseComplement.Name = "_tbAdresseComplement";
			this._tbAdresseComplement.Size = new System.Drawing.Size(297, 20);
			this._tbAdresseComplement.TabIndex = 29;
			this._tbAdresseComplement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbAdresseCodePostalVille
			// 
			this._lbAdresseCodePostalVille.AutoSize = true;
			this._lbAdresseCodePostalVille.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbAdresseCodePostalVille.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbAdresseCodePostalVille.Location = new System.Drawing.Point(70, 444);
			this._lbAdresseCodePostalVille.Name = "_lbAdresseCodePostalVille";
			this._lbAdresseCodePostalVille.Size = new System.Drawing.Size(92, 13);
			this._lbAdresseCodePostalVille.TabIndex = 30;
			this._lbAdresseCodePostalVille.Text = "Code postal / Ville";
			// 
			// _lbAdresseComplement
			// 
			this._lbAdresseComplement.AutoSize = true;
			this._lbAdresseComplement.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbAdresseComplement.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbAdresseComplement.Location = new System.Drawing.Point(70, 418);
			this._lbAdresseComplement.Name = "_lbAdresseComplement";
			this._lbAdresseComplement.Size = new System.Drawing.Size(66, 13);
			this._lbAdresseComplement.TabIndex = 28;
			this._lbAdresseComplement.Text = "Complément";
			// 
			// _tbAdresseNumeroVoie
			// 
			this._tbAdresseNumeroVoie.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbAdresseNumeroVoie.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedAdresseBindingSource, "NumeroVoie", true));
			this._tbAdresseNumeroVoie.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbAdresseNumeroVoie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbAdresseNumeroVoie.Location = new System.Drawing.Point(195, 389);
			this._tbAdresseNumeroVoie.Name = "_tbAdresseNumeroVoie";
			this._tbAdresseNumeroVoie.Size = new System.Drawing.Size(297, 20);
			this._tbAdresseNumeroVoie.TabIndex = 27;
			this._tbAdresseNumeroVoie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbAdresseNumeroVoie
			// 
			this._lbAdresseNumeroVoie.AutoSize = true;
			this._lbAdresseNumeroVoie.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbAdresseNumeroVoie.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbAdresseNumeroVoie.Location = new System.Drawing.Point(70, 392);
			this._lbAdresseNumeroVoie.Name = "_lbAdresseNumeroVoie";
			this._lbAdresseNumeroVoie.Size = new System.Drawing.Size(80, 13);
			this._lbAdresseNumeroVoie.TabIndex = 26;
			this._lbAdresseNumeroVoie.Text = "Numéro et voie";
			// 
			// _lbPaysNationalite
			// 
			this._lbPaysNationalite.AutoSize = true;
			this._lbPaysNationalite.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbPaysNationalite.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbPaysNationalite.Location = new System.Drawing.Point(70, 314);
			this._lbPaysNationalite.Name = "_lbPaysNationalite";
			this._lbPaysNationalite.Size = new System.Drawing.Size(58, 13);
			this._lbPaysNationalite.TabIndex = 41;
			this._lbPaysNationalite.Text = "Nationalité";
			// 
			// _cbPaysNationalite
			// 
			this._cbPaysNationalite.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Pays;
			this._cbPaysNationalite.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.Label;
			this._cbPaysNationalite.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ResumeBindingSource, "IdPaysNationalite", true));
			_cbPaysNationalite_DesignTimeLayout.LayoutString = resources.GetString("_cbPaysNationalite_DesignTimeLayout.LayoutString");
			this._cbPaysNationalite.DesignTimeLayout = _cbPaysNationalite_DesignTimeLayout;
			this._cbPaysNationalite.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbPaysNationalite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._cbPaysNationalite.Location = new System.Drawing.Point(195, 310);
			this._cbPaysNationalite.Name = "_cbPaysNationalite";
			this._cbPaysNationalite.SelectedIndex = -1;
			this._cbPaysNationalite.SelectedItem = null;
			this._cbPaysNationalite.Size = new System.Drawing.Size(76, 22);
			this._cbPaysNationalite.TabIndex = 42;
			this._cbPaysNationalite.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbPaysNationaliteLibelle
			// 
			this._tbPaysNationaliteLibelle.CbAssocie = this._cbPaysNationalite;
			this._tbPaysNationaliteLibelle.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbPaysNationaliteLibelle.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbPaysNationaliteLibelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbPaysNationaliteLibelle.Location = new System.Drawing.Point(277, 310);
			this._tbPaysNationaliteLibelle.Name = "_tbPaysNationaliteLibelle";
			this._tbPaysNationaliteLibelle.ProprieteAssociee = "Nationalite";
			this._tbPaysNationaliteLibelle.ReadOnly = true;
			this._tbPaysNationaliteLibelle.Size = new System.Drawing.Size(270, 20);
			this._tbPaysNationaliteLibelle.TabIndex = 43;
			this._tbPaysNationaliteLibelle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbCommuneNaissance
			// 
			this._lbCommuneNaissance.AutoSize = true;
			this._lbCommuneNaissance.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbCommuneNaissance.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbCommuneNaissance.Location = new System.Drawing.Point(70, 340);
			this._lbCommuneNaissance.Name = "_lbCommuneNaissance";
			this._lbCommuneNaissance.Size = new System.Drawing.Size(119, 13);
			this._lbCommuneNaissance.TabIndex = 44;
			this._lbCommuneNaissance.Text = "Commune de naissance";
			// 
			// _tbCommuneNaissance
			// 
			this._tbCommuneNaissance.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbCommuneNaissance.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "CommuneNaissance", true));
			this._tbCommuneNaissance.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbCommuneNaissance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbCommuneNaissance.Location = new System.Drawing.Point(195, 337);
			this._tbCommuneNaissance.Name = "_tbCommuneNaissance";
			this._tbCommuneNaissance.Size = new System.Drawing.Size(352, 20);
			this._tbCommuneNaissance.TabIndex = 45;
			this._tbCommuneNaissance.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbDepartementNaissance
			// 
			this._lbDepartementNaissance.AutoSize = true;
			this._lbDepartementNaissance.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbDepartementNaissance.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbDepartementNaissance.Location = new System.Drawing.Point(70, 367);
			this._lbDepartementNaissance.Name = "_lbDepartementNaissance";
			this._lbDepartementNaissance.Size = new System.Drawing.Size(109, 13);
			this._lbDepartementNaissance.TabIndex = 46;
			this._lbDepartementNaissance.Text = "Départ. de naissance";
			// 
			// _tbDepartementNaissance
			// 
			this._tbDepartementNaissance.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbDepartementNaissance.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ResumeBindingSource, "DepartementNaissance", true));
			this._tbDepartementNaissance.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbDepartementNaissance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbDepartementNaissance.Location = new System.Drawing.Point(195, 363);
			this._tbDepartementNaissance.Name = "_tbDepartementNaissance";
			this._tbDepartementNaissance.Size = new System.Drawing.Size(352, 20);
			this._tbDepartementNaissance.TabIndex = 47;
			this._tbDepartementNaissance.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbEtablissement
			// 
			this._lbEtablissement.AutoSize = true;
			this._lbEtablissement.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbEtablissement.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbEtablissement.Location = new System.Drawing.Point(70, 554);
			this._lbEtablissement.Name = "_lbEtablissement";
			this._lbEtablissement.Size = new System.Drawing.Size(73, 13);
			this._lbEtablissement.TabIndex = 48;
			this._lbEtablissement.Text = "Etablissement";
			// 
			// _cbEtablissement
			// 
			this._cbEtablissement.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
			this._cbEtablissement.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.Label;
			this._cbEtablissement.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._linkedSalariePosteBindingSource, "IdEtablissement", true));
			_cbEtablissement_DesignTimeLayout.LayoutString = resources.GetString("_cbEtablissement_DesignTimeLayout.LayoutString");
			this._cbEtablissement.DesignTimeLayout = _cbEtablissement_DesignTimeLayout;
			this._cbEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._cbEtablissement.Location = new System.Drawing.Point(192, 550);
			this._cbEtablissement.Name = "_cbEtablissement";
			this._cbEtablissement.SelectedIndex = -1;
			this._cbEtablissement.SelectedItem = null;
			this._cbEtablissement.Size = new System.Drawing.Size(79, 22);
			this._cbEtablissement.TabIndex = 49;
			this._cbEtablissement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _linkedSalariePosteBindingSource
			// 
			this._linkedSalariePosteBindingSource.AllowNew = true;
			this._linkedSalariePosteBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.SalariePosteBindingObject);
			this._linkedSalariePosteBindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.SalariePosteBindingObject);
			this._linkedSalariePosteBindingSource.ParentContainer = this;
			// 
			// _tbEtablissementLibelle
			// 
			this._tbEtablissementLibelle.CbAssocie = this._cbEtablissement;
			this._tbEtablissementLibelle.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbEtablissementLibelle.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbEtablissementLibelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbEtablissementLibelle.Location = new System.Drawing.Point(277, 551);
			this._tbEtablissementLibelle.Name = "_tbEtablissementLibelle";
			this._tbEtablissementLibelle.ProprieteAssociee = "Libelle";
			this._tbEtablissementLibelle.ReadOnly = true;
			this._tbEtablissementLibelle.Size = new System.Drawing.Size(270, 20);
			this._tbEtablissementLibelle.TabIndex = 50;
			this._tbEtablissementLibelle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbConvention
			// 
			this._lbConvention.AutoSize = true;
			this._lbConvention.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbConvention.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbConvention.Location = new System.Drawing.Point(70, 581);
			this._lbConvention.Name = "_lbConvention";
			this._lbConvention.Size = new System.Drawing.Size(109, 13);
			this._lbConvention.TabIndex = 51;
			this._lbConvention.Text = "Convention collective";
			// 
			// _cbConvention
			// 
			this._cbConvention.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.ConventionCollective;
			this._cbConvention.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.Label;
			this._cbConvention.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._linkedSalariePosteParametresBindingSource, "IdConventionCollectivePrincipale", true));
			_cbConvention_DesignTimeLayout.LayoutString = resources.GetString("_cbConvention_DesignTimeLayout.LayoutString");
			this._cbConvention.DesignTimeLayout = _cbConvention_DesignTimeLayout;
			this._cbConvention.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbConvention.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._cbConvention.Location = new System.Drawing.Point(192, 577);
			this._cbConvention.Name = "_cbConvention";
			this._cbConvention.SelectedIndex = -1;
			this._cbConvention.SelectedItem = null;
			this._cbConvention.Size = new System.Drawing.Size(79, 22);
			this._cbConvention.TabIndex = 52;
			this._cbConvention.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _linkedSalariePosteParametresBindingSource
			// 
			this._linkedSalariePosteParametresBindingSource.AllowNew = true;
			this._linkedSalariePosteParametresBindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.SalariePosteParametresBindingObject);
			this._linkedSalariePosteParametresBindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.SalariePosteParametresBindingObject);
			this._linkedSalariePosteParametresBindingSource.ParentContainer = this;
			// 
			// _tbConventionLibelle
			// 
			this._tbConventionLibelle.CbAssocie = this._cbConvention;
			this._tbConventionLibelle.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbConventionLibelle.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbConventionLibelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbConventionLibelle.Location = new System.Drawing.Point(277, 578);
			this._tbConventionLibelle.Name = "_tbConventionLibelle";
			this._tbConventionLibelle.ProprieteAssociee = "Libelle";
			this._tbConventionLibelle.ReadOnly = true;
			this._tbConventionLibelle.Size = new System.Drawing.Size(270, 20);
			this._tbConventionLibelle.TabIndex = 53;
			this._tbConventionLibelle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbStatutConventionnel
			// 
			this._lbStatutConventionnel.AutoSize = true;
			this._lbStatutConventionnel.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbStatutConventionnel.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbStatutConventionnel.Location = new System.Drawing.Point(70, 608);
			this._lbStatutConventionnel.Name = "_lbStatutConventionnel";
			this._lbStatutConventionnel.Size = new System.Drawing.Size(107, 13);
			this._lbStatutConventionnel.TabIndex = 54;
			this._lbStatutConventionnel.Text = "Statut conventionnel";
			// 
			// _cbStatutConventionnel
			// 
			this._cbStatutConventionnel.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.StatutConventionnel;
			this._cbStatutConventionnel.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.Label;
			this._cbStatutConventionnel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._linkedSalariePosteBindingSource, "IdStatutConventionnel", true));
			_cbStatutConventionnel_DesignTimeLayout.LayoutString = resources.GetString("_cbStatutConventionnel_DesignTimeLayout.LayoutString");
			this._cbStatutConventionnel.DesignTimeLayout = _cbStatutConventionnel_DesignTimeLayout;
			this._cbStatutConventionnel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._cbStatutConventionnel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._cbStatutConventionnel.Location = new System.Drawing.Point(192, 604);
			this._cbStatutConventionnel.Name = "_cbStatutConventionnel";
			this._cbStatutConventionnel.SelectedIndex = -1;
			this._cbStatutConventionnel.SelectedItem = null;
			this._cbStatutConventionnel.Size = new System.Drawing.Size(79, 22);
			this._cbStatutConventionnel.TabIndex = 55;
			this._cbStatutConventionnel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _tbStatutConventionnelLibelle
			// 
			this._tbStatutConventionnelLibelle.CbAssocie = this._cbStatutConventionnel;
			this._tbStatutConventionnelLibelle.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbStatutConventionnelLibelle.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbStatutConventionnelLibelle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbStatutConventionnelLibelle.Location = new System.Drawing.Point(277, 605);
			this._tbStatutConventionnelLibelle.Name = "_tbStatutConventionnelLibelle";
			this._tbStatutConventionnelLibelle.ProprieteAssociee = "Libelle";
			this._tbStatutConventionnelLibelle.ReadOnly = true;
			this._tbStatutConventionnelLibelle.Size = new System.Drawing.Size(270, 20);
			this._tbStatutConventionnelLibelle.TabIndex = 56;
			this._tbStatutConventionnelLibelle.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbDateEntree
			// 
			this._lbDateEntree.AutoSize = true;
			this._lbDateEntree.Font = new System.Drawing.Font("Tahoma", 8F);
			this._lbDateEntree.ForeColor = System.Drawing.Color.SteelBlue;
			this._lbDateEntree.Location = new System.Drawing.Point(70, 634);
			this._lbDateEntree.Name = "_lbDateEntree";
			this._lbDateEntree.Size = new System.Drawing.Size(65, 13);
			this._lbDateEntree.TabIndex = 57;
			this._lbDateEntree.Text = "Date entrée";
			// 
			// _tbDateEntree
			// 
			this._tbDateEntree.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieTextBox.PaieStyle.Label;
			this._tbDateEntree.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._linkedSalariePosteBindingSource, "DateEntree", true));
			this._tbDateEntree.Font = new System.Drawing.Font("Tahoma", 8F);
			this._tbDateEntree.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(92)))), ((int)(((byte)(83)))));
			this._tbDateEntree.Location = new System.Drawing.Point(192, 631);
			this._tbDateEntree.Name = "_tbDateEntree";
			this._tbDateEntree.Size = new System.Drawing.Size(355, 20);
			this._tbDateEntree.TabIndex = 58;
			this._tbDateEntree.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// ResumeSalarie
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ResumeSalarie";
			this.Size = new System.Drawing.Size(590, 736);
			((System.ComponentModel.ISupportInitialize)(this.ResumeBindingSource)).EndInit();
			this.panelContenuBordure.ResumeLayout(false);
			this.panelContenu.ResumeLayout(false);
			this.panelContenu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbSituationFamiliale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._linkedAdresseBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbPays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbPaysNationalite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbEtablissement)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._linkedSalariePosteBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbConvention)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._linkedSalariePosteParametresBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbStatutConventionnel)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
