/*
 * Main window for declarations. The constructor picks the home screen type from
 * PaieSettings.Declaration, adds the toolbar menus and sets up the top banner. OnShown then checks
 * the connection and closes the window if the check fails. Each menu handler calls Navigate with a
 * page type, sometimes with an argument array, so a new page needs a handler plus a NewMenuItem
 * line in its menu builder. OnActivated rebuilds the title from the current company every time the
 * window is activated.
 */
using System;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Main;
using AlteTra.Model.Main;
using Declaration = AlteTra.Model.DeclarationDSN.NatureDSN;

namespace AlteTra.Desktop.Forms.Commun
{
	/// <summary>
	/// Fenêtre principale d'une déclaration.
	/// </summary>
	internal class MDIDeclaratifForm : MDIParentForm
	{
		#region Gestion du menu

		/// <summary>
		/// Built with text only, so unlike the Dossier and DADSU buttons, clicking the button
		/// itself opens no page; only its drop-down items navigate.
		/// </summary>
		private ToolStripSplitButton _getMenuMySQL()
		{
			var menu = NewMenuSplitButton("MySQL");
			menu.DropDownItems.Add(NewMenuItem("Suppression bases", _activeSuppressionBases));
			menu.DropDownItems.Add(new ToolStripSeparator());
			menu.DropDownItems.Add(NewMenuItem("Sauvegarde", _sauvegarde));
			menu.DropDownItems.Add(NewMenuItem("Restauration", _restauration));
			return menu;
		}
		private void _activeSuppressionBases(object sender, EventArgs e)
		{
			Navigate(typeof(Forms.MySQL.Pages.SuppressionBases));
		}


		/// <summary>
		/// Groups each item or pair of items between separators; "Changer de société" is the only
		/// item in the menus built here that does not call Navigate directly.
		/// </summary>
		private ToolStripSplitButton _getMenuOutils()
		{
			var menu = NewMenuSplitButton("Outils");
			menu.DropDownItems.Add(NewMenuItem("Nouvel import", _activeNouvelImport));
			menu.DropDownItems.Add(new ToolStripSeparator());
			menu.DropDownItems.Add(NewMenuItem("Cahier technique DADSU", _activeCahierTechniqueDADSU));
			menu.DropDownItems.Add(new ToolStripSeparator());
			menu.DropDownItems.Add(NewMenuItem("Imports Durand", _activeImportBrut));
			menu.DropDownItems.Add(new ToolStripSeparator());
			menu.DropDownItems.Add(NewMenuItem("Changer de société", _changeSociete));
			menu.DropDownItems.Add(new ToolStripSeparator());
			menu.DropDownItems.Add(NewMenuItem("Suivi des dossiers", _suiviDossiers));
			return menu;
		}
		private void _activeNouvelImport(object sender, EventArgs e)
		{
			Navigate(typeof(Forms.Dossier.Pages.ImportPaie));
		}
		private void _activeCahierTechniqueDADSU(object sender, EventArgs e)
		{
			Navigate(typeof(Forms.Outils.Pages.CahierTechniqueDADSU));
		}
		private void _activeImportBrut(object sender, EventArgs e)
		{
			Navigate(typeof(Forms.Outils.Pages.ImportBrut));
		}
		private void _changeSociete(object sender, EventArgs e)
		{
			// Passes true here but false in OnShown; returns to the home page only when the check
			// succeeds, otherwise the current page stays open.
			if (PaieDesktopHelper.VerifyConnexion(true, this))
			{
				VaPageAccueil();
			}
		}
		private void _suiviDossiers(object sender, EventArgs e)
		{
			Navigate(typeof(Forms.Orchestra.Pages.Dossiers_Suivi));
		}
		private void _sauvegarde(object sender, EventArgs e)
		{
			Navigate(typeof(Forms.MySQL.Pages.SauvegardeBase));
		}
		private void _restauration(object sender, EventArgs e)
		{
			Navigate(typeof(Forms.MySQL.Pages.RestaurationBase));
		}

		/// <summary>
		/// Clicking the split button opens the Dossier home page, while the drop-down items open
		/// the list pages.
		/// </summary>
		private ToolStripSplitButton _getMenuDossier()
		{
			var menu = NewMenuSplitButton("Dossier", _activeAccueilDossier);
			menu.DropDownItems.Add(NewMenuItem("Etablissements", _activeEtablissements));
			menu.DropDownItems.Add(NewMenuItem("Salariés", _activeSalaries));
			menu.DropDownItems.Add(NewMenuItem("Bulletins", _activeBulletins));
			menu.DropDownItems.Add(NewMenuItem("Rubriques", _activeRubriques));
			return menu;
		}
		private void _activeAccueilDossier(object sender, EventArgs e)
		{
			Navigate(typeof(AlteTra.Desktop.Forms.Dossier.AccueilDossier));
		}
		private void _activeEtablissements(object sender, EventArgs e)
		{
			Navigate(typeof(AlteTra.Desktop.Forms.Dossier.Pages.ListeResumeEtablissements));
		}
		private void _activeSalaries(object sender, EventArgs e)
		{
			Navigate(typeof(AlteTra.Desktop.Forms.Dossier.Pages.ListeResumeSalaries));
		}
		private void _activeBulletins(object sender, EventArgs e)
		{
			Navigate(typeof(AlteTra.Desktop.Forms.Dossier.Pages.ListeResumeBulletins));
		}
		private void _activeRubriques(object sender, EventArgs e)
		{
			Navigate(typeof(AlteTra.Desktop.Forms.Dossier.Pages.ListeResumeRubriques));
		}

		/// <summary>
		/// Clicking the button opens AccueilDADSU, the same screen the constructor uses as home
		/// page in DADSU mode.
		/// </summary>
		private ToolStripSplitButton _getMenuDADSU()
		{
			var menu = NewMenuSplitButton("DADSU", _activeAccueilDADSU);
			menu.DropDownItems.Add(NewMenuItem("Suivi DADSU", _activeSuiviDADSU));
			menu.DropDownItems.Add(NewMenuItem("Suivi Attestations Employeurs", _activeSuiviAE));
			menu.DropDownItems.Add(NewMenuItem("Suivi DSN", _activeSuiviDSN));
			menu.DropDownItems.Add(NewMenuItem("Suivi DSN-PASRAU", _activeSuiviDSNPASRAU));
			menu.DropDownItems.Add(NewMenuItem("Suivi MSA", _activeSuiviMSA));
			menu.DropDownItems.Add(NewMenuItem("Rapport CICE", _activeRapportCICE));
			menu.DropDownItems.Add(NewMenuItem("Editeur", _activeEditeurDADSU));
			menu.DropDownItems.Add(new ToolStripSeparator());
			menu.DropDownItems.Add(NewMenuItem("Paramétres", _activeParametresDADSU));
			return menu;
		}
		private void _activeAccueilDADSU(object sender, EventArgs e)
		{
			Navigate(typeof(AlteTra.Desktop.Forms.DADSU.AccueilDADSU));
		}
		private void _activeSuiviDADSU(object sender, EventArgs e)
		{
			Navigate(typeof(AlteTra.Desktop.Forms.DADSU.Pages.DADSU_SuiviDeclarations));
		}
		private void _activeSuiviAE(object sender, EventArgs e)
		{
			Navigate(typeof(AlteTra.Desktop.Forms.DADSU.Pages.AED_SuiviDeclarations));
		}
		private void _activeSuiviDSN(object sender, EventArgs e)
		{
			// Shares its page type with Suivi DSN-PASRAU; the two differ only by the boolean in
			// the argument array, false here and true there.
			Navigate(typeof(AlteTra.Desktop.Forms.DSN.Pages.DSN_SuiviDeclarations), new object[] { Declaration.DSN, false });
		}
		private void _activeSuiviDSNPASRAU(object sender, EventArgs e)
		{
			Navigate(typeof(AlteTra.Desktop.Forms.DSN.Pages.DSN_SuiviDeclarations), new object[] { Declaration.DSN, true });
		}
		private void _activeSuiviMSA(object sender, EventArgs e)
		{
			// Passes an empty argument array rather than using the call without one.
			Navigate(typeof(AlteTra.Desktop.Forms.MSA.Pages.MSA_SuiviDeclarations), new object[] { });
		}
		private void _activeRapportCICE(object sender, EventArgs e)
		{
			Navigate(typeof(AlteTra.Desktop.Forms.CICE.Pages.CICESuiviDeclarations));
		}
		private void _activeEditeurDADSU(object sender, EventArgs e)
		{
			Navigate(typeof(AlteTra.Desktop.Forms.DADSU.Pages.EditeurDADSU));
		}
		private void _activeParametresDADSU(object sender, EventArgs e)
		{
			Navigate(typeof(AlteTra.Desktop.Forms.DADSU.Pages.ListeResumeParametrageDADSU));
		}

		#endregion

		/// <summary>
		/// Items are appended in call order, so the toolbar reads DADSU (when present), Dossier,
		/// Outils, MySQL.
		/// </summary>
		private void _genereMenu()
		{

			// A masked bit test, so the DADSU menu appears for any Declaration value that contains
			// the DADSU flag, not only for DADSU alone.
			if ((PaieSettings.Declaration & PaieSettings.TypeDeclaration.DADSU) == PaieSettings.TypeDeclaration.DADSU)
			{
				var menu = _getMenuDADSU();
				MainToolStrip.Items.Add(menu);
			}
			var menuDossier = _getMenuDossier();
			MainToolStrip.Items.Add(menuDossier);
			var menuOutils = _getMenuOutils();
			MainToolStrip.Items.Add(menuOutils);
			var menuMysql = _getMenuMySQL();
			MainToolStrip.Items.Add(menuMysql);
		}

		public MDIDeclaratifForm()
		{
			this.InitializeComponent();
			// Only DADSU (home is AccueilDADSU) and Toutes (home is AccueilDeclaratif) set
			// EcranPageAccueil; any other value leaves whatever the base class holds.
			switch (PaieSettings.Declaration)
			{
				case PaieSettings.TypeDeclaration.DADSU:
					EcranPageAccueil = typeof(Forms.DADSU.AccueilDADSU);
					break;
				case PaieSettings.TypeDeclaration.Toutes:
					EcranPageAccueil = typeof(AccueilDeclaratif);
					break;
			}
			_genereMenu();
			// The banner is hidden, yet its label, logo and colours are still set below.
			panelTop.Visible = false;
			NomDeclaration.Text = PaieSettings.NomLogiciel;
			this.LogoDeclaration.Image = Commun.Logo_Declaratif;
			Width = AlteTra.Desktop.Forms.Tools.CstDesign.MainFormWidth;
			Height = AlteTra.Desktop.Forms.Tools.CstDesign.MainFormHeight;
			// Clears the background image set in InitializeComponent so the solid colour (66, 123,
			// 123) shows instead.
			panelTop.BackgroundImage = null;
			panelTop.BackColor = System.Drawing.Color.FromArgb(66, 123, 123);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Runs once the window has been shown and passes this form to the check; a failed
			// check closes the main window at once.
			if (PaieDesktopHelper.VerifyConnexion(false, this) == false)
			{
				this.Close();
			}
		}
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			// Title example: a company with a main establishment gives "Déclarations - " plus its
			// RaisonSociale. A company or establishment still null gives "Société en cours de
			// création". No manager at all gives "Mode déconnecté".
			IPaieMainManager paieManager = CurrentPaieMainManager;
			if (paieManager != null)
            {
				if (paieManager.DossierManager.Societe != null && paieManager.DossierManager.Societe.EtablissementPrincipal != null)
                {
					Text = string.Format("Déclarations - {0}", paieManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale);
				}
                else
                {
					Text = "Déclarations - Société en cours de création";
				}
			}
            else
            {
				Text = "Déclarations - Mode déconnecté";
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Here components is created in InitializeComponent and holds the ToolTip, so
			// disposing it also releases the tooltip.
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
			this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panelTop = new System.Windows.Forms.Panel();
			this.LogoDeclaration = new System.Windows.Forms.PictureBox();
			this.NomDeclaration = new System.Windows.Forms.Label();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LogoDeclaration)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.BackgroundImage = AlteTra.Desktop.Properties.Resources.Accueil_Bienvenue;
			this.panelTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelTop.Controls.Add(this.LogoDeclaration);
			this.panelTop.Controls.Add(this.NomDeclaration);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(0, 64);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(992, 60);
			this.panelTop.TabIndex = 5;
			// 
			// LogoDeclaration
			// 
			this.LogoDeclaration.Location = new System.Drawing.Point(4, 0);
			this.LogoDeclaration.Name = "LogoDeclaration";
			this.LogoDeclaration.Size = new System.Drawing.Size(62, 50);
			this.LogoDeclaration.TabIndex = 1;
			this.LogoDeclaration.TabStop = false;
			// 
			// NomDeclaration
			// 
			this.NomDeclaration.AutoSize = true;
			this.NomDeclaration.BackColor = System.Drawing.Color.Transparent;
			this.NomDeclaration.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NomDeclaration.ForeColor = System.Drawing.Color.White;
			this.NomDeclaration.Location = new System.Drawing.Point(83, 13);
			this.NomDeclaration.Name = "NomDeclaration";
			this.NomDeclaration.Size = new System.Drawing.Size(191, 26);
			this.NomDeclaration.TabIndex = 0;
			this.NomDeclaration.Text = "Nom déclaration";
			// 
			// MDIDeclaratifForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(992, 726);
			this.Controls.Add(this.panelTop);
			this.Name = "MDIDeclaratifForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MDIDeclaratifForm";
			this.Controls.SetChildIndex(this.panelTop, 0);
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LogoDeclaration)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// Container that owns the ToolTip built in InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ToolTip;
		private System.Windows.Forms.Panel panelTop;
		protected System.Windows.Forms.PictureBox LogoDeclaration;
		internal System.Windows.Forms.Label NomDeclaration;
	}
}
