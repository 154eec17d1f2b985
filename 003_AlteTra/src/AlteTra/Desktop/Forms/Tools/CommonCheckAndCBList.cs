/*
 * Supplies data and layout for list and drop-down pickers. ReloadDataSource produces a picker's
 * data source: it returns an external source as is, or refreshes a binding source, runs it through
 * an optional filter callback and then removes employees and establishments that the
 * confidentiality settings do not allow. LoadDropDownList creates a new binding source whose
 * DataSource is the item type for the chosen kind, and lays out the Janus drop-down's columns when
 * the drop-down has none yet. The two meet through the binding source: the item types assigned in
 * LoadDropDownList are the ones ReloadDataSource compares DataSourceType against when deciding
 * which list to prune.
 */
using System.Collections.Generic;
using Janus.Windows.GridEX;
using Valdera.Winforms.Binding;
using System.ComponentModel;
using AlteTra.Desktop.Main;
using AlteTra.Report.BindingObjects;
using static AlteTra.Desktop.Forms.Tools.PaieCBListe;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    /// Both methods are virtual, so a derived picker can replace the reload step or the column
    /// layout on its own while keeping the other.
    /// </summary>
    internal class CommonCheckAndCBList
    {
        public object[] Filter { get; set; }
        public object MainManager { get; set; }

        /// <summary>
        /// Result depends on which input is present: a non-null dataSourceExterne comes back
        /// untouched, and the other arguments are ignored; a null binding source gives null;
        /// otherwise the same binding source object is returned, after its list has been filtered
        /// in place. Callers therefore receive either their own object or an UbiBindingSource,
        /// which is why the return type is object.
        /// </summary>
        public virtual object ReloadDataSource(object dataSourceExterne, UbiBindingSource listeBindingSource, FiltreDataSource filtreDataSourceMethod, TypeDeclarationConfidentialite confidentialite)
        {
            if (dataSourceExterne != null)
                return dataSourceExterne;

            if (listeBindingSource == null)
                return null;
            // SelectAll runs before the callback and the confidentiality pruning, so both act on
            // whatever list it leaves in DataSource.
            listeBindingSource.SelectAll();
            // The callback gets the DataSource object itself and can only act by changing it in
            // place; any value it returns is discarded.
            if (filtreDataSourceMethod != null)
                filtreDataSourceMethod(listeBindingSource.DataSource);

            // Employee filtering runs first; when the site filter is active too, it is applied
            // after it.
            if (confidentialite != null && confidentialite.FiltreSalariesActive)
            {
                // The type test is exact equality, so a subclass of these binding objects, or any
                // other item type, leaves the list untouched. The cast also requires DataSource to
                // be a List of exactly that type; another collection type throws
                // InvalidCastException.
                if (listeBindingSource.DataSourceType == typeof(SalarieBindingObject))
                {
                    List<SalarieBindingObject> list = (List<SalarieBindingObject>)listeBindingSource.DataSource;
                    if (list != null)
                    {
                        // Walking from the end keeps removal from shifting items not yet visited.
                        // With [A, B, C] and B refused: i=2 keeps C, i=1 removes B giving [A, C],
                        // i=0 checks A. A forward loop would step over the item that slid into the
                        // freed slot.
                        for (int i = list.Count - 1; i >= 0; i--)
                        {
                            SalarieBindingObject obj = list[i];
                            // Plain employee objects are checked by their Code property.
                            if (!confidentialite.EstSalarieAutorise(obj.Code))
                            {
                                // List.Remove deletes the first item equal to obj rather than the
                                // item at index i, which is the same item unless the list holds
                                // equal entries.
                                list.Remove(obj);
                            }
                        }
                    }
                }
                else if (listeBindingSource.DataSourceType == typeof(SalarieDADSUBindingObject))
                {
                    List<SalarieDADSUBindingObject> list = (List<SalarieDADSUBindingObject>)listeBindingSource.DataSource;
                    if (list != null)
                    {
                        for (int i = list.Count - 1; i >= 0; i--)
                        {
                            SalarieDADSUBindingObject obj = list[i];
                            // DADSU employee objects carry the employee key in CodeSalarie, not
                            // Code, so the lookup uses that property.
                            if (!confidentialite.EstSalarieAutorise(obj.CodeSalarie))
                            {
                                list.Remove(obj);
                            }
                        }
                    }
                }
                else if (listeBindingSource.DataSourceType == typeof(CICESalarieBindingObject))
                {
                    List<CICESalarieBindingObject> list = (List<CICESalarieBindingObject>)listeBindingSource.DataSource;
                    if (list != null)
                    {
                        for (int i = list.Count - 1; i >= 0; i--)
                        {
                            CICESalarieBindingObject obj = list[i];
                            // CICE employee objects are keyed by Code, like the plain employee
                            // list.
                            if (!confidentialite.EstSalarieAutorise(obj.Code))
                            {
                                list.Remove(obj);
                            }
                        }
                    }
                }
            }
            // The establishment filter is checked on its own, so both filters can be active, but a
            // given list matches at most one of them by type. Only lists typed exactly as
            // EtablissementBindingObject are pruned here; the other establishment binding types
            // pass through unchanged.
            if (confidentialite != null && confidentialite.FiltreEtablissementsActive)
            {
                if (listeBindingSource.DataSourceType == typeof(EtablissementBindingObject))
                {
                    List<EtablissementBindingObject> list = (List<EtablissementBindingObject>)listeBindingSource.DataSource;
                    if (list != null)
                    {
                        for (int i = list.Count - 1; i >= 0; i--)
                        {
                            EtablissementBindingObject obj = list[i];
                            if (!confidentialite.EstEtablissementAutorise(obj.Code))
                            {
                                list.Remove(obj);
                            }
                        }
                    }
                }
            }

            // The binding source is returned rather than its list, so a caller binding to the
            // result sees the filtered contents through it.
            return listeBindingSource;
        }


        /// <summary>
        /// The caller's binding source is always replaced through ref, so any reference held before
        /// the call no longer points to the one now in use. Each kind assigns a binding object Type
        /// as DataSource and, only when the drop-down has no columns yet, adds its columns. A
        /// ClasseType not listed in the switch leaves the new binding source without a DataSource
        /// and the columns as they were.
        /// </summary>
        public virtual void LoadDropDownList(ref UbiBindingSource listeBindingSource, GridEXDropDown dropDownList, ClasseType classe, object dataSourceExterne)
        {
            // A new Container is created for every call, so each binding source has its own
            // container.
            listeBindingSource = new UbiBindingSource(new Container());

            switch (classe)
            {
                case ClasseType.APE:
                    listeBindingSource.DataSource = typeof(ApeBindingObject);
                    // The guard tests for any column at all. A drop-down that already has even one
                    // column keeps its layout, and repeated calls do not add duplicate columns.
                    if (dropDownList.Columns.Count == 0)
                    {
                        // The key passed to Columns.Add is also the key later lookups such as
                        // Columns["Libelle"] use, so both spellings must stay identical.
                        dropDownList.Columns.Add("Code");
                    }
                    break;

                case ClasseType.ConventionCollective:
                    listeBindingSource.DataSource = typeof(ConventionCollectiveBindingObject);
                    if (dropDownList.Columns.Count == 0)
                    {
                        dropDownList.Columns.Add("Code");
                        dropDownList.Columns.Add("Libelle");
                        // Caption changes only the header text; the column is still found by its
                        // key "Libelle".
                        dropDownList.Columns["Libelle"].Caption = "Libellé";
                    }
                    break;

                case ClasseType.Etablissement:
                case ClasseType.CICEEtablissement:
                    // Both establishment kinds share one layout and differ only in the item type
                    // set as DataSource.
                    if (classe == ClasseType.CICEEtablissement)
                        listeBindingSource.DataSource = typeof(CICEEtablissementBindingObject);
                    else
                        listeBindingSource.DataSource = typeof(EtablissementBindingObject);

                    if (dropDownList.Columns.Count == 0)
                    {
                        // Columns.Add returns the new column, so its width can be set in the same
                        // statement.
                        dropDownList.Columns.Add("Code").Width = 50;
                        var col = dropDownList.Columns.Add("RaisonSociale");
                        col.Width = 300;
                        col.Caption = "Raison sociale";
                    }
                    break;

                case ClasseType.EtablissementDADSU:
                    listeBindingSource.DataSource = typeof(EtablissementDADSUBindingObject);
                    if (dropDownList.Columns.Count == 0)
                    {
                        dropDownList.Columns.Add("Code").Width = 50;
                        var col = dropDownList.Columns.Add("RaisonSociale");
                        col.Width = 300;
                        col.Caption = "Raison sociale";
                    }
                    break;

                case ClasseType.Beneficiaire:
                    listeBindingSource.DataSource = typeof(BeneficiaireDADSUBindingObject);
                    if (dropDownList.Columns.Count == 0)
                    {
                        dropDownList.Columns.Add("Code");
                        dropDownList.Columns.Add("Label");
                        dropDownList.Columns["Label"].Caption = "Nom";
                    }
                    break;

                case ClasseType.Pays:
                    listeBindingSource.DataSource = typeof(PaysBindingObject);
                    if (dropDownList.Columns.Count == 0)
                    {
                        dropDownList.Columns.Add("Code");
                        dropDownList.Columns.Add("Libelle");
                        dropDownList.Columns["Libelle"].Caption = "Libellé";
                    }
                    break;

                case ClasseType.SalarieDADSU:
                case ClasseType.Salarie:
                case ClasseType.CICESalarie:
                    // Three employee kinds share one case, and the item type is chosen from
                    // classe. The first column follows the same property split as in
                    // ReloadDataSource: CodeSalarie for DADSU objects, Code for the other two.
                    if (classe == ClasseType.CICESalarie)
                        listeBindingSource.DataSource = typeof(CICESalarieBindingObject);
                    else if (classe == ClasseType.SalarieDADSU)
                        listeBindingSource.DataSource = typeof(SalarieDADSUBindingObject);
                    else
                        listeBindingSource.DataSource = typeof(SalarieBindingObject);

                    if (dropDownList.Columns.Count == 0)
                    {
                        GridEXColumn column = null;
                        if (classe == ClasseType.SalarieDADSU)
                            column = dropDownList.Columns.Add("CodeSalarie");
                        else
                            column = dropDownList.Columns.Add("Code");

                        column.Width = 50;
                        // Nom and Prenom are added for all three employee kinds, with Prenom given
                        // an accented header.
                        dropDownList.Columns.Add("Nom").Width = 150;
                        var prenomColumn = dropDownList.Columns.Add("Prenom");
                        prenomColumn.Caption = "Prénom";
                        prenomColumn.Width = 150;
                    }
                    break;

                case ClasseType.SituationFamiliale:
                    listeBindingSource.DataSource = typeof(SituationFamilialeBindingObject);
                    if (dropDownList.Columns.Count == 0)
                    {
                        dropDownList.Columns.Add("Libelle");
                        dropDownList.Columns["Libelle"].Caption = "Libellé";
                    }
                    break;

                case ClasseType.StatutConventionnel:
                    listeBindingSource.DataSource = typeof(StatutConventionnelBindingObject);
                    if (dropDownList.Columns.Count == 0)
                    {
                        dropDownList.Columns.Add("Code");
                        dropDownList.Columns.Add("Libelle");
                        dropDownList.Columns["Libelle"].Caption = "Libellé";
                    }
                    break;

                case ClasseType.DADSU:
                    listeBindingSource.DataSource = typeof(DADSUBindingObject);
                    if (dropDownList.Columns.Count == 0)
                    {
                        dropDownList.Columns.Add("Libelle");
                        // The DADSU list shows its Libelle values under the header "Période".
                        dropDownList.Columns["Libelle"].Caption = "Période";
                    }
                    break;

                case ClasseType.CICE:
                    listeBindingSource.DataSource = typeof(CICEBindingObject);
                    if (dropDownList.Columns.Count == 0)
                    {
                        // CICE items are listed by Titre alone, the only column added for this
                        // kind.
                        dropDownList.Columns.Add("Titre");
                    }
                    break;
                // Rubrique shows a 60-wide code next to a 200-wide label; the three motif kinds
                // below repeat this exact layout with their own item types.
                case ClasseType.Rubrique:
                    listeBindingSource.DataSource = typeof(RubriqueBindingObject);
                    if (dropDownList.Columns.Count == 0)
                    {
                        dropDownList.Columns.Add("Code");
                        dropDownList.Columns.Add("Libelle");
                        dropDownList.Columns["Code"].Width = 60;
                        dropDownList.Columns["Libelle"].Caption = "Libellé";
                        dropDownList.Columns["Libelle"].Width = 200;
                    }
                    break;
                case ClasseType.Variable:
                    listeBindingSource.DataSource = typeof(VariableBindingObject);
                    if (dropDownList.Columns.Count == 0)
                    {
                        // Variables are listed by AliasUnique, shown under the header "Code".
                        dropDownList.Columns.Add("AliasUnique");
                        dropDownList.Columns.Add("Libelle");
                        dropDownList.Columns["AliasUnique"].Caption = "Code";
                        dropDownList.Columns["AliasUnique"].Width = 100;
                        dropDownList.Columns["Libelle"].Caption = "Libellé";
                        dropDownList.Columns["Libelle"].Width = 200;
                    }
                    break;
                case ClasseType.MotifChangementSituation:
                    listeBindingSource.DataSource = typeof(MotifChangementSituationDADSUBindingObject);
                    if (dropDownList.Columns.Count == 0)
                    {
                        dropDownList.Columns.Add("Code");
                        dropDownList.Columns.Add("Libelle");
                        dropDownList.Columns["Code"].Width = 60;
                        dropDownList.Columns["Libelle"].Caption = "Libellé";
                        dropDownList.Columns["Libelle"].Width = 200;
                    }
                    break;
                case ClasseType.MotifAbsence:
                    listeBindingSource.DataSource = typeof(MotifAbsenceDADSUBindingObject);
                    if (dropDownList.Columns.Count == 0)
                    {
                        dropDownList.Columns.Add("Code");
                        dropDownList.Columns.Add("Libelle");
                        dropDownList.Columns["Code"].Width = 60;
                        dropDownList.Columns["Libelle"].Caption = "Libellé";
                        dropDownList.Columns["Libelle"].Width = 200;
                    }
                    break;
                case ClasseType.MotifContratExterneEvenement:
                    listeBindingSource.DataSource = typeof(MotifContratExterneEvenementBindingObject);
                    if (dropDownList.Columns.Count == 0)
                    {
                        dropDownList.Columns.Add("Code");
                        dropDownList.Columns.Add("Libelle");
                        dropDownList.Columns["Code"].Width = 60;
                        dropDownList.Columns["Libelle"].Caption = "Libellé";
                        dropDownList.Columns["Libelle"].Width = 200;
                    }
                    break;
                // This case and the four report or calculation kinds after it assign no DataSource
                // type, so the new binding source has none and only the columns are prepared. For
                // CalculsCICEPredefinis and SxxTable the label column is 300 wide.
                case ClasseType.CalculsCICEPredefinis:
                case ClasseType.SxxTable:
                    if (dropDownList.Columns.Count == 0)
                    {
                        dropDownList.Columns.Add("Code");
                        dropDownList.Columns["Code"].Width = 50;
                        dropDownList.Columns.Add("Libelle");
                        dropDownList.Columns["Libelle"].Caption = "Libellé";
                        dropDownList.Columns["Libelle"].Width = 300;
                    }
                    break;

                case ClasseType.RapportCICESalarie:

                    if (dropDownList.Columns.Count == 0)
                    {
                        // Report employee rows use the keys CodeSalarie, NomSalarie and
                        // PrenomSalarie, unlike the Code/Nom/Prenom keys of the employee case,
                        // while the headers read the same.
                        GridEXColumn column = dropDownList.Columns.Add("CodeSalarie");
                        column.Width = 50;
                        column = dropDownList.Columns.Add("NomSalarie");
                        column.Width = 150;
                        column.Caption = "Nom";
                        column = dropDownList.Columns.Add("PrenomSalarie");
                        column.Caption = "Prénom";
                        column.Width = 150;
                    }
                    break;

                case ClasseType.RapportCICEEtablissement:
                    if (dropDownList.Columns.Count == 0)
                    {
                        // Report establishment rows reuse the establishment layout: a 50-wide Code
                        // and a 300-wide RaisonSociale captioned "Raison sociale".
                        dropDownList.Columns.Add("Code").Width = 50;
                        var col = dropDownList.Columns.Add("RaisonSociale");
                        col.Width = 300;
                        col.Caption = "Raison sociale";
                    }
                    break;

                // Contract rows add three 82-wide date columns for start, planned end and
                // termination after the same three employee columns as the report case.
                case ClasseType.SalarieContratTravailDSN:
                    if (dropDownList.Columns.Count == 0)
                    {
                        GridEXColumn column = dropDownList.Columns.Add("CodeSalarie");
                        column.Width = 50;
                        column = dropDownList.Columns.Add("NomSalarie");
                        column.Width = 150;
                        column.Caption = "Nom";
                        column = dropDownList.Columns.Add("PrenomSalarie");
                        column.Caption = "Prénom";
                        column.Width = 150;
                        column = dropDownList.Columns.Add("DateDebut");
                        column.Caption = "Début";
                        column.Width = 82;
                        column = dropDownList.Columns.Add("DateFinPrevisionnelle");
                        column.Caption = "Fin prévue";
                        column.Width = 82;
                        column = dropDownList.Columns.Add("DateRupture");
                        column.Caption = "Rupture";
                        column.Width = 82;
                    }
                    break;
                case ClasseType.CalculsDTSMSA:
                    if (dropDownList.Columns.Count == 0)
                    {
                        // Here Code gets 200 of width against 50 or 60 in the other kinds, next to
                        // a 300-wide label.
                        dropDownList.Columns.Add("Code").Width = 200;
                        var col = dropDownList.Columns.Add("Libelle");
                        col.Width = 300;
                        col.Caption = "Libellé";
                    }
                    break;
            }
        }
    }
}
