/*
 * Resolves lookup tables from the technical specification (cahier technique) for the Nature, Unite
 * and NatureParent columns of the rubrique and variable grids on a calculation page, and binds
 * those grids' lookup sources and column visibility. The specification is loaded on first need and
 * then cached in _cahierTechnique for the helper's lifetime. Because it is cached, the
 * binding-object type passed on that first load decides whether a DADSU or a DSN specification is
 * used. GetListeNatureAssocie finds the tables, InitTableNature and InitTableNatureParent push
 * them into both grids, and LoadRubriques and LoadVariables point the lookup sources at the
 * current record's elements.
 */
using Janus.Windows.GridEX;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using AlteTra.Report.BindingObjects;
using Valdera.Winforms.Binding;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    public class CalculDonneeFicheHelper
    {
        /// <summary>
        /// Cached specification; it stays null until LoadCahierTechnique recognises a supported
        /// type, and once set it is never replaced, even when later calls pass another type.
        /// </summary>
        private DADSUBase _cahierTechnique;
        /// <summary>
        /// Column key used by both grids for the parent nature lookup.
        /// </summary>
        private const string _dataMemberNatureParent = "NatureParent";

        /// <summary>
        /// Initialise une nouvelle instance de <see cref="T:AlteTra.Desktop.Forms.DSN.Pages.CalculDonneeFicheHelper"/>.
        /// </summary>
        public CalculDonneeFicheHelper()
        {
        }

        /// <summary>
        /// Loads a specification only when none is cached yet. A CalculDADSUBindingObject gets a
        /// DADSU specification at the current version, and a CalculDSNBindingObject gets a DSN
        /// specification at the version read from the main manager. Any other type leaves the cache
        /// null, so a later call can try again.
        /// </summary>
        private void LoadCahierTechnique(System.Type type, IPaieMainManager mainManager)
        {
            if (_cahierTechnique == null)
            {
                if (type == typeof(CalculDADSUBindingObject))
                {
                    _cahierTechnique = new DADSUCahierTechnique(DADSUVersion.CurrentCahierVersion);
                    _cahierTechnique.LectureXMLs(null, MessageDADSU_Cahier.Aucun);
                }
                else if (type == typeof(CalculDSNBindingObject))
                {
                    VersionDSN_Cahier versionCahierDSN = DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager);
                    _cahierTechnique = new DSNCahierTechnique(versionCahierDSN);
                    ((DSNCahierTechnique)_cahierTechnique).LectureXMLs(null, NatureDSN_Cahier.Aucun);
                }
            }
        }

        /// <summary>
        /// Fills tableNature and tableUnite from the specification for the rubrique whose number
        /// equals the calculation code. Each ref argument is overwritten only when a matching table
        /// is found, so callers must pass initial values (InitTableNature passes null). It does
        /// nothing when calculDonnee or its instance is null.
        /// </summary>
        public void GetListeNatureAssocie(ref SxxTable tableNature, ref SxxTable tableUnite, CalculDonneeBindingObject calculDonnee, IPaieMainManager mainManager)
        {
            if ((calculDonnee != null) && (calculDonnee.CalculDonneeInstance != null))
            {
                LoadCahierTechnique(calculDonnee.GetType(), mainManager);

                if (_cahierTechnique != null)
                {
                    SxxDonnee rubriquRubrique = (SxxDonnee)_cahierTechnique.ListeRubriquesCahierTechnique.FindDonneeByNumero(calculDonnee.CalculDonneeInstance.Code);

                    if (rubriquRubrique != null)
                    {
                        // First choice is an explicit nature mapping, keyed by the parent group's
                        // number, that names the nature rubrique and optionally a unit rubrique.
                        SxxRubriqueNature rubriqueNature = _cahierTechnique.ListesRubriquesNature.FindRubriqueNatureByNumeroGroupe(rubriquRubrique.Parent.Numero);

                        if (rubriqueNature != null)
                        {
                            SxxDonnee rubriqueDonneeNature = (SxxDonnee)_cahierTechnique.ListeRubriquesCahierTechnique.FindDonneeByNumero(rubriqueNature.NumeroRubriqueNature);

                            if (rubriqueDonneeNature != null)
                            {
                                tableNature = rubriqueDonneeNature.TableAssociee;
                            }
                            // The unit rubrique is optional in the mapping; an empty number leaves
                            // tableUnite untouched.
                            if (string.IsNullOrEmpty(rubriqueNature.NumeroRubriqueUnite) == false)
                            {
                                SxxDonnee rubriqueDonneeUnite = (SxxDonnee)_cahierTechnique.ListeRubriquesCahierTechnique.FindDonneeByNumero(rubriqueNature.NumeroRubriqueUnite);

                                if (rubriqueDonneeUnite != null)
                                {
                                    tableUnite = rubriqueDonneeUnite.TableAssociee;
                                }
                            }
                        }
                        else
                        {
                            // Fallback when no mapping exists: the parent group may itself name
                            // its nature and unit rubriques. Each is checked independently, so a
                            // group with only RubriqueNature set yields a nature table and no unit
                            // table.
                            SxxGroupe rubriqueGroupeParent = rubriquRubrique.Parent;

                            if ((rubriqueGroupeParent != null)
                                && (string.IsNullOrEmpty(rubriqueGroupeParent.RubriqueNature) == false))
                            {
                                SxxDonnee rubriqueDonneeNature = (SxxDonnee)_cahierTechnique.ListeRubriquesCahierTechnique.FindDonneeByNumero(rubriqueGroupeParent.RubriqueNature);

                                if (rubriqueDonneeNature != null)
                                {
                                    tableNature = rubriqueDonneeNature.TableAssociee;
                                }
                            }
                            if ((rubriqueGroupeParent != null)
                                && (string.IsNullOrEmpty(rubriqueGroupeParent.RubriqueUnite) == false))
                            {
                                SxxDonnee rubriqueDonneeUnite = (SxxDonnee)_cahierTechnique.ListeRubriquesCahierTechnique.FindDonneeByNumero(rubriqueGroupeParent.RubriqueUnite);

                                if (rubriqueDonneeUnite != null)
                                {
                                    tableUnite = rubriqueDonneeUnite.TableAssociee;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Binds the lookup table of rubrique S21.G00.78.001 to the NatureParent column of both
        /// grids. It asks for a DSN specification, but if an earlier call already cached a DADSU
        /// one, that cached specification is the one queried.
        /// </summary>
        internal void InitTableNatureParent(PaieGrille listeRubriques, PaieGrille listeVariables, IPaieMainManager mainManager)
        {
            LoadCahierTechnique(typeof(CalculDSNBindingObject), mainManager);

            if (_cahierTechnique != null)
            {
                SxxDonnee rubriqueCode = (SxxDonnee)_cahierTechnique.ListeRubriquesCahierTechnique.FindDonneeByNumero("S21.G00.78.001");

                // Both grids are left unchanged when the rubrique or its table is absent.
                if ((rubriqueCode != null) && (rubriqueCode.TableAssociee != null))
                {
                    listeRubriques.SetTableColumn(_dataMemberNatureParent, rubriqueCode.TableAssociee);
                    listeVariables.SetTableColumn(_dataMemberNatureParent, rubriqueCode.TableAssociee);
                }
            }
        }

        /// <summary>
        /// Nature is bound whenever a table is found. Unite is bound only from cahier version
        /// PHASE1V1 onward, the same version gate that shows the Unite column in LoadRubriques and
        /// LoadVariables.
        /// </summary>
        internal void InitTableNature(PaieGrille listeRubriques, PaieGrille listeVariables, CalculDonneeBindingObject calculDonnee, IPaieMainManager mainManager)
        {
            SxxTable tableNature = null;
            SxxTable tableUnite = null;

            GetListeNatureAssocie(ref tableNature, ref tableUnite, calculDonnee, mainManager);

            if (tableNature != null)
            {
                listeRubriques.SetTableColumn("Nature", tableNature);
                listeVariables.SetTableColumn("Nature", tableNature);
            }

            if ((tableUnite != null)
                && (DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager) >= VersionDSN_Cahier.PHASE1V1))
            {
                listeRubriques.SetTableColumn("Unite", tableUnite);
                listeVariables.SetTableColumn("Unite", tableUnite);
            }
        }

        /// <summary>
        /// Periodicity is shown only for codes whose group is periodic, and never under brand I7 or
        /// when the PE brand option is on.
        /// </summary>
        private static bool ShowPeriodicite(string code)
        {
            return SxxGroupe
                .TestGroupePeriodique(code)
                && PaieSettings.Marque != AlteTra.Orchestra.Model.Administration.TypeMarque.I7
                && PaieSettings.EstMarqueOptions_PE == false;
        }

        /// <summary>
        /// Points lkRubriques at the rubrique elements of whichever record type is current: a DSN
        /// calculation uses calculDonnee and a regularisation uses calculDonneeRegularisation. A
        /// current record of any other type leaves the data source as it was, and no current record
        /// clears it.
        /// </summary>
        internal void LoadRubriques(UbiBindingSource bindingSource, UbiBindingSource lkRubriques, PaieGrille listeRubriques, CalculDonneeBindingObject calculDonnee, CalculDonneeRegularisationBindingObject calculDonneeRegularisation, IPaieMainManager mainManager)
        {
            if (bindingSource.Current != null)
            {
                if (bindingSource.Current is CalculDSNBindingObject)
                {
                    lkRubriques.DataSource = calculDonnee.ElementsRubriques;
                }
                else if (bindingSource.Current is CalculDonneeRegularisationBindingObject)
                {
                    lkRubriques.DataSource = calculDonneeRegularisation.ElementsRubriques;
                }
            }
            else
            {
                lkRubriques.DataSource = null;
            }

            if (calculDonnee != null)
            {
                // Column visibility is refreshed only when calculDonnee is given; otherwise the
                // previous visibility stays.
                listeRubriques.RootTable.Columns["Periodicite"].Visible = ShowPeriodicite(calculDonnee.Code);

                if (DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager) >= VersionDSN_Cahier.PHASE1V1)
                {
                    // Unite visibility follows the binding source's declared DataSourceType, not
                    // the runtime type of Current. Below PHASE1V1 the column's visibility is not
                    // touched.
                    listeRubriques.RootTable.Columns["Unite"].Visible = bindingSource.DataSourceType == typeof(CalculDSNBindingObject) || bindingSource.DataSourceType == typeof(CalculDonneeRegularisationBindingObject);
                }
            }
        }

        /// <summary>
        /// Applies the same record-type selection as LoadRubriques to the variable elements, and
        /// has no periodicity column to manage.
        /// </summary>
        internal void LoadVariables(UbiBindingSource bindingSource, UbiBindingSource lkVariables, PaieGrille listeVariables, CalculDonneeBindingObject calculDonnee, CalculDonneeRegularisationBindingObject calculDonneeRegularisation, IPaieMainManager mainManager)
        {
            if (bindingSource.Current != null)
            {
                if (bindingSource.Current is CalculDSNBindingObject)
                {
                    lkVariables.DataSource = calculDonnee.ElementsVariables;
                }
                else if (bindingSource.Current is CalculDonneeRegularisationBindingObject)
                {
                    lkVariables.DataSource = calculDonneeRegularisation.ElementsVariables;
                }
            }
            else
            {
                lkVariables.DataSource = null;
            }

            if ((calculDonnee != null)
                && (DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager) >= VersionDSN_Cahier.PHASE1V1))
            {
                listeVariables.RootTable.Columns["Unite"].Visible = bindingSource.DataSourceType == typeof(CalculDSNBindingObject) || bindingSource.DataSourceType == typeof(CalculDonneeRegularisationBindingObject);
            }
        }
    }
}
