/*
 * Lets the user choose which employees a DADS-U declaration covers. When the declaration is split
 * into fractions, it also sets which fraction each employee belongs to. The constructor settles on
 * the main fraction and builds two lists of DTOs over the same employees: one is a snapshot and
 * the other a working copy. It then fills a left grid of unassigned employees and a tab for each
 * fraction on the right. Buttons, context menus, keys, the Fraction combo and drag and drop only
 * change AffectedDADSU on the working DTOs and then refill the affected grids. Nothing is written
 * to the declaration records until SpecificCommitTransaction compares the two lists and sets
 * Declare flags on the changed employees' fraction records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Common.Layouts;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using Valdera.Kernel.Collections;
using System.Linq;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;
using AlteTra.Model;
using System.Data;
using AlteTra.Orchestra.Model;
using System.Data.SqlClient;
using AlteTra.Desktop.Properties;
using AlteTra.Report.BindingObjects;


namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	internal class FicheDADSU_SelectionSalariesV2 : PaieFicheFromListe
	{
		/// <summary>
		/// Snapshot of each employee's assignment as loaded. Nothing here edits these DTOs, so it
		/// stays the reference that _saveAffectationsChanges compares against.
		/// </summary>
		List<SalarieDADSUDTO> _originalSalariesList = new List<SalarieDADSUDTO>();
		/// <summary>
		/// Working copy changed by every include and exclude action. A DTO with a null
		/// AffectedDADSU appears in the excluded grid; otherwise it appears in its fraction's tab.
		/// </summary>
		List<SalarieDADSUDTO> _resultSalariesList = new List<SalarieDADSUDTO>();

		/// <summary>
		/// Contient les fractions de la DADS-U autres que la fraction principale
		/// </summary>
		internal UbiList<IDADSU> DadsuAutresFractions { get; } = new UbiList<IDADSU>();

		/// <summary>
		/// DADSU que contient principalement cette fiche (Fraction initiale).
		/// </summary>
		internal DADSUPaie MainDADSUPaie { get; private set; }

		/// <summary>
		/// DADSU que contient principalement cette fiche.
		/// </summary>
		internal IDADSU MainDADSU { get; private set; } 

		/// <summary>
		/// Null when the form is opened by id. In that case MainDADSUPaie stays null unless
		/// _initMainDADSU has to open the first fraction.
		/// </summary>
		private readonly DADSUPaie _dadsuPaie;
		
		/// <summary>
		/// DADSU fraction sélectionnée
		/// </summary>
		private readonly IDADSU _selectedDadsu;

		/// <summary>
		/// Running fraction count, seeded from MainDADSU.NombreFractions. Adding or removing a
		/// fraction changes it first, then copies it onto the fractions. It also decides whether
		/// tab titles show a fraction number or a declared-employee count.
		/// </summary>
		private int _nbFractions;

		/// <summary>
		/// Passed to SaisieDADSUHelper.OuvreDADSU when the first fraction has to be opened.
		/// </summary>
		private readonly Blocage _blocage;

		private IContainer components;
		private PaieGrille _gridListExcludedEmployees;
		private PaieTabControl _tabControl;
		private TabPage _tabPageMainDADSU;
		private ContextMenuStrip _contextMenuExcludedGrid;
		private PaieButton _btAddFraction;
		private PaieButton _btRemoveFraction;
		private ToolStripMenuItem _TSMIincludeEmployee;
		private ContextMenuStrip _contextMenuTabControl;
		private ToolStripMenuItem _TSMIremoveFraction;
		private ToolStripMenuItem _TSMIaddFraction;
		private PaiePanelNew _panelExcludedGrid;
		private TableLayoutPanel _layoutPanel;
		private System.Windows.Forms.Panel _pnBoutons;
		private PaieButton _btExclureSalaries;
		private PaieButton _btInclureSalaries;
		private System.Windows.Forms.Panel _pnTitreSalariesDeclares;
		private System.Windows.Forms.Panel _pnTitreSalariesNonDeclares;
		private PaieLabelNew _lbTitreSalariesNonDeclares;
		private PaieLabelNew _lbSalariesDeclares;
		private PaieGrille _gridAllDadsu;
		private PaiePanel _panelAllDadsu;
		private ContextMenuStrip _contextMenuTabGrids;
		private ToolStripMenuItem _TSMItemExcludeTabGrids;
		private ToolStripMenuItem _TSMIIncludeEmployeeFract1TabGrids;

		/// <summary>
		/// Construction utilisée pour ReflectionHelper.CreateConcreteInstance
		/// </summary>
		FicheDADSU_SelectionSalariesV2()
			: this(null, null, null, null)
		{
		}
		
		public FicheDADSU_SelectionSalariesV2(Guid idDadsu, PaieForm owner, Blocage blocage)
			: this(null, idDadsu, owner, blocage)
		{
		}

		public FicheDADSU_SelectionSalariesV2(DADSUPaie dadsuPaie, PaieForm owner, Blocage blocage)
			: this(dadsuPaie, null, owner, blocage)
		{
		}
		
		FicheDADSU_SelectionSalariesV2(DADSUPaie dadsuPaie, Guid? idDadsu, PaieForm owner, Blocage blocage)
			: base(owner)
		{
			// Controls must exist before anything below touches grids or menus.
			InitializeComponent();
			_blocage = blocage;
			
			// The parameterless constructor passes two nulls and stops here, which leaves a bare
			// form with no declaration for reflection-based creation.
			if (dadsuPaie == null && idDadsu == null)
				return;
			
			_dadsuPaie = dadsuPaie;
			if (_dadsuPaie == null)
				_selectedDadsu = CurrentPaieMainManager.DeclarationDADSUManager.GetDADSUByPK(idDadsu.Value);
			else
				_selectedDadsu = dadsuPaie.DADSUStockee;

			// The Fraction column of the main grid gets a combo editor listing every fraction, and
			// reading its value moves the employee at once. Both hooks are registered before
			// _gridAllDadsu.Load runs.
			_gridAllDadsu.AddGetControlForCustomEditList("Fraction", _getFieldRowEdit);
			_gridAllDadsu.AddGetValueFromCustomEditList("Fraction", _getValueFromFieldRowEdit);



			Width = CstDesign.InnerFormWidth;
			Height = CstDesign.InnerFormHeight;
			// Order matters: _initMainDADSU sets MainDADSU and fills both employee lists, and
			// _fillInTabPages reads them to build the tabs and fill the grids.
			_initMainDADSU();
			_fillInTabPages();
			_gridAllDadsu.Load();

			_initAddDelFractionButtonsCmd();

            // Fraction tabs only add the status and DSN exclusion columns for an initialised
            // declaration. For consistency, the same two columns are hidden here on the excluded
            // grid otherwise.
            if (MainDADSU.Initialisee)
                return;

            _gridListExcludedEmployees.RootTable.Columns["StatutDadsu"].Visible = false;
            _gridListExcludedEmployees.RootTable.Columns["MotifExclusionDsn"].Visible = false;
		}

		/// <summary>
		/// Loads the employees the declaration can cover. The query is limited to MainDADSU's
		/// establishment when it has one; otherwise null is passed as the establishment list.
		/// </summary>
		List<ISalarie> _salariesPresents()
		{
			var selectedEtablissement = new List<Guid>();
			if (MainDADSU.IdEtablissement.HasValue)
			{
				selectedEtablissement.Add(MainDADSU.IdEtablissement.Value);
				return CurrentPaieMainManager.DeclarationDADSUManager.GetSalariesDADSUFraction(selectedEtablissement, 0, MainDADSU);
			}

			return CurrentPaieMainManager.DeclarationDADSUManager.GetSalariesDADSUFraction(null, 0, MainDADSU);
		}
		
		/// <summary>
		/// Wraps each employee in two separate DTOs, so edits to the working copy leave the
		/// snapshot unchanged. Both lists keep the same order and the same IdSalarie values, which
		/// the commit relies on to pair them.
		/// </summary>
		void _initAllEmployeesList()
		{
			var listeSalaries = _salariesPresents();

			foreach (ISalarie salarie in listeSalaries)
			{
				ISalarieDADSU salarieDadsu = salarie.SalarieDADSU;
				_originalSalariesList.Add(new SalarieDADSUDTO(this, salarieDadsu));
				_resultSalariesList.Add(new SalarieDADSUDTO(this, salarieDadsu));
			}
		}

		/// <summary>
		/// Makes MainDADSU the first fraction of a split declaration, even when the user opened
		/// another fraction, and binds the form to it.
		/// </summary>
		void _initMainDADSU()
		{
			MainDADSU = _selectedDadsu;
			MainDADSUPaie = _dadsuPaie;
			if (_selectedDadsu.NombreFractions > 1)
			{
				// DADSU fractionnée, on ouvre la DADSU principale pour l'afficher
				IDADSU mainSelectedDadsu = _selectedDadsu;
				// Only runs when the opened fraction is not already the first one. The first
				// fraction is then opened through the helper to get its DADSUPaie; if no manager
				// comes back, MainDADSUPaie keeps the value passed in, which may be null.
				if ((_selectedDadsu.DADSUPremiereFraction != null) && (MainDADSU.InstanceId != _selectedDadsu.DADSUPremiereFraction.InstanceId))
				{
					mainSelectedDadsu = _selectedDadsu.DADSUPremiereFraction;
					MainDADSU = mainSelectedDadsu;
					// Open MainDADSU 
					IDADSU dadsu = null;
					DADSUPaieManager dadsuManager = null;
					SaisieDADSUHelper.OuvreDADSU(this, CurrentPaieMainManager, ref dadsu, ref dadsuManager, MainDADSU.InstanceId, false, false, false, _blocage);
					if (dadsuManager != null)
						MainDADSUPaie = dadsuManager.Dadsu;
				}
			}

			// Must run after MainDADSU is final, because the employee query is keyed on it.
			_initAllEmployeesList();

			_nbFractions = MainDADSU.NombreFractions;

			// DataBinding de l'objet DADSU principal
			BindingSource.DataSourceType = typeof (DADSUBindingObject);
			// The binding object wraps MainDADSU, so controls bound to BindingSource show the main
			// fraction rather than the one the user opened.
			var dadsuBindingObject = new DADSUBindingObject();
			dadsuBindingObject.SetBusinessObject(MainDADSU);
			BindingSource.DataSource = dadsuBindingObject;
		}

		/// <summary>
		/// Builds the fraction tabs. With one fraction, the fixed "Tous" tab stands for the
		/// declaration itself. With several, "Tous" stays as an overview and every fraction gets
		/// its own tab after it, starting with the first, so tab index 1 is the first fraction.
		/// </summary>
		void _fillInTabPages()
		{
			TabPage dadsTabPage = null;
			if (_selectedDadsu.NombreFractions == 1)
			{
				// DADSU principale
				_tabPageMainDADSU.Tag = MainDADSU;
				// Unsplit declaration: the excluded grid's menu entry adds employees straight to
				// the declaration.
				_TSMIincludeEmployee.Text = "Ajouter le salarié";
				_TSMIincludeEmployee.Tag = _selectedDadsu;
			}
			else if (_selectedDadsu.NombreFractions > 1)
			{
				// Split declaration: the same entry is relabelled and targets the first fraction.
				_TSMIincludeEmployee.Tag = MainDADSU; // DADSU principale
				_TSMIincludeEmployee.Text = "Fraction 1";
				// Fraction principale
				dadsTabPage = _addNewTabFraction(MainDADSU);

				// On ajoute toutes les fractions dans la liste des autres fractions
				foreach (IDADSU fraction in MainDADSU.DADSUAutresFractions)
				{
					DadsuAutresFractions.Add(fraction);
				}
				// Sorting by Description fixes the order in which the tabs and the per-fraction
				// menu entries are created.
				DadsuAutresFractions.SetSortCriteria("Description");

				// Ajout des tabPages
				foreach (IDADSU fraction in DadsuAutresFractions)
				{
					TabPage tabPage = _addNewTabFraction(fraction);

					_addContextualMenuTabGrid(fraction, true);
					_addContextualMenuTabGrid(fraction, false);

					// The opened fraction's tab becomes the active one; if the user opened the
					// first fraction, the tab assigned above stays active.
					if (fraction.InstanceId == _selectedDadsu.InstanceId)
						dadsTabPage = tabPage;
				}
			}

			if (dadsTabPage != null)
				_tabControl.SelectedTab = dadsTabPage;

			_fillInExcludedEmployeesGrid();
			_fillInMainGrid();
		}

		/// <summary>
		/// Lists the working DTOs with no fraction. A fresh list is assigned each time so the grid
		/// rebinds to current data.
		/// </summary>
		void _fillInExcludedEmployeesGrid()
		{
			var excludedEmployeesList = new List<SalarieDADSUDTO>();
			foreach (var salDadsu in _resultSalariesList)
				if (salDadsu.AffectedDADSU == null)
					excludedEmployeesList.Add(salDadsu);
			_gridListExcludedEmployees.DataSource = excludedEmployeesList;
			_gridListExcludedEmployees.Refetch();
		}

		/// <summary>
		/// Fills the "Tous" grid. When MainDADSU is a later fraction (NumeroFraction above 1), only
		/// its own employees are listed; otherwise every assigned employee from any fraction is.
		/// Example: three employees on fraction 1, fraction 2 and none, with MainDADSU numbered 1,
		/// give two rows.
		/// </summary>
		void _fillInMainGrid()
		{
			var mainEmployeesList = new List<SalarieDADSUDTO>();
			foreach (var salDadsu in _resultSalariesList)
				if (MainDADSU.NumeroFraction > 1) // seuls les salarié affecté à cette fraction sont autorisé à apparaitre dans cet onglet.
				{
					if (salDadsu.AffectedDADSU != null && salDadsu.AffectedDADSU == MainDADSU)
						mainEmployeesList.Add(salDadsu);
				}
				else if (salDadsu.AffectedDADSU != null)
					mainEmployeesList.Add(salDadsu);

			// The Fraction column is only shown when there are other fractions to choose from.
			_gridAllDadsu.RootTable.Columns["Fraction"].Visible = DadsuAutresFractions.Count > 0;
			_gridAllDadsu.DataSource = mainEmployeesList;
			_gridAllDadsu.Refetch();
		}

		/// <summary>
		/// Returns the fraction's record for this employee, creating it when missing, so callers
		/// can always set Declare on the result.
		/// </summary>
		IDADSUSalarie _getDADSUSalarie(IDADSU dadsu, ISalarieDADSU salarieDadsu)
		{
			var dadsuSalarie = dadsu.GetFromDADSUSalaries(salarieDadsu.InstanceId);
			if (dadsuSalarie == null)
				dadsuSalarie = dadsu.AddSalariesDADSU(salarieDadsu);
			return dadsuSalarie;
		}

		/// <summary>
		/// Pairs each snapshot DTO with the working DTO of the same IdSalarie and writes the
		/// difference as Declare flags. An employee removed from all fractions gets Non on the old
		/// fraction's record. A newly added employee gets Oui on the target, and the first
		/// fraction's record becomes Supprimer when the target points to one. A moved employee gets
		/// Supprimer (if the old fraction was fraction 1) or Non on the old record, and Oui on the
		/// new one. Unchanged employees are left alone.
		/// </summary>
		void _saveAffectationsChanges()
		{
			foreach (SalarieDADSUDTO origSalarie in _originalSalariesList)
			{
				var salarie2Search = origSalarie;
				SalarieDADSUDTO resultSalarie = _resultSalariesList.Find(salarie => salarie.IdSalarie == salarie2Search.IdSalarie);
				if (resultSalarie != null)
				{
					if (resultSalarie.AffectedDADSU == null && origSalarie.AffectedDADSU != null)
					{
						// Any written change flags SelectionModifiee.
						SelectionModifiee = true;
						IDADSU dadsu = origSalarie.AffectedDADSU;
						ISalarieDADSU salarieDadsu = origSalarie.SalarieDADSUInstance;

						var origSalarieDADSU = _getDADSUSalarie(dadsu, salarieDadsu);
						// Salarié exclu de la DADSU
						origSalarieDADSU.Declare = DeclareEnum.Non;
					}
					else if (resultSalarie.AffectedDADSU != null && origSalarie.AffectedDADSU == null)
					{
						SelectionModifiee = true;
						IDADSU dadsu = resultSalarie.AffectedDADSU;
						ISalarieDADSU salarieDadsu = origSalarie.SalarieDADSUInstance;
						// On passe le salarié en déclaré
						var origSalarieDADSU = _getDADSUSalarie(dadsu, salarieDadsu);
						origSalarieDADSU.Declare = DeclareEnum.Oui;
						if (dadsu.DADSUPremiereFraction != null)
						{
							// On supprime le salarié non déclaré de la fraction 1, car pas utile pour un salarié non déclaré
							// (Cas où le salarié a bougé d'une fraction à l'autre, puis il a été sorti).
							IDADSUSalarie origSalarieFraction1 = _getDADSUSalarie(dadsu.DADSUPremiereFraction, salarieDadsu);
							origSalarieFraction1.Declare = DeclareEnum.Supprimer;
						}
					}
					else if (resultSalarie.AffectedDADSU != origSalarie.AffectedDADSU)
					{
						// Fraction modifiée
						SelectionModifiee = true;
						IDADSU dadsuToPassInNonDeclare = origSalarie.AffectedDADSU;
						ISalarieDADSU salarie = resultSalarie.SalarieDADSUInstance;
						// On passe la (nouvelle ?) fraction dans non déclaré
						var origSalarieDADSU = _getDADSUSalarie(dadsuToPassInNonDeclare, salarie);
						// On supprime le salarié non déclaré de la fraction 1, car pas utile pour un salarié non déclaré
						// On le passe en NON pour les fractions différente de la 1
						origSalarieDADSU.Declare = dadsuToPassInNonDeclare.NumeroFraction == 1 ?  DeclareEnum.Supprimer :DeclareEnum.Non;

						IDADSU dadsuToAffect = resultSalarie.AffectedDADSU;
						// On passe l'autre (nouvelle ?) fraction dans déclaré
						origSalarieDADSU = _getDADSUSalarie(dadsuToAffect, salarie);
						origSalarieDADSU.Declare = DeclareEnum.Oui;
					}
				}
			}
		}

		// event handler du bouton "Valider" de la fenêtre
		void FicheDADSU_SelectionSalariesV2_SaveButtonClicked(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Commit hook: working assignments become Declare flags only here. It always returns true.
		/// </summary>
		protected override bool SpecificCommitTransaction()
		{
			_saveAffectationsChanges();
			return true;
		}

		#region Gestion des flags d'affectation -----------------

		/// <summary>
		/// Three-state reading of an employee's Declare flag for a fraction. In fraction 1, a
		/// missing record or the enum's default value counts as declared, like Oui. Elsewhere only
		/// Oui gives true and Non gives false. Anything else gives null; for example, Supprimer in
		/// fraction 2.
		/// </summary>
		internal bool? IsEmployeeDADSUDeclared(IDADSUSalarie dadsuSalarie, IDADSU dadsu)
		{
			if (dadsu.NumeroFraction == 1 &&
				(dadsuSalarie == null || dadsuSalarie.Declare == default(DeclareEnum) || dadsuSalarie.Declare == DeclareEnum.Oui))
				return true;

			if (dadsuSalarie != null && dadsuSalarie.Declare == DeclareEnum.Oui)
				return true;

			if (dadsuSalarie != null && dadsuSalarie.Declare == DeclareEnum.Non)
				return false;

			return null;
		}

		#endregion ----------------

		#region Gestion des listes de salariés déclarés ou non

		/// <summary>
		/// Set by _saveAffectationsChanges as soon as one employee's assignment differs. It stays
		/// false when the commit finds nothing to write.
		/// </summary>
		internal bool SelectionModifiee { get; private set; }

		/// <summary>
		/// Assigns every given DTO to dadsuTarget, in memory only. The target and each fraction the
		/// DTOs came from are collected once each, so both the receiving and the losing tabs are
		/// refilled and retitled. A null or empty list does nothing, not even OuvreTransaction.
		/// </summary>
		void _includeEmployeesTMPList(IDADSU dadsuTarget, List<SalarieDADSUDTO> listEmployeesToInclude)
		{
			if (listEmployeesToInclude != null && listEmployeesToInclude.Count > 0)
			{
				OuvreTransaction();

				// Récupère la liste des dadsu dont on devra rafraichir le contenu.
				var dadsusChanged = new List<IDADSU>();
				dadsusChanged.Add(dadsuTarget);

				foreach (SalarieDADSUDTO salarie in listEmployeesToInclude)
				{
					if (salarie.AffectedDADSU !=null)
					{
						if (!dadsusChanged.Contains(salarie.AffectedDADSU))
							dadsusChanged.Add(salarie.AffectedDADSU);
					}
					salarie.AffectedDADSU = dadsuTarget;
				}

				// Rafraichit les datasource des listes de salariés.
				_refreshDadsuDATAGrids(dadsusChanged);
			}
		}

		/// <summary>
		/// Sends DTOs back to the excluded grid by clearing AffectedDADSU. DTOs that are already
		/// unassigned are skipped and add no fraction to refresh; a null or empty list does
		/// nothing.
		/// </summary>
		void _excludeEmployeesTMPList(List<SalarieDADSUDTO> listEmployeesToExclude)
		{
			if (listEmployeesToExclude != null && listEmployeesToExclude.Count > 0)
			{
				OuvreTransaction();

				// Récupère la liste des dadsu dont on devra rafraichir le contenu.
				var originalDadsus = new List<IDADSU>();

				foreach (SalarieDADSUDTO salarie in listEmployeesToExclude)
				{
					if (salarie.AffectedDADSU != null)
					{
						if (!originalDadsus.Contains(salarie.AffectedDADSU))
							originalDadsus.Add(salarie.AffectedDADSU);
						salarie.AffectedDADSU = null;
					}
				}

				// Rafraichit les datasource des listes de salariés.
				_refreshDadsuDATAGrids(originalDadsus);
			}
		}

		void _refreshDadsuDATAGrids(IDADSU dadsu)
		{
			var dadsus = new List<IDADSU>();
			dadsus.Add(dadsu);
			_refreshDadsuDATAGrids(dadsus);
		}

		/// <summary>
		/// Refills the grid and title of each listed fraction, skipping null entries and fractions
		/// that have no tab.
		/// </summary>
		void _refreshDadsuDATAGrids(List<IDADSU> dadsus)
		{
			foreach (IDADSU dadsu in dadsus)
			{
				if (dadsu != null)
				{
					PaieGrille grid = _getGrid(dadsu);
					if (grid != null)
					{
						int count = _refreshFractionDADSUGrid(dadsu, grid);
						_setTabPageText(_getParentTabPage(grid), dadsu, count);
					}
				}
			}

			// Gestion de l'onglet visible si celui-ci n'est pas dans la liste à rafraichir
			PaieGrille currentGrid = _getCurrentPaieGrid();
			// The visible tab is also refilled when it is not in the list and is not the excluded
			// grid. _setTabPageText ignores a null fraction, which is what the untagged "Tous" tab
			// of a split declaration yields.
			IDADSU currentDadsu = _getCurrentSelectedDADSUTab();
			if (_gridListExcludedEmployees != currentGrid &&
				!dadsus.Contains(currentDadsu))
			{
				int count = _refreshFractionDADSUGrid(currentDadsu, currentGrid);
				_setTabPageText(_getParentTabPage(currentGrid), currentDadsu, count);
			}
			// The excluded grid and the "Tous" grid are rebuilt on every refresh, whatever the
			// list held.
			_fillInExcludedEmployeesGrid();
			if (MainDADSU.NombreFractions > 0)
				_fillInMainGrid();
		}

		/// <summary>
		/// Binds a new list of the working DTOs assigned to dadsu, matched by reference, and
		/// returns the row count for the tab title.
		/// </summary>
		int _refreshFractionDADSUGrid(IDADSU dadsu, PaieGrille employeesGrid)
		{
			//def de la datasource
			UbiList<SalarieDADSUDTO> dtoList = new UbiList<SalarieDADSUDTO>();
			foreach (SalarieDADSUDTO employee in _resultSalariesList)
			{
				if (employee.AffectedDADSU != null && employee.AffectedDADSU == dadsu)
				{
					dtoList.Add(employee);
				}
			}
			employeesGrid.DataSource = dtoList;
			employeesGrid.Refetch();
			return dtoList.Count;
		}

		// ** DragDrop **
		PaieCBEnum _getFieldRowEdit(string keyColumn, object dataRow)
		{
			// Builds the editor for the Fraction cell: a drop-down list with MainDADSU first, then
			// the other fractions in list order. The row's current fraction is preselected by
			// reference. Each call creates a new control and font.
			SalarieDADSUDTO salarieDto = dataRow as SalarieDADSUDTO;

			var dropDownFont = new Font("Tahoma", 8);
			var fieldControl = new PaieCBEnum();
			fieldControl.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			fieldControl.DropListFont = dropDownFont;
			fieldControl.Font = dropDownFont;

			// Construction de la liste des dadsu dans la liste de fraction.
			List<DadsuDTO> dadsuSource = new List<DadsuDTO>();
			dadsuSource.Add(new DadsuDTO(MainDADSU));
			foreach (IDADSU dadsu in DadsuAutresFractions)
			{
				dadsuSource.Add(new DadsuDTO(dadsu));
			}
			fieldControl.DataSource = dadsuSource;
			fieldControl.DisplayMember = "Description";

			if (salarieDto != null && salarieDto.AffectedDADSU != null)
			{
				foreach (DadsuDTO dadsuDTO in dadsuSource)
				{
					if (dadsuDTO.DADSU == salarieDto.AffectedDADSU)
					{
						fieldControl.SelectedValue = dadsuDTO;
						break;
					}
				}
			}

			return fieldControl;
		}

		object _getValueFromFieldRowEdit(string keyColumn, object dataRow, Control control)
		{
			// Choosing a fraction moves the row's employee immediately through
			// _includeEmployeesTMPList, so the grids refresh before the cell edit returns. A
			// control of another type, or a selection that is not a DadsuDTO, returns null and
			// changes nothing.
			SalarieDADSUDTO salarieDto = dataRow as SalarieDADSUDTO;
			PaieCBEnum cb = control as PaieCBEnum;
			if (cb == null)
			{
				return null;
			}

			if (cb.SelectedValue != null && cb.SelectedValue is DadsuDTO)
			{
				List<SalarieDADSUDTO> selectedSalaries = new List<SalarieDADSUDTO>();
				selectedSalaries.Add(salarieDto);
				_includeEmployeesTMPList(((DadsuDTO)cb.SelectedValue).DADSU, selectedSalaries);
				return cb.SelectedValue;
			}
			return null;
		}

		/// <summary>
		/// Récupère la liste des salariés cochés, ou, à défaut, éléments sélectionnés dans la grid.
		/// </summary>
		/// <param name="grid"></param>
		/// <param name="checkedItems"></param>
		/// <param name="selectedItems"></param>
		/// <returns></returns>
		List<SalarieDADSUDTO> _getSelectedItems(PaieGrille grid, bool checkedItems, bool selectedItems)
		{
			// Checked rows take priority. Selected rows are used only when nothing is checked and
			// selectedItems is true. Example: two checked rows and five highlighted rows give just
			// the two checked employees. Rows whose data is not a SalarieDADSUDTO are skipped.
			List<SalarieDADSUDTO> selectedSalaries = new List<SalarieDADSUDTO>();
			if (checkedItems)
			{
				// Cas des éléments cochés
				foreach (GridEXRow gridRow in grid.GetCheckedRows())
				{
					if (gridRow.RowType == RowType.Record)
					{
						SalarieDADSUDTO item = gridRow.DataRow as SalarieDADSUDTO;
						if (item != null)
						{
							selectedSalaries.Add(item);
						}
					}
				}
			}

			if ((selectedSalaries.Count == 0) && selectedItems)
			{
				// Cas des éléments sélectionnés
				foreach (GridEXSelectedItem selectedItem in grid.SelectedItems)
				{
					GridEXRow gridRow = selectedItem.GetRow();
					if (gridRow != null)
					{
						SalarieDADSUDTO item = gridRow.DataRow as SalarieDADSUDTO;
						if (item != null)
						{
							selectedSalaries.Add(item);
						}
					}
				}
			}

			return selectedSalaries;
		}

		void _gridExcludedEmployees_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+A checks every row rather than selecting them, so the checked-first rule in
			// _getSelectedItems picks them all up.
			if (e.Control && e.KeyCode == Keys.A)
			{
				_gridListExcludedEmployees.CheckAllRecords();
			}
		}

		void _gridAllDadsu_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete (key value 46) sends the checked, or else selected, employees of the current
			// grid back to the excluded list.
			if (e.KeyValue == 46 /*'46' Suppr*/)
			{
				_excludeEmployeesTMPList(_getSelectedItems(_getCurrentPaieGrid(), true, true));
			}
			else if (e.Control && e.KeyCode == Keys.A)
			{
				_gridAllDadsu.CheckAllRecords();
			}
		}
		void _btInclureSalaries_Click(object sender, EventArgs e)
		{
			// The "Tous" tab of a split declaration has no Tag, so employees added from it go to
			// MainDADSU.
			IDADSU dadsu = _getCurrentSelectedDADSUTab();
			if (dadsu == null)
				dadsu = MainDADSU;

			_includeEmployeesTMPList(dadsu, _getSelectedItems(_gridListExcludedEmployees, true, true));
		}

		void _btExclureSalaries_Click(object sender, EventArgs e)
		{
			// Removes the current tab's checked or selected employees from their fractions.
			_excludeEmployeesTMPList(_getSelectedItems(_getCurrentPaieGrid(), true, true));
		}

		void _TSMIincludeEmployeesInMainFraction_Click(object sender, EventArgs e)
		{
			// The target is the Tag set by _fillInTabPages: the single declaration, or MainDADSU
			// acting as fraction 1.
			_includeEmployeesTMPList((IDADSU)_TSMIincludeEmployee.Tag, _getSelectedItems(_gridListExcludedEmployees, true, true));
		}

		void _TSMIincludeEmployeesIntoFractionX_Click(object sender, EventArgs e)
		{
			// Each per-fraction entry carries its fraction in Tag, as set by
			// _addContextualMenuTabGrid.
			ToolStripMenuItem sourceMenuItem = sender as ToolStripMenuItem;
			_includeEmployeesTMPList((IDADSU)sourceMenuItem.Tag, _getSelectedItems(_gridListExcludedEmployees, true, true));
		}

		/// <summary>
		/// Removes the fraction's entries from both context menus, matched by Tag reference. In the
		/// excluded-grid menu the last match wins, because the loop does not stop early; in the tab
		/// grids' menu the first match is removed.
		/// </summary>
		void _removeContextualMenuItem(IDADSU dadsuFraction)
		{
			ToolStripMenuItem itemToRemove = null;
			foreach (ToolStripItem item in _contextMenuExcludedGrid.Items)
			{
				// The excluded grid's menu is searched here. The matching entry in
				// _contextMenuTabGrids is removed below.
				if (item is ToolStripMenuItem && item.Tag != null && item.Tag == dadsuFraction)
				{
					itemToRemove = (ToolStripMenuItem)item;
				}
			}

			ToolStripItem tabGridItem = _contextMenuTabGrids.Items.Cast<ToolStripItem>().FirstOrDefault(menuItem => menuItem.Tag != null && menuItem.Tag == dadsuFraction);
			if (tabGridItem != null)
				_contextMenuTabGrids.Items.Remove(tabGridItem);

			if (itemToRemove == null)
			{
				return;
			}

			_contextMenuExcludedGrid.Items.Remove(itemToRemove);
		}

		void _addContextualMenuTabGrid(IDADSU dadsuFraction, bool excludedMenuContext)
		{
			// Creates a "Fraction N" entry tagged with the fraction. With excludedMenuContext true
			// it goes on the excluded grid's menu and moves employees out of that grid. With false
			// it goes on the tab grids' menu and moves employees out of the current tab. Each
			// fraction is given one of each.
			ToolStripMenuItem menuItem = new ToolStripMenuItem();
			menuItem.Name = dadsuFraction.Description;
			menuItem.Text = string.Format("Fraction {0}", dadsuFraction.NumeroFraction);
			menuItem.Tag = dadsuFraction;
			if (excludedMenuContext)
			{
				menuItem.Click += _TSMIincludeEmployeesIntoFractionX_Click;
				_contextMenuExcludedGrid.Items.Add(menuItem);
			}
			else
			{
				menuItem.Click += _TSMIincludeEmployeesTabsIntoFractionX_Click;
				_contextMenuTabGrids.Items.Add(menuItem);
			}
		}

		void _contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			// Every entry is enabled only while at least one employee is checked or selected in
			// the excluded grid.
			foreach (Object menuitem in _contextMenuExcludedGrid.Items)
			{
				ToolStripMenuItem item = menuitem as ToolStripMenuItem;
				if (item != null)
				{
					item.Enabled = (_getSelectedItems(_gridListExcludedEmployees, true, true).Count > 0);
				}
			}
		}

		void _TSMIIncludeEmployeeFract1TabGrids_Click(object sender, EventArgs e)
		{
			// Moves the current tab's checked or selected employees into MainDADSU, the first
			// fraction.
			_includeEmployeesTMPList(MainDADSU, _getSelectedItems(_getCurrentPaieGrid(), true, true));
		}

		void _TSMIincludeEmployeesTabsIntoFractionX_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem sourceMenuItem = sender as ToolStripMenuItem;
			_includeEmployeesTMPList((IDADSU)sourceMenuItem.Tag, _getSelectedItems(_getCurrentPaieGrid(), true, true));
		}

		void _TSMItemExcludeTabGrids_Click(object sender, EventArgs e)
		{
			_excludeEmployeesTMPList(_getSelectedItems(_getCurrentPaieGrid(), true, true));
		}

		void _contextMenuTabGrids_Opening(object sender, CancelEventArgs e)
		{
			// Entries are re-evaluated each time the menu opens, because their state depends on
			// the current tab, row and selection.
			_refreshContextMenuTabs();
		}

		void _refreshContextMenuTabs()
		{
			foreach (Object obj in _contextMenuTabGrids.Items)
			{
				ToolStripMenuItem menuItem = obj as ToolStripMenuItem;
				if (menuItem != null)
					_refreshContextMenuTabs(menuItem);
			}
		}

		void _refreshContextMenuTabs(ToolStripMenuItem menuItem)
		{
			// With no current row, every entry is disabled. Exclude needs a selection. The
			// fraction 1 entry is hidden for an unsplit declaration and disabled with no
			// selection. It is enabled for several employees, and for one only when that employee
			// is assigned somewhere other than MainDADSU. Other fraction entries are enabled for
			// several employees, and for one only when it is not already in that fraction. The
			// single-employee checks read the current row, not the selection.
			var grid = _getCurrentPaieGrid();
			if (grid.CurrentRow == null || grid.CurrentRow.DataRow == null)
			{
				menuItem.Enabled = false;
				return;
			}
			SalarieDADSUDTO dataRow = (SalarieDADSUDTO)grid.CurrentRow.DataRow;
			IDADSU fractionForMenuItem = (IDADSU)menuItem.Tag;
			var currentFraction = _getCurrentSelectedDADSUTab();

			// 1 - Cas du menu "exclure" pris en premier
			if (menuItem == _TSMItemExcludeTabGrids)
			{
				menuItem.Enabled = grid.SelectedItems.Count > 0;
				return;
			}
			// 2 - Cas du menu "... exclure Fraction 1" pris en second
			if (menuItem == _TSMIIncludeEmployeeFract1TabGrids)
			{
				// DADSU non fractionnée >> vu que monter le salarié dans la fraction 1 c'est le sortir, on cache ce menu
				if (MainDADSU.NombreFractions == 1)
					menuItem.Visible = false;
				// Pas de sélection >> Grisé
				if (grid.SelectedItems.Count == 0)
				{
					menuItem.Enabled = false;
					return;
				}
				// Sélection de plusieurs salariés >> Peu importe ses fraction on actionne le menu
				if (grid.SelectedItems.Count > 1)
				{
					menuItem.Enabled = true;
					return;
				}
				// Sélection d' 1 salarié
				menuItem.Enabled = dataRow.AffectedDADSU != null && dataRow.AffectedDADSU != MainDADSU;
				return;
			}
			// 3 - Cas des menus sur les autres fractions pris en dernier
			// >> Active le menu pour une fraction que si le ou les salariés en select ne sont pas déjà dans cette fraction
			if (grid.SelectedItems.Count > 1)
			{
				menuItem.Enabled = true;
				return;
			}
			menuItem.Enabled = fractionForMenuItem != dataRow.AffectedDADSU;
		}

		void _gridListExcludedEmployees_DragDrop(object sender, DragEventArgs e)
		{
			// Excluded ==> Gauche
			var dtos = e.Data.GetData(typeof(List<SalarieDADSUDTO>)) as List<SalarieDADSUDTO>;
			_excludeEmployeesTMPList(dtos);

		}

		void _gridListExcludedEmployees_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = _determineDragDropEffects(sender as PaieGrille, e);
		}

		void _gridListExcludedEmployees_MouseMove(object sender, MouseEventArgs e)
		{
			// Moving the mouse with the left button down starts a drag of the checked or selected
			// employees.
			_prepareDragDrop(_gridListExcludedEmployees, e);
		}

		void _gridMainDadsu_DragDrop(object sender, DragEventArgs e)
		{
			// Doit >> Dadsu Principale
			var dtos = e.Data.GetData(typeof(List<SalarieDADSUDTO>)) as List<SalarieDADSUDTO>;
			_includeEmployeesTMPList(MainDADSU, dtos);
		}

		void _gridMainDadsu_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = _determineDragDropEffects(sender as PaieGrille, e);
		}

		void _gridMainDadsu_MouseMove(object sender, MouseEventArgs e)
		{
			_prepareDragDrop(_gridAllDadsu, e);
		}

		DragDropEffects _determineDragDropEffects(PaieGrille grid, DragEventArgs e)
		{
			// Refuses the drop when the first dragged employee already has a row in the target
			// grid, which stops a drag from landing back on its own grid. Only the first DTO is
			// compared. _prepareDragDrop only starts a drag with at least one DTO, so dtos[0]
			// exists for drags from this form.
			if (grid == null)
				return DragDropEffects.None;

			DragDropEffects effect = DragDropEffects.None;

			var dtos = e.Data.GetData(typeof(List<SalarieDADSUDTO>)) as List<SalarieDADSUDTO>;
			if (dtos != null)
			{
				effect = DragDropEffects.Move | DragDropEffects.Scroll;

				SalarieDADSUDTO firstSalarieInDtos = dtos[0];
				foreach (GridEXRow currentRow in grid.GetRows())
				{
					if (currentRow.DataRow as SalarieDADSUDTO == firstSalarieInDtos)
					{
						effect = DragDropEffects.None;
						break;
					}
				}
			}

			return effect;
		}

		void _prepareDragDrop(PaieGrille grid, MouseEventArgs e)
		{
			// The DTO list itself is the drag data that the drop handlers read back as
			// List<SalarieDADSUDTO>.
			if (grid != null && e.Button == MouseButtons.Left)
			{
				List<SalarieDADSUDTO> dtos = _getSelectedItems(grid, true, true);
				if (dtos != null && dtos.Count > 0)
				{
					grid.DoDragDrop(dtos, DragDropEffects.Move);
				}
			}
		}
		// ** DragDrop ** Fin

		#endregion ---------------------------------

		#region Gestion des onglets

		#region Ajout, suppression d'une fraction -----------------

		void _createNewFractionInstance()
		{
			// Mise à jour des données
			using (new UbiTransactionScope(CurrentPaieMainManager))
			{
				// Creates fraction N+1 inside the transaction scope. It copies the period, order
				// number, establishment, type, message and filing reason from MainDADSU and links
				// back to it through IdDADSUPremiereFraction. Example: with two fractions, the new
				// one gets NumeroFraction 3 and NombreFractions 3. Existing tabs are set to 3 by
				// _refreshNbFractAndTabPagesText before the new tab is added.
				_nbFractions++;
				// Création de la fraction
				IDADSU fractionDadsu = CurrentPaieMainManager.DeclarationDADSUManager.CreateDADSU();
				fractionDadsu.DateDebut = MainDADSU.DateDebut;
				fractionDadsu.DateFin = MainDADSU.DateFin;
				fractionDadsu.NumeroOrdre = MainDADSU.NumeroOrdre;
				fractionDadsu.NumeroFraction = _nbFractions;
				fractionDadsu.NombreFractions = _nbFractions;
				fractionDadsu.IdEtablissement = MainDADSU.IdEtablissement;
				fractionDadsu.TypeDeclaration = MainDADSU.TypeDeclaration;
				fractionDadsu.Message = MainDADSU.Message;
				fractionDadsu.IdDADSUPremiereFraction = MainDADSU.InstanceId;
				fractionDadsu.MotifDepot = MainDADSU.MotifDepot;

				DadsuAutresFractions.Add(fractionDadsu);
				// Nouveau menu
				_addContextualMenuTabGrid(fractionDadsu, true);
				_addContextualMenuTabGrid(fractionDadsu, false);

				// Update du text des tabPages
				_refreshNbFractAndTabPagesText();

				// Ajout nouveau tab
				_addNewTabFraction(fractionDadsu);
			}
		}

		void _refreshNbFractAndTabPagesText()
		{
			// Copies _nbFractions onto every fraction that has a tab and retitles each tab with
			// its current row count; the "Tous" tab is skipped. Every other tab is expected to
			// carry an IDADSU Tag and contain a grid.
			foreach (TabPage tabPage in _tabControl.TabPages)
			{
				if (tabPage != _tabPageMainDADSU)
				{
					IDADSU dadsu = tabPage.Tag as IDADSU;
					dadsu.NombreFractions = _nbFractions;
					var grid = _getGrid(dadsu);

					_setTabPageText(tabPage, dadsu, grid.GetRows().Length);
				}
			}
		}

		PaieGrille _getGrid(IDADSU dadsu)
		{
			// Finds the tab whose Tag is this fraction, by reference, and returns its first grid.
			// Returns null when no tab matches.
			foreach (TabPage tabPage in _tabControl.TabPages)
			{
				if (tabPage.Tag != null && tabPage.Tag == dadsu)
				{
					return _findPaieGrid(tabPage);
				}
			}
			return null;
		}

		TabPage _addNewTabFraction(IDADSU dadsu)
		{
			// Builds a tab for one fraction. Its grid is non-editable and multi-select, with a
			// checkbox selector, code, names, the two status columns (only for an initialised
			// declaration) and the Fraction column, and it shares the tab grids' context menu. The
			// grid is filled and the tab titled before the tab is appended, so creation order is
			// tab order.
			string fractionCode = dadsu.NumeroFraction.ToString();
			var tabPage = new TabPage();
			tabPage.Tag = dadsu;
			tabPage.Name = fractionCode;

			var panel = new PaiePanel();

			var listEmployeesGrid = new PaieGrille();
			listEmployeesGrid.Actions = PaieGrille.PaieAction.Filtre;
			listEmployeesGrid.CustomStyle = PaieGrille.PaieStyle.None;
			listEmployeesGrid.AllowEdit = InheritableBoolean.False;
			listEmployeesGrid.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			listEmployeesGrid.RootTable = new GridEXTable();
			listEmployeesGrid.AddSelectorColumn();
			listEmployeesGrid.ColumnAdd("CodeSalarie", "Code salarié", null, true);
			listEmployeesGrid.ColumnAdd("Nom", "Nom", null, true);
			listEmployeesGrid.ColumnAdd("Prenom", "Prénom", null, true);
			if (MainDADSU.Initialisee)
			{
				listEmployeesGrid.ColumnAdd("StatutDadsu", "Actif", null, true);
				listEmployeesGrid.ColumnAdd("MotifExclusionDsn", "Motif excl. DSN", null, true);
			}
			listEmployeesGrid.ColumnAdd("Fraction", "Fraction", null, true);
			listEmployeesGrid.ContextMenuStrip = _contextMenuTabGrids;

			int count = _refreshFractionDADSUGrid(dadsu, listEmployeesGrid);
			_setTabPageText(tabPage, dadsu, count);

			panel.Controls.Add(listEmployeesGrid);
			listEmployeesGrid.Dock = DockStyle.Fill;

			tabPage.Controls.Add(panel);
			panel.Dock = DockStyle.Fill;
			listEmployeesGrid.Load();
			_tabControl.TabPages.Add(tabPage);
			return tabPage;
		}

		void _setTabPageText(TabPage tabPage, IDADSU dadsu, int nbItems)
		{
			// Examples: fraction 2 with 4 employees gives "Fraction 2 (4)". An unsplit declaration
			// gives "1 Salarié déclaré" for one employee and "3 Salariés déclarés" for three; zero
			// gets no plural.
			if (dadsu == null)
				return;
			string tabText = "Fraction " + dadsu.NumeroFraction.ToString() + string.Format(" ({0})", nbItems);
			// cas particulier des déclarations non fractionnées ==> Affiche "X salariés déclarés".
			if (_nbFractions == 1)
				tabText = string.Format("{0} Salarié{1} déclaré{1}", nbItems, nbItems > 1 ? "s" : "");

			tabPage.Text = tabText;
		}

		void _tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Re-applies the fraction button state on every tab change.
			_initAddDelFractionButtonsCmd();
		}

		#endregion

		void _includedEmployees_CheckedChanged(object sender, EventArgs e)
		{
			// Both handlers only rebuild the "Tous" grid.
			_fillInMainGrid();
		}

		void _excludedEmployees_CheckedChanged(object sender, EventArgs e)
		{
			_fillInMainGrid();
		}

		IDADSU _getCurrentSelectedDADSUTab()
		{
			// Returns the Tag of the visible tab, which is null for the "Tous" tab of a split
			// declaration.
			return (IDADSU)_tabControl.SelectedTab.Tag;
		}

		PaieGrille _getCurrentPaieGrid()
		{
			// The "Tous" tab holds the designer grid; other tabs are searched for the grid built
			// in _addNewTabFraction.
			if (_tabControl.SelectedTab == _tabPageMainDADSU)
				return _gridAllDadsu;
			return _findPaieGrid(_tabControl.SelectedTab);
		}

		TabPage _getParentTabPage(Control grid)
		{
			// Climbs the parent chain until a TabPage is found. It returns null on reaching a Form
			// or a control with no parent.
			if (grid.Parent is TabPage)
				return (TabPage)grid.Parent;

			if (grid.Parent != null && !(grid.Parent is Form))
			{
				Control parent = _getParentTabPage(grid.Parent);
				if (parent != null)
					return (TabPage)parent;
			}

			return null;
		}

		PaieGrille _findPaieGrid(Control parentControl)
		{
			// Depth-first search that returns the first PaieGrille found, or null.
			foreach (Control control in parentControl.Controls)
			{
				PaieGrille gridInstance = control as PaieGrille;
				if (gridInstance != null)
					return gridInstance;
				if (gridInstance == null && control.Controls.Count > 0)
				{
					gridInstance = _findPaieGrid(control);
					if (gridInstance != null)
						return gridInstance;
				}
			}
			return null;
		}

		void _contextMenuStripTab_Opening(object sender, CancelEventArgs e)
		{
			var con = ((ContextMenuStrip)sender).SourceControl;
		}

		void _tabControl_MouseDown(object sender, MouseEventArgs e)
		{
			// A right click enables the remove entry only over a fraction tab that is neither the
			// "Tous" tab nor MainDADSU's tab.
			if (e.Button == MouseButtons.Right)
			{
				var ptVoice = _tabControl.PointToScreen(e.Location);
				var ptTabControl = _tabControl.Parent.PointToScreen(e.Location);
				var childAtPoint1 = _tabControl.GetChildAtPoint(e.Location);
				var childAtPoint2 = _tabControl.GetChildAtPoint(ptVoice);
				var childAtPoint3 = _tabControl.GetChildAtPoint(ptTabControl);

				var tabPage = (childAtPoint2 as TabPage);
				if (tabPage != null)
				{
					IDADSU dadsu = (IDADSU)tabPage.Tag;
					//supprimer fractionnement
					_TSMIremoveFraction.Enabled = tabPage != _tabPageMainDADSU && dadsu != null && dadsu != MainDADSU;
				}
			}
		}

		void _initAddDelFractionButtonsCmd()
		{
			// Hides the add and remove fraction buttons and the add-fraction menu entry. It runs
			// at construction and on every tab change, so they stay hidden.
			_btAddFraction.Visible = false;
			_btRemoveFraction.Visible = false;
			_TSMIaddFraction.Visible = false;
		}

		void _removeFractionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_removeSelectedFraction();
		}

		void _removeFraction_Click(object sender, EventArgs e)
		{
			_removeSelectedFraction();
		}

		void _removeSelectedFraction()
		{
			// Index 0 is the "Tous" tab and index 1 the first fraction, so only later fractions
			// can be removed, and only the one on the visible tab.
			if (_tabControl.SelectedIndex <= 1)
				return;

			var dadsu = _getCurrentSelectedDADSUTab();
			_removeFraction(dadsu);
		}

		void _removeFraction(IDADSU dadsuToRemove)
		{
			// Mise à jour des données
			using (new UbiTransactionScope(CurrentPaieMainManager))
			{
				// Order matters here. The fraction's employees go back to the excluded list first,
				// while its tab still exists to be refreshed. Then its menus, list entry and tab
				// are removed, the count is lowered on MainDADSU, and the remaining tabs are
				// retitled. The tab removed is the selected one, so that fraction's tab must be
				// showing.
				_nbFractions--;
				// Exclusion de la fraction
				var excludedSalaries = new List<SalarieDADSUDTO>();
				foreach (var salarie in _resultSalariesList)
				{
					// The working-list DTOs assigned to this fraction get their AffectedDADSU set to null.
					if (salarie.AffectedDADSU == dadsuToRemove)
						excludedSalaries.Add(salarie);
				}
				_excludeEmployeesTMPList(excludedSalaries);
				// Suppression de l'éventuel menu contextuel de la fraction
				_removeContextualMenuItem(dadsuToRemove);

				DadsuAutresFractions.Remove(dadsuToRemove);
				MainDADSU.NombreFractions = _nbFractions;
				_tabControl.TabPages.Remove(_tabControl.SelectedTab);

				// Update du text des tabPages
				_refreshNbFractAndTabPagesText();
				_fillInMainGrid();
			}
		}

		void _addFractionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_createNewFractionInstance();
		}

		void _addFraction_Click(object sender, EventArgs e)
		{
			_createNewFractionInstance();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. A three-column table (40 percent, 80 pixels, 60 percent) over two rows
		/// (25-pixel titles, then the rest) puts the excluded grid on the left, the include and
		/// exclude buttons in the middle and the fraction tabs on the right. It also wires the
		/// grid, menu and tab events handled above.
		/// </summary>
		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new ComponentResourceManager(typeof(FicheDADSU_SelectionSalariesV2));
			var excludedEmployeesLayout = new GridEXLayout();
			var allDadsuLayout = new GridEXLayout();
			var allDadsuLayoutReference = new JanusLayoutReference("GridEXLayoutData.RootTable.FormatConditions.Condition0.FormatStyle.BackgroundImage");
			_gridListExcludedEmployees = new PaieGrille();
			_contextMenuExcludedGrid = new ContextMenuStrip(components);
			_TSMIincludeEmployee = new ToolStripMenuItem();
			_tabControl = new PaieTabControl();
			_contextMenuTabControl = new ContextMenuStrip(components);
			_TSMIremoveFraction = new ToolStripMenuItem();
			_TSMIaddFraction = new ToolStripMenuItem();
			_tabPageMainDADSU = new TabPage();
			_panelAllDadsu = new PaiePanel();
			_gridAllDadsu = new PaieGrille();
			_contextMenuTabGrids = new ContextMenuStrip(components);
			_TSMItemExcludeTabGrids = new ToolStripMenuItem();
			_TSMIIncludeEmployeeFract1TabGrids = new ToolStripMenuItem();
			_panelExcludedGrid = new PaiePanelNew();
			_btRemoveFraction = new PaieButton();
			_btAddFraction = new PaieButton();
			_layoutPanel = new TableLayoutPanel();
			_pnBoutons = new System.Windows.Forms.Panel();
			_btExclureSalaries = new PaieButton();
			_btInclureSalaries = new PaieButton();
			_pnTitreSalariesDeclares = new System.Windows.Forms.Panel();
			_lbSalariesDeclares = new PaieLabelNew();
			_pnTitreSalariesNonDeclares = new System.Windows.Forms.Panel();
			_lbTitreSalariesNonDeclares = new PaieLabelNew();
			PnFicheContainer.SuspendLayout();
			((ISupportInitialize)BindingSource).BeginInit();
			PnContenu.SuspendLayout();
			PnActions.SuspendLayout();
			((ISupportInitialize)_gridListExcludedEmployees).BeginInit();
			_contextMenuExcludedGrid.SuspendLayout();
			_tabControl.SuspendLayout();
			_contextMenuTabControl.SuspendLayout();
			_tabPageMainDADSU.SuspendLayout();
			_panelAllDadsu.SuspendLayout();
			((ISupportInitialize)_gridAllDadsu).BeginInit();
			_contextMenuTabGrids.SuspendLayout();
			_panelExcludedGrid.SuspendLayout();
			_layoutPanel.SuspendLayout();
			_pnBoutons.SuspendLayout();
			_pnTitreSalariesDeclares.SuspendLayout();
			_pnTitreSalariesNonDeclares.SuspendLayout();
			SuspendLayout();
			// 
			// PnFicheContainer
			// 
			PnFicheContainer.Controls.Add(_btAddFraction);
			PnFicheContainer.Controls.Add(_btRemoveFraction);
			PnFicheContainer.Controls.Add(_layoutPanel);
			PnFicheContainer.Size = new Size(614, 365);
			// 
			// BtOK
			// 
			BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
			// 
			// PnContenu
			// 
			PnContenu.Size = new Size(634, 365);
			// 
			// PnActions
			// 
			PnActions.Location = new Point(0, 365);
			PnActions.Size = new Size(634, 50);
			// 
			// _gridListExcludedEmployees
			// 
			_gridListExcludedEmployees.Actions = PaieGrille.PaieAction.Filtre;
			_gridListExcludedEmployees.AllowDrop = true;
			_gridListExcludedEmployees.AllowEdit = InheritableBoolean.False;
			_gridListExcludedEmployees.AutoFit = true;
			_gridListExcludedEmployees.BuiltInTextsData = resources.GetString("_gridListExcludedEmployees.BuiltInTextsData");
			_gridListExcludedEmployees.CellToolTip = CellToolTip.TruncatedText;
			_gridListExcludedEmployees.ColumnAutoResize = true;
			_gridListExcludedEmployees.ContextMenuStrip = _contextMenuExcludedGrid;
			excludedEmployeesLayout.LayoutString = resources.GetString("_gridListExcludedEmployees_DesignTimeLayout.LayoutString");
			_gridListExcludedEmployees.DesignTimeLayout = excludedEmployeesLayout;
			_gridListExcludedEmployees.Dock = DockStyle.Fill;
			_gridListExcludedEmployees.Location = new Point(0, 0);
			_gridListExcludedEmployees.Name = "_gridListExcludedEmployees";
			_gridListExcludedEmployees.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			_gridListExcludedEmployees.Size = new Size(201, 303);
			_gridListExcludedEmployees.TabIndex = 0;
			_gridListExcludedEmployees.DragOver += _gridListExcludedEmployees_DragOver;
			_gridListExcludedEmployees.KeyDown += _gridExcludedEmployees_KeyDown;
			_gridListExcludedEmployees.MouseMove += _gridListExcludedEmployees_MouseMove;
			_gridListExcludedEmployees.DragDrop += _gridListExcludedEmployees_DragDrop;
			// 
			// _contextMenuExcludedGrid
			// 
			_contextMenuExcludedGrid.Items.AddRange(new ToolStripItem[] { _TSMIincludeEmployee });
			_contextMenuExcludedGrid.Name = "contextMenuStrip1";
			_contextMenuExcludedGrid.Size = new Size(162, 48);
			_contextMenuExcludedGrid.Opening += _contextMenuStrip_Opening;
			// 
			// _TSMIincludeEmployee
			// 
			_TSMIincludeEmployee.Name = "_TSMIincludeEmployee";
			_TSMIincludeEmployee.Size = new Size(161, 22);
			_TSMIincludeEmployee.Text = "Ajouter le salarié";
			_TSMIincludeEmployee.Click += _TSMIincludeEmployeesInMainFraction_Click;
			// 
			// _tabControl
			// 
			_tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_tabControl.ContextMenuStrip = _contextMenuTabControl;
			_tabControl.Controls.Add(_tabPageMainDADSU);
			_tabControl.Location = new Point(289, 25);
			_tabControl.Name = "_tabControl";
			_tabControl.SelectedIndex = 0;
			_tabControl.Size = new Size(315, 311);
			_tabControl.TabIndex = 1;
			_tabControl.MouseDown += _tabControl_MouseDown;
			_tabControl.SelectedIndexChanged += _tabControl_SelectedIndexChanged;
			// 
			// _contextMenuTabControl
			// 
			_contextMenuTabControl.Items.AddRange(new ToolStripItem[] { _TSMIremoveFraction, _TSMIaddFraction });
			_contextMenuTabControl.Name = "_contextMenuStripTab";
			_contextMenuTabControl.Size = new Size(216, 48);
			_contextMenuTabControl.Opening += _contextMenuStripTab_Opening;
			// 
			// _TSMIremoveFraction
			// 
			_TSMIremoveFraction.Name = "_TSMIremoveFraction";
			_TSMIremoveFraction.Size = new Size(215, 22);
			_TSMIremoveFraction.Text = "Supprimer fractionnement";
			_TSMIremoveFraction.Click += _removeFractionToolStripMenuItem_Click;
			// 
			// _TSMIaddFraction
			// 
			_TSMIaddFraction.Name = "_TSMIaddFraction";
			_TSMIaddFraction.Size = new Size(215, 22);
			_TSMIaddFraction.Text = "Ajouter un fractionnement";
			_TSMIaddFraction.Click += _addFractionToolStripMenuItem_Click;
			// 
			// _tabPageMainDADSU
			// 
			_tabPageMainDADSU.Controls.Add(_panelAllDadsu);
			_tabPageMainDADSU.Location = new Point(4, 22);
			_tabPageMainDADSU.Name = "_tabPageMainDADSU";
			_tabPageMainDADSU.Padding = new System.Windows.Forms.Padding(3);
			_tabPageMainDADSU.Size = new Size(307, 285);
			_tabPageMainDADSU.TabIndex = 0;
			_tabPageMainDADSU.Text = "Tous";
			_tabPageMainDADSU.UseVisualStyleBackColor = true;
			// 
			// _panelAllDadsu
			// 
			_panelAllDadsu.BackColor = Color.Transparent;
			_panelAllDadsu.BorderColor = Color.Transparent;
			_panelAllDadsu.Controls.Add(_gridAllDadsu);
			_panelAllDadsu.Dock = DockStyle.Fill;
			_panelAllDadsu.Edge = 0;
			_panelAllDadsu.Id = new Guid("00000000-0000-0000-0000-000000000000");
			_panelAllDadsu.Image = null;
			_panelAllDadsu.Location = new Point(3, 3);
			_panelAllDadsu.Name = "_panelAllDadsu";
			_panelAllDadsu.PanelAOuvrirFermer = null;
			_panelAllDadsu.Selected = false;
			_panelAllDadsu.Size = new Size(301, 279);
			_panelAllDadsu.TabIndex = 2;
			_panelAllDadsu.Titre = null;
			// 
			// _gridAllDadsu
			// 
			_gridAllDadsu.Actions = PaieGrille.PaieAction.Filtre;
			_gridAllDadsu.AllowDrop = true;
			_gridAllDadsu.AutoFit = true;
			_gridAllDadsu.BuiltInTextsData = resources.GetString("_gridAllDadsu.BuiltInTextsData");
			_gridAllDadsu.CellToolTip = CellToolTip.TruncatedText;
			_gridAllDadsu.ColumnAutoResize = true;
			_gridAllDadsu.ContextMenuStrip = _contextMenuTabGrids;
			allDadsuLayoutReference.Instance = resources.GetObject("_gridAllDadsu_DesignTimeLayout_Reference_0.Instance");
			allDadsuLayout.LayoutReferences.AddRange(new JanusLayoutReference[] { allDadsuLayoutReference });
			allDadsuLayout.LayoutString = resources.GetString("_gridAllDadsu_DesignTimeLayout.LayoutString");
			_gridAllDadsu.DesignTimeLayout = allDadsuLayout;
			_gridAllDadsu.Dock = DockStyle.Fill;
			_gridAllDadsu.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			_gridAllDadsu.Location = new Point(0, 0);
			_gridAllDadsu.Name = "_gridAllDadsu";
			_gridAllDadsu.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			_gridAllDadsu.Size = new Size(301, 279);
			_gridAllDadsu.TabIndex = 1;
			_gridAllDadsu.DragOver += _gridMainDadsu_DragOver;
			_gridAllDadsu.KeyDown += _gridAllDadsu_KeyDown;
			_gridAllDadsu.MouseMove += _gridMainDadsu_MouseMove;
			_gridAllDadsu.DragDrop += _gridMainDadsu_DragDrop;
			// 
			// _contextMenuTabGrids
			// 
			_contextMenuTabGrids.Items.AddRange(new ToolStripItem[] { _TSMItemExcludeTabGrids, _TSMIIncludeEmployeeFract1TabGrids });
			_contextMenuTabGrids.Name = "contextMenuStrip1";
			_contextMenuTabGrids.Size = new Size(160, 48);
			_contextMenuTabGrids.Opening += _contextMenuTabGrids_Opening;
			// 
			// _TSMItemExcludeTabGrids
			// 
			_TSMItemExcludeTabGrids.Image = Resources.Cancel;
			_TSMItemExcludeTabGrids.Name = "_TSMItemExcludeTabGrids";
			_TSMItemExcludeTabGrids.Size = new Size(159, 22);
			_TSMItemExcludeTabGrids.Text = "Exclure le salarié";
			_TSMItemExcludeTabGrids.Click += _TSMItemExcludeTabGrids_Click;
			// 
			// _TSMIIncludeEmployeeFract1TabGrids
			// 
			_TSMIIncludeEmployeeFract1TabGrids.Name = "_TSMIIncludeEmployeeFract1TabGrids";
			_TSMIIncludeEmployeeFract1TabGrids.Size = new Size(159, 22);
			_TSMIIncludeEmployeeFract1TabGrids.Text = "Fraction 1";
			_TSMIIncludeEmployeeFract1TabGrids.Click += _TSMIIncludeEmployeeFract1TabGrids_Click;
			// 
			// _panelExcludedGrid
			// 
			_panelExcludedGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			_panelExcludedGrid.Controls.Add(_gridListExcludedEmployees);
			_panelExcludedGrid.Dock = DockStyle.Fill;
			_panelExcludedGrid.Location = new Point(3, 28);
			_panelExcludedGrid.Name = "_panelExcludedGrid";
			_panelExcludedGrid.Size = new Size(203, 305);
			_panelExcludedGrid.TabIndex = 8;
			// 
			// _btRemoveFraction
			// 
			_btRemoveFraction.ActionBindingSource = BindingSource;
			_btRemoveFraction.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btRemoveFraction.Location = new Point(409, 2);
			_btRemoveFraction.Name = "_btRemoveFraction";
			_btRemoveFraction.Size = new Size(97, 23);
			_btRemoveFraction.TabIndex = 8;
			_btRemoveFraction.Text = "Supprimer fraction";
			_btRemoveFraction.Click += _removeFraction_Click;
			// 
			// _btAddFraction
			// 
			_btAddFraction.ActionBindingSource = BindingSource;
			_btAddFraction.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_btAddFraction.Location = new Point(514, 2);
			_btAddFraction.Name = "_btAddFraction";
			_btAddFraction.Size = new Size(94, 23);
			_btAddFraction.TabIndex = 9;
			_btAddFraction.Text = "Ajouter fraction";
			_btAddFraction.Click += _addFraction_Click;
			// 
			// _layoutPanel
			// 
			_layoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_layoutPanel.ColumnCount = 3;
			_layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
			_layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			_layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			_layoutPanel.Controls.Add(_panelExcludedGrid, 0, 1);
			_layoutPanel.Controls.Add(_tabControl, 2, 1);
			_layoutPanel.Controls.Add(_pnBoutons, 1, 1);
			_layoutPanel.Controls.Add(_pnTitreSalariesDeclares, 2, 0);
			_layoutPanel.Controls.Add(_pnTitreSalariesNonDeclares, 0, 0);
			_layoutPanel.Location = new Point(4, 19);
			_layoutPanel.Name = "_layoutPanel";
			_layoutPanel.RowCount = 2;
			_layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			_layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			_layoutPanel.Size = new Size(604, 336);
			_layoutPanel.TabIndex = 10;
			// 
			// _pnBoutons
			// 
			_pnBoutons.Controls.Add(_btExclureSalaries);
			_pnBoutons.Controls.Add(_btInclureSalaries);
			_pnBoutons.Dock = DockStyle.Fill;
			_pnBoutons.Location = new Point(212, 28);
			_pnBoutons.Name = "_pnBoutons";
			_pnBoutons.Size = new Size(74, 305);
			_pnBoutons.TabIndex = 9;
			// 
			// _btExclureSalaries
			// 
			_btExclureSalaries.ActionBindingSource = BindingSource;
			_btExclureSalaries.Location = new Point(3, 156);
			_btExclureSalaries.Name = "_btExclureSalaries";
			_btExclureSalaries.Size = new Size(71, 23);
			_btExclureSalaries.TabIndex = 7;
			_btExclureSalaries.Text = "<- Enlever";
			_btExclureSalaries.Click += _btExclureSalaries_Click;
			// 
			// _btInclureSalaries
			// 
			_btInclureSalaries.ActionBindingSource = BindingSource;
			_btInclureSalaries.Location = new Point(3, 127);
			_btInclureSalaries.Name = "_btInclureSalaries";
			_btInclureSalaries.Size = new Size(71, 23);
			_btInclureSalaries.TabIndex = 6;
			_btInclureSalaries.Text = "Ajouter ->";
			_btInclureSalaries.Click += _btInclureSalaries_Click;
			// 
			// _pnTitreSalariesDeclares
			// 
			_pnTitreSalariesDeclares.Controls.Add(_lbSalariesDeclares);
			_pnTitreSalariesDeclares.Dock = DockStyle.Fill;
			_pnTitreSalariesDeclares.Location = new Point(292, 3);
			_pnTitreSalariesDeclares.Name = "_pnTitreSalariesDeclares";
			_pnTitreSalariesDeclares.Size = new Size(309, 19);
			_pnTitreSalariesDeclares.TabIndex = 10;
			// 
			// _lbSalariesDeclares
			// 
			_lbSalariesDeclares.AutoSize = true;
			_lbSalariesDeclares.CustomStyle = PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
			_lbSalariesDeclares.Dock = DockStyle.Fill;
			_lbSalariesDeclares.Font = new Font("Tahoma", 9F);
			_lbSalariesDeclares.ForeColor = Color.FromArgb(77, 77, 77);
			_lbSalariesDeclares.Location = new Point(0, 0);
			_lbSalariesDeclares.Name = "_lbSalariesDeclares";
			_lbSalariesDeclares.Size = new Size(94, 14);
			_lbSalariesDeclares.TabIndex = 1;
			_lbSalariesDeclares.Text = "Salariés déclarés";
			// 
			// _pnTitreSalariesNonDeclares
			// 
			_pnTitreSalariesNonDeclares.Controls.Add(_lbTitreSalariesNonDeclares);
			_pnTitreSalariesNonDeclares.Dock = DockStyle.Fill;
			_pnTitreSalariesNonDeclares.Location = new Point(3, 3);
			_pnTitreSalariesNonDeclares.Name = "_pnTitreSalariesNonDeclares";
			_pnTitreSalariesNonDeclares.Size = new Size(203, 19);
			_pnTitreSalariesNonDeclares.TabIndex = 11;
			// 
			// _lbTitreSalariesNonDeclares
			// 
			_lbTitreSalariesNonDeclares.AutoSize = true;
			_lbTitreSalariesNonDeclares.CustomStyle = PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
			_lbTitreSalariesNonDeclares.Dock = DockStyle.Fill;
			_lbTitreSalariesNonDeclares.Font = new Font("Tahoma", 9F);
			_lbTitreSalariesNonDeclares.ForeColor = Color.FromArgb(77, 77, 77);
			_lbTitreSalariesNonDeclares.Location = new Point(0, 0);
			_lbTitreSalariesNonDeclares.Name = "_lbTitreSalariesNonDeclares";
			_lbTitreSalariesNonDeclares.Size = new Size(119, 14);
			_lbTitreSalariesNonDeclares.TabIndex = 2;
			_lbTitreSalariesNonDeclares.Text = "Salariés non déclarés";
			// 
			// FicheDADSU_SelectionSalariesV2
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(634, 475);
			MinimumSize = new Size(600, 400);
			Name = "FicheDADSU_SelectionSalariesV2";
			SaveFormSize = true;
			ShowInTaskbar = false;
			Text = "Sélection des salariés";
			Titre = "Sélection des salariés à déclarer";
			SaveButtonClicked += FicheDADSU_SelectionSalariesV2_SaveButtonClicked;
			PnFicheContainer.ResumeLayout(false);
			((ISupportInitialize)BindingSource).EndInit();
			PnContenu.ResumeLayout(false);
			PnActions.ResumeLayout(false);
			((ISupportInitialize)_gridListExcludedEmployees).EndInit();
			_contextMenuExcludedGrid.ResumeLayout(false);
			_tabControl.ResumeLayout(false);
			_contextMenuTabControl.ResumeLayout(false);
			_tabPageMainDADSU.ResumeLayout(false);
			_panelAllDadsu.ResumeLayout(false);
			((ISupportInitialize)_gridAllDadsu).EndInit();
			_contextMenuTabGrids.ResumeLayout(false);
			_panelExcludedGrid.ResumeLayout(false);
			_layoutPanel.ResumeLayout(false);
			_pnBoutons.ResumeLayout(false);
			_pnTitreSalariesDeclares.ResumeLayout(false);
			_pnTitreSalariesDeclares.PerformLayout();
			_pnTitreSalariesNonDeclares.ResumeLayout(false);
			_pnTitreSalariesNonDeclares.PerformLayout();
			ResumeLayout(false);
		}

	}
}
