/*
 * Builds and runs one row of a DADSU or DSN declaration form: a panel that shows one rubric
 * (RubriqueDonnee) through an input chosen from its shape, which is a drop-down list when it has
 * an associated table, a date picker, three day/month/year boxes for a free date, or otherwise a
 * text box, with an optional label panel, calculation button and period button beside it.
 * _designPanel builds these controls once from the constructor and, on every later value change,
 * only restyles them through FormateZone. Each change handler writes the value back into
 * Rubrique.Valeur and sets the parent form's Updates flag, so the rubric object holds the current
 * value. Static helpers give grid cells the same colours and error icon, and Dereferencement
 * unhooks and disposes everything when the row is torn down.
 */
namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Janus.Windows.CalendarCombo;
    using Janus.Windows.EditControls;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;
    using AlteTra.CalculsDADSU.Cahier;
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Main;
    using AlteTra.Desktop.Forms.Commun.Tools;
    using AlteTra.Desktop.Forms.Tools;
    using AlteTra.Desktop.Forms.Tools.Controls;
    using AlteTra.Desktop.Forms.Tools.Helpers;
    using AlteTra.Desktop.Main;
    using AlteTra.HelperSystem.Model;
    using AlteTra.Model.Declarations;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
    using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
    using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Main;
    using AlteTra.Model.Salaries;
    using AlteTra.Winforms.Controls;
    using AlteTra.Report.BindingObjects;

    /// <summary>
    /// Classe DADSU_Edit.
    /// </summary>
    internal class DADSU_Edit : PaiePanelNew
    {
        #region Constantes

        /// <summary>
        /// Hauteur d'un champ.
        /// </summary>
        public const int ItemHeight = 23;

        /// <summary>
        /// Hauteur d'un edit (champ de saisie).
        /// </summary>
        public const int EditHeight = 20;
        #endregion

        #region Enumerations

        /// <summary>
        /// Reason a zone is highlighted: ActiveCurrentZone draws Focus with the active border
        /// colour and Error with the error border colour.
        /// </summary>
        public enum ActiveEnum
        {
            Focus,
            Error
        }

        #endregion

        #region Variables statiques

        /// <summary>
        /// Fore colour for values carried over from the previous declaration; FormateZone applies
        /// it to the edit's controls and _getFormat to grid cells, and in both a modified or error
        /// colour set afterwards takes its place.
        /// </summary>
        private static readonly Color _declarationPrecedente = Color.DarkGreen;

        #endregion

        #region Variables de classe

        /// <summary>
        /// Menu contextuel associé aux champs de saisie.
        /// </summary>
        private DADSU_EditContextMenuStrip _contextMenuStrip;

        /// <summary>
        /// Rubrique associée.
        /// </summary>
        private readonly RubriqueDonneePaie _rubriqueDadsu;

        /// <summary>
        /// Rubrique associée.
        /// </summary>
        private readonly DSNRubriqueDonneePaie _rubriqueDsn;

        /// <summary>
        /// Libellé de la rubrique.
        /// </summary>
        private PaieLabelNew _label;

        /// <summary>
        /// Info-bulle du libellé.
        /// </summary>
        private ToolTip _labelToolTip;

        #endregion

        /// <summary>
        /// Style de présentation.
        /// </summary>
        public StyleEdit StypeEdit { get; }
        /// <summary>
        /// Layout mode fixed at construction: Formulaire docks the edit to the top and adds the
        /// label panel, calculation and period buttons and error-provider icons; Grille fills the
        /// host cell with the input alone and skips those extras.
        /// </summary>
        internal enum StyleEdit
        {
            Formulaire,
            Grille
        }

        /// <summary>
        /// Group panel holding this edit; SynchronizeGroupeCheckedState forwards to it when set,
        /// and Dereferencement clears it.
        /// </summary>
        public DADSU_GroupePanel GroupeParent { get; set; }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="paieForm">Fiche parente.</param>
        /// <param name="ficheControl">Fiche DADSU associée.</param>
        /// <param name="contextMenuStrip">Menu contextuel des edits.</param>
        /// <param name="rubrique">Rubrique associée.</param>
        public DADSU_Edit(PaieForm paieForm, IDeclarationFicheControl ficheControl, DADSU_EditContextMenuStrip contextMenuStrip,
            RubriqueDonnee rubrique)
            : this(paieForm, ficheControl, contextMenuStrip, rubrique, StyleEdit.Formulaire)
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="paieForm">Fiche parente.</param>
        /// <param name="contextMenuStrip">Menu contextuel des edits.</param>
        /// <param name="rubrique">Rubrique associée.</param>
        /// <param name="styleEdit"></param>
        public DADSU_Edit(PaieForm paieForm, DADSU_EditContextMenuStrip contextMenuStrip, RubriqueDonnee rubrique,
            StyleEdit styleEdit)
            : this(paieForm, null, contextMenuStrip, rubrique, styleEdit)
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="paieForm">Fiche parente.</param>
        /// <param name="rubrique">Rubrique associée.</param>
        public DADSU_Edit(PaieForm paieForm, RubriqueDonnee rubrique)
            : this(paieForm, null, null, rubrique, StyleEdit.Formulaire)
        {
        }

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="paieForm">Fiche parente.</param>
        /// <param name="ficheControl">Fiche DADSU associée.</param>
        /// <param name="contextMenuStrip">Menu contextuel des edits.</param>
        /// <param name="rubrique">Rubrique associée.</param>
        /// <param name="styleEdit"></param>
        public DADSU_Edit(PaieForm paieForm, IDeclarationFicheControl ficheControl, DADSU_EditContextMenuStrip contextMenuStrip,
            RubriqueDonnee rubrique, StyleEdit styleEdit)
        {
            // Fixed row height of 23, the same height _addLabel gives PnLabel, so each edit stays
            // level with its label panel.
            Height = ItemHeight;
            Margin = new Padding(0);
            Padding = new Padding(0);
            // Form rows stack from the top of their container, while a grid edit takes the whole
            // cell.
            Dock = styleEdit == StyleEdit.Formulaire ? DockStyle.Top : DockStyle.Fill;
            StypeEdit = styleEdit;
            _contextMenuStrip = contextMenuStrip;
            Rubrique = rubrique;
            // At most one of these two casts succeeds; for any other RubriqueDonnee both stay
            // null, and the sum, calculation, period-button and previous-declaration features are
            // then all off.
            _rubriqueDadsu = rubrique as RubriqueDonneePaie;
            _rubriqueDsn = rubrique as DSNRubriqueDonneePaie;
            _paieForm = paieForm;
            FicheControl = ficheControl;
            // Must run last, because it reads Rubrique, StypeEdit, FicheControl and the context
            // menu assigned just above to choose and build the controls.
            _designPanel();
        }

        /// <summary>
        /// Rubrique associée.
        /// </summary>
        public RubriqueDonnee Rubrique
        {
            get;
        }

        /// <summary>
        /// The parameter is not read; the answer comes from the typed rubric fields, so a rubric
        /// that is neither DADSU nor DSN is never treated as a sum.
        /// </summary>
        private bool _rubriqueEstSomme(RubriqueDonnee rubrique)
        {
            if (_rubriqueDadsu != null)
            {
                return _rubriqueDadsu.EstSomme;
            }
            return _rubriqueDsn != null && _rubriqueDsn.EstSomme;
        }

        /// <summary>
        /// Panel conteneur du libellé.
        /// </summary>
        public PaiePanelNew PnLabel { get; private set; }

        /// <summary>
        /// Controle courant.
        /// </summary>
        public Control CurrentControl
        {
            get
            {
                return _currentControl;
            }
            // Every assignment adds an Enter handler to the given control, so each builder sets it
            // once; the handler reports focus to the fiche, and Dereferencement removes it again.
            set
            {
                _currentControl = value;
                _currentControl.Enter += _currentControl_Enter;
            }
        }

        /// <summary>
        /// Focus géré.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _currentControl_Enter(object sender, EventArgs e)
        {
            // Edits built without a fiche, as the shorter constructors do, take no part in zone
            // navigation.
            if (FicheControl != null)
            {
                FicheControl.SetCurrentZone(this, ActiveEnum.Focus);
            }
        }

        /// <summary>
        /// Définit le controle courant comme étant le controle actif d'un point de vu de navigation.
        /// </summary>
        /// <param name="active"></param>
        public void ActiveCurrentZone(ActiveEnum active)
        {
            // Only the first existing control among text box, list and date picker gets the
            // border, so a free date's day/month/year boxes get none.
            Color color = CstColors.ActiveBorder;
            
            if (active == ActiveEnum.Error)
            {
                color = CstColors.ErrorBorder;
            }

            // On active les bordures des zones
            if (_tb != null)
            {
                _tb.BorderColor = color;
            }
            else if (_cbListe != null)
            {
                _cbListe.BorderColor = color;
            }
            else if (_cbDate != null)
            {
                _cbDate.BorderColor = color;
            }
        }

        /// <summary>
        /// Définit les controles comme étant inactifs d'un point de vu de la navigation.
        /// </summary>
        public void DesactivePreviousZone()
        {
            // Checks IsDisposed as well as null, so calling it on an edit whose controls were
            // already disposed leaves them alone.
            if (_tb != null && !_tb.IsDisposed)
            {
                _tb.BorderColor = CstColors.EmptyColor;
            }
            else if (_cbListe != null && !_cbListe.IsDisposed)
            {
                _cbListe.BorderColor = CstColors.EmptyColor;
            }
            else if (_cbDate != null && !_cbDate.IsDisposed)
            {
                _cbDate.BorderColor = CstColors.EmptyColor;
            }
        }

        /// <summary>
        /// Permet de définir si les informations sur la rubrique sont visibles ou non. 
        /// Cela permet d'optimiser la navigation.
        /// </summary>
        /// <param name="visible"></param>
        public void SetVisible(bool visible)
        {
            // The label panel lives in a different container from the edit, so both are toggled
            // together to keep label and field rows matched; the comparison avoids a relayout when
            // nothing changes.
            if (visible != Visible)
            {
                PnLabel.Visible = visible;
                Visible = visible;
            }
        }

        /// <summary>
        /// Fiche DADSU associée.
        /// </summary>
        public IDeclarationFicheControl FicheControl { get; private set; }

        #region Méthodes privées

        /// <summary>
        /// Définit la taille d'un control.
        /// </summary>
        /// <param name="control">Control.</param>
        /// <param name="width">Largeur.</param>
        private void _setSize(Control control, int? width)
        {
            // AutoSize is turned off so the fixed EditHeight of 20 and the chosen width are kept
            // as set.
            control.AutoSize = false;
            control.Height = EditHeight;
            if (width != null)
            {
                control.Width = width.Value;
                return;
            }
            // With no explicit width, the width comes from the rubric's maximum length through
            // _calculeTaille.
            control.Width = _calculeTaille();
        }

        /// <summary>
        /// Ajoute un control.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="left"></param>
        /// <param name="margin"></param>
        private void _addControl(Control control, ref int left, int margin)
        {
            // Lays controls out left to right: the control starts margin pixels after the running
            // left edge, then left moves to its right edge. Example: a 150 px text box at left 0
            // leaves left at 150; an associated 240 px box with margin 1 then sits at 151 and
            // leaves left at 391. A negative margin makes a control overlap the previous one.
            control.Left = left + margin;
            Controls.Add(control);
            left = control.Left + control.Width;
        }

        /// <summary>
        /// Calcule la taille optimale pour un champ.
        /// </summary>
        /// <returns></returns>
        private int _calculeTaille()
        {
            // Maps the rubric's maximum length to a pixel width in steps: up to 8 gives 60, up to
            // 15 gives 150, up to 20 (the EditHeight value) gives 200, up to 30 gives 250, and
            // anything longer 275. Example: LongueurMax 18 fails the first two tests and returns
            // 200.
            if (Rubrique.LongueurMax <= 8)
            {
                return 60;
            }
            if (Rubrique.LongueurMax <= 15)
            {
                return 150;
            }
            if (Rubrique.LongueurMax <= EditHeight)
            {
                return 200;
            }
            if (Rubrique.LongueurMax <= 30)
            {
                return 250;
            }
            return 275;
        }

        /// <summary>
        /// Control that stands for the whole edit for focus, context menu and colouring; set by
        /// whichever _add method built the input.
        /// </summary>
        private Control _currentControl;

        /// <summary>
        /// Fiche parente.
        /// </summary>
        private PaieForm _paieForm;

        #region TextBox

        /// <summary>
        /// TextBox.
        /// </summary>
        private PaieTextBox _tb;

        /// <summary>
        /// Bouton du TextBox.
        /// </summary>
        private PaieButton _btTextBox;

        /// <summary>
        /// Gère les modifications sur la TextBox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tb_TextChanged(object sender, EventArgs e)
        {
            // Stores the raw text on each change; _designPanel then only restyles, because the
            // controls already exist, so the modified and error colours follow the typing.
            Rubrique.Valeur = _tb.Text;
            _designPanel();
            _paieForm.Updates = true;
        }

        /// <summary>
        /// Désactive la frappe (des caractères) si la zone de saisie n'est pas modifiable.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Read-only edits skip the numeric rewriting below.
            if (Rubrique.LectureSeule || (FicheControl != null && FicheControl.LectureSeule))
            {
                return;
            }
            if (Rubrique.Nature == TypeNature.Numerique)
            {
                // Numeric rubrics accept a comma as decimal separator by turning it into a dot
                // before it reaches the box.
                if (e.KeyChar == ',')
                {
                    e.KeyChar = '.';
                }

                // For rubrics with no decimals the dot, whether typed or converted from a comma
                // just above, is swallowed.
                if ((e.KeyChar == '.') && (Rubrique.NbDecimales == 0))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Replaces the displayed text with the rubric's own formatting of the stored value; runs
        /// on LostFocus and from the static FinaliseSaisie.
        /// </summary>
        private void _tb_FinaliseSaisie()
        {
            if (Rubrique.LectureSeule || (FicheControl != null && FicheControl.LectureSeule))
            {
                return;
            }
            string val = Rubrique.FormatValue(Rubrique.Valeur);
            // Writes back only when the formatted text differs, so an already formatted field is
            // left untouched.
            if (PaieOutils.CompareNullableProperty(val, _tb.Text) != 0)
            {
                _tb.Text = val;
            }
        }

        private void _tb_LostFocus(object sender, EventArgs e)
        {
            _tb_FinaliseSaisie();
        }

        /// <summary>
        /// Ajoute la Textbox.
        /// </summary>
        /// <param name="left"></param>
        private void _addTextBox(ref int left)
        {
            // TextBox
            _tb = new PaieTextBox { Text = Rubrique.Valeur };
            // No explicit width is passed, so the width comes from _calculeTaille.
            _setSize(_tb, null);
            _addControl(_tb, ref left, 0);
            if (Rubrique.Nature == TypeNature.Numerique)
            {
                // Numeric values are right-aligned.
                _tb.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            }
            if (Rubrique.LectureSeule || (FicheControl != null && FicheControl.LectureSeule))
            {
                _tb.ReadOnly = true;
            }
            else
            {
                // Mandatory marking is applied only to editable fields.
                _tb.IsMandatory = Rubrique.EstObligatoireMessageEnCoursEvaluation();
            }
            // When the rubric has an associated text, a second 240 px box linked to the main box
            // through TbAssocie is placed one pixel to its right.
            String valAss = Rubrique.GetTexteAssocie();
            if (valAss != null)
            {
                var tbAssocie = new PaieTextBox
                {
                    TbAssocie = _tb,
                    Text = valAss
                };
                _setSize(tbAssocie, 240);
                _addControl(tbAssocie, ref left, 1);
            }

            // Setting CurrentControl adds the Enter handler once; the other handlers follow.
            CurrentControl = _tb;

            _tb.TextChanged += _tb_TextChanged;
            _tb.KeyPress += _tb_KeyPress;
            _tb.LostFocus += _tb_LostFocus;
            // Bouton Calcul
            if (StypeEdit != StyleEdit.Grille && Rubrique != null && _rubriqueEstSomme(Rubrique) && PaieSettings.Autorise_DetailMontants)
            {
                // Bouton
                _btTextBox = new PaieButton { CustomStyle = PaieButton.PaieStyle.TextBoxTool };
                if (_rubriqueEstSomme(Rubrique))
                {
                    // On ouvre le détail
                    _btTextBox.Icon = CstIcons.ParametrageCalculs;
                    _btTextBox.Click += _btCalcul_Click;
                }
                _addControl(_btTextBox, ref left, 3);
            }
            if (StypeEdit == StyleEdit.Grille)
            {
                // In grid style the box fills the cell, overriding the size set by _setSize.
                _tb.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Affiche les détails d'un calcul.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btCalcul_Click(object sender, EventArgs e)
        {
            // Dispatches to the overload matching the rubric's type; for any other type the click
            // does nothing.
            if (_rubriqueDadsu != null)
            {
                AfficheDetailCalcul(_paieForm, _rubriqueDadsu);
            }
            else if (_rubriqueDsn != null)
            {
                AfficheDetailCalcul(_paieForm, _rubriqueDsn);
            }
        }
        #endregion

        #region CBListe

        /// <summary>
        /// CBListe.
        /// </summary>
        private PaieCBListe _cbListe;

        /// <summary>
        /// TextBox associée à la CBListe.
        /// </summary>
        private PaieTextBox _tbListe;

        /// <summary>
        /// Gère les modifications sur la CBListe.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cbListe_ValueChanged(object sender, EventArgs e)
        {
            // Stores the new value first so the styling run by _designPanel compares the
            // up-to-date value.
            _cbListe_FinaliseSaisie();
            _designPanel();
            _paieForm.Updates = true;
        }

        private void _cbListe_FinaliseSaisie()
        {
            // Because ValueMember is Code, the list's Value is the selected code, stored as a
            // string; MajTextBoxAssociees then refreshes the linked label box.
            Rubrique.Valeur = (string)_cbListe.Value;
            _cbListe.MajTextBoxAssociees();
        }

        /// <summary>
        /// Ajoute la CBListe.
        /// </summary>
        /// <param name="left"></param>
        private void _addCBListe(ref int left)
        {
            // CBListe
            _cbListe = new PaieCBListe { DataSource = Rubrique.TableAssociee.Valeurs, Value = Rubrique.Valeur, ValueMember = "Code" };
            // Une colonne Code
            _cbListe.DropDownList.Columns.Add("Code");
            // The Code column takes the rubric's input width from the technical specification, or
            // 50 px when none is given; in form style the combo is that width plus 14, or 84.
            // Example: LargeurZoneSaisie 36 gives a 36 px column and a 50 px combo; 0 gives 50 and
            // 84.
            if (Rubrique.RubriqueCahierTechnique.LargeurZoneSaisie > 0)
            {
                _cbListe.DropDownList.Columns["Code"].Width = Rubrique.RubriqueCahierTechnique.LargeurZoneSaisie;
            }
            else
            {
                _cbListe.DropDownList.Columns["Code"].Width = 50;
            }

            // Une colonne Libelle
            _cbListe.DropDownList.Columns.Add("Libelle");
            _cbListe.DropDownList.Columns["Libelle"].Caption = "Libellé";
            _cbListe.DropDownList.Columns["Libelle"].Width = 300;
            if (Rubrique.LectureSeule || (FicheControl != null && FicheControl.LectureSeule))
            {
                _cbListe.ReadOnly = true;
            }
            else
            {
                _cbListe.IsMandatory = Rubrique.EstObligatoireMessageEnCoursEvaluation();
            }

            CurrentControl = _cbListe;
            _cbListe.ValueChanged += _cbListe_ValueChanged;
            // TextBox associée (libellé)
            _tbListe = new PaieTextBox { CbAssocie = _cbListe, ProprieteAssociee = "Libelle" };
            // The label box shows the Libelle of the selected entry; it is created in both styles
            // but added to the panel only in form style, one pixel after the combo.
            if (StypeEdit == StyleEdit.Formulaire)
            {
                if (Rubrique.RubriqueCahierTechnique.LargeurZoneSaisie > 0)
                {
                    _setSize(_cbListe, Rubrique.RubriqueCahierTechnique.LargeurZoneSaisie + 14);
                }
                else
                {
                    _setSize(_cbListe, 84);
                }

                _addControl(_cbListe, ref left, 0);
                _setSize(_tbListe, 240);
                _addControl(_tbListe, ref left, 1);
            }
            else
            {
                // In grid style the combo width comes from _calculeTaille and docking then fills
                // the cell.
                _setSize(_cbListe, null);
                _cbListe.Dock = DockStyle.Fill;
                _addControl(_cbListe, ref left, 0);
            }
        }

        #endregion

        #region CBDate

        /// <summary>
        /// CBDate.
        /// </summary>
        private PaieCBDate _cbDate;

        private PaieButton _btDate;

        /// <summary>
        /// Subscribed in _addCBDate and removed in Dereferencement; date changes are acted on
        /// through BindableValueChanged below.
        /// </summary>
        private void _cbDate_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Gère les modifications sur la CBDate.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cbDate_BindableValueChanged(object sender, EventArgs e)
        {
            // Same sequence as the list: store the date, restyle, mark the form updated.
            _cbDate_FinaliseSaisie();
            _designPanel();
            _paieForm.Updates = true;
        }


        private void _fillDate(string value)
        {
            // Slashes are stripped before parsing, so a displayed "01/05/2007" and a stored
            // "01052007" reach StringToNullableDateTime in the same form.
            value = value != null ? value.Replace("/", string.Empty) : value;
            DateTime? date = DADSUDateHelper.StringToNullableDateTime(value);

            // A null parse result leaves dd at its default, which sends control to the null-date
            // branch below.
            Valdera.Kernel.DateTime.UbiDate dd = date.HasValue ? new Valdera.Kernel.DateTime.UbiDate((DateTime)date) : default;

            if (dd != default(Valdera.Kernel.DateTime.UbiDate))
            {
                _cbDate.ValueAsUbiDate = dd;
            }
            else
            {
                // For a free date, text that does not parse is still shown, converted by
                // StringToDateLibre with the rubric's regular expression; the TextBox check skips
                // this when the picker exposes none.
                _cbDate.IsNullDate = true;
                // Pour les dates libre, si value ne peut pas être convertie en date  (ex "*"), on insere value dans la date
                if (Rubrique.Nature == TypeNature.DateLibre && !string.IsNullOrEmpty(value) && _cbDate.TextBox != null)
                {
                    _cbDate.TextBox.Text = DADSUDateHelper.StringToDateLibre(value, Rubrique.ExpressionReguliere);
                }
            }
        }

        private void _cbDate_FinaliseSaisie()
        {
            _ = _cbDate.Value;
            if (!_cbDate.IsNullDate)
            {
                // A real date is stored as text by NullableDateTimeToString, the counterpart of
                // the parse in _fillDate.
                Rubrique.Valeur = DADSUDateHelper.NullableDateTimeToString(_cbDate.Value);
            }
            else
            {
                if (Rubrique.Nature != TypeNature.DateLibre)
                {
                    // A cleared date on a strict Date rubric empties the stored value.
                    Rubrique.Valeur = null;
                }
                else
                {
                    // si on arrive pas a convertir la date libre en date alors on insere ce qui est frappé dans la zone
                    Rubrique.Valeur = DADSUDateHelper.DateLibreToString(_cbDate.Text, Rubrique.Valeur, Rubrique.ExpressionReguliere);
                }
            }
        }

        /// <summary>
        /// Ajoute la CBDate.
        /// </summary>
        /// <param name="left"></param>
        private void _addCBDate(ref int left)
        {
            _cbDate = new PaieCBDate();
            if (Rubrique.Nature == TypeNature.DateLibre)
            {
                // A free-date rubric passes its regular expression to the picker.
                _cbDate.RegularExpression = Rubrique.ExpressionReguliere;
            }
            // The null button lets the user clear the date, which _cbDate_FinaliseSaisie turns
            // into a null or free-date value.
            _cbDate.ShowNullButton = true;
            // The stored value is loaded before the change handlers are added below, so loading it
            // is not taken as a user change.
            _fillDate(Rubrique.Valeur);
            _setSize(_cbDate, 90);
            _addControl(_cbDate, ref left, 0);
            if (StypeEdit == StyleEdit.Grille)
            {
                _cbDate.Dock = DockStyle.Fill;
            }
            if (Rubrique.LectureSeule || (FicheControl != null && FicheControl.LectureSeule))
            {
                _cbDate.ReadOnly = true;
                // Read-only also hides the drop-down calendar, not just typing.
                _cbDate.ShowDropDown = false;
            }
            else
            {
                _cbDate.IsMandatory = Rubrique.EstObligatoireMessageEnCoursEvaluation();
            }

            CurrentControl = _cbDate;
            _cbDate.ValueChanged += _cbDate_ValueChanged;
            _cbDate.BindableValueChanged += _cbDate_BindableValueChanged;

            // The period button is form-only, for DADSU rubrics not imported from V08R10, and only
            // for the four rubric numbers below; FormateZone gives the same numbers special
            // colouring.
            if (StypeEdit != StyleEdit.Grille)
            {
                if (_rubriqueDadsu != null && !_rubriqueDadsu.DadsuStockee.ImportV08R10)
                {
                    if (Rubrique.Numero == "S40.G01.00.001" || Rubrique.Numero == "S40.G01.00.003" || Rubrique.Numero == "S60.G05.00.002" || Rubrique.Numero == "S60.G05.00.003")
                    {
                        _btDate = new PaieButton { CustomStyle = PaieButton.PaieStyle.TextBoxTool };
                        _btDate.Icon = CstIcons.Periode;
                        _btDate.Click += _btDate_Click;

                        // Margin -2 pulls the button 2 px over the picker's right edge: a 90 px
                        // picker at left 0 puts the button at 88.
                        _addControl(_btDate, ref left, -2);
                    }
                }
            }
        }

        private void _btDate_Click(object sender, EventArgs e)
        {
            // Acts only when the fiche has an assistant of the DADSU type; otherwise the click
            // does nothing.
            if (FicheControl != null && FicheControl.Assistant != null)
            {
                AlteTra.Desktop.Forms.DADSU.Pages.AssistantDADSU assistant = FicheControl.Assistant as AlteTra.Desktop.Forms.DADSU.Pages.AssistantDADSU;
                if (assistant != null)
                {
                    assistant.AffichePeriodes(Rubrique.Source);
                }
            }            
        }

        #endregion

        #region DateLibre

        /// <summary>
        /// Textbox Jour.
        /// </summary>
        private PaieTextBox _tbJour;

        /// <summary>
        /// Textbox Mois.
        /// </summary>
        private PaieTextBox _tbMois;

        /// <summary>
        /// TextBox Année.
        /// </summary>
        private PaieTextBox _tbAnnee;

        /// <summary>
        /// Gère les modifications sur la textbox de la date libre.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbDateLibre_TextChanged(object sender, EventArgs e)
        {
            // Typing only flags the form; the rubric value is rebuilt from the three boxes when
            // one of them loses focus.
            _paieForm.Updates = true;
        }

        /// <summary>
        /// Recharge la date libre à partir des controles de saisie.
        /// </summary>
        private void _tbDateLibre_DoUpdate()
        {
            // The free date is stored as the plain concatenation of day, month and year, for
            // example "01" + "05" + "2007" = "01052007", which _fillDateLibre splits back by
            // position.
            Rubrique.Valeur = _tbJour.Text + _tbMois.Text + _tbAnnee.Text;
            _designPanel();
            // _paieForm is checked because Dereferencement sets it to null.
            if (_paieForm != null)
            {
                _paieForm.Updates = true;
            }
        }

        /// <summary>
        /// On remplit systématiquement le jour 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbJour_LostFocus(object sender, EventArgs e)
        {
            // Pads a one-digit day to two digits, so "5" becomes "05"; an empty mandatory day
            // becomes "99" and an empty optional day stays empty. The box is rewritten only when
            // the value changed, then the whole date is rebuilt.
            string value = _tbJour.Text;
            if (!string.IsNullOrEmpty(_tbJour.Text))
            {
                value = _tbJour.Text.PadLeft(2, '0');
            }
            else if (_tbJour.IsMandatory)
            {
                value = "99";
            }
            if (PaieOutils.CompareNullableProperty(value, _tbJour.Text) != 0)
            {
                _tbJour.Text = value;
            }
            _tbDateLibre_DoUpdate();
        }

        /// <summary>
        /// On remplit systématiquement le mois 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbMois_LostFocus(object sender, EventArgs e)
        {
            // Same rule as the day: "3" becomes "03", and an empty mandatory month becomes "99".
            string value = _tbMois.Text;
            if (!string.IsNullOrEmpty(_tbMois.Text))
            {
                value = _tbMois.Text.PadLeft(2, '0');
            }
            else if (_tbMois.IsMandatory)
            {
                value = "99";
            }
            if (PaieOutils.CompareNullableProperty(value, _tbMois.Text) != 0)
            {
                _tbMois.Text = value;
            }
            _tbDateLibre_DoUpdate();
        }

        /// <summary>
        /// On remplit systématiquement l'année 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbAnnee_LostFocus(object sender, EventArgs e)
        {
            // A two-digit year is prefixed with "19", so "85" becomes "1985"; any other length,
            // including one or three digits, is kept as typed, and an empty year gets no "99"
            // default.
            string value = _tbAnnee.Text;
            if (!string.IsNullOrEmpty(_tbAnnee.Text) && _tbAnnee.Text.Length == 2)
            {
                value = "19" + _tbAnnee.Text;
            }

            if (PaieOutils.CompareNullableProperty(value, _tbAnnee.Text) != 0)
            {
                _tbAnnee.Text = value;
            }
            _tbDateLibre_DoUpdate();
        }

        /// <summary>
        /// Remplissage de la date libre.
        /// </summary>
        /// <remarks>La valeur de la date peut être la suivante : "", "*" ou "01012007".</remarks>
        /// <param name="value">Valeur de la date libre.</param>
        private void _fillDateLibre(string value)
        {
            // Splits a stored free date into the three boxes by position: two characters of day,
            // two of month, then the rest as year. Example: "01012007" fills "01", "01" and
            // "2007"; "0105" fills day and month only; "1" fills only the day. A null or empty
            // value returns without touching the boxes, so they keep any earlier text.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            int length = value.Length;
            if (length <= 0)
            {
                return;
            }
            int subLength = Math.Min(length, 2);
            _tbJour.Text = value.Substring(0, subLength);
            length -= subLength;
            if (length <= 0)
            {
                return;
            }

            subLength = Math.Min(length, 2);
            _tbMois.Text = value.Substring(2, subLength);
            length -= subLength;
            if (length <= 0)
            {
                return;
            }

            subLength = Math.Min(length, 4);
            // The year takes every character from position 4 to the end of the value.
            _tbAnnee.Text = value.Substring(4, length);
        }

        /// <summary>
        /// Ajoute les contrôles permettant de saisir une date libre.
        /// </summary>
        /// <param name="left"></param>
        private void _addDateLibre(ref int left)
        {
            // TbJour
            _tbJour = new PaieTextBox { MaxLength = 2, RegularExpression = "^[0-9]{0,2}$" };
            // Day and month boxes are EditHeight (20) pixels wide, the year box 40 px and each
            // slash label 10 px.
            _setSize(_tbJour, EditHeight);
            _addControl(_tbJour, ref left, 0);
            // Pour /
            PaieLabelNew lb2 = new PaieLabelNew { Text = "/" };
            _setSize(lb2, 10);
            _addControl(lb2, ref left, 0);
            // TbMois
            _tbMois = new PaieTextBox { MaxLength = 2, RegularExpression = "^[0-9]{0,2}$" };
            _setSize(_tbMois, EditHeight);
            _addControl(_tbMois, ref left, 0);
            // Pour /
            PaieLabelNew lb1 = new PaieLabelNew { Text = "/" };
            _setSize(lb1, 10);
            _addControl(lb1, ref left, 0);
            // TbAnnee
            _tbAnnee = new PaieTextBox { MaxLength = 4, RegularExpression = "^[0-9]{0,4}$" };
            _setSize(_tbAnnee, 40);
            _addControl(_tbAnnee, ref left, 0);
            // Filled only once all three boxes exist, since _fillDateLibre writes into each.
            _fillDateLibre(Rubrique.Valeur);
            if (Rubrique.LectureSeule || (FicheControl != null && FicheControl.LectureSeule))
            {
                _tbJour.ReadOnly = true;
                _tbMois.ReadOnly = _tbJour.ReadOnly;
                _tbAnnee.ReadOnly = _tbJour.ReadOnly;
            }
            else
            {
                // The three boxes share one mandatory flag, which the day and month LostFocus
                // handlers read to fill "99".
                _tbJour.IsMandatory = Rubrique.EstObligatoireMessageEnCoursEvaluation();
                _tbMois.IsMandatory = _tbJour.IsMandatory;
                _tbAnnee.IsMandatory = _tbJour.IsMandatory;
            }

            // The year box stands for the whole free date: it gets the Enter handler, the context
            // menu and CurrentControl's colours, and FormateZone colours day and month separately.
            CurrentControl = _tbAnnee;
            _tbJour.LostFocus += _tbJour_LostFocus;
            _tbJour.TextChanged += _tbDateLibre_TextChanged;
            _tbMois.LostFocus += _tbMois_LostFocus;
            _tbMois.TextChanged += _tbDateLibre_TextChanged;
            _tbAnnee.LostFocus += _tbAnnee_LostFocus;
            _tbAnnee.TextChanged += _tbDateLibre_TextChanged;
        }

        #endregion

        #region Gestion des aides

        private PaieButton _btAide;

        /// <summary>
        /// Ajoute le bouton d'aide.
        /// </summary>
        /// <param name="left"></param>
        private void _addAide(ref int left)
        {
            _btAide = new PaieButton
            {
                Action = AlteTra.Winforms.Controls.UbiUIRulesHelper.UIAction.Help,
                CustomStyle = PaieButton.PaieStyle.Image
            };
            // The help button is keyed by the declaration version and the rubric number.
            _btAide.SetNumeroRubrique(Rubrique.Dadsu.Version.ToString(), Rubrique.Numero);
            _addControl(_btAide, ref left, 0);
        }

        #endregion

        #region Gestion des Erreurs

        private PictureBox _pbErreur;

        /// <summary>
        /// Ajoute le bouton des erreurs.
        /// </summary>
        /// <param name="left"></param>
        private void _addErreur(ref int left)
        {
            // Fixed 20 by 20 picture showing the error image.
            _pbErreur = new PictureBox { Image = DADSU.DADSU_Erreur, Height = EditHeight, Width = EditHeight };
            _addControl(_pbErreur, ref left, 0);
        }
        #endregion

        #region Gestion de la sélection

        /// <summary>
        /// Case à cocher pour savoir si les infos du label sont visible dans le résumé.
        /// </summary>
        private PaieCheckBox _ckVueSimplifiee;

        private PaieLabelNew _lbVueSimplifiee;

        /// <summary>
        /// Mirrors the selection checkbox; without one (grid style, simplified fiche, non-DADSU
        /// rubric or no choice mode) it reads false and ignores writes.
        /// </summary>
        public bool Checked
        {
            get
            {
                if (_ckVueSimplifiee != null)
                {
                    return _ckVueSimplifiee.Checked;
                }
                return false;
            }
            set
            {
                if (_ckVueSimplifiee != null)
                {
                    _ckVueSimplifiee.Checked = value;
                }
            }
        }

        public void SynchronizeGroupeCheckedState()
        {
            // Edits outside a group skip the synchronisation.
            if (GroupeParent != null)
            {
                DADSU_GroupePanel.SynchronizeGroupeCheckedState(GroupeParent);
            }
        }

        #endregion

        private void _addLabel()
        {
            if (StypeEdit == StyleEdit.Grille)
            {
                // On ne fait rien pour une grille.
                return;
            }
            // The label goes in its own panel, not in this edit's Controls; Dereferencement
            // removes it from the parentLabel container it is given.
            PnLabel = new PaiePanelNew { Height = ItemHeight, Dock = DockStyle.Top, Padding = new Padding(5, 7, 0, 1), Margin = new Padding(0) };
            _label = new PaieLabelNew { Dock = DockStyle.Fill };
            PnLabel.Controls.Add(_label);
            _labelToolTip = new ToolTip();
            // Selection extras apply only to DADSU rubrics on a full fiche: choice mode shows a
            // checkbox bound to VisibleResume; otherwise a 20 px slot shows an icon and tooltip
            // when the rubric is visible in the summary and the system is not online.
            if (FicheControl != null && !FicheControl.FicheSimplifiee && _rubriqueDadsu != null)
            {
                // Si c'est le mode choix, on affichera la case pour la selection
                if (FicheControl.ChoixRubriques)
                {
                    // On n'affiche la première checkbox de choix uniquement si le mode n'est pas du fiche simplifié
                    _ckVueSimplifiee = new PaieCheckBox { Dock = DockStyle.Left, Width = ItemHeight, Checked = Rubrique.VisibleResume };
                    _ckVueSimplifiee.CheckedChanged += _ckVueSimplifiee_CheckedChanged;
                    PnLabel.Controls.Add(_ckVueSimplifiee);
                }
                else
                {
                    _lbVueSimplifiee = new PaieLabelNew { Dock = DockStyle.Left, Width = EditHeight };
                    if (Rubrique.VisibleResume && !HelperSystemConfig.IsDsOnline)
                    {
                        _lbVueSimplifiee.ImageAlign = ContentAlignment.MiddleLeft;
                        _lbVueSimplifiee.Image = CstImages.DADSU_VueSimplifiee;
                        _labelToolTip.SetControlToolTip(_lbVueSimplifiee, null, "Rubrique affichée en vue simplifiée", ToolTipIcon.None, false);
                    }
                    PnLabel.Controls.Add(_lbVueSimplifiee);
                }
            }

            // Relies on _label and _labelToolTip created above.
            AfficheLibelle();
        }

        private void _ckVueSimplifiee_CheckedChanged(object sender, EventArgs e)
        {
            // The fiche handles the selection change, with this edit as sender.
            if (FicheControl != null)
            {
                FicheControl.ChoixRubriques_CheckedStateChanged(this, e);
            }
        }

        /// <summary>
        /// Relit la rubrique pour en déterminer le type et les propriétés associées (afficher les bons controles...)
        /// </summary>
        private void _designPanel()
        {
            // A null rubric leaves the edit empty.
            if (Rubrique == null)
            {
                return;
            }
            // Pour gagner en optimisation, le redesign complet est effectué uniquement si les controles de l'edit n'ont pas étés créés (->première création de l'Edit)
            if (!_alreadyDesigned)
            {
                int left = 0;

                // Control choice order: an associated table wins over the nature, so a date rubric
                // with a table gets a list; then Date, then DateLibre, and any other nature falls
                // back to a text box.
                if (Rubrique.TableAssociee != null)
                {
                    _addCBListe(ref left);
                }
                else if (Rubrique.Nature == TypeNature.Date)
                {
                    _addCBDate(ref left);
                }
                else if (Rubrique.Nature == TypeNature.DateLibre)
                {
                    _addDateLibre(ref left);
                }
                else
                {
                    _addTextBox(ref left);
                }

                // The label is added only in form style; _addLabel also returns early for grids.
                if (StypeEdit == StyleEdit.Formulaire)
                {
                    _addLabel();
                }

                // On associe le menu contextuel
                if (_contextMenuStrip != null)
                {
                    // The menu goes on the representative control only, so for a free date only
                    // the year box carries it.
                    CurrentControl.ContextMenuStrip = _contextMenuStrip;
                }
                // From here on, calls from the change handlers skip building and only restyle
                // below.
                _alreadyDesigned = true;
            }

            // On met a jour le texte du bouton d'aide (à chaque fois au cas ou le libellé change)
            if (_label != null && _btAide != null)
            {
                // The help button's zone name is refreshed from the label text on each call.
                _btAide.NomZone = _label.Text;
            }

            // InitControls and FormateZone run on every call, including each value change, so
            // colours and error icons follow the current value.
            UbiControlHelper.InitControls(this);
            FormateZone();
        }

        /// <summary>
        /// Affiche les détails d'un calcul.
        /// </summary>
        internal static void AfficheDetailCalcul(PaieForm formParent, RubriqueDonneePaie rubrique)
        {
            // Only sum rubrics have a calculation to show.
            if (!rubrique.EstSomme)
            {
                return;
            }
            // The DADSU calculation is looked up by the rubric's CodeCalculDADSU, whereas the DSN
            // overload looks it up by the rubric number.
            ICalculDonnee calcul = rubrique.DadsuStockee.MainManager.DeclarationsManager.GetCalculDonneeBySK(rubrique.CodeCalculDADSU);
            if (calcul == null)
            {
                // A missing calculation shows a message and stops.
                PaieMessageBoxHelper.PaieMessageBox(formParent, "Le paramétrage a été supprimé.");
                return;
            }
            ISalarie salarie = rubrique.GetCurrentSalarie();
            // The employee takes priority; the establishment is looked up only when there is no
            // current employee, and with neither the method returns without any message.
            IEtablissement etablissement = salarie != null ? null : rubrique.GetCurrentEtablissement();
            if (salarie == null && etablissement == null)
            {
                return;
            }

            TestParametrageCalculDonnee.AfficheModale(calcul, salarie, etablissement, rubrique, formParent);
        }

        /// <summary>
        /// Affiche les détails d'un calcul.
        /// </summary>
        internal static void AfficheDetailCalcul(PaieForm formParent, DSNRubriqueDonneePaie rubrique)
        {
            if (!rubrique.EstSomme)
            {
                return;
            }
            // Same flow as the DADSU overload, keyed by Numero and reading the DSN storage.
            ICalculDonnee calcul = rubrique.DsnStockee.MainManager.DeclarationsManager.GetCalculDonneeBySK(rubrique.Numero);
            if (calcul == null)
            {
                PaieMessageBoxHelper.PaieMessageBox(formParent, "Le paramétrage a été supprimé.");
                return;
            }
            ISalarie salarie = rubrique.GetCurrentSalarie();
            IEtablissement etablissement = salarie != null ? null : rubrique.GetCurrentEtablissement();
            if (salarie == null && etablissement == null)
            {
                return;
            }

            TestParametrageCalculDonnee.AfficheModale(calcul, salarie, etablissement, rubrique, formParent);
        }


        /// <summary>
        /// Finalise la valeur saisie de la rubrique pour l'enregistrer dans la transaction
        /// </summary>
        /// <param name="edit"></param>
        internal static void FinaliseSaisie(DADSU_Edit edit)
        {
            // Pushes a pending value into the rubric: the text box is reformatted, the date picker
            // and list are written back. Only the first existing control is handled, and free-date
            // boxes have no case, since their LostFocus handlers store the value.
            if (edit._tb != null)
            {
                edit._tb_FinaliseSaisie();
            }
            else if (edit._cbDate != null)
            {
                edit._cbDate_FinaliseSaisie();
            }
            else if (edit._cbListe != null)
            {
                edit._cbListe_FinaliseSaisie();
            }
        }

        internal static void FormatColumnCalcul(GridEXColumn col)
        {
            // Grid column for the calculation button: no caption, fixed 22 px width, not resizable
            // and not editable.
            col.Caption = string.Empty;
            col.Width = 22;
            col.AllowSize = false;
            col.EditType = EditType.NoEdit;
        }

        internal static void SetFormat(RubriqueDonnee rubrique, GridEXCell cell, object value, bool estObligatoire, bool dateFormatee)
        {
            // Applies FormateZone's colour rules to a grid cell: value is turned into text by the
            // rubric's nature, _getFormat picks colours, font style and error flag, and the cell
            // gets a new format style plus the error image when in error. A null rubric leaves the
            // cell untouched.
            if (rubrique != null)
            {
                // Couleurs
                Color foreColor;
                Color backColor;
                FontStyle style;
                bool error;
                // Starts from value as a string; the cases below convert typed values, and any
                // other non-string value leaves valueString null.
                string valueString = value as string;

                // On convertit la valeur en chaine de caractère => la chaine reste vide uniquement si value n'a pas d'équivalent en string (exemple le nombre "pi" ne peut être converti directement en string)
                switch (rubrique.Nature)
                {
                    case TypeNature.Date:
                        // UbiDate and DateTime values both go through UbiDateToString.
                        if (value is Valdera.Kernel.DateTime.UbiDate)
                        {
                            valueString = DADSUPaieDateHelper.UbiDateToString(value as Valdera.Kernel.DateTime.UbiDate);
                        }
                        else if (value is DateTime)
                        {
                            valueString = DADSUPaieDateHelper.UbiDateToString(new Valdera.Kernel.DateTime.UbiDate((DateTime)value));
                        }
                        break;
                    case TypeNature.Numerique:
                        // Decimal and float values use the rubric's own decimal formatting; other
                        // numeric types such as int leave valueString null.
                        if (value is decimal)
                        {
                            valueString = rubrique.DecimalToString((decimal)value);
                        }
                        if (value is float)
                        {
                            valueString = rubrique.DecimalToString(Convert.ToDecimal((float)value));
                        }

                        break;
                    case TypeNature.DateLibre:
                        if (value is string)
                        {
                            // A free-date string is passed through DateLibreToString with the
                            // rubric's current value and regular expression.
                            valueString = DADSUDateHelper.DateLibreToString((string)value, rubrique.Valeur, rubrique.ExpressionReguliere);
                        }
                        break;
                }
                // saisieEnGrille is true here, so read-only cells are not set in italics.
                _getFormat(valueString, estObligatoire, rubrique, out foreColor, out backColor, out style, out error, dateFormatee, true);
                cell.FormatStyle = new GridEXFormatStyle
                {
                    BackColor = backColor,
                    ForeColor = foreColor,
                    Font = new Font(PaieFontHelper.NewPaieFont_Grille(), style)
                };
                
                // The image is set or cleared each time, so a corrected cell loses its error icon.
                if (error)
                {
                    cell.Image = CstImages.Erreur;
                }
                else
                {
                    cell.Image = null;
                }
            }
        }

        private static bool _estValeurModifiee(string valeur, string valeurInitiale)
        {
            // Null and empty count as equal: (null, "") is not a change, while ("12", null) is.
            return valeur != valeurInitiale && (!string.IsNullOrEmpty(valeur) || !string.IsNullOrEmpty(valeurInitiale));
        }

        private static bool _estValeurModifiee(string valeur, string valeurInitiale, bool dateFormatee, TypeNature natureRubrique)
        {
            bool modifie = false;
            if (_estValeurModifiee(valeur, valeurInitiale))
            {
                modifie = true;
                // When the grid shows formatted dates, the raw initial value is formatted by
                // AfficheDate before a second comparison, so a displayed date equal to the stored
                // one is not flagged; for other natures the first comparison stands.
                if (dateFormatee && natureRubrique == TypeNature.Date)
                {
                    modifie = _estValeurModifiee(valeur, DADSUDateHelper.AfficheDate(valeurInitiale));
                }
            }

            return modifie;
        }

        private static void _getFormat(string valeur, bool estObligatoire, RubriqueDonnee rubrique, out Color foreColor, out Color backColor,
            out FontStyle style, out bool error, bool dateFormatee, bool saisieEnGrille)
        {
            // For editable rubrics colours build up in priority order: mandatory colours, then
            // previous-declaration green, then the modified colour, then the error colour, each
            // later one replacing the fore colour.
            foreColor = CstColors.TextBox_NormalForeColor;
            backColor = CstColors.TextBox_NormalBackColor;
            style = FontStyle.Regular;
            error = false;
            if (!rubrique.LectureSeule)
            {
                if (estObligatoire)
                {
                    backColor = UbiStyleHelper.MandatoryBackColor;
                    foreColor = UbiStyleHelper.MandatoryForeColor;
                }
                RubriqueDonneePaie rubDadsU = rubrique as RubriqueDonneePaie;
                if (rubDadsU != null && rubDadsU.EstDeclarationPrecedente)
                {
                    foreColor = _declarationPrecedente;
                }
                if (_estValeurModifiee(valeur, rubrique.ValeurInitiale, dateFormatee, rubrique.Nature))
                {
                    foreColor = CstColors.TextBox_ModifiedForeColor;
                }
                // An empty mandatory field shows only the mandatory colours, not an error; once an
                // error is found the method returns.
                if (rubrique.NbErreurs > 0 && (!estObligatoire || !string.IsNullOrEmpty(valeur)))
                {
                    foreColor = CstColors.TextBox_ErrorForeColor;
                    error = true;
                    return;
                }
            }
            else
            {
                foreColor = CstColors.TextBox_NormalForeColor;
                backColor = CstColors.TextBox_ReadOnlyBackColor;
                // Read-only rubrics ignore errors and changes and get the read-only background, in
                // italics outside grids.
                if (!saisieEnGrille)
                {
                    style = FontStyle.Italic;
                }
            }
        }

        private bool _alreadyDesigned;

        public void FormateZone()
        {
            // Pour gagner en optimisation quand le form est en lecture seule
            if (FicheControl != null && FicheControl.LectureSeule)
            {
                // A read-only fiche keeps the controls' default look, with no colouring or error
                // icons.
                return;
            }
            // En Write mode
            // Si la rubrique provient de la DDT, on affiche en vert
            if ((_rubriqueDadsu != null && _rubriqueDadsu.EstDeclarationPrecedente) || (_rubriqueDsn != null && _rubriqueDsn.EstDeclarationPrecedente))
            {
                // Couleur de forecolor pour les zones issues de la déclaration précédente
                CurrentControl.ForeColor = _declarationPrecedente;
                // Day and month are coloured separately because CurrentControl for a free date is
                // the year box.
                if (_tbJour != null)
                {
                    _tbJour.ForeColor = _declarationPrecedente;
                }
                if (_tbMois != null)
                {
                    _tbMois.ForeColor = _declarationPrecedente;
                }
            }
            else
            {
                // Couleur de forecolor pour les zones non issues de la DDT
                CurrentControl.ForeColor = CstColors.TextBox_NormalForeColor;
                if (_tbJour != null)
                {
                    _tbJour.ForeColor = CstColors.TextBox_NormalForeColor;
                }
                if (_tbMois != null)
                {
                    _tbMois.ForeColor = CstColors.TextBox_NormalForeColor;
                }
            }


            // Rubrique modifiable
            if (Rubrique.LectureSeule == false)
            {
                // Si la rubrique est modifiée
                if (_estValeurModifiee(Rubrique.Valeur, Rubrique.ValeurInitiale))
                {
                    // A change from the initial value shows the modified colour; the error check
                    // below can still replace it.
                    CurrentControl.ForeColor = CstColors.TextBox_ModifiedForeColor;
                    if (_tbJour != null)
                    {
                        _tbJour.ForeColor = CstColors.TextBox_ModifiedForeColor;
                    }
                    if (_tbMois != null)
                    {
                        _tbMois.ForeColor = CstColors.TextBox_ModifiedForeColor;
                    }
                }

                // Si on a une erreur
                if (Rubrique.NbErreurs > 0
                    && (!Rubrique.EstObligatoireMessageEnCoursEvaluation()
                        || !string.IsNullOrEmpty(Rubrique.Valeur)))
                {
                    // Gestion des icones d'erreur
                    if (_paieForm != null && StypeEdit == StyleEdit.Formulaire)
                    {
                        // The error icon attaches to the calculation button when there is one,
                        // otherwise to CurrentControl; only form style uses the form's
                        // ErrorProvider.
                        if (_btTextBox != null)
                        {
                            _paieForm.FormErrorProvider.SetError(_btTextBox, Rubrique.MessageErreur);
                        }
                        else
                        {
                            _paieForm.FormErrorProvider.SetError(CurrentControl, Rubrique.MessageErreur);
                        }
                    }

                    CurrentControl.ForeColor = CstColors.TextBox_ErrorForeColor;
                    if (_tbJour != null)
                    {
                        _tbJour.ForeColor = CstColors.TextBox_ErrorForeColor;
                    }
                    if (_tbMois != null)
                    {
                        _tbMois.ForeColor = CstColors.TextBox_ErrorForeColor;
                    }
                }
                else
                {
                    if (_paieForm != null && StypeEdit == StyleEdit.Formulaire)
                    {
                        if (_btTextBox != null)
                        {
                            // With no error the same target's message is cleared, so a corrected
                            // value loses its icon.
                            _paieForm.FormErrorProvider.SetError(_btTextBox, null);
                        }
                        else
                        {
                            _paieForm.FormErrorProvider.SetError(CurrentControl, null);
                        }
                    }
                }
            }
            else
            {
                // A read-only rubric gets the normal colour and read-only background, and errors
                // are not shown.
                CurrentControl.ForeColor = CstColors.TextBox_NormalForeColor;
                if (_tbJour != null)
                {
                    _tbJour.ForeColor = CstColors.TextBox_NormalForeColor;
                }
                if (_tbMois != null)
                {
                    _tbMois.ForeColor = CstColors.TextBox_NormalForeColor;
                }
                // Déclaration de subrogation
                if (Rubrique.Numero == "S40.G01.00.001" || Rubrique.Numero == "S40.G01.00.003" || Rubrique.Numero == "S60.G05.00.002" || Rubrique.Numero == "S60.G05.00.003")
                {
                    // Fin du contrat subrogé
                    bool estFinDeContratSubroge = Rubrique.Numero == "S40.G01.00.001" || Rubrique.Numero == "S40.G01.00.003";

                    // Get Salariè
                    RubriqueGroupePaie s30g01RG = Rubrique.FindAncetre("S30.G01.00") as RubriqueGroupePaie;
                    // The employee comes from the S30.G01.00 ancestor group; the employee's
                    // declaration record tells whether activity periods (for the S40 numbers) or
                    // inactivity periods (for the S60 numbers) were customised, and if so the
                    // read-only value shows the modified colour.
                    if (s30g01RG != null)
                    {
                        ISalarie salarie = _rubriqueDadsu.DadsuStockee.MainManager.SalariesManager.GetSalarieByPK(s30g01RG.IdObjetPaie.Value);
                        if (salarie != null)
                        {
                            ISalarieDADSU salDADSU = salarie.SalarieDADSU;
                            if (salDADSU != null)
                            {
                                IDADSUSalarie dADSUSalarie = _rubriqueDadsu.DadsuStockee.GetFromDADSUSalaries(salDADSU.InstanceId);
                                if (dADSUSalarie != null)
                                {
                                    if ((estFinDeContratSubroge && dADSUSalarie.PeriodesActivitesPersonnalisees)
                                        || !estFinDeContratSubroge && dADSUSalarie.PeriodesInactivitesPersonnalisees)
                                    {
                                        CurrentControl.ForeColor = CstColors.TextBox_ModifiedForeColor;
                                    }
                                }
                            }
                        }
                    }
                }
                // The read-only background reaches the year box through CurrentControl, and day
                // and month below.
                CurrentControl.BackColor = CstColors.TextBox_ReadOnlyBackColor;
                if (_tbJour != null)
                {
                    _tbJour.BackColor = CstColors.TextBox_ReadOnlyBackColor;
                }
                if (_tbMois != null)
                {
                    _tbMois.BackColor = CstColors.TextBox_ReadOnlyBackColor;
                }
            }
        }

        /// <summary>
        /// Affiche le libellé.
        /// </summary>
        public void AfficheLibelle()
        {
            // When labels are displayed, or there is no fiche, the short label is shown with
            // number and name in the tooltip; otherwise the label carries the number and short
            // label plus "*" for a mandatory rubric, and the tooltip the name.
            if ((FicheControl == null) || FicheControl.AfficherLibelles)
            {
                _label.Text = Rubrique.LibelleCourt;
                _labelToolTip.SetControlToolTip(_label, null, $@"Rubrique {Rubrique.NumeroAffiche} - {Rubrique.Nom}", ToolTipIcon.None, false);
            }
            else
            {
                _label.Text = $@"{Rubrique.NumeroAffiche} - {Rubrique.LibelleCourt}";
                if (Rubrique.EstObligatoireMessageEnCoursEvaluation())
                {
                    _label.Text += "*";
                }
                _labelToolTip.SetControlToolTip(_label, null, Rubrique.Nom, ToolTipIcon.None, false);
            }
        }

        /// <summary>
        /// Relit la rubrique et affiche les bonnes valeurs dans les controles
        /// </summary>
        public void RelitRubrique()
        {
            // Reloads the control from Rubrique.Valeur after the value changed elsewhere, in the
            // same one-control order as the builders; an empty free date leaves its boxes
            // unchanged because _fillDateLibre returns early.
            if (_tb != null)
            {
                _tb.Text = Rubrique.Valeur;
            }
            else if (_cbListe != null)
            {
                _cbListe.Value = Rubrique.Valeur;
            }
            else if (_cbDate != null)
            {
                _fillDate(Rubrique.Valeur);
            }
            else if (_tbJour != null && _tbMois != null && _tbAnnee != null)
            {
                _fillDateLibre(Rubrique.Valeur);
            }
        }

        /// <summary>
        /// Synchronise les définitions de controles avec la rubrique
        /// </summary>
        public void Synchronise(ActiveEnum active)
        {
            if (CurrentControl != null)
            {
                // Focusing raises Enter, which reports the zone to the fiche, and then the border
                // is drawn.
                CurrentControl.Focus();
                ActiveCurrentZone(active);
            }
        }

        public void SetText(string value)
        {
            // Writes only to the control; Rubrique is not assigned here, and free dates have no
            // case.
            if (_tb != null)
            {
                _tb.Text = value;
            }
            else if (_cbListe != null)
            {
                _cbListe.Value = value;
            }
            else if (_cbDate != null)
            {
                _fillDate(value);
            }
        }

        /// <summary>
        /// Booléen qui renvoie vrai si on peut afficher l'aide sur la rubrique (cas du DADSU).
        /// </summary>
        public bool AideAutorisee
        {
            get
            {
                // Help needs a fiche.
                return FicheControl != null;
            }
        }

        public void AfficheAide()
        {
            if (FicheControl != null)
            {
                FicheControl.AfficheAide();
            }
        }

        public void ReinitialiseCurrentZone()
        {
            if (FicheControl != null)
            {
                FicheControl.ReinitialiserCurrentZone();
            }
        }

        public bool ModifierParametrageAutorise
        {
            // Editing an existing calculation needs a sum rubric and calculation access;
            // CreerParametrageAutorise requires a non-sum rubric, so at most one of the two is
            // true.
            get { return _rubriqueEstSomme(Rubrique) && PaieSettings.Autorise_AccesCalculs; }
        }

        public void AfficheParametrage()
        {
            // DSN rubrics open the DSN calculation type and all others the DADSU one; the dialog
            // is disposed when it closes.
            Type calcType = _rubriqueDsn != null ? typeof(CalculDSNBindingObject) : typeof(CalculDADSUBindingObject);

            using (ParametrageCalculDonnee parametrage = new ParametrageCalculDonnee(_paieForm, calcType, Rubrique.Numero))
            {
                parametrage.ShowDialog();
            }
        }

        public bool CreerParametrageAutorise
        {
            get
            {
                // Creating a calculation is offered only for numeric rubrics that are not yet
                // sums.
                return !_rubriqueEstSomme(Rubrique) && Rubrique.Nature == TypeNature.Numerique && PaieSettings.Autorise_AccesCalculs;
            }
        }

        private static void _dereferencement(Control parent, Control enfant)
        {
            // The context menu came from the constructor, so it is detached and not disposed with
            // the child.
            enfant.ContextMenuStrip = null;
            parent.Controls.Remove(enfant);
            enfant.Dispose();
        }

        public static void Dereferencement(DADSU_Edit edit, Control parentEdit, Control parentLabel)
        {
            // Tears down the edit: references to menu, fiche, group and form are dropped first,
            // then each created control is unhooked from the handlers this class added and
            // disposed, the label panel is removed from parentLabel and disposed, and finally the
            // edit itself. The edit must not be used afterwards; either parent may be null.
            edit._contextMenuStrip = null;
            edit.FicheControl = null;
            edit.GroupeParent = null;
            edit._paieForm = null;

            if (edit._tb != null)
            {
                // Enter was added by the CurrentControl setter, so it is removed from each control
                // that could have been CurrentControl.
                edit._tb.Enter -= edit._currentControl_Enter;
                edit._tb.KeyPress -= edit._tb_KeyPress;
                edit._tb.LostFocus -= edit._tb_LostFocus;
                edit._tb.TextChanged -= edit._tb_TextChanged;
                _dereferencement(edit, edit._tb);
            }
            if (edit._btTextBox != null)
            {
                edit._btTextBox.Click -= edit._btCalcul_Click;
                _dereferencement(edit, edit._btTextBox);
            }
            if (edit._cbListe != null)
            {
                edit._cbListe.Enter -= edit._currentControl_Enter;
                edit._cbListe.ValueChanged -= edit._cbListe_ValueChanged;
                _dereferencement(edit, edit._cbListe);
            }
            if (edit._tbListe != null)
            {
                // _tbListe has no handlers of its own and is created in both styles, though added
                // to the panel only in form style.
                _dereferencement(edit, edit._tbListe);
            }
            if (edit._cbDate != null)
            {
                edit._cbDate.Enter -= edit._currentControl_Enter;
                edit._cbDate.BindableValueChanged -= edit._cbDate_BindableValueChanged;
                edit._cbDate.ValueChanged -= edit._cbDate_ValueChanged;
                _dereferencement(edit, edit._cbDate);
            }
            if (edit._btDate != null)
            {
                edit._btDate.Click -= edit._btDate_Click;
                _dereferencement(edit, edit._btDate);
            }
            if (edit._tbAnnee != null)
            {
                edit._tbAnnee.Enter -= edit._currentControl_Enter;
                edit._tbAnnee.LostFocus -= edit._tbAnnee_LostFocus;
                edit._tbAnnee.TextChanged -= edit._tbDateLibre_TextChanged;
                _dereferencement(edit, edit._tbAnnee);
            }
            if (edit._tbJour != null)
            {
                edit._tbJour.Enter -= edit._currentControl_Enter;
                edit._tbJour.LostFocus -= edit._tbJour_LostFocus;
                edit._tbJour.TextChanged -= edit._tbDateLibre_TextChanged;
                _dereferencement(edit, edit._tbJour);
            }
            if (edit._tbMois != null)
            {
                edit._tbMois.Enter -= edit._currentControl_Enter;
                edit._tbMois.LostFocus -= edit._tbMois_LostFocus;
                edit._tbMois.TextChanged -= edit._tbDateLibre_TextChanged;
                _dereferencement(edit, edit._tbMois);
            }
            if (edit._ckVueSimplifiee != null)
            {
                edit._ckVueSimplifiee.Enter -= edit._currentControl_Enter;
                edit._ckVueSimplifiee.CheckedChanged -= edit._ckVueSimplifiee_CheckedChanged;
                // Label-panel children are removed from PnLabel, not from the edit.
                _dereferencement(edit.PnLabel, edit._ckVueSimplifiee);
            }
            if (edit._label != null)
            {
                // The tooltip entry is removed before the label is disposed, and the tooltip
                // itself is disposed below.
                edit._labelToolTip.RemoveControlToolTip(edit._label);
                _dereferencement(edit.PnLabel, edit._label);
            }
            if (edit._lbVueSimplifiee != null)
            {
                _dereferencement(edit.PnLabel, edit._lbVueSimplifiee);
            }
            if (edit._labelToolTip != null)
            {
                edit._labelToolTip.Dispose();
                edit._labelToolTip = null;
            }
            if (parentLabel != null)
            {
                // PnLabel is taken out of its container before disposal, and the edit is removed
                // and disposed last.
                parentLabel.Controls.Remove(edit.PnLabel);
            }
            if (edit.PnLabel != null)
            {
                edit.PnLabel.Dispose();
            }
            if (parentEdit != null)
            {
                parentEdit.Controls.Remove(edit);
            }
            edit.Dispose();
        }
        #endregion
    }
}
