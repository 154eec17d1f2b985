/*
 * Shows the fee records (honoraires) loaded for a stored declaration's date range in two grids and
 * lets the user move them between them. The left grid holds those judged not declared and the
 * right grid those judged declared. Each record is placed by the declared-status record it holds
 * for this declaration. The Ajouter/Enlever buttons, or a drag from one grid onto the other, open
 * a transaction, set that status to Oui or Non, and rebuild both lists. A successful commit raises
 * SelectionModifiee.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Main;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Binding;
using AlteTra.Winforms.Controls;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	internal class FicheDADSU_SelectionHonoraires : PaieFicheFromListe
	{
		/// <summary>
		/// Null when the form is built without a DADSUPaie. Every data method reads it, so they all
		/// rely on the constructor having received a non-null argument.
		/// </summary>
		private readonly IDADSU _dadsuStockee;
		/// <summary>
		/// Set to true only in SpecificCommitTransaction and never set back to false, so it stays
		/// true once any commit has gone through.
		/// </summary>
		internal bool SelectionModifiee
		{
			get;
			private set;
		}

		private FicheDADSU_SelectionHonoraires() : this(null, null) // Ne pas supprimer, empêche d'ouvrir la fiche directement depuis le designer
		{
		}

		public FicheDADSU_SelectionHonoraires(DADSUPaie dadsuPaie, PaieForm owner) : base(owner)
		{
			InitializeComponent();

			// With a null argument the form keeps its designer controls but has no bound data, and
			// _dadsuStockee stays null.
			if (dadsuPaie == null)
			{
				return;
			}

			this._dadsuStockee = dadsuPaie.DADSUStockee;

			Width = CstDesign.InnerFormWidth;
			Height = CstDesign.InnerFormHeight;

			// The form's BindingSource wraps the stored declaration; both move buttons use it as
			// their ActionBindingSource.
			this.BindingSource.DataSourceType = typeof(DADSUBindingObject);
			var dsBindObject = new DADSUBindingObject();
			dsBindObject.SetBusinessObject(_dadsuStockee);
			this.BindingSource.DataSource = dsBindObject;

			// The grid columns and the binding-source item types are set up before _loadHonoraires
			// assigns data to the lists.
			_initialiseListeHonorairesExclus();
			_initialiseListeHonorairesInclus();

			_loadHonoraires();
		}

		#region Initialisation des listes
		private void _initialiseListeHonorairesExclus()
		{
			_lkHonorairesExclus.DataSourceType = typeof(HonoraireDADSUBindingObject);
			// Crée les colonnes de la liste
			_addColumnsHonoraire(_listeHonorairesExclus);
		}

		private void _initialiseListeHonorairesInclus()
		{
			_lkHonorairesInclus.DataSourceType = typeof(HonoraireDADSUBindingObject);

			// Crée les colonnes de la liste
			_addColumnsHonoraire(_listeHonorairesInclus);
		}

		private void _addColumnsHonoraire(PaieGrille grid)
		{
			// The selector column supplies the check boxes that GetCheckedRows reads in
			// _getSelectedItems.
			grid.AddSelectorColumn();

			grid.Actions = PaieGrille.PaieAction.Filtre;
			grid.CustomStyle = PaieGrille.PaieStyle.None;

			grid.ColumnAdd("CodeEtablissement", "Code établissement", null, true);
			grid.ColumnAdd("NicEtablissement", "Nic établissement", null, true);
			grid.ColumnAdd("LabelEtablissement", "Raison sociale établissement", null, true);
			grid.ColumnAdd("CodeBeneficiaire", "Code bénéficiaire", null, true);
			grid.ColumnAdd("LabelBeneficiaire", "Bénéficiaire", null, true);
			grid.ColumnAdd("Date", "Date", null, true);
		}
		#endregion Initialisation des listes

		#region Retraits des honoraires
		/// <summary>
		/// Détermine si un honoraire est inclus
		/// </summary>
		/// <returns>Vrai si l'honoraire est inclus</returns>
		private bool _honoraireDadsuEstInclus(IHonoraireDADSU honoraireDadsu)
		{
			// The status is looked up per declaration by InstanceId, so the same fee can be
			// declared in one declaration and not in another.
			var honorairesDeclareDadsu = honoraireDadsu.GetFromDADSUHonorairesDeclares(_dadsuStockee.InstanceId);

			if (honorairesDeclareDadsu == null)
			{
				return false;
			}

			// Any status value not handled below also falls through to false, as does a fee with
			// no status record at all.
			if (honorairesDeclareDadsu.Declare == DeclareEnum.Non || honorairesDeclareDadsu.Declare == DeclareEnum.OriginaleNonDeclarer)
			{
				return false;
			}

			if (honorairesDeclareDadsu.Declare == DeclareEnum.Oui)
			{
				return true;
			}

			if (honorairesDeclareDadsu.Declare == DeclareEnum.Auto)
			{
				// Auto lets the fee's date decide: it is included when it falls between the
				// declaration's start and end dates, and excluded otherwise.
				return honoraireDadsu.Date.IsBetween(_dadsuStockee.DateDebut, _dadsuStockee.DateFin);
			}

			return false;
		}

		private UbiDataBindingLinkProperty<HonoraireDADSUBindingObject> _getHonoraires(bool buildHonorairesInclus)
		{
			var listeHonoraires = new UbiDataBindingLinkProperty<HonoraireDADSUBindingObject>();
			// The query runs again on each call, and _loadHonoraires calls this twice, once per
			// list.
			var honoraires = PaieQueriesHelper.GetHonoraires(_dadsuStockee.DateDebut, _dadsuStockee.DateFin, CurrentPaieMainManager, true);

			foreach (IHonoraireDADSU honoraire in honoraires)
			{
				var honoraireDADSUBindingObject = new HonoraireDADSUBindingObject();
				honoraireDADSUBindingObject.SetBusinessObject(honoraire);

				var honoraireEstInclus = _honoraireDadsuEstInclus(honoraire);

				// Each fee goes into exactly one of the two lists, because the two conditions are
				// exact opposites on honoraireEstInclus.
				if (buildHonorairesInclus && honoraireEstInclus)
				{
					listeHonoraires.Add(honoraireDADSUBindingObject);
				}
				else if (!buildHonorairesInclus && !honoraireEstInclus)
				{
					listeHonoraires.Add(honoraireDADSUBindingObject);
				}
			}

			return listeHonoraires;
		}

		private void _loadHonoraires()
		{
			_lkHonorairesInclus.DataSource = _getHonoraires(true);
			_lkHonorairesExclus.DataSource = _getHonoraires(false);
		}
		#endregion Retraits des honoraires

		#region Gestion des clics dans les listes
		/// <summary>
		/// Checked rows take priority over highlighted rows. For example, with two rows checked and
		/// three highlighted, only the two checked items are returned. The highlighted selection is
		/// used only when no row is checked.
		/// </summary>
		private List<HonoraireDADSUBindingObject> _getSelectedItems(PaieGrille grid, bool checkedItems, bool selectedItems)
		{
			var listeHonoraires = new List<HonoraireDADSUBindingObject>();

			if (checkedItems)
			{
				foreach (GridEXRow grdRow in grid.GetCheckedRows())
				{
					// Only record rows are kept, so group and header rows are skipped.
					if (grdRow.RowType == RowType.Record)
					{
						if (grdRow.DataRow is HonoraireDADSUBindingObject honoraireDadsuBind)
							listeHonoraires.Add(honoraireDadsuBind);
					}
				}
			}

			if (listeHonoraires.Count == 0 && selectedItems)
			{
				foreach (GridEXSelectedItem itm in grid.SelectedItems)
				{
					GridEXRow grdRow = itm.GetRow();
					// A selected item may have no row; such items are ignored.
					if (grdRow != null)
					{
						if (grdRow.DataRow is HonoraireDADSUBindingObject honoraireDadsuBind)
							listeHonoraires.Add(honoraireDadsuBind);
					}
				}
			}

			return listeHonoraires;
		}

		private void _btInclureHonoraire_Click(object sender, EventArgs e)
		{
			var listeHonoraires = _getSelectedItems(_listeHonorairesExclus, true, true);
			_declareHonoraires(listeHonoraires, DeclareEnum.Oui);
		}

		private void _btExclureHonoraire_Click(object sender, EventArgs e)
		{
			var listeHonoraires = _getSelectedItems(_listeHonorairesInclus, true, true);
			_declareHonoraires(listeHonoraires, DeclareEnum.Non);
		}

		/// <summary>
		/// A null or empty list does nothing and opens no transaction. The status changes are made
		/// only if OuvreTransaction succeeds. Both grids are then rebuilt, so the moved fees change
		/// sides according to _honoraireDadsuEstInclus.
		/// </summary>
		private void _declareHonoraires(List<HonoraireDADSUBindingObject> listeHonoraires, DeclareEnum declare)
		{
			if (listeHonoraires != null && listeHonoraires.Count > 0)
			if (OuvreTransaction())
				{
					foreach (HonoraireDADSUBindingObject honoraire in listeHonoraires)
					{
						_declareHonoraire(honoraire, declare);
					}

					// Recharge les listes d'honoraires inclus/exclus
					_loadHonoraires();
				}
			}

		/// <summary>
		/// An explicit Oui or Non replaces any Auto status, so the date rule no longer applies to
		/// this fee in this declaration.
		/// </summary>
		private void _declareHonoraire(HonoraireDADSUBindingObject honoraireDADSUBindingObject, DeclareEnum declare)
		{
			var honoraireDADSU = honoraireDADSUBindingObject.HonoraireDADSUInstance;
			if (honoraireDADSU != null)
			{
				var honoraireDADSUDeclare = honoraireDADSU.GetFromDADSUHonorairesDeclares(_dadsuStockee.InstanceId);
				// When no status record exists for this declaration, one is created and linked to
				// both the declaration and the fee before the value is set.
				if (honoraireDADSUDeclare == null)
				{
					honoraireDADSUDeclare = CurrentPaieMainManager.DeclarationDADSUManager.CreateDADSUHonoraireDeclare();
					honoraireDADSUDeclare.IdDADSU = _dadsuStockee.InstanceId;
					honoraireDADSUDeclare.IdHonoraireDADSU = honoraireDADSU.InstanceId;
				}
				if (honoraireDADSUDeclare != null)
				{
					honoraireDADSUDeclare.Declare = declare;
				}
			}
		}
		#endregion Gestion des clics dans les listes

		#region Gestion du drag & drop
		/// <summary>
		/// A drop on the left grid marks the dragged fees Non; a drop on the right grid marks them
		/// Oui.
		/// </summary>
		private void _listeHonorairesExclus_DragDrop(object sender, DragEventArgs e)
		{
			var honoraires = e.Data.GetData(typeof(List<HonoraireDADSUBindingObject>)) as List<HonoraireDADSUBindingObject>;
			_declareHonoraires(honoraires, DeclareEnum.Non);
		}

		private void _listeHonorairesExclus_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = _determineDragDropEffects(sender as PaieGrille, e);
		}

		/// <summary>
		/// Each mouse move with the left button held starts a drag of the checked or highlighted
		/// fees in that grid.
		/// </summary>
		private void _listeHonorairesExclus_MouseMove(object sender, MouseEventArgs e)
		{
			_prepareDragDrop(_listeHonorairesExclus, e);
		}
		private void _listeHonorairesInclus_DragDrop(object sender, DragEventArgs e)
		{
			var honoraires = e.Data.GetData(typeof(List<HonoraireDADSUBindingObject>)) as List<HonoraireDADSUBindingObject>;
			_declareHonoraires(honoraires, DeclareEnum.Oui);
		}

		private void _listeHonorairesInclus_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = _determineDragDropEffects(sender as PaieGrille, e);
		}

		private void _listeHonorairesInclus_MouseMove(object sender, MouseEventArgs e)
		{
			_prepareDragDrop(_listeHonorairesInclus, e);
		}

		private void _prepareDragDrop(PaieGrille grid, MouseEventArgs e)
		{
			if (grid != null && e.Button == MouseButtons.Left)
			{
				var honoraires = _getSelectedItems(grid, true, true);

				if (honoraires != null && honoraires.Count > 0)
				{
					grid.DoDragDrop(honoraires, DragDropEffects.Move);
				}
			}
		}

		/// <summary>
		/// Refuses the drop when the first dragged fee is already in the target grid, so dropping
		/// back onto the source grid does nothing. It relies on the dragged list holding at least
		/// one item, which _prepareDragDrop ensures for the drags it starts.
		/// </summary>
		private DragDropEffects _determineDragDropEffects(PaieGrille grid, DragEventArgs e)
		{
			if (grid == null)
				return DragDropEffects.None;

			var effect = DragDropEffects.None;

			var honoraires = e.Data.GetData(typeof(List<HonoraireDADSUBindingObject>)) as List<HonoraireDADSUBindingObject>;

			if (honoraires != null)
			{
				effect = DragDropEffects.Move | DragDropEffects.Scroll;

				// on recherche la premiere occurrence de la bindingclass source dans the Grille
				HonoraireDADSUBindingObject sourceBindingClass = honoraires[0];
				for (int i = 0; i < grid.GetRows().Length; i++)
				{
					// The comparison is by reference against the binding objects in the grid's
					// current rows.
					if (sourceBindingClass == grid.GetRows()[i].DataRow as HonoraireDADSUBindingObject)
					{
						effect = DragDropEffects.None; // ne peut depasser une boucle
						break;
					}
				}
			}

			return effect;
		}
		#endregion Gestion du drag & drop

		/// <summary>
		/// Marks the selection as changed each time the base class commits this form's transaction;
		/// returning true lets the commit go ahead.
		/// </summary>
		protected override bool SpecificCommitTransaction()
		{
			SelectionModifiee = true;
			return true; // retourner faux si validations très spécifiques // pour invalider la fermeture de la fiche
		}

		#region créés par le Concepteur Windows Form

		private IContainer components;
		private TableLayoutPanel _tableLayoutPanel;
		private PaiePanelNew _pnTitreSalariesNonDeclares;
		private PaieLabelNew _lbTitreSalariesNonDeclares;
		private PaieGrille _listeHonorairesExclus;
		private PaiePanelNew _pnTitreSalariesDeclares;
		private PaieLabelNew _lbSalariesDeclares;
		private PaiePanelNew pnTop;
		private PaiePanelNew _pnBoutons;
		private PaieButton _btExclureHonoraire;
		private PaieButton _btInclureHonoraire;
		private PaiePanelNew _pnSalariesDeclares;
		private PaiePanelNew _pnSalariesNonDeclares;
		private PaiePanelNew _pnListeHonorairesExclus;
		private PaiePanelNew paiePanelNew1;
		private PaiePanelNew _pnListeHonorairesInclus;
		private PaieGrille _listeHonorairesInclus;
		private UbiBindingSource _lkHonorairesExclus;
		private UbiBindingSource _lkHonorairesInclus;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a three-column table: left 50% for the non-declared grid, a fixed 80-pixel
		/// middle for the buttons, and right 50% for the declared grid. Above them sits a 25-pixel
		/// title row. Both grids accept drops and allow multiple selection.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FicheDADSU_SelectionHonoraires));
			GridEXLayout gridEXLayout1 = new GridEXLayout();
			GridEXLayout gridEXLayout2 = new GridEXLayout();
			this._tableLayoutPanel = new TableLayoutPanel();
			this._pnBoutons = new PaiePanelNew();
			this._btExclureHonoraire = new PaieButton();
			this._btInclureHonoraire = new PaieButton();
			this._pnListeHonorairesInclus = new PaiePanelNew();
			this._listeHonorairesInclus = new PaieGrille();
			this._lkHonorairesInclus = new UbiBindingSource(this.components);
			this.paiePanelNew1 = new PaiePanelNew();
			this._pnListeHonorairesExclus = new PaiePanelNew();
			this._listeHonorairesExclus = new PaieGrille();
			this._lkHonorairesExclus = new UbiBindingSource(this.components);
			this.pnTop = new PaiePanelNew();
			this._pnSalariesDeclares = new PaiePanelNew();
			this._pnTitreSalariesDeclares = new PaiePanelNew();
			this._lbSalariesDeclares = new PaieLabelNew();
			this._pnSalariesNonDeclares = new PaiePanelNew();
			this._pnTitreSalariesNonDeclares = new PaiePanelNew();
			this._lbTitreSalariesNonDeclares = new PaieLabelNew();
			this.PnFicheContainer.SuspendLayout();
			((ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this._tableLayoutPanel.SuspendLayout();
			this._pnBoutons.SuspendLayout();
			this._pnListeHonorairesInclus.SuspendLayout();
			((ISupportInitialize)(this._listeHonorairesInclus)).BeginInit();
			((ISupportInitialize)(this._lkHonorairesInclus)).BeginInit();
			this.paiePanelNew1.SuspendLayout();
			this._pnListeHonorairesExclus.SuspendLayout();
			((ISupportInitialize)(this._listeHonorairesExclus)).BeginInit();
			((ISupportInitialize)(this._lkHonorairesExclus)).BeginInit();
			this._pnSalariesDeclares.SuspendLayout();
			this._pnTitreSalariesDeclares.SuspendLayout();
			this._pnSalariesNonDeclares.SuspendLayout();
			this._pnTitreSalariesNonDeclares.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Controls.Add(this._tableLayoutPanel);
			this.PnFicheContainer.Size = new Size(664, 382);
			// 
			// BtOK
			// 
			this.BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
			// 
			// PnContenu
			// 
			this.PnContenu.Size = new Size(684, 382);
			// 
			// PnActions
			// 
			this.PnActions.Location = new Point(0, 382);
			this.PnActions.Size = new Size(684, 50);
			// 
			// _tableLayoutPanel
			// 
			this._tableLayoutPanel.ColumnCount = 3;
			this._tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this._tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
			this._tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this._tableLayoutPanel.Controls.Add(this._pnBoutons, 1, 1);
			this._tableLayoutPanel.Controls.Add(this._pnListeHonorairesInclus, 2, 1);
			this._tableLayoutPanel.Controls.Add(this.paiePanelNew1, 0, 1);
			this._tableLayoutPanel.Controls.Add(this.pnTop, 1, 0);
			this._tableLayoutPanel.Controls.Add(this._pnSalariesDeclares, 2, 0);
			this._tableLayoutPanel.Controls.Add(this._pnSalariesNonDeclares, 0, 0);
			this._tableLayoutPanel.Dock = DockStyle.Fill;
			this._tableLayoutPanel.Location = new Point(1, 1);
			this._tableLayoutPanel.Name = "_tableLayoutPanel";
			this._tableLayoutPanel.RowCount = 2;
			this._tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			this._tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this._tableLayoutPanel.Size = new Size(661, 379);
			this._tableLayoutPanel.TabIndex = 2;
			// 
			// _pnBoutons
			// 
			this._pnBoutons.BackColor = Color.Transparent;
			this._pnBoutons.BorderColor = Color.Transparent;
			this._pnBoutons.Controls.Add(this._btExclureHonoraire);
			this._pnBoutons.Controls.Add(this._btInclureHonoraire);
			this._pnBoutons.Dock = DockStyle.Fill;
			this._pnBoutons.Location = new Point(293, 28);
			this._pnBoutons.Name = "_pnBoutons";
			this._pnBoutons.Size = new Size(74, 348);
			this._pnBoutons.TabIndex = 7;
			// 
			// _btExclureHonoraire
			// 
			this._btExclureHonoraire.ActionBindingSource = this.BindingSource;
			this._btExclureHonoraire.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._btExclureHonoraire.Location = new Point(3, 165);
			this._btExclureHonoraire.Name = "_btExclureHonoraire";
			this._btExclureHonoraire.Size = new Size(68, 23);
			this._btExclureHonoraire.TabIndex = 5;
			this._btExclureHonoraire.Text = "<- Enlever";
			this._btExclureHonoraire.Click += new EventHandler(this._btExclureHonoraire_Click);
			// 
			// _btInclureHonoraire
			// 
			this._btInclureHonoraire.ActionBindingSource = this.BindingSource;
			this._btInclureHonoraire.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._btInclureHonoraire.Location = new Point(3, 136);
			this._btInclureHonoraire.Name = "_btInclureHonoraire";
			this._btInclureHonoraire.Size = new Size(68, 23);
			this._btInclureHonoraire.TabIndex = 3;
			this._btInclureHonoraire.Text = "Ajouter ->";
			this._btInclureHonoraire.Click += new EventHandler(this._btInclureHonoraire_Click);
			// 
			// _pnListeHonorairesInclus
			// 
			this._pnListeHonorairesInclus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._pnListeHonorairesInclus.Controls.Add(this._listeHonorairesInclus);
			this._pnListeHonorairesInclus.Dock = DockStyle.Fill;
			this._pnListeHonorairesInclus.Location = new Point(373, 28);
			this._pnListeHonorairesInclus.Name = "_pnListeHonorairesInclus";
			this._pnListeHonorairesInclus.Size = new Size(285, 348);
			this._pnListeHonorairesInclus.TabIndex = 6;
			// 
			// _listeHonorairesInclus
			// 
			this._listeHonorairesInclus.Actions = PaieGrille.PaieAction.Aucune;
			this._listeHonorairesInclus.AllowDrop = true;
			this._listeHonorairesInclus.AutoFit = true;
			this._listeHonorairesInclus.BuiltInTextsData = resources.GetString("_listeHonorairesInclus.BuiltInTextsData");
			this._listeHonorairesInclus.CellToolTip = CellToolTip.TruncatedText;
			this._listeHonorairesInclus.ColumnAutoResize = true;
			this._listeHonorairesInclus.DataSource = this._lkHonorairesInclus;
			gridEXLayout1.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			this._listeHonorairesInclus.DesignTimeLayout = gridEXLayout1;
			this._listeHonorairesInclus.Dock = DockStyle.Fill;
			this._listeHonorairesInclus.Location = new Point(0, 0);
			this._listeHonorairesInclus.Name = "_listeHonorairesInclus";
			this._listeHonorairesInclus.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this._listeHonorairesInclus.Size = new Size(283, 346);
			this._listeHonorairesInclus.TabIndex = 9;
			this._listeHonorairesInclus.DragOver += new DragEventHandler(this._listeHonorairesInclus_DragOver);
			this._listeHonorairesInclus.MouseMove += new MouseEventHandler(this._listeHonorairesInclus_MouseMove);
			this._listeHonorairesInclus.DragDrop += new DragEventHandler(this._listeHonorairesInclus_DragDrop);
			// 
			// _lkHonorairesInclus
			// 
			this._lkHonorairesInclus.AllowNew = true;
			this._lkHonorairesInclus.DataSourceType = null;
			this._lkHonorairesInclus.ParentContainer = this;
			// 
			// paiePanelNew1
			// 
			this.paiePanelNew1.Controls.Add(this._pnListeHonorairesExclus);
			this.paiePanelNew1.Dock = DockStyle.Fill;
			this.paiePanelNew1.Location = new Point(3, 28);
			this.paiePanelNew1.Name = "paiePanelNew1";
			this.paiePanelNew1.Size = new Size(284, 348);
			this.paiePanelNew1.TabIndex = 7;
			// 
			// _pnListeHonorairesExclus
			// 
			this._pnListeHonorairesExclus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._pnListeHonorairesExclus.Controls.Add(this._listeHonorairesExclus);
			this._pnListeHonorairesExclus.Dock = DockStyle.Fill;
			this._pnListeHonorairesExclus.Location = new Point(0, 0);
			this._pnListeHonorairesExclus.Name = "_pnListeHonorairesExclus";
			this._pnListeHonorairesExclus.Size = new Size(284, 348);
			this._pnListeHonorairesExclus.TabIndex = 1;
			// 
			// _listeHonorairesExclus
			// 
			this._listeHonorairesExclus.Actions = PaieGrille.PaieAction.Aucune;
			this._listeHonorairesExclus.AllowDrop = true;
			this._listeHonorairesExclus.AutoFit = true;
			this._listeHonorairesExclus.BuiltInTextsData = resources.GetString("_listeHonorairesExclus.BuiltInTextsData");
			this._listeHonorairesExclus.CellToolTip = CellToolTip.TruncatedText;
			this._listeHonorairesExclus.ColumnAutoResize = true;
			this._listeHonorairesExclus.DataSource = this._lkHonorairesExclus;
			gridEXLayout2.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			this._listeHonorairesExclus.DesignTimeLayout = gridEXLayout2;
			this._listeHonorairesExclus.Dock = DockStyle.Fill;
			this._listeHonorairesExclus.Location = new Point(0, 0);
			this._listeHonorairesExclus.Name = "_listeHonorairesExclus";
			this._listeHonorairesExclus.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this._listeHonorairesExclus.Size = new Size(282, 346);
			this._listeHonorairesExclus.TabIndex = 6;
			this._listeHonorairesExclus.DragOver += new DragEventHandler(this._listeHonorairesExclus_DragOver);
			this._listeHonorairesExclus.MouseMove += new MouseEventHandler(this._listeHonorairesExclus_MouseMove);
			this._listeHonorairesExclus.DragDrop += new DragEventHandler(this._listeHonorairesExclus_DragDrop);
			// 
			// _lkHonorairesExclus
			// 
			this._lkHonorairesExclus.AllowNew = true;
			this._lkHonorairesExclus.DataSourceType = null;
			this._lkHonorairesExclus.ParentContainer = this;
			// 
			// pnTop
			// 
			this.pnTop.BackColor = Color.Transparent;
			this.pnTop.BorderColor = Color.Transparent;
			this.pnTop.Dock = DockStyle.Fill;
			this.pnTop.Location = new Point(293, 3);
			this.pnTop.Name = "pnTop";
			this.pnTop.Size = new Size(74, 19);
			this.pnTop.TabIndex = 2;
			// 
			// _pnSalariesDeclares
			// 
			this._pnSalariesDeclares.BackColor = Color.Transparent;
			this._pnSalariesDeclares.BorderColor = Color.Transparent;
			this._pnSalariesDeclares.Controls.Add(this._pnTitreSalariesDeclares);
			this._pnSalariesDeclares.Dock = DockStyle.Fill;
			this._pnSalariesDeclares.Location = new Point(373, 3);
			this._pnSalariesDeclares.Name = "_pnSalariesDeclares";
			this._pnSalariesDeclares.Size = new Size(285, 19);
			this._pnSalariesDeclares.TabIndex = 3;
			// 
			// _pnTitreSalariesDeclares
			// 
			this._pnTitreSalariesDeclares.Controls.Add(this._lbSalariesDeclares);
			this._pnTitreSalariesDeclares.Dock = DockStyle.Fill;
			this._pnTitreSalariesDeclares.Location = new Point(0, 0);
			this._pnTitreSalariesDeclares.Name = "_pnTitreSalariesDeclares";
			this._pnTitreSalariesDeclares.Size = new Size(285, 19);
			this._pnTitreSalariesDeclares.TabIndex = 5;
			// 
			// _lbSalariesDeclares
			// 
			this._lbSalariesDeclares.AutoSize = true;
			this._lbSalariesDeclares.CustomStyle = PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
			this._lbSalariesDeclares.Dock = DockStyle.Fill;
			this._lbSalariesDeclares.Font = new Font("Tahoma", 9F);
			this._lbSalariesDeclares.ForeColor = Color.FromArgb(77, 77, 77);
			this._lbSalariesDeclares.Location = new Point(0, 0);
			this._lbSalariesDeclares.Name = "_lbSalariesDeclares";
			this._lbSalariesDeclares.Size = new Size(112, 14);
			this._lbSalariesDeclares.TabIndex = 0;
			this._lbSalariesDeclares.Text = "Honoraires déclarés";
			// 
			// _pnSalariesNonDeclares
			// 
			this._pnSalariesNonDeclares.BackColor = Color.Transparent;
			this._pnSalariesNonDeclares.BorderColor = Color.Transparent;
			this._pnSalariesNonDeclares.Controls.Add(this._pnTitreSalariesNonDeclares);
			this._pnSalariesNonDeclares.Dock = DockStyle.Fill;
			this._pnSalariesNonDeclares.Location = new Point(3, 3);
			this._pnSalariesNonDeclares.Name = "_pnSalariesNonDeclares";
			this._pnSalariesNonDeclares.Size = new Size(284, 19);
			this._pnSalariesNonDeclares.TabIndex = 4;
			// 
			// _pnTitreSalariesNonDeclares
			// 
			this._pnTitreSalariesNonDeclares.Controls.Add(this._lbTitreSalariesNonDeclares);
			this._pnTitreSalariesNonDeclares.Dock = DockStyle.Fill;
			this._pnTitreSalariesNonDeclares.Location = new Point(0, 0);
			this._pnTitreSalariesNonDeclares.Name = "_pnTitreSalariesNonDeclares";
			this._pnTitreSalariesNonDeclares.Size = new Size(284, 19);
			this._pnTitreSalariesNonDeclares.TabIndex = 0;
			// 
			// _lbTitreSalariesNonDeclares
			// 
			this._lbTitreSalariesNonDeclares.AutoSize = true;
			this._lbTitreSalariesNonDeclares.CustomStyle = PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
			this._lbTitreSalariesNonDeclares.Dock = DockStyle.Fill;
			this._lbTitreSalariesNonDeclares.Font = new Font("Tahoma", 9F);
			this._lbTitreSalariesNonDeclares.ForeColor = Color.FromArgb(77, 77, 77);
			this._lbTitreSalariesNonDeclares.Location = new Point(0, 0);
			this._lbTitreSalariesNonDeclares.Name = "_lbTitreSalariesNonDeclares";
			this._lbTitreSalariesNonDeclares.Size = new Size(137, 14);
			this._lbTitreSalariesNonDeclares.TabIndex = 1;
			this._lbTitreSalariesNonDeclares.Text = "Honoraires non déclarés";
			// 
			// FicheDADSU_SelectionHonoraires
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(684, 492);
			this.MinimumSize = new Size(600, 400);
			this.Name = "FicheDADSU_SelectionHonoraires";
			this.SaveFormSize = true;
			this.ShowInTaskbar = false;
			this.Text = "Sélection...";
			this.Titre = "Sélection des honoraires à déclarer";
			this.PnFicheContainer.ResumeLayout(false);
			((ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			this._tableLayoutPanel.ResumeLayout(false);
			this._pnBoutons.ResumeLayout(false);
			this._pnListeHonorairesInclus.ResumeLayout(false);
			((ISupportInitialize)(this._listeHonorairesInclus)).EndInit();
			((ISupportInitialize)(this._lkHonorairesInclus)).EndInit();
			this.paiePanelNew1.ResumeLayout(false);
			this._pnListeHonorairesExclus.ResumeLayout(false);
			((ISupportInitialize)(this._listeHonorairesExclus)).EndInit();
			((ISupportInitialize)(this._lkHonorairesExclus)).EndInit();
			this._pnSalariesDeclares.ResumeLayout(false);
			this._pnTitreSalariesDeclares.ResumeLayout(false);
			this._pnTitreSalariesDeclares.PerformLayout();
			this._pnSalariesNonDeclares.ResumeLayout(false);
			this._pnTitreSalariesNonDeclares.ResumeLayout(false);
			this._pnTitreSalariesNonDeclares.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion créés par le Concepteur Windows Form
	}
}
