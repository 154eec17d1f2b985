/*
 * Lays out one group of declaration rubrics as a collapsible panel tree: plain fields edited
 * through DADSU_Edit controls in a label/editor form, a nature/amount grid, a grid whose rows can
 * be added and deleted, and nested sub-group panels, including repeatable blocks with
 * Ajouter/Supprimer buttons. Callers first fill the lists through the Add... methods, then call
 * Design, which builds the child panels under suspended layout and designs each sub-group in turn;
 * FinalizeLayout later resumes those layouts. Static helpers walk the tree to refresh titles and
 * values, find and open the panel holding a rubric, apply collapsed state and propagate check
 * states in rubric-choice mode. Adding or deleting groups updates the DADSUPaie or DSNPaie model,
 * the fiche control and the owner form's Updates flag, and Dereferencement unhooks and disposes a
 * panel and its children.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;
using System.ComponentModel;

using Janus.Windows.GridEX;
using Janus.Windows.UI.StateManagement;

using Sage.Common.Tools.Configuration;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;


namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    /// <summary>
    /// One instance displays one RubriqueGroupe; what it shows depends on which of the registration
    /// lists below are non-empty when Design runs.
    /// </summary>
    internal class DADSU_GroupePanel : PaieCollapsiblePanel
    {
        /// <summary>
        /// Sub-group panels actually attached by AddSousGroupeBloc, as opposed to
        /// _listeTousSousGroupes, which holds the panels registered before Design; RechercheZone by
        /// number, the check-state helpers and block deletion walk this list.
        /// </summary>
        public List<DADSU_GroupePanel> SousGroupes { get; } = new List<DADSU_GroupePanel>();
        /// <summary>
        /// Field editors of the form part; a non-empty list makes _fiche true and triggers
        /// _designFiche.
        /// </summary>
        private readonly List<DADSU_Edit> _listeRubriquesEdits = new List<DADSU_Edit>();

        /// <summary>
        /// Rows of the nature/amount grid; the first row decides the grid's columns, and a
        /// non-empty list makes _tableau true.
        /// </summary>
        private readonly List<IRubriqueGroupeNature> _listeLignesTableau = new List<IRubriqueGroupeNature>();

        /// <summary>
        /// Every registered sub-group, simple or repeatable, in registration order; Design attaches
        /// them in this order, and the recursive helpers and Dereferencement walk it.
        /// </summary>
        private readonly List<DADSU_GroupePanel> _listeTousSousGroupes = new List<DADSU_GroupePanel>();
        /// <summary>
        /// Repeatable blocks; a non-empty list adds the Ajouter/Supprimer header, and the count
        /// drives whether Supprimer is enabled.
        /// </summary>
        private readonly List<DADSU_GroupePanel> _listeSousGroupesMultiples = new List<DADSU_GroupePanel>();
        /// <summary>
        /// Data source of the add/remove grid; each entry wraps one RubriqueGroupe, and index i
        /// matches grid row i when RechercheZone moves to a row.
        /// </summary>
        private readonly BindingList<RubriqueGroupeVueTableau> _listeLignesAjoutSuppressionTableau = new BindingList<RubriqueGroupeVueTableau>();

        private readonly List<DADSU_GroupePanel> _listeSousGroupesSimples = new List<DADSU_GroupePanel>();
        private IDeclarationFicheControl _ficheControl;
        private AlteTra.Desktop.Forms.Tools.Controls.PaieForm _owner;
        private DADSU_EditContextMenuStrip _contextMenu;

        private PaiePanelNew _panelSousGroupes;
        /// <summary>
        /// Set when this panel is attached under another one; null for the root, which ends the
        /// upward walks in _ouvreGroupe and the check-state helpers.
        /// </summary>
        private DADSU_GroupePanel _groupeParent;

        /// <summary>
        /// Set to the parent's level plus one when attached, so the root is level 0 and its direct
        /// sub-groups level 1.
        /// </summary>
        private int _nestedLevel;
        private PaiePanelNew _panelGauche;
        private PaiePanelNew _panelDroite;
        private PaiePanelNew _panelFiche;

        private PaiePanelNew _panelTableau;
        private PaieGrille _grilleTableau;
        /// <summary>
        /// Replaced in _supprimerGroupes when the group this panel points to is itself deleted, so
        /// it can change after construction.
        /// </summary>
        public RubriqueGroupe Rubrique { get; private set; }
        /// <summary>
        /// Prefix of calculation-detail column keys; the 1-based amount index is appended, so the
        /// column for the second amount is keyed "Calculette2".
        /// </summary>
        private const string _keyColonneCalculette = "Calculette";

        #region Ajout/suppression blocs

        private PaiePanelNew _panelEnteteAjoutSuppressionBloc;
        private PaieButton _btSupprimerBloc;
        private PaieButton _btAjouterBloc;

        #endregion Ajout/suppression blocs

        #region Ajout/suppressio tableau

        private PaiePanelNew _panelAjoutSuppressionTableau;
        private PaieGrille _grilleAjoutSuppressionTableau;
        private PaieButton paieButtonMasquerColonnes;

        #endregion Ajout/suppressio tableau

        /// <summary>
        /// Editor built for the grid cell being edited; _getDADSUEdit sets it and
        /// _getValueFromDADSUEdit reads then clears it, so only one cell edit is tracked at a time.
        /// </summary>
        private DADSU_Edit _currentDADSUEdit;


        /// <summary>
        /// Attaches a sub-group panel: it must be designed before being added, and it depends on
        /// _panelSousGroupes having been created and parented by Design.
        /// </summary>
        public void AddSousGroupeBloc(DADSU_GroupePanel sousGroupe)
        {
            // The nesting level is set before Design runs on the sub-group so its own sub-groups
            // get the next level.
            sousGroupe._nestedLevel = _nestedLevel + 1;
            sousGroupe.Design();
            SousGroupes.Add(sousGroupe);
            sousGroupe._groupeParent = this;
            // The new panel joins the container holding _panelSousGroupes, which Design placed in
            // PnContenu, rather than _panelSousGroupes itself.
            _panelSousGroupes.Parent.Controls.Add(sousGroupe);
            // Child index 0 puts the panel at the front of the z-order; WinForms docks controls in
            // reverse z-order, so this panel is docked after its siblings.
            _panelSousGroupes.Parent.Controls.SetChildIndex(sousGroupe, 0);
        }

        /// <summary>
        /// Finds the attached panel whose Rubrique is the given group by reference, drops it from
        /// the three lists that may hold it, and detaches and disposes it through Dereferencement.
        /// </summary>
        private void _removeSousGroupeBloc(RubriqueGroupe sousGroupe)
        {
            foreach (DADSU_GroupePanel dsgp in SousGroupes)
            {
                if (dsgp.Rubrique == sousGroupe)
                {
                    SousGroupes.Remove(dsgp);
                    _listeTousSousGroupes.Remove(dsgp);
                    _listeSousGroupesMultiples.Remove(dsgp);
                    dsgp.Dereferencement(_panelSousGroupes);
                    // Supprimer stays enabled only while at least two repeatable blocks remain;
                    // with one left it is disabled.
                    _btSupprimerBloc.Enabled = _listeSousGroupesMultiples.Count > 1;

                    // The loop must stop right after the removal, since continuing to enumerate
                    // SousGroupes after Remove would throw InvalidOperationException.
                    break;
                }
            }
        }

        protected override bool SetVisibleStatusOnCollapsed => true;

        /// <summary>
        /// Panels shown as add/remove sub-groups get no title style; all others get the indented
        /// collapsible title.
        /// </summary>
        public DADSU_GroupePanel(RubriqueGroupe rubrique, bool sousGroupeAjoutSuppression, IDeclarationFicheControl ficheControl, DADSU_EditContextMenuStrip contextMenu, AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner) :
            this(rubrique, sousGroupeAjoutSuppression, ficheControl, contextMenu, sousGroupeAjoutSuppression ? PaieStyle.None : PaieStyle.CollapsiblePanelTitleIndented, owner)
        {
        }

        /// <summary>
        /// Only stores references; no child control exists until Design is called.
        /// </summary>
        public DADSU_GroupePanel(RubriqueGroupe rubrique, bool sousGroupeAjoutSuppression, IDeclarationFicheControl ficheControl, DADSU_EditContextMenuStrip contextMenu, PaieStyle style, AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner) :
            base(true, style)
        {
            this._owner = owner;
            _ficheControl = ficheControl;
            _contextMenu = contextMenu;
            Rubrique = rubrique;
        }

        /// <summary>
        /// True when nothing was registered as fields, sub-groups or grid rows; rows of the
        /// add/remove grid are not counted.
        /// </summary>
        public bool EstVide => _listeRubriquesEdits.Count == 0 && _listeTousSousGroupes.Count == 0 && _listeLignesTableau.Count == 0;
        private bool _fiche => _listeRubriquesEdits.Count > 0;

        /// <summary>
        /// Returns the internal list itself, so changes made by the caller affect this panel.
        /// </summary>
        public List<DADSU_Edit> GetisteRubriquesEdits()
        {
            return _listeRubriquesEdits;
        }

        /// <summary>
        /// Creates the editor right away but places it only in _designFiche; for four specific
        /// rubric numbers, leaving the field refreshes the assistant ribbon's left pane through
        /// Edit_Validating.
        /// </summary>
        public void AddRubriqueFiche(RubriqueDonnee rubrique)
        {
            DADSU_Edit edit = new DADSU_Edit(_owner, _ficheControl, _contextMenu, rubrique);
            if (rubrique.Numero == "S21.G00.22.001" ||
                rubrique.Numero == "S21.G00.20.001" || 
                rubrique.Numero == "S21.G00.22.002"  ||
                rubrique.Numero == "S21.G00.20.002")
            {
                edit.Validating += Edit_Validating;
            }
            _listeRubriquesEdits.Add(edit);
        }

        #region Fonctions utilitaires, sans réference sur les controles

        /// <summary>
        /// remonte l'arbre du controle passé en paramètre jusqu'à atteindre le controle du type spécifié
        /// </summary>
        private PaieAssistantRibbon GetParentAsPaieAssistantRibbon(DADSU_Edit edit)
        {
            // A null editor or one not yet parented yields a null start, so the method returns
            // null.
            Control parent = edit?.Parent;
            while (parent != null)
            {
                if (parent is PaieAssistantRibbon)
                {
                    break;
                }
                else
                {
                    parent = parent.Parent;
                }
            }
            // When the walk reached the top without finding the ribbon, parent is null and the
            // cast returns null.
            return parent as PaieAssistantRibbon;
        }

        /// <summary>
        /// remonte l'arbre du controle passé en paramètre jusqu'à atteindre le controle du type spécifié
        /// </summary>
        private PaieAssistantRibbon GetParentAsPaieAssistantRibbon(PaieButton paieBouton)
        {
            Control parent = paieBouton?.Parent;
            while (parent != null)
            {
                if (parent is PaieAssistantRibbon)
                {
                    break;
                }
                else
                {
                    parent = parent.Parent;
                }
            }
            return parent as PaieAssistantRibbon;
        }                

        /// <summary>
        /// Never sets Cancel, so validation never blocks focus; it only refreshes the left pane of
        /// the enclosing assistant ribbon when the sender is an editor placed inside one.
        /// </summary>
        private void Edit_Validating(object sender, CancelEventArgs e)
        {
            PaieAssistantRibbon parent = GetParentAsPaieAssistantRibbon(sender as DADSU_Edit);
            if (parent != null)
            {
                parent.RefreshPnGaucheContenu();
            }
        }

        #endregion

        public void AddLigneTableau(IRubriqueGroupeNature groupeNature)
        {
            _listeLignesTableau.Add(groupeNature);
        }

        private bool _tableau => _listeLignesTableau.Count > 0;

        /// <summary>
        /// Détermine pour le groupe principal (cad non modifié via le boutton ajouter/supprimer)
        /// si la suppression est autorisée, c'est à dire si le groupe existe réellement ou
        /// s'il a soit-même été ajouté par l'utilisateur (boutton ajouter).
        /// Un ajout de groupe par l'utilisateur genere le "statut" Creation, s'il n'a pas ce statut c'est que le
        /// groupe existait auparavant (Modification ou constant, ou lecture seule calculée par ex)
        /// </summary>
        public bool AllowDeleteMainGroup { get; set; }

        /// <summary>
        /// Registers a repeatable block in both the block list and the full list; the block's own
        /// Validating event is also routed to Edit_Validating.
        /// </summary>
        public void AddSousGroupeMultiples(DADSU_GroupePanel groupe)
        {
            groupe.Validating += Edit_Validating;
            _listeSousGroupesMultiples.Add(groupe);
            _listeTousSousGroupes.Add(groupe);
        }

        private bool _ajoutSuppressionBloc => _listeSousGroupesMultiples.Count > 0;

        /// <summary>
        /// Each group is wrapped in a RubriqueGroupeVueTableau, the row type the add/remove grid
        /// and its callbacks expect.
        /// </summary>
        public void AddLigneAjoutSuppressionTableau(RubriqueGroupe groupe)
        {
            _listeLignesAjoutSuppressionTableau.Add(new RubriqueGroupeVueTableau(groupe));
        }
        private bool _ajoutSuppressionTableau => _listeLignesAjoutSuppressionTableau.Count > 0;


        /// <summary>
        /// Simple sub-groups are only tracked for attachment; unlike repeatable blocks they do not
        /// enable the Ajouter/Supprimer header.
        /// </summary>
        public void AddSousGroupeSimple(DADSU_GroupePanel groupe)
        {
            _listeSousGroupesSimples.Add(groupe);
            _listeTousSousGroupes.Add(groupe);
        }

        /// <summary>
        /// Builds the label column, editor column and their container, all with layout suspended
        /// until FinalizeLayout.
        /// </summary>
        private void _designFiche()
        {
            _panelFiche = new PaiePanelNew();
            _panelFiche.SuspendLayout();
            _panelDroite = new PaiePanelNew();
            _panelDroite.SuspendLayout();
            _panelGauche = new PaiePanelNew();
            _panelGauche.SuspendLayout();

            // Editors are added from last to first, but TabIndex receives the editor's original
            // position, so tabbing still follows the order of the list.
            for (int i = _listeRubriquesEdits.Count - 1; i >= 0; i--)
            {
                DADSU_Edit edit = _listeRubriquesEdits[i];
                // In a group whose occurrences can be added or deleted, key rubrics and those
                // flagged by the fiche control get a callback after value changes, because the
                // title shows the key values.
                if (Rubrique.AjoutSuppression)
                {
                    bool estRubEvtAfterEdit = false;
                    if (_ficheControl != null)
                    {
                        estRubEvtAfterEdit = _ficheControl.EstRubriqueEvntAfterEdit(edit.Rubrique);
                    }
                    if (Rubrique.RubriquesCle.IndexOf(edit.Rubrique) >= 0 | estRubEvtAfterEdit)
                    {
                        edit.Rubrique.AfterValueChangedExternalUse = _afterEditValueChanged;
                    }
                }

                _panelGauche.Controls.Add(edit.PnLabel);
                _panelDroite.Controls.Add(edit);
                edit.GroupeParent = this;
                edit.TabIndex = i;
            }
        }

        /// <summary>
        /// Rebuilds the title from the new key values and then asks the fiche control to refresh
        /// its information without a full reload.
        /// </summary>
        private void _afterEditValueChanged()
        {
            _afficheTitre();
            _ficheControl.ActualiseInfos(false);
        }

        /// <summary>
        /// Each editor row is 23 pixels high, matching the height Design gives the form; with four
        /// editors the form is 102 high, and hiding one brings it to 79.
        /// </summary>
        public void ShowEdit(DADSU_Edit edit, bool visible)
        {
            // The height changes only on an actual visibility change, so repeated calls with the
            // same value do not drift the panel height.
            if (edit.Visible != visible)
            {
                edit.SetVisible(visible);
                if (visible)
                {
                    _panelFiche.Height += 23;
                }
                else
                {
                    _panelFiche.Height -= 23;
                }
            }
        }

        /// <summary>
        /// Builds the read-only nature/amount grid; the first row supplies the amount count, labels
        /// and formats, so every row is expected to share that layout.
        /// </summary>
        private void _designTableau()
        {
            _grilleTableau = new PaieGrille();
            _grilleTableau.Dock = DockStyle.Fill;
            _grilleTableau.RootTable = new GridEXTable();
            // The two nature columns are fixed and shown with the read-only background.
            _grilleTableau.ColumnAdd("CodeNature", "Nature", 44, true).CellStyle.BackColor = CstColors.TextBox_ReadOnlyBackColor;
            _grilleTableau.ColumnAdd("LibelleNature", "Libellé", 200, true).CellStyle.BackColor = CstColors.TextBox_ReadOnlyBackColor;

            bool votreSaisieVisible = false;
            if (_listeLignesTableau.Count > 0)
            {
                IRubriqueGroupeNature rubriqueNature = _listeLignesTableau[0];
                bool ecartTableau = false;   // des données viennent  elles d'une table
                for (int i = 0; i < rubriqueNature.NbMontants; i++)
                {
                    // Amount keys are "Montant1" to "MontantN"; _getRubriqueDonnee parses that
                    // suffix back into an index.
                    GridEXColumn montantColonne = _grilleTableau.ColumnAdd("Montant" + (i + 1), rubriqueNature.GetLibelleMontant(i), 80, true);
                    montantColonne.HeaderToolTip = rubriqueNature.GetToolTipMontant(i);
                    // Numeric amounts are right aligned and text amounts widened to 82; a positive
                    // input width from the technical definition then overrides either width, while
                    // 0 keeps the default of 80.
                    if (rubriqueNature.GetRubriqueMontant(i).Nature == TypeNature.Numerique)
                    {
                        montantColonne.TextAlignment = TextAlignment.Far;
                    }
                    else if (rubriqueNature.GetRubriqueMontant(i).Nature == TypeNature.Chaine)
                    {
                        montantColonne.Width = 82;
                    }
                    montantColonne.EditType = EditType.CustomEdit;
                    short colWidth = rubriqueNature.GetRubriqueMontant(i).RubriqueCahierTechnique.LargeurZoneSaisie;
                    if (colWidth > 0) montantColonne.Width = colWidth;

                    // Cells of this column are edited through a DADSU_Edit built by _getDADSUEdit,
                    // whose value is read back by _getValueFromDADSUEdit.
                    _grilleTableau.AddGetControlForCustomEditList(montantColonne.Key, _getDADSUEdit);
                    _grilleTableau.AddGetValueFromCustomEditList(montantColonne.Key, _getValueFromDADSUEdit);

                    // A calculation-detail column follows an amount only when detailed amounts are
                    // allowed in the settings and the amount is a sum; its presence later hooks
                    // the click handler.
                    if (PaieSettings.Autorise_DetailMontants && rubriqueNature.GetRubriqueMontant(i).EstSomme)
                    {
                        votreSaisieVisible = true;
                        GridEXColumn colDetailMontant = _grilleTableau.ColumnAdd(_keyColonneCalculette + (i + 1), null, null, true);
                        DADSU_Edit.FormatColumnCalcul(colDetailMontant);
                        colDetailMontant.Image = CstImages.ParametrageCalculs;
                    }

                    _grilleTableau.OnFormatCell = _tableau_FormatCell;

                    // On the first pass only, all amounts are scanned for an associated table; if
                    // any has one, the first amount column shows cell tool tips and FormattingRow
                    // is hooked to fill them.
                    if (i == 0)
                    {
                        for (int j = 0; j < rubriqueNature.NbMontants; j++)
                        {
                            if (rubriqueNature.GetRubriqueMontant(j).TableAssociee != null)
                            {
                                ecartTableau = true;
                                montantColonne.CellToolTip = Janus.Windows.GridEX.CellToolTip.Show;
                            }
                        }
                    }
                }

                // Unit code and label columns appear only when the first row carries a unit
                // rubric.
                if (rubriqueNature.RubriqueUnite != null)
                {
                    _grilleTableau.ColumnAdd("CodeUnite", "Unité", 44, true).CellStyle.BackColor = CstColors.TextBox_ReadOnlyBackColor;
                    _grilleTableau.ColumnAdd("LibelleUnite", "Libellé", 200, true).CellStyle.BackColor = CstColors.TextBox_ReadOnlyBackColor;
                }
                if (votreSaisieVisible)
                {
                    _grilleTableau.Click += _tableau_Click;
                }
                if (ecartTableau)
                {
                    _grilleTableau.FormattingRow += _tableau_FormattingRow;
                }
            }
            // The data source is a plain List, which raises no change notifications, so
            // RelitRubriques refreshes this grid explicitly.
            _grilleTableau.DataSource = _listeLignesTableau;
            // Width is the sum of column widths plus 1 per column, plus 1; the two nature columns
            // and one 80-wide amount give 45 + 201 + 81 + 1 = 328.
            int grilleWidth = 0;
            for (int i = 0; i < _grilleTableau.RootTable.Columns.Count; i++)
            {
                grilleWidth += _grilleTableau.RootTable.Columns[i].Width + 1;
            }
            _grilleTableau.GroupByBoxVisible = false;
            _grilleTableau.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            _grilleTableau.BackColor = CstColors.Conteneur_ZonesSaisie_BackColor;
            _grilleTableau.Width = grilleWidth + 1;
            _grilleTableau.Left = 20;
            _grilleTableau.Top = 10;
            _grilleTableau.AutoEdit = true;
            _grilleTableau.UpdateMode = UpdateMode.Never;

            // The grid's panel is created suspended here; Design puts the grid in it and sets its
            // height.
            _panelTableau = new PaiePanelNew();
            _panelTableau.SuspendLayout();
        }

        /// <summary>
        /// Does nothing when the block header was never built, that is, when the group has no
        /// repeatable blocks.
        /// </summary>
        public void ShowAjoutSuppressionBloc(bool visible)
        {
            if (_panelEnteteAjoutSuppressionBloc != null)
            {
                _panelEnteteAjoutSuppressionBloc.Visible = visible;
            }
        }

        /// <summary>
        /// Builds the Ajouter/Supprimer toolbar; Supprimer sits one pixel to the right of Ajouter,
        /// at 3 + 70 + 1 = 74.
        /// </summary>
        private void _designAjoutSuppressionBloc()
        {
            _btAjouterBloc = new PaieButton();
            _btAjouterBloc.CustomStyle = PaieButton.PaieStyle.Toolbar_Texte;
            _btAjouterBloc.Text = "Ajouter";
            _btAjouterBloc.Top = 1;
            _btAjouterBloc.Left = 3;
            _btAjouterBloc.Width = 70;
            _btAjouterBloc.Click += this._btAjouterBloc_Click;
            // Both buttons are enabled or disabled by this class, through
            // _affecteEnabledStatusBloc and the add and delete code.
            _btAjouterBloc.EnabledByBindingSource = false;

            _btSupprimerBloc = new PaieButton();
            _btSupprimerBloc.CustomStyle = PaieButton.PaieStyle.Toolbar_Texte;

            _btSupprimerBloc.Text = "Supprimer";
            _btSupprimerBloc.Top = _btAjouterBloc.Top;
            _btSupprimerBloc.Left = _btAjouterBloc.Left + _btAjouterBloc.Width + 1;
            _btSupprimerBloc.Width = _btAjouterBloc.Width;
            _btSupprimerBloc.Click += this._btSupprimerBloc_Click;
            _btSupprimerBloc.EnabledByBindingSource = false;

            _panelEnteteAjoutSuppressionBloc = new PaiePanelNew();
            _panelEnteteAjoutSuppressionBloc.SuspendLayout();
            _panelEnteteAjoutSuppressionBloc.Controls.Add(_btSupprimerBloc);
            _panelEnteteAjoutSuppressionBloc.Controls.Add(_btAjouterBloc);
        }

        /// <summary>
        /// In rubric-choice mode both buttons are disabled; otherwise only Supprimer is updated,
        /// and Ajouter keeps its current state.
        /// </summary>
        private void _affecteEnabledStatusBloc()
        {
            if (_ficheControl.ChoixRubriques)
            {
                if (_btAjouterBloc != null) _btAjouterBloc.Enabled = false;
                if (_btSupprimerBloc != null) _btSupprimerBloc.Enabled = false;
            }
            else
                if (_btSupprimerBloc != null)
            {
                bool suppressionGroupeAutorise = _ficheControl.SuppressionGroupeAutorise(Rubrique);
                _btSupprimerBloc.Enabled = (_listeSousGroupesMultiples.Count > 1 || AllowDeleteMainGroup) || suppressionGroupeAutorise;
            }
        }

        /// <summary>
        /// Height is 20 per grid row, 23 for the title, 10 for the grid margins, the action bar
        /// height and 25 for its margins; three rows give 118 plus the action bar.
        /// </summary>
        private void _setTaillePanelAjoutSuppressionTableau()
        {
            _panelAjoutSuppressionTableau.Height = 20 * _grilleAjoutSuppressionTableau.RowCount + 23 + 10 +              // Titre + marges haut et bas grille
                                                   PaieGrille.PnActionsHeight +                                         // Zone Ajouter / Valider / Annuler / Supprimer
                                                   25;                                                                  // Marges haut et bas zone Ajouter...
        }

        /// <summary>
        /// masquer/afficher les colonnes utilisées par le GroupBy
        /// </summary>       
        private void _masquerColonnesClick(object sender, EventArgs e)
        {
            // Each click flips the hidden state of the group-by columns and then reapplies it to
            // the grid and the button text.
            _colonnesGroupByMasquees = !_colonnesGroupByMasquees;   // Inverser l'état des colonnes par défaut

            _afficherMasquerColonnes(sender as PaieButton);
        }
        /// <summary>
        /// Group-by columns start hidden; _ajouteActionsGrilleAjoutSuppressionTableau recomputes
        /// this from the rows when the action is built.
        /// </summary>
        private bool _colonnesGroupByMasquees = true;

        /// <summary>
        /// masquer/afficher les colonnes utilisées par le GroupBy
        /// </summary>
        private void _afficherMasquerColonnes(PaieButton paieButton)
        {
            if (_listeLignesAjoutSuppressionTableau.Count > 0)
            {
                RubriqueGroupeVueTableau rgVueTableau = _listeLignesAjoutSuppressionTableau[0];
                foreach (GridEXColumn col in _grilleAjoutSuppressionTableau.RootTable.Columns)
                {
                    if (rgVueTableau.EstGroupBy(col.Key))
                    {
                        col.Visible = !_colonnesGroupByMasquees;
                    }
                }
                if (_colonnesGroupByMasquees)
                {
                    paieButton.Text = "Afficher " + rgVueTableau.GroupBySwitch;
                }
                else
                {
                    paieButton.Text = "Masquer " + rgVueTableau.GroupBySwitch;
                }

                // The button is remembered so that adding a row can later reveal the hidden
                // columns and update its text; with an empty grid nothing happens and it is not
                // remembered.
                paieButtonMasquerColonnes = paieButton;
            }
        }

        /// <summary>
        /// Ajouter les actions spéciales à la grille
        /// </summary>
        private List<PaieGrille.Action> _ajouteActionsGrilleAjoutSuppressionTableau()
        {
            List<PaieGrille.Action> results = new List<PaieGrille.Action>();

            if (_listeLignesAjoutSuppressionTableau.Count > 0)
            {
                RubriqueGroupeVueTableau rgVueTableau = _listeLignesAjoutSuppressionTableau[0];
                results.Add(new PaieGrille.Action("Afficher " + rgVueTableau.GroupBySwitch, null, null, _masquerColonnesClick, _afficherMasquerColonnes, 300));
				
                // Au départ on masque les colonnes non modifiables
                _colonnesGroupByMasquees = true;
                // Columns stay hidden unless some DSN row was entered by hand or has a child value
                // different from its initial value; non-DSN rows are ignored, and the scan stops
                // at the first such row.
                foreach (RubriqueGroupeVueTableau rgVT in _listeLignesAjoutSuppressionTableau)
                {
                    DSNRubriqueGroupePaie ligneGroupe = rgVT.Groupe as DSNRubriqueGroupePaie;
                    if (ligneGroupe != null)
                    {
                        if (DSNRubriqueGroupePaie.SaisieManuelle(ligneGroupe.StatutGroupe))
                        {
                            _colonnesGroupByMasquees = false;
                        }
                        else
                        {
                            foreach (DSNRubriqueDonneePaie rub in ligneGroupe.DonneesEnfantsDuplicationOuSauvegarde)
                            {
                                if (rub.Valeur != rub.ValeurInitiale)
                                {
                                    _colonnesGroupByMasquees = false;
                                    break;
                                }
                            }
                        }

                        if (!_colonnesGroupByMasquees)
                            break;
                    }
                }
            }

            return results;
        }



        /// <summary>
        /// Once the grid has loaded, the panel height is recomputed from the actual row count.
        /// </summary>
        private void _grilleAjoutSuppressionTableau_AfterLoad(object sender, EventArgs e)
        {
            _setTaillePanelAjoutSuppressionTableau();
        }

        private void _grilleAjoutSuppressionTableau_OverrideDesign()
        {
            _grilleAjoutSuppressionTableau.SelectedFormatStyle.ForeColor = Color.Empty;
        }

        /// <summary>
        /// Builds the grid whose rows are group occurrences; additions go to _ajouterGroupe, and
        /// deletions are first checked by _avantSuppressionRubriquesGroupesTableau, which can
        /// cancel them.
        /// </summary>
        private void _designAjoutSuppressionTableau()
        {
            _grilleAjoutSuppressionTableau = new PaieGrille();
            _grilleAjoutSuppressionTableau.Dock = DockStyle.Fill;
            _grilleAjoutSuppressionTableau.RootTable = new GridEXTable();
            _grilleAjoutSuppressionTableau.Actions = PaieGrille.PaieAction.Ajouter | PaieGrille.PaieAction.Supprimer;
            _grilleAjoutSuppressionTableau.SetActionFlowDirection(FlowDirection.LeftToRight);
            _grilleAjoutSuppressionTableau.AjouterLigne = new PaieGrille.AjouterLigneEvent(_ajouterRubriqueGroupeTableau);
            _grilleAjoutSuppressionTableau.SupprimerLignes = new PaieGrille.SupprimerLignesEvent(_supprimerRubriquesGroupesTableau);
            _grilleAjoutSuppressionTableau.AvantSupprimerLignes = new PaieGrille.AvantSupprimerLignesEvent(_avantSuppressionRubriquesGroupesTableau);
            _grilleAjoutSuppressionTableau.OverrideDesign = _grilleAjoutSuppressionTableau_OverrideDesign;

            bool votreSaisieVisible = false;
            if (_listeLignesAjoutSuppressionTableau.Count > 0)
            {
                RubriqueGroupeVueTableau rgVueTableau = _listeLignesAjoutSuppressionTableau[0];
                bool ecartTableau = false;   // des données viennent  elles d'une table
                for (int i = 0; i < rgVueTableau.NbColonnes; i++)
                {
                    // Code columns are 44 wide and others 80; the last argument is false only for
                    // group-by columns of a view that has the show/hide switch.
                    GridEXColumn montantColonne = _grilleAjoutSuppressionTableau.ColumnAdd(RubriqueGroupeVueTableau.GetNomColonne(i), rgVueTableau.LibelleCourt(i), rgVueTableau.EstCodeTable(i) ? 44 : 80, !rgVueTableau.AvecSwitch || !rgVueTableau.EstGroupBy(i));
                    montantColonne.HeaderToolTip = rgVueTableau.Libelle(i);
                    if (rgVueTableau.Nature(i) == TypeNature.Numerique)
                    {
                        montantColonne.TextAlignment = TextAlignment.Far;
                    }
                    else if (rgVueTableau.Nature(i) == TypeNature.Chaine)
                    {
                        montantColonne.Width = 82;
                    }
                    montantColonne.EditType = EditType.CustomEdit;
                    short colWidth = rgVueTableau.LargeurColonne(i);
                    if (colWidth > 0) montantColonne.Width = colWidth;

                    _grilleAjoutSuppressionTableau.AddGetControlForCustomEditList(montantColonne.Key, _getDADSUEdit);
                    _grilleAjoutSuppressionTableau.AddGetValueFromCustomEditList(montantColonne.Key, _getValueFromDADSUEdit);

                    // The calculation-detail column is added right after its amount column, which
                    // _getRubriqueDonnee relies on when it reads the column just before the
                    // clicked one.
                    if (AlteTra.Desktop.Main.PaieSettings.Autorise_DetailMontants && rgVueTableau.EstSomme(i))
                    {
                        votreSaisieVisible = true;
                        GridEXColumn colDetailMontant = _grilleAjoutSuppressionTableau.ColumnAdd(_keyColonneCalculette + (i + 1), null, null, !rgVueTableau.EstGroupBy(i));
                        DADSU_Edit.FormatColumnCalcul(colDetailMontant);
                        colDetailMontant.Image = CstImages.ParametrageCalculs;
                    }

                    // When a value comes from a code table, a read-only label column follows it.
                    if (rgVueTableau.AfficheLibelleTable(i)) // On ajoute une colonne pour le libellé s'il vient d'une table
                        _grilleAjoutSuppressionTableau.ColumnAdd(RubriqueGroupeVueTableau.GetNomLibelle(i), "Libellé", 200, !rgVueTableau.EstGroupBy(i)).CellStyle.BackColor = CstColors.TextBox_ReadOnlyBackColor;
                    if (rgVueTableau.AvecLibelleTableToolTip(i))
                    {
                        // Ecart tableau
                        ecartTableau = true;
                        montantColonne.CellToolTip = Janus.Windows.GridEX.CellToolTip.Show;
                    }

                    _grilleAjoutSuppressionTableau.OnFormatCell = _tableau_FormatCell;
                }

                // With group-by, rows are grouped on a dedicated column that users cannot ungroup
                // and whose group rows have no prefix or caption; only views with a switch get the
                // show/hide action.
                if (rgVueTableau.AvecGroupBy)
                {
                    if (rgVueTableau.AvecSwitch)
                    {
                        _grilleAjoutSuppressionTableau.Actions |= PaieGrille.PaieAction.Custom;
                        _grilleAjoutSuppressionTableau.AjouteActions = _ajouteActionsGrilleAjoutSuppressionTableau;
                    }
                    GridEXGroup grilleGroupBy = new GridEXGroup(_grilleAjoutSuppressionTableau.ColumnAdd(RubriqueGroupeVueTableau.NomColonneGroupBy, "", 80, false));
                    grilleGroupBy.AllowRemove = false;
                    grilleGroupBy.GroupPrefix = "";
                    grilleGroupBy.HeaderCaption = "";
                    _grilleAjoutSuppressionTableau.RootTable.Groups.Add(grilleGroupBy);
                }
                if (votreSaisieVisible)
                {
                    _grilleAjoutSuppressionTableau.Click += _tableau_Click;
                }
                if (ecartTableau)
                {
                    _grilleAjoutSuppressionTableau.FormattingRow += _tableau_FormattingRow;
                }
            }

            // A configuration flag, false by default, adds a column showing each row's status.
            if (Sage.Common.Tools.Configuration.SctConfiguration.GetBooleanValue("AfficheStatutLigne", false))
            {
                _grilleAjoutSuppressionTableau.ColumnAdd("StatutLigne","StatutLigne", 80, true);
            }

            _grilleAjoutSuppressionTableau.AfterLoad += _grilleAjoutSuppressionTableau_AfterLoad;

            // The BindingList becomes the data source; _actualiseGrilleAjoutSuppressionTableau
            // later rebinds it after rows are added or removed.
            _grilleAjoutSuppressionTableau.DataSource = _listeLignesAjoutSuppressionTableau;
            _grilleAjoutSuppressionTableau.AutoFit = false;
            // Same width rule as the nature grid: each column's width plus 1, plus 1 overall.
            int grilleWidth = 0;
            for (int i = 0; i < _grilleAjoutSuppressionTableau.RootTable.Columns.Count; i++)
            {
                grilleWidth += _grilleAjoutSuppressionTableau.RootTable.Columns[i].Width + 1;
            }
            _grilleAjoutSuppressionTableau.Width = grilleWidth + 1;
            _grilleAjoutSuppressionTableau.Left = 20;
            _grilleAjoutSuppressionTableau.Top = 10;
            _grilleAjoutSuppressionTableau.GroupByBoxVisible = false;
            _grilleAjoutSuppressionTableau.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            _grilleAjoutSuppressionTableau.BackColor = CstColors.Conteneur_ZonesSaisie_BackColor;
            _grilleAjoutSuppressionTableau.GroupByBackColor = CstColors.Conteneur_ZonesSaisie_BackColor;
            _grilleAjoutSuppressionTableau.GroupByForeColor = CstColors.PaieCollapsiblePanel_Titre_ForeColor;
            _grilleAjoutSuppressionTableau.AutoEdit = true;
            _grilleAjoutSuppressionTableau.UpdateMode = UpdateMode.Never;

            _panelAjoutSuppressionTableau = new PaiePanelNew();
            _panelAjoutSuppressionTableau.SuspendLayout();
        }

        /// <summary>
        /// Attaches every registered sub-group in registration order; each one is designed inside
        /// AddSousGroupeBloc, so the whole nested tree is built from here.
        /// </summary>
        private void _designSousGroupes()
        {
            for (int i = 0; i < _listeTousSousGroupes.Count; i++)
            {
                DADSU_GroupePanel sousGroupe = _listeTousSousGroupes[i];
                AddSousGroupeBloc(sousGroupe);
            }
        }

        /// <summary>
        /// Must be called once, after all Add... registrations; _ficheControl must not be null,
        /// since ChoixRubriques is read unconditionally.
        /// </summary>
        public void Design()
        {
            if (_tableau)
            {
                this._designTableau();
            }
            if (_ajoutSuppressionBloc)
            {
                this._designAjoutSuppressionBloc();
            }
            if (_ajoutSuppressionTableau)
            {
                this._designAjoutSuppressionTableau();
            }
            if (_fiche)
            {
                _designFiche();
            }
            // In rubric-choice mode the title carries a checkbox that reflects whether the group
            // is shown in the summary, and changes are forwarded to the fiche control.
            if (_ficheControl.ChoixRubriques)
            {
                Checkable = true;
                Checked = Rubrique.VisibleResume;
                CheckedStateChanged = _ficheControl.ChoixRubriques_CheckedStateChanged;
            }

            // The sub-group container exists only when sub-groups were registered;
            // AddSousGroupeBloc needs it and its parent.
            if (_listeTousSousGroupes.Count > 0)
            {
                _panelSousGroupes = new PaiePanelNew();
                _panelSousGroupes.SuspendLayout();
                PnContenu.Controls.Add(_panelSousGroupes);
                _panelSousGroupes.AutoSize = true;
                _panelSousGroupes.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                _panelSousGroupes.Padding = new Padding(10, 0, 0, 0);
                _panelSousGroupes.Dock = DockStyle.Fill;
            }
            if (_ajoutSuppressionBloc)
            {
                PnContenu.Controls.Add(_panelEnteteAjoutSuppressionBloc);
            }
            if (_ajoutSuppressionTableau)
            {
                _panelAjoutSuppressionTableau.Controls.Add(_grilleAjoutSuppressionTableau);
                PnContenu.Controls.Add(_panelAjoutSuppressionTableau);
            }
            if (_tableau)
            {
                _panelTableau.Controls.Add(_grilleTableau);
                PnContenu.Controls.Add(_panelTableau);
            }

            if (_fiche)
            {
                _panelFiche.Controls.Add(_panelGauche);
                _panelFiche.Controls.Add(_panelDroite);
                PnContenu.Controls.Add(_panelFiche);
            }

            if (_tableau)
            {
                // Three rows give 20 × 3 + 23 + 10 = 93 pixels.
                _panelTableau.Height = 20 * _listeLignesTableau.Count + 23/*titre*/ + 10/*marges haut et bas*/;
                _panelTableau.Padding = new Padding(10, 5, 2, 0);
                _panelTableau.Dock = DockStyle.Top;
            }
            if (_ajoutSuppressionTableau)
            {
                this._setTaillePanelAjoutSuppressionTableau();
                _panelAjoutSuppressionTableau.Padding = new Padding(10, 5, 2, 0);
                _panelAjoutSuppressionTableau.Dock = DockStyle.Top;
            }
            if (_ajoutSuppressionBloc)
            {
                _panelEnteteAjoutSuppressionBloc.Height = CstDesign.ToolbarButtonHeight + 3;
                _panelEnteteAjoutSuppressionBloc.Dock = DockStyle.Top;

            }
            if (_fiche)
            {
                // The form is 23 pixels per editor plus 10, the same step ShowEdit uses; labels
                // fill the left and the 300-pixel editor column is docked on the right.
                _panelFiche.Height = 23 * _listeRubriquesEdits.Count + 10;
                _panelDroite.Padding = new Padding(5, 3, 2, 3);
                _panelDroite.Width = 300;
                _panelDroite.Dock = DockStyle.Right;
                _panelGauche.Width = 300;
                _panelGauche.Dock = DockStyle.Fill;
                _panelFiche.Dock = DockStyle.Top;
            }

            // Sub-groups are attached only after this panel's own content exists, then the title
            // is set, and the block buttons are updated only when the header exists.
            _designSousGroupes();
            _afficheTitre();
            if (_ajoutSuppressionBloc) this._affecteEnabledStatusBloc();
            Dock = DockStyle.Top;
        }

        /// <summary>
        /// Resumes each panel that Design created with layout suspended; panels never built are
        /// null and skipped, and the base class finishes last.
        /// </summary>
        public override void FinalizeLayout()
        {
            if (_panelTableau != null)
            {
                _panelTableau.ResumeLayout(false);
                _panelTableau.PerformLayout();
            }
            if (_panelAjoutSuppressionTableau != null)
            {
                _panelAjoutSuppressionTableau.ResumeLayout(false);
                _panelAjoutSuppressionTableau.PerformLayout();
            }
            if (_panelEnteteAjoutSuppressionBloc != null)
            {
                _panelEnteteAjoutSuppressionBloc.ResumeLayout(false);
                _panelEnteteAjoutSuppressionBloc.PerformLayout();
            }
            if (_panelGauche != null)
            {
                _panelGauche.ResumeLayout(false);
                _panelGauche.PerformLayout();
            }
            if (_panelDroite != null)
            {
                _panelDroite.ResumeLayout(false);
                _panelDroite.PerformLayout();
            }
            if (_panelFiche != null)
            {
                _panelFiche.ResumeLayout(false);
                _panelFiche.PerformLayout();
            }
            if (_panelSousGroupes != null)
            {
                _panelSousGroupes.ResumeLayout(false);
                _panelSousGroupes.PerformLayout();
            }

            base.FinalizeLayout();
        }

        /// <summary>
        /// An add/remove occurrence that is not itself a block or grid container is titled by its
        /// key values and labels, and the fiche control is told; other groups show "number - name"
        /// when labels are off, or the short label otherwise.
        /// </summary>
        private void _afficheTitre()
        {
            if (Rubrique.AjoutSuppression && !_ajoutSuppressionBloc && !_ajoutSuppressionTableau && !_tableau)
            {
                Titre = Rubrique.ClesEtLibelles;
                if (_ficheControl != null)
                {
                    _ficheControl.OnTitreGroupeUpdate(this);
                }
            }
            else
            {
                if (_ficheControl != null && !_ficheControl.AfficherLibelles)
                {
                    Titre = string.Format("{0} - {1}", Rubrique.NumeroAffiche, Rubrique.Nom);
                }
                else
                {
                    Titre = Rubrique.LibelleCourt;
                }
            }
        }

        /// <summary>
        /// Refreshes titles and editor labels of this panel and, recursively, of every registered
        /// sub-group, for example after the label display option changes.
        /// </summary>
        public static void AfficheLibelles(DADSU_GroupePanel groupe)
        {
            groupe._afficheTitre();
            foreach (DADSU_Edit edit in groupe._listeRubriquesEdits)
            {
                edit.AfficheLibelle();
            }
            foreach (DADSU_GroupePanel sousGroupe in groupe._listeTousSousGroupes)
            {
                AfficheLibelles(sousGroupe);
            }
        }

        /// <summary>
        /// Force le rechargement des libellés immédiatement où différés
        /// des données des rubriques
        /// </summary>
        public static void RelitRubriques(DADSU_GroupePanel groupe)
        {
            foreach (DADSU_Edit edit in groupe._listeRubriquesEdits)
            {
                edit.RelitRubrique();
            }
            if (groupe._grilleTableau != null)
            {
                groupe._grilleTableau.Refresh();
            }
            foreach (DADSU_GroupePanel sousGroupe in groupe._listeTousSousGroupes)
            {
                RelitRubriques(sousGroupe);
            }

            groupe._afficheTitre();

        }

        /// <summary>
        /// Depth-first search by reference through registered sub-groups; each direct child is
        /// compared before its own children are searched, the starting panel itself is never
        /// compared, and null means not found.
        /// </summary>
        internal static DADSU_GroupePanel RecherchePanel(RubriqueGroupe groupe, DADSU_GroupePanel groupePanel)
        {
            foreach (DADSU_GroupePanel sousGroupe in groupePanel._listeTousSousGroupes)
            {
                if (groupe == sousGroupe.Rubrique)
                {
                    return sousGroupe;
                }
                else
                {
                    DADSU_GroupePanel sousGroupeFound = RecherchePanel(groupe, sousGroupe);
                    if (sousGroupeFound != null) return sousGroupeFound;
                }
            }
            return null;
        }

        /// <summary>
        /// Expands the panel and then every ancestor, so the target is reachable on screen.
        /// </summary>
        private static void _ouvreGroupe(DADSU_GroupePanel groupe)
        {
            groupe.Collapsed = false;
            if (groupe._groupeParent != null)
            {
                _ouvreGroupe(groupe._groupeParent);
            }
        }

        /// <summary>
        /// Locates the control for a rubric object, expands the panels above it and focuses it;
        /// returns true on the first match.
        /// </summary>
        internal static bool RechercheZone(RubriqueDonnee rubrique, DADSU_GroupePanel groupePanel, DADSU_Edit.ActiveEnum active)
        {
            //La rubrique est dans ce groupe
            if (!groupePanel.Rubrique.RubriqueCahierTechnique.EstParent(rubrique.Numero))
            {
                return false;
            }

            foreach (DADSU_Edit edit in groupePanel._listeRubriquesEdits)
            {
                if (edit.Rubrique == rubrique)
                {
                    _ouvreGroupe(groupePanel);
                    edit.Synchronise(active);
                    return true;
                }
            }

            // In the nature grid, a row matches when it is the rubric's parent; the code then
            // moves to that row and sets the column from the matched nature or amount position.
            for (int i = 0; i < groupePanel._listeLignesTableau.Count; i++)
            {
                IRubriqueGroupeNature ligne = groupePanel._listeLignesTableau[i];
                if (ligne == rubrique.Parent)
                {
                    groupePanel._grilleTableau.MoveToRowIndex(i);
                    if (ligne.RubriqueNature == rubrique)
                    {
                        groupePanel._grilleTableau.Col = 0;
                    }
                    for (int j = 0; j < ligne.NbMontants; j++)
                    {
                        if (ligne.GetRubriqueMontant(j) == rubrique)
                        {
                            groupePanel._grilleTableau.Col = j + 2;
                        }
                    }
                    _ouvreGroupe(groupePanel);
                    groupePanel.Focus();
                    return true;
                }
            }

            // In the add/remove grid only the row is selected, matched by the rubric's parent
            // group.
            for (int i = 0; i < groupePanel._listeLignesAjoutSuppressionTableau.Count; i++)
            {
                if (groupePanel._listeLignesAjoutSuppressionTableau[i].Groupe == rubrique.Parent)
                {
                    groupePanel._grilleAjoutSuppressionTableau.MoveToRowIndex(i);
                    _ouvreGroupe(groupePanel);
                    groupePanel.Focus();
                    return true;
                }
            }

            foreach (DADSU_GroupePanel sousGroupePanel in groupePanel._listeTousSousGroupes)
            {
                if (RechercheZone(rubrique, sousGroupePanel, active))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Searches by rubric number instead of object and without the technical-definition check;
        /// in a nature grid only the first row is examined, otherwise the editors are, and then the
        /// attached sub-groups.
        /// </summary>
        internal static bool RechercheZone(string numero, DADSU_GroupePanel groupePanel, DADSU_Edit.ActiveEnum active)
        {
            if (groupePanel._tableau)
            {
                IRubriqueGroupeNature ligne = groupePanel._listeLignesTableau[0];
                if (ligne.RubriqueNature.Numero == numero)
                {
                    groupePanel._grilleTableau.MoveToRowIndex(0);
                    groupePanel._grilleTableau.Col = 0;
                    _ouvreGroupe(groupePanel);
                    groupePanel.Focus();
                    return true;
                }
                for (int j = 0; j < ligne.NbMontants; j++)
                {
                    if (ligne.GetRubriqueMontant(j).Numero == numero)
                    {
                        groupePanel._grilleTableau.MoveToRowIndex(0);
                        groupePanel._grilleTableau.Col = j + 2;
                        _ouvreGroupe(groupePanel);
                        groupePanel.Focus();
                        return true;
                    }
                }
            }
            else
            {
                foreach (DADSU_Edit edit in groupePanel._listeRubriquesEdits)
                {
                    if (edit.Rubrique.Numero == numero)
                    {
                        edit.Synchronise(active);
                        _ouvreGroupe(groupePanel);
                        return true;
                    }
                }
            }

            foreach (DADSU_GroupePanel sousGroupePanel in groupePanel.SousGroupes)
            {
                if (RechercheZone(numero, sousGroupePanel, active))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Applies open/closed state bottom-up, children first; in rubric-choice mode nothing
        /// changes.
        /// </summary>
        internal static void AffecteStatutOuvertFerme(DADSU_GroupePanel groupe, bool avecStatutVisible)
        {
            if (groupe._ficheControl.ChoixRubriques) return;

            foreach (DADSU_GroupePanel sousGroupe in groupe.SousGroupes)
            {
                AffecteStatutOuvertFerme(sousGroupe, avecStatutVisible);
            }

            // Groups that are not add/remove occurrences, or that contain repeatable blocks, take
            // their stored closed flag; other occurrences keep their current state.
            if (!groupe.Rubrique.AjoutSuppression || groupe._ajoutSuppressionBloc)
                groupe.Collapsed = groupe.Rubrique.GroupeFerme;
            // A group still open in a DSN declaration may be collapsed by the DSN rules, which are
            // told whether the group has the same number as its parent, as a repeated occurrence
            // inside its container does.
            if (!groupe.Collapsed)
            {
                DSNPaie dsn = groupe.Rubrique.Dadsu as DSNPaie;
                if (dsn != null)
                {
                    bool rubGroupeIsAsRubParent = groupe._groupeParent != groupe && groupe._groupeParent?.Rubrique.Numero == groupe.Rubrique.Numero;
                    groupe.Collapsed = dsn.DsnUtils.GroupToCollapse(rubGroupeIsAsRubParent, groupe.Rubrique.Numero);
                }
            }

            // Visibility is set only on request, from the fiche control's page visibility rule.
            if (avecStatutVisible && groupe._ficheControl != null)
            {
                groupe.Visible = groupe._ficheControl.EstVisiblePage(groupe.Rubrique);
            }
        }

        /// <summary>
        /// Retourne la rubrique pour le dataRow donné et la colonne d'indice indiceCalculette, si la rubrique est modifiable
        /// </summary>
        private RubriqueDonnee _getRubriqueDonnee(int indiceCalculette, object dataRow)
        {
            if (indiceCalculette < 1)
                return null;

            if (_ajoutSuppressionTableau)
            {
                // The detail column directly follows its amount column, so the column at index − 1
                // is that amount.
                string keyColumn = this._grilleAjoutSuppressionTableau.RootTable.Columns[indiceCalculette - 1].Key;
                return this._getRubriqueDonnee(keyColumn, dataRow);
            }
            return null;
        }

        /// <summary>
        /// Retourne la rubrique pour le dataRow donné et la colonne keyColumn indiquées, si la rubrique est modifiable
        /// </summary>
        private RubriqueDonnee _getRubriqueDonnee(string keyColumn, object dataRow)
        {
            if (_ajoutSuppressionTableau)
            {
                RubriqueGroupeVueTableau rgVueTableau = dataRow as RubriqueGroupeVueTableau;
                if (rgVueTableau != null)
                {
                    return rgVueTableau.GetColonne(keyColumn);
                }
                return null;
            }
            if (!keyColumn.StartsWith("Montant"))
                return null;

            int montantIndex = Convert.ToInt32(keyColumn.Replace("Montant", ""));
            RubriqueGroupeNaturePaie rgNature = dataRow as RubriqueGroupeNaturePaie;
            if (rgNature != null)
            {
                return rgNature.RubriquesMontant[montantIndex - 1];
            }

            DSNRubriqueGroupeNaturePaie rgNatureDSN = dataRow as DSNRubriqueGroupeNaturePaie;
            if (rgNatureDSN != null)
            {
                return rgNatureDSN.RubriquesMontant[montantIndex - 1];
            }
            return null;
        }

        /// <summary>
        /// Utilisée comme fonction Event par l'interface (CustomEditList). Elle construit l'objet graphique associé à la rubrique
        /// </summary>
        private Control _getDADSUEdit(string keyColumn, object dataRow)
        {
            _currentDADSUEdit = null;
            RubriqueDonnee rubrique = this._getRubriqueDonnee(keyColumn, dataRow);
            if (rubrique == null || rubrique.LectureSeule)
                return null;

            // The editor uses the grid style and no context menu, and is kept so that
            // _getValueFromDADSUEdit can read its value.
            _currentDADSUEdit = new DADSU_Edit(this._ficheControl.PaieParentForm, _ficheControl, null, rubrique, DADSU_Edit.StyleEdit.Grille);
            this._currentDADSUEdit.ReloadControls();
            return this._currentDADSUEdit.CurrentControl;
        }

        /// <summary>
        /// Ultilisée comme CustomEdit par l'interface et retourne la valeur de la rubrique associée à la grille (DADSU_Edit)
        /// </summary>
        private object _getValueFromDADSUEdit(string keyColonne, object dataRow, System.Windows.Forms.Control control)
        {
            DADSU_Edit.FinaliseSaisie(this._currentDADSUEdit);
            if (_ajoutSuppressionTableau)
            {
                (dataRow as RubriqueGroupeVueTableau).NotifyChange();
            }
            string value = this._currentDADSUEdit.Rubrique.Valeur;
            this._currentDADSUEdit = null;
            return value;
        }

        /// <summary>
        /// Only record rows get tool tips: label columns from code tables in the add/remove grid,
        /// or amounts with an associated table in the nature grid.
        /// </summary>
        private void _tableau_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                if (_ajoutSuppressionTableau)
                {
                    // ToolTip pour les colonnes libellés
                    RubriqueGroupeVueTableau rubGroupePaieVueTableau = e.Row.DataRow as RubriqueGroupeVueTableau;
                    for (int i = 0; i < rubGroupePaieVueTableau.NbColonnes; i++)
                    {
                        if (rubGroupePaieVueTableau.AvecLibelleTableToolTip(i))
                        {
                            e.Row.Cells[RubriqueGroupeVueTableau.GetNomColonne(i)].ToolTipText = rubGroupePaieVueTableau.LibelleTable(i);
                        }
                    }
                }
                else
                {
                    // ToolTip pour les colonnes montants
                    IRubriqueGroupeNature rubNature = e.Row.DataRow as IRubriqueGroupeNature;
                    for (int i = 0; i < rubNature.NbMontants; i++)
                    {
                        RubriqueDonnee rubMontant = rubNature.GetRubriqueMontant(i);
                        if (rubMontant.TableAssociee != null)
                        {
                            e.Row.Cells["Montant" + (i + 1)].ToolTipText = rubMontant.LibelleTable;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Detail columns lose their image on manually entered add/remove rows; other cells that
        /// map to a rubric are formatted from it, including its mandatory status.
        /// </summary>
        private void _tableau_FormatCell(GridEXCell cell, object value)
        {
            if (cell.Row.RowType == RowType.Record && cell.Column.Key.StartsWith(_keyColonneCalculette))    //Colonnes montants calculés
            {
                if (_ajoutSuppressionTableau)
                {   //ligne saisie manuelle
                    RubriqueGroupeVueTableau ligne = cell.Row.DataRow as RubriqueGroupeVueTableau;
                    if (ligne != null && ligne.SaisieManuelle)
                    {   
                        cell.Image = null;   //pas d'image dans la cellule calculette
                    }
                }
            }
            else        //Colonne montants saisis
            {
                RubriqueDonnee rubrique = this._getRubriqueDonnee(cell.Column.Key, cell.Row.DataRow);
                if (rubrique != null)
                {
                     DADSU_Edit.SetFormat(rubrique, cell, value, rubrique.EstObligatoireMessageEnCoursEvaluation(), _ajoutSuppressionTableau);
                }
            }
        }

        /// <summary>
        /// Opens the calculation detail when a detail cell of the current row is clicked; manually
        /// entered add/remove rows have no detail.
        /// </summary>
        private void _tableau_Click(object sender, EventArgs e)
        {
            PaieGrille grille = null;
            if (_ajoutSuppressionTableau)
            {
                grille = _grilleAjoutSuppressionTableau;
            }
            else
            {
                grille = _grilleTableau;
            }
            if (grille.CurrentRow != null && grille.CurrentRow.DataRow != null && grille.CurrentColumn != null && grille.CurrentColumn.Key.StartsWith(_keyColonneCalculette))
            {
                if (_ajoutSuppressionTableau)
                {
                    RubriqueGroupeVueTableau ligne = this._grilleAjoutSuppressionTableau.CurrentRow.DataRow as RubriqueGroupeVueTableau;
                    if (ligne != null && ligne.SaisieManuelle)
                    {
                        return; // Pas de détail si on est en saisie manuelle
                    }
                    int indice = grille.Col;
                    RubriqueDonnee rubrique = this._getRubriqueDonnee(indice, grille.CurrentRow.DataRow);
                    if (rubrique != null)
                    {
                        DADSU_Edit.AfficheDetailCalcul(this._owner, rubrique as DSNRubriqueDonneePaie);
                    }
                    return;
                }
                // In the nature grid the amount index comes from the column key, so "Calculette2"
                // reads RubriquesMontant[1]; payroll rows are tried before DSN rows.
                RubriqueGroupeNaturePaie ligneROIS = this._grilleTableau.CurrentRow.DataRow as RubriqueGroupeNaturePaie;
                if (ligneROIS != null)
                {
                    int indice = Convert.ToInt32(_grilleTableau.CurrentColumn.Key.Replace(_keyColonneCalculette, ""));
                    RubriqueDonneePaie rubrique = ligneROIS.RubriquesMontant[indice - 1] as RubriqueDonneePaie;
                    if (rubrique != null)
                    {
                        DADSU_Edit.AfficheDetailCalcul(this._owner, rubrique);
                    }
                    return;
                }
                DSNRubriqueGroupeNaturePaie ligneDSN = grille.CurrentRow.DataRow as DSNRubriqueGroupeNaturePaie;
                if (ligneDSN != null)
                {
                    int indice = Convert.ToInt32(grille.CurrentColumn.Key.Replace(_keyColonneCalculette, ""));
                    DSNRubriqueDonneePaie rubrique = ligneDSN.RubriquesMontant[indice - 1] as DSNRubriqueDonneePaie;
                    if (rubrique != null)
                    {
                        DADSU_Edit.AfficheDetailCalcul(this._owner, rubrique);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Returns false, with a warning, when the selection would delete every occurrence; groups
        /// that have neither blocks nor an add/remove grid return false without a message.
        /// </summary>
        private bool _suppressionGroupesAutorisee(System.Collections.IList groupesASupprimer, AlteTra.Desktop.Forms.Tools.Controls.PaieForm form)
        {
            bool suppressionGroupesAutorisee = true;

            if (_ajoutSuppressionBloc)
            {
                // The block total comes from the fiche control for the first block's group and
                // falls back to the attached count when that is null or 0; with three blocks,
                // selecting all three is refused unless the main group may be deleted.
                int? nbGroupes = _ficheControl.GetNbGroupes(SousGroupes[0].Rubrique);
                if (nbGroupes == null || nbGroupes == 0) nbGroupes = SousGroupes.Count;
                suppressionGroupesAutorisee = groupesASupprimer.Count == nbGroupes && !AllowDeleteMainGroup;
            }
            else
            {
                if (_ajoutSuppressionTableau)
                {
                    suppressionGroupesAutorisee = groupesASupprimer.Count == _listeLignesAjoutSuppressionTableau.Count;
                }
                else
                {
                    return false;
                }
            }

            if (suppressionGroupesAutorisee)
            {
                if (_ajoutSuppressionTableau)
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(form, "Vous ne pouvez pas supprimer la totalité des lignes.");
                }
                else
                {
                    PaieMessageBoxHelper.PaieMessageBoxAttention(form, "Vous ne pouvez pas supprimer la totalité des groupes.");
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Supplies the deletion dialog: in a single-group view the fiche control gives the
        /// candidates, otherwise they are the attached blocks whose number equals this group's
        /// number.
        /// </summary>
        private object _getSousGroupes()
        {
            List<RubriqueGroupe> sousGroupes;

            if (SousGroupes.Count == 1 && _ficheControl.IsSingleGroupView(SousGroupes[0].Rubrique))
            {
                sousGroupes = _ficheControl.GetGroupesASupprimer(SousGroupes[0].Rubrique);
            }
            else
            {
                sousGroupes = new List<RubriqueGroupe>();
                for (int i = 0; i < SousGroupes.Count; i++)
                {
                    DADSU_GroupePanel groupePanel = SousGroupes[i];
                    if (groupePanel.Rubrique.Numero == Rubrique.Numero)
                    {
                        sousGroupes.Add(groupePanel.Rubrique);
                    }
                }
            }

            return sousGroupes;

        }

        /// <summary>
        /// Removes each selected occurrence from this panel's lists and from the declaration model,
        /// then refreshes the grid, labels, button states and fiche information.
        /// </summary>
        private void _supprimerGroupes(List<object> groupesASupprimer)
        {
            if (groupesASupprimer.Count == 0) return;

            bool visibleSousGroupeBloc = false;
            foreach (object groupeASupprimer in groupesASupprimer)
            {
                RubriqueGroupe sousGroupe = null;
                if (_ajoutSuppressionBloc)
                {
                    sousGroupe = groupeASupprimer as RubriqueGroupe;
                }
                else
                {
                    if (_ajoutSuppressionTableau)
                    {
                        sousGroupe = (groupeASupprimer as RubriqueGroupeVueTableau).Groupe;
                    }
                }
                if (sousGroupe != null)
                {
                    if (_ajoutSuppressionBloc)
                    {
                        _removeSousGroupeBloc(sousGroupe);
                    }
                    else
                    {
                        if (_ajoutSuppressionTableau)
                            _listeLignesAjoutSuppressionTableau.Remove(groupeASupprimer as RubriqueGroupeVueTableau);
                    }

                    DADSUPaie dadsuPaie = Rubrique.Dadsu as DADSUPaie;
                    if (dadsuPaie != null)
                    {
                        dadsuPaie.RemoveGroupe(sousGroupe);
                    }
                    else
                    {
                        DSNPaie dsnPaie = Rubrique.Dadsu as DSNPaie;
                        if (dsnPaie != null)
                        {
                            dsnPaie.RemoveGroupe(sousGroupe);
                            dsnPaie.RemoveGroupeFromListFiche(sousGroupe);
                            _ficheControl.OnRemoveGroupe(sousGroupe);
                        }
                    }
                    // When the group this panel points to is deleted, Rubrique is moved to the
                    // first remaining block with the same number, so the panel keeps a live group.
                    if (sousGroupe == Rubrique)
                    {
                        visibleSousGroupeBloc = true;
                    }
                }
            }
            if (visibleSousGroupeBloc)
            {
                for (int i = 0; i < SousGroupes.Count; i++)
                {
                    DADSU_GroupePanel sousGroupe = SousGroupes[i];
                    if (sousGroupe.Rubrique.Numero == Rubrique.Numero)
                    {
                        Rubrique = sousGroupe.Rubrique;
                        break;
                    }
                }
            }
            if (_ajoutSuppressionTableau)
            {
                _actualiseGrilleAjoutSuppressionTableau();
            }
            // Marks the owner form as modified before the display is refreshed.
            this._owner.Updates = true;
            AfficheLibelles(this);
            _affecteEnabledStatusBloc();
            _ficheControl.ActualiseInfos(true);
        }

        /// <summary>
        /// Creates a new occurrence in the model, then shows it as a block panel or as a grid row.
        /// </summary>
        private void _ajouterGroupe()
        {
            RubriqueGroupe groupe = null;
            DADSUPaie dadsu = Rubrique.Dadsu as DADSUPaie;
            if (dadsu != null)
            {
                groupe = dadsu.AddGroupe(Rubrique);
            }
            else
            {
                DSNPaie dsnPaie = Rubrique.Dadsu as DSNPaie;
                if (dsnPaie != null)
                {
                    RubriqueGroupe.ClesNatureUniteComplementaire cles = null;
                    // For DSN the fiche control first supplies the key values; when it returns
                    // false no group is created and nothing else happens.
                    if (_ficheControl.InitialiserClePourRubriqueGroupe(Rubrique, ref cles))
                    {
                        groupe = dsnPaie.AddGroupe(Rubrique, cles);
                        _ficheControl.ApresAjoutSousGroupeBloc(groupe, null);
                        if (_btSupprimerBloc != null && _ficheControl.SuppressionGroupeAutorise(groupe))
                        {
                            _btSupprimerBloc.Enabled = true;
                        }
                    }
                }
            }

            if (groupe != null)
            {
                if (_ajoutSuppressionBloc)
                {
                    // When the fiche control cannot build the block panel, the new group is
                    // deleted from the fiche and from the model again, so the model does not keep
                    // a group with no panel.
                    bool groupeOk = _ficheControl.AjouteSousGroupeBloc(groupe, this);
                    DSNPaie dsnPaie = Rubrique.Dadsu as DSNPaie;
                    if (dsnPaie != null)
                    {
                        if (groupeOk)
                        {
                            dsnPaie.UpdateFicheGroupeAfterAdd(groupe);
                        }
                        else
                        {
                            dsnPaie.DeleteFicheGroupe(groupe);
                            dsnPaie.RemoveGroupe(groupe);
                        }
                    }
                }
                else
                {
                    if (_ajoutSuppressionTableau)
                    {
                        _listeLignesAjoutSuppressionTableau.Add(new RubriqueGroupeVueTableau(groupe));
                        _actualiseGrilleAjoutSuppressionTableau();
                        // After a row is added, hidden group-by columns are shown again so the new
                        // row's keys can be filled in.
                        if (paieButtonMasquerColonnes != null)
                        {
                            if(_colonnesGroupByMasquees)     // Ajout des colonnes à l'affichage
                            {
                                _colonnesGroupByMasquees = false;
                                _afficherMasquerColonnes(paieButtonMasquerColonnes);
                            }
                        }
                    }
                }
                this._owner.Updates = true;
                this._affecteEnabledStatusBloc();
                _ficheControl.ActualiseInfos(false);
            }

        }

        /// <summary>
        /// Validation callback of the selection dialog, using the same rule as grid deletion.
        /// </summary>
        private bool _isSelectionOK(PaieSelection form)
        {
            return _suppressionGroupesAutorisee(form.GetSelectedItems(), form);
        }

        private void _btSupprimerBloc_Click(object sender, EventArgs e)
        {
            // The dialog lists the candidates from _getSousGroupes and accepts only selections
            // that pass _isSelectionOK.
            PaieSelection form = new PaieSelection(PaieSelection.TypeDonnee.DADSU_RubriqueGroupe, this._owner, _isSelectionOK);
            form.OnGetDataSource = _getSousGroupes;
            if (form.ShowDialog() == DialogResult.OK)
            {
                this._supprimerGroupes(form.GetSelectedItems());
                RefreshAssistant(sender as PaieButton);
            }
        }


        private void _btAjouterBloc_Click(object sender, EventArgs e)
        {
            this._ajouterGroupe();
            RefreshAssistant(sender as PaieButton);
        }

        /// <summary>
        /// Does nothing when the button is not inside an assistant ribbon.
        /// </summary>
        private void RefreshAssistant(PaieButton btn)
        {
            PaieAssistantRibbon assistant = GetParentAsPaieAssistantRibbon(btn);
            if (assistant != null)
            {
                assistant.RefreshAssistant(true);
            }
        }

        private void _avantSuppressionRubriquesGroupesTableau(PaieRowActionCancelEventArgs e)
        {
            if (!_suppressionGroupesAutorisee(e.Rows, _owner))
            {
                e.Cancel = true;
            }
        }



        private void _ajouterRubriqueGroupeTableau()
        {
            this._ajouterGroupe();
        }

        /// <summary>
        /// Grid rows are turned into their data objects so grid and dialog deletions share
        /// _supprimerGroupes.
        /// </summary>
        private void _supprimerRubriquesGroupesTableau(List<GridEXRow> rows)
        {
            List<object> dataRow = new List<object>();
            foreach (GridEXRow row in rows)
            {
                dataRow.Add(row.DataRow);
            }
            this._supprimerGroupes(dataRow);
        }

        /// <summary>
        /// Setting the data source to null and back forces a full rebind to the BindingList;
        /// exceptions raised while rebinding are ignored, and the panel is resized in every case.
        /// </summary>
        private void _actualiseGrilleAjoutSuppressionTableau()
        {
            try
            {
                _grilleAjoutSuppressionTableau.DataSource = null;
                _grilleAjoutSuppressionTableau.DataSource = _listeLignesAjoutSuppressionTableau;
            }
            catch { }
            _setTaillePanelAjoutSuppressionTableau();
        }

        /// <summary>
        /// Pushes one checked value down to every editor and attached sub-group, recursively.
        /// </summary>
        private static void _synchronizeChildrenCheckedState(bool select, DADSU_GroupePanel groupe)
        {
            // Sélection des rubriques de ce groupe
            if (groupe._listeRubriquesEdits != null)
            {
                foreach (DADSU_Edit edit in groupe._listeRubriquesEdits)
                {
                    edit.Checked = select;
                }
            }

            // Sélection des rubriques des sous-groupes
            if (groupe.SousGroupes != null)
            {
                foreach (DADSU_GroupePanel gp in groupe.SousGroupes)
                {
                    gp.Checked = select;
                    _synchronizeChildrenCheckedState(select, gp);
                }
            }
        }

        /// <summary>
        /// Recomputes the given panel's check state and then that of each ancestor, up to the root.
        /// </summary>
        private static void _synchronizeParentCheckedState(DADSU_GroupePanel parent)
        {
            if (parent == null) return;
            SynchronizeGroupeCheckedState(parent);
            // Remontée dans les parents
            _synchronizeParentCheckedState(parent._groupeParent);
        }

        /// <summary>
        /// Used after a user toggles a group: its value is copied down to the children, then the
        /// parents are recomputed.
        /// </summary>
        public static void SynchronizeChildrenCheckedState(DADSU_GroupePanel groupe)
        {
            _synchronizeChildrenCheckedState(groupe.Checked, groupe);
            _synchronizeParentCheckedState(groupe._groupeParent);
        }


        /// <summary>
        /// A group is Checked or Unchecked when all its editors and attached sub-groups agree, and
        /// Indeterminate on the first disagreement; a group with neither stays Indeterminate.
        /// </summary>
        public static void SynchronizeGroupeCheckedState(DADSU_GroupePanel groupe)
        {
            CheckState checkState = CheckState.Indeterminate;

            // Vérification de l'état de sélection des rubriques du groupe
            if (groupe._listeRubriquesEdits != null)
            {
                foreach (DADSU_Edit edit in groupe._listeRubriquesEdits)
                {
                    if (checkState == CheckState.Indeterminate)
                    {
                        checkState = edit.Checked ? CheckState.Checked : CheckState.Unchecked;
                    }
                    else if (checkState != (edit.Checked ? CheckState.Checked : CheckState.Unchecked))
                    {
                        groupe.CheckState = CheckState.Indeterminate;
                        _synchronizeParentCheckedState(groupe._groupeParent);
                        return;
                    }
                }
            }

            // Vérification de l'état de sélection des rubriques des sous-groupes
            if (groupe.SousGroupes != null)
            {
                foreach (DADSU_GroupePanel gp in groupe.SousGroupes)
                {
                    if (checkState == CheckState.Indeterminate)
                    {
                        checkState = gp.CheckState;
                    }
                    else if (checkState != gp.CheckState)
                    {
                        groupe.CheckState = CheckState.Indeterminate;
                        _synchronizeParentCheckedState(groupe._groupeParent);
                        return;
                    }
                }
            }
            groupe.CheckState = checkState;
            _synchronizeParentCheckedState(groupe._groupeParent);
        }

        /// <summary>
        /// Saves the choices: a group's summary flag is written only when its state is definite,
        /// each editor's flag is written when it differs, then registered sub-groups follow
        /// recursively.
        /// </summary>
        public static void EnregistreChoixRubriques(DADSU_GroupePanel groupePanel)
        {
            if (groupePanel.CheckState != CheckState.Indeterminate)
            {
                groupePanel.Rubrique.VisibleResume = groupePanel.Checked;
            }
            foreach (DADSU_Edit edit in groupePanel._listeRubriquesEdits)
            {
                if (edit.Rubrique.VisibleResume != edit.Checked)
                {
                    edit.Rubrique.VisibleResume = edit.Checked;
                }
            }
            foreach (DADSU_GroupePanel sousGroupe in groupePanel._listeTousSousGroupes)
            {
                EnregistreChoixRubriques(sousGroupe);
            }
        }

        /// <summary>
        /// Clears the shared references, releases the children, removes the panel from the given
        /// parent and disposes it; the panel must not be used afterwards.
        /// </summary>
        public void Dereferencement(Control parent)
        {
            SuspendLayout();
            _contextMenu = null;
            _ficheControl = null;
            _groupeParent = null;
            _owner = null;
            DereferencementWithoutDispose();
            if (parent != null)
            {
                parent.Controls.Remove(this);
            }
            ResumeLayout(false);
            PerformLayout();
            Dispose();
        }

        /// <summary>
        /// Releases editors last to first, clearing their value-changed callbacks, then the block
        /// buttons, the registered sub-groups and the grid handlers.
        /// </summary>
        public void DereferencementWithoutDispose()
        {
            for (int i = _listeRubriquesEdits.Count - 1; i >= 0; i--)
            {
                DADSU_Edit edit = _listeRubriquesEdits[i];
                _listeRubriquesEdits.RemoveAt(i);
                Console.WriteLine(edit.Rubrique.Numero);
                edit.Rubrique.AfterValueChangedExternalUse = null;
                DADSU_Edit.Dereferencement(edit, _panelDroite, _panelGauche);
            }
            if (_btAjouterBloc != null)
            {
                // Removing a newly created delegate works because delegates compare equal by
                // target and method.
                _btAjouterBloc.Click -= new EventHandler(this._btAjouterBloc_Click);
                if (_panelEnteteAjoutSuppressionBloc != null)
                {
                    _panelEnteteAjoutSuppressionBloc.Controls.Remove(_btAjouterBloc);
                }
                _btAjouterBloc.Dispose();
            }
            if (_btSupprimerBloc != null)
            {
                _btSupprimerBloc.Click -= new EventHandler(this._btSupprimerBloc_Click);
                if (_panelEnteteAjoutSuppressionBloc != null)
                {
                    _panelEnteteAjoutSuppressionBloc.Controls.Remove(_btSupprimerBloc);
                }
                _btSupprimerBloc.Dispose();
            }

            // Sub-groups are released from last to first and each is fully disposed through
            // Dereferencement.
            for (int i = _listeTousSousGroupes.Count - 1; i >= 0; i--)
            {
                DADSU_GroupePanel sousGroupe = _listeTousSousGroupes[i];
                _listeTousSousGroupes.RemoveAt(i);
                sousGroupe.Dereferencement(_panelSousGroupes);
            }
            if (_grilleTableau != null)
            {
                _grilleTableau.Click -= new EventHandler(this._tableau_Click);
                _grilleTableau.OnFormatCell = null;
                _grilleTableau.FormattingRow -= new RowLoadEventHandler(this._tableau_FormattingRow);
            }
            if (_grilleAjoutSuppressionTableau != null)
            {
                _grilleAjoutSuppressionTableau.Click -= new EventHandler(this._tableau_Click);
                _grilleAjoutSuppressionTableau.OnFormatCell = null;
                _grilleAjoutSuppressionTableau.FormattingRow -= new RowLoadEventHandler(this._tableau_FormattingRow);
            }
        }
    }
}
