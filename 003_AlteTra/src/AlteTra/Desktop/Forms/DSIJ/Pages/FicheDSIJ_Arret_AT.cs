/*
 * A WinForms page captioned "Arrêt" that binds the employee context of a salary attestation to
 * input controls: the stop, the return to work, the accident, the occupational doctor and the
 * subrogation. The constructor builds the controls and hooks their BindingComplete and AfterLoad
 * events. LoadDataSources then points each binding source at a model object reached through
 * DSIJPaieManager. Every hooked event re-runs _synchronizeInfos, which reads model flags and the
 * read-only mode to show, hide, enable or disable fields. The "Autre IBAN" button opens a modal
 * dialog that receives the same manager.
 */
using System.ComponentModel;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using System;
using System.Drawing;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DSIJ.Tools;
using Valdera.Winforms.Binding;
namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
	internal class FicheDSIJ_Arret_AT : DSIJFicheControl
	{
		public override string Titre
		{
			get
			{
				return "Arrêt";
			}
		}

		/// <summary>
		/// Recomputes display state from the current model and changes nothing in the model, so
		/// repeated calls are harmless. Every Enabled rule is ANDed with !IsReadOnlyMode, so
		/// read-only mode disables all of these fields. Visibility rules ignore read-only mode.
		/// </summary>
		private void _synchronizeInfos()
		{
			// With a form type other than AT, this panel is hidden, as are the doctor panel and
			// the salary-maintenance line below.
			this._pnAccidentTravail.Visible = (this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.ArretDeTravail.UI_TypeFormulaire == TypeFormulaireDSIJ.AT);
			// "Other victims" stays editable only while the stop type is AccidentTravail.
			this._ckAutreVictime.Enabled = (!this.BindingSource.IsReadOnlyMode && this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.ArretDeTravail.UI_TypeArret == TypeArretDSIJ.AccidentTravail);
			this._pnMedecinTravail.Visible = (this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.ArretDeTravail.UI_TypeFormulaire == TypeFormulaireDSIJ.AT);
			// In a Remplacement action the "not resumed" flag is locked, which matches the
			// coloured return panel set in LoadDataSources.
			this._ckNonRepris.Enabled = (!this.BindingSource.IsReadOnlyMode && this.DSIJPaieManager.AttestationDeSalaireManager.TypeAction != TypeActionDSIJ.Remplacement);
			// Checking "not resumed" sets UI_NonRepris to true, which disables both the return
			// date and the part-time checkbox.
			this._dtDateReprise.Enabled = (!this.BindingSource.IsReadOnlyMode && !this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.ArretDeTravail.ReprisedActivite.UI_NonRepris);
			this._ckTempsPartiel.Enabled = (!this.BindingSource.IsReadOnlyMode && !this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.ArretDeTravail.ReprisedActivite.UI_NonRepris);
			// The request checkbox depends on UI_DemandeSubrogationAutorisee. The dates, radio
			// buttons and IBAN button depend on the checkbox's own value UI_DemandeSubrogation, so
			// ticking it unlocks them.
			this._ckDemandeSubrogation.Enabled = (!this.BindingSource.IsReadOnlyMode && this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_DemandeSubrogationAutorisee);
			this._dtDebutSubrogation.Enabled = (!this.BindingSource.IsReadOnlyMode && this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_DemandeSubrogation);
			this._dtFinSubrogation.Enabled = (!this.BindingSource.IsReadOnlyMode && this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_DemandeSubrogation);
			this._pnLigneMaintienSalaire.Visible = (this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.ArretDeTravail.UI_TypeFormulaire == TypeFormulaireDSIJ.AT);
			this._rbMaintienIntegral.Enabled = (!this.BindingSource.IsReadOnlyMode && this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_DemandeSubrogation);
			this._rbMaintienPartiel.Enabled = (!this.BindingSource.IsReadOnlyMode && this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_DemandeSubrogation);
			// _btIBAN has EnabledByBindingSource set to false, so this line is the only thing in
			// this class that sets its Enabled state.
			this._btIBAN.Enabled = (!this.BindingSource.IsReadOnlyMode && this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire.UI_DemandeSubrogation);
		}

		/// <summary>
		/// These three controls hold values that other rules read (request flag, not-resumed flag,
		/// stop type). Re-syncing once their binding completes updates the fields that depend on
		/// them.
		/// </summary>
		private void _ckDemandeSubrogation_BindingComplete(object sender, EventArgs e)
		{
			this._synchronizeInfos();
		}

		private void _ckNonRepris_BindingComplete(object sender, EventArgs e)
		{
			this._synchronizeInfos();
		}

		private void _cbTypeArret_BindingComplete(object sender, EventArgs e)
		{
			this._synchronizeInfos();
		}

		/// <summary>
		/// The stop type is forced read-only after loading, whatever the read-only mode, and
		/// _synchronizeInfos never re-enables it.
		/// </summary>
		private void _cbTypeArret_AfterLoad(object sender, EventArgs e)
		{
			this._cbTypeArret.Enabled = false;
		}

		/// <summary>
		/// Each control re-runs the sync after it loads, so the Enabled state the rules compute
		/// replaces whatever state the control had on loading.
		/// </summary>
		private void _ckNonRepris_AfterLoad(object sender, EventArgs e)
		{
			this._synchronizeInfos();
		}

		private void _dtDateReprise_AfterLoad(object sender, EventArgs e)
		{
			this._synchronizeInfos();
		}

		private void _ckTempsPartiel_AfterLoad(object sender, EventArgs e)
		{
			this._synchronizeInfos();
		}

		private void _ckDemandeSubrogation_AfterLoad(object sender, EventArgs e)
		{
			this._synchronizeInfos();
		}

		private void _dtDebutSubrogation_AfterLoad(object sender, EventArgs e)
		{
			this._synchronizeInfos();
		}

		private void _dtFinSubrogation_AfterLoad(object sender, EventArgs e)
		{
			this._synchronizeInfos();
		}

		private void _rbMaintienPartiel_AfterLoad(object sender, EventArgs e)
		{
			this._synchronizeInfos();
		}

		private void _rbMaintienIntegral_AfterLoad(object sender, EventArgs e)
		{
			this._synchronizeInfos();
		}

		private void _tbIBAN_AfterLoad(object sender, EventArgs e)
		{
			this._synchronizeInfos();
		}

		/// <summary>
		/// The dialog is owned by PaieParentForm and must be initialised with the manager before
		/// ShowDialog. The using block disposes it once it closes, and its dialog result is not
		/// read.
		/// </summary>
		private void _btIBAN_Click(object sender, EventArgs e)
		{
			using (DSIJSaisieIBAN dsijsaisieIBAN = new DSIJSaisieIBAN(this.PaieParentForm))
			{
				dsijsaisieIBAN.DSIJSaisieIBAN_Init(this.DSIJPaieManager);
				dsijsaisieIBAN.ShowDialog();
			}
		}

		/// <summary>
		/// Order matters here. The child links take data members from BindingSource, so
		/// BindingSource must get its instance first. _linkReprise chains through _linkArret
		/// (ArretDeTravail.ReprisedActivite), so _linkArret needs its member before that. The
		/// child, subrogation and doctor links instead receive objects directly.
		/// </summary>
		public override void LoadDataSources()
		{
			// The situation combo gets its StatutActivite list before the bound context is set.
			this._cbSituationArret.LoadDataSource(this.DSIJPaieManager, Table.StatutActivite);
			this.BindingSource.DataSource = this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie;
			this._linkActivite.SetDataMember(this.BindingSource, "Activite");
			this._linkArret.SetDataMember(this.BindingSource, "ArretDeTravail");
			this._linkReprise.SetDataMember(this._linkArret, "ReprisedActivite");
			this._linkAccident.SetDataMember(this.BindingSource, "Accident");
			this._linkEnfant.DataSource = this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Enfant.Pphysique;
			this._linkSubrogation.DataSource = this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.SubrogationDuSalaire;
			this._linkMedecinTravail_Nom.DataSource = this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.MedecinDuTravail.Pphysique.Nom;
			this._linkMedecinTravail_Adresse.DataSource = this.DSIJPaieManager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.MedecinDuTravail.Pphysique.Adresse;
			if (this.DSIJPaieManager.AttestationDeSalaireManager.TypeAction == TypeActionDSIJ.Remplacement)
			{
				this._panelReprise.PnContenu.BackColor = CstColors.Sage_LightPurple;
			}
		}

		/// <summary>
		/// InitializeComponent must run first, because the handlers attach to controls it creates.
		/// The IBAN Click handler is wired inside it.
		/// </summary>
		public FicheDSIJ_Arret_AT()
		{
			this.InitializeComponent();
			this._cbTypeArret.BindingComplete += this._cbTypeArret_BindingComplete;
			this._ckNonRepris.BindingComplete += this._ckNonRepris_BindingComplete;
			this._ckDemandeSubrogation.BindingComplete += this._ckDemandeSubrogation_BindingComplete;
			this._cbTypeArret.AfterLoad += this._cbTypeArret_AfterLoad;
			this._ckNonRepris.AfterLoad += this._ckNonRepris_AfterLoad;
			this._dtDateReprise.AfterLoad += this._dtDateReprise_AfterLoad;
			this._ckTempsPartiel.AfterLoad += this._ckTempsPartiel_AfterLoad;
			this._ckDemandeSubrogation.AfterLoad += this._ckDemandeSubrogation_AfterLoad;
			this._dtDebutSubrogation.AfterLoad += this._dtDebutSubrogation_AfterLoad;
			this._dtFinSubrogation.AfterLoad += this._dtFinSubrogation_AfterLoad;
			this._rbMaintienIntegral.AfterLoad += this._rbMaintienIntegral_AfterLoad;
			this._rbMaintienPartiel.AfterLoad += this._rbMaintienPartiel_AfterLoad;
		}

		/// <summary>
		/// Disposing components also disposes the binding sources created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This sets each binding source to a type so the bindings can be built before any data
		/// exists; LoadDataSources later replaces them with instances. Controls bind with
		/// formatting enabled, through Value, BindableValue, Checked, Text or SelectedValue. Layout
		/// is suspended around the setup and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			Janus.Windows.GridEX.GridEXLayout gridexlayout = new Janus.Windows.GridEX.GridEXLayout();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FicheDSIJ_Arret_AT));
			this._panelArret = new PaieCollapsiblePanel();
			this._panelSaisiesArret = new PaiePanelNew();
			this._tbLibelleSituationArret = new PaieTextBox();
			this._cbSituationArret = new DSIJCBListe();
			this._linkActivite = new UbiBindingSource(this.components);
			this._dtDernierJourTravaille = new PaieCBDate();
			this._linkArret = new UbiBindingSource(this.components);
			this._panelLabelsArret = new PaiePanelNew();
			this._lbSituationArret = new PaieLabelNew();
			this._lbDernierJourTravaille = new PaieLabelNew();
			this._linkReprise = new UbiBindingSource(this.components);
			this._panelReprise = new PaieCollapsiblePanel();
			this._panelSaisiesReprise = new PaiePanelNew();
			this.paieLabelNew1 = new PaieLabelNew();
			this._ckTempsPartiel = new PaieCheckBox();
			this._ckNonRepris = new PaieCheckBox();
			this._dtDateReprise = new PaieCBDate();
			this._panelLabelsReprise = new PaiePanelNew();
			this._lbRepriseTempsPartiel = new PaieLabelNew();
			this._lbNonRepris = new PaieLabelNew();
			this._lbDateReprise = new PaieLabelNew();
			this._panelSubrogation = new PaieCollapsiblePanel();
			this._panelSaisiesSubrogation = new PaiePanelNew();
			this._pnLigneMaintienSalaire = new PaiePanelNew();
			this._rbMaintienPartiel = new PaieRadioButton();
			this._linkSubrogation = new UbiBindingSource(this.components);
			this._rbMaintienIntegral = new PaieRadioButton();
			this._lbMaintienSalaire = new PaieLabelNew();
			this._pnLigneSubrogation = new PaiePanelNew();
			this._btIBAN = new PaieButton();
			this._dtFinSubrogation = new PaieCBDate();
			this._lbFinSubrogation = new PaieLabelNew();
			this._dtDebutSubrogation = new PaieCBDate();
			this._ckDemandeSubrogation = new PaieCheckBox();
			this._linkEnfant = new UbiBindingSource(this.components);
			this._linkAccident = new UbiBindingSource(this.components);
			this._pnAccidentTravail = new PaieCollapsiblePanel();
			this._dtDateAccident = new PaieCBDate();
			this._lbDateAccident = new PaieLabelNew();
			this._ckAutreVictime = new PaieCheckBox();
			this._pnMedecinTravail = new PaieCollapsiblePanel();
			this._pnSaisiesMedecinTravail = new PaiePanelNew();
			this._tbMedecinVille = new PaieTextBox();
			this._linkMedecinTravail_Adresse = new UbiBindingSource(this.components);
			this._tbMedecinCodePostal = new PaieTextBox();
			this._tbMedecinComplement = new PaieTextBox();
			this._tbMedecinNomVoie = new PaieTextBox();
			this._tbMedecinPrenom = new PaieTextBox();
			this._linkMedecinTravail_Nom = new UbiBindingSource(this.components);
			this._tbMedecinNom = new PaieTextBox();
			this._pnLabelsMedecinTravail = new PaiePanelNew();
			this._lbMedecinLocalite = new PaieLabelNew();
			this._lbMedecinComplement = new PaieLabelNew();
			this._lbMedecinNomVoie = new PaieLabelNew();
			this._lbIdentiteMedecin = new PaieLabelNew();
			this.Contenu = new PaiePanelNew();
			this._pnLigneTypeArret = new PaiePanelNew();
			this._pnSaisiesTypeArret = new PaiePanelNew();
			this._cbTypeArret = new PaieCBEnum();
			this._pnLabelsTypeArret = new PaiePanelNew();
			this._lbTypeArret = new PaieLabelNew();
			this._panelDeclaration = new PaieCollapsiblePanel();
			((ISupportInitialize)this.BindingSource).BeginInit();
			this.PanelContenuFiche.SuspendLayout();
			this._panelArret.PnContenu.SuspendLayout();
			this._panelArret.SuspendLayout();
			this._panelSaisiesArret.SuspendLayout();
			((ISupportInitialize)this._cbSituationArret).BeginInit();
			((ISupportInitialize)this._linkActivite).BeginInit();
			((ISupportInitialize)this._linkArret).BeginInit();
			this._panelLabelsArret.SuspendLayout();
			((ISupportInitialize)this._linkReprise).BeginInit();
			this._panelReprise.PnContenu.SuspendLayout();
			this._panelReprise.SuspendLayout();
			this._panelSaisiesReprise.SuspendLayout();
			this._panelLabelsReprise.SuspendLayout();
			this._panelSubrogation.PnContenu.SuspendLayout();
			this._panelSubrogation.SuspendLayout();
			this._panelSaisiesSubrogation.SuspendLayout();
			this._pnLigneMaintienSalaire.SuspendLayout();
			((ISupportInitialize)this._linkSubrogation).BeginInit();
			this._pnLigneSubrogation.SuspendLayout();
			((ISupportInitialize)this._linkEnfant).BeginInit();
			((ISupportInitialize)this._linkAccident).BeginInit();
			this._pnAccidentTravail.PnContenu.SuspendLayout();
			this._pnAccidentTravail.SuspendLayout();
			this._pnMedecinTravail.PnContenu.SuspendLayout();
			this._pnMedecinTravail.SuspendLayout();
			this._pnSaisiesMedecinTravail.SuspendLayout();
			((ISupportInitialize)this._linkMedecinTravail_Adresse).BeginInit();
			((ISupportInitialize)this._linkMedecinTravail_Nom).BeginInit();
			this._pnLabelsMedecinTravail.SuspendLayout();
			this._pnLigneTypeArret.SuspendLayout();
			this._pnSaisiesTypeArret.SuspendLayout();
			this._pnLabelsTypeArret.SuspendLayout();
			this._panelDeclaration.PnContenu.SuspendLayout();
			this._panelDeclaration.SuspendLayout();
			base.SuspendLayout();
			this.BindingSource.DataSource = typeof(Package_ContexteSalarie_Plus);
			this.BindingSource.DataSourceType = typeof(Package_ContexteSalarie_Plus);
			this.PnTools.Size = new Size(800, 29);
			this.PanelContenuFiche.Controls.Add(this._panelSubrogation);
			this.PanelContenuFiche.Controls.Add(this._panelReprise);
			this.PanelContenuFiche.Controls.Add(this._panelArret);
			this.PanelContenuFiche.Controls.Add(this._pnMedecinTravail);
			this.PanelContenuFiche.Controls.Add(this._pnAccidentTravail);
			this.PanelContenuFiche.Controls.Add(this._panelDeclaration);
			this.PanelContenuFiche.Size = new Size(800, 542);
			this._panelArret.Dock = DockStyle.Top;
			this._panelArret.Location = new Point(0, 267);
			this._panelArret.Name = "_panelArret";
			this._panelArret.PnContenu.Controls.Add(this._panelSaisiesArret);
			this._panelArret.PnContenu.Controls.Add(this._panelLabelsArret);
			this._panelArret.PnContenu.Dock = DockStyle.Fill;
			this._panelArret.PnContenu.Location = new Point(0, 30);
			this._panelArret.PnContenu.Name = "Contenu";
			this._panelArret.PnContenu.Size = new Size(800, 51);
			this._panelArret.Size = new Size(800, 81);
			this._panelArret.TabIndex = 3;
			this._panelArret.Titre = "Arrêt de travail";
			this._panelSaisiesArret.Controls.Add(this._tbLibelleSituationArret);
			this._panelSaisiesArret.Controls.Add(this._cbSituationArret);
			this._panelSaisiesArret.Controls.Add(this._dtDernierJourTravaille);
			this._panelSaisiesArret.Dock = DockStyle.Fill;
			this._panelSaisiesArret.Location = new Point(250, 0);
			this._panelSaisiesArret.Name = "_panelSaisiesArret";
			this._panelSaisiesArret.Size = new Size(550, 51);
			this._panelSaisiesArret.TabIndex = 0;
			this._tbLibelleSituationArret.CbAssocie = this._cbSituationArret;
			this._tbLibelleSituationArret.Font = new Font("Tahoma", 9f);
			this._tbLibelleSituationArret.ForeColor = Color.FromArgb(116, 116, 116);
			this._tbLibelleSituationArret.Location = new Point(95, 27);
			this._tbLibelleSituationArret.Name = "_tbLibelleSituationArret";
			this._tbLibelleSituationArret.ReadOnly = true;
			this._tbLibelleSituationArret.Size = new Size(265, 22);
			this._tbLibelleSituationArret.TabIndex = 3;
			this._tbLibelleSituationArret.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this._cbSituationArret.CustomStyle = PaieCBListe.PaieStyle.None;
			this._cbSituationArret.DataBindings.Add(new Binding("Value", this._linkActivite, "Statut", true));
			this._cbSituationArret.DataSourceExterne = null;
			gridexlayout.LayoutString = resources.GetString("_cbSituationArret_DesignTimeLayout.LayoutString");
			this._cbSituationArret.DesignTimeLayout = gridexlayout;
			this._cbSituationArret.DisplayMember = "Code";
			this._cbSituationArret.Font = new Font("Tahoma", 9f);
			this._cbSituationArret.ForeColor = Color.FromArgb(116, 116, 116);
			this._cbSituationArret.Location = new Point(10, 27);
			this._cbSituationArret.Name = "_cbSituationArret";
			this._cbSituationArret.SelectedIndex = -1;
			this._cbSituationArret.SelectedItem = null;
			this._cbSituationArret.Size = new Size(84, 22);
			this._cbSituationArret.TabIndex = 2;
			this._cbSituationArret.ValueMember = "InstanceId";
			this._cbSituationArret.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this._linkActivite.AllowNew = true;
			this._linkActivite.DataSource = typeof(Package_Activite);
			this._linkActivite.DataSourceType = typeof(Package_Activite);
			this._linkActivite.ParentContainer = this;
			this._dtDernierJourTravaille.DataBindings.Add(new Binding("BindableValue", this._linkArret, "DJT", true));
			this._dtDernierJourTravaille.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._dtDernierJourTravaille.ForeColor = Color.FromArgb(103, 92, 83);
			this._dtDernierJourTravaille.Location = new Point(10, 4);
			this._dtDernierJourTravaille.Name = "_dtDernierJourTravaille";
			this._dtDernierJourTravaille.Nullable = true;
			this._dtDernierJourTravaille.NullButtonText = "Aucune";
			this._dtDernierJourTravaille.Size = new Size(84, 20);
			this._dtDernierJourTravaille.TabIndex = 1;
			this._dtDernierJourTravaille.TodayButtonText = "Aujourd'hui";
			this._dtDernierJourTravaille.Value = new DateTime(2009, 3, 25, 0, 0, 0, 0);
			this._dtDernierJourTravaille.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._linkArret.AllowNew = true;
			this._linkArret.DataSource = typeof(Package_ArretDeTravail);
			this._linkArret.DataSourceType = typeof(Package_ArretDeTravail);
			this._linkArret.ParentContainer = this;
			this._panelLabelsArret.BorderColor = Color.Transparent;
			this._panelLabelsArret.Controls.Add(this._lbSituationArret);
			this._panelLabelsArret.Controls.Add(this._lbDernierJourTravaille);
			this._panelLabelsArret.Dock = DockStyle.Left;
			this._panelLabelsArret.Location = new Point(0, 0);
			this._panelLabelsArret.Name = "_panelLabelsArret";
			this._panelLabelsArret.Padding = new Padding(30, 10, 0, 0);
			this._panelLabelsArret.Size = new Size(250, 51);
			this._panelLabelsArret.TabIndex = 0;
			this._lbSituationArret.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this._lbSituationArret.AutoSize = true;
			this._lbSituationArret.CustomStyle = PaieLabelNew.PaieStyle.Label;
			this._lbSituationArret.Font = new Font("Tahoma", 9f);
			this._lbSituationArret.ForeColor = Color.FromArgb(116, 116, 116);
			this._lbSituationArret.Location = new Point(82, 31);
			this._lbSituationArret.Name = "_lbSituationArret";
			this._lbSituationArret.Size = new Size(159, 14);
			this._lbSituationArret.TabIndex = 1;
			this._lbSituationArret.Text = "Situation à la date de l'arrêt";
			this._lbDernierJourTravaille.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this._lbDernierJourTravaille.AutoSize = true;
			this._lbDernierJourTravaille.CustomStyle = PaieLabelNew.PaieStyle.Label;
			this._lbDernierJourTravaille.Font = new Font("Tahoma", 9f);
			this._lbDernierJourTravaille.ForeColor = Color.FromArgb(116, 116, 116);
			this._lbDernierJourTravaille.Location = new Point(126, 7);
			this._lbDernierJourTravaille.Name = "_lbDernierJourTravaille";
			this._lbDernierJourTravaille.Size = new Size(115, 14);
			this._lbDernierJourTravaille.TabIndex = 0;
			this._lbDernierJourTravaille.Text = "Dernier jour travaillé";
			this._linkReprise.AllowNew = true;
			this._linkReprise.DataSource = typeof(Class_ReprisedActivite);
			this._linkReprise.DataSourceType = typeof(Class_ReprisedActivite);
			this._linkReprise.ParentContainer = this;
			this._panelReprise.Dock = DockStyle.Top;
			this._panelReprise.Location = new Point(0, 348);
			this._panelReprise.Name = "_panelReprise";
			this._panelReprise.PnContenu.Controls.Add(this._panelSaisiesReprise);
			this._panelReprise.PnContenu.Controls.Add(this._panelLabelsReprise);
			this._panelReprise.PnContenu.Dock = DockStyle.Fill;
			this._panelReprise.PnContenu.Location = new Point(0, 30);
			this._panelReprise.PnContenu.Name = "Contenu";
			this._panelReprise.PnContenu.Size = new Size(800, 75);
			this._panelReprise.Size = new Size(800, 105);
			this._panelReprise.TabIndex = 5;
			this._panelReprise.Titre = "Reprise d'activité";
			this._panelSaisiesReprise.Controls.Add(this.paieLabelNew1);
			this._panelSaisiesReprise.Controls.Add(this._ckTempsPartiel);
			this._panelSaisiesReprise.Controls.Add(this._ckNonRepris);
			this._panelSaisiesReprise.Controls.Add(this._dtDateReprise);
			this._panelSaisiesReprise.Dock = DockStyle.Fill;
			this._panelSaisiesReprise.Location = new Point(250, 0);
			this._panelSaisiesReprise.Name = "_panelSaisiesReprise";
			this._panelSaisiesReprise.Size = new Size(550, 75);
			this._panelSaisiesReprise.TabIndex = 1;
			this.paieLabelNew1.AutoSize = true;
			this.paieLabelNew1.CustomStyle = PaieLabelNew.PaieStyle.None;
			this.paieLabelNew1.DataBindings.Add(new Binding("Text", this._linkReprise, "Type", true));
			this.paieLabelNew1.Font = new Font("Tahoma", 9f);
			this.paieLabelNew1.ForeColor = Color.FromArgb(77, 77, 77);
			this.paieLabelNew1.Location = new Point(189, 7);
			this.paieLabelNew1.Name = "paieLabelNew1";
			this.paieLabelNew1.Size = new Size(89, 14);
			this.paieLabelNew1.TabIndex = 6;
			this.paieLabelNew1.Text = "paieLabelNew1";
			this._ckTempsPartiel.AutoSize = true;
			this._ckTempsPartiel.DataBindings.Add(new Binding("Checked", this._linkReprise, "UI_TempsPartielMedical", true));
			this._ckTempsPartiel.Font = new Font("Tahoma", 9f);
			this._ckTempsPartiel.ForeColor = Color.FromArgb(77, 77, 77);
			this._ckTempsPartiel.Location = new Point(10, 55);
			this._ckTempsPartiel.Name = "_ckTempsPartiel";
			this._ckTempsPartiel.Size = new Size(15, 14);
			this._ckTempsPartiel.TabIndex = 5;
			this._ckTempsPartiel.UseVisualStyleBackColor = true;
			this._ckNonRepris.AutoSize = true;
			this._ckNonRepris.DataBindings.Add(new Binding("Checked", this._linkReprise, "UI_NonRepris", true));
			this._ckNonRepris.Font = new Font("Tahoma", 9f);
			this._ckNonRepris.ForeColor = Color.FromArgb(116, 116, 116);
			this._ckNonRepris.Location = new Point(10, 8);
			this._ckNonRepris.Name = "_ckNonRepris";
			this._ckNonRepris.Size = new Size(15, 14);
			this._ckNonRepris.TabIndex = 4;
			this._ckNonRepris.UseVisualStyleBackColor = true;
			this._dtDateReprise.DataBindings.Add(new Binding("BindableValue", this._linkReprise, "Date", true));
			this._dtDateReprise.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._dtDateReprise.ForeColor = Color.FromArgb(116, 116, 116);
			this._dtDateReprise.Location = new Point(10, 28);
			this._dtDateReprise.Name = "_dtDateReprise";
			this._dtDateReprise.Nullable = true;
			this._dtDateReprise.NullButtonText = "Aucune";
			this._dtDateReprise.Size = new Size(84, 20);
			this._dtDateReprise.TabIndex = 3;
			this._dtDateReprise.TodayButtonText = "Aujourd'hui";
			this._dtDateReprise.Value = new DateTime(2009, 3, 25, 0, 0, 0, 0);
			this._dtDateReprise.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._panelLabelsReprise.Controls.Add(this._lbRepriseTempsPartiel);
			this._panelLabelsReprise.Controls.Add(this._lbNonRepris);
			this._panelLabelsReprise.Controls.Add(this._lbDateReprise);
			this._panelLabelsReprise.Dock = DockStyle.Left;
			this._panelLabelsReprise.Location = new Point(0, 0);
			this._panelLabelsReprise.Name = "_panelLabelsReprise";
			this._panelLabelsReprise.Padding = new Padding(30, 10, 0, 0);
			this._panelLabelsReprise.Size = new Size(250, 75);
			this._panelLabelsReprise.TabIndex = 0;
			this._lbRepriseTempsPartiel.AutoSize = true;
			this._lbRepriseTempsPartiel.CustomStyle = PaieLabelNew.PaieStyle.Label;
			this._lbRepriseTempsPartiel.Font = new Font("Tahoma", 9f);
			this._lbRepriseTempsPartiel.ForeColor = Color.FromArgb(77, 77, 77);
			this._lbRepriseTempsPartiel.Location = new Point(110, 54);
			this._lbRepriseTempsPartiel.Name = "_lbRepriseTempsPartiel";
			this._lbRepriseTempsPartiel.Size = new Size(131, 14);
			this._lbRepriseTempsPartiel.TabIndex = 3;
			this._lbRepriseTempsPartiel.Text = "Reprise à temps partiel";
			this._lbNonRepris.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this._lbNonRepris.AutoSize = true;
			this._lbNonRepris.CustomStyle = PaieLabelNew.PaieStyle.Label;
			this._lbNonRepris.Font = new Font("Tahoma", 9f);
			this._lbNonRepris.ForeColor = Color.FromArgb(116, 116, 116);
			this._lbNonRepris.Location = new Point(127, 7);
			this._lbNonRepris.Name = "_lbNonRepris";
			this._lbNonRepris.Size = new Size(114, 14);
			this._lbNonRepris.TabIndex = 2;
			this._lbNonRepris.Text = "Non repris à ce jour";
			this._lbDateReprise.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this._lbDateReprise.AutoSize = true;
			this._lbDateReprise.CustomStyle = PaieLabelNew.PaieStyle.Label;
			this._lbDateReprise.Font = new Font("Tahoma", 9f);
			this._lbDateReprise.ForeColor = Color.FromArgb(116, 116, 116);
			this._lbDateReprise.Location = new Point(207, 31);
			this._lbDateReprise.Name = "_lbDateReprise";
			this._lbDateReprise.Size = new Size(33, 14);
			this._lbDateReprise.TabIndex = 1;
			this._lbDateReprise.Text = "Date";
			this._panelSubrogation.Dock = DockStyle.Fill;
			this._panelSubrogation.Location = new Point(0, 453);
			this._panelSubrogation.Name = "_panelSubrogation";
			this._panelSubrogation.PnContenu.Controls.Add(this._panelSaisiesSubrogation);
			this._panelSubrogation.PnContenu.Dock = DockStyle.Fill;
			this._panelSubrogation.PnContenu.Location = new Point(0, 30);
			this._panelSubrogation.PnContenu.Name = "Contenu";
			this._panelSubrogation.PnContenu.Size = new Size(800, 59);
			this._panelSubrogation.Size = new Size(800, 89);
			this._panelSubrogation.TabIndex = 7;
			this._panelSubrogation.Titre = "Demande de subrogation en cas de maintien de salaire";
			this._panelSaisiesSubrogation.Controls.Add(this._pnLigneMaintienSalaire);
			this._panelSaisiesSubrogation.Controls.Add(this._pnLigneSubrogation);
			this._panelSaisiesSubrogation.Dock = DockStyle.Fill;
			this._panelSaisiesSubrogation.Location = new Point(0, 0);
			this._panelSaisiesSubrogation.Name = "_panelSaisiesSubrogation";
			this._panelSaisiesSubrogation.Size = new Size(800, 59);
			this._panelSaisiesSubrogation.TabIndex = 2;
			this._pnLigneMaintienSalaire.Controls.Add(this._rbMaintienPartiel);
			this._pnLigneMaintienSalaire.Controls.Add(this._rbMaintienIntegral);
			this._pnLigneMaintienSalaire.Controls.Add(this._lbMaintienSalaire);
			this._pnLigneMaintienSalaire.Dock = DockStyle.Top;
			this._pnLigneMaintienSalaire.Location = new Point(0, 30);
			this._pnLigneMaintienSalaire.Name = "_pnLigneMaintienSalaire";
			this._pnLigneMaintienSalaire.Padding = new Padding(40, 0, 0, 0);
			this._pnLigneMaintienSalaire.Size = new Size(800, 30);
			this._pnLigneMaintienSalaire.TabIndex = 5;
			this._rbMaintienPartiel.AutoSize = true;
			this._rbMaintienPartiel.DataBindings.Add(new Binding("Checked", this._linkSubrogation, "UI_MaintienPartiel", true));
			this._rbMaintienPartiel.Dock = DockStyle.Left;
			this._rbMaintienPartiel.Font = new Font("Tahoma", 9f);
			this._rbMaintienPartiel.ForeColor = Color.FromArgb(116, 116, 116);
			this._rbMaintienPartiel.Location = new Point(423, 0);
			this._rbMaintienPartiel.Name = "_rbMaintienPartiel";
			this._rbMaintienPartiel.Padding = new Padding(10, 0, 0, 0);
			this._rbMaintienPartiel.Size = new Size(106, 30);
			this._rbMaintienPartiel.TabIndex = 2;
			this._rbMaintienPartiel.TabStop = true;
			this._rbMaintienPartiel.Text = "Partiellement";
			this._rbMaintienPartiel.UseVisualStyleBackColor = true;
			this._linkSubrogation.AllowNew = true;
			this._linkSubrogation.DataSource = typeof(Package_SubrogationDuSalaire);
			this._linkSubrogation.DataSourceType = typeof(Package_SubrogationDuSalaire);
			this._linkSubrogation.ParentContainer = this;
			this._rbMaintienIntegral.AutoSize = true;
			this._rbMaintienIntegral.DataBindings.Add(new Binding("Checked", this._linkSubrogation, "UI_MaintienIntegral", true));
			this._rbMaintienIntegral.Dock = DockStyle.Left;
			this._rbMaintienIntegral.Font = new Font("Tahoma", 9f);
			this._rbMaintienIntegral.ForeColor = Color.FromArgb(116, 116, 116);
			this._rbMaintienIntegral.Location = new Point(310, 0);
			this._rbMaintienIntegral.Name = "_rbMaintienIntegral";
			this._rbMaintienIntegral.Padding = new Padding(10, 0, 0, 0);
			this._rbMaintienIntegral.Size = new Size(113, 30);
			this._rbMaintienIntegral.TabIndex = 1;
			this._rbMaintienIntegral.TabStop = true;
			this._rbMaintienIntegral.Text = "Intégralement";
			this._lbMaintienSalaire.AutoSize = true;
			this._lbMaintienSalaire.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbMaintienSalaire.Dock = DockStyle.Left;
			this._lbMaintienSalaire.Font = new Font("Tahoma", 9f);
			this._lbMaintienSalaire.ForeColor = Color.FromArgb(116, 116, 116);
			this._lbMaintienSalaire.Location = new Point(40, 0);
			this._lbMaintienSalaire.Name = "_lbMaintienSalaire";
			this._lbMaintienSalaire.Padding = new Padding(0, 5, 0, 0);
			this._lbMaintienSalaire.Size = new Size(270, 19);
			this._lbMaintienSalaire.TabIndex = 0;
			this._lbMaintienSalaire.Text = "Pendant cette période, le salaire sera maintenu ";
			this._pnLigneSubrogation.Controls.Add(this._btIBAN);
			this._pnLigneSubrogation.Controls.Add(this._dtFinSubrogation);
			this._pnLigneSubrogation.Controls.Add(this._lbFinSubrogation);
			this._pnLigneSubrogation.Controls.Add(this._dtDebutSubrogation);
			this._pnLigneSubrogation.Controls.Add(this._ckDemandeSubrogation);
			this._pnLigneSubrogation.Dock = DockStyle.Top;
			this._pnLigneSubrogation.Location = new Point(0, 0);
			this._pnLigneSubrogation.Name = "_pnLigneSubrogation";
			this._pnLigneSubrogation.Padding = new Padding(40, 4, 0, 0);
			this._pnLigneSubrogation.Size = new Size(800, 30);
			this._pnLigneSubrogation.TabIndex = 4;
			this._btIBAN.EnabledByBindingSource = false;
			this._btIBAN.Location = new Point(615, 4);
			this._btIBAN.Name = "_btIBAN";
			this._btIBAN.Size = new Size(97, 23);
			this._btIBAN.TabIndex = 4;
			this._btIBAN.Text = "Autre IBAN";
			this._btIBAN.Click += this._btIBAN_Click;
			this._dtFinSubrogation.DataBindings.Add(new Binding("BindableValue", this._linkSubrogation, "Fin", true));
			this._dtFinSubrogation.Dock = DockStyle.Left;
			this._dtFinSubrogation.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._dtFinSubrogation.ForeColor = Color.FromArgb(116, 116, 116);
			this._dtFinSubrogation.Location = new Point(498, 4);
			this._dtFinSubrogation.Name = "_dtFinSubrogation";
			this._dtFinSubrogation.Nullable = true;
			this._dtFinSubrogation.NullButtonText = "Aucune";
			this._dtFinSubrogation.Size = new Size(88, 26);
			this._dtFinSubrogation.TabIndex = 3;
			this._dtFinSubrogation.TodayButtonText = "Aujourd'hui";
			this._dtFinSubrogation.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._lbFinSubrogation.AutoSize = true;
			this._lbFinSubrogation.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbFinSubrogation.Dock = DockStyle.Left;
			this._lbFinSubrogation.Font = new Font("Tahoma", 9f);
			this._lbFinSubrogation.ForeColor = Color.FromArgb(116, 116, 116);
			this._lbFinSubrogation.Location = new Point(464, 4);
			this._lbFinSubrogation.Name = "_lbFinSubrogation";
			this._lbFinSubrogation.Padding = new Padding(10, 3, 0, 0);
			this._lbFinSubrogation.Size = new Size(34, 17);
			this._lbFinSubrogation.TabIndex = 2;
			this._lbFinSubrogation.Text = "au ";
			this._lbFinSubrogation.TextAlign = ContentAlignment.MiddleLeft;
			this._dtDebutSubrogation.DataBindings.Add(new Binding("BindableValue", this._linkSubrogation, "Debut", true));
			this._dtDebutSubrogation.Dock = DockStyle.Left;
			this._dtDebutSubrogation.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._dtDebutSubrogation.ForeColor = Color.FromArgb(116, 116, 116);
			this._dtDebutSubrogation.Location = new Point(375, 4);
			this._dtDebutSubrogation.Name = "_dtDebutSubrogation";
			this._dtDebutSubrogation.Nullable = true;
			this._dtDebutSubrogation.NullButtonText = "Aucune";
			this._dtDebutSubrogation.Size = new Size(89, 26);
			this._dtDebutSubrogation.TabIndex = 1;
			this._dtDebutSubrogation.TodayButtonText = "Aujourd'hui";
			this._dtDebutSubrogation.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._ckDemandeSubrogation.AutoSize = true;
			this._ckDemandeSubrogation.DataBindings.Add(new Binding("Checked", this._linkSubrogation, "UI_DemandeSubrogation", true));
			this._ckDemandeSubrogation.Dock = DockStyle.Left;
			this._ckDemandeSubrogation.Font = new Font("Tahoma", 9f);
			this._ckDemandeSubrogation.ForeColor = Color.FromArgb(116, 116, 116);
			this._ckDemandeSubrogation.Location = new Point(40, 4);
			this._ckDemandeSubrogation.Name = "_ckDemandeSubrogation";
			this._ckDemandeSubrogation.Size = new Size(335, 26);
			this._ckDemandeSubrogation.TabIndex = 0;
			this._ckDemandeSubrogation.Text = "L'employeur demande la subrogation pour la période du ";
			this._ckDemandeSubrogation.UseVisualStyleBackColor = true;
			this._linkEnfant.AllowNew = true;
			this._linkEnfant.DataSource = typeof(Class_Pphysique);
			this._linkEnfant.DataSourceType = typeof(Class_Pphysique);
			this._linkEnfant.ParentContainer = this;
			this._linkAccident.AllowNew = true;
			this._linkAccident.DataSource = typeof(Package_Accident);
			this._linkAccident.DataSourceType = typeof(Package_Accident);
			this._linkAccident.ParentContainer = this;
			this._pnAccidentTravail.Dock = DockStyle.Top;
			this._pnAccidentTravail.Location = new Point(0, 60);
			this._pnAccidentTravail.Name = "_pnAccidentTravail";
			this._pnAccidentTravail.PnContenu.Controls.Add(this._dtDateAccident);
			this._pnAccidentTravail.PnContenu.Controls.Add(this._lbDateAccident);
			this._pnAccidentTravail.PnContenu.Controls.Add(this._ckAutreVictime);
			this._pnAccidentTravail.PnContenu.Dock = DockStyle.Fill;
			this._pnAccidentTravail.PnContenu.Location = new Point(0, 30);
			this._pnAccidentTravail.PnContenu.Name = "Contenu";
			this._pnAccidentTravail.PnContenu.Size = new Size(800, 46);
			this._pnAccidentTravail.Size = new Size(800, 76);
			this._pnAccidentTravail.TabIndex = 6;
			this._pnAccidentTravail.Titre = "Accident ou Maladie professionnelle";
			this._dtDateAccident.DataBindings.Add(new Binding("BindableValue", this._linkAccident, "Date", true));
			this._dtDateAccident.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._dtDateAccident.ForeColor = Color.FromArgb(116, 116, 116);
			this._dtDateAccident.Location = new Point(551, 23);
			this._dtDateAccident.Name = "_dtDateAccident";
			this._dtDateAccident.NullButtonText = "Aucune";
			this._dtDateAccident.Size = new Size(84, 20);
			this._dtDateAccident.TabIndex = 5;
			this._dtDateAccident.TodayButtonText = "Aujourd'hui";
			this._dtDateAccident.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this._lbDateAccident.AutoSize = true;
			this._lbDateAccident.CustomStyle = PaieLabelNew.PaieStyle.None;
			this._lbDateAccident.Font = new Font("Tahoma", 9f);
			this._lbDateAccident.ForeColor = Color.FromArgb(116, 116, 116);
			this._lbDateAccident.Location = new Point(81, 26);
			this._lbDateAccident.Name = "_lbDateAccident";
			this._lbDateAccident.Size = new Size(464, 14);
			this._lbDateAccident.TabIndex = 4;
			this._lbDateAccident.Text = "Date de l'accident ou de la 1ère constatation médicale de la maladie professionnelle";
			this._ckAutreVictime.AutoSize = true;
			this._ckAutreVictime.DataBindings.Add(new Binding("Checked", this._linkAccident, "AutreVictime", true));
			this._ckAutreVictime.Font = new Font("Tahoma", 9f);
			this._ckAutreVictime.ForeColor = Color.FromArgb(116, 116, 116);
			this._ckAutreVictime.Location = new Point(84, 5);
			this._ckAutreVictime.Name = "_ckAutreVictime";
			this._ckAutreVictime.Size = new Size(211, 18);
			this._ckAutreVictime.TabIndex = 3;
			this._ckAutreVictime.Text = "L'accident a fait d'autres victimes.";
			this._ckAutreVictime.UseVisualStyleBackColor = true;
			this._pnMedecinTravail.Dock = DockStyle.Top;
			this._pnMedecinTravail.Location = new Point(0, 136);
			this._pnMedecinTravail.Name = "_pnMedecinTravail";
			this._pnMedecinTravail.PnContenu.Controls.Add(this._pnSaisiesMedecinTravail);
			this._pnMedecinTravail.PnContenu.Controls.Add(this._pnLabelsMedecinTravail);
			this._pnMedecinTravail.PnContenu.Dock = DockStyle.Fill;
			this._pnMedecinTravail.PnContenu.Location = new Point(0, 30);
			this._pnMedecinTravail.PnContenu.Name = "Contenu";
			this._pnMedecinTravail.PnContenu.Size = new Size(800, 101);
			this._pnMedecinTravail.Size = new Size(800, 131);
			this._pnMedecinTravail.TabIndex = 7;
			this._pnMedecinTravail.Titre = "Médecin du travail";
			this._pnSaisiesMedecinTravail.Controls.Add(this._tbMedecinVille);
			this._pnSaisiesMedecinTravail.Controls.Add(this._tbMedecinCodePostal);
			this._pnSaisiesMedecinTravail.Controls.Add(this._tbMedecinComplement);
			this._pnSaisiesMedecinTravail.Controls.Add(this._tbMedecinNomVoie);
			this._pnSaisiesMedecinTravail.Controls.Add(this._tbMedecinPrenom);
			this._pnSaisiesMedecinTravail.Controls.Add(this._tbMedecinNom);
			this._pnSaisiesMedecinTravail.Dock = DockStyle.Fill;
			this._pnSaisiesMedecinTravail.Location = new Point(250, 0);
			this._pnSaisiesMedecinTravail.Name = "_pnSaisiesMedecinTravail";
			this._pnSaisiesMedecinTravail.Size = new Size(550, 101);
			this._pnSaisiesMedecinTravail.TabIndex = 1;
			this._tbMedecinVille.DataBindings.Add(new Binding("Text", this._linkMedecinTravail_Adresse, "UI_Ville", true));
			this._tbMedecinVille.Font = new Font("Tahoma", 9f);
			this._tbMedecinVille.ForeColor = Color.FromArgb(116, 116, 116);
			this._tbMedecinVille.Location = new Point(95, 76);
			this._tbMedecinVille.Name = "_tbMedecinVille";
			this._tbMedecinVille.Size = new Size(367, 22);
			this._tbMedecinVille.TabIndex = 7;
			this._tbMedecinVille.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this._linkMedecinTravail_Adresse.AllowNew = true;
			this._linkMedecinTravail_Adresse.DataSource = typeof(Structure_AdresseGeoPostale);
			this._linkMedecinTravail_Adresse.DataSourceType = typeof(Structure_AdresseGeoPostale);
			this._linkMedecinTravail_Adresse.ParentContainer = this;
			this._tbMedecinCodePostal.DataBindings.Add(new Binding("Text", this._linkMedecinTravail_Adresse, "UI_CodePostal", true));
			this._tbMedecinCodePostal.Font = new Font("Tahoma", 9f);
			this._tbMedecinCodePostal.ForeColor = Color.FromArgb(116, 116, 116);
			this._tbMedecinCodePostal.Location = new Point(10, 76);
			this._tbMedecinCodePostal.Name = "_tbMedecinCodePostal";
			this._tbMedecinCodePostal.Size = new Size(84, 22);
			this._tbMedecinCodePostal.TabIndex = 6;
			this._tbMedecinCodePostal.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this._tbMedecinComplement.DataBindings.Add(new Binding("Text", this._linkMedecinTravail_Adresse, "MentionDistribution", true));
			this._tbMedecinComplement.Font = new Font("Tahoma", 9f);
			this._tbMedecinComplement.ForeColor = Color.FromArgb(116, 116, 116);
			this._tbMedecinComplement.Location = new Point(10, 52);
			this._tbMedecinComplement.Name = "_tbMedecinComplement";
			this._tbMedecinComplement.Size = new Size(452, 22);
			this._tbMedecinComplement.TabIndex = 5;
			this._tbMedecinComplement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this._tbMedecinNomVoie.DataBindings.Add(new Binding("Text", this._linkMedecinTravail_Adresse, "NomVoie", true));
			this._tbMedecinNomVoie.Font = new Font("Tahoma", 9f);
			this._tbMedecinNomVoie.ForeColor = Color.FromArgb(116, 116, 116);
			this._tbMedecinNomVoie.Location = new Point(10, 28);
			this._tbMedecinNomVoie.Name = "_tbMedecinNomVoie";
			this._tbMedecinNomVoie.Size = new Size(452, 22);
			this._tbMedecinNomVoie.TabIndex = 4;
			this._tbMedecinNomVoie.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this._tbMedecinPrenom.DataBindings.Add(new Binding("Text", this._linkMedecinTravail_Nom, "Prenom", true));
			this._tbMedecinPrenom.Font = new Font("Tahoma", 9f);
			this._tbMedecinPrenom.ForeColor = Color.FromArgb(116, 116, 116);
			this._tbMedecinPrenom.Location = new Point(242, 4);
			this._tbMedecinPrenom.Name = "_tbMedecinPrenom";
			this._tbMedecinPrenom.Size = new Size(220, 22);
			this._tbMedecinPrenom.TabIndex = 2;
			this._tbMedecinPrenom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this._linkMedecinTravail_Nom.AllowNew = true;
			this._linkMedecinTravail_Nom.DataSource = typeof(Structure_Nom);
			this._linkMedecinTravail_Nom.DataSourceType = typeof(Structure_Nom);
			this._linkMedecinTravail_Nom.ParentContainer = this;
			this._tbMedecinNom.DataBindings.Add(new Binding("Text", this._linkMedecinTravail_Nom, "Famille", true));
			this._tbMedecinNom.Font = new Font("Tahoma", 9f);
			this._tbMedecinNom.ForeColor = Color.FromArgb(116, 116, 116);
			this._tbMedecinNom.Location = new Point(10, 4);
			this._tbMedecinNom.Name = "_tbMedecinNom";
			this._tbMedecinNom.Size = new Size(230, 22);
			this._tbMedecinNom.TabIndex = 1;
			this._tbMedecinNom.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this._pnLabelsMedecinTravail.Controls.Add(this._lbMedecinLocalite);
			this._pnLabelsMedecinTravail.Controls.Add(this._lbMedecinComplement);
			this._pnLabelsMedecinTravail.Controls.Add(this._lbMedecinNomVoie);
			this._pnLabelsMedecinTravail.Controls.Add(this._lbIdentiteMedecin);
			this._pnLabelsMedecinTravail.Dock = DockStyle.Left;
			this._pnLabelsMedecinTravail.Location = new Point(0, 0);
			this._pnLabelsMedecinTravail.Name = "_pnLabelsMedecinTravail";
			this._pnLabelsMedecinTravail.Size = new Size(250, 101);
			this._pnLabelsMedecinTravail.TabIndex = 0;
			this._lbMedecinLocalite.AutoSize = true;
			this._lbMedecinLocalite.CustomStyle = PaieLabelNew.PaieStyle.Label;
			this._lbMedecinLocalite.Font = new Font("Tahoma", 9f);
			this._lbMedecinLocalite.ForeColor = Color.FromArgb(116, 116, 116);
			this._lbMedecinLocalite.Location = new Point(135, 80);
			this._lbMedecinLocalite.Name = "_lbMedecinLocalite";
			this._lbMedecinLocalite.Size = new Size(112, 14);
			this._lbMedecinLocalite.TabIndex = 3;
			this._lbMedecinLocalite.Text = "Code postal et Ville";
			this._lbMedecinComplement.AutoSize = true;
			this._lbMedecinComplement.CustomStyle = PaieLabelNew.PaieStyle.Label;
			this._lbMedecinComplement.Font = new Font("Tahoma", 9f);
			this._lbMedecinComplement.ForeColor = Color.FromArgb(116, 116, 116);
			this._lbMedecinComplement.Location = new Point(164, 56);
			this._lbMedecinComplement.Name = "_lbMedecinComplement";
			this._lbMedecinComplement.Size = new Size(76, 14);
			this._lbMedecinComplement.TabIndex = 2;
			this._lbMedecinComplement.Text = "Complément";
			this._lbMedecinNomVoie.AutoSize = true;
			this._lbMedecinNomVoie.CustomStyle = PaieLabelNew.PaieStyle.Label;
			this._lbMedecinNomVoie.Font = new Font("Tahoma", 9f);
			this._lbMedecinNomVoie.ForeColor = Color.FromArgb(116, 116, 116);
			this._lbMedecinNomVoie.Location = new Point(147, 32);
			this._lbMedecinNomVoie.Name = "_lbMedecinNomVoie";
			this._lbMedecinNomVoie.Size = new Size(63, 14);
			this._lbMedecinNomVoie.TabIndex = 1;
			this._lbMedecinNomVoie.Text = "N° et voie";
			this._lbIdentiteMedecin.AutoSize = true;
			this._lbIdentiteMedecin.CustomStyle = PaieLabelNew.PaieStyle.Label;
			this._lbIdentiteMedecin.Font = new Font("Tahoma", 9f);
			this._lbIdentiteMedecin.ForeColor = Color.FromArgb(116, 116, 116);
			this._lbIdentiteMedecin.Location = new Point(109, 9);
			this._lbIdentiteMedecin.Name = "_lbIdentiteMedecin";
			this._lbIdentiteMedecin.Size = new Size(94, 14);
			this._lbIdentiteMedecin.TabIndex = 0;
			this._lbIdentiteMedecin.Text = "Nom et Prénom";
			this.Contenu.Dock = DockStyle.Fill;
			this.Contenu.Location = new Point(0, 30);
			this.Contenu.Name = "Contenu";
			this.Contenu.Size = new Size(800, 30);
			this.Contenu.TabIndex = 1;
			this._pnLigneTypeArret.Controls.Add(this._pnSaisiesTypeArret);
			this._pnLigneTypeArret.Controls.Add(this._pnLabelsTypeArret);
			this._pnLigneTypeArret.Dock = DockStyle.Fill;
			this._pnLigneTypeArret.Location = new Point(0, 0);
			this._pnLigneTypeArret.Name = "_pnLigneTypeArret";
			this._pnLigneTypeArret.Size = new Size(800, 30);
			this._pnLigneTypeArret.TabIndex = 5;
			this._pnSaisiesTypeArret.Controls.Add(this._cbTypeArret);
			this._pnSaisiesTypeArret.Dock = DockStyle.Fill;
			this._pnSaisiesTypeArret.Location = new Point(250, 0);
			this._pnSaisiesTypeArret.Name = "_pnSaisiesTypeArret";
			this._pnSaisiesTypeArret.Size = new Size(550, 30);
			this._pnSaisiesTypeArret.TabIndex = 1;
			this._cbTypeArret.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this._cbTypeArret.DataBindings.Add(new Binding("SelectedValue", this._linkArret, "UI_TypeArret", true));
			this._cbTypeArret.EnumDatasource = null;
			this._cbTypeArret.FilterEnumDataSource = null;
			this._cbTypeArret.Font = new Font("Tahoma", 9f);
			this._cbTypeArret.ForeColor = Color.FromArgb(116, 116, 116);
			this._cbTypeArret.Location = new Point(10, 5);
			this._cbTypeArret.Name = "_cbTypeArret";
			this._cbTypeArret.Size = new Size(350, 22);
			this._cbTypeArret.TabIndex = 1;
			this._cbTypeArret.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this._pnLabelsTypeArret.Controls.Add(this._lbTypeArret);
			this._pnLabelsTypeArret.Dock = DockStyle.Left;
			this._pnLabelsTypeArret.Location = new Point(0, 0);
			this._pnLabelsTypeArret.Name = "_pnLabelsTypeArret";
			this._pnLabelsTypeArret.Size = new Size(250, 30);
			this._pnLabelsTypeArret.TabIndex = 0;
			this._lbTypeArret.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this._lbTypeArret.AutoSize = true;
			this._lbTypeArret.CustomStyle = PaieLabelNew.PaieStyle.Label;
			this._lbTypeArret.Font = new Font("Tahoma", 9f);
			this._lbTypeArret.ForeColor = Color.FromArgb(116, 116, 116);
			this._lbTypeArret.Location = new Point(172, 10);
			this._lbTypeArret.Name = "_lbTypeArret";
			this._lbTypeArret.Size = new Size(75, 14);
			this._lbTypeArret.TabIndex = 0;
			this._lbTypeArret.Text = "Type d'arrêt";
			this._panelDeclaration.Dock = DockStyle.Top;
			this._panelDeclaration.Location = new Point(0, 0);
			this._panelDeclaration.Name = "_panelDeclaration";
			this._panelDeclaration.PnContenu.Controls.Add(this._pnLigneTypeArret);
			this._panelDeclaration.PnContenu.Dock = DockStyle.Fill;
			this._panelDeclaration.PnContenu.Location = new Point(0, 30);
			this._panelDeclaration.PnContenu.Name = "Contenu";
			this._panelDeclaration.PnContenu.Size = new Size(800, 30);
			this._panelDeclaration.Size = new Size(800, 60);
			this._panelDeclaration.TabIndex = 1;
			this._panelDeclaration.Titre = "Déclaration";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Name = "FicheDSIJ_Arret_AT";
			base.Size = new Size(800, 600);
			((ISupportInitialize)this.BindingSource).EndInit();
			this.PanelContenuFiche.ResumeLayout(false);
			this._panelArret.PnContenu.ResumeLayout(false);
			this._panelArret.ResumeLayout(false);
			this._panelSaisiesArret.ResumeLayout(false);
			this._panelSaisiesArret.PerformLayout();
			((ISupportInitialize)this._cbSituationArret).EndInit();
			((ISupportInitialize)this._linkActivite).EndInit();
			((ISupportInitialize)this._linkArret).EndInit();
			this._panelLabelsArret.ResumeLayout(false);
			this._panelLabelsArret.PerformLayout();
			((ISupportInitialize)this._linkReprise).EndInit();
			this._panelReprise.PnContenu.ResumeLayout(false);
			this._panelReprise.ResumeLayout(false);
			this._panelSaisiesReprise.ResumeLayout(false);
			this._panelSaisiesReprise.PerformLayout();
			this._panelLabelsReprise.ResumeLayout(false);
			this._panelLabelsReprise.PerformLayout();
			this._panelSubrogation.PnContenu.ResumeLayout(false);
			this._panelSubrogation.ResumeLayout(false);
			this._panelSaisiesSubrogation.ResumeLayout(false);
			this._pnLigneMaintienSalaire.ResumeLayout(false);
			this._pnLigneMaintienSalaire.PerformLayout();
			((ISupportInitialize)this._linkSubrogation).EndInit();
			this._pnLigneSubrogation.ResumeLayout(false);
			this._pnLigneSubrogation.PerformLayout();
			((ISupportInitialize)this._linkEnfant).EndInit();
			((ISupportInitialize)this._linkAccident).EndInit();
			this._pnAccidentTravail.PnContenu.ResumeLayout(false);
			this._pnAccidentTravail.PnContenu.PerformLayout();
			this._pnAccidentTravail.ResumeLayout(false);
			this._pnMedecinTravail.PnContenu.ResumeLayout(false);
			this._pnMedecinTravail.ResumeLayout(false);
			this._pnSaisiesMedecinTravail.ResumeLayout(false);
			this._pnSaisiesMedecinTravail.PerformLayout();
			((ISupportInitialize)this._linkMedecinTravail_Adresse).EndInit();
			((ISupportInitialize)this._linkMedecinTravail_Nom).EndInit();
			this._pnLabelsMedecinTravail.ResumeLayout(false);
			this._pnLabelsMedecinTravail.PerformLayout();
			this._pnLigneTypeArret.ResumeLayout(false);
			this._pnSaisiesTypeArret.ResumeLayout(false);
			this._pnLabelsTypeArret.ResumeLayout(false);
			this._pnLabelsTypeArret.PerformLayout();
			this._panelDeclaration.PnContenu.ResumeLayout(false);
			this._panelDeclaration.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Owns the UbiBindingSource instances created with it, so that they are released in
		/// Dispose.
		/// </summary>
		private IContainer components;

		private PaieCollapsiblePanel _panelArret;

		private PaiePanelNew _panelLabelsArret;

		/// <summary>
		/// Bound as a child of _linkArret, so it follows the ArretDeTravail object that _linkArret
		/// currently points at.
		/// </summary>
		private UbiBindingSource _linkReprise;

		private PaieCBDate _dtDernierJourTravaille;

		private PaieLabelNew _lbDernierJourTravaille;

		private PaieTextBox _tbLibelleSituationArret;

		private DSIJCBListe _cbSituationArret;

		private PaieCollapsiblePanel _panelReprise;

		private PaieCBDate _dtDateReprise;

		private PaiePanelNew _panelLabelsReprise;

		private PaieLabelNew _lbDateReprise;

		private UbiBindingSource _linkArret;

		private PaieCheckBox _ckNonRepris;

		private PaieLabelNew _lbNonRepris;

		private PaieCollapsiblePanel _panelSubrogation;

		private PaieCBDate _dtFinSubrogation;

		private PaieLabelNew _lbFinSubrogation;

		private PaieCBDate _dtDebutSubrogation;

		private PaieCheckBox _ckDemandeSubrogation;

		private UbiBindingSource _linkSubrogation;

		private PaieLabelNew _lbSituationArret;

		private UbiBindingSource _linkActivite;

		private PaiePanelNew _panelSaisiesArret;

		private PaiePanelNew _panelSaisiesReprise;

		private PaiePanelNew _panelSaisiesSubrogation;

		private PaiePanelNew _pnLigneSubrogation;

		/// <summary>
		/// The child's person object is assigned to it in LoadDataSources, but no control in this
		/// page binds to it.
		/// </summary>
		private UbiBindingSource _linkEnfant;

		private PaiePanelNew _pnLigneMaintienSalaire;

		private PaieLabelNew _lbMaintienSalaire;

		private PaieRadioButton _rbMaintienPartiel;

		private PaieRadioButton _rbMaintienIntegral;

		private UbiBindingSource _linkAccident;

		private PaieCollapsiblePanel _pnAccidentTravail;

		private PaieCollapsiblePanel _pnMedecinTravail;

		private PaieCBDate _dtDateAccident;

		private PaieLabelNew _lbDateAccident;

		private PaieCheckBox _ckAutreVictime;

		private PaiePanelNew _pnSaisiesMedecinTravail;

		private PaiePanelNew _pnLabelsMedecinTravail;

		private UbiBindingSource _linkMedecinTravail_Nom;

		private PaieTextBox _tbMedecinNom;

		private PaieLabelNew _lbIdentiteMedecin;

		private PaieTextBox _tbMedecinPrenom;

		private PaieLabelNew _lbMedecinNomVoie;

		private UbiBindingSource _linkMedecinTravail_Adresse;

		private PaieTextBox _tbMedecinNomVoie;

		private PaieTextBox _tbMedecinComplement;

		private PaieLabelNew _lbMedecinComplement;

		private PaieTextBox _tbMedecinCodePostal;

		private PaieLabelNew _lbMedecinLocalite;

		private PaieCheckBox _ckTempsPartiel;

		private PaieLabelNew _lbRepriseTempsPartiel;

		/// <summary>
		/// Shows the return record's Type as read-only text through a Text binding.
		/// </summary>
		private PaieLabelNew paieLabelNew1;

		private PaieTextBox _tbMedecinVille;

		private PaieCollapsiblePanel _panelDeclaration;

		private PaiePanelNew _pnLigneTypeArret;

		private PaiePanelNew _pnSaisiesTypeArret;

		/// <summary>
		/// Bound to UI_TypeArret. _synchronizeInfos reads that value to decide whether "other
		/// victims" can be edited.
		/// </summary>
		private PaieCBEnum _cbTypeArret;

		private PaiePanelNew _pnLabelsTypeArret;

		private PaieLabelNew _lbTypeArret;

		private PaiePanelNew Contenu;

		/// <summary>
		/// Its enabled state follows the subrogation request rather than the binding source.
		/// </summary>
		private PaieButton _btIBAN;
	}
}
