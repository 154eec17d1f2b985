/*
 * Lets the user choose which fee records (honoraires) the stored DSN declares, using two grids
 * bound to binding objects: excluded on the left, included on the right. Both lists come from one
 * query over the form's date range. A single inclusion test, backed by a lazily built cache of
 * selection records, sorts each fee into exactly one grid. The buttons and drag-and-drop both open
 * the form's transaction, set the Declare value on each chosen fee's selection record, and then
 * rebuild both grids. Committing the transaction raises SelectionModifiee.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	internal class FicheDSN_SelectionHonoraires : PaieFicheFromListe
	{
		/// <summary>
		/// Stored DSN whose beneficiary groups hold the selection records; new records are linked
		/// to it by InstanceId.
		/// </summary>
		private readonly IDSNAncetre _dsnStockee;
		/// <summary>
		/// Start and end of the period; they bound the fee query and the date test for Auto
		/// selections.
		/// </summary>
		private UbiDate _dateDebut;
		private UbiDate _dateFin;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnTitreSalariesNonDeclares;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbTitreSalariesNonDeclares;
		private AlteTra.Desktop.Forms.Tools.PaieGrille _listeHonorairesExclus;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnTitreSalariesDeclares;
		private AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew _lbSalariesDeclares;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew pnTop;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnBoutons;
		private AlteTra.Desktop.Forms.Tools.PaieButton _btExclureHonoraire;
		private AlteTra.Desktop.Forms.Tools.PaieButton _btInclureHonoraire;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSalariesDeclares;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnSalariesNonDeclares;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnListeHonorairesExclus;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew paiePanelNew1;
		private AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew _pnListeHonorairesInclus;
		private AlteTra.Desktop.Forms.Tools.PaieGrille _listeHonorairesInclus;
		private Valdera.Winforms.Binding.UbiBindingSource _lkHonorairesExclus;
		private Valdera.Winforms.Binding.UbiBindingSource _lkHonorairesInclus;

		/// <summary>
		/// Becomes true only when SpecificCommitTransaction runs, so the caller can tell whether
		/// the selection was saved.
		/// </summary>
		internal Boolean SelectionModifiee { get; private set; }

		// Winforms designer mode
		private FicheDSN_SelectionHonoraires() : this(null, null, null, null)
		{
		}

		public FicheDSN_SelectionHonoraires
		(
			DSNPaie  dsnPaie,
			UbiDate  dateDebut,
			UbiDate  dateFin,
			PaieForm owner
			) : base(owner)
		{
			// In the designer all arguments are null, so the method stops after building the
			// controls and the data fields stay unset.
			InitializeComponent();

			if (dsnPaie == null) return;

			_dsnStockee = dsnPaie.DSNStockee;
			_dateDebut  = dateDebut;
			_dateFin    = dateFin;

			this.Width  = CstDesign.InnerFormWidth;
			this.Height = CstDesign.InnerFormHeight;

			// The source is typed as the ancestor binding object but is given a monthly instance
			// wrapping the stored DSN.
			BindingSource.DataSourceType = typeof (DSNAncetreBindingObject);
			DSNAncetreBindingObject dsnAncetreBo = new DSNMensuelleBindingObject();
			dsnAncetreBo.SetBusinessObject(_dsnStockee);
			BindingSource.DataSource = dsnAncetreBo;

			// Types and columns are set on both grids before any data is loaded into them.
			_initialiseListeHonorairesExclus();
			_initialiseListeHonorairesInclus();
			_loadHonoraires();
		}

		private void _initialiseListeHonorairesExclus()
		{
			_lkHonorairesExclus.DataSourceType = typeof (HonoraireDADSUBindingObject);
			_addColumnsHonoraire(_listeHonorairesExclus);
		}

		private void _initialiseListeHonorairesInclus()
		{
			_lkHonorairesInclus.DataSourceType = typeof (HonoraireDADSUBindingObject);
			_addColumnsHonoraire(_listeHonorairesInclus);
		}

		private void _addColumnsHonoraire(PaieGrille grid)
		{
			// Adds a checkbox column so rows can be checked; _getSelectedItems reads these checked
			// rows first.
			grid.AddSelectorColumn();
			grid.Actions     = PaieGrille.PaieAction.Filtre;
			grid.CustomStyle = PaieGrille.PaieStyle.None;

			grid.ColumnAdd("CodeEtablissement",     "Code établissement",             null, true);
			grid.ColumnAdd("NicEtablissement",      "Nic établissement",              null, true);
			grid.ColumnAdd("LabelEtablissement",    "Raison sociale établissement",   null, true);
			grid.ColumnAdd("CodeBeneficiaire",      "Code bénéficiaire",              null, true);
			grid.ColumnAdd("LabelBeneficiaire",     "Bénéficiaire",                   null, true);
			grid.ColumnAdd("Date",                  "Date",                           null, true);
		}

		private UbiList<IDSNSelectionHonoraire> _selectionHonoraires { get; set; } = null;

		/// <summary>
		/// Finds the selection record for a fee by matching its IdHonoraireDADSU with the fee's
		/// InstanceId, or returns null if there is none.
		/// </summary>
		private IDSNSelectionHonoraire GetDSNSelectionHonoraires(IHonoraireDADSU honoraireDadsu)
		{
			// The cache is built once, on first lookup, from the selections stored on the
			// beneficiary groups. A selection created later in _declareHonoraire is added to it
			// there, so later lookups for that honoraire find it.
			if (_selectionHonoraires == null)
			{
				_selectionHonoraires = new UbiList<IDSNSelectionHonoraire>();
				foreach (IDSNGroupeBeneficiaire bene in _dsnStockee.DSNGroupeBeneficiaires)
					_selectionHonoraires.AddIfNewFromCollection(bene.DSNSelectionHonoraires);
			}

			// ToList copies the cache before each search, so every lookup scans all cached
			// records.
			return _selectionHonoraires.ToList().Find(selHonoraire => selHonoraire.IdHonoraireDADSU == honoraireDadsu.InstanceId);
		}

		/// <summary>
		/// Decides which grid a fee belongs to. With no record, or Jamais or Non, it is excluded.
		/// Inclus always includes it. Auto includes it only when its date is between _dateDebut and
		/// _dateFin; for example, an Auto fee dated inside the period goes to the right grid.
		/// </summary>
		private Boolean _honoraireDadsuEstInclus(IHonoraireDADSU honoraireDadsu)
		{
			IDSNSelectionHonoraire declarationDsnHonoraire = GetDSNSelectionHonoraires(honoraireDadsu);
			if (declarationDsnHonoraire == null) return false;

			if (declarationDsnHonoraire.Declare == DeclareEnum.Jamais) return false;

			if (declarationDsnHonoraire.Declare == DeclareEnum.Non) return false;

			// Inclus
			if (declarationDsnHonoraire.Declare == DeclareEnum.Inclus) return true;

			return declarationDsnHonoraire.Declare == DeclareEnum.Auto && honoraireDadsu.Date.IsBetween(_dateDebut, _dateFin);
		}

		/// <summary>
		/// Builds one grid's rows. Both grids use the same inclusion test, so each fee returned by
		/// the query appears in only one list.
		/// </summary>
		private UbiDataBindingLinkProperty<HonoraireDADSUBindingObject> _getHonoraires(Boolean buildHonorairesInclus)
		{
			var bindingObjects = new UbiDataBindingLinkProperty<HonoraireDADSUBindingObject>();

			// The query runs again on every call, so a reload runs it twice, once for each grid.
			foreach (IHonoraireDADSU honoraireDadsu in PaieQueriesHelper.GetHonoraires(_dateDebut, _dateFin, CurrentPaieMainManager, true))
			{
				var honoraireDADSUBindingObject = new HonoraireDADSUBindingObject();
				honoraireDADSUBindingObject.SetBusinessObject(honoraireDadsu);

				Boolean honoraireDsnInclue = _honoraireDadsuEstInclus(honoraireDadsu);
				if (buildHonorairesInclus   && honoraireDsnInclue)  bindingObjects.Add(honoraireDADSUBindingObject);
				if (!buildHonorairesInclus  && !honoraireDsnInclue) bindingObjects.Add(honoraireDADSUBindingObject);
			}

			return bindingObjects;
		}

		private void _loadHonoraires()
		{
			// Replacing both data sources at once after each change lets moved fees leave one grid
			// and appear in the other.
			_lkHonorairesInclus.DataSource = _getHonoraires(true);
			_lkHonorairesExclus.DataSource = _getHonoraires(false);
		}

		/// <summary>
		/// Returns the checked record rows of the grid. Only when none are checked, and
		/// selectedItems is true, does it fall back to the highlighted rows.
		/// </summary>
		private List<HonoraireDADSUBindingObject> _getSelectedItems(PaieGrille grid, Boolean checkedItems, Boolean selectedItems)
		{
			var toReturn = new List<HonoraireDADSUBindingObject>();

			if (checkedItems)
				foreach (GridEXRow gridRow in grid.GetCheckedRows())
				{
					// Skips checked rows that are not records, such as group rows.
					if (gridRow.RowType != RowType.Record) continue;
					if (gridRow.DataRow is HonoraireDADSUBindingObject dataItem) toReturn.Add(dataItem);
				}

			if (toReturn.Count == 0 & selectedItems)
				foreach (GridEXSelectedItem gridItem in grid.SelectedItems)
				{
					GridEXRow gridRow = gridItem.GetRow();
					if (gridRow == null) continue;
					if (gridRow.DataRow is HonoraireDADSUBindingObject dataItem) toReturn.Add(dataItem);
				}

			return toReturn;
		}

		private void _btInclureHonoraire_Click(object sender, EventArgs e)
		{
			// Takes the chosen fees from the left grid and marks them Inclus.
			var    selectedItems = _getSelectedItems(_listeHonorairesExclus, true, true);
			_declareHonoraires(selectedItems, DeclareEnum.Inclus);
		}

		private void _btExclureHonoraire_Click(object sender, EventArgs e)
		{
			var selectedItems = _getSelectedItems(_listeHonorairesInclus, true, true);
			// Marks the fees as Non rather than Jamais. Both exclude, but the user's choice is
			// stored as an explicit Non.
			_declareHonoraires(selectedItems, DeclareEnum.Non);
		}

		private void _declareHonoraires(List<HonoraireDADSUBindingObject> listeHonoraires, DeclareEnum declare)
		{
			if (listeHonoraires == null) return;
			if (listeHonoraires.Count <= 0) return;
			// No record changes unless the form's transaction opens; if it does not open, the
			// grids stay as they were.
			if (!OuvreTransaction()) return;

			foreach (HonoraireDADSUBindingObject honoraire in listeHonoraires)
				_declareHonoraire(honoraire, declare);

			// Rebuilds the grids so the changed Declare values decide where each fee now appears.
			_loadHonoraires();
		}

		private void _declareHonoraire(HonoraireDADSUBindingObject honoraireDADSUBindingObject, DeclareEnum declare)
		{
			IHonoraireDADSU honoraireDADSU = honoraireDADSUBindingObject.HonoraireDADSUInstance;

			if (honoraireDADSU == null) return;

			// This lookup also builds the cache, so _selectionHonoraires is non-null when a new
			// record is added below.
			IDSNSelectionHonoraire dsnSelectionHonoraires = GetDSNSelectionHonoraires(honoraireDADSU);
			if (dsnSelectionHonoraires == null)
			{
				// A fee with no record gets a new one linked to the stored DSN and the fee. It
				// goes into the cache so the reload after the loop sees it.
				dsnSelectionHonoraires                      = CurrentPaieMainManager.DeclarationDSNManager.CreateDSNSelectionHonoraire();
				dsnSelectionHonoraires.IdDSN                = _dsnStockee.InstanceId;
				dsnSelectionHonoraires.IdHonoraireDADSU     = honoraireDADSU.InstanceId;
				_selectionHonoraires.Add(dsnSelectionHonoraires);
			}

			if (dsnSelectionHonoraires != null) dsnSelectionHonoraires.Declare = declare;
		}

		private void _listeHonorairesExclus_DragDrop(object sender, DragEventArgs e)
		{
			// Fees dropped on the left grid are marked Non; drags that carry no fee list are
			// ignored.
			if (!(e.Data.GetData(typeof (List<HonoraireDADSUBindingObject>)) is List<HonoraireDADSUBindingObject> honoraires)) return;
			_declareHonoraires(honoraires, DeclareEnum.Non);
		}

		private void _listeHonorairesExclus_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = _determineDragDropEffects(sender as PaieGrille, e);
		}

		private void _listeHonorairesExclus_MouseMove(object sender, MouseEventArgs e)
		{
			_prepareDragDrop(_listeHonorairesExclus, e);
		}

		private void _listeHonorairesInclus_DragDrop(object sender, DragEventArgs e)
		{
			if (!(e.Data.GetData(typeof (List<HonoraireDADSUBindingObject>)) is List<HonoraireDADSUBindingObject> honoraires)) return;
			// Fees dropped on the right grid are marked Inclus.
			_declareHonoraires(honoraires, DeclareEnum.Inclus);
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
			if (grid == null) return;
			// Dragging starts only with the left button held, and only when at least one fee is
			// checked or selected.
			if (e.Button != MouseButtons.Left) return;

			List<HonoraireDADSUBindingObject> selectedItems = _getSelectedItems(grid, true, true);
			if (selectedItems is {Count: > 0}) grid.DoDragDrop(selectedItems, DragDropEffects.Move);
		}

		/// <summary>
		/// Allows Move and Scroll unless the first dragged fee is already a row of the target grid.
		/// This blocks dropping a list back onto the grid it came from.
		/// </summary>
		private DragDropEffects _determineDragDropEffects(PaieGrille grid, DragEventArgs e)
		{
			if (grid == null) return DragDropEffects.None;

			DragDropEffects   toReturn = DragDropEffects.None;
			List<HonoraireDADSUBindingObject> honoraires = e.Data.GetData(typeof (List<HonoraireDADSUBindingObject>)) as List<HonoraireDADSUBindingObject>;

			if (honoraires != null)
			{
				toReturn = DragDropEffects.Move | DragDropEffects.Scroll;

				// Only the first dragged item is checked, because every item in one drag comes
				// from one grid.
				HonoraireDADSUBindingObject honoraire = honoraires[0];
				foreach (GridEXRow row in grid.GetRows())
					if (row.DataRow as HonoraireDADSUBindingObject == honoraire)
					{
						toReturn = DragDropEffects.None;
						break;
					}
			}
			
			return toReturn;
		}

		// Gestion de la sauvegarde du formulaire
		protected override Boolean SpecificCommitTransaction()
		{
			// Called when the form's transaction is committed; returning true lets the commit go
			// ahead.
			SelectionModifiee = true;

			return true;
		}

		protected override void Dispose(Boolean disposing)
		{
			// The container owns both binding sources, because they were built with it, so they
			// are disposed here as well.
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a three-column table of 50%, 80 px and 50% widths. Row 0 is a 25 px title row.
		/// Row 1 holds the excluded grid, the button panel and the included grid.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheDSN_SelectionHonoraires));
			Janus.Windows.GridEX.GridEXLayout _listeHonorairesInclus_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout _listeHonorairesExclus_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			_pnBoutons = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_btExclureHonoraire = new AlteTra.Desktop.Forms.Tools.PaieButton();
			_btInclureHonoraire = new AlteTra.Desktop.Forms.Tools.PaieButton();
			_pnListeHonorairesInclus = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_listeHonorairesInclus = new AlteTra.Desktop.Forms.Tools.PaieGrille();
			_lkHonorairesInclus = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			paiePanelNew1 = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_pnListeHonorairesExclus = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_listeHonorairesExclus = new AlteTra.Desktop.Forms.Tools.PaieGrille();
			_lkHonorairesExclus = new Valdera.Winforms.Binding.UbiBindingSource(this.components);
			pnTop = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_pnSalariesDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_pnTitreSalariesDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbSalariesDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			_pnSalariesNonDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_pnTitreSalariesNonDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
			_lbTitreSalariesNonDeclares = new AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			_tableLayoutPanel.SuspendLayout();
			_pnBoutons.SuspendLayout();
			_pnListeHonorairesInclus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(_listeHonorairesInclus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_lkHonorairesInclus)).BeginInit();
			paiePanelNew1.SuspendLayout();
			_pnListeHonorairesExclus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(_listeHonorairesExclus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_lkHonorairesExclus)).BeginInit();
			_pnSalariesDeclares.SuspendLayout();
			_pnTitreSalariesDeclares.SuspendLayout();
			_pnSalariesNonDeclares.SuspendLayout();
			_pnTitreSalariesNonDeclares.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Controls.Add(_tableLayoutPanel);
			this.PnFicheContainer.Size = new System.Drawing.Size(664, 382);
			// 
			// BtOK
			// 
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
			// 
			// PnContenu
			// 
			this.PnContenu.Size = new System.Drawing.Size(684, 382);
			// 
			// PnActions
			// 
			this.PnActions.Location = new System.Drawing.Point(0, 382);
			this.PnActions.Size = new System.Drawing.Size(684, 50);
			// 
			// _tableLayoutPanel
			// 
			_tableLayoutPanel.ColumnCount = 3;
			_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			_tableLayoutPanel.Controls.Add(_pnBoutons, 1, 1);
			_tableLayoutPanel.Controls.Add(_pnListeHonorairesInclus, 2, 1);
			_tableLayoutPanel.Controls.Add(paiePanelNew1, 0, 1);
			_tableLayoutPanel.Controls.Add(pnTop, 1, 0);
			_tableLayoutPanel.Controls.Add(_pnSalariesDeclares, 2, 0);
			_tableLayoutPanel.Controls.Add(_pnSalariesNonDeclares, 0, 0);
			_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			_tableLayoutPanel.Location = new System.Drawing.Point(1, 1);
			_tableLayoutPanel.Name = "_tableLayoutPanel";
			_tableLayoutPanel.RowCount = 2;
			_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			_tableLayoutPanel.Size = new System.Drawing.Size(661, 379);
			_tableLayoutPanel.TabIndex = 2;
			// 
			// _pnBoutons
			// 
			_pnBoutons.BackColor = System.Drawing.Color.Transparent;
			_pnBoutons.BorderColor = System.Drawing.Color.Transparent;
			_pnBoutons.Controls.Add(_btExclureHonoraire);
			_pnBoutons.Controls.Add(_btInclureHonoraire);
			_pnBoutons.Dock = System.Windows.Forms.DockStyle.Fill;
			_pnBoutons.Location = new System.Drawing.Point(293, 28);
			_pnBoutons.Name = "_pnBoutons";
			_pnBoutons.Size = new System.Drawing.Size(74, 348);
			_pnBoutons.TabIndex = 7;
			// 
			// _btExclureHonoraire
			// 
			_btExclureHonoraire.ActionBindingSource = BindingSource;
			_btExclureHonoraire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			_btExclureHonoraire.Location = new System.Drawing.Point(3, 165);
			_btExclureHonoraire.Name = "_btExclureHonoraire";
			_btExclureHonoraire.Size = new System.Drawing.Size(68, 23);
			_btExclureHonoraire.TabIndex = 5;
			_btExclureHonoraire.Text = "<- Enlever";
			_btExclureHonoraire.Click += new System.EventHandler(_btExclureHonoraire_Click);
			// 
			// _btInclureHonoraire
			// 
			_btInclureHonoraire.ActionBindingSource = BindingSource;
			_btInclureHonoraire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			_btInclureHonoraire.Location = new System.Drawing.Point(3, 136);
			_btInclureHonoraire.Name = "_btInclureHonoraire";
			_btInclureHonoraire.Size = new System.Drawing.Size(68, 23);
			_btInclureHonoraire.TabIndex = 3;
			_btInclureHonoraire.Text = "Ajouter ->";
			_btInclureHonoraire.Click += new System.EventHandler(_btInclureHonoraire_Click);
			// 
			// _pnListeHonorairesInclus
			// 
			_pnListeHonorairesInclus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			_pnListeHonorairesInclus.Controls.Add(_listeHonorairesInclus);
			_pnListeHonorairesInclus.Dock = System.Windows.Forms.DockStyle.Fill;
			_pnListeHonorairesInclus.Location = new System.Drawing.Point(373, 28);
			_pnListeHonorairesInclus.Name = "_pnListeHonorairesInclus";
			_pnListeHonorairesInclus.Size = new System.Drawing.Size(285, 348);
			_pnListeHonorairesInclus.TabIndex = 6;
			// 
			// _listeHonorairesInclus
			// 
			_listeHonorairesInclus.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
			_listeHonorairesInclus.AllowDrop = true;
			_listeHonorairesInclus.AutoFit = true;
			_listeHonorairesInclus.BuiltInTextsData = resources.GetString("_listeHonorairesInclus.BuiltInTextsData");
			_listeHonorairesInclus.CellToolTip = Janus.Windows.GridEX.CellToolTip.Selection;
			_listeHonorairesInclus.ColumnAutoResize = true;
			_listeHonorairesInclus.DataSource = _lkHonorairesInclus;
			_listeHonorairesInclus_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			_listeHonorairesInclus.DesignTimeLayout = _listeHonorairesInclus_DesignTimeLayout;
			_listeHonorairesInclus.Dock = System.Windows.Forms.DockStyle.Fill;
			_listeHonorairesInclus.Location = new System.Drawing.Point(0, 0);
			_listeHonorairesInclus.Name = "_listeHonorairesInclus";
			_listeHonorairesInclus.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			_listeHonorairesInclus.Size = new System.Drawing.Size(283, 346);
			_listeHonorairesInclus.TabIndex = 9;
			_listeHonorairesInclus.DragOver += new System.Windows.Forms.DragEventHandler(_listeHonorairesInclus_DragOver);
			_listeHonorairesInclus.MouseMove += new System.Windows.Forms.MouseEventHandler(_listeHonorairesInclus_MouseMove);
			_listeHonorairesInclus.DragDrop += new System.Windows.Forms.DragEventHandler(_listeHonorairesInclus_DragDrop);
			// 
			// _lkHonorairesInclus
			// 
			_lkHonorairesInclus.AllowNew = true;
			_lkHonorairesInclus.DataSourceType = null;
			_lkHonorairesInclus.ParentContainer = this;
			// 
			// paiePanelNew1
			// 
			paiePanelNew1.Controls.Add(_pnListeHonorairesExclus);
			paiePanelNew1.Dock = System.Windows.Forms.DockStyle.Fill;
			paiePanelNew1.Location = new System.Drawing.Point(3, 28);
			paiePanelNew1.Name = "paiePanelNew1";
			paiePanelNew1.Size = new System.Drawing.Size(284, 348);
			paiePanelNew1.TabIndex = 7;
			// 
			// _pnListeHonorairesExclus
			// 
			_pnListeHonorairesExclus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			_pnListeHonorairesExclus.Controls.Add(_listeHonorairesExclus);
			_pnListeHonorairesExclus.Dock = System.Windows.Forms.DockStyle.Fill;
			_pnListeHonorairesExclus.Location = new System.Drawing.Point(0, 0);
			_pnListeHonorairesExclus.Name = "_pnListeHonorairesExclus";
			_pnListeHonorairesExclus.Size = new System.Drawing.Size(284, 348);
			_pnListeHonorairesExclus.TabIndex = 1;
			// 
			// _listeHonorairesExclus
			// 
			_listeHonorairesExclus.Actions = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieAction.Aucune;
			_listeHonorairesExclus.AllowDrop = true;
			_listeHonorairesExclus.AutoFit = true;
			_listeHonorairesExclus.BuiltInTextsData = resources.GetString("_listeHonorairesExclus.BuiltInTextsData");
			_listeHonorairesExclus.CellToolTip = Janus.Windows.GridEX.CellToolTip.Selection;
			_listeHonorairesExclus.ColumnAutoResize = true;
			_listeHonorairesExclus.DataSource = _lkHonorairesExclus;
			_listeHonorairesExclus_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			_listeHonorairesExclus.DesignTimeLayout = _listeHonorairesExclus_DesignTimeLayout;
			_listeHonorairesExclus.Dock = System.Windows.Forms.DockStyle.Fill;
			_listeHonorairesExclus.Location = new System.Drawing.Point(0, 0);
			_listeHonorairesExclus.Name = "_listeHonorairesExclus";
			_listeHonorairesExclus.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			_listeHonorairesExclus.Size = new System.Drawing.Size(282, 346);
			_listeHonorairesExclus.TabIndex = 6;
			_listeHonorairesExclus.DragOver += new System.Windows.Forms.DragEventHandler(_listeHonorairesExclus_DragOver);
			_listeHonorairesExclus.MouseMove += new System.Windows.Forms.MouseEventHandler(_listeHonorairesExclus_MouseMove);
			_listeHonorairesExclus.DragDrop += new System.Windows.Forms.DragEventHandler(_listeHonorairesExclus_DragDrop);
			// 
			// _lkHonorairesExclus
			// 
			_lkHonorairesExclus.AllowNew = true;
			_lkHonorairesExclus.DataSourceType = null;
			_lkHonorairesExclus.ParentContainer = this;
			// 
			// pnTop
			// 
			pnTop.BackColor = System.Drawing.Color.Transparent;
			pnTop.BorderColor = System.Drawing.Color.Transparent;
			pnTop.Dock = System.Windows.Forms.DockStyle.Fill;
			pnTop.Location = new System.Drawing.Point(293, 3);
			pnTop.Name = "pnTop";
			pnTop.Size = new System.Drawing.Size(74, 19);
			pnTop.TabIndex = 2;
			// 
			// _pnSalariesDeclares
			// 
			_pnSalariesDeclares.BackColor = System.Drawing.Color.Transparent;
			_pnSalariesDeclares.BorderColor = System.Drawing.Color.Transparent;
			_pnSalariesDeclares.Controls.Add(_pnTitreSalariesDeclares);
			_pnSalariesDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
			_pnSalariesDeclares.Location = new System.Drawing.Point(373, 3);
			_pnSalariesDeclares.Name = "_pnSalariesDeclares";
			_pnSalariesDeclares.Size = new System.Drawing.Size(285, 19);
			_pnSalariesDeclares.TabIndex = 3;
			// 
			// _pnTitreSalariesDeclares
			// 
			_pnTitreSalariesDeclares.Controls.Add(_lbSalariesDeclares);
			_pnTitreSalariesDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
			_pnTitreSalariesDeclares.Location = new System.Drawing.Point(0, 0);
			_pnTitreSalariesDeclares.Name = "_pnTitreSalariesDeclares";
			_pnTitreSalariesDeclares.Size = new System.Drawing.Size(285, 19);
			_pnTitreSalariesDeclares.TabIndex = 5;
			// 
			// _lbSalariesDeclares
			// 
			_lbSalariesDeclares.AutoSize = true;
			_lbSalariesDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
			_lbSalariesDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
			_lbSalariesDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
			_lbSalariesDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbSalariesDeclares.Location = new System.Drawing.Point(0, 0);
			_lbSalariesDeclares.Name = "_lbSalariesDeclares";
			_lbSalariesDeclares.Size = new System.Drawing.Size(112, 14);
			_lbSalariesDeclares.TabIndex = 0;
			_lbSalariesDeclares.Text = "Honoraires déclarés";
			// 
			// _pnSalariesNonDeclares
			// 
			_pnSalariesNonDeclares.BackColor = System.Drawing.Color.Transparent;
			_pnSalariesNonDeclares.BorderColor = System.Drawing.Color.Transparent;
			_pnSalariesNonDeclares.Controls.Add(_pnTitreSalariesNonDeclares);
			_pnSalariesNonDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
			_pnSalariesNonDeclares.Location = new System.Drawing.Point(3, 3);
			_pnSalariesNonDeclares.Name = "_pnSalariesNonDeclares";
			_pnSalariesNonDeclares.Size = new System.Drawing.Size(284, 19);
			_pnSalariesNonDeclares.TabIndex = 4;
			// 
			// _pnTitreSalariesNonDeclares
			// 
			_pnTitreSalariesNonDeclares.Controls.Add(_lbTitreSalariesNonDeclares);
			_pnTitreSalariesNonDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
			_pnTitreSalariesNonDeclares.Location = new System.Drawing.Point(0, 0);
			_pnTitreSalariesNonDeclares.Name = "_pnTitreSalariesNonDeclares";
			_pnTitreSalariesNonDeclares.Size = new System.Drawing.Size(284, 19);
			_pnTitreSalariesNonDeclares.TabIndex = 0;
			// 
			// _lbTitreSalariesNonDeclares
			// 
			_lbTitreSalariesNonDeclares.AutoSize = true;
			_lbTitreSalariesNonDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
			_lbTitreSalariesNonDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
			_lbTitreSalariesNonDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
			_lbTitreSalariesNonDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			_lbTitreSalariesNonDeclares.Location = new System.Drawing.Point(0, 0);
			_lbTitreSalariesNonDeclares.Name = "_lbTitreSalariesNonDeclares";
			_lbTitreSalariesNonDeclares.Size = new System.Drawing.Size(137, 14);
			_lbTitreSalariesNonDeclares.TabIndex = 1;
			_lbTitreSalariesNonDeclares.Text = "Honoraires non déclarés";
			// 
			// FicheDSN_SelectionHonoraires
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 492);
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "FicheDSN_SelectionHonoraires";
			this.SaveFormSize = true;
			this.ShowInTaskbar = false;
			this.Text = "Sélection...";
			this.Titre = "Sélection des honoraires à déclarer";
			this.PnFicheContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			_tableLayoutPanel.ResumeLayout(false);
			_pnBoutons.ResumeLayout(false);
			_pnListeHonorairesInclus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(_listeHonorairesInclus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_lkHonorairesInclus)).EndInit();
			paiePanelNew1.ResumeLayout(false);
			_pnListeHonorairesExclus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(_listeHonorairesExclus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_lkHonorairesExclus)).EndInit();
			_pnSalariesDeclares.ResumeLayout(false);
			_pnTitreSalariesDeclares.ResumeLayout(false);
			_pnTitreSalariesDeclares.PerformLayout();
			_pnSalariesNonDeclares.ResumeLayout(false);
			_pnTitreSalariesNonDeclares.ResumeLayout(false);
			_pnTitreSalariesNonDeclares.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
