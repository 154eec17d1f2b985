/*
 * Builds and adjusts the column models used for flat-file payroll imports, using grid definitions
 * held in an embedded XML resource. The grid configuration is loaded lazily into a static field
 * the first time GetDefaultGrid or GetGrids runs, and later calls reuse it. FillInModel turns the
 * default grid and a DADS-U or DSN group tree into the model's column list: mandatory grid columns
 * come first and group-derived columns follow. ReInitMandatoryColumns then marks which available
 * columns are keys, including the nature column of enum-valued rubriques and the mandatory columns
 * of a non-default alternative grid. Only DADSUPaieManager and DSNPaieManager are handled; any
 * other manager throws NotImplementedException.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public class GridDonneeHelper
    {
        /// <summary>
        /// Cached configuration shared by every caller; it stays null until InitGridConfig
        /// succeeds.
        /// </summary>
        private static GridConfig _gridConfig;

        /// <summary>
        /// Reads the manifest resource named after GridConfig's full type name plus ".xml" from
        /// this assembly, then builds the configuration through GridConfig.FACTORY. Any exception
        /// is logged and swallowed, so _gridConfig stays null and the next caller tries the load
        /// again.
        /// </summary>
        private static void InitGridConfig()
        {
            try
            {
                XmlDocument xmlDocument = new XmlDocument();

                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(typeof(GridConfig).FullName + ".xml"))
                {
                    xmlDocument.Load(stream);
                }

                _gridConfig = (GridConfig)GridConfig.FACTORY.CreateFromXmlDocument(GridConfigWorld.THIS, xmlDocument);
            }
            catch (Exception ex)
            {
                UbiLog.Exception(ex);
            }
        }

        public static Grid GetDefaultGrid(MainImportHelper.ClassToImport DADSUobjectType)
        {
            if (_gridConfig == null)
            {
                InitGridConfig();
            }

            // The lookup uses the enum member's name, so ClassToImport.IDSNIndividuNonSalarie
            // selects the grid whose class name is "IDSNIndividuNonSalarie".
            Grid grid = _gridConfig.GetDefaultGridByClassname(DADSUobjectType.ToString());

            // Callers receive grid.Clone() rather than the instance held in the cached
            // configuration.
            return grid.Clone();
        }

        public static UbiList<Grid> GetGrids(MainImportHelper.ClassToImport DADSUobjectType)
        {
            if (_gridConfig == null)
            {
                InitGridConfig();
            }

            // No Clone is taken here, unlike GetDefaultGrid.
            return _gridConfig.GetGridsByClassname(DADSUobjectType.ToString());
        }

        /// <summary>
        /// Returns the number of the nature rubrique that governs sxxItemNumero when that number is
        /// listed among the value rubriques of a nature entry, and null otherwise. The rubrique is
        /// first found in the declaration's technical specification. The number of its parent group
        /// then selects the nature entry, and that entry's value list must contain sxxItemNumero.
        /// </summary>
        public static string GetRubriqueKeyIfEnum(string sxxItemNumero, IBaseManager paieManager)
        {
            SxxBase rubrique;

            // Both branches do the same lookup, one on the DADS-U declaration and one on the DSN
            // declaration.
            if (paieManager is DADSUPaieManager)
            {
                rubrique = ((DADSUPaieManager)paieManager).Dadsu.ListeRubriquesCahierTechnique.FindByNumero(sxxItemNumero);
            }
            else if (paieManager is DSNPaieManager)
            {
                rubrique = ((DSNPaieManager)paieManager).Dsn.ListeRubriquesCahierTechnique.FindByNumero(sxxItemNumero);
            }
            else
            {
                throw new NotImplementedException();
            }

            // La rubrique peut ne pas exister silencieusement si on est sur des rubriques qui ont été supprimées dans le cahier technique (DSN 2022) ou qui sont d'un autre type DADS-U/DSN
            if (rubrique == null)
            {
                return null;
            }

            ListeSxxRubriqueNature rubriquesNature;

            if (paieManager is DADSUPaieManager)
            {
                rubriquesNature = ((DADSUPaieManager)paieManager).Dadsu.ListesRubriquesNature;
            }
            else if (paieManager is DSNPaieManager)
            {
                rubriquesNature = ((DSNPaieManager)paieManager).Dsn.ListesRubriquesNature;
            }
            else
            {
                throw new NotImplementedException();
            }

            // The nature entry is found through the number of the group that contains the
            // rubrique, not through the rubrique's own number.
            SxxRubriqueNature rubriqueNature = rubriquesNature.FindRubriqueNatureByNumeroGroupe(rubrique.Parent.Numero);

            if ((rubriqueNature != null) && rubriqueNature.NumerosRubriqueValeur.Contains(sxxItemNumero))
            {
                return rubriqueNature.NumeroRubriqueNature;
            }

            return null;
        }

        /// <summary>
        /// True only when GetRubriqueKeyIfEnum yields a non-empty key, so a rubrique missing from
        /// the specification counts as not an enum.
        /// </summary>
        public static bool IsItAnEnum(string sxxItemNumero, IBaseManager paieManager)
        {
            return !string.IsNullOrEmpty(GetRubriqueKeyIfEnum(sxxItemNumero, paieManager));
        }

        /// <summary>
        /// Rebuilds model.MandatoryColumns from scratch in two passes. The first pass takes the
        /// available columns that match mandatory columns of the default grid. The second pass
        /// handles each non-mandatory model column that holds an enum-valued rubrique and takes the
        /// available column of its nature rubrique. Every match is flagged Mandatory and PrimaryKey
        /// on the object itself, so the columns in availableColumns are modified. The alternative
        /// grid is handled last.
        /// </summary>
        public static void ReInitMandatoryColumns(ImportModel model, UbiList<ImportColumn> availableColumns, MainImportHelper.ClassToImport classToImport, IBaseManager paieManager)
        {
            UbiList<ImportColumn> result = new UbiList<ImportColumn>();

            Grid grid = GridDonneeHelper.GetDefaultGrid(classToImport);

            foreach (GridColumn gridColumn in grid.GridColumns)
            {
                if (gridColumn.Mandatory)
                {
                    ImportColumn colonne = FindColumnWithinAvailableColumns(gridColumn, availableColumns);

                    if (colonne != null)
                    {
                        colonne.Mandatory = true;
                        colonne.PrimaryKey = true;
                        result.Add(colonne);
                    }
                }
            }

            // Example: if a model column's Property is a value rubrique whose nature rubrique is
            // X, the available column whose Property is X becomes mandatory as well.
            foreach (ImportColumn columnFromModel in model.Columns)
            {
                if (!columnFromModel.Mandatory)
                {
                    string keyIfEnum = GetRubriqueKeyIfEnum(columnFromModel.Property, paieManager);

                    if (!string.IsNullOrEmpty(keyIfEnum))
                    {
                        ImportColumn colonne = FindColumnWithinAvailableColumns(keyIfEnum, availableColumns);

                        if (colonne != null)
                        {
                            colonne.Mandatory = true;
                            colonne.PrimaryKey = true;
                            // AddIfNew keeps a single entry when several value rubriques share one
                            // nature column, or when the grid pass already added it.
                            result.AddIfNew(colonne);
                        }
                    }
                }
            }

            model.MandatoryColumns.Clear();
            model.MandatoryColumns.FillFrom(result);

            InitAlternativeMandatoryColumns(model, availableColumns, classToImport);
        }

        /// <summary>
        /// Picks the first non-default grid, but only when more than one grid exists for the class,
        /// and stores its matched mandatory columns in MandatoryAlternativeColumns. When no such
        /// grid exists, the method returns before touching MandatoryAlternativeColumns, so that
        /// list keeps its earlier content.
        /// </summary>
        private static void InitAlternativeMandatoryColumns(ImportModel model, UbiList<ImportColumn> availableColumns, MainImportHelper.ClassToImport classToImport)
        {
            UbiList<Grid> grids = GridDonneeHelper.GetGrids(classToImport);

            Grid alternativeGrid = null;

            if (grids.Count > 1)
            {
                foreach (Grid grid in grids)
                {
                    if (!grid.Default)
                    {
                        alternativeGrid = grid;

                        break;
                    }
                }
            }

            if (alternativeGrid == null)
            {
                return;
            }

            UbiList<ImportColumn> mandatoryColumns = new UbiList<ImportColumn>();

            foreach (GridColumn gridColumn in alternativeGrid.GridColumns)
            {
                if (gridColumn.Mandatory)
                {
                    ImportColumn colonne = GridDonneeHelper.FindColumnWithinAvailableColumns(gridColumn, availableColumns);

                    if (colonne != null)
                    {
                        colonne.Mandatory = true;
                        colonne.PrimaryKey = true;
                        mandatoryColumns.Add(colonne);
                    }
                }
            }

            model.MandatoryAlternativeColumns.Clear();
            model.MandatoryAlternativeColumns.FillFrom(mandatoryColumns);
        }

        public static ImportColumn FindColumnWithinAvailableColumns(string sxxItemNumero, UbiList<ImportColumn> availableColumns)
        {
            string expression = @"Property=" + UbiString.Quote(sxxItemNumero);

            return FindColumnWithinAvailableColumns(availableColumns, expression);
        }

        /// <summary>
        /// A grid column is matched by its Numero, or by its Property when Numero is null or empty.
        /// </summary>
        private static ImportColumn FindColumnWithinAvailableColumns(GridColumn gridColumn, UbiList<ImportColumn> availableColumns)
        {
            string expression = @"Property=" + UbiString.Quote(gridColumn.Numero);

            if (string.IsNullOrEmpty(gridColumn.Numero))
            {
                expression = @"Property=" + UbiString.Quote(gridColumn.Property);
            }

            return FindColumnWithinAvailableColumns(availableColumns, expression);
        }

        /// <summary>
        /// The first match in the top-level list wins. Only when there is none are the Childs of
        /// each column searched, in list order and recursively. Childs builds new column objects
        /// from a group tag on every read, so a match found at that depth is a new object, not an
        /// element of availableColumns. Returns null when nothing matches at any depth.
        /// </summary>
        private static ImportColumn FindColumnWithinAvailableColumns(UbiList<ImportColumn> availableColumns, string expression)
        {
            ImportColumn colonne = availableColumns.FirstElementSuchThat(expression);

            if (colonne == null)
            {
                foreach (ImportColumn childColumn in availableColumns)
                {
                    UbiList<ImportColumn> children = childColumn.Childs;

                    if ((children != null) && (children.Count > 0))
                    {
                        colonne = FindColumnWithinAvailableColumns(children, expression);

                        if (colonne != null)
                        {
                            return colonne;
                        }
                    }
                }
            }

            return colonne;
        }

        /// <summary>
        /// Replaces model.Columns with columns derived from the default grid and from the root
        /// group that grid selects in the current declaration. It also sets ClassName to the enum
        /// name and then lets the model compute its mandatory columns. Sub-groups are flattened
        /// only for IDSNIndividuNonSalarie; for other classes each child group becomes a single
        /// column. When no root group is found, the model ends up with no columns.
        /// </summary>
        internal static void FillInModel(MainImportHelper.ClassToImport classTypeToImport, ImportModel model, IBaseManager paieManager)
        {
            // Préremplit les colonnes obligatoires en fonction de la configuration
            Grid grid = GridDonneeHelper.GetDefaultGrid(classTypeToImport);

            SxxGroupe groupeRoot;

            if (paieManager is DADSUPaieManager)
            {
                groupeRoot = grid.GetRootGroup(((DADSUPaieManager)paieManager).Dadsu);
            }
            else if (paieManager is DSNPaieManager)
            {
                groupeRoot = grid.GetRootGroup(((DSNPaieManager)paieManager).Dsn);
            }
            else
            {
                throw new NotImplementedException();
            }

            UbiList<ImportColumn> list = new UbiList<ImportColumn>();
            if (groupeRoot != null)
            {
                list = GetAllColumns(groupeRoot, grid, classTypeToImport == MainImportHelper.ClassToImport.IDSNIndividuNonSalarie);
            }

            model.ClassName = classTypeToImport.ToString();

            model.Columns.Clear();
            model.Columns.FillFrom(list);

            model.InitMandatoryColumns();
        }

        /// <summary>
        /// Returns the grid's mandatory columns that have a Property, in grid order. Group-derived
        /// columns that are not already present follow them.
        /// </summary>
        private static UbiList<ImportColumn> GetAllColumns(SxxGroupe groupe, Grid grid, bool sousGroupes)
        {
            UbiList<ImportColumn> colonnes = new UbiList<ImportColumn>();

            if (grid != null)
            {
                // les colonnes triées présentes dans la grille sont ajoutées en premier
                foreach (GridColumn gridColonne in grid.GridColumns)
                {
                    if (string.IsNullOrEmpty(gridColonne.Property) || !gridColonne.Mandatory)
                    {
                        continue;
                    }

                    ImportColumn colonne = new ImportColumn(null);
                    colonne.TitleKey = gridColonne.Property;
                    colonne.Property = gridColonne.Property;
                    colonne.Label = gridColonne.Label;
                    colonne.PrimaryKey = true;
                    colonne.Mandatory = true;

                    colonnes.Add(colonne);
                }
            }

            // les colonnes de la méthode GetColumnsFromGroup sont ajoutées après, si elles sont différentes
            colonnes.AddIfNewFromCollection(GetColumnsFromGroup(groupe, grid, sousGroupes));

            return colonnes;
        }

        /// <summary>
        /// Creates one column for each child of the group and skips the children the grid excludes.
        /// When sousGroupes is true, child groups are descended into and their columns merged.
        /// Otherwise a child group itself becomes one column, tagged with that group. A null grid,
        /// as passed by ImportColumn.Childs, applies no exclusions and sets no mandatory flags.
        /// </summary>
        internal static UbiList<ImportColumn> GetColumnsFromGroup(SxxGroupe groupe, Grid grid, bool sousGroupes)
        {
            // Fonction récursive : remplit l'ensemble des colonnes des sous-groupes
            UbiList<ImportColumn> colonnes = new UbiList<ImportColumn>();

            // An excluded group yields an empty list, which also stops the recursion below it.
            if ((grid != null) && grid.IsExcludedGroup(groupe.Numero))
            {
                return colonnes;
            }

            foreach (SxxBase enfant in groupe.Enfants)
            {
                if ((grid != null) && grid.IsExcludedGroup(enfant.Numero))
                {
                    continue;
                }

                if (sousGroupes && (enfant is SxxGroupe))
                {
                    UbiList<ImportColumn> childrenColumns = GetColumnsFromGroup(enfant as SxxGroupe, grid, sousGroupes);
                    colonnes.AddIfNewFromCollection(childrenColumns);
                }
                else
                {
                    ImportColumn colonne = new ImportColumn(null);
                    colonne.TitleKey = enfant.Numero;
                    colonne.Property = enfant.Numero;

                    if (grid != null)
                    {
                        // The grid entry is matched by Numero; a mandatory entry makes the column
                        // a primary key too.
                        GridColumn colonneGridConfig = (GridColumn) grid.GridColumns.FirstElementSuchThat("Numero=" + UbiString.Quote(enfant.Numero));

                        if ((colonneGridConfig != null) && colonneGridConfig.Mandatory)
                        {
                            colonne.PrimaryKey = true;
                            colonne.Mandatory = true;
                        }
                    }

                    colonne.Label = enfant.NumeroEtLibelleCourt;
                    colonne.Comment = enfant.Nom;

                    // Dates get the date CSV translator and numbers get the amount translator,
                    // both referenced by type name. Other natures get no translator.
                    switch (enfant.Nature)
                    {
                        case TypeNature.Date : 
                        case TypeNature.DateWithPeriod :
                            colonne.PropertyValueTranslator = typeof(DateCSVTranslator).Name;
                            break;
                        case TypeNature.Number :
                            colonne.PropertyValueTranslator = typeof(AmountTranslator).Name;
                            break;
                    }

                    // Tag keeps the source item; when that item is a group, ImportColumn.Childs
                    // expands it later.
                    colonne.Tag = enfant;
                    colonnes.Add(colonne);
                }
            }

            return colonnes;
        }
    }
}
