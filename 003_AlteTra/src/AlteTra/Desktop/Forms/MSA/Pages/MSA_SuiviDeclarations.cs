/*
 * Drives the tracking screen for MSA declarations, a specialisation of the shared declaration
 * tracking page. The base page asks this class for the grid's columns, groupings and data, and
 * this class caches the last loaded list so creation can pass every listed declaration's id to the
 * assistant. Each action that changes data (create, regenerate, send, print) runs with refresh
 * disabled and takes a client-station lock before working, then re-enables refresh in a finally
 * block. Grid layout preferences are saved and reloaded per grouping mode, keyed by a suffix
 * derived from the current list number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using AlteTra.Desktop.Forms.Declarations.Pages;
using AlteTra.Desktop.Forms.MSA.Editions;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationMSA;
using static AlteTra.Model.DeclarationMSA.MSAListeHelper;
using Valdera.Kernel.Meta;


namespace AlteTra.Desktop.Forms.MSA.Pages
{
	/// <summary>
	/// Page de suivi des DTS MSA
	/// </summary>
	internal class MSA_SuiviDeclarations : Ancetre_SuiviDeclarations
	{
		#region Attributs d'instance
		/// <summary>
		/// Last list returned by GetDataSource; null until the first load, and read by
		/// _getListeIdentifiantDeclarations.
		/// </summary>
		private ListeVuesMSA _currentListeVue;
		/// <summary>
		/// Year grouping rebuilt by _initGroupeAnnee on every GetListeGroupes call.
		/// </summary>
		private GridEXGroup _groupeAnnee;
		/// <summary>
		/// Current grouping mode, used only to build the layout suffix; starts at 0, so "_TOUTES"
		/// applies until BeforeSetListe changes it.
		/// </summary>
		private int _numeroListeEnCours;

		private System.ComponentModel.IContainer components;

		private ButtonCommand _btRectificative;

		private DropDownCommand _btImprimerEditionGlobaleMSA;
		private ToolStripMenuItem _imprimerEditionGlobaleMSA;
		private DropDownCommand _btImprimerEditionControleMontantMSA;
		private ToolStripMenuItem _imprimerEditionControleMontantMSA;
		private SeparatorCommand separatorCommand1;
		#endregion

		#region Methodes surchargees Declarations.AncetreSuiviDeclarations
		protected override void SetGrilleFactory(PaieGrille grille)
		{
			// Registers the MSA model entity so the grid can resolve proxies for MSA rows.
			grille.FactoriesRegisteredForProxies.Add(CstDeclarationMSA.EntiteModel);
		}
		#endregion

		#region Constructeur surcharge par défaut
		// VSTS 62729 Délégué d'affichage de la modale
		private MSA_SuiviDeclarations() : this(null)
		{
		}

		// Permet la création de la modale via le paramétrage déclarations du contrôle des affiliés caisses retraites
		public MSA_SuiviDeclarations(PaieForm owner)
			: base(owner)
		{
			InitializeComponent();

			#region Gestion du bouton et du menu "BtModifier"
			BtModifierMenu.Visible = false;
			#endregion

			Text = @"Suivi des DTS MSA";
		}
		#endregion

		#region Methodes surcharges

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The designer creates the two print menu items but does not attach them; they are
			// added here, after the base load, so the base print menu already exists.
			ImprimerItemMenu.DropDownItems.AddRange(
				new ToolStripItem[]
				{
					_imprimerEditionGlobaleMSA,
					_imprimerEditionControleMontantMSA
				});
		}

		protected override bool AffichagePeriode
		{
			get { return false; }
		}

		protected override object GetDataSource(FiltreEnum filtre)
		{
			// Cached so later actions work on the exact list the grid shows.
			_currentListeVue = ListeVuesMSA.RemplitListe(filtre, PaieDesktopManager.AutoriserArchivage, GetDebutPeriode(), GetFinPeriode(), CurrentPaieMainManager);
			return _currentListeVue;
		}


		protected override object GetDeclaration(Guid idDeclaration)
		{
			return CurrentPaieMainManager.DeclarationMSAManager.GetMSAByPK(idDeclaration);
		}

		protected override void FiltreActionsSpecifiques(IDeclarationSuivi declaration, bool lineSelected)
		{
			base.FiltreActionsSpecifiques(declaration, lineSelected);
		}


		private void _activeColonne(PaieGrille grille, InfoColonne info)
		{
			// Columns not present in the grid are ignored rather than raising an error.
			GridEXColumn colonne = grille.RootTable.Columns[info.Nom];
			if (colonne != null)
			{
				colonne.Visible = info.Visible;
				colonne.ShowInFieldChooser = info.Affichable;
			}
		}

		protected override void StartRemplitListe(PaieGrille grille)
		{
		}

		/// <summary>
		/// Retourne le suffixe des préférences de grille en fonction du type de liste courant
		/// </summary>
		/// <returns></returns>
		protected override string GetSuffixGridName()
		{
			// 0 maps to "_TOUTES", 1 to "_TACHES", and any other value, 2 included, to "_DATES",
			// in the same order as the definitions from GetListeGroupes.
			if (_numeroListeEnCours == 0)
			{
				return "_TOUTES";
			}
			if (_numeroListeEnCours == 1)
			{
				return "_TACHES";
			}
			return "_DATES";
		}

		/// <summary>
		/// Méthode appelée après que la liste est réellement changée
		/// </summary>
		/// <param name="grille">Grille concernée</param>
		/// <param name="numeroListe"></param>
		/// <param name="init">uniquement au démarrage (indique que l'on passe plusieurs fois de suite sur ce point d'entrée)</param>
		/// <returns>Indique si l'on poursuit les traitements ou si l'on s'arrête là</returns>
		protected override bool AfterMenuChanged(PaieGrille grille, int numeroListe, bool init)
		{
			return true;
		}

		protected override void BeforeSetListe(int oldListe, int newListe)
		{
			// Si oldListe = -1 => Dans le cas ou il n'y a 
			//    - soit pas de préférences 
			//    - soit l'utilisateur à refusé celle qui existe déjà
			//      ('On n'est sur la première page' ou 'aucun filtre actif')
			if (oldListe != -1)
			{
				// Sauvegarde des préférences de l'ancienne liste
				SaveUserLayoutRegisteredGrille(GetSuffixGridName());
			    // Updated only after saving, so the save above still uses the old list's suffix;
			    // when oldListe is -1 nothing is saved and the number is left unchanged.
			    _numeroListeEnCours = newListe;
			}
		}

		protected override void AfterSetListe(int oldListe, int newListe)
		{
			// Example: switching from 0 to 2 saves "_TOUTES" in BeforeSetListe, then loads
			// "_DATES" here.
			if (oldListe != newListe)
			{
				// Chargement des préférences de la nouvelle liste
				LoadUserLayoutRegisteredGrille(GetSuffixGridName());
			}
		}

		protected override void ParametrageCalculs()
		{
			using (var form = new ListeParametragesCalculMSA(this))
			{
				form.ShowDialog();
			}
		}

		private List<Guid> _getListeIdentifiantDeclarations()
		{
			List<Guid> ids = new List<Guid>();
			// Returns null when nothing has been loaded yet, but an empty list when the loaded
			// list has no rows.
			if (_currentListeVue != null)
			{
				foreach (VueMSA item in _currentListeVue)
					ids.Add(item.GetMSA().InstanceId);

				return ids;
			}

			return null;
		}

		protected override void CreerDeclaration()
		{
			using (CreationMSA creationMSA = new CreationMSA(this))
			{
				if (creationMSA.ShowDialog() == DialogResult.OK)
				{
					Guid? idDeclarationAActualiser = null;
					try
					{
						DesactiveRefresh();
						CreationMSA creationMSABis = creationMSA; // Pour alléger la référence
						using (Blocage blocagePoste = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.CreerDeclMSA,
							creationMSABis.IdMSA,
							CurrentPaieMainManager))
						{
							// The lock is taken even when no declaration came back; the assistant
							// opens only when both a declaration exists and the lock succeeded.
							if (creationMSABis.Msa != null)
							{
								if (blocagePoste.OK)
								{
									List<Guid> listeDeclarations = _getListeIdentifiantDeclarations();

									AssistantMSA.AfficheModale_ApresCreation(
										PaieAssistantHelper.ModeOuvertureEnum.Modification,
										listeDeclarations,
										creationMSABis.Msa,
										this,
										blocagePoste);
								}
								else
									PaieMessageBoxHelper.PaieMessageBox(this, blocagePoste.Message);
							}
						}
						// Set after the lock is released so the refreshed grid can target the
						// newly created declaration.
						idDeclarationAActualiser = creationMSABis.IdMSA;
					}
					finally
					{
						ActiveRefresh(true, idDeclarationAActualiser);
					}
				}
			}
		}

		protected override void RegenererDeclaration(IDeclarationSuivi declaration)
		{
			try
			{
				DesactiveRefresh();
				using (Blocage blocagePoste = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.RegenererDeclMSA,
					declaration.IdDeclarationSuivi,
					CurrentPaieMainManager))
				{
					// When another station holds the lock, its message is shown instead of
					// regenerating.
					if (blocagePoste.OK)
					{
						PaieAppelsMainManagerHelper.MSA.GenerationMSA(this, CurrentPaieMainManager, declaration.IdDeclarationSuivi, false, blocagePoste);
					}
					else
						PaieMessageBoxHelper.PaieMessageBox(this, blocagePoste.Message);
				}
			}
			finally
			{
				ActiveRefresh(true, true);
			}
		}

		protected override void EnvoyerDeclarations(List<IDeclarationSuivi> declarations, bool envoiEnUnSeulFlux)
		{
			// Returns before disabling refresh, so an empty selection leaves the screen untouched.
			if (declarations == null || declarations.Count == 0)
				return;

			try
			{
				DesactiveRefresh();

				var vueMSAs = new List<VueMSA>(declarations.Count);
				foreach (IDeclarationSuivi d in declarations)
				{
					// Selected items that are not VueMSA instances are dropped.
					VueMSA vueMSA = d as VueMSA;
					if (vueMSA != null)
					{
						vueMSAs.Add(vueMSA);
					}
				}
				// Only the first MSA view is locked, reloaded and sent, whatever the size of the
				// selection or the value of envoiEnUnSeulFlux.
				using (Blocage blocagePoste = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.EnvoyerDeclMSA,
					vueMSAs[0].IdDeclarationSuivi,
					CurrentPaieMainManager))
				{
					IMSA msa = CurrentPaieMainManager.DeclarationMSAManager.GetMSAByPK(vueMSAs[0].IdDeclarationSuivi);
					// A declaration that no longer exists in storage is skipped without a message.
					if (msa != null)
						SaisieMSAHelper.EnvoieDTSMSA(this, CurrentPaieMainManager, msa, blocagePoste);
				}
			}
			finally
			{
				ActiveRefresh(true, true);
			}

		}

		private IDeclarationSuivi _getDeclarationFromRow(GridEXRow row)
		{
			// Group headers and other non-record rows yield null.
			if (row != null && row.RowType == RowType.Record)
				return row.DataRow as IDeclarationSuivi;
			return null;
		}

		private ListeVuesMSA _getListeVuesSelectionnees(List<IDeclarationSuivi> listeMSAs)
		{
			ListeVuesMSA ret = new ListeVuesMSA();
			// Each item is cast to VueMSA by the foreach, so every selected item must be an MSA
			// view.
			foreach (VueMSA item in listeMSAs)
				ret.Add(item);

			return ret;
		}

		private void _imprimerMSA(EditionDTSMSA.TypeRapportEnum typeRapport)
		{
			List<IDeclarationSuivi> listeMSAs = GetListeDeclarationsSelectionnees();
			// With no selection nothing happens and refresh is not toggled.
			if (listeMSAs.Count > 0)
			{
				try
				{
					DesactiveRefresh();
					EditionDTSMSA.Imprime(this, typeRapport, _getListeVuesSelectionnees(listeMSAs));
				}
				finally
				{
					ActiveRefresh(true, true);
				}
			}
		}

		/// <summary>
		/// Static helper for other forms: when the view no longer resolves to a declaration, it
		/// shows an error on the given form and returns false, with msa set to null.
		/// </summary>
		public static bool GetMSAFromVue(VueMSA vueMSA, out IMSA msa, PaieForm form)
		{
			msa = vueMSA.GetMSA();
			if (msa == null)
			{
				PaieMessageBoxHelper.PaieMessageBoxErreur(form, "La déclaration n'existe plus.");
				return false;
			}

			return true;
		}

		protected override void ActualiserDeclarations(List<Guid> declarations)
		{
		}

		protected override void ActualiserSalariesDeclaration(IDeclarationSuivi declaration)
		{
		}

        protected override void RecalculMontantsDeclaration(IDeclarationSuivi declaration)
        {
        }

		protected override void RecalculMontantsDeclarations(List<Guid> declarations)
		{
			try
			{
				// Only toggles refresh, so the grid reloads once.
				DesactiveRefresh();
			}
			finally
			{
				ActiveRefresh(true, true);
			}
		}
		#endregion

		// Onglet "Imprimer" de la Ribbon Bar
		#region Boutons et leurs menus associés
		
		private void _imprimerEditionGlobaleMSA_Click(object sender, EventArgs e)
		{
			// Menu item and ribbon command share the same print path; only the report type differs
			// between the two pairs.
			_imprimerMSA(EditionDTSMSA.TypeRapportEnum.EditionGlobaleMSA);
		}
		private void _btImprimerEditionGlobaleMSA_Click(object sender, CommandEventArgs e)
		{
			_imprimerMSA(EditionDTSMSA.TypeRapportEnum.EditionGlobaleMSA);
		}

		private void _imprimerEditionControleMontantMSA_Click(object sender, EventArgs e)
		{
			_imprimerMSA(EditionDTSMSA.TypeRapportEnum.EditionControleMontantMSA);
		}
		private void _btImprimerEditionControleMontantMSA_Click(object sender, CommandEventArgs e)
		{
			_imprimerMSA(EditionDTSMSA.TypeRapportEnum.EditionControleMontantMSA);
		}
		#endregion

		#region Méthodes abstraites d'implémentation des grilles
		protected override void ColonnesAffichees(PaieGrille grille)
		{
			// Columns come in the order defined by ListeColonnesMSA.
			foreach (InfoColonne colInfo in new ListeColonnesMSA())
			{
				grille.ColumnAdd(colInfo);
			}
		}

		private void _initGroupeAnnee(PaieGrille grille)
		{
			GridEXColumn columnDateDebut = grille.RootTable.Columns["DateDebut"];

			// Initialisation des groupes Tâche
			_groupeAnnee = new GridEXGroup(columnDateDebut, Janus.Windows.GridEX.SortOrder.Descending, GroupInterval.Year);
			_groupeAnnee.GroupFormatString = @"yyyy";
			_groupeAnnee.GroupPrefix = @"";
			_groupeAnnee.HeaderCaption = @"Année";

		}

		private GridEXGroup _getGroupeTypeDeclaration(PaieGrille grille)
		{
			// Tasks grouped by declaration type in ascending order, with removal disabled so the
			// mode keeps its grouping.
			return new GridEXGroup(grille.RootTable.Columns["TypeDeclaration"], Janus.Windows.GridEX.SortOrder.Ascending)
			{
				AllowRemove = false,
				GroupPrefix = @"",
				HeaderCaption = @"Tâche"
			};
		}


		private GridEXGroup _getGroupeDates(PaieGrille grille)
		{
			GridEXColumn columnDateDebut = grille.RootTable.Columns["DateDebut"];
			GridEXColumn columnDateFin = grille.RootTable.Columns["DateFin"];
			GridEXGroup groupeDates = null;

			// Base grouping is by month of the end date, newest first; when both date columns
			// exist it becomes a composite group over start and end, so each distinct period gets
			// its own header.
			groupeDates = new GridEXGroup(columnDateFin, Janus.Windows.GridEX.SortOrder.Descending, GroupInterval.Month);
			if (columnDateDebut != null && columnDateFin != null)
			{
				groupeDates.CustomGroup = new GridEXCustomGroup();
				groupeDates.CustomGroup.CustomGroupType = CustomGroupType.CompositeColumns;
				groupeDates.CustomGroup.CompositeColumns = new[] { columnDateDebut, columnDateFin };
			}
			groupeDates.AllowRemove = false;
			groupeDates.GroupPrefix = @"";
			groupeDates.HeaderCaption = @"Période";
			return groupeDates;
		}

		/// <summary>
		/// Renvoie les groupes applicables à la liste
		/// </summary> 
		/// <param name="grille"></param>
		/// <returns>Les groupes applicables à la liste</returns> 
		protected override List<DefinitionGroupe> GetListeGroupes(PaieGrille grille)
		{
			// Rebuilds the year group each time so it points at the current grid's DateDebut
			// column.
			_initGroupeAnnee(grille);

			return new List<DefinitionGroupe>
			{
				new DefinitionGroupe(@"Toutes les DTS MSA", _groupeAnnee),
				new DefinitionGroupe(@"Liste par tâches", _getGroupeTypeDeclaration(grille)),
				new DefinitionGroupe(@"Liste par dates", _getGroupeDates(grille))
			};
		}
		#endregion

		#region Code généré par le Concepteur Windows Form
		protected override void Dispose(bool disposing)
		{
			// Releases designer components before the base form disposes its own resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// The MSA print commands are placed under BtImprimerMenu, which is disabled and hidden
		/// here; the matching menu items are wired to their click handlers but added to the menu
		/// only in OnLoad.
		/// </summary>
		private void InitializeComponent()
		{
			this._imprimerEditionGlobaleMSA = new System.Windows.Forms.ToolStripMenuItem();
			this._btImprimerEditionGlobaleMSA = new Janus.Windows.Ribbon.DropDownCommand();
			this._imprimerEditionControleMontantMSA = new System.Windows.Forms.ToolStripMenuItem();
			this._btImprimerEditionControleMontantMSA = new Janus.Windows.Ribbon.DropDownCommand();
			this.separatorCommand1 = new Janus.Windows.Ribbon.SeparatorCommand();
			((System.ComponentModel.ISupportInitialize)(this.ListeDeclarations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Ribbon)).BeginInit();
			this.PnActions.SuspendLayout();
			this.SuspendLayout();
			// 
			// RbGroupDeclaration
			// 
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
			this.BtModifierMenu.Enabled = false;
			this.BtModifierMenu.SuperTipSettings.ImageListProvider = this.BtModifierMenu;
			// 
			// RbGroupOutils
			// 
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
			this.BtImprimerMenu.Commands.AddRange(new Janus.Windows.Ribbon.CommandBase[] {
			this._btImprimerEditionGlobaleMSA,
			this._btImprimerEditionControleMontantMSA});
			this.BtImprimerMenu.Enabled = false;
			this.BtImprimerMenu.SuperTipSettings.ImageListProvider = this.BtImprimerMenu;
			this.BtImprimerMenu.Visible = false;
			// 
			// BtImprimerSeul
			// 
			this.BtImprimerSeul.Enabled = false;
			this.BtImprimerSeul.SuperTipSettings.ImageListProvider = this.BtImprimerSeul;
			// 
			// DpPeriodeDe
			// 
			this.DpPeriodeDe.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// DpPeriodeA
			// 
			this.DpPeriodeA.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// PnDroiteContenu
			// 
			this.PnDroiteContenu.Size = new System.Drawing.Size(669, 546);
			// 
			//Ribbon
			//
			this.Ribbon.ControlBoxMenu.SuperTipSettings.ImageListProvider = this.Ribbon.ControlBoxMenu;
			this.Ribbon.Size = new System.Drawing.Size(972, 92);
			this.Ribbon.SuperTipComponent.AutoPopDelay = 2000;
			this.Ribbon.SuperTipComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Ribbon.SuperTipComponent.ImageList = null;
			// 
			// PnActions
			// 
			this.PnActions.Location = new System.Drawing.Point(0, 582);
			this.PnActions.Size = new System.Drawing.Size(992, 50);
			// 
			//BtFermer
			//
			this.BtFermer.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
			// 
			// PnGaucheContenu
			// 
			this.PnGaucheContenu.Size = new System.Drawing.Size(289, 546);
			// 
			// _imprimerEditionGlobaleMSA
			// 
			this._imprimerEditionGlobaleMSA.Name = "_imprimerEditionGlobaleMSA";
			this._imprimerEditionGlobaleMSA.Size = new System.Drawing.Size(220, 22);
			this._imprimerEditionGlobaleMSA.Text = "Edition globale";
			this._imprimerEditionGlobaleMSA.Click += new System.EventHandler(this._imprimerEditionGlobaleMSA_Click);
			// 
			// _btImprimerEditionGlobaleMSA
			// 
			this._btImprimerEditionGlobaleMSA.Key = "ImprimerMSA";
			this._btImprimerEditionGlobaleMSA.Name = "_btImprimerEditionGlobaleMSA";
			this._btImprimerEditionGlobaleMSA.SuperTipSettings.ImageListProvider = this._btImprimerEditionGlobaleMSA;
			this._btImprimerEditionGlobaleMSA.Text = "Edition globale";
			this._btImprimerEditionGlobaleMSA.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerEditionGlobaleMSA_Click);
			// 
			// _imprimerEditionControleMontantMSA
			// 
			this._imprimerEditionControleMontantMSA.Name = "_imprimerEditionControleMontantMSA";
			this._imprimerEditionControleMontantMSA.Size = new System.Drawing.Size(220, 22);
			this._imprimerEditionControleMontantMSA.Text = "Edition de contrôle des montants";
			this._imprimerEditionControleMontantMSA.Click += new System.EventHandler(this._imprimerEditionControleMontantMSA_Click);
			// 
			// _btImprimerEditionControleMontantMSA
			// 
			this._btImprimerEditionControleMontantMSA.Key = "ImprimerEditionControleMSA";
			this._btImprimerEditionControleMontantMSA.Name = "_btImprimerEditionControleMontantMSA";
			this._btImprimerEditionControleMontantMSA.SuperTipSettings.ImageListProvider = this._btImprimerEditionGlobaleMSA;
			this._btImprimerEditionControleMontantMSA.Text = "Edition de contrôle des montants";
			this._btImprimerEditionControleMontantMSA.Click += new Janus.Windows.Ribbon.CommandEventHandler(this._btImprimerEditionControleMontantMSA_Click);
			// 
			// separatorCommand1
			// 
			this.separatorCommand1.Key = "separatorCommand1";
			this.separatorCommand1.Name = "separatorCommand1";
			// 
			// MSA_SuiviDeclarations
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(992, 726);
			this.Name = "MSA_SuiviDeclarations";
			this.Text = "MSA_SuiviDeclarations";
			((System.ComponentModel.ISupportInitialize)(this.ListeDeclarations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Ribbon)).EndInit();
			this.PnActions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
