/*
 * Builds an editable fiche page from the GroupePrincipal tree and runs its toolbar actions: help,
 * search, replace, reinitialise, choosing the rubriques of the simplified view, and switching
 * between numbers and labels. LoadFiche calls _designFiche, which creates nested DADSU_GroupePanel
 * controls in one root scrolling panel through the recursive _addGroupesEtRubriquesNew. It then
 * calls Design and FinalizeLayout on every panel, children first, and propagates widths. Rubriques
 * and groups are kept only when _autoriseSource accepts their source and, in the simplified view,
 * when they are marked VisibleResume. The direct group panels of _panelDADSU are the roots that
 * search, reread, label switching and preference saving walk through, and CurrentZone is the edit
 * zone shared with the help window. GroupePrincipal and DADSUPaieManager must be set before
 * LoadFiche, and while Loading is true a change to FicheSimplifiee does not rebuild the fiche.
 */
using AlteTra.Velnefen;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    internal partial class DADSUFicheControl : PaieMultiPage_Page, IDeclarationFicheControl
    {
        #region Gestion FinalisationLayout pour amélioration performances
        /// <summary>
        /// Win32 SendMessage import; used only with WM_SETREDRAW, where a false wParam stops
        /// repainting of the window and a true one allows it again.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);
        private const int WM_SETREDRAW = 11;
        #endregion
        private DADSUPaieManager _DADSUPaieManager;
        /// <summary>
        /// Setting the manager only stores it and does not rebuild anything; LoadFiche must be
        /// called afterwards, and it does nothing while this is null.
        /// </summary>
        internal DADSUPaieManager DADSUPaieManager
        {
            get { return _DADSUPaieManager; }
            set
            {
                if (_DADSUPaieManager != value)
                {
                    _DADSUPaieManager = value;
                }
            }
        }

        /// <summary>
        /// Assistant parent
        /// </summary>
        public PaieAssistantRibbon Assistant
        {
            // Null when the parent form is not a PaieAssistantRibbon.
            get { return PaieParentForm as PaieAssistantRibbon; }
        }

        /// <summary>
        /// Assistant DADSU
        /// </summary>
        internal Pages.AssistantDADSU AssistantDadsu
        {
            // Null when the assistant is not an AssistantDADSU; the number/label switch checks for
            // this before copying its setting.
            get { return Assistant as Pages.AssistantDADSU; }
        }

        #region Zone en cours d'édition
        // la zone d'édition courante démarrera au premier clic dans la fiche
        public DADSU_Edit CurrentZone { get; private set; }
        /// <summary>
        /// Acts only on a real change: the previous zone is deactivated before the new one is
        /// stored and activated in the given mode, and an open help window is pointed at the new
        /// zone's rubrique. The value must not be null, because it is activated right after it is
        /// assigned.
        /// </summary>
        public void SetCurrentZone(DADSU_Edit value, DADSU_Edit.ActiveEnum active)
        {
            if (CurrentZone != value)
            {
                if (CurrentZone != null)
                {
                    CurrentZone.DesactivePreviousZone();
                }
                CurrentZone = value;
                CurrentZone.ActiveCurrentZone(active);

                if (_formAide != null)
                {
                    _formAide.Rubrique = CurrentZone.Rubrique;
                }
            }
        }
        #endregion

        #region Fiche
        /// <summary>
        /// Protected modifiable lors du cas specifique des "Saisies Individuelles"
        /// </summary>
        public bool Loading { get; set; }

        /// <summary>
        /// Méthode virtuelle pour "loader" la fiche
        /// </summary>
        public virtual void LoadFiche()
        {
            // Without a manager the method returns before building, so Loading keeps its previous
            // value.
            if (DADSUPaieManager == null)
            {
                return;
            }
            _designFiche();

            // Loading is cleared only after a full build, so later changes to FicheSimplifiee
            // rebuild the fiche at once.
            HeaderTitle = Titre;

            Loading = false;
        }
        #endregion

        /// <summary>
        /// A new fiche starts in the simplified view with labels shown, which matches the designer
        /// caption "Afficher les numéros".
        /// </summary>
        private bool _ficheSimplifiee = true;
        private bool _afficherLibelles = true;

        #region Constructeur
        public DADSUFicheControl()
        {
            InitializeComponent();

            PaieButton btChoixRubriques = _btChoixRubriques;

            btChoixRubriques.Icon = CstIcons.DADSU_VueSimplifiee;
            btChoixRubriques.ToolTipText = "Choisir les rubriques affichées en vue simplifiée";

            // Replace and reinitialise are shown only when the settings allow them.
            _btRemplacer.Visible = PaieSettings.Autorise_Remplacer;
            _btReinitialiser.Visible = PaieSettings.Autorise_Reinitialiser;

            // Buttons hidden by the settings are taken out of the list so that AlignRight packs
            // only the visible ones against the right edge without gaps; the number/label link is
            // not in the list and keeps its designer position on the left.
            PaieButton[] boutons = new PaieButton[] { _btAide, _btRechercher, _btRemplacer, _btReinitialiser, _btChoixRubriques };

            if (!PaieSettings.Autorise_Remplacer)
            {
                boutons = PaieFiche.RemoveButtonFromListe(boutons, _btRemplacer);
            }
            if (!PaieSettings.Autorise_Reinitialiser)
            {
                boutons = PaieFiche.RemoveButtonFromListe(boutons, _btReinitialiser);
            }
            PaieFiche.AlignRight(PnTools, boutons, CstDesign.ToolbarButtonWidth, 1, 0);
        }
        #endregion
        #region MultiPage_PageHelper
        /// <summary>
        /// Permet d'actualiser les infos de son côté précisément à l'endroit ou elle est appelée :-)
        /// </summary>
        public virtual void ActualiseInfos(bool apresSuppression)
        {
        }
        /// <summary>
        /// Base behaviour shows every page; derived fiches can override it.
        /// </summary>
        public virtual bool EstVisiblePage(RubriqueGroupe rubrique)
        {
            return true;
        }
        #endregion
        #region Gestion groupe
        public RubriqueGroupe GroupePrincipal { get; set; }

        /// <summary>
        /// Decides whether an item of a given source belongs to this fiche, given the source of
        /// GroupePrincipal, which must therefore be set. With a main source of Cahier, the sources
        /// Cahier, DonneesOrigine, Incitation and creationVirtuelle are accepted; with Source, only
        /// Source and ValeurTemporaire; any other main source accepts only itself.
        /// </summary>
        private bool _autoriseSource(SourceDADSU_Cahier source)
        {
            SourceDADSU_Cahier sourcePres = GroupePrincipal.Source;

            if (source == sourcePres)
            {
                return true;
            }
            else if (sourcePres == SourceDADSU_Cahier.Cahier && (
                source == SourceDADSU_Cahier.DonneesOrigine ||
                source == SourceDADSU_Cahier.Incitation ||
                source == SourceDADSU_Cahier.creationVirtuelle
                ))
            {
                return true;
            }
            else if (sourcePres == SourceDADSU_Cahier.Source && (
                source == SourceDADSU_Cahier.ValeurTemporaire))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds the panel of a newly added group as an add/remove block and attaches it to the
        /// given parent both through AddSousGroupeMultiples and AddSousGroupeBloc. Layout is
        /// finalised only for that new subtree. When the group has nothing visible, no panel is
        /// added, but the controls are still reloaded. The method returns true in every case.
        /// </summary>
        public bool AjouteSousGroupeBloc(RubriqueGroupe nouveauGroupe, DADSU_GroupePanel groupePanelParent)
        {
            DADSU_GroupePanel groupePanelNew = _addGroupesEtRubriquesNew(nouveauGroupe, true, null);
            if (groupePanelNew != null)
            {
                _addGroupePanel(null, null, ref groupePanelParent, nouveauGroupe, groupePanelNew, _typeGroupe.AjoutSuppression);
                groupePanelParent.AddSousGroupeBloc(groupePanelNew);

                _finaliseLayoutSousGroupes(groupePanelNew);
            }
            ReloadControls();

            // Changing the width raises OnResize, which reapplies PropageSize to the whole fiche,
            // including the new block.
            Width = Width - 1;

            return true;
        }
        #endregion

        //##################################################################################################
        private void _addGroupePanel(RubriqueGroupe groupeParent, Control panelRacine, ref DADSU_GroupePanel groupePanelParent, RubriqueGroupe groupeEnfant, DADSU_GroupePanel groupePanelEnfant, _typeGroupe typeGroupe)
        {
            // With a root container, the child goes straight into it and the type of grouping is
            // ignored.
            if (panelRacine != null)
            {
                panelRacine.Controls.Add(groupePanelEnfant);
                panelRacine.Controls.SetChildIndex(groupePanelEnfant, 0); // index 0 permet de construire le panel de bas en haut (imposé par le redimmensionement)
                return;
            }
            // Lazily creates the parent panel; because the parameter is passed by ref, the caller
            // keeps it. A group with no visible rubrique of its own therefore still gets a panel
            // when one of its sub-groups needs one.
            if (groupePanelParent == null)
            {
                groupePanelParent = new DADSU_GroupePanel(groupeParent, false, this, _contextMenu, PaieParentForm);
            }
            // Simple and Intermediaire both add a simple sub-group. Tableau adds the child group
            // itself as a table row and ignores groupePanelEnfant, for which callers pass null.
            // AjoutSuppression adds to the multiple sub-groups.
            switch (typeGroupe)
            {
                case _typeGroupe.Simple:
                    groupePanelParent.AddSousGroupeSimple(groupePanelEnfant);
                    break;
                case _typeGroupe.Tableau:
                    groupePanelParent.AddLigneTableau(groupeEnfant as IRubriqueGroupeNature);
                    break;
                case _typeGroupe.AjoutSuppression:
                    groupePanelParent.AddSousGroupeMultiples(groupePanelEnfant);
                    break;
                case _typeGroupe.Intermediaire:
                    groupePanelParent.AddSousGroupeSimple(groupePanelEnfant);
                    break;
                default:
                    break;
            }
        }
        #region Création des panels
        private PaiePanelNew _panelDADSU;
        private enum _typeGroupe { Simple, AjoutSuppression, Tableau, Intermediaire }

        /// <summary>
        /// In the full view everything is visible; in the simplified view only items flagged
        /// VisibleResume are.
        /// </summary>
        private bool _estVisible(RubriqueBase rubrique)
        {
            return !_ficheSimplifiee || rubrique.VisibleResume;
        }
        /// <summary>
        /// Recursive builder that returns the group's panel, or null when neither the group's
        /// rubriques nor its sub-groups produced anything, which lets callers skip empty groups.
        /// The panel is created on the first accepted rubrique and, at top level, placed directly
        /// in the root container. Table groups and add/remove groups are gathered under
        /// intermediate panels, one per run of sub-groups sharing the same Numero. For example,
        /// three table sub-groups numbered N1, N1, N2 give two table panels, the first holding two
        /// rows.
        /// </summary>
        private DADSU_GroupePanel _addGroupesEtRubriquesNew(RubriqueGroupe groupe, bool sousGroupeAjoutSuppression, Control panelRacine)
        {
            DADSU_GroupePanel groupePanelNew = null;
            DADSU_GroupePanel groupePanelTableau = null;
            DADSU_GroupePanel groupePanelSousGroupeAjoutSuppression = null;
            // First pass: the group's own data rubriques, filtered by source and visibility.
            foreach (RubriqueDonnee rubrique in groupe.DonneesEnfantsMessageEnCoursEvaluation)
            {
                if (_autoriseSource(rubrique.Source) && _estVisible(rubrique))
                {
                    if (groupePanelNew == null)
                    {
                        groupePanelNew = new DADSU_GroupePanel(groupe, sousGroupeAjoutSuppression, this, _contextMenu, PaieParentForm);
                        if (panelRacine != null)
                        {
                            panelRacine.Controls.Add(groupePanelNew);
                        }
                    }
                    groupePanelNew.AddRubriqueFiche(rubrique);
                }
            }
            // Second pass: sub-groups, filtered by source only. Except for table groups, their
            // visibility depends on whether their own children give a panel.
            foreach (RubriqueGroupe sousGroupePresentation in groupe.GroupesEnfantsMessageEnCoursEvaluation)
            {
                if (_autoriseSource(sousGroupePresentation.Source))
                {
                    // The nature interface makes a table only when the group is multiple; a single
                    // group of that kind is handled like an ordinary one.
                    IRubriqueGroupeNature iRubriqueGroupeNature = sousGroupePresentation as IRubriqueGroupeNature;
                    if (iRubriqueGroupeNature != null && !sousGroupePresentation.EstMultiple)
                    {
                        iRubriqueGroupeNature = null;
                    }
                    if (iRubriqueGroupeNature != null)
                    {
                        if (_estVisible(sousGroupePresentation))
                        {
                            // The Numero is compared only with the last table panel created, so a
                            // sub-group with another number in between starts a new table panel.
                            if (groupePanelTableau == null ||
                                groupePanelTableau.Rubrique.Numero != sousGroupePresentation.Numero)
                            {
                                groupePanelTableau = new DADSU_GroupePanel(sousGroupePresentation, false, this, _contextMenu, PaieParentForm);
                                _addGroupePanel(groupe, panelRacine, ref groupePanelNew, null, groupePanelTableau, _typeGroupe.Intermediaire);
                            }
                            _addGroupePanel(null, null, ref groupePanelTableau, sousGroupePresentation, null, _typeGroupe.Tableau);
                        }
                    }
                    else
                    {
                        //si le sousGroupePresentation a des sous-groupes en ajout/suppression alors créer un groupe intermédiaire en ajout/suppression
                        if (iRubriqueGroupeNature == null && sousGroupePresentation.AjoutSuppression)
                        {
                            // Built with the add/remove flag set, so the sub-group's own panel is
                            // marked as an add/remove block.
                            DADSU_GroupePanel sousPresentationGroupePanel = _addGroupesEtRubriquesNew(sousGroupePresentation, true, null);
                            if (sousPresentationGroupePanel != null)
                            {
                                // Grouped the same way as tables: consecutive add/remove
                                // sub-groups with the same Numero share one intermediate panel.
                                if (groupePanelSousGroupeAjoutSuppression == null ||
                                    groupePanelSousGroupeAjoutSuppression.Rubrique.Numero != sousGroupePresentation.Numero)
                                {
                                    groupePanelSousGroupeAjoutSuppression = new DADSU_GroupePanel(sousGroupePresentation, false, this, _contextMenu, PaieParentForm);
                                    _addGroupePanel(groupe, panelRacine, ref groupePanelNew, null, groupePanelSousGroupeAjoutSuppression, _typeGroupe.Intermediaire);
                                }
                                _addGroupePanel(null, null, ref groupePanelSousGroupeAjoutSuppression, sousGroupePresentation, sousPresentationGroupePanel, _typeGroupe.AjoutSuppression);
                            }
                        }
                        else
                        {
                            // Ordinary sub-group; it is added as a simple child of the current
                            // group, or placed in the root container at top level.
                            DADSU_GroupePanel sousPresentationGroupePanel = _addGroupesEtRubriquesNew(sousGroupePresentation, false, null);
                            if (sousPresentationGroupePanel != null)// == null si pas d'enfants visibles
                            {
                                _addGroupePanel(groupe, panelRacine, ref groupePanelNew, sousGroupePresentation, sousPresentationGroupePanel, _typeGroupe.Simple);
                            }
                        }
                    }
                }
            }
            return groupePanelNew;
        }

        /// <summary>
        /// Méthode à appeler lors de la "fermeture"
        /// </summary>
        private void _disposeEnfants()
        {
            // CurrentZone is cleared without DesactivePreviousZone. The loop runs from the last
            // index down, which keeps the remaining indices valid should a child leave the
            // collection during Dereferencement.
            CurrentZone = null;
            for (int i = _panelDADSU.Controls.Count - 1; i >= 0; i--)
            {
                Control ctrlEnfant = _panelDADSU.Controls[i];
                if (ctrlEnfant is DADSU_GroupePanel)
                {
                    ((DADSU_GroupePanel)ctrlEnfant).Dereferencement(_panelDADSU);
                }
            }
        }
        #endregion
        #region Remplissage des données
        /// <summary>
        /// Post-order walk: every sub-group is designed before its parent. Controls that are not
        /// group panels, such as the root panel, are crossed through their Controls, while group
        /// panels are walked only through SousGroupes.
        /// </summary>
        private static void _designSousGroupes(Control parent)
        {
            DADSU_GroupePanel groupePanelParent = parent as DADSU_GroupePanel;
            if (groupePanelParent != null)
            {
                foreach (DADSU_GroupePanel groupePanelEnfant in groupePanelParent.SousGroupes)
                {
                    _designSousGroupes(groupePanelEnfant);
                }
                groupePanelParent.Design();
            }
            else
            {
                foreach (Control ctrl in parent.Controls)
                {
                    _designSousGroupes(ctrl);
                }
            }
        }
        #endregion
        #region Ajustements de layout
        /// <summary>
        /// Same post-order walk for FinalizeLayout. It covers the whole tree after a full build and
        /// only the new subtree after AjouteSousGroupeBloc.
        /// </summary>
        private static void _finaliseLayoutSousGroupes(Control parent)
        {
            DADSU_GroupePanel groupePanelParent = parent as DADSU_GroupePanel;
            if (groupePanelParent != null)
            {
                foreach (DADSU_GroupePanel groupePanelEnfant in groupePanelParent.SousGroupes)
                {
                    _finaliseLayoutSousGroupes(groupePanelEnfant);
                }
                groupePanelParent.FinalizeLayout();
            }
            else
            {
                foreach (Control ctrl in parent.Controls)
                {
                    _finaliseLayoutSousGroupes(ctrl);
                }
            }
        }
        #endregion
        #region Ajout des panels dans la fiche
        /// <summary>
        /// Full rebuild of the fiche. The previous cursor is restored in the finally block even
        /// when building throws.
        /// </summary>
        private void _designFiche()
        {
            Cursor cursorPrecedent = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                PanelContenuFiche.SuspendUpdates();
                // The button for choosing rubriques appears only in the full view and when not
                // IsDsOnline; the whole toolbar is hidden in the choose-rubriques mode.
                _btChoixRubriques.Visible = !FicheSimplifiee && !HelperSystemConfig.IsDsOnline;
                PnTools.Visible = !ChoixRubriques;
                // The first call creates the scrolling root panel; later calls reuse it after
                // dereferencing the old group panels.
                if (_panelDADSU == null)
                {
                    _panelDADSU = new PaiePanelNew();
                    _panelDADSU.Dock = DockStyle.Fill;
                    _panelDADSU.AutoScroll = true;
                    PanelContenuFiche.Controls.Add(_panelDADSU);
                }
                else
                {
                    _disposeEnfants();
                    _listePanelsRacine.Clear();
                }
                if (PaieParentForm != null)
                {
                    PaieParentForm.FormErrorProvider.Clear();
                }

                if (GroupePrincipal != null)
                {
                    _addGroupesEtRubriquesNew(GroupePrincipal, false, _panelDADSU);
                }
                // Design and then FinalizeLayout must follow the build in this order, because each
                // pass walks the finished tree bottom-up.
                _designSousGroupes(_panelDADSU);

                _finaliseLayoutSousGroupes(_panelDADSU);

                ReloadControls();
                PropageSize(this, Width, 0);
                PanelContenuFiche.ResumeUpdates();
                // Open/closed states are applied to each root only after updates resume, and only
                // when the manager's declaration enables the feature.
                if (DADSUPaieManager != null && DADSUPaieManager.Dadsu.GestionGroupesOuvertsFermes)
                {
                    foreach (DADSU_GroupePanel groupePanelRacine in _listePanelsRacine)
                    {
                        DADSU_GroupePanel.AffecteStatutOuvertFerme(groupePanelRacine, false);
                    }
                }
            }
            finally
            {
                Cursor.Current = cursorPrecedent;
            }
        }

        /// <summary>
        /// Builds a new list on every read from the direct group-panel children of the root panel;
        /// it is empty before the first build.
        /// </summary>
        private List<DADSU_GroupePanel> _listePanelsRacine
        {
            get
            {
                List<DADSU_GroupePanel> listeRacines = new List<DADSU_GroupePanel>();
                if (_panelDADSU != null)
                {
                    foreach (Control ctrl in _panelDADSU.Controls)
                    {
                        DADSU_GroupePanel groupePanel = ctrl as DADSU_GroupePanel;
                        if (groupePanel != null)
                        {
                            listeRacines.Add(groupePanel);
                        }
                    }
                }
                return listeRacines;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds only on a real change and only when Loading is false; otherwise the new value
        /// is used by the next LoadFiche.
        /// </summary>
        public bool FicheSimplifiee
        {
            get
            {
                return _ficheSimplifiee;
            }
            set
            {
                if (_ficheSimplifiee != value)
                {
                    _ficheSimplifiee = value;
                    if (!Loading)
                    {
                        _designFiche();
                    }
                }
            }
        }
        #region Actions
        #region Rechercher rubrique
        /// <summary>
        /// Appeler par forme enfant "RechercheDADSU" - on place le curseur sur la bonne zone de saisie
        /// </summary>
        /// <param name="rubrique"></param>
        public void SynchroniseRubrique(RubriqueDonneePaie rubrique)
        {
            // Searches the roots in order and stops at the first panel that finds the rubrique;
            // the zone is activated in Error mode.
            foreach (DADSU_GroupePanel groupePanelRacine in _listePanelsRacine)
            {
                if (DADSU_GroupePanel.RechercheZone(rubrique, groupePanelRacine, DADSU_Edit.ActiveEnum.Error)) break;
            }
        }
        /// <summary>
        /// Toujours ici pour ne pas accroitre l'interface
        /// </summary>
        /// <param name="numero"></param>
        public bool SynchroniseRubrique(string numero)
        {
            // Same search by number, in Focus mode, returning true when a zone was found.
            bool bEstTrouve = false;
            foreach (DADSU_GroupePanel groupePanelRacine in _listePanelsRacine)
            {
                if (DADSU_GroupePanel.RechercheZone(numero, groupePanelRacine, DADSU_Edit.ActiveEnum.Focus))
                {
                    bEstTrouve = true;
                    break;

                }
            }
            return bEstTrouve;
        }

        #endregion
        #endregion
        #region Lecture seule / Choix Rubriques - cas des constituions / FR170

        /// <summary>
        /// Pour les zones Comboxbox et checkbox
        /// </summary>
        public bool LectureSeule { get; set; }

        #region Choix Rubriques
        /// <summary>
        /// The base version returns null, so the choose-rubriques button does nothing unless a
        /// derived fiche overrides this.
        /// </summary>
        protected virtual DADSUFicheControl CreateVueChoixRubriques()
        {
            return null;
        }
        /// <summary>
        /// /// Mode Sélection des rubriques pour la vue simplifiée
        /// </summary>
        public bool ChoixRubriques { get; set; }
        /// <summary>
        /// Saves the check states of every root; it is called on the dialog's fiche, not on the
        /// displayed one.
        /// </summary>
        private void _enregistreChoixRubriques()
        {
            foreach (DADSU_GroupePanel groupePanelRacine in _listePanelsRacine)
            {
                DADSU_GroupePanel.EnregistreChoixRubriques(groupePanelRacine);
            }
        }
        /// <summary>
        /// Re-entrancy guard: any call raised while a synchronisation is running returns at once.
        /// </summary>
        private bool _selectionChoixRubriquesEnCours = false;
        public void ChoixRubriques_CheckedStateChanged(object sender, EventArgs e)
        {
            if (_selectionChoixRubriquesEnCours) return;

            _selectionChoixRubriquesEnCours = true;

            DADSU_Edit rubriqueEdit = sender as DADSU_Edit;
            if (rubriqueEdit != null)
            {
                rubriqueEdit.SynchronizeGroupeCheckedState();
            }

            DADSU_GroupePanel groupePanel = sender as DADSU_GroupePanel;
            if (groupePanel != null)
            {
                // A click on a group in the indeterminate state resolves it: a group that reports
                // Checked becomes Unchecked, otherwise it becomes Checked, and the state is then
                // pushed down to its children.
                if (groupePanel.CheckState == CheckState.Indeterminate)
                {
                    groupePanel.CheckState = (groupePanel.Checked ? CheckState.Unchecked : CheckState.Checked);
                }
                DADSU_GroupePanel.SynchronizeChildrenCheckedState(groupePanel);
            }
            _selectionChoixRubriquesEnCours = false;
        }

        /// <summary>
        /// Crée une fiche en mode Choix des rubriques pour la vue simplifiée.
        /// </summary>
        private void _btChoixRubriques_Click(object sender, EventArgs e)
        {
            // Shows a second fiche, built in choose mode as a read-only full view that shares this
            // fiche's group and manager. GroupePrincipal and the manager are set before LoadFiche,
            // which does nothing without a manager. On OK, the choices are saved, the preferences
            // are stored and this fiche is rebuilt.
            DADSUFicheControl ficheChoixRubriques = CreateVueChoixRubriques();
            if (ficheChoixRubriques != null)
            {
                ChoixRubriquesDADSU dialogueChoixRubriques = new ChoixRubriquesDADSU(PaieParentForm, ficheChoixRubriques);
                ficheChoixRubriques.HideHeaderTitle();
                ficheChoixRubriques.ChoixRubriques = true;
                ficheChoixRubriques.LectureSeule = true;
                ficheChoixRubriques.FicheSimplifiee = false;
                ficheChoixRubriques.GroupePrincipal = GroupePrincipal;
                ficheChoixRubriques.DADSUPaieManager = DADSUPaieManager;
                ficheChoixRubriques.LoadFiche();
                dialogueChoixRubriques.Titre = ficheChoixRubriques.HeaderTitle;
                if (dialogueChoixRubriques.ShowDialog() == DialogResult.OK)
                {
                    ficheChoixRubriques._enregistreChoixRubriques();
                    DADSUPaieManager.Dadsu.SetPreferences();
                    _designFiche();
                }
            }
        }
        #endregion
        #endregion
        #region Aide
        /// <summary>
        /// Null when the parent form has no help window or holds one of another type.
        /// </summary>
        private DADSUAide _formAide
        {
            get { return PaieParentForm.FormAide as DADSUAide; }
        }

        /// <summary>
        /// Utilisable par ailleurs
        /// </summary>
        public void AfficheAide()
        {
            // The help window is created once and stored on the parent form, where SetCurrentZone
            // also finds it; later calls only bring it to the front. It then shows the rubrique of
            // the current zone, if any.
            if (_formAide == null)
            {
                PaieParentForm.FormAide = new DADSUAide(PaieParentForm, true);
                PaieParentForm.FormAide.Show();
            }
            else
            {
                _formAide.BringToFront();
            }
            if (CurrentZone != null)
            {
                _formAide.Rubrique = CurrentZone.Rubrique;
            }
        }
        private void _btAide_Click(object sender, EventArgs e)
        {
            AfficheAide();
        }
        #endregion
        #region Réinitialiser
        /// <summary>
        /// Vue XVII "T_Remplacer_ReinitialiserDADSU_Fenetre_111"
        /// </summary>
        public void ReinitialiserCurrentZone()
        {
            // Puts back the rubrique's initial value and rereads it into the zone; it does nothing
            // without a current zone.
            if (CurrentZone != null)
            {
                CurrentZone.Rubrique.Valeur = CurrentZone.Rubrique.ValeurInitiale;
                CurrentZone.RelitRubrique();
            }
        }
        private void _btReinitialiser_Click(object sender, EventArgs e)
        {
            // The dialog is disposed by the using block. On OK, the selected rubriques go to the
            // client helper, and only when it returns true are all root panels reread so that the
            // edits show the new values.
            using (DADSUReinitialiser dlg = new DADSUReinitialiser(PaieParentForm, this))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (PaieAppelsMainManagerHelper.DADSU.ReinitialiserDADSUClient(PaieParentForm, _DADSUPaieManager, dlg.RubriquesAReinitialiser(), false))
                    {
                        foreach (DADSU_GroupePanel groupePanelRacine in _listePanelsRacine)
                        {
                            DADSU_GroupePanel.RelitRubriques(groupePanelRacine);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Group that a replace applies to; the base version uses the whole main group.
        /// </summary>
        protected virtual RubriqueGroupe GroupeEnCours
        {
            get
            {
                return GroupePrincipal;
            }
        }

        #region Remplacer
        private void _btRemplacer_Click(object sender, EventArgs e)
        {
            // The read-only check applies only when a zone is selected; without one, the dialog
            // opens with a null zone.
            if (CurrentZone != null && CurrentZone.Rubrique.LectureSeule)
            {
                PaieMessageBoxHelper.PaieMessageBox((PaieForm)ParentForm, "Rubrique en lecture seule.");
                return;
            }
            using (DADSURemplacer dlg = new DADSURemplacer(PaieParentForm, DADSUPaieManager.Dadsu, CurrentZone))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The panels are reread only when the helper returns a value greater than
                    // zero.
                    if (PaieAppelsMainManagerHelper.DADSU.RemplacerDADSUClient(PaieParentForm, _DADSUPaieManager, GroupeEnCours, dlg.Rubrique, dlg.AncienneValeur, dlg.NouvelleValeur, dlg.AucuneValeur) > 0)
                    {
                        foreach (DADSU_GroupePanel groupePanelRacine in _listePanelsRacine)
                        {
                            DADSU_GroupePanel.RelitRubriques(groupePanelRacine);
                        }
                    }
                }
            }
        }
        #endregion
        #region Recherche
        private DADSURecherche _formRecherche
        {
            // The search window is kept on the assistant, so one instance is shared and reused.
            get { return AssistantDadsu.FormRecherche as DADSURecherche; }
        }

        private void _btRechercher_Click(object sender, EventArgs e)
        {
            // Created and shown on the first click; later clicks bring the existing window to the
            // front.
            if (_formRecherche == null)
            {
                AssistantDadsu.FormRecherche = new DADSURecherche(PaieParentForm, DADSUPaieManager);
                AssistantDadsu.FormRecherche.Show();
            }
            else
            {
                _formRecherche.BringToFront();
            }
        }
        #endregion

        #region Numéro/libelle

        public bool AfficherLibelles
        {
            get { return _afficherLibelles; }
            // The panels are updated only on a real change, but the button text is set on every
            // assignment. The text names what the next click will do: with labels shown, it offers
            // the numbers.
            set
            {
                if (_afficherLibelles != value)
                {
                    _afficherLibelles = value;
                    foreach (DADSU_GroupePanel groupePanelRacine in _listePanelsRacine)
                    {
                        DADSU_GroupePanel.AfficheLibelles(groupePanelRacine);
                    }
                }

                if (AfficherLibelles)
                {
                    _btSwitchNumeroLibelle.Text = "Afficher les numéros";
                }
                else
                {
                    _btSwitchNumeroLibelle.Text = "Afficher les libellés";
                }
            }
        }

        private void _btSwitchNumeroLibelle_Click(object sender, EventArgs e)
        {
            // The new setting is also copied to the DADSU assistant when there is one.
            AfficherLibelles = !AfficherLibelles;
            if (AssistantDadsu != null)
            {
                AssistantDadsu.AfficherLibelles = AfficherLibelles;
            }
        }
        #endregion
        #region Ajouts
        #region Gestion Bloc des panels DADSU
        /// <summary>
        /// Always true; assigned values are ignored, and the per-panel variant ignores its
        /// argument.
        /// </summary>
        public bool AfficherTitreBloc { get { return true; } set { } }
        public bool AfficherTitreBlocByNumero(DADSU_GroupePanel groupePanel)
        {
            return AfficherTitreBloc;
        }
        public bool AfficherAjoutSuppression { get { return true; } set { } }
        #endregion
        #region Suspension layout pour amélioration performances
        /// <summary>
        /// Stops repainting of this control's window; it must be paired with ResumeUpdates, or the
        /// control stays frozen.
        /// </summary>
        public void SuspendUpdates()
        {
            SendMessage(Handle, WM_SETREDRAW, false, 0);
        }
        public void ResumeUpdates()
        {
            // Repainting is enabled again, and Refresh forces the repaint of what changed
            // meanwhile.
            SendMessage(Handle, WM_SETREDRAW, true, 0);
            Refresh();
        }
        #endregion

        #region Gestion des formats 3/5 dans cse sous-controles
        /// <summary>
        /// Walks every descendant; niveau is 0 for the direct children of the starting control.
        /// Only PaiePanelNew controls deeper than level 2 are resized: Top, Bottom and Fill get the
        /// full width, Right gets three fifths, and other docks are left alone. The product is
        /// taken before the division: for a width of 538, 3 * 538 / 5 gives 322, while 538 / 5 * 3
        /// would give 321.
        /// </summary>
        protected void PropageSize(Control ctr, int width, int niveau)
        {
            foreach (Control subCtrl in ctr.Controls)
            {
                if (subCtrl is PaiePanelNew && niveau > 2)
                {
                    switch (subCtrl.Dock)
                    {
                        case DockStyle.Top:
                        case DockStyle.Bottom:
                        case DockStyle.Fill:
                            subCtrl.Width = width;
                            break;
                        case DockStyle.Right:
                            subCtrl.Width = 3 * width / 5;
                            break;
                        default:
                            break;
                    }
                }
                PropageSize(subCtrl, width, niveau + 1);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // Redraw stays off during the base resize and the width propagation, so the nested
            // panels repaint once, after ResumeUpdates.
            SuspendUpdates();
            base.OnResize(e);
            PropageSize(this, Width, 0);
            ResumeUpdates();
        }
        #endregion

        /// <summary>
        /// Fixed answers for the IDeclarationFicheControl members: no title update, no edit events,
        /// key initialisation always accepted, no group removal allowed, no group list, a count of
        /// 0 and no single-group view.
        /// </summary>
        public void OnTitreGroupeUpdate(DADSU_GroupePanel groupePanel) { }
        public bool EstRubriqueEvntAfterEdit(RubriqueDonnee rubrique) { return false; }
        public bool InitialiserClePourRubriqueGroupe(RubriqueGroupe groupeModele, ref RubriqueGroupe.ClesNatureUniteComplementaire cleRubriqueGroupe) { return true; }
        public void ApresAjoutSousGroupeBloc(RubriqueGroupe nouveauGroupe, DADSU_GroupePanel groupePanelParent) { }
        public bool SuppressionGroupeAutorise(RubriqueGroupe groupe) { return false; }
        public List<RubriqueGroupe> GetGroupesASupprimer(RubriqueGroupe groupe) { return null; }
        public int GetNbGroupes(RubriqueGroupe groupe) { return 0; }
        public bool IsSingleGroupView(RubriqueGroupe groupe) { return false; }
        public void OnRemoveGroupe(RubriqueGroupe groupe) { }
        #endregion
    }

}
