/*
 * Shows a modal picker in which the user checks rubriques of the technical specification in a
 * hierarchical grid and gets their codes back. On load it reads the specification XML and prunes
 * the tree in place. It removes every group excluded for report under any message and periodicity
 * tried, and every excluded data item or emptied subgroup. The remaining roots are bound to a
 * self-referencing grid that walks the Enfants lists. Codes passed in are pre-checked, and on OK
 * the checked codes are collected top-down. Callers go through AfficheModale, which creates, shows
 * and disposes the form.
 */
using System;
using System.Collections.Generic;
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDADSU;
using LienCalculsDADSU = AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    internal partial class DADSUSelectionRubriques : PaieFicheModale
    {
        /// <summary>
        /// Codes to pre-check once the grid is loaded; may be null, in which case nothing is
        /// pre-checked. The form only reads it through Contains.
        /// </summary>
        private readonly List<string> _listeOrigine;

        private DADSUSelectionRubriques()
            : this(null, null, true, null)
        {
        }

        /// <summary>
        /// Only the grid layout is built here; data binding and pre-checking from liste wait until
        /// OnLoad, when the form is shown.
        /// </summary>
        private DADSUSelectionRubriques(AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner, VersionDADSU? version, bool dadsu, List<string> liste)
            : base(PaieFiche.TypeFiche.EnregistrerAnnuler, owner)
        {
            InitializeComponent();
            Text = dadsu ? "DADSU" : "AED";
            Titre = "Sélection des rubriques";
            _listeOrigine = liste;

            Height = CstDesign.InnerFormHeight;

            _design();
        }


        /// <summary>
        /// Returns true as soon as one of the four periodicities excludes the group, trying
        /// monthly, event-driven, annual and semi-annual in that order, so exclusion under a single
        /// periodicity is enough.
        /// </summary>
        private bool _filtreGroupeToutesPeriodicites(SxxGroupe groupe, ListesSxxGroupesCardinalites listeCardinalites,
                                                     MessageDADSU_Cahier message)
        {
            if (LienCalculsDADSU.DADSUPaie.GroupeExcluPourReport(groupe, null, listeCardinalites, message,
                                                                 PeriodiciteDADSU_Cahier.Mensuelle))
                return true;

            if (LienCalculsDADSU.DADSUPaie.GroupeExcluPourReport(groupe, null, listeCardinalites, message,
                                                                 PeriodiciteDADSU_Cahier.Evenementielle))
                return true;

            if (
                LienCalculsDADSU.DADSUPaie.GroupeExcluPourReport(groupe, null, listeCardinalites, message,
                                                                 PeriodiciteDADSU_Cahier.Annuelle))
                return true;

            if (
                LienCalculsDADSU.DADSUPaie.GroupeExcluPourReport(groupe, null, listeCardinalites, message,
                                                                 PeriodiciteDADSU_Cahier.Semestrielle))
                return true;
            return false;
        }
        

        /// <summary>
        /// Widens the test to seven message kinds, three DADSU and four DSN, so 28 message and
        /// periodicity pairs in all; evaluation stops at the first pair that excludes the group.
        /// </summary>
        private bool _filtreGroupeTousMessages(SxxGroupe groupe, ListesSxxGroupesCardinalites listeCardinalites)
        {
            if (_filtreGroupeToutesPeriodicites(groupe, listeCardinalites, MessageDADSU_Cahier.DADSU_S20_L10))
                return true;

            if (_filtreGroupeToutesPeriodicites(groupe, listeCardinalites, MessageDADSU_Cahier.DADSU_S30_L10))
                return true;

            if (_filtreGroupeToutesPeriodicites(groupe, listeCardinalites, MessageDADSU_Cahier.DADSU_S89_L10))
                return true;

            if (_filtreGroupeToutesPeriodicites(groupe, listeCardinalites, MessageDADSU_Cahier.DSN_S20_G00_20_010))
                return true;

            if (_filtreGroupeToutesPeriodicites(groupe, listeCardinalites, MessageDADSU_Cahier.DSN_S20_G00_20_020))
                return true;

            if (_filtreGroupeToutesPeriodicites(groupe, listeCardinalites, MessageDADSU_Cahier.DSN_S21_G00_XX))
                return true;

            if( _filtreGroupeToutesPeriodicites(groupe, listeCardinalites, MessageDADSU_Cahier.DSN_S60_G00_60_002))
                return true;
            
            return false;
        }

        /// <summary>
        /// Prunes the subtree in place and tells the caller whether to detach this group: true when
        /// the group itself is excluded, or when no child is left after pruning. Each child must be
        /// an SxxDonnee or an SxxGroupe.
        /// </summary>
        private bool _filtreGroupe(SxxGroupe groupe, ListesSxxGroupesCardinalites listeCardinalites)
        {
            if (_filtreGroupeTousMessages(groupe, listeCardinalites))
                return true;

            // The index only advances past kept children. A detached child is expected to leave
            // Enfants when its Parent is set to null, so the next child shifts into slot i;
            // otherwise the loop would keep revisiting the same child.
            int i = 0;
            while (i < groupe.Enfants.Count)
            {
                SxxBase enfant = groupe.Enfants[i];
                SxxDonnee donnee = enfant as SxxDonnee;
                if (donnee != null)
                {
                    if (LienCalculsDADSU.DADSUPaie.DonneeExcluePourReport(donnee))
                        donnee.Parent = null;
                    else
                        i++;
                }
                else
                {
                    // Example: a subgroup whose only two data items are both excluded ends with no
                    // children, returns true and is detached here, which may in turn leave this
                    // group empty.
                    SxxGroupe sgroup = enfant as SxxGroupe;
                    if (_filtreGroupe(sgroup, listeCardinalites))
                        sgroup.Parent = null;
                    else
                        i++;
                }
            }
            return groupe.Enfants.Count == 0;
        }

        /// <summary>
        /// Roots are pruned but never removed, even when _filtreGroupe returns true for them; the
        /// same list instance comes back, mutated. The foreach cast requires every root to be an
        /// SxxGroupe.
        /// </summary>
        private List<SxxBase> _filtreListeRubriques(List<SxxBase> racines, ListesSxxGroupesCardinalites listeCardinalites)
        {
            foreach (SxxGroupe groupe in racines)
                _filtreGroupe(groupe, listeCardinalites);

            return racines;
        }

        #region Gestion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // LectureXml runs first; the roots and the cardinality lists handed to the filter are
            // then both taken from this same loaded manager.
            CahierTechniqueDADSUManager mgr = new CahierTechniqueDADSUManager();
            mgr.LectureXml();

            _grilleRubriques.DataSource = _filtreListeRubriques(CahierTechniqueDADSUManager.ListeRacines(mgr),
                                                                mgr.ListesGroupesCardinalites);

            _grilleRubriques.ExpandAllGroups();
            _checkRows(_grilleRubriques.GetRows());
        }

        #endregion

        #region Design

        private void _design()
        {
            _grilleRubriques.RootTable = new GridEXTable();
            _grilleRubriques.AddSelectorColumn();
            _grilleRubriques.SetSelectorForChildTables();

            // Each array value pairs with the property listed after it, "Numero" as the column
            // name and "Numéro" as its caption. This column also carries the hierarchy's expand
            // buttons.
            GridEXColumn col1 = PaieGrille.AjouteColonne(_grilleRubriques, new object[]
                                                                               {
                                                                                   "Numero",
                                                                                   "Numéro"
                                                                               }, PaieGrille.ColProperty.Nom,
                                                                                  PaieGrille.ColProperty.Caption);

            PaieGrille.AjouteColonne(_grilleRubriques, new object[]
                                                        {
                                                            "Nom",
                                                            "Libellé"
                                                        }, PaieGrille.ColProperty.Nom,
                                                           PaieGrille.ColProperty.Caption);

            _grilleRubriques.AllowEdit = InheritableBoolean.True;
            _grilleRubriques.GroupByBoxVisible = false;

            // Self-referencing mode lets every level reuse the root table, reading children from
            // the same Enfants lists the filter pruned.
            _grilleRubriques.Hierarchical = true;
            _grilleRubriques.RootTable.HierarchicalMode = HierarchicalMode.SelfReferencing;
            _grilleRubriques.RootTable.SelfReferencingSettings.ChildListMember = "Enfants";
            _grilleRubriques.RootTable.SelfReferencingSettings.ExpandColumn = col1;
            _grilleRubriques.SelectOnExpand = false;
            // Checking a parent checks all its descendants. _remplitNouvelleListe relies on this
            // when it stops at a checked row.
            _grilleRubriques.RowCheckStateBehavior = RowCheckStateBehavior.CheckAllChildRows;
        }

        /// <summary>
        /// Recursively checks every row, at any depth, whose Numero is in _listeOrigine. Rows
        /// without a DataRow are not checked, but their children are still visited. Since checking
        /// a parent checks its descendants, a listed group code pre-checks its whole subtree.
        /// </summary>
        private void _checkRows(GridEXRow[] rows)
        {
            if (_listeOrigine == null)
                return;

            foreach (GridEXRow row in rows)
            {
                if (row.DataRow != null)
                {
                    SxxBase rubrique = row.DataRow as SxxBase;
                    if (_listeOrigine.Contains(rubrique.Numero))
                        row.IsChecked = true;
                }
                _checkRows(row.GetChildRows());
            }
        }

        /// <summary>
        /// Collects the codes of fully checked rows. It does not descend below
        /// a checked row. Example: checked A with children A1 and A2 gives only "A"; partly
        /// checked B with B1 checked and B2 unchecked gives "B1".
        /// </summary>
        private List<string> _remplitNouvelleListe(GridEXRow[] rows)
        {
            List<string> liste = new List<string>();
            foreach (GridEXRow row in rows)
            {
                if (row.CheckState == RowCheckState.Checked && row.DataRow != null)
                {
                    SxxBase rubrique = row.DataRow as SxxBase;
                    liste.Add(rubrique.Numero);
                }

                // Unchecked and partly checked rows are both searched, because only their
                // descendants can still hold checked codes.
                if (row.CheckState != RowCheckState.Checked)
                    liste.AddRange(_remplitNouvelleListe(row.GetChildRows()));
            }
            return liste;
        }

        /// <summary>
        /// With the example above it returns ["A", "B1"]; with nothing checked it returns null, not
        /// an empty array.
        /// </summary>
        private string[] _getNouvelleListe()
        {
            List<string> liste = new List<string>();

            liste.AddRange(_remplitNouvelleListe(_grilleRubriques.GetRows()));

            return liste.Count > 0 ? liste.ToArray() : null;
        }

        #endregion

        #region Affichage

        /// <summary>
        /// Méthode d'affichage de la modale.
        /// </summary>
        /// <param name="nouvelleListe">liste mise a jour</param>
        ///<param name="version">Version sélectionnée dans l'affichage des modèles</param>
        ///<param name="dadsu">True si DADSU/false si DSN</param>
        ///<param name="owner">Fenêtre parente</param>
        ///<param name="liste">Liste des rubriques cochées</param>
        /// <returns>True si fiche réellement affichée / vrai si l'utilisateur clique OK, false sinon</returns>
        public static bool AfficheModale(VersionDADSU? version, bool dadsu, List<string> liste,
                                         out string[] nouvelleListe, AlteTra.Desktop.Forms.Tools.Controls.PaieForm owner)
        {
            // Set first so that the out value is null on every path that does not end with OK.
            nouvelleListe = null;

            using (DADSUSelectionRubriques mod = new DADSUSelectionRubriques(owner, version, dadsu, liste))
            {
                if (mod == null || mod.IsDisposed)
                    return false;

                // The codes are read while the form is still alive inside the using block; leaving
                // the block disposes the form whatever the result.
                if (mod.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    nouvelleListe = mod._getNouvelleListe();
                    // Returns true even when nouvelleListe is null, because no row was
                    // checked.
                    return true;
                }

                // Any dialog result other than OK gives false, with nouvelleListe left null.
                return false;
            }
        }

        #endregion
    }
}
