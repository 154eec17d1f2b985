using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.MSA.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.MSA.Pages
{
	internal partial class FicheMSA_ChgtSituContratCompl
	{
		private IContainer components;
		private global::AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel _pcInfosLigneDTS;
		private PaieCBDate _cbdDateEffet;
		private PaieLabel _lbDateEffet;
		private PaieLabel _lbPersonnelTechnique;
		private PaieLabel _lbDomFiscalHorsFrance;
		private PaieLabel _lbPersonnelTechniqueCUMA;
		private PaieLabel _lbCodePolyEmployeur;
		private PaieTextBox _tbCodePolyEmployeur;
		private PaieLabel _lbTopCadre;
		private PaieLabel _lbCodeClasseEleves;
		private PaieTextBox _tbCodeClasseEleves;
		private PaieLabel _lbCodeQualite;
		private PaieTextBox _tbCodeQualite;
		private PaieLabel _lbNumUGRattachement;
		private PaieTextBox _tbNumUGRattachement;
		private PaieLabel _lbCodeARICARetraiteAGIRC;
		private PaieTextBox _tbCodeARICARetraiteAGIRC;
		private PaieLabel _lbEmploiOccupe;
		private PaieTextBox _tbEmploiOccupe;
		private PaieLabel _lbRetraiteEnActivite;
		private PaieLabel _lbConventionCollectiveTravail;
		private PaieTextBox _tbConventionCollectiveTravail;
		private PaieLabel _lbCodeCollegePrudhomale;
		private PaieTextBox _tbCodeCollegePrudhomale;
		private PaieLabel _lbCodeSectionPrudhomale;
		private PaieTextBox _tbCodeSectionPrudhomale;
		private PaieLabel paieLabel1;
		private PaieCBEnum _cbRetraiteEnActivite;
		private PaieCBEnum _cbDomFiscalHorsFrance;
		private PaieCBEnum _cbPersonnelTechniqueCUMA;
		private PaieCBEnum _cbTopCadre;
		private PaieCBEnum _cbPersonnelTechnique;
		private PaieCBListe _cbCodePolyEmployeur;
		private PaieCBListe _cbCodeARICARetraiteAGIRC;
		private PaieCBListe _cbCodeClasseEleves;
		private PaieCBListe _cbCodeSectionPrudhomale;
		private PaieCBListe _cbCodeCollegePrudhomale;
		private PaieCBListe _cbCodeQualite;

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

		#region Code généré par le Concepteur de composants

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne pas utiliser un éditeur de code pour modifier
		/// le contenu de cette méthode.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			Janus.Windows.GridEX.GridEXLayout _cbCodeQualite_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheMSA_ChgtSituContratCompl));
			Janus.Windows.GridEX.GridEXLayout _cbCodeCollegePrudhomale_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbCodeSectionPrudhomale_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbCodeARICARetraiteAGIRC_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbCodeClasseEleves_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _cbCodePolyEmployeur_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			_pcInfosLigneDTS = new global::AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
			_cbCodeQualite = new PaieCBListe();
			_cbCodeCollegePrudhomale = new PaieCBListe();
			_cbCodeSectionPrudhomale = new PaieCBListe();
			_cbCodeARICARetraiteAGIRC = new PaieCBListe();
			_cbCodeClasseEleves = new PaieCBListe();
			_cbCodePolyEmployeur = new PaieCBListe();
			_cbRetraiteEnActivite = new PaieCBEnum();
			_cbDomFiscalHorsFrance = new PaieCBEnum();
			_cbPersonnelTechniqueCUMA = new PaieCBEnum();
			_cbTopCadre = new PaieCBEnum();
			_cbPersonnelTechnique = new PaieCBEnum();
			paieLabel1 = new PaieLabel();
			_lbCodeCollegePrudhomale = new PaieLabel();
			_tbCodeCollegePrudhomale = new PaieTextBox();
			_lbCodeSectionPrudhomale = new PaieLabel();
			_tbCodeSectionPrudhomale = new PaieTextBox();
			_lbConventionCollectiveTravail = new PaieLabel();
			_tbConventionCollectiveTravail = new PaieTextBox();
			_lbRetraiteEnActivite = new PaieLabel();
			_lbEmploiOccupe = new PaieLabel();
			_tbEmploiOccupe = new PaieTextBox();
			_lbCodeARICARetraiteAGIRC = new PaieLabel();
			_tbCodeARICARetraiteAGIRC = new PaieTextBox();
			_lbCodeQualite = new PaieLabel();
			_tbCodeQualite = new PaieTextBox();
			_lbNumUGRattachement = new PaieLabel();
			_tbNumUGRattachement = new PaieTextBox();
			_lbCodeClasseEleves = new PaieLabel();
			_tbCodeClasseEleves = new PaieTextBox();
			_lbDomFiscalHorsFrance = new PaieLabel();
			_lbPersonnelTechniqueCUMA = new PaieLabel();
			_lbCodePolyEmployeur = new PaieLabel();
			_tbCodePolyEmployeur = new PaieTextBox();
			_lbTopCadre = new PaieLabel();
			_lbPersonnelTechnique = new PaieLabel();
			_cbdDateEffet = new PaieCBDate();
			_lbDateEffet = new PaieLabel();
			((System.ComponentModel.ISupportInitialize)BindingSource).BeginInit();
			PanelContenuFiche.SuspendLayout();
			_pcInfosLigneDTS.PnContenu.SuspendLayout();
			_pcInfosLigneDTS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)_cbCodeQualite).BeginInit();
			((System.ComponentModel.ISupportInitialize)_cbCodeCollegePrudhomale).BeginInit();
			((System.ComponentModel.ISupportInitialize)_cbCodeSectionPrudhomale).BeginInit();
			((System.ComponentModel.ISupportInitialize)_cbCodeARICARetraiteAGIRC).BeginInit();
			((System.ComponentModel.ISupportInitialize)_cbCodeClasseEleves).BeginInit();
			((System.ComponentModel.ISupportInitialize)_cbCodePolyEmployeur).BeginInit();
			SuspendLayout();
			// 
			// BindingSource
			// 
			BindingSource.DataSource = typeof(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaChgtSitu_ElementsComplementaires);
			BindingSource.DataSourceType = typeof(AlteTra.Model.DeclarationMSA.DeclarationDtsMsaChgtSitu_ElementsComplementaires);
			// 
			// PnTools
			// 
			PnTools.Size = new System.Drawing.Size(824, 29);
			// 
			// PanelContenuFiche
			// 
			PanelContenuFiche.Controls.Add(_pcInfosLigneDTS);
			PanelContenuFiche.Size = new System.Drawing.Size(824, 490);
			// 
			// PnPages
			// 
			PnPages.Location = new System.Drawing.Point(0, 29);
			PnPages.Size = new System.Drawing.Size(824, 0);
			// 
			// _pcInfosLigneDTS
			// 
			_pcInfosLigneDTS.Collapsable = false;
			_pcInfosLigneDTS.Dock = DockStyle.Fill;
			_pcInfosLigneDTS.Location = new System.Drawing.Point(0, 0);
			_pcInfosLigneDTS.Name = "_pcInfosLigneDTS";
			// 
			// _pcInfosLigneDTS.PnContenu
			// 
			_pcInfosLigneDTS.PnContenu.Controls.Add(_cbCodeQualite);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_cbCodeCollegePrudhomale);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_cbCodeSectionPrudhomale);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_cbCodeARICARetraiteAGIRC);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_cbCodeClasseEleves);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_cbCodePolyEmployeur);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_cbRetraiteEnActivite);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_cbDomFiscalHorsFrance);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_cbPersonnelTechniqueCUMA);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_cbTopCadre);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_cbPersonnelTechnique);
			_pcInfosLigneDTS.PnContenu.Controls.Add(paieLabel1);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_lbCodeCollegePrudhomale);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_tbCodeCollegePrudhomale);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_lbCodeSectionPrudhomale);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_tbCodeSectionPrudhomale);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_lbConventionCollectiveTravail);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_tbConventionCollectiveTravail);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_lbRetraiteEnActivite);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_lbEmploiOccupe);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_tbEmploiOccupe);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_lbCodeARICARetraiteAGIRC);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_tbCodeARICARetraiteAGIRC);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_lbCodeQualite);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_tbCodeQualite);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_lbNumUGRattachement);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_tbNumUGRattachement);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_lbCodeClasseEleves);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_tbCodeClasseEleves);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_lbDomFiscalHorsFrance);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_lbPersonnelTechniqueCUMA);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_lbCodePolyEmployeur);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_tbCodePolyEmployeur);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_lbTopCadre);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_lbPersonnelTechnique);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_cbdDateEffet);
			_pcInfosLigneDTS.PnContenu.Controls.Add(_lbDateEffet);
			_pcInfosLigneDTS.PnContenu.Dock = DockStyle.Fill;
			_pcInfosLigneDTS.PnContenu.Location = new System.Drawing.Point(0, 30);
			_pcInfosLigneDTS.PnContenu.Name = "Contenu";
			_pcInfosLigneDTS.PnContenu.Size = new System.Drawing.Size(824, 460);
			_pcInfosLigneDTS.Size = new System.Drawing.Size(824, 490);
			_pcInfosLigneDTS.TabIndex = 8;
			_pcInfosLigneDTS.Titre = "Eléments complémentaires";
			// 
			// _cbCodeQualite
			// 
			_cbCodeQualite.CustomStyle = PaieCBListe.PaieStyle.None;
			_cbCodeQualite.DataSourceExterne = null;
			_cbCodeQualite_DesignTimeLayout.LayoutString = resources.GetString("_cbCodeQualite_DesignTimeLayout.LayoutString");
			_cbCodeQualite.DesignTimeLayout = _cbCodeQualite_DesignTimeLayout;
			_cbCodeQualite.Font = new Font("Tahoma", 9F);
			_cbCodeQualite.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_cbCodeQualite.Location = new System.Drawing.Point(265, 229);
			_cbCodeQualite.Name = "_cbCodeQualite";
			_cbCodeQualite.SelectedIndex = -1;
			_cbCodeQualite.SelectedItem = null;
			_cbCodeQualite.Size = new System.Drawing.Size(60, 22);
			_cbCodeQualite.TabIndex = 87;
			_cbCodeQualite.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbCodeCollegePrudhomale
			// 
			_cbCodeCollegePrudhomale.CustomStyle = PaieCBListe.PaieStyle.None;
			_cbCodeCollegePrudhomale.DataSourceExterne = null;
			_cbCodeCollegePrudhomale_DesignTimeLayout.LayoutString = resources.GetString("_cbCodeCollegePrudhomale_DesignTimeLayout.LayoutString");
			_cbCodeCollegePrudhomale.DesignTimeLayout = _cbCodeCollegePrudhomale_DesignTimeLayout;
			_cbCodeCollegePrudhomale.Font = new Font("Tahoma", 9F);
			_cbCodeCollegePrudhomale.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_cbCodeCollegePrudhomale.Location = new System.Drawing.Point(265, 379);
			_cbCodeCollegePrudhomale.Name = "_cbCodeCollegePrudhomale";
			_cbCodeCollegePrudhomale.SelectedIndex = -1;
			_cbCodeCollegePrudhomale.SelectedItem = null;
			_cbCodeCollegePrudhomale.Size = new System.Drawing.Size(60, 22);
			_cbCodeCollegePrudhomale.TabIndex = 93;
			_cbCodeCollegePrudhomale.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbCodeSectionPrudhomale
			// 
			_cbCodeSectionPrudhomale.CustomStyle = PaieCBListe.PaieStyle.None;
			_cbCodeSectionPrudhomale.DataSourceExterne = null;
			_cbCodeSectionPrudhomale_DesignTimeLayout.LayoutString = resources.GetString("_cbCodeSectionPrudhomale_DesignTimeLayout.LayoutString");
			_cbCodeSectionPrudhomale.DesignTimeLayout = _cbCodeSectionPrudhomale_DesignTimeLayout;
			_cbCodeSectionPrudhomale.Font = new Font("Tahoma", 9F);
			_cbCodeSectionPrudhomale.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_cbCodeSectionPrudhomale.Location = new System.Drawing.Point(265, 354);
			_cbCodeSectionPrudhomale.Name = "_cbCodeSectionPrudhomale";
			_cbCodeSectionPrudhomale.SelectedIndex = -1;
			_cbCodeSectionPrudhomale.SelectedItem = null;
			_cbCodeSectionPrudhomale.Size = new System.Drawing.Size(60, 22);
			_cbCodeSectionPrudhomale.TabIndex = 92;
			_cbCodeSectionPrudhomale.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbCodeARICARetraiteAGIRC
			// 
			_cbCodeARICARetraiteAGIRC.CustomStyle = PaieCBListe.PaieStyle.None;
			_cbCodeARICARetraiteAGIRC.DataSourceExterne = null;
			_cbCodeARICARetraiteAGIRC_DesignTimeLayout.LayoutString = resources.GetString("_cbCodeARICARetraiteAGIRC_DesignTimeLayout.LayoutString");
			_cbCodeARICARetraiteAGIRC.DesignTimeLayout = _cbCodeARICARetraiteAGIRC_DesignTimeLayout;
			_cbCodeARICARetraiteAGIRC.Font = new Font("Tahoma", 9F);
			_cbCodeARICARetraiteAGIRC.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_cbCodeARICARetraiteAGIRC.Location = new System.Drawing.Point(265, 254);
			_cbCodeARICARetraiteAGIRC.Name = "_cbCodeARICARetraiteAGIRC";
			_cbCodeARICARetraiteAGIRC.SelectedIndex = -1;
			_cbCodeARICARetraiteAGIRC.SelectedItem = null;
			_cbCodeARICARetraiteAGIRC.Size = new System.Drawing.Size(60, 22);
			_cbCodeARICARetraiteAGIRC.TabIndex = 88;
			_cbCodeARICARetraiteAGIRC.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbCodeClasseEleves
			// 
			_cbCodeClasseEleves.CustomStyle = PaieCBListe.PaieStyle.None;
			_cbCodeClasseEleves.DataSourceExterne = null;
			_cbCodeClasseEleves_DesignTimeLayout.LayoutString = resources.GetString("_cbCodeClasseEleves_DesignTimeLayout.LayoutString");
			_cbCodeClasseEleves.DesignTimeLayout = _cbCodeClasseEleves_DesignTimeLayout;
			_cbCodeClasseEleves.Font = new Font("Tahoma", 9F);
			_cbCodeClasseEleves.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_cbCodeClasseEleves.Location = new System.Drawing.Point(265, 179);
			_cbCodeClasseEleves.Name = "_cbCodeClasseEleves";
			_cbCodeClasseEleves.SelectedIndex = -1;
			_cbCodeClasseEleves.SelectedItem = null;
			_cbCodeClasseEleves.Size = new System.Drawing.Size(60, 22);
			_cbCodeClasseEleves.TabIndex = 85;
			_cbCodeClasseEleves.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbCodePolyEmployeur
			// 
			_cbCodePolyEmployeur.CustomStyle = PaieCBListe.PaieStyle.None;
			_cbCodePolyEmployeur.DataSourceExterne = null;
			_cbCodePolyEmployeur_DesignTimeLayout.LayoutString = resources.GetString("_cbCodePolyEmployeur_DesignTimeLayout.LayoutString");
			_cbCodePolyEmployeur.DesignTimeLayout = _cbCodePolyEmployeur_DesignTimeLayout;
			_cbCodePolyEmployeur.Font = new Font("Tahoma", 9F);
			_cbCodePolyEmployeur.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_cbCodePolyEmployeur.Location = new System.Drawing.Point(265, 81);
			_cbCodePolyEmployeur.Name = "_cbCodePolyEmployeur";
			_cbCodePolyEmployeur.SelectedIndex = -1;
			_cbCodePolyEmployeur.SelectedItem = null;
			_cbCodePolyEmployeur.Size = new System.Drawing.Size(60, 22);
			_cbCodePolyEmployeur.TabIndex = 81;
			_cbCodePolyEmployeur.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _cbRetraiteEnActivite
			// 
			_cbRetraiteEnActivite.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			_cbRetraiteEnActivite.EnumDatasource = null;
			_cbRetraiteEnActivite.FilterEnumDataSource = null;
			_cbRetraiteEnActivite.Font = new Font("Tahoma", 9F);
			_cbRetraiteEnActivite.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_cbRetraiteEnActivite.Location = new System.Drawing.Point(265, 304);
			_cbRetraiteEnActivite.Name = "_cbRetraiteEnActivite";
			_cbRetraiteEnActivite.SelectInDataSource = true;
			_cbRetraiteEnActivite.Size = new System.Drawing.Size(100, 22);
			_cbRetraiteEnActivite.TabIndex = 90;
			_cbRetraiteEnActivite.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// _cbDomFiscalHorsFrance
			// 
			_cbDomFiscalHorsFrance.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			_cbDomFiscalHorsFrance.EnumDatasource = null;
			_cbDomFiscalHorsFrance.FilterEnumDataSource = null;
			_cbDomFiscalHorsFrance.Font = new Font("Tahoma", 9F);
			_cbDomFiscalHorsFrance.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_cbDomFiscalHorsFrance.Location = new System.Drawing.Point(265, 131);
			_cbDomFiscalHorsFrance.Name = "_cbDomFiscalHorsFrance";
			_cbDomFiscalHorsFrance.SelectInDataSource = true;
			_cbDomFiscalHorsFrance.Size = new System.Drawing.Size(100, 22);
			_cbDomFiscalHorsFrance.TabIndex = 83;
			_cbDomFiscalHorsFrance.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// _cbPersonnelTechniqueCUMA
			// 
			_cbPersonnelTechniqueCUMA.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			_cbPersonnelTechniqueCUMA.EnumDatasource = null;
			_cbPersonnelTechniqueCUMA.FilterEnumDataSource = null;
			_cbPersonnelTechniqueCUMA.Font = new Font("Tahoma", 9F);
			_cbPersonnelTechniqueCUMA.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_cbPersonnelTechniqueCUMA.Location = new System.Drawing.Point(265, 106);
			_cbPersonnelTechniqueCUMA.Name = "_cbPersonnelTechniqueCUMA";
			_cbPersonnelTechniqueCUMA.SelectInDataSource = true;
			_cbPersonnelTechniqueCUMA.Size = new System.Drawing.Size(100, 22);
			_cbPersonnelTechniqueCUMA.TabIndex = 82;
			_cbPersonnelTechniqueCUMA.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// _cbTopCadre
			// 
			_cbTopCadre.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			_cbTopCadre.EnumDatasource = null;
			_cbTopCadre.FilterEnumDataSource = null;
			_cbTopCadre.Font = new Font("Tahoma", 9F);
			_cbTopCadre.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_cbTopCadre.Location = new System.Drawing.Point(265, 56);
			_cbTopCadre.Name = "_cbTopCadre";
			_cbTopCadre.SelectInDataSource = true;
			_cbTopCadre.Size = new System.Drawing.Size(100, 22);
			_cbTopCadre.TabIndex = 80;
			_cbTopCadre.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// _cbPersonnelTechnique
			// 
			_cbPersonnelTechnique.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			_cbPersonnelTechnique.EnumDatasource = null;
			_cbPersonnelTechnique.FilterEnumDataSource = null;
			_cbPersonnelTechnique.Font = new Font("Tahoma", 9F);
			_cbPersonnelTechnique.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_cbPersonnelTechnique.Location = new System.Drawing.Point(265, 31);
			_cbPersonnelTechnique.Name = "_cbPersonnelTechnique";
			_cbPersonnelTechnique.SelectInDataSource = true;
			_cbPersonnelTechnique.Size = new System.Drawing.Size(100, 22);
			_cbPersonnelTechnique.TabIndex = 79;
			_cbPersonnelTechnique.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// paieLabel1
			// 
			paieLabel1.AutoSize = true;
			paieLabel1.Font = new Font("Tahoma", 9F);
			paieLabel1.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			paieLabel1.Location = new System.Drawing.Point(16, 184);
			paieLabel1.Name = "paieLabel1";
			paieLabel1.Size = new System.Drawing.Size(137, 14);
			paieLabel1.TabIndex = 78;
			paieLabel1.Text = "technique agricole privé";
			// 
			// _lbCodeCollegePrudhomale
			// 
			_lbCodeCollegePrudhomale.AutoSize = true;
			_lbCodeCollegePrudhomale.Font = new Font("Tahoma", 9F);
			_lbCodeCollegePrudhomale.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbCodeCollegePrudhomale.Location = new System.Drawing.Point(16, 384);
			_lbCodeCollegePrudhomale.Name = "_lbCodeCollegePrudhomale";
			_lbCodeCollegePrudhomale.Size = new System.Drawing.Size(141, 14);
			_lbCodeCollegePrudhomale.TabIndex = 77;
			_lbCodeCollegePrudhomale.Text = "Code collège prud'homal";
			// 
			// _tbCodeCollegePrudhomale
			// 
			_tbCodeCollegePrudhomale.DataBindings.Add(new Binding("Text", BindingSource, "CodeCollegePrudhomale", true));
			_tbCodeCollegePrudhomale.Font = new Font("Tahoma", 9F);
			_tbCodeCollegePrudhomale.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_tbCodeCollegePrudhomale.Location = new System.Drawing.Point(331, 379);
			_tbCodeCollegePrudhomale.Name = "_tbCodeCollegePrudhomale";
			_tbCodeCollegePrudhomale.Size = new System.Drawing.Size(490, 22);
			_tbCodeCollegePrudhomale.TabIndex = 93;
			_tbCodeCollegePrudhomale.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbCodeSectionPrudhomale
			// 
			_lbCodeSectionPrudhomale.AutoSize = true;
			_lbCodeSectionPrudhomale.Font = new Font("Tahoma", 9F);
			_lbCodeSectionPrudhomale.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbCodeSectionPrudhomale.Location = new System.Drawing.Point(15, 359);
			_lbCodeSectionPrudhomale.Name = "_lbCodeSectionPrudhomale";
			_lbCodeSectionPrudhomale.Size = new System.Drawing.Size(149, 14);
			_lbCodeSectionPrudhomale.TabIndex = 75;
			_lbCodeSectionPrudhomale.Text = "Code section prud'homale";
			// 
			// _tbCodeSectionPrudhomale
			// 
			_tbCodeSectionPrudhomale.DataBindings.Add(new Binding("Text", BindingSource, "CodeSectionPrudhomale", true));
			_tbCodeSectionPrudhomale.Font = new Font("Tahoma", 9F);
			_tbCodeSectionPrudhomale.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_tbCodeSectionPrudhomale.Location = new System.Drawing.Point(331, 354);
			_tbCodeSectionPrudhomale.Name = "_tbCodeSectionPrudhomale";
			_tbCodeSectionPrudhomale.Size = new System.Drawing.Size(490, 22);
			_tbCodeSectionPrudhomale.TabIndex = 92;
			_tbCodeSectionPrudhomale.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbConventionCollectiveTravail
			// 
			_lbConventionCollectiveTravail.AutoSize = true;
			_lbConventionCollectiveTravail.Font = new Font("Tahoma", 9F);
			_lbConventionCollectiveTravail.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbConventionCollectiveTravail.Location = new System.Drawing.Point(15, 334);
			_lbConventionCollectiveTravail.Name = "_lbConventionCollectiveTravail";
			_lbConventionCollectiveTravail.Size = new System.Drawing.Size(176, 14);
			_lbConventionCollectiveTravail.TabIndex = 73;
			_lbConventionCollectiveTravail.Text = "Convention collective de travail";
			// 
			// _tbConventionCollectiveTravail
			// 
			_tbConventionCollectiveTravail.DataBindings.Add(new Binding("Text", BindingSource, "ConventionCollectiveDeTravail", true));
			_tbConventionCollectiveTravail.Font = new Font("Tahoma", 9F);
			_tbConventionCollectiveTravail.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_tbConventionCollectiveTravail.Location = new System.Drawing.Point(265, 329);
			_tbConventionCollectiveTravail.Name = "_tbConventionCollectiveTravail";
			_tbConventionCollectiveTravail.Size = new System.Drawing.Size(239, 22);
			_tbConventionCollectiveTravail.TabIndex = 91;
			_tbConventionCollectiveTravail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbRetraiteEnActivite
			// 
			_lbRetraiteEnActivite.AutoSize = true;
			_lbRetraiteEnActivite.Font = new Font("Tahoma", 9F);
			_lbRetraiteEnActivite.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbRetraiteEnActivite.Location = new System.Drawing.Point(15, 309);
			_lbRetraiteEnActivite.Name = "_lbRetraiteEnActivite";
			_lbRetraiteEnActivite.Size = new System.Drawing.Size(111, 14);
			_lbRetraiteEnActivite.TabIndex = 71;
			_lbRetraiteEnActivite.Text = "Retraité en activité";
			// 
			// _lbEmploiOccupe
			// 
			_lbEmploiOccupe.AutoSize = true;
			_lbEmploiOccupe.Font = new Font("Tahoma", 9F);
			_lbEmploiOccupe.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbEmploiOccupe.Location = new System.Drawing.Point(16, 284);
			_lbEmploiOccupe.Name = "_lbEmploiOccupe";
			_lbEmploiOccupe.Size = new System.Drawing.Size(86, 14);
			_lbEmploiOccupe.TabIndex = 69;
			_lbEmploiOccupe.Text = "Emploi occupé";
			// 
			// _tbEmploiOccupe
			// 
			_tbEmploiOccupe.DataBindings.Add(new Binding("Text", BindingSource, "EmploiOccupe", true));
			_tbEmploiOccupe.Font = new Font("Tahoma", 9F);
			_tbEmploiOccupe.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_tbEmploiOccupe.Location = new System.Drawing.Point(265, 279);
			_tbEmploiOccupe.Name = "_tbEmploiOccupe";
			_tbEmploiOccupe.Size = new System.Drawing.Size(239, 22);
			_tbEmploiOccupe.TabIndex = 89;
			_tbEmploiOccupe.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbCodeARICARetraiteAGIRC
			// 
			_lbCodeARICARetraiteAGIRC.AutoSize = true;
			_lbCodeARICARetraiteAGIRC.Font = new Font("Tahoma", 9F);
			_lbCodeARICARetraiteAGIRC.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbCodeARICARetraiteAGIRC.Location = new System.Drawing.Point(15, 259);
			_lbCodeARICARetraiteAGIRC.Name = "_lbCodeARICARetraiteAGIRC";
			_lbCodeARICARetraiteAGIRC.Size = new System.Drawing.Size(166, 14);
			_lbCodeARICARetraiteAGIRC.TabIndex = 63;
			_lbCodeARICARetraiteAGIRC.Text = "Code AGRICA Retraite AGIRC";
			// 
			// _tbCodeARICARetraiteAGIRC
			// 
			_tbCodeARICARetraiteAGIRC.Font = new Font("Tahoma", 9F);
			_tbCodeARICARetraiteAGIRC.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_tbCodeARICARetraiteAGIRC.Location = new System.Drawing.Point(331, 254);
			_tbCodeARICARetraiteAGIRC.Name = "_tbCodeARICARetraiteAGIRC";
			_tbCodeARICARetraiteAGIRC.Size = new System.Drawing.Size(490, 22);
			_tbCodeARICARetraiteAGIRC.TabIndex = 88;
			_tbCodeARICARetraiteAGIRC.Visible = false;
			_tbCodeARICARetraiteAGIRC.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbCodeQualite
			// 
			_lbCodeQualite.AutoSize = true;
			_lbCodeQualite.Font = new Font("Tahoma", 9F);
			_lbCodeQualite.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbCodeQualite.Location = new System.Drawing.Point(15, 234);
			_lbCodeQualite.Name = "_lbCodeQualite";
			_lbCodeQualite.Size = new System.Drawing.Size(75, 14);
			_lbCodeQualite.TabIndex = 61;
			_lbCodeQualite.Text = "Code qualité";
			// 
			// _tbCodeQualite
			// 
			_tbCodeQualite.Font = new Font("Tahoma", 9F);
			_tbCodeQualite.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_tbCodeQualite.Location = new System.Drawing.Point(331, 229);
			_tbCodeQualite.Name = "_tbCodeQualite";
			_tbCodeQualite.Size = new System.Drawing.Size(490, 22);
			_tbCodeQualite.TabIndex = 87;
			_tbCodeQualite.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbNumUGRattachement
			// 
			_lbNumUGRattachement.AutoSize = true;
			_lbNumUGRattachement.Font = new Font("Tahoma", 9F);
			_lbNumUGRattachement.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbNumUGRattachement.Location = new System.Drawing.Point(15, 209);
			_lbNumUGRattachement.Name = "_lbNumUGRattachement";
			_lbNumUGRattachement.Size = new System.Drawing.Size(177, 14);
			_lbNumUGRattachement.TabIndex = 59;
			_lbNumUGRattachement.Text = "Numéro d'UG de rattachement";
			// 
			// _tbNumUGRattachement
			// 
			_tbNumUGRattachement.DataBindings.Add(new Binding("Text", BindingSource, "NumeroUGRattachement", true));
			_tbNumUGRattachement.Font = new Font("Tahoma", 9F);
			_tbNumUGRattachement.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_tbNumUGRattachement.Location = new System.Drawing.Point(265, 204);
			_tbNumUGRattachement.Name = "_tbNumUGRattachement";
			_tbNumUGRattachement.Size = new System.Drawing.Size(25, 22);
			_tbNumUGRattachement.TabIndex = 86;
			_tbNumUGRattachement.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbCodeClasseEleves
			// 
			_lbCodeClasseEleves.AutoSize = true;
			_lbCodeClasseEleves.Font = new Font("Tahoma", 9F);
			_lbCodeClasseEleves.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbCodeClasseEleves.Location = new System.Drawing.Point(15, 161);
			_lbCodeClasseEleves.Name = "_lbCodeClasseEleves";
			_lbCodeClasseEleves.Size = new System.Drawing.Size(244, 14);
			_lbCodeClasseEleves.TabIndex = 57;
			_lbCodeClasseEleves.Text = "Code classe pour les élèves d'établissement";
			// 
			// _tbCodeClasseEleves
			// 
			_tbCodeClasseEleves.Font = new Font("Tahoma", 9F);
			_tbCodeClasseEleves.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_tbCodeClasseEleves.Location = new System.Drawing.Point(331, 179);
			_tbCodeClasseEleves.Name = "_tbCodeClasseEleves";
			_tbCodeClasseEleves.Size = new System.Drawing.Size(490, 22);
			_tbCodeClasseEleves.TabIndex = 85;
			_tbCodeClasseEleves.Visible = false;
			_tbCodeClasseEleves.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbDomFiscalHorsFrance
			// 
			_lbDomFiscalHorsFrance.AutoSize = true;
			_lbDomFiscalHorsFrance.Font = new Font("Tahoma", 9F);
			_lbDomFiscalHorsFrance.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbDomFiscalHorsFrance.Location = new System.Drawing.Point(15, 136);
			_lbDomFiscalHorsFrance.Name = "_lbDomFiscalHorsFrance";
			_lbDomFiscalHorsFrance.Size = new System.Drawing.Size(203, 14);
			_lbDomFiscalHorsFrance.TabIndex = 55;
			_lbDomFiscalHorsFrance.Text = "Domicilié fiscalement hors de France";
			// 
			// _lbPersonnelTechniqueCUMA
			// 
			_lbPersonnelTechniqueCUMA.AutoSize = true;
			_lbPersonnelTechniqueCUMA.Font = new Font("Tahoma", 9F);
			_lbPersonnelTechniqueCUMA.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbPersonnelTechniqueCUMA.Location = new System.Drawing.Point(15, 111);
			_lbPersonnelTechniqueCUMA.Name = "_lbPersonnelTechniqueCUMA";
			_lbPersonnelTechniqueCUMA.Size = new System.Drawing.Size(155, 14);
			_lbPersonnelTechniqueCUMA.TabIndex = 53;
			_lbPersonnelTechniqueCUMA.Text = "Personnel technique CUMA";
			// 
			// _lbCodePolyEmployeur
			// 
			_lbCodePolyEmployeur.AutoSize = true;
			_lbCodePolyEmployeur.Font = new Font("Tahoma", 9F);
			_lbCodePolyEmployeur.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbCodePolyEmployeur.Location = new System.Drawing.Point(15, 86);
			_lbCodePolyEmployeur.Name = "_lbCodePolyEmployeur";
			_lbCodePolyEmployeur.Size = new System.Drawing.Size(122, 14);
			_lbCodePolyEmployeur.TabIndex = 51;
			_lbCodePolyEmployeur.Text = "Code poly-employeur";
			// 
			// _tbCodePolyEmployeur
			// 
			_tbCodePolyEmployeur.Font = new Font("Tahoma", 9F);
			_tbCodePolyEmployeur.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_tbCodePolyEmployeur.Location = new System.Drawing.Point(331, 81);
			_tbCodePolyEmployeur.Name = "_tbCodePolyEmployeur";
			_tbCodePolyEmployeur.Size = new System.Drawing.Size(490, 22);
			_tbCodePolyEmployeur.TabIndex = 3;
			_tbCodePolyEmployeur.Visible = false;
			_tbCodePolyEmployeur.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _lbTopCadre
			// 
			_lbTopCadre.AutoSize = true;
			_lbTopCadre.Font = new Font("Tahoma", 9F);
			_lbTopCadre.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbTopCadre.Location = new System.Drawing.Point(15, 61);
			_lbTopCadre.Name = "_lbTopCadre";
			_lbTopCadre.Size = new System.Drawing.Size(126, 14);
			_lbTopCadre.TabIndex = 49;
			_lbTopCadre.Text = "Top cadre (APECITA)";
			// 
			// _lbPersonnelTechnique
			// 
			_lbPersonnelTechnique.AutoSize = true;
			_lbPersonnelTechnique.Font = new Font("Tahoma", 9F);
			_lbPersonnelTechnique.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbPersonnelTechnique.Location = new System.Drawing.Point(15, 39);
			_lbPersonnelTechnique.Name = "_lbPersonnelTechnique";
			_lbPersonnelTechnique.Size = new System.Drawing.Size(119, 14);
			_lbPersonnelTechnique.TabIndex = 47;
			_lbPersonnelTechnique.Text = "Personnel technique";
			// 
			// _cbdDateEffet
			// 
			_cbdDateEffet.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			_cbdDateEffet.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_cbdDateEffet.Location = new System.Drawing.Point(265, 8);
			_cbdDateEffet.MaxDate = new DateTime(2100, 12, 31, 0, 0, 0, 0);
			_cbdDateEffet.MinDate = new DateTime(1900, 1, 1, 0, 0, 0, 0);
			_cbdDateEffet.Name = "_cbdDateEffet";
			_cbdDateEffet.NullButtonText = "Aucune";
			_cbdDateEffet.Size = new System.Drawing.Size(84, 20);
			_cbdDateEffet.TabIndex = 0;
			_cbdDateEffet.TodayButtonText = "Aujourd'hui";
			_cbdDateEffet.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// _lbDateEffet
			// 
			_lbDateEffet.AutoSize = true;
			_lbDateEffet.Font = new Font("Tahoma", 9F);
			_lbDateEffet.ForeColor = Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbDateEffet.Location = new System.Drawing.Point(15, 14);
			_lbDateEffet.Name = "_lbDateEffet";
			_lbDateEffet.Size = new System.Drawing.Size(74, 14);
			_lbDateEffet.TabIndex = 44;
			_lbDateEffet.Text = "Date d'effet";
			// 
			// FicheMSA_ChgtSituContratCompl
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Name = "FicheMSA_ChgtSituContratCompl";
			Size = new System.Drawing.Size(824, 548);
			((System.ComponentModel.ISupportInitialize)BindingSource).EndInit();
			PanelContenuFiche.ResumeLayout(false);
			_pcInfosLigneDTS.PnContenu.ResumeLayout(false);
			_pcInfosLigneDTS.PnContenu.PerformLayout();
			_pcInfosLigneDTS.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)_cbCodeQualite).EndInit();
			((System.ComponentModel.ISupportInitialize)_cbCodeCollegePrudhomale).EndInit();
			((System.ComponentModel.ISupportInitialize)_cbCodeSectionPrudhomale).EndInit();
			((System.ComponentModel.ISupportInitialize)_cbCodeARICARetraiteAGIRC).EndInit();
			((System.ComponentModel.ISupportInitialize)_cbCodeClasseEleves).EndInit();
			((System.ComponentModel.ISupportInitialize)_cbCodePolyEmployeur).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
