/*
 * Base page for editing MSA declaration fields. Derived pages pair each input control with a model
 * field through the AddMSAEdit overloads, which wrap both in MSA_Edit objects kept in one list and
 * found again by control name. For numeric controls, keystrokes are filtered and each text change
 * is parsed back into the field's Valeur, with hours and similar values held as hundredths in an
 * int. Losing focus or completing a binding rewrites the text from the field in display format,
 * and a guard flag keeps those rewrites from marking the page modified. The reset button clears
 * the chosen part of the declaration, notifies derived pages through OnReinitialiser and refreshes
 * every control.
 */
using System;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Forms.MSA.Pages;
using AlteTra.Model.DeclarationMSA;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace AlteTra.Desktop.Forms.MSA.Tools
{
    /// <summary>
    /// Description résumée de MSAFicheControl.
    /// </summary>
    internal class MSAFicheControl : PaieMultiPage_Page
  {
    #region Variable  ---------------------------------------------------------------------------------------------

    /// <summary>
    /// True only while _fillNumeric writes a control's text, so that _tb_MontantTextChanged can
    /// tell a programmatic rewrite from user input and skip SetUpdate.
    /// </summary>
    bool _fillNumericEnCours = false;
    /// <summary>
    /// Every registered field wrapper, in registration order. _getMSAEdit searches it by control
    /// name, UpdateAllCtrlEdit refreshes it and ClearListEdit empties it.
    /// </summary>
    readonly List<MSA_Edit> _listEdit = new List<MSA_Edit>();

    #endregion

    #region AssociateEdit  ---------------------------------------------------------------------------------------------

    /// <summary>
    /// When true, _setUpdate does not flag the parent form as modified.
    /// </summary>
    public bool InitEnCours { get; set; }

    /// <summary>
    /// ElementDeclaration en cours (lié à la déclaration)
    /// </summary>
    public DeclarationDtsMsaBase ElementDeclarationEnCours { get; set; }
    /// <summary>
    /// Empty here; derived pages may override it to supply their own label.
    /// </summary>
    public virtual string Libelle
    {
      get
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Registers a text box for a typed field. Enabled is computed from LectureSeule only at this
    /// moment, so LectureSeule must be set before fields are registered; changing it later does not
    /// re-enable or disable the controls.
    /// </summary>
    protected void AddMSAEdit(int length, TypeCtrlEditMSA typeChamp, ChampsMSABase champs, PaieTextBox ctrlEdit, string libelleZone)
    {
      MSA_Edit edit = new MSA_Edit(this, length, typeChamp, champs, ctrlEdit, libelleZone);
      ctrlEdit.Enabled = !LectureSeule;
      _listEdit.Add(edit);
      ctrlEdit.LostFocus += new EventHandler(ctrlEdit_LostFocus);
      // Numeric types get right alignment, input filtering, live parsing and an immediate display
      // fill. Chaine and any other type only get the LostFocus handler.
      if (typeChamp == TypeCtrlEditMSA.Montant || edit.TypeChamps == TypeCtrlEditMSA.MontantArrondiEuro || typeChamp == TypeCtrlEditMSA.Heure || typeChamp == TypeCtrlEditMSA.TauxHS || edit.TypeChamps == TypeCtrlEditMSA.EntierSaisiDecimal ||
        typeChamp == TypeCtrlEditMSA.Entier)
      {
        ctrlEdit.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
        ctrlEdit.TextChanged += new EventHandler(_tb_MontantTextChanged);
        ctrlEdit.KeyPress += new KeyPressEventHandler(_tb_NumericKeyPress);
        // The TextChanged handler is already attached here, but _fillNumeric raises
        // _fillNumericEnCours, so writing the initial text does not call SetUpdate.
        _fillNumeric(ctrlEdit);
        // Entier fields are not refilled after binding. The handler attached here only refills
        // Montant, MontantArrondiEuro, Heure and EntierSaisiDecimal, so TauxHS controls subscribe
        // but are left as they are.
        if (typeChamp != TypeCtrlEditMSA.Entier)
        {
          ctrlEdit.BindingComplete += new EventHandler(ctrlEdit_EntierBindingComplete);
        }
      }
    }

    /// <summary>
    /// After the control's binding completes, rewrites the text from the field value so that bound
    /// data shows in the same format as after editing.
    /// </summary>
    private void ctrlEdit_EntierBindingComplete(object sender, EventArgs e)
    {
      MSA_Edit edit = _getMSAEdit(sender as PaieTextBox);
      if (edit != null)
      {
        if (edit.TypeChamps == TypeCtrlEditMSA.Montant || edit.TypeChamps == TypeCtrlEditMSA.MontantArrondiEuro || edit.TypeChamps == TypeCtrlEditMSA.Heure || edit.TypeChamps == TypeCtrlEditMSA.EntierSaisiDecimal)
        {
          _fillNumeric(sender as PaieTextBox);
        }
      }
    }
    private void ctrlEditDate_LostFocus(object sender, EventArgs e)
    {
      MSA_Edit edit = _getMSAEdit(sender as PaieTextBox);
      if (edit != null)
      {
        if (edit.TypeChamps == TypeCtrlEditMSA.Montant || edit.TypeChamps == TypeCtrlEditMSA.MontantArrondiEuro || edit.TypeChamps == TypeCtrlEditMSA.Heure || edit.TypeChamps == TypeCtrlEditMSA.TauxHS || edit.TypeChamps == TypeCtrlEditMSA.EntierSaisiDecimal)
        {
          _Numeric_FinaliseSaisie(sender as PaieTextBox);
        }
      }

      if (sender is PaieTextBox)
      {
        edit.MajCouleurChamps(sender as PaieTextBox);
      }
    }


    /// <summary>
    /// Registers a plain string field as Chaine. It gets no key filtering or parsing, only the
    /// LostFocus colour update.
    /// </summary>
    protected void AddMSAEdit(int length, ChampsMSABase champs, PaieTextBox ctrlEdit, string libelleZone)
    {
      MSA_Edit edit = new MSA_Edit(this, length, TypeCtrlEditMSA.Chaine, champs, ctrlEdit, libelleZone);
      ctrlEdit.Enabled = !LectureSeule;
      ctrlEdit.LostFocus += new EventHandler(ctrlEdit_LostFocus);
      _listEdit.Add(edit);
    }
    /// <summary>
    /// Registers a list combo together with the text box that shows the matching label. No handlers
    /// are attached here.
    /// </summary>
    protected void AddMSAEdit_ChampsListe(int length, ChampsMSABase champs, PaieCBListe ctrlEdit, PaieTextBox editLibelle, string libelleZone)
    {
      MSA_Edit edit = new MSA_Edit(this, length, champs, ctrlEdit, editLibelle, libelleZone);
      ctrlEdit.Enabled = !LectureSeule;
      _listEdit.Add(edit);
    }
    /// <summary>
    /// Registers a yes/no field and binds the combo to the DTSMSAOuiNonEnum values before setting
    /// its enabled state.
    /// </summary>
    protected void AddMSAEdit_ChampsOuiNon(ChampsMSABase champs, PaieCBEnum ctrlEdit, string libelleZone)
    {
      MSA_Edit edit = new MSA_Edit(this, 0, champs, ctrlEdit, libelleZone);
      ctrlEdit.EnumDatasource = typeof(DTSMSAOuiNonEnum);
      _listEdit.Add(edit);
      ctrlEdit.Enabled = !LectureSeule;
    }
    /// <summary>
    /// Linear search on control Name. If two wrappers share a name, the first one registered wins.
    /// Returns null when the control was not registered through AddMSAEdit.
    /// </summary>
    private MSA_Edit _getMSAEdit(PaieTextBox ctrlEdit)
    {
      MSA_Edit edit = null;
      foreach (MSA_Edit msaEdit in _listEdit)
      {
        if (msaEdit.EditControleName == ctrlEdit.Name)
        {
          edit = msaEdit;
          break;
        }
      }
      return edit;
    }

    /// <summary>
    /// Refreshes every registered control through UpdateCtrlEdit, as done after a whole-scope
    /// reset.
    /// </summary>
    public void UpdateAllCtrlEdit()
    {
      if (_listEdit != null)
      {
        foreach (MSA_Edit edit in _listEdit)
        {
          edit.UpdateCtrlEdit(null, false, false);
        }
      }
    }

    /// <summary>
    /// Registers a date combo. No handlers are attached here.
    /// </summary>
    protected void AddMSAEdit(int length, ChampsMSABase champs, PaieCBDate ctrlEdit, string libelleZone)
    {
      MSA_Edit edit = new MSA_Edit(this, length, champs, ctrlEdit, libelleZone);
      ctrlEdit.Enabled = !LectureSeule;
      _listEdit.Add(edit);
    }

    /// <summary>
    /// Lets each wrapper detach its own handlers before the list is emptied, so that a page can
    /// rebuild its fields without old wrappers staying subscribed.
    /// </summary>
    protected void ClearListEdit()
    {
      foreach (MSA_Edit edit in _listEdit)
      {
        edit.RemoveEventHandler();
      }
      _listEdit.Clear();
    }

    #endregion

    #region Assistant  ---------------------------------------------------------------------------------------------
    /// <summary>
    /// Null when the hosting form is not a PaieAssistantRibbon.
    /// </summary>
    public PaieAssistantRibbon Assistant
    {
      get
      {
        return this.PaieParentForm as PaieAssistantRibbon;
      }
    }
    /// <summary>
    /// Null unless the hosting form is specifically an AssistantMSA.
    /// </summary>
    internal AssistantMSA AssistantMSA
    {
      get
      {
        return Assistant as AssistantMSA;
      }
    }

    #endregion


    #region CurrentZone  ---------------------------------------------------------------------------------------------

    /// <summary>
    /// Holds the focused zone. _btReinitialiser_Click uses it only when it is an MSA_Edit.
    /// </summary>
    public object CurrentZone { get; set; }

    #endregion

    #region LigneEnCours  ---------------------------------------------------------------------------------------------
    public DeclarationDtsMsaBase LigneEnCours { get; set; }
    #endregion

    #region Loading  ---------------------------------------------------------------------------------------------
    /// <summary>
    /// Pour empecher updatechamps lors du chargement formulaire, lors du load
    /// </summary>
    public bool Loading { get; set; }
    #endregion

    #region Fiche  ---------------------------------------------------------------------------------------------
    /// <summary>
    /// Clears previous errors, reloads the controls and sets the header title, then clears Loading
    /// once everything is in place.
    /// </summary>
    public virtual void LoadFiche()
    {
      _designFiche();
      HeaderTitle = Titre;
      Loading = false;
    }

    /// <summary>
    /// Shows the wait cursor for the whole reload. The finally block restores the previous cursor
    /// even if ReloadControls throws.
    /// </summary>
    private void _designFiche()
    {
      Cursor oldCursor = Cursor.Current;
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        // Clears the parent form's error indicators between suspend and resume of the content
        // panel, so that the panel is not redrawn for each removal.
        PanelContenuFiche.SuspendUpdates();
        if (PaieParentForm != null)
        {
          PaieParentForm.FormErrorProvider.Clear();
        }
        PanelContenuFiche.ResumeUpdates();
        ReloadControls();
      }
      finally
      {
        Cursor.Current = oldCursor;
      }
    }

    #endregion

    #region Constructeur  ---------------------------------------------------------------------------------------------

    public MSAFicheControl()
      : this(null)
    { }

    /// <summary>
    /// LigneEnCours is assigned after InitializeComponent, so the designer setup never sees the
    /// line. The parameterless constructor passes null.
    /// </summary>
    public MSAFicheControl(DeclarationDtsMsaBase ligneEnCours)
    {
      //
      // Requis pour la prise en charge du Concepteur Windows Forms
      //
      InitializeComponent();
      LigneEnCours = ligneEnCours;

      // Alignement des boutons à droite sur la ligne des outils
      PaieButton[] btns = new PaieButton[] { _btReinitialiser };
      // Places the reset button at the right end of the toolbar panel.
      PaieFiche.AlignRight(PnTools, btns, CstDesign.ToolbarButtonWidth, 1, 0);
    }

    #region NumericDlg

    /// <summary>
    /// When focus leaves a numeric control, rewrites its text from the stored value to normalise
    /// what was typed, then refreshes the field's colour. Unregistered controls are ignored.
    /// </summary>
    void ctrlEdit_LostFocus(object sender, EventArgs e)
    {
      MSA_Edit edit = _getMSAEdit(sender as PaieTextBox);
      if (edit != null)
      {
        if (edit.TypeChamps == TypeCtrlEditMSA.Montant || edit.TypeChamps == TypeCtrlEditMSA.MontantArrondiEuro || edit.TypeChamps == TypeCtrlEditMSA.Heure ||
          edit.TypeChamps == TypeCtrlEditMSA.EntierSaisiDecimal || edit.TypeChamps == TypeCtrlEditMSA.TauxHS || edit.TypeChamps == TypeCtrlEditMSA.Entier)
        {
          _Numeric_FinaliseSaisie(sender as PaieTextBox);
        }
      }

      // Only a PaieTextBox with a registered edit reaches
      // MajCouleurChamps.
      if (edit != null && sender is PaieTextBox)
      {
        edit.MajCouleurChamps(sender as PaieTextBox);
      }
    }

    /// <summary>
    /// Ends numeric entry by redisplaying the parsed value. For example, typing "1.5" in an Heure
    /// field is shown again from the stored 150.
    /// </summary>
    void _Numeric_FinaliseSaisie(PaieTextBox ctrlEdit)
    {
      _fillNumeric(ctrlEdit);
    }

    /// <summary>
    /// Renders the field's Valeur into the control's text according to its type. A null Valeur
    /// empties the text. An int field whose type is not Heure, EntierSaisiDecimal or Entier leaves
    /// the text unchanged.
    /// </summary>
    private void _fillNumeric(PaieTextBox ctrlEdit)
    {
      // Raised before any Text write and lowered at the end, so that TextChanged events caused by
      // these writes update the field without calling SetUpdate.
      _fillNumericEnCours = true;
      MSA_Edit edit = _getMSAEdit(ctrlEdit);
      if (edit != null)
      {
        if (edit.TypeChamps == TypeCtrlEditMSA.Montant || edit.TypeChamps == TypeCtrlEditMSA.MontantArrondiEuro || edit.TypeChamps == TypeCtrlEditMSA.Heure || edit.TypeChamps == TypeCtrlEditMSA.EntierSaisiDecimal || edit.TypeChamps == TypeCtrlEditMSA.TauxHS || edit.TypeChamps == TypeCtrlEditMSA.Entier)
        {
          if (edit.Champs is ChampsMSADecimal)
          {
            decimal? valeur = (edit.Champs as ChampsMSADecimal).Valeur;
            if (valeur != null)
            {
              // Decimal fields pick a formatter by type: TauxHS and MontantArrondiEuro each use
              // their own helper, and every other type uses the interface decimal format.
              if (edit.TypeChamps == TypeCtrlEditMSA.TauxHS)
              {
                ctrlEdit.Text = MSAPaieHelper.TauxHSToStringInterface(valeur);
              }
              else
                if (edit.TypeChamps == TypeCtrlEditMSA.MontantArrondiEuro)
              {
                ctrlEdit.Text = MSAPaieHelper.DecimalToStringDTSMSA(valeur);
              }
              else
              {
                ctrlEdit.Text = MSAPaieHelper.DecimalToStringInterface(valeur);
              }
            }
            else
            {
              ctrlEdit.Text = null;
            }
          }
          else if (edit.Champs is ChampsMSAInt)
          {
            int? valeur = (edit.Champs as ChampsMSAInt).Valeur;
            if (valeur != null)
            {
              // Heure and EntierSaisiDecimal are stored as hundredths. A stored 150 becomes 1.50
              // here, the inverse of the ×100 applied in _tb_MontantTextChanged.
              if (edit.TypeChamps == TypeCtrlEditMSA.Heure || edit.TypeChamps == TypeCtrlEditMSA.EntierSaisiDecimal)
              {
                //* Conversion des Centièmes d'heures en Décimal
                decimal valdecimal = Convert.ToDecimal(valeur) / 100;
                ctrlEdit.Text = MSAPaieHelper.DecimalToStringInterface(valdecimal);
              }
              else if (edit.TypeChamps == TypeCtrlEditMSA.Entier)
              {
                ctrlEdit.Text = MSAPaieHelper.IntToStringDTSMSA(valeur);
              }
            }
            else
            {
              ctrlEdit.Text = null;
            }
          }

        }
      }
      _fillNumericEnCours = false;
    }

    /// <summary>
    /// Parses the control's text into the field on every change, so the model always follows the
    /// keyboard. For a Chaine field, or one that is neither ChampsMSADecimal nor ChampsMSAInt, it
    /// does nothing.
    /// </summary>
    void _tb_MontantTextChanged(object sender, EventArgs e)
    {
      // Scale between displayed units and the stored int for Heure and EntierSaisiDecimal: 1.25 is
      // stored as 125.
      int TAUXHS = 100;
      MSA_Edit edit = _getMSAEdit(sender as PaieTextBox);
      if (edit != null)
      {
        if (edit.TypeChamps == TypeCtrlEditMSA.Montant || edit.TypeChamps == TypeCtrlEditMSA.MontantArrondiEuro || edit.TypeChamps == TypeCtrlEditMSA.Heure || edit.TypeChamps == TypeCtrlEditMSA.Entier
          || edit.TypeChamps == TypeCtrlEditMSA.EntierSaisiDecimal || edit.TypeChamps == TypeCtrlEditMSA.TauxHS)
        {
          if (edit.Champs is ChampsMSADecimal || edit.Champs is ChampsMSAInt)
          {
            PaieTextBox paietb = sender as PaieTextBox;
            if (paietb != null)
            {
              if (paietb.Text != null)
              {
                if (paietb.Text.IndexOf('.') >= 0)
                {
                  // Holds at most two decimals by cutting the last character once three or more
                  // follow the dot. For "12.345", Length 6 minus IndexOf 2 gives 4, so the text
                  // becomes "12.34".
                  if ((paietb.Text.Length - paietb.Text.IndexOf('.')) >= 4)
                  {
                    paietb.Text = paietb.Text.Substring(0, paietb.Text.Length - 1);
                  }
                }
              }
              if (edit.TypeChamps == TypeCtrlEditMSA.Montant || edit.TypeChamps == TypeCtrlEditMSA.MontantArrondiEuro)
              {
                decimal? valeur = MSAPaieHelper.ConvertitEnDecimal(paietb.Text);
                (edit.Champs as ChampsMSADecimal).Valeur = valeur;
              }
              else if (edit.TypeChamps == TypeCtrlEditMSA.TauxHS)
              {
                // The rate is kept in a decimal field but rounded to a whole number by
                // Convert.ToInt32, which rounds halves to even: "12.6" gives 13 and "12.5" gives
                // 12.
                decimal? valeur = MSAPaieHelper.ConvertitEnDecimal(paietb.Text);
                if (valeur != null)
                {
                  (edit.Champs as ChampsMSADecimal).Valeur = Convert.ToInt32(valeur);
                }
                else
                {
                  (edit.Champs as ChampsMSADecimal).Valeur = null;
                }
              }
              else if (edit.TypeChamps == TypeCtrlEditMSA.Heure || edit.TypeChamps == TypeCtrlEditMSA.EntierSaisiDecimal)
              {
                decimal? valeur = MSAPaieHelper.ConvertitEnDecimal(paietb.Text);
                if (valeur != null)
                {
                  // "1.25" gives 125 here. Because the text keeps at most two decimals, the
                  // product is normally already whole before conversion.
                  valeur = valeur * TAUXHS;
                  (edit.Champs as ChampsMSAInt).Valeur = Convert.ToInt32(valeur);
                }
                else
                {
                  (edit.Champs as ChampsMSAInt).Valeur = null;
                }
              }
              else if (!string.IsNullOrEmpty(paietb.Text))
              {
                // Entier branch: text that does not parse as an int leaves Valeur unchanged rather
                // than clearing it. Empty text sets it to null.
                int valeur = 0;
                if (int.TryParse(paietb.Text, out valeur))
                {
                  (edit.Champs as ChampsMSAInt).Valeur = valeur;
                }
              }
              else
              {
                (edit.Champs as ChampsMSAInt).Valeur = null;
              }
              // Only user edits mark the field as updated. Rewrites from _fillNumeric keep the
              // page unmodified.
              if (!_fillNumericEnCours)
              {
                edit.SetUpdate();
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Filters keystrokes before they reach numeric controls. Control characters such as backspace
    /// always pass, and a refused key is dropped by setting Handled.
    /// </summary>
    void _tb_NumericKeyPress(object sender, KeyPressEventArgs e)
    {
      //  Valeur numérique sauf caractère contrôle et flèche bas haut...
      if (!Char.IsControl(e.KeyChar))
      {
        PaieTextBox editTp = sender as PaieTextBox;
        MSA_Edit edit = _getMSAEdit(sender as PaieTextBox);
        if (editTp != null && edit != null)
        {
          // TauxHS, Entier and MontantArrondiEuro accept digits only. The remaining numeric types
          // also accept one dot, refused once the text already contains one.
          if (edit.TypeChamps == TypeCtrlEditMSA.TauxHS || edit.TypeChamps == TypeCtrlEditMSA.Entier)
          {
            if (!Char.IsDigit(e.KeyChar))
            {
              e.Handled = true;
              return;
            }
          }
          else if (edit.TypeChamps == TypeCtrlEditMSA.MontantArrondiEuro)
          {
            if (!Char.IsDigit(e.KeyChar))
            {
              e.Handled = true;
              return;
            }
          }
          else if ((!char.IsDigit(e.KeyChar) && e.KeyChar != '.') ||
          (e.KeyChar == '.' && editTp.Text.IndexOf('.') >= 0))
          {
            e.Handled = true;
          }
        }
      }
    }
    #endregion
    #endregion


    #region Lecture seule
    /// <summary>
    /// Fiche en lecture seule
    /// </summary>
    public bool LectureSeule { get; set; }
    #endregion

    #region Toolbar
    private void _btAide_Click(object sender, EventArgs e)
    {
    }
    #endregion

    /// <summary>
    /// Méthode virtuelle
    /// </summary>
    /// <param name="zone"></param>
    /// <param name="salarie"></param>
    /// <param name="etablissement"></param>
    /// <param name="declaration"></param>
    public virtual void OnReinitialiser(bool zone, bool salarie, bool etablissement, bool declaration)
    {
    }

    /// <summary>
    /// Fiche mise à jour
    /// </summary>
    private void _setUpdate()
    {
      // A read-only page, or one still initialising, never flags its parent form as modified.
      if (!LectureSeule && !InitEnCours)
      {
        PaieParentForm.Updates = true;
      }
    }
    /// <summary>
    /// Choix des zones à réinitialiser DDEF-DACT
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _btReinitialiser_Click(object sender, EventArgs e)
    {
      // Opens the reset dialog. Only the first checked option in the order zone, declaration,
      // establishment, employee and employee element is applied, and nothing happens unless the
      // dialog returns OK and a current line exists.
      using (DTSMSAReinitialiser dlg = new DTSMSAReinitialiser(PaieParentForm, this))
      {
        if (dlg.ShowDialog() == DialogResult.OK)
        {
          if (LigneEnCours != null)
          {
            // Null when the focused zone is not a registered field. In that case the zone option
            // does nothing, and the wider options fall back to _setUpdate to flag the form.
            MSA_Edit edit = CurrentZone as MSA_Edit;

            // La zone en cours
            if (dlg.RbZoneEnCours.Checked)
            {
              // Resets only the focused field and refreshes just its control before notifying
              // derived pages with the zone flag.
              if (edit != null)
              {
                edit.Champs.Reinitialise();
                edit.UpdateCtrlEdit(null, false, false);
                OnReinitialiser(true, false, false, false);
                edit.SetUpdate();
              }
            }
            else
            // La déclaration en cours
            if (dlg.RbTouteDéclaration.Checked)
            {
              if (LigneEnCours != null)
              {
                // Whole declaration: resets every value, notifies with the declaration flag, then
                // refreshes all registered controls.
                LigneEnCours.Declaration.Reinitialise();
                OnReinitialiser(false, false, false, true);
                UpdateAllCtrlEdit();
                if (edit != null)
                {
                  edit.SetUpdate();
                }
                else
                {
                  _setUpdate();
                }

              }
            }
            else
              // L'établissement en cours
              if (dlg.RbEtablissementEnCours.Checked)
            {
              if (LigneEnCours != null)
              {
                // The establishment is looked up from the current line. If none is found, nothing
                // is reset.
                DeclarationDtsMsaEtablissement etab = LigneEnCours.Declaration.FindEtablissement(LigneEnCours);
                if (etab != null)
                {
                  etab.Reinitialise();
                  OnReinitialiser(false, false, true, false);
                  UpdateAllCtrlEdit();
                  if (edit != null)
                  {
                    edit.SetUpdate();
                  }
                  else
                  {
                    _setUpdate();
                  }
                }
              }
            }
            else
            // Le salarié en cours
            if (dlg.RbSalarieEnCours.Checked)
            {
              if (LigneEnCours != null)
              {
                // Uses the current line directly when it is itself an employee, otherwise asks the
                // declaration for the employee that owns it.
                DeclarationDtsMsaSalarie salarie = LigneEnCours as DeclarationDtsMsaSalarie;
                if (salarie == null)
                {
                  salarie = LigneEnCours.Declaration.FindSalarie(LigneEnCours);
                }
                if (salarie != null)
                {
                  salarie.Reinitialise();
                  OnReinitialiser(false, true, false, false);
                  UpdateAllCtrlEdit();
                  if (edit != null)
                  {
                    edit.SetUpdate();
                  }
                  else
                  {
                    _setUpdate();
                  }
                }
              }
            }
            else
            // L'élément salarié en cours
            if (dlg.RbEltSalarieEnCours.Checked)
            {
              if (LigneEnCours != null)
              {
                // Resets only the current line, but notifies derived pages with the same salarie
                // flag as the employee option.
                LigneEnCours.Reinitialise();
                OnReinitialiser(false, true, false, false);
                UpdateAllCtrlEdit();
                if (edit != null)
                {
                  edit.SetUpdate();
                }
                else
                {
                  _setUpdate();
                }
              }
            }

            // After any reset, asks the binding source to re-read its values so that bound
            // controls show the reset data.
            if (BindingSource != null)
            {
              BindingSource.ResetBindings(false);
            }
          }

        }
      }
    }
    #region Composants

    #region InitializeComponent  ---------------------------------------------------------------------------------------------
    /// <summary>
    /// Nettoyage des ressources utilisées.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Standard designer disposal of the component container before the base class releases its
      // own resources.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region InitializeComponent  ---------------------------------------------------------------------------------------------

    /// <summary> 
    /// Méthode required for Designer support - ne pas modifier 
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private PaieButton _btReinitialiser;

    /// <summary>
    /// Designer layout: adds the reset button to the toolbar panel and wires its Click handler.
    /// BeginInit and EndInit on BindingSource bracket the setup.
    /// </summary>
    private void InitializeComponent()
    {
      this._btReinitialiser = new PaieButton();
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
      this.PnTools.SuspendLayout();
      this.SuspendLayout();
      // 
      // PnTools
      // 
      this.PnTools.Controls.Add(this._btReinitialiser);
      this.PnTools.Location = new System.Drawing.Point(0, 29);
      this.PnTools.Size = new System.Drawing.Size(535, 29);
      // 
      // PanelContenuFiche
      // 
      this.PanelContenuFiche.Size = new System.Drawing.Size(535, 92);
      // 
      // _btReinitialiser
      // 
      this._btReinitialiser.CustomStyle = PaieButton.PaieStyle.Toolbar_Reinitialiser;
      this._btReinitialiser.Location = new System.Drawing.Point(295, 0);
      this._btReinitialiser.Name = "_btReinitialiser";
      this._btReinitialiser.Size = new System.Drawing.Size(75, 23);
      this._btReinitialiser.TabIndex = 3;
      this._btReinitialiser.Click += new System.EventHandler(this._btReinitialiser_Click);
      // 
      // MSAFicheControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "MSAFicheControl";
      this.Size = new System.Drawing.Size(535, 150);
      this.Controls.SetChildIndex(this.PnTools, 0);
      this.Controls.SetChildIndex(this.PanelContenuFiche, 0);
      ((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
      this.PnTools.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion


    #endregion
  }
}
