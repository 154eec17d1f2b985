/*
 * Opens a modal window that runs an ICalculDonnee calculation and shows the amount it produces,
 * along with the payroll rubriques and variables that fed into it. Each static AfficheModale
 * overload builds the form through the matching private or public constructor. Each constructor
 * stores its context in readonly fields and then calls _initialisations, which sets the titles,
 * fills and locks the selection controls, and builds the two result grids. OnLoad either waits for
 * the Calculer button or, when a DADSU or DSN rubrique or a grid call was supplied, runs _calcule
 * at once. _calcule reads the period, nature and contract back from the controls, loads bulletin
 * data for DSN rubriques, asks the declarations manager for the employee-level result, and for a
 * DADSU rubrique opened with an establishment overwrites it with the establishment-level result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Report.BindingObjects;
using AlteTra.Velnefen;
using Valdera.Kernel.DateTime;
using static AlteTra.Model.Declarations.DeclarationsHelper;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    internal partial class TestParametrageCalculDonnee : PaieFicheModale
    {
        /// <summary>
        /// DADSU rubrique being detailed. When set, the dates, nature and contract come from it and
        /// the window calculates on load.
        /// </summary>
        private readonly RubriqueDonneePaie _rubrique;
        /// <summary>
        /// DSN rubrique being detailed. When set, _calcule resolves its ancestor group to load the
        /// matching bulletin before calculating.
        /// </summary>
        private readonly DSNRubriqueDonneePaie _rubriqueDsn;
        /// <summary>
        /// Employee fixed by the caller. When present, the salarié combo is preset to it and
        /// locked.
        /// </summary>
        private readonly ISalarie _salarie;
        /// <summary>
        /// Establishment context. Its presence adds grouped per-employee columns to both grids, and
        /// together with a stored DADSU it triggers the establishment-level calculation.
        /// </summary>
        private readonly IEtablissement _etablissement;
        /// <summary>
        /// Period start forced by the caller. When non-null, it overrides the date pickers and
        /// locks the inputs. The PAS RAU path may shift it back one month.
        /// </summary>
        private readonly UbiDate _debut;
        private readonly UbiDate _fin;
        /// <summary>
        /// True only for the grid-call constructor, where it makes OnLoad calculate immediately
        /// even without a rubrique.
        /// </summary>
        private readonly bool _appelCalculettePourGrille;
        private readonly ICalculDonnee _calculDonnee;
        /// <summary>
        /// Initialised to empty so that the IsNullOrEmpty checks in _initialiseChoix and _calcule
        /// skip it unless the grid-call constructor supplied a value.
        /// </summary>
        private readonly string _nature = string.Empty;
        /// <summary>
        /// Rubrique paie code forced by the grid caller. When not empty, it replaces the code taken
        /// from the rubrique in _calcule.
        /// </summary>
        private readonly string _codeRubriquePaie = string.Empty;


        /// <summary>
        /// Chains to the public (calculDonnee, owner) constructor with both arguments null.
        /// </summary>
        private TestParametrageCalculDonnee()
            : this(null, null)
        { }

        #region Constructeur(s)
        /// <summary>
        /// Fixes employee and period. _initialiseChoix locks the inputs and hides Calculer because
        /// _debut is set, and OnLoad does not calculate for this path.
        /// </summary>
        private TestParametrageCalculDonnee(ICalculDonnee calculDonnee, ISalarie salarie, UbiDate debut, UbiDate fin, PaieForm owner)
            : base(PaieFiche.TypeFiche.Fermer, owner)
        {
            // The designer controls must exist before _initialisations reads and writes them.
            // _initialisations runs last in each constructor because it depends on the fields
            // assigned just above.
            InitializeComponent();
            _salarie = salarie;
            _debut = debut;
            _fin = fin;
            _calculDonnee = calculDonnee;
            _initialisations();
        }

        /// <summary>
        /// Grid-call variant. Nature and rubrique code are imposed, and for PAS RAU the period may
        /// be moved back one month before it is shown and used.
        /// </summary>
        private TestParametrageCalculDonnee(ICalculDonnee calculDonnee, ISalarie salarie, IEtablissement etablissement, UbiDate debut, UbiDate fin, string nature, string codeRubriquePaie, bool pasrau, PaieForm owner)
            : base(PaieFiche.TypeFiche.Fermer, owner)
        {
            InitializeComponent();
            // Makes OnLoad call _calcule without waiting for the user.
            _appelCalculettePourGrille = true;
            _salarie = salarie;
            _debut = debut;
            _fin = fin;

            // ActionPaie.CodePasrau crée bien actuellement 2 bulletins : un pour le mois en cours et un pour le mois précédent.
            // A ce jour il n'existe pas de bulletin de calcul, les bulletins en plus diffèrent uniquement du premier bulletin
            // par le taux CSG CRDS qui vaut 11,5% au lieu de 11,2%. On doit néanmoins calculer les DSN PAS RAU avec le bulletin du mois
            // précédent.
            // Donc le calcul du montant de la rubrique en cours d'édition doit être sur le mois précédent. Auquel cas on calculera bien
            // la valeur sur le mois N-1 avec les valeurs du mois N.
            if (pasrau)
            {
                // The exigibility deadline is worked out from the establishment, the employee and
                // the original period end, before any shift is applied.
                EcheanceExigibiliteDSNEnum echeance = DSNPaieHelper.GetEcheanceExigibiliteSalarie(etablissement, salarie, fin, CurrentPaieMainManager);
                // Only when DecalagePASRAU confirms a shift for this deadline are the stored
                // bounds changed. The pickers then show the shifted period because
                // _initialiseChoix runs afterwards.
                if (DSNPaieHelper.DecalagePASRAU(pasrau, echeance))
                {
                    // Décalage d'une période
                    _debut = _debut.AddMonths(-1);
                    // Both bounds move by the same month count, so a one-month period stays one
                    // month long, just a month earlier.
                    _fin = _fin.AddMonths(-1);
                }
            }

            _nature = nature;
            _codeRubriquePaie = codeRubriquePaie;
            _calculDonnee = calculDonnee;
            _initialisations();
        }

        /// <summary>
        /// DADSU rubrique variant. The period, nature and contract are read from the rubrique in
        /// _initialiseChoix, and the establishment enables establishment-level results.
        /// </summary>
        private TestParametrageCalculDonnee(ICalculDonnee calculDonnee, ISalarie salarie, IEtablissement etablissement, RubriqueDonneePaie rubrique, PaieForm owner)
            : base(PaieFiche.TypeFiche.Fermer, owner)
        {
            InitializeComponent();
            _rubrique = rubrique;
            _salarie = salarie;
            _etablissement = etablissement;
            _calculDonnee = calculDonnee;
            _initialisations();
        }

        /// <summary>
        /// DSN rubrique variant. The contract box is cleared, and _calcule may refill it from an
        /// S21.G00.78 group key.
        /// </summary>
        private TestParametrageCalculDonnee(ICalculDonnee calculDonnee, ISalarie salarie, IEtablissement etablissement, DSNRubriqueDonneePaie rubrique, PaieForm owner)
            : base(PaieFiche.TypeFiche.Fermer, owner)
        {
            InitializeComponent();
            _rubriqueDsn = rubrique;
            _salarie = salarie;
            _etablissement = etablissement;
            _calculDonnee = calculDonnee;
            _initialisations();
        }

        /// <summary>
        /// Minimal variant. The user chooses employee and period, and Calculer becomes enabled once
        /// a salarié is selected.
        /// </summary>
        public TestParametrageCalculDonnee(ICalculDonnee calculDonnee, PaieForm owner)
            : base(PaieFiche.TypeFiche.Fermer, owner)
        {
            InitializeComponent();
            _calculDonnee = calculDonnee;
            _initialisations();
        }
        #endregion

        #region Modale
        /// <summary>
        /// Shows the fixed employee and period variant. The using block disposes the form after the
        /// dialog closes.
        /// </summary>
        public static void AfficheModale(ICalculDonnee calculDonnee, ISalarie salarie, UbiDate debut, UbiDate fin, PaieForm owner)
        {
            using (TestParametrageCalculDonnee testParametrageCalculDonnee = new TestParametrageCalculDonnee(calculDonnee, salarie, debut, fin, owner))
            {
                // The dialog is shown only if the form is not already disposed once construction
                // ends.
                if (testParametrageCalculDonnee != null && !testParametrageCalculDonnee.IsDisposed)
                {
                    testParametrageCalculDonnee.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Shows the grid-call variant, which calculates on load and may apply the PAS RAU
        /// one-month shift.
        /// </summary>
        public static void AfficheModale(ICalculDonnee calculDonnee, ISalarie salarie, IEtablissement etablissement, UbiDate debut, UbiDate fin, string codeNatureRubrique, string codeRubriquePaie, bool pasrau, PaieForm owner)
        {
            using (TestParametrageCalculDonnee testParametrageCalculDonnee = new TestParametrageCalculDonnee(calculDonnee, salarie, etablissement, debut, fin, codeNatureRubrique, codeRubriquePaie, pasrau, owner))
            {
                if (testParametrageCalculDonnee != null && !testParametrageCalculDonnee.IsDisposed)
                {
                    testParametrageCalculDonnee.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Shows the DADSU rubrique variant with the title "Détail du calcul" and an automatic
        /// calculation.
        /// </summary>
        public static void AfficheModale(ICalculDonnee calculDonnee, ISalarie salarie, IEtablissement etablissement, RubriqueDonneePaie rubrique, PaieForm owner)
        {
            using (TestParametrageCalculDonnee testParametrageCalculDonnee = new TestParametrageCalculDonnee(calculDonnee, salarie, etablissement, rubrique, owner))
            {
                if (testParametrageCalculDonnee != null && !testParametrageCalculDonnee.IsDisposed)
                {
                    testParametrageCalculDonnee.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Shows the DSN rubrique variant, which calculates on load from the bulletin found through
        /// the rubrique's group key.
        /// </summary>
        public static void AfficheModale(ICalculDonnee calculDonnee, ISalarie salarie, IEtablissement etablissement, DSNRubriqueDonneePaie rubrique, PaieForm owner)
        {
            using (TestParametrageCalculDonnee testParametrageCalculDonnee = new TestParametrageCalculDonnee(calculDonnee, salarie, etablissement, rubrique, owner))
            {
                if (testParametrageCalculDonnee != null && !testParametrageCalculDonnee.IsDisposed)
                {
                    testParametrageCalculDonnee.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Shows the free test variant with no preset employee or period.
        /// </summary>
        public static void AfficheModale(ICalculDonnee calculDonnee, PaieForm owner)
        {
            using (TestParametrageCalculDonnee testParametrageCalculDonnee = new TestParametrageCalculDonnee(calculDonnee, owner))
            {
                if (testParametrageCalculDonnee != null && !testParametrageCalculDonnee.IsDisposed)
                {
                    testParametrageCalculDonnee.ShowDialog();
                }
            }
        }
        #endregion

        #region Events Form
        /// <summary>
        /// Runs after all constructor initialisation, so the selection controls already hold their
        /// preset values.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Syncs the Calculer button with the preset salarié, because the enabled state is
            // otherwise updated only when the combo's value changes.
            _btCalculer_UpdateEnabled();
            // Automatic calculation happens only for the rubrique constructors and the grid call.
            // The other two variants wait for a Calculer click.
            if (_rubrique != null || _rubriqueDsn != null || _appelCalculettePourGrille)
            {
                _calcule();
            }
        }
        #endregion

        #region Initialisations
        /// <summary>
        /// The order matters only in that every step reads constructor fields that are already set.
        /// The grids are built before any DataSource is assigned in _calcule.
        /// </summary>
        private void _initialisations()
        {
            Height = CstDesign.MainFormHeight;
            _initialiseTitres();
            _initialiseChoix();
            _initialiseListeRubriques();
            _initialiseListeVariables();
        }

        /// <summary>
        /// Later blocks overwrite earlier ones. The forced period (_debut) and the forced nature
        /// (_nature) win over values copied from a rubrique.
        /// </summary>
        private void _initialiseChoix()
        {
            if (_salarie != null)
            {
                // The combo is selected by the employee's InstanceId.
                _cbSalarie.Value = _salarie.InstanceId;
                _cbSalarie.Enabled = false;
            }

            if (_etablissement != null)
            {
                // With an establishment the employee cannot be changed, even when no employee was
                // passed.
                _cbSalarie.Enabled = false;
            }

            // When detailing a rubrique, every input is locked and Calculer is hidden, because the
            // values come from the declaration itself.
            if (_rubrique != null || _rubriqueDsn != null)
            {
                _dpDateDebut.Enabled = false;
                _dpDateFin.Enabled = false;
                _tbNature.Enabled = false;
                _tbContrat.Enabled = false;
                _btCalculer.Visible = false;

                if (_rubrique != null)
                {
                    _dpDateDebut.ValueAsUbiDate = _rubrique.DebutPeriode;
                    _dpDateFin.ValueAsUbiDate = _rubrique.FinPeriode;
                    // The nature box gets the rubrique's nature/unit/group codes, and the contract
                    // box its current contract ID. _calcule later passes both texts to the
                    // calculation.
                    _tbNature.Text = _rubrique.GetCodesNatureUniteGroupe();
                    _tbContrat.Text = _rubrique.GetCurrentIDContrat();
                }
                else
                {
                    _dpDateDebut.ValueAsUbiDate = _rubriqueDsn.DebutPeriode;
                    _dpDateFin.ValueAsUbiDate = _rubriqueDsn.FinPeriode;
                    // For DSN, a default nature defined for the rubrique takes priority. The group
                    // nature codes are used only when that default is null or empty.
                    string natureDefaut = _rubriqueDsn.NatureDefautPourRubrique();
                    if (!string.IsNullOrEmpty(natureDefaut))
                    {
                        _tbNature.Text = natureDefaut;
                    }
                    else
                    {
                        _tbNature.Text = _rubriqueDsn.GetCodesNatureUniteGroupe();
                    }
                    
                    // The contract starts empty for DSN. _calcule fills it only for an S21.G00.78
                    // ancestor group, and an empty contract is what allows variables to be added
                    // there.
                    _tbContrat.Text = null;
                }
            }

            // _fin is set whenever _debut is in the shown constructors, so both pickers receive a
            // value.
            if (_debut != null)
            {
                _dpDateDebut.ValueAsUbiDate = _debut;
                _dpDateDebut.Enabled = false;
                _dpDateFin.ValueAsUbiDate = _fin;
                _dpDateFin.Enabled = false;
                _tbNature.Enabled = false;
                _tbContrat.Enabled = false;
                _btCalculer.Visible = false;
            }

            // Applied last so that the grid caller's nature overrides any value set above.
            if (!string.IsNullOrEmpty(_nature))
            {
                _tbNature.Text = _nature;
            }

            // The computed amount is output only.
            _tbMontantCalcule.ReadOnly = true;
        }

        /// <summary>
        /// Two different base properties are set: Title holds the window caption and Titre holds
        /// the code/label heading.
        /// </summary>
        private void _initialiseTitres()
        {
            Title = "Test du paramétrage";

            if (_rubrique != null)
            {
                // Only DADSU rubriques get this caption. A DSN rubrique keeps "Test du
                // paramétrage".
                Title = "Détail du calcul";
            }
            if (_calculDonnee != null)
            {
                // For example, code "BRUT" with label "Salaire brut" gives "BRUT - Salaire brut".
                Titre = string.Format("{0} - {1}", _calculDonnee.Code, _calculDonnee.Libelle);
            }
        }

        /// <summary>
        /// Columns appear in the order they are added, so the employee columns, when present, sit
        /// between Sens and Code.
        /// </summary>
        private void _initialiseListeRubriques()
        {
            _listeRubriques.CustomStyle = PaieGrille.PaieStyle.Saisie;
            _listeRubriques.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;

            _listeRubriques.ColumnAdd("SensLabel", "Sens", 60, true);

            // At establishment level, rows from several employees are mixed, so the three employee
            // columns are added with a false flag and used only to group rows per employee.
            if (_etablissement != null)
            {
                _listeRubriques.ColumnAdd("CodeSalarie", "Salarié", 60, false);
                _listeRubriques.ColumnAdd("NomSalarie", "Nom", 200, false);
                _listeRubriques.ColumnAdd("PrenomSalarie", "Prénom", 200, false);

                GridEXColumn codeSalarieColumn = _listeRubriques.RootTable.Columns["CodeSalarie"];
                codeSalarieColumn.HideWhenGrouped = InheritableBoolean.True;
                GridEXColumn nomSalarieColumn = _listeRubriques.RootTable.Columns["NomSalarie"];
                nomSalarieColumn.HideWhenGrouped = InheritableBoolean.True;
                GridEXColumn prenomSalarieColumn = _listeRubriques.RootTable.Columns["PrenomSalarie"];
                prenomSalarieColumn.HideWhenGrouped = InheritableBoolean.True;

                // A composite custom group joins code, name and first name into one "Salarié"
                // header, and the three columns hide once grouped. The empty prefix keeps only the
                // values in the header.
                GridEXGroup groupSalarie = new GridEXGroup();
                groupSalarie.AllowRemove = true;
                groupSalarie.CustomGroup = new GridEXCustomGroup();
                groupSalarie.CustomGroup.CustomGroupType = CustomGroupType.CompositeColumns;
                groupSalarie.CustomGroup.CompositeColumns = new[] { codeSalarieColumn, nomSalarieColumn, prenomSalarieColumn };
                groupSalarie.GroupPrefix = string.Empty;
                groupSalarie.HeaderCaption = "Salarié";
                _listeRubriques.RootTable.Groups.Add(groupSalarie);

                // Sub-totals are shown on expanded employee groups, in addition to the overall
                // total row.
                _listeRubriques.GroupTotals = GroupTotals.ExpandedGroup;
            }

            _listeRubriques.ColumnAdd("Code", null, 60, true);
            _listeRubriques.ColumnAdd("Libelle", "Libellé", 200, true);
            _listeRubriques.ColumnAdd("DateDebut", "Date début", 80, true);
            _listeRubriques.ColumnAdd("DateFin", "Date fin", 80, true);
            _listeRubriques.ColumnAdd("ValeurCalculee", "Valeur", 80, true, true);

            // The periodicity column is added only when ParametrageCalculDonnee.ShowPeriodicite
            // accepts this calculation's code. This requires _calculDonnee to be set at this
            // point.
            if (ParametrageCalculDonnee.ShowPeriodicite(_calculDonnee.Code))
                _listeRubriques.ColumnAdd("Periodicite", "Périodicité", 100, true);

            // The total row sums ValeurCalculee over all rows and stays pinned at the bottom while
            // scrolling.
            _listeRubriques.RootTable.Columns["ValeurCalculee"].AggregateFunction = AggregateFunction.Sum;
            _listeRubriques.TotalRow = InheritableBoolean.True;
            _listeRubriques.TotalRowPosition = TotalRowPosition.BottomFixed;
        }

        /// <summary>
        /// Built the same way as the rubriques grid, minus the periodicity column, so both grids
        /// group and total identically.
        /// </summary>
        private void _initialiseListeVariables()
        {
            // The panel is titled "Constantes" only for the Paie brand outside NPE. Every other
            // combination keeps "Variables".
            if (PaieSettings.Marque == TypeMarque.Paie &&
                PaieSettings.PourNPE == false)
            {
                _pnVariables.Titre = "Constantes";
            }
            else
            {
                _pnVariables.Titre = "Variables";
            }

            _listeVariables.CustomStyle = PaieGrille.PaieStyle.Saisie;
            _listeVariables.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;

            _listeVariables.ColumnAdd("SensLabel", "Sens", 60, true);

            if (_etablissement != null)
            {
                _listeVariables.ColumnAdd("CodeSalarie", "Salarié", 60, false);
                _listeVariables.ColumnAdd("NomSalarie", "Nom", 200, false);
                _listeVariables.ColumnAdd("PrenomSalarie", "Prénom", 200, false);

                GridEXColumn codeSalarieColumn = _listeVariables.RootTable.Columns["CodeSalarie"];
                codeSalarieColumn.HideWhenGrouped = InheritableBoolean.True;
                GridEXColumn nomSalarieColumn = _listeVariables.RootTable.Columns["NomSalarie"];
                nomSalarieColumn.HideWhenGrouped = InheritableBoolean.True;
                GridEXColumn prenomSalarieColumn = _listeVariables.RootTable.Columns["PrenomSalarie"];
                prenomSalarieColumn.HideWhenGrouped = InheritableBoolean.True;

                GridEXGroup groupSalarie = new GridEXGroup();
                groupSalarie.AllowRemove = true;
                groupSalarie.CustomGroup = new GridEXCustomGroup();
                groupSalarie.CustomGroup.CustomGroupType = CustomGroupType.CompositeColumns;
                groupSalarie.CustomGroup.CompositeColumns = new[] { codeSalarieColumn, nomSalarieColumn, prenomSalarieColumn };
                groupSalarie.GroupPrefix = string.Empty;
                groupSalarie.HeaderCaption = "Salarié";
                _listeVariables.RootTable.Groups.Add(groupSalarie);

                _listeVariables.GroupTotals = GroupTotals.ExpandedGroup;
            }

            _listeVariables.ColumnAdd("Code", null, 60, true);
            _listeVariables.ColumnAdd("Libelle", "Libellé", 200, true);
            _listeVariables.ColumnAdd("DateDebut", "Date début", 80, true);
            _listeVariables.ColumnAdd("DateFin", "Date fin", 80, true);
            _listeVariables.ColumnAdd("ValeurCalculee", "Valeur", 80, true, true);

            _listeVariables.RootTable.Columns["ValeurCalculee"].AggregateFunction = AggregateFunction.Sum;
            _listeVariables.TotalRow = InheritableBoolean.True;
            _listeVariables.TotalRowPosition = TotalRowPosition.BottomFixed;
        }
        #endregion

        #region Calcul
        /// <summary>
        /// Computes with whatever the controls currently hold, so it serves both the automatic call
        /// in OnLoad and the Calculer button.
        /// </summary>
        private void _calcule()
        {
            // The previous cursor is restored in finally, so the wait cursor disappears even if a
            // manager call throws.
            Cursor saveCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                UbiDate debut = _dpDateDebut.ValueAsUbiDate;
                UbiDate fin = _dpDateFin.ValueAsUbiDate;
                ISalarie salarie = null;
                IDADSUSalariePeriodeInactivite periodeInactivite = null;
                // Outside the DADSU rubrique case, the combo's selection wins. With a DADSU
                // rubrique, or with nothing selected, the constructor's employee is used instead.
                if (_rubrique == null && _cbSalarie.SelectedItem != null)
                {
                    salarie = (_cbSalarie.SelectedItem as SalarieBindingObject).SalarieInstance;
                }
                else
                {
                    salarie = _salarie;
                }
                // Defaults for the case without a rubrique: no inactivity period, no stored DADSU,
                // and regularisation left null rather than forced true or false.
                bool periodeInactiviteExiste = false;
                bool estSalarie = false;
                IDADSU dadsuStockee = null;
                string codeRubriquePaie = null;
                string filtresPourCalcul = null;
                bool? regularisation = null;
                // Switched to false only on the DADSU regularisation path at 1003. When false,
                // zero is shown and the grids keep their previous content.
                bool baseBruteCalculable = true;

                // These start empty and are filled only on the DSN path from the bulletin. They
                // are then passed by ref to the manager.
                ListeBulletinsRubriques donnees = new ListeBulletinsRubriques();
                ListeBulletinsVariables donneesVariables = new ListeBulletinsVariables();

                // For DADSU, the rubrique's current payroll object tells whether it is an
                // inactivity period or an employee. This choice drives how the periods are built
                // below.
                if (_rubrique != null)
                {
                    periodeInactivite = _rubrique.GetCurrentObjetPaie() as IDADSUSalariePeriodeInactivite;
                    periodeInactiviteExiste = periodeInactivite != null;
                    estSalarie = _rubrique.GetCurrentObjetPaie() is ISalarie;
                    dadsuStockee = _rubrique.DadsuStockee;
                    bool estGroupePeriodique = _rubrique.Parent.EstGroupePeriodique;
                    codeRubriquePaie = _rubrique.CodeRubriquePaie;
                    filtresPourCalcul = _rubrique.FiltresPourCalcul;
                }
                else if (_rubriqueDsn != null)
                {
                    // DSN rubriques have no inactivity period and no stored DADSU, so the
                    // establishment-level calculation at 1068 never runs for them.
                    periodeInactivite = null;
                    periodeInactiviteExiste = false;
                    estSalarie = _rubriqueDsn.GetCurrentObjetPaie() is ISalarie;
                    dadsuStockee = null;
                    bool estGroupePeriodique = _rubriqueDsn.Parent.EstGroupePeriodique;
                    
                    // Pour l'affichage des données par défaut du simulateur de calcul, on att : on parcourt les parents du groupe pour déterminer la code rubrique paie correspondant,
                    // en revanche si on trouve pas on a pas de rubrique paie et donc pas de calcul.
                    codeRubriquePaie = _rubriqueDsn.CodeRubriquePaie;
                    filtresPourCalcul = _rubriqueDsn.FiltresPourCalcul;

                    // Impossible de récupérer les groupes S21.G00.50 et S21.G00.51

                    DSNRubriqueGroupePaie groupe = null;
                    // The ancestor group holding the bulletin key depends on the DSN version.
                    // PHASE1V1 uses S21.G00.50. Other versions try S21.G00.51 first and fall back
                    // to S21.G00.78.
                    if (_rubriqueDsn.Dsn.VersionDSN ==  VersionDSN_Cahier.PHASE1V1)
                    {
                        groupe = (DSNRubriqueGroupePaie)_rubriqueDsn.FindAncetre("S21.G00.50");
                    }
                    else
                    {
                        groupe = (DSNRubriqueGroupePaie)_rubriqueDsn.FindAncetre("S21.G00.51");

                        if (groupe == null)
                            groupe = (DSNRubriqueGroupePaie)_rubriqueDsn.FindAncetre("S21.G00.78");
                    }

                    if (groupe != null)
                    {
                        // The group's complementary key is decoded into the bulletin identity
                        // (dates, validity, number, regularisation period). When it cannot be
                        // decoded, keyBulletin is null and no bulletin is loaded.
                        KeyBulletin keyBulletin = DSNGroupeCle.GetKeyBulletinFromCle(groupe.CleComplementaire);

                        if (groupe.Numero == "S21.G00.78")
                        {
                            // Only S21.G00.78 keys carry a contract ID. Filling the box here
                            // changes the contract passed at 1046 and stops variables being added
                            // at 929.
                            _tbContrat.Text = DSNGroupeCle.GetIDContratFromCles_Groupe_BASEASSUJETTIE_S21_G00_78_Phase3(groupe.CleComplementaire);
                        }

                        // A bulletin can be looked up only with a fixed employee and a decoded
                        // key. The lookup goes through the employee's SalariePoste InstanceId.
                        if (_salarie != null && keyBulletin != null)
                        {
                            IBulletin bulletin = CurrentPaieMainManager.BulletinsManager.GetBulletinBySK(_salarie.SalariePoste.InstanceId,
                                keyBulletin.DateFin,
                                keyBulletin.DateDebut,
                                keyBulletin.DateValidite,
                                keyBulletin.Numero);

                            if (bulletin != null)
                            {
                                ListeBulletinsRubriques listeBulletinsRubriquesDsn;
                                ListeBulletinsVariables listeBulletinsVariablesDsn;
                                // Three loading modes: PHASE1V1 takes the bulletin as is, a
                                // regularisation key limits the data to the regularisation period,
                                // and otherwise regularisation is excluded. The last two also use
                                // the rubrique's regularisation periods.
                                if (_rubriqueDsn.Dsn.VersionDSN == VersionDSN_Cahier.PHASE1V1)
                                {
                                    CurrentPaieMainManager.GetDonneesBulletin(bulletin, out listeBulletinsRubriquesDsn, out listeBulletinsVariablesDsn);
                                }
                                else if (keyBulletin.Regularisation)
                                {
                                    CurrentPaieMainManager.GetDonneesBulletinAvecRegularisation(bulletin, keyBulletin.DateDebutRegularisation, keyBulletin.DateFinRegularisation, out listeBulletinsRubriquesDsn, out listeBulletinsVariablesDsn, _rubriqueDsn.RubriquesPeriodesRegularisation);
                                }
                                else
                                {
                                    CurrentPaieMainManager.GetDonneesBulletinSansRegularisation(bulletin, out listeBulletinsRubriquesDsn, out listeBulletinsVariablesDsn, _rubriqueDsn.RubriquesPeriodesRegularisation);
                                }

                                // Rubriques are always kept. Variables are added only when no
                                // contract was read from an S21.G00.78 key.
                                donnees.AddRange(listeBulletinsRubriquesDsn);
                                if (String.IsNullOrEmpty(_tbContrat.Text))
                                {
                                    donneesVariables.AddRange(listeBulletinsVariablesDsn);
                                }
                            }
                        }
                        else if (_rubriqueDsn.EstRegularisable())
                        {
                            regularisation = false;
                        }
                    }                    
                }

                // The code imposed by the grid caller overrides the one taken from the DADSU or
                // DSN rubrique.
                if (!string.IsNullOrEmpty(_codeRubriquePaie))
                {
                    codeRubriquePaie = _codeRubriquePaie;
                }

                // The employee-level calculation needs an employee and both dates. Without them
                // the amount box and the grids are left untouched.
                if (salarie != null && debut != null && fin != null)
                {
                    // periodes des regularisations : probleme dans les bases brutes
                    bool calculPeriodesRegularisation = _rubrique != null &&
                                                        _rubrique.Numero == "S40.G30.06.002.001" &&
                                                        _rubrique.GetCodeNatureGroupe() == "56";

                    // A DADSU rubrique whose pay-period offset comes back as "05" shows zero
                    // without calling the manager. The offset uses the stored DADSU message, dates
                    // and converted version.
                    if (_rubrique != null &&
                        salarie.SalarieDADSU != null &&
                        RubriqueDonneePaie.GetDecalagePaiePeriode(
                            salarie, salarie.SalarieDADSU, CurrentPaieMainManager,
                            debut, fin,
                            _rubrique.DadsuStockee.Message,
                            _rubrique.DadsuStockee.DateDebut, _rubrique.DadsuStockee.DateFin,
                            null, DADSUPaieManager.VersionDADSUToVersionDADSU_Cahier(_rubrique.DadsuStockee.Version)) == "05")
                    {
                        _tbMontantCalcule.Text = "0";
                    }
                    else
                    {
                        // For DADSU rubriques from these three parent sources, an empty contract
                        // also short-circuits to zero.
                        if (_rubrique != null &&
                            string.IsNullOrEmpty(_tbContrat.Text) &&
                            (_rubrique.Parent.Source == SourceDADSU_Cahier.MAINTIEN_CROIS_POST_NORMAL ||
                             _rubrique.Parent.Source == SourceDADSU_Cahier.COMPENSATION_CROIS_SALAR ||
                             _rubrique.Parent.Source == SourceDADSU_Cahier.COMPENSATION_CROIS_DELEG))
                        {
                            _tbMontantCalcule.Text = "0";
                        }
                        else
                        {
                            ISalariePoste salariePoste = salarie.SalariePoste;
                            List<Periode> periodes = null;
                            // Activity-covering periods are computed only for a DADSU rubrique
                            // attached to an employee object. Every other case falls through to a
                            // single period.
                            if (_rubrique != null)
                            {
                                if (estSalarie)
                                {
                                    periodes = RubriqueDonneePaie.GetPeriodesCouvrentPeriodesActivites(_rubrique.DadsuPaie, _rubrique.DadsuStockee, salariePoste);
                                }
                            }
                            if (periodes == null)
                            {
                                periodes = new List<Periode>();
                            }

                            // With no computed periods, exactly one is added. Example: an
                            // inactivity period with DateValidite null and DateFin at the end of
                            // the month becomes a one-day period on that DateFin. Otherwise the
                            // period is the picker range from debut to fin.
                            if (periodes.Count == 0)
                            {
                                Periode periode = new Periode();
                                if (periodeInactivite != null)
                                {
                                    periode.DebutPeriode = periodeInactivite.DateValidite != null ? periodeInactivite.DateValidite : periodeInactivite.DateFin;
                                    periode.FinPeriode = periode.DebutPeriode;
                                }
                                else
                                {
                                    if (calculPeriodesRegularisation)
                                    {
                                        // Only reached with a DADSU rubrique, so donnees and
                                        // donneesVariables are still the empty lists created
                                        // above. A false result later forces the displayed amount
                                        // to zero.
                                        baseBruteCalculable = DADSUPaieHelper.GetBaseBruteExonerationCalculable(_rubrique.DadsuPaie, _rubrique.DadsuStockee.DateDebut, _rubrique.DadsuStockee.DateFin, salarie, salarie.SalariePoste, donnees, donneesVariables);
                                    }
                                    periode.DebutPeriode = debut;
                                    periode.FinPeriode = fin;
                                }
                                periodes.Add(periode);
                            }

                            decimal resultat = 0M;
                            ListeElementsCalculDonnee variables = new ListeElementsCalculDonnee();
                            ListeElementsCalculDonnee rubriques = new ListeElementsCalculDonnee();

                            // The stored DSN instance ID is null outside the DSN case, because the
                            // null-conditional chain stops at a missing rubrique or DsnStockee.
                            ParametresLignesCalcul parametresLignesCalcul = new ParametresLignesCalcul(_rubriqueDsn?.DsnStockee?.InstanceId);

                            //parametre pour les differentiels
                            //On ne veut pas les bulletins de regularisation dans le cadre de la portabilite
                            if (_rubriqueDsn?.Parent?.Numero == "S21.G00.56")
                            {
                                // For an S21.G00.56 parent, the rubrique code, dates and order
                                // index all come from the parent's regularisation key, which
                                // restricts the calculation to that specific line.
                                parametresLignesCalcul.CodeRubriquePaie = DSNGroupeCle.GetCodeRubriquePaieFromCleRegularisations(_rubriqueDsn?.Parent?.CleComplementaire);
                                parametresLignesCalcul.DateDebut = DSNGroupeCle.GetDateDebutFromCleRegularisations(_rubriqueDsn?.Parent?.CleComplementaire);
                                parametresLignesCalcul.DateFin = DSNGroupeCle.GetDateFinFromCleRegularisations(_rubriqueDsn?.Parent?.CleComplementaire);
                                parametresLignesCalcul.NumeroOrdre = DSNGroupeCle.GetIndiceFromCleRegularisations(_rubriqueDsn?.Parent?.CleComplementaire);
                            }
                                
                            // PAS RAU en aout par un cahier DSN d'une version inférieure à 27123
                            if (_rubriqueDsn?.Parent?.Numero == "S21.G00.81")
                            {
                                // A group code starting with NC and longer than two characters is
                                // split. For example, "NC1" sets GroupeNonCumulPremierAppel to
                                // true and leaves Groupe as "NC", "NC2" sets it to false, and a
                                // bare "NC" fails the length check and is kept unchanged.
                                parametresLignesCalcul.Groupe = DSNGroupeCle.GetGroupeFromCleCotisationIndividuelle(_rubriqueDsn?.Parent?.CleComplementaire);
                                if (parametresLignesCalcul.Groupe != null &&
                                    parametresLignesCalcul.Groupe.Length > 2 &&
                                    parametresLignesCalcul.Groupe.Substring(0, 2).Equals("NC"))
                                {
                                    parametresLignesCalcul.GroupeNonCumulPremierAppel = parametresLignesCalcul.Groupe.Substring(2, 1).Equals("1");
                                    parametresLignesCalcul.Groupe = "NC";
                                }
                            }

                            if (_rubriqueDsn?.Parent?.Numero == "S21.G00.79" 
                                || _rubriqueDsn?.Parent?.Numero == "S21.G00.81")
                            {
                                // For S21.G00.79 and S21.G00.81 parents, the grandparent group's
                                // nature code is also passed on.
                                parametresLignesCalcul.NatureParent = _rubriqueDsn?.Parent?.Parent?.CodeNature;
                            }

                            // The lists, periods and result are passed by ref. The call fills
                            // resultat and the rubriques/variables lists shown below, using the
                            // nature and contract texts currently in the boxes.
                            CurrentPaieMainManager.DeclarationsManager.GetInfosCalculValeurSalarie(
                                _calculDonnee, dadsuStockee, salarie, salariePoste, null, null, regularisation,
                                false, _tbNature.Text, _tbContrat.Text, codeRubriquePaie, periodeInactiviteExiste,
                                ref donnees, ref donneesVariables, filtresPourCalcul, null, ref periodes,
                                ref resultat, ref rubriques, ref variables,
                                _rubriqueDsn?.PeriodeRegularisation, 
                                parametresLignesCalcul);

                            // Grids are rebound only on success. A zero caused by the base brute
                            // check leaves the previous grid content in place.
                            if (baseBruteCalculable)
                            {
                                _tbMontantCalcule.Text = resultat.ToString();
                                _listeRubriques.DataSource = rubriques;
                                _listeVariables.DataSource = variables;
                            }
                            else
                            {
                                _tbMontantCalcule.Text = "0";
                            }
                        }
                    }
                }

                // Runs after the employee-level block and overwrites its displayed result. Because
                // dadsuStockee is set only from a DADSU rubrique, this happens only for the DADSU
                // rubrique constructor.
                if (_etablissement != null && dadsuStockee != null && debut != null && fin != null)
                {
                    decimal resultat = 0M;
                    ListeElementsCalculDonnee variables = new ListeElementsCalculDonnee();
                    ListeElementsCalculDonnee rubriques = new ListeElementsCalculDonnee();
                    // Identifiers are passed instead of objects, along with this form as owner,
                    // and the same nature text and inactivity flag as the employee-level call.
                    PaieAppelsMainManagerHelper.DADSU.GetInfosCalculValeurEtablissement(this, CurrentPaieMainManager, _calculDonnee.InstanceId, dadsuStockee.InstanceId, _etablissement.InstanceId,
                                                                                        debut, fin, _tbNature.Text, periodeInactiviteExiste, ref resultat, ref rubriques, ref variables);
                    _tbMontantCalcule.Text = resultat.ToString();
                    _listeRubriques.DataSource = rubriques;
                    _listeVariables.DataSource = variables;
                }
            }
            finally
            {
                Cursor.Current = saveCursor;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Recalculates with the current picker, nature and contract values. The button exists only
        /// in the variants that leave these inputs editable.
        /// </summary>
        private void _btCalculer_Click(object sender, EventArgs e)
        {
            _calcule();
        }

        /// <summary>
        /// Keeps the button in step with the combo, because a calculation needs a selected
        /// employee.
        /// </summary>
        private void _cbSalarie_ValueChanged(object sender, EventArgs e)
        {
            _btCalculer_UpdateEnabled();
        }

        private void _btCalculer_UpdateEnabled()
        {
            // Enabled only when the combo has a selected item. Clearing the selection disables the
            // button again.
            _btCalculer.Enabled = (_cbSalarie.SelectedItem != null);
        }
        #endregion
    }
}
