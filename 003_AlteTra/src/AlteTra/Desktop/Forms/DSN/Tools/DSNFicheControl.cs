#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Dossier;
using Model = AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;

#endregion

namespace AlteTra.Desktop.Forms.DSN.Tools
{
    /// <summary>
    /// Top control which permits to add CtlDADSU_PanelDSN_EditLayout control - mother container - wherever we want in the DADSU form.
    /// </summary>
    internal class DSNFicheControl : PaieMultiPage_Page, IDeclarationFicheControl
    {
        [System.Runtime.InteropServices.DllImport("User32", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern int GetGuiResources(IntPtr hProcess, int uiFlags);


        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int PostMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        #region Propriétés liés à la DSN

        public PaieAssistantRibbon Assistant
        {
            get { return PaieParentForm as PaieAssistantRibbon; }
        }

        internal AssistantDSN AssistantDsn
        {
            get { return Assistant as AssistantDSN; }
        }

        protected VersionDSN VersionCahierTechnique
        {
            get
            {
                // Without a stored declaration, P19V01 is assumed.
                if (AssistantDsn != null && AssistantDsn.DsnStockee != null)
                    return AssistantDsn.DsnStockee.Version;
                return VersionDSN.P19V01;
            }
        }

        #endregion

        #region Gestion du zone courante d'edition

        public DADSU_Edit CurrentZone { get; private set; }

        /// <summary>
        /// Mettre a jour la zone courante d'edition.
        /// </summary>
        /// <param name="value"></param>
        public void SetCurrentZone(DADSU_Edit value, DADSU_Edit.ActiveEnum active)
        {
            // Nothing happens when the same zone is set again. The previous zone is deactivated
            // before the new one is activated.
            if (CurrentZone != value)
            {
                if (CurrentZone != null)
                {
                    CurrentZone.DesactivePreviousZone();
                }
                CurrentZone = value;
                CurrentZone.ActiveCurrentZone(active);
                // The help form, when open, follows the item of the current zone. This assumes the
                // assistant is an AssistantDSN.
                if (AssistantDsn.FormAide != null)
                    ((DADSUAide) AssistantDsn.FormAide).Rubrique = CurrentZone.Rubrique;
            }
        }

        #endregion

        public bool Loading { get; set; }

        private IContainer components;
        private bool _ficheSimplifiee = true;
        private PaieButton _btSwitchNumeroLibelle;
        private bool _afficherLibelles = true;
        private DADSU_EditContextMenuStrip _contextMenu;
        private PaieButton _btAide;
        private PaieButton _btRechercher;
        private PaieButton _btReinitialiser;
        private PaieButton _btRemplacer;

        public virtual void LoadFiche()
        {
            // Nothing is built without a DSN manager, and Loading then stays as it was.
            if (AssistantDsn.DsnPaieManager == null)
                return;
            _designFiche();

            AssistantDsn.SetTitreDroite(Titre);

            // Loading is cleared only after the first build, so FicheSimplifiee changes made
            // before it do not rebuild.
            Loading = false;
        }

        private DSNFicheControl() : this(null)
        {
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        public DSNFicheControl(PaieRibbonPage page) : this(page, null, null, null, null)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DSNFicheControl(PaieRibbonPage page,
            EventHandler btAideClick,
            EventHandler btReinitialiserClick,
            EventHandler btRemplacerClick,
            EventHandler btRechercherClick)
        {
            InitializeComponent();
            if (page != null)
            {
                // With a host page, the action buttons are taken out of the local toolbar. Only
                // the switch button stays there.
                foreach (PaieButton paieBut in new[] {_btAide, _btRechercher, _btRemplacer, _btReinitialiser})
                {
                    PnTools.Controls.Remove(paieBut);
                }
                PaieButton[] buttons = new[] {_btAide, _btRechercher, _btRemplacer, _btReinitialiser};
                // The replace and reset buttons are dropped from the list when settings forbid
                // them. Their click handlers are still attached below.
                if (PaieSettings.Autorise_Remplacer == false)
                {
                    buttons = PaieFiche.RemoveButtonFromListe(buttons, _btRemplacer);
                }
                if (PaieSettings.Autorise_Reinitialiser == false)
                {
                    buttons = PaieFiche.RemoveButtonFromListe(buttons, _btReinitialiser);
                }
                // The buttons move to the page and get their handlers only when a help handler is
                // given. Otherwise they are simply removed.
                if (btAideClick != null)
                {
                    page.AddActionsDroite(buttons);

                    _btAide.Click += btAideClick;
                    _btReinitialiser.Click += btReinitialiserClick;
                    _btRemplacer.Click += btRemplacerClick;
                    _btRechercher.Click += btRechercherClick;
                }
            }
            HideHeaderTitle();
        }

        protected void DesignButtonPage(PaieButton bt)
        {
            bt.Checkable = true;
            bt.CustomStyle = PaieButton.PaieStyle.Onglet_Niveau2;
            bt.EnabledByBindingSource = false;
        }

        protected virtual bool DoFiltreAffichagePages
        {
            get
            {
                return false;
            }
        }

        protected void DoFiltreRubriques(DADSU_GroupePanel groupePanel, bool visible)
        {
            groupePanel.ShowAjoutSuppressionBloc(visible);
            foreach (DADSU_Edit dadsuEdit in groupePanel.GetisteRubriquesEdits())
            {
                groupePanel.ShowEdit(dadsuEdit, visible);
            }
        }

        protected virtual List<PaieButton> GetButtonsOfGroupe(RubriqueGroupe groupe)
        {
            return null;
        }

        private bool EstVisiblePage(RubriqueDonnee rubrique)
        {
            return EstVisiblePage(rubrique.Parent);
        }

        public virtual bool EstVisiblePage(RubriqueGroupe rubrique)
        {
            return true;
        }

        protected virtual void FiltreRubriquesPage(DADSU_GroupePanel groupePanel)
        {
        }

        /// <summary>
        /// A hidden group hides its whole subtree, so its children are not looked at.
        /// </summary>
        protected virtual void FiltreAffichagePages(DADSU_GroupePanel groupePanel)
        {
            if (EstVisiblePage(groupePanel.Rubrique))
            {
                groupePanel.Visible = true;
                FiltreRubriquesPage(groupePanel);
                foreach (DADSU_GroupePanel child in groupePanel.SousGroupes)
                {
                    FiltreAffichagePages(child);
                }
            }
            else
            {
                groupePanel.Visible = false;
            }
        }

        protected void AffecteFiltreAffichagePages()
        {
            if (DoFiltreAffichagePages)
            {
                PanelContenuFiche.SuspendUpdates();
                foreach (DADSU_GroupePanel groupePanel in ListePanelsRacine)
                {
                    FiltreAffichagePages(groupePanel);
                }
                PanelContenuFiche.ResumeUpdates();
            }
        }

        public virtual void ActualiseInfos(bool apresSuppression)
        {
        }

        private static void _positionneGroupe(DADSU_GroupePanel groupePanel, FDSNAncetre fiche)
        {
            // Every matching panel in the tree gets focus in turn. The last one visited keeps it.
            if (groupePanel.Rubrique == fiche.Groupe)
            {
                groupePanel.Focus();
            }
            foreach (DADSU_GroupePanel child in groupePanel.SousGroupes)
            {
                _positionneGroupe(child, fiche);
            }
        }

        protected void PositionneGroupe(FDSNAncetre fiche)
        {
            foreach (DADSU_GroupePanel groupePanel in ListePanelsRacine)
            {
                _positionneGroupe(groupePanel, fiche);
            }
        }

        /// <summary>
        /// Groupe principal qui a permis de créer la fiche.
        /// </summary>
        public RubriqueGroupe GroupePrincipal { get; set; }

        /// <summary>
        /// Groupes principaux qui ont permis de créer la fiche.
        /// </summary>
        public List<RubriqueGroupe> GroupesPrincipaux { get; set; }

        public bool AllowDeleteMainGroup { get; set; }

        #region Alimentation controls

        private bool _autoriseSource(SourceDADSU_Cahier source)
        {
            // RG : on n'affiche que les infos de la source principale déclarée
            SourceDADSU_Cahier sourcePrincipale = GroupePrincipal == null ? SourceDADSU_Cahier.Declaration : GroupePrincipal.Source;
            return AssistantDsn.SourcePrincipalePage(source) == sourcePrincipale;
        }

        protected PaiePanelNew PanelDSN { get; private set; }

        public bool AjouteSousGroupeBloc(RubriqueGroupe nouveauGroupe, DADSU_GroupePanel groupePanelParent)
        {
            // The new block is built with its data items and level -1. It then becomes level 0
            // inside, so it is never put directly into a root container.
            DADSU_GroupePanel groupePanel = AddGroupesEtRubriquesNew(nouveauGroupe, true, false, null, true, -1);
            if (groupePanel != null)
            {
                _addGroupePanel(null, null, ref groupePanelParent, nouveauGroupe, groupePanel, _typeGroupe.AjoutSuppressionBloc, -1);
                groupePanelParent.AddSousGroupeBloc(groupePanel);
                FinaliseLayoutSousGroupes(groupePanel);
            }
            // Shrinking the width by one pixel sets off a resize, so OnResize spreads the sizes
            // again over the new block.
            Width -= 1;
            ReloadControls();
            return true;
        }

        public bool InitialiserClePourRubriqueGroupe(RubriqueGroupe groupeModele, ref RubriqueGroupe.ClesNatureUniteComplementaire cleRubriqueGroupe)
        {
            bool retour = true;
            // Only payment (S21.G00.20) and contribution slip (S21.G00.22) groups need the user to
            // choose an organisation type first. Every other group returns true and keeps its key.
            if ((groupeModele.Numero == "S21.G00.20") || (groupeModele.Numero == "S21.G00.22"))
            {
                retour = TraiteChoixTypeOrganismeVersementBordereau(groupeModele, ref cleRubriqueGroupe);
            }

            return retour;
        }

        private bool TraiteChoixTypeOrganismeVersementBordereau(RubriqueGroupe nouveauGroupe, ref RubriqueGroupe.ClesNatureUniteComplementaire cleGroupePrincipal)
        {
            bool retour = true;
            using (DSNTypeOrganismeSelection groupeOrgSelection = new DSNTypeOrganismeSelection(PaieParentForm))
            {
                // If the dialog is cancelled, the method returns false and the key is left as it
                // was. If it returns OK with no type chosen, the result is true and the key is
                // still unchanged.
                retour = groupeOrgSelection.ShowDialog() == DialogResult.OK;
                if (retour)
                {
                    if (groupeOrgSelection.TypeOrganismeSelection != null)
                    {
                        if (nouveauGroupe.Numero == "S21.G00.20")
                        {
                            // An Urssaf payment takes the Urssaf key. Any other organisation type
                            // takes the generic key built from the type and the stored
                            // declaration's regime.
                            if (groupeOrgSelection.TypeOrganismeSelection.Value == TypeOrganismeEnum.Urssaf)
                            {
                                cleGroupePrincipal =
                                    DSNGroupeCle.GetCles_Groupe_VersementUrssaf(null, null, 0);

                            }
                            else
                            {
                                cleGroupePrincipal =
                                      DSNGroupeCle.GetCles_Groupe_VersementOps((TypeOrganismeEnum)groupeOrgSelection.TypeOrganismeSelection,
                                                                               AssistantDsn.DsnPaieManager.Dsn.DSNStockee.Regime);
                            }
                        }
                        else
                        {
                            // S21.G00.22
                            cleGroupePrincipal =
                                DSNGroupeCle.GetCles_Groupe_BordereauCotisation(null, null, null,
                                    groupeOrgSelection.TypeOrganismeSelection.Value);
                        }
                    }
                }

                return retour;
            }
        }

        private void _addGroupePanel(Control panelRacine, RubriqueGroupe groupeParent, ref DADSU_GroupePanel groupePanelParent,
            RubriqueGroupe groupeEnfant, DADSU_GroupePanel groupePanelEnfant,
            _typeGroupe typeGroupe,
            int niveau)
        {
            // At level 1, with a root container given, the child is put straight into the
            // container at index 0 and the switch below is skipped. Index 0 keeps docking order in
            // line with the order in which blocks are added.
            if (panelRacine != null && niveau == 1)
            {
                panelRacine.Controls.Add(groupePanelEnfant);
                panelRacine.Controls.SetChildIndex(groupePanelEnfant, 0);
                return;
            }

            // A parent panel is created on demand, and the ref parameter hands it back to the
            // caller. Later siblings then reuse the same parent.
            if (groupePanelParent == null)
            {
                groupePanelParent = new DADSU_GroupePanel(groupeParent, false, this, _contextMenu, PaieParentForm);
            }

            switch (typeGroupe)
            {
                case _typeGroupe.Simple:
                    groupePanelParent.AddSousGroupeSimple(groupePanelEnfant);
                    break;
                case _typeGroupe.Tableau:
                    groupePanelParent.AddLigneTableau(groupeEnfant as IRubriqueGroupeNature);
                    break;
                case _typeGroupe.AjoutSuppressionTableau:
                    groupePanelParent.AddLigneAjoutSuppressionTableau(groupeEnfant);
                    break;
                case _typeGroupe.AjoutSuppressionBloc:
                    groupePanelParent.AddSousGroupeMultiples(groupePanelEnfant);
                    break;
                case _typeGroupe.Intermediaire:
                    groupePanelParent.AddSousGroupeSimple(groupePanelEnfant);
                    break;
            }
        }

        public enum _typeGroupe
        {
            Simple,
            AjoutSuppressionBloc,
            AjoutSuppressionTableau,
            Tableau,
            Intermediaire
        }

        protected DADSU_GroupePanel AddGroupesEtRubriquesNew(RubriqueGroupe groupe,
                                                             bool sousGroupeAjoutSuppression,
                                                             bool allowdeleteGroup,
                                                             Control panelRacine,
                                                             bool addRubriquesDonnees,
                                                             int niveau)
        {
            // niveau is raised before anything is added, so the top call made with 0 works at
            // level 1. At that level, children go straight into panelRacine instead of into a
            // parent group panel.
            niveau++;
            DADSU_GroupePanel groupePanelRacine = null; // groupe racine de l'ensemble

            DADSU_GroupePanel groupePanelAjoutSuppressionMultiple = null; // groupe super structuré avec le ou les sous-groupes contenant les rubriques

            // groupe avec lignes de tableau
            DADSU_GroupePanel groupePanelTableauLignes = null;

            // groupe avec ajout suppression ligne de tableau
            DADSU_GroupePanel groupePanelTableauAjoutSuppression = null;

            // Returns null when the group is null, or when nothing in it passes the source and
            // page filters and no intermediate panel had to be created.
            if (groupe != null)
            {
                if (addRubriquesDonnees)
                {
                    // ajout des rubriques donnees
                    foreach (RubriqueDonnee rubriqueDonnee in groupe.DonneesEnfantsMessageEnCoursEvaluation)
                    {
                        if ((_autoriseSource(rubriqueDonnee.Source)) && EstVisiblePage(rubriqueDonnee))
                        {
                            // on crée au plus une fois le controle fille portant les rubriques donnees
                            if (groupePanelRacine == null)
                            {
                                // Contract blocks (S21.G00.40) get the contract style for their
                                // collapsible panel.
                                if (groupe.Numero == "S21.G00.40")
                                {
                                    groupePanelRacine = new DADSU_GroupePanel(groupe, sousGroupeAjoutSuppression, this, _contextMenu, PaieCollapsiblePanel.PaieStyle.Contrat, PaieParentForm);
                                }
                                else
                                {
                                    groupePanelRacine = new DADSU_GroupePanel(groupe, sousGroupeAjoutSuppression, this, _contextMenu, PaieParentForm);
                                }

                                if (panelRacine != null)
                                    panelRacine.Controls.Add(groupePanelRacine);
                            }
                            groupePanelRacine.AddRubriqueFiche(rubriqueDonnee);
                        }
                    }
                }

                // ajout des groupes rubriques enfants
                foreach (RubriqueGroupe groupeFils in groupe.GroupesEnfantsMessageEnCoursEvaluation)
                {
                    if ((_autoriseSource(groupeFils.Source)) && EstVisiblePage(groupeFils))
                    {
                        IRubriqueGroupeNature rg = groupeFils as IRubriqueGroupeNature;

                        // The nature interface counts only for multiple groups. A single group
                        // that implements it falls through to the block or simple branches below.
                        if (rg != null && groupeFils.EstMultiple == false)
                            rg = null;

                        if (rg != null)
                        {
                            // ligne de tableau
                            if ((groupePanelTableauLignes == null) || (groupePanelTableauLignes.Rubrique.Numero != groupeFils.Numero))
                            {
                                groupePanelTableauLignes = new DADSU_GroupePanel(groupeFils, false, this, _contextMenu, PaieParentForm);
                                _addGroupePanel(panelRacine, groupe, ref groupePanelRacine, null, groupePanelTableauLignes, _typeGroupe.Intermediaire, niveau);
                            }
                            _addGroupePanel(null, null, ref groupePanelTableauLignes, groupeFils, null, _typeGroupe.Tableau, niveau);

                            // Rows of a table put their own sub-groups under the table panel and
                            // pass false for data items, because the row itself already shows its
                            // data.
                            DADSU_GroupePanel enfantCreeParent2 = AddGroupesEtRubriquesNew(groupeFils,  false, false, groupePanelTableauLignes, false, niveau);

                            if (enfantCreeParent2 != null)
                            {
                                _addGroupePanel(null, null, ref groupePanelTableauLignes, null, enfantCreeParent2, _typeGroupe.Simple, niveau);
                            }
                        }
                        else
                        {
                            if ((rg == null) && groupeFils.AjoutSuppression)
                            {
                                if (groupeFils.AjoutSuppressionTableau)
                                {
                                    // ligne de tableau avec ajout suppression
                                    if ((groupePanelTableauAjoutSuppression == null)
                                        || (groupePanelTableauAjoutSuppression.Rubrique.Numero != groupeFils.Numero))
                                    {
                                        groupePanelTableauAjoutSuppression = new DADSU_GroupePanel(groupeFils, false, this, _contextMenu, PaieParentForm);
                                        _addGroupePanel(panelRacine, groupe, ref groupePanelRacine, null, groupePanelTableauAjoutSuppression, _typeGroupe.Intermediaire, niveau);
                                    }

                                    _addGroupePanel(null, null, ref groupePanelTableauAjoutSuppression, groupeFils, null, _typeGroupe.AjoutSuppressionTableau, niveau);

                                    DADSU_GroupePanel enfantCreeParent2 = AddGroupesEtRubriquesNew(groupeFils, false, false, groupePanelTableauAjoutSuppression, false, niveau);

                                    if (enfantCreeParent2 != null)
                                    {
                                        _addGroupePanel(null, null, ref groupePanelTableauAjoutSuppression, null, enfantCreeParent2, _typeGroupe.Simple, niveau);
                                    }
                                }
                                else
                                {
                                    // cas bloc structuré avec ajout / suppression
                                    DADSU_GroupePanel enfantCreeParent = AddGroupesEtRubriquesNew(groupeFils,  true, false, null, true, niveau);

                                    if (enfantCreeParent != null)
                                    {
                                        // Consecutive instances of the same block number go under
                                        // one shared multiple-block panel. AllowDeleteMainGroup is
                                        // set only when that panel is created.
                                        if ((groupePanelAjoutSuppressionMultiple == null) || (groupePanelAjoutSuppressionMultiple.Rubrique.Numero != groupeFils.Numero))
                                        {
                                            groupePanelAjoutSuppressionMultiple = new DADSU_GroupePanel(groupeFils, false, this, _contextMenu, PaieParentForm);

                                            groupePanelAjoutSuppressionMultiple.AllowDeleteMainGroup = allowdeleteGroup;
                                            _addGroupePanel(panelRacine, groupe, ref groupePanelRacine, null, groupePanelAjoutSuppressionMultiple, _typeGroupe.Intermediaire, niveau);
                                        }
                                        _addGroupePanel(null, null, ref groupePanelAjoutSuppressionMultiple, groupeFils, enfantCreeParent, _typeGroupe.AjoutSuppressionBloc, niveau);
                                    }
                                }
                            }

                            else
                            {
                                DADSU_GroupePanel enfantCreeGroupe = AddGroupesEtRubriquesNew(groupeFils,  false, false, null, true, niveau);

                                if (enfantCreeGroupe != null)
                                {
                                    _addGroupePanel(panelRacine, groupe, ref groupePanelRacine, groupeFils, enfantCreeGroupe, _typeGroupe.Simple, niveau);
                                }
                            }
                        }
                    }
                }
            }
            return groupePanelRacine;
        }



        protected void DisposeEnfants()
        {
            SuspendLayout();
            CurrentZone = null;
            // Panels are removed from the last index down, so the indices left to visit stay valid
            // while dereferencing changes the collection.
            for (int i = PanelDSN.Controls.Count - 1; i >= 0; i--)
            {
                Control control = PanelDSN.Controls[i];
                if (control is DADSU_GroupePanel)
                {
                    ((DADSU_GroupePanel) control).Dereferencement(PanelDSN);
                }
            }

            ResumeLayout(false);
            PerformLayout();
        }

        #region Méthodes de design

        protected void DesignSousGroupes(Control parent)
        {
            DADSU_GroupePanel groupePanel = parent as DADSU_GroupePanel;
            if (groupePanel != null)
            {
                foreach (DADSU_GroupePanel child in groupePanel.SousGroupes)
                {
                    DesignSousGroupes(child);
                }
                groupePanel.Design();
            }
            else
            {
                foreach (Control ctrl in parent.Controls)
                {
                    DesignSousGroupes(ctrl);
                }
            }
        }

        protected static void FinaliseLayoutSousGroupes(Control parent)
        {
            DADSU_GroupePanel groupePanel = parent as DADSU_GroupePanel;
            if (groupePanel != null)
            {
                foreach (DADSU_GroupePanel child in groupePanel.SousGroupes)
                {
                    FinaliseLayoutSousGroupes(child);
                }
                groupePanel.FinalizeLayout();
            }
            else
            {
                foreach (Control ctrl in parent.Controls)
                {
                    FinaliseLayoutSousGroupes(ctrl);
                }
            }
        }

        #endregion

        private void _designFiche()
        {
            Cursor curCursor = Cursor.Current;
            try
            {
                // Redraw stays suspended while the whole tree is rebuilt. The matching resume
                // comes only on the normal path, not in the finally block.
                PanelContenuFiche.SuspendUpdates();

                PnTools.Visible = !ChoixRubriques;

                if (PanelDSN == null)
                {
                    PanelDSN = new PaiePanelNew();
                    PanelDSN.Dock = DockStyle.Fill;
                    PanelDSN.AutoScroll = true;
                    PanelContenuFiche.Controls.Add(PanelDSN);
                }
                else
                {
                    // On a rebuild, the existing group panels are dereferenced from the panel
                    // before new ones are added. The zone being edited is cleared at the same
                    // time.
                    DisposeEnfants();
                    ListePanelsRacine.Clear();
                }

                if (PaieParentForm != null)
                {
                    PaieParentForm.FormErrorProvider.Clear();
                }



                if (GroupePrincipal != null)
                {
                    AddGroupesEtRubriquesNew(GroupePrincipal, false, false, PanelDSN, true, 0);
                }
                else if (GroupesPrincipaux != null && (GroupesPrincipaux.FirstOrDefault().Parent != null))
                {
                    // The parent of the main groups is stored as GroupePrincipal, so later
                    // rebuilds take the first branch and source filtering uses its source.
                    GroupePrincipal = GroupesPrincipaux.FirstOrDefault().Parent; //On affiche le groupe parent des groupes principaux
                    AddGroupesEtRubriquesNew(GroupesPrincipaux.FirstOrDefault().Parent, false, AllowDeleteMainGroup, PanelDSN, true, 0);
                }

                // Design runs first, then the sizes spread, then the controls reload, and finally
                // the layout is completed. Each step works from children to parent, so a parent
                // lays out after its sub-groups.
                DesignSousGroupes(this.PanelDSN);
                PropageSize(this, Width, 0, false);
                this.ReloadControls();

                FinaliseLayoutSousGroupes(this.PanelDSN);

                // Open and closed states are applied only when the declaration manages them. This
                // happens after layout, so the collapsed sizes hold.
                if (AssistantDsn.DsnPaieManager != null && AssistantDsn.DsnPaieManager.Dsn.GestionGroupesOuvertsFermes)
                {
                    foreach (DADSU_GroupePanel groupePanel in ListePanelsRacine)
                    {
                        DADSU_GroupePanel.AffecteStatutOuvertFerme(groupePanel, true);
                    }
                }

                AffecteFiltreAffichagePages();

                PanelContenuFiche.ResumeUpdates();

                GetGuiResources();
            }
            finally
            {
                Cursor.Current = curCursor;
            }
        }

        private static List<IntPtr> m_handles = new List<IntPtr>();

        public static void GetGuiResources()
        {
            using (Process p = Process.GetCurrentProcess())
            {
                m_handles.Clear();
            }
        }

        /// <summary>
        /// A new list is built on each call from the direct group-panel children of PanelDSN. It is
        /// empty before the first build.
        /// </summary>
        public List<DADSU_GroupePanel> ListePanelsRacine
        {
            get
            {
                List<DADSU_GroupePanel> liste = new List<DADSU_GroupePanel>();
                if (PanelDSN != null)
                {
                    foreach (object obj in PanelDSN.Controls)
                    {
                        DADSU_GroupePanel groupePanel = obj as DADSU_GroupePanel;
                        if (groupePanel != null)
                        {
                            liste.Add(groupePanel);
                        }
                    }
                }
                return liste;
            }
        }

        /// <summary>
        /// Ne montre qu'une seule ligne de tableau.
        /// </summary>
        public bool FicheSimplifiee
        {
            get
            {
                return _ficheSimplifiee;
            }
            set
            {
                // A change rebuilds the whole sheet unless loading is under way.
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

        /// <summary>
        /// Synchronisation d'une rubrique.
        /// </summary>
        /// <param name="rubrique"></param>
        public virtual void SynchroniseRubrique(Model.DeclarationDSN.LienCalculsDSN.Donnees.DSNRubriqueDonneePaie rubrique)
        {
            foreach (DADSU_GroupePanel groupePanel in ListePanelsRacine)
            {
                // The search stops at the first root panel that finds the item. The zone found is
                // marked as an error.
                bool trouve = DADSU_GroupePanel.RechercheZone(rubrique, groupePanel, DADSU_Edit.ActiveEnum.Error);
                if (trouve)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Synchronisation d'une rubrique.
        /// </summary>
        /// <param name="numero"></param>
        public bool SynchroniseRubrique(string numero)
        {
            bool trouve = false;
            foreach (DADSU_GroupePanel groupePanel in ListePanelsRacine)
            {
                if (DADSU_GroupePanel.RechercheZone(numero, groupePanel, DADSU_Edit.ActiveEnum.Focus))
                {
                    trouve = true;
                    break;
                }
            }
            return trouve;
        }

        public bool LectureSeule { get; set; }

        public bool ChoixRubriques
        {
            get { return false; }
            set { }
        }

        public void ChoixRubriques_CheckedStateChanged(object sender, EventArgs e)
        {
            // a priori on n'utilise pas ce concept pour le paiement de salaires
        }

        /// <summary>
        /// Classe à utiliser pour le filtre multicritère.
        /// </summary>
        public virtual RubriqueGroupe GroupeEnCours
        {
            get { return GroupePrincipal; }
        }

        public bool AfficherLibelles
        {
            get { return _afficherLibelles; }
            set
            {
                // Labels are switched on all panels only when the value changes. The button text
                // is set every time, so setting the same value refreshes it.
                if (_afficherLibelles != value)
                {
                    _afficherLibelles = value;
                    // switch all ui names 

                    foreach (DADSU_GroupePanel groupePanel in ListePanelsRacine)
                    {
                        DADSU_GroupePanel.AfficheLibelles(groupePanel);
                    }
                }
                if (_afficherLibelles)
                {
                    // The button offers the opposite mode of the one shown.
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
            AfficherLibelles = !AfficherLibelles;
            if (AssistantDsn != null)
                AssistantDsn.AfficherLibelles = AfficherLibelles;
        }

        public void AfficheAide()
        {
            AssistantDsn.AfficheAide();
        }

        public void ReinitialiserCurrentZone()
        {
            AssistantDsn.ReinitialiserCurrentZone();
        }

        #region Gestion des flickerings

        public void SuspendUpdates()
        {
            SendMessage(Handle, WM_SETREDRAW, false, 0);
        }

        public void ResumeUpdates()
        {
            SendMessage(Handle, WM_SETREDRAW, true, 0);
            Refresh();
        }

        public void Raffraichir(PaiePanelNew ctl, int width)
        {
            // The message is posted, not sent, so it is handled later in the panel's own message
            // loop. The width goes in wParam.
            PostMessage(ctl.Handle, WM_SETTEXT, width, 0);
        }

        private const int WM_SETREDRAW = 0xB;
        private const int WM_SETTEXT = 0xC;
        private const int WM_MYREPAINT = 16724;

        protected void PropageSize(Control ctr, int width, int level, bool decl = false)
        {
            foreach (Control c in ctr.Controls)
            {
                var w = c as PaiePanelNew;
                if (w != null)
                {
                    // The extra refresh is set up at level 2, for a visible panel with no vertical
                    // scrollbar inside a maximized assistant whose parent panel shows no
                    // scrollbar. It then fires for panels found at level 4 below it.
                    if (level == 2)
                        if (w.VerticalScroll.Visible == false && AssistantDsn.WindowState == FormWindowState.Maximized)
                            if (w.Visible && ((PaiePanelNew) w.Parent).VerticalScroll.Visible == false)
                                decl = true;
                    // Panels docked to the top, bottom or fill get width 0 and are sized by
                    // docking. Right-docked panels take three fifths of the width: 3 * 500 / 5 =
                    // 300.
                    switch (w.Dock)
                    {
                        case DockStyle.Top:
                        case DockStyle.Bottom:
                        case DockStyle.Fill:
                            w.Width = 0;
                            break;
                        case DockStyle.Right:
                            w.Width = (3 * width / 5);
                            break;
                    }
                    if (level == 4 && decl)
                        Raffraichir(w, width + 1);
                }
                // The recursion covers every control, not only PaiePanelNew, so panels nested in
                // other controls are reached too. Each step down adds one to level.
                PropageSize(c, width, level + 1, decl);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // Resizing does nothing while PaiePanelNew reports that redraw is unavailable.
            if (PaiePanelNew.IsRedrawAvailable == false)
                return;
            // Redraw is turned off during the resize and turned back on at the end. ResumeUpdates
            // also forces a Refresh.
            SuspendUpdates();
            base.OnResize(e);
            PropageSize(this, Width, 0, false);
            ResumeUpdates();
        }

        protected override void WndProc(ref Message m)
        {
            // Receiving this custom message spreads the sizes again before the normal handling.
            if (m.Msg == WM_MYREPAINT)
            {
                PropageSize(this, Width, 0, false);
            }
            base.WndProc(ref m);
        }
        #endregion
        
        public bool EstRubriqueEvntAfterEdit(RubriqueDonnee rubrique)
        {
            // Only the adhesion item S21.G00.70.013 asks for handling after editing. A null item
            // returns false.
            if (rubrique?.Numero == "S21.G00.70.013")
                return true;
            
            return false;
        }

        public void OnTitreGroupeUpdate(DADSU_GroupePanel groupePanel)
        {
            // Titles are enriched only from version P20V01 onward. The check compares the enum's
            // integer values, so the enum members must stay declared in version order.
            if ((int)groupePanel.Rubrique.Dsn.VersionDSN >= (int)VersionDSN.P20V01)
            {
                if (groupePanel.Rubrique.Numero == "S21.G00.51")
                {
                    RubriqueDonnee numeroImmatriculation = groupePanel.Rubrique.DonneesEnfantsMessageEnCoursEvaluation.Find(item => item.Numero == "S21.G00.51.011");
                    if (numeroImmatriculation != null)
                        groupePanel.Titre = numeroImmatriculation.Valeur + "- " + groupePanel.Titre;
                    else
                        groupePanel.Titre = groupePanel.Titre ?? "";
                    
                }
                else if (groupePanel.Rubrique.Numero == "S21.G00.78")
                {
                    ListeRubriquesDonnees rubriquesDonnees = groupePanel.Rubrique.DonneesEnfantsMessageEnCoursEvaluation;
                    FDSNAdhesionPrevoyance adhesion = null;
                    RubriqueDonnee rubriqueSiret = rubriquesDonnees.Find(item => item.Numero == "S21.G00.78.001");

                    if (rubriqueSiret != null)
                    {
                        RubriqueDonnee rubriqueAffiliation = rubriquesDonnees.Find(item => item.Numero == "S21.G00.78.005");

                        if (rubriqueAffiliation != null)
                        {
                            FDSNSalarie salarie = rubriqueSiret.Dsn.FindSalarie(rubriqueAffiliation);

                            if (salarie != null)
                            {
                                foreach (FDSNContrat contrat in salarie.Contrats)
                                {
                                    // An affiliation is matched on its technical id against the
                                    // value of S21.G00.78.005. The first contract whose
                                    // affiliation leads to an adhesion in the establishment ends
                                    // the search.
                                    FDSNAffiliationPrevoyance affiliation = contrat.AffiliationsPrevoyance.Find(item => item.IDTechniqueAffiliation == rubriqueAffiliation.Valeur);

                                    if (affiliation != null)
                                    {
                                        FDSNEtablissement etablissement = rubriqueSiret.Dsn.FindEtablissement(rubriqueAffiliation);
                                        if (etablissement != null)
                                        {
                                            adhesion = etablissement.AdhesionsPrevoyance.Find(item => item.IDTechniqueAdhesion == affiliation.IDTechniqueAdhesion);

                                            if (adhesion != null)
                                                break;
                                        }
                                    }
                                }
                            }
                        }

                        // When no adhesion is found, the title still gets the SIRET value as a
                        // prefix. No SIRET item means the title is left unchanged.
                        if (adhesion != null)
                        {
                            if (!string.IsNullOrEmpty(adhesion.IntituleContrat))
                                groupePanel.Titre = rubriqueSiret.Valeur + "- " + groupePanel.Titre + " - " + adhesion.ReferenceContrat + " - " + adhesion.IntituleContrat;
                            else
                                groupePanel.Titre = rubriqueSiret.Valeur + "- " + groupePanel.Titre + " - " + adhesion.ReferenceContrat;
                        }
                        else
                        {
                            groupePanel.Titre = rubriqueSiret.Valeur + "- " + groupePanel.Titre;
                        }
                    }
                }
                else if (groupePanel.Rubrique.Numero == "S21.G00.70")
                {
                    string libelleContrat = null;
                    string referenceContrat = null;
                    FDSNEtablissement etablissement = groupePanel.Rubrique.Dsn.FindEtablissement(groupePanel.Rubrique);
                    
                    if (etablissement != null)
                    {
                        ListeRubriquesDonnees rubriquesDonnees = groupePanel.Rubrique.DonneesEnfantsMessageEnCoursEvaluation;
                        RubriqueDonnee rubriqueAdhesion = rubriquesDonnees.Find(item => item.Numero == "S21.G00.70.013");

                        if (rubriqueAdhesion != null)
                        {
                            FDSNAdhesionPrevoyance adhesion = etablissement.AdhesionsPrevoyance.Find(item => item.IDTechniqueAdhesion == rubriqueAdhesion.Valeur);
                            if (adhesion != null)
                            {
                                libelleContrat = adhesion.IntituleContrat;
                                referenceContrat = adhesion.ReferenceContrat;
                            }
                        }
                    }

                    // The title is rewritten only when the adhesion gives a reference or a label.
                    // Otherwise the title keeps its current text.
                    if (!string.IsNullOrEmpty(libelleContrat) ||
                        !string.IsNullOrEmpty(referenceContrat))
                    {
                        string titreTmp = groupePanel.Titre;

                        // The title is cut just after its first colon, so a second call does not
                        // stack contract references onto one already added. With "Contrat : ABC",
                        // reference "R1" and label "Lib", the result is "Contrat : R1 - Lib". The
                        // cut happens only when text follows the colon.
                        if (titreTmp.Contains(":") && titreTmp.Length > titreTmp.IndexOf(":") + 1)
                            titreTmp = titreTmp.Substring(0, groupePanel.Titre.IndexOf(":") + 1);
                        
                        if (!string.IsNullOrEmpty(referenceContrat))
                            titreTmp = titreTmp + " " + referenceContrat;

                        if (!string.IsNullOrEmpty(libelleContrat))
                        {
                            if (!string.IsNullOrEmpty(referenceContrat))
                                titreTmp = titreTmp + " - " + libelleContrat;
                            else
                                titreTmp = titreTmp + " " + libelleContrat;
                        }

                        groupePanel.Titre = titreTmp;
                    }

                }
            }
        }

        public void ApresAjoutSousGroupeBloc(RubriqueGroupe nouveauGroupe, DADSU_GroupePanel groupePanelParent)
        {
            ApresAjoutSousGroupe(nouveauGroupe, groupePanelParent);
        }

        public List<RubriqueGroupe> GetGroupesASupprimer(RubriqueGroupe groupe)
        {
            return GetGroupsToDelete(groupe);
        }

        public int GetNbGroupes(RubriqueGroupe groupe)
        {
            return GetNbGroups(groupe);
        }

        public bool IsSingleGroupView(RubriqueGroupe groupe)
        {
            return IsSingleGroupMode(groupe);
        }

        public void OnRemoveGroupe(RubriqueGroupe groupe)
        {
            OnRemoveGroup(groupe);
        }

        /// <summary>
        /// Base versions return null, 0 or false. Derived sheets override them to allow deleting
        /// and counting groups.
        /// </summary>
        public virtual List<RubriqueGroupe> GetGroupsToDelete(RubriqueGroupe groupe) { return null; }

        public virtual int GetNbGroups(RubriqueGroupe groupe) { return 0; }

        public virtual void ApresAjoutSousGroupe(RubriqueGroupe nouveauGroupe, DADSU_GroupePanel groupePanelParent) { }

        public virtual bool SuppressionGroupeAutorise(RubriqueGroupe groupe) { return false; }

        public virtual bool IsSingleGroupMode(RubriqueGroupe groupe) { return false; }
        public virtual void OnRemoveGroup(RubriqueGroupe groupe) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _btSwitchNumeroLibelle = new PaieButton();
            _contextMenu = new DADSU_EditContextMenuStrip();
            _btAide = new PaieButton();
            _btRemplacer = new PaieButton();
            _btReinitialiser = new PaieButton();
            _btRechercher = new PaieButton();
            ((ISupportInitialize)BindingSource).BeginInit();
            PnTools.SuspendLayout();
            SuspendLayout();
            // 
            // _pnTools
            // 
            PnTools.Controls.Add(_btRechercher);
            PnTools.Controls.Add(_btSwitchNumeroLibelle);
            PnTools.Controls.Add(_btReinitialiser);
            PnTools.Controls.Add(_btRemplacer);
            PnTools.Controls.Add(_btAide);
            PnTools.Location = new Point(0, 61);
            PnTools.Size = new Size(535, 29);
            // 
            // PanelContenuFiche
            // 
            PanelContenuFiche.Location = new Point(0, 90);
            PanelContenuFiche.Size = new Size(535, 60);
            // 
            // _PnPages
            // 
            PnPages.Size = new Size(535, 32);
            // 
            // _btSwitchNumeroLibelle
            // 
            _btSwitchNumeroLibelle.CustomStyle = PaieButton.PaieStyle.Link;
            _btSwitchNumeroLibelle.EnabledByBindingSource = false;
            _btSwitchNumeroLibelle.Location = new Point(4, 0);
            _btSwitchNumeroLibelle.Name = "_btSwitchNumeroLibelle";
            _btSwitchNumeroLibelle.Size = new Size(118, 23);
            _btSwitchNumeroLibelle.TabIndex = 5;
            _btSwitchNumeroLibelle.Text = "Afficher les numéros";
            _btSwitchNumeroLibelle.Click += _btSwitchNumeroLibelle_Click;
            // 
            // _contextMenu
            // 
            _contextMenu.Name = "_contextMenu";
            _contextMenu.Size = new Size(213, 164);
            // 
            // _btAide
            // 
            _btAide.CustomStyle = PaieButton.PaieStyle.Toolbar_Aide;
            _btAide.EnabledByBindingSource = false;
            _btAide.Location = new Point(457, 0);
            _btAide.Name = "_btAide";
            _btAide.Size = new Size(75, 23);
            _btAide.TabIndex = 0;
            // 
            // _btRemplacer
            // 
            _btRemplacer.CustomStyle = PaieButton.PaieStyle.Toolbar_Remplacer;
            _btRemplacer.Location = new Point(376, 0);
            _btRemplacer.Name = "_btRemplacer";
            _btRemplacer.Size = new Size(75, 23);
            _btRemplacer.TabIndex = 1;
            // 
            // _btReinitialiser
            // 
            _btReinitialiser.CustomStyle = PaieButton.PaieStyle.Toolbar_Reinitialiser;
            _btReinitialiser.Location = new Point(295, 0);
            _btReinitialiser.Name = "_btReinitialiser";
            _btReinitialiser.Size = new Size(75, 23);
            _btReinitialiser.TabIndex = 3;
            // 
            // _btRechercher
            // 
            _btRechercher.CustomStyle = PaieButton.PaieStyle.Toolbar_Rechercher;
            _btRechercher.EnabledByBindingSource = false;
            _btRechercher.Location = new Point(214, 0);
            _btRechercher.Name = "_btRechercher";
            _btRechercher.Size = new Size(75, 23);
            _btRechercher.TabIndex = 6;
            _btRechercher.Text = "paieButton1";
            // 
            // DSNFicheControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "DSNFicheControl";
            Size = new Size(535, 150);
            Controls.SetChildIndex(PnPages, 0);
            Controls.SetChildIndex(PnTools, 0);
            Controls.SetChildIndex(PanelContenuFiche, 0);
            ((ISupportInitialize)BindingSource).EndInit();
            PnTools.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }

   
}
