/*
 * Builds the rows of a data grid as dictionaries keyed by column name. Each ancestor
 * (establishment, employee or fee beneficiary) gets one row, or, when the grid model names a group
 * with multiple cardinality, each matching sub-group of each ancestor gets one.
 * AddAncetresColumnData must be called first: it stores the grid model, reloads the ancestor list
 * only when the class type or a bound changes, and prefills the rows with reflected ancestor
 * properties and data headings found in the group tree. AddColumnData then attaches more headings
 * to the rows that own them, and ToDataSource wraps the rows for binding. The tree walks read the
 * shared grid model and stop climbing at its Group number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlteTra.Velnefen.ImportPaie.FlatFileImport;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using Valdera.Kernel.Collections;
using System.Reflection;
using Valdera.Kernel.Core;
using System.Linq;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    internal class GridDataTable
    {
        /// <summary>
        /// Set by each AddAncetresColumnData call and read by every tree walk and row lookup, so
        /// AddColumnData needs an earlier AddAncetresColumnData call.
        /// </summary>
        private Grid _gridModel;

        private readonly IDADSU _dadsuStockee;
        private readonly DADSUPaieManager _dadsuPaieManager;
        /// <summary>
        /// Ancestors behind the current rows, kept between calls and replaced only when the class
        /// type or one of the four bounds differs from the previous call.
        /// </summary>
        private readonly UbiList<FAncetre> _fAncetreList = new UbiList<FAncetre>();
        /// <summary>
        /// One dictionary per grid row. The fixed keys are "Ancetre", "AncetreSubGroup",
        /// "AncetreDebutPeriode" and "AncetreFinPeriode", and the other keys are column keys. It is
        /// rebuilt on every AddAncetresColumnData call, which drops any columns AddColumnData had
        /// added.
        /// </summary>
        private List<Dictionary<string, object>> _rowsList = new List<Dictionary<string, object>>();
        /// <summary>
        /// Flat heading list, fetched on first use and reused for every sub-group lookup. It is
        /// fetched again only while null or empty.
        /// </summary>
        private ListeRubriquesBases _listeRubriquesAPlat;
        /// <summary>
        /// Bounds from the previous call, compared with the new ones to decide whether the ancestor
        /// list must be reloaded.
        /// </summary>
        private string _previousBorneSalarieInf;
        private string _previousBorneSalarieSup;
        private string _previousBorneEtablissementInf;
        private string _previousBorneEtablissementSup;

        /// <summary>
        /// Starts at Default, so the first call with another class type always takes the reload
        /// branch.
        /// </summary>
        public MainImportHelper.ClassToImport ClassType { get; private set; } = MainImportHelper.ClassToImport.Default;

        public GridDataTable(IDADSU dadsuStockee, DADSUPaieManager paieManager)
        {
            _dadsuStockee = dadsuStockee;
            _dadsuPaieManager = paieManager;
        }

        private ListeRubriquesGroupes _fetchSubRubriqueGroupes(string numeroRubrique, FAncetre ancetre)
        {
            // Fetched here on first use; later lookups reuse the same list.
            if (_listeRubriquesAPlat == null || _listeRubriquesAPlat.Count == 0)
            {
                _listeRubriquesAPlat = _dadsuPaieManager.GetListeRubriques_PourAffichage_APlat(null, false);
            }

            // Matches by number only, so groups with that number under every ancestor are found
            // here; ownership is filtered in the loop below.
            List<RubriqueBase> rubGroupesPaie = _listeRubriquesAPlat.FindAll(rubrique => rubrique.Numero == numeroRubrique);

            ListeRubriquesGroupes results = new ListeRubriquesGroupes();
            foreach (RubriqueBase rubGroupe in rubGroupesPaie)
            {
                RubriqueGroupePaie rub = rubGroupe as RubriqueGroupePaie;
                // Entries that are not payroll groups are skipped. An ancestor with no matching
                // sub-group ends up with no row at all in multiple-cardinality mode.
                if (rub != null && _doesItBelongToThisAncestor(rub, (RubriqueGroupePaie)ancetre.Groupe))
                {
                    results.Add(rub);
                }
            }

            return results;
        }

        // Vérifie si rubGroupePaie belongs to ancetre
        private bool _doesItBelongToThisAncestor(RubriqueGroupePaie rubGroupePaie2Search, RubriqueGroupePaie ancetre)
        {
            // Climbs from the heading towards the root. It returns true when the heading, its
            // parent or, recursively, a higher level is the ancestor. The climb stops without a
            // match once a parent's number equals the grid model's Group, so ancestors above that
            // group never match. Reaching a null level gives false.
            if (rubGroupePaie2Search == null)
            {
                return false;
            }

            if (rubGroupePaie2Search == ancetre)
            {
                return true;
            }

            RubriqueGroupePaie parent = (RubriqueGroupePaie)rubGroupePaie2Search.Parent;
            if (parent != null && parent == ancetre)
            {
                return true;
            }

            // The recursion starts at the grandparent, because the parent was already compared
            // just above.
            if (parent != null && parent.Numero != _gridModel.Group &&
                _doesItBelongToThisAncestor((RubriqueGroupePaie)parent.Parent, ancetre))
            {
                return true;
            }

            return false;
        }

        public void AddAncetresColumnData(Grid grid, MainImportHelper.ClassToImport classType, string borneSalarieInf, string borneSalarieSup, string borneEtablissementInf, string borneEtablissementSup)
        {
            _gridModel = grid;
            // When the class type and all four bounds equal the previous call, the ancestor list
            // is kept as is and only the rows are rebuilt.
            if (ClassType != classType || _previousBorneSalarieInf != borneSalarieInf || _previousBorneSalarieSup != borneSalarieSup || _previousBorneEtablissementInf != borneEtablissementInf || _previousBorneEtablissementSup != borneEtablissementSup)
            {
                ClassType = classType;
                _previousBorneSalarieInf = borneSalarieInf;
                _previousBorneSalarieSup = borneSalarieSup;
                _previousBorneEtablissementInf = borneEtablissementInf;
                _previousBorneEtablissementSup = borneEtablissementSup;

                switch (classType)
                {
                    case MainImportHelper.ClassToImport.SIRET:
                        // Establishments as ancestors.
                        _fAncetreList.FillFrom(_dadsuPaieManager.Dadsu.GetAllEtablissements());
                        break;
                    case MainImportHelper.ClassToImport.INDIVIDU:
                    case MainImportHelper.ClassToImport.HONORAIRES_TRANSFERT_IMPOSITION:
                    case MainImportHelper.ClassToImport.REVENUS_DIRIGEANTS:
                        //Décharger la liste des salariés
                        foreach (FAncetre fAncetre in _fAncetreList)
                        {
                            // Partial loads of the previously listed employees are released before
                            // the list is replaced, so only the employees in the new range stay
                            // loaded.
                            fAncetre.Groupe.UnloadChargementPartiel(false, false);
                        }

                        _fAncetreList.Clear();

                        // Employees filtered by the employee bounds and the establishment bounds.
                        _fAncetreList.FillFrom(_dadsuPaieManager.Dadsu.GetAllSalariesBetweenCodeEtNic(borneSalarieInf, borneSalarieSup, borneEtablissementInf, borneEtablissementSup));

                        //Charger la liste des salariés
                        foreach (FAncetre fAncetre in _fAncetreList)
                        {
                            // Each newly listed employee's group is partially loaded before any
                            // row is built from it.
                            fAncetre.Groupe.LoadChargementPartiel();
                        }
                        break;
                    case MainImportHelper.ClassToImport.HONORAIRES_TRANSFERT:
                        // Fee beneficiaries as ancestors. Class types with no case here leave the
                        // list unchanged.
                        _fAncetreList.FillFrom(_dadsuPaieManager.Dadsu.GetAllBeneficiairesHonoraires());
                        break;
                }
            }

            // Runs on every call, even when the ancestors are unchanged, because the grid model
            // passed in may have different columns.
            _preFillDataRows();
        }

        private void _preFillDataRows()
        {
            _rowsList = new List<Dictionary<string, object>>();
            // Without a multiple-cardinality group, each ancestor yields exactly one row searched
            // from its own group. Otherwise each matching sub-group yields a row, so an ancestor
            // with three matching sub-groups gives three rows sharing the same "Ancetre".
            if (_gridModel.GroupLinkedToMultipleCardinality == null)
            {
                Dictionary<string, object> dataRow = null;
                foreach (FAncetre ancetre in _fAncetreList)
                {
                    dataRow = new Dictionary<string, object>();
                    dataRow["Ancetre"] = ancetre;
                    _fillInPropertiesColumns(dataRow, ancetre, ancetre.Groupe);
                    _rowsList.Add(dataRow);
                }
            }
            else
            {
                Dictionary<string, object> dataRow = null;
                foreach (FAncetre ancetre in _fAncetreList)
                {
                    foreach (RubriqueGroupe subGroupe in _fetchSubRubriqueGroupes(_gridModel.GroupLinkedToMultipleCardinality.Numero, ancetre))
                    {
                        dataRow = new Dictionary<string, object>();
                        dataRow["Ancetre"] = ancetre;
                        dataRow["AncetreSubGroup"] = subGroupe;
                        // Period dates are stored only when set. _findDataRows reads an absent key
                        // back as null and compares against that.
                        if (subGroupe.DebutPeriode != null)
                        {
                            dataRow["AncetreDebutPeriode"] = subGroupe.DebutPeriode;
                        }

                        if (subGroupe.FinPeriode != null)
                        {
                            dataRow["AncetreFinPeriode"] = subGroupe.FinPeriode;
                        }

                        _fillInPropertiesColumns(dataRow, ancetre, subGroupe);
                        _rowsList.Add(dataRow);
                    }
                }
            }
        }

        private void _fillColumnsEnfants(Dictionary<string, object> dataRow, RubriqueGroupe groupe, ref List<string> rubriquesARemplir)
        {
            // Depth-first over the displayed children. Each data heading whose number is still
            // wanted is added under its number with dots replaced by underscores ("a.b" becomes
            // "a_b") and is then removed from the list, so the first match in tree order wins. The
            // walk returns as soon as the list is empty.
            foreach (RubriqueBase enfant in groupe.EnfantsAffichage)
            {
                if (rubriquesARemplir.Count == 0)
                {
                    return;
                }

                RubriqueDonnee rubDonnee = enfant as RubriqueDonnee;
                if (rubDonnee != null)
                {
                    if (rubriquesARemplir.Contains(rubDonnee.Numero))
                    {
                        dataRow.Add(rubDonnee.Numero.Replace('.', '_'), rubDonnee);
                        rubriquesARemplir.Remove(rubDonnee.Numero);
                    }
                }
                else
                {
                    // Any child that is not a data heading is treated as a group and searched
                    // recursively.
                    _fillColumnsEnfants(dataRow, enfant as RubriqueGroupe, ref rubriquesARemplir);
                }
            }
        }

        private void _fillColumnsParent(Dictionary<string, object> dataRow, RubriqueGroupe groupeEnfant, ref List<string> rubriquesARemplir)
        {
            // Widens the search one level at a time. Each step searches the whole subtree of the
            // next parent up, until every heading is found or the root is reached.
            if (groupeEnfant.Parent == null)
            {
                return;
            }

            if (rubriquesARemplir.Count > 0)
            {
                _fillColumnsEnfants(dataRow, groupeEnfant.Parent, ref rubriquesARemplir);
            }

            if (rubriquesARemplir.Count > 0)
            {
                _fillColumnsParent(dataRow, groupeEnfant.Parent, ref rubriquesARemplir);
            }
        }

        private void _fillInPropertiesColumns(
            Dictionary<string, object> dataRow,
            FAncetre ancetre,
            RubriqueGroupe groupeParent)
        {
            // Columns with a Property are read from the ancestor by reflection. Columns without
            // one but with a Numero become headings to look up in the group tree.
            List<string> rubriquesARemplir = new List<string>();
            foreach (GridColumn col in _gridModel.GridColumns)
            {
                if (string.IsNullOrEmpty(col.Property))
                {
                    if (!string.IsNullOrEmpty(col.Numero))
                    {
                        rubriquesARemplir.Add(col.Numero);
                    }
                }
                else
                {
                    if (col.Property.Contains("."))
                    {
                        // The path is split at the first dot only: "A.B" reads property A of the
                        // ancestor, then property B on A's declared type. Both values must be
                        // strings.
                        string indexPropInAncestre = col.Property.Substring(0, col.Property.IndexOf('.'));
                        string propChild = col.Property.Substring(col.Property.IndexOf('.') + 1);
                        PropertyInfo piInAncestre = ancetre.GetType().GetProperty(indexPropInAncestre);
                        object ancestreChild = piInAncestre.GetValue(ancetre, null);
                        string value = (string)piInAncestre.PropertyType.GetProperty(propChild).GetValue(ancestreChild, null);
                        dataRow[col.Property] = value;
                    }
                    else
                    {
                        string value = (string)ancetre.GetType().GetProperty(col.Property).GetValue(ancetre, null);
                        dataRow[col.Property] = value;
                    }
                }
            }

            // The tree search runs only when at least one column needs a heading. It resets the
            // display tree of the ancestor's group first, then searches from the row's group (the
            // ancestor's group or the sub-group) and widens upwards for whatever is still missing.
            if (rubriquesARemplir.Count > 0)
            {
                _dadsuPaieManager.ResetAffichage_Arbre(_dadsuStockee.Message, false, ancetre.Groupe);
                _fillColumnsEnfants(dataRow, groupeParent, ref rubriquesARemplir);

                if (rubriquesARemplir.Count > 0)
                {
                    _fillColumnsParent(dataRow, groupeParent, ref rubriquesARemplir);
                }
            }
        }

        /// <summary>
        /// Le groupe dont le parent est rubDonnee2Search est-il un descendant de la rubrique Groupe DADSU ancetreSubGroup.
        /// </summary>
        private bool _isSonOfThisGroup(
            RubriqueGroupe rubDonnee2Search,
            RubriqueGroupePaie ancetreSubGroup)
        {
            // Groups are compared by technical element, not by instance, so any group of the same
            // technical block matches. The climb stops at the grid model's Group number and
            // returns false there or at the root.
            if (rubDonnee2Search.RubriqueCahierTechnique == ancetreSubGroup.RubriqueCahierTechnique)
            {
                return true;
            }

            if (rubDonnee2Search.Parent != null &&
                rubDonnee2Search.Parent.Numero != _gridModel.Group &&
                _isSonOfThisGroup(rubDonnee2Search.Parent, ancetreSubGroup))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Retrouve la ou les lignes correspondant à la rubrique données et à son cahier technique.
        /// <para>Note : il s'agit de retrouver la ou les lignes ("quasi-DataRow") dans la liste des
        /// lignes précédemment remplies avec des instances de rubriques de groupes de paie.</para>
        /// </summary>
        /// <remarks>
        /// Pas d'équivalent dans UbiGrid.
        /// </remarks>
        private List<Dictionary<string, object>> _findDataRows(RubriqueDonnee rubDonnee2Search, SxxBase cahierTechniqueElement)
        {
            List<Dictionary<string, object>> datarows = new List<Dictionary<string, object>>();
            // In multiple-cardinality mode, each row is tested against its own sub-group and its
            // stored period.
            if (_gridModel.GroupLinkedToMultipleCardinality != null)
            {
                foreach (Dictionary<string, object> preExistingDataRow in _rowsList)
                {
                    FAncetre ancetre = (FAncetre)preExistingDataRow["Ancetre"];
                    RubriqueGroupePaie ancetreSubGroup = (RubriqueGroupePaie)preExistingDataRow["AncetreSubGroup"];
                    DateTime? debutPeriode = null;
                    DateTime? finPeriode = null;
                    if (preExistingDataRow.ContainsKey("AncetreDebutPeriode"))
                    {
                        debutPeriode = (DateTime?)preExistingDataRow["AncetreDebutPeriode"];
                    }

                    if (preExistingDataRow.ContainsKey("AncetreFinPeriode"))
                    {
                        finPeriode = (DateTime?)preExistingDataRow["AncetreFinPeriode"];
                    }

                    // When the heading's parent descends from a group of the same technical block
                    // as the row's sub-group, the row is kept only if the parent belongs to that
                    // sub-group instance. Its period must also match the row's, unless either
                    // parent date is null. For example, a parent whose start and end equal the
                    // row's dates is kept, and one that differs by a single day is not.
                    if (_isSonOfThisGroup(rubDonnee2Search.Parent, ancetreSubGroup))
                    {
                        // On pourrait améliorer le code en faisant une boucle sur la rubrique parent
                        // Cependant pour l'affichage au nouveau cahier technique, S39 et S89 ne sont pas sur des dates consécutives
                        RubriqueGroupePaie parent = (RubriqueGroupePaie)rubDonnee2Search.Parent;
                        if (_doesItBelongToThisAncestor(parent, ancetreSubGroup) &&
                            (parent.DebutPeriode == null || parent.FinPeriode == null ||
                             (parent.DebutPeriode == debutPeriode && parent.FinPeriode == finPeriode)))
                        {
                            datarows.Add(preExistingDataRow);
                        }
                    }
                    else
                    {
                        // Otherwise the heading lies outside the sub-group, so the row is matched
                        // on its ancestor.
                        if (_doesItBelongToThisAncestor((RubriqueGroupePaie)rubDonnee2Search.Parent, (RubriqueGroupePaie)ancetre.Groupe))
                        {
                            // Retrouver le parent deuxième niveau (dans le cas des urssaf)
                            RubriqueGroupePaie parentNivc2 = (RubriqueGroupePaie)rubDonnee2Search.Parent;
                            SxxBase s39Ancetre = GridHelper.ParentWithMultipleCardinality(
                                (SxxGroupe)rubDonnee2Search.Parent.RubriqueCahierTechnique, _gridModel, _dadsuPaieManager.Dadsu);
                            // The period check applies only when GridHelper finds a
                            // multiple-cardinality ancestor for the parent's technical element and
                            // the parent has both dates; otherwise every row of the ancestor is
                            // taken.
                            if (s39Ancetre != null && parentNivc2.DebutPeriode != null && parentNivc2.FinPeriode != null)
                            {
                                if (parentNivc2.DebutPeriode == debutPeriode && parentNivc2.FinPeriode == finPeriode)
                                {
                                    datarows.Add(preExistingDataRow);
                                }
                            }
                            else
                            {
                                datarows.Add(preExistingDataRow);
                            }
                        }
                    }
                }
            }
            else
            {
                // Single-row mode: every row whose ancestor owns the heading's parent is returned.
                foreach (Dictionary<string, object> preExistingDataRow in _rowsList)
                {
                    FAncetre ancetre = (FAncetre)preExistingDataRow["Ancetre"];
                    if (_doesItBelongToThisAncestor((RubriqueGroupePaie)rubDonnee2Search.Parent, (RubriqueGroupePaie)ancetre.Groupe))
                    {
                        datarows.Add(preExistingDataRow);
                    }
                }
            }

            return datarows;
        }

        public void AddColumnData(ListeRubriquesDonnees listToAdd, SxxBase cahierTechniqueElement, string colKey)
        {
            // A null or empty list does nothing.
            if (listToAdd == null || listToAdd.Count == 0)
            {
                return;
            }

            foreach (RubriqueDonnee rubDonnee in listToAdd)
            {
                // A heading can match several rows, for instance one per period of the same
                // employee, and it is added to each of them.
                List<Dictionary<string, object>> dataRows = _findDataRows(rubDonnee, cahierTechniqueElement);
                if (dataRows.Count == 0)
                {
                    // A heading that matches no row is only logged, and the next heading is
                    // processed.
                    UbiLog.Debug("DATAROW not found : " + cahierTechniqueElement.NumeroEtNom + " : " + rubDonnee.Valeur);
                }

                foreach (Dictionary<string, object> row in dataRows)
                {
                    // The first value stored under a column key in a row is kept; later ones are
                    // logged and dropped.
                    if (!row.ContainsKey(colKey))
                    {
                        row.Add(colKey, rubDonnee);
                    }
                    else
                    {
                        UbiLog.Debug("Error AddColumnData " + colKey + ":" + rubDonnee.Valeur + " - a value for this colKey already exists");
                    }
                }
            }
        }

        public IList<GridRowWrapper> ToDataSource()
        {
            int totalRecords = 0;
            List<GridRowWrapper> wrapperList = new List<GridRowWrapper>();

            // One wrapper per row, in the order the rows were built: ancestor order, then
            // sub-group order within each ancestor.
            foreach (IDictionary<string, object> row in _rowsList)
            {
                wrapperList.Add(new GridRowWrapper(row));
                totalRecords++;
            }

            return wrapperList;
        }

    }
}
