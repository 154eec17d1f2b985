/*
 * Builds a declaration-tracking page on top of N4DS_SuiviDeclarations: it hides several inherited
 * actions, fills the grid from DADSUListeHelper.ListeVuesN4DS and adds two menu items of its own.
 * The list can be narrowed per employee according to confidentiality settings. Each time the
 * actions are refreshed for a selection, the base rules run first and this page then narrows them,
 * mostly depending on the selected row's TypeDeclaration. Creating and sending both take a
 * client-side Blocage lock. Both suspend grid refreshing with DesactiveRefresh and restore it in a
 * finally block through ActiveRefresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Desktop.Forms.DADSU.Editions;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;
using System.Drawing;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Desktop.Forms.DSN.Pages;
using static AlteTra.Desktop.WebBrowser.AngularControl;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	/// <summary>
	/// Description résumée de AED_SuiviDeclarations.
	/// </summary>
	internal class AED_SuiviDeclarations : N4DS_SuiviDeclarations
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Created in InitializeComponent and added under ImprimerItemMenu in OnLoad;
		/// FiltreActionsSpecifiques enables it only when the selected row is not of type N4DS.
		/// </summary>
		private ToolStripMenuItem _imprimerControleAEDItem;
		/// <summary>
		/// Inserted after EnvoyerItem in OnLoad, but FiltreActionsSpecifiques hides it at the end
		/// of every call.
		/// </summary>
		private ToolStripMenuItem _envoyerGroupeItem;

		/// <summary>
		/// Message identifier handed to the assistant opened after a creation.
		/// </summary>
		internal override MessageDADSU EcranMessage
		{
			get { return MessageDADSU.AttestationEmployeur; }
		}

        /// <summary>
        /// Fetched anew on each access, so GetDataSource may query it up to three times per call.
        /// </summary>
        private AlteTra.Desktop.Main.TypeDeclarationConfidentialite Confidentialite
        {
            get { return PaieConfidentialite.GetTypeDeclarationConfidentialite(AlteTra.Desktop.Main.PaieConfidentialite.TypeDeclarationConfidentialiteEnum.AED); }
        }

        #region Constructeurs

        private AED_SuiviDeclarations()
			: this(null)
		{ }

		public AED_SuiviDeclarations(PaieForm owner)
			: base(owner)
		{
			// Creates the two page-specific menu items; the inherited controls hidden below come
			// from the base page.
			InitializeComponent();

			// Ne fonctionne pas alimenter la liste avec une collection vide
			btModifierGrilleEtablissements.Visible = false;
			// Ne fonctionne pas alimenter la liste avec une collection vide
			btModifierGrilleHonoraires.Visible = false;

			// Base features with no use here are hidden, while btAnnule is forced visible.
			btCreerFractionnement.Visible = false;
			btHonorairesMenu.Visible = false;
			ActualiserSalariesItem.Visible = false;
			btAnnule.Visible = true;

			this.Text = "Suivi des attestations employeurs";
		}

		#endregion

		#region Récupération liste des déclarations

		/// <summary>
		/// Both non-null paths pass true and the same filter, archiving flag and manager; they
		/// differ only in the employee authorisation predicate.
		/// </summary>
		protected override object GetDataSource(DeclarationsHelper.FiltreEnum filtre)
		{
            // While no employee filter is positioned, no list is built and null is returned as the
            // data source.
            if (!Confidentialite.FiltreSalariesPositionne)
                return null;

            // An active filter passes EstSalarieAutorise so that RemplitListe can test each
            // employee; otherwise null is passed and no per-employee check is applied.
            if (Confidentialite.FiltreSalariesActive)
			    return DADSUListeHelper.ListeVuesN4DS.RemplitListe(true, filtre, PaieDesktopManager.AutoriserArchivage,
				    Confidentialite.EstSalarieAutorise, CurrentPaieMainManager);

            return DADSUListeHelper.ListeVuesN4DS.RemplitListe(true, filtre, PaieDesktopManager.AutoriserArchivage,
                    null, CurrentPaieMainManager);
        }

		#endregion

		#region Sur le canevas

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Il faut exécuter les actions suivantes dans le onLoad pour avoir les valeurs de la resx
			ImprimerItemMenu.DropDownItems.AddRange(new ToolStripItem[] { _imprimerControleAEDItem });

			// Placed right after EnvoyerItem in the context menu, relying on EnvoyerItem already
			// existing after base.OnLoad.
			AddContextMenuItemAfter(EnvoyerItem, _envoyerGroupeItem);
		}

		protected override void FiltreActionsSpecifiques(IDeclarationSuivi declaration, bool lineSelected)
		{
			// Base rules run first; everything below only overrides their result.
			base.FiltreActionsSpecifiques(declaration, lineSelected);

			// Sending is disabled unless the company setting DADSUForcerEnvoiAED is on; with no
			// manager, the base state is kept.
			if (CurrentPaieMainManager != null && !CurrentPaieMainManager.DossierManager.Societe.DADSUForcerEnvoiAED)
			{
				BtEnvoyer.Enabled = false;
				EnvoyerItem.Visible = false;
			}

			ouvrirV08R10Item.Visible = false;
			ouvrirV01XxxItem.Visible = false;

			modifierGrilleEtablissementsItem.Visible = false;
			modifierGrilleHonorairesItem.Visible = false;

			// Only a VueN4DS row changes the five actions below; for example, an N4DS row disables
			// printing, salary-grid editing and recalculation, while any other type enables them.
			DADSUListeHelper.VueN4DS vue = GetCurrentDeclaration() as DADSUListeHelper.VueN4DS;
			if (vue != null)
			{
				BtImprimerSeul.Enabled = vue.TypeDeclaration != TypeDeclarationDADSU.N4DS;
				_imprimerControleAEDItem.Enabled = vue.TypeDeclaration != TypeDeclarationDADSU.N4DS;

				btModifierGrilleSalaries.Enabled = vue.TypeDeclaration != TypeDeclarationDADSU.N4DS;
				modifierGrilleSalariesItem.Enabled = vue.TypeDeclaration != TypeDeclarationDADSU.N4DS;
				RecalculMontantsItem.Enabled = vue.TypeDeclaration != TypeDeclarationDADSU.N4DS;
			}

			_envoyerGroupeItem.Visible = false;
		}

		#endregion

		#region Sur la barre des tâches

		/// <summary>
		/// Création d'une nouvelle DADSU
		/// </summary>
		protected override void CreerDeclaration()
		{
			// The creation dialog is disposed when the block ends, whatever its result.
			using (CreationDADSU_AED form = new CreationDADSU_AED(this, null))
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
					// Stays null if anything throws before the assignment, so ActiveRefresh then
					// receives no row to select.
					Guid? idNouvelleDADSU = null;

					try
					{
						DesactiveRefresh();

						// The lock is keyed on the new declaration's id and released when the
						// using block ends; when it is refused, its message is shown instead of
						// opening the assistant.
						using (Blocage blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.DADSU, form.IdDADSU, CurrentPaieMainManager))
						{
							if (blocage.OK)
							{
								AssistantDADSU.AfficheModale_ApresCreation(PaieAssistantHelper.ModeOuvertureEnum.Modification,
									  form.IdDADSU, EcranMessage, this, blocage);
							}
							else
								PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
						}

						// On pense toujours à l'ID de la dernière DADSU créée pour la sélection lors de ActiveRefresh()
						idNouvelleDADSU = form.IdDADSU;
					}
					finally
					{
						// Runs even if the assistant throws, so refreshing is never left disabled.
						ActiveRefresh(true, idNouvelleDADSU);
					}
				}
			}
		}

		protected override void EnvoyerDeclarations(List<IDeclarationSuivi> declarations, bool envoiEnUnSeulFlux)
		{
			#region Contrôles préalables pour l'envoi

			// Returning here happens before DesactiveRefresh, so no refresh state needs restoring.
			if (declarations == null || declarations.Count == 0)
				return;

			#endregion

			try
			{
				DesactiveRefresh();

				#region Déclaration unique

				if (declarations.Count == 1)
				{
                    DADSUListeHelper.VueN4DS ligne = declarations[0] as DADSUListeHelper.VueN4DS;

					// A single declaration is locked under the OEL treatment type before sending.
					using (Blocage blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.OEL, ligne.IdDeclarationSuivi, CurrentPaieMainManager))
					{
						if (blocage.OK)
						{
                            IDADSU dadsu;
                            // The declaration is sent only when GetDADSUFromVue manages to load
                            // it.
                            if (GetDADSUFromVue(ligne, out dadsu, this))
								SaisieDADSUHelper.EnvoieDADSU(this, CurrentPaieMainManager, dadsu, blocage);
						}
						else
							PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
					}
				}

				#endregion

				#region Plusieurs déclarations

				else
				{
					// Rows that are not VueN4DS are left out of the batch without notice.
					List<DADSUListeHelper.VueN4DS> ll = new List<DADSUListeHelper.VueN4DS>();

                    foreach (IDeclarationSuivi decl in declarations)
                    {
                        DADSUListeHelper.VueN4DS vue = decl as DADSUListeHelper.VueN4DS;
						if (vue != null)
							ll.Add(vue);
					}

					// The result lists the declarations skipped because they are in use; a null or
					// empty string means every declaration was handled.
					string blocages = SaisieDADSUHelper.EnvoieDADSUs(this, CurrentPaieMainManager, ll);
					if (!String.IsNullOrEmpty(blocages))
						PaieMessageBoxHelper.PaieMessageBox(this,
												  "Les déclarations suivantes n'ont pas été envoyées car elles sont en cours d'utilisation :" + "\r" + "\r" + blocages);
				}

				#endregion
			}
			finally
			{
				// Restores refreshing on every exit path, including exceptions from the send
				// helpers.
				ActiveRefresh(true, true);
			}
		}

		#endregion

		#region Sur la barre d'outils

		/// <summary>
		/// The ribbon button and the menu item both end here, printing the ControleAED report.
		/// </summary>
		private void _imprimerControleAED()
		{
			ImprimerRapportNDeclarations(EditionDADSU.TypeRapportEnum.ControleAED);
		}

		private void BtImprimerSeul_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
		{
			_imprimerControleAED();
		}

		private void _imprimerControleAEDItem_Click(object sender, EventArgs e)
		{
			_imprimerControleAED();
		}

		private void _envoyerGroupeItem_Click(object sender, EventArgs e)
		{
			EnvoyerDeclarations(true);
		}

		#endregion

		/// <summary>
		/// Intentionally empty callback handed to SuiviFlux (the employer attestations' sends are followed on the DSN's page).
		/// </summary>
		public void OnDisconnect()
		{
		}

		protected override void SuiviDesEnvois()
		{
			// The page and its empty callback are handed to SuiviFlux.
			SuiviFlux(this, OnDisconnect);
		}

		#region Rechgement de la grille

		protected override void ColonnesAffichees(PaieGrille grille)
		{
			// Columns are added in the order ListeColonnesDADSU(true) enumerates them.
			foreach (DSNListeHelper.InfoColonne col in new DADSUListeHelper.ListeColonnesDADSU(true))
				grille.ColumnAdd(col);
		}

		protected override void BeforeSetListe(int oldListe, int newListe)
		{
			// Groupings are cleared on every list switch, whatever the old and new list values.
			_grilleDeclarations.RootTable.Groups.Clear();
		}

		/// <summary>
		/// Disposes the designer container, then lets the base page release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		private void InitializeComponent()
		{
			_imprimerControleAEDItem = new ToolStripMenuItem();
			_envoyerGroupeItem = new ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)ListeDeclarations).BeginInit();
			Ribbon.BeginInit();
			PnActions.SuspendLayout();
			SuspendLayout();
			// 
			// btModifierGrilleEtablissements
			// 
			btModifierGrilleEtablissements.SuperTipSettings.ImageListProvider = btModifierGrilleEtablissements;
			// 
			// btModifierGrilleHonoraires
			// 
			btModifierGrilleHonoraires.SuperTipSettings.ImageListProvider = btModifierGrilleHonoraires;
			// 
			// btCreerFractionnement
			// 
			btCreerFractionnement.Enabled = false;
			btCreerFractionnement.SuperTipSettings.ImageListProvider = btCreerFractionnement;
			// 
			// btHonorairesMenu
			// 
			btHonorairesMenu.Enabled = false;
			btHonorairesMenu.SuperTipSettings.ImageListProvider = btHonorairesMenu;
			// 
			// RbGroupDeclaration
			// 
			RbGroupDeclaration.DialogButtonSuperTipSettings.ImageListProvider = RbGroupDeclaration;
			RbGroupDeclaration.SuperTipSettings.ImageListProvider = RbGroupDeclaration;
			// 
			// BtModifier
			// 
			BtModifier.SuperTipSettings.ImageListProvider = BtModifier;
			// 
			// BtModifierMenu
			// 
			BtModifierMenu.SuperTipSettings.ImageListProvider = BtModifierMenu;
			// 
			// RbGroupOutils
			// 
			RbGroupOutils.DialogButtonSuperTipSettings.ImageListProvider = RbGroupOutils;
			RbGroupOutils.SuperTipSettings.ImageListProvider = RbGroupOutils;
			// 
			// BtParametrageCalculs
			// 
			BtParametrageCalculs.SuperTipSettings.ImageListProvider = BtParametrageCalculs;
			// 
			// BtCreer
			// 
			BtCreer.SuperTipSettings.ImageListProvider = BtCreer;
			// 
			// BtEnvoyer
			// 
			BtEnvoyer.SuperTipSettings.ImageListProvider = BtEnvoyer;
			// 
			// BtParametrageDeclarations
			// 
			BtParametrageDeclarations.SuperTipSettings.ImageListProvider = BtParametrageDeclarations;
			// 
			// BtSuiviDossiers
			// 
			BtSuiviDossiers.SuperTipSettings.ImageListProvider = BtSuiviDossiers;
			// 
			// BtSupprimer
			// 
			BtSupprimer.SuperTipSettings.ImageListProvider = BtSupprimer;
			// 
			// BtImprimerMenu
			// 
			BtImprimerMenu.Enabled = false;
			BtImprimerMenu.SuperTipSettings.ImageListProvider = BtImprimerMenu;
			BtImprimerMenu.Visible = false;
			// 
			// BtImprimerSeul
			// 
			BtImprimerSeul.Enabled = false;
			BtImprimerSeul.SuperTipSettings.ImageListProvider = BtImprimerSeul;
			BtImprimerSeul.Click += BtImprimerSeul_Click;
			// 
			// PnDroiteContenu
			// 
			PnDroiteContenu.Size = new Size(669, 546);
			// 
			// Ribbon
			// 
			// 
			// ControlBoxMenu
			// 
			Ribbon.ControlBoxMenu.SuperTipSettings.ImageListProvider = Ribbon.ControlBoxMenu;
			// 
			// SuperTipComponent
			// 
			Ribbon.SuperTipComponent.AutoPopDelay = 2000;
			Ribbon.SuperTipComponent.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			Ribbon.SuperTipComponent.ImageList = null;
			// 
			// BtFermer
			// 
			BtFermer.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
			// 
			// PnGaucheContenu
			// 
			PnGaucheContenu.Size = new Size(289, 546);
			// 
			// _imprimerControleAEDItem
			// 
			_imprimerControleAEDItem.Name = "_imprimerControleAEDItem";
			_imprimerControleAEDItem.Size = new Size(241, 22);
			_imprimerControleAEDItem.Text = "Contrôle Attestation Employeur";
			_imprimerControleAEDItem.Click += _imprimerControleAEDItem_Click;
			// 
			// _envoyerGroupeItem
			// 
			_envoyerGroupeItem.Name = "_envoyerGroupeItem";
			_envoyerGroupeItem.Size = new Size(252, 22);
			_envoyerGroupeItem.Text = "Envoyer par lot";
			_envoyerGroupeItem.Click += _envoyerGroupeItem_Click;
			// 
			// AED_SuiviDeclarations
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(992, 726);
			Name = "AED_SuiviDeclarations";
			Text = "AED_SuiviDeclarations";
			((System.ComponentModel.ISupportInitialize)ListeDeclarations).EndInit();
			Ribbon.EndInit();
			PnActions.ResumeLayout(false);
			ResumeLayout(false);

		}
		#endregion

	}
}
