/*
 * Edits the DSIJ registration settings, which choose the establishment or third-party declarant
 * that sends declarations and the establishment declared as employer. The page then launches
 * registration in normal or test mode. On load it creates any missing settings inside a
 * transaction, then selects the single emitter settings object in BindingSource and the single
 * employer settings object in _linkParametrageEmployeur. The radio buttons and lists are
 * data-bound to those objects, and each of their change handlers refreshes the matching contact
 * panel. Registration builds the XML through DSIJPaieManager, stops if errors or warnings are
 * shown, and otherwise sends it through PaieDirectHelper.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.DSIJ.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSIJ.Calculs;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.Forms.DSIJ.Pages
{
	internal class InscriptionDSIJ_Employeur : PaieMultiPage_Page
	{
		#region Windows Form Designer generated code

		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
        private PaieCollapsiblePanel _pnEmetteur;
        private PaieCollapsiblePanel _pnEmployeur;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbEmetteur;
        /// <summary>
        /// Only the emitter group offers the third-party declarant choice; the employer group has
        /// no equivalent.
        /// </summary>
        private PaieRadioButton _rbEmetteur_Tiers;
        private PaieCBListe _cbEmetteur_ListeEtablissements;
        private PaieRadioButton _rbEmetteur_AutreEtablissement;
        private PaieRadioButton _rbEmetteur_EtablissementSalarie;
        private PaieRadioButton _rbEmetteur_EtablissementPrincipal;
        private PaieCollapsiblePanel _pnInscription;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbInscription;
        /// <summary>
        /// Bound to the employer binding source, not BindingSource, so its IdEtablissementFixe is
        /// separate from the emitter list's.
        /// </summary>
        private PaieCBListe _cbEmployeur_ListeEtablissements;
        private PaieRadioButton _rbEmployeur_AutreEtablissement;
        private PaieRadioButton _rbEmployeur_EtablissementSalarie;
        private PaieRadioButton _rbEmployeur_EtablissementPrincipal;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lnEmployeur;
        private PaieButton _btInscription;
        private AlteTra.Desktop.Forms.Commun.Tools.FicheCoordonnees_Visu _coordonneesEmetteur;
        private AlteTra.Desktop.Forms.Commun.Tools.FicheCoordonnees_Visu _coordonneesEmployeur;
        /// <summary>
        /// Second binding source, for the employer settings; OnLoad positions it on the single
        /// employer settings object.
        /// </summary>
        private Valdera.Winforms.Binding.UbiBindingSource _linkParametrageEmployeur;
        private Janus.Windows.UI.CommandBars.UIContextMenu uiContextMenuInscription;
        private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
        private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
        /// <summary>
        /// InscriptionNormale and InscriptionNormale1 share the key "InscriptionNormale", as do the
        /// two test commands; the menu holds the 1-suffixed ones, and the click handler dispatches
        /// on Key, so either instance matches.
        /// </summary>
        private Janus.Windows.UI.CommandBars.UICommand InscriptionNormale;
        private Janus.Windows.UI.CommandBars.UICommand InscriptionTest;
        private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
        private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
        private Janus.Windows.UI.CommandBars.UICommand InscriptionTest1;
        private Janus.Windows.UI.CommandBars.UICommand InscriptionNormale1;

        //NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout _cbEmetteur_ListeEtablissements_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _cbEmployeur_ListeEtablissements_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InscriptionDSIJ_Employeur));
            this._pnEmetteur = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._coordonneesEmetteur = new AlteTra.Desktop.Forms.Commun.Tools.FicheCoordonnees_Visu();
            this._lbEmetteur = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._rbEmetteur_Tiers = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._cbEmetteur_ListeEtablissements = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._rbEmetteur_AutreEtablissement = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbEmetteur_EtablissementSalarie = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbEmetteur_EtablissementPrincipal = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._pnEmployeur = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._coordonneesEmployeur = new AlteTra.Desktop.Forms.Commun.Tools.FicheCoordonnees_Visu();
            this._cbEmployeur_ListeEtablissements = new AlteTra.Desktop.Forms.Tools.PaieCBListe();
            this._linkParametrageEmployeur = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
            this._rbEmployeur_AutreEtablissement = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbEmployeur_EtablissementSalarie = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._rbEmployeur_EtablissementPrincipal = new AlteTra.Desktop.Forms.Tools.PaieRadioButton();
            this._lnEmployeur = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            this._pnInscription = new AlteTra.Desktop.Forms.Tools.Templates.PaieCollapsiblePanel();
            this._btInscription = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this.uiContextMenuInscription = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.InscriptionNormale = new Janus.Windows.UI.CommandBars.UICommand("InscriptionNormale");
            this.InscriptionTest = new Janus.Windows.UI.CommandBars.UICommand("InscriptionTest");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.InscriptionNormale1 = new Janus.Windows.UI.CommandBars.UICommand("InscriptionNormale");
            this.InscriptionTest1 = new Janus.Windows.UI.CommandBars.UICommand("InscriptionTest");
            this._lbInscription = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PanelContenuFiche.SuspendLayout();
            this._pnEmetteur.PnContenu.SuspendLayout();
            this._pnEmetteur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbEmetteur_ListeEtablissements)).BeginInit();
            this._pnEmployeur.PnContenu.SuspendLayout();
            this._pnEmployeur.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbEmployeur_ListeEtablissements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkParametrageEmployeur)).BeginInit();
            this._pnInscription.PnContenu.SuspendLayout();
            this._pnInscription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiContextMenuInscription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.SuspendLayout();
            // 
            // BindingSource
            // 
            this.BindingSource.DataSource = typeof(AlteTra.Report.BindingObjects.ParametrageDSIJEmetteurBindingObject);
            this.BindingSource.DataSourceType = typeof(AlteTra.Report.BindingObjects.ParametrageDSIJEmetteurBindingObject);
            // The wizard's main source (as the DSN settings' folders page's): « Enregistrer » submits it, with the employer's.
            this.BindingSource.DataSourceProfile = Valdera.Winforms.Binding.UbiBindingSource.DataSourceProfileEnum.Edition;
            // 
            // PnTools
            // 
            this.PnTools.Location = new System.Drawing.Point(0, 29);
            this.PnTools.Size = new System.Drawing.Size(730, 29);
            // 
            // PanelContenuFiche
            // 
            this.PanelContenuFiche.Controls.Add(this._pnInscription);
            this.PanelContenuFiche.Controls.Add(this._pnEmployeur);
            this.PanelContenuFiche.Controls.Add(this._pnEmetteur);
            this.PanelContenuFiche.Size = new System.Drawing.Size(730, 440);
            // 
            // _pnEmetteur
            // 
            this._pnEmetteur.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnEmetteur.Location = new System.Drawing.Point(0, 0);
            this._pnEmetteur.Name = "_pnEmetteur";
            // 
            // Contenu
            // 
            this._pnEmetteur.PnContenu.Controls.Add(this._coordonneesEmetteur);
            this._pnEmetteur.PnContenu.Controls.Add(this._lbEmetteur);
            this._pnEmetteur.PnContenu.Controls.Add(this._rbEmetteur_Tiers);
            this._pnEmetteur.PnContenu.Controls.Add(this._cbEmetteur_ListeEtablissements);
            this._pnEmetteur.PnContenu.Controls.Add(this._rbEmetteur_AutreEtablissement);
            this._pnEmetteur.PnContenu.Controls.Add(this._rbEmetteur_EtablissementSalarie);
            this._pnEmetteur.PnContenu.Controls.Add(this._rbEmetteur_EtablissementPrincipal);
            this._pnEmetteur.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnEmetteur.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnEmetteur.PnContenu.Name = "Contenu";
            this._pnEmetteur.PnContenu.Size = new System.Drawing.Size(730, 154);
            this._pnEmetteur.Size = new System.Drawing.Size(730, 184);
            this._pnEmetteur.TabIndex = 0;
            this._pnEmetteur.Titre = "Emetteur";
            // 
            // _coordonneesEmetteur
            // 
            this._coordonneesEmetteur.Location = new System.Drawing.Point(440, 8);
            this._coordonneesEmetteur.Name = "_coordonneesEmetteur";
            this._coordonneesEmetteur.Size = new System.Drawing.Size(281, 144);
            this._coordonneesEmetteur.TabIndex = 12;
            // 
            // _lbEmetteur
            // 
            this._lbEmetteur.AutoSize = true;
            this._lbEmetteur.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbEmetteur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbEmetteur.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lbEmetteur.Location = new System.Drawing.Point(17, 8);
            this._lbEmetteur.Name = "_lbEmetteur";
            this._lbEmetteur.Size = new System.Drawing.Size(161, 14);
            this._lbEmetteur.TabIndex = 11;
            this._lbEmetteur.Text = "Qui envoie les déclarations ?";
            // 
            // _rbEmetteur_Tiers
            // 
            this._rbEmetteur_Tiers.AutoSize = true;
            this._rbEmetteur_Tiers.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "UI_PrendreTiersDeclarant", true));
            this._rbEmetteur_Tiers.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEmetteur_Tiers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._rbEmetteur_Tiers.Location = new System.Drawing.Point(47, 109);
            this._rbEmetteur_Tiers.Name = "_rbEmetteur_Tiers";
            this._rbEmetteur_Tiers.Size = new System.Drawing.Size(248, 18);
            this._rbEmetteur_Tiers.TabIndex = 10;
            this._rbEmetteur_Tiers.TabStop = true;
            this._rbEmetteur_Tiers.Text = "Un tiers déclarant (expert comptable ...)";
            this._rbEmetteur_Tiers.UseVisualStyleBackColor = true;
            this._rbEmetteur_Tiers.CheckedChanged += new System.EventHandler(this._rbEmetteur_Tiers_CheckedChanged);
            // 
            // _cbEmetteur_ListeEtablissements
            // 
            this._cbEmetteur_ListeEtablissements.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEmetteur_ListeEtablissements.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEmetteur_ListeEtablissements.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BindingSource, "IdEtablissementFixe", true));
            _cbEmetteur_ListeEtablissements_DesignTimeLayout.LayoutString = ((string)(resources.GetObject("_cbEmetteur_ListeEtablissements_DesignTimeLayout.LayoutString")));
            this._cbEmetteur_ListeEtablissements.DesignTimeLayout = _cbEmetteur_ListeEtablissements_DesignTimeLayout;
            this._cbEmetteur_ListeEtablissements.DisplayMember = "Label";
            this._cbEmetteur_ListeEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEmetteur_ListeEtablissements.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._cbEmetteur_ListeEtablissements.Location = new System.Drawing.Point(64, 83);
            this._cbEmetteur_ListeEtablissements.Name = "_cbEmetteur_ListeEtablissements";
            this._cbEmetteur_ListeEtablissements.ProprieteAffichee = AlteTra.Desktop.Forms.Tools.PaieCBListe.ProprieteType.CodeLibelle;
            this._cbEmetteur_ListeEtablissements.SelectedIndex = -1;
            this._cbEmetteur_ListeEtablissements.SelectedItem = null;
            this._cbEmetteur_ListeEtablissements.Size = new System.Drawing.Size(357, 22);
            this._cbEmetteur_ListeEtablissements.TabIndex = 9;
            this._cbEmetteur_ListeEtablissements.ValueMember = "InstanceId";
            this._cbEmetteur_ListeEtablissements.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbEmetteur_ListeEtablissements.ValueChanged += new System.EventHandler(this._cbEmetteur_ListeEtablissements_ValueChanged);
            // 
            // _rbEmetteur_AutreEtablissement
            // 
            this._rbEmetteur_AutreEtablissement.AutoSize = true;
            this._rbEmetteur_AutreEtablissement.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "UI_PrendreEtablissementFixe", true));
            this._rbEmetteur_AutreEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEmetteur_AutreEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._rbEmetteur_AutreEtablissement.Location = new System.Drawing.Point(47, 65);
            this._rbEmetteur_AutreEtablissement.Name = "_rbEmetteur_AutreEtablissement";
            this._rbEmetteur_AutreEtablissement.Size = new System.Drawing.Size(160, 18);
            this._rbEmetteur_AutreEtablissement.TabIndex = 8;
            this._rbEmetteur_AutreEtablissement.TabStop = true;
            this._rbEmetteur_AutreEtablissement.Text = "Un autre établissement :";
            this._rbEmetteur_AutreEtablissement.UseVisualStyleBackColor = true;
            this._rbEmetteur_AutreEtablissement.CheckedChanged += new System.EventHandler(this._rbEmetteur_AutreEtablissement_CheckedChanged);
            // 
            // _rbEmetteur_EtablissementSalarie
            // 
            this._rbEmetteur_EtablissementSalarie.AutoSize = true;
            this._rbEmetteur_EtablissementSalarie.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "PrendreEtablissementSalarie", true));
            this._rbEmetteur_EtablissementSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEmetteur_EtablissementSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._rbEmetteur_EtablissementSalarie.Location = new System.Drawing.Point(47, 45);
            this._rbEmetteur_EtablissementSalarie.Name = "_rbEmetteur_EtablissementSalarie";
            this._rbEmetteur_EtablissementSalarie.Size = new System.Drawing.Size(317, 18);
            this._rbEmetteur_EtablissementSalarie.TabIndex = 7;
            this._rbEmetteur_EtablissementSalarie.TabStop = true;
            this._rbEmetteur_EtablissementSalarie.Text = "L\'étalissement auquel est rattaché le salarié concerné";
            this._rbEmetteur_EtablissementSalarie.UseVisualStyleBackColor = true;
            this._rbEmetteur_EtablissementSalarie.CheckedChanged += new System.EventHandler(this._rbEmetteur_EtablissementSalarie_CheckedChanged);
            // 
            // _rbEmetteur_EtablissementPrincipal
            // 
            this._rbEmetteur_EtablissementPrincipal.AutoSize = true;
            this._rbEmetteur_EtablissementPrincipal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.BindingSource, "PrendreEtablissementPrincipal", true));
            this._rbEmetteur_EtablissementPrincipal.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEmetteur_EtablissementPrincipal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._rbEmetteur_EtablissementPrincipal.Location = new System.Drawing.Point(47, 25);
            this._rbEmetteur_EtablissementPrincipal.Name = "_rbEmetteur_EtablissementPrincipal";
            this._rbEmetteur_EtablissementPrincipal.Size = new System.Drawing.Size(156, 18);
            this._rbEmetteur_EtablissementPrincipal.TabIndex = 6;
            this._rbEmetteur_EtablissementPrincipal.TabStop = true;
            this._rbEmetteur_EtablissementPrincipal.Text = "L\'établissement principal";
            this._rbEmetteur_EtablissementPrincipal.UseVisualStyleBackColor = true;
            this._rbEmetteur_EtablissementPrincipal.CheckedChanged += new System.EventHandler(this._rbEmetteur_EtablissementPrincipal_CheckedChanged);
            // 
            // _pnEmployeur
            // 
            this._pnEmployeur.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnEmployeur.Location = new System.Drawing.Point(0, 184);
            this._pnEmployeur.Name = "_pnEmployeur";
            // 
            // Contenu
            // 
            this._pnEmployeur.PnContenu.Controls.Add(this._coordonneesEmployeur);
            this._pnEmployeur.PnContenu.Controls.Add(this._cbEmployeur_ListeEtablissements);
            this._pnEmployeur.PnContenu.Controls.Add(this._rbEmployeur_AutreEtablissement);
            this._pnEmployeur.PnContenu.Controls.Add(this._rbEmployeur_EtablissementSalarie);
            this._pnEmployeur.PnContenu.Controls.Add(this._rbEmployeur_EtablissementPrincipal);
            this._pnEmployeur.PnContenu.Controls.Add(this._lnEmployeur);
            this._pnEmployeur.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnEmployeur.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnEmployeur.PnContenu.Name = "Contenu";
            this._pnEmployeur.PnContenu.Size = new System.Drawing.Size(730, 154);
            this._pnEmployeur.Size = new System.Drawing.Size(730, 184);
            this._pnEmployeur.TabIndex = 1;
            this._pnEmployeur.Titre = "Employeur";
            // 
            // _coordonneesEmployeur
            // 
            this._coordonneesEmployeur.Location = new System.Drawing.Point(440, 8);
            this._coordonneesEmployeur.Name = "_coordonneesEmployeur";
            this._coordonneesEmployeur.Size = new System.Drawing.Size(281, 144);
            this._coordonneesEmployeur.TabIndex = 12;
            // 
            // _cbEmployeur_ListeEtablissements
            // 
            this._cbEmployeur_ListeEtablissements.Classe = AlteTra.Desktop.Forms.Tools.PaieCBListe.ClasseType.Etablissement;
            this._cbEmployeur_ListeEtablissements.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieCBListe.PaieStyle.None;
            this._cbEmployeur_ListeEtablissements.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._linkParametrageEmployeur, "IdEtablissementFixe", true));
            _cbEmployeur_ListeEtablissements_DesignTimeLayout.LayoutString = ((string)(resources.GetObject("_cbEmployeur_ListeEtablissements_DesignTimeLayout.LayoutString")));
            this._cbEmployeur_ListeEtablissements.DesignTimeLayout = _cbEmployeur_ListeEtablissements_DesignTimeLayout;
            this._cbEmployeur_ListeEtablissements.DisplayMember = "Label";
            this._cbEmployeur_ListeEtablissements.Font = new System.Drawing.Font("Tahoma", 9F);
            this._cbEmployeur_ListeEtablissements.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._cbEmployeur_ListeEtablissements.Location = new System.Drawing.Point(64, 95);
            this._cbEmployeur_ListeEtablissements.Name = "_cbEmployeur_ListeEtablissements";
            this._cbEmployeur_ListeEtablissements.ProprieteAffichee = AlteTra.Desktop.Forms.Tools.PaieCBListe.ProprieteType.CodeLibelle;
            this._cbEmployeur_ListeEtablissements.SelectedIndex = -1;
            this._cbEmployeur_ListeEtablissements.SelectedItem = null;
            this._cbEmployeur_ListeEtablissements.Size = new System.Drawing.Size(357, 22);
            this._cbEmployeur_ListeEtablissements.TabIndex = 10;
            this._cbEmployeur_ListeEtablissements.ValueMember = "InstanceId";
            this._cbEmployeur_ListeEtablissements.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this._cbEmployeur_ListeEtablissements.ValueChanged += new System.EventHandler(this._cbEmployeur_ListeEtablissements_ValueChanged);
            // 
            // _linkParametrageEmployeur
            // 
            this._linkParametrageEmployeur.AllowNew = true;
            this._linkParametrageEmployeur.DataSource = typeof(AlteTra.Report.BindingObjects.ParametrageDSIJEmployeurBindingObject);
            this._linkParametrageEmployeur.DataSourceType = typeof(AlteTra.Report.BindingObjects.ParametrageDSIJEmployeurBindingObject);
            this._linkParametrageEmployeur.ParentContainer = this;
            // 
            // _rbEmployeur_AutreEtablissement
            // 
            this._rbEmployeur_AutreEtablissement.AutoSize = true;
            this._rbEmployeur_AutreEtablissement.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkParametrageEmployeur, "UI_PrendreEtablissementFixe", true));
            this._rbEmployeur_AutreEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEmployeur_AutreEtablissement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._rbEmployeur_AutreEtablissement.Location = new System.Drawing.Point(47, 77);
            this._rbEmployeur_AutreEtablissement.Name = "_rbEmployeur_AutreEtablissement";
            this._rbEmployeur_AutreEtablissement.Size = new System.Drawing.Size(160, 18);
            this._rbEmployeur_AutreEtablissement.TabIndex = 9;
            this._rbEmployeur_AutreEtablissement.TabStop = true;
            this._rbEmployeur_AutreEtablissement.Text = "Un autre établissement :";
            this._rbEmployeur_AutreEtablissement.UseVisualStyleBackColor = true;
            this._rbEmployeur_AutreEtablissement.CheckedChanged += new System.EventHandler(this._rbEmployeur_AutreEtablissement_CheckedChanged);
            // 
            // _rbEmployeur_EtablissementSalarie
            // 
            this._rbEmployeur_EtablissementSalarie.AutoSize = true;
            this._rbEmployeur_EtablissementSalarie.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkParametrageEmployeur, "PrendreEtablissementSalarie", true));
            this._rbEmployeur_EtablissementSalarie.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEmployeur_EtablissementSalarie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._rbEmployeur_EtablissementSalarie.Location = new System.Drawing.Point(47, 57);
            this._rbEmployeur_EtablissementSalarie.Name = "_rbEmployeur_EtablissementSalarie";
            this._rbEmployeur_EtablissementSalarie.Size = new System.Drawing.Size(269, 18);
            this._rbEmployeur_EtablissementSalarie.TabIndex = 8;
            this._rbEmployeur_EtablissementSalarie.TabStop = true;
            this._rbEmployeur_EtablissementSalarie.Text = "L\'établissement auquel est rattaché le salarié";
            this._rbEmployeur_EtablissementSalarie.UseVisualStyleBackColor = true;
            this._rbEmployeur_EtablissementSalarie.CheckedChanged += new System.EventHandler(this._rbEmployeur_EtablissementSalarie_CheckedChanged);
            // 
            // _rbEmployeur_EtablissementPrincipal
            // 
            this._rbEmployeur_EtablissementPrincipal.AutoSize = true;
            this._rbEmployeur_EtablissementPrincipal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._linkParametrageEmployeur, "PrendreEtablissementPrincipal", true));
            this._rbEmployeur_EtablissementPrincipal.Font = new System.Drawing.Font("Tahoma", 9F);
            this._rbEmployeur_EtablissementPrincipal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._rbEmployeur_EtablissementPrincipal.Location = new System.Drawing.Point(47, 37);
            this._rbEmployeur_EtablissementPrincipal.Name = "_rbEmployeur_EtablissementPrincipal";
            this._rbEmployeur_EtablissementPrincipal.Size = new System.Drawing.Size(156, 18);
            this._rbEmployeur_EtablissementPrincipal.TabIndex = 7;
            this._rbEmployeur_EtablissementPrincipal.TabStop = true;
            this._rbEmployeur_EtablissementPrincipal.Text = "L\'établissement principal";
            this._rbEmployeur_EtablissementPrincipal.UseVisualStyleBackColor = true;
            this._rbEmployeur_EtablissementPrincipal.CheckedChanged += new System.EventHandler(this._rbEmployeur_EtablissementPrincipal_CheckedChanged);
            // 
            // _lnEmployeur
            // 
            this._lnEmployeur.AutoSize = true;
            this._lnEmployeur.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lnEmployeur.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lnEmployeur.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(116)))), ((int)(((byte)(116)))));
            this._lnEmployeur.Location = new System.Drawing.Point(17, 18);
            this._lnEmployeur.Name = "_lnEmployeur";
            this._lnEmployeur.Size = new System.Drawing.Size(321, 14);
            this._lnEmployeur.TabIndex = 6;
            this._lnEmployeur.Text = "Quel établissement doit être déclaré comme employeur ?";
            // 
            // _pnInscription
            // 
            this._pnInscription.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnInscription.Location = new System.Drawing.Point(0, 368);
            this._pnInscription.Name = "_pnInscription";
            // 
            // Contenu
            // 
            this._pnInscription.PnContenu.Controls.Add(this._btInscription);
            this._pnInscription.PnContenu.Controls.Add(this._lbInscription);
            this._pnInscription.PnContenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnInscription.PnContenu.Location = new System.Drawing.Point(0, 30);
            this._pnInscription.PnContenu.Name = "Contenu";
            this._pnInscription.PnContenu.Size = new System.Drawing.Size(730, 42);
            this._pnInscription.Size = new System.Drawing.Size(730, 72);
            this._pnInscription.TabIndex = 2;
            this._pnInscription.Titre = "Inscription";
            // 
            // _btInscription
            // 
            this._btInscription.AssociatedUICommand = "InscriptionNormale";
            this._btInscription.BigSize = true;
            this._btInscription.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.DropDown;
            this._btInscription.DropDownContextMenu = this.uiContextMenuInscription;
            this._btInscription.EnabledByBindingSource = false;
            this._btInscription.Location = new System.Drawing.Point(522, 29);
            this._btInscription.Name = "_btInscription";
            this._btInscription.NeedToCommitBeforeAction = true;
            this._btInscription.NeedToCommitBeforeActionMessage = "Vos modifications doivent être sauvegardées avant de faire l\'inscription auprès" +
                " de la Caisse Nationale d\'Assurance Maladie.\r\nConfirmez-vous la sauvegarde ?";
            this._btInscription.Size = new System.Drawing.Size(164, 50);
            this._btInscription.TabIndex = 1;
            this._btInscription.Text = "Inscription";
            // 
            // uiContextMenuInscription
            // 
            this.uiContextMenuInscription.CommandManager = this.uiCommandManager;
            this.uiContextMenuInscription.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.InscriptionNormale1,
            this.InscriptionTest1});
            this.uiContextMenuInscription.Key = "ContextMenuInscription";
            this.uiContextMenuInscription.UseThemes = Janus.Windows.UI.InheritableBoolean.True;
            this.uiContextMenuInscription.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.uiContextMenuInscription.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.uiContextMenuInscription_CommandClick);
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.InscriptionNormale,
            this.InscriptionTest});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.uiContextMenuInscription});
            this.uiCommandManager.Id = new System.Guid("0ec02ddc-e60b-4eea-b5f8-bd160149c7db");
            this.uiCommandManager.LeftRebar = this.LeftRebar1;
            this.uiCommandManager.RightRebar = this.RightRebar1;
            this.uiCommandManager.TopRebar = this.TopRebar1;
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.uiCommandManager;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 498);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(730, 0);
            // 
            // InscriptionNormale
            // 
            this.InscriptionNormale.Key = "InscriptionNormale";
            this.InscriptionNormale.Name = "InscriptionNormale";
            this.InscriptionNormale.Text = "Inscription en mode normal";
            // 
            // InscriptionTest
            // 
            this.InscriptionTest.Key = "InscriptionTest";
            this.InscriptionTest.Name = "InscriptionTest";
            this.InscriptionTest.Text = "Inscription en mode test";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 58);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 440);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(730, 58);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 440);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 58);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(730, 0);
            // 
            // InscriptionNormale1
            // 
            this.InscriptionNormale1.Key = "InscriptionNormale";
            this.InscriptionNormale1.Name = "InscriptionNormale1";
            // 
            // InscriptionTest1
            // 
            this.InscriptionTest1.Key = "InscriptionTest";
            this.InscriptionTest1.Name = "InscriptionTest1";
            // 
            // _lbInscription
            // 
            this._lbInscription.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.None;
            this._lbInscription.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbInscription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbInscription.Location = new System.Drawing.Point(17, 13);
            this._lbInscription.Name = "_lbInscription";
            this._lbInscription.Size = new System.Drawing.Size(464, 90);
            this._lbInscription.TabIndex = 0;
            this._lbInscription.Text = resources.GetString("_lbInscription.Text");
            // 
            // InscriptionDSIJ_Employeur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LeftRebar1);
            this.Controls.Add(this.RightRebar1);
            this.Controls.Add(this.TopRebar1);
            this.Controls.Add(this.BottomRebar1);
            this.Name = "InscriptionDSIJ_Employeur";
            this.Size = new System.Drawing.Size(730, 498);
            this.Controls.SetChildIndex(this.BottomRebar1, 0);
            this.Controls.SetChildIndex(this.PnTools, 0);
            this.Controls.SetChildIndex(this.TopRebar1, 0);
            this.Controls.SetChildIndex(this.RightRebar1, 0);
            this.Controls.SetChildIndex(this.LeftRebar1, 0);
            this.Controls.SetChildIndex(this.PanelContenuFiche, 0);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PanelContenuFiche.ResumeLayout(false);
            this._pnEmetteur.PnContenu.ResumeLayout(false);
            this._pnEmetteur.PnContenu.PerformLayout();
            this._pnEmetteur.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbEmetteur_ListeEtablissements)).EndInit();
            this._pnEmployeur.PnContenu.ResumeLayout(false);
            this._pnEmployeur.PnContenu.PerformLayout();
            this._pnEmployeur.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbEmployeur_ListeEtablissements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._linkParametrageEmployeur)).EndInit();
            this._pnInscription.PnContenu.ResumeLayout(false);
            this._pnInscription.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiContextMenuInscription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
		
		#region etablissementPrincipal
		/// <summary>
		/// Read from the dossier manager on every access rather than cached, so it reflects the
		/// current dossier.
		/// </summary>
		private IEtablissement _etablissementPrincipal
		{
			get { return CurrentPaieMainManager.DossierManager.EtablissementPrincipal; }
		}

        /// <summary>
        /// Looks an establishment up by primary key; callers pass the Guid selected in an
        /// establishment list.
        /// </summary>
        private IEtablissement _getEtablissement(Guid idEtablissement)
        {
            return CurrentPaieMainManager.DossierManager.GetEtablissementByPK(idEtablissement);
        }
		#endregion
		
		#region tiersDeclarant
		/// <summary>
		/// Only the emitter display uses the third-party declarant.
		/// </summary>
		private ITiersDeclarant _tiersDeclarant
		{
			get { return CurrentPaieMainManager.DeclarationsManager.TiersDeclarant; }
		}
		#endregion
		
		#region PaieComponentBindingMultiWizardPage PUBLIC IMPLEMENTATION

		public override string Titre
		{
			get
			{
				return "Employeur";
			}
		}
		#endregion

		#region Constructors
		public InscriptionDSIJ_Employeur()
		{
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            // Both contact panels call _afficheCoordonnees after a submit, so editing either one
            // refreshes both.
            _coordonneesEmetteur.TypeCoordonnees = "Emetteur";
            _coordonneesEmetteur.AfterSubmit = _afficheCoordonnees;

            _coordonneesEmployeur.TypeCoordonnees = "Employeur";
			_coordonneesEmployeur.AfterSubmit = _afficheCoordonnees;

			// The same refresh also runs through the base page's AfterDesignPage hook.
			AfterDesignPage = _afficheCoordonnees;
		}
		#endregion

		#region OnLoad
		/// <summary>
		/// Settings must exist before SelectSingleton runs, so creation comes first; AutoEdit is
		/// applied to the emitter source only.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Sur un dossier neuf, le paramétrage DSIJ (émetteur, employeur) n'existe pas encore : il est créé pour être saisi.
			if (CurrentPaieMainManager != null && CurrentPaieMainManager.DeclarationDSIJManager.ParametrageDSIJEmployeur == null)
				using (Valdera.Kernel.Meta.UbiTransactionScope ts = new Valdera.Kernel.Meta.UbiTransactionScope(CurrentPaieMainManager))
				{
					// The branch is entered only when employer settings are missing, so those are
					// always created here, but emitter settings are created only if they are also
					// missing.
					if (CurrentPaieMainManager.DeclarationDSIJManager.ParametrageDSIJEmetteur == null)
						CurrentPaieMainManager.DeclarationDSIJManager.CreateParametrageDSIJEmetteur();
					CurrentPaieMainManager.DeclarationDSIJManager.CreateParametrageDSIJEmployeur();
					// Commit receives a fresh error container whose contents this method does not
					// inspect.
					ts.Commit(new UbiErrorContainer(), true);
				}

			// Both sources select their single settings object; the employer source is a separate
			// instance and would otherwise stay unpositioned.
			BindingSource.SelectSingleton();
            _linkParametrageEmployeur.SelectSingleton();

			BindingSource.AutoEdit();
		}
		#endregion

		#region Affiche Coordonnees
		/// <summary>
		/// Returns without displaying anything when no main manager is attached, since every lookup
		/// goes through it.
		/// </summary>
		private void _afficheCoordonnees()
		{
			if(CurrentPaieMainManager == null) return;

			_afficheCoordonneesEmetteur();
            _afficheCoordonneesEmployeur();
        }

        /// <summary>
        /// Checks the choices in a fixed order: principal, other, employee's establishment, third
        /// party. If none is checked, the panel is left as it was.
        /// </summary>
        private void _afficheCoordonneesEmetteur()
		{
			if(_rbEmetteur_EtablissementPrincipal.Checked)
			{
				FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmetteur, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, _etablissementPrincipal);
			}
			else if(_rbEmetteur_AutreEtablissement.Checked)
			{
                // A null SelectedInstanceId means no establishment is chosen, so the panel is
                // cleared instead of showing stale details.
                if (_cbEmetteur_ListeEtablissements.SelectedInstanceId != null)
                {
                    FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmetteur, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, _getEtablissement(_cbEmetteur_ListeEtablissements.SelectedInstanceId.Value));
                }
                else                
                {
                    FicheCoordonnees_Visu.VideCoordonnees(_coordonneesEmetteur);
                }
            }
            else if (_rbEmetteur_EtablissementSalarie.Checked)
		    {
                // Passes null instead of an establishment object, along with the
                // EtablissementSalarie display mode.
                FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmetteur, IFicheCoordonnees_Helper.AffichageEnum.EtablissementSalarie, null);
            }
            else if(_rbEmetteur_Tiers.Checked)
		    {
			    FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmetteur, IFicheCoordonnees_Helper.AffichageEnum.Tiers, _tiersDeclarant);
			}
		}

        private void _rbEmetteur_EtablissementPrincipal_CheckedChanged(object sender, EventArgs e)
		{
			_afficheCoordonneesEmetteur();
		}
		private void _rbEmetteur_EtablissementSalarie_CheckedChanged(object sender, EventArgs e)
		{
            _afficheCoordonneesEmetteur();
		}
        /// <summary>
        /// The list is usable only while "other establishment" is checked. Unchecking resets
        /// SelectedIndex to -1 so no establishment stays selected under another choice.
        /// </summary>
        private void _rbEmetteur_AutreEtablissement_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbEmetteur_AutreEtablissement.Checked)
            {
                _cbEmetteur_ListeEtablissements.Enabled = true;
            }
            else
            {
                _cbEmetteur_ListeEtablissements.Enabled = false;
                _cbEmetteur_ListeEtablissements.SelectedIndex = -1;
            }
            _afficheCoordonneesEmetteur();
        }

        private void _rbEmetteur_Tiers_CheckedChanged(object sender, EventArgs e)
        {
            _afficheCoordonneesEmetteur();
        }

        private void _cbEmetteur_ListeEtablissements_ValueChanged(object sender, EventArgs e)
        {
            _afficheCoordonneesEmetteur();
        }


		
		/// <summary>
		/// Same logic as the emitter display, without a third-party case; with no option checked
		/// the panel is unchanged.
		/// </summary>
		private void _afficheCoordonneesEmployeur()
		{
			if(_rbEmployeur_EtablissementPrincipal.Checked)
			{
				FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmployeur, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, _etablissementPrincipal);
			}
			else if(_rbEmployeur_AutreEtablissement.Checked)
            {
                if (_cbEmployeur_ListeEtablissements.SelectedInstanceId != null)
                {
                    FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmployeur, IFicheCoordonnees_Helper.AffichageEnum.Etablissement, _getEtablissement(_cbEmployeur_ListeEtablissements.SelectedInstanceId.Value));
                }
                else
                {
                    FicheCoordonnees_Visu.VideCoordonnees(_coordonneesEmployeur);
                }
            }
            else if (_rbEmployeur_EtablissementSalarie.Checked)
			{
				FicheCoordonnees_Visu.AfficheCoordonnees(_coordonneesEmployeur, IFicheCoordonnees_Helper.AffichageEnum.EtablissementSalarie, null);
			}
		}

        private void _rbEmployeur_EtablissementPrincipal_CheckedChanged(object sender, EventArgs e)
		{
			_afficheCoordonneesEmployeur();
		}

		private void _rbEmployeur_EtablissementSalarie_CheckedChanged(object sender, EventArgs e)
		{
			_afficheCoordonneesEmployeur();
		}

        /// <summary>
        /// Mirrors the emitter handler: enables the employer list only for "other establishment"
        /// and otherwise clears its selection before refreshing.
        /// </summary>
        private void _rbEmployeur_AutreEtablissement_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbEmployeur_AutreEtablissement.Checked)
            {
                _cbEmployeur_ListeEtablissements.Enabled = true;
            }
            else
            {
                _cbEmployeur_ListeEtablissements.Enabled = false;
                _cbEmployeur_ListeEtablissements.SelectedIndex = -1;
            }
            _afficheCoordonneesEmployeur();
        }

        private void _cbEmployeur_ListeEtablissements_ValueChanged(object sender, EventArgs e)
        {
            _afficheCoordonneesEmployeur();
        }
        #endregion

        #region Inscription
        /// <summary>
        /// Generation and sending are two steps. The XML is built with errors collected in
        /// ErrorContainer, and sending happens only if no errors or warnings stop it.
        /// </summary>
        private void _inscription(bool modeTest)
        {
            UbiErrorContainer ErrorContainer = new UbiErrorContainer();

            string InscriptionXml = DSIJPaieManager.EnvoyerInscription(modeTest, CurrentPaieMainManager, ErrorContainer);
            // ShowErrorsAndWarnings returning true means the user must not continue. For example,
            // a generation error yields true, and nothing is sent.
            if (PaieErreursPage.ShowErrorsAndWarnings("Génération de la déclaration", ErrorContainer, PaieParentForm) == true) return;

            PaieDirectHelper.EnvoiInscriptionDSIJDirect(PaieParentForm, InscriptionXml, modeTest);
        }

        #endregion

        /// <summary>
        /// Maps the menu's command key to the mode: "InscriptionNormale" calls _inscription(false)
        /// and "InscriptionTest" calls _inscription(true). The two checks are independent ifs, but
        /// a key can match at most one of them.
        /// </summary>
        private void uiContextMenuInscription_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            if (e.Command.Key == "InscriptionNormale")
            {
                _inscription(false);
            }
            if (e.Command.Key == "InscriptionTest")
            {
                _inscription(true);
            }

        }
	}
}
