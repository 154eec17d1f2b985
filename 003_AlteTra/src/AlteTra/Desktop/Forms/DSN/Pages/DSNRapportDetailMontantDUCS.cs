// Warning CS1591 Elément XML manquant de commentaire pour le type ou le membre visible publiquement
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportHelpers.DeclarationDSN;
using System.Text;
using System.IO;
using System.Globalization;
using System.Text.RegularExpressions;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Desktop.Forms.DSN.Editions;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
  /// <summary>
  /// Fonctionnalité permettant de consulter le détail des cotisations URSSAF par établissement et par période.
  /// </summary>
  
  internal class DSNRapportDetailMontantDUCS : PaieFicheModale
  {
    #region attributes

    /// <summary>
    /// Window title, assigned to Titre in the constructor.
    /// </summary>
    private const string _titre           = "Détail des Cotisations URSSAF";
    /// <summary>
    /// The four periodicity labels are both the items of the periodicity combo and the case labels
    /// of every switch on its selected value. Changing a label here changes what the user sees and
    /// what those switches match.
    /// </summary>
    private const string _mensuelle       = "Mensuelle";
    private const string _trimestrielle   = "Trimestrielle";
    private const string _semestrielle    = "Semestrielle";
    private const string _annuelle        = "Annuelle";
    /// <summary>
    /// Values of the regrouping combo. _createGrilles compares the selected value with _rubrique
    /// and treats every other value as grouping by employee.
    /// </summary>
    private const string _salarie         = "Salarié";
    private const string _rubrique        = "Rubrique paie";
    /// <summary>
    /// Column key prefixes. The builders append a zero-based period index, giving keys such as
    /// MontantAssiette0, MontantAssiette1 for successive months, and _liste_FormatCell reads that
    /// index back from the digits of the key.
    /// </summary>
    private const string _colMontantAssiette                       = "MontantAssiette";
    private const string _colMontantCotisation                     = "MontantCotisation";
    private const string _colMontantAssietteDetail                 = "MontantAssietteDetail";
    private const string _colMontantCotisationDetail               = "MontantCotisationDetail";
    private const string _colMontantAssietteInitiale               = "MontantAssietteInitiale";
    private const string _colMontantCotisationInitiale             = "MontantCotisationInitiale";
    private const string _colMontantAssietteTrimestre              = "MontantAssietteTrimestre";
    private const string _colMontantCotisationTrimestre            = "MontantCotisationTrimestre";
    private const string _colMontantAssietteTrimestreModifiee      = "MontantAssietteTrimestreModifiee";
    private const string _colMontantCotisationTrimestreModifiee    = "MontantCotisationTrimestreModifiee";
    private const string _colMontantAssietteSemestre               = "MontantAssietteSemestre";
    private const string _colMontantCotisationSemestre             = "MontantCotisationSemestre";
    private const string _colMontantAssietteSemestreModifiee       = "MontantAssietteSemestreModifiee";
    private const string _colMontantCotisationSemestreModifiee     = "MontantCotisationSemestreModifiee";
    private const string _colMontantAssietteAnnee                  = "MontantAssietteAnnee";
    private const string _colMontantCotisationAnnee                = "MontantCotisationAnnee";
    private const string _colMontantAssietteAnneeModifiee          = "MontantAssietteAnneeModifiee";
    private const string _colMontantCotisationAnneeModifiee        = "MontantCotisationAnneeModifiee";
    /// <summary>
    /// These total keys contain "Total", which sends their cells to the total branch of
    /// _liste_FormatCell with index -1 instead of the per-period checks.
    /// </summary>
    private const string _colMontantsAssietteTotal                 = "MontantsAssietteTotal";
    private const string _colMontantscotisationTotal               = "MontantscotisationTotal";
    private const string _colMontantsAssietteTotalInitial          = "MontantsAssietteTotalInitial";
    private const string _colMontantscotisationTotalInitial        = "MontantscotisationTotalInitial";
    /// <summary>
    /// Used both as column captions and as substrings that classify a key:
    /// "MontantAssietteTrimestre3" contains "Assiette", so its cell is treated as an assiette
    /// amount. The match is case-sensitive.
    /// </summary>
    private const string _assiette                                 = "Assiette";
    private const string _cotisation                               = "Cotisation";
    /// <summary>
    /// The constructor stores the same instance in both fields. Changes written through
    /// _parametresForRapport (establishment ids, current periodicity and regrouping) are therefore
    /// also seen through _parametresDetailMontantsDUCS by _filterEtablissements and the
    /// period-column builders.
    /// </summary>
    private readonly ParametresDetailMontantsDUCS _parametresDetailMontantsDUCS, _parametresForRapport;
    private List<string> _modeRegroupement;
    private List<string> _periodicites;
    /// <summary>
    /// Full, unfiltered list of aggregated lines. The constructor replaces this initial empty list
    /// with the caller's list, and each change of checked establishments filters from it again.
    /// </summary>
    private readonly List<LigneCotisationAgregee> _lignesCotisationsAgregees = new List<LigneCotisationAgregee>();
    /// <summary>
    /// Establishments handed to the export and print editions together with the displayed lines.
    /// </summary>
    private readonly List<Etablissement> _etablissements = new List<Etablissement>();
    /// <summary>
    /// Child table that holds the detail rows under each cotisation line. A new instance is created
    /// on every grid rebuild, and the period builders and the total builder add their columns to
    /// it.
    /// </summary>
    private GridEXTable _detail;

    /// <summary>
    /// Designer container, released in Dispose.
    /// </summary>
    private IContainer components;
    private PaieLabelNew _lbInfosVersion;
    protected internal PaiePanelNew PnFiltres;
    private PaiePanelNew _pnGrille;
    protected PaieGrille Liste;
    private PaieLabelNew paieLabelEtablissement;
    private PaieCheckedComboBox _cbEtablissementsDeclares;
    /// <summary>
    /// Regrouping combo; a change of selection rebuilds the grid through
    /// _createGrilleByPeriodiciteAndRegroupement.
    /// </summary>
    private PaieCBEnum _paieCBEnumRegroupement;
    private PaieLabelNew paieLabeLRegroupent;
    /// <summary>
    /// Periodicity combo. Its selected value decides which period columns are built and how a
    /// cell's index is interpreted when formatting.
    /// </summary>
    private PaieCBEnum _paieCBEnumPeriodicite;
    private PaieLabelNew paieLabelPeriodicite;
    /// <summary>
    /// When checked, every period column set and the total set gain a leading "Nb" column and
    /// become wider.
    /// </summary>
    private PaieCheckBox paieCheckBoxNbSal;

    #endregion


    #region constructors

    /// <summary>
    /// Constructeur par défaut.
    /// </summary>
    public DSNRapportDetailMontantDUCS() : this(null, null, null, null) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="DSNRapportDetailMontantDUCS" /> class.
    /// </summary>
    /// <param name="owner">The owner.</param>
    /// <param name="parametresDetailMontantsDUCS">Critéres de génération de l'édition</param>
    /// <param name="_listeLigneCotisationsAgregees">List des lignes de cotisations</param>
    /// <param name="etablissements">liste des établissements</param>
    public DSNRapportDetailMontantDUCS(PaieForm owner, ParametresDetailMontantsDUCS parametresDetailMontantsDUCS, List<LigneCotisationAgregee> _listeLigneCotisationsAgregees, List<Etablissement> etablissements)
        : base(PaieFiche.TypeFiche.Fermer, owner)
    {
      
      // Must run first, because the following lines use Liste and the filter controls that it
      // creates.
      InitializeComponent();
      // The fixed inner size from CstDesign replaces the ClientSize set by the designer.
      Height = CstDesign.InnerFormHeight;
      Width = CstDesign.InnerFormWidth;
      // Titre de la fenêtre portant la grille
      Title                      = "Grille";
      Titre                      = _titre;
      // Both fields receive the same reference; see the field declaration.
      _parametresDetailMontantsDUCS = parametresDetailMontantsDUCS;
      _parametresForRapport = parametresDetailMontantsDUCS;
      PaieDirectHelper.GetInfosLogicielPaie();
      // Keeps the caller's full list so that establishment filtering can always start again from
      // all lines.
      _lignesCotisationsAgregees = _listeLigneCotisationsAgregees;
      _etablissements = etablissements;
      // The grid first shows every line. The establishment handler replaces this source once the
      // checked items change.
      Liste.DataSource          = _listeLigneCotisationsAgregees;
      // The combos are filled and given a selection before the build below, because _createGrilles
      // reads their selected values. If setting a selection raises SelectedIndexChanged while the
      // periodicity combo is still empty, the null checks in
      // _createGrilleByPeriodiciteAndRegroupement skip that rebuild.
      _initialiseModeRegroupement();
      _initialise_paieCBEnumPeriodicite();
      // Initial build of the columns, column sets, groups and detail table, using the selected
      // regrouping, the selected periodicity and the employee-count option.
      _createGrilles(_paieCBEnumRegroupement.SelectedValue as string, _paieCBEnumPeriodicite.SelectedValue as string, paieCheckBoxNbSal.Checked);
      // Each time the establishment combo loads its list, _filterEtablissements removes the
      // establishments whose id is absent from the parameters.
      _cbEtablissementsDeclares.FiltreDataSourceMethod = new PaieCBListe.FiltreDataSource(_filterEtablissements);
      _cbEtablissementsDeclares.Confidentialite = PaieConfidentialite.GetTypeDeclarationConfidentialite(PaieConfidentialite.TypeDeclarationConfidentialiteEnum.DSNMensuelle);
    }

    #endregion

    #region events

    /// <summary>
    /// Recharge les contrôles, coche tous les établissements si aucun n'est coché et branche l'export et l'impression
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLoad(EventArgs e)
    {
      // Runs the base load first so the base form is ready before the controls are reloaded and
      // the establishments are checked.
      base.OnLoad(e);

      ReloadControls();
      if (_cbEtablissementsDeclares != null)
      {
        if (_cbEtablissementsDeclares.CheckedItems == null || (_cbEtablissementsDeclares.CheckedItems != null && _cbEtablissementsDeclares.CheckedItems.Length == 0))
        {
          // With nothing checked, every establishment the combo offers is checked. That list has
          // already been narrowed by _filterEtablissements.
          _cbEtablissementsDeclares.CheckAll();
        }
      }
       // Routes the grid's Excel and print actions to this form's handlers, which pass the rows on
       // display to the DSN edition.
       Liste.SetExcelClick(this._exporter);
       Liste.SetImprimerClick(this._imprimer);
    }
    
    /// <summary>
    /// Rebuilds the grid's data source from the checked establishments and records their ids for
    /// the report. When the choice is invalid, only a warning is shown, and the previous data
    /// source and ids stay in place.
    /// </summary>
    private void _cbEtablissementsDeclares_CheckedValuesChanged(object sender, EventArgs e)
    {
      if (_isChoixEtablissementsValid())
      {
        // The id list is rebuilt from scratch so it matches the checked items exactly. Because the
        // parameter object is shared, this also narrows what _filterEtablissements keeps on the
        // next load of the combo.
        _parametresForRapport.IdEtablissements.Clear();
        var lignesDADSU = new List<LigneCotisationAgregee>();
        foreach (EtablissementBindingObject etablissement in _cbEtablissementsDeclares.CheckedItems)
        {
          // Lines are matched on establishment code and appended establishment by establishment,
          // in the order of the checked items. A checked establishment with no lines adds nothing.
          lignesDADSU.AddRange(_lignesCotisationsAgregees.FindAll(item => item.CodeEtablissement == etablissement.Code));
          _parametresForRapport.IdEtablissements.Add(etablissement.InstanceId);
        }
        // Binds a new list rather than rebuilding the layout, so the columns built for the current
        // periodicity stay in place.
        Liste.DataSource = lignesDADSU;
      }
      else
      {
        PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez sélectionner au moins un établissement.");
      }
    }

    /// <summary>
    /// Shared handler of the regrouping combo, the periodicity combo and the employee-count
    /// checkbox. It rebuilds the whole grid layout, then records the chosen periodicity and
    /// regrouping for the report.
    /// </summary>
    private void _createGrilleByPeriodiciteAndRegroupement(object sender, EventArgs e)
    {
      // Guards against events raised before the controls exist or have a selection, for instance
      // while the combos are being filled in the constructor.
      if (_paieCBEnumRegroupement != null && _paieCBEnumRegroupement.SelectedValue != null && _paieCBEnumPeriodicite != null && _paieCBEnumPeriodicite.SelectedValue != null && paieCheckBoxNbSal != null)
      {
        _createGrilles((_paieCBEnumRegroupement.SelectedValue as string), (_paieCBEnumPeriodicite.SelectedValue as string), paieCheckBoxNbSal.Checked);
        // These are the same properties that _initialiseModeRegroupement and
        // _initialise_paieCBEnumPeriodicite read as the initial selection when a form is built
        // with this parameter object.
        _parametresForRapport.CurrentPeriodicite = _paieCBEnumPeriodicite.SelectedValue as string;
        _parametresForRapport.CurrentModeRegroupement = _paieCBEnumRegroupement.SelectedValue as string;
      }
    }

    #endregion

    #region methodes

    /// <summary>
    /// Double-clicking a row collapses every group defined on the current detail table.
    /// </summary>
    private void _liste_RowDoubleClick(object sender, RowActionEventArgs e)
    {
      foreach (GridEXGroup group in _detail.Groups)
      {
        group.Collapse();
      }
    }

    /// <summary>
    /// Collects the rows returned by GetDataRows and pairs them with the establishments. Only if
    /// the user confirms an Excel file name does it generate the DUCS detail edition into that
    /// file, using the current report parameters.
    /// </summary>
    private void _exporter(object sender, EventArgs e)
    {
      EtablissementLigneCotisations etablissementLigneCotisations = new EtablissementLigneCotisations();
      List<LigneCotisationAgregee> ligneCotisations = new List<LigneCotisationAgregee>();
      // Each grid row contributes its bound object, cast to LigneCotisationAgregee, in the grid's
      // row order.
      foreach (GridEXRow row in Liste.GetDataRows())
      {
        var ligne = row.DataRow as LigneCotisationAgregee;
        ligneCotisations.Add(ligne);
      }

      etablissementLigneCotisations.ListEtablissement = _etablissements;
      etablissementLigneCotisations.ListLigneCotisations = ligneCotisations;

      string fileName;

      // The out file name is used only when the selection method returns true; otherwise the
      // export ends without generating anything.
      if (Forms.DADSU.Tools.EditionDADSUSelection.GetFileNameToExport(this, EditionDADSUHelper.TypeExport.Xls, out fileName))
      {
        EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.DetailMontantsDUCS, _parametresForRapport, fileName, CurrentPaieMainManager, EditionDADSUHelper.TypeExport.Xls, etablissementLigneCotisations);
      }
    }

    /// <summary>
    /// Same collection of rows as _exporter, but the edition is sent for printing, with an empty
    /// file name and export type Aucun.
    /// </summary>
    private void _imprimer(object sender, EventArgs e)
    {
      EtablissementLigneCotisations etablissementLigneCotisations = new EtablissementLigneCotisations();
      List<LigneCotisationAgregee> ligneCotisations = new List<LigneCotisationAgregee>();
      foreach (GridEXRow row in Liste.GetDataRows())
      {
        var ligne = row.DataRow as LigneCotisationAgregee;
        ligneCotisations.Add(ligne);
      }

      etablissementLigneCotisations.ListEtablissement = _etablissements;
      etablissementLigneCotisations.ListLigneCotisations = ligneCotisations;

      EditionDSN.Imprime(this, EditionDSN.DSNTypeRapportEnum.DetailMontantsDUCS, _parametresForRapport, string.Empty, CurrentPaieMainManager, EditionDADSUHelper.TypeExport.Aucun, etablissementLigneCotisations);
    }

    /// <summary>
    /// Leaving the combo with no valid choice shows a warning and puts the focus back on the combo,
    /// so the user cannot move on with an empty selection.
    /// </summary>
    private void _cbEtablissementsDeclares_Leave(object sender, EventArgs e)
    {
      if (!_isChoixEtablissementsValid())
      {
        PaieMessageBoxHelper.PaieMessageBoxAttention(this, "Veuillez sélectionner au moins un établissement.");
        _cbEtablissementsDeclares.Select();
      }
    }

    /// <summary>
    /// Méthode permettant de créer les grilles.
    /// </summary>
    /// <param name="modeRegroupement">The mode regroupement.</param>
    /// <param name="periodicite">Périodicité des prélevments.</param>
    /// <param name="isAfficheNbSal">Affiche le nombre de salariés ou non.</param>
    private void _createGrilles(string modeRegroupement, string periodicite, bool isAfficheNbSal)
    {
      // Every build starts from an empty root table; see _clearGrilles.
      _clearGrilles();

      // Turns off the AutoFit enabled in the designer before explicit widths are given to the
      // columns and column sets below.
      Liste.AutoFit = false;
      Liste.GroupByBoxVisible = false;
      Liste.CellSelectionMode = CellSelectionMode.SingleCell;
      Liste.Actions = PaieGrille.PaieAction.Filtre | PaieGrille.PaieAction.ExportExcel | PaieGrille.PaieAction.Imprimer;
      // Every cell of both tables passes through _liste_FormatCell, which sets tooltips and the
      // modified or regularisation styling.
      Liste.OnFormatCell = _liste_FormatCell;
      Liste.RowDoubleClick += _liste_RowDoubleClick;
      // Création des colonnesStatique
      GridEXColumn colRaisonSociale;
      GridEXColumn colNumeroFraction;
      GridEXColumn colSiretAffectation;
      GridEXColumn colDateDebutBordereau;
      GridEXColumn colDateFinBordereau;
      GridEXColumn colCodeCtpDeclarion;
      GridEXColumn colQualifiantAssietteDeclaration;
      GridEXColumn colTauxATDeclaration;
      GridEXColumn colCodeInseeDeclaration;
      // The out columns are reused below to build the groups and the declaration column set, so
      // this call must come before those steps.
      _createColonnesStatiquesPourGrilleLignesCotisation(out colRaisonSociale, out colNumeroFraction, out colSiretAffectation, out colDateDebutBordereau, out colDateFinBordereau, out colCodeCtpDeclarion, out colQualifiantAssietteDeclaration, out colTauxATDeclaration, out colCodeInseeDeclaration);

      //Création des colonnesDetail Statiques
      GridEXColumn colRubrique;
      GridEXColumn colCodeSalarie;
      GridEXColumn colNomSalarie;
      GridEXColumn colPrenomSalarie;
      // Also creates _detail and attaches it as the child table. _createColonnesDynamiques and
      // _createColonneTotale add columns to _detail, so this call must come before them.
      _createColonnesStaiquesPourGrilleDetail(out colRubrique, out colCodeSalarie, out colNomSalarie, out colPrenomSalarie);

      //Créations des groupes Stiques
      _createGroupesPourGrilleLignesCotisation(colRaisonSociale, colNumeroFraction, colSiretAffectation, colDateDebutBordereau, colDateFinBordereau);
      GridEXGroup _groupeRubrique;
      GridEXGroup _groupeSalarier;
      // Both detail groups are built, but only one is attached below, depending on the regrouping
      // mode.
      _createGroupesPourGrilleDetail(colRubrique, colNomSalarie, out _groupeRubrique, out _groupeSalarier);

      // Places the four declaration columns in the first column set. The period and total sets
      // added afterwards follow it.
      _createColumnSetStaiquesPourGrilleLignesCotisation(colCodeCtpDeclarion, colQualifiantAssietteDeclaration, colTauxATDeclaration, colCodeInseeDeclaration);

      // Adds the period column sets: one per month, trimester, semester or year between DateDebut
      // and DateFin.
      _createColonnesDynamiques(periodicite, isAfficheNbSal);

      // The total column set is added last, so it appears after all the period sets.
      _createColonneTotale(isAfficheNbSal);

      // Grouping by rubrique hides the rubrique column, whose value already appears in the group
      // header. Any other mode groups by employee name and hides the three employee columns
      // instead.
      if (modeRegroupement.Equals(_rubrique))
      {
        _detail.Groups.Add(_groupeRubrique);
        colRubrique.Visible = false;
      }
      else
      {
        _detail.Groups.Add(_groupeSalarier);
        colNomSalarie.Visible = false;
        colPrenomSalarie.Visible = false;
        colCodeSalarie.Visible = false;
      }
    }

    /// <summary>
    /// Switches the root table to column-set layout and builds the first set. It has one row of
    /// four cells (CTP 260, qualifiant 70, taux 70, Insee 70) that cannot be resized or dragged.
    /// </summary>
    private void _createColumnSetStaiquesPourGrilleLignesCotisation(GridEXColumn colCodeCtpDeclarion, GridEXColumn colQualifiantAssietteDeclaration, GridEXColumn colTauxATDeclaration, GridEXColumn colCodeInseeDeclaration)
    {
      Liste.RootTable.CellLayoutMode = CellLayoutMode.UseColumnSets;
      GridEXColumnSet _colSetDecleration = new GridEXColumnSet();
      Liste.RootTable.ColumnSets.Add(_colSetDecleration);
      // Once added, the set's Table is the root table, so this sets one row per column set for the
      // whole root table.
      _colSetDecleration.Table.ColumnSetRowCount = 1;
      _colSetDecleration.Caption = "";
      _colSetDecleration.ColumnCount = 4;
      _colSetDecleration.SetColumnWidth(0, 260);
      _colSetDecleration.SetColumnWidth(1, 70);
      _colSetDecleration.SetColumnWidth(2, 70);
      _colSetDecleration.SetColumnWidth(3, 70);
      _colSetDecleration.Add(colCodeCtpDeclarion, 0, 0);
      _colSetDecleration.Add(colQualifiantAssietteDeclaration, 0, 1);
      _colSetDecleration.Add(colTauxATDeclaration, 0, 2);
      _colSetDecleration.Add(colCodeInseeDeclaration, 0, 3);
      // Shows the column-set captions, such as the month labels and "Total", as headers above
      // their columns.
      Liste.RootTable.ColumnSetHeaders = InheritableBoolean.True;
      _colSetDecleration.AllowSize = false;
      _colSetDecleration.AllowDrag = false;
    }

    /// <summary>
    /// Adds the root-table columns that do not depend on the period. Only the four declaration
    /// columns are later placed in a column set. The grouping columns, the establishment code, the
    /// declaration date and the initial totals are added to the table but placed in no set.
    /// </summary>
    private void _createColonnesStatiquesPourGrilleLignesCotisation(out GridEXColumn colRaisonSociale, out GridEXColumn colNumeroFraction, out GridEXColumn colSiretAffectation, out GridEXColumn colDateDebutBordereau, out GridEXColumn colDateFinBordereau, out GridEXColumn colCodeCtpDeclarion, out GridEXColumn colQualifiantAssietteDeclaration, out GridEXColumn colTauxATDeclaration, out GridEXColumn colCodeInseeDeclaration)
    {
      colRaisonSociale = Liste.ColumnAdd("CodeNomEtablissement", "Raison Sociale", 100, false);
      Liste.ColumnAdd("CodeEtablissement", "Code Etablissement", 100, false);
      colNumeroFraction = Liste.ColumnAdd("NumeroFraction", "Numero Fraction", 100, false);
      Liste.ColumnAdd("DateDeclaration", "Date de Declaration", 100, false);
      colSiretAffectation = Liste.ColumnAdd("SiretAffectation", "Siret d'affectation", 100, false);
      colDateDebutBordereau = Liste.ColumnAdd("DateDebutBordereau", "Date debut bordereau", 1000, false);
      colDateFinBordereau = Liste.ColumnAdd("DateFinBordereau", "Date fin bordereau", 100, false);
      colCodeCtpDeclarion = Liste.ColumnAdd("CodeLibelleCtp", "CTP", 200, true);
      colQualifiantAssietteDeclaration = Liste.ColumnAdd("QualifiantAssiette", "Qualifiant Assiette", 80, true);
      colTauxATDeclaration = Liste.ColumnAdd("TauxATPourcle", "Taux", 80, true);
      colCodeInseeDeclaration = Liste.ColumnAdd("CodeInsee", "Code Insee", 80, true);
      Liste.ColumnAdd(_colMontantsAssietteTotalInitial, _assiette, 70, false);
      Liste.ColumnAdd("MontantsCotisationTotalInitial", _cotisation, 70, false);
      // The four declaration columns are locked in size and position, like the column set that
      // holds them.
      colCodeCtpDeclarion.AllowSize = colQualifiantAssietteDeclaration.AllowSize = colTauxATDeclaration.AllowSize = colCodeInseeDeclaration.AllowSize = false;
      colCodeCtpDeclarion.AllowDrag = colQualifiantAssietteDeclaration.AllowDrag = colTauxATDeclaration.AllowDrag = colCodeInseeDeclaration.AllowDrag = false;
      colQualifiantAssietteDeclaration.CellStyle.TextAlignment = TextAlignment.Center;
      colTauxATDeclaration.CellStyle.TextAlignment = TextAlignment.Center;
      colCodeInseeDeclaration.CellStyle.TextAlignment = TextAlignment.Center;
    }

    /// <summary>
    /// Builds the hierarchical part of the grid: a collapsed child table with the rubrique and
    /// employee columns, all locked in size and position.
    /// </summary>
    private void _createColonnesStaiquesPourGrilleDetail(out GridEXColumn colRubrique, out GridEXColumn colCodeSalarie, out GridEXColumn colNomSalarie, out GridEXColumn colPrenomSalarie)
    {
      Liste.Hierarchical = true;
      // A new child table is created on each build; the previous one was removed by
      // ChildTables.Clear in _clearGrilles.
      _detail = new GridEXTable();
      _detail.GroupMode = GroupMode.Collapsed;
      _detail.Caption = "detail";
      colRubrique = Liste.ColumnAdd(_detail, "CodeRubrique", "Code Rubrique", 444, true);
      colCodeSalarie = Liste.ColumnAdd(_detail, "CodeSalarie", "Code Salarié", 128, true);
      colNomSalarie = Liste.ColumnAdd(_detail, "NomSalarie", "Nom Salarié", 158, true);
      colPrenomSalarie = Liste.ColumnAdd(_detail, "PrenomSalarie", "Prenom Salarié", 158, true);

      // Child rows come from the member named Detail of each bound root object.
      _detail.DataMember = "Detail";
      Liste.RootTable.RepeatHeaders = InheritableBoolean.False;
      Liste.RootTable.ChildTables.Add(_detail);

      colRubrique.AllowSize = false;
      colRubrique.AllowDrag = false;
      colCodeSalarie.AllowSize = false;
      colCodeSalarie.AllowDrag = false;
      colNomSalarie.AllowSize = false;
      colNomSalarie.AllowDrag = false;
      colPrenomSalarie.AllowSize = false;
      colPrenomSalarie.AllowDrag = false;
    }

    /// <summary>
    /// Dispatches on the periodicity label to the builder of its period columns, all starting at
    /// DateDebut. A label that matches no case adds no period column sets.
    /// </summary>
    private void _createColonnesDynamiques(string periodicite, bool isAfficheNbSal)
    {
      int index = 0;
      // A local copy: the trimester, semester and year builders advance it through ref, and it is
      // not read after the switch.
      var dateDebutPeriode = _parametresDetailMontantsDUCS.DateDebut;
      switch (periodicite)
      {
        case _mensuelle:
          //Creation des colonnes Mois
          _createColonnesMois(_detail, index, dateDebutPeriode, isAfficheNbSal);
          break;
        case _trimestrielle:
          //Creation des colonnes Trimestre
          _createColonnesTrimestres(_detail, ref dateDebutPeriode, paieCheckBoxNbSal.Checked);
          break;
        case _semestrielle:
          //Creation des colonnes Semestre
          _createColonnesSemestres(_detail, ref dateDebutPeriode, paieCheckBoxNbSal.Checked);
          break;
        case _annuelle:
          //Creation des colonnes Année
          _createColonnesAnnees(_detail, ref dateDebutPeriode, paieCheckBoxNbSal.Checked);
          break;
      }
    }

    /// <summary>
    /// Groups root rows in two nested levels. The outer level is by declaration, using raison
    /// sociale and numéro de fraction together as one composite key. The inner level is by
    /// bordereau, using the SIRET d'affectation.
    /// </summary>
    private void _createGroupesPourGrilleLignesCotisation(GridEXColumn colRaisonSociale, GridEXColumn colNumeroFraction, GridEXColumn colSiretAffectation, GridEXColumn colDateDebutBordereau, GridEXColumn colDateFinBordereau)
    {
      GridEXGroup _groupeDeclaraion = new GridEXGroup();
      _groupeDeclaraion.CustomGroup = new GridEXCustomGroup();
      _groupeDeclaraion.CustomGroup.CustomGroupType = CustomGroupType.Composite;
      _groupeDeclaraion.CustomGroup.CompositeColumns = new[] { colRaisonSociale, colNumeroFraction };
      _groupeDeclaraion.GroupPrefix = "Déclaration";
      _groupeDeclaraion.HeaderCaption = "Déclaration";
      // Inserting at explicit positions 0 and 1 fixes the nesting order: declaration outside,
      // bordereau inside.
      Liste.RootTable.Groups.Insert(0, _groupeDeclaraion);
      GridEXGroup _groupeBordreaux = new GridEXGroup();
      _groupeBordreaux = new GridEXGroup();
      _groupeBordreaux.CustomGroup = new GridEXCustomGroup();
      _groupeBordreaux.CustomGroup.CustomGroupType = CustomGroupType.Composite;
      _groupeBordreaux.CustomGroup.CompositeColumns = new[] { colSiretAffectation};
      _groupeBordreaux.GroupFormatMode = FormatMode.UseGroupFormatStyle;
      _groupeBordreaux.GroupPrefix = "Bordereau";
      _groupeBordreaux.HeaderCaption = "Bordereau";
      Liste.RootTable.Groups.Insert(1, _groupeBordreaux);
    }

    /// <summary>
    /// Builds the two possible groupings of the detail table, by rubrique code or by employee name.
    /// Each has an empty prefix, so the header shows only the value. _createGrilles attaches only
    /// one of them.
    /// </summary>
    private static void _createGroupesPourGrilleDetail(GridEXColumn colRubrique, GridEXColumn colNomSalarie, out GridEXGroup _groupeRubrique, out GridEXGroup _groupeSalarier)
    {
      _groupeRubrique = new GridEXGroup();
      _groupeRubrique = new GridEXGroup(colRubrique);
      _groupeRubrique.GroupPrefix = "";
      _groupeRubrique.HeaderCaption = "Rubrique";
      _groupeSalarier = new GridEXGroup();
      _groupeSalarier = new GridEXGroup(colNomSalarie);
      _groupeSalarier.GroupPrefix = "";
      _groupeSalarier.HeaderCaption = _salarie;
    }

    /// <summary>
    /// Builds the closing "Total" column set in the root table and the matching total columns in
    /// the detail table, with sums of the detail totals shown in each detail group header.
    /// </summary>
    private void _createColonneTotale(bool isAfficheNbSal)
    {
      GridEXColumnSet _colSetTotal = new GridEXColumnSet();
      _colSetTotal.Caption = "Total";
      var colMontantsAssietteTotal = Liste.ColumnAdd(_colMontantsAssietteTotal, _assiette, 70, true);
      var colMontantsCotisationTotal = Liste.ColumnAdd(_colMontantscotisationTotal, _cotisation, 70, true);
      GridEXColumn colNbrSalarieTotal = new GridEXColumn();
      // Created in every case, but placed in the set only when the employee count is shown.
      colNbrSalarieTotal = Liste.ColumnAdd("NbrSalaieTotal", "Nb", 40, true);

      Liste.RootTable.ColumnSets.Add(_colSetTotal);
      // With the count, the set holds Nb 40 + Assiette 70 + Cotisation 70 = 180 and is given width
      // 185. Without it, the set holds two columns in width 140.
      if (isAfficheNbSal)
      {
        _colSetTotal.ColumnCount = 3;
        _colSetTotal.Width = 185;
        _colSetTotal.SetColumnWidth(0, 40);
        _colSetTotal.SetColumnWidth(1, 70);
        _colSetTotal.SetColumnWidth(2, 70);
        _colSetTotal.Add(colNbrSalarieTotal, 0, 0);
        _colSetTotal.Add(colMontantsAssietteTotal, 0, 1);
        _colSetTotal.Add(colMontantsCotisationTotal, 0, 2);
      }
      else
      {
        _colSetTotal.ColumnCount = 2;
        _colSetTotal.Width = 140;
        _colSetTotal.Add(colMontantsAssietteTotal, 0, 0);
        _colSetTotal.Add(colMontantsCotisationTotal, 0, 1);
      }
      
      // The detail total columns use the same keys as the root totals.
      GridEXColumn colMontantsAssietteTotalDetail = _detail.Columns.Add(_colMontantsAssietteTotal);
      GridEXColumn colMontantsCotisationTotalDetail = _detail.Columns.Add(_colMontantscotisationTotal);
      colMontantsAssietteTotalDetail.AllowSize = colMontantsCotisationTotalDetail.AllowSize = false;
      colMontantsAssietteTotal.CellStyle.TextAlignment = TextAlignment.Center;
      colMontantsCotisationTotal.CellStyle.TextAlignment = TextAlignment.Center;
      colMontantsAssietteTotalDetail.CellStyle.TextAlignment = TextAlignment.Center;
      colMontantsCotisationTotalDetail.CellStyle.TextAlignment = TextAlignment.Center;
      colNbrSalarieTotal.CellStyle.TextAlignment = TextAlignment.Center;
      colMontantsAssietteTotalDetail.Caption = _assiette;
      // 110 equals the 40 of Nb plus the 70 of Assiette in the root set, matching the space these
      // two take above the detail Assiette column.
      if (isAfficheNbSal)
      {
        colMontantsAssietteTotalDetail.Width = 110;
      }
      else
      {
        colMontantsAssietteTotalDetail.Width = 70;
      }

      colMontantsAssietteTotalDetail.EditType = EditType.NoEdit;
      colMontantsCotisationTotalDetail.Width = 70;
      colMontantsCotisationTotalDetail.Caption = _cotisation;
      colMontantsCotisationTotalDetail.EditType = EditType.NoEdit;

      // Group header totals sum the assiette and cotisation totals over each detail group (per
      // rubrique or per employee). They are aligned under their own columns, with no prefix or
      // suffix.
      GridEXGroupHeaderTotal _totalAssietteGroupDetails = new GridEXGroupHeaderTotal(colMontantsAssietteTotalDetail, AggregateFunction.Sum);
      _totalAssietteGroupDetails.ColumnAlign = colMontantsAssietteTotalDetail;
      _totalAssietteGroupDetails.TotalPrefix = string.Empty;
      _totalAssietteGroupDetails.TotalSuffix = string.Empty;
      _totalAssietteGroupDetails.FormatStyle.TextAlignment = TextAlignment.Center;
      _detail.GroupHeaderTotals.Add(_totalAssietteGroupDetails);

      GridEXGroupHeaderTotal _totalCotisationGroupDetails = new GridEXGroupHeaderTotal(colMontantsCotisationTotalDetail, AggregateFunction.Sum);
      _totalCotisationGroupDetails.ColumnAlign = colMontantsCotisationTotalDetail;
      _totalCotisationGroupDetails.TotalPrefix = string.Empty;
      _totalCotisationGroupDetails.TotalSuffix = string.Empty;
      _totalCotisationGroupDetails.FormatStyle.TextAlignment = TextAlignment.Center;
      _detail.GroupHeaderTotals.Add(_totalCotisationGroupDetails);

      // Locks size and drag. The detail assiette and cotisation columns are passed twice, in the
      // slots for the initial amounts and in the slots for the detail amounts.
      _desableSizeColonnes(_colSetTotal, colMontantsAssietteTotal, colMontantsCotisationTotal, colMontantsAssietteTotalDetail, colMontantsCotisationTotalDetail, colNbrSalarieTotal, colMontantsAssietteTotalDetail, colMontantsCotisationTotalDetail);
    }

    /// <summary>
    /// Adds one column set per month, from date up to DateFin inclusive; a range of twelve months
    /// gives sets indexed 0 to 11. Each set shows an optional Nb, the assiette and the cotisation.
    /// The initial amounts are added as companion columns that are never placed in the set, and the
    /// detail table gets one assiette and one cotisation column per month.
    /// </summary>
    private void _createColonnesMois(GridEXTable _detail, int index, UbiDate date, bool isAfficheNbSal)
    {
      // Compares the month start with DateFin through the nullable comparer; each pass ends by
      // adding one month.
      while (PaieOutils.CompareNullableProperty(date, _parametresDetailMontantsDUCS.DateFin) <= 0)
      {
        GridEXColumnSet _colSetMois = new GridEXColumnSet();
        GridEXColumn colMontantAssietteMois = new GridEXColumn();
        GridEXColumn colMontantCotisationMois = new GridEXColumn();
        GridEXColumn colMontantInitialAssietteMois = new GridEXColumn();
        GridEXColumn colMontantInitialCotisationMois = new GridEXColumn();
        GridEXColumn colNbrSalarieMois = new GridEXColumn();

        Liste.RootTable.ColumnSets.Add(_colSetMois);
        // The caption is the abbreviated month and four-digit year in the current culture, with
        // the first letter upper-cased.
        _colSetMois.Caption = _upperFirstLetter(date.ToString("MMM yyyy", CultureInfo.CurrentCulture.DateTimeFormat));

        // Keys such as NbrSalaieByMonth0 carry the same index as that month's amount columns.
        colNbrSalarieMois = Liste.ColumnAdd("NbrSalaieByMonth" + index, "Nb", 40, true);
        colMontantAssietteMois = Liste.ColumnAdd(_colMontantAssiette + index, _assiette, 70, true);
        colMontantCotisationMois = Liste.ColumnAdd(_colMontantCotisation + index, _cotisation, 70, true);
        // The month's initial-amount columns are created but not placed in the column set.
        colMontantInitialAssietteMois = Liste.ColumnAdd(_colMontantAssietteInitiale + index, _assiette, 70, false);
        colMontantInitialCotisationMois = Liste.ColumnAdd(_colMontantCotisationInitiale + index, _cotisation, 70, false);

        colMontantAssietteMois.CellStyle.TextAlignment = TextAlignment.Center;
        colMontantCotisationMois.CellStyle.TextAlignment = TextAlignment.Center;
        colNbrSalarieMois.CellStyle.TextAlignment = TextAlignment.Center;
        if (isAfficheNbSal)
        {
          _colSetMois.ColumnCount = 3;
          _colSetMois.Width = 185;
          _colSetMois.SetColumnWidth(0, 40);
          _colSetMois.SetColumnWidth(1, 70);
          _colSetMois.SetColumnWidth(2, 70);
          _colSetMois.Add(colNbrSalarieMois, 0, 0);
          _colSetMois.Add(colMontantAssietteMois, 0, 1);
          _colSetMois.Add(colMontantCotisationMois, 0, 2);
        }
        else
        {
          _colSetMois.ColumnCount = 2;
          _colSetMois.Width = 140;
          _colSetMois.Add(colMontantAssietteMois, 0, 0);
          _colSetMois.Add(colMontantCotisationMois, 0, 1);
        }

        GridEXColumn colMontantAssietteDetail = new GridEXColumn();
        GridEXColumn colMontantCotisationDetail = new GridEXColumn();
        // Detail keys carry the Detail marker and the month index, for example
        // MontantAssietteDetail4. That marker makes _liste_FormatCell show the bulletin dates
        // tooltip for these cells.
        colMontantAssietteDetail = _detail.Columns.Add(_colMontantAssietteDetail + index);
        colMontantAssietteDetail.EditType = EditType.NoEdit;
        colMontantAssietteDetail.Caption = _assiette;
        // Same 40 + 70 width rule as the detail total column.
        if (isAfficheNbSal)
        {
          colMontantAssietteDetail.Width = 110;
        }
        else
        {
          colMontantAssietteDetail.Width = 70;
        }

        colMontantCotisationDetail = _detail.Columns.Add(_colMontantCotisationDetail + index);
        colMontantCotisationDetail.EditType = EditType.NoEdit;
        colMontantCotisationDetail.Caption = _cotisation;
        colMontantCotisationDetail.Width = 70;

        GridEXGroupHeaderTotal _totalAssietteGroupDetails = new GridEXGroupHeaderTotal(colMontantAssietteDetail, AggregateFunction.Sum);
        _totalAssietteGroupDetails.ColumnAlign = colMontantAssietteDetail;
        _totalAssietteGroupDetails.TotalPrefix = string.Empty;
        _totalAssietteGroupDetails.TotalSuffix = string.Empty;
        _detail.GroupHeaderTotals.Add(_totalAssietteGroupDetails);
        // Only the assiette header sum receives the greater-than-zero filter condition; the
        // cotisation sum has none.
        _totalAssietteGroupDetails.FilterCondition = new GridEXFilterCondition(colMontantAssietteDetail, ConditionOperator.GreaterThan, 0);

        GridEXGroupHeaderTotal _totalCotisationGroupDetails = new GridEXGroupHeaderTotal(colMontantCotisationDetail, AggregateFunction.Sum);
        _totalCotisationGroupDetails.ColumnAlign = colMontantCotisationDetail;
        _totalCotisationGroupDetails.TotalPrefix = string.Empty;
        _totalCotisationGroupDetails.TotalSuffix = string.Empty;
        _detail.GroupHeaderTotals.Add(_totalCotisationGroupDetails);

        _totalAssietteGroupDetails.FormatStyle.TextAlignment = TextAlignment.Center;
        _totalCotisationGroupDetails.FormatStyle.TextAlignment = TextAlignment.Center;
        colMontantAssietteDetail.CellStyle.TextAlignment = TextAlignment.Center;
        colMontantCotisationDetail.CellStyle.TextAlignment = TextAlignment.Center;
        _desableSizeColonnes(_colSetMois, colMontantAssietteMois, colMontantCotisationMois, colMontantInitialAssietteMois, colMontantInitialCotisationMois, colNbrSalarieMois, colMontantAssietteDetail, colMontantCotisationDetail);

        // Moves to the next month; index stays equal to the month's position counted from
        // DateDebut.
        date = date.AddMonths(1);
        index++;
      }

    }

    /// <summary>
    /// Works like the monthly builder, but each pass covers up to three months and the keys end in
    /// the trimester index. The detail columns reuse the root amount keys, without the Detail
    /// marker.
    /// </summary>
    private void _createColonnesTrimestres(GridEXTable _detail, ref UbiDate dateDebutTrimestreEncours, bool isAfficheNbSal)
    {
      int indexTrimestre = 0;
      while (PaieOutils.CompareNullableProperty(dateDebutTrimestreEncours, _parametresDetailMontantsDUCS.DateFin) <= 0)
      {
        // The period ends two months after its start when NbMois reports at least 3 months left,
        // otherwise NbMois − 1 months after the start. For example, if NbMois reports 2, the last
        // trimester ends one month after its start.
        UbiDate dateFinTrimestreEncoursDetail = PaieCalendrierHelper.NbMois(dateDebutTrimestreEncours, _parametresDetailMontantsDUCS.DateFin) >= 3 ? dateDebutTrimestreEncours.AddMonths(2) : dateDebutTrimestreEncours.AddMonths(PaieCalendrierHelper.NbMois(dateDebutTrimestreEncours, _parametresDetailMontantsDUCS.DateFin) - 1);
        GridEXColumnSet _colSetTrimestre = new GridEXColumnSet();
        GridEXColumn _columnMontantAssietteTrimestre = new GridEXColumn();
        GridEXColumn _columnMontantCotisationTrimestre = new GridEXColumn();
        GridEXColumn _columnMontantAssietteTrimestreModifiee = new GridEXColumn();
        GridEXColumn _columnMontantCotisationTrimestreModifiee = new GridEXColumn();
        GridEXColumn _columnNbrSal = new GridEXColumn();

        Liste.RootTable.ColumnSets.Add(_colSetTrimestre);
        // The caption is "start - end" built from the two month labels, or only the start when the
        // start equals DateFin.
        _colSetTrimestre.Caption = _getLibelleOfColonnePeriode(dateDebutTrimestreEncours, dateFinTrimestreEncoursDetail);
        _columnNbrSal = Liste.ColumnAdd("NbrSalaieByTrimester" + indexTrimestre, "Nb", 40, true);
        _columnMontantAssietteTrimestre = Liste.ColumnAdd(_colMontantAssietteTrimestre + indexTrimestre, _assiette, 70, true);
        _columnMontantCotisationTrimestre = Liste.ColumnAdd(_colMontantCotisationTrimestre + indexTrimestre, _cotisation, 70, true);
        // Modified-amount companion columns, created but not placed in the set.
        _columnMontantAssietteTrimestreModifiee = Liste.ColumnAdd(_colMontantAssietteTrimestreModifiee + indexTrimestre, _assiette, 70, false);
        _columnMontantCotisationTrimestreModifiee = Liste.ColumnAdd(_colMontantCotisationTrimestreModifiee + indexTrimestre, _cotisation, 70, false);

        _columnMontantAssietteTrimestre.CellStyle.TextAlignment = TextAlignment.Center;
        _columnMontantCotisationTrimestre.CellStyle.TextAlignment = TextAlignment.Center;
        _columnNbrSal.CellStyle.TextAlignment = TextAlignment.Center;

        if (isAfficheNbSal)
        {
          _colSetTrimestre.ColumnCount = 3;
          _colSetTrimestre.Width = 185;
          _colSetTrimestre.SetColumnWidth(0, 40);
          _colSetTrimestre.SetColumnWidth(1, 70);
          _colSetTrimestre.SetColumnWidth(2, 70);
          _colSetTrimestre.Add(_columnNbrSal, 0, 0);
          _colSetTrimestre.Add(_columnMontantAssietteTrimestre, 0, 1);
          _colSetTrimestre.Add(_columnMontantCotisationTrimestre, 0, 2);
        }
        else
        {
          _colSetTrimestre.ColumnCount = 2;
          _colSetTrimestre.Width = 140;
          _colSetTrimestre.Add(_columnMontantAssietteTrimestre, 0, 0);
          _colSetTrimestre.Add(_columnMontantCotisationTrimestre, 0, 1);
        }

        GridEXColumn colMontantAssietteTrimestreDetail = new GridEXColumn();
        GridEXColumn colMontantCotisationTrimestreDetail = new GridEXColumn();
        // The detail keys equal the period's root keys, so they have no Detail marker and
        // _liste_FormatCell handles them in its cotisation-line branch.
        colMontantAssietteTrimestreDetail = _detail.Columns.Add(_colMontantAssietteTrimestre + indexTrimestre);
        colMontantAssietteTrimestreDetail.EditType = EditType.NoEdit;
        colMontantAssietteTrimestreDetail.Caption = _assiette;
        colMontantAssietteTrimestreDetail.CellStyle.TextAlignment = TextAlignment.Center;
        if (isAfficheNbSal)
        {
          colMontantAssietteTrimestreDetail.Width = 110;
        }
        else
        {
          colMontantAssietteTrimestreDetail.Width = 70;
        }

        colMontantCotisationTrimestreDetail = _detail.Columns.Add(_colMontantCotisationTrimestre + indexTrimestre);
        colMontantCotisationTrimestreDetail.EditType = EditType.NoEdit;
        colMontantCotisationTrimestreDetail.Caption = _cotisation;
        colMontantCotisationTrimestreDetail.Width = 70;
        colMontantCotisationTrimestreDetail.CellStyle.TextAlignment = TextAlignment.Center;

        GridEXGroupHeaderTotal _totalAssietteGroupDetails = new GridEXGroupHeaderTotal(colMontantAssietteTrimestreDetail, AggregateFunction.Sum);
        _totalAssietteGroupDetails.ColumnAlign = colMontantAssietteTrimestreDetail;
        _totalAssietteGroupDetails.TotalPrefix = string.Empty;
        _totalAssietteGroupDetails.TotalSuffix = string.Empty;
        _totalAssietteGroupDetails.FormatStyle.TextAlignment = TextAlignment.Center;
        _detail.GroupHeaderTotals.Add(_totalAssietteGroupDetails);
        _totalAssietteGroupDetails.FilterCondition = new GridEXFilterCondition(colMontantAssietteTrimestreDetail, ConditionOperator.GreaterThan, 0);

        GridEXGroupHeaderTotal _totalCotisationGroupDetails = new GridEXGroupHeaderTotal(colMontantCotisationTrimestreDetail, AggregateFunction.Sum);
        _totalCotisationGroupDetails.ColumnAlign = colMontantCotisationTrimestreDetail;
        _totalCotisationGroupDetails.TotalPrefix = string.Empty;
        _totalCotisationGroupDetails.TotalSuffix = string.Empty;
        _totalCotisationGroupDetails.FormatStyle.TextAlignment = TextAlignment.Center;
        _detail.GroupHeaderTotals.Add(_totalCotisationGroupDetails);

        _desableSizeColonnes(_colSetTrimestre, _columnMontantAssietteTrimestre, _columnMontantCotisationTrimestre, _columnMontantAssietteTrimestreModifiee, _columnMontantCotisationTrimestreModifiee, _columnNbrSal, colMontantAssietteTrimestreDetail, colMontantCotisationTrimestreDetail);

        // The next period starts the month after this period's end, and the caller's date is
        // advanced through ref.
        dateDebutTrimestreEncours = dateFinTrimestreEncoursDetail.AddMonths(1);
        indexTrimestre++;
      }
    }

    /// <summary>
    /// Builds the header of a multi-month period in the DADSU culture. It is "Start" alone when
    /// dateDebut equals DateFin, otherwise "Start - End", with each label's first letter
    /// upper-cased.
    /// </summary>
    private string _getLibelleOfColonnePeriode(UbiDate dateDebut, UbiDate dateFin)
    {
      return _upperFirstLetter(dateDebut.ToString("MMM yyyy", AlteTra.CalculsDADSU.Cahier.CultureInfoHelper.DadsuCultureInfo)) + (PaieOutils.CompareNullableProperty(dateDebut, _parametresDetailMontantsDUCS.DateFin) == 0 ? "" : " - " + _upperFirstLetter(dateFin.ToString("MMM yyyy", AlteTra.CalculsDADSU.Cahier.CultureInfoHelper.DadsuCultureInfo)));
    }

    /// <summary>
    /// Semester version of the period builder: up to six months per set, index 0 for the first
    /// semester. Unlike the monthly and trimester builders, the detail assiette column always has
    /// width 70.
    /// </summary>
    private void _createColonnesSemestres(GridEXTable _detail, ref UbiDate dateDebutSemestreEncours, bool isAfficheNbSal)
    {
      int indexSemestre = 0;
      while (PaieOutils.CompareNullableProperty(dateDebutSemestreEncours, _parametresDetailMontantsDUCS.DateFin) <= 0)
      {
        // The period ends five months after its start when NbMois reports at least 6, otherwise
        // NbMois − 1 months after the start, as for trimesters.
        UbiDate dateFinSemestreEncoursDetail = PaieCalendrierHelper.NbMois(dateDebutSemestreEncours, _parametresDetailMontantsDUCS.DateFin) >= 6 ? dateDebutSemestreEncours.AddMonths(5) : dateDebutSemestreEncours.AddMonths(PaieCalendrierHelper.NbMois(dateDebutSemestreEncours, _parametresDetailMontantsDUCS.DateFin) - 1);
        GridEXColumnSet _colSetSemestre = new GridEXColumnSet();
        GridEXColumn _columnMontantAssietteSemestre = new GridEXColumn();
        GridEXColumn _columnMontantCotisationSemestre = new GridEXColumn();
        GridEXColumn _columnMontantAssietteSemestreModifiee = new GridEXColumn();
        GridEXColumn _columnMontantCotisationSemestreModifiee = new GridEXColumn();
        GridEXColumn _columnNbrSal = new GridEXColumn();

        Liste.RootTable.ColumnSets.Add(_colSetSemestre);
        // Temporary column count; the branch below sets the final count of 3 or 2.
        _colSetSemestre.ColumnCount = 2;
        _colSetSemestre.Caption = _getLibelleOfColonnePeriode(dateDebutSemestreEncours, dateFinSemestreEncoursDetail);
        _columnMontantAssietteSemestre = Liste.ColumnAdd(_colMontantAssietteSemestre + indexSemestre, _assiette, 70, true);
        _columnMontantCotisationSemestre = Liste.ColumnAdd(_colMontantCotisationSemestre + indexSemestre, _cotisation, 70, true);
        _columnMontantAssietteSemestreModifiee = Liste.ColumnAdd(_colMontantAssietteSemestreModifiee + indexSemestre, _assiette, 70, false);
        _columnMontantCotisationSemestreModifiee = Liste.ColumnAdd(_colMontantCotisationSemestreModifiee + indexSemestre, _cotisation, 70, false);
        // The count column is created last here, but it is placed first in the set when the count
        // is shown.
        _columnNbrSal = Liste.ColumnAdd("NbrSalaieBySemester" + indexSemestre, "Nb", 40, true);
        if (isAfficheNbSal)
        {
          _colSetSemestre.ColumnCount = 3;
          _colSetSemestre.Width = 185;
          _colSetSemestre.SetColumnWidth(0, 40);
          _colSetSemestre.SetColumnWidth(1, 70);
          _colSetSemestre.SetColumnWidth(2, 70);
          _colSetSemestre.Add(_columnNbrSal, 0, 0);
          _colSetSemestre.Add(_columnMontantAssietteSemestre, 0, 1);
          _colSetSemestre.Add(_columnMontantCotisationSemestre, 0, 2);
        }
        else
        {
          _colSetSemestre.ColumnCount = 2;
          _colSetSemestre.Width = 140;
          _colSetSemestre.Add(_columnMontantAssietteSemestre, 0, 0);
          _colSetSemestre.Add(_columnMontantCotisationSemestre, 0, 1);
        }

        _columnMontantAssietteSemestre.CellStyle.TextAlignment = TextAlignment.Center;
        _columnMontantCotisationSemestre.CellStyle.TextAlignment = TextAlignment.Center;
        _columnNbrSal.CellStyle.TextAlignment = TextAlignment.Center;
        GridEXColumn colMontantAssietteSemestreDetail = new GridEXColumn();
        GridEXColumn colMontantCotisationSemestreDetail = new GridEXColumn();
        // Detail columns share the root keys, as in the trimester builder.
        colMontantAssietteSemestreDetail = _detail.Columns.Add(_colMontantAssietteSemestre + indexSemestre);
        colMontantAssietteSemestreDetail.EditType = EditType.NoEdit;
        colMontantAssietteSemestreDetail.Caption = _assiette;
        colMontantAssietteSemestreDetail.Width = 70;
        colMontantAssietteSemestreDetail.CellStyle.TextAlignment = TextAlignment.Center;
        colMontantCotisationSemestreDetail = _detail.Columns.Add(_colMontantCotisationSemestre + indexSemestre);
        colMontantCotisationSemestreDetail.EditType = EditType.NoEdit;
        colMontantCotisationSemestreDetail.Caption = _cotisation;
        colMontantCotisationSemestreDetail.Width = 70;
        colMontantCotisationSemestreDetail.CellStyle.TextAlignment = TextAlignment.Center;

        GridEXGroupHeaderTotal _totalAssietteGroupDetails = new GridEXGroupHeaderTotal(colMontantAssietteSemestreDetail, AggregateFunction.Sum);
        _totalAssietteGroupDetails.ColumnAlign = colMontantAssietteSemestreDetail;
        _totalAssietteGroupDetails.TotalPrefix = string.Empty;
        _totalAssietteGroupDetails.TotalSuffix = string.Empty;
        _totalAssietteGroupDetails.FormatStyle.TextAlignment = TextAlignment.Center;
        _detail.GroupHeaderTotals.Add(_totalAssietteGroupDetails);
        _totalAssietteGroupDetails.FilterCondition = new GridEXFilterCondition(colMontantAssietteSemestreDetail, ConditionOperator.GreaterThan, 0);

        GridEXGroupHeaderTotal _totalCotisationGroupDetails = new GridEXGroupHeaderTotal(colMontantCotisationSemestreDetail, AggregateFunction.Sum);
        _totalCotisationGroupDetails.ColumnAlign = colMontantCotisationSemestreDetail;
        _totalCotisationGroupDetails.TotalPrefix = string.Empty;
        _totalCotisationGroupDetails.TotalSuffix = string.Empty;
        _totalCotisationGroupDetails.FormatStyle.TextAlignment = TextAlignment.Center;
        _detail.GroupHeaderTotals.Add(_totalCotisationGroupDetails);

        _desableSizeColonnes(_colSetSemestre, _columnMontantAssietteSemestre, _columnMontantCotisationSemestre, _columnMontantAssietteSemestreModifiee, _columnMontantCotisationSemestreModifiee, _columnNbrSal, colMontantAssietteSemestreDetail, colMontantCotisationSemestreDetail);

        // Advances to the month after the semester's end.
        dateDebutSemestreEncours = dateFinSemestreEncoursDetail.AddMonths(1);
        indexSemestre++;
      }
    }

    /// <summary>
    /// Year version of the period builder: up to twelve months per set, index 0 for the first year,
    /// and a detail assiette width fixed at 70.
    /// </summary>
    private void _createColonnesAnnees(GridEXTable _detail, ref UbiDate dateDebut, bool isAfficheNbSal)
    {
      int indexAnnee = 0;
      while (PaieOutils.CompareNullableProperty(dateDebut, _parametresDetailMontantsDUCS.DateFin) <= 0)
      {
        // The period ends eleven months after its start when NbMois reports at least 12, otherwise
        // NbMois − 1 months after the start.
        UbiDate dateFin = PaieCalendrierHelper.NbMois(dateDebut, _parametresDetailMontantsDUCS.DateFin) >= 12 ? dateDebut.AddMonths(11) : dateDebut.AddMonths(PaieCalendrierHelper.NbMois(dateDebut, _parametresDetailMontantsDUCS.DateFin) - 1);
        GridEXColumnSet _colSetAnnee = new GridEXColumnSet();
        GridEXColumn _columnMontantAssietteAnnee = new GridEXColumn();
        GridEXColumn _columnMontantCotisationAnnee = new GridEXColumn();
        GridEXColumn _columnMontantAssietteAnneeModifiee = new GridEXColumn();
        GridEXColumn _columnMontantCotisationAnneeModifiee = new GridEXColumn();
        GridEXColumn _columnNbrSal = new GridEXColumn();
        _columnNbrSal = Liste.ColumnAdd("NbrSalaieByYear" + indexAnnee, "Nb", 40, true);
        Liste.RootTable.ColumnSets.Add(_colSetAnnee);
        _colSetAnnee.Caption = _getLibelleOfColonnePeriode(dateDebut, dateFin);
        _columnMontantAssietteAnnee = Liste.ColumnAdd(_colMontantAssietteAnnee + indexAnnee, _assiette, 70, true);
        _columnMontantCotisationAnnee = Liste.ColumnAdd(_colMontantCotisationAnnee + indexAnnee, _cotisation, 70, true);
        _columnMontantAssietteAnneeModifiee = Liste.ColumnAdd(_colMontantAssietteAnneeModifiee + indexAnnee, _assiette, 70, false);
        _columnMontantCotisationAnneeModifiee = Liste.ColumnAdd(_colMontantCotisationAnneeModifiee + indexAnnee, _cotisation, 70, false);
        _columnMontantAssietteAnnee.CellStyle.TextAlignment = TextAlignment.Center;
        _columnMontantCotisationAnnee.CellStyle.TextAlignment = TextAlignment.Center;
        _columnNbrSal.CellStyle.TextAlignment = TextAlignment.Center;
        // Default width, overwritten in both branches below.
        _colSetAnnee.Width = 140;
        if (isAfficheNbSal)
        {
          _colSetAnnee.ColumnCount = 3;
          _colSetAnnee.Width = 185;
          _colSetAnnee.SetColumnWidth(0, 40);
          _colSetAnnee.SetColumnWidth(1, 70);
          _colSetAnnee.SetColumnWidth(2, 70);
          _colSetAnnee.Add(_columnNbrSal, 0, 0);
          _colSetAnnee.Add(_columnMontantAssietteAnnee, 0, 1);
          _colSetAnnee.Add(_columnMontantCotisationAnnee, 0, 2);
        }
        else
        {
          _colSetAnnee.ColumnCount = 2;
          _colSetAnnee.Width = 140;
          _colSetAnnee.Add(_columnMontantAssietteAnnee, 0, 0);
          _colSetAnnee.Add(_columnMontantCotisationAnnee, 0, 1);
        }

        GridEXColumn colMontantAssietteAnneeDetail = new GridEXColumn();
        GridEXColumn colMontantCotisationAnneeDetail = new GridEXColumn();
        colMontantAssietteAnneeDetail = _detail.Columns.Add(_colMontantAssietteAnnee + indexAnnee);
        colMontantAssietteAnneeDetail.EditType = EditType.NoEdit;
        colMontantAssietteAnneeDetail.Caption = _assiette;
        colMontantAssietteAnneeDetail.Width = 70;
        colMontantAssietteAnneeDetail.CellStyle.TextAlignment = TextAlignment.Center;
        colMontantCotisationAnneeDetail = _detail.Columns.Add(_colMontantCotisationAnnee + indexAnnee);
        colMontantCotisationAnneeDetail.EditType = EditType.NoEdit;
        colMontantCotisationAnneeDetail.Caption = _cotisation;
        colMontantCotisationAnneeDetail.Width = 70;
        colMontantCotisationAnneeDetail.CellStyle.TextAlignment = TextAlignment.Center;

        GridEXGroupHeaderTotal _totalAssietteGroupDetails = new GridEXGroupHeaderTotal(colMontantAssietteAnneeDetail, AggregateFunction.Sum);
        _totalAssietteGroupDetails.ColumnAlign = colMontantAssietteAnneeDetail;
        _totalAssietteGroupDetails.TotalPrefix = string.Empty;
        _totalAssietteGroupDetails.TotalSuffix = string.Empty;
        _totalAssietteGroupDetails.FormatStyle.TextAlignment = TextAlignment.Center;
        _detail.GroupHeaderTotals.Add(_totalAssietteGroupDetails);
        _totalAssietteGroupDetails.FilterCondition = new GridEXFilterCondition(colMontantAssietteAnneeDetail, ConditionOperator.GreaterThan, 0);

        GridEXGroupHeaderTotal _totalCotisationGroupDetails = new GridEXGroupHeaderTotal(colMontantCotisationAnneeDetail, AggregateFunction.Sum);
        _totalCotisationGroupDetails.ColumnAlign = colMontantCotisationAnneeDetail;
        _totalCotisationGroupDetails.TotalPrefix = string.Empty;
        _totalCotisationGroupDetails.TotalSuffix = string.Empty;
        _totalCotisationGroupDetails.FormatStyle.TextAlignment = TextAlignment.Center;
        _detail.GroupHeaderTotals.Add(_totalCotisationGroupDetails);

        _desableSizeColonnes(_colSetAnnee, _columnMontantAssietteAnnee, _columnMontantCotisationAnnee, _columnMontantAssietteAnneeModifiee, _columnMontantCotisationAnneeModifiee, _columnNbrSal, colMontantAssietteAnneeDetail, colMontantCotisationAnneeDetail);

        // Advances to the month after this year's period.
        dateDebut = dateFin.AddMonths(1);
        indexAnnee++;
      }
    }

    /// <summary>
    /// Forbids resizing and dragging for the column set and for all seven columns passed in.
    /// </summary>
    private static void _desableSizeColonnes(GridEXColumnSet colSetMois, GridEXColumn colAssiettePourCotisation, GridEXColumn colCotisationPourCotisation, GridEXColumn colAssiettePourCotisationInitiale, GridEXColumn colCotisationPourCotisationInitiale, GridEXColumn colNbSalarie, GridEXColumn colAssiettePourDetail, GridEXColumn colCotisationPourDetail)
    {
      colNbSalarie.AllowSize = colNbSalarie.AllowDrag = false;
      colSetMois.AllowSize = colSetMois.AllowDrag = false;
      colAssiettePourCotisationInitiale.AllowSize = colCotisationPourCotisationInitiale.AllowSize = false;
      colAssiettePourCotisation.AllowSize = colCotisationPourCotisation.AllowSize = false;
      colAssiettePourCotisationInitiale.AllowDrag = colCotisationPourCotisationInitiale.AllowDrag = false;
      colAssiettePourCotisation.AllowDrag = colCotisationPourCotisation.AllowDrag = false;
      colAssiettePourDetail.AllowSize = colCotisationPourDetail.AllowSize = false;
      colAssiettePourDetail.AllowDrag = colCotisationPourDetail.AllowDrag = false;
    }

    /// <summary>
    /// Formatting entry point for each cell. Keys containing Total are styled against the line's
    /// total amounts, with index -1. For other keys, the trailing number is read as the period
    /// index; the cell then gets a tooltip and the modified or regularisation style. Detail keys
    /// get the bulletin dates tooltip, the others the dates or regularisation tooltip.
    /// </summary>
    private void _liste_FormatCell(GridEXCell cell, object value)
    {
      if (cell != null && !string.IsNullOrEmpty(cell.Column.Key))
      {
        string typeColonne = cell.Column.Key;
        if (typeColonne.Contains("Total"))
        {
          _changeForColorCelluleIfMontantValueIsUpdated(cell, -1);
        }
        else
        {
          // Splitting on runs of non-digits isolates the number: "MontantCotisationTrimestre2"
          // gives ["", "2"], so index 2. A key without digits, such as "CodeInsee", gives an empty
          // second part and is left unformatted.
          string[] parts = Regex.Split(cell.Column.Key, @"\D+");
          int indice = int.MinValue;
          // The index must lie between 0 and 35, the widest range accepted by
          // _verifIfMontantModifieAndIfHasRegule (36 months, 12 trimesters, 6 semesters or 3
          // years). A digit run too long for an int fails TryParse, and the cell is skipped.
          if (parts != null && !string.IsNullOrEmpty(parts[1]) && int.TryParse(parts[1], out indice) && indice >= 0 && indice < 36)
          {
            // Only the monthly detail columns have Detail in their key. Detail columns of the
            // other periodicities go to the cotisation tooltip method.
            if (typeColonne.Contains("Detail"))
            {
              _afficheTooltipForDateBulletins(cell, indice);
            }
            else
            {
              _afficheTooltipForDatesCotisation(cell, indice);
            }
            _changeForColorCelluleIfMontantValueIsUpdated(cell, indice);
          }
        }
      }
    }

    /// <summary>
    /// In monthly periodicity only, shows on a detail cell the bulletin period at index indice as
    /// "start au end". A missing start or end is left out, and rows not bound to
    /// LigneDetailBulletin are ignored.
    /// </summary>
    private void _afficheTooltipForDateBulletins(GridEXCell cell, int indice)
    {
      if (_paieCBEnumPeriodicite.SelectedValue as string == _mensuelle)
      {
        LigneDetailBulletin ligne = cell.Row.DataRow as LigneDetailBulletin;
        if (ligne == null)
        {
          return;
        }
        cell.Column.CellToolTip = CellToolTip.ShowColumnCellToolTip;
        // When both the start and the end are null, the tooltip is set to an empty string.
        cell.ToolTipText = (ligne._DatesDebuts[indice] != null ? DADSUDateHelper.AfficheDate(AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier.DADSUPaieDateHelper.UbiDateToString(ligne._DatesDebuts[indice])) + " au " : string.Empty)
          + (ligne._DatesFins[indice] != null ? DADSUDateHelper.AfficheDate(AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier.DADSUPaieDateHelper.UbiDateToString(ligne._DatesFins[indice])) : string.Empty);
      }
    }

    /// <summary>
    /// Gives a cotisation-line cell a tooltip. If the period includes a regularisation, it shows a
    /// regularisation notice; otherwise, in monthly mode only, it shows the bordereau period at
    /// that index as "start au end". Keys containing neither Assiette nor Cotisation, such as the
    /// count columns, get no tooltip.
    /// </summary>
    private void _afficheTooltipForDatesCotisation(GridEXCell cell, int indice)
    {    
      bool? isBordereauRegul = false;
      string typeColonne = string.Empty;
      LigneCotisationAgregee ligne = cell.Row.DataRow as LigneCotisationAgregee;
      if (ligne == null)
      {
        return;
      }
      // Classifies the column by substring, testing Assiette first.
      typeColonne = cell.Column.Key.Contains(_assiette) ? _assiette : cell.Column.Key.Contains(_cotisation) ? _cotisation : string.Empty;

      if (!string.IsNullOrEmpty(typeColonne))
      {
        // Only the regularisation flag is read here.
        _verifIfMontantModifieAndIfHasRegule(indice, _paieCBEnumPeriodicite.SelectedValue as string, typeColonne, ligne, out isBordereauRegul);
        
        // The regularisation notice takes precedence over the monthly bordereau dates.
        if (isBordereauRegul.HasValue && isBordereauRegul.Value)
        {
          cell.Column.CellToolTip = CellToolTip.ShowColumnCellToolTip;
          cell.ToolTipText = "Ce montant comprend une régularisation";
        }
        else if (_paieCBEnumPeriodicite.SelectedValue as string == _mensuelle)
        {
          // In trimester, semester and year modes without a regularisation, no tooltip text is
          // set.
          cell.ToolTipText = (ligne.DatesDebutBordereaux[indice] != null ? DADSUDateHelper.AfficheDate(AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier.DADSUPaieDateHelper.UbiDateToString(ligne.DatesDebutBordereaux[indice])) + " au " : string.Empty)
          + (ligne.DatesFinBordereaux[indice] != null ? DADSUDateHelper.AfficheDate(AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier.DADSUPaieDateHelper.UbiDateToString(ligne.DatesFinBordereaux[indice])) : string.Empty);
        }
      }
    }

    /// <summary>
    /// Styles a cotisation-line cell. It gets foreground colour CstColors.TextBox_ModifiedForeColor
    /// when its amount differs from the initial one, and an underline when its period includes a
    /// regularisation; both can apply to the same cell. Index -1 means a total column, compared
    /// directly on the line's total and initial total.
    /// </summary>
    private void _changeForColorCelluleIfMontantValueIsUpdated(GridEXCell cell, int indice)
    {
      LigneCotisationAgregee ligne = cell.Row.DataRow as LigneCotisationAgregee;
      if (ligne == null)
      {
        return;
      }
      bool isMontantUpdated = false;
      bool? isBordereauRegul = false;
      string typeColonne = string.Empty;
      // Total branch: Assiette keys compare the assiette totals and Cotisation keys the cotisation
      // totals. If a key contained both, the cotisation result would win, since it is tested last.
      // Keys containing neither are never marked modified.
      if (indice == -1)
      {
        if (cell.Column.Key.Contains(_assiette))
        {
          isMontantUpdated = PaieOutils.CompareNullableProperty(ligne.MontantsAssietteTotal, ligne.MontantsAssietteTotalInitial) != 0;
        }
        if (cell.Column.Key.Contains(_cotisation))
        {
          isMontantUpdated = PaieOutils.CompareNullableProperty(ligne.MontantscotisationTotal, ligne.MontantscotisationTotalInitial) != 0;
        }
      }
      else if (_paieCBEnumPeriodicite != null && _paieCBEnumPeriodicite.SelectedValue != null)
      {
        // A key without Assiette or Cotisation, such as a count column, is classified as empty.
        // _verifIfMontantModifieAndIfHasRegule then reads the cotisation flags for it.
        typeColonne = cell.Column.Key.Contains(_assiette) ? _assiette : cell.Column.Key.Contains(_cotisation) ? _cotisation : string.Empty;
        isMontantUpdated = _verifIfMontantModifieAndIfHasRegule(indice, _paieCBEnumPeriodicite.SelectedValue as string, typeColonne, ligne, out isBordereauRegul);
      }

      if (isMontantUpdated)
      {
        // The cell's FormatStyle is created only when needed, and the same style is reused if both
        // colour and underline apply.
        if (cell.FormatStyle == null)
        {
          cell.FormatStyle = new GridEXFormatStyle();
        }
        cell.FormatStyle.ForeColor = CstColors.TextBox_ModifiedForeColor;
      }

      if (isBordereauRegul.HasValue && isBordereauRegul.Value == true)
      {
        if (cell.FormatStyle == null)
        {
          cell.FormatStyle = new GridEXFormatStyle();
        }
        cell.FormatStyle.FontUnderline = TriState.True;
      }
    }

    /// <summary>
    /// Empties the groups, column sets, child tables and columns of the root table, so a rebuild
    /// does not stack new column sets, period columns and groups on top of the previous ones.
    /// </summary>
    private void _clearGrilles()
    {
      Liste.RootTable.Groups.Clear();
      Liste.RootTable.ColumnSets.Clear();
      Liste.RootTable.ChildTables.Clear();
      Liste.RootTable.Columns.Clear();
    }

    /// <summary>
    /// Fills the regrouping combo with Salarié and Rubrique paie and selects the mode stored in the
    /// parameters. It falls back to Rubrique paie when the parameters are null or hold no mode.
    /// </summary>
    private void _initialiseModeRegroupement()
    {
      _modeRegroupement = new List<string>();
      _modeRegroupement.Add(_salarie);
      _modeRegroupement.Add(_rubrique);
      _paieCBEnumRegroupement.DataSource = _modeRegroupement;
      _paieCBEnumRegroupement.SelectedValue = (_parametresDetailMontantsDUCS != null && !string.IsNullOrEmpty(_parametresDetailMontantsDUCS.CurrentModeRegroupement)) ? _parametresDetailMontantsDUCS.CurrentModeRegroupement : _rubrique;
    }

    /// <summary>
    /// Fills the periodicity combo with the four periodicities in order and selects the stored one,
    /// defaulting to Mensuelle.
    /// </summary>
    private void _initialise_paieCBEnumPeriodicite()
    {
      _periodicites = new List<string>();
      _periodicites.Add(_mensuelle);
      _periodicites.Add(_trimestrielle);
      _periodicites.Add(_semestrielle);
      _periodicites.Add(_annuelle);
      _paieCBEnumPeriodicite.DataSource = _periodicites;
      _paieCBEnumPeriodicite.SelectedValue = (_parametresDetailMontantsDUCS != null && !string.IsNullOrEmpty(_parametresDetailMontantsDUCS.CurrentPeriodicite)) ? _parametresDetailMontantsDUCS.CurrentPeriodicite : _mensuelle;
    }

    /// <summary>
    /// A choice is valid when CheckedItems is not null, has at least one element, and its first
    /// element is not null.
    /// </summary>
    private bool _isChoixEtablissementsValid()
    {
      if ((_cbEtablissementsDeclares.CheckedItems == null || _cbEtablissementsDeclares.CheckedItems.Length < 1) || _cbEtablissementsDeclares.CheckedItems[0] == null)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Filter callback for the establishment combo. It keeps only the establishments whose
    /// InstanceId is in the parameters' IdEtablissements, editing the passed list in place. A null
    /// source is left untouched; a source of another type makes the cast throw.
    /// </summary>
    private void _filterEtablissements(object dataSource)
    {
      List<EtablissementBindingObject> etablissement = (List<EtablissementBindingObject>)dataSource;
      if (etablissement != null)
      {
        // Iterating from the end means a removal never shifts an element that has not been visited
        // yet.
        for (int i = etablissement.Count - 1; i >= 0; i--)
        {
          EtablissementBindingObject curEtablissement = etablissement[i];
          // Because the parameter object is shared with _parametresForRapport, this id list
          // reflects the last valid checked selection once the user has changed it.
          if (!_parametresDetailMontantsDUCS.IdEtablissements.Contains(curEtablissement.InstanceId))
          {
            etablissement.Remove(curEtablissement);
          }
        }
      }
    }


    /// <summary>
    /// Upper-cases only the first character, so "abc" becomes "Abc"; null or empty gives an empty
    /// string.
    /// </summary>
    private string _upperFirstLetter(string chaine)
    {
      if (string.IsNullOrEmpty(chaine))
      {
        return string.Empty;
      }
      else
      {
        return char.ToUpper(chaine[0]) + chaine.Substring(1);
      }
    }

    /// <summary>
    /// Méthode pour enregistrer les  fichiers Excel
    /// </summary>
    /// <param name="fileName">nom du fichier</param>
    /// <param name="edition">l'édition</param>
    private static  void SauveFichierExcel(string fileName, AlteTra.Report.ReportHelpers.Main.EditionInReportViewer edition)
    {
      // A cancelled edition writes nothing and leaves any existing file untouched.
      if (edition.Cancelled)
      {
        return;
      }

      byte[] bytes = edition.PrintToExcel();

      // FileMode.Create replaces an existing file with the edition's Excel bytes.
      using (FileStream stream = new FileStream(fileName, FileMode.Create))
      {
        stream.Write(bytes, 0, bytes.Length);
        stream.Close();
      }
    }
    #endregion

    #region MontantsModifies
    /// <summary>
    /// Returns whether the amount at the given period index differs from its initial value, and
    /// outputs that period's regularisation flag. Valid indexes are 0–11 for trimesters, 0–5 for
    /// semesters, 0–2 for years and 0–35 for the default monthly case. Outside these ranges, or
    /// with a null line, both results stay false.
    /// </summary>
    private bool _verifIfMontantModifieAndIfHasRegule(int indice, string periodicite, string typeColonne, LigneCotisationAgregee ligne, out bool? isBordereauRegul)
    {
      isBordereauRegul = false;
      bool isMontantUpdated = false;
      // A null periodicity, or any label other than the three listed, falls into the default
      // monthly case.
      switch (periodicite)
      {
        case _trimestrielle:
          // For multi-month periods, the line exposes one boolean property per index and per
          // amount type, hence an explicit case for each index.
          if (indice <= 11 && ligne != null)
          {
            isBordereauRegul = ligne.IsBordereauxRegulByTrimstre[indice];
            switch (indice)
            {
              case 0:
                // Any typeColonne other than Assiette, including an empty one, selects the
                // cotisation flag.
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteTrimestreModifiee0 : ligne.MontantCotisationTrimestreModifiee0;
                break;
              case 1:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteTrimestreModifiee1 : ligne.MontantCotisationTrimestreModifiee1;
                break;
              case 2:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteTrimestreModifiee2 : ligne.MontantCotisationTrimestreModifiee2;
                break;
              case 3:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteTrimestreModifiee3 : ligne.MontantCotisationTrimestreModifiee3;
                break;
              case 4:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteTrimestreModifiee4 : ligne.MontantCotisationTrimestreModifiee4;
                break;
              case 5:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteTrimestreModifiee5 : ligne.MontantCotisationTrimestreModifiee5;
                break;
              case 6:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteTrimestreModifiee6 : ligne.MontantCotisationTrimestreModifiee6;
                break;
              case 7:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteTrimestreModifiee7 : ligne.MontantCotisationTrimestreModifiee7;
                break;
              case 8:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteTrimestreModifiee8 : ligne.MontantCotisationTrimestreModifiee8;
                break;
              case 9:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteTrimestreModifiee9 : ligne.MontantCotisationTrimestreModifiee9;
                break;
              case 10:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteTrimestreModifiee10 : ligne.MontantCotisationTrimestreModifiee10;
                break;
              case 11:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteTrimestreModifiee11 : ligne.MontantCotisationTrimestreModifiee11;
                break;
            }
          }
          break;
        case _semestrielle:
          if (indice <= 5 && ligne != null)
          {
            isBordereauRegul = ligne.IsBordereauxRegulBySemestre[indice];

            switch (indice)
            {
              case 0:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteSemestreModifiee0 : ligne.MontantCotisationSemestreModifiee0;
                break;
              case 1:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteSemestreModifiee1 : ligne.MontantCotisationSemestreModifiee1;
                break;
              case 2:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteSemestreModifiee2 : ligne.MontantCotisationSemestreModifiee2;
                break;
              case 3:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteSemestreModifiee3 : ligne.MontantCotisationSemestreModifiee3;
                break;
              case 4:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteSemestreModifiee4 : ligne.MontantCotisationSemestreModifiee4;
                break;
              case 5:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteSemestreModifiee5 : ligne.MontantCotisationSemestreModifiee5;
                break;
            }
          }
          break;
        case _annuelle:
          if (indice <= 2 && ligne != null)
          {
            isBordereauRegul = ligne.IsBordereauxRegulByAnnee[indice];
            switch (indice)
            {
              case 0:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteAnneeModifiee0 : ligne.MontantCotisationAnneeModifiee0;
                break;
              case 1:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteAnneeModifiee1 : ligne.MontantCotisationAnneeModifiee1;
                break;
              case 2:
                isMontantUpdated = typeColonne.Equals(_assiette) ? ligne.MontantAssietteAnneeModifiee2 : ligne.MontantCotisationAnneeModifiee2;
                break;
            }
          }
          break;
        default:
          if (indice <= 35 && ligne != null)
          {
            isBordereauRegul = ligne.IsBordereauxRegulByMois[indice];
            // Monthly amounts are compared with the initial amount at the same index through the
            // nullable comparer, and any difference counts as modified.
            isMontantUpdated = typeColonne.Equals(_assiette) ? PaieOutils.CompareNullableProperty(ligne.GetMontantAssietteMois(indice), ligne.MontantsAssiettesInitiales[indice]) != 0 : PaieOutils.CompareNullableProperty(ligne.GetMontantCotisationMois(indice), ligne.MontantsCotisationsInitiales[indice]) != 0;
          }
          break;
      }
      return isMontantUpdated;
    }
    
    #endregion

    #region Designer

    /// <summary>
    /// Releases the designer components before the base form's own disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: a filter panel docked at the top with the establishment, regrouping and
    /// periodicity selectors and the count checkbox, and the grid filling the rest. The regrouping
    /// combo, periodicity combo and checkbox are wired to
    /// _createGrilleByPeriodiciteAndRegroupement; the establishment combo is wired to its
    /// CheckedValuesChanged and Leave handlers. The grid's AutoFit and BindingSource set here are
    /// replaced in _createGrilles and the constructor.
    /// </summary>
    private void InitializeComponent()
    {
      Janus.Windows.GridEX.GridEXLayout cbEtablissementsDeclaresLayout = new Janus.Windows.GridEX.GridEXLayout();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSNRapportDetailMontantDUCS));
      Janus.Windows.GridEX.GridEXLayout listeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this._lbInfosVersion = new PaieLabelNew();
      this.PnFiltres = new PaiePanelNew();
      this.paieCheckBoxNbSal = new PaieCheckBox();
      this._paieCBEnumPeriodicite = new PaieCBEnum();
      this.paieLabelPeriodicite = new PaieLabelNew();
      this.paieLabeLRegroupent = new PaieLabelNew();
      this._paieCBEnumRegroupement = new PaieCBEnum();
      this._cbEtablissementsDeclares = new PaieCheckedComboBox();
      this.paieLabelEtablissement = new PaieLabelNew();
      this._pnGrille = new PaiePanelNew();
      this.Liste = new PaieGrille();
      this.PnFicheContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
      this.PnContenu.SuspendLayout();
      this.PnActions.SuspendLayout();
      this.PnFiltres.SuspendLayout();
      this._pnGrille.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Liste)).BeginInit();
      this.SuspendLayout();
      // 
      // PnFicheContainer
      // 
      this.PnFicheContainer.Controls.Add(this._pnGrille);
      this.PnFicheContainer.Controls.Add(this.PnFiltres);
      this.PnFicheContainer.Size = new System.Drawing.Size(860, 179);
      // 
      // BtOK
      // 
      this.BtOK.Location = new System.Drawing.Point(462, 13);
      this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
      // 
      // PnContenu
      // 
      this.PnContenu.Size = new System.Drawing.Size(880, 179);
      this.PnContenu.TabIndex = 0;
      // 
      // PnActions
      // 
      this.PnActions.Size = new System.Drawing.Size(880, 50);
      this.PnActions.TabIndex = 1;
      this.PnActions.TabStop = true;
      // 
      // _lbInfosVersion
      // 
      this._lbInfosVersion.AutoEllipsis = true;
      this._lbInfosVersion.AutoSize = true;
      this._lbInfosVersion.CustomStyle = PaieLabelNew.PaieStyle.None;
      this._lbInfosVersion.Font = new System.Drawing.Font("Tahoma", 9F);
      this._lbInfosVersion.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this._lbInfosVersion.Location = new System.Drawing.Point(18, 4);
      this._lbInfosVersion.Name = "_lbInfosVersion";
      this._lbInfosVersion.Size = new System.Drawing.Size(95, 14);
      this._lbInfosVersion.TabIndex = 4;
      this._lbInfosVersion.Text = "Etablissements :";
      // 
      // PnFiltres
      // 
      this.PnFiltres.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
      this.PnFiltres.Controls.Add(this.paieCheckBoxNbSal);
      this.PnFiltres.Controls.Add(this._paieCBEnumPeriodicite);
      this.PnFiltres.Controls.Add(this.paieLabelPeriodicite);
      this.PnFiltres.Controls.Add(this.paieLabeLRegroupent);
      this.PnFiltres.Controls.Add(this._paieCBEnumRegroupement);
      this.PnFiltres.Controls.Add(this._cbEtablissementsDeclares);
      this.PnFiltres.Controls.Add(this.paieLabelEtablissement);
      this.PnFiltres.Dock = System.Windows.Forms.DockStyle.Top;
      this.PnFiltres.Location = new System.Drawing.Point(1, 1);
      this.PnFiltres.Name = "PnFiltres";
      this.PnFiltres.Size = new System.Drawing.Size(857, 37);
      this.PnFiltres.TabIndex = 0;
      // 
      // paieCheckBoxNbSal
      // 
      this.paieCheckBoxNbSal.AutoSize = true;
      this.paieCheckBoxNbSal.Font = new System.Drawing.Font("Tahoma", 9F);
      this.paieCheckBoxNbSal.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this.paieCheckBoxNbSal.Location = new System.Drawing.Point(670, 10);
      this.paieCheckBoxNbSal.Name = "paieCheckBoxNbSal";
      this.paieCheckBoxNbSal.Size = new System.Drawing.Size(186, 18);
      this.paieCheckBoxNbSal.TabIndex = 6;
      this.paieCheckBoxNbSal.Text = "Afficher le nombre de salariés";
      this.paieCheckBoxNbSal.UseVisualStyleBackColor = true;
      this.paieCheckBoxNbSal.CheckedChanged += new System.EventHandler(this._createGrilleByPeriodiciteAndRegroupement);
      // 
      // _paieCBEnumPeriodicite
      // 
      this._paieCBEnumPeriodicite.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
      this._paieCBEnumPeriodicite.EnumDatasource = null;
      this._paieCBEnumPeriodicite.FilterEnumDataSource = null;
      this._paieCBEnumPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F);
      this._paieCBEnumPeriodicite.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this._paieCBEnumPeriodicite.Location = new System.Drawing.Point(529, 7);
      this._paieCBEnumPeriodicite.Name = "_paieCBEnumPeriodicite";
      this._paieCBEnumPeriodicite.SelectInDataSource = true;
      this._paieCBEnumPeriodicite.Size = new System.Drawing.Size(124, 22);
      this._paieCBEnumPeriodicite.TabIndex = 5;
      this._paieCBEnumPeriodicite.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
      this._paieCBEnumPeriodicite.SelectedIndexChanged += new System.EventHandler(this._createGrilleByPeriodiciteAndRegroupement);
      // 
      // paieLabelPeriodicite
      // 
      this.paieLabelPeriodicite.AutoEllipsis = true;
      this.paieLabelPeriodicite.AutoSize = true;
      this.paieLabelPeriodicite.CustomStyle = PaieLabelNew.PaieStyle.None;
      this.paieLabelPeriodicite.Font = new System.Drawing.Font("Tahoma", 9F);
      this.paieLabelPeriodicite.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this.paieLabelPeriodicite.Location = new System.Drawing.Point(462, 11);
      this.paieLabelPeriodicite.Name = "paieLabelPeriodicite";
      this.paieLabelPeriodicite.Size = new System.Drawing.Size(67, 14);
      this.paieLabelPeriodicite.TabIndex = 4;
      this.paieLabelPeriodicite.Text = "Périodicité ";
      // 
      // paieLabeLRegroupent
      // 
      this.paieLabeLRegroupent.AutoEllipsis = true;
      this.paieLabeLRegroupent.AutoSize = true;
      this.paieLabeLRegroupent.CustomStyle = PaieLabelNew.PaieStyle.None;
      this.paieLabeLRegroupent.Font = new System.Drawing.Font("Tahoma", 9F);
      this.paieLabeLRegroupent.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this.paieLabeLRegroupent.Location = new System.Drawing.Point(229, 10);
      this.paieLabeLRegroupent.Name = "paieLabeLRegroupent";
      this.paieLabeLRegroupent.Size = new System.Drawing.Size(93, 14);
      this.paieLabeLRegroupent.TabIndex = 2;
      this.paieLabeLRegroupent.Text = "Regroupement ";
      // 
      // _paieCBEnumRegroupement
      // 
      this._paieCBEnumRegroupement.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
      this._paieCBEnumRegroupement.EnumDatasource = null;
      this._paieCBEnumRegroupement.FilterEnumDataSource = null;
      this._paieCBEnumRegroupement.Font = new System.Drawing.Font("Tahoma", 9F);
      this._paieCBEnumRegroupement.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this._paieCBEnumRegroupement.Location = new System.Drawing.Point(324, 7);
      this._paieCBEnumRegroupement.Name = "_paieCBEnumRegroupement";
      this._paieCBEnumRegroupement.SelectInDataSource = true;
      this._paieCBEnumRegroupement.Size = new System.Drawing.Size(124, 22);
      this._paieCBEnumRegroupement.TabIndex = 3;
      this._paieCBEnumRegroupement.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
      this._paieCBEnumRegroupement.SelectedIndexChanged += new System.EventHandler(this._createGrilleByPeriodiciteAndRegroupement);
      // 
      // _cbEtablissementsDeclares
      // 
      this._cbEtablissementsDeclares.ButtonCancelText = "Annuler";
      this._cbEtablissementsDeclares.Classe = PaieCBListe.ClasseType.Etablissement;
      this._cbEtablissementsDeclares.Confidentialite = null;
      this._cbEtablissementsDeclares.CustomStyle = PaieCheckedComboBox.PaieStyle.None;
      this._cbEtablissementsDeclares.DataSourceExterne = null;
      cbEtablissementsDeclaresLayout.LayoutString = resources.GetString("_cbEtablissementsDeclares_DesignTimeLayout.LayoutString");
      this._cbEtablissementsDeclares.DesignTimeLayout = cbEtablissementsDeclaresLayout;
      this._cbEtablissementsDeclares.EnumDatasource = null;
      this._cbEtablissementsDeclares.Font = new System.Drawing.Font("Tahoma", 9F);
      this._cbEtablissementsDeclares.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this._cbEtablissementsDeclares.Location = new System.Drawing.Point(93, 8);
      this._cbEtablissementsDeclares.Name = "_cbEtablissementsDeclares";
      this._cbEtablissementsDeclares.ParentForm = this;
      this._cbEtablissementsDeclares.SaveSettings = false;
      this._cbEtablissementsDeclares.Size = new System.Drawing.Size(127, 22);
      this._cbEtablissementsDeclares.TabIndex = 1;
      this._cbEtablissementsDeclares.ValueAsEnums = null;
      this._cbEtablissementsDeclares.ValuesDataMember = null;
      this._cbEtablissementsDeclares.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
      this._cbEtablissementsDeclares.CheckedValuesChanged += new System.EventHandler(this._cbEtablissementsDeclares_CheckedValuesChanged);
      this._cbEtablissementsDeclares.Leave += new System.EventHandler(this._cbEtablissementsDeclares_Leave);
      // 
      // paieLabelEtablissement
      // 
      this.paieLabelEtablissement.AutoEllipsis = true;
      this.paieLabelEtablissement.AutoSize = true;
      this.paieLabelEtablissement.CustomStyle = PaieLabelNew.PaieStyle.None;
      this.paieLabelEtablissement.Font = new System.Drawing.Font("Tahoma", 9F);
      this.paieLabelEtablissement.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this.paieLabelEtablissement.Location = new System.Drawing.Point(1, 10);
      this.paieLabelEtablissement.Name = "paieLabelEtablissement";
      this.paieLabelEtablissement.Size = new System.Drawing.Size(91, 14);
      this.paieLabelEtablissement.TabIndex = 0;
      this.paieLabelEtablissement.Text = "Etablissements ";
      // 
      // _pnGrille
      // 
      this._pnGrille.Controls.Add(this.Liste);
      this._pnGrille.Dock = System.Windows.Forms.DockStyle.Fill;
      this._pnGrille.Location = new System.Drawing.Point(1, 38);
      this._pnGrille.Name = "_pnGrille";
      this._pnGrille.Size = new System.Drawing.Size(857, 139);
      this._pnGrille.TabIndex = 4;
      // 
      // Liste
      // 
      this.Liste.AutoFit = true;
      this.Liste.BuiltInTextsData = resources.GetString("Liste.BuiltInTextsData");
      this.Liste.CellToolTip = Janus.Windows.GridEX.CellToolTip.TruncatedText;
      this.Liste.ColumnAutoResize = true;
      this.Liste.DataSource = this.BindingSource;
      listeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
      this.Liste.DesignTimeLayout = listeLayout;
      this.Liste.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Liste.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Liste.GroupByBackColor = System.Drawing.Color.FromArgb(244, 244, 244);
      this.Liste.GroupByForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
      this.Liste.Location = new System.Drawing.Point(0, 0);
      this.Liste.Name = "Liste";
      this.Liste.Size = new System.Drawing.Size(857, 139);
      this.Liste.TabIndex = 0;
      this.Liste.TabStop = false;
      // 
      // DSNRapportDetailMontantDUCS
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(880, 289);
      this.Name = "DSNRapportDetailMontantDUCS";
      this.PnFicheContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
      this.PnContenu.ResumeLayout(false);
      this.PnActions.ResumeLayout(false);
      this.PnFiltres.ResumeLayout(false);
      this.PnFiltres.PerformLayout();
      this._pnGrille.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Liste)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

  }
}
#pragma warning restore 1591
