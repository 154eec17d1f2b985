/*
 * Builds the monthly CICE report grid: one row per employee and CICE element, with identity
 * columns, one amount column per month from the previous December to December, read-only totals,
 * and hidden or non-displayable technical columns. Each column is declared through
 * PaieGrille.AjouteColonne, which pairs a value array with an equally long array of SysColProperty
 * names, position by position. Several returned columns are kept in locals so the grouping set up
 * afterwards can point at them. The grouping part keeps a period group and a BTP group in fields,
 * then registers one predefined group per view, or one per element for the element-by-element
 * view. It ends by wiring the group selection, cell formatting and edit callbacks.
 */
#region Imports

using System;
using System.Collections.Generic;

using Janus.Windows.GridEX;

using SysTools     = AlteTra.Desktop.Forms.Tools;
using SysCICE      = AlteTra.Model.DeclarationCICE.Rapport.RapportCICEHelper;
using SysElementCICE = AlteTra.Model.DeclarationCICE.ElementCICE;
using SysColProperty = AlteTra.Desktop.Forms.Tools.PaieGrille.ColProperty;


#endregion

namespace AlteTra.Desktop.Forms.CICE.Pages
{
    /// <summary>
    /// Formulaire de consultation des déclarations CICE
    /// </summary>
    internal partial class CICERapport
    : SysTools.Templates.PaieRibbonPage
    {
        #region Initialisation des grilles

        /// <summary>
        /// Initialisation Grille "RapportMensuel"
        /// </summary>
        private void _initialiseGrilleRapportMensuel()
        {
            // Shared grid settings and the host panel are applied first, so the column and group
            // settings below come after them and take effect on top of them.
            _initialiseInfosCommunesGrille(_grilleRapportMensuel,
                                           _pnGrilleRapportMensuel);

            // Eight is the number of columns added before DecembrePrecedent: Img, CodeSalarie,
            // NomSalarie, PrenomSalarie, DateDebutPeriode, DateFinPeriode, EstSalarieBTP (hidden)
            // and Libelle.
            _grilleRapportMensuel.FrozenColumns = 8;

            // The two arrays must stay in step: here "Img" goes to Nom, "" to Caption, true to
            // ReadOnly, 18 to Width and the non-editable colour to BackColor. Adding a value
            // without its property name, or the reverse, shifts every later pairing.
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Img", "", true, 18, SysTools.PaieGrille.CouleurNonSaisissable },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.ReadOnly, SysColProperty.Width, SysColProperty.BackColor });

            // The returned column is kept because the per-view composite groups below group on
            // matricule, last name and first name together.
            GridEXColumn colonneCodeSalarieRapportMensuel =
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "CodeSalarie", "Matricule", true, _codeSalarieWidth, SysTools.PaieGrille.CouleurNonSaisissable },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.ReadOnly, SysColProperty.Width, SysColProperty.BackColor });

            // No Width is passed for the name columns, unlike the matricule, so their width comes
            // from whatever default AjouteColonne or the grid applies.
            GridEXColumn colonneNomSalarieRapportMensuel =
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "NomSalarie", "Nom", true, SysTools.PaieGrille.CouleurNonSaisissable },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.ReadOnly, SysColProperty.BackColor });

            GridEXColumn colonnePrenomSalarieRapportMensuel =
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "PrenomSalarie", "Prénom", true, SysTools.PaieGrille.CouleurNonSaisissable },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.ReadOnly, SysColProperty.BackColor });

            // Both period dates are typed as DateTime and kept in locals, because the period group
            // combines them into one composite key.
            GridEXColumn colonneDebutPeriodeRapportMensuel =
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "DateDebutPeriode", "Début période", true, 82, SysTools.PaieGrille.CouleurNonSaisissable, typeof(DateTime) },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.ReadOnly, SysColProperty.Width, SysColProperty.BackColor, SysColProperty.TypeColumn });

            GridEXColumn colonneFinPeriodeRapportMensuel =
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "DateFinPeriode", "Fin période", true, 82, SysTools.PaieGrille.CouleurNonSaisissable, typeof(DateTime) },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.ReadOnly, SysColProperty.Width, SysColProperty.BackColor, SysColProperty.TypeColumn });

            // Hidden through Visible = false, yet still kept, because the BTP group is built on
            // this column's values.
            GridEXColumn colonneSaliesMixtesRapportMensuel =
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "EstSalarieBTP", "Salarié BTP ?", true, SysTools.PaieGrille.CouleurNonSaisissable, false },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.ReadOnly, SysColProperty.BackColor, SysColProperty.Visible });

            // The element label column is the one the element-by-element groups filter on, so its
            // text must match the labels produced by GetLabelFromEnum.
            GridEXColumn colonneLibelleElementCICERapportMensuel =
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Libelle", "Elément", true, SysTools.PaieGrille.CouleurNonSaisissable },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.ReadOnly, SysColProperty.BackColor });

            // The month amount columns are decimal and, unlike the identity and total columns, are
            // given neither ReadOnly nor BackColor, which leaves them as the only visible columns
            // without an explicit read-only flag.
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "DecembrePrecedent", "Décembre N-1", _montantMensuelWidth, typeof(decimal) },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.Width, SysColProperty.TypeColumn });

            // Months whose name needs no accent pass no Caption; those with an accent (Février,
            // Août, Décembre) add one between the name and the width, and the property array adds
            // Caption in the same slot.
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Janvier", _montantMensuelWidth, typeof(decimal) },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Width, SysColProperty.TypeColumn });
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Fevrier", "Février", _montantMensuelWidth, typeof(decimal) },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.Width, SysColProperty.TypeColumn });
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Mars", _montantMensuelWidth, typeof(decimal) },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Width, SysColProperty.TypeColumn });
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Avril", _montantMensuelWidth, typeof(decimal) },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Width, SysColProperty.TypeColumn });
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Mai", _montantMensuelWidth, typeof(decimal) },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Width, SysColProperty.TypeColumn });
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Juin", _montantMensuelWidth, typeof(decimal) },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Width, SysColProperty.TypeColumn });
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Juillet", _montantMensuelWidth, typeof(decimal) },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Width, SysColProperty.TypeColumn });
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Aout", "Août", _montantMensuelWidth, typeof(decimal) },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.Width, SysColProperty.TypeColumn });
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Septembre", _montantMensuelWidth, typeof(decimal) },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Width, SysColProperty.TypeColumn });
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Octobre", _montantMensuelWidth, typeof(decimal) },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Width, SysColProperty.TypeColumn });
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Novembre", _montantMensuelWidth, typeof(decimal) },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Width, SysColProperty.TypeColumn });
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Decembre", "Décembre", _montantMensuelWidth, typeof(decimal) },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.Width, SysColProperty.TypeColumn });

            // The three total columns share the wider annual width and the _couleurTotaux colour,
            // and are read-only, which sets them apart from the month inputs.
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "TotalRealise", "Réalisé", _montantAnnuelWidth, typeof(decimal), true, _couleurTotaux },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.Width, SysColProperty.TypeColumn, SysColProperty.ReadOnly, SysColProperty.BackColor });

            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "TotalProjection", "Projection", _montantAnnuelWidth, typeof(decimal), true, _couleurTotaux },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.Width, SysColProperty.TypeColumn, SysColProperty.ReadOnly, SysColProperty.BackColor });

            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Total", _montantAnnuelWidth, typeof(decimal), true, _couleurTotaux },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Width, SysColProperty.TypeColumn, SysColProperty.ReadOnly, SysColProperty.BackColor });

            // The establishment and contract columns are added hidden (Visible = false), so the
            // data is there but not shown.
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "CodeEtablissement", "Etablissement", true, _codeSalarieWidth, SysTools.PaieGrille.CouleurNonSaisissable, false },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.ReadOnly, SysColProperty.Width, SysColProperty.BackColor, SysColProperty.Visible });

            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "RaisonSocialeEtablissement", "Raison sociale", true, SysTools.PaieGrille.CouleurNonSaisissable, false },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.ReadOnly, SysColProperty.BackColor, SysColProperty.Visible });

            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "NatureContratTravailSalarie", "Nature du contrat", true, _codeSalarieWidth, SysTools.PaieGrille.CouleurNonSaisissable, false },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.ReadOnly, SysColProperty.Width, SysColProperty.BackColor, SysColProperty.Visible });

            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "IntituleContratTravailSalarie", "Intitulé du contrat", true, SysTools.PaieGrille.CouleurNonSaisissable, false },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.ReadOnly, SysColProperty.BackColor, SysColProperty.Visible });

            // PeriodeEligible and Simulation are boolean columns passed with Affichable = false, a
            // different property from the Visible flag used on the columns above.
            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "PeriodeEligible", "Eligible", typeof(bool), false },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.Caption, SysColProperty.TypeColumn, SysColProperty.Affichable });

            SysTools.PaieGrille.AjouteColonne(_grilleRapportMensuel,
                                              new object[] { "Simulation", typeof(bool), false },
                                              new SysColProperty[] { SysColProperty.Nom, SysColProperty.TypeColumn, SysColProperty.Affichable });

            // Called only after every column exists, so whatever it sets reaches all of them, the
            // hidden ones included.
            _initialiseLookColonnes(_grilleRapportMensuel);

            // The root table ends this method with no active grouping; the two groups built next
            // are only kept in fields and are not added to Groups here.
            _grilleRapportMensuel.RootTable.Groups.Clear();

            // A composite custom group makes one group header per distinct pair of start and end
            // dates instead of grouping on a single column.
            _groupePeriodeRapportMensuel = new GridEXGroup();
            _groupePeriodeRapportMensuel.AllowRemove = true;
            _groupePeriodeRapportMensuel.CustomGroup = new GridEXCustomGroup();
            _groupePeriodeRapportMensuel.CustomGroup.CustomGroupType = CustomGroupType.CompositeColumns;
            // The order of the array decides the format placeholders: {0} takes the start date and
            // {1} the end date in "du {0} au {1}".
            _groupePeriodeRapportMensuel.CustomGroup.CompositeColumns = new GridEXColumn[]
                                                             {
                                                                 colonneDebutPeriodeRapportMensuel,
                                                                 colonneFinPeriodeRapportMensuel
                                                             };
            _groupePeriodeRapportMensuel.GroupFormatMode = FormatMode.UseStringFormat;
            _groupePeriodeRapportMensuel.GroupFormatString = "du {0} au {1}";
            _groupePeriodeRapportMensuel.GroupPrefix = "Période :";
            _groupePeriodeRapportMensuel.HeaderCaption = "Période";

            // A plain group on the hidden EstSalarieBTP column, so headers show one band per
            // distinct value of that flag.
            _groupeSalariesMixtesRapportMensuel = new GridEXGroup(colonneSaliesMixtesRapportMensuel);
            _groupeSalariesMixtesRapportMensuel.AllowRemove = true;
            _groupeSalariesMixtesRapportMensuel.GroupPrefix = "Salarié BTP :";
            _groupeSalariesMixtesRapportMensuel.HeaderCaption = "Salarié BTP ?";

            // Every view returned here becomes one or more predefined groups; the
            // element-by-element view is the only case that expands into several.
            Dictionary<SysCICE.InfosElementsCICE.TypeVue, string> listeVues = SysCICE.InfosElementsCICE.GetListeVues();
            foreach (var kv in listeVues)
            {
                var key = kv.Key;
                
                // The view label becomes the caption of a composite group, or it is passed to
                // GroupePredefini alongside the per-element groups so they stay tied to their
                // view.
                var libelleVue = kv.Value;
                // Any view other than ElementParElement gets the same employee grouping, composed
                // of matricule, last name and first name, and differs only by its caption.
                if(key != SysCICE.InfosElementsCICE.TypeVue.ElementParElement)
                {
                    GridEXGroup groupe = new GridEXGroup();
                    groupe.AllowRemove = true;
                    groupe.CustomGroup = new GridEXCustomGroup();
                    groupe.CustomGroup.CustomGroupType = CustomGroupType.CompositeColumns;
                    // Composite key over the three identity columns: rows with the same matricule,
                    // name and first name fall into one group.
                    groupe.CustomGroup.CompositeColumns = new GridEXColumn[]
                                                             {
                                                                 colonneCodeSalarieRapportMensuel,
                                                                 colonneNomSalarieRapportMensuel,
                                                                 colonnePrenomSalarieRapportMensuel
                                                             };
                    groupe.GroupPrefix = "";
                    groupe.HeaderCaption = libelleVue;
                    // The same three columns are passed again as the second argument of
                    // GroupePredefini, alongside the group itself.
                    _grilleRapportMensuel.GroupesPredefinis.Add(new SysTools.PaieGrille.GroupePredefini(
                            groupe,
                            new GridEXColumn[]
                                        {
                                                colonneCodeSalarieRapportMensuel,
                                                colonneNomSalarieRapportMensuel,
                                                colonnePrenomSalarieRapportMensuel
                                        }
                            ));
                }
                else
                {
                    // The element list depends on the current exercise, so _cice must already be
                    // assigned before this initialisation runs, or the access to Exercice fails.
                    var elements = SysCICE.InfosElementsCICE.GetElements(CurrentPaieMainManager, _cice.Exercice);
                    foreach (SysElementCICE element in elements)
                    {
                        // The enum label serves as both the filter value and the header caption,
                        // so rows and group headers use the same text.
                        string libelle = AlteTra.Model.Main.PaieUbiquisHelper.GetLabelFromEnum(element);
                        GridEXGroup groupe = new GridEXGroup();
                        groupe.AllowRemove = true;
                        groupe.CustomGroup = new GridEXCustomGroup();
                        // Conditional group rows are used here instead of composite columns, so
                        // each element group is defined by a filter condition on the label column
                        // rather than by a key.
                        groupe.CustomGroup.CustomGroupType = CustomGroupType.ConditionalGroupRows;
                        GridEXCustomGroupRow filterRow = new GridEXCustomGroupRow();
                        // Equality filter: a row lands in this group only when its Libelle cell
                        // equals the computed label exactly.
                        filterRow.Condition = new GridEXFilterCondition(colonneLibelleElementCICERapportMensuel,
                                                                        ConditionOperator.Equal,
                                                                        libelle);
                        // With remaining rows hidden, rows whose label does not match are left out
                        // of this group instead of being collected into an extra band.
                        filterRow.ShowRemainingRows = false;
                        groupe.CustomGroup.GroupRows.Add(filterRow);
                        groupe.GroupPrefix = "";
                        groupe.HeaderCaption = libelle;
                        // Unlike the composite views, the third argument passes the view label,
                        // and only the element label column is given as the group's columns.
                        _grilleRapportMensuel.GroupesPredefinis.Add(new SysTools.PaieGrille.GroupePredefini(
                            groupe,
                            new GridEXColumn[]
                                                              {
                                                                  colonneLibelleElementCICERapportMensuel
                                                              },
                            libelleVue
                            ));
                    }
                }
            }
            // The group selection callback is assigned before the SelectionGroupes action is
            // switched on.
            _grilleRapportMensuel.AfterSelectGroupe = new SysTools.PaieGrille.AfterSelectGroupeDelegate(_grille_AfterSelectGroupe);
            // The bitwise OR adds the group selection action without clearing flags that may
            // already be set on Actions.
            _grilleRapportMensuel.Actions |= SysTools.PaieGrille.PaieAction.SelectionGroupes;
            // OnFormatCell is a single delegate assignment, so it replaces any earlier handler,
            // whereas the two edit events below use += and add to existing subscribers.
            _grilleRapportMensuel.OnFormatCell = new SysTools.PaieGrille.FormatCellDelegate(_grilleRapportMensuel_FormatCell);
            // EditingCell and EditModeChanged are hooked last, once the columns they may inspect
            // already exist.
            _grilleRapportMensuel.EditingCell += _grilleRapportMensuel_EditingCell;
            _grilleRapportMensuel.EditModeChanged += _grilleRapportMensuel_EditModeChanged;
        }

        #endregion
    }
}
