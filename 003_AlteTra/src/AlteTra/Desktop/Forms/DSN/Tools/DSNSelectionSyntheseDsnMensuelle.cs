/*
 * Lets the user choose which sections of a monthly DSN synthesis to print, a "De"/"à" range of
 * employees and which calculation elements to include, then exposes those choices, the
 * establishment codes and the period as public properties. The constructor first works out the DSN
 * version: from the stored DSN when a `DSNPaieManager` is given, otherwise from each listed DSN,
 * in which case it also loads a `DSNCahierTechnique`. Only after that does it build the controls
 * and fill them. `_parametres` decides where employees, dates and establishment codes come from.
 * On Load the element grid is filled, and every check or uncheck rebuilds the read-only memo from
 * the checked rows.
 */
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;


using Janus.Windows.GridEX;


namespace AlteTra.Desktop.Forms.DSN.Tools {
  //===================================================================
  internal partial class DSNSelectionSyntheseDsnMensuelle : EditionDADSUSelection {
    /// <summary>
    /// When non-null, the version is read from its stored DSN and no cahier technique is built.
    /// When `_parametres` is null, the employee list and the period are also read from its `Dsn`.
    /// </summary>
    private readonly DSNPaieManager _dsnPaieManager;
    private ParametresDetailMontantsDUCS _parametres;
    readonly List<FDSNSalarie> _listeSalaries = new List<FDSNSalarie>();
    private const int _nbColonnePAMax = 10;
    private readonly IPaieMainManager _mainManager;
    private readonly DSNCahierTechnique _dsnCahierTechnique;
    private readonly VersionDSN _versionDsn;
    public bool Salaries { get { return _ckSalaries.Checked; } }
    public bool ArretDeTravail { get { return _ckArretdeTravail.Checked; } }
    public bool FinDeContrat { get { return _ckFinDeContrat.Checked; } }
    public bool Autres { get { return _ckAutresSuspensions.Checked; } }
    public bool VersementsDeCotisations { get { return _ckVersementsDeCotisations.Checked; } }
    public bool ImprimerNumRubrique { get { return _ckImprimerNumRubrique.Checked; } }
    /// <summary>
    /// The constructor replaces this list with the `listeDSNs` argument, so it can end up null.
    /// `_getInfosDsn` handles that by falling back to `_parametres`.
    /// </summary>
    public List<Guid> ListeDsn { get; } = new List<Guid>();
    public List<string> ListeCodeEtablissement { get; } = new List<string>();
    /// <summary>
    /// Holds the code of the last establishment added to `ListeCodeEtablissement`.
    /// </summary>
    public string CodeEtablissement { get; private set; }
    public DateTime DateDebut { get; private set; }
    public DateTime DateFin { get; private set; }

    //-----------------------------------------------------------------
    private DSNSelectionSyntheseDsnMensuelle() : 
      this(null, null, null, null, null) { }
    //-----------------------------------------------------------------
    public DSNSelectionSyntheseDsnMensuelle(PaieForm owner, IPaieMainManager mainManager, DSNPaieManager DSNPaieManager, List<Guid> listeDSNs, ParametresDetailMontantsDUCS parametres) :
      base(owner, EditionDADSUHelper.TypeExport.Aucun) {
      _mainManager = mainManager;
      _dsnPaieManager = DSNPaieManager;

      if (_dsnPaieManager != null) {
        // Cas d'une DSN issue de l'import DSN :
        _versionDsn = _dsnPaieManager.Dsn.DSNStockee.Version;
        _dsnCahierTechnique = null;
      }
      else {
        // Cas d'une DSN générée dans l'application :
        NatureDSN? natureDSN = null;

        foreach (Guid DSNAncetreId in listeDSNs) {
          IDSNAncetre dsnAncetre = _mainManager.DeclarationDSNManager.GetDSNAncetreByPK(DSNAncetreId);
          _versionDsn = dsnAncetre.Version;

          if (natureDSN == null)
            natureDSN = dsnAncetre.Nature;

          if (natureDSN != dsnAncetre.Nature)
            natureDSN = NatureDSN.Normale;
        }

        // The cahier version is derived from the DSN version, and its XMLs are then read for the
        // combined nature.
        _dsnCahierTechnique = new DSNCahierTechnique(DSNPaieHelper.GetVersionCahierFromVersionDSN(_versionDsn));
        _dsnCahierTechnique.LectureXMLs(null, DSNPaieHelper.NatureDSNToNatureDSN_Cahier(natureDSN ?? NatureDSN.Normale));
      }

      // Must run before the `_init` calls below, because they set properties on controls created
      // here.
      InitializeComponent();
      _parametres = parametres;
      _dsnPaieManager = DSNPaieManager;
      Titre = "Synthèse DSN Mensuelle";

      ListeDsn = listeDSNs;

      _initCBEnumPresentation();
      _initChoix();
      _initialiseDates();
      // Both combos are filled by the same method. In DSN mode they share the one `_listeSalaries`
      // instance.
      _initCBListeSalaries(_cbSalariesDe);
      _initCBListeSalaries(_cbSalariesA);
      _getInfosDsn(owner, ListeDsn);
    }
    //-----------------------------------------------------------------
    private void _initialiseSalaries() {
      // Clearing first stops the second call, made for the other combo, from adding every employee
      // twice.
      _listeSalaries.Clear();
      _listeSalaries.AddRange(_dsnPaieManager.Dsn.GetAllSalaries());
    }
    //-----------------------------------------------------------------
    private void _initCBListeSalaries(PaieCBListe cb) {

      // With parameters, the combo lists every employee from the main manager. Otherwise it lists
      // only the employees of the DSN.
      if (_parametres != null) {
        cb.DataSource = CurrentPaieMainManager.SalariesManager.GetAllSalaries(); // DAS2 (Synthèse) pas OK avec _initialiseSalaries();
      }
      else {
        _initialiseSalaries();  // DSN (Synthèse)
        cb.DataSource = _listeSalaries;
      }
      // Selection returns the employee `Code`. The drop-down shows Code, Nom and Prénom columns.
      cb.ValueMember = "Code";
      cb.DropDownList.Columns.Add("Code");
      cb.DropDownList.Columns["Code"].Width = 50;
      cb.DropDownList.Columns.Add("Nom");
      cb.DropDownList.Columns["Nom"].Width = 200;
      cb.DropDownList.Columns.Add("Prenom");
      cb.DropDownList.Columns["Prenom"].Caption = "Prénom";
      cb.DropDownList.Columns["Prenom"].Width = 200;
    }
    //-----------------------------------------------------------------
    private void _initCBEnumPresentation() {
      // Only one presentation exists, so it is preselected and the combo is disabled.
      _cbEnumPresentation.Items.Add("Etablissement");
      _cbEnumPresentation.Enabled = false;
      _cbEnumPresentation.SelectedIndex = 0;
    }
    //-----------------------------------------------------------------
    private bool _noChecked() {
      // True only when all six checkboxes are unchecked, including the rubric-number option.
      return !Salaries && !ArretDeTravail && !FinDeContrat && !Autres && !VersementsDeCotisations && !ImprimerNumRubrique;
    }
    //-----------------------------------------------------------------
    private void _initChoix() {
      _ckSalaries.Checked = true;
      _ckArretdeTravail.Checked = true;
      _ckFinDeContrat.Checked = true;
      _ckAutresSuspensions.Checked = true;
      _ckVersementsDeCotisations.Checked = true;
      _ckImprimerNumRubrique.Checked = true;
    }
    //-----------------------------------------------------------------
    private void BtOK_Click(object sender, EventArgs e) {
      if (_noChecked()) {
        PaieMessageBoxHelper.PaieMessageBox(this, "Veuillez sélectionner au moins une valeur à imprimer.");
        // Setting `None` keeps the modal dialog open after the message, so the user can tick an
        // option.
        this.DialogResult = DialogResult.None;
        return;
      }
    }
    //-----------------------------------------------------------------
    private void _getInfosDsn(PaieForm owner, List<Guid> listeDSNs) {
      // A non-null `ListeDsn` takes priority over `_parametres`. Guids that resolve to no monthly
      // DSN are skipped. One code is added per DSN, so two DSNs of the same establishment add the
      // same code twice.
      if (ListeDsn != null) {
        foreach (Guid dsnGuid in ListeDsn) {
          IDSNMensuelle dsn = CurrentPaieMainManager.DeclarationDSNManager.GetDSNMensuelleByPK(dsnGuid);
          AlteTra.Model.Dossier.IEtablissement etablissement = null;

          if (dsn != null) {
            etablissement = CurrentPaieMainManager.DossierManager.GetEtablissementByPK(dsn.IdEtablissement);
            CodeEtablissement = etablissement.Code;
            ListeCodeEtablissement.Add(CodeEtablissement);
          }
        }
      }
      else if (_parametres != null) {
        // Used only when `ListeDsn` is null. One code is added per establishment id in the
        // parameters.
        foreach (Guid idEtablissement in _parametres.IdEtablissements) {
          AlteTra.Model.Dossier.IEtablissement etablissement = CurrentPaieMainManager.DossierManager.GetEtablissementByPK(idEtablissement);
          CodeEtablissement = etablissement.Code;
          ListeCodeEtablissement.Add(CodeEtablissement);
        }
      }
    }
    //-----------------------------------------------------------------
    private void _initialiseDates() {
      if (_parametres != null) {
        // A start date equal to `MaxValue`, or an end date equal to `MinValue`, counts as not set,
        // and the current time is used instead.
        DateDebut = _parametres.DateDebut != new Valdera.Kernel.DateTime.UbiDate(DateTime.MaxValue) ? _parametres.DateDebut.ToDateTime() : DateTime.Now;
        DateFin = _parametres.DateFin != new Valdera.Kernel.DateTime.UbiDate(DateTime.MinValue) ? _parametres.DateFin.ToDateTime() : DateTime.Now;
        return;
      }
      // Without parameters, the period is taken from the DSN managed by `_dsnPaieManager`.
      DateDebut = _dsnPaieManager.Dsn.DebutPeriode;
      DateFin = _dsnPaieManager.Dsn.FinPeriode;
    }
    //-----------------------------------------------------------------
    private readonly string _defaultTextGrilleRubriqueCalcul = "Rubriques sélectionnées : ";
    /// <summary>
    /// The text is rebuilt from every row on each call. The header is written whenever the grid has
    /// rows and `avecEntete` is set, even if no row is checked. Each checked row's
    /// `ElementCalculDSN` adds one line. Example: 3 rows with 2 checked give the header plus 2
    /// lines. `clearTextBox` chooses between replacing the text and appending to it.
    /// </summary>
    private void UpdateListRubriquesSelectionnees(PaieTextBox _tbListeRubriquesSelectionnees, GridEXRow[] gridEXRow, int nbColonneMax, bool clearTextBox, bool avecEntete) {
      int compteurListeRubriques = 0;
      StringBuilder sbListeRubriquesMemo = new StringBuilder();
      if (avecEntete && gridEXRow.Length > 0) {
        sbListeRubriquesMemo.AppendLine(_defaultTextGrilleRubriqueCalcul);
      }
      foreach (GridEXRow row in gridEXRow) {
        if (row.CheckState == Janus.Windows.GridEX.RowCheckState.Checked) {
          compteurListeRubriques++;
          var elementDSN = row.DataRow as ElementCalculDSN;
          sbListeRubriquesMemo.AppendLine(FormatLigneMemoRubriquesSelectionnees(elementDSN.Code, elementDSN.Libelle));
        }
      }
      if (clearTextBox) {
        _tbListeRubriquesSelectionnees.Text = sbListeRubriquesMemo.ToString();
      }
      else {
        _tbListeRubriquesSelectionnees.Text += sbListeRubriquesMemo.ToString();
      }
    }
    //-----------------------------------------------------------------
    private string FormatLigneMemoRubriquesSelectionnees(string numero, string nom) {
      // Example: numero "A1" and nom "Base" produce a tab followed by "A1 - Base".
      return string.Format("\t{0} - {1}", numero, nom);
    }
    //-----------------------------------------------------------------
    private void _grilleRubriqueCalculCheckDefaultRow() {
      // Called on Load to show the elements that are checked when the grid first appears.
      UpdateListRubriquesSelectionnees(_tbListeRubriquesSelectionnees, _grilleRubriqueCalcul.GetRows(), _nbColonnePAMax, true, true);
    }
    //-----------------------------------------------------------------
    private void DSNSelectionSyntheseDsnMensuelle_Load(object sender, EventArgs e) {
      // One of `_dsnPaieManager` and `_dsnCahierTechnique` is null, depending on which constructor
      // branch ran, and both are passed to the helper.
      _grilleRubriqueCalcul.DataSource = DSNPaieHelper.GetAllCalculDNSs(_dsnPaieManager, _dsnCahierTechnique, _mainManager);
      _grilleRubriqueCalcul.Load();
      // Comportement par défaut : les rubriques sont toutes sélectionnées
      _grilleRubriqueCalculCheckDefaultRow();
    }
    //-----------------------------------------------------------------
    private void _grilleRubriqueCalcul_RowCheckStateChanged(object sender, Janus.Windows.GridEX.RowCheckStateChangeEventArgs e) {
      // Only the `Check` and `Uncheck` change types rebuild the memo. Other check-state changes
      // leave it as it is.
      if (e.ChangeType == Janus.Windows.GridEX.CheckStateChangeType.Check || e.ChangeType == Janus.Windows.GridEX.CheckStateChangeType.Uncheck) {
        UpdateListRubriquesSelectionnees(_tbListeRubriquesSelectionnees, _grilleRubriqueCalcul.GetRows(), _nbColonnePAMax, true, true);
      }
    }
    //-----------------------------------------------------------------
  }
}
