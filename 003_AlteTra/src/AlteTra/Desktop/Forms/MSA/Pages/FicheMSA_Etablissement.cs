/*
 * Edits one establishment of an MSA declaration. Its scalar fields are bound to text boxes and
 * date pickers, and its assiette calculation elements are listed in an editable grid. Data arrives
 * through the constructor or the Etablissement setter and is bound in OnLoad or in the setter.
 * _initControls then configures the controls, and _designGrille builds the grid columns and their
 * custom editors. Every change to the assiette collection goes through _ouvreTransaction, which
 * puts the BindingSource into edit mode or refuses when it is read-only. The
 * _initControlProcessing flag keeps the CICE checkbox from adding or removing rows while
 * _initControls sets it.
 */
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.MSA.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Declarations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Desktop.Forms.MSA.Pages
{
  internal partial class FicheMSA_Etablissement : MSAFicheControl
  {
    #region Membres

    /// <summary>
    /// Backing field for Etablissement; the constructor may set it before any control is bound.
    /// </summary>
    private DeclarationDtsMsaEtablissement _etablissement;
    /// <summary>
    /// Last unit value seen or pushed; _tbUniteGestionMSA_LostFocus compares against it so the
    /// helper runs only when the value really changes.
    /// </summary>
    private string _valeurUniteDeGestionMSA;
    /// <summary>
    /// Same role as the field above, for the professional activity code.
    /// </summary>
    private string _valeurCodeActiviteProfessionnelle;
    #endregion

    #region Propriétés

    /// <summary>
    /// The setter rebinds everything for the new establishment. The value must not be null, since
    /// its CalculsAssiette is read immediately.
    /// </summary>
    public DeclarationDtsMsaEtablissement Etablissement
    {
      get { return _etablissement; }
      set
      {
        LigneEnCours = value;
        _etablissement = value;
        BindingSource.DataSource = _etablissement;
        // The grid source is reset to null before it is reassigned, so the grid reloads even when
        // it receives a new collection instance.
        _pgAssiettes.DataSource = null;
        _pgAssiettes.DataSource = _etablissement.CalculsAssiette;
        _initControls();
      }
    }
    #endregion

    #region Constructeur

    /// <summary>
    /// Only stores the establishment; binding the data and initialising the controls are deferred
    /// to OnLoad.
    /// </summary>
    public FicheMSA_Etablissement(DeclarationDtsMsaEtablissement donneeEtablissement)
      : base(donneeEtablissement)
    {
      InitializeComponent();
      _etablissement = donneeEtablissement;
      BindingSource.DataSourceType = typeof(DeclarationDtsMsaEtablissement);
    }
    #endregion

    #region Evènements

    /// <summary>
    /// The data is bound and the controls are initialised before _designGrille runs, so the grid
    /// already has its actions and callbacks when its columns are built and its data source is
    /// assigned.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      if (_etablissement != null)
      {
        BindingSource.DataSource = _etablissement;
        _initControls();
      }

      _designGrille();

      base.OnLoad(e);
    }

    #region Dates

    /// <summary>
    /// Copies the picker value into the model only when the matching model date is already set; a
    /// null model date stays null.
    /// </summary>
    private void _dates_FinaliseSaisie(object sender)
    {
      if ((sender as PaieCBDate) == _dtDebutPeriode)
      {
        if (Etablissement.DateDebutPeriode != null)
          Etablissement.DateDebutPeriode = (sender as PaieCBDate).Value;
      }
      else
      {
        if (Etablissement.DateFinPeriode != null)
          Etablissement.DateFinPeriode = (sender as PaieCBDate).Value;
      }
    }

    /// <summary>
    /// A null model date leaves the picker's current value unchanged rather than clearing it.
    /// </summary>
    private void _fillDate()
    {
      if (Etablissement.DateDebutPeriode != null)
        _dtDebutPeriode.Value = Etablissement.DateDebutPeriode.Value;

      if (Etablissement.DateFinPeriode != null)
        _dtFinPeriode.Value = Etablissement.DateFinPeriode.Value;
    }
    #endregion

    #region Méthodes privées

    /// <summary>
    /// Edit permission callback for the grid: setting e.Cancel to true forbids the edit. Type and
    /// Valeur cells follow LectureSeule, and every other column is always blocked.
    /// </summary>
    private void _isLigneReadOnly(PaieGrille sender, EditingCellEventArgs e)
    {
      if (e.Column.DataMember == "ValeurElementUI" || e.Column.DataMember == "TypeElementUI")
        e.Cancel = LectureSeule;
      else
        e.Cancel = true; // Plus de colonnes en lecture/écriture.
    }

    /// <summary>
    /// Shows or hides the LUCEA-dependent controls as a group; the identifier and activity code
    /// fields are left visible.
    /// </summary>
    private void _setControlsVisiblePourLUCEA(bool visible)
    {
      _pcAssiettesEtablissement.Visible = visible;
      _tbUniteGestionMSA.Visible = visible;
      _lbUniteGestionMSA.Visible = visible;
      _tbTotalSalaires.Visible = visible;
      _lbTotalSalaires.Visible = visible;
      _dtDebutPeriode.Visible = visible;
      _lbDebutPeriode.Visible = visible;
      _dtFinPeriode.Visible = visible;
      _lbFinPeriode.Visible = visible;
      _tbEffectifCICE.Visible = visible;
      _lbEffectifCICE.Visible = visible;
      _ckAssietteCICE.Visible = visible;
    }

    /// <summary>
    /// Does nothing when no establishment is set. The flag raised here suppresses the checkbox
    /// handler until the end of the method.
    /// </summary>
    private void _initControls()
    {
      if (Etablissement != null)
      {
        _initControlProcessing = true;
        _fillDate();
        _dtDebutPeriode.Enabled = false;
        _dtFinPeriode.Enabled = false;
        _tbTotalSalaires.TextAlignment = TextAlignment.Far;
        _tbCodeActiviteProfessionnelle.LostFocus += _tbCodeActiviteProfessionnelle_LostFocus;
        _tbUniteGestionMSA.LostFocus += _tbUniteGestionMSA_LostFocus;

        // The grid gets add and delete actions, editing rules and cell formatting only when the
        // declaration is not in LUCEA mode or this establishment is the LUCEA emitter; otherwise
        // the related controls are hidden.
        if (!Etablissement.Declaration.ModeLUCEA || Etablissement.EstEmetteurLUCEA)
        {
          _pgAssiettes.Actions = PaieGrille.PaieAction.Ajouter | PaieGrille.PaieAction.Supprimer;
          _pgAssiettes.CustomStyle = PaieGrille.PaieStyle.Saisie;
          _pgAssiettes.AllowEditCell = _isLigneReadOnly;
          _pgAssiettes.OnFormatCell += _formatCell;
          _pgAssiettes.AjouterLigne = _ajouterCalculAssiette;
          _pgAssiettes.SupprimerLignes = _supprimerCalculAssiette;
          _setControlsVisiblePourLUCEA(true);
        }
        else
          _setControlsVisiblePourLUCEA(false);

        // Snapshots the current values so that the LostFocus handlers can detect a later change.
        _valeurUniteDeGestionMSA = Etablissement.UniteGestionMSA;
        _valeurCodeActiviteProfessionnelle = Etablissement.CodeActiviteProfessionnelle;
        ClearListEdit();
        AddMSAEdit(10, TypeCtrlEditMSA.MontantArrondiEuro, Etablissement.ChampsMontantTotalSalaires, _tbTotalSalaires, _lbTotalSalaires.Text);
        AddMSAEdit(2, Etablissement.ChampsUniteGestionMSA, _tbUniteGestionMSA, _lbUniteGestionMSA.Text);
        AddMSAEdit(4, Etablissement.ChampsCodeActiviteProfessionnelle, _tbCodeActiviteProfessionnelle, _lbCodeActiviteProfessionnelle.Text);
        AddMSAEdit(10, TypeCtrlEditMSA.Entier, Etablissement.ChampsEffectifCICE, _tbEffectifCICE, _lbEffectifCICE.Text);
        // Because _initControlProcessing is still true, setting Checked here only reflects the
        // existing rows and does not add or remove a CICE line.
        _ckAssietteCICE.Checked = _ligneAssietteCICEExiste();
        _ckAssietteCICE.Enabled = !LectureSeule;
        _tbIdentifiantEtablissement.Enabled = false;
        _tbIdentifiantEtablissement.Text = Etablissement.IdMSAEtablissement;
        _initControlProcessing = false;
      }
    }

    #region Edit
    /// <summary>
    /// Keystroke filter for the assiette value editor. Control keys always pass, a minus sign is
    /// accepted only at caret position 0, and once the text has 10 characters a key is rejected
    /// unless some text is selected to be replaced (e.g. at "1234567890", typing 5 with nothing
    /// selected is refused).
    /// </summary>
    private void EditControl_KeyPress(object sender, KeyPressEventArgs e)
    {
      PaieTextBox tb = sender as PaieTextBox;

      if (!char.IsControl(e.KeyChar))
      {
        if ( (!char.IsDigit(e.KeyChar) && (e.KeyChar != '-' || (tb.SelectionStart != 0)) || tb.Text.Contains("-"))
           || (tb.Text.Length >= 10 && tb.SelectionLength == 0))
          e.Handled = true;
      }
    }

    /// <summary>
    /// Builds the in-cell editor for the Valeur column. It is pre-filled with the element value
    /// formatted by DecimalToStringDTSMSA, and the text is fully selected so that typing replaces
    /// it.
    /// </summary>
    private Control _getAssietteEdit(string keyColumn, object dataRow)
    {
      PaieTextBox tb = new PaieTextBox();
      DeclarationDtsMsaElementCalcul assiette = dataRow as DeclarationDtsMsaElementCalcul;
      tb.RegularExpression = "[0-9]{0,10}";
      tb.TextAlignment = TextAlignment.Far;
      tb.Font = _pgAssiettes.Font;
      tb.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
      tb.Dock = DockStyle.Fill;

      if (assiette != null)
        tb.Text = MSAPaieHelper.DecimalToStringDTSMSA(assiette.ValeurElement);

      tb.SelectAll();
      tb.KeyPress += EditControl_KeyPress;
      return tb;
    }
    #endregion

    /// <summary>
    /// Returns a new list containing the current assiette elements, so that List.Find can be used
    /// on them.
    /// </summary>
    private List<DeclarationDtsMsaElementCalcul> GetElementsDejaParametres()
    {
      List<DeclarationDtsMsaElementCalcul> elements = new List<DeclarationDtsMsaElementCalcul>();

      foreach (DeclarationDtsMsaElementCalcul assiette in Etablissement.CalculsAssiette)
        elements.Add(assiette);

      return elements;
    }

    /// <summary>
    /// True when another element already uses the same calculation type under a different code;
    /// re-selecting the very same code does not count as a duplicate.
    /// </summary>
    private bool TypeElementDejaParametre(string code)
    {
      return GetElementsDejaParametres().Find(item => MSAPaieHelper.GetTypeElementCalcul(item.CodeCalculMSA) == MSAPaieHelper.GetTypeElementCalcul(code) && item.CodeCalculMSA != code) != null;
    }

    /// <summary>
    /// Asks MSAPaieHelper for the assiette calculations to offer, given all known calculations and
    /// the elements already configured.
    /// </summary>
    private List<ICalculMSA> _getListeCalculsAssiette()
    {
      return MSAPaieHelper.GetCalculMSAAssiette(CurrentPaieMainManager.DeclarationMSAManager.GetAllCalculMSAs(), GetElementsDejaParametres());
    }

    /// <summary>
    /// Builds the Type combo for a row and returns null when the row is not an element.
    /// SetColumnAssociee links the chosen item's Libelle to the LibelleCalcul column of the grid.
    /// </summary>
    private PaieCBListe _getTypeElementComboListeAssiettes(string keyColumn, object dataRow)
    {
      PaieCBListe cb = null;
      DeclarationDtsMsaElementCalcul assiette = dataRow as DeclarationDtsMsaElementCalcul;

      if (assiette != null)
      {
        List<ICalculMSA> calculsAssiette = _getListeCalculsAssiette();
        cb = new PaieCBListe();
        cb.Value = assiette.CodeCalculMSA;
        cb.ComboStyle = ComboStyle.DropDownList;
        cb.SetClasseTypeFromPaieObject(typeof(ICalculMSA));
        cb.DataSourceExterne = calculsAssiette;
        cb.ForeColor = _pgAssiettes.RowFormatStyle.ForeColor;
        cb.Dock = DockStyle.Fill;
        cb.ValueChanged += new EventHandler(_comboCodeTypeElement_ValueChanged);
        cb.CustomStyle = PaieCBListe.PaieStyle.Cell;
        cb.Load();
        cb.SetColumnAssociee(_pgAssiettes, "LibelleCalcul", "Libelle");
      }
      return cb;
    }

    /// <summary>
    /// Clearing the selection also clears the label. A type already configured under another code
    /// triggers an error message, and both the combo and the label are then reset.
    /// </summary>
    private void _comboCodeTypeElement_ValueChanged(object sender, EventArgs e)
    {
      var paieComboListe = sender as PaieCBListe;
      if (paieComboListe != null)
      {
        if (paieComboListe.SelectedItem == null)
        {
          _pgAssiettes.SetValue("LibelleCalcul", string.Empty);
        }
        else
        {
          var calcul = (ICalculMSA)paieComboListe.SelectedItem;

          if (calcul != null && TypeElementDejaParametre(calcul.Code))
          {
            PaieMessageBoxHelper.PaieMessageBoxErreur(ParentForm as PaieForm, String.Format("Ce type de calcul ({0}) est déjà paramétré.", MSAPaieHelper.GetTypeElementCalcul(calcul.Code)));
            paieComboListe.Value = null;
            _pgAssiettes.SetValue("LibelleCalcul", string.Empty);
          }
        }
      }
    }

    /// <summary>
    /// Replaces the root table, so the columns are rebuilt from scratch; Valeur and Type get their
    /// custom editors here.
    /// </summary>
    private void _designGrille()
    {
      _pgAssiettes.RootTable = new GridEXTable();
      _pgAssiettes.EditColumnAdd("TypeElementUI", "Type", 44, typeof(ICalculMSA), "LibelleCalcul", "LibelleCalcul");
      _pgAssiettes.EditColumnAdd("LibelleCalcul", "Libellé", 100, typeof(string));
      var gridEXColumn = _pgAssiettes.EditColumnAdd("ValeurElementUI", "Valeur", 100, typeof(Decimal));
      _pgAssiettes.AddGetControlForCustomEditList(gridEXColumn.Key, _getAssietteEdit);
      _pgAssiettes.AddGetControlForCustomEditList("TypeElementUI", _getTypeElementComboListeAssiettes);
      _pgAssiettes.Enter += new EventHandler(_pgAssiettes_Enter);
      _pgAssiettes.RecordUpdated += new EventHandler(_pgAssiettes_RecordUpdated);
      if (_etablissement != null)
        _pgAssiettes.DataSource = _etablissement.CalculsAssiette;
    }

    /// <summary>
    /// Entering the grid clears CurrentZone.
    /// </summary>
    private void _pgAssiettes_Enter(object sender, EventArgs e)
    {
      CurrentZone = null;
    }
    /// <summary>
    /// Colours a Valeur cell when the value differs from its initial value. Both values are
    /// compared after formatting, so two values that format identically are not flagged; the index
    /// check keeps out rows beyond the collection.
    /// </summary>
    private void _formatCell(GridEXCell cell, object value)
    {
      if (cell.Column.DataMember == "ValeurElementUI" && cell.Row.RowIndex >= 0 && cell.Row.RowIndex < _etablissement.CalculsAssiette.Count)
      {
        var assiette = _etablissement.CalculsAssiette[cell.Row.RowIndex];
        if (assiette != null && MSAPaieHelper.DecimalToStringDTSMSA(assiette.ValeurElementInitiale) != MSAPaieHelper.DecimalToStringDTSMSA(assiette.ValeurElement))
        {
          if (cell.FormatStyle == null)
          {
            cell.FormatStyle = new GridEXFormatStyle();
          }

          cell.FormatStyle.ForeColor = CstColors.TextBox_ModifiedForeColor;
        }
      }
    }

    /// <summary>
    /// After each record update the parent form's Updates flag mirrors whether any assiette has
    /// changed.
    /// </summary>
    private void _pgAssiettes_RecordUpdated(object sender, EventArgs e)
    {
      if (_etablissement != null)
        PaieParentForm.Updates = _etablissement.AssiettesModifiees();
    }

    /// <summary>
    /// Refreshes the grid only for an establishment-level reinitialisation with data loaded, or for
    /// a declaration-level one.
    /// </summary>
    public override void OnReinitialiser(bool zone, bool salarie, bool etablissement, bool declaration)
    {
      if ((etablissement && _etablissement != null) || declaration)
        _pgAssiettes.Refresh();
    }

    /// <summary>
    /// The new element is inserted at index 0, so it appears first.
    /// </summary>
    private void _ajouterCalculAssiette()
    {
      if (_ouvreTransaction())
      {
        var newElementCalcul = new DeclarationDtsMsaElementCalcul();
        Etablissement.CalculsAssiette.Insert(0, newElementCalcul);
      }
    }

    private void _supprimerCalculAssiette(List<GridEXRow> rows)
    {
      if (_ouvreTransaction())
        foreach (GridEXRow gridEXRow in rows)
          Etablissement.CalculsAssiette.Remove(gridEXRow.DataRow as DeclarationDtsMsaElementCalcul);
    }

    /// <summary>
    /// Returns false in read-only mode. Edit is started only from NotEditing, so a form already in
    /// edit mode returns true without starting a new edit.
    /// </summary>
    private bool _ouvreTransaction()
    {
      bool ouverture = true;

      if (BindingSource.EditMode == UbiDataBindingManager.EditMode.ReadOnly)
        ouverture = false;
      else if (BindingSource.EditMode == UbiDataBindingManager.EditMode.NotEditing)
        BindingSource.Edit();

      return ouverture;
    }
    #endregion
    #endregion

    #region Menu contextuel pour les fiches
    /// <summary>
    /// Both the menu label and the title are built from the establishment's company name.
    /// </summary>
    public override string Libelle
    {
      get { return (string.Format("{0}", Etablissement.RaisonSocialeEtablissement)); }
    }

    public override string Titre
    {
      get { return string.Format("Etablissement - {0}", Etablissement.RaisonSocialeEtablissement); }
    }
    #endregion
    #region traitements Code activite Professionnelle / Unité de gestion MSA
    /// <summary>
    /// Empty values and unchanged values are ignored. The cache is updated before the helper runs,
    /// and errors go to a new container that is not read here.
    /// </summary>
    private void _tbCodeActiviteProfessionnelle_LostFocus(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(Etablissement.CodeActiviteProfessionnelle) && Etablissement.CodeActiviteProfessionnelle != _valeurCodeActiviteProfessionnelle)
      {
        _valeurCodeActiviteProfessionnelle = Etablissement.CodeActiviteProfessionnelle;
        MSAPaieHelper.SetCodeActiviteProfessionnelleEtablissement(Etablissement.CodeActiviteProfessionnelle, CurrentPaieMainManager, Etablissement.IdMSAEntite, new Valdera.Kernel.Core.UbiErrorContainer());
      }
    }

    /// <summary>
    /// Same rule as the activity code handler, applied to the MSA management unit.
    /// </summary>
    private void _tbUniteGestionMSA_LostFocus(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(Etablissement.UniteGestionMSA) && Etablissement.UniteGestionMSA != _valeurUniteDeGestionMSA)
      {
        _valeurUniteDeGestionMSA = Etablissement.UniteGestionMSA;
        MSAPaieHelper.SetUniteGestionMSAEtablissement(Etablissement.UniteGestionMSA, CurrentPaieMainManager, Etablissement.IdMSAEntite, new Valdera.Kernel.Core.UbiErrorContainer());
      }
    }
    #endregion
    #region Assiette CICE
    /// <summary>
    /// Looks for an element whose TypeElement is "57", the code that _updateLigneAssietteCICE
    /// writes; with no establishment it returns false.
    /// </summary>
    private bool _ligneAssietteCICEExiste()
    {
      bool existe = false;

      if (Etablissement != null)
        foreach (DeclarationDtsMsaElementCalcul calcul in Etablissement.CalculsAssiette)
          if (calcul.TypeElement == "57")
          {
            existe = true;
            break;
          }

      return existe;
    }
    #region private vars
    /// <summary>
    /// True while _initControls runs, so that programmatic checkbox changes are ignored.
    /// </summary>
    private bool  _initControlProcessing;
    #endregion

    /// <summary>
    /// Adding creates a single code 57 line, only when none exists and a transaction opens; its
    /// initial code and label are set equal to the current ones. Removing scans the grid's record
    /// rows and deletes the first code 57 line it finds.
    /// </summary>
    private void _updateLigneAssietteCICE(bool ajout)
    {
      if (!_initControlProcessing)
      {
        if (ajout)
        {
          if (!_ligneAssietteCICEExiste() && _ouvreTransaction())
          {
            DeclarationDtsMsaElementCalcul calcul = Etablissement.CalculsAssiette.AddNew();
            calcul.CodeCalculMSA = "57";
            calcul.CodeCalculMSAInitial = "57";
            calcul.LibelleCalcul = "Assiette CICE";
            calcul.LibelleCalculInitial = calcul.LibelleCalcul;
          }
        }
        else
        {
          if (_ouvreTransaction())
            foreach (GridEXRow row in _pgAssiettes.GetRows())
              if (row.RowType == RowType.Record && (row.DataRow as DeclarationDtsMsaElementCalcul).TypeElement == "57")
              {
                Etablissement.CalculsAssiette.Remove(row.DataRow as DeclarationDtsMsaElementCalcul);
                break;
              }
        }
      }
    }

    /// <summary>
    /// Forwards the new checked state, where true adds the CICE line and false removes it.
    /// </summary>
    private void _ckAssietteCICE_CheckedChanged(object sender, EventArgs e)
    {
      PaieCheckBox ckAssietteCICE = sender as PaieCheckBox;

      if (ckAssietteCICE != null)
        _updateLigneAssietteCICE(ckAssietteCICE.Checked);
    }

    #endregion
  }
}
