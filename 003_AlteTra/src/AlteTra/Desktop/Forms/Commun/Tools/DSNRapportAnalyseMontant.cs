/*
 * Shows a grouped grid of declared amounts, one row per item passed in, with columns built from
 * the selection form's date range. The constructor keeps the full row list, and
 * `_initialiseGrille` adds two sets of columns. The first set identifies the row: rubric,
 * establishment and employee. The second holds the amounts: a value and an icon column for each
 * month, then quarter, half-year and year columns, then a total. It also fills the four filter
 * combos. From there the combos drive the grid. The themes combo selects rows by rubric number
 * into `_listeThemes`. The establishment combo narrows that list, the presentation combo reorders
 * the three composite groups, and the periodicity combo only toggles which amount columns are
 * visible. Cell formatting colours modified amounts and places an icon that, when clicked in
 * monthly mode, opens the calculation detail through `AfficheDetailCalcul`. Print and Excel export
 * send the rows currently shown, with a parameter snapshot of the combos.
 */
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.UI.StateManagement;
using Janus.Windows.UI.Tab;
using Sage.Edi.Declarations.Data;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.DSN.Editions;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.DeclarationDSN;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Valdera.Kernel.DateTime;
using TextAlignment = Janus.Windows.GridEX.TextAlignment;
using static System.Collections.Specialized.BitVector32;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    /// <summary>
    /// Affichage du rapport d'analyse des montants.
    /// </summary>
    internal partial class DSNRapportAnalyseMontant : AlteTra.Desktop.Forms.Tools.Templates.PaieFicheModale
    {
        #region Enums

        /// <summary>
        /// Values follow the item order added in `_initCbChoixPresentation` (Société,
        /// Etablissement, Salariés), so the combo's `SelectedIndex` is cast straight to this enum.
        /// </summary>
        protected enum ChoixPresentation
        {
            /// <summary>
            /// Affichage d'un total pour l'ensemble des établissements et le choix est par rubrique
            /// </summary>
            PresentationSociete = 0,

            /// <summary>
            /// Affichage détaillé par rapport aux établissements
            /// </summary>
            PresentationEtablissement = 1,

            /// <summary>
            /// Affichage détaillé par rapport au salarié
            /// </summary>
            PresentationSalarie = 2
        }

        /// <summary>
        /// Values follow the item order added in `_initCbTypePeriode` (Mensuelle, Trimestrielle,
        /// Semestrielle, Annuelle). The constructor casts `_formSelection.IndexPeriodicite` to this
        /// enum, and the combo handler casts its `SelectedIndex` the same way, so both must stay in
        /// the range 0 to 3.
        /// </summary>
        protected enum TypePeriode
        {
            /// <summary>
            /// Affichage par rapport à la période mensuelle
            /// </summary>
            periodeMois = 0,

            /// <summary>
            /// Affichage par rapport à la période trimestrielle
            /// </summary>
            periodeTrimestre = 1,

            /// <summary>
            /// Affichage par rapport à la période semestrielle
            /// </summary>
            periodeSemestre = 2,

            /// <summary>
            /// Affichage par rapport à la période annuelle
            /// </summary>
            periodeAnnee = 3
        }
        #endregion

        #region Variables & Constantes

        /// <summary>
        /// Key prefix of the narrow icon column added after each monthly amount. The month index is
        /// appended, as in "calculette3". FormatCell and MouseClick recognise these columns with
        /// `Contains` and recover the index by splitting the key on non-digits.
        /// </summary>
        private const string _keyColonneCalculette = "calculette";
        /// <summary>
        /// Selection form, cast in the constructor. It supplies the date range, employee codes,
        /// allowed establishment codes, theme flags and initial combo indices.
        /// </summary>
        private readonly DSNSelectionAnalyseMontants _formSelection;
        /// <summary>
        /// Starts as `PresentationSociete` (0) and is updated by the presentation combo handler.
        /// The establishment and theme handlers read it to decide whether to drop rows for the
        /// employee view.
        /// </summary>
        private ChoixPresentation _currentChoixPresentation;
        /// <summary>
        /// Set from the selection form's periodicity index and then by the periodicity combo.
        /// `VerifIfMontantModifie` uses it to choose which modified flags to read.
        /// </summary>
        private TypePeriode _currentTypePeriode;
        /// <summary>
        /// Composite group on the rubric name column. It is reinserted at level 0 or 1 depending on
        /// the presentation.
        /// </summary>
        private GridEXGroup _group1Niveau;
        /// <summary>
        /// Composite group on employee code, last name and first name. Only the employee
        /// presentation and the view toggle button use it.
        /// </summary>
        private GridEXGroup _group2Niveau;
        /// <summary>
        /// Composite group on establishment code and company name. The company and establishment
        /// presentations use it.
        /// </summary>
        private GridEXGroup _group3Niveau;

        /// <summary>
        /// Full set of report rows. The constructor replaces this initial list with the caller's
        /// list, and every theme filter starts again from it.
        /// </summary>
        private readonly List<EditionAnalyseMontants> _listeRetourne = new List<EditionAnalyseMontants>();
        /// <summary>
        /// Parent form handed to `AfficheDetailCalcul` when a calculator icon is clicked.
        /// </summary>
        private readonly PaieForm _owner;
        /// <summary>
        /// Row identity columns, in order: rubric parent, rubric name, employee code, last name,
        /// first name, establishment code, company name. `_showListeColumns` and
        /// `_updateStyleColonne` walk this list.
        /// </summary>
        private readonly List<GridEXColumn> _listeCurrentColumns = new List<GridEXColumn>();
        /// <summary>
        /// Amount columns in creation order: a pair of month amount and icon column per month, then
        /// quarter, half-year and year columns, with `MontantTotal` always last. Group totals and
        /// period visibility iterate this list.
        /// </summary>
        private List<GridEXColumn> _listeCurrentColumnsMontants = new List<GridEXColumn>();
        /// <summary>
        /// Row count captured each time `_showNewGroupement` rebuilds the groups.
        /// </summary>
        private int _nbRowDepart;

        /// <summary>
        /// Theme captions offered in the themes combo, filled from the selection form's flags
        /// before the combo is populated.
        /// </summary>
        private readonly List<string> _listeChoix = new List<string>();
        /// <summary>
        /// The five captions below serve two purposes. They are the combo item texts, and the theme
        /// handler matches them against the combo `Text` with `Contains`, so each must stay equal
        /// to the caption shown in the combo.
        /// </summary>
        private readonly string _cotisations = "Cotisations";
        private readonly string _remunerations = "Rémunérations";
        private readonly string _primesAndIndemnites = "Primes et indemnités";
        private readonly string _autres = "Autres";
        private readonly string _fiscales = "Fiscales";
        /// <summary>
        /// Flags below record which themes were checked at the last theme change. `_nouveauxParam`
        /// passes them to print and export.
        /// </summary>
        private bool _primesAndIndemnite;
        private bool _cotisation;      
        private bool _remuneration;
        private bool _autre;
        private bool _fiscale;

        /// <summary>
        /// Va permettre de savoir si le rapport d'Analyse des montants provient de ma génération du cahier de la PASRAU ou de la DSN std
        /// </summary>
        private bool _pasrau;

        /// <summary>
        /// Rows of the checked themes, for every establishment.
        /// </summary>
        private List<EditionAnalyseMontants> _listeThemes;
        #endregion

        private DSNRapportAnalyseMontant()
            : this(null, null, null, false ) 
        {         
        }

        /// <summary>
        /// constructeur
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="formSelection"></param>
        /// <param name="listeRetourne"></param>      
        public DSNRapportAnalyseMontant(PaieForm owner, PaieForm formSelection, List<EditionAnalyseMontants> listeRetourne, bool pasrau)
            : base(PaieFiche.TypeFiche.Fermer, owner)
        {
            // Must run first, because every statement below uses controls it creates (`Liste`, the
            // combos, `_btVue`, `_lbPeriode`).
            InitializeComponent();
            Titre = "Analyse des montants";
            // Explicit cast, so a `formSelection` of another form type throws
            // `InvalidCastException` here.
            _formSelection = (DSNSelectionAnalyseMontants)formSelection;
            _owner = owner;
            // Replaces the list created by the field initializer. The same reference is bound to
            // the grid just below and used as the source for every later filter.
            _listeRetourne = listeRetourne;
            _pasrau = pasrau;
            // Read before `_initialiseGrille`, because the period columns and combo setup that
            // follow depend on it.
            _currentTypePeriode = (TypePeriode)_formSelection.IndexPeriodicite;
            Liste.DataSource = _listeRetourne;
            // Assigns the per-cell formatter that blanks zeros, places calculator icons and
            // colours modified amounts.
            Liste.OnFormatCell = _liste_FormatCell;
            Liste.CellSelectionMode = CellSelectionMode.SingleCell;
            Liste.AllowColumnDrag = true;
            Liste.AutoSizeColumns();
            BindingSource.DataSourceType = typeof(EditionAnalyseMontants);
            // Builds columns, groups and combos. Setting the combo indexes inside it can raise
            // their `SelectedIndexChanged` handlers, which rebind and regroup the grid before the
            // constructor finishes.
            _initialiseGrille();
            _btVue.Visible = false;
            // The period label shows the start date and the end of the month containing the
            // selection's end date. With an end date of 15 March, the label ends at 31 March.
            _lbPeriode.Text = "Période du " + _formSelection.DateDebut.ToShortDateString() + " au " + new UbiDate(_formSelection.DateFin).EndOfMonth;
            Height = CstDesign.InnerFormHeight;
            Width = CstDesign.InnerFormWidth;
        }
       

        /// <summary>
        /// Builds the grid in a fixed order. It adds the action menu and group display, the
        /// identity columns and three composite groups, then the amount columns. Styles and combos
        /// come next, and group header totals last. The styles and totals iterate
        /// `_listeCurrentColumnsMontants`, so the amount columns must exist before they run.
        /// </summary>
        private void _initialiseGrille()
        {
            // Starts from an empty amount column list. `_addColonneMontantDate` also clears it
            // before adding.
            _listeCurrentColumnsMontants = new List<GridEXColumn>();

            // gestion des actions
            Liste.AutoFit = false;
            // Combined flags enable Excel export, filtering and printing in the grid's action
            // menu. `OnLoad` later wires the Excel and print actions to `_exporter` and
            // `_imprimer`.
            Liste.Actions = PaieGrille.PaieAction.ExportExcel | PaieGrille.PaieAction.Filtre | PaieGrille.PaieAction.Imprimer;
            // Callback that appends the extra "Tout fermer" action returned by `_ajouteActions`.
            Liste.AjouteActions = _ajouteActions;

            // Présentation des groupes
            Liste.GroupMode = GroupMode.Collapsed;
            // Group headers show the number of rows in each group.
            Liste.RootTable.ShowGroupConditionCount = true;

            // création des colonnes
            GridEXColumn colonneNumerorubrique = Liste.ColumnAdd(nameof(EditionAnalyseMontants.NumeroRubriqueParent), "Rubrique Parent", null, false);
            GridEXColumn colonneNomRubriqueAvecEnumere = Liste.ColumnAdd(nameof(EditionAnalyseMontants.NomRubriqueAvecEnumere), nameof(EditionAnalyseMontants.NomRubriqueAvecEnumere), 250, false);
            GridEXColumn colonneCodeEtablissement = Liste.ColumnAdd(nameof(EditionAnalyseMontants.CodeEtablissement), "Code Etablissement", 150, false);
            GridEXColumn colonneRaisondSocial = Liste.ColumnAdd(nameof(EditionAnalyseMontants.RaisonSociale), "Etablissements", 150, false);
            GridEXColumn colonneCodeSalarie = Liste.ColumnAdd(nameof(EditionAnalyseMontants.CodeSalarie), "Matricule", 100, true);
            GridEXColumn colonneNomSalarie = Liste.ColumnAdd(nameof(EditionAnalyseMontants.NomSalarie), "Nom salarié", 150, true);
            GridEXColumn colonnePrenomSalarie = Liste.ColumnAdd(nameof(EditionAnalyseMontants.PrenomSalarie), "Prénom salarié", 150, true);

            // Visibility in `_showListeColumns` is decided by each column's `DataMember`, so the
            // order here only sets the order of iteration.
            _listeCurrentColumns.Add(colonneNumerorubrique);
            _listeCurrentColumns.Add(colonneNomRubriqueAvecEnumere);
            _listeCurrentColumns.Add(colonneCodeSalarie);
            _listeCurrentColumns.Add(colonneNomSalarie);
            _listeCurrentColumns.Add(colonnePrenomSalarie);
            _listeCurrentColumns.Add(colonneCodeEtablissement);
            _listeCurrentColumns.Add(colonneRaisondSocial);

            // groupe rubrique
            _group1Niveau = new GridEXGroup();
            // `AllowRemove` is false, so the user cannot drop this fixed group from the grouping
            // area. The other two groups use the same composite setup with different columns.
            _group1Niveau.AllowRemove = false;
            _group1Niveau.CustomGroup = new GridEXCustomGroup();
            _group1Niveau.CustomGroup.CustomGroupType = CustomGroupType.Composite;
            _group1Niveau.CustomGroup.CompositeColumns = new GridEXColumn[] { colonneNomRubriqueAvecEnumere };
            _group1Niveau.GroupPrefix = "";
            _group1Niveau.HeaderCaption = "Rubriques DSN";

            // groupe salarié
            _group2Niveau = new GridEXGroup();
            _group2Niveau.AllowRemove = false;
            _group2Niveau.CustomGroup = new GridEXCustomGroup();
            _group2Niveau.CustomGroup.CustomGroupType = CustomGroupType.Composite;
            _group2Niveau.CustomGroup.CompositeColumns = new GridEXColumn[] { colonneCodeSalarie, colonneNomSalarie, colonnePrenomSalarie };
            _group2Niveau.GroupPrefix = "";
            _group2Niveau.HeaderCaption = "Salariés";

            // groupe établissement
            _group3Niveau = new GridEXGroup();
            _group3Niveau.AllowRemove = false;
            _group3Niveau.CustomGroup = new GridEXCustomGroup();
            _group3Niveau.CustomGroup.CustomGroupType = CustomGroupType.Composite;
            _group3Niveau.CustomGroup.CompositeColumns = new GridEXColumn[] { colonneCodeEtablissement, colonneRaisondSocial };
            _group3Niveau.GroupPrefix = "";
            _group3Niveau.HeaderCaption = "Etablissement";

            // The first argument is not read by the method. Columns are created for every month
            // and period between the selection's start and end dates.
            _addColonneMontantDate(TypePeriode.periodeMois, _formSelection.DateDebut, _formSelection.DateFin);
            // Aligns the new amount columns to the right and the identity columns to the centre,
            // and blocks dragging of both.
            _updateStyleColonne();
            // Must run before `_initCbChoixThemes`, which turns `_listeChoix` into combo items.
            _getListeChoix(_formSelection);
            _initCbEtablissements();
            // The periodicity combo is filled before the presentation combo. Its handler then has
            // the amount columns to toggle when its index is set.
            _initCbTypePeriode();
            _initCbChoixPresentation();
            _initCbChoixThemes();
            // Adds one summed group header total per amount column.
            _updateGroupesTotaux();
            // Columns used as group keys are hidden, so grouped identity columns do not appear
            // twice.
            Liste.RootTable.HideColumnsWhenGrouped = InheritableBoolean.True;
        }

        private List<PaieGrille.Action> _ajouteActions()
        {
            List<PaieGrille.Action> actions = new List<PaieGrille.Action>();
            // The "Tout fermer" action calls `_btCollapse_Click`, which collapses every group in
            // the grid.
            actions.Add(new PaieGrille.Action("Tout fermer", null, "Permet de fermer la liste", _btCollapse_Click, 100));

            return actions;
        }

        /// <summary>
        /// Builds an unbound single-column list named "Montants", used as value, display and item
        /// member. It adds one row per caption in `_listeChoix` and checks them all. The theme
        /// handler reads the checked captions back through the combo `Text`.
        /// </summary>
        private void _initCbChoixThemes()
        {
            _cbChoixThemes.DropDownList.BoundMode = BoundMode.Unbound;
            _cbChoixThemes.DropDownList.Columns.Add("Montants");
            _cbChoixThemes.DropDownList.Columns[0].Width = _cbChoixThemes.Width;
            _cbChoixThemes.DropDownList.Columns[0].ShowRowSelector = true;
            _cbChoixThemes.DropDownList.Columns["Montants"].Caption = "Montants";
            _cbChoixThemes.DropDownValueMember = "Montants";
            _cbChoixThemes.DropDownDisplayMember = "Montants";
            _cbChoixThemes.ValueItemDataMember = "Montants";

            for(int i = 0; i < _listeChoix.Count; i++)
            {
                _cbChoixThemes.DropDownList.AddItem(_listeChoix[i]);
            }
            // All themes start checked, so the first theme pass keeps every row matched by at
            // least one offered theme.
            _cbChoixThemes.CheckAll();
            
        }
        private void _initCbEtablissements()
        {
            // Hooks `_filterEtablissements`, so the establishment list the combo loads is reduced
            // to the codes chosen on the selection form.
            _cbEtablissementsDeclares.FiltreDataSourceMethod = _filterEtablissements;
        }
        /// <summary>
        /// Removes, in place, each establishment whose trimmed code is not in the selection form's
        /// code list. A null list is left alone.
        /// </summary>
        private void _filterEtablissements(object dataSource)
        {
            var etablissements = (List<EtablissementBindingObject>)dataSource;
            if (etablissements != null)
            {
                // Walks backwards, so removing an item never shifts the position of items not yet
                // visited.
                for (int j = etablissements.Count - 1; j >= 0; j--)
                {
                    EtablissementBindingObject objet = etablissements[j];
                    if (!_formSelection.ListeCodeEtablissements.Contains(objet.Code.Trim()))
                    {
                        etablissements.Remove(objet);
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the grouping for the given presentation. Société groups rubric then
        /// establishment. Etablissement groups establishment then rubric. Salarié groups employee
        /// then rubric and shows the toggle button with "Vue Rubrique". A value outside these three
        /// leaves the grid ungrouped.
        /// </summary>
        private void _showNewGroupement(ChoixPresentation mode)
        {
            Liste.RootTable.Groups.Clear();
            if (mode == ChoixPresentation.PresentationSociete)
            {
                Liste.RootTable.Groups.Insert(0, _group1Niveau);
                Liste.RootTable.Groups.Insert(1, _group3Niveau);
                _btVue.Visible = false;
                _nbRowDepart = Liste.RowCount;
            }
            
            if (mode == ChoixPresentation.PresentationEtablissement)
            {
                Liste.RootTable.Groups.Insert(0, _group3Niveau);
                Liste.RootTable.Groups.Insert(1, _group1Niveau);
                _btVue.Visible = false;
                _nbRowDepart = Liste.RowCount;
            }
                

            if (mode == ChoixPresentation.PresentationSalarie)
            {
                Liste.RootTable.Groups.Insert(0, _group2Niveau);
                Liste.RootTable.Groups.Insert(1, _group1Niveau);
                // The button label names the view it switches to. `_btVue_Click` relies on these
                // exact texts.
                _btVue.Visible = true;
                _btVue.Text = "Vue Rubrique";
                _nbRowDepart = Liste.RowCount;
            }
        }
        /// <summary>
        /// Reapplies the layout after a data change. Column visibility comes first, then the amount
        /// columns for the current period, then the groups and styles.
        /// </summary>
        private void _initialiseNouvelleGrille(List<EditionAnalyseMontants> liste, ChoixPresentation mode)
        {
            _showListeColumns(_listeCurrentColumns, mode);
            _showColonneByPeriode(_currentTypePeriode);
            _showNewGroupement(mode);
            _updateStyleColonne();
        }

        /// <summary>
        /// Builds a space-padded list of data members to show. A column is visible only if its
        /// `DataMember` occurs in that text. For example, in Société mode `CodeSalarie`,
        /// `NomSalarie` and `PrenomSalarie` are shown, while the rubric and establishment columns
        /// are hidden. Those hidden columns are the group keys.
        /// </summary>
        private void _showListeColumns(List<GridEXColumn> listecol, ChoixPresentation mode)
        {
            var currentshow = String.Empty;
            if (mode == ChoixPresentation.PresentationSociete)
            {
                currentshow = " CodeSalarie " + " NomSalarie " + " PrenomSalarie ";
            }

            if (mode == ChoixPresentation.PresentationSalarie)
            {
                currentshow = " CodeEtablissement " + " RaisonSociale " + " CodeSalarie " + " NomSalarie " + " PrenomSalarie ";
            }

            if (mode == ChoixPresentation.PresentationEtablissement)
            {
                currentshow = " CodeSalarie " + " NomSalarie " + " PrenomSalarie ";
            }

            // Substring matching on the padded text. With no matching mode the text stays empty
            // and every identity column is hidden.
            foreach (GridEXColumn col in listecol)
            {
                if (currentshow.Contains(col.DataMember))
                {
                    col.Visible = true;
                }
                else
                {
                    col.Visible = false;
                }
            }
        }

        /// <summary>
        /// Item order must follow `TypePeriode`. Setting `SelectedIndex` to the selection form's
        /// index can raise `_cbTypePeriode_SelectedIndexChanged`, which applies the period columns.
        /// </summary>
        private void _initCbTypePeriode()
        {
            _cbTypePeriode.Items.Add("Mensuelle");
            _cbTypePeriode.Items.Add("Trimestrielle");
            _cbTypePeriode.Items.Add("Semestrielle");
            _cbTypePeriode.Items.Add("Annuelle");
            _cbTypePeriode.SelectedIndex = _formSelection.IndexPeriodicite;
        }

        /// <summary>
        /// Item order must follow `ChoixPresentation`. Setting the index can raise
        /// `_cbChoixPresentation_SelectedIndexChanged`, which rebinds and regroups the grid.
        /// </summary>
        private void _initCbChoixPresentation()
        {
            _cbChoixPrésentation.Items.Add("Société");
            _cbChoixPrésentation.Items.Add("Etablissement");
            _cbChoixPrésentation.Items.Add("Salariés");

            _cbChoixPrésentation.SelectedIndex = _formSelection.IndexPresentation;
        }

        /// <summary>
        /// Shows one kind of amount column by matching keys with `Contains`. Monthly mode shows the
        /// month amounts, their icon columns and the total, and hides quarter, half-year and year
        /// columns. The other three modes show only their own kind plus `MontantTotal`, so month
        /// amounts and icons are hidden in them.
        /// </summary>
        private void _showColonneByPeriode(TypePeriode mode)
        {
            if (mode == TypePeriode.periodeMois)
            {
                foreach (GridEXColumn col in _listeCurrentColumnsMontants)
                {
                    // The `MontantTotal` exclusion keeps the total visible in monthly mode.
                    if ((col.Key.ToString().Contains("MontantTrimestre") || col.Key.ToString().Contains("MontantSemestriel") || col.Key.ToString().Contains("MontantAnnuel")) && !col.Key.ToString().Contains("MontantTotal"))
                    {
                        col.Visible = false;
                    }
                    else
                    {
                        col.Visible = true;
                    }
                }
            }

            if (mode == TypePeriode.periodeTrimestre)
            {
                foreach (GridEXColumn col in _listeCurrentColumnsMontants)
                {
                    if (col.Key.ToString().Contains("MontantTrimestre") || col.Key.ToString().Contains("MontantTotal"))
                    {
                        col.Visible = true;
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
            }

            if (mode == TypePeriode.periodeSemestre)
            {
                foreach (GridEXColumn col in _listeCurrentColumnsMontants)
                {
                    if (col.Key.ToString().Contains("MontantSemestriel") || col.Key.ToString().Contains("MontantTotal"))
                    {
                        col.Visible = true;
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
            }

            if (mode == TypePeriode.periodeAnnee)
            {
                foreach (GridEXColumn col in _listeCurrentColumnsMontants)
                {
                    if (col.Key.ToString().Contains("MontantAnnuel") || col.Key.ToString().Contains("MontantTotal"))
                    {
                        col.Visible = true;
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a summed, bold, right-aligned header total with no prefix or suffix for every
        /// amount column, icon columns included. The last entry (`MontantTotal`) is handled after
        /// the loop with the same settings. The list always ends with `MontantTotal`, so indexing
        /// `Count - 1` never goes below zero.
        /// </summary>
        private void _updateGroupesTotaux()
        {
            
            for (int i = 0; i < _listeCurrentColumnsMontants.Count - 1; i++)
            {
                GridEXGroupHeaderTotal groupeTotal = new GridEXGroupHeaderTotal(_listeCurrentColumnsMontants[i], AggregateFunction.Sum);
                Liste.RootTable.GroupHeaderTotals.Add(groupeTotal);
                groupeTotal.ColumnAlign = _listeCurrentColumnsMontants[i];
                groupeTotal.TotalPrefix = string.Empty;
                groupeTotal.TotalSuffix = string.Empty;
                groupeTotal.FormatStyle.TextAlignment = TextAlignment.Far;
                groupeTotal.FormatStyle.FontBold = TriState.True;
            }
            GridEXGroupHeaderTotal groupeTotalForTotal = new GridEXGroupHeaderTotal(_listeCurrentColumnsMontants[_listeCurrentColumnsMontants.Count - 1], AggregateFunction.Sum);
            Liste.RootTable.GroupHeaderTotals.Add(groupeTotalForTotal);
            groupeTotalForTotal.ColumnAlign = _listeCurrentColumnsMontants[_listeCurrentColumnsMontants.Count - 1];
            groupeTotalForTotal.TotalPrefix = string.Empty;
            groupeTotalForTotal.TotalSuffix = string.Empty;
            groupeTotalForTotal.FormatStyle.TextAlignment = TextAlignment.Far;
            groupeTotalForTotal.FormatStyle.FontBold = TriState.True;         
        }

        /// <summary>
        /// Called after each regrouping so the alignment and the drag block hold for the columns in
        /// both lists.
        /// </summary>
        private void _updateStyleColonne()
        {          
            foreach (GridEXColumn col in _listeCurrentColumnsMontants)
            {
                col.AllowDrag = false;
                col.TextAlignment = TextAlignment.Far;
            }

            foreach (GridEXColumn col in _listeCurrentColumns)
            {
                col.AllowDrag = false;
                col.TextAlignment = TextAlignment.Center;
            }
        }

        /// <summary>
        /// Fills `_listeCurrentColumnsMontants` in four passes over the same range, then appends
        /// the total column. The monthly pass adds `Montant{i}` with a month caption and an icon
        /// column keyed `calculette{i}`. The quarter, half-year and year passes split the range
        /// into blocks of 3, 6 and 12 months, shortening the final block to the months that remain.
        /// </summary>
        private void _addColonneMontantDate(TypePeriode mode, DateTime dateDebut, DateTime dateFin)
        {
            // Copies of the start date are taken here because the monthly loop advances
            // `dateDebut` itself.
            var debutAnnee = dateDebut;
            var debutTrimestre = dateDebut;            
            var debutSemestre = dateDebut;

            _listeCurrentColumnsMontants.Clear();
            int index = 0;
            while (PaieOutils.CompareNullableProperty(dateDebut, dateFin) <= 0)
            {
                
                // Caption uses the current culture's abbreviated month and year with its first
                // letter capitalised. The icon column is added right after, which
                // `Liste_DraggingGroup` relies on when it reveals the column at index + 1.
                GridEXColumn colonneMontant = Liste.ColumnAdd("Montant" + index, this._upperFirstLetter(dateDebut.ToString("MMM yyyy", CultureInfo.CurrentCulture.DateTimeFormat)), 100, true);
                GridEXColumn calculette = Liste.ColumnAdd("", "", 20);
                calculette.Key = _keyColonneCalculette+index;
                _listeCurrentColumnsMontants.Add(colonneMontant);
                _listeCurrentColumnsMontants.Add(calculette);
                dateDebut = dateDebut.AddMonths(1);
                index = index + 1;
            }

            int indexTrim = 0;
            while (PaieOutils.CompareNullableProperty(debutTrimestre, dateFin) <= 0)
            {
                // When `NbMois` reports three or more months remaining, the block ends two months
                // after its start. A quarter starting in January then ends in March, and the next
                // one starts in April. Otherwise the block ends `NbMois - 1` months after its
                // start. The two later passes use the same rule with 6 and 12.
                DateTime debTempo = (PaieCalendrierHelper.NbMois(new UbiDate(debutTrimestre), new UbiDate(dateFin)) < 3) ? debutTrimestre.AddMonths(PaieCalendrierHelper.NbMois(new UbiDate(debutTrimestre), new UbiDate(dateFin)) - 1) : debutTrimestre.AddMonths(2);

                GridEXColumn colonneMontantTrimestre = Liste.ColumnAdd("MontantTrimestre" + indexTrim, _getLibelleOfColonnePeriode(new UbiDate(debutTrimestre) , new UbiDate(debTempo)), 150, false);
                _listeCurrentColumnsMontants.Add(colonneMontantTrimestre);
                debutTrimestre = debTempo.AddMonths(1);
                indexTrim++;
            }

            int indexSem = 0;
            while (PaieOutils.CompareNullableProperty(debutSemestre, dateFin) <= 0)
            {
                DateTime debTempo = (PaieCalendrierHelper.NbMois(new UbiDate(debutSemestre), new UbiDate(dateFin)) < 6) ? debutSemestre.AddMonths(PaieCalendrierHelper.NbMois(new UbiDate(debutSemestre), new UbiDate(dateFin)) - 1) : debutSemestre.AddMonths(5);

                GridEXColumn colonneMontantSemestriel = Liste.ColumnAdd("MontantSemestriel" + indexSem, _getLibelleOfColonnePeriode(new UbiDate(debutSemestre), new UbiDate(debTempo)), 150, false);
                _listeCurrentColumnsMontants.Add(colonneMontantSemestriel);
                debutSemestre = debTempo.AddMonths(1);
                indexSem++;
            }

            int indexAnnuel = 0;
            while (PaieOutils.CompareNullableProperty(debutAnnee, dateFin) <= 0)
            {
                DateTime debTempo = (PaieCalendrierHelper.NbMois(new UbiDate(debutAnnee), new UbiDate(dateFin)) < 12) ? debutAnnee.AddMonths(PaieCalendrierHelper.NbMois(new UbiDate(debutAnnee), new UbiDate(dateFin)) - 1) : debutAnnee.AddMonths(11);

                GridEXColumn colonneMontantAnnuel = Liste.ColumnAdd("MontantAnnuel" + indexAnnuel, _getLibelleOfColonnePeriode(new UbiDate(debutAnnee), new UbiDate(debTempo)), 150, false);
                _listeCurrentColumnsMontants.Add(colonneMontantAnnuel);
                debutAnnee = debTempo.AddMonths(1);
                indexAnnuel++;
            }
            // The total column is always appended last. `_updateGroupesTotaux` reads the last
            // element, and every period mode keeps this column visible.
            _listeCurrentColumnsMontants.Add(Liste.ColumnAdd("MontantTotal", "Total", 120, true));
        }

        /// <summary>
        /// Appends one caption per true flag, in the order Cotisations, Rémunérations, Primes,
        /// Fiscales, Autres. It appends to the field, so every call adds to what is already there.
        /// The parameter shares the field's name and hides it inside the method.
        /// </summary>
        private List<string> _getListeChoix(DSNSelectionAnalyseMontants _formSelection)
        {
            if (_formSelection.Cotisations)
            {
                _listeChoix.Add(_cotisations);
            }
            if (_formSelection.Remuneration)
            {
                _listeChoix.Add(_remunerations);
            }

            if (_formSelection.Prime)
            {
                _listeChoix.Add(_primesAndIndemnites);
            }
            
            if (_formSelection.Fiscales)
            {
                _listeChoix.Add(_fiscales);
            }
            if (_formSelection.Autres)
            {
                _listeChoix.Add(_autres);
            }

            return _listeChoix;
        }

        /// <summary>
        /// Valid only when the combo has a checked-items array of at least one element whose first
        /// item is not null.
        /// </summary>
        private bool _isChoixEtablissementsValid()
        {
            if (_cbEtablissementsDeclares.CheckedItems == null || _cbEtablissementsDeclares.CheckedItems.Length < 1 || _cbEtablissementsDeclares.CheckedItems[0] == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns an empty string for null or empty input. Otherwise it uppercases only the first
        /// character, so "mars 2024" becomes "Mars 2024".
        /// </summary>
        private string _upperFirstLetter(string chaine)
        {
            if(string.IsNullOrEmpty(chaine))
            {
                return string.Empty;
            }
            return char.ToUpper(chaine[0]) + chaine.Substring(1);
        }

        /// <summary>
        /// A period caption is its first month, then " - " and its last month, both formatted with
        /// the DADSU culture. The end part is left out when the block starts exactly on the
        /// selection's end date, so a one-month final block shows a single month.
        /// </summary>
        private string _getLibelleOfColonnePeriode(UbiDate dateDebut, UbiDate dateFin)
        {
           return _upperFirstLetter(dateDebut.ToString("MMM yyyy", CultureInfoHelper.DadsuCultureInfo)) + ((PaieOutils.CompareNullableProperty(dateDebut, new UbiDate(_formSelection.DateFin)) == 0) ? "" : " - " + _upperFirstLetter(dateFin.ToString("MMM yyyy", CultureInfoHelper.DadsuCultureInfo)));
        }

        private void _clearGrilles()
        {
            Liste.RootTable.Groups.Clear();           
            Liste.RootTable.Columns.Clear();           
        }

        /// <summary>
        /// Splits the combo text on commas and keeps each piece untrimmed, so spaces after commas
        /// stay in the codes. An empty text yields one empty string. The result goes only into the
        /// print and export parameters.
        /// </summary>
        private List<string> _listeCodeEncours()
        {
            List<string> listeCodeEtablissementsSelectionnes = new List<string>();
            string[] codes = _cbEtablissementsDeclares.Text.Split(',');
            foreach (string code in codes)
            {
                listeCodeEtablissementsSelectionnes.Add(code);
            }

            return listeCodeEtablissementsSelectionnes;
        }
        /// <summary>
        /// Tells whether the amount at this column index was modified, for the current periodicity.
        /// Quarters read flags 0 to 11, half-years 0 to 5 and years 0 to 2. An index out of range
        /// or a null row gives false.
        /// </summary>
        private bool VerifIfMontantModifie(int indice, EditionAnalyseMontants ligne)
        {
            bool montantModif = false;
            switch (_currentTypePeriode)
            {
                case TypePeriode.periodeTrimestre:
                    if (indice <= 11 && ligne != null)
                    {
                        switch (indice)
                        {
                            case 0:
                                montantModif = ligne.MontantTrimestreModifiee0;
                                break;
                            case 1:
                                montantModif = ligne.MontantTrimestreModifiee1;
                                break;
                            case 2:
                                montantModif = ligne.MontantTrimestreModifiee2;
                                break;
                            case 3:
                                montantModif = ligne.MontantTrimestreModifiee3;
                                break;
                            case 4:
                                montantModif = ligne.MontantTrimestreModifiee4;
                                break;
                            case 5:
                                montantModif = ligne.MontantTrimestreModifiee5;
                                break;
                            case 6:
                                montantModif = ligne.MontantTrimestreModifiee6;
                                break;
                            case 7:
                                montantModif = ligne.MontantTrimestreModifiee7;
                                break;
                            case 8:
                                montantModif = ligne.MontantTrimestreModifiee8;
                                break;
                            case 9:
                                montantModif = ligne.MontantTrimestreModifiee9;
                                break;
                            case 10:
                                montantModif = ligne.MontantTrimestreModifiee10;
                                break;
                            case 11:
                                montantModif = ligne.MontantTrimestreModifiee11;
                                break;
                        }
                    }
                    break;
                case TypePeriode.periodeSemestre:
                    if (indice <= 5 && ligne != null)
                    {
                        switch (indice)
                        {
                            case 0:
                                montantModif = ligne.MontantSemestreModifiee0;
                                break;
                            case 1:
                                montantModif = ligne.MontantSemestreModifiee1;
                                break;
                            case 2:
                                montantModif = ligne.MontantSemestreModifiee2;
                                break;
                            case 3:
                                montantModif = ligne.MontantSemestreModifiee3;
                                break;
                            case 4:
                                montantModif = ligne.MontantSemestreModifiee4;
                                break;
                            case 5:
                                montantModif = ligne.MontantSemestreModifiee5;
                                break;                                                                                                                                                                                                                  
                        }
                    }
                    break;
                case TypePeriode.periodeAnnee:
                    if (indice <= 2 && ligne != null)
                    {
                        switch (indice)
                        {
                            case 0:
                                montantModif = ligne.MontantAnneeModifiee0;
                                break;
                            case 1:
                                montantModif = ligne.MontantAnneeModifiee1;
                                break;
                            case 2:
                                montantModif = ligne.MontantAnneeModifiee2;
                                break;
                        }
                    }
                    break;
                // Monthly mode and any other value land here. Indices 0 to 35 are checked by
                // comparing the month's current amount with its initial amount, not by reading a
                // stored flag.
                default:
                    //plus rapide et moins verbeux : mais s'appuie sur la capacité du point de retour à savoir si le montant a été modifié
                    if (indice <= 35 && ligne != null)
                        montantModif = (PaieOutils.CompareNullableProperty(ligne.GetMontantMois(indice), ligne.GetMontantInitialeMois(indice)) != 0) ? true : false;
                    break;
            }
            return montantModif;
        }
        /// <summary>
        /// `base.OnLoad` raises `Load`, so `DSNRapportAnalyseMontant_Load` runs before the
        /// `ReloadControls` call here. The Excel and print actions are wired only after that.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ReloadControls();
            Liste.SetExcelClick(_exporter);
            Liste.SetImprimerClick(_imprimer);      
        }

        /// <summary>
        /// Prints the data rows the grid currently exposes, not the full list, with no file name
        /// and export type `Aucun`.
        /// </summary>
        private void _imprimer(object sender, EventArgs e)
        {
            List<EditionAnalyseMontants> listeDetailAnalyseMontants = new List<EditionAnalyseMontants>();

            foreach (var row in Liste.GetDataRows())
            {
                var eam = (EditionAnalyseMontants)row.DataRow;
                listeDetailAnalyseMontants.Add(eam);
            }

            EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.AnalyseMontants, null, _nouveauxParam(), string.Empty, CurrentPaieMainManager, EditionDADSUHelper.TypeExport.Aucun, listeDetailAnalyseMontants);
        }

        /// <summary>
        /// Builds a parameter snapshot. Dates and employee codes come from the selection form;
        /// establishments, presentation and periodicity come from the current combos. Theme flags
        /// come from the last theme change, so they stay at their default of false until the themes
        /// handler has run.
        /// </summary>
        private Model.DeclarationDSN.Edition.AnalyseMontantDSNParametreFiltre _nouveauxParam()
        {
            Model.DeclarationDSN.Edition.AnalyseMontantDSNParametreFiltre param = new Model.DeclarationDSN.Edition.AnalyseMontantDSNParametreFiltre()
            {
                DateDebut = _formSelection.DateDebut,
                DateFin = _formSelection.DateFin,
                CodeSalarieDebut = _formSelection.CodeSalarieDebut,
                CodeSalarieFin = _formSelection.CodeSalarieFin,
                ListeCodeEtablissements = _listeCodeEncours(),
                TextListeCodeEtablissements = _cbEtablissementsDeclares.Text,
                IndexPresentation = _cbChoixPrésentation.SelectedIndex,
                TextPresentation = _cbChoixPrésentation.Text,
                IndexPeriodicite = _cbTypePeriode.SelectedIndex,
                TextPeriodicite = _cbTypePeriode.Text,
                Cotisations = _cotisation,
                Prime = _primesAndIndemnite,
                Remuneration = _remuneration,
                Autres = _autre,
                Fiscales = _fiscale,
                DsnPASRAU = _formSelection.DsnPASRAU
            };
            
            return param;
        }

        /// <summary>
        /// Exports the data rows the grid currently exposes. Nothing happens unless the file dialog
        /// helper returns true with a file name.
        /// </summary>
        private void _exporter(object sender, EventArgs e)
        {
            List<EditionAnalyseMontants> listeDetailAnalyseMontants = new List<EditionAnalyseMontants>();

            foreach (var row in Liste.GetDataRows())
            {
                var eam = (EditionAnalyseMontants)row.DataRow;
                listeDetailAnalyseMontants.Add(eam);
            }

            string filename;
            if (EditionDADSUSelection.GetFileNameToExport(this, EditionDADSUHelper.TypeExport.Xls, out filename))
            {
                EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.AnalyseMontants, null, _nouveauxParam(), filename, CurrentPaieMainManager, EditionDADSUHelper.TypeExport.Xls, listeDetailAnalyseMontants);
            }

        }

        /// <summary>
        /// Only toggles amount column visibility. The data source and grouping stay as they are.
        /// </summary>
        private void _cbTypePeriode_SelectedIndexChanged(object sender, EventArgs e)
        {          
            _currentTypePeriode = (TypePeriode)(sender as PaieCBEnum).SelectedIndex;          
            _showColonneByPeriode(_currentTypePeriode);
        }

        /// <summary>
        /// If the establishment combo has no checked items after reloading, all of them are
        /// checked, so the establishment filters have something to match.
        /// </summary>
        private void DSNRapportAnalyseMontant_Load(object sender, EventArgs e)
        {
            ReloadControls();           
            if(_cbEtablissementsDeclares != null)
            {
                if(_cbEtablissementsDeclares.CheckedItems == null || (_cbEtablissementsDeclares.CheckedItems != null && _cbEtablissementsDeclares.CheckedItems.Length == 0))
                {
                    _cbEtablissementsDeclares.CheckAll();
                }
            }
        }

        /// <summary>
        /// Swaps the level order of the rubric and employee groups and relabels the button with the
        /// view it will switch to next. Any other button text leaves the grid ungrouped, because
        /// the groups are cleared first.
        /// </summary>
        private void _btVue_Click(object sender, EventArgs e)
        {
            Liste.RootTable.Groups.Clear();

            if (_btVue.Text == "Vue Rubrique")
            {
                Liste.RootTable.Groups.Insert(0, _group1Niveau);
                Liste.RootTable.Groups.Insert(1, _group2Niveau);
                _btVue.Text = "Vue Salariés";
            }
            else if (_btVue.Text == "Vue Salariés")
            {
                Liste.RootTable.Groups.Insert(0, _group2Niveau);
                Liste.RootTable.Groups.Insert(1, _group1Niveau);
                _btVue.Text = "Vue Rubrique";
            }
        }

        private void _btCollapse_Click(object sender, EventArgs e)
        {
            Liste.CollapseGroups();
        }
        
        /// <summary>
        /// Formats one cell at a time. A zero amount with no style yet is blanked. Total columns
        /// are coloured from the row's total-modified flag. Other columns whose key ends in a
        /// number either get the calculator icon or are coloured when their amount was modified.
        /// </summary>
        private void _liste_FormatCell(GridEXCell cell, object value)
        {
            EditionAnalyseMontants eam = cell.Row.DataRow as EditionAnalyseMontants;

            // Applies only while the cell has no style. Cells already styled, such as icon cells,
            // keep their text.
            if (cell.FormatStyle == null && cell.Text == "0")
            {
                cell.Text = "";
            }

            if ((cell != null) && (!string.IsNullOrEmpty(cell.Column.Key)))
            {
                if(cell.Column.Key.Contains("Total"))
                    _changeForColorCelluleIfMontantValueIsUpdated(cell, -1);
                else if (cell.Row.DataRow != null)
                {
                    // The key is split on runs of non-digits, so "calculette3" gives "" and "3",
                    // and "MontantTrimestre11" gives "" and "11". A key with no digits, such as
                    // "NomSalarie", gives an empty second item and is skipped.
                    string[] numero = Regex.Split(cell.Column.Key, @"\D+");
                    int indice = Int32.MinValue;
                    if (numero != null && !string.IsNullOrEmpty(numero[1]) && Int32.TryParse(numero[1], out indice))
                    {
                        #region Appel de la nouvelle calculette ajoutée
                        //la colonne est une colonne calculette et le style n'a pas encore était appliqué
                        if (cell.FormatStyle == null && cell.Column.Key.Contains(_keyColonneCalculette))
                        {
                            // The per-month arrays `EstSomme`, `MontantMois` and `IsCumulMontants`
                            // are indexed by the column's month number, so they need an entry for
                            // every month column.
                            if (eam.EstSomme[indice])
                            {
                                // on met un lien pour ouvrir la calculette et uniquement si non vide
                                if (eam.MontantMois[indice] != decimal.Zero)
                                {
                                    // Attention, on bloque le détail des rubriques en cas de montant par mois cumulé. 
                                    // Ne prend en compte que l'affichage à gérer.
                                    if (eam.IsCumulMontants[indice])
                                    {
                                        cell.Column.CellToolTip = CellToolTip.Info;
                                        cell.ToolTipText = "Le détail n'est pas disponible  en cas de montant cumulé";
                                    }
                                    // Setting a style also marks the cell as handled. The
                                    // `FormatStyle == null` tests above then skip it on later
                                    // passes.
                                    cell.Image = CstImages.ParametrageCalculs;
                                    cell.FormatStyle = new GridEXFormatStyle
                                    {
                                        ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Near
                                    };
                                }
                            }
                            // on n'affiche pas le bouton calculette sur les lignes non somme
                            // plus d'affichage du 0 sur les lignes de colonnes non somme
                            else
                            {
                                cell.Text = "";
                            }
                        }
                        #endregion
                        //on colore la case en fonction de la modification (malus : recalcul constant)
                        else if (cell.Column.Key.Contains("Montant") && indice >= 0 && indice < 36)
                            _changeForColorCelluleIfMontantValueIsUpdated(cell, indice);
                     
                    }

                }
            }
        }
        
        #region fonctionnement de la nouvelle calculette

        /// <summary>
        /// Mets à jour la couleur de la cellule si le montant de celle-ci à été modifié
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="indice"></param>
        private void _changeForColorCelluleIfMontantValueIsUpdated(GridEXCell cell, int indice)
        {
            // An index of -1 means the total column and reads the total flag. Other indices are
            // checked only while the periodicity combo has a selected value. A modified amount
            // gets the modified foreground colour, and a style is created if the cell has none.
            // The colour is never reset here.
            EditionAnalyseMontants eam = cell.Row.DataRow as EditionAnalyseMontants;
            if (eam == null)
                return;
            var montantModif = false;
            if (indice == -1)
                montantModif = eam.MontantTotalModifiee;
            else if(_cbTypePeriode != null && _cbTypePeriode.SelectedValue != null)
                 montantModif = VerifIfMontantModifie(indice, eam);
            if(montantModif)
            {
                if (cell.FormatStyle == null)
                    cell.FormatStyle = new GridEXFormatStyle();
                cell.FormatStyle.ForeColor = CstColors.TextBox_ModifiedForeColor;
            }
        }
        #endregion
        /// <summary>
        /// Opens the calculation detail when an icon column is clicked, but only in monthly mode.
        /// The month is `PremierMois` plus the icon's index: with `PremierMois` in February and
        /// "calculette2", the detail covers 1 April to 30 April. Cumulated months are skipped.
        /// </summary>
        private void Liste_MouseClick(object sender, MouseEventArgs e)
        {
            int indice = Int32.MinValue;
            if (Liste.CurrentColumn != null && Liste.CurrentColumn.Key.Contains(_keyColonneCalculette))
            {
                string[] numero = Regex.Split(Liste.CurrentColumn.Key, @"\D+");
                if (numero != null && !string.IsNullOrEmpty(numero[1]) && Int32.TryParse(numero[1], out indice))
                {
                    if (Liste.CurrentRow != null && Liste.CurrentRow.DataRow != null && Liste.CurrentColumn != null)
                    {
                        EditionAnalyseMontants eam = (EditionAnalyseMontants)Liste.CurrentRow.DataRow;
                        if (_currentTypePeriode == TypePeriode.periodeMois && Liste.CurrentColumn.Key.Contains(_keyColonneCalculette))
                        {
                            try
                            {
                                UbiDate datedeb = new UbiDate(eam.PremierMois.AddMonths(indice)).BegOfMonth;
                                UbiDate datefin = new UbiDate(eam.PremierMois.AddMonths(indice)).EndOfMonth;
                                if (!eam.IsCumulMontants[indice])
                                    DSNRapportAnalyseMontant.AfficheDetailCalcul(_owner, eam.NumeroRubrique, eam.CodeSalarie, eam.CodeEtablissement, datedeb, datefin, eam.CodeNatureRubriques[indice], eam.CodeRubriquePaies[indice], eam.EstSomme[indice], _pasrau);
                            }
                            catch (Exception) { }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the calculation by rubric number, then returns without showing anything when
        /// the amount is not a sum. Otherwise it loads the employee and establishment through the
        /// current main manager and opens the calculation test window as a modal with the given
        /// period and codes.
        /// </summary>
        internal static void AfficheDetailCalcul(
      PaieForm formParent,
      string numeroRubrique,
      string codeSalarie,
      string codeEtablissement,
      UbiDate debutPeriode,
      UbiDate finPeriode,
      string codeNatureRubrique,
      string codeRubriquePaie,
      bool estSomme,
      bool pasrau)
        {
            ICalculDonnee calcul = PaieDesktopManager.CurrentPaieMainManager.DeclarationDADSUManager.MainManager.DeclarationsManager.GetCalculDonneeBySK(numeroRubrique);

            if (estSomme == false)
                return;

            ISalarie salarie = PaieDesktopManager.CurrentPaieMainManager.SalariesManager.GetSalarieBySK(codeSalarie);
            IEtablissement etablissement = PaieDesktopManager.CurrentPaieMainManager.DossierManager.GetEtablissementBySK(codeEtablissement);
            TestParametrageCalculDonnee.AfficheModale(calcul, salarie, etablissement, debutPeriode, finPeriode, codeNatureRubrique, codeRubriquePaie, pasrau, formParent);
        }

        /// <summary>
        /// When an amount column is dragged into the grouping area, the column just after it is
        /// made visible. For a month amount that is its icon column, added immediately after it.
        /// The bound check keeps the last column from indexing past the end.
        /// </summary>
        private void Liste_DraggingGroup(object sender, GroupActionCancelEventArgs e)
        {
            if (e.Group.Column != null)
            {
                if (e.Group.Column.Key.Contains("Montant") && e.Group.Column.Index+1 < Liste.CurrentTable.Columns.Count)
                {
                    Liste.CurrentTable.Columns[e.Group.Column.Index + 1].Visible = true;
                }
            }
        }

        /// <summary>
        /// Filters the grid to the checked establishments, starting from the rows of the checked themes each time.
        /// At least one establishment must be checked. Otherwise a warning is shown and the grid is
        /// left unchanged.
        /// </summary>
        private void _cbEtablissementsDeclares_CheckedValuesChanged(object sender, EventArgs e)
        {
            if (_isChoixEtablissementsValid())
            {
                List<EditionAnalyseMontants> listeFiltree = new List<EditionAnalyseMontants>();
                // Starts from the theme rows once a theme change has run, otherwise from the full
                // list. Rows are appended per checked establishment in checked order, and codes
                // are compared exactly, without trimming. Only the data source changes here;
                // columns and groups are not rebuilt.
                foreach (EtablissementBindingObject etablissement in _cbEtablissementsDeclares.CheckedItems)
                    listeFiltree.AddRange((_listeThemes ?? _listeRetourne).FindAll(item => item.CodeEtablissement == etablissement.Code));
                // The employee presentation also drops the rubric groups removed by
                // `_filterListePourVueSalarie`.
                if (_currentChoixPresentation.Equals(ChoixPresentation.PresentationSalarie))
                {
                    Liste.DataSource = _filterListePourVueSalarie(listeFiltree);
                }
                else Liste.DataSource = listeFiltree;
            }
            else
            {
                PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez sélectionner au moins un établissement.");
            }
        }

        /// <summary>
        /// Record rows bound to a `CalculDonneeBindingObject` from an external payroll source get
        /// the read-only background. Every other record row gets the normal foreground colour.
        /// </summary>
        private void _liste_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                CalculDonneeBindingObject calculDonnee = e.Row.DataRow as CalculDonneeBindingObject;
                if (calculDonnee != null && calculDonnee.Origine == OrigineObjet.PaieExterne)
                {
                    PaieGrille.SetRowStyle(e.Row, CstColors.TextBox_ReadOnlyBackColor, System.Drawing.Color.Empty);
                    return;
                }
                PaieGrille.SetRowStyle(e.Row, System.Drawing.Color.Empty, CstColors.TextBox_NormalForeColor);
            }
        }

        /// <summary>
        /// Rebinds from the theme rows, or from the full list before any theme change, filtered by
        /// the checked establishments. The employee view also drops some rubrics. The grid is then
        /// relaid for the new presentation, so the grouping always matches the combo.
        /// </summary>
        private void _cbChoixPresentation_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentChoixPresentation = (ChoixPresentation)(sender as PaieCBEnum).SelectedIndex;
            if (_currentChoixPresentation.Equals(ChoixPresentation.PresentationSalarie))
            {
                Liste.DataSource = _filterListePourVueSalarie(_filtreEtablissements(_listeThemes ?? _listeRetourne));
                
            }
            else
            {
                Liste.DataSource = _filtreEtablissements(_listeThemes ?? _listeRetourne);
            }
            _initialiseNouvelleGrille((List<EditionAnalyseMontants>)Liste.DataSource, _currentChoixPresentation);
        }

        /// <summary>
        /// Drops every row whose rubric number contains "S21.G00.22" or "S21.G00.20". These are
        /// substring tests, so any sub-rubric of those blocks is removed too.
        /// </summary>
        private List<EditionAnalyseMontants> _filterListePourVueSalarie(List<EditionAnalyseMontants> listeEditionAnalyseMontants)
        {
            return listeEditionAnalyseMontants.FindAll(item=> !item.NumeroRubrique.Contains("S21.G00.22")&&!item.NumeroRubrique.Contains("S21.G00.20"));
        }

        /// <summary>
        /// With no valid establishment choice, the input list itself is returned unfiltered.
        /// Otherwise a new list holds the matching rows of each checked establishment, in checked
        /// order.
        /// </summary>
        private List<EditionAnalyseMontants> _filtreEtablissements(List<EditionAnalyseMontants> liste)
        {
            if (!_isChoixEtablissementsValid())
                return liste;
            List<EditionAnalyseMontants> listeFiltree = new List<EditionAnalyseMontants>();
            foreach (EtablissementBindingObject etablissement in _cbEtablissementsDeclares.CheckedItems)
                listeFiltree.AddRange(liste.FindAll(item => item.CodeEtablissement == etablissement.Code));
            return listeFiltree;
        }

        private bool _liste_LigneSupprimable(GridEXRow row)
        {
            if ((row.RowType == RowType.Record) && (row.DataRow as CalculDonneeBindingObject)?.Origine == OrigineObjet.PaieExterne)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the grid from the full list using the checked themes and establishments. A
        /// rubric that matches several themes is kept only once. For
        /// example, S21.G00.50.002 matches both Rémunérations (S21.G00.50) and Fiscales.
        /// </summary>
        private void _cbChoixThemes_CheckedValuesChanged(object sender, EventArgs e)
        {
            // Collects the rows of each checked theme. Themes are detected by looking for their
            // caption in the combo `Text`, and each flag is updated for the print parameters. With
            // no theme checked, the list stays empty and the grid shows nothing.
            List<EditionAnalyseMontants> listePasRau = new List<EditionAnalyseMontants>();
            if (_cbChoixThemes != null)
            {
                // cotisations
                if (_cbChoixThemes.Text.Contains(_cotisations))
                {
                   _cotisation = true; //pour gérer le constructeur de la page précédente
   
                   // Cotisations keeps every row whose rubric number contains one of the listed
                   // block prefixes.
                   listePasRau.AddRange(_listeRetourne.FindAll(item => 
                   item.NumeroRubrique.Contains("S21.G00.20")||
                   item.NumeroRubrique.Contains("S21.G00.22")||
                   item.NumeroRubrique.Contains("S21.G00.78")||
                   item.NumeroRubrique.Contains("S21.G00.79")||
                   item.NumeroRubrique.Contains("S21.G00.81")||
                   item.NumeroRubrique.Contains("S21.G00.82")||
                   item.NumeroRubrique.Contains("S21.G00.55")||
                   item.NumeroRubrique.Contains("S21.G00.55")));
                }
                else
                {
                    _cotisation = false;
                }

                // remuneration
                if (_cbChoixThemes.Text.Contains(_remunerations))
                {
                    _remuneration = true;
                    // Rémunérations takes the S21.G00.50 and S21.G00.51 blocks, so rows also
                    // picked by Fiscales or Cotisations can be added twice before the `Distinct`
                    // step.
                    listePasRau.AddRange(_listeRetourne.FindAll(item => item.NumeroRubrique.Contains("S21.G00.50") || item.NumeroRubrique.Contains("S21.G00.51")));
                }
                else
                {
                    _remuneration = false;
                }

                // fiscales
                if (_cbChoixThemes.Text.Contains(_fiscales))
                {
                    _fiscale = true;

                    // Fiscales takes the whole S21.G00.44 block plus a fixed set of individual
                    // rubric numbers compared exactly.
                    listePasRau.AddRange(_listeRetourne.FindAll(item =>
                   item.NumeroRubrique.Contains("S21.G00.44") ||
                   item.NumeroRubrique == "S21.G00.50.009" ||
                   item.NumeroRubrique == "S21.G00.50.002" ||
                   item.NumeroRubrique == "S21.G00.50.005" ||
                   item.NumeroRubrique == "S21.G00.56.003" ||
                   item.NumeroRubrique == "S21.G00.56.004" ||
                   item.NumeroRubrique == "S21.G00.56.005" ||
                   item.NumeroRubrique == "S21.G00.56.007"));
                }
                else
                {
                    _fiscale = false;
                }
                // indemnité/primes

                if (_cbChoixThemes.Text.Contains(_primesAndIndemnites))
                {
                    _primesAndIndemnite = true;

                    listePasRau.AddRange(_listeRetourne.FindAll(item => item.NumeroRubrique.Contains("S21.G00.52")));
                }
                else
                {
                    _primesAndIndemnite = false;
                }

                // autres
                if (_cbChoixThemes.Text.Contains(_autres))
                {
                    _autre = true;
                    // Autres keeps every row whose rubric number contains none of the listed
                    // prefixes.
                    listePasRau.AddRange(_listeRetourne.FindAll(item => 
                      !item.NumeroRubrique.Contains("S21.G00.20")
                    &&!item.NumeroRubrique.Contains("S21.G00.22")
                    && !item.NumeroRubrique.Contains("S21.G00.78")
                    && !item.NumeroRubrique.Contains("S21.G00.79")
                    && !item.NumeroRubrique.Contains("S21.G00.81")
                    && !item.NumeroRubrique.Contains("S21.G00.50")
                    && !item.NumeroRubrique.Contains("S21.G00.51")
                    && !item.NumeroRubrique.Contains("S21.G00.52")
                    && !item.NumeroRubrique.Contains("S21.G00.82")
                    && !item.NumeroRubrique.Contains("S21.G00.44")
                    && !item.NumeroRubrique.Contains("S21.G00.55")
                    && !item.NumeroRubrique.Contains("S21.G00.55")
                    && !item.NumeroRubrique.Contains("S21.G00.56")
                    ));

                    
                }
                else
                {
                    _autre = false;
                }
                
            }
            // A row chosen by two themes is the same object from `_listeRetourne` both times, so
            // `Distinct` drops the repeat. The first occurrence keeps its place in theme order.
            listePasRau = listePasRau.Distinct().ToList();
            // Stored before the establishment filter, so a later establishment change can widen
            // the selection again without losing theme rows.
            _listeThemes = listePasRau;
            listePasRau = _filtreEtablissements(listePasRau);
            if (_currentChoixPresentation.Equals(ChoixPresentation.PresentationSalarie))
            {
                Liste.DataSource = _filterListePourVueSalarie(listePasRau);
            }
            else
            {
                Liste.DataSource = listePasRau;
            }
            // Relays columns, period visibility and groups for the current presentation after the
            // rebind.
            _initialiseNouvelleGrille((List<EditionAnalyseMontants>)Liste.DataSource, _currentChoixPresentation);
            listePasRau = null;
        }
    }
}
