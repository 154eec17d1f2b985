/*
 * Lets the user decide which employees are declared in a monthly DSN and in which fraction, then
 * writes those choices into the DSN employee groups on commit. Construction loads the DSN, either
 * by id or from a DSNPaie, and moves to the first fraction when a later one was selected. It then
 * builds an original and a working copy for each present employee and adds one tab and grid per
 * fraction beside the "Tous" tab. Include, exclude, drag-drop, menu and combo actions only change
 * AffectedDSN on the working copies, and each grid is rebuilt from them. SpecificCommitTransaction
 * compares working copies with originals and sets the Declare flag of the matching groups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Properties;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Report.BindingObjects;
using ComboStyle = Janus.Windows.EditControls.ComboStyle;
using SelectionMode = Janus.Windows.GridEX.SelectionMode;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Relies on the base form for OuvreTransaction, BindingSource, CurrentPaieMainManager and the
    /// SpecificCommitTransaction commit hook, which it overrides.
    /// </summary>
    internal class FicheDSN_SelectionSalaries : PaieFicheFromListe
    {
        /// <summary>
        /// Starts as the DSNPaie given to the constructor. It is replaced by the manager's DSN when
        /// _initMainDSN reopens the first fraction. It stays null for the id-based constructor
        /// unless such a manager is returned.
        /// </summary>
        internal DSNPaie MainDSNPaie { get; private set; }

        /// <summary>
        /// Set to the first fraction when the selected DSN has several fractions and points to a
        /// different first fraction. Otherwise it is the selected DSN itself. Employees, the "Tous"
        /// grid and the binding object are all based on it.
        /// </summary>
        internal IDSNMensuelle MainDSN { get; private set; }

        /// <summary>
        /// Set to true by _saveAffectationsChanges whenever at least one employee's working
        /// assignment differs from its original one. It is never reset to false.
        /// </summary>
        internal bool SelectionModifiee { get; private set; }

        /// <summary>
        /// _selectedDsn is the DSN the caller asked for, possibly a later fraction. It decides
        /// which tab is selected at start. _nbFractions is copied from MainDSN, decremented by
        /// _removeFraction and used for tab titles. _blocage is only passed on to
        /// SaisieDSNHelper.OuvreDSN.
        /// </summary>
        private readonly DSNPaie _dsnPaie;
        private readonly IDSNMensuelle _selectedDsn;
        private int _nbFractions;
        private readonly Blocage _blocage;

        /// <summary>
        /// Snapshot of each present employee's assignment at load time. _saveAffectationsChanges
        /// compares it with _resultSalariesList.
        /// </summary>
        private readonly List<SalarieDSNDTO> _originalSalariesList = new List<SalarieDSNDTO>();
        /// <summary>
        /// Working copies edited by the UI. Every grid is rebuilt from this list by filtering on
        /// AffectedDSN, so it is the single source of the on-screen state.
        /// </summary>
        private readonly List<SalarieDSNDTO> _resultSalariesList = new List<SalarieDSNDTO>();

        /// <summary>
        /// Fractions of MainDSN other than MainDSN itself, sorted by NumeroFraction. They feed the
        /// fraction tabs, the per-fraction context menu items and the choices of the Fraction
        /// combo.
        /// </summary>
        internal UbiList<IDSNMensuelle> DsnAutresFractions { get; } = new UbiList<IDSNMensuelle>();

        /// <summary>
        /// Passes only nulls, so the guard in the shared constructor skips all loading and only the
        /// designer layout is built.
        /// </summary>
        private FicheDSN_SelectionSalaries()
            : this(null, null, null, null) { }

        /// <summary>
        /// Version recommandée.
        /// </summary>
        /// <param name="idDsn"></param>
        /// <param name="owner"></param>
        /// <param name="blocage"></param>
        public FicheDSN_SelectionSalaries(Guid idDsn, PaieForm owner, Blocage blocage)
            : this(null, idDsn, owner, blocage) { }

        /// <summary>
        /// Version utilisée dans le module de pré-déclaration des arrêts de travails.
        /// </summary>
        /// <param name="dsnPaie"></param>
        /// <param name="owner"></param>
        /// <param name="blocage"></param>
        public FicheDSN_SelectionSalaries(DSNPaie dsnPaie, PaieForm owner, Blocage blocage)
            : this(dsnPaie, null, owner, blocage) { }

        /// <summary>
        /// When both dsnPaie and idDsn are null, only InitializeComponent runs. Otherwise a given
        /// dsnPaie takes precedence and its stored DSN is used. Without one, the DSN is fetched
        /// from the manager by id.
        /// </summary>
        private FicheDSN_SelectionSalaries(DSNPaie dsnPaie, Guid? idDsn, PaieForm owner, Blocage blocage)
            : base(owner)
        {
            // Traitement de base 
            InitializeComponent();
            _blocage = blocage;
            if (dsnPaie != null || idDsn != null)
            {
                this._dsnPaie = dsnPaie;
                if (_dsnPaie == null)
                {
                    // idDsn has a value here: dsnPaie is null, so the guard could only pass
                    // through idDsn.
                    _selectedDsn = CurrentPaieMainManager.DeclarationDSNManager.GetDSNMensuelleByPK(idDsn.Value);
                }
                else
                {
                    _selectedDsn = dsnPaie.DSNStockee as IDSNMensuelle;
                }

                // Registers the custom editor of the "Tous" grid's Fraction column.
                // _getFieldRowEdit builds a combo listing the fractions, and
                // _getValueFromFieldRowEdit applies the chosen fraction at once.
                _gridAllDsn.AddGetControlForCustomEditList("Fraction", _getFieldRowEdit);
                _gridAllDsn.AddGetValueFromCustomEditList("Fraction", _getValueFromFieldRowEdit);

                Width = CstDesign.InnerFormWidth;
                Height = CstDesign.InnerFormHeight;
                // The order matters. _initMainDSN fixes MainDSN and fills both employee lists,
                // which _fillInTabPages needs to build the tabs and grids. The "Tous" grid is
                // loaded only after its data source has been set.
                _initMainDSN();
                _fillInTabPages();
                _gridAllDsn.Load();
                // Hides the add and remove fraction buttons and the add-fraction menu item from
                // the start.
                _initAddDelFractionButtonsCmd();
            }
        }

        /// <summary>
        /// Asks the DSN manager for the employees of MainDSN's single establishment for this DSN,
        /// passing 0 as the second argument.
        /// </summary>
        private List<ISalarie> _salariesPresents()
        {
            Guid idEtablissement = MainDSN.IdEtablissement;
            List<Guid> etabsAtraiter = new List<Guid>();
            etabsAtraiter.Add(idEtablissement);
            List<ISalarie> salaries = CurrentPaieMainManager.DeclarationDSNManager.GetSalariesDSNFraction(etabsAtraiter, 0, MainDSN);

            return salaries;
        }

        /// <summary>
        /// Builds the two lists in parallel, one original and one working copy per employee, so
        /// both hold the same employees in the same order. The third DTO argument is true only when
        /// MainDSN has a declaration field other than None.
        /// </summary>
        private void _initAllEmployeesList()
        {
            List<ISalarie> salaries = _salariesPresents();
            foreach (var salarie in salaries)
            {
                SalarieDSNDTO salarieDadsu = new SalarieDSNDTO(this, salarie.SalarieDADSU, MainDSN.ChampDeclaration != ChampDeclarationDSN.None);
                _originalSalariesList.Add(salarieDadsu);
                // The working copy is a second DTO built from the original. The UI changes only
                // this one, which keeps the original assignment available for the commit
                // comparison.
                _resultSalariesList.Add(new SalarieDSNDTO(salarieDadsu));
            }
        }

        /// <summary>
        /// Decides which DSN the form is based on, loads its employees and binds it. MainDSN and
        /// MainDSNPaie start from the caller's values and are overridden only when the selection is
        /// a later fraction.
        /// </summary>
        private void _initMainDSN()
        {
            MainDSN = _selectedDsn;
            MainDSNPaie = _dsnPaie;


            if (_selectedDsn.NombreFractions > 1)
            {
                IDSNMensuelle dsn = _selectedDsn;
                // si l'élément sélectionné n'est pas la première fraction, on charge à partir de la première fraction
                if (_selectedDsn.DSNPremiereFraction != null && _selectedDsn.InstanceId != _selectedDsn.DSNPremiereFraction.InstanceId)
                {
                    dsn = _selectedDsn.DSNPremiereFraction;
                    MainDSN = dsn;
                    IDSNAncetre dsnAncetre = null;
                    DSNPaieManager dsnPaieManger = null;
                    // OuvreDSN fills dsnAncetre and dsnPaieManger through ref. Only a returned
                    // manager replaces MainDSNPaie; otherwise the constructor's DSNPaie is kept
                    // even though MainDSN changed.
                    SaisieDSNHelper.OuvreDSN(this, CurrentPaieMainManager, ref dsnAncetre, ref dsnPaieManger, MainDSN.InstanceId, _blocage, false);

                    if (dsnPaieManger != null)
                    {
                        MainDSNPaie = dsnPaieManger.Dsn;
                    }
                }
            }

            // Runs after MainDSN is final, so employees come from the first fraction's
            // establishment and its declaration field.
            _initAllEmployeesList();

            // Cached locally so that removing a fraction can decrement it and tab titles can test
            // for the single-fraction case.
            _nbFractions = MainDSN.NombreFractions;
            // The binding object wraps MainDSN. The buttons use this BindingSource as their
            // ActionBindingSource.
            BindingSource.DataSourceType = typeof(DSNMensuelleBindingObject);
            var bindingObject = new DSNMensuelleBindingObject();
            bindingObject.SetBusinessObject(MainDSN);
            BindingSource.DataSource = bindingObject;
        }

        /// <summary>
        /// Builds the visible structure: tab pages, menu texts and tags, column visibility, then
        /// the contents of the two fixed grids.
        /// </summary>
        private void _fillInTabPages()
        {
            TabPage currentTabSelection = null;
            // With a single fraction, no fraction tabs are created. The "Tous" tab carries MainDSN
            // as its Tag, which lets _getGrid map MainDSN to _gridAllDsn, and the excluded-grid
            // menu item adds into the selected DSN.
            if (_selectedDsn.NombreFractions == 1)
            {
                _tabPageMainDSN.Tag = MainDSN;
                _TSMIincludeEmployee.Text = "Ajouter le salarié";
                _TSMIincludeEmployee.Tag = _selectedDsn;
            }
            else if (_selectedDsn.NombreFractions > 1)
            {
                _TSMIIncludeEmployeeFract1TabGrids.Text = "Fraction " + MainDSN.NumeroFraction;
                _TSMIincludeEmployee.Tag = MainDSN;
                _TSMIincludeEmployee.Text = "Fraction " + MainDSN.NumeroFraction;

                currentTabSelection = _addNewTabFraction(MainDSN);

                foreach (IDSNMensuelle dsn in MainDSN.DSNAutresFractions)
                {
                    DsnAutresFractions.Add(dsn);
                }

                // Sorting before the tabs are built makes tab order follow the fraction number.
                // For example, fractions loaded as 3 then 2 get tabs in the order 2, 3.
                DsnAutresFractions.SetSortCriteria("NumeroFraction");

                foreach (IDSNMensuelle dsn in DsnAutresFractions)
                {
                    TabPage tabPageToAdd = _addNewTabFraction(dsn);
                    _addContextualMenuTabGrid(dsn, true);
                    _addContextualMenuTabGrid(dsn, false);

                    if (dsn.InstanceId == _selectedDsn.InstanceId)
                    {
                        currentTabSelection = tabPageToAdd;
                    }
                }
            }

            // Stays null for a single fraction, so the "Tous" tab remains selected.
            if (currentTabSelection != null)
                _tabControl.SelectedTab = currentTabSelection;

            _gridListExcludedEmployees.Actions = PaieGrille.PaieAction.Filtre;
            _gridAllDsn.Actions = PaieGrille.PaieAction.Filtre;
            // The Regime column is shown only when MainDSN's declaration field is General or
            // Agricultural, matching the DTO flag given in _initAllEmployeesList.
            _gridListExcludedEmployees.RootTable.Columns["Regime"].Visible = MainDSN.ChampDeclaration != ChampDeclarationDSN.None;
            _gridAllDsn.RootTable.Columns["Regime"].Visible = MainDSN.ChampDeclaration != ChampDeclarationDSN.None;

            _fillInExcludedEmployeesGrid();
            _fillInMainGrid();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// The excluded grid lists every working copy with no AffectedDSN, meaning the employee is
        /// declared in no fraction.
        /// </summary>
        private void _fillInExcludedEmployeesGrid()
        {
            List<SalarieDSNDTO> listToDisplay = new List<SalarieDSNDTO>();

            foreach (SalarieDSNDTO salarie in _resultSalariesList)
            {
                if (salarie.AffectedDSN == null)
                {
                    listToDisplay.Add(salarie);
                }
            }

            _gridListExcludedEmployees.DataSource = listToDisplay;
            _gridListExcludedEmployees.Refetch();
        }

        /// <summary>
        /// Fills the "Tous" grid. When MainDSN is fraction 1 or a lone DSN, it shows every employee
        /// assigned to any fraction. When MainDSN's NumeroFraction is above 1, it shows only those
        /// assigned to MainDSN. For example, with employees in fraction 1, fraction 2 and none,
        /// fraction 1 as MainDSN shows two rows.
        /// </summary>
        private void _fillInMainGrid()
        {
            List<SalarieDSNDTO> listToDisplay = new List<SalarieDSNDTO>();

            foreach (SalarieDSNDTO salarie in _resultSalariesList)
            {
                if (MainDSN.NumeroFraction > 1)
                {
                    if (salarie.AffectedDSN != null && salarie.AffectedDSN == MainDSN)
                    {
                        listToDisplay.Add(salarie);
                    }
                }
                else
                {
                    if (salarie.AffectedDSN != null)
                    {
                        listToDisplay.Add(salarie);
                    }
                }
            }

            // The Fraction column is shown only when there are other fractions to choose from.
            _gridAllDsn.RootTable.Columns["Fraction"].Visible = DsnAutresFractions.Count > 0;
            _gridAllDsn.DataSource = listToDisplay;
            _gridAllDsn.Refetch();
        }

        private void FicheDSN_SelectionSalaries_SaveButtonClicked(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Looks up the group for this employee's instance id on the DSN. If none exists, it asks
        /// the manager for a new group and fills in IdDSN and IdSalarieDADSU. Either way the caller
        /// receives a group whose Declare it can set.
        /// </summary>
        private IDSNGroupeSalarie _getDSNGroupeSalarie(IDSNAncetre dsn, ISalarieDADSU salarieDadsu)
        {
            IDSNGroupeSalarie returnValue = dsn.GetFromDSNGroupesSalaries(salarieDadsu.InstanceId);

            if (returnValue == null)
            {
                returnValue = CurrentPaieMainManager.DeclarationDSNManager.CreateDSNGroupeSalarie();
                returnValue.IdDSN = dsn.InstanceId;
                returnValue.IdSalarieDADSU = salarieDadsu.InstanceId;
            }

            return returnValue;
        }

        /// <summary>
        /// Validation pour sauvegarde des affectations de salariés dans les DSN.
        /// </summary>
        private void _saveAffectationsChanges()
        {
            // Each original is paired with its working copy by IdSalarie, and one of three cases
            // applies: removed from every fraction, added from the excluded list, or moved between
            // fractions. Unchanged employees write nothing.
            foreach (SalarieDSNDTO origSalarie in _originalSalariesList)
            {
                SalarieDSNDTO modifiedSalarie = _resultSalariesList.Find((SalarieDSNDTO salarie2Search) =>
                                                            {
                                                                return (salarie2Search.IdSalarie == origSalarie.IdSalarie);
                                                            });

                if (modifiedSalarie != null)
                {
                    // Removed case: the group of the fraction the employee left gets Non. If that
                    // fraction is not number 1, the first fraction's group also gets Non, or the
                    // same group again when no first fraction is linked. Example: fraction 2 to
                    // excluded sets Non on both the fraction 2 and fraction 1 groups.
                    if (modifiedSalarie.AffectedDSN == null && origSalarie.AffectedDSN != null)
                    {
                        SelectionModifiee = true;
                        IDSNMensuelle dsnToEdit = origSalarie.AffectedDSN;
                        ISalarieDADSU salarieDadsu = origSalarie.SalarieDADSUInstance;
                        IDSNGroupeSalarie groupeSalarie = _getDSNGroupeSalarie(dsnToEdit, salarieDadsu);
                        groupeSalarie.Declare = DeclareEnum.Non;

                        if (dsnToEdit.NumeroFraction != 1)
                        {
                            if (dsnToEdit.DSNPremiereFraction != null)
                            {
                                groupeSalarie = _getDSNGroupeSalarie(dsnToEdit.DSNPremiereFraction, salarieDadsu);
                            }
                            else
                            {
                                groupeSalarie = _getDSNGroupeSalarie(dsnToEdit, salarieDadsu);
                            }

                            groupeSalarie.Declare = DeclareEnum.Non;
                        }
                    }
                    else if (modifiedSalarie.AffectedDSN != null && origSalarie.AffectedDSN == null)
                    {
                        SelectionModifiee = true;
                        IDSNMensuelle dsnToEdit = modifiedSalarie.AffectedDSN;
                        ISalarieDADSU salarieDadsu = origSalarie.SalarieDADSUInstance;
                        IDSNGroupeSalarie groupeSalarie = _getDSNGroupeSalarie(dsnToEdit, salarieDadsu);
                        groupeSalarie.Declare = DeclareEnum.Oui;

                        if (dsnToEdit.NumeroFraction != 1)
                        {
                            if (dsnToEdit.DSNPremiereFraction != null)
                            {
                                groupeSalarie = _getDSNGroupeSalarie(dsnToEdit.DSNPremiereFraction, salarieDadsu);
                            }
                            else
                            {
                                groupeSalarie = _getDSNGroupeSalarie(dsnToEdit, salarieDadsu);
                            }

                            groupeSalarie.Declare = DeclareEnum.AutreFraction;
                        }
                    }
                    else if (modifiedSalarie.AffectedDSN != origSalarie.AffectedDSN)
                    {
                        SelectionModifiee = true;
                        IDSNMensuelle dsnToEdit = origSalarie.AffectedDSN;
                        ISalarieDADSU salarieDadsu = modifiedSalarie.SalarieDADSUInstance;
                        IDSNGroupeSalarie groupeSalarie = _getDSNGroupeSalarie(dsnToEdit, salarieDadsu);
                        groupeSalarie.Declare = (dsnToEdit.NumeroFraction == 1 ? DeclareEnum.AutreFraction : DeclareEnum.Non);

                        dsnToEdit = modifiedSalarie.AffectedDSN;
                        groupeSalarie = _getDSNGroupeSalarie(dsnToEdit, salarieDadsu);
                        groupeSalarie.Declare = DeclareEnum.Oui;
                    }
                }
            }
        }

        /// <summary>
        /// Condition pour poursuite du processus
        /// </summary>
        /// <returns></returns>
        protected override bool SpecificCommitTransaction()
        {
            // Assignments are written inside the commit, and true lets the commit go on.
            _saveAffectationsChanges();
            return true;
        }

        /// <summary>
        /// Reports which health-insurance regimes the employee held during MainDSN's month, read
        /// from the ROB_MALADIE rubriques. Code "300" sets regimeAgricole and "200" sets
        /// regimeGeneral, and both can end up true.
        /// </summary>
        internal void ChercheRegimeSalarie(ISalarieDADSU salarieDadsu, out bool regimeGeneral, out bool regimeAgricole)
        {
            regimeGeneral = false;
            regimeAgricole = false;
            string regime = null;

            var dateDSN = MainDSN.Date;
            UbiDate dateDebut = dateDSN.BegOfMonth;
            UbiDate dateFin = dateDSN.EndOfMonth;
            UbiList<ISalarieDADSURubrique> rubReg = null;
            rubReg = PaieQueriesHelper.GetSalarieDADSURubriquesParNumero(salarieDadsu, "ROB_MALADIE", CurrentPaieMainManager);
            // An empty list leaves regime null and both flags false.
            if (rubReg.Count > 0)
            {
                ISalarieDADSURubrique valeurReg = rubReg[0];
                // The walk starts from the first entry's value only when that entry has no end
                // date.
                regime = valeurReg.DateFinValidite == null ? valeurReg.Valeur : null;

                // Walks from the last entry to the first in query order. Entries without an end
                // date are skipped. The walk stops at the first entry that ended before the month
                // began. An entry ending inside the month marks the regime held so far as present,
                // then its own value becomes the current one. Example: index 0 open "300", index 1
                // ends mid-month "200" gives agricultural at index 1, then final value "200" gives
                // general, so both are true.
                for (int i = rubReg.Count - 1; i >= 0; i--)
                {
                    valeurReg = rubReg[i];

                    if (valeurReg.DateFinValidite != null)
                    {
                        // on s'arrete de suite quand on sort de la période
                        if (!(valeurReg.DateFinValidite >= dateDebut))
                            break;

                        if (valeurReg.DateFinValidite < dateFin)
                        {
                            if (regime == "300")
                            {
                                regimeAgricole = true;
                            }
                            else if (regime == "200")
                            {
                                regimeGeneral = true;
                            }
                        }
                        regime = valeurReg.Valeur;

                    }
                }
            }

            // The value left after the walk also counts as held during the month.
            if (regime == "300")
            {
                regimeAgricole = true;
            }
            else if (regime == "200")
            {
                regimeGeneral = true;
            }
        }

        /// <summary>
        /// Answers the same question for a single regime. It is true for None, otherwise true when
        /// the walk through the ROB_MALADIE rubriques meets the wanted code during the month.
        /// </summary>
        private bool _salarieRegimeDansPeriode(ISalarieDADSU salarieDadsu, UbiDate moisDeclare, ChampDeclarationDSN regime)
        {
            if (regime == ChampDeclarationDSN.None)
            {
                return true;
            }

            string regimeStr = null;
            string regimeStrToLookFor = regime == ChampDeclarationDSN.Agricole ? "300" : "200";

            UbiDate dateDebut = moisDeclare.BegOfMonth;
            UbiDate dateFin = moisDeclare.EndOfMonth;
            UbiList<ISalarieDADSURubrique> rubrReg = null;
            rubrReg = PaieQueriesHelper.GetSalarieDADSURubriquesParNumero(salarieDadsu, "ROB_MALADIE", CurrentPaieMainManager);
            if (rubrReg.Count > 0)
            {
                ISalarieDADSURubrique valeurReg = rubrReg[0];
                regimeStr = valeurReg.DateFinValidite == null ? valeurReg.Valeur : null;

                for (int i = rubrReg.Count - 1; i >= 0; i--)
                {
                    valeurReg = rubrReg[i];

                    if (valeurReg.DateFinValidite != null)
                    {
                        // on s'arrete de suite quand on sort de la période
                        if (!(valeurReg.DateFinValidite >= dateDebut))
                            break;

                        // Stops early once an entry ending inside the month is reached while the
                        // wanted code is current, so the match is kept.
                        if (valeurReg.DateFinValidite < dateFin && regimeStr == regimeStrToLookFor)
                            break;

                        regimeStr = valeurReg.Valeur;
                    }
                }
            }

            return regimeStr == regimeStrToLookFor;
        }

        /// <summary>
        /// Indique si un salarie est déclaré dans une dsn
        /// </summary>
        /// <param name="salarieDadsu"></param>
        /// <param name="dsn"> la dsn dans laquelle on chercher </param>
        /// <param name="regimeGeneral">le salarié est en régime général (Si l'état du salarié n'est pas trouvé explicitement dans un groupe salarié.</param>
        /// <param name="regimeAgricole">le salarié est en régime agricole (Si l'état du salarié n'est pas trouvé explicitement dans un groupe salarié.</param>
        /// <returns></returns>
        internal bool? IsEmployeeDSNDeclared(ISalarieDADSU salarieDadsu, IDSNMensuelle dsn, bool regimeGeneral, bool regimeAgricole)
        {
            /*
                Non déclaré dans aucune fraction = Déclaré
                La première fraction du salarié a un DSNGroupeSalarie qui pointe dessus, avec Declare = 0 =  Déclaré
                Le groupe salarié d'une autre fraction du salarié est déclaré =  Non déclaré
            */

            IDSNGroupeSalarie groupeSalarie = salarieDadsu.GetFromDSNGroupesSalaries(dsn.InstanceId);

            // Applies when the DSN has no first-fraction link, as for a lone DSN or the first
            // fraction itself. With no group or Auto, the employee counts as declared unless
            // MainDSN's declaration field excludes their regime. Oui gives true. Example: field
            // Agricole, regimeAgricole false, no group gives false.
            if (dsn.DSNPremiereFraction == null)
            {
                if (groupeSalarie == null || groupeSalarie.Declare == DeclareEnum.Auto || groupeSalarie.Declare == DeclareEnum.Oui)
                {
                    if (groupeSalarie == null || groupeSalarie.Declare == DeclareEnum.Auto)
                    {
                        if (MainDSN.ChampDeclaration != ChampDeclarationDSN.None && ((MainDSN.ChampDeclaration == ChampDeclarationDSN.Agricole && !regimeAgricole) || (MainDSN.ChampDeclaration == ChampDeclarationDSN.General && !regimeGeneral)))
                        {
                            return false;
                        }
                    }

                    return true;
                }
            }

            // For later fractions, and for a first fraction whose group is Non or AutreFraction,
            // only explicit flags decide. Oui gives true, Non gives false, and anything else,
            // including a missing group, returns null for undetermined.
            if (groupeSalarie != null && groupeSalarie.Declare == DeclareEnum.Oui)
            {
                return true;
            }
            if (groupeSalarie != null && groupeSalarie.Declare == DeclareEnum.Non)
            {
                return false;
            }

            return null;
        }
        #region  méthodes internes

        /// <summary>
        /// A null or empty list does nothing. Otherwise the base transaction is opened, each
        /// employee is pointed at dsnTarget, and the target plus every fraction they came from are
        /// collected. This lets all affected grids and tab counts refresh together.
        /// </summary>
        private void _includeEmployeesTMPList(IDSNMensuelle dsnTarget, List<SalarieDSNDTO> listEmployeesToInclude)
        {
            if (listEmployeesToInclude != null && listEmployeesToInclude.Count > 0)
            {
                OuvreTransaction();
                List<IDSNMensuelle> dsnModifiees = new List<IDSNMensuelle>();
                dsnModifiees.Add(dsnTarget);
                foreach (SalarieDSNDTO salarie in listEmployeesToInclude)
                {
                    if (salarie.AffectedDSN != null && !dsnModifiees.Contains(salarie.AffectedDSN))
                    {
                        dsnModifiees.Add(salarie.AffectedDSN);
                    }

                    salarie.AffectedDSN = dsnTarget;
                }

                _refreshDsnDATAGrids(dsnModifiees);
            }
        }

        /// <summary>
        /// Only employees currently assigned are changed, and their former fractions are collected
        /// for refresh. Employees already excluded in the list are ignored.
        /// </summary>
        private void _excludeEmployeesTMPList(List<SalarieDSNDTO> listEmployeesToExclude)
        {
            if (listEmployeesToExclude != null && listEmployeesToExclude.Count > 0)
            {
                OuvreTransaction();
                List<IDSNMensuelle> dsnModifiees = new List<IDSNMensuelle>();
                foreach (SalarieDSNDTO salarie in listEmployeesToExclude)
                {
                    if (salarie.AffectedDSN != null)
                    {
                        if (!dsnModifiees.Contains(salarie.AffectedDSN))
                        {
                            dsnModifiees.Add(salarie.AffectedDSN);
                        }

                        salarie.AffectedDSN = null;
                    }
                }

                _refreshDsnDATAGrids(dsnModifiees);
            }
        }

        /// <summary>
        /// Wraps a single DSN in a list for the main overload.
        /// </summary>
        private void _refreshDsnDATAGrids(IDSNMensuelle dsn)
        {
            List<IDSNMensuelle> dsns = new List<IDSNMensuelle>();
            dsns.Add(dsn);
            _refreshDsnDATAGrids(dsns);
        }

        /// <summary>
        /// Rebuilds the grid and tab title of each touched DSN that has a tab. With a single
        /// fraction, MainDSN's tab is "Tous", so its grid is _gridAllDsn. The grid of the selected
        /// tab is rebuilt too when its DSN was not touched. The excluded grid and the "Tous" grid
        /// are refilled last.
        /// </summary>
        private void _refreshDsnDATAGrids(List<IDSNMensuelle> dsns)
        {
            foreach (IDSNMensuelle dsn in dsns)
            {
                if (dsn != null)
                {
                    PaieGrille grille = _getGrid(dsn);
                    if (grille != null)
                    {
                        int nbItems = _refreshFractionDSNGrid(dsn, grille);
                        _setTabPageText(_getParentTabPage(grille), dsn, nbItems);
                    }
                }
            }

            PaieGrille selectedGrid = _getCurrentPaieGrid();
            IDSNMensuelle currentDsn = _getCurrentSelectedDSNTab();

            // On the "Tous" tab with several fractions, the tab has no Tag and currentDsn is null.
            // The list this step puts into _gridAllDsn is replaced by _fillInMainGrid below, and
            // _setTabPageText ignores a null DSN.
            if (_gridListExcludedEmployees != selectedGrid && !dsns.Contains(currentDsn))
            {
                int nbItems = _refreshFractionDSNGrid(currentDsn, selectedGrid);
                _setTabPageText(_getParentTabPage(selectedGrid), currentDsn, nbItems);
            }


            _fillInExcludedEmployeesGrid();
            if (MainDSN.NombreFractions > 0)
            {
                _fillInMainGrid();
            }
        }

        /// <summary>
        /// Shows the working copies assigned to dsn, compared by reference, and returns their count
        /// for the tab title.
        /// </summary>
        private int _refreshFractionDSNGrid(IDSNAncetre dsn, PaieGrille employeesGrid)
        {
            UbiList<SalarieDSNDTO> list = new UbiList<SalarieDSNDTO>();

            foreach (SalarieDSNDTO salarie in _resultSalariesList)
            {
                if (salarie.AffectedDSN != null && salarie.AffectedDSN == dsn)
                {
                    list.Add(salarie);
                }
            }

            employeesGrid.DataSource = list;
            employeesGrid.Refetch();
            return list.Count;
        }

        #endregion

        #region par élément de données

        /// <summary>
        /// Builds the drop-down for one Fraction cell. MainDSN is listed first, then the other
        /// fractions, each shown through DsnDTO.Description. The row's current fraction is
        /// preselected by reference, and an excluded employee gets no selection.
        /// </summary>
        private PaieCBEnum _getFieldRowEdit(string keyColumn, object dataRow)
        {
            SalarieDSNDTO salarie = dataRow as SalarieDSNDTO;
            Font comboFont = new Font("Tahoma", 8.0f);

            PaieCBEnum newPaieCbEnum = new PaieCBEnum();
            newPaieCbEnum.ComboStyle = ComboStyle.DropDownList;
            newPaieCbEnum.DropListFont = comboFont;
            newPaieCbEnum.Font = comboFont;
            List<DsnDTO> dsnsAccessibles = new List<DsnDTO>();
            dsnsAccessibles.Add(new DsnDTO(MainDSN));
            foreach (IDSNMensuelle dsn in DsnAutresFractions)
            {
                dsnsAccessibles.Add(new DsnDTO(dsn));
            }

            newPaieCbEnum.DataSource = dsnsAccessibles;
            newPaieCbEnum.DisplayMember = "Description";

            if (salarie != null && salarie.AffectedDSN != null)
            {
                foreach (DsnDTO dsnDto in dsnsAccessibles)
                {
                    if (dsnDto.DSN == salarie.AffectedDSN)
                    {
                        newPaieCbEnum.SelectedValue = dsnDto;
                        break;
                    }
                }
            }

            return newPaieCbEnum;
        }

        /// <summary>
        /// When a DsnDTO is chosen, the row's employee is moved to that fraction immediately, and
        /// all grids refresh before the cell value is returned. If nothing is chosen, or the
        /// control is not a PaieCBEnum, it returns null and no move is made.
        /// </summary>
        private object _getValueFromFieldRowEdit(string keyColumn, object dataRow, Control control)
        {
            SalarieDSNDTO salarie = dataRow as SalarieDSNDTO;
            PaieCBEnum newPaieCbEnum = control as PaieCBEnum;
            if (newPaieCbEnum != null)
            {
                if (newPaieCbEnum.SelectedValue != null && newPaieCbEnum.SelectedValue is DsnDTO)
                {
                    List<SalarieDSNDTO> salariesSelected = new List<SalarieDSNDTO>();
                    salariesSelected.Add(salarie);
                    _includeEmployeesTMPList(((DsnDTO)(newPaieCbEnum.SelectedValue)).DSN, salariesSelected);
                    return newPaieCbEnum.SelectedValue;
                }

                return null;
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Checked record rows take priority. Selected rows are used only when nothing is checked
        /// and selectedItems is true. Example: 2 checked and 1 selected rows return the 2 checked
        /// employees.
        /// </summary>
        private List<SalarieDSNDTO> _getSelectedItems(PaieGrille grid, bool checkedItems, bool selectedItems)
        {
            List<SalarieDSNDTO> listEmployees = new List<SalarieDSNDTO>();

            if (checkedItems)
            {
                foreach (GridEXRow checkedRow in grid.GetCheckedRows())
                {
                    if (checkedRow.RowType == RowType.Record)
                    {
                        SalarieDSNDTO salarie = checkedRow.DataRow as SalarieDSNDTO;
                        if (salarie != null)
                        {
                            listEmployees.Add(salarie);
                        }
                    }
                }
            }

            if ((listEmployees.Count == 0) && selectedItems)
            {
                foreach (GridEXSelectedItem gridSelectedItem in grid.SelectedItems)
                {
                    GridEXRow row = gridSelectedItem.GetRow();
                    if (row != null)
                    {
                        SalarieDSNDTO salarie = row.DataRow as SalarieDSNDTO;
                        if (salarie != null)
                        {
                            listEmployees.Add(salarie);
                        }
                    }
                }
            }

            return listEmployees;
        }

        /// <summary>
        /// Ctrl+A checks every record of the excluded grid.
        /// </summary>
        private void _gridExcludedEmployees_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control == true)
            {
                if (e.KeyCode == Keys.A)
                {
                    _gridListExcludedEmployees.CheckAllRecords();
                }
            }
        }

        /// <summary>
        /// Delete excludes the checked, or else selected, employees of the current tab's grid.
        /// Ctrl+A checks all rows of the excluded grid.
        /// </summary>
        private void _gridAllDsn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Delete)
            {
                _excludeEmployeesTMPList(_getSelectedItems(_getCurrentPaieGrid(), true, true));
            }
            else if (e.Control == true)
            {
                if (e.KeyCode == Keys.A)
                {
                    _gridListExcludedEmployees.CheckAllRecords();
                }
            }
        }

        /// <summary>
        /// Targets the DSN of the current tab. The "Tous" tab has no Tag when there are several
        /// fractions, so employees then go to MainDSN.
        /// </summary>
        private void _btInclureSalaries_Click(object sender, EventArgs e)
        {
            IDSNMensuelle dsnTarget = _getCurrentSelectedDSNTab();
            if (dsnTarget == null)
            {
                dsnTarget = MainDSN;
            }

            _includeEmployeesTMPList(dsnTarget, _getSelectedItems(_gridListExcludedEmployees, true, true));
        }

        private void _btExclureSalaries_Click(object sender, EventArgs e)
        {
            _excludeEmployeesTMPList(_getSelectedItems(_getCurrentPaieGrid(), true, true));
        }

        /// <summary>
        /// The item's Tag was set in _fillInTabPages to the selected DSN for a single fraction, or
        /// to MainDSN otherwise.
        /// </summary>
        private void _TSMIincludeEmployeesInMainFraction_Click(object sender, EventArgs e)
        {
            _includeEmployeesTMPList((IDSNMensuelle)_TSMIincludeEmployee.Tag, _getSelectedItems(_gridListExcludedEmployees, true, true));
        }

        /// <summary>
        /// Shared by every generated item of the excluded-grid menu. The item's Tag holds its
        /// fraction.
        /// </summary>
        private void _TSMIincludeEmployeesIntoFractionX_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmiFractionX = sender as ToolStripMenuItem;
            _includeEmployeesTMPList((IDSNMensuelle)tsmiFractionX.Tag, _getSelectedItems(_gridListExcludedEmployees, true, true));
        }

        /// <summary>
        /// Removes, from each of the two context menus, the item tagged with this fraction by
        /// reference. If several items match in one menu, only the last one found is removed.
        /// </summary>
        private void _removeContextualMenuItem(IDSNMensuelle dsnFraction)
        {
            ToolStripMenuItem tsmiToRemove = null;
            ToolStripMenuItem tsmiTabToRemove = null;

            foreach (ToolStripItem tsmi in _contextMenuTabGrids.Items)
            {
                if (tsmi is ToolStripMenuItem && tsmi.Tag != null && tsmi.Tag == dsnFraction)
                {
                    tsmiTabToRemove = (ToolStripMenuItem)tsmi;
                }
            }

            if (tsmiTabToRemove != null)
            {
                _contextMenuTabGrids.Items.Remove(tsmiTabToRemove);
            }

            foreach (ToolStripItem tsmi in _contextMenuExcludedGrid.Items)
            {
                if (tsmi is ToolStripMenuItem && tsmi.Tag != null && tsmi.Tag == dsnFraction)
                {
                    tsmiToRemove = (ToolStripMenuItem)tsmi;
                }
            }

            if (tsmiToRemove == null)
            {
                return;
            }

            _contextMenuExcludedGrid.Items.Remove(tsmiToRemove);
        }

        /// <summary>
        /// Creates one fraction item, named after Libelle and titled with the fraction number.
        /// excludedMenuContext decides whether it moves excluded employees or current-tab
        /// employees.
        /// </summary>
        private void _addContextualMenuTabGrid(IDSNMensuelle dsnFraction, bool excludedMenuContext)
        {
            ToolStripMenuItem tsmiFractionX = new ToolStripMenuItem();
            tsmiFractionX.Name = dsnFraction.Libelle;
            tsmiFractionX.Text = $"Fraction {dsnFraction.NumeroFraction}";
            tsmiFractionX.Tag = dsnFraction;
            if (excludedMenuContext)
            {
                tsmiFractionX.Click += _TSMIincludeEmployeesIntoFractionX_Click;
                _contextMenuExcludedGrid.Items.Add(tsmiFractionX);
            }
            else
            {
                tsmiFractionX.Click += _TSMIincludeEmployeesTabsIntoFractionX_Click;
                _contextMenuTabGrids.Items.Add(tsmiFractionX);
            }
        }

        /// <summary>
        /// All items of the excluded-grid menu are enabled only when at least one employee is
        /// checked or selected. The selection is recomputed for each item.
        /// </summary>
        private void _contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            foreach (object tsmiFractionX in _contextMenuExcludedGrid.Items)
            {
                ToolStripMenuItem tsmi = tsmiFractionX as ToolStripMenuItem;
                if (tsmi != null)
                {
                    tsmi.Enabled = _getSelectedItems(_gridListExcludedEmployees, true, true).Count > 0;
                }
            }
        }

        /// <summary>
        /// Moves the checked, or else selected, employees of the current tab into MainDSN.
        /// </summary>
        private void _TSMIIncludeEmployeeFract1TabGrids_Click(object sender, EventArgs e)
        {
            _includeEmployeesTMPList(MainDSN, _getSelectedItems(_getCurrentPaieGrid(), true, true));
        }

        private void _TSMIincludeEmployeesTabsIntoFractionX_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmiFractionX = sender as ToolStripMenuItem;
            _includeEmployeesTMPList((IDSNMensuelle)tsmiFractionX.Tag, _getSelectedItems(_getCurrentPaieGrid(), true, true));
        }

        private void _TSMItemExcludeTabGrids_Click(object sender, EventArgs e)
        {
            _excludeEmployeesTMPList(_getSelectedItems(_getCurrentPaieGrid(), true, true));
        }

        private void _contextMenuTabGrids_Opening(object sender, CancelEventArgs e)
        {
            _refreshContextMenuTabs();
        }

        /// <summary>
        /// Before the tab-grid menu opens, each of its items is enabled or disabled for the current
        /// row and selection.
        /// </summary>
        private void _refreshContextMenuTabs()
        {
            foreach (object tsmiFractionX in _contextMenuTabGrids.Items)
            {
                ToolStripMenuItem tsmi = tsmiFractionX as ToolStripMenuItem;
                if (tsmi != null)
                {
                    _refreshContextMenuTabs(tsmi);
                }
            }
        }

        private void _refreshContextMenuTabs(ToolStripMenuItem menuItem)
        {
            PaieGrille selectedGrid = _getCurrentPaieGrid();
            // With no current row, every item is disabled.
            if (selectedGrid.CurrentRow == null || selectedGrid.CurrentRow.DataRow == null)
            {
                menuItem.Enabled = false;
                return;
            }

            // Rows of these grids always hold SalarieDSNDTO instances, which is why a direct cast
            // is used.
            SalarieDSNDTO salarie = (SalarieDSNDTO)selectedGrid.CurrentRow.DataRow;

            //salarie.AffectedDSN = null => salarie non déclaré
            //salarie.AffectedDSN != null => salarie affecté à une dsn de la fraction
            IDSNAncetre dsn = (IDSNAncetre)menuItem.Tag;
            IDSNMensuelle dsnSelected = _getCurrentSelectedDSNTab();

            // The exclude item needs at least one selected row.
            if (menuItem == _TSMItemExcludeTabGrids)
            {
                menuItem.Enabled = selectedGrid.SelectedItems.Count > 0;
                return;
            }
            else if (menuItem == _TSMIIncludeEmployeeFract1TabGrids)
            {
                // The item for MainDSN is hidden when there is only one fraction. With 0 selected
                // rows it is disabled. With more than 1 it is enabled. With exactly 1 it is
                // enabled only when that employee is assigned to a fraction other than MainDSN.
                if (MainDSN.NombreFractions == 1)
                {
                    menuItem.Visible = false;
                }

                if (selectedGrid.SelectedItems.Count == 0)
                {
                    menuItem.Enabled = false;
                }
                else if (selectedGrid.SelectedItems.Count > 1)
                {
                    menuItem.Enabled = true;
                }
                else
                {
                    menuItem.Enabled = ((salarie.AffectedDSN != null) && !(salarie.AffectedDSN == MainDSN));
                }

                return;
            }
            else
            {
                // A fraction item is always enabled for multiple selection. For a single row it is
                // disabled only when the employee is already in that fraction. Example: for an
                // employee in fraction 2, "Fraction 2" is disabled and "Fraction 3" is enabled.
                if (selectedGrid.SelectedItems.Count > 1)
                {
                    menuItem.Enabled = true;
                }
                else
                {
                    menuItem.Enabled = dsn != salarie.AffectedDSN;
                }
            }
        }

        /// <summary>
        /// Dropping on the excluded grid removes the dragged employees from their fractions.
        /// </summary>
        private void _gridListExcludedEmployees_DragDrop(object sender, DragEventArgs e)
        {
            List<SalarieDSNDTO> listEmployees = e.Data.GetData(typeof(List<SalarieDSNDTO>)) as List<SalarieDSNDTO>;
            _excludeEmployeesTMPList(listEmployees);
        }

        private void _gridListExcludedEmployees_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = _determineDragDropEffects(sender as PaieGrille, e);
        }

        private void _gridListExcludedEmployees_MouseMove(object sender, MouseEventArgs e)
        {
            _prepareDragDrop(_gridListExcludedEmployees, e);
        }

        /// <summary>
        /// Dropping on the "Tous" grid assigns the dragged employees to MainDSN.
        /// </summary>
        private void _gridMainDsn_DragDrop(object sender, DragEventArgs e)
        {
            List<SalarieDSNDTO> listEmployees = e.Data.GetData(typeof(List<SalarieDSNDTO>)) as List<SalarieDSNDTO>;
            _includeEmployeesTMPList(MainDSN, listEmployees);
        }

        private void _gridMainDsn_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = _determineDragDropEffects(sender as PaieGrille, e);
        }

        private void _gridMainDsn_MouseMove(object sender, MouseEventArgs e)
        {
            _prepareDragDrop(_gridAllDsn, e);
        }

        /// <summary>
        /// A move is allowed only when the payload is a list of DTOs whose first item is not
        /// already a row of the target grid, which refuses drops back onto the source grid.
        /// Example: dragging from the excluded grid over itself gives None.
        /// </summary>
        private DragDropEffects _determineDragDropEffects(PaieGrille grid, DragEventArgs e)
        {
            if (grid == null)
            {
                return DragDropEffects.None;
            }

            DragDropEffects effect = DragDropEffects.None;
            List<SalarieDSNDTO> listEmployees = e.Data.GetData(typeof(List<SalarieDSNDTO>)) as List<SalarieDSNDTO>;

            if (listEmployees != null)
            {
                effect = DragDropEffects.Move | DragDropEffects.Scroll;

                // The list is non-empty here, because _prepareDragDrop only starts a drag with at
                // least one employee.
                SalarieDSNDTO salarie = listEmployees[0];
                foreach (GridEXRow gridRow in grid.GetRows())
                {
                    if ((gridRow.DataRow as SalarieDSNDTO) == salarie)
                    {
                        effect = DragDropEffects.None;
                        break;
                    }
                }
            }

            return effect;
        }

        /// <summary>
        /// Every mouse move with the left button down and a non-empty checked or selected set
        /// starts a move drag carrying the list of DTOs.
        /// </summary>
        private void _prepareDragDrop(PaieGrille grid, MouseEventArgs e)
        {
            if (grid != null)
            {
                if (e.Button == MouseButtons.Left)
                {
                    List<SalarieDSNDTO> salaries = _getSelectedItems(grid, true, true);
                    if (salaries != null && salaries.Count > 0)
                    {
                        grid.DoDragDrop(salaries, DragDropEffects.Move);
                    }
                }
            }
        }

        #region Fractions

        private void _createNewFractionInstance()
        {
            using (new UbiTransactionScope(CurrentPaieMainManager))
            {
            }
        }

        /// <summary>
        /// Writes the local fraction count into each fraction tab's DSN, then retitles that tab
        /// with its grid's row count. Every page except "Tous" is expected to carry its fraction as
        /// Tag.
        /// </summary>
        private void _refreshNbFractAndTabPagesText()
        {
            foreach (TabPage tabPageToRefresh in _tabControl.TabPages)
            {
                if (tabPageToRefresh != _tabPageMainDSN)
                {
                    IDSNMensuelle dsn = tabPageToRefresh.Tag as IDSNMensuelle;
                    dsn.NombreFractions = _nbFractions;
                    PaieGrille grid = _getGrid(dsn);
                    _setTabPageText(tabPageToRefresh, dsn, grid.GetRows().Length);
                }
            }
        }

        /// <summary>
        /// Finds the tab tagged with this DSN by reference and returns its first grid. For a single
        /// fraction this is the "Tous" tab and _gridAllDsn. It returns null when no tab matches.
        /// </summary>
        private PaieGrille _getGrid(IDSNMensuelle dsn)
        {
            foreach (TabPage tp in _tabControl.TabPages)
            {
                if (tp.Tag != null && tp.Tag == dsn)
                {
                    return _findPaieGrid(tp);
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a fraction tab holding a read-only grid with a selector column and employee
        /// columns. The Regime column is added only when the declaration field is not None. The
        /// grid shares the tab-grid context menu and is filled and counted before the tab is titled
        /// and appended.
        /// </summary>
        private TabPage _addNewTabFraction(IDSNMensuelle dsn)
        {
            string libelle = dsn.NumeroFraction.ToString();
            TabPage tp = new TabPage();
            tp.Tag = dsn;
            tp.Name = libelle;
            var panel = new PaiePanel();

            PaieGrille grid = new PaieGrille();
            grid.Actions = PaieGrille.PaieAction.Filtre;
            grid.CustomStyle = PaieGrille.PaieStyle.None;
            grid.AllowEdit = InheritableBoolean.False;
            grid.SelectionMode = SelectionMode.SingleSelectionCell;
            grid.RootTable = new GridEXTable();
            grid.AddSelectorColumn();
            grid.ColumnAdd("CodeSalarie", "Code salarié");
            grid.ColumnAdd("Nom", "Nom");
            grid.ColumnAdd("Prenom", "Prénom");
            if (dsn.ChampDeclaration != ChampDeclarationDSN.None)
                grid.ColumnAdd("Regime", "Régime");
            grid.ColumnAdd("Fraction", "Fraction");
            grid.ContextMenuStrip = _contextMenuTabGrids;

            int nbItems = _refreshFractionDSNGrid(dsn, grid);

            _setTabPageText(tp, dsn, nbItems);

            panel.Controls.Add(grid);
            grid.Dock = DockStyle.Fill;
            tp.Controls.Add(panel);
            panel.Dock = DockStyle.Fill;
            grid.Load();

            _tabControl.TabPages.Add(tp);
            return tp;
        }

        /// <summary>
        /// With several fractions the title reads like "Fraction 2 (5)". When _nbFractions is 1 it
        /// switches to a count phrase, such as "1 Salarié déclaré" or "3 Salariés déclarés". A null
        /// DSN leaves the title unchanged.
        /// </summary>
        private void _setTabPageText(TabPage tabPage, IDSNMensuelle dsn, int nbItems)
        {
            if (dsn == null)
                return;

            string libelle = "Fraction " + dsn.NumeroFraction.ToString() + string.Format(" ({0})", nbItems);
            if (_nbFractions == 1)
            {
                libelle = string.Format("{0} Salarié{1} déclaré{1}", nbItems, nbItems > 1 ? "s" : "");
            }

            tabPage.Text = libelle;
        }

        /// <summary>
        /// Changing tabs only hides the fraction buttons again.
        /// </summary>
        private void _tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            _initAddDelFractionButtonsCmd();
        }

        private void _includedEmployees_CheckedChanged(object sender, EventArgs e)
        {
            _fillInMainGrid();
        }

        private void _excludedEmployees_CheckedChanged(object sender, EventArgs e)
        {
            _fillInMainGrid();
        }

        /// <summary>
        /// Returns the selected page's Tag, which is null on "Tous" when there are several
        /// fractions. Callers either fall back to MainDSN or tolerate null.
        /// </summary>
        private IDSNMensuelle _getCurrentSelectedDSNTab()
        {
            return (IDSNMensuelle)_tabControl.SelectedTab.Tag;
        }

        /// <summary>
        /// "Tous" maps to _gridAllDsn, and any other page to the first grid found inside it.
        /// </summary>
        private PaieGrille _getCurrentPaieGrid()
        {
            if (_tabControl.SelectedTab == _tabPageMainDSN)
            {
                return _gridAllDsn;
            }
            else
            {
                return _findPaieGrid(_tabControl.SelectedTab);
            }
        }

        /// <summary>
        /// Walks up the parent chain until a TabPage is found. It stops with null at a Form or at a
        /// control without a parent.
        /// </summary>
        private TabPage _getParentTabPage(Control grid)
        {
            if (grid.Parent is TabPage)
            {
                return (TabPage)grid.Parent;
            }
            else if (grid.Parent != null && !(grid.Parent is Form))
            {
                Control menu = _getParentTabPage(grid.Parent);
                if (menu != null)
                {
                    return (TabPage)menu;
                }
            }
            return null;
        }

        /// <summary>
        /// Depth-first search that returns the first PaieGrille found under the control, or null.
        /// </summary>
        private PaieGrille _findPaieGrid(Control parentControl)
        {
            foreach (Control control in parentControl.Controls)
            {
                PaieGrille grid = control as PaieGrille;
                if (grid != null)
                {
                    return grid;
                }
                else if (grid == null && control.Controls.Count > 0)
                {
                    grid = _findPaieGrid(control);
                    if (grid != null)
                    {
                        return grid;
                    }
                }
            }

            return null;
        }

        private void _contextMenuStripTab_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip strip = sender as ContextMenuStrip;
            Control sourceControl = strip.SourceControl;
        }

        /// <summary>
        /// On a right click, the remove-fraction item is enabled only when the page found under the
        /// point is neither "Tous" nor MainDSN's page.
        /// </summary>
        private void _tabControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point pt1 = _tabControl.PointToScreen(e.Location);
                Point pt2 = _tabControl.Parent.PointToScreen(e.Location);

                Control control1 = _tabControl.GetChildAtPoint(e.Location);
                Control control2 = _tabControl.GetChildAtPoint(pt1);
                Control control3 = _tabControl.GetChildAtPoint(pt2);

                TabPage tp = control2 as TabPage;

                if (tp != null)
                {
                    IDSNAncetre dsn = (IDSNAncetre)tp.Tag;
                    _TSMIremoveFraction.Enabled = tp != _tabPageMainDSN && dsn != null && dsn != MainDSN;
                }
            }
        }

        /// <summary>
        /// Hides the add and remove buttons and the add menu item. The remove item of the tab menu
        /// stays visible.
        /// </summary>
        private void _initAddDelFractionButtonsCmd()
        {
            _btAddFraction.Visible = false;
            _btRemoveFraction.Visible = false;
            _TSMIaddFraction.Visible = false;
        }

        private void _removeFractionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _removeSelectedFraction();
        }

        private void _removeFraction_Click(object sender, EventArgs e)
        {
            _removeSelectedFraction();
        }

        /// <summary>
        /// Index 0 is "Tous" and index 1 is the first fraction's tab, so only later fraction tabs
        /// can be removed. Example: with tabs Tous, Fraction 1 and Fraction 2, only index 2
        /// qualifies.
        /// </summary>
        private void _removeSelectedFraction()
        {
            if (_tabControl.SelectedIndex <= 1)
            {
                return;
            }

            IDSNMensuelle dsnToRemove = _getCurrentSelectedDSNTab();

            _removeFraction(dsnToRemove);
        }

        /// <summary>
        /// Runs in one transaction scope. The fraction's employees are excluded while its tab still
        /// exists, so _getGrid can find its grid during the refresh. Its menu items and list entry
        /// are then removed, and MainDSN gets the reduced count. The tab is removed, the remaining
        /// tabs are retitled and the "Tous" grid is rebuilt.
        /// </summary>
        private void _removeFraction(IDSNMensuelle dsnToRemove)
        {
            using (new UbiTransactionScope(CurrentPaieMainManager))
            {
                _nbFractions--;
                List<SalarieDSNDTO> listEmployees = new List<SalarieDSNDTO>();
                foreach (SalarieDSNDTO salarie in _resultSalariesList)
                {
                    if (salarie.AffectedDSN != null && salarie.AffectedDSN == dsnToRemove)
                    {
                        listEmployees.Add(salarie);
                    }
                }

                _excludeEmployeesTMPList(listEmployees);
                _removeContextualMenuItem(dsnToRemove);
                DsnAutresFractions.Remove(dsnToRemove);
                MainDSN.NombreFractions = _nbFractions;
                // The selected tab is the one whose DSN _removeSelectedFraction passed in.
                _tabControl.TabPages.Remove(_tabControl.SelectedTab);
                _refreshNbFractAndTabPagesText();
                _fillInMainGrid();
            }
        }

        private void _addFractionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _createNewFractionInstance();
        }

        private void _addFraction_Click(object sender, EventArgs e)
        {
            _createNewFractionInstance();
        }

        #endregion

        #region conceptions du designer

        /// <summary>
        /// Designer container holding the context menus created in InitializeComponent. Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private PaieGrille _gridListExcludedEmployees;
        private PaieTabControl _tabControl;
        private TabPage _tabPageMainDSN;
        private ContextMenuStrip _contextMenuExcludedGrid;
        private PaieButton _btAddFraction;
        private PaieButton _btRemoveFraction;
        private ToolStripMenuItem _TSMIincludeEmployee;
        private ContextMenuStrip _contextMenuTabControl;
        private ToolStripMenuItem _TSMIremoveFraction;
        private ToolStripMenuItem _TSMIaddFraction;
        private PaiePanelNew _panelExcludedGrid;
        private TableLayoutPanel _layoutPanel;
        private Panel _pnBoutons;
        private PaieButton _btExclureSalaries;
        private PaieButton _btInclureSalaries;
        private Panel _pnTitreSalariesDeclares;
        private Panel _pnTitreSalariesNonDeclares;
        private PaieLabelNew _lbTitreSalariesNonDeclares;
        private PaieLabelNew _lbSalariesDeclares;

        private PaieGrille _gridAllDsn;
        private PaiePanel _panelAllDsn;
        private ContextMenuStrip _contextMenuTabGrids;
        private ToolStripMenuItem _TSMItemExcludeTabGrids;
        private ToolStripMenuItem _TSMIIncludeEmployeeFract1TabGrids;

        /// <summary>
        /// Designer layout: a three-column table with the excluded grid at 40%, an 80-pixel button
        /// column and the tab control at 60%, each under a title. It also wires the drag, key, menu
        /// and tab handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FicheDSN_SelectionSalaries));
            Janus.Windows.GridEX.GridEXLayout _gridListExcludedEmployees_DesignTimeLayout_Column_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout _gridAllDsn_DesignTimeLayout_Column_0 = new Janus.Windows.GridEX.GridEXLayout();
            this._gridListExcludedEmployees = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._contextMenuExcludedGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._TSMIincludeEmployee = new System.Windows.Forms.ToolStripMenuItem();
            this._tabControl = new AlteTra.Desktop.Forms.Tools.PaieTabControl();
            this._contextMenuTabControl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._TSMIremoveFraction = new System.Windows.Forms.ToolStripMenuItem();
            this._TSMIaddFraction = new System.Windows.Forms.ToolStripMenuItem();
            this._tabPageMainDSN = new System.Windows.Forms.TabPage();
            this._panelAllDsn = new PaiePanel();
            this._gridAllDsn = new PaieGrille();
            this._contextMenuTabGrids = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._TSMItemExcludeTabGrids = new System.Windows.Forms.ToolStripMenuItem();
            this._TSMIIncludeEmployeeFract1TabGrids = new System.Windows.Forms.ToolStripMenuItem();
            this._panelExcludedGrid = new PaiePanelNew();
            this._btRemoveFraction = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btAddFraction = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._layoutPanel = new TableLayoutPanel();
            this._pnBoutons = new System.Windows.Forms.Panel();
            this._btExclureSalaries = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._btInclureSalaries = new AlteTra.Desktop.Forms.Tools.PaieButton();
            this._pnTitreSalariesDeclares = new System.Windows.Forms.Panel();
            this._lbSalariesDeclares = new PaieLabelNew();
            this._pnTitreSalariesNonDeclares = new System.Windows.Forms.Panel();
            this._lbTitreSalariesNonDeclares = new PaieLabelNew();
            this.PnFicheContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
            this.PnContenu.SuspendLayout();
            this.PnActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridListExcludedEmployees)).BeginInit();
            this._contextMenuExcludedGrid.SuspendLayout();
            this._tabControl.SuspendLayout();
            this._contextMenuTabControl.SuspendLayout();
            this._tabPageMainDSN.SuspendLayout();
            this._panelAllDsn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridAllDsn)).BeginInit();
            this._contextMenuTabGrids.SuspendLayout();
            this._panelExcludedGrid.SuspendLayout();
            this._layoutPanel.SuspendLayout();
            this._pnBoutons.SuspendLayout();
            this._pnTitreSalariesDeclares.SuspendLayout();
            this._pnTitreSalariesNonDeclares.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnFicheContainer
            // 
            this.PnFicheContainer.Controls.Add(this._btAddFraction);
            this.PnFicheContainer.Controls.Add(this._btRemoveFraction);
            this.PnFicheContainer.Controls.Add(this._layoutPanel);
            this.PnFicheContainer.Size = new System.Drawing.Size(614, 365);
            // 
            // BtOK
            // 
            this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            // 
            // PnContenu
            // 
            this.PnContenu.Size = new System.Drawing.Size(634, 365);
            // 
            // PnActions
            // 
            this.PnActions.Location = new System.Drawing.Point(0, 365);
            this.PnActions.Size = new System.Drawing.Size(634, 50);
            // 
            // _gridListExcludedEmployees
            // 
            this._gridListExcludedEmployees.AllowDrop = true;
            this._gridListExcludedEmployees.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this._gridListExcludedEmployees.AutoFit = true;
            this._gridListExcludedEmployees.BuiltInTextsData = resources.GetString("_gridListExcludedEmployees.BuiltInTextsData");
            this._gridListExcludedEmployees.CellToolTip = Janus.Windows.GridEX.CellToolTip.ValueAndFormattedValue;
            this._gridListExcludedEmployees.ColumnAutoResize = true;
            this._gridListExcludedEmployees.ContextMenuStrip = this._contextMenuExcludedGrid;
            _gridListExcludedEmployees_DesignTimeLayout_Column_0.LayoutString = resources.GetString("_gridListExcludedEmployees_DesignTimeLayout.LayoutString");
            this._gridListExcludedEmployees.DesignTimeLayout = _gridListExcludedEmployees_DesignTimeLayout_Column_0;
            this._gridListExcludedEmployees.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridListExcludedEmployees.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this._gridListExcludedEmployees.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._gridListExcludedEmployees.Location = new System.Drawing.Point(0, 0);
            this._gridListExcludedEmployees.Name = "_gridListExcludedEmployees";
            this._gridListExcludedEmployees.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelectionCell;
            this._gridListExcludedEmployees.Size = new System.Drawing.Size(201, 303);
            this._gridListExcludedEmployees.TabIndex = 0;
            this._gridListExcludedEmployees.DragDrop += new System.Windows.Forms.DragEventHandler(this._gridListExcludedEmployees_DragDrop);
            this._gridListExcludedEmployees.DragOver += new System.Windows.Forms.DragEventHandler(this._gridListExcludedEmployees_DragOver);
            this._gridListExcludedEmployees.KeyDown += new System.Windows.Forms.KeyEventHandler(this._gridExcludedEmployees_KeyDown);
            this._gridListExcludedEmployees.MouseMove += new System.Windows.Forms.MouseEventHandler(this._gridListExcludedEmployees_MouseMove);
            // 
            // _contextMenuExcludedGrid
            // 
            this._contextMenuExcludedGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._TSMIincludeEmployee});
            this._contextMenuExcludedGrid.Name = "contextMenuStrip1";
            this._contextMenuExcludedGrid.Size = new System.Drawing.Size(162, 26);
            this._contextMenuExcludedGrid.Opening += new System.ComponentModel.CancelEventHandler(this._contextMenuStrip_Opening);
            // 
            // _TSMIincludeEmployee
            // 
            this._TSMIincludeEmployee.Name = "_TSMIincludeEmployee";
            this._TSMIincludeEmployee.Size = new System.Drawing.Size(161, 22);
            this._TSMIincludeEmployee.Text = "Ajouter le salarié";
            this._TSMIincludeEmployee.Click += new System.EventHandler(this._TSMIincludeEmployeesInMainFraction_Click);
            // 
            // _tabControl
            // 
            this._tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabControl.ContextMenuStrip = this._contextMenuTabControl;
            this._tabControl.Controls.Add(this._tabPageMainDSN);
            this._tabControl.Location = new System.Drawing.Point(289, 25);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(315, 311);
            this._tabControl.TabIndex = 1;
            this._tabControl.SelectedIndexChanged += new System.EventHandler(this._tabControl_SelectedIndexChanged);
            this._tabControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this._tabControl_MouseDown);
            // 
            // _contextMenuTabControl
            // 
            this._contextMenuTabControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._TSMIremoveFraction,
            this._TSMIaddFraction});
            this._contextMenuTabControl.Name = "_contextMenuStripTab";
            this._contextMenuTabControl.Size = new System.Drawing.Size(216, 48);
            this._contextMenuTabControl.Opening += new System.ComponentModel.CancelEventHandler(this._contextMenuStripTab_Opening);
            // 
            // _TSMIremoveFraction
            // 
            this._TSMIremoveFraction.Name = "_TSMIremoveFraction";
            this._TSMIremoveFraction.Size = new System.Drawing.Size(215, 22);
            this._TSMIremoveFraction.Text = "Supprimer fractionnement";
            this._TSMIremoveFraction.Click += new System.EventHandler(this._removeFractionToolStripMenuItem_Click);
            // 
            // _TSMIaddFraction
            // 
            this._TSMIaddFraction.Name = "_TSMIaddFraction";
            this._TSMIaddFraction.Size = new System.Drawing.Size(215, 22);
            this._TSMIaddFraction.Text = "Ajouter un fractionnement";
            this._TSMIaddFraction.Click += new System.EventHandler(this._addFractionToolStripMenuItem_Click);
            // 
            // _tabPageMainDSN
            // 
            this._tabPageMainDSN.Controls.Add(this._panelAllDsn);
            this._tabPageMainDSN.Location = new System.Drawing.Point(4, 22);
            this._tabPageMainDSN.Name = "_tabPageMainDSN";
            this._tabPageMainDSN.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageMainDSN.Size = new System.Drawing.Size(307, 285);
            this._tabPageMainDSN.TabIndex = 0;
            this._tabPageMainDSN.Text = "Tous";
            this._tabPageMainDSN.UseVisualStyleBackColor = true;
            // 
            // _panelAllDsn
            // 
            this._panelAllDsn.BackColor = System.Drawing.Color.Transparent;
            this._panelAllDsn.BorderColor = System.Drawing.Color.Transparent;
            this._panelAllDsn.Controls.Add(this._gridAllDsn);
            this._panelAllDsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelAllDsn.Edge = 0;
            this._panelAllDsn.Id = new System.Guid("00000000-0000-0000-0000-000000000000");
            this._panelAllDsn.Image = null;
            this._panelAllDsn.Location = new System.Drawing.Point(3, 3);
            this._panelAllDsn.Name = "_panelAllDsn";
            this._panelAllDsn.PanelAOuvrirFermer = null;
            this._panelAllDsn.Selected = false;
            this._panelAllDsn.Size = new System.Drawing.Size(301, 279);
            this._panelAllDsn.TabIndex = 2;
            this._panelAllDsn.Titre = null;
            // 
            // _gridAllDsn
            // 
            this._gridAllDsn.AllowDrop = true;
            this._gridAllDsn.AutoFit = true;
            this._gridAllDsn.BuiltInTextsData = resources.GetString("_gridAllDsn.BuiltInTextsData");
            this._gridAllDsn.CellToolTip = Janus.Windows.GridEX.CellToolTip.ValueAndFormattedValue;
            this._gridAllDsn.ColumnAutoResize = true;
            this._gridAllDsn.ContextMenuStrip = this._contextMenuTabGrids;
            _gridAllDsn_DesignTimeLayout_Column_0.LayoutString = resources.GetString("_gridAllDsn_DesignTimeLayout.LayoutString");
            this._gridAllDsn.DesignTimeLayout = _gridAllDsn_DesignTimeLayout_Column_0;
            this._gridAllDsn.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridAllDsn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._gridAllDsn.GroupByBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this._gridAllDsn.GroupByForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._gridAllDsn.Location = new System.Drawing.Point(0, 0);
            this._gridAllDsn.Name = "_gridAllDsn";
            this._gridAllDsn.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelectionCell;
            this._gridAllDsn.Size = new System.Drawing.Size(301, 279);
            this._gridAllDsn.TabIndex = 1;
            this._gridAllDsn.DragDrop += new System.Windows.Forms.DragEventHandler(this._gridMainDsn_DragDrop);
            this._gridAllDsn.DragOver += new System.Windows.Forms.DragEventHandler(this._gridMainDsn_DragOver);
            this._gridAllDsn.KeyDown += new System.Windows.Forms.KeyEventHandler(this._gridAllDsn_KeyDown);
            this._gridAllDsn.MouseMove += new System.Windows.Forms.MouseEventHandler(this._gridMainDsn_MouseMove);
            // 
            // _contextMenuTabGrids
            // 
            this._contextMenuTabGrids.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._TSMItemExcludeTabGrids,
            this._TSMIIncludeEmployeeFract1TabGrids});
            this._contextMenuTabGrids.Name = "contextMenuStrip1";
            this._contextMenuTabGrids.Size = new System.Drawing.Size(160, 48);
            this._contextMenuTabGrids.Opening += new System.ComponentModel.CancelEventHandler(this._contextMenuTabGrids_Opening);
            // 
            // _TSMItemExcludeTabGrids
            // 
            this._TSMItemExcludeTabGrids.Image = global::AlteTra.Desktop.Properties.Resources.Cancel;
            this._TSMItemExcludeTabGrids.Name = "_TSMItemExcludeTabGrids";
            this._TSMItemExcludeTabGrids.Size = new System.Drawing.Size(159, 22);
            this._TSMItemExcludeTabGrids.Text = "Exclure le salarié";
            this._TSMItemExcludeTabGrids.Click += new System.EventHandler(this._TSMItemExcludeTabGrids_Click);
            // 
            // _TSMIIncludeEmployeeFract1TabGrids
            // 
            this._TSMIIncludeEmployeeFract1TabGrids.Name = "_TSMIIncludeEmployeeFract1TabGrids";
            this._TSMIIncludeEmployeeFract1TabGrids.Size = new System.Drawing.Size(159, 22);
            this._TSMIIncludeEmployeeFract1TabGrids.Text = "Fraction 1";
            this._TSMIIncludeEmployeeFract1TabGrids.Click += new System.EventHandler(this._TSMIIncludeEmployeeFract1TabGrids_Click);
            // 
            // _panelExcludedGrid
            // 
            this._panelExcludedGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panelExcludedGrid.Controls.Add(this._gridListExcludedEmployees);
            this._panelExcludedGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelExcludedGrid.Location = new System.Drawing.Point(3, 28);
            this._panelExcludedGrid.Name = "_panelExcludedGrid";
            this._panelExcludedGrid.Size = new System.Drawing.Size(203, 305);
            this._panelExcludedGrid.TabIndex = 8;
            // 
            // _btRemoveFraction
            // 
            this._btRemoveFraction.ActionBindingSource = this.BindingSource;
            this._btRemoveFraction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btRemoveFraction.Location = new System.Drawing.Point(409, 2);
            this._btRemoveFraction.Name = "_btRemoveFraction";
            this._btRemoveFraction.Size = new System.Drawing.Size(97, 23);
            this._btRemoveFraction.TabIndex = 8;
            this._btRemoveFraction.Text = "Supprimer fraction";
            this._btRemoveFraction.Click += new System.EventHandler(this._removeFraction_Click);
            // 
            // _btAddFraction
            // 
            this._btAddFraction.ActionBindingSource = this.BindingSource;
            this._btAddFraction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btAddFraction.Location = new System.Drawing.Point(514, 2);
            this._btAddFraction.Name = "_btAddFraction";
            this._btAddFraction.Size = new System.Drawing.Size(94, 23);
            this._btAddFraction.TabIndex = 9;
            this._btAddFraction.Text = "Ajouter fraction";
            this._btAddFraction.Click += new System.EventHandler(this._addFraction_Click);
            // 
            // _layoutPanel
            // 
            this._layoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._layoutPanel.ColumnCount = 3;
            this._layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this._layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this._layoutPanel.Controls.Add(this._panelExcludedGrid, 0, 1);
            this._layoutPanel.Controls.Add(this._tabControl, 2, 1);
            this._layoutPanel.Controls.Add(this._pnBoutons, 1, 1);
            this._layoutPanel.Controls.Add(this._pnTitreSalariesDeclares, 2, 0);
            this._layoutPanel.Controls.Add(this._pnTitreSalariesNonDeclares, 0, 0);
            this._layoutPanel.Location = new System.Drawing.Point(4, 19);
            this._layoutPanel.Name = "_layoutPanel";
            this._layoutPanel.RowCount = 2;
            this._layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this._layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._layoutPanel.Size = new System.Drawing.Size(604, 336);
            this._layoutPanel.TabIndex = 10;
            // 
            // _pnBoutons
            // 
            this._pnBoutons.Controls.Add(this._btExclureSalaries);
            this._pnBoutons.Controls.Add(this._btInclureSalaries);
            this._pnBoutons.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnBoutons.Location = new System.Drawing.Point(212, 28);
            this._pnBoutons.Name = "_pnBoutons";
            this._pnBoutons.Size = new System.Drawing.Size(74, 305);
            this._pnBoutons.TabIndex = 9;
            // 
            // _btExclureSalaries
            // 
            this._btExclureSalaries.ActionBindingSource = this.BindingSource;
            this._btExclureSalaries.Location = new System.Drawing.Point(3, 156);
            this._btExclureSalaries.Name = "_btExclureSalaries";
            this._btExclureSalaries.Size = new System.Drawing.Size(71, 23);
            this._btExclureSalaries.TabIndex = 7;
            this._btExclureSalaries.Text = "<- Enlever";
            this._btExclureSalaries.Click += new System.EventHandler(this._btExclureSalaries_Click);
            // 
            // _btInclureSalaries
            // 
            this._btInclureSalaries.ActionBindingSource = this.BindingSource;
            this._btInclureSalaries.Location = new System.Drawing.Point(3, 127);
            this._btInclureSalaries.Name = "_btInclureSalaries";
            this._btInclureSalaries.Size = new System.Drawing.Size(71, 23);
            this._btInclureSalaries.TabIndex = 6;
            this._btInclureSalaries.Text = "Ajouter ->";
            this._btInclureSalaries.Click += new System.EventHandler(this._btInclureSalaries_Click);
            // 
            // _pnTitreSalariesDeclares
            // 
            this._pnTitreSalariesDeclares.Controls.Add(this._lbSalariesDeclares);
            this._pnTitreSalariesDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnTitreSalariesDeclares.Location = new System.Drawing.Point(292, 3);
            this._pnTitreSalariesDeclares.Name = "_pnTitreSalariesDeclares";
            this._pnTitreSalariesDeclares.Size = new System.Drawing.Size(309, 19);
            this._pnTitreSalariesDeclares.TabIndex = 10;
            // 
            // _lbSalariesDeclares
            // 
            this._lbSalariesDeclares.AutoEllipsis = true;
            this._lbSalariesDeclares.AutoSize = true;
            this._lbSalariesDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
            this._lbSalariesDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbSalariesDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbSalariesDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbSalariesDeclares.Location = new System.Drawing.Point(0, 0);
            this._lbSalariesDeclares.Name = "_lbSalariesDeclares";
            this._lbSalariesDeclares.Size = new System.Drawing.Size(94, 14);
            this._lbSalariesDeclares.TabIndex = 1;
            this._lbSalariesDeclares.Text = "Salariés déclarés";
            // 
            // _pnTitreSalariesNonDeclares
            // 
            this._pnTitreSalariesNonDeclares.Controls.Add(this._lbTitreSalariesNonDeclares);
            this._pnTitreSalariesNonDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnTitreSalariesNonDeclares.Location = new System.Drawing.Point(3, 3);
            this._pnTitreSalariesNonDeclares.Name = "_pnTitreSalariesNonDeclares";
            this._pnTitreSalariesNonDeclares.Size = new System.Drawing.Size(203, 19);
            this._pnTitreSalariesNonDeclares.TabIndex = 11;
            // 
            // _lbTitreSalariesNonDeclares
            // 
            this._lbTitreSalariesNonDeclares.AutoEllipsis = true;
            this._lbTitreSalariesNonDeclares.AutoSize = true;
            this._lbTitreSalariesNonDeclares.CustomStyle = AlteTra.Desktop.Forms.Tools.Controls.PaieLabelNew.PaieStyle.LikeCollapsiblePanelTitle;
            this._lbTitreSalariesNonDeclares.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbTitreSalariesNonDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
            this._lbTitreSalariesNonDeclares.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this._lbTitreSalariesNonDeclares.Location = new System.Drawing.Point(0, 0);
            this._lbTitreSalariesNonDeclares.Name = "_lbTitreSalariesNonDeclares";
            this._lbTitreSalariesNonDeclares.Size = new System.Drawing.Size(119, 14);
            this._lbTitreSalariesNonDeclares.TabIndex = 2;
            this._lbTitreSalariesNonDeclares.Text = "Salariés non déclarés";
            // 
            // FicheDSN_SelectionSalaries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 475);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "FicheDSN_SelectionSalaries";
            this.SaveFormSize = true;
            this.Text = "Sélection des salariés";
            this.Titre = "Sélection des salariés à déclarer";
            this.SaveButtonClicked += new System.EventHandler(this.FicheDSN_SelectionSalaries_SaveButtonClicked);
            this.PnFicheContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
            this.PnContenu.ResumeLayout(false);
            this.PnActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gridListExcludedEmployees)).EndInit();
            this._contextMenuExcludedGrid.ResumeLayout(false);
            this._tabControl.ResumeLayout(false);
            this._contextMenuTabControl.ResumeLayout(false);
            this._tabPageMainDSN.ResumeLayout(false);
            this._panelAllDsn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gridAllDsn)).EndInit();
            this._contextMenuTabGrids.ResumeLayout(false);
            this._panelExcludedGrid.ResumeLayout(false);
            this._layoutPanel.ResumeLayout(false);
            this._pnBoutons.ResumeLayout(false);
            this._pnTitreSalariesDeclares.ResumeLayout(false);
            this._pnTitreSalariesDeclares.PerformLayout();
            this._pnTitreSalariesNonDeclares.ResumeLayout(false);
            this._pnTitreSalariesNonDeclares.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
