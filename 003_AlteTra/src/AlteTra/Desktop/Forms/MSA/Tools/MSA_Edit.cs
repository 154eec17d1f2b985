/*
 * Binds one field of a declaration model to one edit control and keeps the two in step. Each
 * public constructor takes a text box, date combo, enum combo or list combo and stores it in
 * CtrlEdit. It subscribes to the control's events, captures the field's initial value in the form
 * the control shows, and, except for dates, pushes the field value in through UpdateCtrlEdit. The
 * combo handlers then write selections back into the field and call SetUpdate, which flags the
 * parent form unless its InitEnCours or LectureSeule is set. Every change handler colours its
 * control as normal, modified or too long against that initial value, and RemoveEventHandler
 * detaches the subscriptions.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.MSA.Tools
{
    /// <summary>
    /// Classe qui contient les éléments de saisie pour un champs de SEME
    /// et les propriétés de gestion de ce champs.
    /// </summary>
    class MSA_Edit
    {
        /// <summary>
        /// Récupération de la forme parente.
        /// </summary>
        public MSAFicheControl MsaFicheControl { get; set; }

        /// <summary>
        /// Autorisation de modification
        /// </summary>
        public AlteTra.Desktop.Forms.Tools.Controls.PaieForm PaieForm { get { return MsaFicheControl.PaieParentForm; } }

        /// <summary>
        /// Controle d'édition
        /// </summary>
        public object CtrlEdit { get; set; }

        /// <summary>
        /// Libellé de la zone pour les messages erreurs
        /// </summary>
        public string LibelleZone { get; set; }

        /// <summary>
        /// Type du contrôle d'édition (Interne uniquement pour identifier type changes)
        /// </summary>
        public TypeCtrlEditMSA TypeChamps { get; set; }

        /// <summary>
        /// Longueur de la zone
        /// </summary>
        public int Length { get; set; }

        /// <summary>
        /// Indicateur de modification sur la zone
        /// </summary>
        public bool Modified { get; set; }

        /// <summary>
        /// Données du champ associé
        /// </summary>
        public ChampsMSABase Champs { get; set; }

        /// <summary>
        /// Valeur initiale du contrôle d'édition
        /// </summary>
        public object ValeurInitiale { get; set; }

        /// <summary>
        /// Nom du controle pour lequel on gère les messages d'erreur.
        /// </summary>
        public string EditControleName { get; set; }

        /// <summary>
        /// Traduit la valeur de la MSA dans un Booléen
        /// </summary>
        private bool _getBooleanValue(string msaBool)
        {
            // Exactly "O" maps to true and any other string maps to false. Callers test for null
            // before calling, since null stands for an undefined state.
            if (msaBool == "O")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Traduit un Booléen dans la valeur de la MSA
        /// </summary>
        private string _getMsaBooleanValue(bool boolValue)
        {
            // Inverse of _getBooleanValue for a defined value: true gives "O" and false gives "N".
            if (boolValue)
            {
                return "O";
            }
            return "N";
        }

        /// <summary>
        /// Met à jour le contrôle d'édition avec la valeur du champs MSA
        /// </summary>
        public void UpdateCtrlEdit(ChampsMSABase champs, bool forceValeur, bool init)
        {
            // With init set, InitEnCours is raised for the whole update, so combo change events
            // triggered by the assignments below reach SetUpdate without flagging the form.
            if (init)
            {
                MsaFicheControl.InitEnCours = init;
            }

            // A null argument falls back to the wrapper's own field.
            if (champs == null)
            {
                champs = Champs;
            }

            // With no control attached nothing is written, but InitEnCours is still raised and
            // cleared when init is true.
            if (CtrlEdit != null)
            {
                if (CtrlEdit is PaieTextBox)
                {
                    PaieTextBox ctrlEdit = ((PaieTextBox)CtrlEdit);
                    // A value is written when forced, or when the control has no FieldBinding. A
                    // bound control is otherwise left untouched.
                    if (forceValeur || ctrlEdit.FieldBinding == null)
                    {
                        // Each case accepts only its matching field class. For any other class the
                        // text is left as it was, except TauxHS, which clears it. Types with no
                        // case here, such as Booleen or Date, write nothing.
                        switch (TypeChamps)
                        {
                            case TypeCtrlEditMSA.Chaine:
                                ChampsMSAString champsStr = champs as ChampsMSAString;
                                if (champsStr != null)
                                {
                                    ctrlEdit.Text = champsStr.Valeur;
                                }
                                break;
                            case TypeCtrlEditMSA.Entier:
                                ChampsMSAInt champsInt = champs as ChampsMSAInt;
                                if (champsInt != null)
                                {
                                    // A null integer shows as an empty text box rather than a
                                    // formatted zero.
                                    if (champsInt.Valeur != null)
                                    {
                                        ctrlEdit.Text = MSAPaieHelper.IntToStringDTSMSA(champsInt.Valeur);
                                    }
                                    else
                                    {
                                        ctrlEdit.Text = string.Empty;
                                    }
                                }
                                break;
                            case TypeCtrlEditMSA.Montant:
                                ChampsMSADecimal champsDec = champs as ChampsMSADecimal;
                                if (champsDec != null)
                                {
                                    // The value goes to the helper even when null, so the helper's
                                    // formatting decides what an empty amount looks like.
                                    ctrlEdit.Text = MSAPaieHelper.DecimalToStringInterface(champsDec.Valeur);
                                }
                                break;
                            case TypeCtrlEditMSA.MontantArrondiEuro:
                                ChampsMSADecimal champsDecMtArrEur = champs as ChampsMSADecimal;
                                if (champsDecMtArrEur != null)
                                {
                                    // A null rounded amount leaves whatever text the box already
                                    // held.
                                    if (champsDecMtArrEur.Valeur != null)
                                    {
                                        ctrlEdit.Text = MSAPaieHelper.DecimalToStringDTSMSA(champsDecMtArrEur.Valeur);
                                    }
                                }
                                break;
                            case TypeCtrlEditMSA.TauxHS:
                                ChampsMSADecimal champDecTaxHs = champs as ChampsMSADecimal;
                                // TauxHS clears the box both when the value is null and when the
                                // field is not a decimal field.
                                if (champDecTaxHs != null && champDecTaxHs.Valeur != null)
                                {
                                    ctrlEdit.Text = MSAPaieHelper.TauxHSToStringInterface(champDecTaxHs.Valeur);
                                }
                                else
                                {
                                    ctrlEdit.Text = null;
                                }
                                break;
                            case TypeCtrlEditMSA.EntierSaisiDecimal:
                                ChampsMSAInt champsIntSaidDecimal = champs as ChampsMSAInt;
                                if (champsIntSaidDecimal != null)
                                {
                                    decimal? valeur = null;
                                    if (champsIntSaidDecimal.Valeur != null)
                                    {
                                        // The integer is stored in hundredths and shown as a
                                        // decimal: 1250 becomes 12.5 before formatting, and null
                                        // clears the box.
                                        valeur = Convert.ToDecimal(champsIntSaidDecimal.Valeur) / 100;
                                    }
                                    ctrlEdit.Text = (valeur != null) ? MSAPaieHelper.DecimalToStringInterface(valeur) : null;
                                }
                                break;
                            case TypeCtrlEditMSA.Heure:
                                ChampsMSAInt champsHeure = champs as ChampsMSAInt;
                                if (champsHeure != null)
                                {
                                    if (champsHeure.Valeur != null)
                                    {
                                        // Same hundredths scaling as EntierSaisiDecimal: a stored
                                        // 750 is shown from 7.5, and a null value clears the box.
                                        decimal valeur = Convert.ToDecimal(champsHeure.Valeur) / 100;
                                        ctrlEdit.Text = MSAPaieHelper.DecimalToStringInterface(valeur);
                                    }
                                    else
                                    {
                                        ctrlEdit.Text = null;
                                    }
                                }
                                break;
                        }
                       
                        // Runs after every forced or unbound write, even when no case matched.
                        ctrlEdit.Refresh();
                    }
                }
                else if (CtrlEdit is PaieCBEnum)
                {
                    PaieCBEnum ctrlEdit = ((PaieCBEnum)CtrlEdit);

                    if (forceValeur || ctrlEdit.FieldBinding == null)
                    {
                        // Enum combos are handled here only for the Booleen type. The field string
                        // maps to Oui for "O", Non for any other non-null string, and NonDefinie
                        // for null.
                        if (TypeChamps == TypeCtrlEditMSA.Booleen)
                        {
                            ChampsMSAString champsStr = champs as ChampsMSAString;
                            if (champsStr != null)
                            {
                                if (champsStr.Valeur != null)
                                {
                                    if (_getBooleanValue(champsStr.Valeur))
                                    {
                                        ctrlEdit.SelectedValue = DTSMSAOuiNonEnum.Oui;
                                    }
                                    else
                                    {
                                        ctrlEdit.SelectedValue = DTSMSAOuiNonEnum.Non;
                                    }
                                }
                                else
                                {
                                    ctrlEdit.SelectedValue = DTSMSAOuiNonEnum.NonDefinie;
                                }
                            }
                            ctrlEdit.Refresh();
                        }
                    }
                }
                else if (CtrlEdit is PaieCBListe)
                {
                    PaieCBListe ctrlEdit = ((PaieCBListe)CtrlEdit);
                    if (forceValeur || ctrlEdit.FieldBinding == null)
                    {
                        // A string field supplies the code directly. An int field is shown through
                        // its ToString, so 7 selects code "7". A null value of either kind clears
                        // the selection.
                        ChampsMSAString champsStr = champs as ChampsMSAString;
                        if (champsStr != null)
                        {
                            if (champsStr.Valeur != null)
                            {
                                ctrlEdit.Value = champsStr.Valeur;
                            }
                            else
                            {
                                ctrlEdit.Value = null;
                            }
                        }
                        else
                        {
                            ChampsMSAInt champsInt = champs as ChampsMSAInt;
                            if (champsInt != null)
                            {
                                if (champsInt.Valeur != null)
                                {
                                    ctrlEdit.Value = champsInt.Valeur.ToString();
                                }
                                else
                                {
                                    ctrlEdit.Value = null;
                                }
                            }
                        }
                        ctrlEdit.Refresh();
                    }
                }
                else if (CtrlEdit is PaieCheckBox)
                {
                    PaieCheckBox ctrlEdit = ((PaieCheckBox)CtrlEdit);
                    if (forceValeur || ctrlEdit.FieldBinding == null)
                    {
                        // A non-null string gives Checked for "O" and Unchecked otherwise. A null
                        // value gives Indeterminate.
                        ChampsMSAString champsStr = champs as ChampsMSAString;
                        if (champsStr != null)
                        {
                            if (champsStr.Valeur != null)
                            {
                                if (_getBooleanValue(champsStr.Valeur))
                                {
                                    ctrlEdit.CheckState = CheckState.Checked;
                                }
                                else
                                {
                                    ctrlEdit.CheckState = CheckState.Unchecked;
                                }
                            }
                            else
                            {
                                ctrlEdit.CheckState = CheckState.Indeterminate;
                            }
                        }
                        ctrlEdit.Refresh();
                    }
                }
                else if (CtrlEdit is PaieCBDate)
                {
                    PaieCBDate ctrlEdit = ((PaieCBDate)CtrlEdit);
                    ChampsMSADate champsStr = champs as ChampsMSADate;
                    // Dates ignore forceValeur. The value is written only for an unbound control
                    // and a non-null date, so a null date never clears the control.
                    if (ctrlEdit.FieldBinding == null && champsStr != null && champsStr.Valeur != null)
                    {
                        ctrlEdit.Value = (champs as ChampsMSADate).Valeur.Value;
                        ctrlEdit.Refresh();
                    }
                }
            }
            // Cleared here rather than restored, so a caller that had set InitEnCours before
            // calling with init true finds it false afterwards.
            if (init)
            {
                MsaFicheControl.InitEnCours = false;
            }
        }

        /// <summary>
        /// Rafraichisssement du conroleEdit
        /// </summary>
        public void Refresh()
        {
            // Repaints text boxes, check boxes and date combos. Enum and list combos are not
            // repainted here.
            if (CtrlEdit != null)
            {
                if (CtrlEdit is PaieTextBox)
                {
                    ((PaieTextBox)CtrlEdit).Refresh();
                }
                else if (CtrlEdit is PaieCheckBox)
                {
                    ((PaieCheckBox)CtrlEdit).Refresh();
                }
                else if (CtrlEdit is PaieCBDate)
                {
                    ((PaieCBDate)CtrlEdit).Refresh();
                }
            }
        }
 
        /// <summary>
        /// Modifie la couleur d'écriture du contrôle d'édition en fonction de la longueur 
        /// </summary>
        /// <param name="senderCtrl">Control</param>
        public void MajCouleurChamps(PaieTextBox senderCtrl)
        {
            // A null text is never counted as too long.
            bool valeurTropLongue = false;

            if (senderCtrl.Text != null && senderCtrl.Text.Length > Length)
            {
                // With a comma decimal separator and Length 5, "123,45" (6 characters) passes
                // because 6 − 1 = 5, while "123456" fails. The current culture's separator or a
                // dot triggers the allowance, and only one character is forgiven even if both
                // appear.
                if (TypeChamps == TypeCtrlEditMSA.Montant || TypeChamps == TypeCtrlEditMSA.Heure || TypeChamps == TypeCtrlEditMSA.EntierSaisiDecimal)
                {
                    // si une seule virgule ou point, la reduire
                    if (senderCtrl.Text.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) >= 0 || senderCtrl.Text.IndexOf('.') >= 0)
                    {
                        valeurTropLongue = (senderCtrl.Text.Length - 1) > Length;
                    }
                    else
                    {
                        valeurTropLongue = true;
                    }
                }
                else
                {
                    valeurTropLongue = true;
                }
            }

            if (valeurTropLongue)
            {
                senderCtrl.ForeColor = CstColors.TextBox_ErrorForeColor;
            }
            else
            {
                // A field that must be filled and had no initial value gets the mandatory back and
                // fore colours. The fore colour is overwritten just below, so only the back colour
                // remains from this step.
                if (this.ValeurInitiale == null && this.Champs.ChampsARenseigner)
                {
                    senderCtrl.BackColor = UbiStyleHelper.MandatoryBackColor;
                    senderCtrl.ForeColor = UbiStyleHelper.MandatoryForeColor;
                }

                String valeurInitChain = String.Empty;

                // Without an initial value the reference is an empty string, so an empty box
                // counts as unchanged. A non-string initial value becomes null through the as
                // cast.
                if (ValeurInitiale != null)
                {
                    valeurInitChain = ValeurInitiale as string;
                }

                // Text equal to the initial text gets the normal colour; any difference gets the
                // modified colour.
                if (valeurInitChain == senderCtrl.Text)
                {
                    senderCtrl.ForeColor = CstColors.TextBox_NormalForeColor;
                }
                else
                {
                    senderCtrl.ForeColor = CstColors.TextBox_ModifiedForeColor;
                }
            }
        }

        /// <summary>
        /// Suppression des EventHandler du TextBox
        /// </summary>
        public void RemoveEventHandler()
        {
            // Unsubscribes by building new delegates to the same methods on this instance, which
            // compare equal to the ones the constructors added. Otherwise the control keeps
            // calling into this wrapper, which goes on writing its field and flagging the form.
            if (CtrlEdit != null)
            {
                if (CtrlEdit is PaieTextBox)
                {
                    ((PaieTextBox)CtrlEdit).TextChanged -= new EventHandler(ctrlEdit_TextChanged);
                }
                else if (CtrlEdit is PaieCBDate)
                {
                    ((PaieCBDate)CtrlEdit).ValueChanged -= new EventHandler(ctrlEdit_DateChanged);
                    ((PaieCBDate)CtrlEdit).Enter -= new EventHandler(ctrlEdit_Enter);
                }
                else if (CtrlEdit is PaieCBEnum)
                {
                    PaieCBEnum ce = (PaieCBEnum)CtrlEdit;
                    ce.SelectedItemChanged -= new EventHandler(ctrlEdit_SelectedItemChanged);
                    ((PaieCBEnum)CtrlEdit).Enter -= new EventHandler(ctrlEdit_Enter);
                }
                else if (CtrlEdit is PaieCBListe)
                {
                    ((PaieCBListe)CtrlEdit).ValueChanged -= new EventHandler(_cbListe_ValueChanged);
                }
            }
        }

        #region Constructeur

        /// <summary>
        /// Constructeur privé
        /// </summary>
        /// <param name="msaFicheControl">Fiche parente</param>
        /// <param name="length">longueur maximum</param>
        /// <param name="typeChamps">Type du controle</param>
        /// <param name="champs">Champs associés</param>
        /// <param name="libelleZone">Libellé de la zone</param>
        private MSA_Edit(MSAFicheControl msaFicheControl, int length, TypeCtrlEditMSA typeChamps, ChampsMSABase champs, string libelleZone)
        {
            // Shared by every public constructor. It stores the settings but attaches no control,
            // so CtrlEdit stays null until the calling constructor sets it.
            TypeChamps = typeChamps;
            Length = length;
            Champs = champs;
            LibelleZone = libelleZone;
            MsaFicheControl = msaFicheControl;
        }

        /// <summary>
        /// Constructeur pour les TextBox
        /// </summary>
        /// <param name="msaFicheControl">Fiche parente</param>
        /// <param name="length">longueur du champs</param>
        /// <param name="typeChamps">Type du controle</param>
        /// <param name="champs">Champs associés</param>
        /// <param name="ctrlEdit">Controle d'édition</param>
        /// <param name="libelleZone">Libellé de la zone</param>
        public MSA_Edit(MSAFicheControl msaFicheControl, int length, TypeCtrlEditMSA typeChamps, ChampsMSABase champs, PaieTextBox ctrlEdit, string libelleZone)
            : this(msaFicheControl, length, typeChamps, champs, libelleZone)
        {
            // TextChanged is attached before UpdateCtrlEdit writes the value below, so that write
            // recolours the box through ctrlEdit_TextChanged.
            CtrlEdit = ctrlEdit;
            ctrlEdit.TextChanged += new EventHandler(ctrlEdit_TextChanged);

            EditControleName = ctrlEdit.Name;

            ctrlEdit.Enter += new EventHandler(ctrlEdit_Enter);
            // Each branch formats the initial value with the same helper and scaling
            // UpdateCtrlEdit uses for this type, so an untouched box compares equal to it in the
            // colour checks. Precondition: the field class must match the type, because a
            // mismatched as cast yields null and the property access throws.
            if (typeChamps == TypeCtrlEditMSA.Entier)
            {
                ValeurInitiale = MSAPaieHelper.IntToStringDTSMSA((champs as ChampsMSAInt).ValeurInitiale);
            }
            else if (typeChamps == TypeCtrlEditMSA.Montant)
            {
                ValeurInitiale = MSAPaieHelper.DecimalToStringInterface((champs as ChampsMSADecimal).ValeurInitiale);
            }
            else if (typeChamps == TypeCtrlEditMSA.MontantArrondiEuro)
            {
                ValeurInitiale = MSAPaieHelper.DecimalToStringDTSMSA((champs as ChampsMSADecimal).ValeurInitiale);
            }
            else if (typeChamps == TypeCtrlEditMSA.TauxHS)
            {
                ValeurInitiale = MSAPaieHelper.TauxHSToStringInterface((champs as ChampsMSADecimal).ValeurInitiale);
            }
            else if (typeChamps == TypeCtrlEditMSA.Heure || typeChamps == TypeCtrlEditMSA.EntierSaisiDecimal)
            {               
                // The stored hundredths are scaled as in UpdateCtrlEdit: 1250 gives 12.5 before
                // formatting.
                decimal valeur = Convert.ToDecimal((champs as ChampsMSAInt).ValeurInitiale) / 100;
                ValeurInitiale = MSAPaieHelper.DecimalToStringInterface(valeur);
            }
            else
            {
                // Chaine, and any type not listed above, keeps the raw string initial value.
                ValeurInitiale = (champs as ChampsMSAString).ValeurInitiale;
            }

            // Colours are first set from the text already in the box. UpdateCtrlEdit then writes
            // the field value under InitEnCours, and if the text changes, TextChanged recolours
            // the box.
            MajCouleurChamps(ctrlEdit);
            UpdateCtrlEdit(champs, true, true);
        }

        /// <summary>
        /// Met à jour les couleurs pour les combos (valeurs initiales = null).
        /// </summary>
        private void _updateCouleursCombo()
        {
            // Sets the combo's fore colour by comparing the initial value with the field's current
            // value: equal gives normal, otherwise modified. A string initial value is compared
            // with the string field and anything else with the int field. For example, initial "O"
            // and current "N" gives modified.
            if (ValeurInitiale != null)
            {
                if (ValeurInitiale is string)
                {
                    if (CtrlEdit is PaieCBListe)
                    {
                        if ((ValeurInitiale as string) == (Champs as ChampsMSAString).Valeur)
                        {
                            (CtrlEdit as PaieCBListe).ForeColor = CstColors.TextBox_NormalForeColor;
                        }
                        else
                        {
                            (CtrlEdit as PaieCBListe).ForeColor = CstColors.TextBox_ModifiedForeColor;
                        }
                    }
                    else
                    {
                        if ((ValeurInitiale as string) == (Champs as ChampsMSAString).Valeur)
                        {
                            (CtrlEdit as PaieCBEnum).ForeColor = CstColors.TextBox_NormalForeColor;
                        }
                        else
                        {
                            (CtrlEdit as PaieCBEnum).ForeColor = CstColors.TextBox_ModifiedForeColor;
                        }
                    }
                }
                else
                {
                    if (CtrlEdit is PaieCBListe)
                    {
                        // The initial value is unboxed as int, so it must have been captured from
                        // an int field, as the list constructor does.
                        if ((int)ValeurInitiale == (Champs as ChampsMSAInt).Valeur)
                        {
                            (CtrlEdit as PaieCBListe).ForeColor = CstColors.TextBox_NormalForeColor;
                        }
                        else
                        {
                            (CtrlEdit as PaieCBListe).ForeColor = CstColors.TextBox_ModifiedForeColor;
                        }
                    }
                    else
                    {
                        if ((int)ValeurInitiale == (Champs as ChampsMSAInt).Valeur)
                        {
                            (CtrlEdit as PaieCBListe).ForeColor = CstColors.TextBox_NormalForeColor;
                        }
                        else
                        {
                            (CtrlEdit as PaieCBListe).ForeColor = CstColors.TextBox_ModifiedForeColor;
                        }
                    }
                }
            }
            else
            {
                // With no initial value the combo stays normal while the field is still null and
                // turns modified as soon as the field holds anything.
                if (Champs is ChampsMSAString)
                {
                    if (CtrlEdit is PaieCBListe)
                    {
                        if ((Champs as ChampsMSAString).Valeur == null)
                        {
                            (CtrlEdit as PaieCBListe).ForeColor = CstColors.TextBox_NormalForeColor;
                        }
                        else
                        {
                            (CtrlEdit as PaieCBListe).ForeColor = CstColors.TextBox_ModifiedForeColor;
                        }
                    }
                    else
                    {
                        if ((Champs as ChampsMSAString).Valeur == null)
                        {
                            (CtrlEdit as PaieCBEnum).ForeColor = CstColors.TextBox_NormalForeColor;
                        }
                        else
                        {
                            (CtrlEdit as PaieCBEnum).ForeColor = CstColors.TextBox_ModifiedForeColor;
                        }
                    }
                }
                else
                {
                    if (CtrlEdit is PaieCBListe)
                    {
                        if ((Champs as ChampsMSAInt).Valeur == null)
                        {
                            (CtrlEdit as PaieCBListe).ForeColor = CstColors.TextBox_NormalForeColor;
                        }
                        else
                        {
                            (CtrlEdit as PaieCBListe).ForeColor = CstColors.TextBox_ModifiedForeColor;
                        }
                    }
                    else
                    {
                        if ((Champs as ChampsMSAInt).Valeur == null)
                        {
                            (CtrlEdit as PaieCBEnum).ForeColor = CstColors.TextBox_NormalForeColor;
                        }
                        else
                        {
                            (CtrlEdit as PaieCBEnum).ForeColor = CstColors.TextBox_ModifiedForeColor;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises the parent form's Updates flag, except for a read-only sheet or while InitEnCours
        /// is set, so values pushed during initialisation don't count as user changes. It never
        /// clears the flag.
        /// </summary>
        public void SetUpdate()
        {
            if (PaieForm != null && MsaFicheControl != null
                && !MsaFicheControl.LectureSeule && !MsaFicheControl.InitEnCours)
            {
                PaieForm.Updates = true;
            }
        }

        /// <summary>
        /// Constructeur pour les PaieCBDate
        /// </summary>
        /// <param name="msaFicheControl">Fiche parente</param>
        /// <param name="length"></param>
        /// <param name="champs">Champs associés</param>
        /// <param name="ctrlEdit">Controle d'édition</param>
        /// <param name="libelleZone">Libellé de la zone</param>
        public MSA_Edit(MSAFicheControl msaFicheControl, int length, ChampsMSABase champs, PaieCBDate ctrlEdit, string libelleZone)
            : this(msaFicheControl, length, TypeCtrlEditMSA.Date, champs, libelleZone)
        {
            CtrlEdit = ctrlEdit;
            ctrlEdit.ValueChanged += new EventHandler(ctrlEdit_DateChanged);
            ctrlEdit.Enter += new EventHandler(ctrlEdit_Enter);
            // This constructor does not call UpdateCtrlEdit. It compares the initial date with the
            // value already in the control to pick the starting colour.
            ValeurInitiale = (champs as ChampsMSADate).ValeurInitiale;

            DateTime? valeurInitiale = ValeurInitiale as DateTime?;
            if (valeurInitiale == ctrlEdit.Value)
            {
                ctrlEdit.ForeColor = CstColors.TextBox_NormalForeColor;
            }
            else
            {
                ctrlEdit.ForeColor = CstColors.TextBox_ModifiedForeColor;
            }
        }

        /// <summary>
        /// Constructeur pour les PaieCBEnum
        /// </summary>
        /// <param name="msaFicheControl">Fiche parente</param>
        /// <param name="length"></param>
        /// <param name="champs">Champs associés</param>
        /// <param name="ctrlEdit">Controle d'édition</param>
        /// <param name="libelleZone">Libellé de la zone</param>
        public MSA_Edit(MSAFicheControl msaFicheControl, int length, ChampsMSABase champs, PaieCBEnum ctrlEdit, string libelleZone)
            : this(msaFicheControl, length, TypeCtrlEditMSA.Booleen, champs, libelleZone)
        {
            // The selection handler is attached before UpdateCtrlEdit runs. Any selection change
            // that call causes goes through ctrlEdit_SelectedItemChanged while InitEnCours is set,
            // which rewrites the field from the selection without flagging the form.
            CtrlEdit = ctrlEdit;
            ctrlEdit.SelectedItemChanged += new EventHandler(ctrlEdit_SelectedItemChanged);
            ctrlEdit.Enter += new EventHandler(ctrlEdit_Enter);
            ValeurInitiale = (champs as ChampsMSAString).ValeurInitiale;

            UpdateCtrlEdit(champs, true, true);
            // Colours are computed once the selection and field are settled.
            this._updateCouleursCombo();
        }

        /// <summary>
        /// Constructeur pour PaieCBListe
        /// </summary>
        /// <param name="msaFicheControl"></param>
        /// <param name="length"></param>
        /// <param name="champs"></param>
        /// <param name="ctrlEdit"></param>
        /// <param name="textBoxAssociee"></param>
        /// <param name="libelleZone"></param>
        public MSA_Edit(MSAFicheControl msaFicheControl, int length, ChampsMSABase champs, PaieCBListe ctrlEdit, PaieTextBox textBoxAssociee, string libelleZone)
            : this(msaFicheControl, length, TypeCtrlEditMSA.Chaine, champs, libelleZone)
        {
            CtrlEdit = ctrlEdit;
            ctrlEdit.Enter += new EventHandler(ctrlEdit_Enter);
            // The list is filled from the field's table, with Code as the selected value and a
            // dropdown of Code and Libelle columns, widths 50 and 300.
            ctrlEdit.DataSource = champs.Table.Valeurs;
            ctrlEdit.ValueMember = "Code";
            ctrlEdit.DropDownList.Columns.Clear();
            ctrlEdit.DropDownList.Columns.Add("Code");
            ctrlEdit.DropDownList.Columns["Code"].Width = 50;
            ctrlEdit.DropDownList.Columns.Add("Libelle");
            ctrlEdit.DropDownList.Columns["Libelle"].Caption = "Libellé";
            ctrlEdit.DropDownList.Columns["Libelle"].Width = 300;

            // An optional companion text box is cleared, tied to this combo with Libelle as its
            // associated property, and made visible.
            if (textBoxAssociee != null)
            {
                textBoxAssociee.Text = String.Empty;
                textBoxAssociee.CbAssocie = ctrlEdit;
                textBoxAssociee.ProprieteAssociee = "Libelle";
                textBoxAssociee.Visible = true;
            }
            // The value is set before ValueChanged is subscribed, so this first assignment does
            // not run _cbListe_FinaliseSaisie. For an int field, a null value gives an empty
            // string here, because a nullable with no value returns an empty string from ToString.
            if (champs is ChampsMSAString)
            {
                ctrlEdit.Value = (champs as ChampsMSAString).Valeur;
            }
            else
            {
                ctrlEdit.Value = (champs as ChampsMSAInt).Valeur.ToString();
            }

            // From here on, every value change writes the selection back into the field and flags
            // the form.
            ctrlEdit.ValueChanged += new EventHandler(_cbListe_ValueChanged);

            // The initial value is kept raw: a string for a string field, the int for an int
            // field. _updateCouleursCombo chooses its comparison from that type.
            if (champs is ChampsMSAString)
            {
                ValeurInitiale = (champs as ChampsMSAString).ValeurInitiale;
            }
            else
            {
                ValeurInitiale = (champs as ChampsMSAInt).ValeurInitiale;
            }

            // Re-applies the value under InitEnCours, so any change it causes runs
            // _cbListe_ValueChanged without flagging the form.
            UpdateCtrlEdit(champs, true, true);
            this._updateCouleursCombo();
        }
        #endregion Constructeur

        #region MaJ ChampsMSA PaieCBListe

        /// <summary>
        /// Mise à jour du champs en fonction de la saisie sur le contrôle PaieCBListe.
        /// </summary>
        private void _cbListe_FinaliseSaisie()
        {
            // For a string field the combo value is stored as is; a value that is not a string
            // stores null.
            if (Champs is ChampsMSAString)
            {
                (Champs as ChampsMSAString).Valeur = (CtrlEdit as PaieCBListe).Value as string;
            }
            else
            {
                // For an int field the code is parsed: "12" stores 12 and null stores null. A code
                // that does not parse, such as "A1", leaves the field unchanged.
                string codeSaisie = (CtrlEdit as PaieCBListe).Value as string;
                int codeInt = 0;
                if (codeSaisie != null)
                {
                    if (int.TryParse(codeSaisie, out codeInt))
                    {
                        (Champs as ChampsMSAInt).Valeur = codeInt;
                    }
                }
                else
                {
                    (Champs as ChampsMSAInt).Valeur = null;    
                }
            }
            
            (CtrlEdit as PaieCBListe).MajTextBoxAssociees();

           
            // Recolouring comes after the field update because the comparison reads the field, not
            // the control.
            _updateCouleursCombo();
        }

        /// <summary>
        /// Evènement de modification de la valeur d'une combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cbListe_ValueChanged(object sender, EventArgs e)
        {
            // The field is written first, then the form is flagged, so the field already holds the
            // new value when the form is marked as changed.
            _cbListe_FinaliseSaisie();

            SetUpdate();
        }
        #endregion MaJ ChampsMSA PaieCBListe

        #region EventControle

        /// <summary>
        /// Evènement de modification du choix sur la combo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlEdit_SelectedItemChanged(object sender, EventArgs e)
        {
            // Maps the enum back to the field string: Oui gives "O", Non gives "N", NonDefinie
            // gives null. A null selection or a value of another type changes nothing and does not
            // flag the form.
            if (TypeChamps == TypeCtrlEditMSA.Booleen)
            {
                PaieCBEnum comboBox = sender as PaieCBEnum;
                if (comboBox != null && comboBox.SelectedValue != null)
                {
                    if (comboBox.SelectedValue is DTSMSAOuiNonEnum)
                    {
                        if ((DTSMSAOuiNonEnum)comboBox.SelectedValue == DTSMSAOuiNonEnum.NonDefinie)
                        {
                             (Champs as ChampsMSAString).Valeur = null;
                        }
                        else if ((DTSMSAOuiNonEnum)comboBox.SelectedValue == DTSMSAOuiNonEnum.Oui)
                        {
                             (Champs as ChampsMSAString).Valeur = _getMsaBooleanValue(true);
                        }
                        else if ((DTSMSAOuiNonEnum)comboBox.SelectedValue == DTSMSAOuiNonEnum.Non)
                        {
                             (Champs as ChampsMSAString).Valeur = _getMsaBooleanValue(false);
                        }

                        // The flag and the recolouring follow any recognised enum value, including
                        // a return to NonDefinie.
                        SetUpdate();

                        _updateCouleursCombo();
                    }
                }
            }
        }  

        /// <summary>
        /// Evènement de gain de focus de la zone.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlEdit_Enter(object sender, EventArgs e)
        {
            // Records this wrapper as the parent's current zone whenever its control gains focus.
            if (MsaFicheControl != null)
            {
                MsaFicheControl.CurrentZone = this;
            }
        }

        /// <summary>
        /// Evènement de modification de la date
        /// </summary>
        /// <param name="sender">DateTime Control</param>
        /// <param name="e"></param>
        private void ctrlEdit_DateChanged(object sender, EventArgs e)
        {
            // Only recolours: the field is not written and SetUpdate is not called. An initial
            // value that is not a date becomes null through the as cast.
            DateTime? valeurInitiale = null;
            if (ValeurInitiale != null)
            {
                valeurInitiale = ValeurInitiale as DateTime?;
            }

            if (valeurInitiale == (sender as PaieCBDate).Value)
            {
                (sender as PaieCBDate).ForeColor = CstColors.TextBox_NormalForeColor;
            }
            else
            {
                (sender as PaieCBDate).ForeColor = CstColors.TextBox_ModifiedForeColor;
            }

        }

        /// <summary>
        /// Evènement de modification de texte (TextBox_TextChanged ).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrlEdit_TextChanged(object sender, EventArgs e)
        {
            // The length rule matches MajCouleurChamps, with one extra character allowed for a
            // decimal mark in Montant, Heure and EntierSaisiDecimal.
            PaieTextBox senderCtrl = sender as PaieTextBox;

            bool valeurTropLongue = false;

            // A null text leaves every colour as it was.
            if (senderCtrl.Text != null)
            {
                if (senderCtrl.Text.Length > Length)
                {
                    if (TypeChamps == TypeCtrlEditMSA.Montant || TypeChamps == TypeCtrlEditMSA.Heure || TypeChamps == TypeCtrlEditMSA.EntierSaisiDecimal)
                    {
                        // si une seule virgule ou point, la reduire
                        if (senderCtrl.Text.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) >= 0 || senderCtrl.Text.IndexOf('.') >= 0)
                        {
                            valeurTropLongue = (senderCtrl.Text.Length - 1) > Length;
                        }
                        else
                        {
                            valeurTropLongue = true;
                        }
                    }
                    else
                    {
                        valeurTropLongue = true;
                    }
                }

                // A too-long value shows the error colour and skips the normal and modified
                // comparison.
                if (valeurTropLongue)
                {
                    senderCtrl.ForeColor = CstColors.TextBox_ErrorForeColor;
                }
                else
                {
                    // The mandatory state applies only to string fields with no initial value and
                    // ChampsARenseigner set. For those the fore colour is left unchanged whatever
                    // the text, whereas MajCouleurChamps overwrites it.
                    bool isMandatory = false;
                    if (Champs is ChampsMSAString)
                    {
                        isMandatory = ValeurInitiale == null && Champs.ChampsARenseigner;
                    }
                    
                    String valeurInitChain = String.Empty;

                    // Same reference text as MajCouleurChamps: empty when there is no initial
                    // value, so clearing a box that started empty returns it to the normal colour.
                    if (ValeurInitiale != null)
                    {
                        valeurInitChain = ValeurInitiale as string;
                    }

                    if (!isMandatory)
                    {
                        if (valeurInitChain == senderCtrl.Text)
                        {
                            senderCtrl.ForeColor = CstColors.TextBox_NormalForeColor;
                        }
                        else
                        {
                            senderCtrl.ForeColor = CstColors.TextBox_ModifiedForeColor;
                        }
                    }
                }
            }
        }
        #endregion EventControle
    }
}
