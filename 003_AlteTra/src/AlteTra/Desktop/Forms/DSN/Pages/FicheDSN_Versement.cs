/*
 * Shows the payment and contribution data of a DSN as two switchable pages inside one form. The
 * two page buttons are shown or hidden from the DSN nature and, for monthly PASRAU declarations,
 * from the PASRAU version. GetButtonsOfGroupe links each group number to a page button, and
 * EstVisiblePage uses that link to show only the groups of the checked button. Affiche rebuilds
 * the child panels whenever the page changes. GetVersementViaRubriqueDonneePaie finds the payment
 * a data item belongs to by reading the two key items of its group.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.DSN.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    /// <summary>
    /// Fiche des montants lié à un versement
    /// </summary>
    internal class FicheDSN_Versement : DSNFicheControl
    {
        /// <summary>
        /// Backing list for Versements; its setter also binds it to BindingSource.
        /// </summary>
        private List<FDSNVersement> _versements;
        private IContainer components;
        private FlowLayoutPanel _flPnPages;
        private PaieButton _btPageCotisations;
        private PaieButton _btPageVersements;

        #region PROPERTIES

        /// <summary>
        /// Liste des versements (pour ceux provenant de donne paie au sens OPS)
        /// </summary>
        public List<FDSNVersement> versementOPS
        {
            get
            {
                // Builds a new list on each read from the union of payments and bordereaux, so
                // entries that are equal by default equality appear only once.
                return AssistantDsn.DsnPaieManager.Dsn.GetVersements().Union(AssistantDsn.DsnPaieManager.Dsn.Getborderaux()).ToList();
            }
        }
        #endregion

        #region _De_CYCLEDEVIE

        /// <summary>
        /// Chains to the public constructor with no ribbon page and the Normale nature.
        /// </summary>
        private FicheDSN_Versement() : this(null, NatureDSN.Normale)
        {
        }
        public FicheDSN_Versement(PaieRibbonPage page, NatureDSN nature) : base(page)
        {
            InitializeComponent();
            DesignButtonPage(_btPageCotisations);
            DesignButtonPage(_btPageVersements);
            // The payments page is checked first, so the first display shows the payment groups.
            _btPageVersements.Checked = true;
            // The nature-based update runs while AssistantDsn may still be unset, so only the
            // nature rule applies here; ActualiseInfos repeats it once a stored DSN exists.
            _updateBtPageFromNature(nature);
            _btPageCotisations.Visible = true;

        }
        public override string Titre
        {
            get { return "Versement"; }
        }
        #endregion

        #region PROPERTIES

        public List<FDSNVersement> Versements
        {
            get
            {
                return _versements;
            }

            set
            {
                _versements = value;
                // Rebinding before ActualiseInfos means the button state is recomputed against the
                // new data source.
                BindingSource.DataSource = _versements;
                ActualiseInfos(false);
            }
        }
        #endregion

        #region DATABINDING

        /// <summary>
        /// Both buttons are visible only for the Normale nature. With a stored DSN that is a
        /// monthly PASRAU declaration older than P23V01, only the payments button stays visible.
        /// Example: Normale nature with PASRAU below P23V01 gives a visible payments button and a
        /// hidden contributions button.
        /// </summary>
        private void _updateBtPageFromNature(NatureDSN nature)
        {
            _flPnPages.Visible = true;
            _btPageCotisations.Visible = nature == NatureDSN.Normale;
            _btPageVersements.Visible = nature == NatureDSN.Normale;
            if (_btPageCotisations.Visible && (AssistantDsn != null) && (AssistantDsn.DsnStockee != null))
            {
                _btPageCotisations.Visible = true;
                _btPageVersements.Visible = _btPageCotisations.Visible;
                
                if ((AssistantDsn.DsnStockee is IDSNMensuelle dsnMens) && (dsnMens.EstPASRAU) && (dsnMens.VersionPASRAU < VersionPASRAU.P23V01))
                {
                    _btPageCotisations.Visible = false;
                }
            }
        }

        /// <summary>
        /// Captures which button was both visible and checked before the visibility is recomputed.
        /// If that page has just been hidden, both buttons are unchecked, so EstVisiblePage returns
        /// false for every group until a button is clicked again.
        /// </summary>
        public override void ActualiseInfos(bool apresSuppression)
        {
            bool visibleBtAffichePageCotisations = _btPageCotisations.Visible && _btPageCotisations.Checked;
            bool visibleBtAffichePageVersement = _btPageVersements.Visible && _btPageVersements.Checked;
            if ((AssistantDsn != null) && (AssistantDsn.DsnStockee != null))
            {
                _updateBtPageFromNature(AssistantDsn.DsnStockee.Nature);
                if ((visibleBtAffichePageCotisations && (!_btPageCotisations.Visible))
                    || (visibleBtAffichePageVersement && (!_btPageVersements.Visible)))
                {
                    _btPageCotisations.Checked = false;
                    _btPageVersements.Checked = false;
                }
            }
        }
        #endregion

        #region PAGES


        /// <summary>
        /// Groups S21.G00.22, .23 and .82 belong to the contributions page, and S21.G00.20 and .55
        /// to the payments page, but only when the group or its parent is one of GroupesPrincipaux.
        /// The list stays empty only for the General regime combined with version PHASE1V1.
        /// Example: S21.G00.55 whose parent is a main group returns the payments button.
        /// </summary>
        protected override List<PaieButton> GetButtonsOfGroupe(RubriqueGroupe groupe)
        {
            List<PaieButton> colPaieButton = new List<PaieButton>();
            // Dans le cadre de la CCS "gestion des versements"
            // mettant en oeuvre l'ancien comportement, on ne gère pas les pages DSN
            if ((AssistantDsn.DsnStockee.Regime != RegimeDeclarationDSN.General)
                    || (AssistantDsn.DsnStockee.Version != VersionDSN.PHASE1V1))
            {
                if (groupe.Numero == "S21.G00.22" || groupe.Numero == "S21.G00.23" || groupe.Numero == "S21.G00.82")
                {
                    if ((GroupesPrincipaux.Contains(groupe)) || (groupe != null && GroupesPrincipaux.Contains(groupe.Parent)))
                    {
                         colPaieButton.Add(_btPageCotisations);
                    }
                }
                if (groupe.Numero == "S21.G00.20" || groupe.Numero == "S21.G00.55")
                {
                    if ((GroupesPrincipaux.Contains(groupe)) || (groupe != null && GroupesPrincipaux.Contains(groupe.Parent)))
                    {                    
                        colPaieButton.Add(_btPageVersements);
                    }
                }
            }
            return colPaieButton;
        }

        /// <summary>
        /// specifie que l'on filtre bien l'affichage des pages dans cette fenetre/onglet DSN 'fiche'
        /// </summary>
        protected override bool DoFiltreAffichagePages
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// A group with no page button is hidden. A checked contributions button takes precedence,
        /// so in that case payment groups stay hidden even if the payments button is also checked.
        /// </summary>
        public override bool EstVisiblePage(RubriqueGroupe rubrique)
        {
            List<PaieButton> colPaieButton = GetButtonsOfGroupe(rubrique);
            if (colPaieButton.Count == 0)
            {
                return false;
            }
            if (_btPageCotisations.Checked)
            {
                if (colPaieButton.Contains(_btPageCotisations))
                {
                    return true;
                }
            }
            else if (_btPageVersements.Checked && colPaieButton.Contains(_btPageVersements))
            {
                return true;
            }
            return false;
        }

        protected override bool ShowPages
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns early when the requested button is already checked, which avoids a full rebuild.
        /// With a null button, numeroGroupe chooses the page: "S21.G00.22" selects contributions,
        /// "S21.G00.20" selects payments, and any other value leaves both unchecked.
        /// </summary>
        public void Affiche(PaieButton pageDemandee, string numeroGroupe = "")
        {
            if (pageDemandee != null && pageDemandee.Checked)
            {
                return;
            }

            // Old child panels are disposed before the check state changes, so the rebuild below
            // starts from an empty panel.
            DisposeEnfants();
            if (pageDemandee != null)
            {
                _btPageCotisations.Checked = _btPageCotisations == pageDemandee;
                _btPageVersements.Checked = _btPageVersements == pageDemandee;
            }
            else
            {
                _btPageCotisations.Checked = numeroGroupe == "S21.G00.22";
                _btPageVersements.Checked = numeroGroupe == "S21.G00.20";
            }

            _flPnPages.Visible = true;

            // Paired with ResumeUpdates at the end of the method; the early return happens before
            // this call, so the pair stays balanced.
            PanelContenuFiche.SuspendUpdates();
            if (GroupePrincipal != null)
            {
                // The order matters: build the groups, style the sub-groups, spread the width,
                // reload values, then finalise the layout.
                AddGroupesEtRubriquesNew(GroupePrincipal, false, false, PanelDSN, true, 0);
                // affecteration des groupes en fonctions du bouton d'affichage
                DesignSousGroupes(PanelDSN);
                PropageSize(this, Width, 0);
                ReloadControls();
                FinaliseLayoutSousGroupes(PanelDSN);
                // Restores the open or closed state of every root panel when the DSN manages that
                // state.
                if (AssistantDsn.DsnPaieManager != null && AssistantDsn.DsnPaieManager.Dsn.GestionGroupesOuvertsFermes)
                {
                    foreach (DADSU_GroupePanel groupe in ListePanelsRacine)
                        DADSU_GroupePanel.AffecteStatutOuvertFerme(groupe, true);
                }
            }
            // AJOUT du 15/02/2021 pour ne pas avoir d'écran blanc dans le cas de la DSN mensuelle, pour la raison connu et pour cible SEM
            else if (GroupesPrincipaux != null && GroupesPrincipaux.Count > 0)
            {
                // Adopts the parent of the first main group and stores it in GroupePrincipal, so
                // later calls take the first branch.
                GroupePrincipal = GroupesPrincipaux.FirstOrDefault()?.Parent;
                AddGroupesEtRubriquesNew(GroupePrincipal, false, false, PanelDSN, true, 0);
                // affecteration des groupes en fonctions du bouton d'affichage
                DesignSousGroupes(PanelDSN);
                PropageSize(this, Width, 0);
                ReloadControls();
                FinaliseLayoutSousGroupes(PanelDSN);
                if (AssistantDsn.DsnPaieManager != null && AssistantDsn.DsnPaieManager.Dsn.GestionGroupesOuvertsFermes)
                {
                    foreach (DADSU_GroupePanel groupe in ListePanelsRacine)
                        DADSU_GroupePanel.AffecteStatutOuvertFerme(groupe, true);
                }
            }
            // toujours à la fin
            AffecteFiltreAffichagePages();
            // Updates are resumed only after the page filter is applied, so the panel is redrawn
            // once with its final content.
            PanelContenuFiche.ResumeUpdates();
        }

        #endregion

        #region EVENEMENTS

        /// <summary>
        /// Click du bouton Cotisation d'un groupe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btPageCotisations_Click(object sender, System.EventArgs e)
        {
            // Clicks pass the button itself, so the group number is used only when the sender is
            // not a PaieButton.
            Affiche(sender as PaieButton, "S21.G00.22");
        }

        /// <summary>
        /// Click du bouton Versement d'un groupe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btPageVersements_Click(object sender, System.EventArgs e)
        {
            Affiche(sender as PaieButton, "S21.G00.20");
        }
        /// <summary>
        /// Focus sur une rubrique
        /// </summary>
        /// <param name="rubrique"></param>
        public override void SynchroniseRubrique(DSNRubriqueDonneePaie rubrique)
        {
            // Switches to the first page that holds the item's parent group before the base call
            // focuses the item; if that page is already checked, Affiche does nothing.
            var colBouton = GetButtonsOfGroupe(rubrique.Parent);
            if (colBouton.Count > 0)
                Affiche(colBouton[0], "");
            base.SynchroniseRubrique(rubrique);
        }

        /// <summary>
        /// For payment-organisation items, the key items S21.G00.20.001 and .002 are read from the
        /// S21.G00.20 group, going up one extra level when the item sits in S21.G00.55.
        /// Contribution items do the same with S21.G00.22.001 and .002 and the sub-group
        /// S21.G00.23. It returns null for any other item type or parent, or when either key item
        /// is missing.
        /// </summary>
        public FDSNVersement GetVersementViaRubriqueDonneePaie(DSNRubriqueDonneePaie rubrique)
        {
            FDSNVersement versementCible = null;
            if (rubrique != null && versementOPS != null)
            {
                DSNRubriqueDonneePaie rubriqueVersementParentCLe1 = null;
                DSNRubriqueDonneePaie rubriqueVersementParentCLe2 = null;
                if (rubrique is DSNRubriqueDonneeVersementOrganisme rubriqueDonneeVersementOrganisme)
                {
                    if (rubrique.Parent.Numero == "S21.G00.20")
                    {
                        rubriqueVersementParentCLe1 = (DSNRubriqueDonneeVersementOrganisme)rubriqueDonneeVersementOrganisme.Parent.EnfantsChargementPartiel.Find((x) => { return x.Numero == "S21.G00.20.001"; });
                        rubriqueVersementParentCLe2 = (DSNRubriqueDonneeVersementOrganisme)rubriqueDonneeVersementOrganisme.Parent.EnfantsChargementPartiel.Find((x) => { return x.Numero == "S21.G00.20.002"; });
                    }
                    else if (rubrique.Parent.Numero == "S21.G00.55")
                    {
                        rubriqueVersementParentCLe1 = (DSNRubriqueDonneeVersementOrganisme)rubriqueDonneeVersementOrganisme.Parent.Parent.EnfantsChargementPartiel.Find((x) => { return x.Numero == "S21.G00.20.001"; });
                        rubriqueVersementParentCLe2 = (DSNRubriqueDonneeVersementOrganisme)rubriqueDonneeVersementOrganisme.Parent.Parent.EnfantsChargementPartiel.Find((x) => { return x.Numero == "S21.G00.20.002"; });
                    }
                }
                else if (rubrique is DSNRubriqueDonneeBordereauCotisation rubriqueDonneeBordereauCotisation)
                {

                    if (rubrique.Parent.Numero == "S21.G00.22")
                    {
                        rubriqueVersementParentCLe1 = (DSNRubriqueDonneeBordereauCotisation)rubriqueDonneeBordereauCotisation.Parent.EnfantsChargementPartiel.Find((x) => { return x.Numero == "S21.G00.22.001"; });
                        rubriqueVersementParentCLe2 = (DSNRubriqueDonneeBordereauCotisation)rubriqueDonneeBordereauCotisation.Parent.EnfantsChargementPartiel.Find((x) => { return x.Numero == "S21.G00.22.002"; });
                    }
                    else if (rubrique.Parent.Numero == "S21.G00.23")
                    {
                        rubriqueVersementParentCLe1 = (DSNRubriqueDonneeBordereauCotisation)rubriqueDonneeBordereauCotisation.Parent.Parent.EnfantsChargementPartiel.Find((x) => { return x.Numero == "S21.G00.22.001"; });
                        rubriqueVersementParentCLe2 = (DSNRubriqueDonneeBordereauCotisation)rubriqueDonneeBordereauCotisation.Parent.Parent.EnfantsChargementPartiel.Find((x) => { return x.Numero == "S21.G00.22.002"; });
                    }
                }
                // A match needs IdOPS equal to the first key value and EntiteAffectation equal to
                // the second.
                if (rubriqueVersementParentCLe1 != null && rubriqueVersementParentCLe2 != null)
                {
                    // FirstOrDefault returns null when no payment matches both IdOPS and
                    // EntiteAffectation.
                    versementCible = versementOPS.FirstOrDefault(x=> x.IdOPS == rubriqueVersementParentCLe1.Valeur &&
                                                           x.EntiteAffectation == rubriqueVersementParentCLe2.Valeur) ;
                }
            }
            return versementCible;
        }
        #endregion

        #region DESIGNER

        /// <summary>
        /// Disposes the components container only when managed resources are being released, then
        /// lets the base class dispose.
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
        /// Places both buttons in a flow panel that fills PnPages, with Versements added first so
        /// it sits on the left. Each BeginInit and SuspendLayout call is matched by its EndInit or
        /// ResumeLayout call.
        /// </summary>
        private void InitializeComponent()
        {
            _btPageVersements = new PaieButton();
            _btPageCotisations = new PaieButton();
            _flPnPages = new FlowLayoutPanel();
            ((ISupportInitialize)BindingSource).BeginInit();
            PnPages.SuspendLayout();
            _flPnPages.SuspendLayout();
            SuspendLayout();
            // 
            // PnTools
            // 
            PnTools.Location = new Point(0, 61);
            // 
            // PanelContenuFiche
            // 
            PanelContenuFiche.Location = new Point(0, 90);
            PanelContenuFiche.Size = new Size(535, 60);
            // 
            // PnPages
            // 
            PnPages.Controls.Add(_flPnPages);
            PnPages.Size = new Size(535, 32);
            PnPages.Visible = true;
            // 
            // _btPageVersements
            // 
            _btPageVersements.Location = new Point(1, 1);
            _btPageVersements.Margin = new Padding(1, 1, 0, 1);
            _btPageVersements.Name = "_btPageVersements";
            _btPageVersements.Size = new Size(66, 23);
            _btPageVersements.TabIndex = 1;
            _btPageVersements.Text = "Versements";
            _btPageVersements.Click += new System.EventHandler(_btPageVersements_Click);
            // 
            // _btPageCotisations
            // 
            _btPageCotisations.Location = new Point(68, 1);
            _btPageCotisations.Margin = new Padding(1, 1, 0, 1);
            _btPageCotisations.Name = "_btPageCotisations";
            _btPageCotisations.Size = new Size(66, 23);
            _btPageCotisations.TabIndex = 1;
            _btPageCotisations.Text = "Cotisations";
            _btPageCotisations.Click += new System.EventHandler(_btPageCotisations_Click);
            // 
            // _flPnPages
            // 
            _flPnPages.Controls.Add(_btPageVersements);
            _flPnPages.Controls.Add(_btPageCotisations);
            _flPnPages.Dock = DockStyle.Fill;
            _flPnPages.Location = new Point(1, 1);
            _flPnPages.Name = "_flPnPages";
            _flPnPages.Size = new Size(533, 30);
            _flPnPages.TabIndex = 1;
            // 
            // FicheDSN_Versement
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "FicheDSN_Versement";
            ((ISupportInitialize)BindingSource).EndInit();
            PnPages.ResumeLayout(false);
            _flPnPages.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
