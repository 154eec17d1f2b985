/*
 * Provides the DADSU declaration-tracking page on top of the shared tracking page. It adds ribbon
 * commands and context-menu entries to modify a declaration (assistant, XML editor, entity grids),
 * cancel it or cancel and replace it, create or edit a split declaration, import older DADSU
 * versions, run the CTL check, manage honoraires and bénéficiaires, and connect to the EDI
 * service. FiltreActionsSpecifiques recomputes the enabled and visible state of these entries from
 * the selected declaration, the PaieSettings flags and the repair mode. Most actions follow one
 * sequence: take the current VueN4DS, suspend list refresh, obtain a Blocage for that declaration
 * on this workstation, and run the operation only when the lock is OK, otherwise show its message.
 * A finally block then restores refresh, sometimes aimed at a newly created declaration. The list
 * groupings (by task, nature and period) are also defined here and depend on EcranMessage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.DADSU.Editions;
using AlteTra.Desktop.Forms.DADSU.Import;
using AlteTra.Desktop.Forms.Declarations.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Desktop.WebBrowser.SSO;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Salaries;
using AlteTra.Orchestra.Model.Administration;
using Valdera.Kernel.Core;
using static AlteTra.Model.DeclarationDADSU.DADSUListeHelper;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	/// <summary>
	/// Common parent of the DADSU tracking pages; derived pages can override EcranMessage and
	/// SuiviDesEnvois to change the message type passed to the editing screens, the date grouping
	/// and the sending history.
	/// </summary>
	internal class N4DS_SuiviDeclarations : Ancetre_SuiviDeclarations
	{
		/// <summary>
		/// Designer container; Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Most actions exist twice, as a ribbon command and as a context-menu item.
		/// FiltreActionsSpecifiques derives each item's Visible from its command being both Enabled
		/// and Visible.
		/// </summary>
		private ButtonCommand _btAnnuleRemplace;
		private ToolStripMenuItem _annuleRemplaceItem;
		private ToolStripMenuItem _annuleItem;
		private ToolStripMenuItem _creerFractionnementItem;
		private DropDownCommand _btModifierAssistant;
		private DropDownCommand _btModifierEditeur;
		private DropDownCommand _btModifierGrille;
		/// <summary>
		/// Protected so derived pages can reach the grid sub-commands; hidden with the rest of the
		/// grid menu when PaieSettings.Autorise_AccesGrille is false.
		/// </summary>
		protected DropDownCommand btModifierGrilleSalaries;
		private DropDownCommand _btHonoraires;
		private DropDownCommand _btBeneficiaires;
		private DropDownCommand _btImportPnm;
		private ToolStripMenuItem _modifierEditeurItem;
		private ToolStripMenuItem _modifierAssistantItem;
		private ToolStripMenuItem _modifierFractionnementItem;
		private ToolStripMenuItem _modifierGrilleItem;
		protected ToolStripMenuItem modifierGrilleEtablissementsItem;
		protected ToolStripMenuItem modifierGrilleSalariesItem;
		protected ToolStripMenuItem modifierGrilleHonorairesItem;
		private SeparatorCommand separatorCommand1;
		private DropDownCommand _btImportsMenu;
		private DropDownCommand _btImportBeneficiaires;
		private DropDownCommand _btImportHonoraires;
		private ToolStripMenuItem _ouvrirEnModeReparationItem;
		protected DropDownCommand btModifierGrilleEtablissements;
		protected DropDownCommand btModifierGrilleHonoraires;
		protected ButtonCommand btCreerFractionnement;
		/// <summary>
		/// Le bouton pour accéder aux feuilles fiscales (N4DS uniquement)
		/// </summary>
		protected DropDownCommand btHonorairesMenu;
		/// <summary>
		/// Le menu pour ouvrir une dadsu V8R10
		/// </summary>
		protected ToolStripMenuItem ouvrirV08R10Item;
		/// <summary>
		/// Le menu pour ouvrir une dadsu V1Xxx
		/// </summary>
		protected ToolStripMenuItem ouvrirV01XxxItem;
		/// <summary>
		/// Le menu pour controler avec Dadsu-CTL
		/// </summary>
		private ToolStripMenuItem _dadsuCtlItem;
		/// <summary>
		/// Menu annule
		/// </summary>
		protected ButtonCommand btAnnule;
		/// <summary>
		/// With btnConnexionEdi and btnSuiviDesEnvois this forms the EDI block of the tools group;
		/// InitSso shows or hides all three together.
		/// </summary>
		private SeparatorCommand SeparatorEnvoiEDI;
		private ButtonCommand btnConnexionEdi;
		private ButtonCommand btnSuiviDesEnvois;

		/// <summary>
		/// Adds the DADSU entity model to the grid's FactoriesRegisteredForProxies list.
		/// </summary>
		protected override void SetGrilleFactory(PaieGrille grille)
		{
			grille.FactoriesRegisteredForProxies.Add(CstDADSU.EntiteModel);
		}

		/// <summary>
		/// Base value Aucun. It is passed to the editor, grid and assistant screens, and compared
		/// with NormaleDSNSEF to choose the period grouping and to drop the nature list.
		/// </summary>
		internal virtual MessageDADSU EcranMessage { get { return MessageDADSU.Aucun; } }

		/// <summary>
		/// Returns false, so in FiltreActionsSpecifiques the repair entry depends only on
		/// ModeAvance.ReparationActivee.
		/// </summary>
		private static bool IsDebug
		{
			get
			{
				return false;
			}
		}

		#region Construction

		/// <summary>
		/// Chains to the public constructor with a null owner.
		/// </summary>
		private N4DS_SuiviDeclarations()
			: this(null)
		{
		}

		/// <summary>
		/// InitializeComponent must run first because the lines below use the commands it creates.
		/// The list is then bound to IDADSU rows, and the base single Modifier button is hidden in
		/// favour of the BtModifierMenu drop-down (assistant, editor, grid).
		/// </summary>
		public N4DS_SuiviDeclarations(PaieForm owner)
			: base(owner)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// Liste de déclarations
			ListeDeclarations.DataSourceType = typeof(IDADSU);
			BtModifier.Visible = false;
			btHonorairesMenu.LargeIcon = CstIcons.Honoraires;
			btnConnexionEdi.LargeIcon = CstIcons.ConnexionEdi;
			btnSuiviDesEnvois.LargeIcon = CstIcons.SuiviEnvoisEdi;
			// Each call anchors on the command placed by the previous one, so the four calls give
			// the chain BtSuiviDossiers, honoraires menu, EDI separator, EDI connection, sending
			// history; reordering them changes the ribbon order.
			AddCommandAfter(
				RbGroupOutils,
				BtSuiviDossiers,
				btHonorairesMenu);

			AddCommandAfter(
				RbGroupOutils,
				btHonorairesMenu,
				SeparatorEnvoiEDI);

			AddCommandAfter(
				RbGroupOutils,
				SeparatorEnvoiEDI,
				btnConnexionEdi);

			AddCommandAfter(
				RbGroupOutils,
				btnConnexionEdi,
				btnSuiviDesEnvois);
		}

		/// <summary>
		/// Evénement chargé après l'affichage de modale
		/// </summary>
		/// <param name="e">Argument</param>
		protected override void OnLoad(EventArgs e)
		{
			// The base load runs before the insertions below, which position items relative to
			// base menu entries.
			base.OnLoad(e);
			// Each entry is inserted just above ModifierItem, so the resulting order is assistant,
			// editor, grid, fractionnement, then ModifierItem. For example, after the first two
			// calls the menu reads assistant, editor, Modifier.
			AddContextMenuItemBefore(ModifierItem, _modifierAssistantItem);
			AddContextMenuItemBefore(ModifierItem, _modifierEditeurItem);
			AddContextMenuItemBefore(ModifierItem, _modifierGrilleItem);
			AddContextMenuItemBefore(ModifierItem, _modifierFractionnementItem);
			// The repair entry goes just below ModifierItem; FiltreActionsSpecifiques shows it
			// only in repair mode.
			AddContextMenuItemAfter(ModifierItem, _ouvrirEnModeReparationItem);
			//Menu imprimer
			AddContextMenuItemAfter(ImprimerItemMenu, _dadsuCtlItem);
			// Menu créer
			AddContextMenuItemAfter(CreerItem, _annuleRemplaceItem);
			// The create entries are chained, each anchored on the one just added, giving Créer,
			// annule et remplace, annule, fractionnement, V08R10, V01Xxx.
			AddContextMenuItemAfter(_annuleRemplaceItem, _annuleItem);
			AddContextMenuItemAfter(_annuleItem, _creerFractionnementItem);
			AddContextMenuItemAfter(_creerFractionnementItem, ouvrirV08R10Item);
			AddContextMenuItemAfter(ouvrirV08R10Item, ouvrirV01XxxItem);
		}

		/// <summary>
		/// Loads the full DADSU by primary key through the main manager's DADSU manager and returns
		/// its result unchanged.
		/// </summary>
		protected override object GetDeclaration(Guid idDeclaration)
		{
			return CurrentPaieMainManager.DeclarationDADSUManager.GetDADSUByPK(idDeclaration);
		}

		/// <summary>
		/// Called with the selected declaration (possibly null). It sets Enabled on the ribbon
		/// commands first, then derives the menu items' Visible from them. Later blocks can
		/// override earlier ones, so the settings checks below must stay after the per-declaration
		/// assignments.
		/// </summary>
		protected override void FiltreActionsSpecifiques(IDeclarationSuivi declaration, bool lineSelected)
		{
			// The honoraires menu only needs a main manager, not a selected declaration.
			btHonorairesMenu.Enabled = (CurrentPaieMainManager != null);
			var vue = GetCurrentDeclaration() as VueN4DS;
			//créer un petit fractionnement
			btCreerFractionnement.Enabled = BtCreer.Enabled;
			_creerFractionnementItem.Visible = btCreerFractionnement.Enabled && btCreerFractionnement.Visible;
			//annule et remplacer si autorisé
			_btAnnuleRemplace.Enabled = (vue != null) && (String.IsNullOrEmpty(vue.AnnuleRemplaceAutorisee));
			// AnnuleRemplaceAutorisee holds a refusal message: null or empty means allowed.
			// _annulerRemplaceDeclaration shows that same text as an error when it is not empty.
			_annuleRemplaceItem.Visible = _btAnnuleRemplace.Enabled && _btAnnuleRemplace.Visible;

			//annule si autorisé
			btAnnule.Enabled = (vue != null) && (String.IsNullOrEmpty(vue.AnnuleAutorisee));
			// Same rule as above with AnnuleAutorisee for plain cancellation.
			_annuleItem.Visible = btAnnule.Enabled && btAnnule.Visible;


			//Modification des déclarations avec la grille.
			_btModifierGrille.Enabled = declaration != null && declaration.ModificationAutorisee;
			// The grid item follows the grid command; both can be hidden again below when grid
			// access is not allowed.
			_modifierGrilleItem.Visible = _btModifierGrille.Enabled && _btModifierGrille.Visible;

			//Modification des déclarations avec l'éditeur xml
			if (IsDebug || ModeAvance.ReparationActivee)
			{
				// In repair mode the entry appears only for declarations that can still be
				// modified.
				_ouvrirEnModeReparationItem.Visible = declaration != null && declaration.ModificationAutorisee;
			}
			else
			{
				_ouvrirEnModeReparationItem.Visible = false;
			}

			// The V08R10 entry is always hidden here. The V01Xxx entry is controlled by the
			// Autorise_ImportV08R10 setting.
			ouvrirV08R10Item.Visible = false;
			ouvrirV01XxxItem.Visible = PaieSettings.Autorise_ImportV08R10;
			// Editing the split requires a modifiable declaration with more than one fraction; for
			// example NombreFractions 1 hides the item and 2 shows it.
			_modifierFractionnementItem.Visible = declaration != null
				&& declaration.ModificationAutorisee
				&& vue.NombreFractions > 1;
			// This block runs after the Visible assignments above, so turning off grid access
			// hides every grid command and item whatever the selection.
			if (!PaieSettings.Autorise_AccesGrille)
			{
				_btModifierGrille.Visible = false;
				_modifierGrilleItem.Visible = false;
				btModifierGrilleEtablissements.Visible = false;
				modifierGrilleEtablissementsItem.Visible = false;
				btModifierGrilleHonoraires.Visible = false;
				modifierGrilleHonorairesItem.Visible = false;
				btModifierGrilleSalaries.Visible = false;
				modifierGrilleSalariesItem.Visible = false;
			}
			// Turning off editor access hides the editor command and item regardless of the
			// selection.
			if (!PaieSettings.Autorise_AccesEditeur)
			{
				_btModifierEditeur.Visible = false;
				_modifierEditeurItem.Visible = false;
			}

			// Menu imprimer
			_dadsuCtlItem.Enabled = declaration != null 
				&& !declaration.EstEnvoyee
				&& _dadsuCtlActif(declaration);

			// _dadsuCtlVisible may also rename the item for NormaleDSNSEF declarations.
			_dadsuCtlItem.Visible = _dadsuCtlVisible(declaration);

			//Actions pour des DADSU importées. (Options de menu non disponibles pour les DADSU importées).
			if (vue?.EstImporte == true)
			{
				// Refresh and regeneration entries are hidden for imported declarations.
				ActualiserMenuItem.Visible = false;
				RegenererItem.Visible = false;
			}
			// The EDI block is re-evaluated on every filter pass, so its visibility and label
			// follow the current settings and token state.
			InitSso();

		}

		/// <summary>
		/// Retourne la déclaration aved sa version la plus a jour
		/// </summary>
		/// <param name="vueN4DS">La déclaration VueN4DS</param>
		/// <param name="dadsu">la DADSU</param>
		/// <param name="form">la forme</param>
		/// <returns>la déclaration aved sa version la plus a jour</returns>
		public static bool GetDADSUFromVue(VueN4DS vueN4DS, out IDADSU dadsu, PaieForm form)
		{
			dadsu = vueN4DS.GetDADSU();
			if (dadsu == null)
			{
				PaieMessageBoxHelper.PaieMessageBoxErreur(form, "La déclaration n'existe plus.");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns false in DS online mode, for selections that are not VueN4DS, and for
		/// Rectificative_SEF messages. Under one brand value it also requires CTL to be active for
		/// the declaration's version and message. As a side effect, a NormaleDSNSEF declaration
		/// renames the menu item to "Oac-ctl".
		/// </summary>
		private bool _dadsuCtlVisible(IDeclarationSuivi declaration)
		{
			if (!HelperSystemConfig.IsDsOnline)
			{
				var vueN4DS = declaration as VueN4DS;
				if (vueN4DS != null)
				{
					if (vueN4DS.Message == MessageDADSU.Rectificative_SEF)
						return false;
					// visible pour Ciel uniquement et SAV alternance
					if (PaieSettings.Marque == TypeMarque.Sage
						&& !DADSUCTLHelper.CTLActif(vueN4DS.Version, vueN4DS.Message))
						return false;
					if (vueN4DS.Message == MessageDADSU.NormaleDSNSEF)
						_dadsuCtlItem.Text = "Oac-ctl";
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// True only for a VueN4DS whose version and message DADSUCTLHelper reports as CTL-active;
		/// combined in FiltreActionsSpecifiques with "not yet sent".
		/// </summary>
		private bool _dadsuCtlActif(IDeclarationSuivi declaration)
		{
			var vueN4DS = declaration as VueN4DS;
			return vueN4DS != null && DADSUCTLHelper.CTLActif(vueN4DS.Version, vueN4DS.Message);
		}
		#endregion

		#region pnMenus

		/// <summary>
		/// Affectation du controle de connexion a EDI avec la marque et l dossier courant 
		/// </summary>
		private void InitSso()
		{
			if (PaieSettings.PiloteAzure(CurrentPaieMainManager)
				&& this is AED_SuiviDeclarations) // DADSU-T uniquement (N4DS_SuiviDeclarations est l'ancetre commun des 2 pages)
			{
				btnConnexionEdi.Visible = !HelperSystemConfig.IsDsOnline;
				btnSuiviDesEnvois.Visible = true;
				SeparatorEnvoiEDI.Visible = true;
				var codeClient = UbiApplicationData.GetUserStringSetting("CodeClient", string.Empty);
				SageIdAuthorisationResult sageIdAuthorisationResult = SSOConnectHelper.ControlAccesToken(true, codeClient);
				if ((SSOConnectHelper.OpenRegistration || (sageIdAuthorisationResult != null) && sageIdAuthorisationResult.Success))
				{
					// The button text also records the connection state: btnConnexionEdi_Click
					// disconnects when the text does not start with the designer's default label.
					btnConnexionEdi.Text = "Déconnexion Sage EDI";
				}
			}
			else
			{
				btnConnexionEdi.Visible = false;
				btnSuiviDesEnvois.Visible = false;
				SeparatorEnvoiEDI.Visible = false;
			}
		}
		#endregion

		#region ModeListeTacheTraitement

		/// <summary>
		/// Opens the calculation settings list as a modal dialog and disposes it when closed.
		/// </summary>
		protected override void ParametrageCalculs()
		{
			using (ListeParametragesCalculDADSU fm = new ListeParametragesCalculDADSU(this))
			{
				fm.ShowDialog();
			}
		}

		#endregion

		#region ModeListeTachesDeclarationUne

		/// <summary>
		/// Prints one report for the current VueN4DS; refresh is suspended during printing and
		/// restored in finally even if printing throws. Other selection types are ignored.
		/// </summary>
		protected void ImprimerRapportUneDeclaration(EditionDADSU.TypeRapportEnum typeRapport)
		{
			var declaration = GetCurrentDeclaration() as VueN4DS;
			if (declaration != null)
			{
				try
				{
					this.DesactiveRefresh();
					EditionDADSU.Imprime(this, typeRapport, declaration);
				}
				finally
				{
					this.ActiveRefresh(true, true);
				}
			}
		}
		#endregion

		#region ModeListeTachesDeclarationN

		/// <summary>
		/// Prints a report over the selected declarations, keeping only VueN4DS items that are not
		/// attestations. For example, three selected with one attestation gives two printed. When
		/// nothing remains, nothing is printed and refresh is not toggled.
		/// </summary>
		protected void ImprimerRapportNDeclarations(EditionDADSU.TypeRapportEnum typeRapport)
		{
			var declarations = GetListeDeclarationsSelectionnees();
			if (declarations == null || declarations.Count == 0)
			{
				return;
			}
			List<VueN4DS> DADSUs = new List<VueN4DS>();
			foreach (IDeclarationSuivi declaration in declarations)
			{
				var vueN4DS = declaration as VueN4DS;
				if (vueN4DS != null && vueN4DS.TypeDeclaration != TypeDeclarationDADSU.Attestation)
				{
					DADSUs.Add(vueN4DS);
				}
			}
			if (DADSUs.Count > 0)
			{
				try
				{
					this.DesactiveRefresh();
					EditionDADSU.ImprimeNDeclarations(this, typeRapport, DADSUs);
				}
				finally
				{
					this.ActiveRefresh(true, true);
				}
			}
		}

		/// <summary>
		/// Runs the CTL check on the current declaration under a ControleCTL lock, on the latest
		/// reloaded version, and hands the lock to SaisieDADSUHelper.
		/// </summary>
		private void _dadsuCtlControle()
		{
			var vue = GetCurrentDeclaration() as VueN4DS;
			if (vue != null)
			{
				using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.ControleCTL, vue.IdDeclarationSuivi, CurrentPaieMainManager))
				{
					if (blocage.OK)
					{
						// Chargement de la déclaration depuis la dernière version
						if (GetDADSUFromVue(vue, out var dadsu, this))
						{
							SaisieDADSUHelper.ControleDADSUCTL(this, CurrentPaieMainManager, dadsu, blocage);
						}
					}
					else
					{
						PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
					}
				}
			}
		}
		#endregion

		#region raccourcis
		/// <summary>
		/// Refresh is suspended before the Actualisation lock is requested, so a refused lock still
		/// ends with ActiveRefresh. The update receives the declaration id and filing reason
		/// (MotifDepot) rather than a loaded DADSU.
		/// </summary>
		protected override void ActualiserDeclaration(IDeclarationSuivi declaration)
		{
			var vue = declaration as VueN4DS;
			if (vue != null)
			{
				try
				{
					DesactiveRefresh();
					using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Actualisation, vue.IdDeclarationSuivi, CurrentPaieMainManager))
					{
						if (blocage.OK)
						{
							// Remarque: il me semble que la DADSUManager ne peut pas remonter de DADSU, pas intéressant du point de vue
							// de l'utilisation dans Desktop Service, on va plutôt un raccourci propre à Desktop (PaieAppelsHelper)
							PaieAppelsMainManagerHelper.DADSU.ActualiserDADSU(this, CurrentPaieMainManager, vue.IdDeclarationSuivi, vue.MotifDepot, blocage);
						}
						else
						{
							PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
						}
					}
				}
				finally
				{
					this.ActiveRefresh(true, true);
				}
			}
		}

		/// <summary>
		/// Partial update: under an ActualisationPartielle lock it reloads the DADSU and asks which
		/// employees to update. Nothing happens unless the dialog returns OK with a selection.
		/// Refresh is suspended only around the update itself, not while the dialog is open.
		/// </summary>
		protected override void ActualiserSalariesDeclaration(IDeclarationSuivi declaration)
		{
			var vue = declaration as VueN4DS;
			if (vue != null)
			{
				using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.ActualisationPartielle, vue.IdDeclarationSuivi, CurrentPaieMainManager))
				{
					if (blocage.OK)
					{
						if (GetDADSUFromVue(vue, out var dadsu, this))
						{
							using (ListeSalarieSelection fiche = new ListeSalarieSelection(null, dadsu, null, "Salariés à actualiser", this))
							{
								if (fiche.ShowDialog() == DialogResult.OK && fiche.HasSelection)
								{
									// Remarque: il me semble que la DADSUManager ne peut pas remonter de DADSU, pas intéressant du point de vue
									// de l'utilisation dans Desktop Service, on va plutôt un raccourci propre à Desktop (PaieAppelsHelper)
									try
									{
										DesactiveRefresh();
										PaieAppelsMainManagerHelper.DADSU.ActualiserDADSU(this, CurrentPaieMainManager, dadsu, fiche.IdSalariesSelectionnes, blocage);
									}
									finally
									{
										this.ActiveRefresh(true, true);
									}

								}
							}
						}
					}
					else
					{
						PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
					}
				}
			}
		}

		/// <summary>
		/// Recalculates the amounts of the declaration by id under a RecalculMontants lock; refresh
		/// is restored in finally whether or not the lock was granted.
		/// </summary>
		protected override void RecalculMontantsDeclaration(IDeclarationSuivi declaration)
		{
			var vue = declaration as VueN4DS;
			if (vue != null)
			{
				try
				{
					DesactiveRefresh();
					using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.RecalculMontants, vue.IdDeclarationSuivi, CurrentPaieMainManager))
					{
						if (blocage.OK)
						{
							// Remarque: il me semble que la DADSUManager ne peut pas remonter de DADSU, pas intéressant du point de vue
							// de l'utilisation dans Desktop Service, on va plutôt un raccourci propre à Desktop (PaieAppelsHelper)
							PaieAppelsMainManagerHelper.DADSU.RecalculMontantsDADSU(this, CurrentPaieMainManager, vue.IdDeclarationSuivi, blocage);
						}
						else
						{
							PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
						}
					}
				}
				finally
				{
					this.ActiveRefresh(true, true);
				}
			}
		}

		/// <summary>
		/// Regenerates the latest reloaded version under a Regeneration lock; nothing runs if the
		/// declaration no longer exists.
		/// </summary>
		protected override void RegenererDeclaration(IDeclarationSuivi declaration)
		{
			var vue = declaration as VueN4DS;
			if (vue != null)
			{
				try
				{
					DesactiveRefresh();
					using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Regeneration, vue.IdDeclarationSuivi, CurrentPaieMainManager))
					{
						if (blocage.OK)
						{
							//Chargement de la déclaration depuis la dernière version
							if (GetDADSUFromVue(vue, out var dadsu, this))
							{
								// Remarque: il me semble que la DADSUManager ne peut pas remonter de DADSU, pas intéressant du point de vue
								// de l'utilisation dans Desktop Service, on va plutôt un raccourci propre à Desktop (PaieAppelsHelper)
								PaieAppelsMainManagerHelper.DADSU.RegenererDADSU(this, CurrentPaieMainManager, dadsu, false, false, blocage);
							}
						}
						else
						{
							PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
						}
					}
				}
				finally
				{
					this.ActiveRefresh(true, true);
				}
			}
		}

		/// <summary>
		/// Opens the reloaded declaration in the modal XML editor by its InstanceId, passing the
		/// held lock so the editor works under it.
		/// </summary>
		private void _modifierDeclarationEditeur()
		{
			var vue = GetCurrentDeclaration() as VueN4DS;
			if (vue != null)
			{
				try
				{
					DesactiveRefresh();
					using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.ModificationAvecTacheTraitement, vue.IdDeclarationSuivi, CurrentPaieMainManager))
					{
						if (blocage.OK)
						{
							// Chargement de la déclaration depuis la dernière version
							if (GetDADSUFromVue(vue, out var dadsu, this))
							{
								EditeurDADSU.AfficheModale(dadsu.InstanceId, this.EcranMessage, this, blocage);
							}
						}
						else
						{
							PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
						}
					}
				}
				finally
				{
					this.ActiveRefresh(true, true);
				}
			}
		}

		/// <summary>
		/// Opens the entity grid chosen by DADSUObjectType (establishments, employees or
		/// honoraires) by declaration id, without reloading the DADSU first.
		/// </summary>
		private void _openGridDeclaration(MainImportHelper.ClassToImport DADSUObjectType)
		{
			var vue = GetCurrentDeclaration() as VueN4DS;
			if (vue != null)
			{
				try
				{
					DesactiveRefresh();
					using (Blocage blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.ModificationAvecTacheTraitement, vue.IdDeclarationSuivi, CurrentPaieMainManager))
					{
						if (blocage.OK)
						{
							GridEdition.AfficheModale(
								PaieAssistantHelper.ModeOuvertureEnum.Modification,
								vue.IdDeclarationSuivi,
								DADSUObjectType,
								this.EcranMessage,
								this,
								blocage
								);
						}
						else
						{
							PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
						}
					}
				}
				finally
				{
					this.ActiveRefresh(true, true);
				}
			}
		}

		/// <summary>
		/// Refused immediately with the view's AnnuleRemplaceAutorisee message when that message is
		/// not empty. Otherwise two stages run one after the other: first, under a lock on the
		/// original, the replacement declaration is created; that lock is released when the first
		/// using block ends, and then a second lock on the new id opens it in the assistant.
		/// </summary>
		private void _annulerRemplaceDeclaration()
		{
			var vue = GetCurrentDeclaration() as VueN4DS;
			if (vue != null)
			{
				var erreur = vue.AnnuleRemplaceAutorisee;
				if (string.IsNullOrEmpty(erreur))
				{
					Guid? idDeclarationActualisation = null;
					try
					{
						DesactiveRefresh();
						Guid? idDeclarationCree = null;
						using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.AnnuleEtRemplace, vue.IdDeclarationSuivi, CurrentPaieMainManager))
						{
							if (blocage.OK)
							{
								idDeclarationCree = PaieAppelsMainManagerHelper.DADSU.AnnuleEtRemplaceDADSU(this, CurrentPaieMainManager, vue.IdDeclarationSuivi, blocage);
							}
							else
							{
								PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
							}
						}
						//activation du mode correction sur la déclaration créee
						if (idDeclarationCree.HasValue)
						{
							using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.ModificationAvecTacheTraitement, idDeclarationCree.Value, CurrentPaieMainManager))
							{
								if (blocage.OK)
								{
									AssistantDADSU.AfficheModale_OuvreUneDeclaration(PaieAssistantHelper.ModeOuvertureEnum.Modification, idDeclarationCree.Value, this.EcranMessage, this, blocage);
								}
								else
								{
									PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
								}
							}
							// Set even when the second lock is refused, so the final refresh
							// targets the new declaration whenever one was created; it stays null
							// otherwise.
							idDeclarationActualisation = idDeclarationCree.Value;
						}
					}
					finally
					{
						this.ActiveRefresh(true, idDeclarationActualisation);
					}
				}
				else
				{
					PaieMessageBoxHelper.PaieMessageBoxErreur(this, erreur);
				}
			}
		}

		/// <summary>
		/// Same two-stage flow as cancel-and-replace, with the Annule lock type and AnnuleDADSU;
		/// refused up front when AnnuleAutorisee is not empty.
		/// </summary>
		private void _annulerDeclaration()
		{
			var vue = GetCurrentDeclaration() as VueN4DS;
			if (vue != null)
			{
				var erreur = vue.AnnuleAutorisee;
				if (string.IsNullOrEmpty(erreur))
				{
					Guid? idDeclarationActualisation = null;
					try
					{
						DesactiveRefresh();
						Guid? idDeclarationCree = null;
						using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Annule, vue.IdDeclarationSuivi, CurrentPaieMainManager))
						{
							if (blocage.OK)
							{
								idDeclarationCree = PaieAppelsMainManagerHelper.DADSU.AnnuleDADSU(this, CurrentPaieMainManager, vue.IdDeclarationSuivi, blocage);
							}
							else
							{
								PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
							}
						}
						//activation du mode correction sur la déclaration créee
						if (idDeclarationCree.HasValue)
						{
							using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.ModificationAvecTacheTraitement, idDeclarationCree.Value, CurrentPaieMainManager))
							{
								if (blocage.OK)
								{
									AssistantDADSU.AfficheModale_OuvreUneDeclaration(PaieAssistantHelper.ModeOuvertureEnum.Modification, idDeclarationCree.Value, this.EcranMessage, this, blocage);
								}
								else
								{
									PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
								}
							}
							idDeclarationActualisation = idDeclarationCree.Value;
						}
					}
					finally
					{
						this.ActiveRefresh(true, idDeclarationActualisation);
					}
				}
				else
				{
					PaieMessageBoxHelper.PaieMessageBoxErreur(this, erreur);
				}
			}
		}

		/// <summary>
		/// Creates a split declaration through the creation dialog opened with true. When
		/// ContinueSiMotifDepotEX declines the filing reason, the list is refreshed and no lock is
		/// taken. Otherwise, under a lock on the new id, employees are selected and the assistant
		/// opens only if that selection returns OK.
		/// </summary>
		private void _creerFractionnementDeclaration()
		{
			using (CreationDADSU_DADSU fm = new CreationDADSU_DADSU(this, true))
			{
				if (fm.ShowDialog() == DialogResult.OK)
				{
					if (!SaisieDADSUHelper.ContinueSiMotifDepotEX(fm.MotifDepot, this))
					{
						Actualise();
						return;
					}

					Guid? idDeclarationActualisation = null;
					try
					{
						DesactiveRefresh();
						using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.ModificationAvecTacheTraitement, fm.IdDADSU, CurrentPaieMainManager))
						{
							if (blocage.OK)
							{
								using (FicheDADSU_SelectionSalariesV2 f = new FicheDADSU_SelectionSalariesV2(fm.IdDADSU, this, blocage))
								{
									if (f.ShowDialog() == DialogResult.OK)
									{
										AssistantDADSU.AfficheModale_ApresCreation(
											PaieAssistantHelper.ModeOuvertureEnum.Modification,
											fm.IdDADSU,
											this.EcranMessage,
											this,
											blocage);
									}
									// Recorded whether or not the selection was confirmed, so the
									// refresh targets the new declaration; left null only when the
									// lock is refused.
									idDeclarationActualisation = fm.IdDADSU;
								}
							}
							else
							{
								PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
							}
						}
					}
					finally
					{
						this.ActiveRefresh(true, idDeclarationActualisation);
					}
				}
			}
		}

		/// <summary>
		/// Works only when the declaration has more than one fraction. It reloads the DADSU, then
		/// loads the client-side copy through ChargeDADSUClient before opening the employee
		/// selection on that copy.
		/// </summary>
		private void _modifierFractionnementDeclaration()
		{
			var vue = GetCurrentDeclaration() as VueN4DS;
			if (vue != null)
			{
				if (vue.NombreFractions > 1)
				{
					using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.ModificationAvecTacheTraitement, vue.IdDeclarationSuivi, CurrentPaieMainManager))
					{
						if (blocage.OK)
						{
							// Chargement de la déclaration depuis la dernière version
							if (GetDADSUFromVue(vue, out var dadsu, this))
							{
								// 0010930 : must pass last version's message
								var dadsu2 = SaisieDADSUHelper.ChargeDADSUClient(this, dadsu, dadsu.Message, blocage).Dadsu;

								using (FicheDADSU_SelectionSalariesV2 fm = new FicheDADSU_SelectionSalariesV2(dadsu2, this, blocage))
								{
									fm.ShowDialog();
								}
							}
						}
						else
						{
							PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
						}
					}
				}
			}
		}
		#endregion

		#region Click events
		/// <summary>
		/// Each ribbon command and its context-menu twin call the same method below, so behaviour
		/// changes belong in the shared methods, not in the handlers.
		/// </summary>
		private void _btModifierAssistant_Click(object sender, CommandEventArgs e)
		{
			this.ModifierDeclarations();
		}

		private void _btModifierEditeur_Click(object sender, CommandEventArgs e)
		{
			this._modifierDeclarationEditeur();
		}

		private void _btModifierGrilleEtablissements_Click(object sender, CommandEventArgs e)
		{
			_openGridDeclaration(MainImportHelper.ClassToImport.Etablissement);
		}

		private void _btModifierGrilleSalaries_Click(object sender, CommandEventArgs e)
		{
			_openGridDeclaration(MainImportHelper.ClassToImport.Salaries);
		}

		private void _btModifierGrilleHonoraires_Click(object sender, CommandEventArgs e)
		{
			_openGridDeclaration(MainImportHelper.ClassToImport.HonorairesDADSU);
		}

		private void _btAnnuleRemplace_Click(object sender, CommandEventArgs e)
		{
			this._annulerRemplaceDeclaration();
		}
		private void _btAnnule_Click(object sender, CommandEventArgs e)
		{
			this._annulerDeclaration();
		}

		private void _btCreerFractionnement_Click(object sender, CommandEventArgs e)
		{
			this._creerFractionnementDeclaration();
		}

		private void _modifierAssistantItem_Click(object sender, EventArgs e)
		{
			this.ModifierDeclarations();
		}

		private void _modifierEditeurItem_Click(object sender, EventArgs e)
		{
			this._modifierDeclarationEditeur();
		}

		private void _modifierGrilleEtablissementsItem_Click(object sender, EventArgs e)
		{
			_openGridDeclaration(MainImportHelper.ClassToImport.Etablissement);
		}

		private void _modifierGrilleSalariesItem_Click(object sender, EventArgs e)
		{
			_openGridDeclaration(MainImportHelper.ClassToImport.Salaries);
		}

		private void _modifierGrilleHonorairesItem_Click(object sender, EventArgs e)
		{
			_openGridDeclaration(MainImportHelper.ClassToImport.HonorairesDADSU);
		}

		private void _annuleRemplaceItem_Click(object sender, EventArgs e)
		{
			this._annulerRemplaceDeclaration();
		}

		private void _annuleItem_Click(object sender, EventArgs e)
		{
			this._annulerDeclaration();
		}

		private void _creerFractionnementItem_Click(object sender, EventArgs e)
		{
			this._creerFractionnementDeclaration();
		}

		private void _modifierFractionnementItem_Click(object sender, EventArgs e)
		{
			this._modifierFractionnementDeclaration();
		}

		/// <summary>
		/// The helper for the chosen format returns whether a declaration id was obtained. The
		/// assistant then opens with MessageDADSU.Aucun rather than EcranMessage, and refresh
		/// targets the imported id.
		/// </summary>
		private void _ouvreDadsuVersionPrecedente(bool v08R10)
		{
			Guid idDeclaration;
			bool idQuery = false;

			if (v08R10)
			{
				idQuery = SaisieDADSUHelper.OuvreDADSU_V08R10(this, CurrentPaieMainManager, out idDeclaration);
			}
			else
			{
				idQuery = SaisieDADSUHelper.OuvreDADSU_V01Xxx(this, CurrentPaieMainManager, out idDeclaration);
			}

			if (idQuery)
			{
				try
				{
					this.DesactiveRefresh();
					using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.ModificationAvecTacheTraitement, idDeclaration, CurrentPaieMainManager))
					{
						if (blocage.OK)
						{
							AssistantDADSU.AfficheModale_OuvreUneDeclaration(PaieAssistantHelper.ModeOuvertureEnum.Modification, idDeclaration, MessageDADSU.Aucun, this, blocage);
						}
						else
						{
							PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
						}
					}
				}
				finally
				{
					this.ActiveRefresh(true, idDeclaration);
				}
			}
		}

		private void _ouvrirV08R10Item_Click(object sender, EventArgs e)
		{
			_ouvreDadsuVersionPrecedente(true);
		}

		private void _ouvrirV01XxxItem_Click(object sender, EventArgs e)
		{
			_ouvreDadsuVersionPrecedente(false);
		}

		/// <summary>
		/// ModificationAutorisee is checked again at click time, since the selection may have
		/// changed after the menu was filtered.
		/// </summary>
		private void _ouvrirEnModeReparationItem_Click(object sender, EventArgs e)
		{
			var declaration = GetCurrentDeclaration();
			if (declaration != null && declaration.ModificationAutorisee)
			{
				try
				{
					DesactiveRefresh();
					Guid idDeclaration = declaration.IdDeclarationSuivi;
					using (var blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.ModificationAvecTacheTraitement, idDeclaration, CurrentPaieMainManager))
					{
						if (blocage.OK)
						{
							AssistantDADSU.AfficheModale_ModeReparation(
								PaieAssistantHelper.ModeOuvertureEnum.Modification,
								idDeclaration,
								this.EcranMessage,
								this,
								blocage);
						}
						else
						{
							PaieMessageBoxHelper.PaieMessageBox(this, blocage.Message);
						}
					}
				}
				finally
				{
					this.ActiveRefresh(true, true);
				}
			}
		}

		private void _dadsuCtlItem_Click(object sender, EventArgs e)
		{
			_dadsuCtlControle();
		}

		/// <summary>
		/// Opens the bénéficiaires screen as a modal window owned by this page.
		/// </summary>
		private void _btBeneficiaires_Click(object sender, CommandEventArgs e)
		{
			BeneficiairesDADSU.AfficheModale(this);
		}

		/// <summary>
		/// Opens the honoraires screen as a modal window owned by this page.
		/// </summary>
		private void _btHonoraires_Click(object sender, CommandEventArgs e)
		{
			HonorairesDADSU.AfficheModale(this);
		}

		/// <summary>
		/// Starts the import wizard for bénéficiaires.
		/// </summary>
		private void _btImportBeneficiaires_Click(object sender, CommandEventArgs e)
		{
			// Be
			ImportWizard.AfficheModale(MainImportHelper.ClassToImport.Beneficiaires, this);
		}

		/// <summary>
		/// Also wired to the hidden _btImportPnm command in InitializeComponent.
		/// </summary>
		private void _btImportHonoraires_Click(object sender, CommandEventArgs e)
		{
			// Hn
			ImportWizard.AfficheModale(MainImportHelper.ClassToImport.Honoraires, this);
		}
		#endregion

		#region override
		/// <summary>
		/// Filters are hidden only for the list-by-task view, whose index GetListeGroupes stores in
		/// NumeroListeParTache.
		/// </summary>
		protected override bool PnFiltresVisible(int numeroListe)
		{
			return numeroListe != NumeroListeParTache;
		}

		/// <summary>
		/// Groups rows by the TypeDeclarationLibelle column in ascending order under the "Tâche"
		/// header; users cannot remove the group.
		/// </summary>
		private GridEXGroup _getGroupeTypeDeclaration(PaieGrille grille)
		{
			return new GridEXGroup(grille.RootTable.Columns["TypeDeclarationLibelle"], Janus.Windows.GridEX.SortOrder.Ascending)
			{
				AllowRemove = false,
				GroupPrefix = "",
				HeaderCaption = "Tâche"
			};
		}

		/// <summary>
		/// Groups on DateFin in descending order. For NormaleDSNSEF the interval is a month shown
		/// as "MMMM yyyy". Otherwise it is yearly, and when both date columns are found a composite
		/// custom group on DateDebut and DateFin keeps each distinct period together.
		/// </summary>
		private GridEXGroup _getGroupeDates(PaieGrille grille)
		{
			var dateDebut = grille.RootTable.Columns["DateDebut"];
			var dateFin = grille.RootTable.Columns["DateFin"];
			GridEXGroup gg = null;
			if (this.EcranMessage == MessageDADSU.NormaleDSNSEF)
			{
				gg = new GridEXGroup(dateFin, Janus.Windows.GridEX.SortOrder.Descending, this.EcranMessage == MessageDADSU.NormaleDSNSEF ? GroupInterval.Month : GroupInterval.Year);
				gg.GroupFormatString = "MMMM yyyy";
			}
			else
			{
				gg = new GridEXGroup(dateFin, Janus.Windows.GridEX.SortOrder.Descending, this.EcranMessage == MessageDADSU.NormaleDSNSEF ? GroupInterval.Month : GroupInterval.Year);
				if (dateDebut != null && dateFin != null)
				{
					gg.CustomGroup = new GridEXCustomGroup();
					gg.CustomGroup.CustomGroupType = CustomGroupType.Composite;
					gg.CustomGroup.CompositeColumns = new GridEXColumn[] { dateDebut, dateFin };
				}
			}

			gg.AllowRemove = false;
			gg.GroupPrefix = "";
			gg.HeaderCaption = "Période";
			return gg;
		}

		/// <summary>
		/// Groups rows by the MessageLibelle column in ascending order under the "Nature" header.
		/// </summary>
		private GridEXGroup _getGroupeMessage(PaieGrille grille)
		{
			return new GridEXGroup(grille.RootTable.Columns["MessageLibelle"], Janus.Windows.GridEX.SortOrder.Ascending)
			{
				AllowRemove = false,
				GroupPrefix = "",
				HeaderCaption = "Nature"
			};
		}

		/// <summary>
		/// The new lists are inserted after the base list's first entry, which therefore must
		/// exist, or Insert(1) throws. For example, with a base list [A, B]: tasks goes to index 1,
		/// natures to 2, dates to 3, giving [A, tâches, natures, dates, B]. For NormaleDSNSEF dates
		/// goes to 2. NumeroListeParTache is always 1.
		/// </summary>
		protected override List<DefinitionGroupe> GetListeGroupes(PaieGrille grille)
		{
			var list = base.GetListeGroupes(grille);
			int id = 0;
			list.Insert(++id, new DefinitionGroupe("Liste par tâches", _getGroupeTypeDeclaration(grille)));
			this.NumeroListeParTache = id;
			if (this.EcranMessage != MessageDADSU.NormaleDSNSEF)
			{
				list.Insert(++id, new DefinitionGroupe("Liste par natures", _getGroupeMessage(grille)));
			}
			list.Insert(++id, new DefinitionGroupe("Liste par dates", _getGroupeDates(grille)));
			return list;
		}

		/// <summary>
		/// Deconnection  EDI
		/// </summary>
		protected void DisconnectEDI()
		{
			SSOConnectHelper.ClearToken();
			btnConnexionEdi.Text = "Sage EDI";
		}
		/// <summary>
		/// connexion à EDI
		/// </summary>
		protected void btnConnexionEdi_Click(object sender, CommandEventArgs e)
		{
			if (!btnConnexionEdi.Text.StartsWith("Sage EDI"))
			{
				DisconnectEDI();
				return;
			}
			var codeClient = UbiApplicationData.GetUserStringSetting("CodeClient", string.Empty);
			SageIdAuthorisationResult sageIdAuthorisationResult = SSOConnectHelper.ControlAccesToken(false, codeClient);
			if (sageIdAuthorisationResult != null && sageIdAuthorisationResult.Success)
			{
				btnConnexionEdi.Text = "Déconnexion Sage EDI";
			}
		}

		/// <summary>
		/// Delegates to the overridable SuiviDesEnvois.
		/// </summary>
		protected void btnSuiviDesEnvois_Click(object sender, CommandEventArgs e)
		{
			SuiviDesEnvois();
		}

		/// <summary>
		/// Does nothing in this class; derived pages override it to supply the sending history.
		/// </summary>
		protected virtual void SuiviDesEnvois()
		{

		}
		#endregion

		#region partie générée par le Windows Form Designer
		/// <summary>
		/// Clean up any resources being used.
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
		/// Designer-built setup: it creates every command and menu item, adds them to the base
		/// ribbon groups and menus, and wires their Click handlers. The base layout stays suspended
		/// until all assignments are done and is resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout GridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.Common.Layouts.JanusLayoutReference _Reference_0 = new Janus.Windows.Common.Layouts.JanusLayoutReference("GridEXLayoutData.RootTable.FormatConditions.Condition0.FormatStyle.BackgroundImage");
			Janus.Windows.GridEX.GridEXLayout GridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(AlteTra.Desktop.Forms.DADSU.Pages.N4DS_SuiviDeclarations));
			this._btAnnuleRemplace = new Janus.Windows.Ribbon.ButtonCommand();
			this.btCreerFractionnement = new Janus.Windows.Ribbon.ButtonCommand();
			this._annuleRemplaceItem = new System.Windows.Forms.ToolStripMenuItem();
			this._annuleItem = new System.Windows.Forms.ToolStripMenuItem();
			this._creerFractionnementItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btHonorairesMenu = new Janus.Windows.Ribbon.DropDownCommand();
			this._btBeneficiaires = new Janus.Windows.Ribbon.DropDownCommand();
			this._btHonoraires = new Janus.Windows.Ribbon.DropDownCommand();
			this._btImportPnm = new Janus.Windows.Ribbon.DropDownCommand();
			this.separatorCommand1 = new Janus.Windows.Ribbon.SeparatorCommand();
			this._btImportsMenu = new Janus.Windows.Ribbon.DropDownCommand();
			this._btImportBeneficiaires = new Janus.Windows.Ribbon.DropDownCommand();
			this._btImportHonoraires = new Janus.Windows.Ribbon.DropDownCommand();
			this._btModifierAssistant = new Janus.Windows.Ribbon.DropDownCommand();
			this._btModifierEditeur = new Janus.Windows.Ribbon.DropDownCommand();
			this._btModifierGrille = new Janus.Windows.Ribbon.DropDownCommand();
			this.btModifierGrilleEtablissements = new Janus.Windows.Ribbon.DropDownCommand();
			this.btModifierGrilleSalaries = new Janus.Windows.Ribbon.DropDownCommand();
			this.btModifierGrilleHonoraires = new Janus.Windows.Ribbon.DropDownCommand();
			this._modifierEditeurItem = new System.Windows.Forms.ToolStripMenuItem();
			this._modifierAssistantItem = new System.Windows.Forms.ToolStripMenuItem();
			this._modifierFractionnementItem = new System.Windows.Forms.ToolStripMenuItem();
			this._modifierGrilleItem = new System.Windows.Forms.ToolStripMenuItem();
			this.modifierGrilleEtablissementsItem = new System.Windows.Forms.ToolStripMenuItem();
			this.modifierGrilleSalariesItem = new System.Windows.Forms.ToolStripMenuItem();
			this.modifierGrilleHonorairesItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ouvrirV08R10Item = new System.Windows.Forms.ToolStripMenuItem();
			this.ouvrirV01XxxItem = new System.Windows.Forms.ToolStripMenuItem();
			this._ouvrirEnModeReparationItem = new System.Windows.Forms.ToolStripMenuItem();
			this._dadsuCtlItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btAnnule = new Janus.Windows.Ribbon.ButtonCommand();
			this.SeparatorEnvoiEDI = new Janus.Windows.Ribbon.SeparatorCommand();
			this.btnConnexionEdi = new Janus.Windows.Ribbon.ButtonCommand();
			this.btnSuiviDesEnvois = new Janus.Windows.Ribbon.ButtonCommand();
			((System.ComponentModel.ISupportInitialize)(this.ListeDeclarations)).BeginInit();
			this.PnDroiteContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Ribbon)).BeginInit();
			this.PnRibbon.SuspendLayout();
			this.SuspendLayout();
			// 
			// RbGroupDeclaration
			// 
			this.RbGroupDeclaration.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btCreerFractionnement,
            this._btAnnuleRemplace,
            this.btAnnule});
			this.RbGroupDeclaration.DialogButtonSuperTipSettings.ImageListProvider = this.RbGroupDeclaration;
			this.RbGroupDeclaration.SuperTipSettings.ImageListProvider = this.RbGroupDeclaration;
			// 
			// BtModifier
			// 
			this.BtModifier.Enabled = false;
			this.BtModifier.SuperTipSettings.ImageListProvider = this.BtModifier;
			// 
			// ListeDeclarations
			// 
			this.ListeDeclarations.DataSource = null;
			// 
			// BtModifierMenu
			// 
			this.BtModifierMenu.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this._btModifierAssistant,
            this._btModifierEditeur,
            this._btModifierGrille});
			this.BtModifierMenu.Enabled = false;
			this.BtModifierMenu.SuperTipSettings.ImageListProvider = this.BtModifierMenu;
			// 
			// RbGroupOutils
			// 
			this.RbGroupOutils.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btHonorairesMenu,
            this.SeparatorEnvoiEDI,
            this.btnConnexionEdi,
            this.btnSuiviDesEnvois});
			this.RbGroupOutils.DialogButtonSuperTipSettings.ImageListProvider = this.RbGroupOutils;
			this.RbGroupOutils.SuperTipSettings.ImageListProvider = this.RbGroupOutils;
			// 
			// BtParametrageCalculs
			// 
			this.BtParametrageCalculs.SuperTipSettings.ImageListProvider = this.BtParametrageCalculs;
			// 
			// BtCreer
			// 
			this.BtCreer.Enabled = false;
			this.BtCreer.SuperTipSettings.ImageListProvider = this.BtCreer;
			// 
			// BtEnvoyer
			// 
			this.BtEnvoyer.Enabled = false;
			this.BtEnvoyer.SuperTipSettings.ImageListProvider = this.BtEnvoyer;
			// 
			// BtParametrageDeclarations
			// 
			this.BtParametrageDeclarations.Enabled = false;
			this.BtParametrageDeclarations.SuperTipSettings.ImageListProvider = this.BtParametrageDeclarations;
			// 
			// BtSuiviDossiers
			// 
			this.BtSuiviDossiers.SuperTipSettings.ImageListProvider = this.BtSuiviDossiers;
			// 
			// BtSupprimer
			// 
			this.BtSupprimer.Enabled = false;
			this.BtSupprimer.SuperTipSettings.ImageListProvider = this.BtSupprimer;
			// 
			// BtImprimerMenu
			// 
			this.BtImprimerMenu.Enabled = false;
			this.BtImprimerMenu.SuperTipSettings.ImageListProvider = this.BtImprimerMenu;
			this.BtImprimerMenu.Visible = false;
			// 
			// BtImprimerSeul
			// 
			this.BtImprimerSeul.Enabled = false;
			this.BtImprimerSeul.SuperTipSettings.ImageListProvider = this.BtImprimerSeul;
			// 
			// PnListeContainer
			// 
			this.PnListeContainer.Size = new System.Drawing.Size(564, 442);
			// 
			// PnDroiteContenu
			// 
			this.PnDroiteContenu.Location = new System.Drawing.Point(5, 40);
			this.PnDroiteContenu.Size = new System.Drawing.Size(567, 445);
			// 
			// PnActions
			// 
			this.PnActions.Size = new System.Drawing.Size(972, 50);
			// 
			// BtFermer
			// 
			this.BtFermer.Location = new System.Drawing.Point(834, 13);
			this.BtFermer.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
			// 
			// PnGaucheContenu
			// 
			this.PnGaucheContenu.Location = new System.Drawing.Point(10, 40);
			this.PnGaucheContenu.Size = new System.Drawing.Size(371, 445);
			// 
			// Ribbon
			// 
			this.Ribbon.ControlBoxMenu.SuperTipSettings.ImageListProvider = this.Ribbon.ControlBoxMenu;
			this.Ribbon.Size = new System.Drawing.Size(992, 92);
			this.Ribbon.SuperTipComponent.AutoPopDelay = 2000;
			this.Ribbon.SuperTipComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Ribbon.SuperTipComponent.ImageList = null;
			// 
			// PnGaucheTitre
			// 
			this.PnGaucheTitre.Size = new System.Drawing.Size(371, 30);
			// 
			// PnDroiteTitre
			// 
			this.PnDroiteTitre.Size = new System.Drawing.Size(567, 30);
			// 
			// PnTabs
			// 
			this.PnTabs.Size = new System.Drawing.Size(972, 30);
			// 
			// PnRibbon
			// 
			this.PnRibbon.Size = new System.Drawing.Size(992, 75);
			// 
			// _btAnnuleRemplace
			// 
			this._btAnnuleRemplace.Key = "AnnuleRemplace";
			this._btAnnuleRemplace.Name = "_btAnnuleRemplace";
			this._btAnnuleRemplace.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
			this._btAnnuleRemplace.SuperTipSettings.ImageListProvider = this._btAnnuleRemplace;
			this._btAnnuleRemplace.Text = "Annule et remplace";
			this._btAnnuleRemplace.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btAnnuleRemplace_Click);
			// 
			// btCreerFractionnement
			// 
			this.btCreerFractionnement.Key = "Fractionnement";
			this.btCreerFractionnement.Name = "btCreerFractionnement";
			this.btCreerFractionnement.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
			this.btCreerFractionnement.SuperTipSettings.ImageListProvider = this.btCreerFractionnement;
			this.btCreerFractionnement.Text = "Fractionnement";
			this.btCreerFractionnement.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btCreerFractionnement_Click);
			// 
			// _annuleRemplaceItem
			// 
			this._annuleRemplaceItem.Name = "_annuleRemplaceItem";
			this._annuleRemplaceItem.Size = new System.Drawing.Size(252, 22);
			this._annuleRemplaceItem.Text = "Annuler et remplacer la déclaration";
			this._annuleRemplaceItem.Click += new System.EventHandler(this._annuleRemplaceItem_Click);
			// 
			// _annuleItem
			// 
			this._annuleItem.Name = "_annuleItem";
			this._annuleItem.Size = new System.Drawing.Size(252, 22);
			this._annuleItem.Text = "Annuler la déclaration";
			this._annuleItem.Click += new System.EventHandler(this._annuleItem_Click);
			// 
			// _creerFractionnementItem
			// 
			this._creerFractionnementItem.Name = "_creerFractionnementItem";
			this._creerFractionnementItem.Size = new System.Drawing.Size(252, 22);
			this._creerFractionnementItem.Text = "Créer une déclaration fractionnée";
			this._creerFractionnementItem.Click += new System.EventHandler(this._creerFractionnementItem_Click);
			// 
			// btHonorairesMenu
			// 
			this.btHonorairesMenu.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this._btBeneficiaires,
            this._btHonoraires,
            this._btImportPnm,
            this.separatorCommand1,
            this._btImportsMenu});
			this.btHonorairesMenu.Key = "HonorairesMenu";
			this.btHonorairesMenu.Name = "btHonorairesMenu";
			this.btHonorairesMenu.SuperTipSettings.ImageListProvider = this.btHonorairesMenu;
			this.btHonorairesMenu.Text = "Honoraires";
			// 
			// _btBeneficiaires
			// 
			this._btBeneficiaires.Key = "Beneficiaires";
			this._btBeneficiaires.Name = "_btBeneficiaires";
			this._btBeneficiaires.SuperTipSettings.ImageListProvider = this._btBeneficiaires;
			this._btBeneficiaires.Text = "Bénéficiaires";
			this._btBeneficiaires.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btBeneficiaires_Click);
			// 
			// _btHonoraires
			// 
			this._btHonoraires.Key = "Honoraires";
			this._btHonoraires.Name = "_btHonoraires";
			this._btHonoraires.SuperTipSettings.ImageListProvider = this._btHonoraires;
			this._btHonoraires.Text = "Honoraires";
			this._btHonoraires.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btHonoraires_Click);
			// 
			// _btImportPnm
			// 
			this._btImportPnm.Key = "ImportHonoraires";
			this._btImportPnm.Name = "_btImportPnm";
			this._btImportPnm.SuperTipSettings.ImageListProvider = this._btImportPnm;
			this._btImportPnm.Text = "Import";
			this._btImportPnm.Visible = false;
			this._btImportPnm.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImportHonoraires_Click);
			// 
			// separatorCommand1
			// 
			this.separatorCommand1.Key = "separatorCommand1";
			this.separatorCommand1.Name = "separatorCommand1";
			// 
			// _btImportsMenu
			// 
			this._btImportsMenu.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this._btImportBeneficiaires,
            this._btImportHonoraires});
			this._btImportsMenu.Key = "btImportsMenu";
			this._btImportsMenu.Name = "_btImportsMenu";
			this._btImportsMenu.SuperTipSettings.ImageListProvider = this._btImportsMenu;
			this._btImportsMenu.Text = "Imports";
			// 
			// _btImportBeneficiaires
			// 
			this._btImportBeneficiaires.Key = "btImportBeneficiaires";
			this._btImportBeneficiaires.Name = "_btImportBeneficiaires";
			this._btImportBeneficiaires.SuperTipSettings.ImageListProvider = this._btImportBeneficiaires;
			this._btImportBeneficiaires.Text = "Bénéficiaires";
			this._btImportBeneficiaires.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImportBeneficiaires_Click);
			// 
			// _btImportHonoraires
			// 
			this._btImportHonoraires.Key = "btImportHonoraires";
			this._btImportHonoraires.Name = "_btImportHonoraires";
			this._btImportHonoraires.SuperTipSettings.ImageListProvider = this._btImportHonoraires;
			this._btImportHonoraires.Text = "Honoraires";
			this._btImportHonoraires.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImportHonoraires_Click);
			// 
			// _btModifierAssistant
			// 
			this._btModifierAssistant.Key = "ModifierAssistant";
			this._btModifierAssistant.Name = "_btModifierAssistant";
			this._btModifierAssistant.SuperTipSettings.ImageListProvider = this._btModifierAssistant;
			this._btModifierAssistant.Text = "Assistant";
			this._btModifierAssistant.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btModifierAssistant_Click);
			// 
			// _btModifierEditeur
			// 
			this._btModifierEditeur.Key = "ModifierEditeur";
			this._btModifierEditeur.Name = "_btModifierEditeur";
			this._btModifierEditeur.SuperTipSettings.ImageListProvider = this._btModifierEditeur;
			this._btModifierEditeur.Text = "Editeur";
			this._btModifierEditeur.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btModifierEditeur_Click);
			// 
			// _btModifierGrille
			// 
			this._btModifierGrille.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
            this.btModifierGrilleEtablissements,
            this.btModifierGrilleSalaries,
            this.btModifierGrilleHonoraires});
			this._btModifierGrille.Key = "ModifierGrille";
			this._btModifierGrille.Name = "_btModifierGrille";
			this._btModifierGrille.SuperTipSettings.ImageListProvider = this._btModifierGrille;
			this._btModifierGrille.Text = "Grille";
			// 
			// btModifierGrilleEtablissements
			// 
			this.btModifierGrilleEtablissements.Key = "ModifierGrilleEtablissements";
			this.btModifierGrilleEtablissements.Name = "btModifierGrilleEtablissements";
			this.btModifierGrilleEtablissements.SuperTipSettings.ImageListProvider = this.btModifierGrilleEtablissements;
			this.btModifierGrilleEtablissements.Text = "Etablissements";
			this.btModifierGrilleEtablissements.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btModifierGrilleEtablissements_Click);
			// 
			// btModifierGrilleSalaries
			// 
			this.btModifierGrilleSalaries.Key = "ModifierGrilleSalaries";
			this.btModifierGrilleSalaries.Name = "btModifierGrilleSalaries";
			this.btModifierGrilleSalaries.SuperTipSettings.ImageListProvider = this.btModifierGrilleSalaries;
			this.btModifierGrilleSalaries.Text = "Salariés";
			this.btModifierGrilleSalaries.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btModifierGrilleSalaries_Click);
			// 
			// btModifierGrilleHonoraires
			// 
			this.btModifierGrilleHonoraires.Key = "ModifierGrilleHonoraires";
			this.btModifierGrilleHonoraires.Name = "btModifierGrilleHonoraires";
			this.btModifierGrilleHonoraires.SuperTipSettings.ImageListProvider = this.btModifierGrilleHonoraires;
			this.btModifierGrilleHonoraires.Text = "Honoraires";
			this.btModifierGrilleHonoraires.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btModifierGrilleHonoraires_Click);
			// 
			// _modifierEditeurItem
			// 
			this._modifierEditeurItem.Name = "_modifierEditeurItem";
			this._modifierEditeurItem.Size = new System.Drawing.Size(233, 22);
			this._modifierEditeurItem.Text = "Modifier avec l\'éditeur";
			this._modifierEditeurItem.Click += new System.EventHandler(this._modifierEditeurItem_Click);
			// 
			// _modifierAssistantItem
			// 
			this._modifierAssistantItem.Name = "_modifierAssistantItem";
			this._modifierAssistantItem.Size = new System.Drawing.Size(233, 22);
			this._modifierAssistantItem.Text = "Modifier avec l\'assistant";
			this._modifierAssistantItem.Click += new System.EventHandler(this._modifierAssistantItem_Click);
			// 
			// _modifierFractionnementItem
			// 
			this._modifierFractionnementItem.Name = "_modifierFractionnementItem";
			this._modifierFractionnementItem.Size = new System.Drawing.Size(233, 22);
			this._modifierFractionnementItem.Text = "Modifier le fractionnement";
			this._modifierFractionnementItem.Click += new System.EventHandler(this._modifierFractionnementItem_Click);
			// 
			// _modifierGrilleItem
			// 
			this._modifierGrilleItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifierGrilleEtablissementsItem,
            this.modifierGrilleSalariesItem,
            this.modifierGrilleHonorairesItem});
			this._modifierGrilleItem.Name = "_modifierGrilleItem";
			this._modifierGrilleItem.Size = new System.Drawing.Size(233, 22);
			this._modifierGrilleItem.Text = "Modifier avec la grille";
			// 
			// modifierGrilleEtablissementsItem
			// 
			this.modifierGrilleEtablissementsItem.Name = "modifierGrilleEtablissementsItem";
			this.modifierGrilleEtablissementsItem.Size = new System.Drawing.Size(152, 22);
			this.modifierGrilleEtablissementsItem.Text = "Etablissements";
			this.modifierGrilleEtablissementsItem.Click += new System.EventHandler(this._modifierGrilleEtablissementsItem_Click);
			// 
			// modifierGrilleSalariesItem
			// 
			this.modifierGrilleSalariesItem.Name = "modifierGrilleSalariesItem";
			this.modifierGrilleSalariesItem.Size = new System.Drawing.Size(152, 22);
			this.modifierGrilleSalariesItem.Text = "Salariés";
			this.modifierGrilleSalariesItem.Click += new System.EventHandler(this._modifierGrilleSalariesItem_Click);
			// 
			// modifierGrilleHonorairesItem
			// 
			this.modifierGrilleHonorairesItem.Name = "modifierGrilleHonorairesItem";
			this.modifierGrilleHonorairesItem.Size = new System.Drawing.Size(152, 22);
			this.modifierGrilleHonorairesItem.Text = "Honoraires";
			this.modifierGrilleHonorairesItem.Click += new System.EventHandler(this._modifierGrilleHonorairesItem_Click);
			// 
			// ouvrirV08R10Item
			// 
			this.ouvrirV08R10Item.Name = "ouvrirV08R10Item";
			this.ouvrirV08R10Item.Size = new System.Drawing.Size(246, 22);
			this.ouvrirV08R10Item.Text = "Importer une DADSU V08R10";
			this.ouvrirV08R10Item.Click += new System.EventHandler(this._ouvrirV08R10Item_Click);
			// 
			// ouvrirV01XxxItem
			// 
			this.ouvrirV01XxxItem.Name = "ouvrirV01XxxItem";
			this.ouvrirV01XxxItem.Size = new System.Drawing.Size(246, 22);
			this.ouvrirV01XxxItem.Text = "Importer une DADSU V01X10";
			this.ouvrirV01XxxItem.Click += new System.EventHandler(this._ouvrirV01XxxItem_Click);
			// 
			// _ouvrirEnModeReparationItem
			// 
			this._ouvrirEnModeReparationItem.Name = "_ouvrirEnModeReparationItem";
			this._ouvrirEnModeReparationItem.Size = new System.Drawing.Size(246, 22);
			this._ouvrirEnModeReparationItem.Text = "Ouvrir en mode réparation";
			this._ouvrirEnModeReparationItem.Click += new System.EventHandler(this._ouvrirEnModeReparationItem_Click);
			// 
			// _dadsuCtlItem
			// 
			this._dadsuCtlItem.Name = "_dadsuCtlItem";
			this._dadsuCtlItem.Size = new System.Drawing.Size(246, 22);
			this._dadsuCtlItem.Text = "Dadsu-ctl";
			this._dadsuCtlItem.Click += new System.EventHandler(this._dadsuCtlItem_Click);
			// 
			// btAnnule
			// 
			this.btAnnule.Key = "Annule";
			this.btAnnule.Name = "btAnnule";
			this.btAnnule.SizeStyle = Janus.Windows.Ribbon.CommandSizeStyle.Small;
			this.btAnnule.SuperTipSettings.ImageListProvider = this.btAnnule;
			this.btAnnule.Text = "Annule";
			this.btAnnule.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btAnnule_Click);
			// 
			// SeparatorEnvoiEDI
			// 
			this.SeparatorEnvoiEDI.Key = "SeparatorEnvoiEDI";
			this.SeparatorEnvoiEDI.Name = "SeparatorEnvoiEDI";
			// 
			// btnConnexionEdi
			// 
			this.btnConnexionEdi.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("btnConnexionEdi.Icon")));
			this.btnConnexionEdi.Key = "btnConnexionEdi";
			this.btnConnexionEdi.Name = "btnConnexionEdi";
			this.btnConnexionEdi.SuperTipSettings.ImageListProvider = this.btnConnexionEdi;
			this.btnConnexionEdi.Text = "Sage EDI";
			this.btnConnexionEdi.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnConnexionEdi_Click);
			// 
			// btnSuiviDesEnvois
			// 
			this.btnSuiviDesEnvois.Key = "btnSuiviDesEnvois";
			this.btnSuiviDesEnvois.Name = "btnSuiviDesEnvois";
			this.btnSuiviDesEnvois.SuperTipSettings.ImageListProvider = this.btnSuiviDesEnvois;
			this.btnSuiviDesEnvois.Text = "Suivi des envois";
			this.btnSuiviDesEnvois.Click += new Janus.Windows.Ribbon.CommandEventHandler(this.btnSuiviDesEnvois_Click);
			// 
			// N4DS_SuiviDeclarations
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(992, 702);
			this.Name = "N4DS_SuiviDeclarations";
			this.Text = "NewN4DS_SuiviDeclarations";
			((System.ComponentModel.ISupportInitialize)(this.ListeDeclarations)).EndInit();
			this.PnDroiteContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Ribbon)).EndInit();
			this.PnRibbon.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
