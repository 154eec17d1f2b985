/*
 * Builds the cumulative CICE report grid (columns, frozen area, two-line headers and the two
 * groupings kept in fields), gives both report grids the same selection and focus look, and lays
 * out the form's buttons and ribbon icons. It also routes ribbon buttons, menu items, link
 * controls, check boxes and grid events to the page's worker methods. Ribbon buttons and menu
 * items come in matching pairs that call the same worker with the same arguments. For the print
 * and type switches, true means the realised report and false means the simulation. Loading a
 * report replaces `_rapport` and reattaches its modification callback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using AlteTra.Velnefen;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.Declarations;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationCICE.Rapport;
using helper = AlteTra.Model.DeclarationCICE.Rapport.RapportCICEHelper;
using helperCICE = AlteTra.Model.DeclarationCICE.Rapport.RapportCICEHelper;
using Valdera.Kernel.Meta;

namespace AlteTra.Desktop.Forms.CICE.Pages
{
    internal partial class CICERapport : PaieRibbonPage
    {
        /// <summary>
        /// Each column comes from a `PaieGrille.AjouteColonne` call whose object array pairs up, in
        /// order, with the `ColProperty` arguments after it. The array and the property list must
        /// have the same length and order, or a value lands on the wrong property. For example, 82
        /// goes to Width and `typeof(DateTime)` goes to TypeColumn for the period dates. The column
        /// order here is also the display order, and the frozen-column count depends on it.
        /// </summary>
        private void _initialiseGrilleRapportCumule()
        {
            // The shared grid setup runs first, so the column-specific settings below are applied
            // on top of it and are not overwritten by it.
            _initialiseInfosCommunesGrille(_grilleRapportCumule, _pnGrilleRapportCumule);

            // Seven columns are frozen. Counting the columns added below, that covers Img,
            // matricule, nom, prénom, the two period dates and the hidden BTP flag. Inserting or
            // moving a column ahead of the amounts changes which columns stay fixed during
            // horizontal scrolling.
            _grilleRapportCumule.FrozenColumns = 7;
            // Two header lines are needed because the amount captions contain "\r\n", for example
            // "Réalisé\r\nBrut", and each part takes its own header line.
            _grilleRapportCumule.RootTable.HeaderLines = 2;

            // An 18-pixel read-only column with an empty caption and the non-editable colour. It
            // is never exported (see `_grille_ColonneExportee`).
            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "Img",
                    "",
                    true,
                    18,
                    PaieGrille.CouleurNonSaisissable
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.ReadOnly,
                PaieGrille.ColProperty.Width,
                PaieGrille.ColProperty.BackColor
            );

            // The matricule, nom and prénom column objects are kept in locals because they later
            // form the composite "Salarié" group.
            GridEXColumn colSalarie_Matricule = PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "CodeSalarie",
                    "Matricule",
                    true,
                    _codeSalarieWidth,
                    PaieGrille.CouleurNonSaisissable
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.ReadOnly,
                PaieGrille.ColProperty.Width,
                PaieGrille.ColProperty.BackColor
            );
            GridEXColumn colSalarie_Nom = PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "NomSalarie",
                    "Nom",
                    true,
                    PaieGrille.CouleurNonSaisissable
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.ReadOnly,
                PaieGrille.ColProperty.BackColor
            );
            GridEXColumn colSalarie_Prenom = PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "PrenomSalarie",
                    "Prénom",
                    true,
                    PaieGrille.CouleurNonSaisissable
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.ReadOnly,
                PaieGrille.ColProperty.BackColor
            );

            // Both period dates are typed as DateTime with a fixed width of 82, so they are
            // handled as dates rather than text.
            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "DateDebutPeriode",
                    "Début période",
                    true,
                    82,
                    PaieGrille.CouleurNonSaisissable,
                    typeof(DateTime)
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.ReadOnly,
                PaieGrille.ColProperty.Width,
                PaieGrille.ColProperty.BackColor,
                PaieGrille.ColProperty.TypeColumn
            );

            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "DateFinPeriode",
                    "Fin période",
                    true,
                    82,
                    PaieGrille.CouleurNonSaisissable,
                    typeof(DateTime)
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.ReadOnly,
                PaieGrille.ColProperty.Width,
                PaieGrille.ColProperty.BackColor,
                PaieGrille.ColProperty.TypeColumn
            );

            // The BTP flag is hidden (Visible false) but kept in a local because it drives the BTP
            // grouping. While hidden it is exported only if that group is active.
            GridEXColumn colSalarie_SalarieBTP = PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "EstSalarieBTP",
                    "Salarié BTP ?",
                    true,
                    PaieGrille.CouleurNonSaisissable,
                    false
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.ReadOnly,
                PaieGrille.ColProperty.BackColor,
                PaieGrille.ColProperty.Visible
            );

            // Realised amounts are read-only decimals on the `_couleurRealise` background. The
            // matching projection columns further down keep the default background, which keeps
            // the two sets apart visually.
            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "BrutAnnuel_Realise",
                    "Réalisé\r\nBrut",
                    typeof(Decimal),
                    true,
                    _couleurRealise
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.TypeColumn,
                PaieGrille.ColProperty.ReadOnly,
                PaieGrille.ColProperty.BackColor
            );

            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "NbHeuresAnnuel_Realise",
                    "Réalisé\r\nNb d'heures",
                    typeof(Decimal),
                    true,
                    _couleurRealise
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.TypeColumn,
                PaieGrille.ColProperty.ReadOnly,
                PaieGrille.ColProperty.BackColor
            );

            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "SMICAnnuelx25_Realise",
                    "Réalisé\r\n2,5 x SMIC",
                    typeof(Decimal),
                    true,
                    _couleurRealise
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.TypeColumn,
                PaieGrille.ColProperty.ReadOnly,
                PaieGrille.ColProperty.BackColor
            );

            // Projection amounts have no BackColor entry, so their property list is one shorter
            // than for the realised columns.
            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "BrutAnnuel_Projection",
                    "Projection\r\nBrut",
                    typeof(Decimal),
                    true
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.TypeColumn,
                PaieGrille.ColProperty.ReadOnly
            );

            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "NbHeuresAnnuel_Projection",
                    "Projection\r\nNb d'heures",
                    typeof(Decimal),
                    true
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.TypeColumn,
                PaieGrille.ColProperty.ReadOnly
            );

            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "SMICAnnuelx25_Projection",
                    "Projection\r\n2,5 x SMIC",
                    typeof(Decimal),
                    true
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.TypeColumn,
                PaieGrille.ColProperty.ReadOnly
            );

            // The eligible wage bill uses `_couleurTotaux`, setting it apart from both the
            // realised and the projection amounts.
            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "MasseSalarialeEligible",
                    "Masse salariale éligible",
                    typeof(Decimal),
                    true,
                    _couleurTotaux
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.TypeColumn,
                PaieGrille.ColProperty.ReadOnly,
                PaieGrille.ColProperty.BackColor
            );

            // The establishment and contract columns are added hidden (Visible false). They are
            // data that can be shown or exported, not part of the default layout.
            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "CodeEtablissement",
                    "Etablissement",
                    true,
                    _codeSalarieWidth,
                    PaieGrille.CouleurNonSaisissable,
                    false
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.ReadOnly,
                PaieGrille.ColProperty.Width,
                PaieGrille.ColProperty.BackColor,
                PaieGrille.ColProperty.Visible
            );

            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "RaisonSocialeEtablissement",
                    "Raison sociale",
                    true,
                    PaieGrille.CouleurNonSaisissable,
                    false
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.ReadOnly,
                PaieGrille.ColProperty.BackColor,
                PaieGrille.ColProperty.Visible
            );

            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "NatureContratTravailSalarie",
                    "Nature du contrat",
                    true,
                    _codeSalarieWidth,
                    PaieGrille.CouleurNonSaisissable,
                    false
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.ReadOnly,
                PaieGrille.ColProperty.Width,
                PaieGrille.ColProperty.BackColor,
                PaieGrille.ColProperty.Visible
            );

            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "IntituleContratTravailSalarie",
                    "Intitulé du contrat",
                    true,
                    PaieGrille.CouleurNonSaisissable,
                    false
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.ReadOnly,
                PaieGrille.ColProperty.BackColor,
                PaieGrille.ColProperty.Visible
            );

            // `PeriodeEligible` and `Simulation` are Boolean columns with Affichable set to false.
            // They carry row data rather than display content. `PeriodeEligible` is still always
            // exported, while `Simulation` has no caption at all.
            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "PeriodeEligible",
                    "Eligible",
                    typeof(Boolean),
                    false
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.Caption,
                PaieGrille.ColProperty.TypeColumn,
                PaieGrille.ColProperty.Affichable
            );

            PaieGrille.AjouteColonne(_grilleRapportCumule,
                new object[]
                {
                    "Simulation",
                    typeof(Boolean),
                    false
                },
                PaieGrille.ColProperty.Nom,
                PaieGrille.ColProperty.TypeColumn,
                PaieGrille.ColProperty.Affichable
            );

            // Runs only after every column exists, so the shared look reaches every column added
            // above.
            _initialiseLookColonnes(_grilleRapportCumule);

            // Clearing the root table's groups removes any grouping left by the common setup. The
            // two groups built below are only stored in fields and are not added to the table
            // here.
            _grilleRapportCumule.RootTable.Groups.Clear();

            // The BTP grouping is built on the hidden EstSalarieBTP column. GroupPrefix labels
            // each group row, for example "Salarié BTP : True".
            _groupeSalariesMixtesRapportCumule = new GridEXGroup(colSalarie_SalarieBTP);
            _groupeSalariesMixtesRapportCumule.AllowRemove = true;
            _groupeSalariesMixtesRapportCumule.GroupPrefix = "Salarié BTP :";
            _groupeSalariesMixtesRapportCumule.HeaderCaption = "Salarié BTP ?";

            // The employee grouping has no single column. It is a custom composite group over
            // matricule, nom and prénom, so one group row stands for one employee.
            _groupeSalarieRapportCumule = new GridEXGroup();
            _groupeSalarieRapportCumule.AllowRemove = true;
            _groupeSalarieRapportCumule.CustomGroup = new GridEXCustomGroup();
            _groupeSalarieRapportCumule.CustomGroup.CustomGroupType = CustomGroupType.CompositeColumns;
            _groupeSalarieRapportCumule.CustomGroup.CompositeColumns = new GridEXColumn[]
            {
                colSalarie_Matricule,
                colSalarie_Nom,
                colSalarie_Prenom
            };
            // The empty prefix leaves employee group rows with only the combined matricule, nom
            // and prénom, with no label before them.
            _groupeSalarieRapportCumule.GroupPrefix = "";
            _groupeSalarieRapportCumule.HeaderCaption = "Salarié";
        }

        /// <summary>
        /// The cumulative grid is set up before the monthly one. Each sets up its own grid and
        /// columns.
        /// </summary>
        private void _initialiseGrilles()
        {
            _initialiseGrilleRapportCumule();
            _initialiseGrilleRapportMensuel();
        }

        /// <summary>
        /// Selected cells are drawn gray with white text, and only single cells can be selected.
        /// The focused cell is always drawn white with the grid text colour, so it stays visible
        /// inside a gray selection.
        /// </summary>
        private void _overridePaieGrilleDesign(PaieGrille grille)
        {
            grille.SelectedFormatStyle.BackColor = Color.Gray;
            grille.SelectedFormatStyle.ForeColor = Color.White;
            grille.CellSelectionMode = CellSelectionMode.SingleCell;
            grille.FocusCellDisplayMode = FocusCellDisplayMode.Always;
            grille.FocusCellFormatStyle.BackColor = Color.White;
            grille.FocusCellFormatStyle.ForeColor = CstColors.ForeColor_Grille;
        }

        /// <summary>
        /// Both report grids get the same selection and focus styling, so the cumulative and
        /// monthly views behave alike.
        /// </summary>
        private void _overrideGrillesDesign()
        {
            _overridePaieGrilleDesign(_grilleRapportCumule);
            _overridePaieGrilleDesign(_grilleRapportMensuel);
        }

        /// <summary>
        /// The form size comes from the shared design constants, not from the designer values.
        /// </summary>
        private void _design()
        {
            Width = CstDesign.MainFormWidth;
            Height = CstDesign.MainFormHeight;

            // Fermer, Enregistrer et quitter and Enregistrer are right-aligned in PnActions, in
            // the order of this array, with the classic button style.
            PaieFiche.AlignRight
            (PnActions,
            new PaieButton[]
            {
            BtFermer,
            _btEnregistreQuitter,
            _btEnregistrer
            },
            PaieButton.PaieStyle.Classic
            );

            // The ribbon is designed before the icons below are assigned to its buttons.
            _designRibbon();

            _btInfosProjection.LargeIcon = CstIcons.InfosProjection;
            _btActualiser.LargeIcon = CstIcons.Actualiser;
            _btRegenerer.LargeIcon = CstIcons.Regenerer;
            _btMenuImprimer.LargeIcon = CstIcons.Imprimer;
            // For the Alliance brand only, the print button and its menu item are captioned
            // "Etats". Other brands keep their existing caption.
            if (PaieSettings.Marque == TypeMarque.Alliance)
            {
                _btMenuImprimer.Text = "Etats";
                _itemMenuImprimer.Text = "Etats";
            }

            _btSalariesModifier.LargeIcon = CstIcons.ModificationSalaries;
            _btSalariesSupprimer.LargeIcon = CstIcons.Supprimer;
            _btModifierSalaires.LargeIcon = CstIcons.Liste;
            _btSalariesEntrer.LargeIcon = CstIcons.EntreeSalaries;
            _btSalariesSortir.LargeIcon = CstIcons.SortieSalaries;
            _btSalariesSelectionner.LargeIcon = CstIcons.AjoutExclusion;


            // Called last, once the layout and ribbon are set up.
            SetNoSplitter(true);
        }


        /// <summary>
        /// A double-click on a row does the same as the "modify employees" button.
        /// </summary>
        private void _grille_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            _modifierCICESalaries();
        }

        /// <summary>
        /// Totals are recomputed after every cell edit, so the displayed sums follow each change
        /// without a full reload.
        /// </summary>
        private void _grille_CellUpdated(object sender, ColumnActionEventArgs e)
        {
            _afficheTotaux();
        }

        /// <summary>
        /// The view type starts at TousElements and becomes the key whose label equals the chosen
        /// group's header caption. On a match, the next monthly load is flagged as a first load.
        /// With no match, the view stays TousElements and the flag is left unchanged. The grid is
        /// refreshed in both cases.
        /// </summary>
        private void _grille_AfterSelectGroupe(PaieGrille.GroupePredefini groupe)
        {
            _typeVue = RapportCICEHelper.InfosElementsCICE.TypeVue.TousElements;
            var listeVue = RapportCICEHelper.InfosElementsCICE.GetListeVues();
            foreach (var key in listeVue.Keys)
            {
                if (groupe.MenuGroup.HeaderCaption == listeVue[key])
                {
                    _typeVue = key;
                    _premierChargementMensuel = true;
                    // View labels are assumed unique, so the first match ends the search.
                    break;
                }
            }
            _actualiseGrille();
        }

        /// <summary>
        /// Each monthly cell's display is decided per cell by `_afficheCelluleRapportMensuel`. The
        /// value argument is not used here.
        /// </summary>
        private void _grilleRapportMensuel_FormatCell(GridEXCell cell, object value)
        {
            _afficheCelluleRapportMensuel(cell);
        }

        /// <summary>
        /// The edit event args are passed on so `_estCelluleSaisissable` can decide for this cell
        /// whether the edit goes ahead.
        /// </summary>
        private void _grilleRapportMensuel_EditingCell(object sender, EditingCellEventArgs e)
        {
            _estCelluleSaisissable(e);
        }

        /// <summary>
        /// The grid's edit text box exists only while a cell is being edited, hence the null check.
        /// Each time one appears, it gets the page's context menu.
        /// </summary>
        private void _grilleRapportMensuel_EditModeChanged(object sender, EventArgs e)
        {
            if(_grilleRapportMensuel.EditTextBox != null)
            {
                _grilleRapportMensuel.EditTextBox.ContextMenuStrip = _contextMenu;
            }
        }

        /// <summary>
        /// Decides whether a column goes into an export. The order of the checks matters. Img is
        /// never exported. PeriodeEligible is always exported, even though it is not displayed.
        /// Visible columns are exported. A hidden column is exported only if it is the column of an
        /// active group or part of an active composite group's columns. For example, the hidden
        /// EstSalarieBTP column is exported only while the BTP grouping is in the root table.
        /// </summary>
        private bool _grille_ColonneExportee(PaieGrille sender, GridEXColumn col)
        {
            if (col.Key == "Img")
            {
                return false;
            }

            if (col.Key == "PeriodeEligible")
            {
                return true;
            }

            if (col.Visible)
            {
                return true;
            }

            // Only groups in the grid's root table count. A group that is built but not added to
            // the table does not pull its columns into the export.
            foreach (GridEXGroup group in col.GridEX.RootTable.Groups)
            {
                if (group.Column == col)
                {
                    return true;
                }

                if (group.CustomGroup != null && group.CustomGroup.CompositeColumns != null)
                {
                    foreach (GridEXColumn compoCol in group.CustomGroup.CompositeColumns)
                    {
                        if (compoCol == col)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        #region Evenements

        /// <summary>
        /// Link-style controls share this handler and are dispatched by matching the control's Name
        /// with the `ToString()` of a `_linkActions` member. Each control must be named exactly
        /// after its member, spelling included, or the click does nothing.
        /// </summary>
        private void _bt_Click(object sender, EventArgs e)
        {
            Control bt = sender as Control;
            if (bt.Name == _linkActions.Vue_RealiseCumule.ToString())
            {
                // The display switches back to cumulative mode before the ribbon tab is selected,
                // for both the realised and the simulation links.
                _switchAffichageMensuel(false);
                Ribbon.SelectedTab = _ribbonTabRealise;
            }
            else if (bt.Name == _linkActions.Vue_SimulationCumule.ToString())
            {
                _switchAffichageMensuel(false);
                Ribbon.SelectedTab = _ribbonTabSimulation;
            }
            else if (bt.Name == _linkActions.Edtion_RealiseGlobale.ToString())
            {
                // true prints the realised CICE amounts and false prints the simulated ones, the
                // same as the corresponding ribbon print buttons.
                _imprimerMontantsCICE(true);
            }
            else if (bt.Name == _linkActions.Edition_SimulationGlobale.ToString())
            {
                _imprimerMontantsCICE(false);
            }
            else if (bt.Name == _linkActions.Aide_DeclarationURSSAF.ToString())
            {
                // Each help link passes its own action to `_navigue`.
                _navigue(_linkActions.Aide_DeclarationURSSAF);
            }
            else if (bt.Name == _linkActions.Aide_Dispositif.ToString())
            {
                _navigue(_linkActions.Aide_Dispositif);
            }
            else if (bt.Name == _linkActions.Aide_Prefinancement.ToString())
            {
                _navigue(_linkActions.Aide_Prefinancement);
            }
        }

        /// <summary>
        /// Changing the ribbon tab re-renders the page for the newly selected tab.
        /// </summary>
        private void _ribbon_SelectedTabChanged(object sender, TabEventArgs e)
        {
            _afficheRibbonTab();
        }

        private void _btInfosProjection_Click(object sender, CommandEventArgs e)
        {
            _modifierInfosProjection();
        }

        /// <summary>
        /// The button and its menu item both call `_actualiserCICE(true, true)`, while regenerate
        /// calls `_regenererCICE(false, true)`. Keep each pair in step when changing these
        /// arguments.
        /// </summary>
        private void _btActualiser_Click(object sender, CommandEventArgs e)
        {
            _actualiserCICE(true, true);
        }

        private void _btRegenerer_Click(object sender, CommandEventArgs e)
        {
            _regenererCICE(false, true);
        }

        private void _btImprimerRealiserMontantsCICE_Click(object sender, CommandEventArgs e)
        {
            _imprimerMontantsCICE(true);
        }

        private void _btImprimerRealiseCumule_Click(object sender, CommandEventArgs e)
        {
            _imprimerCumule(true);
        }

        private void _btImprimerRealiseMensuel_Click(object sender, CommandEventArgs e)
        {
            _imprimerMensuel(true);
        }

        private void _btImprimerSimulationMontantsCICE_Click(object sender, CommandEventArgs e)
        {
            _imprimerMontantsCICE(false);
        }

        private void _btImprimeSimulationCumule_Click(object sender, CommandEventArgs e)
        {
            _imprimerCumule(false);
        }

        private void _btImprimerSimulationMensuel_Click(object sender, CommandEventArgs e)
        {
            _imprimerMensuel(false);
        }

        private void _btSalariesModifier_Click(object sender, CommandEventArgs e)
        {
            _modifierCICESalaries();
        }

        private void _btSalariesSupprimer_Click(object sender, CommandEventArgs e)
        {
            _supprimerCICESalaries();
        }

        private void _btModifierSalaires_Click(object sender, CommandEventArgs e)
        {
            _modifierSalaires();
        }

        private void _btSalariesEntrer_Click(object sender, CommandEventArgs e)
        {
            _entrerCICESalaries();
        }

        private void _btSalariesSortir_Click(object sender, CommandEventArgs e)
        {
            _sortirCICESalaries();
        }

        private void _btSalariesSelectionner_Click(object sender, CommandEventArgs e)
        {
            _selectionnerCICESalaries();
        }

        private void _itemVueRealise_Click(object sender, EventArgs e)
        {
            Ribbon.SelectedTab = _ribbonTabRealise;
        }

        private void _itemVueSimulation_Click(object sender, EventArgs e)
        {
            Ribbon.SelectedTab = _ribbonTabSimulation;
        }

        private void _itemInfosProjection_Click(object sender, EventArgs e)
        {
            _modifierInfosProjection();
        }

        private void _itemActualiser_Click(object sender, EventArgs e)
        {
            _actualiserCICE(true, true);
        }

        private void _itemRegenerer_Click(object sender, EventArgs e)
        {
            _regenererCICE(false, true);
        }

        private void _itemImprimerRealiseMontantsCICE_Click(object sender, EventArgs e)
        {
            _imprimerMontantsCICE(true);
        }

        private void _itemImprimerRealiseCumule_Click(object sender, EventArgs e)
        {
            _imprimerCumule(true);
        }

        private void _itemImprimerRealiseMensuel_Click(object sender, EventArgs e)
        {
            _imprimerMensuel(true);
        }

        private void _itemImprimerSimulationMontantsCICE_Click(object sender, EventArgs e)
        {
            _imprimerMontantsCICE(false);
        }

        private void _itemImprimerSimulationCumule_Click(object sender, EventArgs e)
        {
            _imprimerCumule(false);
        }

        private void _itemImprimerSimulationMensuel_Click(object sender, EventArgs e)
        {
            _imprimerMensuel(false);
        }

        private void _itemSalariesModifier_Click(object sender, EventArgs e)
        {
            _modifierCICESalaries();
        }

        private void _itemSalariesSupprimer_Click(object sender, EventArgs e)
        {
            _supprimerCICESalaries();
        }

        private void _itemModifierSalaires_Click(object sender, EventArgs e)
        {
            _modifierSalaires();
        }

        private void _itemSalariesEntrer_Click(object sender, EventArgs e)
        {
            _entrerCICESalaries();
        }

        private void _itemSalariesSortir_Click(object sender, EventArgs e)
        {
            _sortirCICESalaries();
        }

        private void _itemSalairesSelectionner_Click(object sender, EventArgs e)
        {
            _selectionnerCICESalaries();
        }

        /// <summary>
        /// Saves without closing. The Boolean result is not used here.
        /// </summary>
        private void _btEnregistrer_Click(Object sender, EventArgs e)
        {
            _enregistrer(true);
        }

        /// <summary>
        /// With `_enregistrer(false)`, a failed save resets DialogResult to None, which keeps the
        /// form open instead of closing it.
        /// </summary>
        private void _btEnregistreQuitter_Click(Object sender, EventArgs e)
        {
            if (!_enregistrer(false))
            {
                DialogResult = DialogResult.None;
            }
        }


        /// <summary>
        /// The mode flag is flipped first so that `_switchContenuGrille` fills the grid for the new
        /// mode, either monthly detail or cumulative.
        /// </summary>
        private void _btSwitchCumulDetail_Click(object sender, EventArgs e)
        {
            _switchAffichageMensuel(!_affichageMensuel);
            _switchContenuGrille();
        }

        /// <summary>
        /// Thin wrappers over `_swichTypeRapportGrille`: true gives the realised report and false
        /// gives the simulation.
        /// </summary>
        private void _switchRealise()
        {
            _swichTypeRapportGrille(true);
        }

        private void _switchSimulation()
        {
            _swichTypeRapportGrille(false);
        }

        /// <summary>
        /// Either eligibility check box changes which rows should appear, so both refill the grid
        /// in the same way.
        /// </summary>
        private void _ckEligibles_CheckedChanged(object sender, EventArgs e)
        {
            _switchContenuGrille();
        }

        private void _ckNonEligibles_CheckedChanged(object sender, EventArgs e)
        {
            _switchContenuGrille();
        }

        #endregion Evenements

        #region Chargement

        /// <summary>
        /// Loads the report for the current CICE instance, passing false and the given lock mode,
        /// and replaces `_rapport`.
        /// </summary>
        private void _loadRapport(Blocage blocage)
        {
            _rapport = PaieAppelsMainManagerHelper.CICE.ChargementCICE(this, CurrentPaieMainManager, _cice.InstanceId, false, blocage);
            // The modification callback is set on each newly loaded report, so
            // `_onRapportModification` is reached for changes made to it.
            _rapport.OnModification = _onRapportModification;
        }

        #endregion
    }
}
